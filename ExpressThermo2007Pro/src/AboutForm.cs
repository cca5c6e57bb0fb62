/*
 * Shows a fixed-size modal About box with the product name and version from Application and the
 * all-rights message from Strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Help > About: the product name and version.
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			Text = "About " + Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 130);

			Label info = new Label();
			info.SetBounds(12, 12, 296, 70);
			info.Text = Application.ProductName + Environment.NewLine + "Version " + Application.ProductVersion
				+ Environment.NewLine + Environment.NewLine + Strings.msgAllRights;
			Button ok = new Button();
			ok.SetBounds(233, 95, 75, 23);
			ok.Text = "OK";
			// Setting DialogResult makes a click close the modal dialog with no handler.
			ok.DialogResult = DialogResult.OK;
			Controls.Add(info);
			Controls.Add(ok);
			// Using the OK button for both AcceptButton and CancelButton lets Enter and Esc close
			// the dialog too.
			AcceptButton = ok;
			CancelButton = ok;
		}
	}
}
