using System;
using System.Drawing;
using System.Windows.Forms;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Mission > Import from TempTec-R: picks the TempTec-R mission files (*.emd) to import. When the user
	/// confirms, openFiles is Yes and fileList holds the files, which MainForm opens as the form closes.
	/// </summary>
	public class TempTecRImporterForm : Form
	{
		public DialogResult openFiles = DialogResult.No;
		public string[] fileList = new string[0];

		public TempTecRImporterForm()
		{
			Text = "Import from TempTec-R";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(340, 90);
			Label info = new Label();
			info.SetBounds(12, 12, 316, 40);
			info.Text = "Choose the TempTec-R mission files to import.";
			Button importButton = new Button();
			importButton.SetBounds(172, 57, 75, 23);
			importButton.Text = "Import...";
			importButton.Click += new EventHandler(importButton_Click);
			Button cancelButton = new Button();
			cancelButton.SetBounds(253, 57, 75, 23);
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { info, importButton, cancelButton });
			AcceptButton = importButton;
			CancelButton = cancelButton;
		}

		private void importButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog open = new OpenFileDialog())
			{
				open.Filter = Strings.FileDialogFilterSaveiButton;
				open.Title = Strings.OpenMissionFile;
				open.Multiselect = true;
				if (open.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				fileList = open.FileNames;
			}
			openFiles = DialogResult.Yes;
			DialogResult = DialogResult.OK;
		}
	}
}
