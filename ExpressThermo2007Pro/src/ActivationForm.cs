/*
 * Lays out a fixed dialog with three text fields and a list of four module codes. On Activate it
 * sends the trimmed entries and the licence file's last-write time to the activation service. On a
 * zero return code it stores the returned keys under the chosen module through
 * LicProtector251Class, acknowledges the server's ticket with the outcome and closes with OK. The
 * licence path comes from the owning MainForm. Any exception is shown in a message box, and the
 * dialog stays open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ExpressThermo2007Pro.activation_server;
using LicenceProtector;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Help > Activate product: sends the customer's licence key for one module to the activation server
	/// (elpsw) and, when the server accepts, writes the returned keys to the licence file through
	/// LicenceProtector, then tells the server whether that worked.
	/// </summary>
	public class ActivationForm : Form
	{
		// Module codes of the licence file: base program, thermal treatment, thermal mapping, concrete maturity.
		private static readonly string[] modules = { "M1000", "M2000", "M3000", "M4000" };
		private TextBox nameTextBox;
		private TextBox emailTextBox;
		private TextBox keyTextBox;
		private ComboBox moduleComboBox;

		public ActivationForm()
		{
			Text = "Product activation";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(360, 170);
			// Rows are 28 pixels apart (12, 40, 68, 96), each a caption label beside its input.
			nameTextBox = AddField("Customer name", new TextBox(), 12);
			emailTextBox = AddField("E-mail", new TextBox(), 40);
			keyTextBox = AddField("Licence key", new TextBox(), 68);
			moduleComboBox = AddField("Module", new ComboBox(), 96);
			moduleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			moduleComboBox.Items.AddRange(modules);
			// DropDownList with index 0 keeps SelectedItem set to one of the module codes, so
			// module below is never null.
			moduleComboBox.SelectedIndex = 0;

			Button activateButton = new Button();
			activateButton.SetBounds(192, 135, 75, 23);
			activateButton.Text = "Activate";
			activateButton.Click += new EventHandler(activateButton_Click);
			Button cancelButton = new Button();
			cancelButton.SetBounds(273, 135, 75, 23);
			cancelButton.Text = "Cancel";
			// Only Cancel closes by itself; Activate closes the dialog only when the click handler
			// sets DialogResult.OK after a full success.
			cancelButton.DialogResult = DialogResult.Cancel;
			Controls.Add(activateButton);
			Controls.Add(cancelButton);
			AcceptButton = activateButton;
			CancelButton = cancelButton;
		}

		/// <summary>
		/// The label sits 3 pixels lower than the box so its text lines up; the box is returned as
		/// its own type so callers keep the TextBox or ComboBox.
		/// </summary>
		private T AddField<T>(string caption, T box, int y) where T : Control
		{
			Label label = new Label();
			label.SetBounds(12, y + 3, 95, 20);
			label.Text = caption;
			box.SetBounds(110, y, 238, 20);
			Controls.Add(label);
			Controls.Add(box);
			return box;
		}

		private void activateButton_Click(object sender, EventArgs e)
		{
			string module = (string)moduleComboBox.SelectedItem;
			MainForm main = Owner as MainForm;
			// Without a MainForm owner the path is null, File.Exists is false, and the date sent
			// falls back to now.
			string licencePath = main == null ? null : main.LicencePath;
			Cursor = Cursors.WaitCursor;
			try
			{
				elpsw server = new elpsw();
				DateTime licFileDate = File.Exists(licencePath) ? File.GetLastWriteTime(licencePath) : DateTime.Now;
				ActivateModuleResult result = server.ActivateModule("2.5.1", keyTextBox.Text.Trim(), 0, 0, 1, nameTextBox.Text.Trim(),
					emailTextBox.Text.Trim(), "", "", module, "", "EThermo", "", licFileDate, Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
				if (result.Returncode != 0)
				{
					MessageBox.Show(this, result.Errormessage + " (" + result.Returncode + ")", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				LicProtector251Class protector = new LicProtector251Class();
				LPStatus251 status = protector.Prepare(licencePath, "00000000-0000-0000-0000-000000000000");
				// SetVal runs only after Prepare succeeds, so status holds the first failure and
				// feeds both the acknowledgement and the error text.
				if (status == LPStatus251.LPS_OK)
				{
					status = protector.SetVal(module, "KEYS", result.Keys);
				}
				// Quit runs whether or not Prepare succeeded, and before the server is told the
				// result.
				protector.Quit();
				if (!string.IsNullOrEmpty(result.Ticket))
				{
					// The server learns whether the keys were written; this is skipped when it
					// returned no ticket.
					server.Acknowledge(result.Ticket, status == LPStatus251.LPS_OK);
				}
				if (status != LPStatus251.LPS_OK)
				{
					MessageBox.Show(this, protector.GetErrorMessage(status), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				MessageBox.Show(this, module + " activated.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// Runs on every path, including the early returns, so the wait cursor never stays.
				Cursor = Cursors.Default;
			}
		}
	}
}
