/*
 * Saves and exports mission data shown in the docked download windows. When concrete sensor groups
 * exist in DS9108Array, saving builds a concrete maturity log row for each group not yet logged.
 * Each row takes data from three devices, and the group's tree node is moved under the mission
 * file node before the project is written. Otherwise the single download window checked in the
 * window menu is saved. Exporting copies a window's grid table, drops columns whose first-row
 * value is empty and writes Excel or CSV according to Settings.Default.OptionsXLS. Export-all
 * places every download window side by side in one table.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using USBEclo.OWEcloAPI;
using ConcreteMaturity;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;
using System.IO;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Main form of the application
	/// </summary>
	public partial class MainForm : DotNetMagicForm
	{
		#region Save To File Methods

		/// <summary>
		/// Called when the "Save" button or menu item is pressed
		/// </summary>
		private void saveToolStripButtonHandler()
		{
			// In the window menu, the checked item marks the active download window, and its Tag
			// is the key used to find the device and the docked content.
			ToolStripMenuItem mi = MainFormWindowMenu;
			iButtonDS1921 thermochron = null;
			iButtonDS1922_3 thermohygrochron = null;
			bool fileOpened = false;
			ToolStripMenuItem fileSelected = null;

			// A non-empty DS9108Array means concrete sensor groups are present; each entry holds
			// three serials, used below as top [0], middle [1] and bottom [2].
			if (this.DS9108Array.Length > 0)
			{
				if (DS9108Array.Length > 0)
				{
					// The save dialog is set up for a concrete project file with the ecm extension
					// and an empty name.
					saveFileDialog.DefaultExt = "ecm";
					saveFileDialog.Filter = Strings.FileDialogFilterSaveDS9108;
					saveFileDialog.Title = Strings.SaveConcreteProjectFile;
					saveFileDialog.FileName = "";
				}

				//Save Mission File
				if (_FileToReadPath == "")
				{
					// The dialog is shown only while no project path is known. Cancelling returns
					// before any log row is added, and an accepted path is kept in _FileToReadPath
					// for later saves.
					DialogResult resultSaveMissionFile = saveFileDialog.ShowDialog(this);
					if (resultSaveMissionFile != DialogResult.OK) { return; }
					this._FileToReadPath = saveFileDialog.FileName;
				}
				for (int b = 0; b < DS9108Array.Length; b++)
				{
					// A group is already logged when a row's SensorID equals the three serials
					// joined in order, e.g. "A" + "B" + "C" gives "ABC"; such groups are skipped.
					bool concreteLogExists = false;
					if (_concreteDataSet.LogDataTable.Rows.Count > 0)
					{
						foreach (System.Data.DataRow r in _concreteDataSet.LogDataTable)
						{
							ConcreteMaturityDataSet.LogDataTableRow concreteDataRow = (ConcreteMaturityDataSet.LogDataTableRow)r;
							if (concreteDataRow.SensorID == DS9108Array[b][0] + DS9108Array[b][1] + DS9108Array[b][2])
							{
								concreteLogExists = true;
								break;
							}
						}
					}
					// Add the concrete maturity log if it does not exist yet
					if (!concreteLogExists)
					{
						// The new row is filled and added only when a download form whose docking
						// name contains the top serial is found; otherwise it is discarded.
						ConcreteMaturityDataSet.LogDataTableRow concreteMaturityLogRow = _concreteDataSet.LogDataTable.NewLogDataTableRow();
						DownloadForm downloadForm = this.FindDonwloadForm(this.DS9108Array[b][0]);
						if (downloadForm != null)
						{
							concreteMaturityLogRow.AnalyseFrom = downloadForm.AnalyseFromDateTime.Value;
							concreteMaturityLogRow.AnalyseTo = downloadForm.AnalyseToDateTime.Value;
							// Each position takes raw log, register memory, serial string and user
							// memory from its own device, found by serial in ThermochronArray.
							thermochron = FindThermochron(this.DS9108Array[b][0], this.ThermochronArray);
							concreteMaturityLogRow.TopLogRaw = thermochron.LogRaw;
							concreteMaturityLogRow.TopRegistersMemoryRaw = thermochron.RegistersMemoryRaw;
							concreteMaturityLogRow.TopSN = thermochron.SerialNumberAsString;
							concreteMaturityLogRow.TopUserMemory = thermochron.UserMemoryRaw;

							thermochron = FindThermochron(this.DS9108Array[b][1], this.ThermochronArray);
							concreteMaturityLogRow.MiddleLogRaw = thermochron.LogRaw;
							concreteMaturityLogRow.MiddleRegistersMemoryRaw = thermochron.RegistersMemoryRaw;
							concreteMaturityLogRow.MiddleSN = thermochron.SerialNumberAsString;
							concreteMaturityLogRow.MiddleUserMemory = thermochron.UserMemoryRaw;

							thermochron = FindThermochron(this.DS9108Array[b][2], this.ThermochronArray);
							concreteMaturityLogRow.BottomLogRaw = thermochron.LogRaw;
							concreteMaturityLogRow.BottomRegistersMemoryRaw = thermochron.RegistersMemoryRaw;
							concreteMaturityLogRow.BottomSN = thermochron.SerialNumberAsString;
							concreteMaturityLogRow.BottomUserMemory = thermochron.UserMemoryRaw;

							concreteMaturityLogRow.SensorID = this.DS9108Array[b][0] + this.DS9108Array[b][1] + this.DS9108Array[b][2];
							// At this point thermochron holds the bottom device, so its mission
							// name becomes the row's FriendlyName.
							concreteMaturityLogRow.FriendlyName = thermochron.MissionParameters.name;
							this._concreteDataSet.LogDataTable.AddLogDataTableRow(concreteMaturityLogRow);
							// Tag "File" and FilePath mark the download form as backed by the
							// saved project file.
							downloadForm.Tag = "File";
							downloadForm.FilePath = FileToReadPath;

							// The docked content name is SensorID plus the downloadForm suffix;
							// when it exists, the form logo and the content icon are switched to
							// the file images.
							Content c = this._dockingManager.Contents.FindUniqueName(concreteMaturityLogRow.SensorID + MainForm.downloadForm);
							if (c != null)
							{
								downloadForm.disableNameLabel = false;
                                downloadForm.logoPicture = ExpressThermo2007Pro.Properties.Resources.ds9108_document_4848sh;
								c.Icon = ExpressThermo2007Pro.Properties.Resources.ds9108_file;
							}
							// Each of the three devices gets "File" appended to its serial to form
							// its SerialAddressString.
							thermochron = FindThermochron(this.DS9108Array[b][0], this.ThermochronArray);
							thermochron.MissionParameters.SerialAddressString = DS9108Array[b][0] + "File";

							thermochron = FindThermochron(this.DS9108Array[b][1], this.ThermochronArray);
							thermochron.MissionParameters.SerialAddressString = DS9108Array[b][1] + "File";

							thermochron = FindThermochron(this.DS9108Array[b][2], this.ThermochronArray);
							thermochron.MissionParameters.SerialAddressString = DS9108Array[b][2] + "File";

							// The group's tree node, keyed by SensorID, is moved from the iButton
							// node to the mission file node and takes the content icon when one
							// was found.
							Content tempContent = this._dockingManager.Contents.FindUniqueName(iButtonTreeList);
							TreeControl tempTree = (TreeControl)tempContent.Control;
							Node newTreeNode = tempTree.GetNodeFromKey(concreteMaturityLogRow.SensorID);
							if (newTreeNode != null)
							{
								if (c != null)
									newTreeNode.Icon = c.Icon;
								Node iButtonNodes = tempTree.GetNodeFromKey(MainForm.iButtonNode);
								iButtonNodes.Nodes.Remove(newTreeNode);
								Node MissionFileNodes = tempTree.GetNodeFromKey(MainForm.missionFileNode);
								// The last character of the node text is dropped before the node
								// is re-added under the mission file node.
								newTreeNode.Text = newTreeNode.Text.Remove(newTreeNode.Text.Length - 1);
								MissionFileNodes.Nodes.Add(newTreeNode);
							}
						}
					}
				}

				// Runs after every group is processed, so all new rows are already in
				// _concreteDataSet. Null devices and the project path are passed.
				this.SaveToFileHandler(null, null, _FileToReadPath, "");
			}
			else
			{
				// Basic file download
				foreach (ToolStripMenuItem fileItem in mi.DropDownItems)
				{
					// The first checked item wins; its Tag is looked up as both device kinds, and
					// whichever is non-null is the one saved.
					if (fileItem.Checked)
					{
						thermochron = this.FindThermochron(fileItem.Tag.ToString(), ThermochronArray);
						thermohygrochron = this.FindThermoHygrochron(fileItem.Tag.ToString(), ThermoHygrochronArray);
						fileOpened = true;
						fileSelected = fileItem;
						break;
					}
				}
				if (fileOpened)
				{
					Content c = this._dockingManager.Contents.FindUniqueName(fileSelected.Tag.ToString() + MainForm.downloadForm);
					DownloadForm downloadForm = (DownloadForm)c.Control;
					// With no thermochron match, the hygrochron is assumed, and the window's
					// analysis range is copied into its mission parameters before saving.
					if (thermochron != null)
					{
						thermochron.MissionParameters.analyseFrom = downloadForm.AnalyseFromDateTime.Value;
						thermochron.MissionParameters.analyseTo = downloadForm.AnalyseToDateTime.Value;
					}
					else
					{
						thermohygrochron.MissionParameters.analyseFrom = downloadForm.AnalyseFromDateTime.Value;
						thermohygrochron.MissionParameters.analyseTo = downloadForm.AnalyseToDateTime.Value;
					}
					// An empty FilePath means the window has no file yet, so the handler gets an
					// empty path and no scratch pad text. Otherwise the existing path and the
					// window's scratch pad text are passed.
					if (downloadForm.FilePath == "") { this.SaveToFileHandler(thermochron, thermohygrochron, "", ""); return; }
					this.SaveToFileHandler(thermochron, thermohygrochron, downloadForm.FilePath, downloadForm.dataScratchPadText);
				}
				else
				{
					// Reached when no window is checked in the window menu.
					MessageBox.Show(this, Strings.stringNoWindowSelected, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Linear scan of the docking contents that returns the first content whose UniqueName
		/// contains SN, cast to DownloadForm, or null when none matches. This is a substring match,
		/// not an exact one.
		/// </summary>
		private DownloadForm FindDonwloadForm(string SN)
		{ 
			foreach (Content c in _dockingManager.Contents)
			{
				if (c.UniqueName.Contains(SN))
				{
					return (DownloadForm)c.Control;
				}
			}
			return null;
		}
		#endregion

		#region Export to File Methods
		/// <summary>
		/// Called when the "Export" button or menu item is pressed
		/// </summary>
		private void ExportToFileHandler()
		{
			// The checked window menu item identifies the window to export; only the first checked
			// one is used.
			ToolStripMenuItem mi = MainFormWindowMenu;
			ToolStripMenuItem fileSelected = null;
			// Loop through all the menu items
			foreach (ToolStripMenuItem fileItem in mi.DropDownItems)
			{
				if (fileItem.Checked)
				{
					fileSelected = fileItem;
					break;
				}
			}
			bool concreteMaturity = false;
			int ds9108Array = -1;
			// The concrete path applies only with the maturity module enabled and groups present.
			// FindDS9108 searches with the first 16 characters of the tag and returns -1 when no
			// group matches.
			if (CMaturityModuleEnable && _DS9108Array.Length > 0)
			{
				ds9108Array = FindDS9108(fileSelected.Tag.ToString().Substring(0, 16), this._DS9108Array);
				if (ds9108Array > -1)
				{
					concreteMaturity = true;
				}
			}

			Content c = null;
			if (concreteMaturity)
			{
				// Concrete windows are docked under the three serials joined plus the downloadForm
				// suffix, the same key used as SensorID when saving.
				c = this._dockingManager.Contents.FindUniqueName(this._DS9108Array[ds9108Array][0] + this._DS9108Array[ds9108Array][1] + this._DS9108Array[ds9108Array][2] + MainForm.downloadForm);
			}
			else
			{
				c = this._dockingManager.Contents.FindUniqueName(fileSelected.Tag.ToString() + MainForm.downloadForm);
			}
			DownloadForm downloadForm = (DownloadForm)c.Control;
			// OptionsXLS picks both the dialog filter and, below, the export format, so the two
			// stay consistent.
			if (Settings.Default.OptionsXLS)
			{
				exportFileDialog.Filter = Strings.FileDialogExportFilterXLS;
				exportFileDialog.DefaultExt = "xls";
			}
			else
			{
				exportFileDialog.Filter = Strings.FileDialogExportFilterCSV;
				exportFileDialog.DefaultExt = "csv";
			}
			exportFileDialog.Title = Strings.ExportMissionFile;
			exportFileDialog.FileName = "";

			DialogResult result = exportFileDialog.ShowDialog(this);
			// Cancelling returns before the window's data is read.
			if (result != DialogResult.OK) { return; }
			try
			{
				// fillDataTable is called so the grid's DataSource is populated before it is read
				// and copied.
				downloadForm.fillDataTable();
				DataGridView tempDataGrid = downloadForm.dataGirdView;
				if (tempDataGrid == null)
				{
					MessageBox.Show(this, Strings.ErrorExportMissionFile, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// The bound table is copied so that removing columns below does not change the
				// grid's own table.
				DataTable dataGridTable = ((DataTable)tempDataGrid.DataSource).Copy();
				// A column is dropped when its value in row 0 is an empty string, and only row 0
				// is checked. An empty table makes Rows[0] throw, and the catch below shows the
				// message.
				if (!concreteMaturity)
				{
					if (dataGridTable.Rows[0]["Temperature"].ToString() == "")
					{
						dataGridTable.Columns.Remove("Temperature");
					}
					if (dataGridTable.Rows[0]["Humidity"].ToString() == "")
					{
						dataGridTable.Columns.Remove("Humidity");
					}
					if (dataGridTable.Rows[0]["DewPoint"].ToString() == "")
					{
						dataGridTable.Columns.Remove("DewPoint");
					}
				}
				else
				{
					if (dataGridTable.Rows[0]["MCurveTop"].ToString() == "")
					{
						dataGridTable.Columns.Remove("MCurveTop");
					}
					if (dataGridTable.Rows[0]["TTFTop"].ToString() == "")
					{
						dataGridTable.Columns.Remove("TTFTop");
					}
					if (dataGridTable.Rows[0]["Temperature"].ToString() == "")
					{
						dataGridTable.Columns.Remove("Temperature");
					}
					if (dataGridTable.Rows[0]["MCurveMiddle"].ToString() == "")
					{
						dataGridTable.Columns.Remove("MCurveMiddle");
					}
					if (dataGridTable.Rows[0]["TTFMiddle"].ToString() == "")
					{
						dataGridTable.Columns.Remove("TTFMiddle");
					}
					if (dataGridTable.Rows[0]["TemperatureMid"].ToString() == "")
					{
						dataGridTable.Columns.Remove("TemperatureMid");
					}
					if (dataGridTable.Rows[0]["MCurveBottom"].ToString() == "")
					{
						dataGridTable.Columns.Remove("MCurveBottom");
					}
					if (dataGridTable.Rows[0]["TTFBottom"].ToString() == "")
					{
						dataGridTable.Columns.Remove("TTFBottom");
					}
					if (dataGridTable.Rows[0]["TemperatureBot"].ToString() == "")
					{
						dataGridTable.Columns.Remove("TemperatureBot");
					}

				}
				// indexes is the identity list 0..n-1; for 3 columns it is {0,1,2}. Each header
				// comes from the matching grid column, whose name differs from the table column
				// name, and "º" is removed from temperature, dew point and TTF headers.
				int[] indexes = new int[dataGridTable.Columns.Count];
				string[] header = new string[dataGridTable.Columns.Count];
				for (int a = 0; a < dataGridTable.Columns.Count; a++)
				{
					indexes[a] = a;
					if (dataGridTable.Columns[a].ColumnName == "DateTime")
					{
						header[a] = tempDataGrid.Columns["dateTime"].HeaderText;
					}
					else if (dataGridTable.Columns[a].ColumnName == "Temperature")
					{
						header[a] = tempDataGrid.Columns["temperatureCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "Humidity")
					{
						header[a] = tempDataGrid.Columns["humidityCol"].HeaderText;
					}
					else if (dataGridTable.Columns[a].ColumnName == "DewPoint")
					{
						header[a] = tempDataGrid.Columns["dewPointCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "TemperatureMid")
					{
						header[a] = tempDataGrid.Columns["temperatureMCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "TemperatureBot")
					{
						header[a] = tempDataGrid.Columns["temperatureBCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "TTFTop")
					{
						header[a] = tempDataGrid.Columns["tTFTopCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "TTFMiddle")
					{
						header[a] = tempDataGrid.Columns["tTFMidCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "TTFBottom")
					{
						header[a] = tempDataGrid.Columns["tTFBotCol"].HeaderText.Replace("º", "");
					}
					else if (dataGridTable.Columns[a].ColumnName == "MCurveTop")
					{
						header[a] = tempDataGrid.Columns["MCurveTopCol"].HeaderText;
					}
					else if (dataGridTable.Columns[a].ColumnName == "MCurveMiddle")
					{
						header[a] = tempDataGrid.Columns["mCurveMidCol"].HeaderText;
					}
					else if (dataGridTable.Columns[a].ColumnName == "MCurveBottom")
					{
						header[a] = tempDataGrid.Columns["mCurveBotCol"].HeaderText;
					}
					else
					{
						// Any other column uses the grid column with the same name as the table
						// column.
						header[a] = tempDataGrid.Columns[dataGridTable.Columns[a].ColumnName].HeaderText;
					}
				}
				// The copied table is written to the chosen file with the computed indexes and
				// headers in the format picked by OptionsXLS.
				Export export = new Export("Win");
                if (Settings.Default.OptionsXLS)
                {
                    export.ExportDetails(dataGridTable, indexes, header, Export.ExportFormat.Excel, exportFileDialog.FileName);
                }
                else
                {
                    export.ExportDetails(dataGridTable, indexes, header, Export.ExportFormat.CSV, exportFileDialog.FileName);
                }
				

			    MessageBox.Show(this, Strings.missionExported, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}

		/// <summary>
		/// Called when the "ExportAll" button or menu item is pressed
		/// </summary>
		private void ExportToFileAllHandler()
		{
			// Two passes over the window menu: the first builds output columns, indexes and
			// headers; the second, after the file dialog, copies row values into output.
			ToolStripMenuItem mi = MainFormWindowMenu;
			DataTable output = new DataTable();
			int[] indexes = new int[0];
			string[] header = new string[0];
			//Create a table that contains all the data
			try
			{
				foreach (ToolStripMenuItem fileItem in mi.DropDownItems)
				{
					Content c = null;
					// Setup and graph windows are not download windows, so they are skipped in
					// both passes.
					if (fileItem.Tag.ToString() != MainForm.setupForm && fileItem.Tag.ToString() != MainForm.graphForm)
					{
						c = this._dockingManager.Contents.FindUniqueName(fileItem.Tag.ToString() + MainForm.downloadForm);
						DownloadForm downloadForm = (DownloadForm)c.Control;
						downloadForm.fillDataTable();
						DataGridView tempDataGrid = downloadForm.dataGirdView;
						if (tempDataGrid == null)
						{
							MessageBox.Show(this, Strings.ErrorExportMissionFile, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						DataTable dataGridTable = ((DataTable)tempDataGrid.DataSource).Copy();
						// The same row-0 emptiness rule as the single export decides which columns
						// a window contributes.
						if (dataGridTable.Rows[0]["Temperature"].ToString() == "")
						{
							dataGridTable.Columns.Remove("Temperature");
						}
						if (dataGridTable.Rows[0]["Humidity"].ToString() == "")
						{
							dataGridTable.Columns.Remove("Humidity");
						}
						if (dataGridTable.Rows[0]["DewPoint"].ToString() == "")
						{
							dataGridTable.Columns.Remove("DewPoint");
						}
						//Fill output DB
						for (int a = 0; a < dataGridTable.Columns.Count; a++)
						{
							// Each column name gets the current header count appended to stay
							// unique across windows, e.g. DateTime0, Temperature1, then DateTime2
							// for the next window.
							output.Columns.Add(dataGridTable.Columns[a].ColumnName + header.Length.ToString());

							// indexes and header each grow by one per added column; indexes stores
							// the column's own position.
							Array.Resize(ref indexes, indexes.Length + 1);
							indexes[indexes.Length - 1] = indexes.Length - 1;

							Array.Resize(ref header, header.Length + 1);
							if (dataGridTable.Columns[a].ColumnName == "DateTime")
							{
								// Headers are prefixed with the first 16 characters of the window
								// tag and a newline so each column shows which device it came
								// from.
								header[header.Length - 1] = fileItem.Tag.ToString().Substring(0, 16) + Environment.NewLine + tempDataGrid.Columns["dateTime"].HeaderText.Trim();
							}
							if (dataGridTable.Columns[a].ColumnName == "Temperature")
							{
								header[header.Length - 1] = fileItem.Tag.ToString().Substring(0, 16) + Environment.NewLine + tempDataGrid.Columns["temperatureCol"].HeaderText.Replace("º", "").Trim();
							}
							else if (dataGridTable.Columns[a].ColumnName == "Humidity")
							{
								header[header.Length - 1] = fileItem.Tag.ToString().Substring(0, 16) + Environment.NewLine + tempDataGrid.Columns["humidityCol"].HeaderText.Trim();
							}
							else if (dataGridTable.Columns[a].ColumnName == "DewPoint")
							{
								header[header.Length - 1] = fileItem.Tag.ToString().Substring(0, 16) + Environment.NewLine + tempDataGrid.Columns["dewPointCol"].HeaderText.Replace("º", "").Trim();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, Strings.ErrorExportMissionFile + ":\n" + ex.Message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// With no download windows there are no columns, so the method returns before showing
			// the file dialog.
			if (output.Columns.Count == 0) { return; }
			if (Settings.Default.OptionsXLS)
			{
				exportFileDialog.Filter = Strings.FileDialogExportFilterXLS;
				exportFileDialog.DefaultExt = "xls";
			}
			else
			{
				exportFileDialog.Filter = Strings.FileDialogExportFilterCSV;
				exportFileDialog.DefaultExt = "csv";
			}

			exportFileDialog.Title = Strings.ExportMissionFile;
			exportFileDialog.FileName = "";

			DialogResult result = exportFileDialog.ShowDialog(this);
			// Repaints the form after the dialog closes, before the export work starts.
			this.Refresh();
			if (result != DialogResult.OK) { return; }
			try
			{
				// e is the output column that receives the current window's DateTime; it moves
				// past each window's columns after that window is copied.
				int e = 0;
				foreach (ToolStripMenuItem fileItem in mi.DropDownItems)
				{
					if (fileItem.Tag.ToString() == MainForm.setupForm || fileItem.Tag.ToString() == MainForm.graphForm)
					{
						continue;
					}
					Content c = null;
					c = this._dockingManager.Contents.FindUniqueName(fileItem.Tag.ToString() + MainForm.downloadForm);
					DownloadForm downloadForm = (DownloadForm)c.Control;
					downloadForm.fillDataTable();
					DataGridView tempDataGrid = downloadForm.dataGirdView;
					if (tempDataGrid == null)
					{
						MessageBox.Show(this, Strings.ErrorExportMissionFile, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					DataTable dataGridTable = ((DataTable)tempDataGrid.DataSource).Copy();
					bool temp, hum, temphum;
					temp = false;
					hum = false;
					temphum = false;
					// The flags record which of the three value columns this window kept, matching
					// the columns added in the first pass.
					if (dataGridTable.Rows[0]["Temperature"].ToString() == "")
					{
						dataGridTable.Columns.Remove("Temperature");
					}
					else
					{
						temp = true;
					}
					if (dataGridTable.Rows[0]["Humidity"].ToString() == "")
					{
						dataGridTable.Columns.Remove("Humidity");
					}
					else
					{
						hum = true;
					}
					if (dataGridTable.Rows[0]["DewPoint"].ToString() == "")
					{
						dataGridTable.Columns.Remove("DewPoint");
					}
					else
					{
						temphum = true;
					}
					//Fill output DT
					int tempPos = -1;
					int humPos = -1;
					int dewPos = -1;
					// Positions follow the DateTime column at e: with e = 0 and all three kept,
					// temperature goes to 1, humidity to 2 and dew point to 3. With only
					// temperature kept, it goes to 1.
					if (temp && !hum && !temphum)
					{
						tempPos = e + 1;
					}
					if (temp)
					{
						if (hum && !temphum)
						{
							tempPos = e + 1;
							humPos = e + 1 + 1;
						}
					}
					if (!temp)
					{
						if (hum)
						{
							humPos = e + 1;
						}
					}
					if (temp)
					{
						if (hum)
						{
							if (temphum)
							{
								tempPos = e + 1;
								humPos = e + 1 + 1;
								dewPos = e + 1 + 2;
							}
						}
					}
					// A row is added only when output has exactly i rows, so output grows to the
					// longest window's row count. Later rows stay unset for shorter windows.
					for (int i = 0; i < dataGridTable.Rows.Count; i++)
					{
						if (output.Rows.Count == i)
						{
							DataRow newRow = output.NewRow();
							output.Rows.Add(newRow);
						}
						output.Rows[i][e] = dataGridTable.Rows[i]["DateTime"];
						if (temp)
						{
							output.Rows[i][tempPos] = dataGridTable.Rows[i]["Temperature"];
						}
						if (hum)
						{
							output.Rows[i][humPos] = dataGridTable.Rows[i]["Humidity"];
						}
						if (temphum)
						{
							output.Rows[i][dewPos] = dataGridTable.Rows[i]["DewPoint"];
						}
						
					}
					// e advances by one for DateTime plus one per kept column; for example,
					// temperature and humidity move e from 0 to 3.
					e++;
					if (temp)
					{
						e++;
					}
					if (hum)
					{
						e++;
					}
					if (temphum)
					{
						e++;
					}
				}
				Export export = new Export("Win");
                if (Settings.Default.OptionsXLS)
                {
                    export.ExportDetails(output, indexes, header, Export.ExportFormat.Excel, exportFileDialog.FileName);
                }
                else
                {
                    export.ExportDetails(output, indexes, header, Export.ExportFormat.CSV, exportFileDialog.FileName);
                }
				
				// No is the default button; choosing Yes opens the exported file on a separate
				// thread, so the form is not blocked.
				DialogResult openExcel = MessageBox.Show(this, Strings.missionExported, "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
				if (openExcel == DialogResult.Yes)
				{
					OpenExcelFile open = new OpenExcelFile(exportFileDialog.FileName);
					Thread openThread = new Thread(new ThreadStart(open.Open));
					openThread.Start();
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
		}
		#endregion

		#region Excel


		private void OpenExcel(string filePath)
		{
			
		}
		#endregion

		#region Toolstrip handlers
		/// <summary>
		/// Export is ignored while the download background worker is busy.
		/// </summary>
		private void exportToolStripButton_Click(object sender, EventArgs e)
		{
			if (downloadLogBW.IsBusy) { return; }
			this.exportToolStripButtonHandler();
		}

		/// <summary>
		/// Called when the "Export" button or menu item is pressed
		/// </summary>
		private void exportToolStripButtonHandler()
		{
			ToolStripMenuItem mi = MainFormWindowMenu;
			iButtonDS1921 thermochron = null;
			bool fileOpened = false;

			// Loop through all the menu items
			foreach (ToolStripMenuItem fileItem in mi.DropDownItems)
			{
				if (fileItem.Checked)
				{
					// The device is looked up by the first 16 characters of the checked tag; it
					// stays null when no thermochron matches.
					thermochron = this.FindThermochron(fileItem.Tag.ToString().Substring(0, 16), ThermochronArray);
					fileOpened = true;
					break;
				}
			}
			bool concreteMaturity = false;
			// The window counts as concrete when the module is enabled and the device's serial is
			// part of a DS9108 group.
			if (CMaturityModuleEnable && _DS9108Array.Length > 0 && thermochron != null)
			{
				int ds9108Array = this.FindDS9108(thermochron.SerialNumberAsString, this._DS9108Array);
				if (ds9108Array > -1)
				{
					concreteMaturity = true;
				}
			}
			// Starting at No sends concrete windows straight to the single export. Other windows
			// get the selection form: Cancel aborts, No exports the checked window, and Yes
			// exports all windows.
			DialogResult result = DialogResult.No;
			if (!concreteMaturity)
			{
				ExportSelectionForm exportSelection = new ExportSelectionForm();
				result = exportSelection.ShowDialog(this);
			}
			if (result == DialogResult.Cancel) { return; }
			if (result == DialogResult.No)
			{
				// Single export needs a checked window; without one, a warning is shown instead.
				if (fileOpened) { this.ExportToFileHandler(); } else { MessageBox.Show(this, Strings.stringNoWindowSelected, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); } return;
			}
			if (result == DialogResult.Yes) { this.ExportToFileAllHandler(); }
		}
		#endregion
	}
}
