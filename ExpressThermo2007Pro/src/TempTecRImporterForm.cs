using System;
using System.Windows.Forms;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Mission > Import from TempTec-R: picks the TempTec-R mission files (*.emd) to import. When the user
	/// confirms, openFiles is Yes and fileList holds the files, which MainForm opens as the form closes.
	/// </summary>
	public class TempTecRImporterForm : ActionDialog
	{
		public DialogResult openFiles = DialogResult.No;
		public string[] fileList = new string[0];

		public TempTecRImporterForm()
			: base("Import from TempTec-R", "Choose the TempTec-R mission files to import.", "Import...", "Cancel")
		{
			actionButton.Click += new EventHandler(importButton_Click);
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
