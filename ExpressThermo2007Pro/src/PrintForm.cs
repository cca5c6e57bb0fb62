/*
 * Lets the user pick which sections of a mission report to include and the paper size, then builds
 * either a mission report or, when DS9108 is set, a concrete report, and prints or previews it. On
 * load the form finds the logger selected in the main window's menu, then sets and enables the
 * check boxes from its mission data and the saved print preferences. The print and preview buttons
 * both go through printHandler, which saves the choices and starts a background worker. The
 * worker's DoWork picks the report builder, which hands itself back to the UI thread to build the
 * report. The caller must set DS9108, fromDS9108File and the matching data set before the form is
 * shown, because Load already reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Threading;

using Crownwood.DotNetMagic.Forms;

using ExpressThermo2007Pro.Resources;

using USBEclo.OWEcloAPI;
using ConcreteMaturity;

namespace ExpressThermo2007Pro
{
    public partial class PrintForm : DotNetMagicForm
    {
        /// <summary>
        /// Looked up by form name when this form is constructed. Application.OpenForms returns null
        /// when no open form has that name, and the handlers below dereference this field, so a
        /// window named "MainForm" must already be open.
        /// </summary>
        private MainForm _MainForm = (MainForm) Application.OpenForms["MainForm"];

        /// <summary>
        /// Built fresh by LaunchReportForm on each print or preview and stays null until the first
        /// run.
        /// </summary>
        private MissionXReport _report;
        public MissionXReport ReportControl
        {
            get
            {
                return _report;
            }
        }

        /// <summary>
        /// The concrete counterpart of _report, built by LaunchConcreteReportForm when DS9108 is
        /// set.
        /// </summary>
        private ConcreteXtraReport _concreteReport;
        public ConcreteXtraReport ConcreteReportControl
        {
            get
            {
                return _concreteReport;
            }
        }

        /// <summary>
        /// Write-only input for the mission report. Load and LaunchReportForm read row 0 of its
        /// GlobalTable, so when DS9108 is false it must hold at least one global row before the
        /// form loads.
        /// </summary>
        private ReportDataSet _dataSet;
        public ReportDataSet ReportDataSet
        {
            set
            {
                _dataSet = value;
            }
        }

        /// <summary>
        /// Write-only input for the concrete report. Load and LaunchConcreteReportForm read row 0
        /// of its GlobalTable when DS9108 is true.
        /// </summary>
        private ConcreteReportDataSet _concreteDataSet;
        public ConcreteReportDataSet ConcreteReportDataSet
        {
            set
            {
                _concreteDataSet = value;
            }
        }

        /// <summary>
        /// True when the preview button started the run and false for the print button. The report
        /// builders read it to choose between closing the form and opening the print dialog.
        /// </summary>
        private bool _previewActive;
        public bool PreviewActive
        {
            get
            {
                return _previewActive;
            }
        }

        /// <summary>
        /// Chooses the concrete path throughout: which data set Load reads, which boxes are
        /// enabled, which preferences are saved and which report the worker builds.
        /// </summary>
        public bool DS9108 = false;
        /// <summary>
        /// Read only when DS9108 is true. It makes Load append "File" to each of the three
        /// identifiers it looks up.
        /// </summary>
        public bool fromDS9108File = false;

        // Constructor
        public PrintForm()
        {
            // The help file path is set after InitializeComponent because the designer code sets
            // HelpNamespace to null.
            InitializeComponent();

            // Sets the help file location
            helpProvider1.HelpNamespace = Application.StartupPath + @"\expressthermo2007.chm";
        }

        #region Events Handlers
        /// <summary>
        /// Closing with Cancel tells the caller that no report was built.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clearing the flag before printHandler makes the builder open the print dialog instead of
        /// closing the form.
        /// </summary>
        private void printOptionbutton_Click(object sender, EventArgs e)
        {
            _previewActive = false;
            printHandler();
        }
        #endregion

        public delegate void LaunchReportFormDelegate();
        /// <summary>
        /// Builds the mission report from the check boxes and _dataSet, then either closes the form
        /// for preview or opens the print dialog. It is first called on the worker thread from
        /// launchReportWorker_DoWork. There it queues itself on the UI thread with BeginInvoke and
        /// returns, so all control and report work happens on the UI thread.
        /// </summary>
        public void LaunchReportForm()
        {
            // This runs on both passes, so each run waits 250 ms on the worker thread and another
            // 250 ms on the UI thread before the report is built.
            Thread.Sleep(250);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LaunchReportFormDelegate(LaunchReportForm));
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                // An empty template name means the built-in layout is used. Otherwise the saved
                // layout file is loaded over it.
                if (_MainForm.ReportTemplateFileName == "")
                {
                    _report = new MissionXReport();
                }
                else
                {
                    _report = new MissionXReport();
                    _report.LoadLayout(_MainForm.ReportTemplateFileName);
                }
            }
            catch (Exception ex)
            {
                // A new report is made only for this exact message. Other exceptions are
                // swallowed, and the report created before LoadLayout is kept.
                if (ex.Message.Equals("File not found."))
                {
                    _report = new MissionXReport();
                }
            }

            // Any failure from here on lands in the catch below, which shows the error and
            // restores the cursor. Examples are a band name missing from a loaded layout or an
            // empty GlobalTable.
            try
            {
                #region Filtering the report view
                //-----------------------------------------
                // Filtering the report view
                //-----------------------------------------
                if (missionSummaryCheckBox.Checked)
                {
                    _report.Bands["DetailReportSummary"].Visible = true;

                    // The temperature and humidity summary sub-bands follow the data set's flags.
                    // They appear only when the summary box is checked and the mission holds that
                    // kind of data.
                    _report.Bands["DetailReportSummaryTemperature"].Visible =
                        _dataSet.GlobalTable[0].ShowTemp;

                    _report.Bands["DetailReportSummaryHumidity"].Visible =
                        _dataSet.GlobalTable[0].ShowHum;
                }
                else
                {
                    _report.Bands["DetailReportSummary"].Visible = false;
                    _report.Bands["DetailReportSummaryTemperature"].Visible = false;
                    _report.Bands["DetailReportSummaryHumidity"].Visible = false;
                }

                if (logGraphCheckBox.Checked)
                {
                    _report.Bands["DetailReportGraph"].Visible = true;
                }
                else
                {
                    _report.Bands["DetailReportGraph"].Visible = false;
                }

                if (logTableCheckBox.Checked)
                {
                    _report.Bands["DetailReportTable"].Visible = true;
                }
                else
                {
                    _report.Bands["DetailReportTable"].Visible = false;
                }

                if (scratchpadCheckBox.Checked)
                {
                    _report.Bands["DetailReportScratchpad"].Visible = true;
                }
                else
                {
                    _report.Bands["DetailReportScratchpad"].Visible = false;
                }

                // The statistics bands follow the same rule: each one shows only when the box is
                // checked and its data set flag is true.
                if (missionStatisticsCheckBox.Checked)
                {
                    if (_dataSet.GlobalTable[0].ShowTemp)
                    {
                        _report.Bands["DetailReportStatsTemperature"].Visible = true;
                    }
                    else
                    {
                        _report.Bands["DetailReportStatsTemperature"].Visible = false;
                    }

                    if (_dataSet.GlobalTable[0].ShowHum)
                    {
                        _report.Bands["DetailReportStatsHumidity"].Visible = true;
                    }
                    else
                    {
                        _report.Bands["DetailReportStatsHumidity"].Visible = false;
                    }
                }
                else
                {
                    _report.Bands["DetailReportStatsTemperature"].Visible = false;
                    _report.Bands["DetailReportStatsHumidity"].Visible = false;
                }

                if (tTCheckBox.Checked)
                {
                    _report.Bands["DetailReportThermalTreatment"].Visible = true;
                    // The choice is written back into the data set as well as hiding the band.
                    // Load enables this box only while the flag is true, so unchecking it and
                    // printing leaves the flag false for any later form given the same data set
                    // object.
                    _dataSet.GlobalTable[0].ShowTTCalculation = true;
                }
                else
                {
                    _report.Bands["DetailReportThermalTreatment"].Visible = false;
                    _dataSet.GlobalTable[0].ShowTTCalculation = false;
                }
                #endregion

                _report.DataSource = _dataSet;

                // Only the exact text "A4" selects A4 with side margins of 200. Any other text,
                // including an empty box, selects Letter with 230.
                if (paperFormatComboBox.Text.Equals("A4"))
                {
                    _report.PaperKind = PaperKind.A4;
                    _report.Margins.Left = 200;
                    _report.Margins.Right = 200;
                }
                else
                {
                    _report.PaperKind = PaperKind.Letter;
                    _report.Margins.Left = 230;
                    _report.Margins.Right = 230;
                }

                Cursor = Cursors.Default;

                // This is set before either branch, so a preview closes the form with OK and
                // leaves the built report available through ReportControl.
                this.DialogResult = DialogResult.OK;

                //Launch the report preview
                if (PreviewActive)
                {
                    this.Close();
                }
                else
                {
                    // Launch the print dialog
                    _report.PrintDialog();
                }
            }
            catch
            {
                // Reached when any step after the layout load throws. The form is not closed here.
                MessageBox.Show(this, Strings.reportMsgError,
                                "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Cursor = Cursors.Default;
            }
        }

        public delegate void LaunchConcreteReportFormDelegate();
        /// <summary>
        /// The concrete counterpart of LaunchReportForm. It uses the same thread hand-off, template
        /// fallback, paper settings and preview/print split, but reads _concreteDataSet and drives
        /// the summary, maturity, graph and table bands.
        /// </summary>
        public void LaunchConcreteReportForm()
        {
            Thread.Sleep(250);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LaunchConcreteReportFormDelegate(LaunchConcreteReportForm));
                return;
            }

            Cursor = Cursors.WaitCursor;

            try
            {
                if (_MainForm.ConcreteReportTemplateFileName == "")
                {
                    _concreteReport = new ConcreteXtraReport();
                }
                else
                {
                    _concreteReport = new ConcreteXtraReport();
                    _concreteReport.LoadLayout(_MainForm.ConcreteReportTemplateFileName);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals("File not found."))
                {
                    _concreteReport = new ConcreteXtraReport();
                }
            }

            try
            {
                #region Filtering the report view
                //-------------------------------------------
                // Filtering the report view
                //-------------------------------------------
                if (missionSummaryCheckBox.Checked)
                {
                    _concreteReport.Bands["DetailReportSummary"].Visible = true;
                }
                else
                {
                    _concreteReport.Bands["DetailReportSummary"].Visible = false;
                }

                // With the maturity box checked, exactly one of the Nurse-Saul and Arrhenius bands
                // is shown, chosen by ShowNurseCalculation. For example, true shows Nurse-Saul and
                // hides Arrhenius.
                if (concreteMaturityCheckBox.Checked)
                {
                    _concreteReport.Bands["DetailReportNurseSaul"].Visible =
                        _concreteDataSet.GlobalTable[0].ShowNurseCalculation;

                    _concreteReport.Bands["DetailReportArrhenius"].Visible =
                        !_concreteDataSet.GlobalTable[0].ShowNurseCalculation;

                    _concreteReport.Bands["DetailReportMaturityCurve"].Visible =
                        _concreteDataSet.GlobalTable[0].ShowEstimatedStrength;
                }
                else
                {
                    _concreteReport.Bands["DetailReportNurseSaul"].Visible = false;
                    _concreteReport.Bands["DetailReportArrhenius"].Visible = false;
                    _concreteReport.Bands["DetailReportMaturityCurve"].Visible = false;
                }

                if (_concreteDataSet.GlobalTable[0].ShowEstimatedStrength)
                {
                    _concreteReport.Bands["DetailReportMaturityCurve"].Visible = true;
                }
                else
                {
                    _concreteReport.Bands["DetailReportMaturityCurve"].Visible = false;
                }

                if (logGraphCheckBox.Checked)
                {
                    _concreteReport.Bands["DetailReportGraph"].Visible = true;
                }
                else
                {
                    _concreteReport.Bands["DetailReportGraph"].Visible = false;
                }

                if (logTableCheckBox.Checked)
                {
                    _concreteReport.Bands["DetailReportTable"].Visible = true;
                }
                else
                {
                    _concreteReport.Bands["DetailReportTable"].Visible = false;
                }
                #endregion

                _concreteReport.DataSource = _concreteDataSet;

                if (paperFormatComboBox.Text.Equals("A4"))
                {
                    _concreteReport.PaperKind = PaperKind.A4;
                    _concreteReport.Margins.Left = 200;
                    _concreteReport.Margins.Right = 200;
                }
                else
                {
                    _concreteReport.PaperKind = PaperKind.Letter;
                    _concreteReport.Margins.Left = 230;
                    _concreteReport.Margins.Right = 230;
                }

                Cursor = Cursors.Default;

                this.DialogResult = DialogResult.OK;

                // Launch the report preview
                if (PreviewActive)
                {
                    this.Close();
                }
                else
                {
                    // Launch the print dialog
                    _concreteReport.PrintDialog();
                }
            }
            catch
            {
                MessageBox.Show(this, Strings.reportMsgError,
                                "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Finds the logger for the checked item in the main window's menu. It then sets each check
        /// box's state and enabled flag from the mission data, the data sets and the saved
        /// preferences.
        /// </summary>
        private void PrintForm_Load(object sender, EventArgs e)
        {
            ToolStripMenuItem thermochronMenu = _MainForm.MainFormWindowMenu;
            iButtonDS1921 thermochron = null;
            iButtonDS1921[] theromochronArray = new iButtonDS1921[3];
            iButtonDS1922_3 thermoHygrochron = null;

            // The loop stops at the first checked item, so if several are checked only the first
            // in menu order is used.
            foreach (ToolStripMenuItem tmp in thermochronMenu.DropDownItems)
            {
                if (tmp.Checked)
                {
                    // A DS9108 item's Tag holds three 16-character identifiers back to back, so it
                    // must be at least 48 characters long. For example, characters 16 to 31 form
                    // the second identifier.
                    if (DS9108)
                    {
                        // When the data was loaded from a file, each identifier gets the suffix
                        // "File" before the lookup. All three lookups search ThermochronArray.
                        if (fromDS9108File)
                        {
                            theromochronArray[0] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(0, 16) + "File",
                            _MainForm.ThermochronArray);

                            theromochronArray[1] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(16, 16) + "File",
                            _MainForm.ThermochronArray);

                            theromochronArray[2] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(32, 16) + "File",
                            _MainForm.ThermochronArray);
                        }
                        else
                        {
                            theromochronArray[0] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(0, 16),
                            _MainForm.ThermochronArray);

                            theromochronArray[1] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(16, 16),
                            _MainForm.ThermochronArray);

                            theromochronArray[2] = this._MainForm.FindThermochron(
                            tmp.Tag.ToString().Substring(32, 16),
                            _MainForm.ThermochronArray);
                        }
                    }
                    else
                    {
                        // For a single logger, the whole Tag is looked up in both arrays. The null
                        // checks below decide which result is used.
                        thermochron = this._MainForm.FindThermochron(
                            tmp.Tag.ToString(),
                            _MainForm.ThermochronArray);

                        thermoHygrochron = this._MainForm.FindThermoHygrochron(
                            tmp.Tag.ToString(),
                            _MainForm.ThermoHygrochronArray);
                    }

                    break;
                }
            }

            // Mission parameters come from the first lookup that found a logger, in this order:
            // single thermochron, hygrochron, then the first of the three. If none was found, Load
            // returns and the boxes keep their designer state.
            MissionStatus missionParameters = null;

            if (thermochron != null)
            {
                missionParameters = thermochron.MissionParameters;
            }
            else if (thermoHygrochron != null)
            {
                missionParameters = thermoHygrochron.MissionParameters;
            }
            else if (theromochronArray[0] != null)
            {
                missionParameters = theromochronArray[0].MissionParameters;
            }
            else
            {
                return;
            }

            missionSummaryCheckBox.Checked = Properties.Settings.Default.PrefPrintMissionSummary;

            // With DS9108, the scratchpad and statistics sections are forced off and disabled.
            if (!DS9108)
            {
                scratchpadCheckBox.Checked = Properties.Settings.Default.PrefPrintScratchpad;
                missionStatisticsCheckBox.Checked = Properties.Settings.Default.PrefPrintMissionStatistics;
            }
            else
            {
                scratchpadCheckBox.Checked = false;
                scratchpadCheckBox.Enabled = false;
                missionStatisticsCheckBox.Checked = false;
                missionStatisticsCheckBox.Enabled = false;
            }

            // With no logged samples there is nothing to draw or list, so the graph and table are
            // forced off whatever the saved preferences say.
            if (missionParameters.missionLogSamples == 0)
            {
                logGraphCheckBox.Checked = false;
                logGraphCheckBox.Enabled = false;

                logTableCheckBox.Checked = false;
                logTableCheckBox.Enabled = false;
            }
            else
            {
                logGraphCheckBox.Checked = Properties.Settings.Default.PrefPrintLogGraph;
                logGraphCheckBox.Enabled = true;

                logTableCheckBox.Checked = Properties.Settings.Default.PrefPrintLogTable;
                logTableCheckBox.Enabled = true;
            }

            // At most one of tTCheckBox and the maturity box can end up enabled. Outside DS9108,
            // maturity is disabled and tTCheckBox is enabled only when ShowTTCalculation is true.
            // With DS9108, tTCheckBox is disabled and maturity is enabled when ShowTTF or
            // ShowEstimatedStrength is set.
            if (!DS9108)
            {
                concreteMaturityCheckBox.Checked = false;
                concreteMaturityCheckBox.Enabled = false;

                if (_dataSet.GlobalTable[0].ShowTTCalculation)
                {
                    tTCheckBox.Checked = Properties.Settings.Default.PrefPrintTT;
                    tTCheckBox.Enabled = true;
                }
                else
                {
                    tTCheckBox.Checked = false;
                    tTCheckBox.Enabled = false;
                }
            }
            else
            {
                tTCheckBox.Checked = false;
                tTCheckBox.Enabled = false;

                if (_concreteDataSet.GlobalTable[0].ShowTTF ||
                    _concreteDataSet.GlobalTable[0].ShowEstimatedStrength)
                {
                    concreteMaturityCheckBox.Checked = Properties.Settings.Default.PrefPrintConcreteMaturity;
                    concreteMaturityCheckBox.Enabled = true;
                }
                else
                {
                    concreteMaturityCheckBox.Checked = false;
                    concreteMaturityCheckBox.Enabled = false;
                }
            }

            // The combo text is set directly, so it matches the "A4" test used by printHandler and
            // the report builders.
            if (Properties.Settings.Default.PrefPrintPaperFormatA4)
            {
                paperFormatComboBox.Text = "A4";
            }
            else
            {
                paperFormatComboBox.Text = "Letter";
            }
        }

        /// <summary>
        /// Always opens the same topic id in the help file, whichever control has focus.
        /// </summary>
        private void PrintForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "142");
        }

        /// <summary>
        /// Runs on a thread-pool thread. The chosen builder immediately hands itself to the UI
        /// thread.
        /// </summary>
        private void launchReportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (DS9108)
            {
                LaunchConcreteReportForm();
            }
            else
            {
                LaunchReportForm();
            }
        }

        /// <summary>
        /// Hides the main window's progress display and stops its timer once DoWork returns.
        /// </summary>
        private void launchReportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _MainForm.PrintProgressBar.Visible = false;
            _MainForm.ProgressBarTimer.Stop();
        }

        /// <summary>
        /// Takes the same path as printing, but the builder closes the form instead of opening the
        /// print dialog.
        /// </summary>
        private void printPreviewButton_Click(object sender, EventArgs e)
        {
            _previewActive = true;
            printHandler();
        }

        #region Private Methods
        /// <summary>
        /// Saves the current choices to user settings, shows the main window's progress bar and
        /// starts the worker that builds the report. Only the preferences for the current mode are
        /// written: DS9108 saves maturity, otherwise scratchpad, statistics and tTCheckBox are
        /// saved. Each mode leaves the other mode's stored values untouched.
        /// </summary>
        private void printHandler()
        {
            // Save to options
            Properties.Settings.Default.PrefPrintMissionSummary = missionSummaryCheckBox.Checked;
            Properties.Settings.Default.PrefPrintLogGraph = logGraphCheckBox.Checked;
            Properties.Settings.Default.PrefPrintLogTable = logTableCheckBox.Checked;

            if (DS9108)
            {
                Properties.Settings.Default.PrefPrintConcreteMaturity = concreteMaturityCheckBox.Checked;
            }
            else
            {
                Properties.Settings.Default.PrefPrintScratchpad = scratchpadCheckBox.Checked;
                Properties.Settings.Default.PrefPrintMissionStatistics = missionStatisticsCheckBox.Checked;
                Properties.Settings.Default.PrefPrintTT = tTCheckBox.Checked;
            }

            if (paperFormatComboBox.Text.Equals("A4"))
            {
                Properties.Settings.Default.PrefPrintPaperFormatA4 = true;
            }
            else
            {
                Properties.Settings.Default.PrefPrintPaperFormatA4 = false;
            }

            // Settings are saved before the report is built, so the choices persist even if
            // building fails.
            Properties.Settings.Default.Save();

            // Launching the report
            _MainForm.PrintProgressBar.Visible = true;
            _MainForm.ProgressBarTimer.Start();

            // A click while a run is still in progress saves settings and shows the progress bar,
            // but starts no second run.
            if (!launchReportWorker.IsBusy)
            {
                launchReportWorker.RunWorkerAsync();
            }
        }
        #endregion
    }
}
