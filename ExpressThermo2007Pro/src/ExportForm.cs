/*
 * Asks for a .msf test file, then for a CSV target, and loads the test through
 * ThermalMapForm.OpenTestFile. It then hands four grid columns of its LogDataTable to Export as
 * CSV. Cancelling either file dialog returns with nothing written. Errors while loading or writing
 * are shown, and the dialog stays open.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ExpressThermo2007Pro.Resources;
using ThermalMapping;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Modules > Thermal mapping > Export TMap file: writes the loggers of a thermal-map test file (.msf)
	/// with their place in the grid (SN, Layer, VerticalPlane, DepthPlane) to a CSV file.
	/// </summary>
	public class ExportForm : ActionDialog
	{
		public ExportForm()
			: base("Export TMap file", "Exports the logger positions of a thermal map test file (*.msf) to a CSV file.", "Export...", "Close")
		{
			actionButton.Click += new EventHandler(exportButton_Click);
		}

		private void exportButton_Click(object sender, EventArgs e)
		{
			string testFile, csvFile;
			using (OpenFileDialog open = new OpenFileDialog())
			{
				open.Filter = "Setup file (*.msf)|*.msf";
				if (open.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				testFile = open.FileName;
			}
			using (SaveFileDialog save = new SaveFileDialog())
			{
				save.Filter = Strings.FileDialogExportFilterCSV;
				save.DefaultExt = "csv";
				// The target defaults to the test's base name, e.g. slab.msf proposes slab.csv.
				save.FileName = Path.GetFileNameWithoutExtension(testFile) + ".csv";
				if (save.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				csvFile = save.FileName;
			}
			try
			{
				ThermalMapDataSet test = ThermalMapForm.OpenTestFile(testFile);
				DataTable loggers = test.LogDataTable;
				string[] headers = { "SN", "Layer", "VerticalPlane", "DepthPlane" };
				int[] columns = new int[headers.Length];
				// Columns are found by name, so columns[i] and headers[i] share an index whatever
				// the table's column order.
				for (int i = 0; i < headers.Length; i++)
				{
					columns[i] = loggers.Columns.IndexOf(headers[i]);
				}
				new Export("Win").ExportDetails(loggers, columns, headers, Export.ExportFormat.CSV, csvFile);
				MessageBox.Show(this, loggers.Rows.Count + " loggers exported to " + csvFile, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// OK closes the dialog only after the file is written and the count reported.
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
