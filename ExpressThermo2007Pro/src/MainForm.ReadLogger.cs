/*
 * Drives the main form's read operations against 1-Wire temperature and humidity loggers:
 * refreshing the logger whose window is checked in the Window menu, starting a background log
 * download, writing a name block, and reading settings from the first device on an adapter.
 * Devices are identified by serial-number strings kept in menu item Tags, in ThermochronArray and
 * ThermoHygrochronArray, and, for concrete-maturity groups, in _DS9108Array, where one group binds
 * three DS1921 serials that are handled together. Each device operation works through the shared
 * adapter field after initComunication has run, and its failure paths re-enable the toolstrip and
 * menu and clear _setupOperation. Results go to DownloadForm or SetupForm panels found in the
 * docking manager by unique names built from serials plus a suffix. Page-read progress raised on
 * worker threads is marshalled back to the UI thread before it moves the progress bar.
 */
namespace ExpressThermo2007Pro
{
    using System;
    using System.Windows.Forms;
    using USBEclo;
    using USBEclo.OneWire.Adapter;
    using USBEclo.OWEcloAPI;

    using ConcreteMaturity;

    using Crownwood.DotNetMagic.Forms;
    using Crownwood.DotNetMagic.Docking;

    public partial class MainForm : DotNetMagicForm
    {
        /// <summary>
        /// Finds the device for the first checked non-setup Window menu item, confirms it is still
        /// on the bus, reloads its status, name and scratchpad, and hands the resulting
        /// MissionStatus to its DownloadForm panel.
        /// </summary>
        public void refreshToolStripButtonHandler()
        {
            #region Actualiza ToolStrip
            // The controls stay disabled for the whole operation so no second command can start
            // while the adapter is in use; each early return below re-enables them.
            this.buttonsToolStrip.Enabled = false;
            this.menuStrip1.Enabled = false;
            // The hide-then-show pair always ends with the refresh button visible, whatever its
            // state was before.
            this.refreshToolStripButton.Visible = false;
            this.refreshToolStripButton.Visible = true;
            #endregion

            #region #### DEVICES CONECTED ####
            ToolStripMenuItem menu = this.MainFormWindowMenu;
            iButtonDS1921 thermochron = null;
            iButtonDS1922_3 thermoHygrochron = null;
            MissionStatus missionStatus = null;
            Content setupContent = null;

            devicesConnectedCounter = 0;
            // Only the first matching item is used because of the break; non-setup items carry a
            // serial string in Tag, 16 characters for a single logger or 48 for a concrete group
            // of three.
            foreach (ToolStripMenuItem submenu in menu.DropDownItems)
            {
                if (submenu.Checked && submenu.Text != Resources.Strings.setupFormTitle)
                {
                    // A 48-character tag is three 16-character serials concatenated, so
                    // Substring(0, 16) takes the first of them for the thermochron lookup, while
                    // the hygrochron lookup receives the whole tag.
                    if (submenu.Tag.ToString().Length == 16 || submenu.Tag.ToString().Length == 48)
                    {
                        thermochron = FindThermochron(submenu.Tag.ToString().Substring(0, 16), ThermochronArray);
                        thermoHygrochron = FindThermoHygrochron(submenu.Tag.ToString(), ThermoHygrochronArray);
                        // The download panel's unique name is the full tag plus the downloadForm
                        // suffix, the same scheme used later to fetch the panel that receives the
                        // data.
                        setupContent = _dockingManager.Contents.FindUniqueName(submenu.Tag.ToString() + downloadForm );
                        break;
                    }
                }
            }

            // With no device object in either array there is nothing to refresh, so the controls
            // are restored and the method exits without touching the adapter.
            if (thermochron == null && thermoHygrochron == null)
            {
                this.buttonsToolStrip.Enabled = true;
                this.menuStrip1.Enabled = true;
                this.programingProgressBar.Visible = false;
                this._setupOperation = false;
                this.buttonsToolStrip.Invalidate(true);
                return;
            }
            // A device whose download panel no longer exists in the docking manager is treated the
            // same way: controls restored and no read attempted.
            if (setupContent == null)
            {
                this.buttonsToolStrip.Enabled = true;
                this.menuStrip1.Enabled = true;
                this.programingProgressBar.Visible = false;
                this._setupOperation = false;
                this.buttonsToolStrip.Invalidate(true);
                return;
            }
            #endregion 

            // _setupOperation is raised only around initComunication and cleared once it returns
            // true; when it returns false the flag waits for the reset at the end of the method.
            this._setupOperation = true;
            if (initComunication() == true)
            {   
                _setupOperation = false;
                bool exixtCard = false;
                try
                {
                    #region Thermochron Operation
                    // The thermochron branch takes priority; the hygrochron branch runs only when
                    // no thermochron was found for the tag.
                    if (thermochron != null)
                    {
                        bool exixtConcreteCard = false;
                        int DS9108Index = -1;
                        // A concrete group is recognised only when the maturity module is enabled
                        // and at least one group exists; FindDS9108 yields the group index, or -1
                        // when the serial belongs to none.
                        if (CMaturityModuleEnable && _DS9108Array.Length > 0)
                        {
                            DS9108Index = FindDS9108(thermochron.SerialNumberAsString, _DS9108Array);
                            if (DS9108Index > -1)
                                exixtConcreteCard = true;
                        }

                        // Presence test: the serial must be among the addresses in AddressArray; a
                        // logger that still has a window but is no longer attached leads to the
                        // Retry/Cancel prompt below.
                        foreach (string address in AddressArray)
                        {
                            if (address.Equals(thermochron.SerialNumberAsString))
                            {
                                exixtCard = true;
                                break;
                            }
                        }

                        if (exixtCard)
                        {
                            #region Actualiza objeto iButtonDS1921
                            // readiButton is combined with &= so that, for a group, one failed
                            // status load among the three marks the whole read as failed.
                            bool readiButton = true;

                            if (exixtConcreteCard)
                            {
                                // Each of the group's three serials is reloaded from the device
                                // and written back into ThermochronArray; after the loop
                                // thermochron refers to the third logger, whose MissionParameters
                                // become the status shown.
                                for (int i = 0; i < 3; i++)
                                {
                                    iButtonDS1921 thermoAux = FindThermochron(_DS9108Array[DS9108Index][i],
                                                                          ThermochronArray);
                                    // LoadDS1921Status fills the object's own MissionParameters
                                    // from the device and returns whether the load succeeded.
                                    readiButton &= thermoAux.LoadDS1921Status(adapter, thermoAux.MissionParameters);
                                    ThermochronArray = UpdateThermochronArray(FindThermochron(_DS9108Array[DS9108Index][i],
                                                                            ThermochronArray), thermoAux,
                                                                            ThermochronArray);
                                    thermochron = thermoAux;
                                }
                            }
                            else
                            {
                                // Even for a single logger the object is fetched again from
                                // ThermochronArray, so the status is loaded into the instance the
                                // array holds.
                                iButtonDS1921 thermoAux = FindThermochron(thermochron.SerialNumberAsString,
                                                                      ThermochronArray);
                                readiButton &= thermoAux.LoadDS1921Status(adapter, thermoAux.MissionParameters);
                                ThermochronArray = UpdateThermochronArray(FindThermochron(thermochron.SerialNumberAsString,
                                                                        ThermochronArray), thermoAux,
                                                                        ThermochronArray);
                                thermochron = thermoAux;
                            }  

                            if (readiButton)
                            {
                                missionStatus = thermochron.MissionParameters;
                                // The serial is copied onto the status because the panel lookup
                                // below for single loggers is built from SerialAddressString.
                                missionStatus.SerialAddressString = thermochron.SerialNumberAsString;

                                string tempString = "";
                                
                                // Loggers in a concrete group read their friendly name with an
                                // extra argument of 14; single loggers use the overload without
                                // it.
                                if (exixtConcreteCard)
                                    tempString = thermochron.ReadFriendlyName(adapter, 14);
                                else
                                    tempString = thermochron.ReadFriendlyName(adapter);
                                
                                // An empty name becomes the "..." placeholder, which the
                                // not-present prompt tests for when choosing a generic label
                                // instead of a name.
                                if (tempString != "")
                                    missionStatus.name = tempString.Trim();
                                else
                                    missionStatus.name = "...";

                                //read DS1921 Scratchpad memory
                                string readData = "";
                                // The scratchpad is cleared first and, for a concrete group, stays
                                // empty, because page 2 is read only from single loggers.
                                missionStatus.userScratchpad = "";
                                if (!exixtConcreteCard)
                                {
                                    int pageNumber = 2;
                                    try
                                    {
                                        // When ReadScratchpad returns false the error is shown and
                                        // the controls restored, then execution continues and
                                        // whatever is in readData is stored.
                                        if (!thermochron.ReadScratchpad(adapter, pageNumber, ref readData))
                                        {
                                            MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                            "Eclo ExpressThermo",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            
                                            this.Cursor = Cursors.Default;
                                            this.messageStatusLabel.Text = "";
                                            this.programingProgressBar.Visible = false;

                                            this.updateAnalyseIntervalActiveMsg();
                                            
                                            buttonsToolStrip.Enabled = true;
                                            menuStrip1.Enabled = true;
                                            this.programingProgressBar.Visible = false;
                                            this._setupOperation = false;
                                            
                                            this.buttonsToolStrip.Invalidate(true);
                                        }
                                        missionStatus.userScratchpad = readData;
                                    }
                                    catch
                                    {
                                        // An exception during the scratchpad read is shown and
                                        // swallowed; the refresh goes on with the empty scratchpad
                                        // set above.
                                        MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                        "Eclo ExpressThermo",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        
                                        this.Cursor = Cursors.Default;
                                        this.messageStatusLabel.Text = "";
                                        this.programingProgressBar.Visible = false;

                                        this.updateAnalyseIntervalActiveMsg();
                                        
                                        buttonsToolStrip.Enabled = true;
                                        menuStrip1.Enabled = true;
                                        this.programingProgressBar.Visible = false;
                                        this._setupOperation = false;
                                        
                                        this.buttonsToolStrip.Invalidate(true);
                                    }
                                }

                                //default values
                                missionStatus.analyseFrom = missionStatus.firstSampleTime;
                                // The analysis window defaults to the whole logged range, from the
                                // first to the last sample time.
                                missionStatus.analyseTo = missionStatus.lastSampleTime;

                                Content downloadContent = null;
                                // For a group the panel name is the three serials in group order
                                // plus the suffix, matching the 48-character menu tag that was
                                // checked.
                                if (exixtConcreteCard)
                                {
                                    downloadContent = _dockingManager.Contents.FindUniqueName(
                                        _DS9108Array[DS9108Index][0] + 
                                        _DS9108Array[DS9108Index][1] +
                                        _DS9108Array[DS9108Index][2] + downloadForm);
                                }
                                else
                                {
                                    downloadContent = _dockingManager.Contents.FindUniqueName(
                                        missionStatus.SerialAddressString + downloadForm);
                                }
                                // A missing panel or a control of another type raises an exception
                                // here, which the outer catch turns into the read-failure message.
                                DownloadForm downloadFormControl = ((DownloadForm)downloadContent.Control);

                                // This success path does not re-enable the toolstrip or menu
                                // within this method, unlike the failure paths.
                                downloadFormControl.initDownloadForm(missionStatus, false, false);
                            }
                            else
                            {
                                // Reached when any status load failed; no data is passed to the
                                // panel.
                                MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                "Eclo ExpressThermo",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;
                                this.buttonsToolStrip.Invalidate(true);
                            }
                            #endregion 
                        }
                        else
                        {
                            string message = "";
                            // When only the placeholder name is known the prompt names the device
                            // as "Thermochron (serial)"; otherwise it shows the stored name with
                            // the serial.
                            if (thermochron.MissionParameters.name == "...")
                            {
                                message = String.Format(Resources.Strings.msgiButtonNotPresent, "Thermochron (" + thermochron.MissionParameters.SerialAddressString + ")");
                            }
                            else
                            {
                                message = String.Format(Resources.Strings.msgiButtonNotPresent, thermochron.MissionParameters.name + " (" + thermochron.MissionParameters.SerialAddressString + ")");
                            }

                            DialogResult dialogResult = MessageBox.Show(
                                this,
                                message,
                                "Eclo ExpressThermo",
                                MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

                            // Retry restores the controls and raises the refresh button's Click
                            // again, which re-runs the refresh through its handler; Cancel
                            // restores the controls and returns.
                            if (dialogResult == DialogResult.Retry)
                            {

                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;

                                refreshToolStripButton.PerformClick();
                            }
                            else
                            {
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;
                                
                                this.buttonsToolStrip.Invalidate(true); 
                                return;
                            }
                        }
                    }
                    #endregion
                    else if (thermoHygrochron != null)
                    {
                        #region ThermoHygrochron Operation
                        // Same presence test as for the thermochron, against the hygrochron's
                        // serial.
                        foreach (string address in AddressArray)
                        {
                            if (address.Equals(thermoHygrochron.SerialNumberAsString))
                            {
                                exixtCard = true;
                                break;
                            }
                        }

                        if (exixtCard)
                        {
                            #region Actualiza objeto iButtonDS1922_3
                            // On a successful status load the same sequence follows as for a
                            // single thermochron, except that the scratchpad page is always read
                            // for this class.
                            if (thermoHygrochron.LoadDS1922_3Status(adapter,
                                thermoHygrochron.MissionParameters))
                            {          
                                missionStatus = thermoHygrochron.MissionParameters;               
                                missionStatus.SerialAddressString = thermoHygrochron.SerialNumberAsString;

                                // The friendly name is read with the default overload only;
                                // concrete groups do not apply to this class.
                                string tempString = thermoHygrochron.ReadFriendlyName(adapter);
                                if (tempString != "")
                                    missionStatus.name = tempString.Trim();
                                else
                                    missionStatus.name = "...";

                                string readData = "";
                                missionStatus.userScratchpad = "";
                                int pageNumber = 2;
                                try
                                {
                                    // A false result shows the error and restores the controls,
                                    // and execution still continues to store readData and fill the
                                    // panel.
                                    if (!thermoHygrochron.ReadScratchpad(adapter, pageNumber, ref readData))
                                    {
                                        MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                        "Eclo ExpressThermo",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                                        this.Cursor = Cursors.Default;
                                        this.messageStatusLabel.Text = "";
                                        this.programingProgressBar.Visible = false;

                                        this.updateAnalyseIntervalActiveMsg();
                                        
                                        buttonsToolStrip.Enabled = true;
                                        menuStrip1.Enabled = true;
                                        this.programingProgressBar.Visible = false;
                                        this._setupOperation = false;
                                        
                                        this.buttonsToolStrip.Invalidate(true);
                                    }
                                    missionStatus.userScratchpad = readData;
                                }
                                catch
                                {
                                    // A thrown scratchpad read is shown and swallowed, leaving
                                    // userScratchpad empty while the refresh continues.
                                    MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                    "Eclo ExpressThermo",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    
                                    this.Cursor = Cursors.Default;
                                    this.messageStatusLabel.Text = "";
                                    this.programingProgressBar.Visible = false;

                                    this.updateAnalyseIntervalActiveMsg();
                                    
                                    buttonsToolStrip.Enabled = true;
                                    menuStrip1.Enabled = true;
                                    this.programingProgressBar.Visible = false;
                                    this._setupOperation = false;
                                    
                                    this.buttonsToolStrip.Invalidate(true);
                                }
                                //default values
                                missionStatus.analyseFrom = missionStatus.firstSampleTime;
                                missionStatus.analyseTo = missionStatus.lastSampleTime;

                                // The panel is found by the device serial plus the suffix,
                                // matching the 16-character tag of a single logger.
                                Content downloadContent = _dockingManager.Contents.FindUniqueName(
                                                missionStatus.SerialAddressString + downloadForm);
                                DownloadForm downloadFormControl = ((DownloadForm)downloadContent.Control);

                                downloadFormControl.initDownloadForm(thermoHygrochron.MissionParameters, false, false);
                            }
                            else
                            {
                                // Status load failed: the error is shown and the controls restored
                                // without updating the panel.
                                MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                "Eclo ExpressThermo",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;
                                this.buttonsToolStrip.Invalidate(true);
                            }
                            #endregion
                        }
                        else
                        {
                            string message = "";
                            // A device of the DS1922_3 family with no name is labelled
                            // "Hygrochron", any other family of this class with no name
                            // "Thermochron", and a named device by its name.
                            if (thermoHygrochron.MissionParameters.name == "..."
                                && thermoHygrochron.MissionParameters.iButtonFamily == iButtonFamily.DS1922_3)
                            {
                                message = String.Format(Resources.Strings.msgiButtonNotPresent, "Hygrochron (" + thermoHygrochron.MissionParameters.SerialAddressString + ")");
                            }
                            else if (thermoHygrochron.MissionParameters.name == "...")
                                message = String.Format(Resources.Strings.msgiButtonNotPresent, "Thermochron (" + thermoHygrochron.MissionParameters.SerialAddressString + ")");
                            else
                                message = String.Format(Resources.Strings.msgiButtonNotPresent, thermoHygrochron.MissionParameters.name + " (" + thermoHygrochron.MissionParameters.SerialAddressString + ")");


                            DialogResult dialogResult = MessageBox.Show(
                                this,
                                message,
                                "Eclo ExpressThermo",
                                MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

                            if (dialogResult == DialogResult.Retry)
                            {

                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;

                                // As in the thermochron branch, Retry re-runs the whole refresh
                                // through the button's Click handlers.
                                refreshToolStripButton.PerformClick();
                            }
                            else
                            {
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                this.programingProgressBar.Visible = false;
                                this._setupOperation = false;
                                
                                this.buttonsToolStrip.Invalidate(true);
                                return;
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception err)
                {
                    // Any exception in either branch, including a failed cast or a missing panel,
                    // restores the controls, clears _setupOperation and shows the exception text
                    // with the read-failure message.
                    buttonsToolStrip.Enabled = true;
                    menuStrip1.Enabled = true;
                    this.programingProgressBar.Visible = false;
                    this.buttonsToolStrip.Invalidate(true);
                    this._setupOperation = false;
                    MessageBox.Show(this, err.Message + Environment.NewLine + Resources.Strings.msgReadingFailed,
                                        "Eclo ExpressThermo",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);                
                    return;
                }
            }
            else
            {
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                this.programingProgressBar.Visible = false;
                this.buttonsToolStrip.Invalidate(true);

                // The first failed communication only sets ApplicationOpened, so no warning
                // appears at start-up; every later failure warns that no iButton was found.
                if (!ApplicationOpened)
                    ApplicationOpened = true;
                else
                    MessageBox.Show(this, Resources.Strings.msgNoIbuttonFound, "Eclo ExpressThermo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            // Clears the flag on paths that did not return early, including the one where
            // initComunication failed.
            _setupOperation = false;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItemHandler();
        }

        private void exitToolStripMenuItemHandler()
        {
            this.Close();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            optionsToolStripMenuItemHandler();
        }

        /// <summary>
        /// The FormClosed handler is attached before ShowDialog, so it runs as the modal dialog
        /// closes and can act on the dialog's result.
        /// </summary>
        private void optionsToolStripMenuItemHandler()
        {
            OptionsForm optionsForm = new OptionsForm();

            optionsForm.FormClosed += new FormClosedEventHandler(this._Options_FormClosed);
            optionsForm.ShowDialog(this);
        }

        private void _Options_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only an OK result triggers the refresh; every Window menu item is then revisited,
            // whether checked or not.
            OptionsForm optionsForm = (OptionsForm)sender;

            if (optionsForm.DialogResult == DialogResult.OK)
            {
                iButtonDS1921 thermochron = null;
                iButtonDS1922_3 thermoHygrochron = null;

                ToolStripMenuItem menu = this.MainFormWindowMenu;

                foreach (ToolStripMenuItem submenu in menu.DropDownItems)
                {
                    if (submenu.Text == Resources.Strings.setupFormTitle)
                    {
                        // The setup item reinitialises the SetupForm panel found under the
                        // setupForm unique name.
                        Content setupContent = _dockingManager.Contents.FindUniqueName(setupForm);
                        SetupForm fSetup = ((SetupForm)setupContent.Control);
                        fSetup.initSetupForm();
                    }
                    else
                        if (submenu.Tag.ToString().Length == 16)
                        {
                            // A 16-character tag is a single logger; both lookups are tried and
                            // refreshForms receives whichever object is found, with false for the
                            // group flag and no group array.
                            thermochron = FindThermochron(submenu.Tag.ToString(), ThermochronArray);
                            thermoHygrochron = FindThermoHygrochron(submenu.Tag.ToString(), ThermoHygrochronArray);

                            refreshForms(thermochron, thermoHygrochron, false, null);
                        }
                        else
                            if (submenu.Tag.ToString().Length > 16)
                            {
                                // Longer tags are checked against the concrete groups by their
                                // first serial; here the group array is tested for null rather
                                // than for length.
                                bool exixtConcreteCard = false;
                                int DS9108Index = -1;
                                if (CMaturityModuleEnable && DS9108Array != null)
                                {
                                    DS9108Index = FindDS9108(submenu.Tag.ToString().Substring(0, 16), DS9108Array);
                                    if (DS9108Index > -1)
                                        exixtConcreteCard = true;
                                }

                                if (exixtConcreteCard)
                                {
                                    // The three serials are cut from fixed 16-character slices at
                                    // offsets 0, 16 and 32, so the tag must be at least 48
                                    // characters long or Substring throws.
                                    iButtonDS1921[] thermos = new iButtonDS1921[3];
                                    thermos[0] = FindThermochron(submenu.Tag.ToString().Substring(0, 16),
                                                                        ThermochronArray);
                                    thermos[1] = FindThermochron(submenu.Tag.ToString().Substring(16, 16),
                                                                        ThermochronArray);
                                    thermos[2] = FindThermochron(submenu.Tag.ToString().Substring(32, 16),
                                                                        ThermochronArray); 
                     
                                    refreshForms(thermochron, thermoHygrochron, true, thermos);    
                                }
                                else
                                {
                                    // A long tag that matches no group is looked up whole, as a
                                    // single serial.
                                    thermochron = FindThermochron(submenu.Tag.ToString(), ThermochronArray);
                                    thermoHygrochron = FindThermoHygrochron(submenu.Tag.ToString(), ThermoHygrochronArray);

                                    refreshForms(thermochron, thermoHygrochron, true, null);    
                                }
                            }
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous log download for one device, showing the wait cursor and progress
        /// bar until the worker reports back.
        /// </summary>
        public void readiButtonLog(iButtonDS1921 thermochron, iButtonDS1922_3 thermoHygrochron)
        {
            this.Cursor = Cursors.WaitCursor;
            this.messageStatusLabel.Text = Resources.Strings.msgReading;
            this.programingProgressBar.Visible = true;
            
            // PageReadEvent is static on both logger classes, so these handlers receive page
            // progress from any instance of each class.
            iButtonDS1921.PageReadEvent += new iButtonDS1921.PageReadHandler(iButtonDS1921_PageReadEvent);
            iButtonDS1922_3.PageReadEvent += new iButtonDS1922_3.PageReadHandler(iButtonDS1922_3_PageReadEvent);

            // The hygrochron is preferred when both are passed; a request made while downloadLogBW
            // is busy is dropped without notice.
            if (thermoHygrochron != null)
            {
                if (!downloadLogBW.IsBusy)
                    downloadLogBW.RunWorkerAsync(thermoHygrochron);
            }
            else if (thermochron != null)
            {
                if (!downloadLogBW.IsBusy)
                    downloadLogBW.RunWorkerAsync(thermochron);
            }
        }
        
        /// <summary>
        /// Event for information about the thermochron page number
        /// </summary>
        private void iButtonDS1921_PageReadEvent(object DS1921,
                                            iButtonDS1921.pageReadEventArgs pageReadStatus)
        {
            // This event is in other thread, create delegate
            if (this.InvokeRequired)
            {
                // BeginInvoke posts this same handler with the same arguments to the UI thread and
                // returns at once, so the reading thread is not blocked; on the UI thread
                // InvokeRequired is false and the bar is updated.
                UpdateThermochronProgressBarDelegate updateDelegate =
                        new UpdateThermochronProgressBarDelegate(iButtonDS1921_PageReadEvent);
                this.BeginInvoke(updateDelegate, DS1921, pageReadStatus);
                return;
            }
            bool exixtConcreteCard = false;
            int DS9108Index = -1;
            
            // Group detection uses the serial carried in the event arguments, so progress is
            // attributed to the logger actually being read.
            if (CMaturityModuleEnable && _DS9108Array.Length > 0)
            {
                DS9108Index = FindDS9108(pageReadStatus.SN, _DS9108Array);
                if (DS9108Index > -1)
                    exixtConcreteCard = true;
            }
            
            if (exixtConcreteCard)
            {
                // For a group the bar spans all three loggers, each in its own band of totalPages:
                // with 16 pages, page 5 of the second logger gives currentTherm 1, Maximum 48 and
                // Value 1 * 16 + 5 = 21.
                programingProgressBar.Maximum = pageReadStatus.totalPages * 3;

                // A serial matching neither the second nor the third entry counts as the first
                // logger, band 0.
                int currentTherm = 0;
                if (pageReadStatus.SN == _DS9108Array[DS9108Index][1])
                    currentTherm = 1;
                else if (pageReadStatus.SN == _DS9108Array[DS9108Index][2])
                    currentTherm = 2;
    
                programingProgressBar.Value = currentTherm * pageReadStatus.totalPages + pageReadStatus.currentPage;
                // Writes the group count term, the serial and the bar value to the console output.
                Console.WriteLine((3 - _DS9108Array.Length) + " " + pageReadStatus.SN
                    + " " + (programingProgressBar.Value.ToString()));
            }
            else
            {
                // A single logger maps its pages straight onto the bar, from 0 to totalPages.
                programingProgressBar.Maximum = pageReadStatus.totalPages;
                programingProgressBar.Value = pageReadStatus.currentPage;
            }
        }
        
        /// <summary>
        /// Update ProgressBar
        /// </summary>
        private void iButtonDS1922_3_PageReadEvent(object DS1922_3,
                                        iButtonDS1922_3.pageReadEventArgs pageCount)
        {
        // This event is in other thread, create delegate
            if (this.InvokeRequired)
            {
                // Same UI-thread marshalling as the thermochron handler; no group banding applies
                // to this class.
                UpdateThermoHygrochronProgressBarDelegate updateDelegate =
                        new UpdateThermoHygrochronProgressBarDelegate(iButtonDS1922_3_PageReadEvent);
                this.BeginInvoke(updateDelegate, DS1922_3, pageCount);
                return;
            }
            
            // Maximum is set before Value so the new value falls within the bar's range.
            programingProgressBar.Maximum = pageCount.totalPages;
            programingProgressBar.Value = pageCount.currentPage;
        }

        /// <summary>
        /// Writes buff to the given logger, or to all three loggers of its concrete group, and
        /// returns true only when every write reports success.
        /// </summary>
        public bool updateiButtonName(iButtonDS1921 Thermochron, 
                                      iButtonDS1922_3 ThermoHygrochron, byte[] buff)
        {
            bool retVal = false;
            try
            {
                // The hygrochron path is taken only when Thermochron is null; if both are null the
                // resulting exception is caught and false is returned.
                if (Thermochron != null)
                {
                    bool exixtConcreteCard = false;
                    int DS9108Index = -1;
                    // Group membership is decided by the passed thermochron's serial, so any
                    // member of a group causes all three to be written.
                    if (CMaturityModuleEnable && _DS9108Array.Length > 0)
                    {
                        DS9108Index = FindDS9108(Thermochron.SerialNumberAsString, _DS9108Array);
                        if (DS9108Index > -1)
                            exixtConcreteCard = true;
                    }

                    // Group members are written in group order, and the chain stops at the first
                    // missing object or failed write with retVal false; group writes use the
                    // offset 16 * 28 = 448, single loggers 16 * 30 = 480.
                    if (exixtConcreteCard)
                    {
                        Thermochron = FindThermochron(DS9108Array[DS9108Index][0], ThermochronArray);
                        if (Thermochron != null)
                        {
                            retVal = Thermochron.WriteMemory(adapter, buff, 32, (16 * 28));
                            if (retVal)
                            {
                                Thermochron = FindThermochron(DS9108Array[DS9108Index][1], ThermochronArray);
                                if (Thermochron != null)
                                {
                                    retVal = Thermochron.WriteMemory(adapter, buff, 32, (16 * 28));
                                    if (retVal)
                                    {
                                        Thermochron = FindThermochron(DS9108Array[DS9108Index][2], ThermochronArray);
                                        if (Thermochron != null)
                                            retVal = Thermochron.WriteMemory(adapter, buff, 32, (16 * 28));
                                        else retVal = false;
                                    }
                                    else retVal = false;
                                }
                                else retVal = false;
                            }
                            else retVal = false;
                        }
                        else retVal = false;
                    }
                    else
                        retVal = Thermochron.WriteMemory(adapter, buff, 32, (16 * 30));
                 
                }
                else
                    retVal = ThermoHygrochron.writeEE77(1, adapter, (16 * 30), buff, 32);
            }
            catch
            {
                // Any exception from the adapter or device calls is reported as a plain false,
                // with no message.
                return false;    
            }
            return retVal;
        }

        /// <summary>
        /// Opens an adapter, takes the first device on the bus, attaches a new logger object for it
        /// to the setup panel and returns its settings, or null after showing a message.
        /// </summary>
        public MissionStatus readSettings()
        {
            // open corect adapter

            // verify adapter opened
            try
            {
                // Adapter order: reuse or create the serial adapter, then TMEX on USB1, then TMEX
                // on COM1; every failed attempt, including one that throws, sets adapter to null
                // so the next attempt runs.
                if (this.adapter == null)
                    this.adapter = new SerialAdapter();
                // An already open port is only reset, not reopened; OpenPort with null is used for
                // a port not yet open.
                if (this.adapter.PortOpened)
                    this.adapter.Reset();
                else
                if (!adapter.OpenPort(null))
                    this.adapter = null;
            }
            catch
            {
                this.adapter = null;
            }


            // USB open
            if (adapter == null)
            {
                try
                {
                    // Tried only when the serial adapter could not be used.
                    this.adapter = new TMEXAdapter(TMEXPortType.USB);
                    if (!adapter.OpenPort("USB1"))
                        this.adapter = null;
                }
                catch
                {
                    this.adapter = null;
                }
            }

            // Serial port open
            if (adapter == null)
            {
                try
                {
                    this.adapter = new TMEXAdapter(TMEXPortType.SERIAL);
                    if (!adapter.OpenPort("COM1"))
                        this.adapter = null;
                }
                catch
                {
                    this.adapter = null;
                }
            }
            // No adapter worked: the controls are restored and null returned, leaving
            // ApplicationOpened unchanged.
            if (adapter == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, Resources.Strings.msgUSBAdapterNotPresent, "Eclo ExpressThermo",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.adapter = null;
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                return null;
            }


            if (initComunication() == true)
            {
                {

                    Content setupContent = _dockingManager.Contents.FindUniqueName(setupForm);
                    // Setup tab    
                    SetupForm s = ((SetupForm)setupContent.Control);

                    // Only the first address found is used; its first two hex characters are the
                    // 1-Wire family code, "21" selecting the DS1921 class and "41" the
                    // DS1922/DS1923 class, while any other family falls through to the error
                    // message.
                    if (AddressArray[0].Substring(0, 2) == "21")
                    {
                        string m_handle = "00000000-0000-0000-0000-000000000000";
                        iButtonDS1921 newThermochron = new iButtonDS1921(LicencePath, m_handle); //handle entregat per Dallas
                        newThermochron.SerialNumberAsString = AddressArray[0];
                        newThermochron.MissionParameters.SerialAddressString =
                                            newThermochron.SerialNumberAsString;

                        // The new object is given to the setup panel before its settings are read,
                        // so the panel holds it even when the read returns null.
                        s.Thermochron = newThermochron;
                        return readThermochronSettings(newThermochron);
                    }
                    else
                        if (AddressArray[0].Substring(0, 2) == "41")
                        {
                            String m_handle = "00000000-0000-0000-0000-000000000000";
                            iButtonDS1922_3 newThermoHygrochron = new iButtonDS1922_3(LicencePath, m_handle);//handle entregat per Dallas
                            newThermoHygrochron.SerialNumberAsString = AddressArray[0];

                            // Check parameters for Thermochron or Hygrochron and update
                            newThermoHygrochron.CheckiButtonFamilly(adapter);
                            // The serial is copied onto the status only after CheckiButtonFamilly
                            // has queried the device.
                            newThermoHygrochron.MissionParameters.SerialAddressString =
                                                        newThermoHygrochron.SerialNumberAsString;
                            s.ThermoHygrochron = newThermoHygrochron;

                            return readThermoHygrochronSettings(newThermoHygrochron);
                        }
                }
                // Reached only when the first device belongs to neither supported family.
                MessageBox.Show(this, Resources.Strings.msgErrorUpdatingTreeList,
                                "Eclo ExpressThermo",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            else
            {
                // Same start-up rule as in the refresh: the first communication failure is silent
                // and later ones warn.
                if (!ApplicationOpened)
                    ApplicationOpened = true;
                else
                    MessageBox.Show(this, Resources.Strings.msgNoIbuttonFound, "Eclo ExpressThermo",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// Reads a DS1921's settings: selects the device, reads page 16 into a 40-byte buffer with
        /// one retry, reads the name and scratchpad, and decodes the buffer into MissionParameters
        /// last.
        /// </summary>
        private MissionStatus readThermochronSettings(iButtonDS1921 newThermochron)
        {
            byte[] buff = new byte[40];
            try
            {
                // Access must succeed before any page is read; a failed selection goes straight to
                // the settings error.
                if (newThermochron.Access(adapter, newThermochron.SerialNumber) == true)
                {
                    // The page is read a second time only when the first read fails; two failures
                    // end in the settings error.
                    bool pageRead = newThermochron.ReadPage(adapter, 16, buff);
                    if (!pageRead)
                        pageRead = newThermochron.ReadPage(adapter, 16, buff);

                    if (pageRead)
                    {
                        // This class checks its family without the adapter, using the data already
                        // read, unlike the hygrochron version.
                        newThermochron.CheckIButtonFamilly();

                        newThermochron.MissionParameters.SerialAddressString = newThermochron.SerialNumberAsString;

                        //read the friendly name from iButton RAM
                        string tempString = newThermochron.ReadFriendlyName(adapter);
                        // The trimmed text is tested, so a name made only of blanks also becomes
                        // the "..." placeholder.
                        if (tempString.Trim() != "")
                            newThermochron.MissionParameters.name = tempString.Trim();
                        else
                            newThermochron.MissionParameters.name = "...";

                        //read DS1921 Scratchpad memory
                        string readData = "";
                        newThermochron.MissionParameters.userScratchpad = "";

                        int pageNumber = 2;
                        try
                        {
                            // Scratchpad failures show the message and restore the cursor and
                            // status, but the settings are still decoded and returned.
                            if (!newThermochron.ReadScratchpad(adapter, pageNumber, ref readData))
                            {
                                MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                                "Eclo ExpressThermo",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                                
                                this.Cursor = Cursors.Default;
                                this.messageStatusLabel.Text = "";
                                this.programingProgressBar.Visible = false;
                                this.updateAnalyseIntervalActiveMsg();
                            }
                            newThermochron.MissionParameters.userScratchpad = readData;
                        }
                        catch
                        {
                            MessageBox.Show(this, Resources.Strings.msgReadingFailed,
                                            "Eclo ExpressThermo",
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            
                            this.Cursor = Cursors.Default;
                            this.messageStatusLabel.Text = "";
                            this.programingProgressBar.Visible = false;
                            
                            this.updateAnalyseIntervalActiveMsg();                            
                        }
                        
                        //update the iButtonDS1921 MissionParameters property
                        newThermochron.InterpretDS1921Status(buff, newThermochron.MissionParameters);

                        // The buffer from the page read is decoded into MissionParameters only
                        // after the name and scratchpad reads, and that object is returned even if
                        // the scratchpad read failed.
                        return newThermochron.MissionParameters;
                    }
                    else
                    {  // reading settings fail
                        // Both page reads failed: the settings error is shown and null returned.
                        MessageBox.Show(this, Resources.Strings.msgErrorReadingSettings,
                                                        "Eclo ExpressThermo",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else
                {  // reading settings fail
                    MessageBox.Show(this, Resources.Strings.msgErrorReadingSettings,
                                                    "Eclo ExpressThermo",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the read sequence is shown with the settings error, and null is
                // returned.
                MessageBox.Show(this, ex.Message + Environment.NewLine +
                                Resources.Strings.msgErrorReadingSettings,
                                    "Eclo ExpressThermo",
   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
