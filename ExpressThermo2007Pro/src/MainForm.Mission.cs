/*
 * Programs, reads and stops logging missions on Thermochron and ThermoHygrochron devices through a
 * shared 1-Wire adapter field, and reports each outcome to the user in message boxes. The two
 * Program*Mission methods first find a working adapter by trying a SerialAdapter, then a TMEX USB
 * port, then a TMEX serial port. They read the device's register page and use the form's
 * DialogResult to record whether the user agreed to go on. The start*Mission methods then send the
 * mission parameters through that same adapter field, so they rely on it having been opened first.
 * The stop handler either stops the device picked in the Window menu (including the three linked
 * Thermochrons of a DS9108 group) or stops what initComunication() finds on the bus.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using USBEclo;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro.Properties;

using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        #region AUXILIARY METHODS
        /// <summary>
        /// Blocks a new device scan while any docked DownloadForm is in "Live" mode. Otherwise it
        /// locks the toolbar and menu and hands off to getConnectediButtonSN().
        /// </summary>
        private void newiButtonToolStripButtonHandler()
        {
            // The check only runs when the DS9108 list is not empty. With an empty list the method
            // goes straight to the scan.
            if (DS9108Array.Length > 0)
            {
                foreach (ToolStripMenuItem item in MainFormWindowMenu.DropDownItems)
                {
                    // Each Window menu item's Tag is a device key, and its docked content is
                    // registered under that key plus the suffix "DownloadForm". A null result
                    // means that item has no open download window.
                    Content c = _DockingManager.Contents.FindUniqueName(item.Tag.ToString() + "DownloadForm");

                    if (c != null)
                    {
                        DownloadForm f = (DownloadForm)c.Control;
                        // A DownloadForm whose Tag is "Live" holds the connection. Starting a scan
                        // now is refused, and the UI that callers may have locked is unlocked
                        // again before returning.
                        if (f.Tag.ToString().Equals("Live"))
                        {
                            MessageBox.Show(this,Strings.ds9108WindowAlreadyOpened, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
            }
            
            // From here on the toolbar and menu stay disabled. This method itself never re-enables
            // them on this path.
            Cursor = Cursors.WaitCursor;

            buttonsToolStrip.Enabled = false;
            menuStrip1.Enabled = false;
            newiButtonToolStripButton.Visible = false;
            newiButtonToolStripButton.Visible = true;

            getConnectediButtonSN();
        }

        /// <summary>
        /// Reads the name, user scratchpad and status of a ThermoHygrochron over the shared
        /// adapter. It returns the device's own MissionParameters object, filled in, or null after
        /// showing an error. Callers must treat null as "settings not available".
        /// </summary>
        private MissionStatus readThermoHygrochronSettings(iButtonDS1922_3 newThermoHygrochron)
        {
            // A 40-byte buffer receives the register page read below. Only its success flag is
            // used here; the status itself is decoded by LoadDS1922_3Status.
            Byte[] page = new Byte[40];
            try
            {
                // Access selects the device by its serial number. If it does not answer, the outer
                // else branch reports the error and returns null.
                if (newThermoHygrochron.Access(adapter, newThermoHygrochron.SerialNumber))
                {
                    newThermoHygrochron.CheckiButtonFamilly(adapter);
                    string name = newThermoHygrochron.ReadFriendlyName(adapter).Trim();
                    // A blank or whitespace-only friendly name is replaced by "..." so that the UI
                    // always has some text to show for the device.
                    if (name != "")
                    {
                        newThermoHygrochron.MissionParameters.name = name;
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.name = "...";
                    }

                    newThermoHygrochron.MissionParameters.userScratchpad = "";
                    string message1 = "";
                    newThermoHygrochron.MissionParameters.userScratchpad = "";
                    // The user scratchpad text is read from page 2 into message1, which is then
                    // copied into MissionParameters.userScratchpad.
                    int sPageNumber = 2;

                    try
                    {
                        // When ReadScratchpad returns false, the cursor, status label, progress
                        // bar, toolbar, menu and the _setupOperation flag are all put back to
                        // their idle state. After that, execution carries on with the register
                        // page read.
                        if (!newThermoHygrochron.ReadScratchpad(adapter, sPageNumber, ref message1))
                        {
                            MessageBox.Show(this, Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            messageStatusLabel.Text = "";
                            programingProgressBar.Visible = false;

                            updateAnalyseIntervalActiveMsg();
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            programingProgressBar.Visible = false;
                            _setupOperation = false;
                            buttonsToolStrip.Invalidate(true);
                        }

                        newThermoHygrochron.MissionParameters.userScratchpad = message1;
                    }
                    catch
                    {
                        // An exception from the scratchpad read is shown and the status UI is
                        // reset, but it does not abort the settings read. The method still goes on
                        // to read the register page.
                        MessageBox.Show(this, Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        messageStatusLabel.Text = "";
                        programingProgressBar.Visible = false;

                        updateAnalyseIntervalActiveMsg();
                    }

                    // Register page 16 (0x10) is read with CRC checking, and one retry is made on
                    // failure. Two failed attempts in a row cause the error message and a null
                    // return.
                    bool success = newThermoHygrochron.ReadPageCRCEE77(adapter, 16, page);
                    if (!success)
                    {
                        success = newThermoHygrochron.ReadPageCRCEE77(adapter, 16, page);
                    }

                    if (success)
                    {
                        // After a good page read, LoadDS1922_3Status fills MissionParameters from
                        // the device. That same object is returned, so the caller and the device
                        // share it.
                        newThermoHygrochron.LoadDS1922_3Status(adapter, newThermoHygrochron.MissionParameters);
                        return newThermoHygrochron.MissionParameters;
                    }
                    else
                    {
                        MessageBox.Show(this,Strings.msgErrorReadingSettings,"Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else
                {
                    MessageBox.Show(this,Strings.msgErrorReadingSettings, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by Access, is shown together with the
                // settings error, and the method returns null.
                MessageBox.Show(this, ex.Message + Environment.NewLine + Strings.msgErrorReadingSettings, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Returns the trimmed friendly name of whichever device is given. Thermochron takes
        /// priority when it is non-null. Any exception, including the one raised when both
        /// arguments are null, yields "".
        /// </summary>
        public string getiButtonName(iButtonDS1921 Thermochron, iButtonDS1922_3 ThermoHygrochron)
        {
            try
            {
                if (Thermochron != null)
                {
                    bool isCmaturityGenerator = false;
                    int cmaturityDS9108arrayIndex = -1;
                    // A Thermochron counts as a CMaturity generator only when the CMaturity module
                    // is enabled and its serial is found in _DS9108Array. FindDS9108 returns -1
                    // when the serial is not found.
                    if (CMaturityModuleEnable && _DS9108Array.Length>0)
                    {
                        cmaturityDS9108arrayIndex = this.FindDS9108(Thermochron.SerialNumberAsString, _DS9108Array);
                        if (cmaturityDS9108arrayIndex > -1)
                        {
                            isCmaturityGenerator = true;
                        }
                    }

                    if (isCmaturityGenerator)
                    {
                        // Generator devices have their name read through the overload that takes
                        // 14. All other Thermochrons use the default overload.
                        return Thermochron.ReadFriendlyName(adapter, 14).Trim();
                    }
                    else
                    {
                        return Thermochron.ReadFriendlyName(adapter).Trim();
                    }
                }
                else
                {
                    return ThermoHygrochron.ReadFriendlyName(adapter).Trim();
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Wraps CheckiButtonFamilly on the shared adapter so that callers outside this class can
        /// run the family check.
        /// </summary>
        public void checkThermoHygrochronFamily(iButtonDS1922_3 ThermoHygrochron)
        {
            ThermoHygrochron.CheckiButtonFamilly(adapter);
        }

        /// <summary>
        /// Opens an adapter and checks the Thermochron's register page before a mission is
        /// programmed. It sets this.DialogResult to Yes or No to record whether the user agreed to
        /// go on. When the adapter or the read fails, it returns early and leaves DialogResult
        /// unchanged.
        /// </summary>
        public void ProgramThermochronMission(iButtonDS1921 newThermochron)
        {
            byte[] bytes = new Byte[40];
            // Defaults to Yes, so a device without the flag checked below is programmed without
            // any prompt.
            DialogResult dr = DialogResult.Yes;

            try
            {
                // An adapter that already exists is reused and reset if its port is open. A null
                // adapter is replaced by a new SerialAdapter. A failed OpenPort or any exception
                // sets adapter to null, which moves on to the next kind of adapter.
                if (adapter == null)
                {
                    adapter = new SerialAdapter();
                }

                if (adapter.PortOpened)
                {
                    adapter.Reset();
                }
                else
                {
                    if (!adapter.OpenPort(null))
                    {
                        adapter = null;
                    }
                }
            }
            catch
            {
                adapter = null;
            }

            // Second choice is a TMEX adapter on the "USB1" port. It is only tried when the serial
            // adapter could not be opened.
            if (adapter == null)
            {
                try
                {
                    adapter = new TMEXAdapter(TMEXPortType.USB);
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

            // Last choice is a TMEX adapter on the serial port "COM1".
            if (adapter == null)
            {
                try
                {
                    adapter = new TMEXAdapter(TMEXPortType.Serial);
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

            // None of the three adapters opened. The cursor is restored, the user is warned, and
            // adapter stays null so that later calls start the search again.
            if (adapter == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this,Strings.msgUSBAdapterNotPresent, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                adapter = null;
                return;
            }

            try
            {
                // Page 0x10 is read, with one retry, into a 40-byte buffer. The flag test below
                // reads index 0x14 (20) of that buffer.
                bool success = newThermochron.ReadPage(adapter, 0x10, bytes);
                if (!success)
                {
                    success = newThermochron.ReadPage(adapter, 0x10, bytes);
                }

                if (success)
                {
                    // When bit 0x20 of byte 0x14 is set, the user sees the msgMIP prompt.
                    // Answering No stores No in DialogResult and stops here. Answering Yes falls
                    // through and stores Yes.
                    if ((bytes[0x14] & 0x20) == 0x20)
                    {
                        dr = MessageBox.Show(this,Strings.msgMIP + Environment.NewLine + Strings.msg2, "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No)
                        {
                            this.DialogResult = dr; 
                            return;
                        }
                    }

                    this.DialogResult = dr;
                }
                else
                {
                    // A page read that fails twice is reported as a Thermochron programming
                    // failure, and DialogResult is left as it was.
                    string message = String.Format(Strings.msgProgrammingFailed, (string)"Thermochron");
                    MessageBox.Show(this, message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string message = String.Format(Strings.msgProgrammingFailed, (string)"Thermochron");
                MessageBox.Show(this, ex.Message + Environment.NewLine + message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The ThermoHygrochron counterpart of ProgramThermochronMission. It uses the same
        /// three-step adapter search. It then reads the device's REGISTER_PAGE, refreshes
        /// MissionParameters, and records the user's choice in this.DialogResult.
        /// </summary>
        public void ProgramThermoHygroMission(iButtonDS1922_3 newThermoHygrochron)
        {
            byte[] bytes = new Byte[40];
            DialogResult dr = DialogResult.Yes;
           
            // Same adapter order as the Thermochron path: reuse or open a SerialAdapter, then TMEX
            // USB "USB1", then TMEX serial "COM1". Each failure nulls adapter so the next step
            // runs.
            try
            {
                if (adapter == null)
                {
                    adapter = new SerialAdapter();
                }

                if (adapter.PortOpened)
                {
                    adapter.Reset();
                }
                else
                {
                    if (!adapter.OpenPort(null))
                    {
                        adapter = null;
                    }
                }
            }
            catch
            {
                adapter = null;
            }

            if (adapter == null)
            {
                try
                {
                    adapter = new TMEXAdapter(TMEXPortType.USB);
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

            if (adapter == null)
            {
                try
                {
                    adapter = new TMEXAdapter(TMEXPortType.Serial);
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

            // No adapter could be opened: the user is warned and the method returns without
            // touching DialogResult.
            if (adapter == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, Strings.msgUSBAdapterNotPresent, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                adapter = null;
                return;
            }

            try
            {
                // Unlike the Thermochron path, this read is done once with CRC checking and no
                // retry.
                if (newThermoHygrochron.ReadPageCRCEE77(adapter, newThermoHygrochron.REGISTER_PAGE, bytes))
                {
                    // Status is loaded before the flag test so that MissionParameters, including
                    // iButtonFamily, is up to date for the caller and for the error messages
                    // below.
                    newThermoHygrochron.LoadDS1922_3Status(adapter, newThermoHygrochron.MissionParameters);
                    // Bit 0x2 of byte 0x15 (21) triggers the msgMIP prompt. On Yes, and also when
                    // the bit is clear, DialogResult becomes Yes and the wait cursor is shown for
                    // the programming step that follows.
                    if ((bytes[0x15] & 0x2) == 0x2)
                    {
                        dr = MessageBox.Show(this,Strings.msgMIP + Environment.NewLine + Strings.msg2, "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.No)
                        {
                            this.DialogResult = dr;
                            return;
                        }

                        this.DialogResult = dr;
                        this.Cursor = Cursors.WaitCursor;
                    }
                    else
                    {
                        this.DialogResult = dr;
                        this.Cursor = Cursors.WaitCursor;
                    }
                }
                else
                {
                    string message;

                    // The failure text names the device "Hygrochron" only for the DS1922 family.
                    // Every other family is reported as "Thermochron".
                    if (newThermoHygrochron.MissionParameters.iButtonFamily == iButtonDSFamily.DS1922)
                    {
                        message = String.Format(Strings.msgProgrammingFailed, (string)"Hygrochron");
                    }
                    else
                    {
                        message = String.Format(Strings.msgProgrammingFailed, (string)"Thermochron");
                    }

                    MessageBox.Show(this, message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                string message;
                // iButtonFamily here may still hold whatever value it had before this call,
                // because the exception can come before LoadDS1922_3Status runs.
                if (newThermoHygrochron.MissionParameters.iButtonFamily == iButtonDSFamily.DS1922)
                {
                    message = String.Format(Strings.msgProgrammingFailed, (string)"Hygrochron");
                }
                else
                {
                    message = String.Format(Strings.msgProgrammingFailed, (string)"Thermochron");
                }

                MessageBox.Show(this, ex.Message + Environment.NewLine + message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the prepared MissionParameters to the Thermochron through the shared adapter. That
        /// adapter must already have been opened, for example by ProgramThermochronMission.
        /// </summary>
        public void startThermochronMission(iButtonDS1921 newThermochron)
        {
            if (newThermochron.StartMission(newThermochron.MissionParameters, adapter))
            {
                this.Cursor = Cursors.Default;
                
                // The success box is only shown when no DS9108 groups are loaded. With groups
                // present the mission start is silent on success.
                if (_DS9108Array.Length==0)
                {
                    MessageBox.Show(this,Strings.msgMissionProgrammed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }     
            }
            else
            {
                this.Cursor = Cursors.Default;
                string message1 = string.Format(Strings.msgProgrammingFailed, "Thermochron");
                MessageBox.Show(this, message1, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts the ThermoHygrochron mission using the shared adapter and the
        /// OptionsHaltInternalClock setting. It always restores the cursor and then shows a success
        /// or failure box, naming the device by family.
        /// </summary>
        public void startThermoHygrochronMission(iButtonDS1922_3 newThermoHygrochron)
        {
            if (newThermoHygrochron.StartMission(adapter, newThermoHygrochron.MissionParameters, Settings.Default.OptionsHaltInternalClock))
            {       
                this.Cursor = Cursors.Default;

                string message2;
                // Family DS1922 is named "Hygrochron" in the message. Any other family is named
                // "Thermochron".
                if (newThermoHygrochron.MissionParameters.iButtonFamily == iButtonDSFamily.DS1922)
                {
                    message2 = String.Format(Strings.msgMissionProgrammed, "Hygrochron");
                }
                else
                {
                    message2 = String.Format(Strings.msgMissionProgrammed, "Thermochron");
                }
                MessageBox.Show(this, message2, "Contoso ExpressThermo",MessageBoxButtons.OK);
            }
            else
            {
                this.Cursor = Cursors.Default;
                string message2;
                if (newThermoHygrochron.MissionParameters.iButtonFamily == iButtonDSFamily.DS1922)
                {
                    message2 = String.Format(Strings.msgProgrammingFailed, "Hygrochron");
                }
                else
                {
                    message2 = String.Format(Strings.msgProgrammingFailed, "Thermochron");
                }

                MessageBox.Show(this, message2, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The stop button does nothing while downloadLogBW is busy, so the adapter is not used by
        /// two operations at once.
        /// </summary>
        private void stopToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                stopToolStripButtonHandler();
            }
        }

        /// <summary>
        /// Stops missions in one of two ways. If a Window menu item is checked, only that device
        /// (or its DS9108 group) is stopped after the user confirms. Otherwise every device found
        /// by initComunication() is stopped after one confirmation.
        /// </summary>
        private void stopToolStripButtonHandler()
        {
            iButtonDS1921 stopThermochron = null;
            iButtonDS1922_3 stopThermoHygrochron = null;

            bool isStoppingSpecificiButton = false;

            // Only the first checked menu item is used. The Thermochron lookup uses the first 16
            // characters of its Tag, while the ThermoHygrochron lookup uses the whole Tag.
            foreach (ToolStripMenuItem itemMenu in MainFormWindowMenu.DropDownItems)
            {
                if (itemMenu.Checked)
                {
                    stopThermochron = this.FindThermochron(itemMenu.Tag.ToString().Substring(0, 16), ThermochronArray);
                    stopThermoHygrochron = this.FindThermoHygrochron(itemMenu.Tag.ToString(), ThermoHygrochronArray);
                    isStoppingSpecificiButton = true;
                    break;
                }
            }

            if (isStoppingSpecificiButton)
            {
                try
                {
                    // When both lookups succeed, the Thermochron branch wins and the
                    // ThermoHygrochron is left running.
                    if (stopThermochron != null)
                    {
                        string messageText;
                        // The prompt names the device by its friendly name, or by its serial
                        // number when the name is empty. The confirmation defaults to No
                        // (Button2).
                        if (stopThermochron.MissionParameters.name != "")
                        {
                            messageText = String.Format(Strings.stopspecificiButtonString, stopThermochron.MissionParameters.name);
                        }
                        else
                        {
                            messageText = String.Format(Strings.stopspecificiButtonString, stopThermochron.SerialNumberAsString);
                        }

                        DialogResult result1 = MessageBox.Show(this, messageText, "ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.Yes)
                        {
                            bool isCmaturityGenerator = false;
                            int cmaturityDS9108arrayIndex = -1;
                            // The chosen Thermochron is treated as part of a CMaturity group when
                            // the module is enabled and FindDS9108 finds its serial.
                            // cmaturityDS9108arrayIndex then selects the group's row.
                            if (CMaturityModuleEnable && _DS9108Array.Length>0)
                            {
                                cmaturityDS9108arrayIndex = this.FindDS9108(stopThermochron.SerialNumberAsString, _DS9108Array);
                                if (cmaturityDS9108arrayIndex > -1)
                                {
                                    isCmaturityGenerator = true;
                                }
                            }

                            if (isCmaturityGenerator)
                            {
                                // Each pass tries to stop the group's serials at positions 0, 1
                                // and 2 in order. A later one is only tried when the one before it
                                // stopped, and the chain is attempted three times in total.
                                // stopThermochron is reassigned during this, so afterwards it
                                // refers to the last device looked up.
                                for (int z = 0; z < 3; z++)
                                {
                                    stopThermochron = this.FindThermochron(DS9108Array[cmaturityDS9108arrayIndex][0], ThermochronArray);
                                    if (stopThermochron != null)
                                    {
                                        bool success1 = stopThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                        if (success1)
                                        {
                                            stopThermochron.MissionParameters.missionInProgress = false;

                                            stopThermochron = this.FindThermochron(DS9108Array[cmaturityDS9108arrayIndex][1], ThermochronArray);
                                            if (stopThermochron != null)
                                            {
                                                success1 = stopThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                                if (success1)
                                                {
                                                    stopThermochron.MissionParameters.missionInProgress = false;

                                                    stopThermochron = this.FindThermochron(DS9108Array[cmaturityDS9108arrayIndex][2], ThermochronArray);
                                                    if (stopThermochron != null)
                                                    {
                                                        success1 = stopThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                                        if (success1)
                                                        {
                                                            stopThermochron.MissionParameters.missionInProgress = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A serial at position 2 that is not in
                                                        // ThermochronArray gets a warning. The first two
                                                        // devices of the group have already been stopped by
                                                        // then.
                                                        MessageBox.Show(this, Strings.msgMissionNotStopped, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    }

                                                    if (stopThermochron != null)
                                                    {
                                                        stopThermochron.MissionParameters.missionInProgress = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show(this, Strings.msgMissionNotStopped, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(this, Strings.msgMissionNotStopped, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else
                            {
                                // A single Thermochron gets one retry after a 100 ms pause.
                                // missionInProgress is cleared only when one of the two attempts
                                // succeeds, so a failed stop leaves the flag set.
                                bool success1 = stopThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                if (!success1)
                                {
                                    Thread.Sleep(100);
                                    success1 = stopThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                }

                                if (success1)
                                {
                                    stopThermochron.MissionParameters.missionInProgress = false;
                                }
                            }
                        }
                    }
                    else if (stopThermoHygrochron != null)
                    {
                        string messageText;
                        if (stopThermoHygrochron.MissionParameters.name != "")
                        {
                            messageText = String.Format(Strings.stopspecificiButtonString, stopThermoHygrochron.MissionParameters.name);
                        }
                        else
                        {
                            messageText = String.Format(Strings.stopspecificiButtonString, stopThermoHygrochron.SerialNumberAsString);
                        }

                        DialogResult result1 = MessageBox.Show(this, messageText, "ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result1 == DialogResult.Yes)
                        {
                            // Same pattern for a single ThermoHygrochron: one retry after 100 ms,
                            // and the in-memory flag is cleared only on success.
                            bool success1 = stopThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            if (!success1)
                            {
                                Thread.Sleep(100);
                                success1 = stopThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }

                            if (success1)
                            {
                                stopThermoHygrochron.MissionParameters.missionInProgress = false;
                            }
                        }
                    }
                }
                catch(Exception ex) 
                {
                    // An exception from any lookup or stop in the specific-device path is shown as
                    // a warning, and no flags after that point are updated.
                    MessageBox.Show(this, ex.Message + Environment.NewLine + Strings.msgMissionNotStopped, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // No menu item is checked: the stop covers whatever initComunication() reports,
                // using AddressArray. When it returns false, nothing happens and no message is
                // shown.
                if (initComunication())
                {
                    DialogResult result1 = MessageBox.Show(this, Strings.stopString, "ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result1 == DialogResult.Yes)
                    {
                        // The device type comes only from the first two characters of
                        // AddressArray[0]. A "21" prefix stops every address as a DS1921, and a
                        // "41" prefix stops only the first address as a DS1922_3. Any other prefix
                        // stops nothing.
                        if (AddressArray[0].Substring(0, 2) == "21")
                        {
                            for (int i = 0; i < AddressArray.Length; i++)
                            {
                                // A temporary DS1921 object is built for each address, so the
                                // objects in ThermochronArray and their missionInProgress flags
                                // are not updated by this path.
                                iButtonDS1921 newThermochron = new iButtonDS1921(LicencePath, "00000000-0000-0000-0000-000000000000");
                                newThermochron.SerialNumberAsString = AddressArray[i];
                                newThermochron.MissionParameters.SerialAddressString = newThermochron.SerialNumberAsString;
                                bool success = newThermochron.StopMission(Settings.Default.OptionsHaltInternalClock,adapter);
                                // Up to three attempts are made per device, with 100 ms between
                                // them. A device that fails all three adds about 200 ms of waiting
                                // and is skipped without a message.
                                if (!success)
                                {
                                    Thread.Sleep(100);
                                    success = newThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                }

                                if (!success)
                                {
                                    Thread.Sleep(100);
                                    success = newThermochron.StopMission(Settings.Default.OptionsHaltInternalClock, adapter);
                                }
                            }
                        }
                        else if (AddressArray[0].Substring(0, 2) == "41")
                        {
                            // Only AddressArray[0] is stopped here. Up to six attempts are made
                            // with 100 ms pauses, which is about 500 ms of waiting in the worst
                            // case, and a final failure is not reported.
                            iButtonDS1922_3 newThermoHygrochron = new iButtonDS1922_3(LicencePath, "00000000-0000-0000-0000-000000000000");
                            newThermoHygrochron.SerialNumberAsString = AddressArray[0];
                            newThermoHygrochron.MissionParameters.SerialAddressString = newThermoHygrochron.SerialNumberAsString;
                            bool success = newThermoHygrochron.StopMission(adapter,Settings.Default.OptionsHaltInternalClock);
                            if (!success)
                            {
                                Thread.Sleep(100);
                                success = newThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }

                            if (!success)
                            {
                                Thread.Sleep(100);
                                success = newThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }

                            if (!success)
                            {
                                Thread.Sleep(100);
                                success = newThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }

                            if (!success)
                            {
                                Thread.Sleep(100);
                                success = newThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }

                            if (!success)
                            {
                                Thread.Sleep(100);
                                success = newThermoHygrochron.StopMission(adapter, Settings.Default.OptionsHaltInternalClock);
                            }
                        }
                    }   
                }
            } 
        }
        #endregion
    }
}
