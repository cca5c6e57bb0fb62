/*
 * Loads a test setup file into a DataSet and shows one grid row per logger position. It reads raw
 * memory from each listed logger found on the bus into that logger's row, then saves the DataSet
 * back to a file. The data field is shared by every handler and is null until a setup opens. Grid
 * rows are added in LogDataTable order, and the read loop writes each logger's status back by that
 * shared index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using ThermalMapping.Resources;

namespace ThermalMapping
{
	/// <summary>
	/// Downloads a thermal-mapping test: opens its setup file, reads the test's loggers found on the
	/// 1-Wire bus (again after connecting others) and saves the test file the map opens. Loggers
	/// not read stay without data and show as empty positions.
	/// </summary>
	public class DownloadTestForm : Form
	{
		/// <summary>Licence file the logger library is opened with.</summary>
		public string LicencePath;
		private ThermalMapDataSet data;
		private string setupPath;
		private DataGridView grid = new DataGridView();
		private Label fileLabel = new Label(), statusLabel = new Label();
		private Button readButton, saveButton;

		public DownloadTestForm()
		{
			Text = "Download test data";
			ClientSize = new Size(560, 400);
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AddButton("Open setup...", 10, 10, AnchorStyles.Top | AnchorStyles.Left).Click += openButton_Click;
			fileLabel.SetBounds(120, 16, 430, 16);
			fileLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grid.SetBounds(10, 44, 540, 300);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = grid.RowHeadersVisible = false;
			grid.ReadOnly = true;
			foreach (string column in new string[] { "Layer", "Vertical plane", "Depth plane", "Serial number", "Status" })
				grid.Columns[grid.Columns.Add(column, column)].Width = 60;
			grid.Columns[3].Width = 130;
			grid.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			statusLabel.SetBounds(230, 366, 210, 16);
			statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { fileLabel, grid, statusLabel });
			readButton = AddButton("Read loggers", 10, 360, AnchorStyles.Bottom | AnchorStyles.Left);
			readButton.Click += readButton_Click;
			saveButton = AddButton("Save test...", 120, 360, AnchorStyles.Bottom | AnchorStyles.Left);
			saveButton.Click += saveButton_Click;
			// Both buttons use data, which stays null until a setup file opens; openButton_Click
			// enables them.
			readButton.Enabled = saveButton.Enabled = false;
			Button close = AddButton("Close", 450, 360, AnchorStyles.Bottom | AnchorStyles.Right);
			// Close carries DialogResult.Cancel, so it ends a modal showing without a handler, and
			// CancelButton lets Escape do the same.
			close.DialogResult = DialogResult.Cancel;
			CancelButton = close;
		}

		private Button AddButton(string text, int x, int y, AnchorStyles anchor)
		{
			Button button = new Button { Text = text, Bounds = new Rectangle(x, y, 100, 28), Anchor = anchor };
			Controls.Add(button);
			return button;
		}

		private void openButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog { Filter = TMapStrings.SetupFileDialogFilter, Title = TMapStrings.OpenSetupFile };
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				// If opening fails, data, setupPath and the grid keep their old contents, so a
				// setup opened earlier stays usable.
				data = ThermalMapForm.OpenTestFile(dialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, string.Format(TMapStrings.failedOpenningFile, dialog.FileName) + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			setupPath = fileLabel.Text = dialog.FileName;
			grid.Rows.Clear();
			// Positions are stored 0-based and shown 1-based, so Layer 0 shows as layer 1. A
			// logger already downloaded in the file shows as downloaded.
			foreach (ThermalMapDataSet.LogDataTableRow row in data.LogDataTable.Rows)
				grid.Rows.Add(row.Layer + 1, row.VerticalPlane + 1, row.DepthPlane + 1, row.SN, row.NoData ? "" : TMapStrings.msgLoggerDownloaded);
			readButton.Enabled = saveButton.Enabled = true;
			ShowCount();
		}

		/// <summary>Reads the test's loggers that are on the bus and not read yet.</summary>
		private void readButton_Click(object sender, EventArgs e)
		{
			// OpenAdapter returns null when no adapter opens; otherwise the port stays held until
			// FreePort in the finally below.
			PortAdapter adapter = TestSetupWizardForm.OpenAdapter();
			if (adapter == null)
			{
				MessageBox.Show(this, TMapStrings.msgUSBAdapterNotPresent, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			Cursor = Cursors.WaitCursor;
			try
			{
				// A failing bus search reaches the outer catch and nothing is read. A failure on
				// one logger is caught inside the loop and shown in its Status cell, and the other
				// loggers are still read.
				List<string> onBus = TestSetupWizardForm.Search(adapter);
				for (int i = 0; i < data.LogDataTable.Rows.Count; i++)
				{
					ThermalMapDataSet.LogDataTableRow row = (ThermalMapDataSet.LogDataTableRow)data.LogDataTable.Rows[i];
					// Rows already read are skipped, so pressing Read loggers again after
					// connecting more loggers reads only the new ones.
					if (!row.NoData || !onBus.Contains(row.SN))
						continue;
					try
					{
						Read(adapter, row, data.SetupTable[0].ModelName);
						grid.Rows[i].Cells[4].Value = TMapStrings.msgLoggerDownloaded;
					}
					catch (Exception ex)
					{
						grid.Rows[i].Cells[4].Value = TMapStrings.msgErrorDownloadData + " " + ex.Message;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				adapter.FreePort();
				Cursor = Cursors.Default;
			}
			ShowCount();
		}

		/// <summary>Reads one logger's registers, calibration and log into its row, as the map interprets them.</summary>
		private void Read(PortAdapter adapter, ThermalMapDataSet.LogDataTableRow row, string model)
		{
			// The serial's 21 prefix must agree with the setup model. A serial starting with 21
			// under model DS1922L gives true != false and is rejected, and so is the reverse.
			if (row.SN.StartsWith("21") != model.Contains("1921"))
				throw new Exception(TMapStrings.msgWrongLogger);
			if (model.Contains("1921"))
			{
				iButtonDS1921 logger = new iButtonDS1921(LicencePath, TestSetupWizardForm.LoggerKey);
				logger.SerialNumberAsString = row.SN;
				logger.LoadDS1921Status(adapter, logger.MissionParameters);
				logger.ReadLog(adapter);
				row.RegistersMemoryRaw = logger.RegistersMemoryRaw;
				row.LogRaw = logger.LogRaw;
			}
			else
			{
				iButtonDS1922_3 logger = new iButtonDS1922_3(LicencePath, TestSetupWizardForm.LoggerKey);
				logger.SerialNumberAsString = row.SN;
				logger.CheckiButtonFamilly(adapter);
				// In this branch the family read from the logger, as text, must equal the setup's
				// model name exactly.
				if (logger.MissionParameters.iButtonFamily.ToString() != model)
					throw new Exception(TMapStrings.msgWrongLogger);
				logger.LoadDS1922_3Status(adapter, logger.MissionParameters);
				logger.ReadLog(adapter);
				row.RegistersMemoryRaw = logger.RegistersMemoryRaw;
				row.CalibrationRaw = logger.CalibrationMemoryRaw;
				row.LogRaw = logger.LogRaw;
			}
			// NoData clears only after every read above has succeeded, so a logger that threw
			// stays unread and is tried again on the next read. The DS1921 branch stores no
			// calibration memory.
			row.NoData = false;
		}

		private void ShowCount()
		{
			int planned = 0, read = 0;
			// Only positions with a serial number count as planned. With 10 serials of which 7 are
			// read, the label shows 7 / 10; with no serials at all, 0 == 0 shows the
			// all-downloaded message.
			foreach (ThermalMapDataSet.LogDataTableRow row in data.LogDataTable.Rows)
				if (!string.IsNullOrEmpty(row.SN))
				{
					planned++;
					read += row.NoData ? 0 : 1;
				}
			statusLabel.Text = read == planned ? TMapStrings.msgAllLoggerDownloaded : read + " / " + planned;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog { Filter = TMapStrings.SetupFileDialogFilter, Title = TMapStrings.SaveSetupFile };
			// The dialog defaults to the setup file's own folder and name, so accepting it
			// unchanged writes over the opened setup.
			dialog.InitialDirectory = Path.GetDirectoryName(setupPath);
			dialog.FileName = Path.GetFileName(setupPath);
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				ThermalMapForm.SaveTestFile(data, dialog.FileName);
				statusLabel.Text = TMapStrings.stringFileSaved;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
