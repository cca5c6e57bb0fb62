using System;
using System.Text;
using System.Windows.Forms;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Mission > Import from TekPen: looks for the pen on the chosen serial port through TekTp32.DLL
	/// (TekPen32). openFiles and fileList are read by MainForm as the form closes; nothing is imported
	/// unless files were made, so openFiles stays No and fileList empty here.
	/// </summary>
	public class TekPenImporterForm : ActionDialog
	{
		public DialogResult openFiles = DialogResult.No;
		public string[] fileList = new string[0];
		private NumericUpDown portUpDown;

		public TekPenImporterForm()
			: base("Import from TekPen", "Serial port (COM):", "Import", "Cancel")
		{
			infoLabel.Width = 120;
			portUpDown = new NumericUpDown();
			portUpDown.SetBounds(135, 12, 60, 20);
			portUpDown.Minimum = 1;
			portUpDown.Maximum = 32;
			Controls.Add(portUpDown);
			actionButton.Click += new EventHandler(importButton_Click);
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			int port = (int)portUpDown.Value;
			bool portOpen = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				byte[] romId = new byte[8];
				portOpen = TekPen32.tpxSetupPort(port) == TekPen32.tmSUCCESS;
				if (!portOpen || TekPen32.tpxCheckForPen(romId) != TekPen32.tmSUCCESS)
				{
					Error(string.Format(TekPenStrings.msgErrorCommunicatingTempTecR, "COM" + port));
					return;
				}
				StringBuilder pen = new StringBuilder(32);
				TekPen32.tmxIDtoString(romId, pen, 0);
				long count = 0;
				TekPen32.tpxReadCount(ref count);
				if (count == 0)
				{
					MessageBox.Show(this, string.Format(TekPenStrings.msgWarningNoDataInTempTecR, pen), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Turning pen records into mission files is not written: nothing to open.
				Error(pen + ": " + count + " records were found, but this version cannot turn them into mission files.");
			}
			catch (DllNotFoundException)
			{
				Error(TekPenStrings.msgErrorCantFindTempTecR);
			}
			catch (Exception ex)
			{
				Error(ex.Message);
			}
			finally
			{
				if (portOpen)
				{
					TekPen32.tpxClosePort();
				}
				Cursor = Cursors.Default;
			}
		}

		private void Error(string message)
		{
			MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
