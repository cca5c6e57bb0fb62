/*
 * Colors the log grid's temperature and humidity cells against the mission's alarm thresholds, and
 * rebuilds the log graph together with its menu items. graphHandler looks up the device records
 * for _ThisSerial in the main form's arrays. It sets the Enabled and Checked state of the
 * temperature, humidity, maturity-curve, TTF and pasteurization menu items from each record's
 * mission parameters and the saved user settings. Then it either calls updateGraph on the graph
 * control's pane or, when there are no samples, clears the pane. In three-channel mode (_DS9108)
 * the serial holds three 16-character serials, one per channel, and channel 0 decides the shared
 * state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using ZedGraph;

using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Sets the fore color of one formatting cell from the given mission status: red at or
        /// above an enabled high alarm, blue at or below an enabled low alarm, black otherwise.
        /// Nothing is changed when mStatus is null, when the column is not "temperatureCol" or
        /// "humidityCol", or when the cell text does not parse as a double. The humidity column is
        /// only colored for the DS1922L family.
        /// </summary>
        private void logDataGridViewHandler(MissionStatus mStatus, DataGridViewCellFormattingEventArgs e)
        {
            if (mStatus != null)
            {
                if (logDataGridView.Columns[e.ColumnIndex].Name == "temperatureCol")
                {
                    double theValueDouble;
                    // The thresholds are compared in Celsius by default and converted to
                    // Fahrenheit below when the Celsius option is off, so they match the units the
                    // grid shows. For example, a high threshold of 30 becomes 1.8 * 30 + 32 = 86.
                    double temperatureHighThreshold = mStatus.temperatureHighThreshold;
                    double temperatureLowThreshold = mStatus.temperatureLowThreshold;

                    // The cell's displayed text is parsed with the current culture. When parsing
                    // fails, the cell keeps whatever color the grid would give it and the rest of
                    // this branch is skipped.
                    bool canConvertTemperature = Double.TryParse(e.Value.ToString(), out theValueDouble);

                    if (!Properties.Settings.Default.OptionsCelsius)
                    {
                        temperatureHighThreshold = 1.8 * mStatus.temperatureHighThreshold + 32;
                        temperatureLowThreshold = 1.8 * mStatus.temperatureLowThreshold + 32;
                    }

                    if (canConvertTemperature)
                    {
                        // The high test runs first, so a value equal to the high threshold is red.
                        // If the two thresholds overlap, a value that meets both limits is also
                        // red. Example in Fahrenheit: with a high of 86, a reading of 86.0 turns
                        // red even if it is also at or below the low threshold.
                        if (theValueDouble >= temperatureHighThreshold && mStatus.temperatureHighAlarmEnable)
                        {
                            try
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Red;
                            }
                            catch (FormatException)
                            {
                                // Setting FormattingApplied to false leaves the value for the grid
                                // to format on its own.
                                e.FormattingApplied = false;
                            }
                        }
                        else if (theValueDouble <= temperatureLowThreshold && mStatus.temperatureLowAlarmEnable)
                        {
                            try
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                            }
                            catch (FormatException)
                            {
                                e.FormattingApplied = false;
                            }
                        }
                        else
                        {
                            try
                            {
                                // Black is set explicitly so that in-range readings get a fixed
                                // color instead of relying on the cell style's default.
                                e.CellStyle.ForeColor = System.Drawing.Color.Black;
                            }
                            catch (FormatException)
                            {
                                e.FormattingApplied = false;
                            }
                        }
                    }
                }

                else if (mStatus.iButtonFamily == USBEclo.OWEcloAPI.FamilyCode.DS1922L && 
                        logDataGridView.Columns[e.ColumnIndex].Name == "humidityCol")
                {
                    // Humidity values are compared directly with the humidity thresholds, with no
                    // unit conversion. The order is the same as for temperature: the high alarm
                    // wins at equality.
                    double theValueDouble;
                    bool canConvertTemperature = Double.TryParse(e.Value.ToString(), out theValueDouble);
                    if (canConvertTemperature)
                    {
                        if (theValueDouble >= mStatus.humidityHighThreshold && mStatus.humidityHighAlarmEnable)
                        {
                            try
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Red;
                            }
                            catch (FormatException)
                            {
                                e.FormattingApplied = false;
                            }
                        }
                        else if (theValueDouble <= mStatus.humidityLowThreshold && mStatus.humidityLowAlarmEnable)
                        {
                            try
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                            }
                            catch (FormatException)
                            {
                                e.FormattingApplied = false;
                            }
                        }
                        else
                        {
                            try
                            {
                                e.CellStyle.ForeColor = System.Drawing.Color.Black;
                            }
                            catch (FormatException)
                            {
                                e.FormattingApplied = false;
                            }
                        }
                    }
                }
            }
        }

        private void logDataGridView_Resize(object sender, EventArgs e)
        {
            // Resizing the grid re-runs the grid size logic so the layout follows the new grid
            // size.
            UpdateGridSizeHandler();
        }

        #region Graphing functions

        private void graphHandler()
        {
            // Screen drawing path, with printToImage set to false.
            graphHandler(false);
        }

        /// <summary>
        /// Resolves the device records, updates every graph-related menu item, then draws or clears
        /// the graph. printToImage is only passed on to updateGraph.
        /// </summary>
        private void graphHandler(bool printToImage)
        {
            iButtonDS1921 DS9199 = null;
            // Holds one record per channel, indexed 0, 1, 2. The existing comments call index 0
            // the top channel.
            iButtonDS1921[] DS9108 = new iButtonDS1921[3];  //an array to hold the 3 channels
            iButtonDS1922_3 DS19223x = null;

            // In three-channel mode, _ThisSerial is split into three consecutive 16-character
            // serials, so it must be at least 48 characters long or Substring throws. When the
            // form's Tag is "File", each lookup key gets "File" appended.
            if (_DS9108)
            {
                if (this.Tag.ToString().Equals("File"))
                {
                    DS9108[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                    DS9108[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                    DS9108[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
                }
                else
                {
                    DS9108[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                    DS9108[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                    DS9108[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
                }
            }
            else
            {
                // A single serial is looked up in both arrays. Either result can be null, and the
                // code below handles each one separately.
                DS9199 = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
                DS19223x = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
            }

            // GraphPane is a reference type, so myPane is the control's own pane. Clearing its
            // curves or hiding its axes below directly changes what the control shows.
            GraphPane myPane = logGraphControl.GraphPane;   // Make a local copy of the GraphPane.

            if (!_DS9108)
            {
                if (DS9199 != null)
                {
                    // When temperature was logged, the line items take their checked state from
                    // the saved preferences. When it was not logged, all three temperature items
                    // are disabled and unchecked.
                    if (DS9199.MissionParameters.temperatureLogEnable)
                    {
                        temperatureToolStripMenuItem.Enabled = true;
                        temperatureToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempLine;
                        temperatureHighToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempHighLine;
                        temperatureLowToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempLowLine;
                    }
                    else //no temperature so don't show temperature items
                    {
                        temperatureToolStripMenuItem.Enabled = false;
                        temperatureToolStripMenuItem.Checked = false;
                        temperatureHighToolStripMenuItem.Checked = false;
                        temperatureHighToolStripMenuItem.Enabled = false;
                        temperatureLowToolStripMenuItem.Checked = false;
                        temperatureLowToolStripMenuItem.Enabled = false;
                    }
                    //enable/disable only if temp log was enabled
                    if (temperatureToolStripMenuItem.Checked)
                    {
                        if (DS9199.MissionParameters.temperatureHighAlarmEnable)
                        {
                            temperatureHighToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            temperatureHighToolStripMenuItem.Enabled = false;
                        }

                        if (DS9199.MissionParameters.temperatureLowAlarmEnable)
                        {
                            temperatureLowToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            temperatureLowToolStripMenuItem.Enabled = false;
                        }

                    }
                }

                // This block runs after the DS9199 block and writes the same temperature items. If
                // a record is found in both arrays, this one decides the final menu state.
                if (DS19223x != null)
                {
                    if (DS19223x.MissionParameters.temperatureLogEnable)
                    {
                        temperatureToolStripMenuItem.Enabled = true;
                        temperatureToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempLine;
                        temperatureHighToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempHighLine;
                        temperatureLowToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempLowLine;

                    }
                    else //no temperature so don't show temperature items
                    {
                        temperatureToolStripMenuItem.Enabled = false;
                        temperatureToolStripMenuItem.Checked = false;
                        temperatureHighToolStripMenuItem.Enabled = false;
                        temperatureHighToolStripMenuItem.Checked = false;
                        temperatureLowToolStripMenuItem.Enabled = false;
                        temperatureLowToolStripMenuItem.Checked = false;
                    }

                    if (temperatureToolStripMenuItem.Checked)
                    {
                        if (DS19223x.MissionParameters.temperatureHighAlarmEnable)
                        {
                            temperatureHighToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            temperatureHighToolStripMenuItem.Enabled = false;
                        }

                        if (DS19223x.MissionParameters.temperatureLowAlarmEnable)
                        {
                            temperatureLowToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            temperatureLowToolStripMenuItem.Enabled = false;
                        }
                    }

                    // Humidity items are only offered when the record's family matches
                    // iButtonDS1922_3.family and humidity was logged. Any other family gets all
                    // six humidity items disabled and unchecked.
                    if (DS19223x.MissionParameters.iButtonFamily == iButtonDS1922_3.family)
                    {
                        if (DS19223x.MissionParameters.humidityLogEnable)
                        {
                            humidityToolStripMenuItem.Enabled = true;
                            humidityToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowHumLine;
                            humidityHighToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowHumHighLine;
                            humidityLowToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowHumLowLine;
                        }
                        else
                        {
                            humidityToolStripMenuItem.Enabled = false;
                            humidityToolStripMenuItem.Checked = false;
                            humidityHighToolStripMenuItem.Enabled = false;
                            humidityLowToolStripMenuItem.Enabled = false;
                        }

                        // As with temperature, the humidity high and low items follow their alarm
                        // flags only while the humidity line is checked.
                        if (humidityToolStripMenuItem.Checked)
                        {
                            if (DS19223x.MissionParameters.humidityHighAlarmEnable)
                            {
                                humidityHighToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                humidityHighToolStripMenuItem.Enabled = false;
                            }

                            if (DS19223x.MissionParameters.humidityLowAlarmEnable)
                            {
                                humidityLowToolStripMenuItem.Enabled = true;
                            }
                            else
                            {
                                humidityLowToolStripMenuItem.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        humidityToolStripMenuItem.Enabled = false;
                        humidityToolStripMenuItem.Checked = false;
                        humidityHighToolStripMenuItem.Enabled = false;
                        humidityLowToolStripMenuItem.Enabled = false;
                        humidityHighToolStripMenuItem.Checked = false;
                        humidityLowToolStripMenuItem.Checked = false;
                    }
                }
                else
                {
                    // With no hygrochron record, humidity is switched off entirely. This includes
                    // the case where only a DS9199 record was found.
                    humidityToolStripMenuItem.Enabled = false;
                    humidityToolStripMenuItem.Checked = false;
                    humidityHighToolStripMenuItem.Enabled = false;
                    humidityLowToolStripMenuItem.Enabled = false;
                    humidityHighToolStripMenuItem.Checked = false;
                    humidityLowToolStripMenuItem.Checked = false;
                }
            }
            else
            {
                // The TTF is recomputed before validTTF is read. Nurse-Saul takes precedence when
                // both checkboxes are checked, and neither runs when both are clear.
                if (calculateNurseSaulCheckBox.Checked)
                {
                    calculateNurseSaulTTFValue();
                }
                else if (calculateArrheniusCheckBox.Checked)
                {
                    calculateArrheniusTTFValue();
                }
            
                // Without a valid TTF, the x axis is locked to date/time: both axis-mode items are
                // disabled and every elapsed-time unit is unchecked.
                if (!validTTF)
                {
                    showByDateTimeToolStripMenuItem.Checked = true;
                    showByDateTimeToolStripMenuItem.Enabled = false;
                    showByElapsedTimeToolStripMenuItem.Checked = false;
                    showByElapsedTimeToolStripMenuItem.Enabled = false;
                    inMinutesToolStripMenuItem.Checked = false;
                    inHoursToolStripMenuItem.Checked = false;
                    inDaysToolStripMenuItem.Checked = false;
                }
                else
                {
                    showByElapsedTimeToolStripMenuItem.Enabled = true;
                    showByDateTimeToolStripMenuItem.Enabled = true;
                }

                // Only channel 0's temperatureLogEnable decides whether the top, middle and bottom
                // temperature items are offered.
                if (DS9108[0].MissionParameters.temperatureLogEnable) // channel 0 or top
                {
                    tempTopToolStripMenuItem.Enabled = true;
                    tempTopToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempTopLine;
                    tempMiddleToolStripMenuItem.Enabled = true;
                    tempMiddleToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempMiddleLine;
                    tempBottomToolStripMenuItem.Enabled = true;
                    tempBottomToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTempBottomLine;
                }
                else //no temperature so don't show temperature items
                {
                    tempTopToolStripMenuItem.Enabled = false;
                    tempTopToolStripMenuItem.Checked = false;
                    tempMiddleToolStripMenuItem.Enabled = false;
                    tempMiddleToolStripMenuItem.Checked = false;
                    tempBottomToolStripMenuItem.Enabled = false;
                    tempBottomToolStripMenuItem.Checked = false;
                }

                // The maturity-curve group and the TTF group are never both enabled. A non-empty
                // maturity curve text with a valid estimated strength selects the maturity-curve
                // items, and those are offered only when the TTF is also valid. Otherwise the TTF
                // items are offered when the TTF is valid.
                if (_DS9108 && maturityCurveTextBox.Text != "" && validEstimatedStrength)
                {
                    if (_DS9108 && validTTF)
                    {
                        maturityCurveTopToolStripMenuItem.Enabled = true;
                        maturityCurveTopToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowMCurveTopLine;
                        maturityCurveMiddleToolStripMenuItem.Enabled = true;
                        maturityCurveMiddleToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowMCurveMiddleLine;
                        maturityCurveBottomToolStripMenuItem.Enabled = true;
                        maturityCurveBottomToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowMCurveBottomLine;
                    }
                    else
                    {
                        maturityCurveTopToolStripMenuItem.Enabled = false;
                        maturityCurveTopToolStripMenuItem.Checked = false;
                        maturityCurveMiddleToolStripMenuItem.Enabled = false;
                        maturityCurveMiddleToolStripMenuItem.Checked = false;
                        maturityCurveBottomToolStripMenuItem.Enabled = false;
                        maturityCurveBottomToolStripMenuItem.Checked = false;
                    }

                    // The TTF items are disabled whenever the maturity-curve branch is taken.
                    tTFTopToolStripMenuItem.Enabled = false;
                    tTFTopToolStripMenuItem.Checked = false;
                    tTFMiddleToolStripMenuItem.Enabled = false;
                    tTFMiddleToolStripMenuItem.Checked = false;
                    tTFBottomToolStripMenuItem.Enabled = false;
                    tTFBottomToolStripMenuItem.Checked = false;
                }
                else//disable because there is no maturity curve available
                {
                    if (_DS9108 && validTTF)
                    {
                        tTFTopToolStripMenuItem.Enabled = true;
                        tTFTopToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTTFTopLine;
                        tTFMiddleToolStripMenuItem.Enabled = true;
                        tTFMiddleToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTTFMiddleLine;
                        tTFBottomToolStripMenuItem.Enabled = true;
                        tTFBottomToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowTTFBottomLine;
                    }
                    else
                    {
                        tTFTopToolStripMenuItem.Enabled = false;
                        tTFTopToolStripMenuItem.Checked = false;
                        tTFMiddleToolStripMenuItem.Enabled = false;
                        tTFMiddleToolStripMenuItem.Checked = false;
                        tTFBottomToolStripMenuItem.Enabled = false;
                        tTFBottomToolStripMenuItem.Checked = false;
                    }

                    // The maturity-curve items are disabled whenever there is no usable maturity
                    // curve.
                    maturityCurveTopToolStripMenuItem.Enabled = false;
                    maturityCurveTopToolStripMenuItem.Checked = false;
                    maturityCurveMiddleToolStripMenuItem.Enabled = false;
                    maturityCurveMiddleToolStripMenuItem.Checked = false;
                    maturityCurveBottomToolStripMenuItem.Enabled = false;
                    maturityCurveBottomToolStripMenuItem.Checked = false;
                }
            }
            // The symbol preference applies in every mode.
            symbolToolStripMenuItem.Checked = Properties.Settings.Default.PrefShowLineSymbol;

            if (!_DS9108)
            {
                // The P value is recomputed from the reference temperature, z value and minimum
                // temperature controls, each cast from decimal to double. Because && binds tighter
                // than ||, the show item is enabled and checked when validValueforPVCalculation is
                // non-null and either the pasteurization or the sterilization checkbox is checked.
                calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
                if (validValueforPVCalculation != null && pasteurizationComputePValueCheckBox.Checked ||
                    (validValueforPVCalculation != null && sterilizationComputeSValueCheckBox.Checked))
                {
                    showPasteurizationToolStripMenuItem.Enabled = true;
                    showPasteurizationToolStripMenuItem.Checked = true;
                }
                else
                {
                    showPasteurizationToolStripMenuItem.Enabled = false;
                    showPasteurizationToolStripMenuItem.Checked = false;
                }

                // The label reads PU unless only sterilization is checked, in which case it reads
                // SU. When both boxes are checked, pasteurization wins and the label reads PU.
                if (pasteurizationComputePValueCheckBox.Checked)
                {
                    showPasteurizationToolStripMenuItem.Text = Resources.Strings.graphShowPU;
                }
                else if (sterilizationComputeSValueCheckBox.Checked)
                {
                    showPasteurizationToolStripMenuItem.Text = Resources.Strings.graphShowSU;
                }
                else
                {
                    showPasteurizationToolStripMenuItem.Text = Resources.Strings.graphShowPU;
                }
            }

            if (!_DS9108)
            {
                // The DS9199 record takes precedence over the hygrochron one. Each record type
                // stores its sample count in a differently named field.
                if (DS9199 != null)
                {
                    if (DS9199.MissionParameters.missionSamples > 0)
                    {
                        updateGraph(logGraphControl.GraphPane, printToImage);
                    }
                    else //no data to show
                    {
                        // With zero samples, the curves are cleared and the axes and chart border
                        // are hidden, so no stale graph from an earlier mission remains visible.
                        myPane.CurveList.Clear();

                        myPane.XAxis.IsVisible = false;
                        myPane.YAxis.IsVisible = false;
                        myPane.Y2Axis.IsVisible = false;
                        myPane.Chart.Border.IsVisible = false;
                    }
                }
                else if (DS19223x != null)
                {
                    if (DS19223x.MissionParameters.missionLogSamples > 0)
                    {
                        updateGraph(logGraphControl.GraphPane, printToImage);
                    }
                    else //no data to show
                    {
                        myPane.CurveList.Clear();

                        myPane.XAxis.IsVisible = false;
                        myPane.YAxis.IsVisible = false;
                        myPane.Y2Axis.IsVisible = false;
                        myPane.Chart.Border.IsVisible = false;
                    }
                }
                else
                {
                    // No record was found for the serial, so the pane is emptied the same way.
                    myPane.CurveList.Clear();

                    myPane.XAxis.IsVisible = false;
                    myPane.YAxis.IsVisible = false;
                    myPane.Y2Axis.IsVisible = false;
                    myPane.Chart.Border.IsVisible = false;
                }
            }
            else
            {
                // In three-channel mode, only channel 0's sample count decides whether all
                // channels are drawn.
                if (DS9108[0].MissionParameters.missionSamples > 0)
                {
                    updateGraph(logGraphControl.GraphPane, printToImage);
                }
                else //no data to show
                {
                    myPane.CurveList.Clear();

                    myPane.XAxis.IsVisible = false;
                    myPane.YAxis.IsVisible = false;
                    myPane.Y2Axis.IsVisible = false;
                    myPane.Chart.Border.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Public entry point that draws on the given pane for the screen, with printToImage set to
        /// false.
        /// </summary>
        public void updateGraph(GraphPane pane)
        {
            updateGraph(pane, false);
        }

        #endregion
    }
}
