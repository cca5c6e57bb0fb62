/*
 * Handles what follows a logger download, reads legacy saved log files, prints the checked log
 * window, and serves the help, update-check, thermal-mapping and concrete-maturity menus of the
 * main form. When downloadLogBW completes, devicesConnectedCounter and AddressArray decide whether
 * another device is read or the chain ends. OpenOldFileVersion parses one text line of an older
 * file into byte blocks and passes them to readFromFile. Update checking runs in order:
 * checkUpdatesToolStripMenuItem_Click sets updateUserRequest and starts checkUpdatesBW, DoWork
 * fetches version data, RunWorkerCompleted compares versions and may start a WebClient download,
 * and the downloadComplete flag gates launching the downloaded file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Net;
using System.Data;
using System.Drawing.Imaging;
using System.ComponentModel;

using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;

using USBEclo.Utils;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro.Resources;

using ThermalMapping;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        #region downloadLogBW

        /// <summary>
        /// Runs on the UI thread after a log download. On failure it hides the download window and
        /// reports the error. On success it either moves on to the next address in AddressArray or
        /// finishes. Both paths end with the shared cleanup at the bottom, which re-enables the
        /// toolbar and menu.
        /// </summary>
        private void downloadLogBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ToolStripMenuItem strip = null;
                // The loop keeps only the last entry of the Window menu. That entry's Tag, joined
                // with downloadForm, is the docking-content unique name of the window that gets
                // hidden.
                foreach (ToolStripMenuItem tileToolStripMenuItem in windowToolStripMenuItem.DropDownItems)
                {
                    strip = tileToolStripMenuItem;
                }
                Content content = _DockingManager.Contents.FindUniqueName(strip.Tag.ToString() + downloadForm);
                dockingManagerContentHidingHandler(content, null);

                this.Cursor = Cursors.Default;
                messageStatusLabel.Text = "";
                programingProgressBar.Visible = false;

                updateAnalyseIntervalActiveMsg();

                MessageBox.Show(Strings.msgReadingFailed, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Looks for a checked window entry whose Tag is exactly 48 characters long. Its
                // presence selects which of the two chaining paths below runs.
                Boolean checkedItem = false;
                foreach (ToolStripMenuItem item in MainFormWindowMenu.DropDownItems)
                {
                    if (item.Checked && item.Tag.ToString().Length == 48)
                    {
                        checkedItem = true;
                        break;
                    }
                }

                if (checkedItem)
                {
                    // The counter picks the next read. At 0 it reads AddressArray[1] and becomes
                    // 1. At 1 it reads AddressArray[2] and becomes 2. At 2 it only hides the
                    // progress bar and becomes 3.
                    if (devicesConnectedCounter == 0)
                    {
                        readiButtonLog(FindThermochron(AddressArray[1], ThermochronArray), null);
                    }

                    if (devicesConnectedCounter == 1)
                    {
                        readiButtonLog(FindThermochron(AddressArray[2], ThermochronArray), null);
                    }
                    if (devicesConnectedCounter == 2)
                    {
                        programingProgressBar.Visible = false;
                    }
                    devicesConnectedCounter++;
                }
                else
                {
                    // Only counters from 1 to AddressArray.Length - 1 fetch another device. Any
                    // other value resets the counter to 0, and the increment after it leaves 1.
                    // Example: with Length 3 and counter 3, the counter is reset to 0 and ends at
                    // 1.
                    if (devicesConnectedCounter < AddressArray.Length && devicesConnectedCounter != 0)
                    {
                        getiButton(AddressArray[devicesConnectedCounter]);
                    }
                    else
                    {
                        devicesConnectedCounter = 0;
                    }
                    devicesConnectedCounter++;
                    programingProgressBar.Visible = false;
                    programingProgressBar.Value = 0;
                }
            }

            // This cleanup runs after both the error and success branches, so the UI is always
            // unlocked when a download finishes.
            this.Cursor = Cursors.Default;
            messageStatusLabel.Text = "";
            updateAnalyseIntervalActiveMsg();
            buttonsToolStrip.Enabled = true;
            menuStrip1.Enabled = true;
        }

        /// <summary>
        /// Returns true when the stream is either a DataSet XML file with an inline schema, or an
        /// older text format that parses fully and loads through readFromFile. Any exception during
        /// the text parse makes it return false. The stream must be seekable, because a failed XML
        /// attempt leaves its position moved.
        /// </summary>
        private bool OpenOldFileVersion(Stream fileToRead)
        {
            try
            {
                DataSet dataSet = new DataSet();
                // Only checks that the XML reads. Nothing from the DataSet is loaded by this
                // method.
                dataSet.ReadXml(fileToRead, XmlReadMode.ReadSchema);
                return true;
            }
            catch { }

            try
            {
                // Rewinds to the start so the text parse begins at line one, after the XML attempt
                // has consumed part of the stream.
                fileToRead.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(fileToRead);
                string rstring = sr.ReadLine(); //1ª linha
                rstring = sr.ReadLine(); //2ª linha
                rstring = sr.ReadLine(); //3ª linha
                rstring = sr.ReadLine(); //4ª linha
                rstring = sr.ReadLine(); //5ª linha da escrita na ttec31 rom
                rstring = sr.ReadLine(); //6ª linha da escrita na ttec31 food

                // The 16 hex digits of the serial start right after the first U+0010 character.
                // They are turned into 8 bytes two digits at a time, so "0A" becomes 10.
                int index_endereco = rstring.IndexOf("\u0010");
                string deviceSn = rstring.Substring(index_endereco + 1, 16);
                Byte[] deviceSnByte;
                deviceSnByte = new Byte[8];

                if (deviceSn.Length != 16)
                    throw new Exception("wrong serial number format");

                for (int i = 0; i < 8; i++)
                {
                    deviceSnByte[i] = Byte.Parse(deviceSn.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }

                // The serial is accepted only when CRC8 over all eight bytes gives 0. Otherwise
                // the exception sends control to the catch, which returns false.
                int crc = (int)CRC8.compute(deviceSnByte);
                if (crc != 0)
                    throw new Exception("bad serial number");

                index_endereco = index_endereco + 2 + 16; // + IB +serial
                // Reads a three-digit hex family code and casts it to OWEclo.iButtonFamily. An
                // unknown value still casts, and its ToString is the number itself.
                string deviceFamCode = rstring.Substring(index_endereco, 3);
                int familyCod = int.Parse(deviceFamCode, System.Globalization.NumberStyles.HexNumber);
                OWEclo.iButtonFamily iButtonType = (OWEclo.iButtonFamily)familyCod;

                index_endereco = index_endereco + 4; //+ prot família e lixo
                // The config block ends at the next '='. Its length is end minus start plus one,
                // so the '=' padding stays in the Base64 text. Example: start 100 and '=' at 150
                // give 51 characters.
                int index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                // When the first '=' lies past position 900, the block ends at the next space
                // instead.
                if (index_end_registosConfig > 900)
                {
                    index_end_registosConfig = rstring.IndexOf(" ", index_endereco);
                }

                string memString = rstring.Substring(index_endereco, (index_end_registosConfig - index_endereco + 1));

                // A leading U+0002, spaces, backticks and '@' characters are removed before
                // decoding, because any of them would make Convert.FromBase64String throw.
                if (memString[0].Equals('\u0002'))
                    memString = memString.Substring(1);

                memString = memString.Replace(" ", "");
                memString = memString.Replace("`", "");
                memString = memString.Replace("@", "");

                // registosConfig must hold at least 512 bytes, because bytes 480 to 511 are copied
                // out later as the friendly name. A shorter block makes Array.Copy throw, and the
                // method then returns false.
                Byte[] registosConfig = Convert.FromBase64String(memString);

                //actualização de apontadores
                index_endereco = index_end_registosConfig + 1;
                // The second block starts one character past the previous '=' to skip a separator.
                // It falls back to a space terminator when the '=' lies past position 950.
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                if (index_end_registosConfig > 950)
                {
                    index_end_registosConfig = rstring.IndexOf(" ", index_endereco);
                }

                string memString2 = rstring.Substring(index_endereco + 1, (index_end_registosConfig - index_endereco + 1));
                Byte[] run_mem = Convert.FromBase64String(memString2);

                // For the four listed families, bit 0x02 of run_mem byte 21 is cleared (0xFD
                // mask). For all other families, bit 0x20 of byte 20 is cleared (0xDF mask).
                // run_mem must therefore be at least 22 bytes long.
                if (iButtonType == OWEclo.iButtonFamily.ds1921 || iButtonType == OWEclo.iButtonFamily.ttec || iButtonType == OWEclo.iButtonFamily.ttec31 || iButtonType == OWEclo.iButtonFamily.ds9108)
                    run_mem[21] = (byte)(run_mem[21] & 0xFD);
                else
                    run_mem[20] = (byte)(run_mem[20] & 0xDF);

                // Skips one '='-terminated field, then slices the next two fields into memString3
                // and memString4.
                index_endereco = index_end_registosConfig + 1;
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                index_endereco = index_end_registosConfig + 1;
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                string memString3 = rstring.Substring(index_endereco, (index_end_registosConfig - index_endereco + 1));

                index_endereco = index_end_registosConfig + 1;
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                string memString4 = rstring.Substring(index_endereco, (index_end_registosConfig - index_endereco + 1));

                // The food block begins just after the first comma that follows the last '='. It
                // runs up to and includes the next '='.
                index_endereco = rstring.IndexOf(",", index_end_registosConfig);
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                string memString5 = rstring.Substring(index_endereco + 1, (index_end_registosConfig - index_endereco));
                Byte[] food_mem = Convert.FromBase64String(memString5);

                //Date
                index_endereco = index_end_registosConfig + 1;
                // The date text lies between the character after the field start and the next '*'.
                // It is parsed with pt-PT rules, which read dates day first.
                index_end_registosConfig = rstring.IndexOf("*", index_endereco);
                string memStringDate = rstring.Substring(index_endereco + 1, (index_end_registosConfig - index_endereco - 1));

                IFormatProvider culture = new System.Globalization.CultureInfo("pt-PT", true);
                DateTime runDate;
                DateTime.TryParse(memStringDate, culture, System.Globalization.DateTimeStyles.AllowWhiteSpaces, out runDate);

                index_endereco = index_end_registosConfig + 1;
                index_end_registosConfig = rstring.IndexOf("=", index_endereco);

                // The user data block runs to the next '=' and is decoded the same way as the
                // earlier blocks.
                string memString6 = rstring.Substring(index_endereco, (index_end_registosConfig - index_endereco + 1));
                Byte[] userData = Convert.FromBase64String(memString6);

                Byte[] friendlyNameByte = new Byte[32];
                Array.Copy(registosConfig, 480, friendlyNameByte, 0, 32);

                string friendlyName = ReadFriendlyName(friendlyNameByte);

                // Hands all decoded blocks to readFromFile, which does the actual loading. Both of
                // its DateTime arguments are passed as tick 0.
                readFromFile(deviceSnByte, friendlyName, iButtonType.ToString(), registosConfig, run_mem, null, null, food_mem, userData, new DateTime(0), new DateTime(0), 100);

                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns a name only when CRC8 over all 32 bytes is 0. Otherwise it returns an empty
        /// string. At most the first 31 bytes become characters, so the 32nd byte is never part of
        /// the name.
        /// </summary>
        private string ReadFriendlyName(Byte[] readbuf)
        {
            Byte[] nameBytes = new Byte[32];

            string returnname = "";
            ulong crcfriendlyname = USBEclo.Utils.CRC8.compute(readbuf, 0, 32);

            for (int k = 0; k < 32; k++)
            {
                if (readbuf[k] < 0)
                    nameBytes[k] = (Byte)(256 + readbuf[k]);
                else
                    nameBytes[k] = readbuf[k];
            }

            if (crcfriendlyname == 0)
            {
                returnname = "";

                for (int k = 0; k < 31; k++)
                {
                    // Copying stops at the first byte of 31 or less, except 13 and 0. Those two
                    // are kept, and the NULs are removed at the end. Example: 'A', 0, 'B', 0x05
                    // gives "AB".
                    if (nameBytes[k] <= 31 && (char)nameBytes[k] != 13 && (char)nameBytes[k] != 0)
                        break;

                    returnname += (char)nameBytes[k];
                }
            }
            else
                returnname = "";

            return returnname.Replace("\0", "");
        }
        #endregion

        #region printToolStripButton_Click

        /// <summary>
        /// Printing is ignored while downloadLogBW is still running, so an incomplete log is not
        /// printed. The same guard is used on save, export and open below.
        /// </summary>
        private void printToolStripButton_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                printToolStripButtonHandler();
            }
        }
        /// <summary>
        /// Prints the first checked log window. The docking content is found by the same Tag +
        /// downloadForm name used elsewhere. If no window is checked, a notice is shown and nothing
        /// opens.
        /// </summary>
        private void printToolStripButtonHandler()
        {
            ToolStripMenuItem windowMenu = MainFormWindowMenu;

            Content formContent = null;

            foreach (ToolStripMenuItem item in windowMenu.DropDownItems)
            {
                if (item.Checked)
                {
                    formContent = _dockingManager.Contents.FindUniqueName(item.Tag.ToString() + downloadForm);
                    break;
                }
            }

            if (formContent == null)
            {
                MessageBox.Show(this, Strings.printCheckWindowFirst, "Fabrikam ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
                return;
            }

            DownloadForm dForm = (DownloadForm)formContent.Control;

            PrintForm printForm = new PrintForm();

            // DS9108 windows get the concrete-maturity report data. fromDS9108File is true only
            // when the window's Tag is "File", meaning the data came from a file rather than a
            // device. All other windows get the standard report data and both flags set to false.
            if (dForm.DS9108) // Projecto Maturidade Betão
            {
                printForm.ConcreteReportDataSet = dForm.BuildPrintedReportDataSet_ForConcreteMaturity();

                if (dForm.Tag.ToString().Equals("File")) // Caso o ficheiro seja lido de uma ficheiro
                {
                    printForm.fromDS9108File = true;
                }
                else
                {
                    printForm.fromDS9108File = false;
                }

                printForm.DS9108 = true;
            }
            else // Projecto Tray
            {
                printForm.ReportDataSet = dForm.BuildPrintedReportDataSet();

                printForm.fromDS9108File = false;

                printForm.DS9108 = false;
            }

            // The closing handler is attached before the modal ShowDialog, so it runs while the
            // print dialog closes.
            printForm.FormClosing += new FormClosingEventHandler(_PrintForm_FormClosing);
            printForm.ShowDialog(this);
        }
        /// <summary>
        /// Opens the preview only when the print dialog was not cancelled and preview was chosen.
        /// The report type follows printForm.DS9108: a concrete report or a MissionXReport. Either
        /// one gets the upper-cased RegisteredCopyMsg as its watermark before the modal preview
        /// opens.
        /// </summary>
        private void _PrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Open PrintPreviewForm

            PrintForm printForm = (PrintForm)sender;

            if (printForm.DialogResult != DialogResult.Cancel)
            {
                if (printForm.PreviewActive)
                {
                    this.Cursor = Cursors.WaitCursor;
                    MissionXReport reportControl;
                    ConcreteMaturity.ConcreteXtraReport ReportControl;

                    if (!printForm.DS9108) // Projecto Tray
                    {
                        reportControl = printForm.ReportControl;
                        reportControl.Watermark.Text = RegisteredCopyMsg.ToUpper();
                    }
                    else // Projecto Maturidade Betão
                    {
                        ReportControl = (ConcreteMaturity.ConcreteXtraReport)printForm.ConcreteReportControl;
                        ReportControl.Watermark.Text = RegisteredCopyMsg.ToUpper();
                    }

                    PrintPreviewForm previewForm = new PrintPreviewForm();
                    // Both report types are passed as XtraReport, so PrintPreviewForm takes either
                    // one.
                    previewForm.Report = printForm.DS9108 ? printForm.ConcreteReportControl : (DevExpress.XtraReports.UI.XtraReport)printForm.ReportControl;
                    previewForm.ShowDialog(this);

                    printForm.Close();
                    this.Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Each tick switches the bar to block style and adds 100. ProgressBar.Increment stops at
        /// Maximum, so repeated ticks leave the bar full.
        /// </summary>
        private void progressBarTimer_Tick_1(object sender, EventArgs e)
        {
            PrintProgressBar.Style = ProgressBarStyle.Blocks;
            PrintProgressBar.Increment(100);
            this.Refresh();
        }
        #endregion

        #region HelpMenu

        private void indexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All help entries open the help file named by helpProvider1.HelpNamespace. The search
            // entry opens its keyword index, and F1 opens a fixed topic id.
            Help.ShowHelp(this, helpProvider1.HelpNamespace);
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.KeywordIndex);
        }

        /// <summary>
        /// Opens the product web page through the shell, so the default browser handles it.
        /// </summary>
        private void expressThermoNaWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "http://www.fabrikam.example/ExpressThermo";
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.RedirectStandardOutput = false;
            process.StartInfo.Arguments = "";
            process.Start();
        }

        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "122");
        }
        #endregion

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                saveToolStripButtonHandler();
            }
        }
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                exportToolStripButtonHandler();
            }
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!downloadLogBW.IsBusy)
            {
                OpenFileHandler();
            }
        }
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// F5 refreshes the form. Setting Handled stops other handlers from also acting on the key.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                refreshToolStripButtonHandler();
                e.Handled = true;
            }
        }
        private void activateProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivationForm aForm = new ActivationForm();
            aForm.ShowInTaskbar = false;
            aForm.StartPosition = FormStartPosition.CenterScreen;
            aForm.DialogResult = DialogResult.None;
            if (aForm.IsDisposed)// couldn't validate the username an password and aborted, can't continue
            {
                return;
            }

            aForm.ShowDialog(this);
        }
        private void buttonsToolStrip_MouseHover(object sender, EventArgs e)
        {
            ToolStrip strip = (ToolStrip)sender;
            strip.Parent.Focus();
        }
        private void menuStrip1_MouseHover(object sender, EventArgs e)
        {
            MenuStrip strip = (MenuStrip)sender;
            strip.Parent.Focus();
        }

        #region Help Menu

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutFormHandler();
        }
        private void aboutFormHandler()
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog(this);
        }
        /// <summary>
        /// Runs on a worker thread. A manual request always queries for updates. An automatic one
        /// queries only once the "Next Update Check" date stored in the registry has passed. If
        /// that value is missing or unreadable, the date stays DateTime.MinValue and the check
        /// runs.
        /// </summary>
        private void checkUpdatesBW_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] returnStrings = new string[3];
            DateTime nextUpdateCheckDate = new DateTime();

            try
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Eclo\ExpressThermo 2007 Pro", false);
                if (key != null)
                {
                    string passengerVal = (string)key.GetValue("Next Update Check");
                    DateTime.TryParseExact(passengerVal, "yyyy-MM-dd", System.Globalization.CultureInfo.GetCultureInfo("pt-PT"), System.Globalization.DateTimeStyles.AllowWhiteSpaces, out nextUpdateCheckDate);
                    key.Close();
                }
            }
            catch { }

            if (updateUserRequest)
            {
                // CheckUpdates fills the first two slots through ref: the server version text and
                // the download address. A slot left null means no update data, and the completion
                // handler then treats it as no update.
                Utils.CheckUpdates(ref returnStrings[0], ref returnStrings[1]);
            }
            else if (nextUpdateCheckDate <= DateTime.Now)
            {
                Utils.CheckUpdates(ref returnStrings[0], ref returnStrings[1]);
            }
            e.Result = returnStrings;
        }
        /// <summary>
        /// On the UI thread, pushes the next automatic check 7 days ahead and compares the server
        /// version with this assembly's version. If the user agrees, it starts downloading to the
        /// Desktop. updateUserRequest is cleared on every path that ends the check, which
        /// re-enables the menu item.
        /// </summary>
        private void checkUpdatesBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                updateUserRequest = false;
                return;
            }

            DialogResult result = DialogResult.No;

            string[] args = (string[])e.Result;

            string passengerCode = "";

            if (args[0] != null && args[1] != null)
            {
                try
                {
                    // Opened for writing under LocalMachine, which usually needs elevated rights.
                    // A failure only clears the flag, and the version comparison still runs.
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Eclo\ExpressThermo 2007 Pro", true);
                    if (key != null)
                    {
                        passengerCode = (string)key.GetValue("ACI");
                        DateTime nextUpdateCheckDate = DateTime.Now.AddDays(7);
                        key.SetValue("Next Update Check", nextUpdateCheckDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.GetCultureInfo("pt-PT")));
                        key.Close();
                    }
                }
                catch { updateUserRequest = false; }

                try
                {
                    System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName(false).Version;

                    int index = 0;
                    int KeyIndex = -1;

                    // The server text must be four dot-separated integers. Fewer parts or
                    // non-numbers throw, and the catch then skips the prompt.
                    KeyIndex = args[0].IndexOf(".", index);
                    int serverMajor = int.Parse(args[0].Substring(index, KeyIndex - index));

                    index = KeyIndex + 1;

                    KeyIndex = args[0].IndexOf(".", index);
                    int serverMinor = int.Parse(args[0].Substring(index, KeyIndex - index));

                    index = KeyIndex + 1;

                    KeyIndex = args[0].IndexOf(".", index);
                    int serverBuild = int.Parse(args[0].Substring(index, KeyIndex - index));

                    index = KeyIndex + 1;

                    int serverRevision = int.Parse(args[0].Substring(index));

                    bool serverGreater = false;

                    if (serverMajor > version.Major)
                        serverGreater = true;
                    else if (serverMinor > version.Minor && serverMajor == version.Major)
                        serverGreater = true;
                    else if (serverBuild > version.Build && serverMinor == version.Minor && serverMajor == version.Major)
                        serverGreater = true;
                    else if (serverRevision > version.Revision && serverBuild == version.Build && serverMinor == version.Minor && serverMajor == version.Major)
                        serverGreater = true;

                    if (serverGreater)
                    {
                        result = MessageBox.Show(Strings.msgUpdateAvailable, "Fabrikam ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else if (updateUserRequest)
                    {
                        MessageBox.Show(Strings.msgUpdateNotAvailable, "Fabrikam ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    updateUserRequest = false;
                }
                catch { updateUserRequest = false; }

                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // Every "LANG" in the address is replaced with the registry ACI value. The
                        // saved file takes the text after the last '/' of that address as its
                        // name.
                        Uri url = new Uri(args[1].Replace("LANG", passengerCode));
                        updateFileName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\" + args[1].Replace("LANG", passengerCode).Substring(args[1].Replace("LANG", passengerCode).LastIndexOf("/") + 1);
                        updateDownloadClient = new System.Net.WebClient();
                        updateDownloadClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(updateDownloadClient_DownloadFileCompleted);
                        updateDonwloadNotifyIcon.Icon = this.Icon;
                        updateDonwloadNotifyIcon.Visible = true;
                        updateDonwloadNotifyIcon.ShowBalloonTip(2500, "ExpressThermo 2007 update", Strings.msgUpdateDownloading, ToolTipIcon.Info);
                        // downloadComplete stays false until the completion handler runs. Until
                        // then, clicking the balloon does not launch anything.
                        downloadComplete = false;
                        updateDownloadClient.DownloadFileAsync(url, updateFileName);
                        updateDownloadClient.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(updateDownloadClient_DownloadProgressChanged);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Fabrikam ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                if (updateUserRequest)
                {
                    MessageBox.Show(Strings.msgUpdateNotAvailable, "Fabrikam ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                updateUserRequest = false;
            }
        }

        void updateDownloadClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // The tray icon tooltip shows the percentage followed by a resource text.
            updateDonwloadNotifyIcon.Text = e.ProgressPercentage + Strings.msgUpdateDownloadProgress;
        }

        /// <summary>
        /// A cancelled or failed download shows a warning or error balloon and starts
        /// hideNotifyIconTimer. A successful one offers an OK dialog that runs the file through the
        /// balloon-click handler. downloadComplete is set true after any outcome.
        /// </summary>
        void updateDownloadClient_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Console.WriteLine(e.Cancelled.ToString());
                updateDonwloadNotifyIcon.ShowBalloonTip(2500, "ExpressThermo 2007 update", "Update canceled...", ToolTipIcon.Warning);
                hideNotifyIconTimer.Start();
            }
            else if (e.Error != null)
            {
                string errorMsg = "Update download error:\n" + e.Error.Message;

                if (e.Error.InnerException != null)
                {
                    errorMsg += "\n" + e.Error.InnerException.Message;
                }

                Console.WriteLine(e.Error.ToString());
                updateDonwloadNotifyIcon.ShowBalloonTip(2500, "ExpressThermo 2007 update", errorMsg, ToolTipIcon.Error);

                hideNotifyIconTimer.Start();
            }
            else
            {
                updateDonwloadNotifyIcon.ShowBalloonTip(300, Strings.msgUpdateDownloadCompletedTitle, Strings.msgUpdateDownloadCompleted, ToolTipIcon.Info);

                if (MessageBox.Show(this, Strings.msgUpdateDownloadCompletedTitle, "Fabrikam ExpressThermo", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    updateDonwloadNotifyIcon_BalloonTipClicked(null, new EventArgs());
            }
            downloadComplete = true;
        }
        /// <summary>
        /// Launches the downloaded file through the shell once the download has finished, so the
        /// system opens it by its file type, and hides the tray icon.
        /// </summary>
        void updateDonwloadNotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (downloadComplete)
            {
                updateDonwloadNotifyIcon.Visible = false;

                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = updateFileName;
                process.StartInfo.UseShellExecute = true;
                process.StartInfo.RedirectStandardOutput = false;
                process.StartInfo.Arguments = "";
                process.Start();
            }
        }
        private void hideNotifyIconTimer_Tick(object sender, EventArgs e)
        {
            hideNotifyIconTimer.Stop();
        }

        /// <summary>
        /// Keeps "check updates" disabled while a manual check is pending.
        /// </summary>
        private void helpToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (updateUserRequest)
            {
                checkUpdatesToolStripMenuItem.Enabled = false;
            }
            else
            {
                checkUpdatesToolStripMenuItem.Enabled = true;
            }
        }

        private void checkUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy, so
            // repeated clicks are ignored here.
            if (!checkUpdatesBW.IsBusy)
            {
                updateUserRequest = true;
                checkUpdatesBW.RunWorkerAsync();
            }
        }
        #endregion

        #region Thermal Mapping Module

        /// <summary>
        /// Releases the 1-Wire adapter port before the modal wizard opens. Errors while freeing it
        /// are swallowed, and the finally block always leaves adapter null, so later device access
        /// must create a new one.
        /// </summary>
        private void setupMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (adapter != null && adapter.PortOpened)
                    adapter.FreePort();
            }
            catch { }
            finally
            {
                adapter = null;
            }

            ThermalMapping.TestSetupWizardForm tsForm = new ThermalMapping.TestSetupWizardForm();
            tsForm.DemoMode = TMapModuleDemo;
            tsForm.ShowDialog(this);
        }
        private void downloadTestDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (adapter != null && adapter.PortOpened)
                    adapter.FreePort();
            }
            catch { }
            finally
            {
                adapter = null;
            }
            // DownloadTestForm gets the same adapter release and is given LicencePath. It opens
            // modally without an owner.
            ThermalMapping.DownloadTestForm dForm = new ThermalMapping.DownloadTestForm();
            dForm.LicencePath = LicencePath;
            dForm.ShowDialog();
        }
        #endregion

        private void openTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the temperature unit and line-smoothing settings into a ThermalMapping
            // instance before the form opens. The instance reference is dropped right away.
            ThermalMapping.ThermalMapping tMap = new ThermalMapping.ThermalMapping(LicencePath, "00000000-0000-0000-0000-000000000000");
            tMap.ThermalMapTemperatureUnitProperty = Properties.Settings.Default.OptionsCelsius;
            tMap.ThermalMapOptionsSmoothLine = Properties.Settings.Default.OptionsSmoothLine;
            tMap.ThermalMapOptionsSmoothLineTension = Properties.Settings.Default.OptionsSmoothLineTension;
            tMap = null;

            ThermalMapping.ThermalMapForm tmForm = new ThermalMapping.ThermalMapForm();
            tmForm.TMapReportTemplateFileName = _TMapReportTemplateFileName;
            tmForm.DemoMode = TMapModuleDemo;
            tmForm.ShowDialog();
        }

        #region Concrete Maturity
        /// <summary>
        /// Sets the temperature unit through a ConcreteMaturity instance, then opens the curve
        /// editor modelessly. Its closing handler copies the last concrete strength into the
        /// application settings.
        /// </summary>
        private void maturityCurveEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConcreteMaturity.ConcreteMaturity cm = new ConcreteMaturity.ConcreteMaturity(LicencePath, "00000000-0000-0000-0000-000000000000");
            cm.ConcreteTemperatureUnitProperty = Properties.Settings.Default.OptionsCelsius;
            ConcreteMaturity.CurveEditorForm curveEditorForm = new ConcreteMaturity.CurveEditorForm();
            curveEditorForm.FormClosing += new FormClosingEventHandler(_curveEditorForm_FormClosing);
            curveEditorForm.Show(this);
        }
        private void _curveEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConcreteMaturity.ConcreteMaturity cm = new ConcreteMaturity.ConcreteMaturity(LicencePath, "00000000-0000-0000-0000-000000000000");
            // The value is assigned to Properties.Settings.Default only. It is not saved to disk
            // here.
            Properties.Settings.Default.ConcreteStrenghtMPA = cm.ConcreteStrenghtMPAProperty; //Last CurveEditor values
        }
        /// <summary>
        /// The setup form works on the project and maturity-curve tables of _concreteDataSet. It
        /// opens modelessly, so the results are applied in its closing handler.
        /// </summary>
        private void setupProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConcreteMaturity.SetupProjectForm setupProjectForm = new ConcreteMaturity.SetupProjectForm();

            setupProjectForm.ProjectDataTable = this._concreteDataSet.ProjectTable;
            setupProjectForm.MaturityCurveDataTable = this._concreteDataSet.MaturityCurveDataTable;

            setupProjectForm.FormClosing += new FormClosingEventHandler(_SetupProjectForm_FormClosing);

            setupProjectForm.Show(this);
        }
        /// <summary>
        /// When the form reports changes, merges its project table into _concreteDataSet. The
        /// window title becomes the first project's name, or "(...)" when the name is empty,
        /// followed by '*' and the product name. concreteProjectChangesOccured is then set so the
        /// change is treated as unsaved.
        /// </summary>
        public void _SetupProjectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConcreteMaturity.SetupProjectForm setupProjectForm = (ConcreteMaturity.SetupProjectForm)sender;

            if (setupProjectForm.ChangesOccured)
            {
                _concreteDataSet.ProjectTable.NewProjectTableRow();
                _concreteDataSet.ProjectTable.Merge(setupProjectForm.ProjectDataTable);

                if (_concreteDataSet.ProjectTable[0].ProjectName == "")
                {
                    this.Text = "(...)" + "* - Fabrikam ExpressThermo";
                }
                else
                {
                    this.Text = _concreteDataSet.ProjectTable[0].ProjectName + "* - Fabrikam ExpressThermo";
                }

                concreteProjectChangesOccured = true;
            }
        }
        #endregion

        private void closeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeFileToolStripMenuItemHandler(sender, e);
        }
    }
}
