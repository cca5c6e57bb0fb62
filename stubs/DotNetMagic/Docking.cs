// Stand-in for DotNetMagic's docking (DockingManager, Content, State): a small window manager of our
// own. A Floating content shows its control in its own window owned by the main form; a DockLeft
// content shows it in a panel docked at the left of the main form, with a splitter. A form used as a
// content's control is shown inside as a child control. When the user closes a content's window,
// ContentHiding is raised; returning false or setting Cancel keeps it open, otherwise the content is
// removed. Removing a content from Contents closes its window or panel.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Docking
{
	public enum State
	{
		Floating,
		DockLeft,
	}

	public delegate bool ContentHidingHandler(Content c, CancelEventArgs e);

	public class Content
	{
		internal Control Host;

		public Content(DockingManager manager, Control control)
		{
			Control = control;
		}

		public Control Control { get; private set; }
		public string UniqueName { get; set; }
		public string Title { get; set; }
		public string FullTitle { get; set; }
		public Icon Icon { get; set; }
		public object Tag { get; set; }
		public bool CaptionBar { get; set; }
		public bool CloseButton { get; set; } = true;
		public bool HideButton { get; set; }
		public bool CloseOnHide { get; set; }
		public Size DisplaySize { get; set; }
		public Size AutoHideSize { get; set; }
		public Size FloatingSize { get; set; }
		public Point DisplayLocation { get; set; }

		/// <summary>Brings a floating content's window to the front and activates it.</summary>
		public void BringToFront()
		{
			if (Host is Form w)
				w.Activate();
		}
	}

	public class ContentCollection : Collection<Content>
	{
		private readonly DockingManager manager;

		internal ContentCollection(DockingManager manager)
		{
			this.manager = manager;
		}

		public Content FindUniqueName(string name)
		{
			foreach (Content c in this)
				if (c.UniqueName == name)
					return c;
			return null;
		}

		protected override void RemoveItem(int index)
		{
			Content c = this[index];
			base.RemoveItem(index);
			manager.Hide(c);
		}
	}

	public class DockingManager
	{
		private readonly Form owner;
		private Form closing;

		public DockingManager(Form owner)
		{
			this.owner = owner;
			Contents = new ContentCollection(this);
		}

		public ContentCollection Contents { get; private set; }
		public event ContentHidingHandler ContentHiding;

		/// <summary>Adds the content if it is not in Contents yet and shows it in the given state.</summary>
		public void AddContentWithState(Content c, State state)
		{
			if (!Contents.Contains(c))
				Contents.Add(c);
			Control ctl = c.Control;
			if (ctl is Form f)
			{
				f.TopLevel = false;
				f.FormBorderStyle = FormBorderStyle.None;
			}
			ctl.Dock = DockStyle.Fill;
			if (state == State.Floating)
			{
				Form w = new Form
				{
					Text = c.FullTitle ?? c.Title,
					ShowInTaskbar = false,
					StartPosition = FormStartPosition.Manual,
					Location = c.DisplayLocation,
					ControlBox = c.CloseButton,
					Tag = c,
				};
				if (c.Icon != null)
					w.Icon = c.Icon;
				else
					w.ShowIcon = false;
				if (!c.FloatingSize.IsEmpty)
					w.Size = c.FloatingSize;
				w.Controls.Add(ctl);
				w.FormClosing += WindowClosing;
				c.Host = w;
				ctl.Show();
				w.Show(owner);
			}
			else
			{
				Panel p = new Panel { Dock = DockStyle.Left, Width = c.DisplaySize.Width > 0 ? c.DisplaySize.Width : 200 };
				p.Controls.Add(ctl);
				if (c.CaptionBar)
					p.Controls.Add(new Label { Text = c.Title, Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText });
				Splitter s = new Splitter { Dock = DockStyle.Left, Tag = p };
				// Docked last, so that the main form's menus, tool bars and status bar keep the full width.
				owner.Controls.Add(p);
				p.BringToFront();
				owner.Controls.Add(s);
				s.BringToFront();
				ctl.Show();
				c.Host = s;
			}
		}

		internal void Hide(Content c)
		{
			Control h = c.Host;
			c.Host = null;
			if (h is Form w)
			{
				w.FormClosing -= WindowClosing;
				if (w != closing)
					w.Close();
			}
			else if (h != null)
			{
				((Control)h.Tag).Dispose();
				h.Dispose();
			}
		}

		private void WindowClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.FormOwnerClosing)
				return;
			Form w = (Form)sender;
			Content c = (Content)w.Tag;
			CancelEventArgs ce = new CancelEventArgs();
			closing = w;
			try
			{
				if (ContentHiding != null && !ContentHiding(c, ce) || ce.Cancel)
					e.Cancel = true;
				else
					Contents.Remove(c);
			}
			finally
			{
				closing = null;
			}
		}
	}
}
