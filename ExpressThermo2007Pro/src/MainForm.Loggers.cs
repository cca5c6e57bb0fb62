/*
 * Reads a freshly detected temperature or temperature/humidity logger over the adapter and places
 * it in the connected-devices tree. For each logger it reads the status, friendly name and
 * scratchpad page into the mission parameters, defaults the analysis range to the whole mission,
 * and moves the logger object to the end of its cached array. Before the tree is touched,
 * closeWindows asks the user to close download and setup windows that would clash with a
 * multi-logger assembly (the DS9108 rows). A matching node is then added or updated, and the next
 * address queued in AddressArray is read through devicesConnectedCounter. The array helpers never
 * change their input; each returns a newly built array.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

using ExpressThermo2007Pro.Properties;

using USBEclo.OWEcloAPI;
using USBEclo.OneWire.Adapter;
using USBEclo;


namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {

        #region Mission Files Management

        /// <summary>
        /// Add a newly downloaded iButton information to both the Thermochon or Thermochrohygronch List.
        /// </summary>
        /// <param name="Thermochron">The Thermochron iButton fetched from device.</param>
        /// <param name="ThermoHygrochron">The Thermochrohygronch iButton fetched from device.</param>
        public void addiButtonToTreeList(iButtonDS1921 Thermochron, iButtonDS1922_3 ThermoHygrochron)
        {

            // The tree is reached through its docking content, found by unique name; the content
            // must already be registered, or the cast on the next line has nothing to read from.
            Content content = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
            TreeControl iButtonTreeControl = (TreeControl)content.Control;

            MissionStatus iButtonStatus = null;

            this.Cursor = Cursors.WaitCursor;
            // Parent node whose children are the connected-logger nodes. It is fetched before the
            // device is read so the later search and insert both work on the same node.
            Node iButtonNodeList = iButtonTreeControl.GetNodeFromKey(iButtonNode);


            // New or old file/recently downloaded iButtons
            bool isDS9108 = false;
            // Index of the assembly row this logger belongs to. It stays -1 unless a match is
            // found, and later code reads it only when isDS9108 is true.
            int pos = -1;


            // Only a Thermochron can be recognised as an assembly member here; a Hygrochron always
            // leaves isDS9108 false.
            if (CMaturityModuleEnable && Thermochron != null && _DS9108Array.Length > 0)
            {
                // Example: with rows [[A,B,C],[D,E,F]] and serial E, FindDS9108 returns 1, so pos
                // is 1 and isDS9108 becomes true.
                pos = FindDS9108(Thermochron.SerialNumberAsString, _DS9108Array);

                if (pos > -1)
                {
                    isDS9108 = true;
                }
            }

            if (Thermochron != null)
            {
                // Any exception from the reads below falls through to the outer catch, which shows
                // the exception text plus the failure message and restores the toolbar and menu.
                try
                {
                    // If the status fails to load without throwing, nothing is assigned and
                    // iButtonStatus stays null. The code after this if/else checks for that
                    // and reports a failed read.
                    if (Thermochron.LoadDS1921Status(adapter, Thermochron.MissionParameters))
                    {

                        // From here iButtonStatus holds the loaded status and is filled in field
                        // by field before it is stored back into MissionParameters.
                        iButtonStatus = Thermochron.MissionParameters;
                        iButtonStatus.SerialAddressString = Thermochron.SerialNumberAsString;

                        String iButtonName = "";
                        if (isDS9108)
                        {
                            // Assembly members are read through the overload with an extra
                            // argument; plain loggers use the default one.
                            iButtonName = Thermochron.ReadFriendlyName(adapter, 14);
                        }
                        else
                        {
                            iButtonName = Thermochron.ReadFriendlyName(adapter);
                        }
                        // A name that is blank or only whitespace becomes "...". Later code uses
                        // "..." as the marker for an unnamed logger and gives that node a generic
                        // label.
                        if (iButtonName.Trim() != "")
                        {
                            iButtonStatus.name = iButtonName.Trim();
                        }
                        else
                        {
                            iButtonStatus.name = "...";
                        }

                        // UserScratchpad 2nd Page.
                        String userScratchpad = "";
                        // The second scratchpad page is read into userScratchpad and kept with the
                        // status.
                        int scratchpadPage = 2;
                        try
                        {
                            // A false return and an exception take the same abort path. The status
                            // is not written back and the cached array is not changed.
                            if (!Thermochron.ReadScratchpad(adapter, scratchpadPage, ref userScratchpad))
                            {
                                // The abort restores the form in a fixed order: cursor, error box,
                                // cleared status text, hidden progress bar, refreshed analysis
                                // message, then toolbar and menu re-enabled, so the user can try
                                // again.
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = Cursors.Default;
                                messageStatusLabel.Text = "";
                                programingProgressBar.Visible = false;
                                updateAnalyseIntervalActiveMsg();
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                return;
                            }
                            iButtonStatus.userScratchpad = userScratchpad;
                        }
                        catch
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            messageStatusLabel.Text = "";
                            programingProgressBar.Visible = false;
                            updateAnalyseIntervalActiveMsg();
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            return;
                        }
                        // Change for Analyse From/To date values to be firstDateTime or LastDateTime
                        iButtonStatus.analyseFrom = iButtonStatus.firstSampleTime;
                        // By default the analysis window covers the whole mission. Example:
                        // samples from 08:00 to 20:00 give analyseFrom 08:00 and analyseTo 20:00.
                        iButtonStatus.analyseTo = iButtonStatus.lastSampleTime;
                        // Update Mission Parameters
                        Thermochron.MissionParameters = iButtonStatus;

                        // oldiButton refers to the same object as Thermochron, so the update below
                        // removes that object if it is present and appends it. Example: [X, T, Y]
                        // becomes [X, Y, T].
                        iButtonDS1921 oldiButton = Thermochron;

                        // Update Thermochron List File
                        ThermochronArray = UpdateThermochronArray(Thermochron, oldiButton, ThermochronArray);


                    }
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    // The exception message is shown above the generic reading-failed text.
                    MessageBox.Show(this, e.Message + Environment.NewLine + Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    messageStatusLabel.Text = "";
                    programingProgressBar.Visible = false;
                    updateAnalyseIntervalActiveMsg();
                    buttonsToolStrip.Enabled = true;
                    menuStrip1.Enabled = true;
                    return;
                }


            }
            else if (ThermoHygrochron != null)
            {
                try
                {
                    // The family check runs first, before the status load that depends on it.
                    ThermoHygrochron.CheckiButtonFamilly(adapter);

                    // The humidity branch mirrors the Thermochron branch, except that it always
                    // uses the default friendly-name overload and never marks an assembly member.
                    if (ThermoHygrochron.LoadDS1922_3Status(adapter, ThermoHygrochron.MissionParameters))
                    {

                        iButtonStatus = ThermoHygrochron.MissionParameters;
                        iButtonStatus.SerialAddressString = ThermoHygrochron.SerialNumberAsString;

                        
                        String iButtonName = ThermoHygrochron.ReadFriendlyName(adapter);
                        if (iButtonName.Trim() != "")
                        {
                            iButtonStatus.name = iButtonName.Trim();
                        }
                        else
                        {
                            iButtonStatus.name = "...";
                        }
                            

                        // UserScratchpad 2nd Page.
                        String userScratchpad = "";
                        // The scratchpad field is blanked before the read. A failed read still
                        // aborts below without storing anything.
                        iButtonStatus.userScratchpad = "";
                        int scratchpadPage = 2;
                        try
                        {
                            if (!ThermoHygrochron.ReadScratchpad(adapter, scratchpadPage, ref userScratchpad))
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.Cursor = Cursors.Default;
                                messageStatusLabel.Text = "";
                                programingProgressBar.Visible = false;
                                updateAnalyseIntervalActiveMsg();
                                buttonsToolStrip.Enabled = true;
                                menuStrip1.Enabled = true;
                                return;
                            }
                            iButtonStatus.userScratchpad = userScratchpad;
                        }
                        catch
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            messageStatusLabel.Text = "";
                            programingProgressBar.Visible = false;
                            updateAnalyseIntervalActiveMsg();
                            buttonsToolStrip.Enabled = true;
                            menuStrip1.Enabled = true;
                            return;
                        }

                        // Change for Analyse From/To date values to be firstDateTime or LastDateTime
                        iButtonStatus.analyseFrom = iButtonStatus.firstSampleTime;
                        iButtonStatus.analyseTo = iButtonStatus.lastSampleTime;
                        // Update Mission Parameters
                        ThermoHygrochron.MissionParameters = iButtonStatus;

                        // As in the Thermochron branch, old and new are one object, so the array
                        // ends with this logger exactly once.
                        iButtonDS1922_3 oldiButton = ThermoHygrochron;

                        // Update ThermoHygrochron List File
                        ThermoHygrochronArray = UpdateThermoHygrochronArray(ThermoHygrochron, oldiButton, ThermoHygrochronArray);

                      
                    }
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(this, e.Message + Environment.NewLine + Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    messageStatusLabel.Text = "";
                    programingProgressBar.Visible = false;
                    updateAnalyseIntervalActiveMsg();
                    buttonsToolStrip.Enabled = true;
                    menuStrip1.Enabled = true;
                    return;
                }

            }
            else
            {
                // Neither logger was supplied, so the tree cannot be updated. Only the toolbar and
                // menu are re-enabled here.
                MessageBox.Show(this, Resources.Strings.msgErrorUpdatingTreeList, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                return;
            }

            // Catches a status load that returned false in either branch, because iButtonStatus
            // was then never assigned.
            if (iButtonStatus == null)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                messageStatusLabel.Text = "";
                programingProgressBar.Visible = false;
                updateAnalyseIntervalActiveMsg();
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                return;
            }

            // firstTime is set just before closeWindows so that its assembly check runs for this
            // read.
            firstTime = true;
            // Passing false for fromOpenFile selects the messages meant for a device read. A false
            // result means the user declined or a window refused to hide; the tree is left
            // unchanged.
            if (!closeWindows(isDS9108,false))
            {
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                this.Cursor = Cursors.Default;
                return;
            }

            Node nodeToUpdate = null;
            if (iButtonNodeList != null)
            {
                String nodeKey;
                // Looks for an existing child node for this logger; the first hit wins.
                foreach (Node tempNode in iButtonNodeList.Nodes)
                {
                    nodeKey = tempNode.Key.ToString();

                    // Single loggers are keyed by their serial alone, so this exact match finds
                    // them.
                    if (tempNode.Key.Equals(iButtonStatus.SerialAddressString))
                    {
                        nodeToUpdate = tempNode;
                        break;
                    }
                    else if (isDS9108 && CMaturityModuleEnable )
                    {
                        // Assembly node keys are serials joined together, so a containment test is
                        // used. It matches a key that already holds this serial, or one holding
                        // any serial from row pos. Example: row [A,B,C] with key "AB" and serial C
                        // matches through the row check.
                        if (nodeKey.Contains(iButtonStatus.SerialAddressString)) 
                        {
                            nodeToUpdate = tempNode;
                            break;
                        }
                        else if (nodeKey.Contains(DS9108Array[pos][0]) ||
                                 nodeKey.Contains(DS9108Array[pos][1]) ||
                                 nodeKey.Contains(DS9108Array[pos][2]))
                        {
                            nodeToUpdate = tempNode;
                            break;
                        }
                    }
                }
            }

            Node nodeToAdd = null;
            // No node was found, so a new one is built. Its label depends on whether the logger is
            // unnamed ("...") and whether it is an assembly member.
            if (nodeToUpdate == null)
            {
                // The Hygrochron and Thermochron families combined with the "..." name mark a new, unnamed
                // Hygrochron or Thermochron, which gets a generic label.
                if (iButtonStatus.name == "..." && iButtonStatus.iButtonFamily == OWEclo.iButtonFamily.Hygrochron) //new Hygrochron
                {
                    nodeToAdd = new Node("Hygrochron");
                }
                else if (iButtonStatus.name == "..." && iButtonStatus.iButtonFamily == OWEclo.iButtonFamily.Thermochron) //new Thermochron
                {

                    if (isDS9108 && CMaturityModuleEnable)
                    {
                        // An unnamed assembly member gets the concrete-sensor label with a
                        // trailing "*", and the change flag is set.
                        nodeToAdd = new Node(Resources.Strings.labelConcreteTemperatureSensor + "*");
                        // Records that the concrete project changed whenever an assembly node is
                        // created.
                        concreteProjectChangesOccured = true;
                    }
                    else 
                    {
                        nodeToAdd = new Node("Thermochron");
                    }
                }
                else if (isDS9108 && CMaturityModuleEnable)
                {
                    // A named assembly member keeps its name, also with a trailing "*".
                    nodeToAdd = new Node(iButtonStatus.name + "*");
                    concreteProjectChangesOccured = true;
                }
                else
                {
                    nodeToAdd = new Node(iButtonStatus.name);
                }


                nodeToAdd.Selectable = true;

                if (isDS9108 && CMaturityModuleEnable)
                {
                    // Assembly members and plain loggers get different 16x16 icons.
                    nodeToAdd.Icon = new Icon(Properties.Resources.ds9108, new Size(16, 16));
                }
                else
                {
                    nodeToAdd.Icon = new Icon(Properties.Resources.iButton, new Size(16, 16));
                }



                if (isDS9108 && CMaturityModuleEnable)
                {
                    nodeToAdd.Tooltip = Resources.Strings.labelConcreteTemperatureSensor;
                }
                else
                {
                    // The tooltip starts with the family name, with "LF" written as "L-F".
                    // Example: a family text containing "LF" shows "L-F" in its place.
                    nodeToAdd.Tooltip = iButtonStatus.iButtonFamily.ToString().Replace("LF", "L-F");
                }

                // The serial is always appended on its own line, so the tooltip shows type and
                // address.
                nodeToAdd.Tooltip += Environment.NewLine + iButtonStatus.SerialAddressString;


                if (isDS9108 && CMaturityModuleEnable)
                {
                    // Both branches key a new node by the single serial. Assembly keys grow later
                    // as further members append their serials.
                    nodeToAdd.Key = iButtonStatus.SerialAddressString;
                }
                else
                {
                    nodeToAdd.Key = iButtonStatus.SerialAddressString;
                }

                iButtonNodeList.Nodes.Add(nodeToAdd);

                // New or old file/recently downloaded iButtons
                if (!isDS9108)
                {
                    // A plain logger opens its download view at once. An assembly member instead
                    // waits until all three serials are on its node.
                    downloadToolStripMenuItemHandler(nodeToAdd);
                }
                else
                {
                    // devicesConnectedCounter counts the queued addresses already read, starting
                    // at 1. Example: three addresses with counter 1 gives counter 2 and reads
                    // AddressArray[1]; a counter of 3 (or 0) resets to 0 and reading stops.
                    if (devicesConnectedCounter < AddressArray.Length && devicesConnectedCounter != 0)
                    {
                        devicesConnectedCounter++;
                        getiButton(AddressArray[devicesConnectedCounter - 1]);
                    }
                    else
                    {
                        devicesConnectedCounter = 0;
                    } 
                }

                
            }
            else
            {
                // An existing node is refreshed. Plain loggers get new text, and assembly members
                // add their serial to the key instead.
                if (iButtonStatus.name == "..." && iButtonStatus.iButtonFamily == OWEclo.iButtonFamily.Hygrochron) //new Hygrochron
                {
                    nodeToUpdate.Text = "Hygrochron";
                }
                else if (iButtonStatus.name == "..." && iButtonStatus.iButtonFamily == OWEclo.iButtonFamily.Thermochron) //new Thermochron
                {
                   
                    if (isDS9108 && CMaturityModuleEnable)
                    {
                        String nodeName = nodeToUpdate.Key.ToString();

                        // The serial is appended once, so keys grow 16, 32, 48 as each member of
                        // the assembly is read. The tooltip gains the same serial on a new line.
                        if (!nodeName.Contains(iButtonStatus.SerialAddressString))
                        {
                            // Let's update the node text and tooltip with the DS9108 device at that position
                            nodeToUpdate.Key += iButtonStatus.SerialAddressString;
                            nodeToUpdate.Tooltip += Environment.NewLine + iButtonStatus.SerialAddressString;
                        }
                    }
                    else
                    {
                        // An unnamed Thermochron that is not in an assembly gets the generic
                        // label.
                        nodeToUpdate.Text = "Thermochron";
                    }
                }
                else if (isDS9108 && CMaturityModuleEnable)
                {
                    String nodeName = nodeToUpdate.Key.ToString();

                    if (!nodeName.Contains(iButtonStatus.SerialAddressString))
                    {
                        nodeToUpdate.Key += iButtonStatus.SerialAddressString;
                        nodeToUpdate.Tooltip += Environment.NewLine + iButtonStatus.SerialAddressString;
                    }
                }
                else
                {
                    // A named logger's node text follows the friendly name just read.
                    nodeToUpdate.Text = iButtonStatus.name;

                }

                if (isDS9108 && CMaturityModuleEnable)
                {
                    String nodeName = nodeToUpdate.Key.ToString();
                    
                    // A 48-character key means all three assembly serials are known, so the
                    // download window opens. Until then the next address is read below.
                    if (nodeName.Length == 48) 
                    {
                        // The download view receives the node whose key now holds all three
                        // serials.
                        downloadToolStripMenuItemHandler(nodeToUpdate);
                    }
                }

                // The next queued address is read once per call, for plain loggers and assembly
                // members alike.
                if (devicesConnectedCounter < AddressArray.Length && devicesConnectedCounter != 0)
                {
                    devicesConnectedCounter++;
                    // Same queue step as for new nodes: read the next address while the counter is
                    // inside the array, otherwise reset to 0.
                    getiButton(AddressArray[devicesConnectedCounter - 1]);
                }
                else
                {
                    devicesConnectedCounter = 0;
                }

               // The toolbar and menu are re-enabled on the update path after the queue step.
               buttonsToolStrip.Enabled = true;
               menuStrip1.Enabled = true;
            }

            // The wait cursor set at the start is cleared on the normal exit.
            this.Cursor = Cursors.Default;
        }

        // Close all windows
        private bool closeWindows(bool isDS9108, bool fromOpenFile) 
        {
            // Returns true when nothing blocks the tree change, or when every clashing window was
            // closed. It returns false as soon as the user answers No or a window refuses to hide.
            Content currentContent = null;
            bool isLive = false;
            bool thereAreOpenedForms = false;

            // Check if already opened forms for this iButton are opened - Download and Setup
            // Vanish Them
            String[] iButtonNameArray = new String[100];

            // The assembly check runs only while firstTime is set, which the caller does just
            // before this call. An assembly read with firstTime false returns true without a
            // check.
            if (isDS9108 && firstTime)
            {
                foreach (ToolStripMenuItem tempItem in this.windowToolStripMenuItem.DropDownItems)
                {
                    // Window menu tags are logger keys. A 16-character tag is a single logger, and
                    // any such window counts as a clash.
                    if (tempItem.Tag.ToString().Length == 16)
                    {
                        thereAreOpenedForms = true;
                        break;
                    }
                    else if (tempItem.Tag.ToString().Length > 16)
                    {
                        // Check if is a Concrete Maturity file/project
                        bool isCM = false;
                        // A longer tag is compared, by its first 16 characters, with the first
                        // serial of each assembly row. A match marks an assembly window, which
                        // does not count as a clash.
                        for (int i = 0; i < this.DS9108Array.Length; i++)
                        {
                            if (DS9108Array[i][0] == tempItem.Tag.ToString().Substring(0, 16))
                            {
                                isCM = true; break;
                            }
                        }
                        if (!isCM)
                        {
                            thereAreOpenedForms = true;
                            break;
                        }
                    }
                }

                if (thereAreOpenedForms)
                {
                    // Button2 (No) is the default, so pressing Enter leaves the windows open and
                    // aborts.
                    DialogResult msg = MessageBox.Show(this, Resources.Strings.msgCloseAlliButtonsForms,
                        "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button2);

                    if (msg == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        // Close File is disabled while the windows are being closed.
                        this.closeFileToolStripMenuItem.Enabled = false;
                        int pos = 0;
                        foreach (ToolStripMenuItem tempItem in this.windowToolStripMenuItem.DropDownItems)
                        {
                            // Tags are copied into the array before any window closes, so the
                            // closing loop works on that copy rather than on the menu items.
                            iButtonNameArray[pos++] = tempItem.Tag.ToString();
                        };

                        // All 100 slots are visited. In an empty slot the null tag concatenates to
                        // the bare downloadForm suffix.
                        for (pos = 0; pos < iButtonNameArray.Length; pos++)
                        {
                            currentContent = _dockingManager.Contents.FindUniqueName(iButtonNameArray[pos] + downloadForm);
                            if (currentContent != null)
                            {
                                DownloadForm downloadForm = (DownloadForm)currentContent.Control;
                                // The hiding handler is called with null event args. If it
                                // refuses, the method returns false at once, and any windows
                                // already closed stay closed.
                                if (dockingManagerContentHidingHandler(currentContent, null))
                                {
                                    downloadForm.Close();
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            // The setup window has one fixed unique name, so it is looked up on
                            // every pass regardless of the tag.
                            currentContent = _dockingManager.Contents.FindUniqueName(setupForm); // SetupForm tag
                            if (currentContent != null)
                            {
                                SetupForm setupForm = (SetupForm)currentContent.Control;
                                if (dockingManagerContentHidingHandler(currentContent, null))
                                {
                                    setupForm.Close();
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }

                }
            }
            else if (!isDS9108)
            {
                // Plain-logger path: first decide whether a live assembly is present in either
                // tree list.
                Content treeListContent = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
                TreeControl iButtonTreeControl = (TreeControl)treeListContent.Control;

                Node missionFileNodeList = iButtonTreeControl.GetNodeFromKey(missionFileNode);

                if (missionFileNodeList != null)
                {
                    foreach (Node tempNode in missionFileNodeList.Nodes)
                    {
                        // A mission-file key counts as live only when it is 48 characters long and
                        // each 16-character segment starts with "21". Example: characters 0-1,
                        // 16-17 and 32-33 must each read "21".
                        if (tempNode.Key.ToString().Length == 48 &&
                            tempNode.Key.ToString().Substring(0, 2) == "21" &&
                            tempNode.Key.ToString().Substring(16, 2) == "21" &&
                            tempNode.Key.ToString().Substring(32, 2) == "21")
                        {
                            isLive = true;
                            break;
                        }
                    }
                }

                Node iButtonNodeList = iButtonTreeControl.GetNodeFromKey(iButtonNode);

                if (iButtonNodeList != null)
                {
                    foreach (Node tempNode in iButtonNodeList.Nodes)
                    {
                        // Under the connected list any 48-character key counts as live, with no
                        // prefix check.
                        if (tempNode.Key.ToString().Length == 48)
                        {
                            isLive = true; break;
                        }
                    }
                }

                if (isLive)
                { // Has Live iButton connected

                    DialogResult msg = DialogResult.No;

                    // Four messages are chosen by whether the call comes from opening a file and
                    // whether the window menu has entries. All default to No.
                    if (fromOpenFile)
                    {
                        if (this.windowToolStripMenuItem.DropDownItems.Count > 0)
                        {
                            msg = MessageBox.Show(this, Resources.Strings.msgCloseAllLiveDS9108Forms,
                               "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                               MessageBoxDefaultButton.Button2);
                        }
                        else
                        {
                            msg = MessageBox.Show(this, Resources.Strings.msgCloseDS9108ProjectToOpenOther,
                              "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                              MessageBoxDefaultButton.Button2);
                        }
                    }
                    else if (this.windowToolStripMenuItem.DropDownItems.Count > 0)
                    {
                        msg = MessageBox.Show(this, Resources.Strings.msgCloseAllDS9108Forms,
                            "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button2);
                    }
                    else
                    {
                        msg = MessageBox.Show(this, Resources.Strings.msgCloseDS9108Project,
                             "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                             MessageBoxDefaultButton.Button2);
                    }


                    if (msg == DialogResult.No)
                    {
                        return false;
                    }
                    else
                    {
                        this.closeFileToolStripMenuItem.Enabled = false;
                        int pos = 0;

                        // Both lists are looked up again after the dialog before their keys are
                        // collected.
                        missionFileNodeList = null;
                        missionFileNodeList = iButtonTreeControl.GetNodeFromKey(missionFileNode);

                        if (missionFileNodeList != null)
                        {
                            foreach (Node tempNode in missionFileNodeList.Nodes)
                            {
                                if (tempNode.Key.ToString().Length == 48)
                                {
                                    // Only 48-character keys are collected, so download windows of
                                    // single loggers stay open.
                                    iButtonNameArray[pos++] = tempNode.Key.ToString();
                                }
                            }
                        }


                        iButtonNodeList = null;
                        iButtonNodeList = iButtonTreeControl.GetNodeFromKey(iButtonNode);

                        if (iButtonNodeList != null)
                        {
                            foreach (Node tempNode in iButtonNodeList.Nodes)
                            {
                                if (tempNode.Key.ToString().Length == 48)
                                {
                                    iButtonNameArray[pos++] = tempNode.Key.ToString();
                                }
                            }
                        }

                        for (pos = 0; pos < iButtonNameArray.Length; pos++)
                        {
                            if (iButtonNameArray[pos] != null)
                            {
                                currentContent = _dockingManager.Contents.FindUniqueName(iButtonNameArray[pos] + downloadForm);

                                if (currentContent != null)
                                {
                                    DownloadForm downloadForm = (DownloadForm)currentContent.Control;
                                    // download window opened from an opened file.
                                    if (!downloadForm.Tag.ToString().Equals("File"))
                                    {
                                        if (dockingManagerContentHidingHandler(currentContent, null))
                                        {
                                            downloadForm.Close();

                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (!closeFileToolStripMenuItemHandler(null, null))
                                        {
                                            return false;
                                        }
                                    }

                                }

                                currentContent = _dockingManager.Contents.FindUniqueName(setupForm); // SetupForm tag
                                if (currentContent != null)
                                {
                                    SetupForm setupForm = (SetupForm)currentContent.Control;
                                    if (dockingManagerContentHidingHandler(currentContent, null))
                                    {
                                        setupForm.Close();
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }

                                // currentContent here is the result of the setup lookup. When no
                                // setup window exists, the close-file handler runs for this key,
                                // and its refusal aborts the method.
                                if (currentContent == null)
                                {
                                    if (!closeFileToolStripMenuItemHandler(null, null))
                                    {
                                        return false;
                                    }
                                }
                            }

                        }


                    }
                }
            }

            // Reached when no clash was found, or when every window that had to close did close.
            return true;
        }

        #endregion

         #region iButton Download Form / Setup Form Menu

        private void iButtonDownloadEntry_Click(object sender, EventArgs e)
        {
            // Entries are kept exclusive: all are unchecked, then the clicked one is checked.
            ToolStripMenuItem selectedMenu = sender as ToolStripMenuItem;

            foreach (ToolStripMenuItem item in this.windowToolStripMenuItem.DropDownItems)
            {
                item.Checked = false;
            }

            selectedMenu.Checked = true;
            // The menu tag plus the downloadForm suffix is the content's unique name. The content
            // must exist, or the next call has nothing to act on.
            Content content = _dockingManager.Contents.FindUniqueName(selectedMenu.Tag.ToString()+downloadForm);
            content.BringToFront();
            DownloadForm download = (DownloadForm)content.Control;
            download.Focus();
        }


        private void iButtonSetupEntry_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem selectedMenu = sender as ToolStripMenuItem;

            foreach (ToolStripMenuItem item in this.windowToolStripMenuItem.DropDownItems)
            {
                item.Checked = false;
            }

            selectedMenu.Checked = true;
            // Every setup entry opens the one setup content, whatever tag the entry carries.
            Content content = _dockingManager.Contents.FindUniqueName(setupForm);
            content.BringToFront();
            SetupForm setup = (SetupForm)content.Control;
            setup.Focus();
        }
        #endregion


         #region Generic Private Methods

        /// <summary>
        /// Adds a Thermochron Device to the maintained iButtonArray.
        /// </summary>
        /// <param name="newiButton">The Thermochron Device iButton to add.</param>
        /// <param name="oldiButtonList">Original Thermochron Device iButtonArray.</param>
        /// <returns>The new Thermochron Device iButtonArray.</returns>
        public iButtonDS1921[] AddThermochronToArray(iButtonDS1921 newiButton, iButtonDS1921[] oldiButtonList)
        {
            // A null list is treated as empty, so adding to null gives a one-element array.
            ArrayList arrayList = new ArrayList();
            if (oldiButtonList != null)
            {
                arrayList = new ArrayList(oldiButtonList);
            }

            arrayList.Add(newiButton);

            // Always returns a new array; callers must store the result, because the input array
            // is not changed.
            return (iButtonDS1921[])arrayList.ToArray(typeof(iButtonDS1921));
        }

        /// <summary>
        /// Removes a Thermochron Device from the maintained iButtonArray.
        /// </summary>
        /// <param name="iButtonToRemove">The Thermochron Device iButton to remove.</param>
        /// <param name="oldiButtonList">Original Thermochron Device iButtonArray</param>
        /// <returns>The new Thermochron Device iButtonArray.</returns>
        public iButtonDS1921[] RemoveThermochronFromArray(iButtonDS1921 iButtonToRemove, iButtonDS1921[] oldiButtonList)
        {
            // The list must not be null, because the ArrayList copy constructor throws
            // ArgumentNullException on null.
            ArrayList arrayList = new ArrayList(oldiButtonList);

            // Only the first equal element is removed. If the logger is absent, the result is an
            // unchanged copy.
            arrayList.Remove(iButtonToRemove);

            return (iButtonDS1921[])arrayList.ToArray(typeof(iButtonDS1921));
        }

        /// <summary>
        /// Updates a Thermochron Device to the maintained iButtonArray.
        /// </summary>
        /// <param name="oldiButton">The Thermochron Device iButton to replace.</param>
        /// <param name="newiButton">The updated Thermochron Device iButton.</param>
        /// <param name="iButtonList">Original Thermochron Device iButtonArray.</param>
        /// <returns>The new Thermochron Device iButtonArray.</returns>
        public iButtonDS1921[] UpdateThermochronArray(iButtonDS1921 oldiButton, iButtonDS1921 newiButton, iButtonDS1921[] iButtonList)
        {
            // Remove then add, so the updated logger ends up last. Example: [A, B, C] updated B to
            // B' gives [A, C, B'].
            iButtonDS1921[] temp = RemoveThermochronFromArray(oldiButton, iButtonList);
            iButtonList = temp;
            temp = AddThermochronToArray(newiButton, iButtonList);

            return iButtonList = temp;
        }

        /// <summary>
        /// Find the correspondent Thermochron iButton by its serial number
        /// in the specified iButtonArray
        /// </summary>
        /// <param name="iButtonAddress">The Thermochron Device iButton serial number.</param>
        /// <param name="iButtonArray">Thermochron Device iButtonArray.</param>
        /// <returns>The correspondent Thermochron Device iButton.</returns>
        public iButtonDS1921 FindThermochron(string iButtonAddress, iButtonDS1921[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1921 tempiButton in iButtonArray)
                {
                    // Linear search by the serial stored in the mission parameters; the first
                    // match is returned. A null array or no match returns null.
                    if (tempiButton.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                    {
                        return tempiButton;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// Adds a Thermochron|Hygrochron Device to the maintained iButtonArray.
        /// </summary>
        /// <param name="newiButton">The Thermochron|Hygrochron Device iButton to add.</param>
        /// <param name="oldiButtonList">Original Thermochron|Hygrochron Device iButtonArray.</param>
        /// <returns>The new Thermochron|Hygrochron Device iButtonArray.</returns>
        public iButtonDS1922_3[] AddThermoHygrochronToArray(iButtonDS1922_3 newiButton, iButtonDS1922_3[] oldiButtonList)
        {
            // Same copy-and-append scheme as AddThermochronToArray, for the humidity logger array.
            ArrayList arrayList = new ArrayList();
            if (oldiButtonList != null)
            {
                arrayList = new ArrayList(oldiButtonList);
            }

            arrayList.Add(newiButton);

            return (iButtonDS1922_3[])arrayList.ToArray(typeof(iButtonDS1922_3));
        }

        /// <summary>
        /// Removes a Thermochron|Hygrochron Device from the maintained iButtonArray.
        /// </summary>
        /// <param name="iButtonToRemove">The Thermochron|Hygrochron Device iButton to remove.</param>
        /// <param name="oldiButtonList">Original Thermochron|Hygrochron Device iButtonArray.</param>
        /// <returns>The new Thermochron|Hygrochron Device iButtonArray.</returns>
        public iButtonDS1922_3[] RemoveThermoHygrochronFromArray(iButtonDS1922_3 iButtonToRemove, iButtonDS1922_3[] oldiButtonList)
        {
            ArrayList arrayList = new ArrayList(oldiButtonList);

            // Removes the first equal element only; a missing element leaves the copy unchanged.
            arrayList.Remove(iButtonToRemove);

            return (iButtonDS1922_3[])arrayList.ToArray(typeof(iButtonDS1922_3));
        }

        /// <summary>
        /// Updates a Thermochron|Hygrochron Device from the maintained iButtonArray.
        /// </summary>
        /// <param name="oldiButton">The Thermochron|Hygrochron Device iButton to replace.</param>
        /// <param name="newiButton">The updated Thermochron|Hygrochron Device iButton.</param>
        /// <param name="iButtonList">Original Thermochron|Hygrochron Device iButtonArray.</param>
        /// <returns>The new Thermochron|Hygrochron Device iButtonArray.</returns>
        public iButtonDS1922_3[] UpdateThermoHygrochronArray(iButtonDS1922_3 oldiButton, iButtonDS1922_3 newiButton, iButtonDS1922_3[] iButtonList)
        {
            // Like the Thermochron update, the replaced logger moves to the end of the returned
            // array.
            iButtonDS1922_3[] temp = RemoveThermoHygrochronFromArray(oldiButton, iButtonList);
            iButtonList = temp;
            temp = AddThermoHygrochronToArray(newiButton, iButtonList);

            return iButtonList = temp;
        }

        /// <summary>
        /// Retrives the Thermochron|Hygrochron Device iButton from the maintained iButtonArray.
        /// </summary>
        /// <param name="iButtonAddress">The Thermochron|Hygrochron Device iButton serial number to find.</param>
        /// <param name="iButtonArray">Original Thermochron|Hygrochron Device iButtonArray.</param>
        /// <returns>The found Thermochron|Hygrochron Device iButton.</returns>
        public iButtonDS1922_3 FindThermoHygrochron(string iButtonAddress, iButtonDS1922_3[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1922_3 tempiButton in iButtonArray)
                {
                    // Matches on the mission-parameter serial; the first hit wins and null means
                    // not found.
                    if (tempiButton.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                    {
                        return tempiButton;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Adds iButton Address to the maintained Address Array.
        /// </summary>
        /// <param name="newAddress">New iButton Address.</param>
        /// <param name="oldAddressList">Original iButton Address Array.</param>
        /// <returns>The new iButton Address Array.</returns>
        public string[] AddAddressToArray(string newAddress, string[] oldAddressList)
        {
            // A null address list counts as empty; the new address is appended even if it is
            // already present.
            ArrayList arrayList = new ArrayList();

            if (oldAddressList != null)
            {
                arrayList = new ArrayList(oldAddressList);
            }

            arrayList.Add(newAddress);

            return (string[])arrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// Removes  iButton Address from Addresses Array.
        /// </summary>
        /// <param name="newAddress">Old iButton Address.</param>
        /// <param name="oldAddressList">Original iButton Address Array.</param>
        /// <returns>The new iButton Address Array.</returns>
        public string[] RemoveAddressFromArray(string newAddress, string[] oldAddressList)
        {
            ArrayList arrayList = new ArrayList(oldAddressList);
            // String equality is used, so any equal string removes the first copy of that address.
            arrayList.Remove(newAddress);

            return (string[])arrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// Adds a DS9108 Array with the three DS9107, DS9108 and DS1921 iButton serial numbers.
        /// </summary>
        /// <param name="newDS9108">New DS9108 array to add.</param>
        /// <param name="oldDS9108List">Original DS9108 array list.</param>
        /// <returns>The new DS9108 array list.</returns>
        public string[][] AddDS9108ToArray(string[] newDS9108, string[][] oldDS9108List)
        {
            // Each row is expected to hold three serials, read elsewhere as slots 0, 1 and 2.
            ArrayList arrayList = new ArrayList();

            if (oldDS9108List != null)
            {
                arrayList = new ArrayList(oldDS9108List);
            }

            arrayList.Add(newDS9108);

            return (string[][])arrayList.ToArray(typeof(string[]));
        }

        /// <summary>
        /// Remove a DS9108 Array with the correspondent DS9107, DS9108 and DS1921 iButton serial numbers.
        /// </summary>
        /// <param name="DS9108ToRemove">DS9108 array to remove.</param>
        /// <param name="oldDS9108List">Original DS9108 array list.</param>
        /// <returns>The new DS9108 array list.</returns>
        public string[][] RemoveDS9108FromArray(string[] DS9108ToRemove, string[][] oldDS9108List)
        {
            ArrayList arrayList = new ArrayList(oldDS9108List);
            // Rows are arrays, which compare by reference. A row with the same contents but a
            // different array object is not removed.
            arrayList.Remove(DS9108ToRemove);

            return (string[][])arrayList.ToArray(typeof(string[]));
        }

        /// <summary>
        /// Updates a DS9108 Array with the correspondent DS9107, DS9108 and DS1921 iButton serial numbers.
        /// </summary>
        /// <param name="oldDS9108">Old DS9108 array to remove.</param>
        /// <param name="newDS9108">New DS9108 array to add.</param>
        /// <param name="DS9108List">Original DS9108 array list.</param>
        /// <returns>The new DS9108 array list.</returns>
        public string[][] UpdateDS9108Array(string[] oldDS9108, string[] newDS9108, string[][] DS9108List)
        {
            // Remove then add, so the new row ends up last. Because removal is by reference,
            // oldDS9108 must be the very array stored in the list.
            string[][] temp = RemoveDS9108FromArray(oldDS9108, DS9108List);
            DS9108List = temp;
            temp = AddDS9108ToArray(newDS9108, DS9108List);

            return DS9108List = temp;
        }

        /// <summary>
        /// Find the correspondent DS9108 in the DS9108 Array.
        /// </summary>
        /// <param name="iButtonAddress">The serial address of the DS9107, DS9108 or DS1921.</param>
        /// <param name="DS9108Array">The original DS9108 Array.</param>
        /// <returns>The array position of the found DS9108.</returns>
        public int FindDS9108(string iButtonAddress, string[][] DS9108Array)
        {
            if (DS9108Array != null)
            {
                // Each row is checked in slot order 0, 1, 2, and the first row holding the serial
                // is returned. Example: [[A,B,C],[D,E,F]] with F returns 1.
                for (int pos = 0; pos < DS9108Array.Length; pos++)
                {
                    if (DS9108Array[pos][0] == iButtonAddress)
                    {
                        return pos;
                    }
                    else if (DS9108Array[pos][1] == iButtonAddress)
                    {
                        return pos;
                    }
                    else if (DS9108Array[pos][2] == iButtonAddress)
                    {
                        return pos;
                    }

                }
            }
            // Returned for a null array or when no row holds the serial; callers treat -1 as "not
            // an assembly member".
            return -1;
        }


        private void refreshDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item shares the refresh logic of the toolbar button.
            refreshToolStripButtonHandler();
        }

        #endregion
    }
}
