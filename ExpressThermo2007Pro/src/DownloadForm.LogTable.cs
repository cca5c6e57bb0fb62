/*
 * Builds the sample table shown in logDataGridView from logger missions and fills the form's
 * statistics boxes. fillThermochronDataGrid handles either one temperature logger or, when _DS9108
 * is set, three loggers read together as top, middle and bottom, each with a TTF or MCurve value
 * per sample; fillThermoHygrochronDataGrid handles a temperature and humidity logger and adds a
 * dew point from CalculateDewPoint. Both methods stamp each sample as firstSampleTime plus
 * sampleRate times its index, add only rows inside the two analyse date pickers to a new
 * DataTable, bind it to the grid, and remove grid columns that don't apply. Statistics come from
 * Utils, which is given the whole log, every sample's timestamp and the picker bounds. Grid events
 * resize the date column as rows change and pass cell formatting to logDataGridViewHandler, with
 * mission parameters looked up through _MainForm by serial.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraCharts;
using USBEclo.OWEcloAPI;

using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Fills the thermochron data grid.
        /// </summary>
        /// <param name="thermochronArray">The thermochron array.</param>
        /// <param name="Thermochron">The thermochron.</param>
        /// <param name="fromFile">If true data is loaded from files instead from the devices (True: data from files, False: data from devices').</param>
        public void fillThermochronDataGrid(iButtonDS1921[] thermochronArray, iButtonDS1921 Thermochron, bool fromFile)
        {
            // averageTemp and stdDevTemp start at 0 and are only overwritten in the single-logger
            // statistics below; in the _DS9108 path no temperature statistics are computed here.
            double averageTemp = 0;
            // This one-element array is replaced just below in both branches by one slot per
            // logged sample, so dtArray[i] lines up with Log[i].
            DateTime[] dtArray = new DateTime[1];
            double tempMaxValue;
            double tempMinValue;
            DateTime dateTimeValue;
            double stdDevTemp = 0;
            // _DS9108 picks the array size, the seeds and the first timestamp from the first of
            // three loggers; otherwise they come from Thermochron, which is dereferenced here
            // without a null check and so must be set.
            if (_DS9108)
            {
                dtArray = new DateTime[thermochronArray[0].MissionParameters.missionLogSamples];
                tempMaxValue = -20;
                tempMinValue = 65;
                dateTimeValue = thermochronArray[0].MissionParameters.firstSampleTime;
            }
            else
            {
                dtArray = new DateTime[Thermochron.MissionParameters.missionLogSamples];
                // Seeds for the ref parameters of Utils.GetMax and Utils.GetMin below, with max
                // starting low at -40 and min starting high at 140; the calls write their results
                // back into these variables.
                tempMaxValue = -40;
                tempMinValue = 140;
                dateTimeValue = Thermochron.MissionParameters.firstSampleTime;
            }

            // Filled through ref by Utils.GetMax and Utils.GetMin and shown as the time of each
            // extreme; if never written they keep DateTime's default value.
            DateTime minTempTime = new DateTime();
            DateTime maxTempTime = new DateTime();

            // Columns added by name only are string-typed, so each DateTime assigned to a row is
            // stored as its string form. The names must match the keys used with row[...] below,
            // or the assignment throws.
            DataTable LogSamples = new DataTable("Samples Table");
            if (_DS9108)
            {
                // Three-logger schema: one shared timestamp and elapsed time, then for each of
                // top, middle and bottom a temperature, a TTF value and an MCurve value; each row
                // fills only one of TTF or MCurve per position.
                LogSamples.Columns.Add("DateTime");
                LogSamples.Columns.Add("ElapsedTime");
                LogSamples.Columns.Add("Temperature");
                LogSamples.Columns.Add("TTFTop");
                LogSamples.Columns.Add("MCurveTop");
                LogSamples.Columns.Add("TemperatureMid");
                LogSamples.Columns.Add("TTFMiddle");
                LogSamples.Columns.Add("MCurveMiddle");
                LogSamples.Columns.Add("TemperatureBot");
                LogSamples.Columns.Add("TTFBottom");
                LogSamples.Columns.Add("MCurveBottom");
            }
            else
            {
                // Single-logger schema; Humidity and DewPoint are declared but stay empty in this
                // method, since only DateTime and Temperature are written.
                LogSamples.Columns.Add("DateTime");
                LogSamples.Columns.Add("Temperature");
                LogSamples.Columns.Add("Humidity");
                LogSamples.Columns.Add("DewPoint");
            }

            // The grid branch is chosen by Thermochron being non-null, not by _DS9108. The else
            // branch writes ElapsedTime, TTF and MCurve fields that exist only in the _DS9108
            // schema, so it needs _DS9108 set, and it reads thermochronArray[0] to [2].
            if (Thermochron != null)
            {
                // Narrow 412 px layout for one logger; the nine three-logger columns are removed
                // from the grid if present. Each removal is guarded with Contains, so calling
                // again with nothing left to remove does nothing.
                logDataGridView.Width = 412;
                if (logDataGridView.Columns.Contains("temperatureMCol"))
                    logDataGridView.Columns.Remove("temperatureMCol");
                if (logDataGridView.Columns.Contains("temperatureBCol"))
                    logDataGridView.Columns.Remove("temperatureBCol");

                if (logDataGridView.Columns.Contains("tTFTopCol"))
                    logDataGridView.Columns.Remove("tTFTopCol");
                if (logDataGridView.Columns.Contains("MCurveTopCol"))
                    logDataGridView.Columns.Remove("MCurveTopCol");
                if (logDataGridView.Columns.Contains("tTFMidCol"))
                    logDataGridView.Columns.Remove("tTFMidCol");
                if (logDataGridView.Columns.Contains("mCurveMidCol"))
                    logDataGridView.Columns.Remove("mCurveMidCol");
                if (logDataGridView.Columns.Contains("tTFBotCol"))
                    logDataGridView.Columns.Remove("tTFBotCol");
                if (logDataGridView.Columns.Contains("mCurveBotCol"))
                    logDataGridView.Columns.Remove("mCurveBotCol");
                if (logDataGridView.Columns.Contains("ElapsedTime"))
                    logDataGridView.Columns.Remove("ElapsedTime");

                // One row per logged sample. Row i gets Log[i] and a timestamp sampleRate*i
                // seconds after firstSampleTime; for example, with sampleRate 600, sample 3 is
                // stamped 1800 s, or 30 minutes, after the first.
                for (int i = 0; i < Thermochron.MissionParameters.missionLogSamples; i++)
                {
                    DataRow row = LogSamples.NewRow();
                    double value = Thermochron.Log[i];
                    dateTimeValue = Thermochron.MissionParameters.firstSampleTime.AddSeconds(Thermochron.MissionParameters.sampleRate * i);
                    row["DateTime"] = dateTimeValue;
                    // dtArray receives every sample's time, including samples filtered out below,
                    // so the Utils statistics get the whole log together with the range bounds.
                    dtArray[i] = dateTimeValue;
                    // Positive values get a "+" from the literal in the format string, while zero
                    // and negatives don't: 5.3 gives "+05.3", -3.2 gives "-03.2" and 0 gives
                    // "00.0".
                    if (value > 0)
                    {
                        // The DS9107 and DS9107L families are shown with three decimals, and every
                        // other family with one.
                        if (Thermochron.MissionParameters.iButtonFamily == OWEcloAPI.FAMILY_DS9107 ||
                            Thermochron.MissionParameters.iButtonFamily == OWEcloAPI.FAMILY_DS9107L)
                        {
                            row["Temperature"] = value.ToString("+00.000");
                        }
                        else
                        {
                            row["Temperature"] = value.ToString("+00.0");
                        }
                    }
                    else
                    {
                        if (Thermochron.MissionParameters.iButtonFamily == OWEcloAPI.FAMILY_DS9107 ||
                            Thermochron.MissionParameters.iButtonFamily == OWEcloAPI.FAMILY_DS9107L)
                        {
                            row["Temperature"] = value.ToString("00.000");
                        }
                        else
                        {
                            row["Temperature"] = value.ToString("00.0");
                        }
                    }                    

                    // Inclusive check against the two analyse pickers; rows outside the range are
                    // built but never added, so the grid shows only the chosen window.
                    if (dateTimeValue >= analyseFromDateTimePicker.Value && dateTimeValue <= analyseToDateTimePicker.Value)
                        LogSamples.Rows.Add(row);
                }
            }
            else
            {
                // Three-logger path: the humidity and dew point grid columns are dropped, and
                // which result columns are visible depends on maturityCurveTextBox.
                if (logDataGridView.Columns.Contains("humidityCol"))
                    logDataGridView.Columns.Remove("humidityCol");
                if (logDataGridView.Columns.Contains("dewPointCol"))
                    logDataGridView.Columns.Remove("dewPointCol");

                // An empty maturity curve box shows the TTF columns in a 741 px grid, and any text
                // shows the MCurve columns at 831 px instead. The same test decides below which
                // field each row fills, so the visible column is the one with data. These lookups
                // use the indexer without Contains, so all six columns must be in the grid.
                if (maturityCurveTextBox.Text == "")
                {
                    logDataGridView.Width = 741;
                    if (logDataGridView.Columns["MCurveTopCol"].Visible) logDataGridView.Columns["MCurveTopCol"].Visible = false;
                    if (!logDataGridView.Columns["tTFTopCol"].Visible) logDataGridView.Columns["tTFTopCol"].Visible = true;
                    if (logDataGridView.Columns["mCurveMidCol"].Visible) logDataGridView.Columns["mCurveMidCol"].Visible = false;
                    if (!logDataGridView.Columns["tTFMidCol"].Visible) logDataGridView.Columns["tTFMidCol"].Visible = true;
                    if (logDataGridView.Columns["mCurveBotCol"].Visible) logDataGridView.Columns["mCurveBotCol"].Visible = false;
                    if (!logDataGridView.Columns["tTFBotCol"].Visible) logDataGridView.Columns["tTFBotCol"].Visible = true;
                }
                else
                {
                    logDataGridView.Width = 831;
                    if (logDataGridView.Columns["tTFTopCol"].Visible) logDataGridView.Columns["tTFTopCol"].Visible = false;
                    if (!logDataGridView.Columns["MCurveTopCol"].Visible) logDataGridView.Columns["MCurveTopCol"].Visible = true;
                    if (logDataGridView.Columns["tTFMidCol"].Visible) logDataGridView.Columns["tTFMidCol"].Visible = false;
                    if (!logDataGridView.Columns["mCurveMidCol"].Visible) logDataGridView.Columns["mCurveMidCol"].Visible = true;
                    if (logDataGridView.Columns["tTFBotCol"].Visible) logDataGridView.Columns["tTFBotCol"].Visible = false;
                    if (!logDataGridView.Columns["mCurveBotCol"].Visible) logDataGridView.Columns["mCurveBotCol"].Visible = true;
                }
                // The date header is set from resources before binding and again at the end of the
                // method.
                logDataGridView.Columns[0].HeaderText = Strings.tableDateTimeColHeader;
                // The loop bound comes from the top logger. Loggers 1 and 2, and the TTF and
                // strength arrays when they are used, must each have at least that many entries.
                for (int i = 0; i < thermochronArray[0].MissionParameters.missionLogSamples; i++)
                {
                    DataRow row = LogSamples.NewRow();

                    double valueTop = thermochronArray[0].Log[i];
                    // TTF and strength values stay 0 unless validTTF or validEstimatedStrength is
                    // set; when a flag is off its column shows "0.000" for every row.
                    double valueTopTTF = 0;
                    double valueTopMCurve = 0;
                    double valueMiddle = thermochronArray[1].Log[i];
                    double valueMiddleTTF = 0;
                    double valueMiddleMCurve = 0;
                    double valueBot = thermochronArray[2].Log[i];
                    double valueBotTTF = 0;
                    double valueBotMCurve = 0;
                    if (validTTF)
                    {
                        // validValueforTTFCalculation is indexed by position (0 top, 1 middle, 2
                        // bottom) and then by sample.
                        valueTopTTF = validValueforTTFCalculation[0][i];
                        valueMiddleTTF = validValueforTTFCalculation[1][i];
                        valueBotTTF = validValueforTTFCalculation[2][i];
                    }

                    if (validEstimatedStrength)
                    {
                        // estimatedStrenght uses the same position-then-sample indexing as the TTF
                        // values.
                        valueTopMCurve = estimatedStrenght[0][i];
                        valueMiddleMCurve = estimatedStrenght[1][i];
                        valueBotMCurve = estimatedStrenght[2][i];
                    }

                    // All three loggers share the top logger's first sample time and sample rate
                    // for the timestamp.
                    dateTimeValue = thermochronArray[0].MissionParameters.firstSampleTime.AddSeconds(thermochronArray[0].MissionParameters.sampleRate * i);
                    row["DateTime"] = dateTimeValue;
                    dtArray[i] = dateTimeValue;

                    // The last three characters of each elapsed time's string form are dropped, so
                    // "12:34:56" becomes "12:34"; the string must be at least three characters
                    // long. Without elapsedTimeArray every row shows "0:00".
                    if (elapsedTimeArray != null) row["ElapsedTime"] = elapsedTimeArray[i].ToString().Substring(0, elapsedTimeArray[i].ToString().Length - 3);
                    else row["ElapsedTime"] = "0:00";
                    // Same sign rule as the single-logger path, with one decimal for each of the
                    // three temperatures.
                    if (valueTop > 0)
                    {
                        row["Temperature"] = valueTop.ToString("+00.0");
                    }
                    else
                    {
                        row["Temperature"] = valueTop.ToString("00.0");
                    }

                    // Only the field for the current mode is filled; the other one stays DBNull in
                    // the table.
                    if (maturityCurveTextBox.Text != "") row["MCurveTop"] = valueTopMCurve.ToString("0.000");
                    else row["TTFTop"] = valueTopTTF.ToString("0.000");

                    if (valueMiddle > 0)
                    {
                        row["TemperatureMid"] = valueMiddle.ToString("+00.0");
                    }
                    else
                    {
                        row["TemperatureMid"] = valueMiddle.ToString("00.0");
                    }

                    if (maturityCurveTextBox.Text != "") row["MCurveMiddle"] = valueMiddleMCurve.ToString("0.000");
                    else row["TTFMiddle"] = valueMiddleTTF.ToString("0.000");


                    if (valueBot > 0)
                    {
                        row["TemperatureBot"] = valueBot.ToString("+00.0");
                    }
                    else
                    {
                        row["TemperatureBot"] = valueBot.ToString("00.0");
                    }

                    if (maturityCurveTextBox.Text != "") row["MCurveBottom"] = valueBotMCurve.ToString("0.000");
                    else row["TTFBottom"] = valueBotTTF.ToString("0.000");

                    // Same inclusive range filter as the single-logger loop.
                    if (dateTimeValue >= analyseFromDateTimePicker.Value && dateTimeValue <= analyseToDateTimePicker.Value)
                        LogSamples.Rows.Add(row);
                }
            }
            // With AutoGenerateColumns off, the grid keeps its own columns and doesn't add any
            // from LogSamples. The new table replaces any earlier DataSource on each call.
            logDataGridView.AutoGenerateColumns = false;
            logDataGridView.DataSource = LogSamples;
            logDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            // Single-logger headers are rebuilt from resource strings; tableTempColHeader takes
            // the unit as its {0} argument.
            if (!_DS9108)
            {
                if (Settings.Default.OptionsCelsius)
                {
                    logDataGridView.Columns["temperatureCol"].HeaderText = string.Format(Strings.tableTempColHeader, "ºC");
                    logDataGridView.Columns["dewPointCol"].HeaderText = Strings.tableDPointTextHeader + "[ºC]";
                }
                else
                {
                    logDataGridView.Columns["temperatureCol"].HeaderText = string.Format(Strings.tableTempColHeader, "ºF");
                    logDataGridView.Columns["dewPointCol"].HeaderText = Strings.tableDPointTextHeader + "[ºF]";
                }
            }
            else
            {
                // Three-logger headers are edited in place by swapping the unit text, so they
                // follow the Celsius setting on every call, and Replace has no effect when the
                // unit already matches. The middle and bottom TTF headers change only while
                // visible, so a hidden one keeps its old unit until it is shown and this method
                // runs again.
                if (Settings.Default.OptionsCelsius)
                {
                    if (logDataGridView.Columns.Contains("tTFTopCol"))
                        logDataGridView.Columns["tTFTopCol"].HeaderText = logDataGridView.Columns["tTFTopCol"].HeaderText.Replace("ºF", "ºC");
                    if (logDataGridView.Columns["tTFMidCol"].Visible)
                        logDataGridView.Columns["tTFMidCol"].HeaderText = logDataGridView.Columns["tTFMidCol"].HeaderText.Replace("ºF", "ºC");
                    if (logDataGridView.Columns["tTFBotCol"].Visible)
                        logDataGridView.Columns["tTFBotCol"].HeaderText = logDataGridView.Columns["tTFBotCol"].HeaderText.Replace("ºF", "ºC");
                    // These three temperature headers are accessed without Contains, so they must
                    // be in the grid in the three-logger path.
                    logDataGridView.Columns["temperatureCol"].HeaderText = logDataGridView.Columns["temperatureCol"].HeaderText.Replace("ºF", "ºC");
                    logDataGridView.Columns["temperatureMCol"].HeaderText = logDataGridView.Columns["temperatureMCol"].HeaderText.Replace("ºF", "ºC");
                    logDataGridView.Columns["temperatureBCol"].HeaderText = logDataGridView.Columns["temperatureBCol"].HeaderText.Replace("ºF", "ºC");
                }
                else
                {
                    if (logDataGridView.Columns.Contains("tTFTopCol"))
                        logDataGridView.Columns["tTFTopCol"].HeaderText = logDataGridView.Columns["tTFTopCol"].HeaderText.Replace("ºC", "ºF");
                    if (logDataGridView.Columns["tTFMidCol"].Visible)
                        logDataGridView.Columns["tTFMidCol"].HeaderText = logDataGridView.Columns["tTFMidCol"].HeaderText.Replace("ºC", "ºF");
                    if (logDataGridView.Columns["tTFBotCol"].Visible)
                        logDataGridView.Columns["tTFBotCol"].HeaderText = logDataGridView.Columns["tTFBotCol"].HeaderText.Replace("ºC", "ºF");
                    logDataGridView.Columns["temperatureCol"].HeaderText = logDataGridView.Columns["temperatureCol"].HeaderText.Replace("ºC", "ºF");
                    logDataGridView.Columns["temperatureMCol"].HeaderText = logDataGridView.Columns["temperatureMCol"].HeaderText.Replace("ºC", "ºF");
                    logDataGridView.Columns["temperatureBCol"].HeaderText = logDataGridView.Columns["temperatureBCol"].HeaderText.Replace("ºC", "ºF");
                }

                // mPaUnitRadioButton swaps psi and MPa in the three MCurve headers in the same
                // way, with each header guarded by Contains.
                if (mPaUnitRadioButton.Checked)
                {
                    if (logDataGridView.Columns.Contains("MCurveTopCol"))
                        logDataGridView.Columns["MCurveTopCol"].HeaderText = logDataGridView.Columns["MCurveTopCol"].HeaderText.Replace("psi", "MPa");
                    if (logDataGridView.Columns.Contains("mCurveMidCol"))
                        logDataGridView.Columns["mCurveMidCol"].HeaderText = logDataGridView.Columns["mCurveMidCol"].HeaderText.Replace("psi", "MPa");
                    if (logDataGridView.Columns.Contains("mCurveBotCol"))
                        logDataGridView.Columns["mCurveBotCol"].HeaderText = logDataGridView.Columns["mCurveBotCol"].HeaderText.Replace("psi", "MPa");
                }
                else
                {
                    if (logDataGridView.Columns.Contains("MCurveTopCol"))
                        logDataGridView.Columns["MCurveTopCol"].HeaderText = logDataGridView.Columns["MCurveTopCol"].HeaderText.Replace("MPa", "psi");
                    if (logDataGridView.Columns.Contains("mCurveMidCol"))
                        logDataGridView.Columns["mCurveMidCol"].HeaderText = logDataGridView.Columns["mCurveMidCol"].HeaderText.Replace("MPa", "psi");
                    if (logDataGridView.Columns.Contains("mCurveBotCol"))
                        logDataGridView.Columns["mCurveBotCol"].HeaderText = logDataGridView.Columns["mCurveBotCol"].HeaderText.Replace("MPa", "psi");
                }
            }

            // The dataGirdView field is pointed at the same grid object that was just bound.
            dataGirdView = logDataGridView;
            #region statistics
            // The label shows the device's full sample count, including samples outside the
            // analyse range.
            if (_DS9108)
                SamplesTakenLabel.Text = Strings.loggedSamples + thermochronArray[0].MissionParameters.missionLogSamples;
            else
                SamplesTakenLabel.Text = Strings.loggedSamples + Thermochron.MissionParameters.missionLogSamples;

            // Temperature statistics are computed only for one logger. Each Utils call gets the
            // whole Log, the full dtArray and the picker bounds.
            if (!_DS9108)
            {
                // The average is also an input to GetStdDev below, so it must be computed first.
                averageTemp = Utils.GetAverage(Thermochron.Log, Thermochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (averageTemp > 0)
                {
                    statsTempAveTextBox.Text = averageTemp.ToString("+00.0");
                }
                else
                {
                    statsTempAveTextBox.Text = averageTemp.ToString("00.0");
                }

                // tempMaxValue and maxTempTime go in by ref with the seeds set above and come back
                // as the values shown in the boxes.
                Utils.GetMax(ref tempMaxValue, ref maxTempTime, Thermochron.Log, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (tempMaxValue > 0)
                {
                    statsTempMaxTextBox.Text = tempMaxValue.ToString("+00.0");
                }
                else
                {
                    statsTempMaxTextBox.Text = tempMaxValue.ToString("00.0");
                }
                statsTempMaxTimeTextBox.Text = maxTempTime.ToString();

                Utils.GetMin(ref tempMinValue, ref minTempTime, Thermochron.Log, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                // The minimum uses the same sign rule as the average and the maximum.
                if (tempMinValue > 0)
                {
                    statsTempMinTextBox.Text = tempMinValue.ToString("+00.0");
                }
                else
                {
                    statsTempMinTextBox.Text = tempMinValue.ToString("00.0");
                }
                statsTempMinTimeTextBox.Text = minTempTime.ToString();

                Utils.GetStdDev(Thermochron.Log, averageTemp, ref stdDevTemp, Thermochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                // The standard deviation is formatted without the "+" rule.
                statsTempStdDevTextBox.Text = stdDevTemp.ToString("00.0");
            }
            // The unit labels are set for every logger type, including the _DS9108 case where no
            // statistics were computed above.
            if (Settings.Default.OptionsCelsius)
            {
                statsTempMaxUnitLabel.Text = "ºC @";
                statsTempMinUnitLabel.Text = "ºC @";
                statsTempAveUnitLabel.Text = "ºC";
                statsTempStdDevUnitLabel.Text = "ºC";
            }
            else
            {
                statsTempMaxUnitLabel.Text = "ºF @";
                statsTempMinUnitLabel.Text = "ºF @";
                statsTempAveUnitLabel.Text = "ºF";
                statsTempStdDevUnitLabel.Text = "ºF";
            }
            // The date column header is set once more after binding and header edits, so column 0
            // ends with the resource text.
            logDataGridView.Columns[0].HeaderText = Strings.tableDateTimeColHeader;

            #endregion
        }

        /// <summary>
        /// Fills the thermo hygrochron data grid.
        /// </summary>
        /// <param name="ThermoHygrochron">The thermo hygrochron.</param>
        /// <param name="fromFile">If true data is loaded from files instead from the devices (True: data from files, False: data from devices').</param>
        public void fillThermoHygrochronDataGrid(iButtonDS1922_3 ThermoHygrochron, bool fromFile)
        {
            // The two averages feed their matching GetStdDev calls. stdDevRH receives the
            // temperature deviation first and then the humidity deviation, and each is written to
            // its box right after it is computed.
            double averageTemp = 0;
            double averageRH = 0;
            // One timestamp slot per logged sample, index-aligned with LogTemp and LogHum.
            DateTime[] dtArray = new DateTime[ThermoHygrochron.MissionParameters.missionLogSamples];
            // Seeds for the ref parameters of Utils.GetMax and Utils.GetMin: temperature max
            // starts at -40 and min at 85, humidity max at 0 and min at 100.
            double tempMaxValue = -40;
            DateTime tempMaxTimeValue = new DateTime();
            double tempMinValue = 85;
            DateTime tempMinTimeValue = new DateTime();
            double humMaxValue = 0;
            DateTime humMaxTimeValue = new DateTime();
            double humMinValue = 100;
            DateTime humMinTimeValue = new DateTime();
            DateTime dateTimeValue =
                ThermoHygrochron.MissionParameters.firstSampleTime;
            double stdDevRH = 0;
            // These are the same four string-typed columns as the single-logger schema, and this
            // method writes all of them.
            DataTable LogSamples = new DataTable("Samples Table");


            LogSamples.Columns.Add("DateTime");
            LogSamples.Columns.Add("Temperature");
            LogSamples.Columns.Add("Humidity");
            LogSamples.Columns.Add("DewPoint");

            // More than four grid columns is taken to mean the three-logger columns are present.
            // All nine are then removed by name without Contains guards, and the width shrinks by
            // 694 px.
            if (logDataGridView.Columns.Count > 4)
            {
                logDataGridView.Columns.Remove("temperatureMCol");
                logDataGridView.Columns.Remove("temperatureBCol");
                logDataGridView.Columns.Remove("tTFTopCol");
                logDataGridView.Columns.Remove("MCurveTopCol");
                logDataGridView.Columns.Remove("tTFMidCol");
                logDataGridView.Columns.Remove("mCurveMidCol");
                logDataGridView.Columns.Remove("tTFBotCol");
                logDataGridView.Columns.Remove("mCurveBotCol");
                logDataGridView.Columns.Remove("ElapsedTime");
                logDataGridView.Width -= 694;
            }
            // Headers are set by position, so columns 0 to 3 must be date, temperature, humidity
            // and dew point after the removal.
            logDataGridView.Columns[0].HeaderText = Strings.tableDateTimeColHeader;
            logDataGridView.Columns[2].HeaderText = Strings.tableHumColHeader;
            // Same timestamp rule as the thermochron path: firstSampleTime plus sampleRate*i
            // seconds.
            for (int i = 0; i < ThermoHygrochron.MissionParameters.missionLogSamples; i++)
            {
                DataRow row = LogSamples.NewRow();
                double valueTemp = ThermoHygrochron.LogTemp[i];

                dateTimeValue = ThermoHygrochron.MissionParameters.firstSampleTime.AddSeconds(ThermoHygrochron.MissionParameters.sampleRate * i);
                row["DateTime"] = dateTimeValue;
                dtArray[i] = dateTimeValue;

                // Temperature is written only when temperature logging is on, and otherwise the
                // cell stays empty. High-resolution logs get four decimals and others two, with
                // "+" on positive values.
                if (ThermoHygrochron.MissionParameters.temperatureLogEnable)
                {
                    if (ThermoHygrochron.LogTemp[i] > 0)
                    {
                        if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                            row["Temperature"] = valueTemp.ToString("+00.0000");
                        else
                            row["Temperature"] = valueTemp.ToString("+00.00");
                    }
                    else
                    {
                        if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                            row["Temperature"] = valueTemp.ToString("00.0000");
                        else
                            row["Temperature"] = valueTemp.ToString("00.00");
                    }
                }
                // Humidity needs humidityLogEnable and a reading of 0 or more; a negative reading
                // leaves both humidity and dew point empty. High-resolution logs get three
                // decimals and others two, always without a sign.
                if (ThermoHygrochron.MissionParameters.humidityLogEnable)
                {
                    if (ThermoHygrochron.LogHum[i] >= 0)
                    {
                        if (ThermoHygrochron.MissionParameters.humidityHighResLog)
                            row["Humidity"] = ThermoHygrochron.LogHum[i].ToString("00.000");
                        else
                            row["Humidity"] = ThermoHygrochron.LogHum[i].ToString("00.00");
                        // The dew point needs a temperature as well, so it is CalculateDewPoint's
                        // string when temperature was logged and empty otherwise.
                        if (ThermoHygrochron.MissionParameters.temperatureLogEnable)
                            row["DewPoint"] = CalculateDewPoint(ThermoHygrochron.LogTemp[i], ThermoHygrochron.LogHum[i]);
                        else row["DewPoint"] = "";
                    }
                }
                // Same inclusive range filter as the thermochron paths; dtArray still holds every
                // sample.
                if (dateTimeValue >= analyseFromDateTimePicker.Value && dateTimeValue <= analyseToDateTimePicker.Value)
                    LogSamples.Rows.Add(row);
            }
            logDataGridView.AutoGenerateColumns = false;
            logDataGridView.DataSource = LogSamples;
            logDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
            // Temperature and dew point headers are set by position, with the unit chosen by the
            // Celsius setting.
            if (Settings.Default.OptionsCelsius)
            {
                logDataGridView.Columns[1].HeaderText = string.Format(Strings.tableTempColHeader, "ºC");
                logDataGridView.Columns[3].HeaderText = Strings.tableDPointTextHeader + "[ºC]";
            }
            else
            {
                logDataGridView.Columns[1].HeaderText = string.Format(Strings.tableTempColHeader, "ºF");
                logDataGridView.Columns[3].HeaderText = Strings.tableDPointTextHeader + "[ºF]";
            }
            dataGirdView = logDataGridView;
            // Statistics  fill

            #region Statistics

            SamplesTakenLabel.Text = Strings.loggedSamples + ThermoHygrochron.MissionParameters.missionLogSamples;
            // Temperature statistics run only when temperature logging was on; otherwise their
            // boxes and unit labels keep their earlier text. Formats follow temperatureHighResLog
            // (four decimals, or one), with "+" on a positive average, maximum or minimum.
            if (ThermoHygrochron.MissionParameters.temperatureLogEnable)
            {
                //Average
                averageTemp = Utils.GetAverage(ThermoHygrochron.LogTemp, ThermoHygrochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (averageTemp > 0)
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempAveTextBox.Text = averageTemp.ToString("+00.0000");
                    else
                        statsTempAveTextBox.Text = averageTemp.ToString("+00.0");
                }
                else
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempAveTextBox.Text = averageTemp.ToString("00.0000");
                    else
                        statsTempAveTextBox.Text = averageTemp.ToString("00.0");
                }

                //Max
                Utils.GetMax(ref tempMaxValue, ref tempMaxTimeValue, ThermoHygrochron.LogTemp, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (tempMaxValue > 0)
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempMaxTextBox.Text = tempMaxValue.ToString("+00.0000");
                    else
                        statsTempMaxTextBox.Text = tempMaxValue.ToString("+00.0");
                }
                else
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempMaxTextBox.Text = tempMaxValue.ToString("00.0000");
                    else
                        statsTempMaxTextBox.Text = tempMaxValue.ToString("00.0");
                }
                // The time of the maximum comes back through ref from GetMax; if it is never
                // written it shows DateTime's default.
                statsTempMaxTimeTextBox.Text = tempMaxTimeValue.ToString();

                //Min
                Utils.GetMin(ref tempMinValue, ref tempMinTimeValue, ThermoHygrochron.LogTemp, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (tempMinValue > 0)
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempMinTextBox.Text = tempMinValue.ToString("+00.0000");
                    else
                        statsTempMinTextBox.Text = tempMinValue.ToString("+00.0");
                }
                else
                {
                    if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                        statsTempMinTextBox.Text = tempMinValue.ToString("00.0000");
                    else
                        statsTempMinTextBox.Text = tempMinValue.ToString("00.0");
                }
                statsTempMinTimeTextBox.Text = tempMinTimeValue.ToString();

                //Standard deviation
                Utils.GetStdDev(ThermoHygrochron.LogTemp, averageTemp, ref stdDevRH, ThermoHygrochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                // The deviation uses four or one decimals by resolution and never shows a sign.
                if (ThermoHygrochron.MissionParameters.temperatureHighResLog)
                    statsTempStdDevTextBox.Text = stdDevRH.ToString("00.0000");
                else
                    statsTempStdDevTextBox.Text = stdDevRH.ToString("00.0");
                // These unit labels are set only inside the temperature branch, unlike the
                // thermochron method, which always sets them.
                if (Settings.Default.OptionsCelsius)
                {
                    statsTempMaxUnitLabel.Text = "ºC @";
                    statsTempMinUnitLabel.Text = "ºC @";
                    statsTempAveUnitLabel.Text = "ºC";
                    statsTempStdDevUnitLabel.Text = "ºC";
                }
                else
                {
                    statsTempMaxUnitLabel.Text = "ºF @";
                    statsTempMinUnitLabel.Text = "ºF @";
                    statsTempAveUnitLabel.Text = "ºF";
                    statsTempStdDevUnitLabel.Text = "ºF";
                }
            }
            // Humidity statistics run only for FAMILY_DS1922L with humidity logging on; for any
            // other family the RH boxes are left as they were. Values are shown without a sign,
            // with two decimals for high-resolution logs and one otherwise.
            if (ThermoHygrochron.MissionParameters.iButtonFamily == OWEcloAPI.FAMILY_DS1922L &&
                ThermoHygrochron.MissionParameters.humidityLogEnable)
            {
                //Average
                averageRH = Utils.GetAverage(ThermoHygrochron.LogHum, ThermoHygrochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (ThermoHygrochron.MissionParameters.humidityHighResLog)
                    statsRHAveTextBox.Text = averageRH.ToString("00.00");
                else
                    statsRHAveTextBox.Text = averageRH.ToString("00.0");

                //Max
                Utils.GetMax(ref humMaxValue, ref humMaxTimeValue, ThermoHygrochron.LogHum, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (ThermoHygrochron.MissionParameters.humidityHighResLog)
                    statsRHMaxTextBox.Text = humMaxValue.ToString("00.00");
                else
                    statsRHMaxTextBox.Text = humMaxValue.ToString("00.0");
                statsRHMaxTimeTextBox.Text = humMaxTimeValue.ToString();

                //Min
                Utils.GetMin(ref humMinValue, ref humMinTimeValue, ThermoHygrochron.LogHum, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                if (ThermoHygrochron.MissionParameters.humidityHighResLog)
                    statsRHMinTextBox.Text = humMinValue.ToString("00.00");
                else
                    statsRHMinTextBox.Text = humMinValue.ToString("00.0");
                statsRHMinTimeTextBox.Text = humMinTimeValue.ToString();

                //Standard deviation
                Utils.GetStdDev(ThermoHygrochron.LogHum, averageRH, ref stdDevRH, ThermoHygrochron.MissionParameters.missionLogSamples, dtArray, analyseFromDateTimePicker.Value, analyseToDateTimePicker.Value);
                // stdDevRH now holds the humidity deviation, which overwrites the temperature
                // value written to its box earlier.
                if (ThermoHygrochron.MissionParameters.humidityHighResLog)
                    statsRHStdDevTextBox.Text = stdDevRH.ToString("00.00");
                else
                    statsRHStdDevTextBox.Text = stdDevRH.ToString("00.0");
            }

            #endregion Statistics
        }

        /// <summary>
        /// Calculates the dew point with a given temperature and the relative humidity.
        /// </summary>
        /// <param name="Temperature">The temperature.</param>
        /// <param name="Humidity">The humidity.</param>
        /// <returns></returns>
        private static string CalculateDewPoint(double Temperature, double Humidity)
        {
            // Temperature is used in whatever unit the log holds, and Humidity is relative
            // humidity in percent.
            double t = Temperature;
            double rh = Humidity;

            // hx = 10^(0.66077 + 7.5t/(237.3+t)) grows with temperature. gDens scales it by
            // rh/100, and tdx solves the same expression for the temperature whose hx equals
            // gDens. For t=20 and rh=50: the exponent is about 1.2437, hx about 17.53, gDens about
            // 8.76 and its log10 about 0.9427, so tdx ≈ (-0.2819×237.3)/(-7.2181) ≈ 9.27, returned
            // as "09.3".
            double hx = System.Math.Pow(10, (0.66077 + 7.5 * t / (237.3 + t)));
            double gDens = hx * rh / 100d;
            // rh of 0 makes Log10(0) negative infinity, so the numerator is +∞, the denominator -∞
            // and tdx NaN, which returns "NaN".
            double tdx = (0.66077 - System.Math.Log10(gDens)) * 237.3 / (System.Math.Log10(gDens) - 8.16077);
            try
            {
                // A Temperature of exactly 0 also returns "NaN", whatever tdx is.
                if (double.IsNaN(tdx) || Temperature == 0)
                {
                    return "NaN";
                }
                else
                {
                    // Casting to decimal throws OverflowException for infinite or out-of-range
                    // values, and the catch turns that into "NaN". The "00.0" format rounds to one
                    // decimal and adds no "+".
                    return ((decimal)((double)tdx)).ToString("00.0");
                }
            }
            catch (Exception)
            {
                return "NaN";
            }
        }

        /// <summary>
        /// When grid is resized or a row is removed or added is called to control dynamically the column size.
        /// </summary>
        private void UpdateGridSizeHandler()
        {
            // Estimates how many rows fit, taking about 30 px for the header and 21 px per row.
            // When there are more rows than that, the date column is narrowed to 134 px,
            // presumably to make room for the vertical scrollbar.
            // Under Mono the grid's disposal clears its columns and then raises RowsRemoved.
            if (logDataGridView.Columns["dateTime"] == null) return;
            // Integer division: a 450 px grid gives (450-30)/21 = 20 rows, so 21 or more rows set
            // the date column to 134 px, and 20 or fewer set it back to 150.
            int actualRows = (logDataGridView.Height - 30) / 21;
            if (logDataGridView.RowCount > actualRows) logDataGridView.Columns["dateTime"].Width = 134;
            else logDataGridView.Columns["dateTime"].Width = 150;
        }

        /// <summary>
        /// Handles the RowsAdded event of the logDataGridView control.  Fired when a row will be added.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowsAddedEventArgs"/> instance containing the event data.</param>
        private void logDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Each added batch of rows rechecks the date column width against the new RowCount.
            UpdateGridSizeHandler();
        }

        /// <summary>
        /// Handles the RowsRemoved event of the logDataGridView control. Fired when a row will be removed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowsRemovedEventArgs"/> instance containing the event data.</param>
        private void logDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removals recheck the width too, so the column widens again once the rows fit.
            UpdateGridSizeHandler();
        }

        /// <summary>
        /// Handles the CellFormatting event of the logDataGridView control. Fired when a cell of the Data Grid has been formatted.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellFormattingEventArgs"/> instance containing the event data.</param>
        private void logDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // ms stays null until a logger's mission parameters are found, and
            // logDataGridViewHandler then gets them along with the formatting event.
            MissionStatus ms = null;
            if (_DS9108)
            {

                // _ThisSerial holds three 16-character serials back to back, so it must be at
                // least 48 characters long; each slice is looked up in _MainForm.ThermochronArray.
                iButtonDS1921[] thermochronArray = new iButtonDS1921[3];

                // A form Tag of "File" means the loggers are keyed by serial plus the suffix
                // "File". Tag must be non-null for ToString.
                if (Tag.ToString().Equals("File"))
                {
                    thermochronArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                    thermochronArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                    thermochronArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);

                    // Only the top logger's mission parameters are used, and it must have been
                    // found, or reading MissionParameters throws.
                    ms = thermochronArray[0].MissionParameters;
                }
                else
                {
                    // Device data uses the plain 16-character serials as keys, in the same top,
                    // middle, bottom order.
                    thermochronArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                    thermochronArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                    thermochronArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);

                    ms = thermochronArray[0].MissionParameters;
                }
            }
            else
            {
                // A single serial is looked up both as a thermochron and as a thermohygrochron,
                // and the thermochron wins if both match. If neither matches, the cell keeps the
                // grid's default formatting.
                iButtonDS1921 thermochron = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
                iButtonDS1922_3 thermohygrochron = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
                if (thermochron != null)
                {
                    ms = thermochron.MissionParameters;
                }
                else if (thermohygrochron != null)
                {
                    ms = thermohygrochron.MissionParameters;
                }
                else
                {
                    return;
                }
            }
            // Runs for every formatted cell, so the serial lookups above repeat for each one
            // before the shared handler gets the mission parameters and event args.
            logDataGridViewHandler(ms, e);
        }
    }
}
