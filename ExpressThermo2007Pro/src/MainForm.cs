/*
 * Runs the application's main window, a docking host whose left-hand tree lists connected devices
 * under one root and opened mission files under another. Each opened item appears in a docked
 * window whose unique name is built from the item's tree key plus a suffix. When the window is
 * first shown it checks the licence, enables the licensed module menus, then either opens a file
 * named on the command line or starts a thread that probes for a 1-Wire adapter and reads the
 * attached devices. Closing a docked window goes through the docking manager's hiding handler,
 * which may ask about unsaved changes. That handler drops the item from the Window menu, the tree
 * and the shared device arrays, then checks the first remaining Window menu entry. The checked
 * Window entry is shared state: it decides which toolbar commands stay enabled and whether the
 * analyse-interval status message shows.
 */
#region USING

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro.Properties;
using LicenceProtector;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;

#endregion USING

namespace ExpressThermo2007Pro
{
   public partial class MainForm : DotNetMagicForm
   {
       /// <summary>
       /// Builds the main window: the designer's menus and toolbar, the docking manager with the
       /// device tree docked at the left (its two branches: connected loggers and mission files),
       /// and the settings that other code only writes.
       /// </summary>
       /// <param name="args">The command line: a mission or concrete-project file to open.</param>
       public MainForm(string[] args)
       {
           InitializeComponent();
           // The compiled help file is looked up in the folder the executable was started from.
           helpProvider1.HelpNamespace = Application.StartupPath + "\\expressthermo2007.chm";
           // The raw arguments are kept until MainForm_Shown, where they are joined back into one
           // path and acted on.
           ArgPathOfFile = args;

           // Hooking ContentHiding routes every docked window that is closed through
           // dockingManagerContentHidingHandler, which can cancel the close.
           _dockingManager = new DockingManager(this);
           _dockingManager.ContentHiding += dockingManagerContentHidingHandler;
           iButtonListTreeControl = new Crownwood.DotNetMagic.Controls.TreeControl();
           // The two root nodes carry the keys iButtonNode and missionFileNode. Every later lookup
           // finds them by key, and the handlers below treat a node as a device or a file by which
           // of these keys its parent has.
           iButtonListTreeControl.Nodes.Add(new Crownwood.DotNetMagic.Controls.Node(Resources.Strings.stringiButtonList) { Key = iButtonNode });
           iButtonListTreeControl.Nodes.Add(new Crownwood.DotNetMagic.Controls.Node(Resources.Strings.stringMissionFile) { Key = missionFileNode });
           iButtonListTreeControl.AfterSelect += iButtonListTreeControl_AfterSelect;
           iButtonListTreeControl.ShowContextMenuNode += iButtonListTreeControl1_ShowContextMenuNode;
           // Double-click on any node goes to openForms with the tree control as sender.
           iButtonListTreeControl.DoubleClick += (sender, e) => openForms(sender);
           Content treeContent = new Content(_dockingManager, iButtonListTreeControl);
           treeContent.UniqueName = iButtonTreeList;
           treeContent.Title = Resources.Strings.stringiButtonList;
           // With no close button the user cannot hide the tree, so its own content never reaches
           // the hiding handler that way.
           treeContent.CloseButton = false;
           _dockingManager.AddContentWithState(treeContent, State.DockLeft);

           // Saved options are read once here; the axis option is mirrored into its menu check
           // mark.
           flattenDateTimeAxisToolStripMenuItem.Checked = Settings.Default.FlattenDateTimeAxis;
           ReportTemplateFileName = Settings.Default.OptionsReportTemplFile;
       }

