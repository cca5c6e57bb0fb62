/*
 * Adds missions to the docking tree and saves mission and concrete-project data as signed XML
 * files. addFileToTreeList finds or creates a node under the mission-file root and opens its form
 * through downloadFileToolStripMenuItemHandler; openForms opens forms for the nodes selected in
 * the tree. SaveToFileHandler picks a target path and writes to a sibling .xml file. It then calls
 * WriteConcreteDataSetToFile when the target ends in "ecm" and WriteMissionToFile otherwise, and
 * copies the result over the target. Both writers build an XmlDocument through tmp.xml in the
 * system temp folder, append an enveloped XML digital signature made with the RSA key blob in sk,
 * and write the result to the caller's stream. The toolbar click handlers do nothing while
 * downloadLogBW is busy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using USBEclo.OWEcloAPI;
using System.Xml;
using System.IO;
using System.Resources;
using USBEclo.OneWire.Adapter;
using Crownwood.DotNetMagic.Docking;
using ExpressThermo2007Pro.Properties;


using System.Security.Cryptography.Xml;
using System.Security.Cryptography;
using ConcreteMaturity;
using System.Globalization;
using Crownwood.DotNetMagic.Controls;
using System.Resources;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using System.Data;
using System.Drawing;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        /// <summary>
        /// Places one mission under the missionFileNode root of the tree. A DS1921 whose serial
        /// FindDS9108 locates in _DS9108Array, while CMaturityModuleEnable is on, is treated as a
        /// concrete maturity sensor. Its node is keyed by three joined DS9108Array entries, and its
        /// form opens only on a later call, once the key is 48 characters long. Other missions get
        /// a node keyed by their serial address, and their form opens at once. Thermochron is
        /// checked first, so it wins when both devices are passed.
        /// </summary>
        public void addFileToTreeList(iButtonDS1921 Thermochron, iButtonDS1922_3 ThermoHygrochron)
        {
            bool isThisAConcreteMaturityDataFile = false;
            int indexOfDS9108 = -1;
            // All three conditions must hold. The DS9108 lookup runs only for a DS1921 and never
            // for a ThermoHygrochron.
            if (CMaturityModuleEnable && Thermochron != null && _DS9108Array.Length > 0)
            {
                indexOfDS9108 = FindDS9108(Thermochron.SerialNumberAsString, _DS9108Array);
                // FindDS9108 returns -1 for "not found". The index is kept because it selects the
                // DS9108Array row used for the tooltip and key below.
                if (indexOfDS9108 > -1)
                {
                    isThisAConcreteMaturityDataFile = true;
                }
            }

            // When closeWindows returns false, the toolbar and menu strip are re-enabled before
            // leaving, so the UI stays usable and the tree is left unchanged.
            if (!closeWindows(isThisAConcreteMaturityDataFile, false))
            {
                buttonsToolStrip.Enabled = true;
                menuStrip1.Enabled = true;
                return;
            }
            // The tree control is found through the docking content registered as iButtonTreeList.
            // The cast requires that content to host a TreeControl.
            Content tabContent = this._dockingManager.Contents.FindUniqueName(iButtonTreeList);
            Crownwood.DotNetMagic.Controls.TreeControl treeView = (Crownwood.DotNetMagic.Controls.TreeControl)tabContent.Control;

            MissionStatus mss = null;

            // This is null when no node has the missionFileNode key. In that case the child search
            // below is skipped.
            Crownwood.DotNetMagic.Controls.Node missionIn = treeView.GetNodeFromKey(
                MainForm.missionFileNode);

            if (Thermochron != null)
            {
                mss = Thermochron.MissionParameters;
            }
            else if (ThermoHygrochron != null)
            {
                mss = ThermoHygrochron.MissionParameters;
            }
            else
            {
                // With neither device there are no mission parameters to show, so an error is
                // reported and the tree is not touched.
                MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.msgErrorUpdatingTreeList,
                        "Calora ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Crownwood.DotNetMagic.Controls.Node missionfile = null;

            if (missionIn != null)
            {
                // A linear scan for the first child whose key equals the serial address exactly.
                // missionfile stays null when none matches.
                foreach (Crownwood.DotNetMagic.Controls.Node child in missionIn.Nodes)
                {
                    if (child.Key.Equals(mss.SerialAddressString))
                    {
                        missionfile = child;
                        break;
                    }
                }
            }

            //Set up file
            Crownwood.DotNetMagic.Controls.Node newNode = null;
            if (missionfile == null)
            {

                // The node label is FileName, except for a DS9108 recognised as a concrete sensor.
                // Such a sensor uses its mission name, or the generic sensor label when the name
                // is null, empty or "...".
                if (mss.iButtonFamily == iButtonFamilyType.DS1921)
                {
                    newNode = new Crownwood.DotNetMagic.Controls.Node(FileName);
                }
                else if (mss.iButtonFamily == iButtonFamilyType.DS9108)
                {
                    if (isThisAConcreteMaturityDataFile && CMaturityModuleEnable)
                    {
                        if (mss.name != null)
                        {
                            if (mss.name != "..." && mss.name != "")
                            {
                                newNode = new Crownwood.DotNetMagic.Controls.Node(mss.name);
                            }
                            else
                            {
                                newNode = new Crownwood.DotNetMagic.Controls.Node(ExpressThermo2007Pro.Resources.Strings.labelConcreteTemperatureSensor);
                            }
                        }
                        else
                        {
                            newNode = new Crownwood.DotNetMagic.Controls.Node(ExpressThermo2007Pro.Resources.Strings.labelConcreteTemperatureSensor);
                        }
                    }
                    else
                    {
                        newNode = new Crownwood.DotNetMagic.Controls.Node(FileName);
                    }
                }
                else
                {
                    newNode = new Crownwood.DotNetMagic.Controls.Node(FileName);
                }
                // Concrete sensors get the ds9108_file icon and all other missions the
                // iButton_file icon. Both are built at 16x16 from the embedded resources.
                newNode.Selectable = true;
                if (isThisAConcreteMaturityDataFile && CMaturityModuleEnable)
                {
                    newNode.Icon = new Icon(Properties.Resources.ds9108_file, new Size(16, 16));
                }
                else
                {
                    newNode.Icon = new Icon(Properties.Resources.iButton_file, new Size(16, 16));
                }

                if (isThisAConcreteMaturityDataFile && CMaturityModuleEnable)
                {
                    newNode.Tooltip = ExpressThermo2007Pro.Resources.Strings.labelConcreteTemperatureSensor;

                    // The concrete tooltip is the sensor label followed by the three entries of
                    // the matched DS9108Array row, each on its own line.
                    newNode.Tooltip = newNode.Tooltip + System.Environment.NewLine + DS9108Array[indexOfDS9108][0] + System.Environment.NewLine + DS9108Array[indexOfDS9108][1] + System.Environment.NewLine + DS9108Array[indexOfDS9108][2];
                }
                else
                {
                    // The first tooltip line is the family name with "LF" shown as "L-F". The
                    // second line is the first 16 characters of the serial address, so the serial
                    // string must be at least 16 characters long or Substring throws.
                    newNode.Tooltip = mss.iButtonFamily.ToString().Replace("LF", "L-F");
                    newNode.Tooltip = newNode.Tooltip +
                      System.Environment.NewLine + mss.SerialAddressString.Substring(0, 16);
                }
                if (isThisAConcreteMaturityDataFile && CMaturityModuleEnable)
                {
                    // The concrete key joins the three DS9108Array entries. The addFileToTreeList
                    // search above compares keys only with a single serial address.
                    newNode.Key = DS9108Array[indexOfDS9108][0] + DS9108Array[indexOfDS9108][1] + DS9108Array[indexOfDS9108][2];
                }
                else
                {
                    newNode.Key = mss.SerialAddressString;
                }

                // missionIn is used without a null check here. The mission-file root must
                // therefore exist before any new node is added.
                missionIn.Nodes.Add(newNode);
                // A new concrete node is not opened here. Only the existing-node branch below can
                // open it, after its key has reached the required length.
                if (!isThisAConcreteMaturityDataFile)
                {
                    downloadFileToolStripMenuItemHandler(newNode);
                }
            }
            else
            {
                // When the node already exists, non-concrete missions do nothing, so an already
                // listed file is neither reopened nor duplicated. Concrete nodes collect serial
                // addresses instead.
                if (isThisAConcreteMaturityDataFile && CMaturityModuleEnable)
                {
                    string missionFileNodeKey = missionfile.Key.ToString();

                    // Each serial is appended only once, so repeating a call with the same sensor
                    // does not lengthen the key or the tooltip.
                    if (!missionFileNodeKey.Contains(mss.SerialAddressString))
                    {
                        missionfile.Key = missionfile.Key + mss.SerialAddressString;
                        missionfile.Tooltip = missionfile.Tooltip + System.Environment.NewLine + mss.SerialAddressString;
                    }

                    missionFileNodeKey = missionfile.Key.ToString();



                    // The length counts the joined DS9108Array entries plus every appended serial
                    // address. Any length other than exactly 48, shorter or longer, leaves the
                    // form closed.
                    if (missionFileNodeKey.Length == 48)
                    {
                        downloadFileToolStripMenuItemHandler(missionfile);
                    }
                }
            }
        }

        /// <summary>
        /// While downloadLogBW is running, the click is ignored, so a file cannot be opened during
        /// a download.
        /// </summary>
        private void openFileToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                OpenFileHandler();
            }
        }

        /// <summary>
        /// sender must be a TreeControl, because the cast throws otherwise. Selecting either root
        /// node does nothing. Each selected child node opens a form unless one already exists for
        /// it.
        /// </summary>
        private void openForms(object sender)
        {
            Crownwood.DotNetMagic.Controls.TreeControl tvSender = (Crownwood.DotNetMagic.Controls.TreeControl)sender;
            if (tvSender.SelectedNode != null)
            {
                if (tvSender.SelectedNode.Key.Equals(iButtonNode) || tvSender.SelectedNode.Key.Equals(missionFileNode))
                {
                    return;
                }
                else
                {
                    Content downloadFormContent;
                    Content missionFormContent;
                    foreach (Crownwood.DotNetMagic.Controls.Node nd in tvSender.SelectedNodes)
                    {
                        // Nodes under iButtonNode read from the device, and nodes under
                        // missionFileNode read from a file. Both look for existing content under
                        // the node key plus the downloadForm suffix, so an open form is never
                        // created twice.
                        if (nd.Parent.Key.Equals(iButtonNode))
                        {
                            downloadFormContent = _dockingManager.Contents.FindUniqueName(nd.Key.ToString() + downloadForm);
                            if (downloadFormContent == null)
                            {
                                downloadToolStripMenuItemHandler(nd);
                                // After a form is opened, refreshDataToolStripMenuItem is shown
                                // checked and locked.
                                refreshDataToolStripMenuItem.Checked = true;
                                refreshDataToolStripMenuItem.Enabled = false;
                            }
                        }
                        else if (nd.Parent.Key.Equals(missionFileNode))
                        {
                            missionFormContent = _dockingManager.Contents.FindUniqueName(nd.Key.ToString() + downloadForm);
                            if (missionFormContent == null)
                            {
                                downloadFileToolStripMenuItemHandler(nd);
                                refreshDataToolStripMenuItem.Checked = true;
                                refreshDataToolStripMenuItem.Enabled = false;
                            }
                        }
                        else
                        {
                            // A node under any other parent ends the whole loop, so selected nodes
                            // after it are not processed.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty FilePath shows the save dialog (default extension emd), and cancelling returns
        /// without writing anything. A given path sets workinginFile. WriteMissionToFile then takes
        /// data from the device objects' cached buffers instead of reading through the adapter.
        /// </summary>
        private void SaveToFileHandler(iButtonDS1921 thermochron, iButtonDS1922_3 thermoHygrochron, string FilePath, string dataScratchPadText)
        {
            string pathToSaveMission = "";
            bool workinginFile = false;
            if (FilePath == "")
            {
                saveFileDialog.DefaultExt = "emd";
                saveFileDialog.Filter = ExpressThermo2007Pro.Resources.Strings.FileDialogFilterSaveiButton;
                saveFileDialog.Title = ExpressThermo2007Pro.Resources.Strings.SaveMissionFile;
                saveFileDialog.FileName = "";

                DialogResult result = saveFileDialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }
                pathToSaveMission = saveFileDialog.FileName;
            }
            else
            {
                pathToSaveMission = FilePath;
                workinginFile = true;
            }

            Stream fileToOutput = null;
            string pathOfXmlFormat = "";
            try
            {
                // The temporary output sits beside the target with an xml extension, e.g.
                // mission.emd is written first as mission.xml.
                pathOfXmlFormat = Path.ChangeExtension(pathToSaveMission, "xml");
                // Content is written first to an .xml path and then copied over the target. The
                // old .xml file is deleted beforehand; the target is replaced only after writing.
                if (File.Exists(pathOfXmlFormat))
                {
                    File.Delete(pathOfXmlFormat);
                }

                fileToOutput = File.Create(pathOfXmlFormat);
                
                // The choice rests on the last three characters of the path and is case-sensitive.
                // For example, "p.ecm" saves the concrete project, while "p.ECM" or "p.emd" saves
                // a mission.
                if (pathToSaveMission.Substring(pathToSaveMission.Length - 3) == "ecm")
                {
                    WriteConcreteDataSetToFile(fileToOutput);
                    // The window title shows the first ProjectTable row's ProjectName. It shows
                    // "(...)" when that name is empty or the table has no rows.
                    if (_concreteDataSet.ProjectTable.Rows.Count > 0)
                    {
                        if (_concreteDataSet.ProjectTable[0].ProjectName == "")
                        {
                            this.Text = "(...) - Calora ExpressThermo";
                        }
                        else
                        {
                            this.Text = _concreteDataSet.ProjectTable[0].ProjectName + " - Calora ExpressThermo";
                        }
                    }
                    else
                    { 
                        this.Text = "(...) - Calora ExpressThermo";
                    }
                    closeFileToolStripMenuItem.Enabled = true;
                    // Remembers the saved project path and enables closing it.
                    _FileToReadPath = pathToSaveMission;
                    // The stream is flushed and closed before File.Copy, because the copy has to
                    // read the finished .xml file. The copy overwrites the target, and then the
                    // .xml file is removed.
                    fileToOutput.Flush();
                    fileToOutput.Close();
                    File.Copy(pathOfXmlFormat, pathToSaveMission, true);
                    File.Delete(pathOfXmlFormat);

                    // The unsaved-changes flag is cleared only after the copy succeeds. An
                    // exception skips this line and leaves the flag set.
                    concreteProjectChangesOccured = false;
                }
                else
                {
                    // The mission branch repeats the flush, close, copy and delete steps without
                    // touching the title or the project state.
                    WriteMissionToFile(thermochron, thermoHygrochron, fileToOutput, workinginFile, dataScratchPadText);
                    fileToOutput.Flush();
                    fileToOutput.Close();
                    File.Copy(pathOfXmlFormat, pathToSaveMission, true);
                    File.Delete(pathOfXmlFormat);
                }
                MessageBox.Show(this, ExpressThermo2007Pro.Resources.Strings.missionSaved,
                    "Calora ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Any failure is shown as an error box and not rethrown: a device page read, the
                // Base64 conversion, signing or file I/O. A failure before File.Copy leaves the
                // target file as it was.
                MessageBox.Show(this, e.Message,
                    "Calora ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the stream on paths that threw before the explicit Close. Closing a
                // stream that is already closed has no effect.
                if (fileToOutput != null)
                {
                    fileToOutput.Close();
                }
            }
        }

        /// <summary>
        /// Serialises _concreteDataSet to tmp.xml without its schema and reloads it as an
        /// XmlDocument. It then signs the document and writes it to fileToOutput, which stays open
        /// for the caller.
        /// </summary>
        private void WriteConcreteDataSetToFile(Stream fileToOutput)
        {
            System.Xml.XmlDocument doc = new XmlDocument();

            string TempFilePath = Path.GetTempPath();

            String TempFilePath2 = TempFilePath + "\\tmp.xml";
            // tmp.xml is the same temp file that WriteMissionToFile uses, so it is cleared before
            // each write.
            if (File.Exists(TempFilePath2))
            {
                File.Delete(TempFilePath2);
            }

            _concreteDataSet.WriteXml(TempFilePath2, XmlWriteMode.IgnoreSchema);
            doc.Load(TempFilePath2);

            RSACryptoServiceProvider key = new RSACryptoServiceProvider();

            // sk holds a Base64 CSP key blob. The blob must include the private key, or
            // ComputeSignature cannot sign.
            key.ImportCspBlob(Convert.FromBase64String(sk));

            SignedXml signedXml = new SignedXml(doc);
            signedXml.SigningKey = key;
            Reference reference = new Reference();
            // An empty Uri references the whole document. The enveloped transform leaves the
            // Signature element out of the digest, so appending it afterwards does not invalidate
            // the signature.
            reference.Uri = "";
            reference.Id = "ExpressThermo Concrete Maturity Project File Signature v1";
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();


            XmlElement xmlDigitalSignature = signedXml.GetXml();
            // GetXml returns an element owned by another document, so it must be imported before
            // it can be appended under the root element.
            doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

            // XmlWriter.Create over a stream leaves the stream open when the writer closes, and
            // the caller closes it instead.
            XmlWriter writer = XmlWriter.Create(fileToOutput);

            doc.WriteContentTo(writer);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Gathers one mission's memory images and writes them as Base64 elements of a signed
        /// MissionData document. Fixed lengths are encoded: 8 serial, 512 user memory, 64 register,
        /// 96 alarm, 128 histogram, 32 calibration and 8192 log bytes. Each source array must be at
        /// least that long. Page reads use 40-byte buffers, of which only the first 32 bytes are
        /// taken.
        /// </summary>
        private void WriteMissionToFile(iButtonDS1921 thermochron, iButtonDS1922_3 thermoHygrochron, Stream fileToOutput, bool workingInFile, string dataScratchPadText)
        {
            byte[] regs = new byte[64];
            byte[] regsRead = new byte[40];
            byte[] alarmData = new byte[96];
            byte[] alarmDataRead = new byte[40];
            byte[] histogramData = new byte[128];
            byte[] histogramDataRead = new byte[40];
            byte[] userMemory = new byte[512];
            byte[] userMemoryRead = new byte[40];
            byte[] logData = new byte[8192];

            byte[] calibrationDataRead = new byte[40];

            byte[] serialNumber = new byte[8];
            string ibuttonName = "";
            string iButtonType = "";
            string analysefrom = "";
            string analyseto = "";

            if (thermochron != null)
            {
                // Reading from the device: user memory is pages 0 to 15, 16 pages x 32 bytes =
                // 512. If any page read fails, the error is thrown and the save is abandoned.
                if (!workingInFile)
                {
                    int AjField = 0;
                    for (int j = 0; j < 16; j++)
                    {
                        if (thermochron.ReadPage(adapter, j, userMemoryRead))
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                userMemory[AjField] = userMemoryRead[i];
                                AjField = AjField + 1;
                            }
                        }
                        else
                        {
                            throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                        }
                    }
                }
                else
                {
                    // In file mode, the cached user memory is updated with the scratchpad text and
                    // then stored back in UserMemoryRaw.
                    userMemory = thermochron.UserMemoryRaw;

                    byte[] dataScratchPadArray = new byte[40];
                    // A terminating "\0" is added before paging. For example, 40 characters become
                    // 41, and ceil(41 / 32) = 2 pages: characters 0-31 go to bytes 64-95 and
                    // characters 32-40 to bytes 96-127. Empty text still gives one page holding
                    // only the terminator.
                    string dataScratchPad = dataScratchPadText + "\0";
                    int nrOfPages = (int)Math.Ceiling((decimal)dataScratchPad.Length / 32);
                    int dataScratchPadIndex = 0;

                    int regIndex = 64;
                    for (int j = 0; j < nrOfPages; j++)
                    {
                        if (dataScratchPad.Length - dataScratchPadIndex >= 32)
                        {
                            dataScratchPadArray = BuilScratchpadArray(dataScratchPad.Substring(dataScratchPadIndex, 32));
                        }
                        else
                        {
                            dataScratchPadArray = BuilScratchpadArray(dataScratchPad.Substring(dataScratchPadIndex, dataScratchPad.Length - dataScratchPadIndex));
                        }
                        dataScratchPadIndex = dataScratchPadIndex + 32;
                        // 32 bytes are copied for every page, including a short last chunk. User
                        // memory offers 448 bytes from offset 64, so text of up to 447 characters
                        // plus the terminator fits. Longer text makes Array.Copy throw.
                        Array.Copy(dataScratchPadArray, 0, userMemory, regIndex, 32);
                        regIndex = regIndex + 32;
                    }
                    thermochron.UserMemoryRaw = userMemory;
                }

                if (!workingInFile)
                {
                    // The friendly name comes from the device in download mode and from the
                    // mission parameters in file mode.
                    ibuttonName = thermochron.ReadFriendlyName(adapter);
                }
                else
                {
                    ibuttonName = thermochron.MissionParameters.name;
                }

                if (!workingInFile)
                {
                    // Register page 16 fills bytes 0-31, and bytes 32-63 are zeroed. In both
                    // modes, bit 0x20 of byte 20 is cleared in the saved copy.
                    if (thermochron.ReadPage(adapter, 16, regsRead))
                    {
                        int i = 0;
                        for (; i < 32; i++)
                        {
                            regs[i] = regsRead[i];
                        }
                        for (; i < 64; i++)
                        {
                            regs[i] = 0; ;
                        }
                        regs[20] = (byte)(regs[20] & ~0x20);
                    }
                    else
                    {
                        throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                    }
                }
                else
                {
                    Array.Copy(thermochron.RegistersMemoryRaw, 0, regs, 0, 32);
                    for (int i = 32; i < 64; i++)
                    {
                        regs[i] = 0; ;
                    }
                    regs[20] = (byte)(regs[20] & ~0x20);
                }

                // Alarm pages 17 to 19 give 96 bytes, and histogram pages 64 to 67 give 128. In
                // file mode both arrays stay zero-filled as allocated.
                if (!workingInFile)
                {
                    int AjField = 0;
                    for (int j = 17; j < 20; j++)
                    {
                        if (thermochron.ReadPage(adapter, j, alarmDataRead))
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                alarmData[AjField] = alarmDataRead[i];
                                AjField = AjField + 1;
                            }
                        }
                        else
                        {
                            throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                        }
                    }

                    AjField = 0;
                    for (int j = 64; j < 68; j++)
                    {
                        if (thermochron.ReadPage(adapter, j, histogramDataRead))
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                histogramData[AjField] = histogramDataRead[i];
                                AjField = AjField + 1;
                            }
                        }
                        else
                        {
                            throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                        }
                    }
                }

                // Only the first 2048 bytes of LogRaw are used, so LogRaw must hold at least that
                // many. The rest of the 8192-byte log is zero.
                int k = 0;
                for (; k < 2048; k++)
                {
                    logData[k] = thermochron.LogRaw[k];
                }
                for (int i = 2048; i < 8192; i++)
                {
                    logData[k] = 0;
                    k = k + 1;
                }

                serialNumber = thermochron.SerialNumber;
                iButtonType = thermochron.MissionParameters.iButtonFamily.ToString();

                // With OptionsSetLocalTime set, the analysis range is converted to UTC before
                // formatting. Otherwise it is written as stored. The format is fixed, with pt-PT
                // culture.
                if (Properties.Settings.Default.OptionsSetLocalTime)
                {
                    analysefrom =
                            thermochron.MissionParameters.analyseFrom.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                    analyseto =
                            thermochron.MissionParameters.analyseTo.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                }
                else
                {
                    analysefrom =
                            thermochron.MissionParameters.analyseFrom.ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                    analyseto =
                            thermochron.MissionParameters.analyseTo.ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                }
            }
            else if (thermoHygrochron != null)
            {
                // The ThermoHygrochron reads user memory from pages 0 to 14 with ReadPageCRCEE77,
                // which is 480 bytes. Bytes 480-511 stay zero.
                if (!workingInFile)
                {
                    int AjField = 0;
                    for (int j = 0; j < 15; j++)
                    {
                        if (thermoHygrochron.ReadPageCRCEE77(adapter, j, userMemoryRead))
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                userMemory[AjField] = userMemoryRead[i];
                                AjField = AjField + 1;
                            }
                        }
                        else
                        {
                            throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                        }
                    }
                }
                else
                {
                    userMemory = thermoHygrochron.UserMemoryRaw;

                    byte[] dataScratchPadArray = new byte[40];
                    string dataScratchPad = dataScratchPadText + "\0";
                    int nrOfPages = (int)Math.Ceiling((decimal)dataScratchPad.Length / 32);
                    int dataScratchPadIndex = 0;

                    int regIndex = 64;
                    for (int j = 0; j < nrOfPages; j++)
                    {
                        if (dataScratchPad.Length - dataScratchPadIndex >= 32)
                        {
                            dataScratchPadArray = BuilScratchpadArray(dataScratchPad.Substring(dataScratchPadIndex, 32));
                        }
                        else
                        {
                            dataScratchPadArray = BuilScratchpadArray(dataScratchPad.Substring(dataScratchPadIndex, dataScratchPad.Length - dataScratchPadIndex));
                        }
                        dataScratchPadIndex = dataScratchPadIndex + 32;
                        Array.Copy(dataScratchPadArray, 0, userMemory, regIndex, 32);
                        regIndex = regIndex + 32;
                    }
                    thermoHygrochron.UserMemoryRaw = userMemory;
                }

                if (!workingInFile)
                {
                    ibuttonName = thermoHygrochron.ReadFriendlyName(adapter);
                }
                else
                {
                    ibuttonName = thermoHygrochron.MissionParameters.name;
                }

                if (!workingInFile)
                {
                    int AjField = 0;
                    // Register pages 16 and 17 fill all 64 register bytes.
                    for (int j = 16; j < 18; j++)
                    {
                        if (thermoHygrochron.ReadPageCRCEE77(adapter, j, regsRead))
                        {
                            for (int i = 0; i < 32; i++)
                            {
                                regs[AjField] = regsRead[i];
                                AjField = AjField + 1;
                            }
                        }
                        else
                        {
                            throw new Exception(ExpressThermo2007Pro.Resources.Strings.ErrorSavingTempFile);
                        }
                    }
                    //Registers Get reset with remaining bytes, with a filter to reset Start bit manually
                    regs[21] = (byte)(regs[21] & ~0x02);
                }
                else
                {

                    // File mode copies all 64 cached register bytes before applying the same bit
                    // clear.
                    Array.Copy(thermoHygrochron.RegistersMemoryRaw, 0, regs, 0, 64);
                    regs[21] = (byte)(regs[21] & ~0x02);
                }

                if (!workingInFile)
                {
                    // Calibration page 18 lands in the first 32 bytes of calibrationDataRead. On
                    // the DS1921 path this buffer stays zero.
                    if (!thermoHygrochron.ReadPageCRCEE77(adapter, 18, calibrationDataRead))
                    {
                        throw new Exception(Resources.Strings.ErrorSavingTempFile);
                    }
                }
                else
                {
                    Array.Copy(thermoHygrochron.CalibrationMemoryRaw, 0, calibrationDataRead, 0, 32);
                }

                // LogRaw is used as it is and must hold at least 8192 bytes for the encoding
                // below. Alarm and histogram data stay zero-filled for this device.
                logData = thermoHygrochron.LogRaw;

                serialNumber = thermoHygrochron.SerialNumber;
                iButtonType = thermoHygrochron.MissionParameters.iButtonFamily.ToString();


                if (Properties.Settings.Default.OptionsSetLocalTime)
                {
                    analysefrom =
                            thermoHygrochron.MissionParameters.analyseFrom.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                    analyseto =
                            thermoHygrochron.MissionParameters.analyseTo.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                }
                else
                {
                    analysefrom =
                            thermoHygrochron.MissionParameters.analyseFrom.ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                    analyseto =
                            thermoHygrochron.MissionParameters.analyseTo.ToString("yyyy-MM-dd HH:mm:ss",
                            CultureInfo.GetCultureInfo("pt-PT"));
                }
            }
            else
            {
                // With neither device, the arrays are null and Convert.ToBase64String throws.
                // Nothing is written, and SaveToFileHandler's catch reports the message.
                regs = null;
                userMemory = null;
                logData = null;
                calibrationDataRead = null;
                alarmData = null;
                histogramData = null;
                serialNumber = null;
                ibuttonName = "";
                iButtonType = "";
                analysefrom = "";
                analyseto = "";
            }

            // Every mission file is written with File_Version "200".
            string fileFormatVersion = "200";

            string base64UserMemory = Convert.ToBase64String(userMemory, 0, 512);
            string base64Registers = Convert.ToBase64String(regs, 0, 64);
            string base64AlarmData = Convert.ToBase64String(alarmData, 0, 96);
            string base64HistogramData = Convert.ToBase64String(histogramData, 0, 128);
            string base64Calibration = Convert.ToBase64String(calibrationDataRead, 0, 32);
            string base64LogData = Convert.ToBase64String(logData, 0, 8192);
            string base64Serialnumber = Convert.ToBase64String(serialNumber, 0, 8);
            // The save time is taken from the local clock and is never converted to UTC, whatever
            // OptionsSetLocalTime says.
            DateTime missionSavingTime = DateTime.Now;
            string missionSavingTimeString = missionSavingTime.ToString("yyyy-MM-dd HH:mm:ss",
                        CultureInfo.GetCultureInfo("pt-PT"));


            System.Xml.XmlDocument doc = new XmlDocument();

            string TempFilePath = Path.GetTempPath();

            String TempFilePath2 = TempFilePath + "\\tmp.xml";
            if (File.Exists(TempFilePath2))
            {
                File.Delete(TempFilePath2);
            }
            // A null encoding makes XmlTextWriter write UTF-8. The document is built in tmp.xml
            // and then reloaded, so it can be signed as an XmlDocument.
            System.Xml.XmlTextWriter textWriter = new XmlTextWriter(TempFilePath2, null);

            textWriter.Formatting = System.Xml.Formatting.Indented;
            textWriter.WriteStartDocument();

            // The root MissionData element holds thirteen child elements in the fixed order below.
            // The signature is appended after them.
            textWriter.WriteStartElement("MissionData");

            textWriter.WriteElementString("Serial_Number", base64Serialnumber);
            textWriter.WriteElementString("iButton_Name", ibuttonName);
            textWriter.WriteElementString("iButton_Type", iButtonType);
            textWriter.WriteElementString("User_Memory", base64UserMemory);
            textWriter.WriteElementString("Registers", base64Registers);
            textWriter.WriteElementString("Alarm_Data", base64AlarmData);
            textWriter.WriteElementString("Histogram", base64HistogramData);
            textWriter.WriteElementString("Calibration", base64Calibration);
            textWriter.WriteElementString("Time_Stamp", missionSavingTimeString);
            textWriter.WriteElementString("Log_Data", base64LogData);
            textWriter.WriteElementString("Analyse_From", analysefrom);
            textWriter.WriteElementString("Analyse_To", analyseto);
            textWriter.WriteElementString("File_Version", fileFormatVersion);
            textWriter.WriteEndElement();

            textWriter.WriteEndDocument();
            textWriter.Flush();
            textWriter.Close();

            doc.Load(TempFilePath2);

            RSACryptoServiceProvider key = new RSACryptoServiceProvider();

            key.ImportCspBlob(Convert.FromBase64String(sk));
            
            SignedXml signedXml = new SignedXml(doc);
            signedXml.SigningKey = key;
            Reference reference = new Reference();
            reference.Uri = "";
            // The reference Id differs from the concrete-project signature, so the two file kinds
            // carry different Reference Ids.
            reference.Id = "ExpressThermo Mission File Signature v1";
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);
            signedXml.AddReference(reference);
            signedXml.ComputeSignature();


            XmlElement xmlDigitalSignature = signedXml.GetXml();
            doc.DocumentElement.AppendChild(doc.ImportNode(xmlDigitalSignature, true));

            // As with the project writer, the caller's stream stays open after the writer closes.
            XmlWriter writer = XmlWriter.Create(fileToOutput);

            doc.WriteContentTo(writer);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Like the open button, saving is ignored while downloadLogBW is busy.
        /// </summary>
        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                saveToolStripButtonHandler();
            }
        }
    }
}
