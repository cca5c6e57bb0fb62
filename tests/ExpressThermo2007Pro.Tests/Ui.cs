using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// Mono's Windows Forms is not safe for windows and dialogs made on two threads at once: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>
	/// Runs a test body on the tests' UI thread and answers, in order, each modal window the
	/// body opens: an answer is a path typed into a file dialog, or the text of the button to press
	/// (of a radio button to choose before the next answer).
	/// Returns what each window said: a message box (Mono's) its message, another window its title
	/// and the text of its labels.
	/// </summary>
	internal static class Ui
	{
		// Every test body runs on one UI thread: Mono's WindowsFormsSynchronizationContext posts to
		// the thread that first made it, so a BackgroundWorker reports its end only there.
		static readonly BlockingCollection<Action> uiThread = StartUiThread();

		static BlockingCollection<Action> StartUiThread()
		{
			BlockingCollection<Action> work = new BlockingCollection<Action>();
			Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			return work;
		}

		public static List<string> Run(Action body, params string[] answers)
		{
			Exception error = null;
			List<string> shown = new List<string>();
			Action test = () =>
			{
				Queue<string> queue = new Queue<string>(answers);
				HashSet<Form> answered = new HashSet<Form>();
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (modal == null || !answered.Add(modal))
						return;
					modal.VisibleChanged += (o, a) => answered.Remove(modal);
					FieldInfo message = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					shown.Add(message == null ? string.Join(" ", new[] { modal.Text }.Concat(All(modal).OfType<Label>().Select(l => l.Text))) : (string)message.GetValue(modal));
					if (queue.Count == 0)
					{
						error = error ?? new InvalidOperationException("Unexpected window: " + Describe(modal));
						modal.Close();
						return;
					}
					string answer = queue.Dequeue();
					List<Control> controls = All(modal).ToList();
					// A file dialog: its focused file name box takes the path, then Save or Open is pressed.
					Button fileButton = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
					ComboBox fileName = fileButton == null ? null : controls.OfType<ComboBox>().FirstOrDefault(c => c.Focused);
					if (fileName != null)
					{
						fileName.Text = answer;
						answer = fileButton.Text;
					}
					// A radio button is chosen, and the window waits for the next answer.
					RadioButton choice = controls.OfType<RadioButton>().FirstOrDefault(b => b.Text == answer);
					if (choice != null)
					{
						choice.Checked = true;
						answered.Remove(modal);
						return;
					}
					Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
					if (button == null)
					{
						error = error ?? new InvalidOperationException("No button " + answer + " in: " + Describe(modal));
						modal.Close();
						return;
					}
					// Clicked once this tick is over, so that a window the click opens is answered too.
					modal.BeginInvoke(new Action(button.PerformClick));
				};
				timer.Start();
				try
				{
					body();
					if (queue.Count > 0)
						throw new InvalidOperationException("Unanswered: " + string.Join(", ", queue));
				}
				catch (Exception ex)
				{
					error = error ?? ex;
				}
				finally
				{
					timer.Dispose();
					// The test's windows go with it.
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						form.Dispose();
					// So do the page events that a read leaves subscribed (a DS1921 read leaves the DS1922/DS1923 one).
					foreach (Type logger in new[] { typeof(USBEclo.OWEcloAPI.iButtonDS1921), typeof(USBEclo.OWEcloAPI.iButtonDS1922_3) })
						logger.GetField("PageReadEvent", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
				}
			};
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				uiThread.Add(() => { try { test(); } finally { done.Set(); } });
				done.WaitOne();
			}
			if (error != null)
				throw new Exception(error.Message, error);
			return shown;
		}

		/// <summary>A window's caption and, for a message box, its text.</summary>
		static string Describe(Form modal)
		{
			return modal.Text + " " + string.Join("|", modal.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.GetValue(modal)).OfType<string>());
		}

		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandchild in All(child))
					yield return grandchild;
			}
		}

		/// <summary>A private field of the form under test, as its own code sees it.</summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		public static void Set(object owner, string name, object value)
		{
			owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);
		}

		/// <summary>Runs one of the form's own methods, such as a handler its menu would run.</summary>
		public static object Call(object owner, string method, params object[] args)
		{
			return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}

		/// <summary>Clicks one of the form's buttons, running its own handler.</summary>
		public static void Click(object owner, string button)
		{
			Field<Button>(owner, button).PerformClick();
			Application.DoEvents();
		}
	}
}