       /// <summary>
       /// Returns false when the user refuses to close, setting e.Cancel when e is given, and true
       /// otherwise. That includes contents whose Tag matches none of the three form kinds; such
       /// contents are left untouched. The branch is chosen by comparing content.Tag with
       /// downloadForm, setupForm and graphForm.
       /// </summary>
       public bool dockingManagerContentHidingHandler(Crownwood.DotNetMagic.Docking.Content content, System.ComponentModel.CancelEventArgs e)
       {
           if (content.Tag.Equals(downloadForm))
           {
               DownloadForm form = (DownloadForm)content.Control;

               if (form.ChangesOccurred==true)
               {
                   // With a null e the question about downloaded-data changes is skipped and the
                   // close goes on. The concrete-project question below is asked either way.
                   if (e != null)
                   {
                       // Button2 is the default, so pressing Enter answers No and keeps the window
                       // open.
                       DialogResult result = MessageBox.Show(Resources.Strings.msgExitWithoutSavingTTTemplate, "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                       if (result == DialogResult.No)
                       {
                           e.Cancel = true;
                           return false;
                       }
                   }

               }

               // Only a No answer stops the close; Yes drops the unsaved concrete-project changes
               // and goes on to the cleanup below.
               if (this.concreteProjectChangesOccured ==true)
               {
                   DialogResult result= MessageBox.Show(Resources.Strings.msgExitWithoutSavingConcreteProjectChanges, "Contoso ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if(result == DialogResult.No)
                    {
                        if (e != null)
                            e.Cancel = true;
                        return false;
                    }
               }


               ToolStripMenuItem itemToRemove = null;
               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   // Window menu items are tagged with the item key. Cutting the last 12
                   // characters from content.UniqueName recovers that key. The setup window's
                   // entry is skipped even when its Tag matches.
                   if (item.Tag.ToString() == content.UniqueName.Substring(0, content.UniqueName.Length - 12)
                       && item.Text != Resources.Strings.setupFormTitle)
                   {
                       itemToRemove = item;
                       break;
                   }

               }

               windowToolStripMenuItem.DropDownItems.Remove(itemToRemove);

               // The tree is fetched back through the docking manager by its unique name, not
               // through the field, before the root to search is picked.
               Content treeList = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
               Crownwood.DotNetMagic.Controls.TreeControl iButtonListView = (Crownwood.DotNetMagic.Controls.TreeControl)treeList.Control;

               Crownwood.DotNetMagic.Controls.Node iButtonNodeToSearch = null;

               // The root is chosen by the length of the unique name. At exactly 60 characters the
               // form's Tag decides: "File" means mission files, anything else means devices.
               // Longer than 28 characters means mission files, and anything shorter means
               // devices. For example, a 40-character name searches mission files and a
               // 20-character one searches devices.
               if (content.UniqueName.Length == 60)
               {
                   if (form.Tag.ToString().Equals("File"))
                   {
                       iButtonNodeToSearch = iButtonListView.GetNodeFromKey(missionFileNode);
                   }
                   else
                   {
                       iButtonNodeToSearch = iButtonListView.GetNodeFromKey(iButtonNode);
                   }
               }
               else if (content.UniqueName.Length > 28)
               {
                   iButtonNodeToSearch = iButtonListView.GetNodeFromKey(missionFileNode);
               }
               else
               {
                   iButtonNodeToSearch = iButtonListView.GetNodeFromKey(iButtonNode);
               }

               Crownwood.DotNetMagic.Controls.Node iButtonNodeRemove = null;

               // Child matching follows the same length rule. The two longer cases compare the
               // whole key, that is, the name minus its last 12 characters. The short case
               // compares only the first 16 characters of the name. A match under the middle rule
               // also clears _FileToReadPath.
               foreach (Crownwood.DotNetMagic.Controls.Node iButtonNodeTmp in iButtonNodeToSearch.Nodes)
               {
                   if (content.UniqueName.Length == 60)
                   {
                       if (iButtonNodeTmp.Key.ToString() == content.UniqueName.Substring(0, content.UniqueName.Length - 12))
                       {
                           iButtonNodeRemove = iButtonNodeTmp;
                           break;
                       }
                   }
                   else if (content.UniqueName.Length > 28)
                   {
                       if (iButtonNodeTmp.Key.ToString() == content.UniqueName.Substring(0, content.UniqueName.Length - 12))
                       {
                           iButtonNodeRemove = iButtonNodeTmp;
                           _FileToReadPath = "";
                           break;
                       }
                   }
                   else
                   {
                       if (iButtonNodeTmp.Key.ToString() == content.UniqueName.Substring(0, 16))
                       {
                           iButtonNodeRemove = iButtonNodeTmp;
                           break;
                       }
                   }
               }

               if (iButtonNodeRemove != null)
               {
                   // When the key's first 16 characters name an entry of DS9108Array, that entry
                   // holds three addresses at indexes 0, 1 and 2. For a device view, each address
                   // is removed from ThermochronArray and AddressArray before the entry itself
                   // leaves DS9108Array and its node leaves the tree. For a file view none of the
                   // arrays or nodes change.
                   int index = FindDS9108(iButtonNodeRemove.Key.ToString().Substring(0, 16), DS9108Array);
                   if (index > -1)
                   {
                       if (!form.Tag.ToString().Equals("File"))
                       {
                           iButtonDS1921 ib = FindThermochron(DS9108Array[index][0], ThermochronArray);
                           ThermochronArray = RemoveThermochronFromArray(ib, ThermochronArray);
                           AddressArray = RemoveAddressFromArray(DS9108Array[index][0], AddressArray);
                           ib = FindThermochron(DS9108Array[index][1], ThermochronArray);
                           ThermochronArray = RemoveThermochronFromArray(ib, ThermochronArray);
                           AddressArray = RemoveAddressFromArray(DS9108Array[index][1], AddressArray);
                           ib = FindThermochron(DS9108Array[index][2], ThermochronArray);
                           ThermochronArray = RemoveThermochronFromArray(ib, ThermochronArray);
                           AddressArray = RemoveAddressFromArray(DS9108Array[index][2], AddressArray);
                           DS9108Array = RemoveDS9108FromArray(DS9108Array[index], DS9108Array);

                           iButtonNodeToSearch.Nodes.Remove(iButtonNodeRemove);
                       }
                   }
                   else
                   {
                       // Otherwise a single device is looked up by key in both device arrays. A
                       // Thermochron hit is removed from its array; failing that, the
                       // ThermoHygrochron lookup result is removed when that array exists. The
                       // tree node is removed in both cases.
                       iButtonDS1921 ib = FindThermochron(content.UniqueName.Substring(0, content.UniqueName.Length - 12), ThermochronArray);
                       iButtonDS1922_3 ib3 = FindThermoHygrochron(content.UniqueName.Substring(0, content.UniqueName.Length - 12), ThermoHygrochronArray);

                       if (ib != null)
                       {
                           ThermochronArray = RemoveThermochronFromArray(ib, ThermochronArray);
                       }
                       else if (ThermoHygrochronArray != null)
                       {
                           ThermoHygrochronArray = RemoveThermoHygrochronFromArray(ib3, ThermoHygrochronArray);
                       }

                       iButtonNodeToSearch.Nodes.Remove(iButtonNodeRemove);
                   }
               }

               ToolStripMenuItem newActiveWindow = null;

               // No windows remain: the Window menu is disabled, the save, refresh, export and
               // print commands are turned off, and the status and time labels are cleared. The
               // concrete-project change flag is also reset, so the next close does not ask about
               // it.
               if (windowToolStripMenuItem.DropDownItems.Count == 0)
               {
                   this.windowToolStripMenuItem.Enabled = false;
                   SaveButton = false;
                   SaveMenuItem = false;
                   RefreshWindowButton = false;
                   RefreshWindowMenuItem = false;
                   ExportButton = false;
                   PrintButton = false;
                   StatusMsg.Text = "";
                   this.Local_GMTTimeLabel.Text = "";
                   this.concreteProjectChangesOccured = false;
               }
               else
               {
                   // The first entry in menu order becomes the one to mark active. That is not
                   // necessarily the window the user used last.
                   foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
                   {
                       newActiveWindow = item;
                       break;
                   }

                   // For the setup window there is nothing to save, refresh, export or print. For
                   // an entry whose Tag is longer than 16 characters only refresh is turned off,
                   // and the other commands keep their state.
                   if (newActiveWindow.Text == Resources.Strings.setupFormTitle)
                   {
                       SaveButton = false;
                       SaveMenuItem = false;
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                       ExportButton = false;
                       PrintButton = false;
                       StatusMsg.Text = "";
                   }
                   else if(newActiveWindow.Tag.ToString().Length > 16)
                   {
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                   }
               }

               // The form is closed and its content removed only after the lookups above, which
               // still read content.UniqueName and form.Tag.
               form.Close();
               _dockingManager.Contents.Remove(content);

               // Every entry is unchecked, then the chosen one is checked, so at most one entry is
               // checked. updateAnalyseIntervalActiveMsg relies on that to find the active window.
               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   item.Checked = false;
               }

               if (newActiveWindow != null)
                   newActiveWindow.Checked = true;

               // The status message is recomputed for whichever window is now checked.
               updateAnalyseIntervalActiveMsg();
           }
           else if (content.Tag.Equals(setupForm))
           {
               // A setup window asks no question and touches neither the tree nor the device
               // arrays. Its Window menu entry is found by title rather than by Tag.
               SetupForm form = (SetupForm)content.Control;
               ToolStripMenuItem itemToRemove = null;
               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   if (item.Text == content.Title)
                   {
                       itemToRemove = item;
                       break;
                   }
               }

               // The remaining steps repeat the download branch: pick the first remaining entry as
               // active, set the commands from it, close, remove and re-check.
               windowToolStripMenuItem.DropDownItems.Remove(itemToRemove);

               ToolStripMenuItem newActiveWindow = null;

               if (windowToolStripMenuItem.DropDownItems.Count == 0)
               {
                   this.windowToolStripMenuItem.Enabled = false;
                   SaveButton = false;
                   SaveMenuItem = false;
                   RefreshWindowButton = false;
                   RefreshWindowMenuItem = false;
                   ExportButton = false;
                   PrintButton = false;
               }
               else
               {
                   foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
                   {
                       newActiveWindow = item;
                       break;
                   }

                   if (newActiveWindow.Text == Resources.Strings.setupFormTitle)
                   {
                       SaveButton = false;
                       SaveMenuItem = false;
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                       ExportButton = false;
                       PrintButton = false;
                       StatusMsg.Text = "";
                   }
                   else if (newActiveWindow.Tag.ToString().Length > 16)
                   {
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                   }
               }

               form.Close();
               _dockingManager.Contents.Remove(content);

               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   item.Checked = false;
               }

