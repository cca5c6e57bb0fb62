/*
 * Turns a list of logger serial strings into one ReportDataSet for a printed multi-logger report.
 * Each serial is looked up first among the temperature-only devices, then among the
 * temperature-and-humidity devices, and the matched device's MissionStatus supplies the data. A
 * match adds a row to LoggersListDataTable, GlobalTable and MissionSummaryTable, plus one LogTable
 * row for each sample inside the analysed window; every row carries the full serial address string
 * as SNAsId so the report can join them. Statistics come from the Utils average, maximum, minimum
 * and standard-deviation helpers, called over the sample timestamps and the mission's analyse
 * window. Thermal-treatment values and chart visibility flags are read from the DownloadForm
 * docked for that logger. A small helper maps the device family to the model name shown in the
 * report.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Web.Services.Protocols;
using System.Windows.Forms;


using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

using DevExpress.XtraTreeList;

using Microsoft.Win32;

using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;

using USBEclo.OWEcloAPI;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : DotNetMagicForm
    {
       /// <summary>
        /// Accumulates all installed logger information into a dataset in a format 
        /// suitable for reporting
        /// </summary>
        /// <param name="loggersList">The list of loggers</param>
        /// <returns>Report dataet of installed logger information</returns>
    	public ReportDataSet BuildMultiLoggerPrintedReportDataSet(string[] loggersList)
        {
            // These accumulators are declared once for the whole call and reused by every logger;
            // each average and deviation is overwritten by a Utils call before it is formatted for
            // the current logger.
            double avgTemp = 0.0;
            double avgHum = 0.0;
            double stdDev = 0.0;
            double maxTemp, minTemp, maxHum, minHum;
            stdDev = 0.0;
            // Timestamps of the extremes, filled by reference by Utils.GetMax and Utils.GetMin
            // alongside the extreme values themselves.
            DateTime maxTempTimestamp = default(DateTime), minTempTimestamp = default(DateTime), maxHumTimestamp = default(DateTime), minHumTimestamp = default(DateTime);
            // Placeholder only; it is replaced by an array sized to each logger's sample count
            // before any read.
            DateTime[] dateTimes = new DateTime[1];
            DateTime currentDateTime;
            // The display unit comes from the application settings, not from the device, and is
            // appended to every formatted temperature, threshold and column header below.
            String tempUnit = "";
            if (Settings.Default.OptionsCelsius)
            {
                tempUnit = "ºC";
            }
            else
            {
                tempUnit = "ºF";
            }

            // Both lookups live outside the loop. thermoHygrochron is reassigned only when
            // thermochron is null, so it can hold a device from an earlier logger; every later
            // branch tests thermochron first, so that earlier device is never read for the current
            // logger.
            iButtonDS1921 thermochron = null;
            iButtonDS1922_3 thermoHygrochron = null;

            // A fresh dataset per call, so nothing from a previous report carries over.
            ReportDataSet printedReportDataSet = new ReportDataSet();
            ReportDataSet.GlobalTableRow globalTableRow = null;
            ReportDataSet.MissionSummaryTableRow missionSummaryTableRow = null;
            ReportDataSet.LoggersListDataTableRow loggersListDataTableRow = null;

            // One pass per requested serial. Rows are created for every entry, but they are added
            // to the tables only when a device matches, so an unknown serial leaves no trace in
            // the report and an empty list returns empty tables.
            for (int i = 0; i < loggersList.Length; i++)
            {
                // Seeds for this logger's running maximum and minimum, chosen so the first
                // in-window sample replaces them. They are given in Celsius and converted when the
                // display is in Fahrenheit.
                maxTemp = -40.0;
                // Worked example for Fahrenheit: minTemp becomes 85 × 1.8 + 32 = 185 and maxTemp
                // becomes -40 × 1.8 + 32 = -40, matching values already in that unit.
                minTemp = 85.0;
                maxHum = 0.0;
                minHum = 100.0;
                if (!Settings.Default.OptionsCelsius)
                {
                    // Both seeds are converted because Utils.GetMax and Utils.GetMin compare
                    // against them in the display unit.
                    minTemp = minTemp * 1.8 + 32.0;
                    maxTemp = maxTemp * 1.8 + 32.0;
                }
                // The three rows are created for each logger, and only the found branch fills them
                // and adds them to their tables.
                missionSummaryTableRow = printedReportDataSet.MissionSummaryTable.NewMissionSummaryTableRow();
                globalTableRow = printedReportDataSet.GlobalTable.NewGlobalTableRow();
                loggersListDataTableRow = printedReportDataSet.LoggersListDataTable.NewLoggersListDataTableRow();

                // FindThermochron searches ThermochronArray for the serial and returns null when
                // there is no match, which triggers the second search.
                thermochron = FindThermochron(loggersList[i], ThermochronArray);

                // if we did not get a valid match by searching the Thermochron array, look in the Humochron array
                if (thermochron == null)
                {
                    thermoHygrochron = FindThermoHygrochron(loggersList[i], ThermoHygrochronArray);
                }

                // The zone text is wrapped in parentheses and appended after each printed date so
                // readers know which clock the times refer to.
                string UTCtimestamp = string.Format("({0})", Local_GMTTime);

                // Both null means the serial is in neither device array; the whole report section
                // for that entry is skipped.
                if ((thermochron != null) || (thermoHygrochron != null))
                {
                    MissionStatus mission = null;

                    // Whichever device matched supplies the MissionStatus used for all the summary
                    // fields below.
                    if (thermochron != null)
                        mission = thermochron.MissionParameters;
                    else
                        mission = thermoHygrochron.MissionParameters;

                    // The list table stores the family enum name bare; the global table later
                    // stores it in parentheses.
                    loggersListDataTableRow.ModelRef = mission.iButtonFamily.ToString();
                    loggersListDataTableRow.Name = mission.name;
                    // Only the first 16 characters are shown, upper-cased, so the serial address
                    // string needs at least 16 characters or Substring throws; SNAsId keeps the
                    // full string as the join key.
                    loggersListDataTableRow.SN = mission.SerialAddressString.Substring(0, 16).ToUpper();
                    loggersListDataTableRow.SNAsId = mission.SerialAddressString;

                    // The list row is complete at this point, so it is added before the remaining
                    // fields of the other two rows are filled.
                    printedReportDataSet.LoggersListDataTable.AddLoggersListDataTableRow(loggersListDataTableRow);

                    // iButtonDesignation turns the family enum into the printed model name, and
                    // gives an empty string for any family it does not list.
                    globalTableRow.ModelName = iButtonDesignation(mission.iButtonFamily);
                    globalTableRow.Name = mission.name;
                    globalTableRow.SN = mission.SerialAddressString.Substring(0, 16).ToUpper();
                    globalTableRow.SNAsId = mission.SerialAddressString;

                    // The only join key on the summary row; it must equal the SNAsId values
                    // written to the other tables.
                    missionSummaryTableRow.SNAsId = mission.SerialAddressString;

                    // This unit follows the unit recorded in the mission, defaulting to Celsius,
                    // while the formatted texts use the settings unit held in tempUnit.
                    globalTableRow.TempUnit = "ºC";

                    if (mission.temperatureUnits == OWEclo.TemperatureUnits.Fahrenheit)
                    {
                        globalTableRow.TempUnit = "ºF";
                    }

                    /*
                    present temperature thershold settings. if not persent, enter a "not set"
                    */
                    if (mission.temperatureLogEnable)
                    {
                        // The enabled text gets a resolution suffix, and the resolution flag on
                        // the global row is set only in this branch, so it is left unset when
                        // temperature logging is off.
                        missionSummaryTableRow.TemperatureEnabled = Resources.Strings.reportTempLogEnabled;

                        if (mission.temperatureHighResLog)
                        {
                            missionSummaryTableRow.TemperatureEnabled += string.Format(" ({0})", Resources.Strings.reportLogHighResolution);

                            globalTableRow.TemperatureHighResolution = true;
                        }
                        else
                        {
                            missionSummaryTableRow.TemperatureEnabled += string.Format(" ({0})", Resources.Strings.reportLogLowResolution);

                            globalTableRow.TemperatureHighResolution = false;
                        }

                        if (mission.temperatureHighAlarmEnable)
                        {
                            // Worked example: a 25.5 threshold with Celsius display gives "label:
                            // 25.50ºC"; the value always shows two decimals.
                            missionSummaryTableRow.TemperatureHighThreshold =
                                string.Format("{0}: {1:0.00}{2}", Resources.Strings.graphTempHighLabel, mission.temperatureHighThreshold, tempUnit);

                            // The numeric threshold is stored only when the alarm is enabled; a
                            // disabled alarm leaves this column unset and shows "---" in the text.
                            globalTableRow.TemperatureHighThresholdValue = mission.temperatureHighThreshold;

                            // The message records whether the device reported the alarm as having
                            // fired during the mission.
                            if (mission.temperatureHighAlarmOccurred)
                            {
                                missionSummaryTableRow.TemperatureHighThresholdMsg = Resources.Strings.alarmOccurredMsg;
                            }
                            else
                            {
                                missionSummaryTableRow.TemperatureHighThresholdMsg = Resources.Strings.noAlarmMsg;
                            }
                        }
                        else
                        {
                            missionSummaryTableRow.TemperatureHighThreshold = string.Format("{0}: ---", Resources.Strings.graphTempHighLabel);
                        }


                        // Same pattern as the high threshold: label with two decimals and unit,
                        // numeric copy, then the fired or not-fired message.
                        if (mission.temperatureLowAlarmEnable)
                        {
                            missionSummaryTableRow.TemperatureLowThreshold =
                                string.Format("{0}: {1:0.00}{2}", Resources.Strings.graphTempLowLabel, mission.temperatureLowThreshold, tempUnit);

                            globalTableRow.TemperatureLowThresholdValue = mission.temperatureLowThreshold;

                            if (mission.temperatureLowAlarmOccurred)
                            {
                                missionSummaryTableRow.TemperatureLowThresholdMsg = Resources.Strings.alarmOccurredMsg;
                            }
                            else
                            {
                                missionSummaryTableRow.TemperatureLowThresholdMsg = Resources.Strings.noAlarmMsg;
                            }
                        }
                        else
                        {
                            missionSummaryTableRow.TemperatureLowThreshold = string.Format("{0}: ---", Resources.Strings.graphTempLowLabel);
                        }
                    }
                    else
                    {
                        // With temperature logging off, both thresholds print "---" and no alarm
                        // messages or numeric thresholds are written.
                        missionSummaryTableRow.TemperatureEnabled = Resources.Strings.reportTempLogNotEnabled;

                        missionSummaryTableRow.TemperatureHighThreshold = string.Format("{0}: ---", Resources.Strings.graphTempHighLabel);

                        missionSummaryTableRow.TemperatureLowThreshold = string.Format("{0}: ---", Resources.Strings.graphTempLowLabel);
                    }

                    if (mission.humidityLogEnable)
                    {
                        // Humidity follows the temperature pattern, but thresholds print one
                        // decimal with a percent sign and no unit lookup.
                        missionSummaryTableRow.HumidityEnabled = Resources.Strings.reportHumLogEnabled;

                        if (mission.humidityHighResLog)
                        {
                            missionSummaryTableRow.HumidityEnabled += string.Format(" ({0})", Resources.Strings.reportLogHighResolution);

                            globalTableRow.HumidityHighResolution = true;
                        }
                        else
                        {
                            missionSummaryTableRow.HumidityEnabled += string.Format(" ({0})", Resources.Strings.reportLogLowResolution);

                            globalTableRow.HumidityHighResolution = false;
                        }

                        if (mission.humidityHighAlarmEnable)
                        {
                            // Worked example: a threshold of 80 prints as "label: 80.0%".
                            missionSummaryTableRow.HumidityHighThreshold =
                                string.Format("{0}: {1:0.0}%", Resources.Strings.graphRhHighLabel, mission.humidityHighThreshold);

                            globalTableRow.HumidityHighThresholdValue = mission.humidityHighThreshold;

                            if (mission.humidityHighAlarmOccurred)
                            {
                                missionSummaryTableRow.HumidityHighThresholdMsg = Resources.Strings.alarmOccurredMsg;
                            }
                            else
                            {
                                missionSummaryTableRow.HumidityHighThresholdMsg = Resources.Strings.noAlarmMsg;
                            }
                        }
                        else
                        {
                            missionSummaryTableRow.HumidityHighThreshold = string.Format("{0}: ---", Resources.Strings.graphRhHighLabel);
                        }

                        // Low humidity threshold: text, numeric copy and alarm message, or "---"
                        // when the alarm is disabled.
                        if (mission.humidityLowAlarmEnable)
                        {
                            missionSummaryTableRow.HumidityLowThreshold =
                                String.Format("{0}: {1:0.0}%", Resources.Strings.graphRhLowLabel, mission.humidityLowThreshold);

                            globalTableRow.HumidityLowThresholdValue = mission.humidityLowThreshold;

                            if (mission.humidityLowAlarmOccurred)
                            {
                                missionSummaryTableRow.HumidityLowThresholdMsg = Resources.Strings.alarmOccurredMsg;
                            }
                            else
                            {
                                missionSummaryTableRow.HumidityLowThresholdMsg = Resources.Strings.noAlarmMsg;
                            }
                        }
                        else
                        {
                            missionSummaryTableRow.HumidityLowThreshold = string.Format("{0}: ---", Resources.Strings.graphRhLowLabel);
                        }
                    }
                    else
                    {
                        // Humidity logging off: both humidity thresholds show "---" and no
                        // messages are set.
                        missionSummaryTableRow.HumidityEnabled = Resources.Strings.reportHumLogNotEnabled;

                        missionSummaryTableRow.HumidityHighThreshold = string.Format("{0}: ---", Resources.Strings.graphRhHighLabel);

                        missionSummaryTableRow.HumidityLowThreshold = string.Format("{0}: ---", Resources.Strings.graphRhLowLabel);
                    }

                    /*
                    present mission start time to user
                    */
                    missionSummaryTableRow.MissionStart = 
                        string.Format("{0} @ {1:G} {2}", Resources.Strings.missionStartString, mission.missionStartTime, UTCtimestamp );

                    // present mission status
                    if (!mission.missionInProgress)
                    {
                        // The status is chosen in order: not in progress means terminated; no
                        // start delay and no start-on-alarm means active; start-on-alarm means
                        // waiting for the alarm; anything left is a mission still waiting out its
                        // start delay.
                        missionSummaryTableRow.MissionStatusMsg = Resources.Strings.missionTerminated;
                    }
                    else if (mission.startDelay.TotalSeconds == 0.0 &&
                             mission.missionInProgress &&
                             mission.startAfterTemperatureAlarm == false)
                    {
                        missionSummaryTableRow.MissionStatusMsg = Resources.Strings.missionActive;
                    }
                    else if (mission.startAfterTemperatureAlarm == true)
                    {
                        missionSummaryTableRow.MissionStatusMsg = Resources.Strings.waitForAlarmOccur;
                    }
                    else
                    {
                        // Expected start time is the device's current time plus the start delay.
                        // Worked example: 10:15:20 plus a 5 minute delay gives 10:20:20, and
                        // because the seconds are non-zero it is rounded up to 10:21:00.
                        currentDateTime = mission.currentTime;
                        currentDateTime = currentDateTime.AddMinutes(mission.startDelay.TotalMinutes);
                        if (currentDateTime.Second > 0)
                        {
                            // The seconds are dropped by rebuilding the date with second 0, then
                            // one minute is added, which rounds up to the next whole minute.
                            DateTime tmp = new DateTime(currentDateTime.Year, currentDateTime.Month, currentDateTime.Day,
                                                currentDateTime.Hour, currentDateTime.Minute, 0);
                            currentDateTime = tmp.AddMinutes(1);
                        }

                        // The waitOnStartDelay resource is a format string whose first placeholder
                        // receives the computed start time.
                        missionSummaryTableRow.MissionStatusMsg =
                            string.Format(Resources.Strings.waitOnStartDelay, currentDateTime.ToString());
                    }
                    
                    // compute mission sample rate
                    string sRateText = string.Format("{0}: ", Resources.Strings.sampleRateString);
                    // sampleRate is in seconds, as the timestamp computation below shows.
                    // High-speed missions print it as seconds; others divide by 60 and print
                    // minutes.
                    if (mission.highSpeedSample == true)
                    {
                        sRateText += string.Format("{0} ", mission.sampleRate);
                        // Only a value of exactly 1 takes the singular label; every other count
                        // appends "s" to the label.
                        if (mission.sampleRate == 1)
                        {
                            sRateText += Resources.Strings.secondLabel;
                        }
                        else
                        {
                            sRateText += string.Format("{0}s", Resources.Strings.secondLabel);
                        }
                    }
                    else
                    {
                        // Worked example: a sampleRate of 600 prints 10 followed by the minute
                        // label with "s" appended.
                        sRateText += (mission.sampleRate / 60).ToString();
                        if (mission.sampleRate / 60 == 1)
                        {
                            sRateText += Resources.Strings.minuteLabel;
                        }
                        else
                        {
                            sRateText += string.Format("{0}s", Resources.Strings.minuteLabel);
                        }
                    }

                    // present mission interval
                    missionSummaryTableRow.SampleRate = sRateText;

                    // The raw rate in seconds is also kept as a number on the global row.
                    globalTableRow.SampleRate = mission.sampleRate;

                    /*
                    present rollover mode
                    */
                    if (mission.rolloverEnable)
                    {
                        // Rollover text depends only on whether the mission had rollover enabled.
                        missionSummaryTableRow.RolloverInfo = Resources.Strings.reportRolloverEnabled;
                    }
                    else
                    {
                        missionSummaryTableRow.RolloverInfo = Resources.Strings.reportRolloverNotEnabled;
                    }
                    /*
                    present the analysed time interval so the user can see what portions of the logger's
                    memory they have decided to see ...
                    */
                    missionSummaryTableRow.AnalyseFrom =
                        string.Format("{0} {1} {2} {3} {4} {5}", Resources.Strings.reportAnalysedIntervalStrg,
                                        Resources.Strings.fromString, mission.analyseFrom, Resources.Strings.toStringString,
                                        mission.analyseTo, UTCtimestamp);


                    /*
                    perform the statistical analysis of the mission.
                    */

                    globalTableRow.StatisticsTemp = Resources.Strings.temperatureStatisticsString;

                    // The statistics and log rows below all use the same inclusive window,
                    // analyseFrom to analyseTo, that the AnalyseFrom text above shows the reader.
                    globalTableRow.StatisticsHum = Resources.Strings.humidityStatisticsString;

                    // get the log sample times ...
                    dateTimes = new DateTime[mission.missionLogSamples];
                    // Sample j is taken to occur sampleRate × j seconds after the first sample.
                    // Worked example: first sample at 08:00:00 with a 60 second rate puts j = 2 at
                    // 08:02:00. The index j lines up with the log arrays, so Log[j] belongs to
                    // dateTimes[j].
                    for (int j = 0; j < mission.missionLogSamples; j++)
                    {
                        currentDateTime = mission.firstSampleTime.AddSeconds(mission.sampleRate * j);
                        dateTimes[j] = currentDateTime;
                    }

                    /*
                    Thermochron
                    */
                    if (thermochron != null)
                    {
                        // The average is taken over the thermochron log, limited to samples whose
                        // timestamps fall inside the analyse window.
                        avgTemp = Utils.GetAverage(
                        thermochron.Log,
                        thermochron.MissionParameters.missionLogSamples,
                        dateTimes, mission.analyseFrom, mission.analyseTo);

                        // Positive values get an explicit "+" from the custom format. Negative
                        // values get "-" automatically, so 5.23 prints "+05.2" and -3.4 prints
                        // "-03.4"; zero prints with no sign.
                        if (avgTemp > 0.0)
                        {
                            missionSummaryTableRow.StatsTempAve = String.Format("{0}: {1:+00.0}{2}", Resources.Strings.averageString,
                                                             avgTemp, tempUnit);
                        }
                        else
                        {
                            missionSummaryTableRow.StatsTempAve = String.Format("{0}: {1:00.0}{2}", Resources.Strings.averageString,
                                                             avgTemp, tempUnit);
                        }

                        // GetMax starts from the seeded maxTemp and writes the maximum and its
                        // time back through the ref arguments.
                        Utils.GetMax(ref maxTemp, ref maxTempTimestamp, thermochron.Log, dateTimes, mission.analyseFrom, mission.analyseTo);

                        if (maxTemp > 0.0)
                        {
                            // Same sign rule as the average, with the time of the extreme and the
                            // zone text appended.
                            missionSummaryTableRow.StatsTempMax =
                                String.Format("{0}: {1:+00.0}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                              tempUnit, maxTempTimestamp, UTCtimestamp);
                        }
                        else
                        {
                            missionSummaryTableRow.StatsTempMax =
                                String.Format("{0}: {1:00.0}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                              tempUnit, maxTempTimestamp, UTCtimestamp);
                        }

                        // GetMin starts from the seeded minTemp and returns the minimum and its
                        // time by reference.
                        Utils.GetMin(ref minTemp, ref minTempTimestamp, thermochron.Log, dateTimes, mission.analyseFrom, mission.analyseTo);

                        if (minTemp > 0.0)
                        {
                            missionSummaryTableRow.StatsTempMin =
                                String.Format("{0}: {1:+00.0}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                              tempUnit, minTempTimestamp, UTCtimestamp);
                        }
                        else
                        {
                            missionSummaryTableRow.StatsTempMin =
                                String.Format("{0}: {1:00.0}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                              tempUnit, minTempTimestamp, UTCtimestamp);
                        }

                        // The deviation uses avgTemp from the call above, so the average must be
                        // computed first for the same log and window.
                        Utils.GetStdDev(thermochron.Log, avgTemp, ref stdDev,
                                thermochron.MissionParameters.missionLogSamples,
                                dateTimes, mission.analyseFrom, mission.analyseTo);

                        // The deviation is printed without a sign prefix.
                        missionSummaryTableRow.StatsTempStdDev = String.Format("{0}: {1:00.0}{2}",
                                                                 Resources.Strings.stdDevString, stdDev, tempUnit);
                    }
                    else
                    {
                        /*
                        THERMOCHRON
                        */
                        if (thermoHygrochron.MissionParameters.temperatureLogEnable)
                        {
                            // For the humidity-capable devices, temperature statistics are
                            // computed only when temperature logging was enabled; otherwise the
                            // temperature statistics fields stay unset.
                            avgTemp = Utils.GetAverage(
                                thermoHygrochron.LogTemp,
                                thermoHygrochron.MissionParameters.missionLogSamples,
                                dateTimes, mission.analyseFrom, mission.analyseTo);

                            if (avgTemp > 0.0)
                            {
                                // High-resolution logs print four decimals. Worked example:
                                // 21.0625 prints "+21.0625" instead of "+21.1".
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempAve =
                                        String.Format("{0}: {1:+00.0000}{2}", Resources.Strings.averageString,
                                                      avgTemp, tempUnit);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempAve =
                                        String.Format("{0}: {1:+00.0}{2}", Resources.Strings.averageString,
                                                      avgTemp, tempUnit);
                                }
                            }
                            else
                            {
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempAve =
                                        String.Format("{0}: {1:00.0000}{2}", Resources.Strings.averageString,
                                                      avgTemp, tempUnit);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempAve =
                                        String.Format("{0}: {1:00.0}{2}", Resources.Strings.averageString,
                                                      avgTemp, tempUnit);
                                }
                            }

                            // Maximum over the LogTemp array, seeded as above and written back by
                            // reference.
                            Utils.GetMax(ref maxTemp, ref maxTempTimestamp, thermoHygrochron.LogTemp, dateTimes, mission.analyseFrom, mission.analyseTo);

                            if (maxTemp > 0.0)
                            {
                                // The format choice combines the sign rule with the resolution:
                                // four decimals for high resolution, one otherwise.
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempMax =
                                        string.Format("{0}: {1:+00.0000}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                                      tempUnit, maxTempTimestamp, UTCtimestamp);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempMax =
                                        String.Format("{0}: {1:+00.0}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                                      tempUnit, maxTempTimestamp, UTCtimestamp);
                                }
                            }
                            else
                            {
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempMax =
                                        String.Format("{0}: {1:00.0000}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                                      tempUnit, maxTempTimestamp, UTCtimestamp);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempMax =
                                        String.Format("{0}: {1:00.0}{2} @ {3} {4}", Resources.Strings.maximumString, maxTemp,
                                                      tempUnit, maxTempTimestamp, UTCtimestamp);
                                }
                            }

                            // Minimum over LogTemp, returned by reference with its timestamp.
                            Utils.GetMin(ref minTemp, ref minTempTimestamp, thermoHygrochron.LogTemp, dateTimes, mission.analyseFrom, mission.analyseTo);

                            if (minTemp > 0.0)
                            {
                                // Same sign and resolution rule as the maximum.
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempMin =
                                        String.Format("{0}: {1:+00.0000}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                                      tempUnit, minTempTimestamp, UTCtimestamp);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempMin =
                                        String.Format("{0}: {1:+00.0}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                                      tempUnit, minTempTimestamp, UTCtimestamp);
                                }
                            }
                            else
                            {
                                if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                                {
                                    missionSummaryTableRow.StatsTempMin =
                                        String.Format("{0}: {1:00.0000}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                                      tempUnit, minTempTimestamp, UTCtimestamp);
                                }
                                else
                                {
                                    missionSummaryTableRow.StatsTempMin =
                                        String.Format("{0}: {1:00.0}{2} @ {3} {4}", Resources.Strings.minimumString, minTemp,
                                                      tempUnit, minTempTimestamp, UTCtimestamp);
                                }
                            }

                            // This deviation relies on avgTemp computed above from LogTemp for the
                            // same window.
                            Utils.GetStdDev(thermoHygrochron.LogTemp, avgTemp, ref stdDev,
                                    thermoHygrochron.MissionParameters.missionLogSamples,
                                    dateTimes, mission.analyseFrom, mission.analyseTo);

                            // Four decimals for high-resolution logs, one otherwise, never signed.
                            if (thermoHygrochron.MissionParameters.temperatureHighResLog)
                            {
                                missionSummaryTableRow.StatsTempStdDev =
                                    String.Format("{0}: {1:00.0000}{2}", Resources.Strings.stdDevString, stdDev,
                                                  tempUnit);
                            }
                            else
                            {
                                missionSummaryTableRow.StatsTempStdDev =
                                    String.Format("{0}: {1:00.0}{2}", Resources.Strings.stdDevString, stdDev,
                                                  tempUnit);
                            }
                        }

                        /*
                        HYGROCHRON
                        */
                        if (thermoHygrochron.MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron &&
                            thermoHygrochron.MissionParameters.humidityLogEnable)
                        {
                            // Humidity statistics need both the Hygrochron family and humidity
                            // logging; any other family skips the whole block and leaves the
                            // humidity statistics fields unset.
                            avgHum = Utils.GetAverage(
                                thermoHygrochron.LogHum,
                                thermoHygrochron.MissionParameters.missionLogSamples,
                                dateTimes, mission.analyseFrom, mission.analyseTo);

                            // Humidity prints without a sign prefix: two decimals for high
                            // resolution, one otherwise.
                            if (thermoHygrochron.MissionParameters.humidityHighResLog)
                            {
                                missionSummaryTableRow.StatsHumAve = String.Format("{0}: {1:00.00}%", Resources.Strings.averageString, avgHum);
                            }
                            else
                            {
                                missionSummaryTableRow.StatsHumAve = String.Format("{0}: {1:00.0}%", Resources.Strings.averageString, avgHum);
                            }

                            // Humidity maximum starts from the 0.0 seed and is returned with its
                            // time by reference.
                            Utils.GetMax(ref maxHum, ref maxHumTimestamp, thermoHygrochron.LogHum, dateTimes, mission.analyseFrom, mission.analyseTo);

                            if (thermoHygrochron.MissionParameters.humidityHighResLog)
                            {
                                missionSummaryTableRow.StatsHumMax =
                                    String.Format("{0}: {1:00.00}% @ {2} {3}", Resources.Strings.maximumString, maxHum, maxHumTimestamp, UTCtimestamp);
                            }
                            else
                            {
                                missionSummaryTableRow.StatsHumMax =
                                    String.Format("{0}: {1:00.0}% @ {2} {3}", Resources.Strings.maximumString, maxHum, maxHumTimestamp, UTCtimestamp);
                            }

                            // Humidity minimum starts from the 100.0 seed.
                            Utils.GetMin(ref minHum, ref minHumTimestamp, thermoHygrochron.LogHum, dateTimes, mission.analyseFrom, mission.analyseTo);

                            if (thermoHygrochron.MissionParameters.humidityHighResLog)
                            {
                                missionSummaryTableRow.StatsHumMin =
                                    String.Format("{0}: {1:00.00}% @ {2} {3}", Resources.Strings.minimumString, minHum, minHumTimestamp, UTCtimestamp);
                            }
                            else
                            {
                                missionSummaryTableRow.StatsHumMin =
                                    String.Format("{0}: {1:00.0}% @ {2} {3}", Resources.Strings.minimumString, minHum, minHumTimestamp, UTCtimestamp);
                            }

                            // The shared stdDev variable is overwritten here with the humidity
                            // deviation, which uses avgHum from the same window.
                            Utils.GetStdDev(thermoHygrochron.LogHum, avgHum, ref stdDev,
                                thermoHygrochron.MissionParameters.missionLogSamples,
                                dateTimes, mission.analyseFrom, mission.analyseTo);

                            // Same resolution rule as the other humidity figures.
                            if (thermoHygrochron.MissionParameters.humidityHighResLog)
                            {
                                missionSummaryTableRow.StatsHumStdDev = String.Format("{0}: {1:00.00}%",
                                                                        Resources.Strings.stdDevString, stdDev);
                            }
                            else
                            {
                                missionSummaryTableRow.StatsHumStdDev = String.Format("{0}: {1:00.0}%",
                                                                        Resources.Strings.stdDevString, stdDev);
                            }
                        }
                    }

                    /*
                    TimeTempToolClasss report
                    */
                    DownloadForm df = (DownloadForm)_dockingManager.Contents.FindUniqueName(mission.SerialAddressString + downloadForm).Control;
                    // The DownloadForm found above is looked up in the docking manager by the
                    // serial address plus the downloadForm suffix, and its Control is cast without
                    // a check, so that form must be open for every logger in the list. Reference,
                    // minimum and Z values are printed with the display unit.
                    missionSummaryTableRow.TTTrefValue = string.Format("Tref:{0}{1}", df.PasteurizationTref, tempUnit); ; 
                    missionSummaryTableRow.TTTminValue = string.Format("Tmin:{0}{1}", df.PasteurizationTmin, tempUnit); ;
                    missionSummaryTableRow.TTZValue = string.Format("Z:{0}{1}", df.PasteurizationZ, tempUnit); ;
                    
                    // PasteurizationCompute selects the PU label and reportPUEnable text;
                    // otherwise the same value is printed as F0 with reportSUEnable.
                    if (df.PasteurizationCompute)
                    {
                        missionSummaryTableRow.TTPCalculate = string.Format("PU = {0}", df.PasteurizationP);
                        missionSummaryTableRow.PU_SU_Enable = Resources.Strings.reportPUEnable;
                    }
                    else
                    {
                        missionSummaryTableRow.TTPCalculate = string.Format("F0 = {0}", df.PasteurizationP);
                        missionSummaryTableRow.PU_SU_Enable = Resources.Strings.reportSUEnable;
                    }
                    // The thermal-treatment section is marked enabled exactly when the form holds
                    // a validValueforPVCalculation array.
                    if (df.validValueforPVCalculation != null)
                        missionSummaryTableRow.TTEnabled = true;
                    else
                        missionSummaryTableRow.TTEnabled = false;

                    /*
                    Append mission summary data to printedReportDataSet
                    */
                    printedReportDataSet.MissionSummaryTable.AddMissionSummaryTableRow(missionSummaryTableRow);

                    // The labels below are fixed texts and localized resource strings shared by
                    // every logger's page.
                    globalTableRow.FooterLabel = "ExpressThermo 2007";

                    globalTableRow.GraphLabel = Resources.Strings.graphFormTitle;

                    globalTableRow.HumidityLabel = Resources.Strings.graphRhLabel;

                    globalTableRow.ScratchpadLabel = Resources.Strings.scratchpadString;

                    globalTableRow.SummaryLabel = Resources.Strings.parametersString;

                    globalTableRow.TableLabel = Resources.Strings.logTableString;

                    globalTableRow.TemperatureLabel = Resources.Strings.graphTempLabel;

                    globalTableRow.ThermalTreatment = Resources.Strings.reportThermalTreatment;
                    
                    // Chart flags mirror the form's menu state. For the temperature-only devices
                    // humidity is always hidden; with thermal-treatment data, ShowTTP and ShowTTS
                    // are set so exactly one is true, matching the PU or F0 label chosen above.
                    if (thermochron != null)
                    {
                        globalTableRow.ShowTemp = df.TemperatureMenuItem;
                        globalTableRow.ShowHum = false; // only one line here ... and it's a different chart !!!

                        if (df.validValueforPVCalculation != null)
                        {
                            // for the report only one of these can be true ...
                            if (df.PasteurizationCompute)
                            {
                                globalTableRow.ShowTTCalculation = df.ShowPasteurizationMenuItem;
                                globalTableRow.ShowTTPCalculation = true;
                                globalTableRow.ShowTTSCalculation = false;
                            }
                            else
                            {
                                globalTableRow.ShowTTCalculation = df.ShowPasteurizationMenuItem;
                                globalTableRow.ShowTTSCalculation = true;
                                globalTableRow.ShowTTPCalculation = false;
                            }
                        }
                        else
                        {
                            // Without thermal-treatment data all three flags are false, hiding
                            // that section.
                            globalTableRow.ShowTTCalculation = false;
                            globalTableRow.ShowTTPCalculation = false;
                            globalTableRow.ShowTTSCalculation = false;
                        }

                        // The model reference is the family enum name wrapped in parentheses.
                        globalTableRow.ModelRef = string.Format("({0})", thermochron.MissionParameters.iButtonFamily);
                    }
                    else if (thermoHygrochron != null)
                    {
                        // For the humidity-capable devices both temperature and humidity
                        // visibility come from the form's menu items.
                        globalTableRow.ShowTemp = df.TemperatureMenuItem;
                        globalTableRow.ShowHum = df.HumidityMenuItem;

                        // these need to both be here so the table is correctly presented
                        if (df.validValueforPVCalculation != null)
                        {
                            // for the report only one of these can be true ...
                            if (df.PasteurizationCompute)
                            {
                                globalTableRow.ShowTTCalculation = df.ShowPasteurizationMenuItem;
                                globalTableRow.ShowTTPCalculation = true;
                                globalTableRow.ShowTTSCalculation = false;
                            }
                            else
                            {
                                globalTableRow.ShowTTCalculation = df.ShowPasteurizationMenuItem;
                                globalTableRow.ShowTTPCalculation = false;
                                globalTableRow.ShowTTSCalculation = true;
                            }
                        }
                        else
                        {
                            globalTableRow.ShowTTCalculation = false;
                            globalTableRow.ShowTTPCalculation = false;
                            globalTableRow.ShowTTSCalculation = false;
                        }

                        // The humidity column header is set only for the Hygrochron family; other
                        // families leave it unset.
                        if (thermoHygrochron.MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
                        {
                            globalTableRow.TableHumLabel = Resources.Strings.tableHumColHeader;
                        }

                        globalTableRow.ModelRef =  string.Format("({0})", thermoHygrochron.MissionParameters.iButtonFamily);
                    }

                    globalTableRow.TableDateTimeLabel = Resources.Strings.tableDateTimeColHeader;

                    // The column header resources are format strings that receive the display
                    // unit.
                    globalTableRow.TableTempLabel = string.Format(Resources.Strings.tableTempColHeader, tempUnit);

                    globalTableRow.TableDewPointLabel = string.Format(Resources.Strings.tableDewPointColHeader, tempUnit);

                    globalTableRow.ScratchpadData = mission.userScratchpad;

                    // The flatten setting is read from the main form's menu check state at the
                    // time the report is built.
                    globalTableRow.FlattenMode = flattenDateTimeAxisToolStripMenuItem.Checked;

                    // The global row is added only after all its fields are set.
                    printedReportDataSet.GlobalTable.AddGlobalTableRow(globalTableRow);

                    // The thermal-treatment array is read from startFillArray onward, one element
                    // per in-window sample, not by j. Worked example: with startFillArray 0 and
                    // the window starting at sample 5, sample 5 reads element 0.
                    int iFillArrayIndex = df.startFillArray;

                    for (int j = 0; j < mission.missionLogSamples; j++)
                    {
                        // Both window bounds are inclusive, the same window used by the
                        // statistics.
                        if (dateTimes[j] >= mission.analyseFrom && dateTimes[j] <= mission.analyseTo)
                        {
                            // One log row per in-window sample, linked to its logger through
                            // SNAsId.
                            ReportDataSet.LogTableRow logTableRow = printedReportDataSet.LogTable.NewLogTableRow();

                            logTableRow.SNAsId = mission.SerialAddressString;
                            logTableRow.LogDateTime = dateTimes[j];

                            if (thermochron != null)
                            {
                                // Log[j] pairs with dateTimes[j] because both use the same sample
                                // index.
                                logTableRow.Temperature = thermochron.Log[j];
                            }
                            else if (thermoHygrochron != null)
                            {
                                // Disabled channels leave their column unset in the row rather
                                // than writing a value.
                                if (thermoHygrochron.MissionParameters.temperatureLogEnable)
                                {
                                    logTableRow.Temperature = thermoHygrochron.LogTemp[j];
                                }
                                if (thermoHygrochron.MissionParameters.humidityLogEnable)
                                {
                                    logTableRow.Humidity = thermoHygrochron.LogHum[j];
                                }
                            }
                            if (df.validValueforPVCalculation != null)
                            {
                                // Thermal-treatment values are copied only when the form holds the
                                // array; otherwise that column stays unset.
                                logTableRow.ThermalTreat = df.validValueforPVCalculation[iFillArrayIndex];
                            }
                            // The index advances for every in-window sample, so it stays aligned
                            // with the array even while it is not being read.
                            iFillArrayIndex++;
                            printedReportDataSet.LogTable.AddLogTableRow(logTableRow);
                        }
                    }
                }
            }

            // One call covers all requested loggers; the tables hold rows only for serials that
            // matched a device.
            return printedReportDataSet;
        }

        /// <summary>
        /// Returns a more informative description of a logger.
        /// </summary>
        /// <param name="iBFamilly">The type of logger that a user knows is available to be connected</param>
        /// <returns>The word thermochron for a standard temperature logger</returns>
        private string iButtonDesignation(OWEclo.iButtonFamily iBFamilly)
        {
            // Of the eleven families listed, Hygrochron maps to "Hygrochron" and the other ten map
            // to "Thermochron"; any family not listed falls through the switch and returns an
            // empty string.
            String devType = "";
            switch (iBFamilly)
            {
                case OWEclo.iButtonFamily.Thermochron:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron2k4:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron16k8:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.ThermochronV2_8k:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.ThermochronV2_2k4:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.ThermochronV2_16k8:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Hygrochron:
                    {
                        devType = "Hygrochron";
                        break;
                    }
                // The Tidbit families are also reported as "Thermochron" in the report header.
                case OWEclo.iButtonFamily.TidbitV1_8k:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.TidbitV1_2k4:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.TidbitV2_2k4:
                    {
                        devType = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.TidbitV2_8k:
                    {
                        devType = "Thermochron";
                        break;
                    }

            }
            // The empty default reaches the report unchanged, so an unlisted family prints no
            // model name.
            return devType;
        }
    }
}
