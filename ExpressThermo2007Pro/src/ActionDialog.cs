using System.Drawing;
using System.Windows.Forms;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// The small dialogs of the import and export commands: a line of explanation, the command's
	/// button and a button that closes the dialog.
	/// </summary>
	public class ActionDialog : Form
	{
		/// <summary>The command's button; the dialog wires its Click.</summary>
		protected readonly Button actionButton = new Button();
		protected readonly Label infoLabel = new Label();

		protected ActionDialog(string title, string info, string action, string close)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 90);
			infoLabel.SetBounds(12, 12, 316, 40);
			infoLabel.Text = info;
			actionButton.SetBounds(172, 57, 75, 23);
			actionButton.Text = action;
			Button closeButton = new Button();
			closeButton.SetBounds(253, 57, 75, 23);
			closeButton.Text = close;
			closeButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { infoLabel, actionButton, closeButton });
			AcceptButton = actionButton;
			CancelButton = closeButton;
		}
	}
}
