/*
 * Opens the floating docking windows for viewing a logger's mission data, either live from a
 * connected device or from a file already read, and the window for setting up a new mission; it
 * also writes a text note into device memory. The live and setup paths take the node key and find
 * its mission record. They then probe for a 1-Wire adapter in a fixed order, confirm the device is
 * on the bus, and only then build and float the window. Every opened window shares one cascading
 * position kept in XLocation and YLocation and gets a checked entry in the Window menu. Keys
 * starting with "21" are looked up in ThermochronArray and keys starting with "41" in
 * ThermoHygrochronArray.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ConcreteMaturity;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;
using USBEclo;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;

namespace ExpressThermo2007Pro {
  public partial class MainForm : DotNetMagicForm {
    /// <summary>
    /// Opens a live download window for the device whose key is node.Key, after record lookup,
    /// adapter probing and a presence check. The no-adapter path and the no-communication path
    /// re-enable the toolbar and main menu. The success and device-missing paths return without
    /// touching them.
    /// </summary>
    private void downloadToolStripMenuItemHandler(Node node) {
      MissionStatus iButtonComponents = null;

      // The tree window is found in the docking manager by its unique name, and its control is
      // cast to TreeControl so the selection can be cleared once the new window opens.
      Content contentTitulo = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
      TreeControl ThermochronTreeView = (TreeControl)contentTitulo.Control;
      string thisSerial = node.Key.ToString();

      #region CONCRETE MATURITY - MODULE


      // A concrete maturity sensor is recognized only when that module is enabled and a DS9108
      // list exists. The first 16 key characters are searched with FindDS9108, and any index above
      // -1 marks the device as such a sensor.
      bool isConcreteSensor = false;
      int ds9108Index = -1;
      if (CMaturityModuleEnable && DS9108Array != null) {
        ds9108Index = FindDS9108(thisSerial.Substring(0, 16), DS9108Array);
        if (ds9108Index > -1) {
          //it is konceret maturity ibutton
          isConcreteSensor = true;
        }
      }

      #endregion

      //Look for Thermochron or Hygrochron
      if (thisSerial.Substring(0, 2) == "21") {
        //Look for thermochron        

        for (var i = 0; i < ThermochronArray.Length; i++) {
          // For a concrete sensor only the first 16 key characters must equal the record's serial.
          // Records that don't match are skipped with continue, so the full-key test below never
          // runs for such a sensor.
          if (isConcreteSensor && CMaturityModuleEnable) {
            if (ThermochronArray[i].MissionParameters.SerialAddressString == node.Key.ToString().Substring(0, 16)) {
              iButtonComponents = ThermochronArray[i].MissionParameters;
              break;
            }
            else
              continue;
          }

          // Ordinary thermochrons need the whole key to equal the record's serial, and the first
          // match ends the loop.
          if (ThermochronArray[i].MissionParameters.SerialAddressString ==
              node.Key.ToString()) {
            iButtonComponents = ThermochronArray[i].MissionParameters;
            break;
          }
        }
      }
      else if (thisSerial.Substring(0, 2) == "41") {
        //Look fot hygrochron
        for (var i = 0; i < ThermoHygrochronArray.Length; i++) {
          // This loop has no break, so if several records match, the last one is kept.
          if (ThermoHygrochronArray[i].MissionParameters.SerialAddressString ==
              node.Key.ToString()) {
            iButtonComponents = ThermoHygrochronArray[i].MissionParameters;
          }
        }
      }

      //check for serial adapter
      try {
        // The serial adapter is tried first. An existing adapter with an open port is reset and
        // reused; otherwise a port is opened with no explicit name. A failed open or any exception
        // clears adapter so the next probe runs.
        if (adapter == null) {
          adapter = new SerialAdapter();
        }
        if (adapter.PortOpened) {
          adapter.Reset();
        }
        else {
          if (!adapter.OpenPort(null))
            adapter = null;
        }
      }
      catch {
        adapter = null;
      }

      // Second choice is a DS2490 USB adapter auto-detected on USB1 without an auxiliary port;
      // failure or an exception leaves adapter null.
      if (adapter == null) {
        //check for USB adapters
        try {
          //check for DS2490 usb adapters whit no auxiliar port
          adapter = new TMEXAdapter(TMEXPortType.tmex_ds2490_usb_autodetect_no_aux);
          if (!adapter.OpenPort("USB1"))
            adapter = null;
        }
        catch {
          adapter = null;
        }
      }

      // Last choice is a DS2480 serial adapter auto-detected on COM1.
      if (adapter == null) {
        //check for DS2480 serial adapters
        try {
          adapter = new TMEXAdapter(TMEXPortType.tmex_ds2480_serial_single_autodetect);
          if (!adapter.OpenPort("COM1"))
            adapter = null;
        }
        catch {
          adapter = null;
        }
      }

      // With no adapter found, the cursor is restored, a warning is shown and the toolbar and menu
      // strip are re-enabled before leaving.
      if (adapter == null) {
        Cursor = Cursors.Default;
        MessageBox.Show(this, Strings.msgUSBAdapterNotPresent,
                        "Norvik ExpressThermo", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
        adapter = null;

        buttonsToolStrip.Enabled = true;
        menuStrip1.Enabled = true;
        return;
      }

      //check to see if iButton is present
      bool isPresent = false;
      // initComunication must succeed before AddressArray, the addresses found on the bus, is
      // scanned for the device.
      if (this.initComunication()) {
        int count = 0;
        foreach (string t in AddressArray) {
          // A concrete sensor key holds several addresses, so instead of an equality test each bus
          // address contained in the key is counted, and the scan stops at three. For a
          // 48-character key made of three 16-character serials, all three must be on the bus. The
          // equality test below is never reached for such a sensor.
          if (isConcreteSensor && CMaturityModuleEnable) {
            if (thisSerial.Contains(t)) {
              ++count;
              if (count == 3) {
                break;
              }
              else
                continue;
            }
            else
              continue;
          }

          if (t.Equals(thisSerial)) {
            isPresent = true;
            break;
          }
        }
        // Three contained addresses count as present; fewer leave isPresent false, which leads to
        // the retry prompt.
        if (isConcreteSensor && count == 3 && CMaturityModuleEnable) {
          isPresent = true;
        }

        if (isPresent) {
          // The time-temperature and concrete maturity module flags are passed on only for
          // non-hygrochron devices; a hygrochron gets both switched off.
          DownloadForm downloadForm = new DownloadForm();
          //set the configuration
          if (iButtonComponents.iButtonFamily != OWEclo.iButtonFamily.Hygrochron) {
            downloadForm.TTModule = TTModuleEnable;
            downloadForm.CMModule = CMaturityModuleEnable;
          }
          else {
            downloadForm.TTModule = false;
            downloadForm.CMModule = false;
          }
          // The "Live" tag and the false file flag given to initDownloadForm set this window up as
          // device-fed, unlike the "File" path below.
          downloadForm.Tag = "Live";
          downloadForm.ThisSerial = node.Key.ToString();

          if (isConcreteSensor && CMaturityModuleEnable) {
            downloadForm.DS9108 = true;
            // The maturity curve is taken from the first project row only when that row has a
            // curve name, and a copy of the curve table is handed over so the form holds its own
            // rows.
            if (_concreteDataSet.ProjectTable.Rows.Count > 0 && !_concreteDataSet.ProjectTable[0].IsMaturityCurveNameNull()) {
              downloadForm.MaturityCurveName = _concreteDataSet.ProjectTable[0].MaturityCurveName;
              downloadForm.MaturityCurveDataTable = (ConcreteMaturityDataSet.MaturityCurveDataTableDataTable)_concreteDataSet.MaturityCurveDataTable.Copy();
            }
          }
          else {
            downloadForm.DS9108 = false;
          }


          downloadForm.initDownloadForm(iButtonComponents, false, false);

          Content downloadFormContent = new Content(_dockingManager, downloadForm);
          // The unique name joins the device key with the downloadForm constant, giving each
          // device its own window name.
          downloadFormContent.UniqueName = node.Key + MainForm.downloadForm;
          downloadFormContent.CaptionBar = true;
          downloadFormContent.CloseButton = true;
          downloadFormContent.HideButton = true;
          downloadFormContent.DisplaySize = new Size(546, 428);
          downloadFormContent.AutoHideSize = new Size(546, 428);
          downloadFormContent.FloatingSize = new Size(856, 426);

          // An unnamed device ("...") is titled by its family and its upper-case serial. A
          // concrete sensor shows its name, or the localized sensor label, with "..." after the
          // serial because its key holds more addresses. A named device shows its name and serial.
          if (isConcreteSensor)
            downloadFormContent.Icon = Properties.Resources.ds9108;
          else
            downloadFormContent.Icon = Properties.Resources.iButton;
          // Add the new content as a floating window near the MainForm
          if (iButtonComponents.name == "..." && iButtonComponents.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
            downloadFormContent.Title = "Hygrochron (" +
                                        iButtonComponents.SerialAddressString.ToUpper() +
                                        ")";
          else if (isConcreteSensor) {
            if (iButtonComponents.name != "...")
              downloadFormContent.Title = iButtonComponents.name + " (" +
                                          iButtonComponents.SerialAddressString.ToUpper() +
                                          "...)";
            else
              downloadFormContent.Title = Strings.labelConcreteTemperatureSensor + " (" +
                                          iButtonComponents.SerialAddressString.ToUpper() +
                                          "...)";
          }
          else if (iButtonComponents.name == "...")
            downloadFormContent.Title = "Thermochron (" +
                iButtonComponents.SerialAddressString.ToUpper() + ")";
          else
            downloadFormContent.Title = iButtonComponents.name + " (" +
                iButtonComponents.SerialAddressString.ToUpper() + ")";
          downloadFormContent.FullTitle = downloadFormContent.Title;
          downloadFormContent.Tag = MainForm.downloadForm;
          Point downloadFormLocation = new Point();

          // Windows cascade 22 pixels right and down per opening, offset 190,90 from the main
          // form, and the offsets restart at zero once the next window would sit too low. For a
          // main form 800 high the test is 382 < Y + 112, so Y values 0, 22, ... 264 are used and
          // Y 286 resets to 0.
          if ((base.Height - 418) < (YLocation + 90 + 22)) {
            XLocation = 0;
            YLocation = 0;
          }

          downloadFormLocation.X = base.Location.X + XLocation + 190;
          downloadFormLocation.Y = base.Location.Y + YLocation + 90;
          XLocation += 22;
          YLocation += 22;

          downloadFormContent.DisplayLocation = downloadFormLocation;
          _dockingManager.Contents.Add(downloadFormContent);
          _dockingManager.AddContentWithState(downloadFormContent, State.Floating);

          #region LLenar el window Manager

          //Menu Items
          foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems) {
            // Only the newest window's Window-menu entry stays checked. The new item carries the
            // serial in Tag for its click handler.
            item.Checked = false;
          }

          ToolStripMenuItem itemNew = new ToolStripMenuItem(downloadFormContent.Title);
          itemNew.Tag = thisSerial;
          itemNew.Checked = true;
          itemNew.Click += this.iButtonDownloadEntry_Click;
          windowToolStripMenuItem.DropDownItems.Add(itemNew);

          //Menu
          windowToolStripMenuItem.Enabled = true;

          #endregion

          ThermochronTreeView.DeselectAll();

          // Save and refresh commands become available now that a live window exists.
          SaveButton = true;
          SaveMenuItem = true;
          RefreshWindowButton = true;
          RefreshWindowMenuItem = true;
          return;
        }
        else {
          string message = "";
          // The not-present message names the device the same way the title would, but without
          // upper-casing. Choosing Retry clicks the refresh command, and the method ends either
          // way.
          if (iButtonComponents.name == "..." && iButtonComponents.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
            message = string.Format(Strings.msgiButtonNotPresent,
                                    "Hygrochron (" +
                                    iButtonComponents.SerialAddressString + ")");
          else if (iButtonComponents.name == "...")
            message = string.Format(Strings.msgiButtonNotPresent,
                                    "Thermochron (" +
                                    iButtonComponents.SerialAddressString + ")");
          else
            message = string.Format(Strings.msgiButtonNotPresent,
                                    iButtonComponents.name + " (" +
                                    iButtonComponents.SerialAddressString + ")");
          DialogResult result;
          result = MessageBox.Show(this, message,
                                   "Norvik ExpressThermo",
                                   MessageBoxButtons.RetryCancel,
                                   MessageBoxIcon.Warning);
          if (result == DialogResult.Retry) {
            refreshDataToolStripMenuItem.PerformClick();
          }
          return;
        }
      }
      else {
        // When communication fails for the first time, only ApplicationOpened is set, so no
        // warning appears on that run; later failures show the no-device message.
        if (!ApplicationOpened) {
          ApplicationOpened = true;
        }
        else {
          MessageBox.Show(this, Strings.msgNoIbuttonFound,
                          "Norvik ExpressThermo",
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);
        }
      }

      buttonsToolStrip.Enabled = true;
      menuStrip1.Enabled = true;
    }

    /// <summary>
    /// Opens a download window on data already read into a file, without probing any adapter. The
    /// key is the device serial followed by extra text after its first 16 characters. Nothing
    /// happens when no record matches.
    /// </summary>
    private void downloadFileToolStripMenuItemHandler(Node node) {
      MissionStatus iButtonComponents = null;
      bool isConcreteSensor = false;
      int ds9108Index = -1;
      if (CMaturityModuleEnable && DS9108Array != null) {
        ds9108Index = FindDS9108(node.Key.ToString().Substring(0, 16), DS9108Array);
        if (ds9108Index > -1) {
          //it is konceret maturity ibutton
          isConcreteSensor = true;
        }
      }

      Content contentTitulo = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
      TreeControl ThermochronTreeView = (TreeControl)contentTitulo.Control;
      string thisSerial = node.Key.ToString();
      if (thisSerial.Substring(0, 2) == "21") {
        //Look for thermochron components
        if (isConcreteSensor) {
          // A concrete sensor's record is found through the first element of its DS9108 entry with
          // "File" appended, rather than through the node key.
          iButtonComponents = FindThermochron(DS9108Array[ds9108Index][0] + "File", ThermochronArray).MissionParameters;
        }
        else {
          for (var i = 0; i < ThermochronArray.Length; i++) {
            if (ThermochronArray[i].MissionParameters.SerialAddressString ==
                thisSerial) {
              iButtonComponents = ThermochronArray[i].MissionParameters;
              break;
            }
          }
        }
      }
      else if (thisSerial.Substring(0, 2) == "41") {
        //Look for hygrochron components
        for (var i = 0; i < ThermoHygrochronArray.Length; i++) {
          if (ThermoHygrochronArray[i].MissionParameters.SerialAddressString ==
              thisSerial) {
            iButtonComponents = ThermoHygrochronArray[i].MissionParameters;
            break;
          }
        }
      }
      //create a downloadForm to View HeaderData

      if (iButtonComponents != null) {
        DownloadForm downloadForm = null;

        // Construction is tried twice. If the second attempt also throws, the error is written to
        // the console and no window opens.
        try { downloadForm = new DownloadForm(); }
        catch (Exception e) {
          Console.WriteLine("Exception opening download form: " + e.Message + "\r\n" + e.StackTrace);
        }
        if (downloadForm == null) {
          try { downloadForm = new DownloadForm(); }
          catch (Exception e) {
            Console.WriteLine("Exception opening download form 2nd try: " + e.Message + "\r\n" + e.StackTrace);
            return;
          }
        }
        //set the configuration
        if (iButtonComponents.iButtonFamily != OWEclo.iButtonFamily.Hygrochron) {
          downloadForm.TTModule = TTModuleEnable;
          downloadForm.CMModule = CMaturityModuleEnable;
        }
        else {
          downloadForm.TTModule = false;
          downloadForm.CMModule = false;
        }

        if (isConcreteSensor && CMaturityModuleEnable) {
          downloadForm.DS9108 = true;
          if (_concreteDataSet.ProjectTable.Rows.Count > 0 && !_concreteDataSet.ProjectTable[0].IsMaturityCurveNameNull()) {
            downloadForm.MaturityCurveName = _concreteDataSet.ProjectTable[0].MaturityCurveName;
            downloadForm.MaturityCurveDataTable = (ConcreteMaturityDataSet.MaturityCurveDataTableDataTable)_concreteDataSet.MaturityCurveDataTable.Copy();
          }
        }
        else {
          downloadForm.DS9108 = false;
        }


        // The "File" tag, FileToReadPath and the true file flag set this window up as file-backed;
        // the live path passes "Live" and false instead.
        downloadForm.Tag = "File";
        downloadForm.ThisSerial = thisSerial;
        downloadForm.FilePath = FileToReadPath;

        downloadForm.initDownloadForm(iButtonComponents, true, false);

        #region Content para la forma window

        Content downloadFormContent = new Content(_dockingManager, downloadForm);
        downloadFormContent.UniqueName = thisSerial + MainForm.downloadForm;
        downloadFormContent.CaptionBar = true;
        downloadFormContent.CloseButton = true;
        downloadFormContent.HideButton = true;
        downloadFormContent.DisplaySize = new Size(546, 428);
        downloadFormContent.AutoHideSize = new Size(546, 428);
        downloadFormContent.FloatingSize = new Size(856, 426);
        // File windows use the file icons. They are titled by the key text after its first 16
        // characters, followed by the serial in brackets, so a key of a 16-character serial plus
        // "ABC" gives "ABC (serial)". A concrete sensor uses its name, or the sensor label when
        // the name is null or "...".
        if (isConcreteSensor)
          downloadFormContent.Icon = Properties.Resources.ds9108_file;
        else
          downloadFormContent.Icon = Properties.Resources.iButton_file;
        // Add the new content as a floating window near the MainForm
        if (iButtonComponents.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
          downloadFormContent.Title =
              thisSerial.Substring(16, thisSerial.Length - 16) + " (" +
              thisSerial.Substring(0, 16) + ")";
        else if (isConcreteSensor) {
          if (iButtonComponents.name != null) {
            if (iButtonComponents.name != "...")
              downloadFormContent.Title = iButtonComponents.name;
            else
              downloadFormContent.Title = Strings.labelConcreteTemperatureSensor + " (" +
                                          iButtonComponents.SerialAddressString.ToUpper() +
                                          "...)";
          }
          else
            downloadFormContent.Title = Strings.labelConcreteTemperatureSensor + " (" +
                                        iButtonComponents.SerialAddressString.ToUpper() +
                                        "...)";
        }
        else
          downloadFormContent.Title = thisSerial.Substring(16, thisSerial.Length - 16) + " (" +
              thisSerial.Substring(0, 16) + ")";
        downloadFormContent.FullTitle = downloadFormContent.Title;
        downloadFormContent.Tag = MainForm.downloadForm;
        Point downloadFormLocation;
        downloadFormLocation = new Point();

        // Uses the same cascading placement as the live window and shares XLocation and YLocation
        // with it, so both kinds of window step along one diagonal.
        if ((base.Height - 418) < (YLocation + 90 + 22)) {
          XLocation = 0;
          YLocation = 0;
        }

        downloadFormLocation.X = base.Location.X + XLocation + 190;
        downloadFormLocation.Y = base.Location.Y + YLocation + 90;
        XLocation += 22;
        YLocation += 22;

        downloadFormContent.DisplayLocation = downloadFormLocation;
        _dockingManager.Contents.Add(downloadFormContent);
        _dockingManager.AddContentWithState(downloadFormContent, State.Floating);

        #endregion

        #region LLenar el window Manager

        //Menu Items
        foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems) {
          item.Checked = false;
        }

        ToolStripMenuItem itemNew = new ToolStripMenuItem(downloadFormContent.Title);
        itemNew.Tag = thisSerial;
        itemNew.Checked = true;
        itemNew.Click += this.iButtonDownloadEntry_Click;
        windowToolStripMenuItem.DropDownItems.Add(itemNew);

        //Menu
        windowToolStripMenuItem.Enabled = true;

        #endregion

        // A file window also enables export and print, which the live path leaves alone.
        ExportButton = true;
        PrintButton = true;
        SaveButton = true;
        SaveMenuItem = true;

        ThermochronTreeView.DeselectAll();
      }
    }

    private void refreshIButtonTreeToolStripMenuItem_Click(object sender, EventArgs e) {
      this.refreshIButtonTreeToolStripMenuItemHandler();
    }

    /// <summary>
    /// Rebuilding the tree is done entirely by InitialRead.
    /// </summary>
    private void refreshIButtonTreeToolStripMenuItemHandler() {
      //refresh the Tree Listing
      InitialRead();
    }

    private void setupToolStripMenuItem_Click(object sender, EventArgs e) {
      this.setupToolStripMenuItemHandler();
    }

    /// <summary>
    /// Opens the mission setup window for the node selected in the tree. The setup, template and
    /// new-mission commands are disabled first.
    /// </summary>
    private void setupToolStripMenuItemHandler() {
      SetupButton = false;
      NewMissionTemplate = false;
      NewMission = false;

      MissionStatus iButtonComponents = null;
      iButtonDS1921 ThermochronThis = null;
      iButtonDS1922_3 ThermoHygrochronThis = null;
      bool isDS9108 = false;
      Content contentTitulo = _dockingManager.Contents.FindUniqueName(iButtonTreeList);
      TreeControl ThermochronTreeView = (TreeControl)contentTitulo.Control;
      // Unlike the download handlers, this reads the tree's selected node, so a node must be
      // selected when it runs.
      Node node = ThermochronTreeView.SelectedNode;
      string thisSerial = node.Key.ToString();

      if (thisSerial.Substring(0, 2) == "21") {
        //Look for thermochron components
        for (var i = 0; i < ThermochronArray.Length; i++) {
          if (ThermochronArray[i].MissionParameters.SerialAddressString ==
              node.Key.ToString()) {
            ThermochronThis = ThermochronArray[i];
            iButtonComponents = ThermochronArray[i].MissionParameters;
            break;
          }
        }
        // A 48-character thermochron key marks a DS9108 concrete sensor here, while the record
        // lookup above still needs the whole key to match.
        if (node.Key.ToString().Length == 48) {
          isDS9108 = true;
        }
      }
      else if (thisSerial.Substring(0, 2) == "41") {
        //Look for hygrochron components
        for (var i = 0; i < ThermoHygrochronArray.Length; i++) {
          if (ThermoHygrochronArray[i].MissionParameters.SerialAddressString ==
              node.Key.ToString()) {
            ThermoHygrochronThis = ThermoHygrochronArray[i];
            iButtonComponents = ThermoHygrochronArray[i].MissionParameters;
            break;
          }
        }
      }

      //check for serial adapter
      try {
        // Uses the same three-step adapter probe as the live download. With no adapter, only the
        // cursor is restored and the warning shown before returning.
        if (adapter == null) {
          adapter = new SerialAdapter();
        }
        if (adapter.PortOpened) {
          adapter.Reset();
        }
        else {
          if (!adapter.OpenPort(null))
            adapter = null;
        }
      }
      catch {
        adapter = null;
      }

      if (adapter == null) {
        //check for USB adapters
        try {
          //check for DS2490 usb adapters whit no auxiliar port
          adapter = new TMEXAdapter(TMEXPortType.tmex_ds2490_usb_autodetect_no_aux);
          if (!adapter.OpenPort("USB1"))
            adapter = null;
        }
        catch {
          adapter = null;
        }
      }

      if (adapter == null) {
        //check for DS2480 serial adapters
        try {
          adapter = new TMEXAdapter(TMEXPortType.tmex_ds2480_serial_single_autodetect);
          if (!adapter.OpenPort("COM1"))
            adapter = null;
        }
        catch {
          adapter = null;
        }
      }

      if (adapter == null) {
        Cursor = Cursors.Default;
        MessageBox.Show(this, Strings.msgUSBAdapterNotPresent,
                                 "Norvik ExpressThermo", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
        adapter = null;
        return;
      }

      //check to see if iButton is present
      bool isPresent = false;
      if (this.initComunication()) {
        foreach (string t in AddressArray) {
          // Presence here requires an exact address match, with no three-address counting for
          // DS9108 keys.
          if (t.Equals(thisSerial)) {
            isPresent = true;
            break;
          }
        }

        if (isPresent) {
          // Both device objects are passed to the form: whichever family matched is set and the
          // other stays null.
          SetupForm setupForm = new SetupForm();
          setupForm.Tag = MainForm.setupForm;
          setupForm.isDS9108 = isDS9108;
          setupForm.initiButtonClass(ThermochronThis, ThermoHygrochronThis, false);

          #region Content para la forma window

          Content setupFormContent = new Content(_dockingManager, setupForm);
          // The window's unique name is the fixed setupForm constant and is not tied to a serial.
          setupFormContent.UniqueName = MainForm.setupForm;
          setupFormContent.CaptionBar = true;
          setupFormContent.CloseButton = true;
          setupFormContent.HideButton = true;
          setupFormContent.DisplaySize = new Size(484, 356);
          setupFormContent.AutoHideSize = new Size(484, 356);
          setupFormContent.FloatingSize = new Size(543, 343);
          setupFormContent.Icon = Properties.Resources.iButton_gear;
          // Add the new content as a floating window near the MainForm


          setupFormContent.Title = Strings.setupFormTitle;
          setupFormContent.FullTitle = setupFormContent.Title;
          // Configure the content to close instead of hide (when auto menued)
          setupFormContent.CloseOnHide = true;
          setupFormContent.Tag = MainForm.setupForm;
          Point setupFormLocation;
          setupFormLocation = new Point();

          if ((base.Height - 418) < (YLocation + 90 + 22)) {
            XLocation = 0;
            YLocation = 0;
          }

          setupFormLocation.X = base.Location.X + XLocation + 190;
          setupFormLocation.Y = base.Location.Y + YLocation + 90;
          XLocation += 22;
          YLocation += 22;

          setupFormContent.DisplayLocation = setupFormLocation;
          _dockingManager.Contents.Add(setupFormContent);
          _dockingManager.AddContentWithState(setupFormContent, State.Floating);

          #endregion

          #region LLenar el window Manager

          //Menu Items
          foreach (ToolStripMenuItem item in windowToolStripMenuItem.DropDownItems) {
            item.Checked = false;
          }
          ToolStripMenuItem itemNew = new ToolStripMenuItem(setupFormContent.Title);
          // The menu entry is tagged with the key and wired to iButtonSetupEntry_Click.
          itemNew.Tag = node.Key.ToString();
          itemNew.Checked = true;
          itemNew.Click += this.iButtonSetupEntry_Click;
          windowToolStripMenuItem.DropDownItems.Add(itemNew);
          //Menu
          windowToolStripMenuItem.Enabled = true;

          #endregion

          //deselect the iButtonThermochron
          ThermochronTreeView.DeselectAll();
          return;
        }
        else {
          string message = "";
          if (iButtonComponents.name == "..." && iButtonComponents.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
            message = string.Format(Strings.msgiButtonNotPresent,
                                    "Hygrochron (" +
                                    iButtonComponents.SerialAddressString + ")");
          else if (iButtonComponents.name == "...")
            message = string.Format(Strings.msgiButtonNotPresent,
                                    "Thermochron (" +
                                    iButtonComponents.SerialAddressString + ")");
          else
            message = string.Format(Strings.msgiButtonNotPresent,
                                    iButtonComponents.name + " (" +
                                    iButtonComponents.SerialAddressString + ")");
          DialogResult result;
          result = MessageBox.Show(this, message,
                                   "Norvik ExpressThermo", MessageBoxButtons.RetryCancel,
                                   MessageBoxIcon.Warning);
          if (result == DialogResult.Retry) {
            // Retry clicks the setup toolbar button, and the method ends either way.
            setupToolStripButton.PerformClick();
          }
          return;
        }
      }
      else {
        if (!ApplicationOpened) {
          ApplicationOpened = true;
        }
        else {
          MessageBox.Show(this, Strings.msgNoIbuttonFound,
                          "Norvik ExpressThermo", MessageBoxButtons.OK,
                          MessageBoxIcon.Warning);
        }
      }
    }

    /// <summary>
    /// Writes scratchpadText into device memory from address 64 in 32-byte pages. It uses the
    /// iButtonDS1921 object when one is given and the iButtonDS1922_3 object otherwise, so one must
    /// be non-null and adapter must be open. It returns the last page write's result, or false as
    /// soon as a clearing write fails.
    /// </summary>
    public bool UpdateScratchpad(iButtonDS1921 Thermochron, iButtonDS1922_3 ThermoHygrochron, string scratchpadText) {
      byte[] readMemory = new byte[40];
      byte[] bufTemp = new byte[40];
      bool freadCRC;
      bool status = false;

      //Borrar la memoria
      if (Thermochron != null) {
        // The area is cleared first by writing the zero-filled buffer to addresses 64, 96, ...
        // 448, thirteen 32-byte pages; any failed write returns false at once.
        for (int i = 64; i <= 448; i = i + 32) {
          if (!Thermochron.WriteMemory(adapter, readMemory, 32, i))
            return false;
        }
      }
      else {
        for (int i = 64; i <= 448; i = i + 32) {
          if (!ThermoHygrochron.writeEE77(1, adapter, i, readMemory, 32))
            return false;
        }
      }

      //Numero de paginas
      int pageCount = (int)Math.Ceiling((scratchpadText.Length) / ((decimal)32));
      // The page count rounds up and is capped at 12, so at most 384 characters are written. A
      // 70-character text gives ceil(70/32) = 3 pages of 32, 32 and 6 characters.
      if (pageCount > 12) {
        pageCount = 12;
      }
      //Texto a escribir en la memoria
      int scratchpadStringPosition = 0;
      int memoryPosition = 64;
      try {
        for (int j = 0; j < pageCount; j++) {
          // Full 32-character slices are converted directly with no device read.
          if ((scratchpadText.Length) - scratchpadStringPosition >= 32) {
            readMemory = BuilScratchpadArray(scratchpadText.Substring(scratchpadStringPosition, 32));
          }
          else {
            readMemory = BuilScratchpadArray(scratchpadText.Substring(scratchpadStringPosition, (scratchpadText.Length) - scratchpadStringPosition));
            if (Thermochron != null) {
              // For the last, partial slice the device page at the same spot is read. That page is
              // string position / 32 + 2; at position 64 that is page 4, the page at memory
              // address 128. The read is retried once on a failed CRC, and an error box is shown
              // if both attempts fail, but writing continues.
              freadCRC = Thermochron.ReadPage(adapter, (scratchpadStringPosition / 32) + 2, bufTemp);
              if (freadCRC == false)
                freadCRC = Thermochron.ReadPage(adapter, (scratchpadStringPosition / 32) + 2, bufTemp);
              if (freadCRC == false)
                MessageBox.Show(this, Strings.updateScratchpad, "Norvik ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else {
              freadCRC = ThermoHygrochron.ReadPageCRCEE77(adapter, (scratchpadStringPosition / 32) + 2, bufTemp);
              if (freadCRC == false)
                freadCRC = ThermoHygrochron.ReadPageCRCEE77(adapter, (scratchpadStringPosition / 32) + 2, bufTemp);
              if (freadCRC == false)
                MessageBox.Show(this, Strings.updateScratchpad, "Norvik ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Bytes after the text are taken from the page just read, so the page tail keeps what
            // the device held; with 6 characters left, indexes 6 to 31 come from bufTemp.
            for (int i = ((scratchpadText.Length) - scratchpadStringPosition); i < 32; i++) {
              readMemory[i] = bufTemp[i];
            }
          }

          scratchpadStringPosition = scratchpadStringPosition + 32;


          if (Thermochron != null) {
            // Each page write moves the memory address on by 32, and the first failed write stops
            // the loop and becomes the return value. Exceptions inside the loop are swallowed and
            // the last status is returned. Empty text writes no page, so status stays false.
            status = Thermochron.WriteMemory(adapter, readMemory, 32, memoryPosition);
          }
          else {
            status = ThermoHygrochron.writeEE77(1, adapter, memoryPosition, readMemory, 32);
          }
          memoryPosition = memoryPosition + 32;
          if (status == false) {
            break;
          }
        }
      }
      catch {
      }

      return status;
    }

    /// <summary>
    /// Turns up to 32 characters into a 32-byte array, each character cast to a byte ('A' gives 65;
    /// the upper bits of wider characters are dropped). It then fills the indexes after the text up
    /// to 30 with spaces (32). Callers pass at most 32 characters, since more would run past the
    /// array.
    /// </summary>
    private byte[] BuilScratchpadArray(string scratchpad) {
      byte[] scratchpadArray = new byte[32];

      for (int i = 0; i < scratchpad.Length; i++) {
        scratchpadArray[i] = (byte)(char.Parse(scratchpad.Substring(i, 1)));
      }

      for (int i = scratchpad.Length; i < 31; i++) {
        scratchpadArray[i] = 32;
      }

      return scratchpadArray;
    }

    private void refreshToolStripButton_Click(object sender, EventArgs e) {
      // The refresh runs only when downloadLogBW is not busy, so clicks during a background
      // download are ignored.
      if (!downloadLogBW.IsBusy) {
        refreshToolStripButtonHandler();
      }
    }
  }
}
