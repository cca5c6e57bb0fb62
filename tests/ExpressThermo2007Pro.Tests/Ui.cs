using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>
	/// Runs a test body on a UI thread of its own and answers, in order, each modal window the
	/// body opens: an answer is a path typed into a file dialog, or the text of the button to press.
	/// </summary>
	internal static class Ui
	{
		public static void Run(Action body, params string[] answers)
		{
			Exception error = null;
			Thread thread = new Thread(() =>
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
					if (queue.Count == 0)
					{
						error = error ?? new InvalidOperationException("Unexpected window: " + modal.Text);
						modal.Close();
						return;
					}
					string answer = queue.Dequeue();
					List<Control> controls = All(modal).ToList();
					ComboBox fileName = controls.OfType<ComboBox>().FirstOrDefault(c => c.Focused);
					if (fileName != null)
					{
						fileName.Text = answer;
						answer = modal.Text.StartsWith("Save") ? "Save" : "Open";
					}
					Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
					if (button == null)
					{
						error = error ?? new InvalidOperationException("No button " + answer + " in: " + modal.Text);
						modal.Close();
						return;
					}
					button.PerformClick();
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
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						form.Dispose();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
				throw new Exception(error.Message, error);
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

		/// <summary>Clicks one of the form's buttons, running its own handler.</summary>
		public static void Click(object owner, string button)
		{
			Field<Button>(owner, button).PerformClick();
			Application.DoEvents();
		}
	}
}
