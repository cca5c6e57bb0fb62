/*
 * Builds ZedGraph curves on the given pane from the logs that the main form holds for one logger
 * or for a set of three loggers. The serial number in _ThisSerial selects the logger objects.
 * Their mission settings give the sample count, the step between samples and the first sample
 * time, and every sample's timestamp is rebuilt from these. The check states of the form's menu
 * items then decide which series are built: temperature, humidity and alarm thresholds and a
 * P-value series for one logger, or per-logger temperatures with strength or maturity curves for a
 * set. Per-sample arrays held in form fields are read by sample index, and the method ends by
 * setting axis visibility and the X label format, then rescaling and repainting.
 */
using System;
using System.Windows.Forms;
using ExpressThermo2007Pro.Properties;
using USBEclo.OWEcloAPI;
using System.IO;
using ZedGraph;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Drawing.Drawing2D;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Rebuilds every curve on the pane from the downloaded mission of the logger or logger set
        /// named by _ThisSerial, keeping only samples inside the analysis date range. When
        /// printToImage is true the pane fill is transparent instead of the form's back colour.
        /// </summary>
        public void updateGraph(GraphPane pane, bool printToImage)
            {
                // Find the thermochron in the Array with serial number and return myThermochron
    			iButtonDS1921 myThermochron1921 = null;
                // One slot for each logger of a three-logger set. Later code plots slot 0, 1 and 2
                // under the top, middle and bottom legends, so slot order decides which position
                // each logger's curve represents.
                iButtonDS1921[] myThermochron9108 = new iButtonDS1921[3];
                // Stays null unless the single-logger lookup below finds a
                // temperature-and-humidity logger. Its separate temperature and humidity logs are
                // the only source for the humidity views.
                iButtonDS1922_3 myThermochron1922_3 = null;

                // _DS9108 decides whether _ThisSerial names one logger or a set of three. The same
                // flag later selects the per-logger strength or maturity views instead of the
                // single-logger views, and it also changes the final axis visibility rules.
                if (_DS9108)
                {
                    // Tag is read as text, so it must be set before this runs; calling ToString on
                    // a null Tag throws a NullReferenceException.
                    if (this.Tag.ToString().Equals("File"))
                    {
                        // For a three-logger set, _ThisSerial holds three 16-character serial
                        // numbers joined together, so its text must be at least 48 characters long
                        // or Substring throws. Files opened from disk are registered under their
                        // serial number with "File" appended, so the same suffix is needed for the
                        // lookup.
                        myThermochron9108[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                        myThermochron9108[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                        myThermochron9108[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
                    }
                    else
                    {
                        // The serial numbers are cut at the fixed offsets 0, 16 and 32. Slot order
                        // therefore follows the order in which the three serials were joined in
                        // _ThisSerial.
                        myThermochron9108[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                        myThermochron9108[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                        myThermochron9108[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
                    }
                }
                else
                {
                    // A single logger can be either type, so both arrays are searched. When both
                    // lookups succeed, the temperature-only branch below takes priority.
                    myThermochron1921 = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
                    // Both lookups use the same serial. The null checks below treat a null result
                    // as not found.
                    myThermochron1922_3 = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
                }

                // Every branch below that does not return assigns this, so each later read uses
                // the settings of the logger that was actually found.
                MissionStatus missionParameters;
                // Both logs stay null for a three-logger set. Each logger's values in a set are
                // read straight from that logger object's Log later.
                double[] logTemperature = null, logHumidity = null;


                // Get mission object and graph form log
                if (myThermochron1921 != null)
                {
                    missionParameters = myThermochron1921.MissionParameters;
                    // A temperature-only logger has a single log, read here as the temperature
                    // series. logHumidity stays null on this path.
                    logTemperature = myThermochron1921.Log;

                }
                else if (myThermochron1922_3 != null)
                {
                    missionParameters = myThermochron1922_3.MissionParameters;
                    // Temperature and humidity come from two separate arrays that share one sample
                    // index and one time base, so the same index gives both readings of one
                    // moment.
                    logTemperature = myThermochron1922_3.LogTemp;
                    logHumidity = myThermochron1922_3.LogHum;

                }
                else if (myThermochron9108[0] != null && myThermochron9108[1] != null && myThermochron9108[2] != null)
                {
                    // In a three-logger set only the first logger's mission settings are used:
                    // sample count, rate and first sample time. The other two logs are indexed up
                    // to that sample count, so each must hold at least as many samples as the
                    // first.
                    missionParameters = myThermochron9108[0].MissionParameters;
                    // do nothing still building mission parameters
                }
                else
                {
                    // This path returns before the pane is cleared, so the previous curves stay on
                    // screen.
                    MessageBox.Show(Strings.graphUpdateFailed, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The error box is modal, so the method returns only after the user closes it.
                    return;
                }

                // Clear old points
                pane.CurveList.Clear();

                // Hide graph border
                pane.Border.IsVisible = false;

                // Color transparent if print to image required
                if (printToImage == true)
                    pane.Fill = new Fill(Color.Transparent);
                else
                    pane.Fill = new Fill(this.BackColor);

                // Bounds every sample loop below. With zero samples each loop runs zero times, but
                // the selected curves are still added, each with no points.
                int maxSample = missionParameters.missionLogSamples;
                // The step between samples, in seconds for high-speed missions and in whole
                // minutes otherwise, to match the AddSeconds or AddMinutes call in each loop. For
                // example, a sampleRate of 600 without high-speed sampling gives 600 / 60 = 10, so
                // each sample lies 10 minutes after the last. The integer division drops any
                // remainder, so 90 gives 1.
                int samplingRate;

                // Size sample rate base on DS19xx type.
                if (missionParameters.highSpeedSample == true)
                    samplingRate = missionParameters.sampleRate;
                else
                    samplingRate = missionParameters.sampleRate / 60;

                // Shared loop index for all the sample loops below. Each loop starts it again at
                // 0.
                int sample;

                // value1 to value3 hold the current sample's reading for up to three series. In
                // the set views these are the top, middle and bottom logger temperatures.
                double value1;
                double value2;
                double value3;
                // Computed strength or maturity values for the current sample. They start at 0 and
                // are refreshed only while the matching validity flag is true.
                double value1Temp = 0;
                double value2Temp = 0;
                double value3Temp = 0;
                DateTime dateTime;

                // Sample times are not stored per sample. They are rebuilt as firstSampleTime plus
                // sample index times samplingRate. Each loop below that needs the times resets
                // dateTime before starting.
                dateTime = missionParameters.firstSampleTime;

                // The XDate of the current sample is built from whole date and time fields, so any
                // fraction of a second in dateTime is dropped.
                XDate x1;
                // list1 holds the single logger's temperature series, or the top logger's
                // temperatures in the set views.
                PointPairList list1 = new PointPairList();
                // list1Hum holds the humidity series of a single temperature-and-humidity logger.
                PointPairList list1Hum = new PointPairList();
                // The two list1 threshold lists are shared between views. In the single-series
                // views they hold that series' thresholds; in the combined view they hold the
                // temperature thresholds only.
                PointPairList list1HighThreshold = new PointPairList();
                PointPairList list1LowThreshold = new PointPairList();

                // list2Temp and list3Temp receive points only in the set views, where they hold
                // the middle and bottom logger temperatures.
                PointPairList list2Temp = new PointPairList();
                PointPairList list2Hum = new PointPairList();
                // In the combined temperature-and-humidity view these two lists hold the humidity
                // thresholds, which keeps them apart from the temperature thresholds in the list1
                // threshold lists.
                PointPairList list2TempHighThreshold = new PointPairList();
                PointPairList list2TempLowThreshold = new PointPairList();

                PointPairList list3Temp = new PointPairList();
                PointPairList list3Hum = new PointPairList();
                PointPairList list3TempHighThreshold = new PointPairList();
                PointPairList list3TempLowThreshold = new PointPairList();
                // listPvalue holds the P-value series. It is filled only when the pasteurization
                // view is on.
                PointPairList listPvalue = new PointPairList();

                // list4 to list6 hold the top, middle and bottom strength or maturity values of a
                // set, one point per in-range sample.
                PointPairList list4 = new PointPairList();
                PointPairList list5 = new PointPairList();
                PointPairList list6 = new PointPairList();

                PointPairList list7 = new PointPairList();
                PointPairList list8 = new PointPairList();
                PointPairList list9 = new PointPairList();

                // The result of each AddCurve call is kept so that its line, symbol, tag and axis
                // can be set after the curve has been added to the pane.
                LineItem myCurve, myCurvetempHighThreshold, myCurvetempLowThreshold, myCurveHumHighThreshold, myCurveHumLowThreshold, myCurveP, myCurve2, myCurve3, myCurve4, myCurve5, myCurve6, myCurve7;
                Color lineColour1 = Color.Green;
                Color lineColour2 = Color.Red;
                Color lineColour3 = Color.Blue;
                Color lineColour4 = Color.Aqua;
                Color lineColour5 = Color.Red;
                Color lineColour6 = Color.Blue;
                // No preference setting replaces Purple, so the P-value curve always uses it.
                Color lineColour7 = Color.Purple;

                // The scales of all three axes are switched back to automatic on every call.
                // AxisChange at the end therefore fits them to the curves this call adds.
                pane.YAxis.Scale.MagAuto = true;
                pane.YAxis.Scale.MajorStepAuto = true;
                pane.YAxis.Scale.MaxAuto = true;
                pane.YAxis.Scale.MinAuto = true;
                pane.YAxis.Scale.MinorStepAuto = true;

                // Y2 is reset as well, even in views where it ends up hidden, so a later view that
                // shows it starts from automatic scaling.
                pane.Y2Axis.Scale.MagAuto = true;
                pane.Y2Axis.Scale.MajorStepAuto = true;
                pane.Y2Axis.Scale.MaxAuto = true;
                pane.Y2Axis.Scale.MinAuto = true;
                pane.Y2Axis.Scale.MinorStepAuto = true;

                // The X axis is also automatic, so its range follows the in-range sample times or
                // elapsed values actually plotted.
                pane.XAxis.Scale.MagAuto = true;
                pane.XAxis.Scale.MajorStepAuto = true;
                pane.XAxis.Scale.MaxAuto = true;
                pane.XAxis.Scale.MinAuto = true;
                pane.XAxis.Scale.MinorStepAuto = true;

                // Legend texts come from the Strings resources. The Tag values set on each curve
                // later are fixed literals that do not depend on these texts.
                string tempLegend = Strings.graphTempLabel;
                string tempHighLegend = Strings.graphTempHighLabel;
                string tempLowLegend = Strings.graphTempLowLabel;
                string humLegend = Strings.graphRhLabel;
                string humHighLegend = Strings.graphRhHighLabel;
                string humLowLegend = Strings.graphRhLowLabel;

                // These three legends name the top, middle and bottom loggers of a set and are
                // used only in the set views.
                string tempTopLegend = Strings.graphTempTopLabel;
                string tempMiddleLegend = Strings.graphTempMiddleLabel;
                string tempBottomLegend = Strings.graphTempBottomLabel;


                // Preference colour names that Color.FromName does not recognise give an unknown
                // colour with zero ARGB, so the line draws transparent. These settings replace the
                // default colours assigned above.
                lineColour1 = Color.FromName(Properties.Settings.Default.PrefTempLineColour);
                lineColour2 = Color.FromName(Properties.Settings.Default.PrefTempHighLineColour);
                lineColour3 = Color.FromName(Properties.Settings.Default.PrefTempLowLineColour);
                lineColour4 = Color.FromName(Properties.Settings.Default.PrefHumLineColour);
                lineColour5 = Color.FromName(Properties.Settings.Default.PrefHumHighLineColour);
                lineColour6 = Color.FromName(Properties.Settings.Default.PrefHumLowLineColour);
                // Threshold values in the display unit. They are recomputed inside each sample
                // loop from the stored thresholds.
                double unitTemp, unitTempHigh, unitTempLow;


                // One temperature curve +- thresholds (if enabled and alarm enabled)
			    if (temperatureToolStripMenuItem.Checked == true && missionParameters.temperatureLogEnable == true && humidityToolStripMenuItem.Checked == false)
                {
                    // Visits every logged sample, not only those inside the analysis range, so
                    // dateTime keeps stepping even for samples that are skipped.
                    for (sample = 0; sample < maxSample; sample++)
                    {
                        x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                        // The log is indexed from 0 to missionLogSamples - 1, so it must hold at
                        // least that many values. logTemperature stays null if no logger was found
                        // above.
                        value1 = logTemperature[sample];

                        // Check if it is within range of time selected for analysis
                        if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
                        {

                            // Points are added in sample order, so the list is already sorted by
                            // time for drawing and smoothing.
                            list1.Add(x1, value1);

                            // Thresholds are stored in °C. They are copied into locals so that the
                            // Fahrenheit case can replace them without touching the mission
                            // settings.
                            unitTemp = missionParameters.temperatureHighThreshold;
                            unitTempLow = missionParameters.temperatureLowThreshold;

                            //from dorvaTec record, temperature is always recorded in deg C
                            if (!Settings.Default.OptionsCelsius)
                            {
                                // Worked example: a high threshold of 25 °C becomes 25 × 1.8 + 32
                                // = 77 °F, and a low threshold of 0 °C becomes 32 °F.
                                unitTemp = (missionParameters.temperatureHighThreshold * 1.8) + 32;
                                unitTempLow = (missionParameters.temperatureLowThreshold * 1.8) + 32;
                            }

                            // A threshold point with the same value is added at each in-range
                            // sample time, so the curve is a flat line across the shown window.
                            // For example, a mission starting at 10:00 with 10-minute steps and a
                            // range of 10:15 to 10:40 gives points at 10:20, 10:30 and 10:40. With
                            // the alarm or the menu item off, the list stays empty.
                            if (temperatureHighToolStripMenuItem.Checked == true && missionParameters.temperatureHighAlarmEnable == true)
                                list1HighThreshold.Add(x1, unitTemp);
                            if (temperatureLowToolStripMenuItem.Checked == true && missionParameters.temperatureLowAlarmEnable == true)
                                list1LowThreshold.Add(x1, unitTempLow);

                        }

                        // The step is applied after the range check, so sample n always lies n
                        // steps after firstSampleTime. With a 10-minute rate, sample 3 is 30
                        // minutes after the first sample.
                        if (missionParameters.highSpeedSample == true)
                            dateTime = dateTime.AddSeconds(samplingRate);
                        else
                            dateTime = dateTime.AddMinutes(samplingRate);

                    }

                    // AddCurve places the curve on the primary Y axis. The temperature-only view
                    // puts nothing on Y2.
                    myCurve = pane.AddCurve(tempLegend, list1, lineColour1);
                    // Tag gives the curve a fixed name that stays the same whatever the legend
                    // text is.
                    myCurve.Tag = "Temperature";
                    // The smooth-line preference applies only to data curves. The threshold curves
                    // below are always set smooth.
                    if (Settings.Default.OptionsSmoothLine)
                    {
                        myCurve.Line.IsSmooth = true;
                        // The tension setting is stored on a 0–10 scale and divided by 10 to fit
                        // ZedGraph's range, so a setting of 5 gives 0.5. The ToString/Parse round
                        // trip uses the current culture and throws if the value cannot be parsed.
                        myCurve.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                    }
                    myCurve.Line.IsAntiAlias = true;
                    
                    // Markers are shown only when the symbol menu item is checked. A symbol size
                    // of 0 leaves the points without a visible marker.
                    if (symbolToolStripMenuItem.Checked == true)
                    {
                        myCurve.Symbol.Type = SymbolType.XCross;
                        myCurve.Symbol.Size = 5f;
                    }
                    else
                        myCurve.Symbol.Size = 0f;
                    

                    //from dorvaTec record, temperature is always recorded in deg C
                    if(Settings.Default.OptionsCelsius)
                        pane.YAxis.Title.Text = "[ºC]";
                    else
                        pane.YAxis.Title.Text = "[ºF]";

                    // Tests the same two conditions that filled the threshold list. A threshold
                    // curve is therefore added only when its list could have received points,
                    // although the list is empty if no sample falls in the range.
                    if (temperatureHighToolStripMenuItem.Checked == true && missionParameters.temperatureHighAlarmEnable == true)
                    {
                        // The high threshold uses the temperature-high colour preference and the
                        // low threshold uses the temperature-low preference, separate from the
                        // line colour of the data curve.
                        myCurvetempHighThreshold = pane.AddCurve(tempHighLegend, list1HighThreshold, lineColour2);
                        myCurvetempHighThreshold.Line.IsSmooth = true;
                        myCurvetempHighThreshold.Line.IsAntiAlias = true;
                        myCurvetempHighThreshold.Tag = "Temp. high threshold";
                        // Threshold curves never show markers, even when the symbol menu item is
                        // checked.
                        myCurvetempHighThreshold.Symbol.Size = 0f;
                    }
                    if (temperatureLowToolStripMenuItem.Checked == true && missionParameters.temperatureLowAlarmEnable == true)
                    {
                        myCurvetempLowThreshold = pane.AddCurve(tempLowLegend, list1LowThreshold, lineColour3);
                        myCurvetempLowThreshold.Line.IsSmooth = true;
                        myCurvetempLowThreshold.Line.IsAntiAlias = true;
                        myCurvetempLowThreshold.Tag = "Temp. low threshold";
                        myCurvetempLowThreshold.Symbol.Size = 0f;
                    }

                }
                // One humidity curve +- thresholds (if enabled and alarm enabled)
                else if (humidityToolStripMenuItem.Checked == true && missionParameters.humidityLogEnable == true && temperatureToolStripMenuItem.Checked == false)
                {
                    // As in the temperature view, every sample is visited and dateTime is stepped,
                    // even outside the analysis range.
                    for (sample = 0; sample < maxSample; sample++)
                    {
                        x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                        // logHumidity is only set for a temperature-and-humidity logger, so this
                        // branch relies on humidityLogEnable being false for other types.
                        value1 = logHumidity[sample];

                        // Check if it is within range of time selected for analysis
                        if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
                        {

                            // Humidity values are plotted exactly as stored in the log, in
                            // percent.
                            list1Hum.Add(x1, value1);

                            // Humidity thresholds are plotted as stored, with no unit conversion,
                            // and they reuse the list1 threshold lists because no temperature
                            // thresholds are built in this view.
                            if (humidityHighToolStripMenuItem.Checked == true && missionParameters.humidityHighAlarmEnable == true)
                                list1HighThreshold.Add(x1, missionParameters.humidityHighThreshold);
                            if (humidityLowToolStripMenuItem.Checked == true && missionParameters.humidityLowAlarmEnable == true)
                                list1LowThreshold.Add(x1, missionParameters.humidityLowThreshold);

                        }

                        // Same stepping rule as the temperature view, so sample n lies n steps
                        // after the first sample.
                        if (missionParameters.highSpeedSample == true)
                            dateTime = dateTime.AddSeconds(samplingRate);
                        else
                            dateTime = dateTime.AddMinutes(samplingRate);

                    }

                    // The humidity curve uses lineColour4, the humidity line preference; its
                    // thresholds use lineColour5 and lineColour6.
                    myCurve2 = pane.AddCurve(humLegend, list1Hum, lineColour4);
                    myCurve2.Tag = "Humidity";
                    if (Settings.Default.OptionsSmoothLine)
                    {
                        myCurve2.Line.IsSmooth = true;
                        myCurve2.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                    }
                    myCurve2.Line.IsAntiAlias = true;
                    if (symbolToolStripMenuItem.Checked == true)
                    {
                        myCurve2.Symbol.Type = SymbolType.Diamond;
                        myCurve2.Symbol.Size = 5f;
                    }
                    else
                        myCurve2.Symbol.Size = 0f;                   

                    // Only the primary Y axis is used in this view, and it is titled as a
                    // percentage.
                    pane.YAxis.Title.Text = "(%)";

                    // The threshold curve is added under the same two conditions that filled its
                    // list in the loop.
                    if (humidityHighToolStripMenuItem.Checked == true && missionParameters.humidityHighAlarmEnable == true)
                    {
                        myCurveHumHighThreshold = pane.AddCurve(humHighLegend, list1HighThreshold, lineColour5);
                        myCurveHumHighThreshold.Line.IsSmooth = true;
                        myCurveHumHighThreshold.Line.IsAntiAlias = true;
                        myCurveHumHighThreshold.Tag = "Hum. high threshold";
                        myCurveHumHighThreshold.Symbol.Size = 0f;
                    }
                    if (humidityLowToolStripMenuItem.Checked == true && missionParameters.humidityLowAlarmEnable == true)
                    {
                        myCurveHumLowThreshold = pane.AddCurve(humLowLegend, list1LowThreshold, lineColour6);
                        myCurveHumLowThreshold.Line.IsSmooth = true;
                        myCurveHumLowThreshold.Line.IsAntiAlias = true;
                        myCurveHumLowThreshold.Tag = "Hum. low threshold";
                        myCurveHumLowThreshold.Symbol.Size = 0f;
                    }
                }

                // Two curves temperature and humidity +- thresholds (if enabled and alarm enabled)
                else if (humidityToolStripMenuItem.Checked == true && missionParameters.humidityLogEnable == true && temperatureToolStripMenuItem.Checked == true &&
                    missionParameters.temperatureLogEnable == true)
                {
                    // Temperature and humidity are read with one index, so both logs must hold at
                    // least maxSample values.
                    for (sample = 0; sample < maxSample; sample++)
                    {
                        x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                        value1 = logTemperature[sample];
                        // This view runs only when both logging flags and both menu items are on,
                        // so a logger without humidity does not reach this read through this
                        // branch.
                        value2 = logHumidity[sample];

                        // Check if it is within range of time selected for analysis
                        if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
                        {

                            // Both series get a point at the same time only for in-range samples,
                            // so the two curves stay aligned on X.
                            list1.Add(x1, value1);
                            list1Hum.Add(x1, value2);

                            // The stored °C thresholds are copied first; the Fahrenheit case below
                            // replaces only the copies.
                            unitTemp = missionParameters.temperatureHighThreshold;
                            unitTempLow = missionParameters.temperatureLowThreshold;

                            //from dorvaTec record, temperature is always recorded in deg C
                            if (!Settings.Default.OptionsCelsius)
                            {
                                // Same conversion as the temperature-only view: 25 °C gives 25 ×
                                // 1.8 + 32 = 77 °F.
                                unitTemp = (missionParameters.temperatureHighThreshold * 1.8) + 32;
                                unitTempLow = (missionParameters.temperatureLowThreshold * 1.8) + 32;
                            }


                            // The temperature thresholds fill the list1 threshold lists, while the
                            // humidity thresholds go to the list2Temp threshold lists, so each
                            // kind is plotted on its own axis.
                            if (temperatureHighToolStripMenuItem.Checked == true && missionParameters.temperatureHighAlarmEnable == true)
                                list1HighThreshold.Add(x1, unitTemp );
                            if (temperatureLowToolStripMenuItem.Checked == true && missionParameters.temperatureLowAlarmEnable == true)
                                list1LowThreshold.Add(x1, unitTempLow);

                            if (humidityHighToolStripMenuItem.Checked == true && missionParameters.humidityHighAlarmEnable == true)
                                list2TempHighThreshold.Add(x1, missionParameters.humidityHighThreshold);
                            if (humidityLowToolStripMenuItem.Checked == true && missionParameters.humidityLowAlarmEnable == true)
                                list2TempLowThreshold.Add(x1, missionParameters.humidityLowThreshold);
                        }




                        
                        // The step comes after the range check, as in the other loops, so the
                        // timestamps never drift from firstSampleTime plus n steps.
                        if (missionParameters.highSpeedSample == true)
                            dateTime = dateTime.AddSeconds(samplingRate);
                        else
                            dateTime = dateTime.AddMinutes(samplingRate);

                    }
                    //from dorvaTec record, temperature is always recorded in deg C
                    if (Settings.Default.OptionsCelsius)
                        pane.YAxis.Title.Text = "[ºC]";
                    else
                        pane.YAxis.Title.Text = "[ºF]";

                    // Y2 carries the humidity unit. The pasteurization block below can overwrite
                    // this title.
                    pane.Y2Axis.Title.Text = "(%)";

                    // Temperature stays on the primary Y axis; only humidity and its thresholds
                    // move to Y2.
                    myCurve = pane.AddCurve(tempLegend, list1, lineColour1);
                    myCurve.Tag = "Temperature";
                    if (Settings.Default.OptionsSmoothLine)
                    {
                        myCurve.Line.IsSmooth = true;
                        myCurve.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                    }
                    myCurve.Line.IsAntiAlias = true;
                    if (symbolToolStripMenuItem.Checked == true)
                    {
                        myCurve.Symbol.Type = SymbolType.Diamond;
                        myCurve.Symbol.Size = 5f;
                    }
                    else
                        myCurve.Symbol.Size = 0f;


                    // The humidity curve is added after the temperature curve and moved to Y2 a
                    // few lines below.
                    myCurve2 = pane.AddCurve(humLegend, list1Hum, lineColour4);
                    myCurve2.Tag = "Humidity";
                    if (Settings.Default.OptionsSmoothLine)
                    {
                        myCurve2.Line.IsSmooth = true;
                        myCurve2.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                    }
                   myCurve2.Line.IsAntiAlias = true;
                    if (symbolToolStripMenuItem.Checked == true)
                    {
                        myCurve2.Symbol.Type = SymbolType.Diamond;
                        myCurve2.Symbol.Size = 5f;
                    }
                    else
                        myCurve2.Symbol.Size = 0f;

                    // Humidity is drawn on Y2 so that its % scale does not share an axis with
                    // temperature.
                    myCurve2.IsY2Axis = true;

                    // The temperature thresholds stay on the primary Y axis with the temperature
                    // curve, so they read against the same °C or °F scale.
                    if (temperatureHighToolStripMenuItem.Checked == true && missionParameters.temperatureHighAlarmEnable == true)
                    {
                        myCurvetempHighThreshold = pane.AddCurve(tempHighLegend, list1HighThreshold, lineColour2);
                        myCurvetempHighThreshold.Line.IsSmooth = true;
                        myCurvetempHighThreshold.Line.IsAntiAlias = true;
                        myCurvetempHighThreshold.Tag = "Temp. high threshold";
                        myCurvetempHighThreshold.Symbol.Size = 0f;
                    }
                    if (temperatureLowToolStripMenuItem.Checked == true && missionParameters.temperatureLowAlarmEnable == true)
                    {
                        myCurvetempLowThreshold = pane.AddCurve(tempLowLegend, list1LowThreshold, lineColour3);
                        myCurvetempLowThreshold.Line.IsSmooth = true;
                        myCurvetempLowThreshold.Line.IsAntiAlias = true;
                        myCurvetempLowThreshold.Tag = "Temp. low threshold";
                        myCurvetempLowThreshold.Symbol.Size = 0f;
                    }

                    // The humidity thresholds go on Y2 together with the humidity curve, so they
                    // are read against the same percent scale.
                    if (humidityHighToolStripMenuItem.Checked == true && missionParameters.humidityHighAlarmEnable == true)
                    {
                        myCurveHumHighThreshold = pane.AddCurve(humHighLegend, list2TempHighThreshold, lineColour5);
                        myCurveHumHighThreshold.Line.IsSmooth = true;
                        myCurveHumHighThreshold.Line.IsAntiAlias = true;
                        myCurveHumHighThreshold.Tag = "Hum. high threshold";
                        myCurveHumHighThreshold.Symbol.Size = 0f;
                        myCurveHumHighThreshold.IsY2Axis = true;
                    }
                    // Same rule for the low humidity threshold: it is taken from
                    // list2TempLowThreshold and placed on Y2.
                    if (humidityLowToolStripMenuItem.Checked == true && missionParameters.humidityLowAlarmEnable == true)
                    {
                        myCurveHumLowThreshold = pane.AddCurve(humLowLegend, list2TempLowThreshold, lineColour6);
                        myCurveHumLowThreshold.Line.IsSmooth = true;
                        myCurveHumLowThreshold.Line.IsAntiAlias = true;
                        myCurveHumLowThreshold.Tag = "Hum. low threshold";
                        myCurveHumLowThreshold.Symbol.Size = 0f;
                        myCurveHumLowThreshold.IsY2Axis = true;
                    }

                    // Y2 is made visible and styled here, with a major grid and ticks outside the
                    // chart. The visibility check near the end decides again whether it stays
                    // visible.
                    pane.Y2Axis.IsVisible = true;
                    pane.Y2Axis.MajorGrid.IsVisible = true;
                    pane.Y2Axis.MinorTic.IsOpposite = false;
                    pane.Y2Axis.MinorTic.IsInside = false;
                    // Y2 labels and title use Tahoma at 10 points with anti-aliasing, the same
                    // settings repeated in every view that shows Y2.
                    pane.Y2Axis.Scale.FontSpec.Family = "Tahoma";
                    pane.Y2Axis.Scale.FontSpec.Size = 10f;
                    pane.Y2Axis.Scale.FontSpec.IsAntiAlias = true;
                    pane.Y2Axis.Title.FontSpec.Family = "Tahoma";
                    pane.Y2Axis.Title.FontSpec.Size = 10f;
                    pane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
                }


			    // The P-value curve is drawn only when _TTModule is set and the pasteurization
			    // menu item is both checked and enabled. It is added in addition to any curves
			    // built above.
			    if (_TTModule && showPasteurizationToolStripMenuItem.Checked == true && showPasteurizationToolStripMenuItem.Enabled == true)
			    {
                    // The P-value time series uses its own date cursor, starting again from the
                    // first sample, because the curve loops above leave dateTime at the end of the
                    // mission.
                    dateTime = missionParameters.firstSampleTime;

				    // listPvalue is filled no matter what the compute checkbox says. That checkbox
				    // only selects the legend and the Y2 title below.
				    for (sample = 0; sample < maxSample; sample++)
				    {
					    // Same XDate construction as the other loops, so each P-value point falls
					    // at the same X as the temperature point of that sample.
					    x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
					    // validValueforPVCalculation must hold at least maxSample values. The
					    // array is indexed by sample, just like the temperature log.
					    value1 = validValueforPVCalculation[sample];

					    // Check if it is within range of time selected for analysis
					    if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
					    {
						    // Only in-range samples are plotted, using the same inclusive range
						    // check as the other curves.
						    listPvalue.Add(x1, value1);

                        }

					    // Same stepping as the curve loops, so P-value sample n lies n steps after
					    // the first sample.
					    if (missionParameters.highSpeedSample == true)
					    dateTime = dateTime.AddSeconds(samplingRate);
					    else
					    dateTime = dateTime.AddMinutes(samplingRate);
				    }

                    if (pasteurizationComputePValueCheckBox.Checked == true)
                    {
                        // With the compute option checked, the series is labelled with the PU
                        // legend.
                        myCurveP = pane.AddCurve(Strings.graphPULegend, listPvalue, lineColour7);
                        // The P-value curve takes over Y2 and its title. When both temperature and
                        // humidity are shown, humidity shares Y2 with the P-value curve, and the
                        // title shows only the unit set here.
                        pane.Y2Axis.Title.Text = "(PU)";
                    }
                    else
                    {
                        // Without the compute option, the same series is labelled with the SU
                        // legend and Y2 is titled in minutes.
                        myCurveP = pane.AddCurve(Strings.graphSULegend, listPvalue, lineColour7);
                        pane.Y2Axis.Title.Text = "[min]";
                    }

				    myCurveP.Tag = "PValue";
				    // The P-value curve is always smoothed, whatever the smooth-line preference
				    // says, and no tension is set for it.
				    myCurveP.Line.IsSmooth = true;
				    myCurveP.Line.IsAntiAlias = true;

				    // Every Y2 curve shares one scale, so the P-value and humidity curves are
				    // auto-scaled together.
				    myCurveP.IsY2Axis = true;

				    // The P-value curve takes the Diamond marker when markers are on.
				    if (symbolToolStripMenuItem.Checked == true)
				    {
					    myCurveP.Symbol.Type = SymbolType.Diamond;
					    myCurveP.Symbol.Size = 5f;
				    }
				    else
					    myCurveP.Symbol.Size = 0f;

				    // Y2 is styled the same way as in the combined view, so it is ready when the
				    // P-value curve is the only Y2 curve.
				    pane.Y2Axis.IsVisible = true;
				    pane.Y2Axis.MajorGrid.IsVisible = true;
				    pane.Y2Axis.MinorTic.IsOpposite = false;
				    pane.Y2Axis.MinorTic.IsInside = false;
				    pane.Y2Axis.Scale.FontSpec.Family = "Tahoma";
				    pane.Y2Axis.Scale.FontSpec.Size = 10f;
				    pane.Y2Axis.Scale.FontSpec.IsAntiAlias = true;
				    pane.Y2Axis.Title.FontSpec.Family = "Tahoma";
				    pane.Y2Axis.Title.FontSpec.Size = 10f;
				    pane.Y2Axis.Title.FontSpec.IsAntiAlias = true;

			    }

                // Position colours and markers are fixed here and not taken from the preferences,
                // so a logger's strength or maturity curve and its temperature curve share one
                // colour.
                Color lineColourMaturityTop = Color.DodgerBlue;
                Color lineColourMaturityMiddle = Color.Orange;
                Color lineColourMaturityBottom = Color.Firebrick;

                SymbolType symbolMaturityTop = SymbolType.Diamond;
                SymbolType symbolMaturityMiddle = SymbolType.Square;
                SymbolType symbolMaturityBottom = SymbolType.XCross;

			    // Watchdog thermochrons
			    if (_DS9108 && maturityCurveTextBox.Text != "")
			    {
                    // The strength view is chosen when the maturity curve text box holds text;
                    // otherwise a set uses the TTF view further down. This start time equals
                    // missionParameters.firstSampleTime, because a set takes its mission settings
                    // from the first logger.
                    dateTime = myThermochron9108[0].MissionParameters.firstSampleTime;
                    // maxSample comes from the first logger, so this loop reads that many values
                    // from each of the three logs and from estimatedStrenght.
                    for (sample = 0; sample < maxSample; sample++)
                    {
                        // x is the horizontal position: either the elapsed time in the chosen
                        // unit, or the XDate's numeric value on a date axis.
                        double x = 0;

                        if (showByElapsedTimeToolStripMenuItem.Checked == true && validTTF == true)
                        {
                            // elapsedTimeArray holds one elapsed time per sample. It is used only
                            // when validTTF is true, so the elapsed-time axis is shown only after
                            // the maturity data has been computed.
                            TimeSpan ts = new TimeSpan(elapsedTimeArray[sample].Ticks);

                            // Example: an elapsed time of 90 minutes plots at 90 in minutes, at
                            // 1.5 in hours and at 0.0625 in days.
                            if (inMinutesToolStripMenuItem.Checked == true)
                                x = ts.TotalMinutes;
                            else if (inHoursToolStripMenuItem.Checked == true)
                                x = ts.TotalHours;
                            else
                                x = ts.TotalDays;
                        }
                        else
                        {
                            pane.XAxis.Type = AxisType.Date;
                            pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                                      Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                            // A date axis needs no title, because the labels themselves show the
                            // date and time.
                            pane.XAxis.Title.Text = "";

                            x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                            // The cast gives the XDate's numeric date value, which the Date axis
                            // turns back into a date label.
                            x = (double)x1;
                        }

                        // Refresh value to estimate strendth on each thermochron
                        if (validEstimatedStrength == true)
                        {
                            // estimatedStrenght is indexed as [top/middle/bottom][sample]. When
                            // validEstimatedStrength is false, value*Temp keep their last values
                            // but are never plotted.
                            value1Temp = estimatedStrenght[0][sample];
                            // These reads happen only while validEstimatedStrength is true, so
                            // estimatedStrenght is not touched before it holds values.
                            value2Temp = estimatedStrenght[1][sample];
                            value3Temp = estimatedStrenght[2][sample];
                        }

                        // Refresh value from each thermochron
                        value1 = myThermochron9108[0].Log[sample];
                        value2 = myThermochron9108[1].Log[sample];
                        // All three logs are read by the same index, and that index comes from the
                        // first logger's sample count.
                        value3 = myThermochron9108[2].Log[sample];


					    // Check if it is within range of time selected for analysis
					    if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
					    {
						    // Strength points are added only while validEstimatedStrength is true.
						    // Otherwise list4 to list6 stay empty, and any checked strength curve
						    // draws no points.
						    if (validEstimatedStrength == true)
						    {
							    list4.Add(x, value1Temp);
							    list5.Add(x, value2Temp);
							    list6.Add(x, value3Temp);
						    }

                            // In this view list1, list2Temp and list3Temp hold the top, middle and
                            // bottom logger temperatures, not the single-logger series.
                            list1.Add(x, value1);
                            // The temperatures are added for every in-range sample, whether or not
                            // strength values exist.
                            list2Temp.Add(x, value2);
                            list3Temp.Add(x, value3);
                        }

						// Time advances with the rate of the first logger, which must match the
						// other two for the three series to line up.
						if (missionParameters.highSpeedSample == true)
						    dateTime = dateTime.AddSeconds(samplingRate);
						else
						    dateTime = dateTime.AddMinutes(samplingRate);

                    }
                    // The axis type is set again after the loop, so it does not depend on the
                    // per-sample branch inside the loop.
                    if (showByElapsedTimeToolStripMenuItem.Checked == true && validTTF == true)
                    {
                        // With elapsed time, the X axis is linear and labelled with whole numbers
                        // ("f0"). Its title names the same unit the loop used for x.
                        pane.XAxis.Type = AxisType.Linear;
                        pane.XAxis.Scale.Format = "f0";
                        if (inMinutesToolStripMenuItem.Checked == true)
                            pane.XAxis.Title.Text = Strings.graphMinutesUnit;
                        else if (inHoursToolStripMenuItem.Checked == true)
                            pane.XAxis.Title.Text = Strings.graphHoursUnit;
                        else
                            pane.XAxis.Title.Text = Strings.graphDaysUnit;
                    }
                    else
                    {
                        // The date axis shows the current culture's short date and short time. The
                        // end of the method replaces this format again.
                        pane.XAxis.Type = AxisType.Date;
                        pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                                                      Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        pane.XAxis.Title.Text = "";
                    }

                    // Each strength curve is added only when its own menu item is checked. Top,
                    // middle and bottom are independent of each other.
                    if (maturityCurveTopToolStripMenuItem.Checked == true)
                    {
                        // Strength curves stay on the primary Y axis, titled in MPa or psi
                        // depending on the unit radio button.
                        myCurve5 = pane.AddCurve(Strings.concreteTop+" "+Strings.concreteGraphEstimatedStrenght, list4, lineColourMaturityTop);

                        // Each strength curve sets the Y-axis title again; all of them write the
                        // same unit, so the order does not matter.
                        if (mPaUnitRadioButton.Checked)
                            pane.YAxis.Title.Text = "MPa";
                        else
                            pane.YAxis.Title.Text = "psi";

                        myCurve5.Tag = "MCurveTopValue";
                        // Strength curves are always smoothed, whatever the smooth-line preference
                        // says.
                        myCurve5.Line.IsSmooth = true;
                        myCurve5.Line.IsAntiAlias = true;
                        myCurve5.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve5.Symbol.Type = symbolMaturityTop;
                            myCurve5.Symbol.Size = 5f;
                        }
                        else
                            myCurve5.Symbol.Size = 0f;
                    }

                    // The top temperature curve is added after the top strength curve, using the
                    // same colour and marker.
                    if (tempTopToolStripMenuItem.Checked == true)
                    {
                        // In this view list1 holds the top logger's temperatures.
                        myCurve3 = pane.AddCurve(tempTopLegend, list1, lineColourMaturityTop);

                        // When any strength curve is shown, temperatures move to Y2 so that they
                        // do not share the strength scale. Otherwise they stay on the primary Y
                        // axis.
                        if (maturityCurveTopToolStripMenuItem.Checked == true || maturityCurveMiddleToolStripMenuItem.Checked == true || maturityCurveBottomToolStripMenuItem.Checked == true)
                        {
                            // Every temperature curve on Y2 writes the same unit into the Y2
                            // title, so any one of them sets it correctly.
                            myCurve3.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            // With no strength curve shown, the temperatures share the primary Y
                            // axis, and this title replaces any other title set for it.
                            myCurve3.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        myCurve3.Tag = "TopTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve3.Line.IsSmooth = true;
                            // Same 0–10 to 0–1 tension scaling as the single-logger curves: a
                            // setting of 3 gives 0.3.
                            myCurve3.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve3.Line.IsAntiAlias = true;
                        // Temperatures are drawn dashed to tell them apart from the thicker solid
                        // strength curves of the same colour.
                        myCurve3.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve3.Symbol.Type = symbolMaturityTop;
                            myCurve3.Symbol.Size = 5f;
                        }
                        else
                            myCurve3.Symbol.Size = 0f;
                    }


                    // The middle strength curve follows the same rules as the top one: primary Y
                    // axis, width 2 and always smoothed.
                    if (maturityCurveMiddleToolStripMenuItem.Checked == true)
                    {
                        myCurve6 = pane.AddCurve(Strings.concreteMiddle + " " + Strings.concreteGraphEstimatedStrenght, list5,lineColourMaturityMiddle);

                        // Same unit choice as the top strength curve, so the Y title is the same
                        // whichever strength curves are checked.
                        if (mPaUnitRadioButton.Checked)
                            pane.YAxis.Title.Text = "MPa";
                        else
                            pane.YAxis.Title.Text = "psi";

                        myCurve6.Tag = "MCurveMiddleValue";
                        myCurve6.Line.IsSmooth = true;
                        myCurve6.Line.IsAntiAlias = true;
                        myCurve6.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve6.Symbol.Type = symbolMaturityMiddle;
                            myCurve6.Symbol.Size = 5f;
                        }
                        else
                            myCurve6.Symbol.Size = 0f;
                    }

                    if (tempMiddleToolStripMenuItem.Checked == true)
                    {
                        // list2Temp holds the middle logger's temperatures.
                        myCurve4 = pane.AddCurve(tempMiddleLegend, list2Temp, lineColourMaturityMiddle);

                        // Temperatures move to Y2 whenever any strength curve is checked, not only
                        // the middle one.
                        if (maturityCurveTopToolStripMenuItem.Checked == true || maturityCurveMiddleToolStripMenuItem.Checked == true || maturityCurveBottomToolStripMenuItem.Checked == true)
                        {
                            myCurve4.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            // Without strength curves the middle temperature shares the primary
                            // axis with the other temperature curves.
                            myCurve4.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        myCurve4.Tag = "MiddleTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve4.Line.IsSmooth = true;
                            myCurve4.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve4.Line.IsAntiAlias = true;
                        // The dashed style applies to all three temperature curves in the set
                        // views.
                        myCurve4.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve4.Symbol.Type = symbolMaturityMiddle;
                            myCurve4.Symbol.Size = 5f;
                        }
                        else
                            myCurve4.Symbol.Size = 0f;
                    }

                    if (maturityCurveBottomToolStripMenuItem.Checked == true)
                    {
                        // The bottom strength curve uses list6 and the bottom colour.
                        myCurve7 = pane.AddCurve(Strings.concreteBottom + " " + Strings.concreteGraphEstimatedStrenght, list6, lineColourMaturityBottom);

                        // Same MPa or psi title as the other strength curves.
                        if (mPaUnitRadioButton.Checked)
                            pane.YAxis.Title.Text = "MPa";
                        else
                            pane.YAxis.Title.Text = "psi";

                        myCurve7.Tag = "MCurveBottomValue";
                        myCurve7.Line.IsSmooth = true;
                        myCurve7.Line.IsAntiAlias = true;
                        myCurve7.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve7.Symbol.Type = symbolMaturityBottom;
                            myCurve7.Symbol.Size = 5f;
                        }
                        else
                            myCurve7.Symbol.Size = 0f;
                    }

                    if (tempBottomToolStripMenuItem.Checked == true)
                    {
                        // myCurve2 is reused here for the bottom temperature; its use for humidity
                        // in the branches above does not overlap with this one.
                        myCurve2 = pane.AddCurve(tempBottomLegend, list3Temp, lineColourMaturityBottom);

                        // Same Y2 rule as the top and middle temperatures.
                        if (maturityCurveTopToolStripMenuItem.Checked == true || maturityCurveMiddleToolStripMenuItem.Checked == true || maturityCurveBottomToolStripMenuItem.Checked == true)
                        {
                            myCurve2.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            myCurve2.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        // BottomTemperature is the same tag in both set views, like the top and
                        // middle temperature tags.
                        myCurve2.Tag = "BottomTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve2.Line.IsSmooth = true;
                            myCurve2.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve2.Line.IsAntiAlias = true;
                        myCurve2.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve2.Symbol.Type = symbolMaturityBottom;
                            myCurve2.Symbol.Size = 5f;
                        }
                        else
                            myCurve2.Symbol.Size = 0f;
                    }

                    // Y2 is shown here only when strength curves are present. The final visibility
                    // check further down can override this.
                    if (maturityCurveTopToolStripMenuItem.Checked == true || maturityCurveMiddleToolStripMenuItem.Checked == true || maturityCurveBottomToolStripMenuItem.Checked == true)
                    {
                        // Y2 is styled only when a strength curve exists, because only then do
                        // temperatures move to it.
                        pane.Y2Axis.IsVisible = true;
                        pane.Y2Axis.MajorGrid.IsVisible = true;
                        pane.Y2Axis.MinorTic.IsOpposite = false;
                        pane.Y2Axis.MinorTic.IsInside = false;
                        pane.Y2Axis.Scale.FontSpec.Family = "Tahoma";
                        pane.Y2Axis.Scale.FontSpec.Size = 10f;
                        pane.Y2Axis.Scale.FontSpec.IsAntiAlias = true;
                        pane.Y2Axis.Title.FontSpec.Family = "Tahoma";
                        pane.Y2Axis.Title.FontSpec.Size = 10f;
                        pane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
                        // FormatAuto hands the Y2 label format back to ZedGraph's automatic
                        // choice.
                        pane.Y2Axis.Scale.FormatAuto = true;
                    }
                    else
                        pane.Y2Axis.IsVisible = false;

                }

                // Watchdog thermochrons TTF
                else if (_DS9108 == true)
                {
                    // Determine text value to use.
                    string maturityLabel = "";

                    // The Nurse-Saul option selects the temperature-time factor label; otherwise
                    // the equivalent-age label is used. The data lists are the same either way.
                    if (calculateNurseSaulCheckBox.Checked == true)
                        maturityLabel = Strings.concreteTTFLabel;
                    else
                        maturityLabel = Strings.concreteEALabel;

                    // Any earlier loop leaves dateTime at the end of the mission, so it starts
                    // again at the first sample here.
                    dateTime = missionParameters.firstSampleTime;

                    // Same structure as the strength loop, but validTTF gates both the
                    // elapsed-time axis and the maturity values.
                    for (sample = 0; sample < maxSample; sample++)
                    {
                        {
                            double x = 0;

                            // When validTTF is false, x falls back to the sample date even if
                            // elapsed time is checked, which matches the date axis set after the
                            // loop.
                            if (showByElapsedTimeToolStripMenuItem.Checked == true && validTTF == true)
                            {
                                // Uses the same per-sample elapsed times as the strength view, so
                                // both views share one elapsed-time base.
                                TimeSpan ts = new TimeSpan(elapsedTimeArray[sample].Ticks);

                                // Example: 36 hours elapsed plots at 2160 in minutes, at 36 in
                                // hours and at 1.5 in days.
                                if (inMinutesToolStripMenuItem.Checked == true)
                                    x = ts.TotalMinutes;
                                else if (inHoursToolStripMenuItem.Checked == true)
                                    x = ts.TotalHours;
                                else
                                    x = ts.TotalDays;
                            }
                            else
                            {
                                // On a date axis x is the numeric XDate value of the sample time.
                                x1 = new XDate(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
                                x = (double)x1;
                            }

                            if (validTTF == true)
                            {
                                // validValueforTTFCalculation is indexed as
                                // [top/middle/bottom][sample] and is read only when validTTF is
                                // true.
                                value1Temp = validValueforTTFCalculation[0][sample];
                                // The middle and bottom values are read by the same sample index
                                // as the top value.
                                value2Temp = validValueforTTFCalculation[1][sample];
                                value3Temp = validValueforTTFCalculation[2][sample];
                            }

                            // The three loggers' temperatures are read for every sample, whether
                            // or not the maturity values exist.
                            value1 = myThermochron9108[0].Log[sample];
                            value2 = myThermochron9108[1].Log[sample];
                            value3 = myThermochron9108[2].Log[sample];

                            // Check if it is within range of time selected for analysis
                            if (dateTime >= analyseFromDateTimePicker.Value && dateTime <= analyseToDateTimePicker.Value)
                            {
                                // Maturity points for list4 to list6 are added only when validTTF
                                // is true. Otherwise the maturity curves, if checked, have no
                                // points.
                                if (validTTF == true)
                                {
                                    list4.Add(x, value1Temp);
                                    list5.Add(x, value2Temp);
                                    list6.Add(x, value3Temp);
                                }

                                // list1, list2Temp and list3Temp again hold the top, middle and
                                // bottom temperatures.
                                list1.Add(x, value1);
                                list2Temp.Add(x, value2);
                                list3Temp.Add(x, value3);
                            }

                            // The step comes from the first logger's settings, as in the strength
                            // view.
                            if (missionParameters.highSpeedSample == true)
                                dateTime = dateTime.AddSeconds(samplingRate);
                            else
                                dateTime = dateTime.AddMinutes(samplingRate);
                        }
                    }
                    // Same axis choice as the strength view, so switching views keeps the X axis
                    // consistent.
                    if (showByElapsedTimeToolStripMenuItem.Checked == true && validTTF == true)
                    {
                        // A linear axis with "f0" shows whole elapsed units, and the final format
                        // code below leaves this format in place.
                        pane.XAxis.Type = AxisType.Linear;
                        pane.XAxis.Scale.Format = "f0";
                        if (inMinutesToolStripMenuItem.Checked == true)
                            pane.XAxis.Title.Text = Strings.graphMinutesUnit;
                        else if (inHoursToolStripMenuItem.Checked == true)
                            pane.XAxis.Title.Text = Strings.graphHoursUnit;
                        else
                            pane.XAxis.Title.Text = Strings.graphDaysUnit;
                    }
                    else
                    {
                        // The date format set here is replaced by the time-only or date-only
                        // format at the end of the method.
                        pane.XAxis.Type = AxisType.Date;
                        pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " +
                        Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
                        pane.XAxis.Title.Text = "";
                    }
                    if (tTFTopToolStripMenuItem.Checked == true)
                    {
                        // maturityLabel names the curve, so the same list4 data is shown under the
                        // TTF or the equivalent-age label.
                        myCurve5 = pane.AddCurve(Strings.concreteTop + " " + maturityLabel, list4, lineColourMaturityTop);

                        // The maturity axis title uses degree-hours in the display unit, although
                        // the same curve is shown with the equivalent-age label.
                        if (Properties.Settings.Default.OptionsCelsius)
                            pane.YAxis.Title.Text = "ºC-hr";
                        else
                            pane.YAxis.Title.Text = "ºF-hr";

                        // The TTF tags differ from the strength tags, so the two views' curves
                        // carry different names.
                        myCurve5.Tag = "TTFTopValue";
                        myCurve5.Line.IsSmooth = true;
                        myCurve5.Line.IsAntiAlias = true;
                        myCurve5.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve5.Symbol.Type = symbolMaturityTop;
                            myCurve5.Symbol.Size = 5f;
                        }
                        else
                            myCurve5.Symbol.Size = 0f;
                    }

                    if (tempTopToolStripMenuItem.Checked == true)
                    {
                        // The top temperature curve uses the top colour and marker, matching the
                        // top maturity curve.
                        myCurve3 = pane.AddCurve(tempTopLegend, list1, lineColourMaturityTop);

                        // Here the temperatures move to Y2 when any TTF curve is checked,
                        // following the same rule as the strength view.
                        if (tTFTopToolStripMenuItem.Checked == true || tTFMiddleToolStripMenuItem.Checked == true || tTFBottomToolStripMenuItem.Checked == true)
                        {
                            myCurve3.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            // Without maturity curves the temperatures stay on the primary Y axis
                            // in °C or °F.
                            myCurve3.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        myCurve3.Tag = "TopTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve3.Line.IsSmooth = true;
                            myCurve3.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve3.Line.IsAntiAlias = true;
                        myCurve3.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve3.Symbol.Type = symbolMaturityTop;
                            myCurve3.Symbol.Size = 5f;
                        }
                        else
                            myCurve3.Symbol.Size = 0f;
                    }
                    if (tTFMiddleToolStripMenuItem.Checked == true)
                    {
                        // The middle maturity curve is plotted from list5 with the middle colour.
                        myCurve6 = pane.AddCurve(Strings.concreteMiddle + " " + maturityLabel, list5, lineColourMaturityMiddle);

                        // Same degree-hour unit as the top maturity curve, following the
                        // display-unit setting.
                        if (Properties.Settings.Default.OptionsCelsius)
                            pane.YAxis.Title.Text = "ºC-hr";
                        else
                            pane.YAxis.Title.Text = "ºF-hr";

                        myCurve6.Tag = "TTFMiddleValue";
                        myCurve6.Line.IsSmooth = true;
                        myCurve6.Line.IsAntiAlias = true;
                        myCurve6.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve6.Symbol.Type = symbolMaturityMiddle;
                            myCurve6.Symbol.Size = 5f;
                        }
                        else
                            myCurve6.Symbol.Size = 0f;
                    }

                    // Added after the middle maturity curve, with the same colour.
                    if (tempMiddleToolStripMenuItem.Checked == true)
                    {
                        // list2Temp holds the middle logger's temperatures here.
                        myCurve4 = pane.AddCurve(tempMiddleLegend, list2Temp, lineColourMaturityMiddle);

                        if (tTFTopToolStripMenuItem.Checked == true || tTFMiddleToolStripMenuItem.Checked == true || tTFBottomToolStripMenuItem.Checked == true)
                        {
                            myCurve4.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            // Same fallback to the primary axis as the top temperature curve.
                            myCurve4.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        myCurve4.Tag = "MiddleTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve4.Line.IsSmooth = true;
                            myCurve4.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve4.Line.IsAntiAlias = true;
                        myCurve4.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve4.Symbol.Type = symbolMaturityMiddle;
                            myCurve4.Symbol.Size = 5f;
                        }
                        else
                            myCurve4.Symbol.Size = 0f;
                    }

                    if (tTFBottomToolStripMenuItem.Checked == true)
                    {
                        // The bottom maturity curve is plotted from list6 with the bottom colour.
                        myCurve7 = pane.AddCurve(Strings.concreteBottom + " " + maturityLabel, list6, lineColourMaturityBottom);

                        if (Properties.Settings.Default.OptionsCelsius)
                            pane.YAxis.Title.Text = "ºC-hr";
                        else
                            pane.YAxis.Title.Text = "ºF-hr";

                        // The tag marks this as the bottom TTF value curve.
                        myCurve7.Tag = "TTFBottomValue";
                        myCurve7.Line.IsSmooth = true;
                        myCurve7.Line.IsAntiAlias = true;
                        myCurve7.Line.Width = 2.0f;
                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            // The bottom maturity curve uses the middle symbol, while the bottom
                            // strength and temperature curves use the bottom symbol.
                            myCurve7.Symbol.Type = symbolMaturityMiddle;
                            myCurve7.Symbol.Size = 5f;
                        }
                        else
                            myCurve7.Symbol.Size = 0f;
                    }
                    if (tempBottomToolStripMenuItem.Checked == true)
                    {
                        // list3Temp holds the bottom logger's temperatures.
                        myCurve2 = pane.AddCurve(tempBottomLegend, list3Temp,lineColourMaturityBottom);

                        if (tTFTopToolStripMenuItem.Checked == true || tTFMiddleToolStripMenuItem.Checked == true || tTFBottomToolStripMenuItem.Checked == true)
                        {
                            myCurve2.IsY2Axis = true;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.Y2Axis.Title.Text = "[ºC]";
                            else
                                pane.Y2Axis.Title.Text = "[ºF]";
                        }
                        else
                        {
                            // Same fallback to the primary axis when no maturity curve is shown.
                            myCurve2.IsY2Axis = false;
                            //from dorvaTec record, temperature is always recorded in deg C
                            if (Settings.Default.OptionsCelsius)
                                pane.YAxis.Title.Text = "[ºC]";
                            else
                                pane.YAxis.Title.Text = "[ºF]";
                        }

                        myCurve2.Tag = "BottomTemperature";
                        if (Settings.Default.OptionsSmoothLine)
                        {
                            myCurve2.Line.IsSmooth = true;
                            myCurve2.Line.SmoothTension = float.Parse(Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                        }
                        myCurve2.Line.IsAntiAlias = true;
                        myCurve2.Line.Style = DashStyle.Dash;

                        if (symbolToolStripMenuItem.Checked == true)
                        {
                            myCurve2.Symbol.Type = symbolMaturityBottom;
                            myCurve2.Symbol.Size = 5f;
                        }
                        else
                            myCurve2.Symbol.Size = 0f;
                    }

                    // Y2 is styled only when a maturity curve exists, because only then do
                    // temperatures move to it.
                    if (tTFTopToolStripMenuItem.Checked == true || tTFMiddleToolStripMenuItem.Checked == true || tTFBottomToolStripMenuItem.Checked == true)
                    {
                        pane.Y2Axis.IsVisible = true;
                        pane.Y2Axis.MajorGrid.IsVisible = true;
                        pane.Y2Axis.MinorTic.IsOpposite = false;
                        pane.Y2Axis.MinorTic.IsInside = false;
                        pane.Y2Axis.Scale.FontSpec.Family = "Tahoma";
                        pane.Y2Axis.Scale.FontSpec.Size = 10f;
                        pane.Y2Axis.Scale.FontSpec.IsAntiAlias = true;
                        pane.Y2Axis.Title.FontSpec.Family = "Tahoma";
                        pane.Y2Axis.Title.FontSpec.Size = 10f;
                        pane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
                        // FormatAuto lets ZedGraph choose the Y2 label format again after the
                        // styling above.
                        pane.Y2Axis.Scale.FormatAuto = true;
                    }
                    else
                        pane.Y2Axis.IsVisible = false;

                }
		      
			    // Check graph range
			    if (pane.CurveList.Count == 0)
			    {
				    // With no curves at all, every axis and the chart frame are hidden so that
				    // only an empty area shows. AxisChange still runs below.
				    pane.XAxis.IsVisible = false;
				    pane.YAxis.IsVisible = false;
				    pane.Y2Axis.IsVisible = false;
				    pane.Chart.Border.IsVisible = false;
			    }
			    else
			    {
				    // The X axis is shown whenever at least one curve exists, in every view.
				    pane.XAxis.IsVisible = true;

                    // This block replaces the Y2 visibility set earlier in the set views, so a
                    // strength or maturity curve with no temperature curve ends with Y2 hidden.
                    if (_DS9108)
                    {
                        // In a three-logger set Y2 stays visible only when a maturity or strength
                        // curve and a temperature curve are both shown, because the temperature
                        // curves move to Y2 only in that case.
                        if ((tTFTopToolStripMenuItem.Checked == true || tTFMiddleToolStripMenuItem.Checked == true ||
                        tTFBottomToolStripMenuItem.Checked == true || maturityCurveTopToolStripMenuItem.Checked == true ||
                        maturityCurveMiddleToolStripMenuItem.Checked == true || maturityCurveBottomToolStripMenuItem.Checked == true) &&
                        (tempTopToolStripMenuItem.Checked == true || tempMiddleToolStripMenuItem.Checked == true ||
                        tempBottomToolStripMenuItem.Checked == true))
                        {
                            pane.Y2Axis.IsVisible = true;
                        }
                        else
                        {
                            pane.Y2Axis.IsVisible = false;
                        }
                    }
                    else
                    {
                        // For a single logger, Y2 is shown for the temperature-and-humidity pair
                        // or for the P-value curve. The primary Y axis is hidden when only the
                        // P-value curve is drawn.
                        if ((temperatureToolStripMenuItem.Checked == true && humidityToolStripMenuItem.Checked == true)  ||
                            (showPasteurizationToolStripMenuItem.Checked == true && showPasteurizationToolStripMenuItem.Enabled == true))
                            pane.Y2Axis.IsVisible = true;
                        else
                            pane.Y2Axis.IsVisible = false;

                        // The primary Y axis is hidden only when neither temperature nor humidity
                        // is checked, which leaves at most the P-value curve on Y2.
                        if (temperatureToolStripMenuItem.Checked == true || humidityToolStripMenuItem.Checked == true)
                            pane.YAxis.IsVisible = true;
                        else
                            pane.YAxis.IsVisible = false;
                    }


				    // The chart frame is shown again here, because an earlier call with no curves
				    // may have hidden it.
				    pane.Chart.Border.IsVisible = true;
			    }

			    // The format chosen here overwrites the X-axis date format set by the branches
			    // above, including the combined date-and-time pattern; elapsed-time axes keep "f0". A
			    // mission ending within 24 hours of its first sample gets a time-only format; a
			    // longer one gets a date-only format.
			    DateTime test = missionParameters.firstSampleTime.AddHours(24);
			    // elapsedAxis uses the same condition as the set views' linear axis, so only those
			    // elapsed-time axes keep their "f0" format.
			    bool elapsedAxis = _DS9108 && showByElapsedTimeToolStripMenuItem.Checked == true && validTTF == true;
			    // Analysis on 24h in the same day then display time only
			    if (!elapsedAxis && test >= missionParameters.lastSampleTime)
			    {
                    // Example: a first sample at 08:00 with a last sample at 07:30 the next day is
                    // within 24 hours, so labels show the time only; a last sample at 09:00 the
                    // next day gives date-only labels. The test uses the whole mission span, not
                    // the analysis range.
                    pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
			    }
			    else if (!elapsedAxis)
			    {
				    // Display day / month / time
                    pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
			    }

			    // AxisChange recomputes the automatic scales from the new curves and must run
			    // before redrawing. Invalidate then queues the repaint of the control.
			    pane.AxisChange();
			    logGraphControl.Invalidate();
		    }


    }
}
