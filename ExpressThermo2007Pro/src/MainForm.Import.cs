/*
 * Checks a licence through LicProtector251Class and, unless IsDemo() or IsDemo(ref) returns true,
 * writes an MD5 code built from a logger's serial number into one of two iButton device types. The
 * TempTecR and TekPen menu handlers show importer dialogs. Their FormClosing handlers pass the
 * chosen file list to a foreground thread, which goes back to the UI thread through
 * OpenMissionFiles to open each file. The last two methods walk the Window menu, find each item's
 * docked DownloadForm by its Tag plus downloadForm, and either collect serial numbers for a
 * multi-logger report or copy an analysis interval into the other windows.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using Crownwood.DotNetMagic.Controls;
using ZedGraph;
using System.Globalization;
using LicenceProtector;
using ExpressThermo2007Pro.Resources;
using System.Threading;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

using System.Security.Permissions;
using System.Security.Principal;
using System.ComponentModel.Design;
using System.Security.Cryptography;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        /// <summary>
        /// Returns false only when Prepare and Validate both give status 0 and RemainingDays for
        /// "E1001" is zero or less. Every other path returns true, including a caught exception and
        /// any Prepare status the chain doesn't test. remainingDays is reset to 0 first, so callers
        /// see 0 on any path that doesn't set it.
        /// </summary>
        private bool IsDemo(ref int remainingDays)
        {
            LicProtector251Class pLicP = new LicProtector251Class();
            remainingDays = 0;

            try
            {
                // Set LangId if required
                try
                {
                    // The UI culture's two-letter language picks the value passed to SetLanguage:
                    // "pt" gives 50000, "es" gives 90000, and any other language falls back to
                    // 20000.
                    switch (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName)
                    {
                        case "pt":
                            pLicP.SetLanguage(50000);
                            break;
                        case "es":
                            pLicP.SetLanguage(90000);
                            break;
                        default:
                            pLicP.SetLanguage(20000);
                            break;
                    }

                    pLicP.CheckSysdateChanged = true;
                    pLicP.CheckLicChanged = true;
                    pLicP.TamperDetection = true;

                    string strProduct = "00000000-0000-0000-0000-000000000000";

                    LPStatus251 merror;
                    // Prepare's status picks the branch. 2 and 0x200 show the library's message
                    // and return true, 0 goes on to validation, and any other value skips the
                    // chain and reaches the message after it.
                    merror = pLicP.Prepare(LicencePath, strProduct);
                    if (merror.Equals((LicenceProtector.LPStatus251)2))
                    {
                        MessageBox.Show(this, pLicP.GetErrorMessage(merror), 
                            "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1); 
                        return true;
                    }
                    else if ((int)merror == 0x200)
                    {
                        MessageBox.Show(this, pLicP.GetErrorMessage(merror), 
                            "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return true;
                    }
                    else if ((merror.Equals((LicenceProtector.LPStatus251)0)) == true)
                    {
                        // Application.Exit returns to this method rather than ending it, so after
                        // either exit call the code still goes on to ValidatesYes and Validate.
                        if (pLicP.SysdateChanged == true)
                        {
                            Application.Exit();
                        }
                        if (pLicP.LicenceTampered == true)
                        {
                            Application.Exit();
                        }

                        pLicP.ValidatesYes("M1000");
                        // A Validate status of 0 skips the inner block. 1 reads the remaining days
                        // and returns true, 0x10 or 17 shows the expired message and exits, 0x20
                        // checks the remaining licences, and anything else shows the library's
                        // message and returns true.
                        merror = pLicP.Validate("E1001", "EThermo", false);
                        
                        if (!merror.Equals((LicenceProtector.LPStatus251)0))
                        {
                            if (merror.Equals((LicenceProtector.LPStatus251)1) == true)
                            {
                                remainingDays = pLicP.RemainingDays("E1001");
                                return true;
                            }
                            else if ((merror.Equals((LicenceProtector.LPStatus251)0x10)) == true || (merror.Equals((LicenceProtector.LPStatus251)(17))) == true)
                            {
                                MessageBox.Show(this, Strings.msgActivationLicenceExpired, 
                                    "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                // This branch has no return, so after the exit call control leaves
                                // the chain and reaches RemainingDays below, and the result
                                // depends on that value.
                                Application.Exit();
                            }
                            else if ((merror.Equals((LicenceProtector.LPStatus251)0x20)) == true)
                            {
                                int remainingLicences = pLicP.RemainingLicences("E1001");

                                // For status 0x20, a count of zero shows the resource message on
                                // moving or locked licences and any other count shows the
                                // library's message; both return true.
                                if (remainingLicences == 0)
                                {
                                    MessageBox.Show(this, Strings.msgActivationLicenceMovingOrLocked, 
                                        "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    return true;
                                }
                                MessageBox.Show(this, pLicP.GetErrorMessage(merror), 
                                    "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return true;
                            }
                            else
                            {
                                MessageBox.Show(this, pLicP.GetErrorMessage(merror),
                                    "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                return true;
                            }
                        }
                        // Example: 10 remaining days returns true and 0 returns false.
                        remainingDays = pLicP.RemainingDays("E1001");
                        if (remainingDays > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    // Reached only when Prepare returns a status other than 0, 2 or 0x200; after
                    // the message the finally block runs and the method returns true below.
                    MessageBox.Show(this, pLicP.GetErrorMessage(merror), "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Contoso ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                // Quit runs on every exit from the outer try, including each early return and the
                // caught exception.
                pLicP.Quit();
            }
            return true;
        }

        /// <summary>
        /// Both checks must return false before anything is written; otherwise the method returns
        /// silently. thermo is used when it is not null and thermoHygro otherwise, so one of them
        /// must be non-null. Any failed device read or write throws an Exception with the same
        /// message.
        /// </summary>
        public void writeEcloValidCode(iButtonDS1921 thermo, iButtonDS1922_3 thermoHygro)
        { 
            /* First lets verify DEMO with sysdate restriction */
            int remainingDays = 0;

            if (this.IsDemo() == true)
            {
                return;
            }

            /* DEMO By timming */
            if (IsDemo(ref remainingDays))
            {
                return;
            }
            byte[] iBuffer;
            if (thermo != null)
            {
                iBuffer = getEcloiButtonValidateCode(thermo.MissionParameters);
                // MD5 yields 16 bytes, so iBuffer holds exactly the 16 bytes written here.
                if (!thermo.WriteMemory(adapter, iBuffer, 16, 448))
                {
                    throw new Exception("Failed to save ExpressThermo validation code.");
                }
            }
            else
            {
                iBuffer = getEcloiButtonValidateCode(thermoHygro.MissionParameters);
                // The page is read into this buffer first, so the 32-byte write below carries the
                // device's existing bytes 16 to 31 unchanged.
                byte[] iBuffMem=new byte[40];
                if (!thermoHygro.ReadPageCRCEE77(adapter, 14, iBuffMem))
                {
                    throw new Exception("Failed to save ExpressThermo validation code.");
                }
                // Only the first 16 bytes are replaced, by the hash.
                for (int i = 0; i < 16; i++)
                {
                    iBuffMem[i] = iBuffer[i];
                }
                if (!thermoHygro.writeEE77(1, adapter, 448, iBuffMem,32))
                {
                    throw new Exception("Failed to save ExpressThermo validation code.");
                }
            }
        }

        /// <summary>
        /// keyArray holds 44 bytes. Indices 0-2 come from serial hex characters 0-5 and indices
        /// 3-38 from the first 36 characters of eclo_iButtonValidateCode. Indices 39-42 come from
        /// serial characters 8-15, and index 43 is never written but is still hashed. For example,
        /// serial "0A1B2C3D4E5F6071" gives 0x0A,0x1B,0x2C at the start and 0x4E,0x5F,0x60,0x71 at
        /// 39-42. SerialAddressString needs at least 16 hex characters and the code string at least
        /// 36, or Substring, indexing or byte.Parse throws.
        /// </summary>
        private byte[] getEcloiButtonValidateCode(MissionStatus missionParameters)
        {
            MD5CryptoServiceProvider md5Hash = new MD5CryptoServiceProvider();

            byte[] keyArray = new byte[44];
            byte[] hashedKey = null;
            char[] msgCode = null;

            // The string key code for a device
            msgCode = eclo_iButtonValidateCode.ToCharArray();
            int j = 0;

            // get Serial Number 1st 3 Bytes
            for (j = 0; j < 3; j++)
            {
                keyArray[j] = byte.Parse(
                    missionParameters.SerialAddressString.Substring(j * 2, 2),
                    System.Globalization.NumberStyles.HexNumber);
            }

            // j is 3 after the first loop, so the code characters land at indices 3 to 38 and j
            // ends at 39.
            for (int i = 0; i < 36; i++) keyArray[j++] = (byte) msgCode[i];

            // get Serial Number 4to8 Bytes
            for (int i = 4; i < 8; i++)
            {
                // i runs from 4 to 7, so Substring(i * 2, 2) reads characters 8 to 15, and serial
                // characters 6-7 never enter the hash.
                keyArray[j++] = byte.Parse(
                    missionParameters.SerialAddressString.Substring(i * 2, 2),
                    System.Globalization.NumberStyles.HexNumber);
            }

            hashedKey = md5Hash.ComputeHash(keyArray, 0, 44);
            return hashedKey;
        }

        /// <summary>
        /// Import from TempTecR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importFromTempTecRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The handler is attached before the modal dialog is shown, so it runs while the
            // dialog closes and can read the user's choice.
            TempTecRImporterForm ttrI = new TempTecRImporterForm();
            ttrI.FormClosing += new FormClosingEventHandler(_tempTecRImportF_FormClosing);
            ttrI.ShowDialog(this);
        }

        void _tempTecRImportF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Yes in openFiles starts loading. fileList goes to the thread as its object
            // argument and must be a string[], because OpenMissionFiles casts it.
            TempTecRImporterForm ttrI = (TempTecRImporterForm)sender;
            if (ttrI.openFiles == DialogResult.Yes)
            {
                Thread workerThread = new Thread(this.OpenMissionFiles);
                // As a foreground thread it keeps the process alive until it finishes, but it only
                // posts the work to the UI thread and then ends.
                workerThread.IsBackground = false;
                workerThread.Name = "initial read";
                workerThread.Start(ttrI.fileList);
            }
        
        }

        private void importFromTekPenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TekPenImporterForm tekPenI = new TekPenImporterForm();
            tekPenI.FormClosing += new FormClosingEventHandler(_tekPenImportF_FormClosing);
            tekPenI.ShowDialog(this);
        
        }

        void _tekPenImportF_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This follows the same pattern as the TempTecR closing handler and shares
            // OpenMissionFiles with it.
            TekPenImporterForm tekPenI = (TekPenImporterForm)sender;
            if (tekPenI.openFiles == DialogResult.Yes)
            {
                Thread workerThread = new Thread(this.OpenMissionFiles);
                workerThread.IsBackground = false;
                workerThread.Name = "initial read";
                workerThread.Start(tekPenI.fileList);
            }

        }

        public void OpenMissionFiles(object fileListObj)
        {
            // On the worker thread InvokeRequired is true, so the method queues itself on the UI
            // thread through BeginInvoke and returns at once. That second call opens the files one
            // after another in list order.
            if (InvokeRequired)
            {
                BeginInvoke(new OpenMissionFilesDelegate(OpenMissionFiles), new object[]{fileListObj});
            }
            else
            {
                string[] fileList = (string[])fileListObj;
                foreach (string mFile in fileList)
                {
                    doubleClickFileHandler(mFile);
                }
            }
        }

        private void multipleLoggerReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // While downloadLogBW is busy, the click does nothing and shows no message.
            if (!downloadLogBW.IsBusy) printMultiReportToolStripButtonHandler();
        }

        private void printMultiReportToolStripButtonHandler()
        {
            // Every drop-down item must be a ToolStripMenuItem with a non-null Tag, because the
            // foreach casts each item and calls Tag.ToString().
            ToolStripMenuItem loggersWindow = this.MainFormWindowMenu;
            string serialNumberList = "";
            
            // Detect DS9108 logger's
            foreach (ToolStripMenuItem childLoggerWindow in loggersWindow.DropDownItems)
            {
                // Items that name no download window (the graph window), DS9108 loggers and the
                // setup window are left out.
                if (
                       _dockingManager.Contents.FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm) != null
                        &&
                       !((DownloadForm)_dockingManager.Contents.
                        FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).DS9108
                        &&
                        childLoggerWindow.Text != Strings.setupFormTitle)
                {
                                        
                    // The first serial is stored without a separator and later ones get a leading
                    // ';', so windows A, B and C give "A;B;C".
                    if (String.IsNullOrEmpty(serialNumberList))
                    {
                        serialNumberList = ((DownloadForm)_dockingManager.Contents
                                .FindUniqueName(childLoggerWindow.Tag.ToString() + MainForm.downloadForm).Control).ThisSerial;
                    }
                    else
                    {
                        serialNumberList += String.Format(";{0}", ((DownloadForm)_dockingManager.Contents
                                .FindUniqueName(childLoggerWindow.Tag.ToString() + MainForm.downloadForm).Control).ThisSerial);
                    }
                    
                }
            }

            // With no matching window the array keeps one element holding the empty string, and
            // one serial gives a one-element array. Otherwise Split gives one entry per window, so
            // "A;B" becomes {"A","B"}. The same array feeds both _loggersList and the report
            // dataset.
            string[] oLoggerList = new string[1];
            if (serialNumberList.Contains(";"))
            {
                oLoggerList = serialNumberList.Split(";".ToCharArray());
            }
            else
            {
                oLoggerList[0] = serialNumberList;
            }
            PrintMultiLoggersForm ML = new PrintMultiLoggersForm();
            ML._loggersList = oLoggerList;
            ML._ReportDataSet = BuildMultiLoggerPrintedReportDataSet(oLoggerList);
            ML.ShowDialog(this);
        }

        public void ApplyIntervalAnalisysToAllOpenedWindows(string thisSerialNumber, DateTime toDateTime, DateTime fromDateTime, bool enableAnalysisInterval)
        {

            ToolStripMenuItem loggersWindow = this.MainFormWindowMenu;
            bool prevC;

            // Windows qualify by the same rules as the multi-logger report, and their serial must
            // also differ from thisSerialNumber. That leaves out the window that started the
            // change and any other window with the same serial.
            foreach (ToolStripMenuItem childLoggerWindow in loggersWindow.DropDownItems)
            {
                if (
                        _dockingManager.Contents.FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm) != null
                         &&
                        !((DownloadForm)_dockingManager.Contents.
                         FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).DS9108
                         &&
                         childLoggerWindow.Text != Strings.setupFormTitle 
                         &&
                         ((DownloadForm)_dockingManager.Contents
                                .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).ThisSerial != thisSerialNumber)
                {
                    // The old checkbox state is saved so that it can be restored if the dates
                    // don't fit this window's pickers.
                    prevC = ((DownloadForm)_dockingManager.Contents.
                         FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseInterval.Checked;

                    ((DownloadForm)_dockingManager.Contents.
                         FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseInterval.Checked 
                         
                         = enableAnalysisInterval;
                    // When the interval is being turned off, only the checkbox changes and the
                    // dates stay as they were.
                    if (enableAnalysisInterval)
                    {
                        // DateTimePicker.Value throws ArgumentOutOfRangeException outside
                        // MinDate..MaxDate, so each date is first checked against its own picker.
                        // Example: if fromDateTime comes before the From picker's MinDate, neither
                        // date is set and the checkbox goes back to prevC.
                        if (
                            ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseToDateTime.MinDate <= toDateTime 
                                    && ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseToDateTime.MaxDate >= toDateTime
                                    &&
                                    ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseFromDateTime.MinDate <= fromDateTime
                                    && ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseFromDateTime.MaxDate >= fromDateTime)
                        {

                            ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseToDateTime.Value = toDateTime;
                            ((DownloadForm)_dockingManager.Contents
                                    .FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseFromDateTime.Value = fromDateTime;
                        }
                        else
                        {
                            ((DownloadForm)_dockingManager.Contents.
                             FindUniqueName(childLoggerWindow.Tag.ToString() + downloadForm).Control).AnalyseInterval.Checked = prevC;
                        }
                    }
                    
                }
            }


        }



    }
}