               if (newActiveWindow != null)
                   newActiveWindow.Checked = true;

               updateAnalyseIntervalActiveMsg();
           }
           else if (content.Tag.Equals(graphForm))
           {
               // A graph window is handled like the setup window: no question, its menu entry
               // matched by title, then the same choice of the next active entry.
               GraphForm form = (GraphForm)content.Control;
               ToolStripMenuItem itemToRemove = null;
               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   if (item.Text == content.Title)
                   {
                       itemToRemove = item;
                       break;
                   }
               }

               windowToolStripMenuItem.DropDownItems.Remove(itemToRemove);

               ToolStripMenuItem newActiveWindow = null;

               if (windowToolStripMenuItem.DropDownItems.Count == 0)
               {
                   this.windowToolStripMenuItem.Enabled = false;
                   SaveButton = false;
                   SaveMenuItem = false;
                   RefreshWindowButton = false;
                   RefreshWindowMenuItem = false;
                   ExportButton = false;
                   PrintButton = false;
               }
               else
               {
                   foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
                   {
                       newActiveWindow = item;
                       break;
                   }

                   if (newActiveWindow.Text == Resources.Strings.setupFormTitle)
                   {
                       SaveButton = false;
                       SaveMenuItem = false;
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                       ExportButton = false;
                       PrintButton = false;
                       StatusMsg.Text = "";
                   }
                   else if (newActiveWindow.Tag.ToString().Length > 16)
                   {
                       RefreshWindowButton = false;
                       RefreshWindowMenuItem = false;
                   }
               }

