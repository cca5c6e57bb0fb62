// Stand-in for DotNetMagic's TabControl, TabPage, StatusBarControl, StatusPanel and ButtonWithStyle,
// built on the Windows Forms controls. Style and colour settings are kept but not drawn.
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace Crownwood.DotNetMagic.Controls
{
	public enum VisualAppearance
	{
		MultiBox,
		MultiDocument,
	}

	public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

	/// <summary>WinForms tab control that also reports each change of page with the old and new page.</summary>
	public class TabControl : System.Windows.Forms.TabControl
	{
		private TabPage current;

		public event SelectTabHandler SelectionChanged;

		public VisualStyle Style { get; set; }
		public new VisualAppearance Appearance { get; set; }
		public bool OfficeDockSides { get; set; }
		public bool ShowDropSelect { get; set; }
		public bool ShowArrows { get; set; }
		public bool ShowClose { get; set; }
		public bool TextTips { get { return ShowToolTips; } set { ShowToolTips = value; } }

		public bool PositionTop
		{
			get { return Alignment == TabAlignment.Top; }
			set { Alignment = value ? TabAlignment.Top : TabAlignment.Bottom; }
		}

		private int pendingIndex = -1;

		/// <summary>A page index set before its pages are added takes effect once they are.</summary>
		public new int SelectedIndex
		{
			get { return base.SelectedIndex; }
			set
			{
				if (value < TabCount)
					base.SelectedIndex = value;
				else
					pendingIndex = value;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (pendingIndex >= 0 && pendingIndex < TabCount)
			{
				base.SelectedIndex = pendingIndex;
				pendingIndex = -1;
			}
			if (current == null)
				current = SelectedTab as TabPage;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			TabPage old = current;
			current = SelectedTab as TabPage;
			if (SelectionChanged != null && old != current)
				SelectionChanged(this, old, current);
		}
	}

	public class TabPage : System.Windows.Forms.TabPage
	{
		public string Title { get { return Text; } set { Text = value; } }
		public Image Image { get; set; }
		public Color InactiveBackColor { get; set; }
		public Color InactiveTextBackColor { get; set; }
		public Color InactiveTextColor { get; set; }
		public Color SelectBackColor { get; set; }
		public Color SelectTextBackColor { get; set; }
		public Color SelectTextColor { get; set; }

		/// <summary>Setting true makes this the current page of its tab control.</summary>
		public bool Selected
		{
			get { return Parent is System.Windows.Forms.TabControl t && t.SelectedTab == this; }
			set
			{
				if (value && Parent is System.Windows.Forms.TabControl t)
					t.SelectedTab = this;
			}
		}
	}

	/// <summary>A bar docked at the bottom laying out its panels left to right at their requested widths;
	/// Spring panels share what is left.</summary>
	public class StatusBarControl : Panel
	{
		public StatusBarControl()
		{
			Dock = DockStyle.Bottom;
			Height = 22;
		}

		public VisualStyle Style { get; set; }
		public bool SizingGrip { get; set; }
		public ControlCollection StatusPanels { get { return Controls; } }

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int rest = ClientSize.Width, springs = 0, x = 0;
			foreach (StatusPanel p in Controls)
			{
				if (p.AutoSizing == StatusBarPanelAutoSize.Spring)
					springs++;
				else
					rest -= p.RequestedWidth;
			}
			foreach (StatusPanel p in Controls)
			{
				int w = p.AutoSizing == StatusBarPanelAutoSize.Spring ? Math.Max(0, rest / springs) : p.RequestedWidth;
				p.SetBounds(x, 0, w, ClientSize.Height);
				x += w;
			}
		}
	}

	public class StatusPanel : Panel
	{
		public int RequestedWidth { get; set; }
		public StatusBarPanelAutoSize AutoSizing { get; set; }
	}

	public class ButtonWithStyle : Button
	{
		public VisualStyle Style { get; set; }
		public bool DrawBackground { get; set; }
	}
}
