/*
 * Closes the open mission file and its windows, closes one window tied to a DS9108Array row, and
 * decides whether a device serial number is accepted under the current licence state.
 * closeFileToolStripMenuItemHandler gathers 48-character keys from two tree branches, closes the
 * matching download windows and the setup window, then clears the file branch and drops every
 * thermochron and address tied to DS9108Array. closeDS9108WindowsMethod removes one window's menu
 * entry, tree node and the three thermochrons of its DS9108Array row, then resets toolbar flags
 * from the first remaining Window menu entry. ValidateDemoSN returns either its input serial or
 * eight zero bytes. ThermochronArray, AddressArray, DS9108Array and concreteProjectChangesOccured
 * are shared by these paths.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using System.Security.Authentication;

using USBEclo;
using USBEclo.OWEcloAPI;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using LicenceProtector;
using ConcreteMaturity;
using ThermalMapping;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : DotNetMagicForm
	{

		#region MsgBoxThread
		/// <summary>
		/// Takes no arguments and returns nothing, so its inputs come from msgBoxText, msgButtons
		/// and msgBoxIcons and its answer goes to msgBoxDialogResult; callers must set those fields
		/// first and read the result only after this returns.
		/// </summary>
		void ThreadedMsgBox() 
		{
			msgBoxDialogResult = MessageBox.Show(msgBoxText, "Norvane ExpressThermo", msgButtons, msgBoxIcons);
		}
		#endregion

		/// <summary>
		/// Returns false, leaving the file open, when the user keeps unsaved concrete changes or
		/// any window refuses to hide; returns true only after the file branch, dataset, path and
		/// all device arrays have been reset.
		/// </summary>
		private bool closeFileToolStripMenuItemHandler(object sender, System.EventArgs e)
        {
		    DialogResult res;
			// The prompt's default button is No, so pressing Enter keeps the file open; the flag
			// is cleared only once the user agrees to lose the changes.
			if (concreteProjectChangesOccured) {
				res = MessageBox.Show(ExpressThermo2007Pro.Resources.Strings.msgExitWithoutSavingConcreteProjectChanges, "Norvane ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);	
				if (res == DialogResult.No) {
					return (false);
				}
				concreteProjectChangesOccured=false;
			}

	        string[] fileUniqueSerialNumber;
            int counter;
            DownloadForm downloadFormControl;
            SetupForm setupFormControl;
            int filesCounter ;
            Content tempContent;
            Node rootNode;
			Node iButtonsNode;
			// Room for 100 keys; filesCounter is the next free slot and shared by both branches,
			// and slots that are never filled stay null.
			fileUniqueSerialNumber = new string[100];
			filesCounter = 0;

			// The tree control lives inside a docking content found by its unique name and must be
			// cast back from Control.
			Content treeListContent = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
			TreeControl treelist = (TreeControl)treeListContent.Control;
			rootNode = treelist.GetNodeFromKey(missionFileNode);
			iButtonsNode = treelist.GetNodeFromKey(iButtonNode);
			if(rootNode != null)
			{
				// Only children whose key is exactly 48 characters are collected; keys of any
				// other length are skipped.
				foreach(Node nde in rootNode.Nodes)
					if(nde.Key.ToString().Length == 48)
						fileUniqueSerialNumber[filesCounter++] = nde.Key.ToString();
			}
			// Keys from the device branch are appended after the file keys in the same array.
			if(iButtonsNode != null)
			{
				foreach(Node nde in iButtonsNode.Nodes)
					if(nde.Key.ToString().Length == 48)
						fileUniqueSerialNumber[filesCounter++] = nde.Key.ToString();
			}
	           
            // Walks all 100 slots, not just filesCounter of them; for a null slot, C# string
            // concatenation treats null as empty, so the lookup name is just downloadForm.
            for(counter = 0; counter < fileUniqueSerialNumber.Length; counter++)
            {
                tempContent = _dockingManager.Contents.FindUniqueName(fileUniqueSerialNumber[counter] + downloadForm);
                if(tempContent != null)
                {
                    downloadFormControl = (DownloadForm)tempContent.Control;
                    // The hiding handler gets a veto: true lets the window close, false aborts the
                    // whole close at once, so windows closed on earlier passes stay closed while
                    // the tree and data are left untouched.
                    if(dockingManagerContentHidingHandler(tempContent, null))
                        downloadFormControl.Close();
                    else
                        return false;
                }

                // The setup window lookup sits inside the loop, so it is tried on every pass, and
                // a refusal to hide it also aborts the close.
                tempContent = _dockingManager.Contents.FindUniqueName(setupForm);
                if (tempContent != null)
                {
                    setupFormControl = (SetupForm)tempContent.Control;
                    if (dockingManagerContentHidingHandler(tempContent, null))
                        setupFormControl.Close();
                    else
                        return false;
                }
            }
            // The file branch is emptied only after every window has been closed; the device
            // branch keeps its nodes.
            Node nodeFile = treelist.GetNodeFromKey(missionFileNode);
            nodeFile.Nodes.Clear();
			this.closeFileToolStripMenuItem.Enabled = false;
            this.Text = "Norvane ExpressThermo";
            // A fresh empty dataset replaces the concrete project, and the file path is cleared so
            // later code sees no file loaded.
            this._concreteDataSet = new ConcreteMaturityDataSet();
            this._FileToReadPath = "";

            // Each DS9108Array row holds three serials. For each one, the "File"-suffixed
            // thermochron is looked up first and the bare serial second; for serial X that means
            // "XFile", then "X". Slots with neither are skipped.
            for (int ds9108Counter = 0; ds9108Counter < DS9108Array.Length; ds9108Counter++)
            {
                for (int slot = 0; slot < 3; slot++)
                {
                    iButtonDS1921 thermochron = FindThermochron(DS9108Array[ds9108Counter][slot] + "File", ThermochronArray);
                    if (thermochron == null)
                        thermochron = FindThermochron(DS9108Array[ds9108Counter][slot], ThermochronArray);
                    if (thermochron == null)
                        continue;
                    // The address removed is the thermochron's own SerialNumberAsString, not the
                    // lookup key, so the two arrays are pruned by different strings.
                    ThermochronArray = RemoveThermochronFromArray(thermochron, ThermochronArray);
                    AddressArray = RemoveAddressFromArray(thermochron.SerialNumberAsString, AddressArray);
                }
            }
            // The rows are emptied only after the loop has finished reading them; the backing
            // field is set directly here, not through the DS9108Array property used above.
            this._DS9108Array = new string[0][];
            return true;
		}
        /// <summary>
        /// Only shows a fixed information message owned by the main form; no import takes place.
        /// </summary>
        private void importDataFromPDAToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
			MessageBox.Show(this, "Feature schedule for 2Q2008.\nPlease contact Norvane for availability.", "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
        }

        /// <summary>
        /// Returns originalSN when the licence state accepts this device, and a new eight-byte zero
        /// array in every other case, including errors and exceptions. Along the way it may show
        /// messages, request application exit, or append the serial to the stored tag list "M1001".
        /// </summary>
        private byte[] ValidateDemoSN(byte[] originalSN)
        {
            LicProtector251Class mclsProtector;
            int remainingDays = 0;
            mclsProtector = new LicProtector251Class();
            // The serial is compared as a 16-character string: against a literal of sixteen zeros,
            // by its first two characters, and by substring search in the stored tag.
            String macString = OWEclo.AddressToString(originalSN);
            String newTagToCheck = "";
            // This check and the prefix check below return before the try block, so the finally
            // that calls Quit does not run for them.
            if (macString == "0000000000000000")
            {
                return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            }
            // Only serials whose string starts with "21" or "41" go on to the licence checks; all
            // others get the zero result.
            if (!macString.Substring(0, 2).Equals("21") && !macString.Substring(0, 2).Equals("41"))
            {
                return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
            }

            try
            {
                // Picks the licence library's message language from the UI culture's two-letter
                // code: "pt" and "es" get their own codes, and every other culture gets the
                // default.
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "pt":
                        mclsProtector.SetLanguage(50000);
                        break;
                    case "es":
                        mclsProtector.SetLanguage(90000);
                        break;
                    default:
                        mclsProtector.SetLanguage(20000);
                        break;
                }

                // Both detection flags must be set before Prepare so that SysdateChanged and
                // LicenceTampered can be read below.
                mclsProtector.CheckSysdateChanged = true;
                mclsProtector.CheckLicChanged = true;
                LPStatus251 lpStatus1;
                lpStatus1 = mclsProtector.Prepare(this.LicencePath, "YOUR-LICENCE-KEY");

                // These two Prepare failures show the library's text and then fall through to the
                // zero result at the end.
                if (lpStatus1.Equals(LicenceProtector.LPStatus251.LP_ERR_LICENCE_INVALID))
                {
                    MessageBox.Show(this, mclsProtector.GetErrorMessage(lpStatus1), "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (lpStatus1 == LicenceProtector.LPStatus251.LP_ERR_LICENCE_FOLDER_INEXISTANT)
                {
                    MessageBox.Show(this, mclsProtector.GetErrorMessage(lpStatus1), "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // Only LP_NOERROR goes on to validation; any other Prepare status shows the
                    // library message in the final else.
                    if (lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                    {
                        // Application.Exit returns to its caller, so after either exit request the
                        // method keeps running through the validation below.
                        if (mclsProtector.SysdateChanged)
                        {
                            System.Windows.Forms.Application.Exit();
                        }

                        if (mclsProtector.LicenceTampered)
                        {
                            System.Windows.Forms.Application.Exit();
                        }

                        mclsProtector.ValidatesYes("M1000");
                        // A non-error status skips this block and goes straight to the
                        // remaining-days check; each error status has its own branch.
                        lpStatus1 = mclsProtector.Validate("E1001", "EThermo", false);
                        if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                        {
                            // With expired days, the serial can still be accepted through the
                            // semicolon-separated list in tag "M1001". With 16-character serials,
                            // an empty tag takes the first serial (16 chars), then becomes 33,
                            // then 50; at 50, which is still at most 51, a third serial makes 67,
                            // and a fourth is refused. Starting from "PROFESSIONAL", the first
                            // serial is appended with no separator (28 chars).
                            if (lpStatus1.Equals(LicenceProtector.LPStatus251.LP_ERR_LICS_EXPIRED_DAYS))
                            {
                                newTagToCheck = mclsProtector.GetTagValue("M1001");
                                // Contains matches anywhere in the stored string, so a serial
                                // already in the list is accepted without writing anything.
                                if (newTagToCheck.Contains(macString))
                                {
                                    return originalSN;
                                }
                                else if (newTagToCheck == "PROFESSIONAL")
                                {
                                    newTagToCheck += macString;
                                    lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                    // If the tag cannot be saved, the user is told, exit is
                                    // requested and the zero result is returned, so an unrecorded
                                    // serial is never accepted.
                                    if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                    {
                                        MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        System.Windows.Forms.Application.Exit();
                                        return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                    }
                                    return originalSN;
                                }
                                else if (newTagToCheck == "")
                                {
                                    newTagToCheck += macString;
                                    lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                    if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                    {
                                        MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        System.Windows.Forms.Application.Exit();
                                        return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                    }
                                    return originalSN;
                                }
                                else if (newTagToCheck.Length <= 51)
                                {
                                    newTagToCheck = newTagToCheck + ";" + macString;
                                    lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                    if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                    {
                                        MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        System.Windows.Forms.Application.Exit();
                                        return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                    }
                                    return originalSN;
                                }
                                else
                                {
                                    // Semicolons become spaces so the message lists the stored
                                    // serials, and the serial is refused.
                                    MessageBox.Show(this, Resources.Strings.msgDemoVersionLockedSN + (newTagToCheck.Replace(";", " ")) + ".", "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                }
                            }
                            else if (lpStatus1.Equals(LicenceProtector.LPStatus251.LP_ERR_NEED_ACTIVATION) || lpStatus1.Equals(LicenceProtector.LPStatus251.LP_ERR_ACTIVATION_EXPIRED))
                            {
                                MessageBox.Show(this, Resources.Strings.msgActivationLicenceExpired, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                System.Windows.Forms.Application.Exit();
                            }
                            else if (lpStatus1.Equals(LicenceProtector.LPStatus251.LP_ERR_LICS_EXPIRED_LICENCES))                           
                            {
                                int remainingActivations;
                                // The same zero result is returned either way; a count of exactly
                                // 0 only changes which message is shown.
                                remainingActivations = mclsProtector.RemainingLicences("E1001");
                                if(remainingActivations==0)
                                {                             
                                    MessageBox.Show(this, Resources.Strings.msgActivationLicenceMovingOrLocked, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }; ;
                                }
                                MessageBox.Show(this, mclsProtector.GetErrorMessage(lpStatus1), "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }; ;
                            }
                            else
                            {
                                MessageBox.Show(this, mclsProtector.GetErrorMessage(lpStatus1), "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 }; ;
                            }
                        }

                        // Reached after a clean validation or from the activation branch above. A
                        // positive day count runs the same tag-list rules as the expired case,
                        // with a different locked message. Exactly -1 accepts the serial without
                        // touching the tag. Zero or any other negative value falls through to the
                        // zero result.
                        remainingDays = mclsProtector.RemainingDays("E1001");
                        if (remainingDays > 0)
                        {
                            // Same capacity as above: three 16-character serials fit (16, 33, 50
                            // characters) before the 51-character limit refuses a fourth.
                            newTagToCheck = mclsProtector.GetTagValue("M1001");
                            if (newTagToCheck.Contains(macString))
                            {
                                return originalSN;
                            }
                            else if (newTagToCheck == "PROFESSIONAL")
                            {
                                newTagToCheck += macString;
                                lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                {
                                    MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    System.Windows.Forms.Application.Exit();
                                    return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                }
                                return originalSN;
                            }
                            else if (newTagToCheck == "")
                            {
                                newTagToCheck += macString;
                                lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                {
                                    MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    System.Windows.Forms.Application.Exit();
                                    return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                }
                                return originalSN;
                            }
                            else if (newTagToCheck.Length <= 51)
                            {
                                newTagToCheck = newTagToCheck + ";" + macString;
                                lpStatus1 = mclsProtector.SetVal("M1001", "TAG", newTagToCheck);
                                if (!lpStatus1.Equals(LicenceProtector.LPStatus251.LP_NOERROR))
                                {
                                    MessageBox.Show(this, Resources.Strings.msgErrorSavingSettings, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    System.Windows.Forms.Application.Exit();
                                    return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                                }
                                return originalSN;
                            }
                            else
                            {
                                // The list is full, so the stored serials are shown with spaces in
                                // place of semicolons, and this serial is refused.
                                MessageBox.Show(this, Resources.Strings.msgUnregisteredVersionLockedSN + (newTagToCheck.Replace(";", " ")) + ".", "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
                            }
                        }
                        else if (remainingDays == -1)
                        {
                            return originalSN;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, mclsProtector.GetErrorMessage(lpStatus1), "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try, including from the licence library, is
                // shown by its message, and the zero result follows.
                MessageBox.Show(this, ex.Message, "Norvane ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on every return from inside the try block, so the licence object is
                // released whichever branch answered.
                mclsProtector.Quit();
            }
            // Common fallback for every path that did not return earlier, such as Prepare errors,
            // non-positive day counts other than -1, and caught exceptions.
            return new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        }

        /// <summary>
        /// With a content, closes that download window. With null, works from ds9108SerialNumber in
        /// the file tree only. Either way it removes the matching Window menu entry, tree node and
        /// DS9108Array row with its three thermochrons. Returns without changing anything if the
        /// user declines a prompt.
        /// </summary>
        private void closeDS9108WindowsMethod(Content content, String ds9108SerialNumber)
        {
            ToolStripMenuItem windowActiveItem = null;
            if (content != null)
            {
                DownloadForm downloadForm;
                downloadForm = (DownloadForm)content.Control;
                // Both prompts default to No, and answering No to either one leaves the window
                // open.
                if (downloadForm.ChangesOccurred)
                {
                    DialogResult saveResult = MessageBox.Show(ExpressThermo2007Pro.Resources.Strings.msgExitWithoutSavingTTTemplate, "Norvane ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (saveResult == DialogResult.No)
                        return;
                }
                if (concreteProjectChangesOccured) {
                    DialogResult saveResult = MessageBox.Show(ExpressThermo2007Pro.Resources.Strings.msgExitWithoutSavingConcreteProjectChanges, "Norvane ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);	
					if (saveResult == DialogResult.No) {
						return;
					}
				}

                ToolStripMenuItem windowItemToRemove;
                windowItemToRemove = null;

                // Menu tags hold the content's unique name minus its last 12 characters, so a
                // 60-character name matches a 48-character tag; the setup window's entry is
                // skipped by its title.
                foreach (ToolStripMenuItem windowItem in this.windowToolStripMenuItem.DropDownItems)
                {
                    if (windowItem.Tag.ToString() == content.UniqueName.Substring(0, content.UniqueName.Length - 12) && windowItem.Text != ExpressThermo2007Pro.Resources.Strings.setupFormTitle)
                    {
                        windowItemToRemove = windowItem;
                        break;
                    }
                }
                windowToolStripMenuItem.DropDownItems.Remove(windowItemToRemove);

                Content treeListContent = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
                TreeControl treelist = (TreeControl)treeListContent.Control;
                Node treeNode = null;
				// Only 60-character names can belong to the file branch, and the form's Tag
				// decides which branch: "File" picks the mission file branch, anything else the
				// device branch; shorter names always use the device branch.
				if(content.UniqueName.Length==60)
                {
					if(downloadForm.Tag.ToString().Equals("File")) {
						treeNode = treelist.GetNodeFromKey(missionFileNode);
					}
					else {
						treeNode = treelist.GetNodeFromKey(iButtonNode);
					}
				}
                else
                {
					treeNode = treelist.GetNodeFromKey(iButtonNode);
				}

				Node nodeToRemove = null;
                // Names of length 60, and any other name longer than 28, match the node key
                // against the whole name minus 12 characters; shorter names match the node key
                // against the name's first 16 characters. Only the first match is taken.
                foreach (Node nde in treeNode.Nodes)
                {
                    if(content.UniqueName.Length==60)
                    {
						if((string)nde.Key != content.UniqueName.Substring(0, content.UniqueName.Length - 12))
							continue;
						nodeToRemove = nde;
						break;
					}
					if(content.UniqueName.Length > 28)
					{
						if((string)nde.Key != content.UniqueName.Substring(0, content.UniqueName.Length - 12))
							continue;
						nodeToRemove = nde;
						break;
					}
                    if ((string)nde.Key == content.UniqueName.Substring(0, 16))
                    {
                        nodeToRemove = nde;
                        break;
                    }
                }

                if (nodeToRemove != null)
                {
                    int ds9108Index;
                    // The node key's first 16 characters are the row serial searched in
                    // DS9108Array; -1 means there is no row, and then only the tree node is
                    // removed.
                    ds9108Index = FindDS9108(((string)nodeToRemove.Key).Substring(0, 16), DS9108Array);
                    if (ds9108Index > -1)
                    {
                        iButtonDS1921 dummy = null;
                        // Windows tagged "File" own thermochrons and addresses keyed serial plus
                        // "File", while device windows use the bare serials, so all three slots
                        // are removed with the matching form of key before the row itself is
                        // dropped.
                        if(downloadForm.Tag.ToString().Equals("File")) {
			                dummy = FindThermochron(DS9108Array[ds9108Index][0] + "File", ThermochronArray);
			                ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
			                AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][0] + "File", AddressArray);
			                dummy = FindThermochron(DS9108Array[ds9108Index][1] + "File", ThermochronArray);
			                ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
			                AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][1] + "File", AddressArray);
			                dummy = FindThermochron(DS9108Array[ds9108Index][2] + "File", ThermochronArray);
			                ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
			                AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][2] + "File", AddressArray);
						}
						else {
                            dummy = FindThermochron(DS9108Array[ds9108Index][0], ThermochronArray);
                            ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                            AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][0], AddressArray);
                            dummy = FindThermochron(DS9108Array[ds9108Index][1], ThermochronArray);
                            ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                            AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][1], AddressArray);
                            dummy = FindThermochron(DS9108Array[ds9108Index][2], ThermochronArray);
                            ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                            AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][2], AddressArray);
						}
                        DS9108Array = RemoveDS9108FromArray(DS9108Array[ds9108Index], DS9108Array);
                    }
                    treeNode.Nodes.Remove(nodeToRemove);
                }
                windowActiveItem = null;
                // With no windows left, the Window menu and the save, refresh, export and print
                // actions are turned off, the status texts are cleared, and the concrete change
                // flag is reset.
                if (windowToolStripMenuItem.DropDownItems.Count == 0)
                {
                    windowToolStripMenuItem.Enabled = false;
                    SaveButton = false;
                    SaveMenuItem = false;
                    RefreshWindowButton = false;
                    RefreshWindowMenuItem = false;
                    ExportButton = false;
                    PrintButton = false;
                    StatusMsg.Text = "";
                    Local_GMTTimeLabel.Text = "";
                    concreteProjectChangesOccured=false;
                }
                else
                {
                    // The first remaining menu entry becomes the active window, and the toolbar is
                    // fitted to it: the setup window disables the data actions, and a tag longer
                    // than 16 characters, such as a 48-character file key, disables only refresh.
                    foreach (ToolStripMenuItem windowItem in this.windowToolStripMenuItem.DropDownItems)
                    {
                        windowActiveItem = windowItem;
                        break;
                    }

                    if (windowActiveItem.Text == ExpressThermo2007Pro.Resources.Strings.setupFormTitle)
                    {
                        SaveButton = false;
                        SaveMenuItem = false;
                        RefreshWindowButton = false;
                        RefreshWindowMenuItem = false;
                        ExportButton = false;
                        PrintButton = false;
                        StatusMsg.Text = "";
                    }
                    else if (windowActiveItem.Tag.ToString().Length > 16)
                    {
                        RefreshWindowButton = false;
                        RefreshWindowMenuItem = false;
                    }
                }
                // The form is closed and its content removed only after the menu, tree and arrays
                // have been updated.
                downloadForm.Close();
                _dockingManager.Contents.Remove(content);
            }
            else
            {
				// With no content, only the concrete changes prompt is asked, and every lookup
				// compares the first 16 characters of tags and keys with ds9108SerialNumber.
				if (concreteProjectChangesOccured) {
					DialogResult saveResult = MessageBox.Show(ExpressThermo2007Pro.Resources.Strings.msgExitWithoutSavingConcreteProjectChanges, "Norvane ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);	
					if (saveResult == DialogResult.No) {
						return;
					}
				}
                ToolStripMenuItem windowItemToRemove;
                windowItemToRemove = null;
                foreach (ToolStripMenuItem windowItem in this.windowToolStripMenuItem.DropDownItems)
                {
                    if (windowItem.Tag.ToString().Substring(0, 16) == ds9108SerialNumber && windowItem.Text != ExpressThermo2007Pro.Resources.Strings.setupFormTitle)
                    {
                        windowItemToRemove = windowItem;
                        break;
                    }
                }

                windowToolStripMenuItem.DropDownItems.Remove(windowItemToRemove);

                Content treeListContent = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
                TreeControl treelist = (TreeControl)treeListContent.Control;
                Node treeNode = null;
                // This mode searches only the mission file branch, so only "File"-suffixed
                // thermochrons and addresses are removed below.
                treeNode = treelist.GetNodeFromKey(missionFileNode);

                Node nodeToRemove = null;
                foreach (Node nde in treeNode.Nodes)
                {
                    if (((string)nde.Key).Substring(0, 16) == ds9108SerialNumber)
                    {
                        nodeToRemove = nde;
                        break;
                    }
                }

                if (nodeToRemove != null)
                {
                    int ds9108Index;
                    ds9108Index = FindDS9108(ds9108SerialNumber, DS9108Array);
                    if (ds9108Index > -1)
                    {
                        iButtonDS1921 dummy = FindThermochron(DS9108Array[ds9108Index][0] + "File", ThermochronArray);
                        ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                        AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][0] + "File", AddressArray);
                        dummy = FindThermochron(DS9108Array[ds9108Index][1] + "File", ThermochronArray);
                        ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                        AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][1] + "File", AddressArray);
                        dummy = FindThermochron(DS9108Array[ds9108Index][2] + "File", ThermochronArray);
                        ThermochronArray = RemoveThermochronFromArray(dummy, ThermochronArray);
                        AddressArray = RemoveAddressFromArray(DS9108Array[ds9108Index][2] + "File", AddressArray);
                        DS9108Array = RemoveDS9108FromArray(DS9108Array[ds9108Index], DS9108Array);
                    }

                    treeNode.Nodes.Remove(nodeToRemove);
                }
                windowActiveItem = null;
                if (windowToolStripMenuItem.DropDownItems.Count == 0)
                {
                    windowToolStripMenuItem.Enabled = false;
                    SaveButton = false;
                    SaveMenuItem = false;
                    RefreshWindowButton = false;
                    RefreshWindowMenuItem = false;
                    ExportButton = false;
                    PrintButton = false;
                    StatusMsg.Text = "";
                    Local_GMTTimeLabel.Text = "";
					concreteProjectChangesOccured=false;
                }
                else
                {
                    foreach (ToolStripMenuItem windowItem in this.windowToolStripMenuItem.DropDownItems)
                    {
                        windowActiveItem = windowItem;
                        break;
                    }

                    if (windowActiveItem.Text == ExpressThermo2007Pro.Resources.Strings.setupFormTitle)
                    {
                        SaveButton = false;
                        SaveMenuItem = false;
                        RefreshWindowButton = false;
                        RefreshWindowMenuItem = false;
                        ExportButton = false;
                        PrintButton = false;
                        StatusMsg.Text = "";
                    }
                    else if (windowActiveItem.Tag.ToString().Length > 16)
                    {
                        RefreshWindowButton = false;
                        RefreshWindowMenuItem = false;
                    }
                }               
            }
            // Every entry is unchecked, then the active one, if any, is checked, so at most one
            // entry shows as current.
            foreach (ToolStripMenuItem windowItem in this.windowToolStripMenuItem.DropDownItems)
            {
                windowItem.Checked = false;
            }
            if (windowActiveItem != null)
            {
                windowActiveItem.Checked = true;
            }
            // Called on every path that gets past the prompts, once the menu and toolbar state is
            // settled.
            updateAnalyseIntervalActiveMsg();
        }


        private void exportTMapFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally with the main form as owner, so the handler blocks until the export
            // dialog closes.
            ExportForm thermalMappingSave = new ExportForm();
            thermalMappingSave.ShowDialog(this);
        }

		private bool IsDemo()
		{
			// The day count filled in by the ref overload is discarded; callers get only the yes
			// or no answer.
			int remainingDays = 0;
			return IsDemo(ref remainingDays);
		}
	}
}
