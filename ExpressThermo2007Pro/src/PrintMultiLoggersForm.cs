/*
 * Lets the user pick which report sections and which logger series to print for a set of selected
 * loggers, then builds and prints or previews a multi-logger report. On Load, the form restores
 * saved preferences, enables controls depending on whether any logger has log samples or TT data,
 * and builds a three-level check tree: each logger, then its temperature, humidity and TT series,
 * then their alarm thresholds. Check handlers keep parents, children and the select-all box
 * consistent. At print time, SetUserOptionsAndPreferences saves the options and copies the tree's
 * check states into the shared ReportDataSet rows. PrintHandler then builds the main report and
 * may splice in a chart report's pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    public partial class PrintMultiLoggersForm : Form
    {
        /// <summary>
        /// Serial numbers of the loggers to show; the caller must assign this before the form
        /// loads, because Load iterates it twice and uses each entry as the SNAsId key for dataset
        /// rows.
        /// </summary>
        public string[] _loggersList;
        private string[] loggersList
        {
            get { return _loggersList; }
            set { _loggersList = value; }
        }
        /// <summary>
        /// Resolved once, when the form is constructed, from the open forms collection by the name
        /// "MainForm". A form with that name must already be open, or the device lookups in Load
        /// cannot run.
        /// </summary>
        MainForm _MainForm = (MainForm)System.Windows.Forms.Application.OpenForms["MainForm"];
        /// <summary>
        /// Counts every node appended in Load, one increment per AppendNode call. AfterCheckNode
        /// compares it with the checked-node count to decide whether select-all shows Checked or
        /// Indeterminate.
        /// </summary>
        int TotalLoggersListNodesCount = 0;
        /// <summary>
        /// Must be set by the caller before Load. Every serial in loggersList needs a row in both
        /// MissionSummaryTable and GlobalTable, because the lookups take element [0] of the Select
        /// result.
        /// </summary>
        public ReportDataSet _ReportDataSet;
        
        public PrintMultiLoggersForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Print goes straight to the print dialog; the preview button shares the same
        /// report-building path.
        /// </summary>
        private void printOptionbutton_Click(object sender, EventArgs e)
        {
            PrintHandler(false);
        }

        /// <summary>
        /// Same report-building path as printing, ending in the preview dialog instead.
        /// </summary>
        private void printPreviewButton_Click(object sender, EventArgs e)
        {
            PrintHandler(true);            
        }

        /// <summary>
        /// Order matters here: the dataset rows are updated from the tree before any report reads
        /// them, and the main report's document is created before its page count and
        /// parametersFirstPageIndex are used to place the chart pages.
        /// </summary>
        private void PrintHandler(bool ShowPreview)
        {
            //Define report detail (which information and options it should contain and what is the paper size).
            SetUserOptionsAndPreferences();

            MissionMultiLoggerXReport _MissionMultiLoggerXReport = new MissionMultiLoggerXReport();            
            
            // Only the exact text "A4" selects A4; any other text, including an empty one, falls
            // through to Letter.
            if (paperFormatComboBox.Text.Equals("A4"))
            {
                _MissionMultiLoggerXReport.PaperKind = PaperKind.A4;
                _MissionMultiLoggerXReport.Margins.Left = 170;
                _MissionMultiLoggerXReport.Margins.Right = 120;
            }
            else //LETTER FORMAT
            {    
                _MissionMultiLoggerXReport.PaperKind = PaperKind.Letter;
                _MissionMultiLoggerXReport.Margins.Left = 200;
                _MissionMultiLoggerXReport.Margins.Right = 150;
            }
            
            // Passing null for the chart report makes SetReportDetails take the branch that
            // configures the main report's bands.
            SetReportDetails(_MissionMultiLoggerXReport, null);
            
            //Bind Subreports table with ReportDataSet
            ((DetailReportBand)((DetailReportBand)_MissionMultiLoggerXReport.Bands["LoggersListDetailReport"]).Bands["LoggersTableDetailReport"]).DataSource = _ReportDataSet; //Table option
            
            // The parameters band is bound only when the summary is wanted, which matches
            // SetReportDetails hiding the outer band otherwise.
            if (missionSummaryCheckBox.CheckState == CheckState.Checked)
                ((DetailReportBand)((DetailReportBand)_MissionMultiLoggerXReport.Bands["LoggersParametersDetailReport"]).Bands["parametersDetailReport"]).DataSource = _ReportDataSet;

            // Generates the pages now, so that Pages.Count and parametersFirstPageIndex below
            // reflect the finished main report.
            _MissionMultiLoggerXReport.CreateDocument();
            
            // AnyNodeChecked(false) looks only at top-level logger nodes, so the chart is built
            // when the graph box is on and at least one logger is ticked.
            if (logGraphCheckBox.CheckState == CheckState.Checked && AnyNodeChecked(false))
            {
                MultiLoggerChartXReport _MultiLoggerChartXReport = new MultiLoggerChartXReport();
                SetReportDetails(null, _MultiLoggerChartXReport);
                // The chart is counted as one extra page. Example: the main report has 5 pages and
                // parametersFirstPageIndex is 2, so totalPages is 6 and the chart is numbered 3,
                // since it will sit at zero-based index 2. If the index is 0, the chart goes to
                // the end and is numbered 6.
                _MultiLoggerChartXReport.totalPages = _MissionMultiLoggerXReport.Pages.Count + 1;
                if (_MissionMultiLoggerXReport.parametersFirstPageIndex == 0)
                    _MultiLoggerChartXReport.currentPageIndex = _MissionMultiLoggerXReport.Pages.Count + 1;
                else
                    _MultiLoggerChartXReport.currentPageIndex = _MissionMultiLoggerXReport.parametersFirstPageIndex + 1;
                // The chart binds to the same dataset rows that SetUserOptionsAndPreferences just
                // updated with the Show flags.
                _MultiLoggerChartXReport.DataSource = _ReportDataSet; //Chart option
                _MultiLoggerChartXReport.CreateDocument();

                // When parametersFirstPageIndex is 0, all chart pages are appended; otherwise only
                // the chart's first page is inserted in front of the parameters section.
                if (_MissionMultiLoggerXReport.parametersFirstPageIndex == 0)
                    _MissionMultiLoggerXReport.Pages.AddRange(_MultiLoggerChartXReport.Pages);
                else
                    _MissionMultiLoggerXReport.Pages.Insert(_MissionMultiLoggerXReport.parametersFirstPageIndex, _MultiLoggerChartXReport.Pages[0]);    
            }
            
            // Page numbers run across the spliced pages as one sequence rather than restarting per
            // report.
            _MissionMultiLoggerXReport.PrintingSystem.ContinuousPageNumbering = true;
            
            if (ShowPreview)
                _MissionMultiLoggerXReport.ShowPreviewDialog();
            else
                _MissionMultiLoggerXReport.PrintDialog();
        }
        
        /// <summary>
        /// Convenience overload for callers that need only a yes or no; the count goes into a
        /// discarded local.
        /// </summary>
        private bool AnyNodeChecked(bool checkAll)
        {
            int nodesChecked = 0;
            return AnyNodeChecked(checkAll, ref nodesChecked);
        }

        /// <summary>
        /// With checkAll, walks at most three levels and descends only into checked nodes, adding
        /// one to the counter for each checked node it meets. Example: one ticked logger whose
        /// ticked temperature node has two thresholds, one ticked, gives a count of 3. The result
        /// is true only if some top-level node is checked. The counter is added to, not reset, so
        /// callers start it at 0.
        /// </summary>
        private bool AnyNodeChecked(bool checkAll, ref int nodesCheckedCount)
        {
            bool nodeChecked;

            if (checkAll)
            {
                nodeChecked = false;

                foreach (TreeListNode parentNode in loggersTreeList.Nodes)
                {
                    if (parentNode.CheckState == CheckState.Checked)
                    {
                        nodeChecked = true;
                        nodesCheckedCount++;

                        foreach (TreeListNode node in parentNode.Nodes)
                        {
                            if (node.CheckState == CheckState.Checked)
                            {
                                nodeChecked = true;
                                nodesCheckedCount++;

                                foreach (TreeListNode node2 in node.Nodes)
                                {
                                    if (node2.CheckState == CheckState.Checked)
                                    {
                                        nodeChecked = true;
                                        nodesCheckedCount++;
                                    }
                                }
                            }
                        }
                    }
                }

                return nodeChecked;
            }
            else
            {
                // Without checkAll, the first checked top-level node ends the search.
                foreach (TreeListNode parentNode in loggersTreeList.Nodes)
                    if (parentNode.CheckState == CheckState.Checked)
                        return true;

                return false;
            }
        }

        /// <summary>
        /// Only one argument is used: a non-null main report selects the first branch, and
        /// otherwise the chart report must be non-null.
        /// </summary>
        private void SetReportDetails(MissionMultiLoggerXReport _MissionMultiLoggerXReport, MultiLoggerChartXReport _MultiLoggerChartXReport)
        {
            if (_MissionMultiLoggerXReport != null)
            {
                // The statistics checkbox drives both the temperature and the humidity statistics
                // bands; the other three inner bands each follow their own checkbox.
                if (missionSummaryCheckBox.Checked)
                {
                    DetailReportBand detailReportBand = (DetailReportBand)_MissionMultiLoggerXReport.Bands["LoggersParametersDetailReport"];
                    detailReportBand.Visible = true;
                    DetailReportBand innerDetailReportBand = (DetailReportBand) detailReportBand.Bands["parametersDetailReport"];
                    innerDetailReportBand.Bands["scratchpadDetailReport"].Visible = scratchpadCheckBox.Checked;
                    innerDetailReportBand.Bands["ttDetailReport"].Visible = tTCheckBox.Checked;
                    innerDetailReportBand.Bands["tempStatisDetailReport"].Visible = missionStatisticsCheckBox.Checked;
                    innerDetailReportBand.Bands["humStatisDetailReport"].Visible = missionStatisticsCheckBox.Checked;
                    innerDetailReportBand.Bands["logTableDetailReport"].Visible = logTableCheckBox.Checked;
                }   
                else
                {
                    // Hiding the outer band hides all the inner parameter bands with it, so their
                    // individual flags are left as they are.
                    DetailReportBand detailReportBand = (DetailReportBand)_MissionMultiLoggerXReport.Bands["LoggersParametersDetailReport"];
                    detailReportBand.Visible = false;
                }               
            }
            else
            {
                // PrintHandler calls this only when the graph box is checked, so in that path the
                // Detail band ends up visible.
                _MultiLoggerChartXReport.Bands["Detail"].Visible = logGraphCheckBox.Checked;
            }
        }

        /// <summary>
        /// Has two halves. It first persists the checkbox and paper choices through
        /// Settings.Default.Save, so the next Load restores them. It then copies the tree's state
        /// into the dataset: for each logger node it finds its rows by the node's Tag, clears every
        /// Show flag, and sets them again from the child nodes.
        /// </summary>
        private void SetUserOptionsAndPreferences()
        {
            Settings.Default.PrefPrintMissionSummary = missionSummaryCheckBox.Checked;
            Settings.Default.PrefPrintLogGraph = logGraphCheckBox.Checked;
            Settings.Default.PrefPrintLogTable = logTableCheckBox.Checked;
            Settings.Default.PrefPrintScratchpad = scratchpadCheckBox.Checked;
            Settings.Default.PrefPrintMissionStatistics = missionStatisticsCheckBox.Checked;
            Settings.Default.PrefPrintTT = tTCheckBox.Checked;
           
            if(paperFormatComboBox.Text.Equals("A4"))
                Settings.Default.PrefPrintPaperFormatA4 = true;
            else
                Settings.Default.PrefPrintPaperFormatA4 = false;

            // Everything assigned above is written out here; without this call the restored values
            // in Load would be the previous ones.
            Settings.Default.Save();
                      
            ReportDataSet.MissionSummaryTableRow _MissionSummaryTableRow = null;
            ReportDataSet.GlobalTableRow _GlobalTableRow = null;
            foreach (TreeListNode loggerNode in loggersTreeList.Nodes)
            {
                // The logger node's Tag holds the serial from loggersList, so this is the same row
                // lookup that Load used when it built the node.
                _MissionSummaryTableRow = (ReportDataSet.MissionSummaryTableRow)_ReportDataSet.MissionSummaryTable.Select(string.Format("SNAsId = '{0}'", loggerNode.Tag))[0];
                _GlobalTableRow = (ReportDataSet.GlobalTableRow)_ReportDataSet.GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerNode.Tag))[0];
                // All flags are cleared first, so a series or threshold that has no node in the
                // tree stays hidden in the report.
                _GlobalTableRow.ShowTemp = false;
                _GlobalTableRow.ShowTempHighThreshold = false;
                _GlobalTableRow.ShowTempLowThreshold = false;
                _GlobalTableRow.ShowHum = false;
                _GlobalTableRow.ShowHumHighThreshold = false;
                _GlobalTableRow.ShowHumLowThreshold = false;
                _GlobalTableRow.ShowTTCalculation = false;
                foreach (TreeListNode variableNode in loggerNode.Nodes)
                {
                    // Variable nodes are recognised by tag prefixes set in Load ("tempNode",
                    // "humNode" or "ttNode" followed by the serial); the first matching test wins.
                    if (variableNode.Tag.ToString().Contains("tempNode"))
                    {
                        // The node's display text becomes the series legend, for example "Name _
                        // serial [unit]" as formatted in Load.
                        _MissionSummaryTableRow.TempSerieLegend = variableNode.GetValue(0).ToString();
                        _GlobalTableRow.ShowTemp = variableNode.Checked;
                        foreach (TreeListNode tempThresholdsNode in variableNode.Nodes)
                        {
                            if (tempThresholdsNode.Tag.ToString().Contains("tHighNode"))
                            {
                                _MissionSummaryTableRow.TemperatureHighThreshold = tempThresholdsNode.GetValue(0).ToString();
                                _GlobalTableRow.ShowTempHighThreshold = tempThresholdsNode.Checked;
                            }
                            else if (tempThresholdsNode.Tag.ToString().Contains("tLowNode"))
                            {
                                // Column 1 is preferred when it holds a value; otherwise the text
                                // in column 0, which Load filled, is used.
                                if (tempThresholdsNode.GetValue(1) != null)
                                    _MissionSummaryTableRow.TemperatureLowThreshold = tempThresholdsNode.GetValue(1).ToString();
                                else
                                    _MissionSummaryTableRow.TemperatureLowThreshold = tempThresholdsNode.GetValue(0).ToString();

                                _GlobalTableRow.ShowTempLowThreshold = tempThresholdsNode.Checked;
                            }
                        }
                    }
                    else if (variableNode.Tag.ToString().Contains("humNode"))
                    {
                        // Same column-1-then-column-0 fallback as the thresholds, applied to the
                        // humidity legend text.
                        if (variableNode.GetValue(1) != null)
                            _MissionSummaryTableRow.HumSerieLegend = variableNode.GetValue(1).ToString();
                        else
                            _MissionSummaryTableRow.HumSerieLegend = variableNode.GetValue(0).ToString();

                        _GlobalTableRow.ShowHum = variableNode.Checked;
                        foreach (TreeListNode humThresholdsNode in variableNode.Nodes)
                        {
                            if (humThresholdsNode.Tag.ToString().Contains("hHighNode"))
                            {
                                _MissionSummaryTableRow.HumidityHighThreshold = humThresholdsNode.GetValue(0).ToString();
                                _GlobalTableRow.ShowHumHighThreshold = humThresholdsNode.Checked;
                            }
                            else if (humThresholdsNode.Tag.ToString().Contains("hLowNode"))
                            {
                                if (humThresholdsNode.GetValue(1) != null)
                                    _MissionSummaryTableRow.HumidityLowThreshold = humThresholdsNode.GetValue(1).ToString();
                                else
                                    _MissionSummaryTableRow.HumidityLowThreshold = humThresholdsNode.GetValue(0).ToString();

                                _GlobalTableRow.ShowHumLowThreshold = humThresholdsNode.Checked;
                            }
                        }
                    }
                    else if (variableNode.Tag.ToString().Contains("ttNode"))
                    {
                        // The TT node's text is either the pasteurization or the sterilization
                        // label chosen in Load.
                        if (variableNode.GetValue(1) != null)
                            _MissionSummaryTableRow.TTSerieLegend = variableNode.GetValue(1).ToString();
                        else
                            _MissionSummaryTableRow.TTSerieLegend = variableNode.GetValue(0).ToString();

                        _GlobalTableRow.ShowTTCalculation = variableNode.Checked;
                    }
                }    
            }    
        }
        
        /// <summary>
        /// Runs in four phases: find whether any mission has TT enabled, find whether any selected
        /// logger has log samples, restore preferences and enable or disable controls, and finally
        /// build the check tree.
        /// </summary>
        private void PrintMultiLoggersForm_Load(object sender, EventArgs e)
        {            
            USBEclo.OWEcloAPI.iButtonDS1921 _iButtonDS1921 = null;
            USBEclo.OWEcloAPI.iButtonDS1922_3 _iButtonDS1922_3 = null;
            bool tempLogEnabled = false;
            bool hasTT = false;
            
            //Check if it is TT capable
            foreach (ReportDataSet.MissionSummaryTableRow reportRow in _ReportDataSet.MissionSummaryTable.Rows)
            {
                if (reportRow.TTEnabled)
                {
                    hasTT = true;
                    break;
                }
            }

            //Check if logs are enabled for any loggers selected
            foreach (string loggerSN in loggersList)
            {
                _iButtonDS1921 = _MainForm.FindThermochron(loggerSN, _MainForm.ThermochronArray);
                if (_iButtonDS1921 != null)
                {
                    if (_iButtonDS1921.MissionParameters.missionLogSamples > 0)
                    {
                        tempLogEnabled = true;
                        break;
                    }
                    else continue;
                }
                _iButtonDS1922_3 = _MainForm.FindThermoHygrochron(loggerSN, _MainForm.ThermoHygrochronArray);
                if (_iButtonDS1922_3 != null)
                {
                    if (_iButtonDS1922_3.MissionParameters.missionLogSamples > 0)
                    {
                        tempLogEnabled = true;
                        break;
                    }
                }
            }

            // Setting Checked raises the CheckedChanged handlers. The summary is restored first,
            // and a restored scratchpad or statistics value of true then forces the summary back
            // on. A later restored table or TT value of true does the same.
            missionSummaryCheckBox.Checked = Settings.Default.PrefPrintMissionSummary;
            scratchpadCheckBox.Checked = Settings.Default.PrefPrintScratchpad;
            missionStatisticsCheckBox.Checked = Settings.Default.PrefPrintMissionStatistics;
            
            //if none of the loggers selected has logs enabled
            if(!tempLogEnabled)
            {
                // With no logged samples, the graph and table options and the tree itself are
                // unchecked and locked, so only summary sections can be printed.
                logGraphCheckBox.Checked = false;
                logGraphCheckBox.Enabled = false;
                logTableCheckBox.Checked = false;
                logTableCheckBox.Enabled = false;
                loggersTreeList.Enabled = false;
            }
            else            
            {
                logGraphCheckBox.Checked = Settings.Default.PrefPrintLogGraph;
                logGraphCheckBox.Enabled = true;
                logTableCheckBox.Checked = Settings.Default.PrefPrintLogTable;
                logTableCheckBox.Enabled = true;
                loggersTreeList.Enabled = true;
            }
            //has tt?
            if (hasTT)
            {
                // TT printing is offered only if at least one mission row has TTEnabled; otherwise
                // it is forced off and disabled.
                tTCheckBox.Checked = Settings.Default.PrefPrintTT;
                tTCheckBox.Enabled = true;
            }
            else
            {                
                tTCheckBox.Checked = false;
                tTCheckBox.Enabled = false;
            }
            
            // The combo box text is set directly; PrintHandler later reads it back and compares it
            // with "A4".
            if (Settings.Default.PrefPrintPaperFormatA4)
                paperFormatComboBox.Text = "A4";
            else
                paperFormatComboBox.Text = "Letter";

            ReportDataSet.MissionSummaryTableRow _MissionSummaryTableRow = null;
            ReportDataSet.GlobalTableRow _GlobalTableRow = null;

            TreeListNode parentNode;
            TreeListNode childNode;
            TreeListNode nameNode;
            // Node appends are batched between BeginUnboundLoad and EndUnboundLoad.
            loggersTreeList.BeginUnboundLoad();
            foreach (string loggerSN in loggersList)
            {
                // Rows are looked up before the device search, so a serial found in neither device
                // collection still needs both rows even though it gets no node.
                _MissionSummaryTableRow = (ReportDataSet.MissionSummaryTableRow)_ReportDataSet.MissionSummaryTable.Select(string.Format("SNAsId = '{0}'", loggerSN))[0];
                _GlobalTableRow = (ReportDataSet.GlobalTableRow)_ReportDataSet.GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerSN))[0];                
                _iButtonDS1921 = _MainForm.FindThermochron(loggerSN, _MainForm.ThermochronArray);
                if (_iButtonDS1921 != null)
                {
                    // The display name has three fallbacks: the part of SerialAddressString after
                    // the first 16 characters when it is longer than 16, otherwise the mission
                    // name unless it is empty or "...", otherwise SerialNumberAsString. Example: a
                    // 20-character SerialAddressString yields its last 4 characters.
                    if (_iButtonDS1921.MissionParameters.SerialAddressString.Length > 16)
                    {
                        parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1921.MissionParameters.SerialAddressString.Substring(16) }, null);
                        TotalLoggersListNodesCount++;
                    }
                    else if (!string.IsNullOrEmpty(_iButtonDS1921.MissionParameters.name) && _iButtonDS1921.MissionParameters.name != "...")
                    {
                        parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1921.MissionParameters.name }, null);
                        TotalLoggersListNodesCount++;
                    }
                    else
                    {
                        parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1921.SerialNumberAsString }, null);
                        TotalLoggersListNodesCount++;
                    }
                    
                    // The logger node's tag is the raw serial; SetUserOptionsAndPreferences uses
                    // it to find this logger's dataset rows again.
                    parentNode.Tag = loggerSN;
                    // The temperature node uses the same three-way naming, with the temperature
                    // unit from the global row in brackets.
                    if (_iButtonDS1921.MissionParameters.SerialAddressString.Length > 16)
                    {
                        nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [{1}]",
                                _iButtonDS1921.MissionParameters.SerialAddressString.Substring(16), _GlobalTableRow.TempUnit) }, parentNode);
                    }
                    else if (!string.IsNullOrEmpty(_iButtonDS1921.MissionParameters.name) && _iButtonDS1921.MissionParameters.name != "...")
                    {
                        nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} _ {1} [{2}]", _iButtonDS1921.MissionParameters.name,
                                _iButtonDS1921.SerialNumberAsString, _GlobalTableRow.TempUnit) }, parentNode);
                    }
                    else
                    {
                        nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [{1}]",
                                _iButtonDS1921.SerialNumberAsString, _GlobalTableRow.TempUnit) }, parentNode);
                    }
                    TotalLoggersListNodesCount++;
                    // Temperature-only devices always get a temperature node; each threshold child
                    // is added only when its alarm is enabled.
                    nameNode.Tag = "tempNode" + loggerSN;
                    if (_iButtonDS1921.MissionParameters.temperatureHighAlarmEnable)
                    {
                        childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.TemperatureHighThreshold }, nameNode);
                        // Threshold tags end with SerialNumberAsString, while the variable node
                        // tags end with loggerSN.
                        childNode.Tag = "tHighNode" + _iButtonDS1921.SerialNumberAsString;
                        TotalLoggersListNodesCount++;
                    }
                    if (_iButtonDS1921.MissionParameters.temperatureLowAlarmEnable)
                    {
                        childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.TemperatureLowThreshold }, nameNode);
                        childNode.Tag = "tLowNode" + _iButtonDS1921.SerialNumberAsString;
                        TotalLoggersListNodesCount++;
                    }
                    
                    // The TT node hangs directly under the logger node, beside the variable nodes.
                    // Its label depends on ShowTTPCalculation, and it is tagged "ttNode" with no
                    // serial.
                    if (_GlobalTableRow.ShowTTCalculation)
                    {
                        if (_GlobalTableRow.ShowTTPCalculation)
                        {
                            childNode = loggersTreeList.AppendNode(new object[] { Strings.stringPasteurizationUnits }, parentNode);
                            childNode.Tag = "ttNode";
                            TotalLoggersListNodesCount++;
                        }                            
                        else
                        {
                            childNode = loggersTreeList.AppendNode(new object[] { Strings.stringSterilizationUnits }, parentNode);
                            childNode.Tag = "ttNode";
                            TotalLoggersListNodesCount++;
                        }
                    }
                }
                else //(_iButtonDS1921 == null)
                {
                    _iButtonDS1922_3 = _MainForm.FindThermoHygrochron(loggerSN, _MainForm.ThermoHygrochronArray);
                    if (_iButtonDS1922_3 != null)
                    {
                        if (_iButtonDS1922_3.MissionParameters.SerialAddressString.Length > 16)
                        {
                            parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1922_3.MissionParameters.SerialAddressString.Substring(16) }, null);
                            TotalLoggersListNodesCount++;
                        }
                        else if (!string.IsNullOrEmpty(_iButtonDS1922_3.MissionParameters.name) && _iButtonDS1922_3.MissionParameters.name != "...")
                        {
                            parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1922_3.MissionParameters.name }, null);
                            TotalLoggersListNodesCount++;
                        }
                        else
                        {
                            parentNode = loggersTreeList.AppendNode(new object[] { _iButtonDS1922_3.SerialNumberAsString }, null);
                            TotalLoggersListNodesCount++;
                        }

                        parentNode.Tag = loggerSN;
                        // Temperature and humidity devices get a temperature node only when
                        // temperature logging is enabled, and a humidity node only when humidity
                        // logging is enabled.
                        if (_iButtonDS1922_3.MissionParameters.temperatureLogEnable)
                        {
                            if (_iButtonDS1922_3.MissionParameters.SerialAddressString.Length > 16)
                            {
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [{1}]",
                                        _iButtonDS1922_3.MissionParameters.SerialAddressString.Substring(16), _GlobalTableRow.TempUnit) }, parentNode);
                            }
                            else if (!string.IsNullOrEmpty(_iButtonDS1922_3.MissionParameters.name) && _iButtonDS1922_3.MissionParameters.name != "...")
                            {
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} _ {1} [{2}]", _iButtonDS1922_3.MissionParameters.name,
                                        _iButtonDS1922_3.SerialNumberAsString, _GlobalTableRow.TempUnit) }, parentNode);
                            }
                            else
                            {
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [{1}]",
                                        _iButtonDS1922_3.SerialNumberAsString, _GlobalTableRow.TempUnit) }, parentNode);
                            }
                            TotalLoggersListNodesCount++;
                            nameNode.Tag = "tempNode" + loggerSN;
                            if (_iButtonDS1922_3.MissionParameters.temperatureHighAlarmEnable)
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.TemperatureHighThreshold }, nameNode);
                                childNode.Tag = "tHighNode" + _iButtonDS1922_3.SerialNumberAsString;
                                TotalLoggersListNodesCount++;
                            }
                            if (_iButtonDS1922_3.MissionParameters.temperatureLowAlarmEnable)
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.TemperatureLowThreshold }, nameNode);
                                childNode.Tag = "tLowNode" + _iButtonDS1922_3.SerialNumberAsString;
                                TotalLoggersListNodesCount++;
                            }
                        }

                        if (_iButtonDS1922_3.MissionParameters.humidityLogEnable)
                        {
                            if (_iButtonDS1922_3.MissionParameters.SerialAddressString.Length > 16)
                            {
                                // The humidity node has the same naming fallbacks as the other
                                // nodes, with a fixed "[%]" unit.
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [%]",
                                        _iButtonDS1922_3.MissionParameters.SerialAddressString.Substring(16)) }, parentNode);
                            }
                            else if (!string.IsNullOrEmpty(_iButtonDS1922_3.MissionParameters.name) && _iButtonDS1922_3.MissionParameters.name != "...")
                            {
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} _ {1} [%]", _iButtonDS1922_3.MissionParameters.name,
                                        _iButtonDS1922_3.SerialNumberAsString) }, parentNode);
                            }
                            else
                            {
                                nameNode = loggersTreeList.AppendNode(new object[] { string.Format("{0} [%]",
                                        _iButtonDS1922_3.SerialNumberAsString) }, parentNode);
                            }
                            TotalLoggersListNodesCount++;
                            nameNode.Tag = "humNode" + loggerSN;
                            if (_iButtonDS1922_3.MissionParameters.humidityHighAlarmEnable)
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.HumidityHighThreshold }, nameNode);
                                childNode.Tag = "hHighNode" + _iButtonDS1922_3.SerialNumberAsString;
                                TotalLoggersListNodesCount++;
                            }
                            if (_iButtonDS1922_3.MissionParameters.humidityLowAlarmEnable)
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { _MissionSummaryTableRow.HumidityLowThreshold }, nameNode);
                                childNode.Tag = "hLowNode" + _iButtonDS1922_3.SerialNumberAsString;
                                TotalLoggersListNodesCount++;
                            }
                        }

                        if (_GlobalTableRow.ShowTTCalculation)
                        {
                            if (_GlobalTableRow.ShowTTPCalculation)
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { Strings.stringPasteurizationUnits }, parentNode);
                                childNode.Tag = "ttNode";
                                TotalLoggersListNodesCount++;
                            }
                            else
                            {
                                childNode = loggersTreeList.AppendNode(new object[] { Strings.stringSterilizationUnits }, parentNode);
                                childNode.Tag = "ttNode";
                                TotalLoggersListNodesCount++;
                            }
                        }
                    }
                }
            }
            loggersTreeList.EndUnboundLoad();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps check states consistent across the three tree levels, then recalculates the
        /// select-all box. Which rule applies is decided from the node's Tag.
        /// </summary>
        private void loggersTreeList_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TreeListNode node = e.Node;

            // Tags whose first two characters are "21" or "41" are handled as logger nodes, and
            // their check state is copied to all children and grandchildren.
            if (node.Tag.ToString().Substring(0,2) == "21" || node.Tag.ToString().Substring(0,2) == "41")
            {
                foreach (TreeListNode childNode in node.Nodes)
                {
                    childNode.Checked = node.Checked;

                    foreach (TreeListNode childNode2 in childNode.Nodes)
                        childNode2.Checked = node.Checked;
                }
            }
            else if (node.Tag.ToString().Contains("tempNode") || node.Tag.ToString().Contains("humNode") || node.Tag.ToString().Contains("ttNode"))
            {
                // Checking a variable node ticks its logger. Unchecking it clears the logger when
                // it is the only child, or when a sibling is also unchecked: the sibling at index
                // 1 for a temperature node, and the sibling at index 0 for any other node.
                if (node.CheckState == CheckState.Checked)
                    node.ParentNode.Checked = true;
                else
                {
                    if (node.ParentNode.Nodes.Count == 1)
                        node.ParentNode.Checked = false;
                    else if (node.Tag.ToString().Contains("tempNode"))
                    {
                        if (node.ParentNode.Nodes[1].CheckState == CheckState.Unchecked)
                            node.ParentNode.Checked = false;
                    }
                    else if(node.ParentNode.Nodes[0].CheckState == CheckState.Unchecked)
                        node.ParentNode.Checked = false;
                }

                // A variable node's thresholds follow it in both directions.
                foreach (TreeListNode childNode in node.Nodes)
                    childNode.Checked = node.Checked;
            }
            else if (node.Tag.ToString().Contains("tHigh") || node.Tag.ToString().Contains("tLow") || node.Tag.ToString().Contains("hHigh") || node.Tag.ToString().Contains("hLow"))
            {
                // Checking a threshold ticks its variable node and its logger; unchecking a
                // threshold leaves them as they are.
                if (node.CheckState == CheckState.Checked)
                {
                    node.ParentNode.Checked = true;
                    node.ParentNode.ParentNode.Checked = true;
                }
            }

            // Example: one logger with a temperature node and two thresholds makes a total of 4.
            // All four checked gives Checked, none checked under a ticked logger gives
            // Indeterminate, and no ticked logger gives Unchecked.
            int nodesChecked = 0;
            bool nodeChecked = AnyNodeChecked(true, ref nodesChecked);
            if (nodeChecked == false)
                selectAllCheckBox.CheckState = CheckState.Unchecked;
            else if (nodesChecked == TotalLoggersListNodesCount)
                selectAllCheckBox.CheckState = CheckState.Checked;
            else
                selectAllCheckBox.CheckState = CheckState.Indeterminate;
        }

        private void logGraphCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops in-place editing on logger nodes, using the same "21"/"41" tag test as
        /// AfterCheckNode; other nodes may still be edited.
        /// </summary>
        private void loggersTreeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (loggersTreeList.FocusedNode.Tag.ToString().Substring(0, 2) == "21" || loggersTreeList.FocusedNode.Tag.ToString().Substring(0, 2) == "41")
            {
                e.Cancel = true;
                return; 
            }
        }

        /// <summary>
        /// Copies the box's state to every node at all three levels.
        /// </summary>
        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // CheckBox.Checked is true for Indeterminate, so going from Unchecked to Indeterminate
            // in AfterCheckNode raises this event. This early return stops that change from
            // checking every node.
            if (selectAllCheckBox.CheckState == CheckState.Indeterminate)
                return;

            foreach (TreeListNode parentNode in loggersTreeList.Nodes)
                {
                    parentNode.Checked = selectAllCheckBox.Checked;

                    foreach (TreeListNode node in parentNode.Nodes)
                    {
                        node.Checked = selectAllCheckBox.Checked;
                        foreach (TreeListNode node2 in node.Nodes)
                        {
                            node2.Checked = selectAllCheckBox.Checked;
                        }
                    }
                }
        }

        /// <summary>
        /// Turning the summary off clears its four dependent sections. Together with the four
        /// handlers below, this keeps the rule that any dependent section checked means the summary
        /// is checked.
        /// </summary>
        private void missionSummaryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (missionSummaryCheckBox.CheckState == CheckState.Unchecked)
            {
                // Clearing these does not loop back here, because the dependent handlers act only
                // when their box becomes checked.
                scratchpadCheckBox.Checked = false;
                missionStatisticsCheckBox.Checked = false;
                tTCheckBox.Checked = false;
                logTableCheckBox.Checked = false;
            }
        }

        private void missionStatisticsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Statistics are printed inside the summary band, so choosing them turns the summary
            // on.
            if (missionStatisticsCheckBox.CheckState == CheckState.Checked)
                missionSummaryCheckBox.Checked = true; 
        }

        private void scratchpadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The scratchpad band sits inside the summary band as well, so choosing it turns the
            // summary on.
            if (scratchpadCheckBox.CheckState == CheckState.Checked)
                missionSummaryCheckBox.Checked = true; 
        }

        private void tTCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The TT band is nested in the summary band, so choosing it turns the summary on.
            if (tTCheckBox.CheckState == CheckState.Checked)
                missionSummaryCheckBox.Checked = true; 
        }

        private void logTableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The log table band is nested in the summary's parameters band, so choosing it turns
            // the summary on.
            if (logTableCheckBox.CheckState == CheckState.Checked)
                missionSummaryCheckBox.Checked = true; 
        }
    }
}
