/*
 * Handles the main window's file opening and mission commands. Dropped or double-clicked ".emd"
 * files are loaded as mission logs, and ".ecm" files are loaded as concrete projects. Both paths
 * share FileToReadPath, FileName and the ThermochronArray and ThermoHygrochronArray fields.
 * Mission commands first check downloadLogBW.IsBusy and do nothing while a background log read is
 * running. A new mission finds a 1-Wire adapter, identifies the first device address and opens a
 * floating setup window for it. The download windows are refreshed from interpreted logs, and log
 * reading itself runs on the background worker through the shared adapter field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Forms;
using System.IO;
using USBEclo.OWEcloAPI;
using USBEclo.OneWire.Adapter;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;
using USBEclo;
using System.Data;
using System.ComponentModel;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        /// <summary>
        /// Processes every dropped path in order. Files are told apart only by their last three
        /// characters, compared case-sensitively, so "LOG.EMD" matches neither branch and is
        /// skipped without a message. A "break" in either branch stops the remaining files from
        /// being processed.
        /// </summary>
        private void MainForm_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The cast assumes the drop carries file names; MainForm_DragEnter only allows the
            // drop when the FileDrop data is present.
            string[] routes = (string[])e.Data.GetData(System.Windows.Forms.DataFormats.FileDrop, false);
                foreach (string file in routes)
                {

                    // A mission log file (".emd").
                    if (file.Substring(file.Length - 3) == "emd")
                    {
                        //Has file changed on the disk or in memory?
                        if (!closeWindows(false, false))
                        {
                            // The user declined to close the open windows, so the toolbar, menu
                            // and cursor are restored and the rest of the dropped files are
                            // abandoned.
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;
                        }

                        // Records how many devices are loaded before this file. If the file has to
                        // be read as an old-format file, whichever array grew shows which device
                        // type it added, and that device is the last element.
                        int thermochronArrayLenght = 0;
                        if (ThermochronArray != null)
                        {
                            thermochronArrayLenght = ThermochronArray.Length;
                        }
                        int thermohygrochronArrayLenght = 0;
                        if (ThermoHygrochronArray != null)
                        {
                            thermohygrochronArrayLenght = ThermoHygrochronArray.Length;
                        }

                        // Set before opening, because the format-upgrade save below writes back to
                        // FileToReadPath.
                        FileToReadPath = file;
                        FileStream file2ReadStream = null;

                        try
                        {
                            // Opened read-only. The stream stays open through both the normal read
                            // and the old-format retry, and it is closed in the finally block.
                            file2ReadStream = File.Open(FileToReadPath, FileMode.Open, FileAccess.Read);
                            // Takes the file name without its folder and its four-character
                            // extension. For example, "C:\data\log.emd" gives lastBarPosition 7
                            // and the length 15 - 4 - 8 = 3, so FileName is "log". With no
                            // backslash the start becomes 0.
                            int lastBarPosition = FileToReadPath.LastIndexOf("\\");
                            FileName = FileToReadPath.Substring(lastBarPosition + 1, FileToReadPath.Length - 4 - (lastBarPosition + 1));
                            // Reads the file in the current format; any failure except IOException
                            // falls through to the old-format retry below.
                            UpdateFile(file2ReadStream);
                        }
                        catch (System.IO.IOException)
                        {
                            //File opened by another application
                            MessageBox.Show(this, Strings.msgFileAlreadyOpen, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception invalidOperation)
                        {
                            //Opening an old version 1 file 
                            if (!OpenOldFileVersion(file2ReadStream))
                            {
                                // Neither format could read the file, so the formatted message is
                                // shown together with the first exception's text.
                                string _message = String.Format(Strings.failedOpenningFile, FileName);
                                MessageBox.Show(this, _message + Environment.NewLine + invalidOperation.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // The file was read as an old-format file, and the user is asked
                                // whether to rewrite it in the current format; any answer other
                                // than No continues.
                                DialogResult dialogResult = MessageBox.Show(this, Strings.msgUpdateFileFormat, "Lumeno ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dialogResult != DialogResult.No)
                                {
                                    if (ThermochronArray != null && ThermochronArray.Length > thermochronArrayLenght)
                                    {
                                        // A Thermochron was added, so the last one is saved over
                                        // the same path with its own scratchpad.
                                        SaveToFileHandler(ThermochronArray[ThermochronArray.Length - 1], null, FileToReadPath, ThermochronArray[ThermochronArray.Length - 1].MissionParameters.userScratchpad);
                                    }
                                    else if (ThermoHygrochronArray != null && ThermoHygrochronArray.Length > thermohygrochronArrayLenght)
                                    {
                                        // A ThermoHygrochron was added instead, and it is saved
                                        // the same way with the Thermochron slot left null.
                                        SaveToFileHandler(null, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1], FileToReadPath, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1].MissionParameters.userScratchpad);
                                    }
                                    else
                                    {
                                        // Neither array grew, so there is no device to save in the
                                        // new format.
                                        MessageBox.Show(this, Strings.msgUpdateFileFailed, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The stream is null when File.Open itself threw.
                            if (file2ReadStream != null)
                            {
                                file2ReadStream.Close();
                            }

                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (file.Substring(file.Length - 3) == "ecm")
                    {
                        // A concrete project file (".ecm"). Unsaved project changes are confirmed
                        // first, with No as the default button; answering No stops all remaining
                        // files.
                        if (concreteProjectChangesOccured)
                        {
                            DialogResult dialogRes = MessageBox.Show(Strings.msgDiscardConcreteProjectChanges, "Lumeno ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogRes == DialogResult.No)
                            {
                                break;
                            }
                        }

                        // Cleared only after the user has agreed to discard the unsaved changes.
                        concreteProjectChangesOccured = false;
                        //Has file changed on the disk or in memory?
                        if (!closeWindows(false, true))
                        {
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;
                        }

                        // Set between the two closeWindows calls, so only the second call sees it
                        // set.
                        firstTime = true;

                        if (!closeWindows(true, true))
                        {
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            this.Cursor = Cursors.Default;
                            break;
                        }


                        FileToReadPath = file;
                        FileStream file2ReadStream = null;
                        try
                        {
                            // The same name extraction as the ".emd" branch: the folder and the
                            // four-character extension are removed.
                            file2ReadStream = File.Open(FileToReadPath, FileMode.Open, FileAccess.Read);
                            int lastBarPosition = FileToReadPath.LastIndexOf("\\");
                            FileName = FileToReadPath.Substring(lastBarPosition + 1, FileToReadPath.Length - 4 - (lastBarPosition + 1));

                            //Open a Concrete Project file
                            OpenConcreteProjectFile(file2ReadStream);

                            // The window title comes from the first project row. The project name
                            // is used only when it is non-null and non-empty; otherwise, or when
                            // the table has no rows, the title shows "(...)".
                            if (((DataTable)_concreteDataSet.ProjectTable).Rows.Count > 0)
                            {
                                if (_concreteDataSet.ProjectTable[0].IsProjectNameNull())
                                {
                                    this.Text = "(...) - Lumeno ExpressThermo";
                                }
                                else if (_concreteDataSet.ProjectTable[0].ProjectName != "")
                                {
                                    this.Text = _concreteDataSet.ProjectTable[0].ProjectName + " - Lumeno ExpressThermo";
                                }
                                else
                                {
                                    this.Text = "(...) - Lumeno ExpressThermo";
                                }
                            }
                            else
                            {
                                this.Text = "(...) - Lumeno ExpressThermo";
                            }

                            // Closed here once the project has loaded and the title is set.
                            if (file2ReadStream != null)
                            {
                                file2ReadStream.Close();
                            }

                            // A project is now open, so it can be closed from the menu.
                            closeFileToolStripMenuItem.Enabled = true;
                        }
                        catch (Exception ex)
                        {
                            // Any failure while opening or reading the project is shown, and the
                            // rest of the dropped files are skipped.
                            MessageBox.Show(this, ex.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                        // The check counts the names in openFileDialog, not the dropped list.
                        if (openFileDialog.FileNames.Length > 1)
                        {
                            //Only one project file at a time is OPENED!!!
                            MessageBox.Show(this, Strings.msgCanOnlyOpenSingleProjectFile, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
        }

        /// <summary>
        /// Decides whether the drag is accepted, based on each name's extension. An unsupported
        /// file, or an ".ecm" file among two or more files, rejects the whole drop at once. A list
        /// made only of ".emd" files, or a single ".ecm" file, is accepted with
        /// DragDropEffects.All.
        /// </summary>
        void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            string[] FileNameArray = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Data that is not a file list, such as dragged text, is refused.
            if (FileNameArray == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            //get in file type.
            string fileName = ""; 
            for (int i = 0; i < FileNameArray.Length; i++)
            {
                fileName = FileNameArray[i];
                int lastPoint = fileName.LastIndexOf(".");
                // Takes the first three characters after the last dot, or "" when fewer than three
                // remain. For example, "log.emd" gives lastPoint 3 and 7 - 4 = 3, so "emd".
                // "report.emdx" also gives "emd", and a name with no dot uses the first three
                // characters of the whole path.
                string fileType = (fileName.Length - (lastPoint + 1) >= 3) ? fileName.Substring((lastPoint + 1), 3) : "";

                if (fileType == "emd")
                {
                    e.Effect = DragDropEffects.All;
                }
                else if (fileType == "ecm")
                {
                    // Only one project can be opened, so a project file dropped with any other
                    // file refuses the drop.
                    if (FileNameArray.Length > 1)
                    //this will disable the drop...
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }
                    e.Effect = DragDropEffects.All;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }
        }

        /// <summary>
        /// Opens a single file that the user chose by double-click. It follows the same steps as
        /// one pass of MainForm_DragDrop, but returns instead of breaking, and it has no separate
        /// handling for IOException.
        /// </summary>
        private void doubleClickFileHandler(string filePath)
        {
                // Compares the last three characters case-sensitively; a path that matches neither
                // extension does nothing.
                if (filePath.Substring(filePath.Length - 3) == "emd")
                {
                    //Has file changed on the disk or in memory?
                    if (!closeWindows(false, false))
                    {
                        buttonsToolStrip.Enabled = true;
                        menuStrip1.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Counts the loaded devices before reading, so that after an old-format read
                    // the device that was added can be found as the last element of the array that
                    // grew.
                    int thermochronArrayLenght = 0;
                    if (ThermochronArray != null)
                    {
                        thermochronArrayLenght = ThermochronArray.Length;
                    }
                    int thermohygrochronArrayLenght = 0;
                    if (ThermoHygrochronArray != null)
                    {
                        thermohygrochronArrayLenght = ThermoHygrochronArray.Length;
                    }

                    FileStream file2ReadStream = null;
                    try
                    {
                        // Set before opening: the window opened from this file and the upgrade save
                        // below both take their path from FileToReadPath.
                        FileToReadPath = filePath;
                        file2ReadStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                        int lastBarPosition = filePath.LastIndexOf("\\");
                        FileName = filePath.Substring(lastBarPosition + 1, filePath.Length - 4 - (lastBarPosition + 1));
                        UpdateFile(file2ReadStream);
                    }
                    catch (Exception invalidOperation)
                    {
                        // Every exception, including an IOException from File.Open, leads to the
                        // old-format retry. In that case file2ReadStream is still null when it is
                        // passed on.
                        this.Cursor = Cursors.Default;
                        //Opening an old version 1 file 
                        if (!OpenOldFileVersion(file2ReadStream))
                        {
                            string _message = String.Format(Strings.failedOpenningFile, FileName);
                            MessageBox.Show(this, _message + Environment.NewLine + invalidOperation.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // The file was read as an old-format file; any answer other than No
                            // rewrites it at FileToReadPath in the current format.
                            DialogResult dialogResult = MessageBox.Show(this, Strings.msgUpdateFileFormat, "Lumeno ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogResult != DialogResult.No)
                            {
                                if (ThermochronArray != null && ThermochronArray.Length > thermochronArrayLenght)
                                {
                                    SaveToFileHandler(ThermochronArray[ThermochronArray.Length - 1], null, FileToReadPath, ThermochronArray[ThermochronArray.Length - 1].MissionParameters.userScratchpad);
                                }
                                else if (ThermoHygrochronArray != null && ThermoHygrochronArray.Length > thermohygrochronArrayLenght)
                                {
                                    SaveToFileHandler(null, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1], FileToReadPath, ThermoHygrochronArray[ThermoHygrochronArray.Length - 1].MissionParameters.userScratchpad);
                                }
                                else
                                {
                                    // Neither device array grew, so there is nothing to save and
                                    // the "update not available" message is shown.
                                    MessageBox.Show(this, Strings.msgUpdateNotAvailable, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (file2ReadStream != null)
                        {
                            file2ReadStream.Close();
                        }

                        this.Cursor = Cursors.Default;
                    }
                }
                else if (filePath.Substring(filePath.Length - 3) == "ecm")
                {
                    // Unsaved project changes are confirmed first, with No as the default button;
                    // answering No leaves the current project open.
                    if (concreteProjectChangesOccured)
                    {
                        DialogResult dialogRes = MessageBox.Show(Strings.msgDiscardConcreteProjectChanges, "Lumeno ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dialogRes == DialogResult.No)
                        {
                            return;
                        }
                    }

                    concreteProjectChangesOccured = false;

                    //Has file changed on the disk or in memory?
                    if (!closeWindows(false, true))
                    {
                        buttonsToolStrip.Enabled = true;
                        menuStrip1.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // Set between the two closeWindows calls, so only the second call sees it set.
                    firstTime = true;

                    if (!closeWindows(true, true))
                    {
                        buttonsToolStrip.Enabled = true;
                        menuStrip1.Enabled = true;
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    FileToReadPath = filePath;
                    FileStream file2ReadStream = null;
                    try
                    {
                        //Open a Concrete Project file
                        file2ReadStream = File.Open(FileToReadPath, FileMode.Open, FileAccess.Read);
                        int lastBarPosition = FileToReadPath.LastIndexOf("\\");
                        FileName = FileToReadPath.Substring(lastBarPosition + 1, FileToReadPath.Length - 4 - (lastBarPosition + 1));

                        OpenConcreteProjectFile(file2ReadStream);

                        // Sets the title the same way as the drag-drop path: the first row's
                        // non-empty project name, or otherwise "(...)".
                        if (((DataTable)_concreteDataSet.ProjectTable).Rows.Count > 0)
                        {
                            if (_concreteDataSet.ProjectTable[0].IsProjectNameNull())
                            {
                                this.Text = "(...) - Lumeno ExpressThermo";
                            }
                            else if (_concreteDataSet.ProjectTable[0].ProjectName != "")
                            {
                                this.Text = _concreteDataSet.ProjectTable[0].ProjectName + " - Lumeno ExpressThermo";
                            }
                            else
                            {
                                this.Text = "(...) - Lumeno ExpressThermo";
                            }
                        }
                        else
                        {
                            this.Text = "(...) - Lumeno ExpressThermo";
                        }

                        if (file2ReadStream != null)
                        {
                            file2ReadStream.Close();
                        }

                        closeFileToolStripMenuItem.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        // Runs on success and on failure, so the cursor is always restored even
                        // when the catch block returns.
                        this.Cursor = Cursors.Default;
                    }

                    // Warns when the open-file dialog still holds more than one selected name.
                    if (openFileDialog.FileNames.Length > 1)
                    {
                        //Only one project file at a time is OPENED!!!
                        MessageBox.Show(this, Strings.msgCanOnlyOpenSingleProjectFile, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
        }

        /// <summary>
        /// Disables the toolbar and menu while the new-device handler runs. This method re-enables
        /// them and restores the cursor only when the handler throws.
        /// </summary>
        private void newiButtonToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                try
                {
                    buttonsToolStrip.Enabled = false;
                    menuStrip1.Enabled = false;
                    newiButtonToolStripButtonHandler();
                }
                catch (Exception ex)
                {
                    buttonsToolStrip.Enabled = true;
                    menuStrip1.Enabled = true;
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, ex.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The menu item is enabled only while a setup window exists (see
        /// missionToolStripMenuItem_DropDownOpened), so a setup window is expected when this is
        /// clicked from the menu.
        /// </summary>
        private void saveAsTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                Content content = _dockingManager.Contents.FindUniqueName(MainForm.setupForm);
                SetupForm setupForm = (SetupForm)(content.Control);
                setupForm.saveMissionAsTemplate();
            }
        }

        /// <summary>
        /// Raises _setupOperation while a blank setup window opens, and lowers it afterward.
        /// openNewMissionFromTemplate also lowers it itself on some early exits.
        /// </summary>
        private void setupToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                _setupOperation = true;
                openNewMissionFromTemplate(false);
                _setupOperation = false;
            }
        }

        /// <summary>
        /// Like newiButtonToolStripButton_Click, except that the cursor is not reset when the
        /// handler throws.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                try
                {
                    buttonsToolStrip.Enabled = false;
                    menuStrip1.Enabled = false;
                    newiButtonToolStripButtonHandler();
                }
                catch (Exception ex)
                {
                    buttonsToolStrip.Enabled = true;
                    menuStrip1.Enabled = true;
                    MessageBox.Show(this, ex.Message, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Keeps "save as template" available only while a setup window is docked.
        /// </summary>
        private void missionToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            Content content = _dockingManager.Contents.FindUniqueName(MainForm.setupForm);
            if (content != null)
            {
                this.saveAsTemplateToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.saveAsTemplateToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Asks for a template file and opens a setup window from it. Cancelling the dialog leaves
        /// _TemplateFileName unchanged and opens nothing.
        /// </summary>
        void missionTemplateToolStripMenuItemHandler()
        {
            openTemplateFileDialog.Filter = Strings.TemplateFileDialogFilter;
            openTemplateFileDialog.Title = Strings.OpenMissionFile;
            // Cleared so the dialog does not start with the previously chosen name selected.
            openTemplateFileDialog.FileName = "";

            DialogResult result = openTemplateFileDialog.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }
            _TemplateFileName = openTemplateFileDialog.FileName;

            openNewMissionFromTemplate(true);
        }

        private void missionTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                missionTemplateToolStripMenuItemHandler();
            }
        }

        /// <summary>
        /// Finds a 1-Wire adapter, identifies the first device found, and opens a floating setup
        /// window for it. When fromTemplate is true, the setup form is told to start from a
        /// template. The adapter is kept in a field and reused by later calls and by the background
        /// log read.
        /// </summary>
        void openNewMissionFromTemplate(bool fromTemplate)
        {
            // The device tree window is looked up first; its selection is cleared once the setup
            // window has been added.
            Content content = _dockingManager.Contents.FindUniqueName(MainForm.iButtonTreeList);
            TreeControl treeControl = (TreeControl)(content.Control);

			try
			{
				// Tries the serial adapter first. An adapter already open from an earlier call is
				// only reset. A failed open or any exception clears the field, so the next
				// fallback below is tried.
				if (adapter == null)
				{
					adapter = new USBEclo.OneWire.Adapter.SerialAdapter();
				}
				if (adapter.PortOpened)
				{
					adapter.Reset();
				}
				else if (!adapter.OpenPort(null))
				{
					adapter = null;
				}
			}
			catch
			{
				adapter = null;
			}

			// No serial adapter found, try the TMEX USB port:
			if (adapter == null)
			{
				// Second fallback: the TMEX driver on port "USB1".
				try
				{
					adapter = new USBEclo.TMEXAdapter(USBEclo.TMEXPortType.USB);

					if (!adapter.OpenPort("USB1"))
					{
						adapter = null;
					}
				}
				catch
				{
					adapter = null;
				}
			}

            // Last fallback: the TMEX driver on "COM1".
            if (adapter == null)
            {
                // No USB interface found, try COM1:
                try
                {
                    adapter = new USBEclo.TMEXAdapter(USBEclo.TMEXPortType.COM);

                    if (!adapter.OpenPort("COM1"))
                    {
                        adapter = null;
                    }
                }
                catch
                {
                    adapter = null;
                }
            }

            // No interface could be opened, so the user is told and the setup flag is lowered.
            if (adapter == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, Strings.msgUSBAdapterNotPresent, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                adapter = null;
                _setupOperation = false;
                return;
            }

            if (initComunication())
            {
                iButtonDS1921 Thermochron = null;
                iButtonDS1922_3 ThermoHygrochron = null;

                // Stays -1 unless the first address is found among the DS9108 entries; this value
                // also sets setupForm.isDS9108 below.
                int deviceIndex = -1;
                //Is a DS9108?
                deviceIndex = FindDS9108(AddressArray[0], DS9108Array);
                if (deviceIndex > -1)
                {
                    // For a DS9108, the serial number comes from the first column of its matching
                    // _DS9108Array row, not from AddressArray.
                    Thermochron = new iButtonDS1921(LicencePath, "YOUR-LICENCE-KEY");
                    //For safety's sake...
                    Thermochron.SerialNumberAsString = _DS9108Array[deviceIndex][0];
                     //For the comodity in make the download for some file connected to the form...
                    Thermochron.MissionParameters.SerialAddressString = Thermochron.SerialNumberAsString;
                    // Temperature units follow the Celsius option in the user's settings. The same
                    // choice is repeated for each device type.
                    if (Settings.Default.OptionsCelsius)
                    {
                        Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                    }
                    else
                    {
                        Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                    }
                }
                else//Is a DS1921H?
                    if (AddressArray[0].Substring(0, 2) == "21")
                {
					Thermochron = new iButtonDS1921(LicencePath, "YOUR-LICENCE-KEY");
					Thermochron.SerialNumberAsString = AddressArray[0];
                    Thermochron.MissionParameters.SerialAddressString = Thermochron.SerialNumberAsString;
                    if (Settings.Default.OptionsCelsius)
                    {
                        Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                    }
                    else
                    {
                        Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                    }
                }   //Is a DS1922T or DS1923H?
                else if (AddressArray[0].Substring(0, 2) == "41")
                {
					ThermoHygrochron = new iButtonDS1922_3(LicencePath, "YOUR-LICENCE-KEY");
					ThermoHygrochron.SerialNumberAsString = AddressArray[0];
                    try
                    {
                        ThermoHygrochron.CheckiButtonFamilly(adapter);
                    }
                    catch (Exception invalidOperation)
                    {
                        _setupOperation = false;
                        MessageBox.Show(this, invalidOperation.Message + Environment.NewLine + Strings.msgNoIbuttonFound, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    ThermoHygrochron.MissionParameters.SerialAddressString = ThermoHygrochron.SerialNumberAsString;

                    if (Settings.Default.OptionsCelsius)
                    {
                        ThermoHygrochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                    }
                    else
                    {
                        ThermoHygrochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                    }
                }
                else
                {
                    // Any other family code is not supported, so no setup window opens.
                    MessageBox.Show(this, Strings.msgNoIbuttonFound, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return;
                }

                // The Tag matches the docking content's unique name, which is what
                // saveAsTemplateToolStripMenuItem_Click and
                // missionToolStripMenuItem_DropDownOpened search for.
                SetupForm setupForm = new SetupForm();
                setupForm.Tag = MainForm.setupForm;
                if (deviceIndex > -1)
                {
                    setupForm.isDS9108 = true;
                }
                else
                {
                    setupForm.isDS9108 = false;
                }

                // Exactly one of the two device arguments is non-null. When initiButtonClass
                // returns false, no window is shown, and the three mission flags are set instead.
                bool cancelButton = setupForm.initiButtonClass(Thermochron, ThermoHygrochron, fromTemplate);
                if (!cancelButton)
                {
                    NewMission = true;
                    NewMissionTemplate = true;
                    SetupButton = true;
                    return;
                }

                Content content2 = new Content(this._dockingManager, setupForm);
                content2.UniqueName = MainForm.setupForm;
                content2.CaptionBar = true;
                content2.CloseButton = true;
                content2.HideButton = true;
                content2.DisplaySize = new Size(484, 356);
                content2.AutoHideSize = new Size(484, 356);
                content2.FloatingSize = new Size(543, 343);
                content2.Icon = Properties.Resources.iButton_gear;
                content2.Title = Strings.setupFormTitle;
                content2.FullTitle = content2.Title;
                content2.CloseOnHide = true;
                content2.Tag = MainForm.setupForm;
                Point displayLocation = new Point();
                // Cascades new setup windows 22 px apart and starts again from 0 near the bottom
                // of the main window. For example, with Height 600 the limit is 182. A YLocation
                // of 66 gives 178, so the window is placed 156 px down; the next YLocation of 88
                // gives 200, so the offsets reset.
                if ((this.Height - 418) < (YLocation + 90 + 22))
                {
                    XLocation = 0;
                    YLocation = 0;
                }

                displayLocation.X = this.Location.X + XLocation + 190;
                displayLocation.Y = this.Location.Y + YLocation + 90;

                XLocation += 22;
                YLocation += 22;

                content2.DisplayLocation = displayLocation;
                this._dockingManager.Contents.Add(content2);
                this._dockingManager.AddContentWithState(content2, State.Floating);

                // Only the new window's entry stays checked in the Window menu. The entry is
                // tagged with the device's serial address so that iButtonSetupEntry_Click can
                // identify it.
                foreach (ToolStripMenuItem m in this.windowToolStripMenuItem.DropDownItems)
                {
                    m.Checked = false;
                }
                ToolStripMenuItem menuItem2 = new ToolStripMenuItem(content2.Title);
                if (Thermochron != null)
                {
                    menuItem2.Tag = Thermochron.MissionParameters.SerialAddressString;
                }
                else
                {
                    // Thermochron is null here, so the earlier branches created ThermoHygrochron.
                    menuItem2.Tag = ThermoHygrochron.MissionParameters.SerialAddressString;
                }
                menuItem2.Checked = true;
                menuItem2.Click += new System.EventHandler(this.iButtonSetupEntry_Click);
                this.windowToolStripMenuItem.DropDownItems.Add(menuItem2);
                this.windowToolStripMenuItem.Enabled = true;
                treeControl.DeselectAll();
            }
            else
            {
                //The aplication is not being opened
                if (!ApplicationOpened)
                {
                    //Sets the flag on...
                    ApplicationOpened = true;
                    return;
                }
                MessageBox.Show(this, Strings.msgNoIbuttonFound, "Lumeno ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void newMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                openNewMissionFromTemplate(false);
            }
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                stopToolStripButtonHandler();
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                refreshToolStripButtonHandler();
            }
        }

        /// <summary>
        /// Re-interprets a downloaded log and reloads its download window. The first non-null
        /// argument wins: Thermochron, then ThermoHygrochron, then the thermochron array. Units are
        /// taken again from the current settings each time, so a change of units shows up on
        /// refresh.
        /// </summary>
        private void refreshForms(iButtonDS1921 Thermochron, iButtonDS1922_3 ThermoHygrochron, bool readFromFile, iButtonDS1921[] thermochron)
        {
            Content content = null;

            if (Thermochron != null)
            {
                if (Settings.Default.OptionsCelsius)
                {
                    Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                }
                else
                {
                    Thermochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                }
                Thermochron.InterpretLog();

                // Download windows are named by the serial address followed by
                // MainForm.downloadForm, and the cast expects that window to exist.
                content = _dockingManager.Contents.FindUniqueName(Thermochron.MissionParameters.SerialAddressString + MainForm.downloadForm);
                DownloadForm downloadForm = (DownloadForm)(content.Control);
                downloadForm.initDownloadForm(Thermochron.MissionParameters, readFromFile, true);
            }
            else if (ThermoHygrochron != null)
            {
                if (Settings.Default.OptionsCelsius)
                {
                    ThermoHygrochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                }
                else
                {
                    ThermoHygrochron.MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                }
                //Compensate for temperature...
                ThermoHygrochron.CompensateHumidityWithTemperature = Settings.Default.OptionsTempCompHumCheckBox;
                ThermoHygrochron.InterpretLog();

                content = _dockingManager.Contents.FindUniqueName(ThermoHygrochron.MissionParameters.SerialAddressString + MainForm.downloadForm);
                DownloadForm downloadForm = (DownloadForm)(content.Control);
                downloadForm.initDownloadForm(ThermoHygrochron.MissionParameters, readFromFile, true);
            }
            else if (thermochron != null)
            {
                // The loop reads exactly three elements, so the array must hold at least three.
                for (int i = 0; i < 3; i++)
                {
                    if (Settings.Default.OptionsCelsius)
                    {
                        thermochron[i].MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Celsius;
                    }
                    else
                    {
                        thermochron[i].MissionParameters.temperatureUnits = OWEcloAPI.OWEclo.TemperatureUnits.Fahrenheit;
                    }
                    thermochron[i].InterpretLog();

                    // The DS9108 download window is named after the three entries of the first
                    // _DS9108Array row followed by "DownloadForm".
                    content = _dockingManager.Contents.FindUniqueName(_DS9108Array[0][0] + _DS9108Array[0][1] + _DS9108Array[0][2] + "DownloadForm");
                    DownloadForm downloadForm = (DownloadForm)(content.Control);
                    // A window tagged "File" shows data read from a file, so readFromFile is
                    // passed as true for it.
                    if (downloadForm.Tag.ToString().Equals("File"))
                    {
                        downloadForm.initDownloadForm(thermochron[i].MissionParameters, true, true);
                    }
                    else
                    {
                        downloadForm.initDownloadForm(thermochron[i].MissionParameters, false, true);
                    }
                }
            }
        }

        //This method will be called when the thread is started.
        private void downloadLogBW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            iButtonDS1921 iButtonDS1921 = null;
            iButtonDS1922_3 ThermoHygrochron = null;

            if (e.Argument.GetType().Equals(typeof(iButtonDS1921)))
            {
                iButtonDS1921 = (iButtonDS1921)e.Argument;
            }
            else
            {
                ThermoHygrochron = (iButtonDS1922_3)e.Argument;
            }

            if (iButtonDS1921 != null)
            {
                try
                {
                    // The page-read handler is removed after the read, whether it succeeds or
                    // fails. An exception is thrown again, so the BackgroundWorker reports it as
                    // the Error of its completion event.
                    iButtonDS1921.ReadLog(adapter);
                    iButtonDS1921.PageReadEvent -= new iButtonDS1921.PageReadHandler(iButtonDS1921_PageReadEvent);
                    System.Console.WriteLine("unsubscribe " + iButtonDS1921.SerialNumberAsString);
                }
                catch (Exception exception)
                {
                    iButtonDS1921.PageReadEvent -= new iButtonDS1921.PageReadHandler(iButtonDS1921_PageReadEvent);
                    System.Console.WriteLine("unsubscribe " + iButtonDS1921.SerialNumberAsString);
                    throw exception;
                }
            }
            else
            {
                try
                {
                    ThermoHygrochron.ReadLog(adapter);
                    // Here the event is reached through the iButtonDS1922_3 type name, and the
                    // handler is removed on both the success and the failure path.
                    iButtonDS1922_3.PageReadEvent -= new iButtonDS1922_3.PageReadHandler(iButtonDS1922_3_PageReadEvent);
                }
                catch (Exception exception)
                {
                    iButtonDS1922_3.PageReadEvent -= new iButtonDS1922_3.PageReadHandler(iButtonDS1922_3_PageReadEvent);
                    throw exception;
                }
            }
        }
    }
}
