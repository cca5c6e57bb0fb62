/*
 * Draws one chart that overlays the logged series of every logger in the report's ReportDataSet:
 * temperature, a derived series read from the ThermalTreat column, and humidity, each with
 * optional high and low threshold lines. The work happens in the Detail band's BeforePrint
 * handler, which builds the chart once per document: the report's own BeforePrint resets
 * printCount, and the Detail handler checks it. That handler first scans every logger's
 * GlobalTable row to learn which kinds of series any logger shows, and picks one of five layout
 * branches from those combined flags. It then walks the loggers again, binding each logger's
 * LogTable rows to new spline series and widening shared min/max accumulators that set the axis
 * ranges. In flatten mode, CheckLogTimeStampSize first rewrites each row's LogTimeSpan as elapsed
 * time so the series can share a numeric X axis, while GetMax, GetMin and GetColor serve that loop
 * and two small handlers fill the print-time stamp and the page label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using System.Data;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// Summary description for MultiLoggerChartReport.
    /// </summary>
    public class MultiLoggerChartXReport : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Left side of the "n/m" text in pageIndexXLabel; nothing in this class assigns it, so it
        /// reads 0 unless it is set from outside before printing.
        /// </summary>
        public int currentPageIndex;
        /// <summary>
        /// Right side of the "n/m" text in pageIndexXLabel; like currentPageIndex it is only read
        /// in this class.
        /// </summary>
        public int totalPages;
        /// <summary>
        /// Counts Detail passes already drawn in the current document. With DataMember set to
        /// MissionSummaryTable, the Detail band can print once per row of that table, so every pass
        /// after the first is cancelled and the single chart is not repeated.
        /// </summary>
        int printCount = 0;

        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private ReportDataSet reportDataSet1;
        /// <summary>
        /// The one chart that receives every series, constant line and secondary axis.
        /// InitializeComponent sets its Diagram to an XYDiagram, which every cast to XYDiagram in
        /// Detail_BeforePrint depends on.
        /// </summary>
        private XRChart xrChart1;
        private XRLabel xrLabel17;
        private XRLabel xrLabel15;
        private XRLine xrLine4;
        private XRLabel chartTitleXLabel;
        private XRLabel pageIndexXLabel;

        /// <summary>
        /// Only read by Dispose, which skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent must run first: it creates xrChart1, wires Detail_BeforePrint and
        /// the label handlers, and sets reportDataSet1 as DataSource, all of which the print-time
        /// code depends on.
        /// </summary>
        public MultiLoggerChartXReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Each new document starts with no Detail pass counted, so the chart is built again.
            this.BeforePrint += delegate { printCount = 0; };
        }

        /// <summary>
        /// Loop the logger list and set the value into chart's series and labeling properities
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Avoid the single chart being rendered again for each page

            if (printCount > 0)
            {
                // A repeated Detail pass in the same document is hidden, so the chart built on the
                // first pass stays the only one printed.
                e.Cancel = true;
                // Returns before any series work, so the chart already built is neither cleared
                // nor rebuilt.
                return;
            }
            else
            {
                // The pass is counted before any checks, so even a pass cancelled below for having
                // nothing to show counts as the one drawn pass.
                printCount++;
            }

            // DataSource is cast to ReportDataSet for every lookup in this method, and replacing
            // it with another type makes these casts throw InvalidCastException. The order of rows
            // in LoggersListDataTable sets the order in which loggers receive series names and
            // palette colors.
            ReportDataSet.LoggersListDataTableDataTable loggersListTable = ((ReportDataSet)this.DataSource).LoggersListDataTable;
            int loggersCount = loggersListTable.Count;
            ReportDataSet.GlobalTableDataTable globalTable = ((ReportDataSet)this.DataSource).GlobalTable;
            // These three hold the lookups for the logger being processed and are reassigned for
            // each logger by a SNAsId filter.
            ReportDataSet.MissionSummaryTableRow missionSummaryTable = null;
            ReportDataSet.GlobalTableRow globalTableRow = null;
            ReportDataSet.LogTableRow[] log_datatable = null;
            // Set by CheckLogTimeStampSize. More than one can end true when loggers cover
            // different lengths of time, and the checks below give days priority over hours and
            // hours priority over minutes.
            bool flattenModeInDays, flattenModeInHours, flattenModeInMins;
            flattenModeInDays = flattenModeInHours = flattenModeInMins = false;
            // Unit title for the numeric X axis in flatten mode; it stays empty when flatten mode
            // is off.
            string axisXBarWidth = "";
            // Position in GetColor's palette. It is shared by all series in every branch, so each
            // new line takes the next color in order.
            int colorIndex = 0;

            // Removes the two series defined in InitializeComponent and any added by an earlier
            // print of this instance, so only the series built below are drawn.
            xrChart1.Series.Clear();

            // Each flag becomes true when at least one logger has that series switched on.
            // Together the three flags select the one layout branch that every logger goes
            // through.
            bool temperatureActive = false, tempDerivedActive = false, humidityActive = false;

            foreach (ReportDataSet.LoggersListDataTableRow loggerRow in loggersListTable.Rows)
            {
                // Select filters GlobalTable on the logger's SNAsId, and indexing [0] throws
                // IndexOutOfRangeException when no row matches.
                globalTableRow = (ReportDataSet.GlobalTableRow)((ReportDataSet)this.DataSource).GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId))[0];
                if (globalTableRow.ShowTTCalculation)
                    tempDerivedActive = true;
                if (globalTableRow.ShowTemp)
                    temperatureActive = true;
                if (globalTableRow.ShowHum)
                    humidityActive = true;

            }

            // This is also the path for an empty LoggersListDataTable, because the loop above then
            // sets no flag.
            if (temperatureActive == false && humidityActive == false && tempDerivedActive == false)
            {
                e.Cancel = true; // cancels report if no logger shows any series
                return;
            }

            // globalTableRow still holds the row of the last logger from the loop above, so that
            // logger's FlattenMode decides whether LogTimeSpan values are computed. An empty
            // logger list never reaches this point.
            if (globalTableRow.FlattenMode == true)
            {
                // Check flatmode is days, hours or minutes
                CheckLogTimeStampSize(loggersListTable, ref flattenModeInDays, ref flattenModeInHours, ref flattenModeInMins);
                // Days wins over hours, and hours over minutes, matching the order
                // CheckLogTimeStampSize uses to write LogTimeSpan, so the axis title names the
                // unit of the values. If no flag was set, for example when every shown logger has
                // no rows, minutes are used both here and there.
                if (flattenModeInDays == true)
                    axisXBarWidth = "[Days]";
                else if (flattenModeInHours == true)
                    axisXBarWidth = "[Hours]";
                else axisXBarWidth = "[Mins]";
            }

            // Counts loggers handled by the chosen branch and makes series, constant line and axis
            // names unique per logger, such as TemperatureLine0 and TemperatureLine1.
            int loggerIndex = 0;
            // Declared outside the logger loop, so the axis created for the first logger is reused
            // for the series of every later logger.
            SecondaryAxisY TTSecondaryAxis = null;
            SecondaryAxisY HumSecondaryAxis = null;
            // These start at the opposite extremes so that the first value GetMax or GetMin sees
            // replaces them. They are never reset per logger, so the primary temperature range
            // covers all loggers together.
            double tempValueMax = double.MinValue, tempValueMin = double.MaxValue;
            // Shared by the derived and humidity series. They feed a secondary axis in the mixed
            // layouts and the primary axis when that series is drawn alone.
            double valueMax = double.MinValue, valueMin = double.MaxValue;

                // Second pass over the loggers. Every logger goes through the same branch, chosen
                // by the combined flags, while its own Show flags decide which of its series are
                // actually added.
                foreach (ReportDataSet.LoggersListDataTableRow loggerRow in loggersListTable.Rows)
                {
                    // All three lookups use the logger's SNAsId. The GlobalTable and
                    // MissionSummaryTable lookups throw IndexOutOfRangeException when no row
                    // matches, while the LogTable lookup can return an empty array.
                    globalTableRow = (ReportDataSet.GlobalTableRow)((ReportDataSet)this.DataSource).GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId))[0];
                    missionSummaryTable = (ReportDataSet.MissionSummaryTableRow)((ReportDataSet)this.DataSource).MissionSummaryTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId))[0];
                    // These LogTableRow objects become the DataSource of each series, and their
                    // LogTimeSpan values may have just been written by CheckLogTimeStampSize.
                    log_datatable = (ReportDataSet.LogTableRow[])((ReportDataSet)this.DataSource).LogTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId));


                    // Taken when some logger shows temperature and some logger shows the derived
                    // series. Temperature stays on the primary axis and the derived series goes to
                    // a secondary axis, and humidity is not drawn in this branch.
                    if (tempDerivedActive == true && temperatureActive == true)//template 1 i.e. all active
                    {
                        #region Temperature Serie
                        // The name includes loggerIndex because the view is fetched back from the
                        // chart by this exact name further down.
                        Series temperatureSerie = new Series(string.Format("TemperatureLine{0}", loggerIndex), ViewType.Spline);
                        temperatureSerie.DataSource = log_datatable;
                        // In flatten mode the X value is elapsed time as a number in the chosen
                        // unit, so all loggers start at 0 and overlay. Otherwise the series uses
                        // the stored timestamps on a DateTime scale.
                        if (globalTableRow.FlattenMode == true)
                        {
                            temperatureSerie.ArgumentDataMember = "LogTimeSpan";
                            temperatureSerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            temperatureSerie.ArgumentDataMember = "LogDateTime";
                            temperatureSerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        temperatureSerie.ValueDataMembers.AddRange(new string[] { "Temperature" });
                        temperatureSerie.LegendText = missionSummaryTable.TempSerieLegend;
                        temperatureSerie.Label.Visible = false;
                        temperatureSerie.ShowInLegend = true;
                        // The series is only configured above; it reaches the chart only when this
                        // logger shows temperature.
                        if (globalTableRow.ShowTemp)
                        {
                            xrChart1.Series.Add(temperatureSerie);
                            // Widens the shared temperature bounds with this logger's readings.
                            GetMax(log_datatable, "Temperature", ref tempValueMax);
                            GetMin(log_datatable, "Temperature", ref tempValueMin);

                            #region Temperature Threshold
                            // A shown high threshold also widens the bounds, so its red line stays
                            // inside the plotted range.
                            if (globalTableRow.ShowTempHighThreshold)
                            {
                                if (globalTableRow.TemperatureHighThresholdValue > tempValueMax)
                                    tempValueMax = globalTableRow.TemperatureHighThresholdValue;
                                if (globalTableRow.TemperatureHighThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureHighThresholdValue;

                                // Constant lines are named per logger, so each logger with a shown
                                // threshold adds its own line and legend entry, with text taken
                                // from its MissionSummaryTable row.
                                ConstantLine TempHighThreshold = new ConstantLine(string.Format("TempHighThreshold{0}", loggerIndex), globalTableRow.TemperatureHighThresholdValue);
                                TempHighThreshold.Color = System.Drawing.Color.Red;
                                // The line's own title is hidden, and the line is identified
                                // through its legend entry instead.
                                TempHighThreshold.Title.Visible = false;
                                TempHighThreshold.LegendText = missionSummaryTable.TemperatureHighThreshold;
                                TempHighThreshold.ShowInLegend = true;


                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempHighThreshold);
                            }

                            // The low threshold first lowers the lower bound when it lies below
                            // every reading seen so far.
                            if (globalTableRow.ShowTempLowThreshold)
                            {
                                if (globalTableRow.TemperatureLowThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureLowThresholdValue;
                                // A low threshold raises the upper bound only when it lies above
                                // all readings and the high threshold value is 999 or more.
                                // Otherwise the upper bound is left to the readings and the high
                                // threshold.
                                if (globalTableRow.TemperatureLowThresholdValue > tempValueMax && globalTableRow.TemperatureHighThresholdValue>=999)
                                    tempValueMax = globalTableRow.TemperatureLowThresholdValue;

                                ConstantLine TempLowThreshold = new ConstantLine(string.Format("TempLowThreshold{0}", loggerIndex), globalTableRow.TemperatureLowThresholdValue);
                                TempLowThreshold.Color = System.Drawing.Color.Blue;
                                TempLowThreshold.Title.Visible = false;
                                TempLowThreshold.LegendText = missionSummaryTable.TemperatureLowThreshold;
                                TempLowThreshold.ShowInLegend = true;

                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempLowThreshold);
                            }

                            // Skipped while the bounds still hold their starting extremes, that
                            // is, before any temperature value or threshold has been seen.
                            if (tempValueMax >= tempValueMin)
                            {
                                // The 25% margin is taken from each bound's own magnitude and
                                // always points outward: a max of 20 becomes 25 and a max of -8
                                // becomes -6. A bound of exactly 0 gets no margin.
                                if (tempValueMax >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax + (tempValueMax * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax - (tempValueMax * .25);

                                // Same outward rule for the lower bound: a min of 4 becomes 3, and
                                // a min of -10 becomes -12.5.
                                if (tempValueMin >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin - (tempValueMin * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin + (tempValueMin * .25);
                            }
                            #endregion
                            // The view is retrieved through the chart by name. The series was
                            // created with ViewType.Spline, so the cast to SplineSeriesView holds.
                            SplineSeriesView view1 = (SplineSeriesView)xrChart1.Series[string.Format("TemperatureLine{0}", loggerIndex)].View;
                            view1.LineMarkerOptions.Visible = false;
                            // Takes the next palette color and advances colorIndex for the next
                            // series.
                            view1.Color = GetColor(ref colorIndex);
                            view1.LineTensionPercent = 20;
                            view1.LineStyle.Thickness = 1;
                        }
                        #endregion

                        #region TT Serie (Temp Derived)
                        // Created for every logger in this branch, but added to the chart only
                        // when that logger's ShowTTCalculation is set.
                        Series tempDerivedSerie = new Series(string.Format("ThermalTreatLine{0}", loggerIndex), ViewType.Spline);
                        tempDerivedSerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            tempDerivedSerie.ArgumentDataMember = "LogTimeSpan";
                            tempDerivedSerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            tempDerivedSerie.ArgumentDataMember = "LogDateTime";
                            tempDerivedSerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        // Values come from the ThermalTreat column of the same log rows that feed
                        // the temperature series.
                        tempDerivedSerie.ValueDataMembers.AddRange(new string[] { "ThermalTreat" });

                        tempDerivedSerie.Label.Visible = false;

                        tempDerivedSerie.ShowInLegend = true;

                        if (globalTableRow.ShowTTCalculation)
                        {
                            tempDerivedSerie.LegendText = missionSummaryTable.TTSerieLegend;

                            xrChart1.Series.Add(tempDerivedSerie);
                            // valueMax and valueMin keep accumulating across loggers, so each call
                            // can only widen them.
                            GetMax(log_datatable, "ThermalTreat", ref valueMax);
                            GetMin(log_datatable, "ThermalTreat", ref valueMin);
                            // False only when both bounds are exactly 0, for example when every
                            // ThermalTreat value read so far is 0. The series then stays on the
                            // primary axis, without the secondary axis or the color and line
                            // settings below.
                            if (valueMax != valueMin || valueMax != 0)
                            {

                                // Only the first logger that reaches this point creates the
                                // secondary axis. Its title and range are set once, from that
                                // logger's flags and the bounds collected so far, and later
                                // loggers reuse it through TTSecondaryAxis.
                                if (((XYDiagram)xrChart1.Diagram).SecondaryAxesY.Count == 0)
                                {
                                    TTSecondaryAxis = new SecondaryAxisY(string.Format("ThermalTreatAxis{0}", loggerIndex));
                                    // Far alignment places this axis on the opposite side from the
                                    // primary Y axis.
                                    TTSecondaryAxis.Alignment = AxisAlignment.Far;
                                    TTSecondaryAxis.GridLines.MinorVisible = false;
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY.Add(TTSecondaryAxis);

                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].GridLines.MinorVisible = false;
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].GridSpacingAuto = true;
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Tickmarks.MinorVisible = false;
                                    // The axis title follows ShowTTPCalculation of the logger that
                                    // created the axis.
                                    if (globalTableRow.ShowTTPCalculation)
                                        ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Text = "[PU]";
                                    else ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Text = "[SU]";
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Visible = true;
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Antialiasing = false;
                                    ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Font = new System.Drawing.Font("Tahoma", 8);
                                    // The margin is always max times 0.25 added and min times 0.25
                                    // subtracted, whatever the signs: a max of 8 and a min of 2
                                    // give a range from 1.5 to 10.
                                    if (valueMax >= valueMin)
                                    {
                                        ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MaxValue = valueMax + (valueMax * .25);
                                        ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MinValue = valueMin - (valueMin * .25);
                                    }
                                }

                                ((XYDiagramSeriesViewBase)tempDerivedSerie.View).AxisY = TTSecondaryAxis;
                                // Each logger's derived series is bound to the same axis object
                                // and gets its own next palette color, with markers off and a
                                // thickness of 1.
                                SplineSeriesView view2 = (SplineSeriesView)xrChart1.Series[string.Format("ThermalTreatLine{0}", loggerIndex)].View;
                                view2.Color = GetColor(ref colorIndex);
                                view2.LineTensionPercent = 20;
                                view2.LineMarkerOptions.Visible = false;
                                (((SplineSeriesView)xrChart1.Series[string.Format("ThermalTreatLine{0}", loggerIndex)].View).LineStyle).Thickness = 1;
                            }
                        }
                        #endregion

                        #region Layout & Axis
                        // Layout is refreshed for every logger whose temperature or derived series
                        // is shown, so the last such logger decides the X axis format or title.
                        if (globalTableRow.ShowTemp == true || globalTableRow.ShowTTCalculation == true)//templ 1 -
                        {
                            if (globalTableRow.FlattenMode == false)
                            {
                                ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;

                                // With stored timestamps, the label format depends on the span
                                // from this logger's first row to its last. Up to 24 hours shows
                                // times and anything longer shows dates: 08:00 to 07:30 the next
                                // day gives ShortTime, and an empty log falls back to ShortDate.
                                if (log_datatable.Length > 0)
                                {
                                    DateTime startTime = (DateTime)log_datatable[0]["LogDateTime"];
                                    DateTime endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];
                                    DateTime startTimeCalc = startTime.AddHours(24);
                                    if (startTimeCalc >= endTime)
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortTime;
                                    else
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                                }
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                            }
                            else
                            {
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Font = new System.Drawing.Font("Tahoma", 8);
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Visible = true;
                                ((XYDiagram)xrChart1.Diagram).AxisX.Title.Text = axisXBarWidth;

                            }
                        }

                        // Guards the title assignment against a chart without a diagram. The unit
                        // is wrapped in brackets, so a TempUnit of F gives [F], and each logger
                        // overwrites it, which leaves the last logger's unit.
                        if (((XYDiagram)xrChart1.Diagram) != null)
                        {
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Text = string.Format("[{0}]", globalTableRow.TempUnit);
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Visible = true;
                        }
                        #endregion
                        // Incremented once per logger in this branch, whether or not any of its
                        // series were added, so names of later loggers never collide.
                        loggerIndex++;



                    }
                    else if (humidityActive == true && temperatureActive == true)//template 2 i.e T + H
                    {
                        #region Temperature Serie
                        // Temperature is set up as in the first branch. Here the thresholds are
                        // added before the bounds are widened, which gives the same range because
                        // the line values do not depend on the bounds.
                        Series temperatureSerie = new Series(string.Format("TemperatureLine{0}", loggerIndex), ViewType.Spline);
                        temperatureSerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            temperatureSerie.ArgumentDataMember = "LogTimeSpan";
                            temperatureSerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            temperatureSerie.ArgumentDataMember = "LogDateTime";
                            temperatureSerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        temperatureSerie.ValueDataMembers.AddRange(new string[] { "Temperature" });
                        temperatureSerie.Label.Visible = false;
                        temperatureSerie.ShowInLegend = true;
                        if (globalTableRow.ShowTemp)
                        {
                            temperatureSerie.LegendText = missionSummaryTable.TempSerieLegend;

                            xrChart1.Series.Add(temperatureSerie);
                            GetMax(log_datatable, "Temperature", ref tempValueMax);
                            GetMin(log_datatable, "Temperature", ref tempValueMin);

                            #region Temperature Threshold
                            if (globalTableRow.ShowTempHighThreshold)
                            {
                                ConstantLine TempHighThreshold = new ConstantLine(string.Format("TempHighThreshold{0}", loggerIndex), globalTableRow.TemperatureHighThresholdValue);
                                TempHighThreshold.Color = System.Drawing.Color.Red;
                                TempHighThreshold.Title.Visible = false;
                                TempHighThreshold.LegendText = missionSummaryTable.TemperatureHighThreshold;
                                TempHighThreshold.ShowInLegend = true;
                                
                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempHighThreshold);
                                if (globalTableRow.TemperatureHighThresholdValue > tempValueMax)
                                    tempValueMax = globalTableRow.TemperatureHighThresholdValue;
                                if (globalTableRow.TemperatureHighThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureHighThresholdValue;
                            }

                            if (globalTableRow.ShowTempLowThreshold)
                            {
                                if (globalTableRow.TemperatureLowThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureLowThresholdValue;
                                // Same rule as in the first branch: a low threshold raises the
                                // upper bound only when the high threshold value is 999 or more.
                                if (globalTableRow.TemperatureLowThresholdValue > tempValueMax && globalTableRow.TemperatureHighThresholdValue >= 999)
                                    tempValueMax = globalTableRow.TemperatureLowThresholdValue;

                                ConstantLine TempLowThreshold = new ConstantLine(string.Format("TempLowThreshold{0}", loggerIndex), globalTableRow.TemperatureLowThresholdValue);
                                TempLowThreshold.Color = System.Drawing.Color.Blue;
                                TempLowThreshold.Title.Visible = false;
                                TempLowThreshold.LegendText = missionSummaryTable.TemperatureLowThreshold;
                                TempLowThreshold.ShowInLegend = true;

                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempLowThreshold);
                            }

                            if (globalTableRow.ShowTemp)
                            {
                                // Temperature takes its color before humidity does, so within one
                                // logger temperature gets the earlier palette entry.
                                SplineSeriesView view1 = (SplineSeriesView)xrChart1.Series[string.Format("TemperatureLine{0}", loggerIndex)].View;
                                view1.Color = GetColor(ref colorIndex);
                                view1.LineTensionPercent = 20;
                            }
                            // Same outward 25% margin as in the first branch, applied to the
                            // primary axis.
                            if (tempValueMax >= tempValueMin)
                            {
                                if (tempValueMax >= 0)
                                {
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax + (tempValueMax * .25);

                                }
                                else ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax - (tempValueMax * .25);

                                if (tempValueMin >= 0)
                                {
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin - (tempValueMin * .25);
                                }
                                else ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin + (tempValueMin * .25);
                            }
                            #endregion
                        }
                        #endregion



                        #region Humidity Serie
                        // Humidity comes from the Humidity column of the same rows and is added
                        // only when this logger's ShowHum is set.
                        Series humiditySerie = new Series(string.Format("HumidityLine{0}", loggerIndex), ViewType.Spline);
                        humiditySerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            humiditySerie.ArgumentDataMember = "LogTimeSpan";
                            humiditySerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            humiditySerie.ArgumentDataMember = "LogDateTime";
                            humiditySerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        humiditySerie.ValueDataMembers.AddRange(new string[] { "Humidity" });
                        humiditySerie.Label.Visible = false;
                        humiditySerie.ShowInLegend = true;
                        if (globalTableRow.ShowHum)
                        {
                            humiditySerie.LegendText = missionSummaryTable.HumSerieLegend;

                            xrChart1.Series.Add(humiditySerie);

                            // Created by the first logger that has humidity shown. Later loggers
                            // bind to the same HumSecondaryAxis, and the humidity thresholds below
                            // are added to SecondaryAxesY[0], which is the axis created here on
                            // the first pass.
                            if (((XYDiagram)xrChart1.Diagram).SecondaryAxesY.Count == 0)
                            {
                                HumSecondaryAxis = new SecondaryAxisY();
                                HumSecondaryAxis.Alignment = AxisAlignment.Far;
                                HumSecondaryAxis.GridLines.MinorVisible = false;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY.Add(HumSecondaryAxis);

                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].GridLines.MinorVisible = false;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].GridSpacingAuto = true;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Tickmarks.MinorVisible = false;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Text = "[%]";
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Visible = true;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Antialiasing = false;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Title.Font = new System.Drawing.Font("Tahoma", 8);
                            }

                            ((XYDiagramSeriesViewBase)humiditySerie.View).AxisY = HumSecondaryAxis;

                            // Humidity bounds are read after the axis is set up, and the
                            // thresholds below widen them before the range is applied.
                            GetMax(log_datatable, "Humidity", ref valueMax);
                            GetMin(log_datatable, "Humidity", ref valueMin);
                            SplineSeriesView view2 = (SplineSeriesView)xrChart1.Series[string.Format("HumidityLine{0}", loggerIndex)].View;
                            view2.Color = GetColor(ref colorIndex);
                            view2.LineTensionPercent = 20;

                            #region Humidity Threshold
                            if (globalTableRow.ShowHumHighThreshold)
                            {
                                // Humidity threshold lines sit on the secondary axis so that they
                                // follow the humidity scale rather than temperature.
                                ConstantLine HumHighThreshold = new ConstantLine(string.Format("HumHighThreshold{0}", loggerIndex), globalTableRow.HumidityHighThresholdValue);
                                HumHighThreshold.Color = System.Drawing.Color.Tomato;
                                HumHighThreshold.Title.Visible = false;
                                HumHighThreshold.LegendText = missionSummaryTable.HumidityHighThreshold;
                                HumHighThreshold.ShowInLegend = true;
                                // The title alignment is set although the title itself is hidden,
                                // so it does not change the printed chart.
                                HumHighThreshold.Title.Alignment = ConstantLineTitleAlignment.Far;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].ConstantLines.Add(HumHighThreshold);
                                if (globalTableRow.HumidityHighThresholdValue > valueMax)
                                    valueMax = globalTableRow.HumidityHighThresholdValue;
                                if (globalTableRow.HumidityHighThresholdValue < valueMin)
                                    valueMin = globalTableRow.HumidityHighThresholdValue;
                            }

                            if (globalTableRow.ShowHumLowThreshold)
                            {
                                ConstantLine HumLowThreshold = new ConstantLine(string.Format("HumLowThreshold{0}", loggerIndex), globalTableRow.HumidityLowThresholdValue);
                                HumLowThreshold.Color = System.Drawing.Color.LightSkyBlue;
                                HumLowThreshold.Title.Visible = false;
                                HumLowThreshold.LegendText = missionSummaryTable.HumidityLowThreshold;
                                HumLowThreshold.ShowInLegend = true;
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].ConstantLines.Add(HumLowThreshold);
                                if (globalTableRow.HumidityLowThresholdValue < valueMin)
                                    valueMin = globalTableRow.HumidityLowThresholdValue;
                                // Same 999 rule as the temperature thresholds, using the humidity
                                // high threshold value.
                                if (globalTableRow.HumidityLowThresholdValue > valueMax && globalTableRow.HumidityHighThresholdValue>=999)
                                    valueMax = globalTableRow.HumidityLowThresholdValue;
                            }

                            // For a flat series the margin is 25% of the value, so 50 gives 37.5
                            // to 62.5. Otherwise the margin is 25% of the span, so readings from
                            // 40 to 80 give 30 to 90, and when valueMax is below valueMin, as
                            // before any value is read, the range is not changed.
                            if (valueMax == valueMin)
                            {
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MaxValue = valueMax + (valueMax * .25);
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MinValue = valueMin - (valueMin * .25);
                            }
                            else if (valueMax > valueMin)
                            {
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MaxValue = valueMax + ((valueMax - valueMin) * .25);
                                ((XYDiagram)xrChart1.Diagram).SecondaryAxesY[0].Range.MinValue = valueMin - ((valueMax - valueMin) * .25);
                            }
                        }
                            #endregion
                        #endregion

                        #region Layout
                        // Markers are turned off and lines set to a thickness of 1 only after both
                        // series exist. Fetching a view by name needs the series in the chart,
                        // which the same Show checks ensure.
                        if (globalTableRow.ShowTemp)
                        {
                            LineSeriesView tempSerieView = (LineSeriesView)(SplineSeriesView)xrChart1.Series[string.Format("TemperatureLine{0}", loggerIndex)].View;
                            tempSerieView.LineMarkerOptions.Visible = false;
                            tempSerieView.LineStyle.Thickness = 1;
                        }

                        if (globalTableRow.ShowHum)
                        {
                            LineSeriesView humSerieView = (LineSeriesView)(SplineSeriesView)xrChart1.Series[string.Format("HumidityLine{0}", loggerIndex)].View;
                            humSerieView.LineMarkerOptions.Visible = false;
                            humSerieView.LineStyle.Thickness = 1;
                        }
                        #endregion
                        #region Layout & Axis
                        // As in the first branch, the last logger with a shown temperature or
                        // humidity series decides the X axis format or title.
                        if (globalTableRow.ShowTemp == true || globalTableRow.ShowHum == true)//templ 2 
                        {
                            if (globalTableRow.FlattenMode == false)
                            {
                                ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;

                                if (log_datatable.Length > 0)
                                {
                                    DateTime startTime = (DateTime)log_datatable[0]["LogDateTime"];
                                    DateTime endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];
                                    DateTime startTimeCalc = startTime.AddHours(24);
                                    if (startTimeCalc >= endTime)
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortTime;
                                    else
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                                }
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;

                            }
                            else
                            {
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Font = new System.Drawing.Font("Tahoma", 8);
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Visible = true;
                                ((XYDiagram)xrChart1.Diagram).AxisX.Title.Text = axisXBarWidth;

                            }
                        }


                        // The primary axis carries temperature in this layout, so it takes the
                        // temperature unit while humidity keeps [%] on the secondary axis.
                        if (((XYDiagram)xrChart1.Diagram) != null)
                        {
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Text = string.Format("[{0}]", globalTableRow.TempUnit);
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Visible = true;
                        }
                        #endregion
                        // Advances once per logger so that humidity and temperature names stay
                        // unique across loggers.
                        loggerIndex++;


                    }
                    else if (temperatureActive == true)
                    {
                        #region Temperature Serie
                        Series temperatureSerie = new Series(string.Format("TemperatureLine{0}", loggerIndex), ViewType.Spline);
                        temperatureSerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            temperatureSerie.ArgumentDataMember = "LogTimeSpan";
                            temperatureSerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            temperatureSerie.ArgumentDataMember = "LogDateTime";
                            temperatureSerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        temperatureSerie.ValueDataMembers.AddRange(new string[] { "Temperature" });
                        temperatureSerie.Label.Visible = false;
                        temperatureSerie.ShowInLegend = true;
                        if (globalTableRow.ShowTemp)
                        {
                            temperatureSerie.LegendText = missionSummaryTable.TempSerieLegend;

                            xrChart1.Series.Add(temperatureSerie);
                            // Widens the shared bounds exactly as in the other temperature blocks,
                            // so the final range covers every logger with temperature shown.
                            GetMax(log_datatable, "Temperature", ref tempValueMax);
                            GetMin(log_datatable, "Temperature", ref tempValueMin);

                            #region Temperature Threshold
                            if (globalTableRow.ShowTempHighThreshold)
                            {
                                if (globalTableRow.TemperatureHighThresholdValue > tempValueMax)
                                    tempValueMax = globalTableRow.TemperatureHighThresholdValue;
                                if (globalTableRow.TemperatureHighThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureHighThresholdValue;

                                ConstantLine TempHighThreshold = new ConstantLine(string.Format("TempHighThreshold{0}", loggerIndex), globalTableRow.TemperatureHighThresholdValue);
                                TempHighThreshold.Color = System.Drawing.Color.Red;
                                TempHighThreshold.Title.Visible = false;
                                TempHighThreshold.LegendText = missionSummaryTable.TemperatureHighThreshold;
                                TempHighThreshold.ShowInLegend = true;


                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempHighThreshold);
                            }

                            if (globalTableRow.ShowTempLowThreshold)
                            {
                                if (globalTableRow.TemperatureLowThresholdValue < tempValueMin)
                                    tempValueMin = globalTableRow.TemperatureLowThresholdValue;
                                if (globalTableRow.TemperatureLowThresholdValue > tempValueMax && globalTableRow.TemperatureHighThresholdValue >= 999)
                                    tempValueMax = globalTableRow.TemperatureLowThresholdValue;

                                ConstantLine TempLowThreshold = new ConstantLine(string.Format("TempLowThreshold{0}", loggerIndex), globalTableRow.TemperatureLowThresholdValue);
                                TempLowThreshold.Color = System.Drawing.Color.Blue;
                                TempLowThreshold.Title.Visible = false;
                                TempLowThreshold.LegendText = missionSummaryTable.TemperatureLowThreshold;
                                TempLowThreshold.ShowInLegend = true;

                                ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(TempLowThreshold);
                            }

                            // Same outward 25% margin: for example, readings from 2 to 8 give a
                            // range from 1.5 to 10.
                            if (tempValueMax >= tempValueMin)
                            {
                                if (tempValueMax >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax + (tempValueMax * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = tempValueMax - (tempValueMax * .25);

                                if (tempValueMin >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin - (tempValueMin * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = tempValueMin + (tempValueMin * .25);
                            }
                            #endregion
                            // Markers, color and tension are set here; the thickness is set in the
                            // layout block below under the same ShowTemp condition.
                            SplineSeriesView view = (SplineSeriesView)xrChart1.Series[string.Format("TemperatureLine{0}", loggerIndex)].View;
                            view.LineMarkerOptions.Visible = false;
                            view.Color = GetColor(ref colorIndex);
                            view.LineTensionPercent = 20;
                        }
                        #endregion

                        #region Layout
                        // Only loggers with temperature shown update the X axis, so a logger
                        // without it leaves the previous logger's settings in place.
                        if (globalTableRow.ShowTemp)
                        {
                            if (globalTableRow.FlattenMode == false)
                            {
                                ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;

                                // Same 24-hour rule as in the first branch: ShortTime when the
                                // span fits in a day, ShortDate otherwise or when there are no
                                // rows.
                                if (log_datatable.Length > 0 && globalTableRow.FlattenMode == false)
                                {
                                    DateTime startTime = (DateTime)log_datatable[0]["LogDateTime"];
                                    DateTime endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];
                                    DateTime startTimeCalc = startTime.AddHours(24);
                                    if (startTimeCalc >= endTime)
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortTime;
                                    else
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                                }
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                            }
                            else
                            {
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Font = new System.Drawing.Font("Tahoma", 8);
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Visible = true;
                                ((XYDiagram)xrChart1.Diagram).AxisX.Title.Text = axisXBarWidth;

                            }
                            SplineSeriesView view1 = (SplineSeriesView)xrChart1.Series[string.Format("TemperatureLine{0}", loggerIndex)].View;
                            view1.LineStyle.Thickness = 1;
                        }


                        // Each logger writes the temperature unit to the primary axis title, so
                        // the last logger's unit is the one printed.
                        if (((XYDiagram)xrChart1.Diagram) != null)
                        {
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Text = string.Format("[{0}]", globalTableRow.TempUnit);
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Visible = true;
                        }
                        #endregion
                        loggerIndex++;
                    }

                    #region Humidity Series
                    else if (humidityActive == true && tempDerivedActive == false)
                    {
                        // Humidity-only layout, reached when no logger shows temperature or the
                        // derived series. Humidity moves to the primary axis, its thresholds are
                        // added there, and the axis title becomes [%].
                        Series humiditySerie = new Series(string.Format("HumidityLine{0}", loggerIndex), ViewType.Spline);
                        humiditySerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            humiditySerie.ArgumentDataMember = "LogTimeSpan";
                            humiditySerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            humiditySerie.ArgumentDataMember = "LogDateTime";
                            humiditySerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        humiditySerie.ValueDataMembers.AddRange(new string[] { "Humidity" });
                        // The series itself is kept out of the legend here, while its threshold
                        // lines still appear in it.
                        humiditySerie.ShowInLegend = false;
                        humiditySerie.Label.Visible = false;
                        if (globalTableRow.ShowHum)
                        {
                                humiditySerie.LegendText = missionSummaryTable.HumSerieLegend;

                                xrChart1.Series.Add(humiditySerie);
                                // Bounds accumulate across loggers, so the primary range grows to
                                // cover every logger with humidity shown.
                                GetMax(log_datatable, "Humidity", ref valueMax);
                                GetMin(log_datatable, "Humidity", ref valueMin);

                                #region Humidity Threshold
                                if (globalTableRow.ShowHumHighThreshold)
                                {
                                    ConstantLine HumHighThreshold = new ConstantLine(string.Format("HumHighThreshold{0}", loggerIndex), globalTableRow.HumidityHighThresholdValue);
                                    HumHighThreshold.Color = System.Drawing.Color.Tomato;
                                    HumHighThreshold.Title.Visible = false;
                                    HumHighThreshold.LegendText = missionSummaryTable.HumidityHighThreshold;
                                    HumHighThreshold.ShowInLegend = true;

                                    ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(HumHighThreshold);
                                    if (globalTableRow.HumidityHighThresholdValue > valueMax)
                                        valueMax = globalTableRow.HumidityHighThresholdValue;
                                    if (globalTableRow.HumidityHighThresholdValue < valueMin)
                                        valueMin = globalTableRow.HumidityHighThresholdValue;
                                }

                                if (globalTableRow.ShowHumLowThreshold)
                                {
                                    ConstantLine HumLowThreshold = new ConstantLine(string.Format("HumLowThreshold{0}", loggerIndex), globalTableRow.HumidityLowThresholdValue);
                                    HumLowThreshold.Color = System.Drawing.Color.LightSkyBlue;
                                    HumLowThreshold.Title.Visible = false;
                                    HumLowThreshold.LegendText = missionSummaryTable.HumidityLowThreshold;
                                    HumLowThreshold.ShowInLegend = true;

                                    ((XYDiagram)xrChart1.Diagram).AxisY.ConstantLines.Add(HumLowThreshold);
                                    if (globalTableRow.HumidityLowThresholdValue < valueMin)
                                        valueMin = globalTableRow.HumidityLowThresholdValue;
                                    // A low threshold raises the upper bound only when the
                                    // humidity high threshold value is 999 or more.
                                    if (globalTableRow.HumidityLowThresholdValue > valueMax && globalTableRow.HumidityHighThresholdValue >= 999)
                                        valueMax = globalTableRow.HumidityLowThresholdValue;
                                }

                                // Same range rule as humidity on the secondary axis: 25% of the
                                // value for a flat series and 25% of the span otherwise, applied
                                // here to the primary axis.
                                if (valueMax == valueMin)
                                {
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = valueMax + (valueMax * .25);
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = valueMin - (valueMin * .25);
                                }
                                else if (valueMax > valueMin)
                                {
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = valueMax + ((valueMax - valueMin) * .25);
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = valueMin - ((valueMax - valueMin) * .25);
                                }

                                #endregion
                                // The view is taken by name right after the series was added, so
                                // the lookup finds it.
                                LineSeriesView humSerieView = (LineSeriesView)(SplineSeriesView)xrChart1.Series[string.Format("HumidityLine{0}", loggerIndex)].View;
                                humSerieView.LineMarkerOptions.Visible = false;
                                // X axis setup runs inside the ShowHum block, so only loggers with
                                // humidity shown change the format or title.
                                if (globalTableRow.FlattenMode == false)
                                {
                                    ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;

                                    if (log_datatable.Length > 0 && globalTableRow.FlattenMode == false)
                                    {
                                        DateTime startTime = (DateTime)log_datatable[0]["LogDateTime"];
                                        DateTime endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];
                                        DateTime startTimeCalc = startTime.AddHours(24);
                                        if (startTimeCalc >= endTime)
                                            ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortTime;
                                        else
                                            ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                                    }
                                    else
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;

                                }
                                else
                                {
                                    ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Font = new System.Drawing.Font("Tahoma", 8);
                                    ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Visible = true;
                                    ((XYDiagram)xrChart1.Diagram).AxisX.Title.Text = axisXBarWidth;

                                }
                                SplineSeriesView view1 = (SplineSeriesView)xrChart1.Series[string.Format("HumidityLine{0}", loggerIndex)].View;
                                view1.LineStyle.Thickness = 1;
                                // In this branch the color is taken last, after range and axis
                                // setup, but still one palette step per shown series.
                                view1.Color = GetColor(ref colorIndex);
                                view1.LineTensionPercent = 20;

                        }
                        // The [%] title is set for every logger in this branch, including one
                        // whose humidity is hidden.
                        if ((XYDiagram)xrChart1.Diagram != null)
                        {
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Text = "[%]";
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Visible = true;
                        }
                        loggerIndex++;
                    }
                    #endregion

                    #region TT Serie (Temp Derived)
                    else if (tempDerivedActive == true)
                    {
                        // Derived-series layout, reached when some logger shows the derived series
                        // and none shows temperature. The series uses the primary axis with the
                        // temperature unit as its title, and humidity series are not drawn here
                        // even when shown.
                        Series tempDerivedSerie = new Series(string.Format("ThermalTreatLine{0}", loggerIndex), ViewType.Spline);
                        tempDerivedSerie.DataSource = log_datatable;
                        if (globalTableRow.FlattenMode == true)
                        {
                            tempDerivedSerie.ArgumentDataMember = "LogTimeSpan";
                            tempDerivedSerie.ArgumentScaleType = ScaleType.Numerical;
                        }
                        else
                        {
                            tempDerivedSerie.ArgumentDataMember = "LogDateTime";
                            tempDerivedSerie.ArgumentScaleType = ScaleType.DateTime;
                        }
                        tempDerivedSerie.ValueDataMembers.AddRange(new string[] { "ThermalTreat" });

                        tempDerivedSerie.Label.Visible = false;
                        tempDerivedSerie.ShowInLegend = true;
                        // Only loggers with ShowTTCalculation set add a series, widen the bounds
                        // and update the axes.
                        if (globalTableRow.ShowTTCalculation)
                        {
                            tempDerivedSerie.LegendText = missionSummaryTable.TTSerieLegend;

                            xrChart1.Series.Add(tempDerivedSerie);
                            GetMax(log_datatable, "ThermalTreat", ref valueMax);
                            GetMin(log_datatable, "ThermalTreat", ref valueMin);

                            // Same outward 25% rule as temperature: a max of 12 becomes 15 and a
                            // min of 3 becomes 2.25.
                            if (valueMax >= valueMin)
                            {
                                if (valueMax >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = valueMax + (valueMax * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MaxValue = valueMax - (valueMax * .25);

                                if (valueMin >= 0)
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = valueMin - (valueMin * .25);
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisY.Range.MinValue = valueMin + (valueMin * .25);
                            }

                            // One view is reached twice by name, as LineSeriesView for markers and
                            // as SplineSeriesView for color and tension; both casts refer to the
                            // view of the same spline series.
                            LineSeriesView ttSerieView = (LineSeriesView)(SplineSeriesView)xrChart1.Series[string.Format("ThermalTreatLine{0}", loggerIndex)].View;
                            ttSerieView.LineMarkerOptions.Visible = false;

                            SplineSeriesView view2 = (SplineSeriesView)xrChart1.Series[string.Format("ThermalTreatLine{0}", loggerIndex)].View;
                            view2.Color = GetColor(ref colorIndex);
                            view2.LineTensionPercent = 20;

                            // Same X axis rule as the other branches, decided by the last logger
                            // here with the derived series shown.
                            if (globalTableRow.FlattenMode == false)
                            {
                                ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;

                                if (log_datatable.Length > 0 && globalTableRow.FlattenMode == false)
                                {
                                    DateTime startTime = (DateTime)log_datatable[0]["LogDateTime"];
                                    DateTime endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];
                                    DateTime startTimeCalc = startTime.AddHours(24);
                                    if (startTimeCalc >= endTime)
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortTime;
                                    else
                                        ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                                }
                                else
                                    ((XYDiagram)xrChart1.Diagram).AxisX.DateTimeOptions.Format = DateTimeFormat.ShortDate;
                            }
                            else
                            {
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Font = new System.Drawing.Font("Tahoma", 8);
                                ((TitleBase)((XYDiagram)xrChart1.Diagram).AxisX.Title).Visible = true;
                                ((XYDiagram)xrChart1.Diagram).AxisX.Title.Text = axisXBarWidth;

                            }
                            (((LineSeriesView)xrChart1.Series[string.Format("ThermalTreatLine{0}", loggerIndex)].View).LineStyle).Thickness = 1;

                        }
                        // Uses the temperature unit because the derived values share the primary
                        // axis.
                        if ((XYDiagram)xrChart1.Diagram != null)
                        {
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Text = string.Format("[{0}]", globalTableRow.TempUnit);
                            ((XYDiagram)xrChart1.Diagram).AxisY.Title.Visible = true;
                        }
                        // Advances once per logger in this branch, so series names never collide.
                        loggerIndex++;
                    }
                    #endregion
                }
            }


        /// <summary>
        /// Picks a time unit from the spans of the loggers' logs and writes each log row's
        /// LogTimeSpan as elapsed time in that unit, so series can overlay on one numeric X axis.
        /// Only loggers with a shown series take part. The first pass only ever sets the ref flags,
        /// so the caller passes them in as false; the second pass needs the flags final. It writes
        /// into the LogTable rows of DataSource, so it must run before series are bound to
        /// LogTimeSpan.
        /// </summary>
        private void CheckLogTimeStampSize(ReportDataSet.LoggersListDataTableDataTable loggersListTable, ref bool flattenModeInDays, ref bool flattenModeInHours, ref bool flattenModeInMins)
        {
            DateTime startTime, endTime, time1, time2;
            ReportDataSet.GlobalTableRow globalTableRow = null;
            ReportDataSet.LogTableRow[] log_datatable = null;
            // Running elapsed seconds, restarted at the first row of each logger.
            int tempLogTimeStamp = 0;

            foreach (ReportDataSet.LoggersListDataTableRow loggerRow in loggersListTable.Rows)
            {
                log_datatable = (ReportDataSet.LogTableRow[])((ReportDataSet)this.DataSource).LogTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId));
                globalTableRow = (ReportDataSet.GlobalTableRow)((ReportDataSet)this.DataSource).GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId))[0];

                // Loggers with no rows or no shown series leave the flags untouched.
                if (log_datatable.Length > 0 && (globalTableRow.ShowTemp || globalTableRow.ShowHum || globalTableRow.ShowTTCalculation))
                {
                    // Check the type of distance of logtimestamp between the first and the last row
                    startTime = (DateTime)log_datatable[0]["LogDateTime"];
                    endTime = (DateTime)log_datatable[log_datatable.Length - 1]["LogDateTime"];

                    // A span up to 1 hour selects minutes, up to 24 hours selects hours, and
                    // anything longer selects days. For example, a log from 09:00 to 11:30 sets
                    // the hours flag, and flags from different loggers accumulate.
                    time1 = startTime.AddHours(1);
                    time2 = startTime.AddHours(24);

                    if (time1 >= endTime)
                        flattenModeInMins = true;
                    else if (time2 >= endTime)
                        flattenModeInHours = true;
                    else
                        flattenModeInDays = true;
                }
            }

            // Second pass writes the values. The unit is chosen with days before hours before
            // minutes, the same order the caller uses for the axis title.
            foreach (ReportDataSet.LoggersListDataTableRow loggerRow in loggersListTable.Rows)
            {
                log_datatable = (ReportDataSet.LogTableRow[])((ReportDataSet)this.DataSource).LogTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId));
                globalTableRow = (ReportDataSet.GlobalTableRow)((ReportDataSet)this.DataSource).GlobalTable.Select(string.Format("SNAsId = '{0}'", loggerRow.SNAsId))[0];

                // Loggers with nothing shown keep whatever LogTimeSpan their rows already hold.
                if (globalTableRow.ShowTemp || globalTableRow.ShowHum || globalTableRow.ShowTTCalculation)
                {
                    // An empty log skips this loop entirely.
                    for (int j = 0; j < log_datatable.Length; j++)
                    {
                        if (j == 0)
                        {
                            // The first row is the origin for every logger, which lines all
                            // loggers up at 0.
                            log_datatable[j]["LogTimeSpan"] = 0;
                            tempLogTimeStamp = 0;
                        }
                        else
                        {
                            // Accumulate the elapsed time in seconds
                            tempLogTimeStamp = tempLogTimeStamp + globalTableRow.SampleRate;

                            // Elapsed time is row position times SampleRate, not the difference of
                            // the stored timestamps. For example, SampleRate 300 in hours mode
                            // gives the row at position 3 a value of 900 / 3600 = 0.25, and
                            // decimal division keeps the fraction.
                            if (flattenModeInDays == true)
                                // Calculate how many days has passed since the starting log_datatable
                                log_datatable[j]["LogTimeSpan"] = ((decimal)(tempLogTimeStamp) / 86400);
                            else if (flattenModeInHours == true)
                                // Calculate how many hours has passed since the starting log_datatable
                                log_datatable[j]["LogTimeSpan"] = ((decimal)(tempLogTimeStamp) / 3600);
                            else // Calculate how many minutes has passed since the starting log_datatable
                                log_datatable[j]["LogTimeSpan"] = ((decimal)(tempLogTimeStamp) / 60);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises valueMax to the largest value in the column and never lowers it, so repeated
        /// calls across loggers accumulate, and an empty array leaves it unchanged. Each cell goes
        /// through ToString and double.Parse under the current culture, so a DBNull cell, which
        /// yields an empty string, throws FormatException.
        /// </summary>
        void GetMax(ReportDataSet.LogTableRow[] log_datatable, string columnToSearch, ref double valueMax)
        {
            foreach (ReportDataSet.LogTableRow row in log_datatable)
            {
                if (double.Parse(row[columnToSearch].ToString()) >= valueMax)
                    valueMax = double.Parse(row[columnToSearch].ToString());
            }
        }

        /// <summary>
        /// Counterpart of GetMax: it only lowers valueMin, keeping the smallest value seen across
        /// calls, with the same parsing and the same FormatException for a DBNull cell.
        /// </summary>
        void GetMin(ReportDataSet.LogTableRow[] log_datatable, string columnToSearch, ref double valueMin)
        {
            foreach (ReportDataSet.LogTableRow row in log_datatable)
            {
                if (double.Parse(row[columnToSearch].ToString()) <= valueMin)
                    valueMin = double.Parse(row[columnToSearch].ToString());
            }
        }

        /// <summary>
        /// Stamps the label with the local time at the moment it prints, in the current culture's
        /// general date and long time pattern.
        /// </summary>
        private void xrLabel17_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            xrLabel17.Text = System.DateTime.Now.ToString("G");
        }

        /// <summary>
        /// Returns the palette entry at lastColorIndex and advances the index by one. The list
        /// holds 36 entries, the same 18 names twice, and an index of 35 is first reset to 0, so
        /// the 36th series gets Green again. An index above 35 matches no entry and falls through
        /// to Green without advancing.
        /// </summary>
        private Color GetColor(ref int lastColorIndex)
        {
            string[] colors = new string[] { "Green", "Magenta", "Brown", "Orange", "Yellow", "DarkViolet", "Gray", "Aquamarine", "Goldenrod", "Violet", "Pink", "LightSteelBlue", "Khaki", "AntiqueWhite", "Salmon", "LightGray" ,  "Red", "Blue" ,
                "Green", "Magenta", "Brown", "Orange", "Yellow", "DarkViolet", "Gray", "Aquamarine", "Goldenrod", "Violet", "Pink", "LightSteelBlue", "Khaki", "AntiqueWhite", "Salmon", "LightGray" ,  "Red", "Blue" };
            int i = 0;

            if (lastColorIndex == colors.Length-1)
                lastColorIndex = 0;

            foreach (string color in colors)
            {
                if (i == lastColorIndex)
                {
                    lastColorIndex = lastColorIndex + 1;
                    // Color.FromName resolves each listed name to the matching known color.
                    return Color.FromName(color);
                }
                else i++;
            }
            return Color.Green;
        }

        /// <summary>
        /// Writes the page text from the public fields, for example 2/5. The handler is wired only
        /// to pageIndexXLabel in InitializeComponent, so sender is that label and the cast holds.
        /// </summary>
        private void pageIndexXLabel_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            XRLabel label = (XRLabel)sender;
            label.Text = string.Format("{0}/{1}", currentPageIndex, totalPages);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiLoggerChartXReport));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView6 = new DevExpress.XtraCharts.PointSeriesView();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.pageIndexXLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            this.chartTitleXLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrChart1 = new DevExpress.XtraReports.UI.XRChart();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.reportDataSet1 = new ReportDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pageIndexXLabel,
            this.xrLabel15,
            this.xrLabel17,
            this.xrLine4,
            this.chartTitleXLabel,
            this.xrChart1});
            this.Detail.Dpi = 254F;
            this.Detail.Height = 1800;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // pageIndexXLabel
            // 
            this.pageIndexXLabel.Angle = 270F;
            this.pageIndexXLabel.Dpi = 254F;
            resources.ApplyResources(this.pageIndexXLabel, "pageIndexXLabel");
            this.pageIndexXLabel.Name = "pageIndexXLabel";
            this.pageIndexXLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.pageIndexXLabel.StylePriority.UseFont = false;
            this.pageIndexXLabel.StylePriority.UseTextAlignment = false;
            this.pageIndexXLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.pageIndexXLabel.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.pageIndexXLabel_BeforePrint);
            // 
            // xrLabel15
            // 
            this.xrLabel15.Angle = 270F;
            this.xrLabel15.Dpi = 254F;
            resources.ApplyResources(this.xrLabel15, "xrLabel15");
            this.xrLabel15.LockedInUserDesigner = true;
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            this.xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel17
            // 
            this.xrLabel17.Angle = 270F;
            this.xrLabel17.Dpi = 254F;
            resources.ApplyResources(this.xrLabel17, "xrLabel17");
            this.xrLabel17.LockedInUserDesigner = true;
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.xrLabel17.StylePriority.UseTextAlignment = false;
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            this.xrLabel17.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabel17_BeforePrint);
            // 
            // xrLine4
            // 
            this.xrLine4.Dpi = 254F;
            resources.ApplyResources(this.xrLine4, "xrLine4");
            this.xrLine4.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            this.xrLine4.LineWidth = 3;
            this.xrLine4.LockedInUserDesigner = true;
            this.xrLine4.Name = "xrLine4";
            this.xrLine4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // chartTitleXLabel
            // 
            this.chartTitleXLabel.Angle = 270F;
            resources.ApplyResources(this.chartTitleXLabel, "chartTitleXLabel");
            this.chartTitleXLabel.Dpi = 254F;
            this.chartTitleXLabel.Name = "chartTitleXLabel";
            this.chartTitleXLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.chartTitleXLabel.StylePriority.UseBackColor = false;
            this.chartTitleXLabel.StylePriority.UseFont = false;
            // 
            // xrChart1
            // 
            this.xrChart1.AppearanceName = "Pastel Kit";
            resources.ApplyResources(this.xrChart1, "xrChart1");
            this.xrChart1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram1.AxisX.Label.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font2")));
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BackColor = System.Drawing.Color.White;
            this.xrChart1.Diagram = xyDiagram1;
            this.xrChart1.Dpi = 254F;
            this.xrChart1.Legend.AlignmentHorizontal = ((DevExpress.XtraCharts.LegendAlignmentHorizontal)(resources.GetObject("xrChart1.Legend.AlignmentHorizontal")));
            this.xrChart1.Legend.AlignmentVertical = ((DevExpress.XtraCharts.LegendAlignmentVertical)(resources.GetObject("xrChart1.Legend.AlignmentVertical")));
            this.xrChart1.Legend.Direction = DevExpress.XtraCharts.LegendDirection.BottomToTop;
            this.xrChart1.Name = "xrChart1";
            pointSeriesLabel2.LineVisible = true;
            pointSeriesLabel2.OverlappingOptionsTypeName = "PointOverlappingOptions";
            pointSeriesLabel2.Visible = false;
            series1.Label = pointSeriesLabel2;
            resources.ApplyResources(series1, "series1");
            splineSeriesView1.LineTensionPercent = 0;
            series1.View = splineSeriesView1;
            pointSeriesLabel1.LineVisible = true;
            pointSeriesLabel1.OverlappingOptionsTypeName = "PointOverlappingOptions";
            pointSeriesLabel1.Visible = false;
            series2.Label = pointSeriesLabel1;
            resources.ApplyResources(series2, "series2");
            series2.View = splineSeriesView2;
            this.xrChart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            pointSeriesLabel3.LineVisible = true;
            pointSeriesLabel3.OverlappingOptionsTypeName = "PointOverlappingOptions";
            this.xrChart1.SeriesTemplate.Label = pointSeriesLabel3;
            pointSeriesView6.PointMarkerOptions.Size = 10;
            this.xrChart1.SeriesTemplate.View = pointSeriesView6;
            // 
            // PageHeader
            // 
            this.PageHeader.Dpi = 254F;
            this.PageHeader.Height = 0;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Dpi = 254F;
            this.PageFooter.Height = 0;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // reportDataSet1
            // 
            this.reportDataSet1.DataSetName = "ReportDataSet";
            this.reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // MultiLoggerChartXReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter});
            this.DataMember = "MissionSummaryTable";
            this.DataSource = this.reportDataSet1;
            this.Dpi = 254F;
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("MultiLoggerChartXReport.ExportOptions.Csv.EncodingType")));
            this.ExportOptions.Html.CharacterSet = resources.GetString("MultiLoggerChartXReport.ExportOptions.Html.CharacterSet");
            this.ExportOptions.Html.Title = resources.GetString("MultiLoggerChartXReport.ExportOptions.Html.Title");
            this.ExportOptions.Mht.CharacterSet = resources.GetString("MultiLoggerChartXReport.ExportOptions.Mht.CharacterSet");
            this.ExportOptions.Mht.Title = resources.GetString("MultiLoggerChartXReport.ExportOptions.Mht.Title");
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("MultiLoggerChartXReport.ExportOptions.Pdf.DocumentOptions.Application");
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("MultiLoggerChartXReport.ExportOptions.Pdf.DocumentOptions.Author");
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("MultiLoggerChartXReport.ExportOptions.Pdf.DocumentOptions.Keywords");
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("MultiLoggerChartXReport.ExportOptions.Pdf.DocumentOptions.Subject");
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("MultiLoggerChartXReport.ExportOptions.Pdf.DocumentOptions.Title");
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("MultiLoggerChartXReport.ExportOptions.Text.EncodingType")));
            this.ExportOptions.Xls.SheetName = resources.GetString("MultiLoggerChartXReport.ExportOptions.Xls.SheetName");
            this.GridSize = new System.Drawing.Size(5, 5);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(150, 150, 150, 200);
            this.PageHeight = 2159;
            this.PageWidth = 2794;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.Version = "8.3";
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when one exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in every case so the report's own resources are released after the container's.
            base.Dispose(disposing);
        }
    }
}
