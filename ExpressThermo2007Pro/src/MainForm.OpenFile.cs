/*
 * Loads saved logger data into the main form from two kinds of file: single-logger mission files
 * (.emd) and concrete maturity projects (.ecm). OpenFileHandler shows the open dialog and closes
 * the open windows. It then passes each chosen file's stream to UpdateFile or
 * OpenConcreteProjectFile. Both readers parse the XML, require exactly one Signature element whose
 * first Reference has the expected Id, and verify it with the RSA key held in sk. They also check
 * with IsCoveredBySignature that the data they use lies under a signed element. Mission fields
 * then go through readFromFile, and project rows through LoadDS9108FromFile; both build logger
 * objects, append them to the shared arrays and add them to the tree list.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Win32;
using System.Xml.Serialization;
using USBEclo.OWEcloAPI;
using ConcreteMaturity;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        /// <summary>
        /// Set to true before a project's log rows are loaded. OpenConcreteProjectFile keeps it
        /// true while the first row is read and sets it to false after each row.
        /// </summary>
        bool firstTime;
        /// <summary>
        /// Checked before an .ecm file is opened, so the user can keep unsaved project changes. It
        /// is cleared as soon as the user agrees to discard them or when there were none.
        /// </summary>
        bool concreteProjectChangesOccured;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip buttonsToolStrip;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem closeFileToolStripMenuItem;

        /// <summary>
		///  Variable to store the signature verification key
		/// </summary>
        private string sk = ThermalMapping.ThermalMapForm.sk;
		/// <summary>
		/// Passed to the constructor of every logger object built from a file here.
		/// </summary>
		public string LicencePath;
		/// <summary>
		/// Replaced by a new data set each time a project file is read. ConcreteDataSet exposes it.
		/// </summary>
		private ConcreteMaturityDataSet _concreteDataSet = new ConcreteMaturityDataSet();

		public string[] AddressArray { get; set; }
		public iButtonDS1921[] ThermochronArray { get; set; }
		public iButtonDS1922_3[] ThermoHygrochronArray { get; set; }
		/// <summary>
		/// One entry per project log row, holding the top, middle and bottom serial numbers in that
		/// order. It starts empty and is set to null when a project is opened.
		/// </summary>
		public string[][] DS9108Array { get { return _DS9108Array; } set { _DS9108Array = value; } }
		/// <summary>
		/// Set to the file's base name without its last four characters. For example,
		/// "C:\data\run1.emd" gives "run1".
		/// </summary>
		public string FileName { get; set; }   //FileName is not the path
		/// <summary>
		/// Path of the file being read. It is reset to "" once the open dialog is confirmed and
		/// then set to each chosen file in turn.
		/// </summary>
		public string FileToReadPath { get { return _FileToReadPath; } set { _FileToReadPath = value; } }
		private string[][] _DS9108Array = new string[0][];
		private string _FileToReadPath = "";

		// Names of the docking contents, tree keys and window tags. Download windows are named
		// serial + downloadForm, and the code cuts its 12 characters off again.
		public const string downloadForm = "DownloadForm";
		public const string setupForm = "Setup Mission";
		public const string graphForm = "GraphForm";
		public const string iButtonTreeList = "iButtonTreeList";
		public const string iButtonNode = "iButtonNode";
		public const string missionFileNode = "missionFileNode";

		/// <summary>The command-line arguments: a mission or concrete-project file to open.</summary>
		public string[] ArgPathOfFile = new string[0];
		public DockingManager _dockingManager;
		private DockingManager _DockingManager { get { return _dockingManager; } }
		private USBEclo.OneWire.Adapter.PortAdapter adapter;
		private TreeControl iButtonListTreeControl;
		public bool ApplicationOpened, NewMission, NewMissionTemplate;
		public string _TemplateFileName = "";
		private bool _setupOperation, downloadComplete, updateUserRequest;
		public bool SetupOperation { get { return _setupOperation; } set { _setupOperation = value; } }
		private bool TTModuleEnable, TTModuleDemo, TMapModuleEnable, TMapModuleDemo, CMaturityModuleEnable, CMaturityModuleDemo;
		private int devicesConnectedCounter;
		public int XLocation, YLocation;
		public string Local_GMTTime = "";
		private string RegisteredCopyMsg = "Registered copy";
		// Project code that goes into the validation tag written to a logger (36 characters used).
		private const string eclo_iButtonValidateCode = "ExpressThermo2007Pro-iButton-ValidateCode";
		private System.Net.WebClient updateDownloadClient;
		private string updateFileName;
		private string msgBoxText;
		private MessageBoxButtons msgButtons;
		private MessageBoxIcon msgBoxIcons;
		private DialogResult msgBoxDialogResult;

		public string ReportTemplateFileName { get; set; } = "";
		public string ConcreteReportTemplateFileName { get; set; } = "";
		private string _TMapReportTemplateFileName = "";
		public string TMapReportTemplateFileName { get { return _TMapReportTemplateFileName; } set { _TMapReportTemplateFileName = value; } }
		public ConcreteMaturityDataSet ConcreteDataSet { get { return _concreteDataSet; } }
		public ToolStripMenuItem MainFormWindowMenu { get { return windowToolStripMenuItem; } }
		public Label StatusMsg { get { return messageStatusLabel; } }
		public ProgressBar PrintProgressBar { get { return programingProgressBar; } }
		public Timer ProgressBarTimer { get { return progressBarTimer; } }

		// Enable the toolbar buttons and menu items of the active window's commands.
		public bool SaveButton { get { return saveToolStripButton.Enabled; } set { saveToolStripButton.Enabled = value; } }
		public bool SaveMenuItem { get { return saveToolStripMenuItem.Enabled; } set { saveToolStripMenuItem.Enabled = value; } }
		public bool PrintButton { get { return printToolStripButton.Enabled; } set { printToolStripButton.Enabled = value; } }
		public bool ExportButton { get { return exportToolStripButton.Enabled; } set { exportToolStripButton.Enabled = value; } }
		public bool SetupButton { get { return setupToolStripButton.Enabled; } set { setupToolStripButton.Enabled = value; } }
		public bool RefreshWindowButton { get { return refreshToolStripButton.Enabled; } set { refreshToolStripButton.Enabled = value; } }
		public bool RefreshWindowMenuItem { get { return refreshToolStripMenuItem.Enabled; } set { refreshToolStripMenuItem.Enabled = value; } }

		/// <summary>
		/// Lets the user pick one or more files and opens each by its extension: "emd" as a mission
		/// file, "ecm" as a concrete project. Any other extension is skipped. A failed window
		/// close, a declined discard prompt or a project read error stops the loop, and the files
		/// after it are not opened.
		/// </summary>
		private void OpenFileHandler()
        {
	        openFileDialog.Filter = Resources.Strings.FileDialogFilter;
	        // The filter the user picked last time is restored from settings and saved again
	        // below, so the dialog remembers it.
	        openFileDialog.FilterIndex = Properties.Settings.Default.PrefDefaultFileExtensionIndex;
	        openFileDialog.Title = Resources.Strings.OpenMissionFile;
	        openFileDialog.FileName = "";

	        // Anything but OK, such as Cancel, leaves the form and the settings untouched.
	        DialogResult res = openFileDialog.ShowDialog(this);
	        if (res != DialogResult.OK)
		        return;

	        //Save user settings
			Properties.Settings.Default.PrefDefaultFileExtensionIndex = openFileDialog.FilterIndex;
			Properties.Settings.Default.Save();

			FileToReadPath = "";

            Stream fileStream = null;
			int numberOfThermochrons, numberOfThermoHygroChrons, fileNameStartIdx;
			// The extension test is case-sensitive and uses the last three characters only. For
			// example, "run1.emd" matches, but "run1.EMD" matches neither branch.
			foreach (string name in openFileDialog.FileNames)
			{
				if (name.Substring(name.Length - 3) == "emd")
				{
					//Close opened windows
					if (!closeWindows(false, false))
					{
						// closeWindows returned false, so the toolbar, menu and cursor are
						// restored and the remaining selected files are not opened.
						buttonsToolStrip.Enabled = true;
						menuStrip1.Enabled = true;
						Cursor = Cursors.Default;
						break;
					}

					//for file updatings, use this vvvv
					numberOfThermochrons = 0;
					numberOfThermoHygroChrons = 0;
					// These counts are taken before reading. If the old-format reader later
					// appends a logger, the array is longer than the count, and the new last
					// element is the one to save in the new format.
					if (ThermochronArray != null)
						numberOfThermochrons = ThermochronArray.Length;
					if (ThermoHygrochronArray != null)
						numberOfThermoHygroChrons = ThermoHygrochronArray.Length;
					FileToReadPath = name;
					fileStream = null;
					try
					{
						fileStream = File.Open(FileToReadPath, FileMode.Open, FileAccess.Read);
						//FileName is not the path
						fileNameStartIdx = FileToReadPath.LastIndexOf("\\");
						// The length drops the four characters of ".emd". Trace for
						// "C:\data\run1.emd" (16 chars): the last backslash is at 7, so the start
						// is 8 and the length is 16-4-8 = 4, giving "run1".
						FileName = FileToReadPath.Substring(fileNameStartIdx + 1, FileToReadPath.Length - 4 - (fileNameStartIdx + 1));
						// Any exception here, including a signature failure, falls to the catch
						// below, which retries the same stream with the old-format reader.
						UpdateFile(fileStream);
					}
					catch (Exception eUpdateFile)
					{
						// When OpenOldFileVersion returns false, the error shown combines the
						// failed-file message with the message of the first exception.
						if (!OpenOldFileVersion(fileStream))
						{
							String sFailed;
							sFailed = string.Format(Resources.Strings.failedOpenningFile, FileName);
							MessageBox.Show(this, sFailed + Environment.NewLine + eUpdateFile.Message, "Contoso ExpressThermo",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							DialogResult dRes = MessageBox.Show(this, Resources.Strings.msgUpdateFileFormat,
								"Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							// The user declined conversion, so the stream is only closed and the
							// file on disk is left as it was.
							if (dRes == DialogResult.No)
							{
								if (fileStream != null)
									fileStream.Close();
							}
							else
							{
								if (fileStream != null)
									fileStream.Close();
								// The stream is closed before SaveToFileHandler writes to
								// FileToReadPath. The logger saved is the last one in whichever
								// array grew; its own userScratchpad is passed along.
								if (ThermochronArray != null && ThermochronArray.Length > numberOfThermochrons)
									SaveToFileHandler(ThermochronArray[ThermochronArray.Length - 1], null, FileToReadPath, ThermochronArray[ThermochronArray.Length - 1].MissionParameters.userScratchpad);
								else if (ThermoHygrochronArray != null && ThermoHygrochronArray.Length > numberOfThermoHygroChrons)
									SaveToFileHandler(null, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1], FileToReadPath, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1].MissionParameters.userScratchpad);
								else
									MessageBox.Show(this, "Error updating \n" + FileToReadPath + "\nmission data file to new version.",
										"Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}

						// The title is reset after a failed new-format read, whether or not the
						// old-format read succeeded.
						this.Text = "Contoso ExpressThermo";
					}
					finally
					{
						// Closing here covers both the success path and every catch path. Close
						// may run twice on a stream that was already closed above.
						if (fileStream != null)
							fileStream.Close();
					}
				}
				else if (name.Substring(name.Length - 3) == "ecm")
				{
					//Check if there was changes on saved concrete projects
					if (concreteProjectChangesOccured)
					{
						// No is the default button, so pressing Enter keeps the unsaved project
						// and stops the loop.
						DialogResult dRes = MessageBox.Show(Resources.Strings.msgDiscardConcreteProjectChanges,
							"Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
						if (dRes == DialogResult.No)
							break;
					}
					concreteProjectChangesOccured = false;

					//Close concrete project
					if (!closeWindows(false, true))
					{
						buttonsToolStrip.Enabled = true;
						menuStrip1.Enabled = true;
						Cursor = Cursors.Default;
						break;
					}

					// Set between the two closeWindows calls. If either call returns false, the
					// loop stops with the same restore of toolbar, menu and cursor.
					firstTime = true;

					//Close opened windows
					if (!closeWindows(true, true))
					{
						buttonsToolStrip.Enabled = true;
						menuStrip1.Enabled = true;
						Cursor = Cursors.Default;
						break;
					}

					FileToReadPath = name;
					fileStream = null;
					try
					{
						fileStream = File.Open(FileToReadPath, FileMode.Open, FileAccess.Read);
						//FileName is not the path
						fileNameStartIdx = FileToReadPath.LastIndexOf("\\");
						FileName = FileToReadPath.Substring(fileNameStartIdx + 1, FileToReadPath.Length - 4 - (fileNameStartIdx + 1));
						OpenConcreteProjectFile(fileStream);

						// The title is set again here, with a separate case for a null
						// ProjectName. For example, a null or empty name gives "(...) - " plus the
						// product title.
						if (_concreteDataSet.ProjectTable.Rows.Count > 0)
						{
							if (_concreteDataSet.ProjectTable[0].IsProjectNameNull())
								this.Text = "(...) - Contoso ExpressThermo";
							else if (_concreteDataSet.ProjectTable[0].ProjectName != "")
								this.Text = _concreteDataSet.ProjectTable[0].ProjectName + " - Contoso ExpressThermo";
							else
								this.Text = "(...) - Contoso ExpressThermo";
						}
						else
							this.Text = "(...) - Contoso ExpressThermo";

						if (fileStream != null)
							fileStream.Close();

						closeFileToolStripMenuItem.Enabled = true;
					}
					catch (Exception eOpenFile)
					{
						// A project read error is shown and ends the loop. Unlike mission files,
						// no old-format retry is tried.
						MessageBox.Show(this, eOpenFile.Message, "Contoso ExpressThermo",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}
					finally
					{
						if (fileStream != null)
							fileStream.Close();
					}

					// After a project loads, this warning appears whenever the dialog returned
					// more than one file.
					if (openFileDialog.FileNames.Length > 1)
					{
						MessageBox.Show(this, Resources.Strings.msgCanOnlyOpenSingleProjectFile,
							"Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
        }

		/// <summary>
		/// Reads a signed concrete project file into _concreteDataSet and rebuilds the logger
		/// arrays from its log rows. Any check that fails throws with the BadSignatureOrData text.
		/// The caller shows that message and closes the stream.
		/// </summary>
		private void OpenConcreteProjectFile(Stream fileStream)
		{
			XmlDocument xmlDocFile = new XmlDocument();
			// With no resolver, the document loads without fetching any external DTD or entity.
			xmlDocFile.XmlResolver = null;
			// Whitespace is kept so that the text the signature is checked over is the text of the
			// file as saved.
			xmlDocFile.PreserveWhitespace = true;
			xmlDocFile.Load(fileStream);
			SignedXml signedXml = new SignedXml(xmlDocFile);
			XmlNodeList nodeList = xmlDocFile.GetElementsByTagName("Signature");

			// Zero Signature elements, or two or more (next check), both reject the file. LoadXml
			// below then always gets the single one.
			if (nodeList.Count <= 0)
			{
				//Bad file
				throw new Exception(Resources.Strings.BadSignatureOrData);
			}

			if (nodeList.Count >= 2)
			{
				//Bad file
				throw new Exception(Resources.Strings.BadSignatureOrData);
			}

			//Verify that the source element is signed for Thermo file
			XmlNodeList referenceNodeList = xmlDocFile.GetElementsByTagName("Reference");
			// Only the first Reference element in the document is compared. A missing Reference
			// element or Id attribute ends in an exception, which reaches the caller like any
			// other error.
			if (referenceNodeList[0].Attributes["Id"].Value != "ExpressThermo Concrete Maturity Project File Signature v1")
			{
				//Bad file
				throw new Exception(Resources.Strings.BadSignatureOrData);
			}

			//Get the public key to finish the signed element's verification
			System.Security.Cryptography.RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider();
			// The key is stored as a Base64 CSP blob in sk and imported before every check.
			rsaKey.ImportCspBlob(Convert.FromBase64String(sk));

			signedXml.LoadXml((XmlElement)nodeList[0]);
			if (!signedXml.CheckSignature((AsymmetricAlgorithm)rsaKey))
				throw new Exception(Resources.Strings.BadSignatureOrData);

			//The whole project is loaded, so the whole document must be covered by the signature
			if (!IsCoveredBySignature(signedXml, xmlDocFile, xmlDocFile.DocumentElement))
				throw new Exception(Resources.Strings.BadSignatureOrData);

			// Remove the signature element because the signed element is not equal to the loaded data
			XmlElement fileRoot = xmlDocFile.DocumentElement;
			// The Signature element is taken off the root before the rest is handed to the data
			// set. RemoveChild requires it to be a direct child of the root, so a Signature nested
			// deeper throws here.
			fileRoot.RemoveChild(nodeList[0]);

			string tempFolderPath = Path.GetTempPath();
			// The unsigned copy goes to a fixed name in the temp folder, which each load
			// overwrites, because ReadXml is given a path. A save failure is reported with its own
			// message.
			string tempFile = tempFolderPath + "\\tmp.xml";
			try
			{
				xmlDocFile.Save(tempFile);
			}
			catch
			{
				throw new Exception(Resources.Strings.ErrorSavingTempFile);
			}

			try
			{

				XmlNodeList missionNodeList = xmlDocFile.GetElementsByTagName("MissionData");

				_concreteDataSet = new ConcreteMaturityDataSet();

				// IgnoreSchema makes the typed tables take only the elements and columns they
				// already define. Anything else in the file is dropped.
				_concreteDataSet.ReadXml(tempFile, XmlReadMode.IgnoreSchema);

				// The arrays are cleared before the project's loggers are appended below.
				DS9108Array = null;
				ThermochronArray = null;
				AddressArray = null;
				firstTime = true;

				// Each LogDataTable row adds three DS1921 loggers and one DS9108Array entry. For
				// example, 2 rows give 6 loggers and 2 entries.
				for (int x = 0; x < _concreteDataSet.LogDataTable.Rows.Count; x++)
				{
					LoadDS9108FromFile(_concreteDataSet.LogDataTable[x]);
					firstTime = false;
				}

				// The temp file is deleted only after every row loaded. When an exception is
				// thrown, it is left in place.
				File.Delete(tempFile);
				if (_concreteDataSet.ProjectTable.Rows.Count > 0)
				{
					if (_concreteDataSet.ProjectTable[0].ProjectName == "")
						this.Text = "(...) - Contoso ExpressThermo";
					else
						this.Text = _concreteDataSet.ProjectTable[0].ProjectName + " - Contoso ExpressThermo";
				}
				else
					this.Text = "(...) - Contoso ExpressThermo";
			}
			catch (Exception eOpenFile)
			{
				throw eOpenFile;
			}
		}

		/// <summary>
		/// Builds three DS1921 loggers, top, middle and bottom, from one project log row. Each is
		/// appended to ThermochronArray and AddressArray, the serial triple is appended to
		/// DS9108Array, and only the bottom logger is added to the tree list.
		/// </summary>
		private void LoadDS9108FromFile(ConcreteMaturityDataSet.LogDataTableRow ds9108Data)
		{
			// Each of the three loggers goes through the same steps: raw memories and serial, then
			// status from the registers, then units from settings, then the shared friendly name,
			// then InterpretLog, then the analysis window.
			iButtonDS1921 ds9108DataTop = new iButtonDS1921(LicencePath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");
			ds9108DataTop.UserMemoryRaw = ds9108Data.TopUserMemory;
			ds9108DataTop.RegistersMemoryRaw = ds9108Data.TopRegistersMemoryRaw;
			ds9108DataTop.LogRaw = ds9108Data.TopLogRaw;
			ds9108DataTop.SerialNumberAsString = ds9108Data.TopSN;
			// The status is interpreted first, and the temperature units from settings are
			// assigned after it, before InterpretLog runs.
			ds9108DataTop.InterpretDS1921Status(ds9108Data.TopRegistersMemoryRaw, ds9108DataTop.MissionParameters);

			if (Properties.Settings.Default.OptionsCelsius)
				ds9108DataTop.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.C;
			else
				ds9108DataTop.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.F;

			if (!ds9108Data.IsFriendlyNameNull())
				ds9108DataTop.MissionParameters.name = ds9108Data.FriendlyName;
			// InterpretLog must run before the analysis window is set, because the fallbacks below
			// read firstSampleTime and lastSampleTime, which come from the log.
			ds9108DataTop.InterpretLog();
			// A null AnalyseFrom or AnalyseTo in the row falls back to the first or last sample
			// time. The window then covers the whole log.
			if (!ds9108Data.IsAnalyseFromNull())
				ds9108DataTop.MissionParameters.analyseFrom = ds9108Data.AnalyseFrom;
			else
				ds9108DataTop.MissionParameters.analyseFrom = ds9108DataTop.MissionParameters.firstSampleTime;
			if (!ds9108Data.IsAnalyseToNull())
				ds9108DataTop.MissionParameters.analyseTo = ds9108Data.AnalyseTo;
			else
				ds9108DataTop.MissionParameters.analyseTo = ds9108DataTop.MissionParameters.lastSampleTime;
			// The "File" suffix sets a logger read from a project apart from the same serial read
			// from the device.
			ds9108DataTop.MissionParameters.SerialAddressString = ds9108DataTop.SerialNumberAsString + "File";
			ThermochronArray = AddThermochronToArray(ds9108DataTop, ThermochronArray);
			AddressArray = AddAddressToArray(ds9108Data.TopSN, AddressArray);

			iButtonDS1921 ds9108DataMiddle = new iButtonDS1921(LicencePath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");
			ds9108DataMiddle.UserMemoryRaw = ds9108Data.MiddleUserMemory;
			ds9108DataMiddle.RegistersMemoryRaw = ds9108Data.MiddleRegistersMemoryRaw;
			ds9108DataMiddle.LogRaw = ds9108Data.MiddleLogRaw;
			ds9108DataMiddle.SerialNumberAsString = ds9108Data.MiddleSN;
			ds9108DataMiddle.InterpretDS1921Status(ds9108Data.MiddleRegistersMemoryRaw, ds9108DataMiddle.MissionParameters);

			if (Properties.Settings.Default.OptionsCelsius)
				ds9108DataMiddle.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.C;
			else
				ds9108DataMiddle.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.F;

			if (!ds9108Data.IsFriendlyNameNull())
				ds9108DataMiddle.MissionParameters.name = ds9108Data.FriendlyName;
			ds9108DataMiddle.InterpretLog();
			if (!ds9108Data.IsAnalyseFromNull())
				ds9108DataMiddle.MissionParameters.analyseFrom = ds9108Data.AnalyseFrom;
			else
				ds9108DataMiddle.MissionParameters.analyseFrom = ds9108DataMiddle.MissionParameters.firstSampleTime;
			if (!ds9108Data.IsAnalyseToNull())
				ds9108DataMiddle.MissionParameters.analyseTo = ds9108Data.AnalyseTo;
			else
				ds9108DataMiddle.MissionParameters.analyseTo = ds9108DataMiddle.MissionParameters.lastSampleTime;

			ds9108DataMiddle.MissionParameters.SerialAddressString = ds9108DataMiddle.SerialNumberAsString + "File";
			ThermochronArray = AddThermochronToArray(ds9108DataMiddle, ThermochronArray);
			AddressArray = AddAddressToArray(ds9108Data.MiddleSN, AddressArray);

			iButtonDS1921 ds9108DataBottom = new iButtonDS1921(LicencePath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");
			ds9108DataBottom.UserMemoryRaw = ds9108Data.BottomUserMemory;
			ds9108DataBottom.RegistersMemoryRaw = ds9108Data.BottomRegistersMemoryRaw;
			ds9108DataBottom.LogRaw = ds9108Data.BottomLogRaw;
			ds9108DataBottom.SerialNumberAsString = ds9108Data.BottomSN;
			ds9108DataBottom.InterpretDS1921Status(ds9108Data.BottomRegistersMemoryRaw, ds9108DataBottom.MissionParameters);

			if (Properties.Settings.Default.OptionsCelsius)
				ds9108DataBottom.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.C;
			else
				ds9108DataBottom.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.F;

			if (!ds9108Data.IsFriendlyNameNull())
				ds9108DataBottom.MissionParameters.name = ds9108Data.FriendlyName;
			ds9108DataBottom.InterpretLog();
			if (!ds9108Data.IsAnalyseFromNull())
				ds9108DataBottom.MissionParameters.analyseFrom = ds9108Data.AnalyseFrom;
			else
				ds9108DataBottom.MissionParameters.analyseFrom = ds9108DataBottom.MissionParameters.firstSampleTime;
			if (!ds9108Data.IsAnalyseToNull())
				ds9108DataBottom.MissionParameters.analyseTo = ds9108Data.AnalyseTo;
			else
				ds9108DataBottom.MissionParameters.analyseTo = ds9108DataBottom.MissionParameters.lastSampleTime;

			ds9108DataBottom.MissionParameters.SerialAddressString = ds9108DataBottom.SerialNumberAsString + "File";
			ThermochronArray = AddThermochronToArray(ds9108DataBottom, ThermochronArray);
			AddressArray = AddAddressToArray(ds9108Data.BottomSN, AddressArray);

			// The order is top, middle, bottom, so that each DS9108Array entry lines up with the
			// three loggers appended above.
			string[] serialNumberArray = new string[3];
			serialNumberArray[0] = ds9108Data.TopSN;
			serialNumberArray[1] = ds9108Data.MiddleSN;
			serialNumberArray[2] = ds9108Data.BottomSN;

			DS9108Array = AddDS9108ToArray(serialNumberArray, DS9108Array);

			// Only the bottom logger is passed to the tree list. The top and middle loggers are
			// kept only in the arrays.
			addFileToTreeList(ds9108DataBottom, null);
		}

		/// <summary>
		/// Returns true when node is the element, or lies inside the element, that some Reference
		/// of the checked signature points at.
		/// </summary>
		private static bool IsCoveredBySignature(SignedXml signedXml, XmlDocument document, XmlNode node)
		{
			foreach (Reference reference in signedXml.SignedInfo.References)
			{
				XmlElement signedElement;
				// An empty Uri or "#xpointer(/)" stands for the whole document, so the root
				// element is taken. A "#id" Uri is looked up by Id, and any other Uri is skipped.
				// GetIdElement may return null, which the null test below allows for.
				if (string.IsNullOrEmpty(reference.Uri) || reference.Uri == "#xpointer(/)")
					signedElement = document.DocumentElement;
				else if (reference.Uri.StartsWith("#"))
					signedElement = signedXml.GetIdElement(document, reference.Uri.Substring(1));
				else
					continue;

				// Walks from node up through its ancestors. For example, for a reference to "#m"
				// that points at MissionData, node MissionData matches at once, but node equal to
				// the root never reaches MissionData.
				for (XmlNode current = node; current != null; current = current.ParentNode)
				{
					if (signedElement != null && current == signedElement)
						return true;
				}
			}
			// No reference covered the node, including when every Uri was skipped.
			return false;
		}

		/// <summary>
		/// Reads a signed mission file holding one logger and hands its decoded fields to
		/// readFromFile. The checks match OpenConcreteProjectFile, except that the Reference Id
		/// differs and only the first MissionData element must be signed. Exceptions propagate to
		/// OpenFileHandler, which then tries the old-format reader.
		/// </summary>
		public void UpdateFile(Stream fileStream)
        {
            XmlDocument xmlDocFile = new XmlDocument();
            xmlDocFile.XmlResolver = null;
            xmlDocFile.PreserveWhitespace = true;
            xmlDocFile.Load(fileStream);
            SignedXml signedXml = new SignedXml(xmlDocFile);
            XmlNodeList nodeList = xmlDocFile.GetElementsByTagName("Signature");

            if (nodeList.Count <= 0)
            {
                //Bad file
                throw new Exception(Resources.Strings.BadSignatureOrData);
            }

            if (nodeList.Count >= 2)
            {
                //Bad file
                throw new Exception(Resources.Strings.BadSignatureOrData);
            }

            //Verify that the source element is signed for Thermo file
            XmlNodeList referenceNodeList = xmlDocFile.GetElementsByTagName("Reference");
			// The Id tells mission files from concrete project files. A project file given here is
			// rejected before its key is checked.
			if (referenceNodeList[0].Attributes["Id"].Value != "ExpressThermo Mission File Signature v1")
            {
                //Bad file
                throw new Exception(Resources.Strings.BadSignatureOrData);
            }

            //Get the public key to finish the signed element's verification
            System.Security.Cryptography.RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider();
            rsaKey.ImportCspBlob(Convert.FromBase64String(sk));

            signedXml.LoadXml((XmlElement)nodeList[0]);
            if (!signedXml.CheckSignature((AsymmetricAlgorithm)rsaKey))
				throw new Exception(Resources.Strings.BadSignatureOrData);

            // Remove the signature element because the signed element is not equal to the loaded data
            XmlElement fileRoot = xmlDocFile.DocumentElement;
            fileRoot.RemoveChild(nodeList[0]);

            string tempFolderPath = Path.GetTempPath();
            string tempFile = tempFolderPath + "\\tmp.xml";
            try
            {
                xmlDocFile.Save(tempFile);
            }
            catch
            {
                throw new Exception(Resources.Strings.ErrorSavingTempFile);
            }

            try
            {
                // These defaults remain when a tag is absent. For example, a file without
                // Calibration keeps 32 zero bytes, which readFromFile still copies.
                byte[] registers = new byte[64];
                byte[] alarmData = new byte[96];
                byte[] histogram = new byte[128];
                byte[] userMemory = new byte[512];
                byte[] logData = new byte[8192];
				byte[] calibrationMemory = new byte[32];
                byte[] serialNumber = new byte[8];
                string ibuttonName = "";
                string ibuttonType = "";
                DateTime ibuttonTimeStamp;
                DateTime analyseFrom = new DateTime();
                DateTime analyseTo = new DateTime();
                int fileVersion = 0;

                XmlNodeList missionNodeList = xmlDocFile.GetElementsByTagName("MissionData");
                // Only the first MissionData element is read and checked. An element outside any
                // signed Reference fails here, even though the signature itself verified.
                if (missionNodeList.Count <= 0 || !IsCoveredBySignature(signedXml, xmlDocFile, missionNodeList[0]))
                    throw new Exception(Resources.Strings.BadSignatureOrData);
                // Only direct children of MissionData are read. Unknown tags are ignored, and a
                // repeated tag keeps its last value. Bad Base64 throws a FormatException.
                foreach (XmlNode missionNode in missionNodeList[0].ChildNodes)
                {
                    switch (missionNode.Name)
                    {
                        case "Serial_Number":
                            serialNumber = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "iButton_Name":
                            ibuttonName = missionNode.InnerText.Trim();
                            break;
                        case "iButton_Type":
                            ibuttonType = missionNode.InnerText;
                            break;
                        case "User_Memory":
                            userMemory = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Registers":
                            registers = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Alarm_Data":
                            alarmData = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Histogram":
                            histogram = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Calibration":
							calibrationMemory = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Time_Stamp":
                            // The time stamp is parsed but not passed on to readFromFile.
                            DateTime.TryParseExact(missionNode.InnerText, "yyyy-MM-dd HH:mm:ss", CultureInfo.GetCultureInfo("pt-PT"), DateTimeStyles.NoCurrentDateDefault, out ibuttonTimeStamp);
                            break;
                        case "Log_Data":
                            logData = Convert.FromBase64String(missionNode.InnerText);
                            break;
                        case "Analyse_From":
                            // A date that fails to parse leaves DateTime.MinValue, whose year is
                            // 1. readFromFile treats that year as "no window saved".
                            DateTime.TryParseExact(missionNode.InnerText, "yyyy-MM-dd HH:mm:ss", CultureInfo.GetCultureInfo("pt-PT"), DateTimeStyles.None, out analyseFrom);
                            break;
                        case "Analyse_To":
                            DateTime.TryParseExact(missionNode.InnerText, "yyyy-MM-dd HH:mm:ss", CultureInfo.GetCultureInfo("pt-PT"), DateTimeStyles.None, out analyseTo);
                            break;
                        case "File_Version":
                            // Int32.Parse throws on non-numeric text, which fails the whole read.
                            fileVersion = Int32.Parse(missionNode.InnerText);
                            break;
                    }
                }

                // File_Version is passed to readFromFile, which does not read it.
                readFromFile(serialNumber, ibuttonName, ibuttonType, userMemory, registers, alarmData, histogram, calibrationMemory, logData, analyseFrom, analyseTo, fileVersion);

                File.Delete(tempFile);
            }
            catch (Exception eOpenFile)
            {
                throw eOpenFile;
            }
        }

		/// <summary>
		/// Builds a logger from a mission's raw memory, chosen by the family code in the first
		/// serial byte. 0x21 gives a DS1921 and 0x41 a DS1922/DS1923. Any other code adds nothing,
		/// and no error is raised.
		/// </summary>
		private void readFromFile(byte[] serialNumber, string iButtonName, string iButtonType,
			byte[] userMemory, byte[] registers, byte[] alarmData, byte[] histogram, byte[] calibration,
			byte[] logData, DateTime analyseFrom, DateTime analyseTo, int fileVersion)
		{
			// The DS1921 branch and the DS1922/3 branch share the same scratchpad, name and
			// analysis-window steps. They differ in status parsing and in which array and
			// tree-list argument they use.
			if (serialNumber[0] == 0x21)    //iButton type 33, DS1921 Thermochron
			{
				iButtonDS1921 ds9108 = new iButtonDS1921(LicencePath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");
				ds9108.UserMemoryRaw = userMemory;
				ds9108.RegistersMemoryRaw = registers;
				ds9108.LogRaw = logData;
				ds9108.SerialNumber = serialNumber;
				ds9108.InterpretDS1921Status(registers, ds9108.MissionParameters);

				//Get Temperature Units from Settings
				if (Properties.Settings.Default.OptionsCelsius)
					ds9108.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.C;
				else
					ds9108.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.F;

				// Units are assigned before InterpretLog, so the log is built in the chosen units.
				ds9108.InterpretLog();
				//Copy userScratchpad
				byte[] firstUserScratchpad = new byte[32];
				// The first 32 bytes of user memory become the scratchpad, so userMemory needs at
				// least 32 bytes.
				for (int x = 0; x < 32; x++)
					firstUserScratchpad[x] = userMemory[x];
				ds9108.MissionParameters.scratchpad = firstUserScratchpad;

				// A blank name saved in the file falls back to the name GetFriendlyName reads from
				// user memory.
				ds9108.MissionParameters.name = iButtonName;
				if (ds9108.MissionParameters.name == "")
					ds9108.MissionParameters.name = GetFriendlyName(ds9108.UserMemoryRaw).Trim();

				string userScratchpadToBuild = "";
				// Reads 32-byte blocks from offset 64 while builtScratchpad returns true, for at
				// most 13 passes (cntLoop 2 to 14). Pass 1 reads bytes 64 to 95, and pass 13 reads
				// 448 to 479. Only the first 32 bytes of usp are written.
				byte[] usp = new byte[417];
				int cntLoop = 2;
				int auxCounter = 64;
				bool goOnLooping = true;
				while (goOnLooping && cntLoop < 15)
				{
					for (int x = 0; x < 32; x++)
					{
						usp[x] = userMemory[auxCounter];
						auxCounter++;
					}

					goOnLooping = ds9108.builtScratchpad(usp, ref userScratchpadToBuild);
					ds9108.MissionParameters.userScratchpad += userScratchpadToBuild;

					userScratchpadToBuild = "";
					cntLoop++;
				}

				// Year 1 means Analyse_From was missing or unreadable, so the whole log is used.
				// Otherwise both ends are rebuilt as UTC with the same fields, and milliseconds
				// are dropped.
				if (analyseFrom.Year > 1)
				{
					ds9108.MissionParameters.analyseFrom = new DateTime(analyseFrom.Year, analyseFrom.Month, analyseFrom.Day, analyseFrom.Hour, analyseFrom.Minute, analyseFrom.Second, DateTimeKind.Utc);
					ds9108.MissionParameters.analyseTo = new DateTime(analyseTo.Year, analyseTo.Month, analyseTo.Day, analyseTo.Hour, analyseTo.Minute, analyseTo.Second, DateTimeKind.Utc);
				}
				else
				{
					ds9108.MissionParameters.analyseFrom = ds9108.MissionParameters.firstSampleTime;
					ds9108.MissionParameters.analyseTo = ds9108.MissionParameters.lastSampleTime;
				}
				// The key combines serial and file base name. For example, the same logger saved
				// in "run1" and "run2" gives two distinct entries.
				ds9108.MissionParameters.SerialAddressString = ds9108.SerialNumberAsString + FileName;

				ThermochronArray = AddThermochronToArray(ds9108, ThermochronArray);

				// The DS1921 goes in the first tree-list argument, and the DS1922/3 below goes in
				// the second.
				addFileToTreeList(ds9108, null);
			}
			else if (serialNumber[0] == 0x41)  //iButton type 65, DS1922L, DS1922T, DS1922E, DS1923 ThermoHygrochron
			{
				iButtonDS1922_3 ds9108 = new iButtonDS1922_3(LicencePath, "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0");

				// An iButton_Type that matches none of the four names leaves the family at the
				// constructor's default.
				if (iButtonType == "DS1922E")
					ds9108.MissionParameters.iButtonFamily = OWEclo.iButtonFamily.DS1922E;
				else if (iButtonType == "DS1922L")
					ds9108.MissionParameters.iButtonFamily = OWEclo.iButtonFamily.DS1922L;
				else if (iButtonType == "DS1922T")
					ds9108.MissionParameters.iButtonFamily = OWEclo.iButtonFamily.DS1922T;
				else if (iButtonType == "DS1923")
					ds9108.MissionParameters.iButtonFamily = OWEclo.iButtonFamily.DS1923;

				ds9108.RegistersMemoryRaw = registers;
				ds9108.SerialNumber = serialNumber;
				ds9108.UserMemoryRaw = userMemory;
				ds9108.LogRaw = logData;
				ds9108.CalibrationMemoryRaw = calibration;

				//sanity check
				byte[] buf96 = new byte[96];
				int ix;
				// The status parser takes one 96-byte buffer: 64 register bytes followed by 32
				// calibration bytes. registers must hold at least 64 bytes and calibration at
				// least 32.
				for (ix = 0; ix < 64; ix++)
					buf96[ix] = registers[ix];
				for (; ix < 96; ix++)
					buf96[ix] = calibration[ix - 64];

				// The status parse comes before the units, the corrections and InterpretLog, which
				// all use the parsed mission parameters.
				ds9108.InterpretDS1922_3Status(buf96, ds9108.MissionParameters);

				//Get Temperature Units from Settings
				if (Properties.Settings.Default.OptionsCelsius)
					ds9108.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.C;
				else
					ds9108.MissionParameters.temperatureUnits = OWEclo.TemperatureUnits.F;

				// The corrections and the compensation as readiButtonLog sets them for a live read
				ds9108.SoftwareCorrectionForTemperature = true;
				// Both corrections are set on, and humidity compensation follows the user setting.
				// All three must be set before InterpretLog builds the samples.
				ds9108.SoftwareCorrectionForHumidity = true;
				ds9108.CompensateHumidityWithTemperature = Properties.Settings.Default.OptionsTempCompHumCheckBox;
				ds9108.InterpretLog();
				//Copy userScratchpad
				byte[] firstUserScratchpad = new byte[32];
				for (int x = 0; x < 32; x++)
					firstUserScratchpad[x] = userMemory[x];
				ds9108.MissionParameters.scratchpad = firstUserScratchpad;

				ds9108.MissionParameters.name = iButtonName;
				if (ds9108.MissionParameters.name == "")
					ds9108.MissionParameters.name = GetFriendlyName(ds9108.UserMemoryRaw).Trim();

				string userScratchpadToBuild = "";
				byte[] usp = new byte[417];
				int cntLoop = 2;
				int auxCounter = 64;
				bool goOnLooping = true;
				while (goOnLooping && cntLoop < 15)
				{
					for (int x = 0; x < 32; x++)
					{
						usp[x] = userMemory[auxCounter];
						auxCounter++;
					}

					goOnLooping = ds9108.builtScratchpad(usp, ref userScratchpadToBuild);
					ds9108.MissionParameters.userScratchpad += userScratchpadToBuild;

					userScratchpadToBuild = "";
					cntLoop++;
				}

				if (analyseFrom.Year > 1)
				{
					ds9108.MissionParameters.analyseFrom = new DateTime(analyseFrom.Year, analyseFrom.Month, analyseFrom.Day, analyseFrom.Hour, analyseFrom.Minute, analyseFrom.Second, DateTimeKind.Utc);
					ds9108.MissionParameters.analyseTo = new DateTime(analyseTo.Year, analyseTo.Month, analyseTo.Day, analyseTo.Hour, analyseTo.Minute, analyseTo.Second, DateTimeKind.Utc);
				}
				else
				{
					ds9108.MissionParameters.analyseFrom = ds9108.MissionParameters.firstSampleTime;
					ds9108.MissionParameters.analyseTo = ds9108.MissionParameters.lastSampleTime;
				}
				ds9108.MissionParameters.SerialAddressString = ds9108.SerialNumberAsString + FileName;

				// Appended to ThermoHygrochronArray, which OpenFileHandler compares with its saved
				// count when converting an old file.
				ThermoHygrochronArray = AddThermoHygrochronToArray(ds9108, ThermoHygrochronArray);

				addFileToTreeList(null, ds9108);
			}
		}


   }
}