               form.Close();
               _dockingManager.Contents.Remove(content);
               content = null;

               foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems)
               {
                   item.Checked = false;
               }

               if (newActiveWindow != null)
                   newActiveWindow.Checked = true;


               updateAnalyseIntervalActiveMsg();
           }

           return true;
       }

       /// <summary>
       /// Shows the analyse-interval message only when the first checked Window entry belongs to a
       /// download form whose AnalyseActive is true. A checked setup window, no checked entry, or a
       /// Tag with no matching download content all hide the message and clear its text.
       /// </summary>
       private void updateAnalyseIntervalActiveMsg()
       {
           ToolStripMenuItem item = MainFormWindowMenu;
           Content iButtonForm = null;
           foreach (ToolStripMenuItem itemx in item.DropDownItems)
           {
               if (itemx.Checked && !itemx.Text.Equals(Resources.Strings.setupFormTitle))
               {
                   // The content is found by the entry's Tag plus downloadForm, the same naming
                   // used when download windows are looked up from tree keys.
                   iButtonForm = _dockingManager.Contents.FindUniqueName(itemx.Tag.ToString() + downloadForm);
                   break;
               }
               else if (itemx.Checked && itemx.Text.Equals(Resources.Strings.setupFormTitle))
               {
                   break;
               }
           }

           if (iButtonForm != null)
           {
               DownloadForm form1 = (DownloadForm)iButtonForm.Control;
               if (form1.AnalyseActive == true)
               {
                   StatusMsg.Visible = true;
                   StatusMsg.Text = Resources.Strings.msgAnalyseInterval;
               }
               else
               {
                   StatusMsg.Visible = false;
                   StatusMsg.Text = "";
               }
           }
           else
           {
               StatusMsg.Visible = false;
               StatusMsg.Text = "";
           }


       }

       /// <summary>
       /// Allows a context menu only on child nodes. With no selection, or with either root node
       /// selected, the event is cancelled.
       /// </summary>
       private void iButtonListTreeControl1_ShowContextMenuNode(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.CancelNodeEventArgs e)
       {
           if (tc.SelectedNode != null)
           {
               if (tc.SelectedNode.Key.Equals(iButtonNode) || tc.SelectedNode.Key.Equals(missionFileNode))
               {
                   e.Cancel = true;
                   return;
               }

               if (tc.SelectedNode.Parent.Key.Equals(iButtonNode))
               {
                   Point pi = new Point(0, 0);
                   Content treeList = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
                   _ = (Crownwood.DotNetMagic.Controls.TreeControl)treeList.Control;
                   // The local iButtonNode shadows the static key of the same name, so the key is
                   // reached through MainForm.iButtonNode.
                   Crownwood.DotNetMagic.Controls.Node iButtonNode = tc.GetNodeFromKey(MainForm.iButtonNode);
                   foreach (Crownwood.DotNetMagic.Controls.Node node in iButtonNode.Nodes)
                   {
                       Crownwood.DotNetMagic.Docking.Content downloadedFileForm;
                       Rectangle rect = node.Bounds;
                       // The menu position is the cursor made relative to the window, less hotspot
                       // offsets, a fixed 66 and the toolbar height. For example, cursor (500,
                       // 400), window at (100, 50), hotspot (0, 0) and a 25-pixel toolbar give pi
                       // = (500-100-0-10, 400-50-0-66-25) = (390, 259).
                       pi.X = Cursor.Position.X - this.Location.X - 2 * this.Cursor.HotSpot.X - 10;
                       pi.Y = Cursor.Position.Y - this.Location.Y - this.Cursor.HotSpot.Y - 66 - this.buttonsToolStrip.Size.Height;
                       downloadedFileForm = _dockingManager.Contents.FindUniqueName(node.Key.ToString() + downloadForm);
                       // Refresh Data is enabled only when the selected device already has an open
                       // download window; other children do not change it.
                       if (node.IsSelected)
                       {
                           if (downloadedFileForm != null)
                           {
                               this.refreshDataToolStripMenuItem.Enabled = true;

                           }
                           else
                           {
                               this.refreshDataToolStripMenuItem.Enabled = false;
                           }
                       }
                   }

                   // While downloadLogBW is running the menu is not shown, so its commands cannot
                   // be chosen during a download.
                   if (!downloadLogBW.IsBusy)
                   {
                       ibuttonContextMenuStrip.Show(tc, pi);
                   }
               }
               else if (tc.SelectedNode.Parent.Key.Equals(missionFileNode))
               {
                   Point pi = new Point(0, 0);
                   Content treeList = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
                   _ = (Crownwood.DotNetMagic.Controls.TreeControl)treeList.Control;
                   Crownwood.DotNetMagic.Controls.Node iButtonNode = tc.GetNodeFromKey(MainForm.missionFileNode);
                   foreach (Crownwood.DotNetMagic.Controls.Node node in iButtonNode.Nodes)
                   {
                       Rectangle rect = node.Bounds;
                       pi.X = Cursor.Position.X - this.Location.X - 2 * this.Cursor.HotSpot.X - 10;
                       pi.Y = Cursor.Position.Y - this.Location.Y - this.Cursor.HotSpot.Y - 66 - this.buttonsToolStrip.Size.Height;
                   }
               }
               else
               {
                   e.Cancel = true;
                   return;
               }
           }
           else
               e.Cancel = true;
       }

       /// <summary>
       /// Selecting a child of either root brings that item's open download window forward and
       /// gives it focus. A child without an open window, or either root, does nothing.
       /// </summary>
       private void iButtonListTreeControl_AfterSelect(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
       {
           if (tc.SelectedNode.Key.Equals(iButtonNode) || tc.SelectedNode.Key.Equals(missionFileNode))
               return;

           if (tc.SelectedNode.Parent.Key.Equals(iButtonNode))
           {
               // The docked window is found by the node key plus downloadForm, the same name the
               // hiding handler takes apart.
               Content downloadedFileForm = _dockingManager.Contents.FindUniqueName(tc.SelectedNode.Key.ToString() + downloadForm);
               if (downloadedFileForm != null)
               {
                   DownloadForm dwlForm = (DownloadForm)downloadedFileForm.Control;
                   dwlForm.BringToFront();
                   dwlForm.Select();
                   dwlForm.Focus();
               }
           }
           else if (tc.SelectedNode.Parent.Key.Equals(missionFileNode))
           {
               Content downloadedFileForm = _dockingManager.Contents.FindUniqueName(tc.SelectedNode.Key.ToString() + downloadForm);
               if (downloadedFileForm != null)
               {
                   DownloadForm dwlForm = (DownloadForm)downloadedFileForm.Control;
                   dwlForm.BringToFront();
                   dwlForm.Select();
                   dwlForm.Focus();
               }
           }
       }

       /// <summary>
       /// Runs the startup sequence once the window is visible: splash fade, licence check and
       /// module menus, then either a command-line file or the first device read, then the update
       /// check.
       /// </summary>
       private void MainForm_Shown(object sender, EventArgs e)
       {
           //splash screen animation
           try
           {              
               // Any exception from the fade is swallowed so it cannot stop the startup steps
               // below.
               SplashScreenForm.Fadeout();
           }
           catch
           {
           }
           // The wait cursor stays until InitialRead or getConnectediButtonSN sets it back to the
           // default.
           Cursor = Cursors.WaitCursor;

           #region Licence manager


           LicProtector251Class bf = new LicProtector251Class();
           try
           {
               // The licence library's message language follows the UI culture: Portuguese,
               // Spanish, or the default code for any other language.
               switch (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
               {
                   case "pt":
                       bf.SetLanguage(50000);
                       break;
                   case "es":
                       bf.SetLanguage(90000);
                       break;
                   default:
                       bf.SetLanguage(20000);
                       break;
               }

               #region Sistema de licenciamento standard


               // With CheckSysdateChanged set, Prepare also reports a changed system date through
               // SysdateChanged, which is tested in the OK case.
               bf.CheckSysdateChanged = true;
              LPStatus251 LicStatus = bf.Prepare(LicencePath, "00000000-0000-0000-0000-000000000000");
               switch (LicStatus)
               {
                   // Corrupted, lost or any other non-OK status only shows the library's message.
                   // No module flag or menu is set in this method, and startup continues.
                   case LPStatus251.LPS_CORRUPTED:
                       MessageBox.Show(bf.GetErrorMessage(LicStatus), "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                       break;
                   case LPStatus251.LPS_LOST:
                       MessageBox.Show(bf.GetErrorMessage(LicStatus), "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                       break;
                   case LPStatus251.LPS_OK:
                       // A changed system date or a tampered licence returns at once. The finally
                       // block still calls Quit, but file opening, the initial device read and the
                       // update check are skipped.
                       if (bf.SysdateChanged)
                       {
                           return;
                       }
                       if (bf.LicenceTampered == true)
                       {
                               return;
                       }

                       // Each module check maps its status the same way: OK means enabled in full,
                       // DEMO means enabled as demo, and anything else sets both flags to false.
                       LPStatus251 LicModuleStatusTTModule = bf.ValidatesYes("M2000");
                       if (LicModuleStatusTTModule.Equals(LPStatus251.LPS_OK))
                       {
                           Console.WriteLine("TTModule licence OK");
                           TTModuleEnable = true;
                           TTModuleDemo = false;
                       }
                       else if (LicModuleStatusTTModule.Equals(LPStatus251.LPS_DEMO))
                       {
                           Console.WriteLine("TTModule demo licence OK");
                           TTModuleEnable = true;
                           TTModuleDemo = true;
                       }
                       else
                       {
                           TTModuleEnable = false;
                           TTModuleDemo = false;
                       }

                       LPStatus251 LicModuleStatusTMapModule = bf.ValidatesYes("M3000");
                       if (LicModuleStatusTMapModule.Equals(LPStatus251.LPS_OK))
                       {
                           Console.WriteLine("Thermal Map module licence OK");
                           TMapModuleEnable = true;
                           TMapModuleDemo = false;
                       }
                       else if (LicModuleStatusTMapModule.Equals(LPStatus251.LPS_DEMO))
                       {
                           Console.WriteLine("Thermal Map module demo licence OK");
                           TMapModuleEnable = true;
                           TMapModuleDemo = true;
                       }
                       else
                       {
                           TMapModuleEnable = false;
                           TMapModuleDemo = false;
                       }

                       LPStatus251 LicModuleStatusCConcreteMaturityModule = bf.ValidatesYes("M4000");
                       if (LicModuleStatusCConcreteMaturityModule.Equals(LPStatus251.LPS_OK))
                       {
                           Console.WriteLine("Concrete curing module licence OK");
                           CMaturityModuleEnable = true;
                           CMaturityModuleDemo = false;
                       }
                       else if (LicModuleStatusCConcreteMaturityModule.Equals(LPStatus251.LPS_DEMO))
                       {
                           Console.WriteLine("Concrete curing module demo licence OK");
                           CMaturityModuleEnable = true;
                           CMaturityModuleDemo = true;
                       }
                       else
                       {
                           CMaturityModuleEnable = false;
                           CMaturityModuleDemo = false;
                       }

                       // Demo status above always sets Enable as well, so this condition equals
                       // TMapModuleEnable. The parent menu is therefore only ever set here to
                       // true, never to false.
                       if (TMapModuleEnable == true || TMapModuleDemo == true)
                       {
                           thermalMappingToolStripMenuItem.Enabled = TMapModuleEnable;
                       }
                       setupMappingToolStripMenuItem.Enabled = TMapModuleEnable;
                       // A thermal-mapping demo can set up mappings and open tests but cannot
                       // download or export test data.
                       downloadTestDataToolStripMenuItem.Enabled = TMapModuleEnable && !TMapModuleDemo;
                       exportTMapFileToolStripMenuItem.Enabled = TMapModuleEnable && !TMapModuleDemo;
                       openTestToolStripMenuItem.Enabled = TMapModuleEnable;

                       if (CMaturityModuleEnable == true || CMaturityModuleDemo == true)
                       {
                           concreteMaturityToolStripMenuItem.Enabled = CMaturityModuleEnable;
                       }
                       // For concrete maturity, project setup, the curve editor and PDA import all
                       // need the full licence; a demo enables only the parent menu.
                       setupProjectToolStripMenuItem.Enabled = CMaturityModuleEnable && !CMaturityModuleDemo;
                       maturityCurveEditorToolStripMenuItem.Enabled = CMaturityModuleEnable && !CMaturityModuleDemo;
                       importDataFromPDAToolStripMenuItem.Enabled = CMaturityModuleEnable && !CMaturityModuleDemo;
                       break;
                   default:
                       MessageBox.Show(bf.GetErrorMessage(LicStatus), "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                       break;
               }
               #endregion

           }
           catch (Exception ex)
           {
               // An exception from the licence library is shown and startup continues with the
               // module menus as they were.
               MessageBox.Show(ex.Message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
           }
           finally
           {
               // Quit runs on every exit from the try block, including the early returns in the OK
               // case.
               bf.Quit();
           }
           #endregion

           #region Atendimento ao clique em ficheiro EMD ou ECM


           string str = "";
           // The launch arguments are joined with single spaces. A path that was split by spaces
           // is rebuilt this way, with its spaces.
           for (int br = 0; br < ArgPathOfFile.Length; br++)
           {
               if (br > 0)
                   str += " ";
               str += ArgPathOfFile[br];
           }
           // The file type is taken from the last three characters, compared case-sensitively.
           // "run.emd" and "site.ecm" go to doubleClickFileHandler, while "RUN.EMD" gets the
           // bad-extension message and then the normal device read.
           if (str.Length > 0)
           {
               if (str.Substring(str.Length - 3, 3) == "emd")
               {
                   doubleClickFileHandler(str);

               }
               else if (str.Substring(str.Length - 3, 3) == "ecm")
               {
                   doubleClickFileHandler(str);
               }
               else
               {
                   MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.BadFileExtension, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                   // Opening a file skips the initial device read; every other path starts it on a
                   // foreground thread, which keeps the process alive until the thread ends.
                   Thread threadm = new Thread(new ThreadStart(InitialRead));
                   threadm.IsBackground = false;
                   threadm.Name = "initial read";
                   threadm.Start();
               }


           }
           else
           {
               Thread thread = new Thread(new ThreadStart(InitialRead));
               thread.IsBackground = false;
               thread.Name = "initial read";
               thread.Start();
           }
           #endregion

           // The update check runs in the background only outside demo mode; in demo mode its menu
           // item is disabled instead.
           if (IsDemo() == false)
               checkUpdatesBW.RunWorkerAsync();
           else
               checkUpdatesToolStripMenuItem.Enabled = false;
       }

       /// <summary>
       /// Called first on the worker thread. It sleeps 250 ms, queues itself on the UI thread with
       /// BeginInvoke and returns, which ends the worker. The queued call sleeps another 250 ms on
       /// the UI thread, since the sleep comes before the check, and then does the UI work.
       /// </summary>
       private void InitialRead()
       {
           Thread.Sleep(250);
           if (this.InvokeRequired)
           {
               this.BeginInvoke(new InitialReadDelegate(InitialRead));
               return;
           }

           this.Cursor = Cursors.Default;
           // Toolbar and menu stay disabled while the adapter is probed; getConnectediButtonSN
           // turns them back on in its failure paths.
           this.buttonsToolStrip.Enabled = false;
           this.menuStrip1.Enabled = false;
           getConnectediButtonSN();

       }

       /// <summary>
       /// Tries the adapters in a fixed order: the serial adapter, then the TMEX USB port "USB1",
       /// then the TMEX serial port "COM1". Each failure or exception sets adapter to null so the
       /// next kind is tried.
       /// </summary>
       private void getConnectediButtonSN()
       {
           try
           {
               //ADAPTADOR SERIE
               if (adapter == null)
                   adapter = new USBEclo.OneWire.Adapter.SerialAdapter();

               // The adapter field outlives this call, so on a later read the adapter that opened
               // before is reused. If its port is still open, only a bus reset is done.
               if (adapter.PortOpened)
                   adapter.Reset();
               else
               {
                   if (!adapter.OpenPort())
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
               try//ADAPTADOR USB1
               {
                   // Reached only when the serial adapter could not be created or opened.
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
           if (adapter == null)
           {
               try//ADAPTADOR SERIE COM1
               {
                   // Last fallback; a failure here leaves adapter null for the check below.
                   adapter = new USBEclo.TMEXAdapter(USBEclo.TMEXPortType.Serial);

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
           // No adapter of any kind: a warning is shown, the UI is re-enabled and no device read
           // is attempted.
           if (adapter == null)
           {
               Cursor = Cursors.Default;
               MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgUSBAdapterNotPresent, "Contoso ExpressThermo",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
               adapter = null;
               this.buttonsToolStrip.Enabled = true;
               this.menuStrip1.Enabled = true;
               return;
           }

           // On success the device count starts at 1 and reading begins with the first address in
           // AddressArray.
           if (initComunication())
           {
               devicesConnectedCounter = 1;
               getiButton(AddressArray[0]);
           }

           else
           {
               // The first failed search, while ApplicationOpened is still false, only sets the
               // flag and shows nothing. Every later failed search shows the no-device warning.
               if (ApplicationOpened == false)
               {
                   ApplicationOpened = true;
               }
               else
               {
                   MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgNoIbuttonFound, "Contoso ExpressThermo",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
               }
               this.buttonsToolStrip.Enabled = true;
               this.menuStrip1.Enabled = true;
           }
           Cursor = Cursors.Default;
       }
   }
}
