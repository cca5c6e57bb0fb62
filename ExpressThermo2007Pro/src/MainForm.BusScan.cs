/*
 * Finds temperature loggers on a 1-Wire bus through the shared adapter and loads single devices
 * into the application's device lists and tree. initComunication searches family 0x21 and then
 * family 0x41 and rebuilds the shared AddressArray. When the concrete maturity module is on, it
 * removes tagged 0x21 devices from that list and passes them to GetDS9108, which groups one T, one
 * M and one B device into a DS9108 entry. getiButton takes one address, reuses a cached device
 * object or reads page 0 with retries, caches the new object and adds it to the tree. Each bus
 * search runs between BeginExclusive and EndExclusive on the adapter.
 */
#region System References
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using System.Resources;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ConcreteMaturity;
#endregion

#region USBEclo APIs and SDK References
using USBEclo.OWEcloAPI;
using USBEclo.OneWire.Adapter;
#endregion

#region LicenceProtector
using LicenceProtector;
using System.Net.NetworkInformation;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;
using ExpressThermo2007Pro.Resources;
#endregion

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// This is the main application form.
    /// </summary>
    public partial class MainForm : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {

        //************************************************************
        // MainForm private methods

        #region getiButton

        /// <summary>
        /// Reads the iButton with the given address and adds it to the tree list.
        /// </summary>
        /// <param name="address">The iButton address.</param>
        private void getiButton(string address)
        {
            iButtonDS1921 tempThermochron = null;
            iButtonDS1922_3 tempThermoHygrochron = null;
            // One 40-byte buffer serves every read in this method. On success the array reference
            // itself is assigned to MissionParameters.scratchpad.
            byte[] scratchpad = new byte[40];
            // The cursor returns to Default only in the catch branches below.
            this.Cursor = Cursors.WaitCursor;

            // Dispatch is on the first two characters of the address, matched against the family
            // codes used in the bus search. Any other prefix falls through both branches and adds
            // nothing.
            if (address.Substring(0, 2) == "21")
            {
                // A device already in ThermochronArray is reused without touching the bus, so only
                // the first call for an address reads the hardware.
                iButtonDS1921 tempTempChr = FindThermochron(address, ThermochronArray);
                if (tempTempChr == null)
                {
                    tempThermochron = new iButtonDS1921(LicencePath, "YOUR-LICENCE-PROTECTOR-KEY");
                    tempThermochron.SerialNumberAsString = address;
                    // MissionParameters keeps its own copy of the serial string. FindDS9108 below
                    // looks the device up by this copy.
                    tempThermochron.MissionParameters.SerialAddressString =
                        tempThermochron.SerialNumberAsString;
                    try
                    {
                        // A false result means the read failed without throwing. Exceptions go to
                        // the catch below.
                        bool result = tempThermochron.ReadPage(adapter, 0, scratchpad);
                        if (result)
                        {
                            // copy the scratchpad and support scratchpad array
                            tempThermochron.MissionParameters.scratchpad = scratchpad;
                        }
                        else
                        {
                            // -1 means the device belongs to no DS9108 group.
                            int integer_DS9108 = -1;

                            // Check if DS9108 module is present
                            if (DS9108Array.Length > 0)
                            {
                                // FindDS9108 returns the index of the group entry in DS9108Array.
                                // Each entry is a string array, and GetDS9108 stores the T address
                                // in its slot 0.
                                integer_DS9108 =
                                    FindDS9108(tempThermochron.MissionParameters.SerialAddressString,
                                               DS9108Array);
                            }
                            // A failing member of a DS9108 group gets no retry. The error is
                            // shown, and the group's node is removed from the tree instead.
                            if (integer_DS9108 > -1)
                            {
                                MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgReadingFailed, "Contoso ExpressThermo",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                // The tree control is found through the docking manager by its
                                // unique name and cast from the content's Control.
                                Crownwood.DotNetMagic.Docking.Content workContent =
                                    _dockingManager.Contents.FindUniqueName(
                                        iButtonTreeList);
                                Crownwood.DotNetMagic.Controls.TreeControl iButtonTree =
                                    (Crownwood.DotNetMagic.Controls.TreeControl)workContent.
                                        Control;
                                Crownwood.DotNetMagic.Controls.Node iButtonGroupNode =
                                    iButtonTree.GetNodeFromKey(iButtonNode);
                                Crownwood.DotNetMagic.Controls.Node deleteCMaturityNode = null;
                                if (iButtonGroupNode != null)
                                {
                                    // Only the first child whose key contains the group's T
                                    // address is taken. The removal waits until the loop has
                                    // ended.
                                    foreach (Crownwood.DotNetMagic.Controls.Node tempNode in
                                        iButtonGroupNode.Nodes)
                                    {
                                        if (tempNode.Key.ToString().Contains(DS9108Array[integer_DS9108][0]))
                                        {
                                            deleteCMaturityNode = tempNode;
                                            break;
                                        }
                                    }
                                    if (deleteCMaturityNode != null)
                                    {
                                        iButtonGroupNode.Nodes.Remove(deleteCMaturityNode);
                                    }
                                }
                                // The device is not added to ThermochronArray, so a later call for
                                // this address reads the bus again.
                                return;
                            }
                            else if (!result)
                            {
                                // This is the second attempt, made after a 100 ms pause.
                                Thread.Sleep(100);
                                result = tempThermochron.ReadPage(adapter, 0, scratchpad);
                                if (result)
                                {
                                    // copy the scratchpad and support scratchpad array
                                    tempThermochron.MissionParameters.scratchpad = scratchpad;
                                }
                            }

                            // This is to manage the situation when the iButton is so low on battery that
                            // the read fuction will return an empty scatch pad. Let the user know!
                            if (!result)
                            {
                                // This is the third and last attempt. If all three reads fail, the
                                // battery message is shown and nothing is cached or added to the
                                // tree.
                                Thread.Sleep(100);
                                result = tempThermochron.ReadPage(adapter, 0, scratchpad);
                                if (result == false)
                                {
                                    MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgErrorBatteryDepleted,
                                        "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    buttonsToolStrip.Enabled = true;
                                    menuStrip1.Enabled = true;
                                    return;
                                }
                                else
                                {
                                    tempThermochron.MissionParameters.scratchpad = scratchpad;
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Any exception from the reads above lands here. The device is neither
                        // cached nor added.
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, exception.Message + Environment.NewLine +
                                              ExpressThermo2007Pro.Resources.Strings.msgReadingFailed, "Contoso ExpressThermo",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        buttonsToolStrip.Enabled = true;
                        menuStrip1.Enabled = true;
                        return;
                    }
                    // The temperature unit is fixed when the device is cached. A cached device
                    // keeps the unit that was in effect at its first read, even if the setting
                    // changes later.
                    if (ExpressThermo2007Pro.Properties.Settings.Default.OptionsCelsius == true)
                    {
                        tempThermochron.MissionParameters.temperatureUnits =
                            OWEclo.TemperatureUnits.isCelsius;
                    }
                    else
                    {
                        tempThermochron.MissionParameters.temperatureUnits =
                            OWEclo.TemperatureUnits.isFahrenheit;
                    }
                    // AddThermochronToArray returns a new array, which must be assigned back to
                    // the field.
                    ThermochronArray = AddThermochronToArray(tempThermochron, ThermochronArray);
                }
                else
                {
                    tempThermochron = tempTempChr;
                }
                // New and cached devices both reach the tree. The null fills the slot for the
                // other device type.
                addiButtonToTreeList(tempThermochron, null);
                return;
            }
            else if (address.Substring(0, 2) == "41")
            {
                // This mirrors the 0x21 path, using ThermoHygrochronArray as the cache.
                iButtonDS1922_3 tempTempHygChr = FindThermoHygrochron(address, ThermoHygrochronArray);
                if (tempTempHygChr == null)
                {
                    tempThermoHygrochron = new iButtonDS1922_3(LicencePath, "YOUR-LICENCE-PROTECTOR-KEY");
                    tempThermoHygrochron.SerialNumberAsString = address;
                    try
                    {
                        // The family check may throw. If it does, the boolean variant is tried up
                        // to two more times, with 100 ms pauses between attempts.
                        tempThermoHygrochron.CheckiButtonFamilly(adapter);
                    }
                    catch
                    {
                        Thread.Sleep(100);
                        bool result = tempThermoHygrochron.CheckiButtonFamillyAsBoolean(adapter);
                        if (!result)
                        {
                            Thread.Sleep(100);
                            result = tempThermoHygrochron.CheckiButtonFamillyAsBoolean(adapter);
                        }
                        if (!result)
                        {
                            // Two failed boolean checks are reported as a depleted battery, and
                            // the method leaves without caching the device.
                            MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgErrorBatteryDepleted,
                                            "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            return;
                        }
                    }
                    // The serial is copied into MissionParameters only after the family check has
                    // passed.
                    tempThermoHygrochron.MissionParameters.SerialAddressString =
                        tempThermoHygrochron.SerialNumberAsString;
                    try
                    {
                        // Unlike the 0x21 path, page 0 is read once with ReadPageCRCEE77 and not
                        // retried. A false result ends the method with a read error.
                        if (tempThermoHygrochron.ReadPageCRCEE77(adapter, 0, scratchpad))
                        {
                            // copy the scratchpad and support scratchpad array
                            tempThermoHygrochron.MissionParameters.scratchpad = scratchpad;
                        }
                        else
                        {
                            MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgReadingFailed, "Contoso ExpressThermo",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            return;
                        }
                    }
                    catch (Exception exception)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show(this, exception.Message + Environment.NewLine +
                                              ExpressThermo2007Pro.Resources.Strings.msgReadingFailed, "Contoso ExpressThermo",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        buttonsToolStrip.Enabled = true;
                        menuStrip1.Enabled = true;
                        return;
                    }
                    // As above, the unit from the settings is fixed into the cached object.
                    if (ExpressThermo2007Pro.Properties.Settings.Default.OptionsCelsius == true)
                    {
                        tempThermoHygrochron.MissionParameters.temperatureUnits =
                            OWEclo.TemperatureUnits.isCelsius;
                    }
                    else
                    {
                        tempThermoHygrochron.MissionParameters.temperatureUnits =
                            OWEclo.TemperatureUnits.isFahrenheit;
                    }
                    // The returned array replaces the field, just as for Thermochrons.
                    ThermoHygrochronArray =
                        AddThermoHygrochronToArray(tempThermoHygrochron,
                                                   ThermoHygrochronArray);
                }
                else
                {
                    tempThermoHygrochron = tempTempHygChr;
                }
                // This is the last statement of the branch, so no return is needed here.
                addiButtonToTreeList(null, tempThermoHygrochron);
            }
        }

        #endregion

        #region initCommunication

        /// <summary>
        /// Inits the communication.
        /// </summary>
        /// <returns></returns>
        public bool initComunication()
        {
            // This 8-byte buffer holds each 1-Wire ROM ID. GetFirstDevice and GetNextDevice
            // overwrite it on every step of the search.
            byte[] ID = new byte[8];
            byte[] scratchpad = new byte[40];

            // Despite its name, this flag only marks that the current family search has run out of
            // devices. It is reset before the second search.
            bool adapterAbsent = false;

            string DependentPart = "";

            // The address list is rebuilt from null on each call. AddAddressToArray is called with
            // null lists here and in the tag filter below.
            AddressArray = null;

            // Tracks whether any standard (non-DS9108) address survives. It decides the return
            // value at the end.
            bool addressPresent = false;

            iButtonDS1921 tempDevice;
            string sn;

            try
            {
                // The adapter stays claimed until EndExclusive. GetDS9108 claims it again for its
                // own search afterwards.
                adapter.BeginExclusive(true);
                // reset the 1-Wire bus and look for devices

                // First we read the 1921/2 iButtons

                adapter.Reset();
                // TargetFamily limits GetFirstDevice and GetNextDevice to devices of this family.
                adapter.TargetFamily(0x21);

                // Get a list of all DS1921 iButton Thermochrons on the 1-Wire bus
                if (adapter.GetFirstDevice(ID, 0) == true)
                {
                    // A device is recorded only when its ValidateDemoSN result does not render as
                    // the sixteen-zero string. The same test is applied to every later device.
                    sn = OWEclo.AddressToString(ValidateDemoSN(ID));

                    if (sn != "0000000000000000")
                    {
                        DependentPart = OWEclo.AddressToString(ID);
                        AddressArray = AddAddressToArray(DependentPart, AddressArray);
                        addressPresent = true;

                        // The loop ends when GetNextDevice reports no further device of the
                        // targeted family.
                        while (!adapterAbsent)
                        {
                            if (adapter.GetNextDevice(ID, 0))
                            {
                                sn = OWEclo.AddressToString(ValidateDemoSN(ID));
                                if (sn != "0000000000000000")
                                {
                                    DependentPart = OWEclo.AddressToString(ValidateDemoSN(ID));
                                    AddressArray = AddAddressToArray(DependentPart, AddressArray);
                                }
                            }
                            else
                            {
                                adapterAbsent = true;
                            }
                        }
                    }
                }

                // Post filter the list of 21 if concrete maturity module enabled
                if (addressPresent && CMaturityModuleEnable)
                {
                    // Any 0x21 device whose page 15 holds a readable 1-Wire tag is treated as a
                    // DS9108 member and taken out of AddressArray. GetDS9108 adds such devices
                    // back only as a complete group.
                    string[] parts = null;
                    string tempData = null;

                    // This is only reached when addressPresent is true, so AddressArray is not
                    // null here.
                    for (int counter = 0; counter < AddressArray.Length; counter++)
                    {
                        tempDevice = new iButtonDS1921(LicencePath, "YOUR-LICENCE-PROTECTOR-KEY");
                        tempDevice.SerialNumberAsString = AddressArray[counter];
                        // The tag is parsed only if the page read succeeded, because &&
                        // short-circuits. Devices whose read fails stay in the list.
                        if (tempDevice.ReadPage(adapter, 15, scratchpad) &&
                            OWEclo.Read1WireTag(scratchpad, 15, ref tempData))
                        {
                            parts = AddAddressToArray(AddressArray[counter], parts);
                        }
                    }

                    if (parts != null)
                    {
                        for (int counter = 0; counter < parts.Length; counter++)
                        {
                            AddressArray = RemoveAddressFromArray(parts[counter],
                                                                                 AddressArray);
                        }
                    }

                    // If every found device was tagged, no standard device remains. For example,
                    // three tagged devices give three parts, AddressArray becomes empty and
                    // addressPresent becomes false.
                    if (AddressArray.Length == 0)
                    {
                        addressPresent = false;
                    }
                }


                // Then optimistically looking for 1922/3 iButtons
                adapter.TargetFamily(0x41);
                // The flag is reset because the 0x21 search may have set it.
                adapterAbsent = false;

                // Get a list of all DS1922/3 iButtons on the 1-Wire bus
                if (adapter.GetFirstDevice(ID, 0) == true)
                {
                    sn = OWEclo.AddressToString(ValidateDemoSN(ID));
                    if (sn != "0000000000000000")
                    {
                        DependentPart = OWEclo.AddressToString(ID);
                        // Found 0x41 addresses are appended after any 0x21 addresses left by the
                        // filter.
                        AddressArray = AddAddressToArray(DependentPart, AddressArray);

                        while (!adapterAbsent)
                        {
                            if (adapter.GetNextDevice(ID, 0))
                            {
                                sn = OWEclo.AddressToString(ValidateDemoSN(ID));
                                if (sn != "0000000000000000")
                                {
                                    DependentPart = OWEclo.AddressToString(ID);
                                    AddressArray = AddAddressToArray(DependentPart, AddressArray);
                                }
                            }
                            else
                            {
                                adapterAbsent = true;
                            }
                        }
                        // addressPresent is set only after the whole 0x41 list is built, so the
                        // 0x21 filter never touches these addresses.
                        addressPresent = true;
                    }
                }

                // The bus speed is set back to regular before the adapter is released.
                adapter.Speed = OWSpeed.Regular;


                // Release the connection
                adapter.EndExclusive();
            }
            catch
            {
                // Any exception during the scan is reported as a missing adapter, and the shared
                // adapter field is cleared.
                MessageBox.Show(this, Resources.Strings.msgUSBAdapterNotPresent, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                adapter = null;
            }

            bool dsiButtonsAddressPresent = false;

            // The DS9108 search runs only when the module is enabled. Otherwise tagged groups are
            // never looked for.
            if (CMaturityModuleEnable)
            {
                dsiButtonsAddressPresent = GetDS9108(adapter);
            }
            // Standard devices alone make the result true. Otherwise the DS9108 result decides.
            // For example, with no standard devices and one complete T/M/B group, the method
            // returns true.
            if (!addressPresent) return dsiButtonsAddressPresent;
            return true;
        }

        #endregion

        #region GetDS9108

        /// <summary>
        /// Searches family 0x21 again and reads the page-15 tag of each device. Devices tagged T, M
        /// and B fill slots 0, 1 and 2 of tempStr. Devices without a readable tag are ignored. An
        /// unknown tag, or a second device with a tag whose slot is already filled, releases the
        /// adapter and returns false. True means the three addresses were appended to AddressArray.
        /// </summary>
        public bool GetDS9108(PortAdapter adapter)
        {
            // returnString holds the first device's tag and returnString2 the tags of later
            // devices. returnString2 keeps its last value between devices.
            string returnString = null, returnString2 = null;
            byte[] ID = new byte[8];
            byte[] scratchpad = new byte[40];

            bool adapterAbsent = false;

            bool addressPresent = false;

            // Slot order is T, M, B. Slot 0 is the key FindDS9108 and the tree code match on.
            string[] tempStr = new string[3];

            try
            {
                adapter.BeginExclusive(true);
                // reset the 1-Wire bus and look for devices

                // First we read the 1921/2 iButtons

                adapter.Reset();
                adapter.TargetFamily(0x21);

                // Get a list of all DS1921 iButton Thermochrons on the 1-Wire bus
                if (adapter.GetFirstDevice(ID, 0) == true)
                {
                    var sn = OWEclo.AddressToString(ValidateDemoSN(ID));

                    if (sn != "0000000000000000")
                    {
                        iButtonDS1921 tempDevice = new iButtonDS1921(LicencePath, "YOUR-LICENCE-PROTECTOR-KEY");
                        // Here the serial is set from the raw ID bytes, not from the string form.
                        tempDevice.SerialNumber = ID;
                        if (tempDevice.ReadPage(adapter, 15, scratchpad) &&
                            OWEclo.Read1WireTag(scratchpad, 15, ref returnString))
                        {
                            // The first device fills its slot unconditionally, because all slots
                            // are still empty.
                            if (returnString == "T")
                            {
                                tempStr[0] = OWEclo.AddressToString(ID);
                            }
                            else if (returnString == "M")
                            {
                                tempStr[1] = OWEclo.AddressToString(ID);
                            }
                            else if (returnString == "B")
                            {
                                tempStr[2] = OWEclo.AddressToString(ID);
                            }
                            else
                            {
                                // Any tag other than T, M or B aborts the whole search and
                                // discards the slots collected so far.
                                adapter.EndExclusive();
                                return false;
                            }
                        }

                        while (!adapterAbsent)
                        {
                            if (adapter.GetNextDevice(ID, 0))
                            {
                                sn = OWEclo.AddressToString(ValidateDemoSN(ID));
                                if (sn != "0000000000000000")
                                {
                                    tempDevice = new iButtonDS1921(LicencePath, "YOUR-LICENCE-PROTECTOR-KEY");
                                    tempDevice.SerialNumber = ID;
                                    if (tempDevice.ReadPage(adapter, 15, scratchpad) &&
                                        OWEclo.Read1WireTag(scratchpad, 15, ref returnString2))
                                    {
                                        // A later device is accepted only into an empty slot. A
                                        // duplicate T, M or B tag falls through to the abort
                                        // below.
                                        if (returnString2 == "T" && tempStr[0] == null)
                                        {
                                            tempStr[0] = OWEclo.AddressToString(ID);
                                        }
                                        else if (returnString2 == "M" && tempStr[1] == null)
                                        {
                                            tempStr[1] = OWEclo.AddressToString(ID);
                                        }
                                        else if (returnString2 == "B" && tempStr[2] == null)
                                        {
                                            tempStr[2] = OWEclo.AddressToString(ID);
                                        }
                                        else
                                        {
                                            adapter.EndExclusive();
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                adapterAbsent = true;
                            }
                        }
                    }
                }

                adapter.Speed = OWSpeed.Regular;


                // Release the connection
                adapter.EndExclusive();

                // All three roles must be present. A partial group yields false and adds nothing
                // to AddressArray.
                if (tempStr[0] != null && tempStr[1] != null && tempStr[2] != null)
                {

                    // A group not yet in DS9108Array is registered, and its three addresses are
                    // queued for reading.
                    if (FindDS9108(tempStr[0], DS9108Array) == -1)
                    {
                        DS9108Array = AddDS9108ToArray(tempStr, DS9108Array);

                        AddressArray = AddAddressToArray(tempStr[0], AddressArray);
                        AddressArray = AddAddressToArray(tempStr[1], AddressArray);
                        AddressArray = AddAddressToArray(tempStr[2], AddressArray);

                        addressPresent = true;
                    }
                    else if (_concreteDataSet.LogDataTable.Rows.Count > 0 && _setupOperation == false)
                    {
                        // A log row is keyed by the T, M and B addresses joined in that order.
                        ConcreteMaturityDataSet.LogDataTableRow dataSetResult =
                            _concreteDataSet.LogDataTable.FindBySensorID(tempStr[0] + tempStr[1] + tempStr[2]);
                        if (dataSetResult != null)
                        {
                            // Existing logged data for this group is replaced only if the user
                            // answers Yes.
                            if (MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgReplaceDS9108Data, "Contoso ExpressThermo",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                //Close project if open
                                if (concreteProjectChangesOccured)
                                {
                                    // Unsaved project changes get a second confirmation. Answering
                                    // No leaves the group out, clears ApplicationOpened and
                                    // returns false.
                                    DialogResult results = MessageBox.Show(ExpressThermo2007Pro.Resources.Strings.msgExitWithoutSavingConcreteProjectChanges, "Contoso ExpressThermo",
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Question,
                                               MessageBoxDefaultButton.Button2);
                                    if (results == DialogResult.No)
                                    {
                                        ApplicationOpened = false;
                                        return false;
                                    }
                                }
                                // The dirty flag is cleared here and set again at the end of the
                                // replacement, after the log row has been removed.
                                concreteProjectChangesOccured = false;

                                //Close DS9108 windows and free the port
                                Crownwood.DotNetMagic.Docking.Content tempContent =
                                    _dockingManager.Contents.FindUniqueName(tempStr[0] + tempStr[1] + tempStr[2] + downloadForm);
                                if (tempContent != null)
                                {
                                    DownloadForm teempForm = (DownloadForm)tempContent.Control;
                                    closeDS9108WindowsMethod(tempContent, tempStr[0]);
                                }
                                else
                                {
                                    closeDS9108WindowsMethod(null, tempStr[0]);
                                }

                                // The old log row for this group is dropped before the group is
                                // reloaded.
                                _concreteDataSet.LogDataTable.Rows.Remove(dataSetResult);

                                // The group is added again only when FindDS9108 no longer finds
                                // it, so DS9108Array gets no duplicate entry.
                                if (FindDS9108(tempStr[0], DS9108Array) == -1)
                                {
                                    DS9108Array = AddDS9108ToArray(tempStr, DS9108Array);
                                }

                                AddressArray = AddAddressToArray(tempStr[0], AddressArray);
                                AddressArray = AddAddressToArray(tempStr[1], AddressArray);
                                AddressArray = AddAddressToArray(tempStr[2], AddressArray);

                                addressPresent = true;
                                // Marks the project as changed. The title below gains an asterisk
                                // to show it.
                                concreteProjectChangesOccured = true;

                                if (_concreteDataSet.ProjectTable.Rows.Count > 0)
                                {
                                    // An empty project name is shown as "(...)" in the title, and
                                    // so is the case of no project row.
                                    if (_concreteDataSet.ProjectTable[0].ProjectName == "")
                                    {
                                        Text = "(...)*" + " - " + "Contoso ExpressThermo";
                                    }
                                    else
                                    {
                                        Text = _concreteDataSet.ProjectTable[0].ProjectName + "*" + " - " +
                                                  "Contoso ExpressThermo";
                                    }
                                }
                                else
                                {
                                    Text = "(...)*" + " - " + "Contoso ExpressThermo";
                                }
                            }
                            else
                            {
                                // Declining the replacement leaves the group's addresses out of
                                // AddressArray and clears ApplicationOpened.
                                addressPresent = false;
                                ApplicationOpened = false;
                            }
                        }
                        else
                        {
                            // A known group with no log row is simply queued again, without
                            // changing DS9108Array.
                            AddressArray = AddAddressToArray(tempStr[0], AddressArray);
                            AddressArray = AddAddressToArray(tempStr[1], AddressArray);
                            AddressArray = AddAddressToArray(tempStr[2], AddressArray);

                            addressPresent = true;
                        }
                    }
                    else
                    {
                        // This covers an empty log, or a setup operation in progress. The known
                        // group is queued without any prompt.
                        AddressArray = AddAddressToArray(tempStr[0], AddressArray);
                        AddressArray = AddAddressToArray(tempStr[1], AddressArray);
                        AddressArray = AddAddressToArray(tempStr[2], AddressArray);

                        addressPresent = true;
                    }
                }
                else
                {
                    // An incomplete T/M/B set makes the result false, so initComunication then
                    // returns false unless standard devices were found.
                    addressPresent = false;
                }
            }
            catch
            {
                // Any exception here is reported as a missing adapter and clears the local adapter
                // parameter.
                MessageBox.Show(this, Resources.Strings.msgUSBAdapterNotPresent, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                adapter = null;
            }
            // This result becomes initComunication's return value when no standard device was
            // found.
            return addressPresent;
        }
        #endregion
    }
}
