/*
 * Builds the typed datasets that printed reports are filled from, using the download form's
 * controls, the device found for _ThisSerial in the main form's arrays, and the rows of
 * logDataGridView. BuildPrintedReportDataSet serves a single Thermochron or ThermoHygrochron. It
 * fills one global row, one mission summary row, and one log row per grid row inside the chosen
 * analysis interval. BuildPrintedReportDataSet_ForConcreteMaturity does the same for three
 * Thermochrons read together. It adds project details, a PNG snapshot of the graph made with
 * imageToByteArray, and top, middle and bottom temperature and maturity columns. Both methods call
 * fillDataTable before reading the grid and statistics controls, so they depend on the form's
 * current analysis range and check boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using USBEclo.OWEcloAPI;
using System.IO;
using ExpressThermo2007Pro.Resources;
using ConcreteMaturity;
using ZedGraph;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the report dataset for printing iButton reports.
        /// </summary>
        public ReportDataSet BuildPrintedReportDataSet()
        {
            // Both device kinds are looked up with the same serial. If both are found, the DS1921
            // branches below take precedence, both when setting flags and when reading log cells.
            iButtonDS1921 iButton_1921 = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
            iButtonDS1922_3 iButton_1922 = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
            ReportDataSet reportDataSet = new ReportDataSet();
            ReportDataSet.GlobalTableRow globalTableRow = reportDataSet.GlobalTable.NewGlobalTableRow();
            ReportDataSet.MissionSummaryTableRow missionSummaryTableRow = reportDataSet.MissionSummaryTable.NewMissionSummaryTableRow();
            // This is the local/GMT indication in parentheses. It is appended to every
            // time-stamped summary string below, for example the mission start and the min and max
            // times.
            String currentDateTime = "(" + _MainForm.Local_GMTTime + ")";
            // If the serial matches neither array, nothing is filled and the returned dataset has
            // empty tables rather than being null.
            if (iButton_1921 != null || iButton_1922 != null)
            {
                globalTableRow.ModelName = iButtonModelLabel.Text;
                // A name label still showing the "..." placeholder is treated as "no name", and
                // the Name column is left unset.
                if (iButtonNameLabel.Text != "...")
                {
                    globalTableRow.Name = iButtonNameLabel.Text;
                }
                globalTableRow.SN = iButtonSerialNumLabel.Text;
                String parameterTempThresholdHighTextBoxReturnStrg;
                String parameterTempThresholdLowTextBoxReturnStrg;
                // Logging is judged by whether the check box is Enabled, not by whether it is
                // Checked.
                if (parameterTempLogEnabledCheckBox.Enabled == true)
                {
                    missionSummaryTableRow.TemperatureEnabled = Strings.reportTempLogEnabled;
                    if (parameterTempHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        missionSummaryTableRow.TemperatureEnabled = missionSummaryTableRow.TemperatureEnabled + " (" + Strings.reportLogHighResolution + ")";
                        globalTableRow.TemperatureHighResolution = true;
                    }
                    else
                    {
                        missionSummaryTableRow.TemperatureEnabled = missionSummaryTableRow.TemperatureEnabled + " (" + Strings.reportLogLowResolution + ")";
                        globalTableRow.TemperatureHighResolution = false;
                    }
                    // An active threshold produces three things. The first is a caption string
                    // with the trimmed value and unit. The second is a numeric value for the
                    // report to compare against. The third is the alarm message text.
                    if (parameterTempThresholdHighCheckBox.CheckState == CheckState.Checked)
                    {
                        parameterTempThresholdHighTextBoxReturnStrg = "";
                        // Cuts the threshold text to at most three digits after the comma. With
                        // "12,34567" the comma is at index 2, 8 - 3 = 5 > 3, so Substring(0, 6)
                        // gives "12,345". Without a comma the text is kept as entered.
                        if (parameterTempThresholdHighTextBox.Text.IndexOf(",") >= 0 && (parameterTempThresholdHighTextBox.Text.Length - (parameterTempThresholdHighTextBox.Text.IndexOf(",") + 1)) > 3)
                        {
                            parameterTempThresholdHighTextBoxReturnStrg = parameterTempThresholdHighTextBox.Text.Substring(0, parameterTempThresholdHighTextBox.Text.IndexOf(",") + 4);
                        }
                        else
                        {
                            parameterTempThresholdHighTextBoxReturnStrg = parameterTempThresholdHighTextBox.Text;
                        }
                        missionSummaryTableRow.TemperatureHighThreshold = parameterTempThresholdHighCheckBox.Text + " " + parameterTempThresholdHighTextBoxReturnStrg + parameterTempThresholdHighUnitLabel.Text;
                        // The number is parsed from the full text, not from the trimmed display
                        // string, so it keeps every digit the caption drops. double.Parse uses the
                        // current culture and throws on empty or non-numeric text.
                        globalTableRow.TemperatureHighThresholdValue = double.Parse(parameterTempThresholdHighTextBox.Text);
                        missionSummaryTableRow.TemperatureHighThresholdMsg = parameterTempThresholdHighAlarmLabel.Text;
                    }
                    else
                    {
                        // With the high threshold off, 999 is stored instead of a value, and the
                        // caption shows "---".
                        missionSummaryTableRow.TemperatureHighThreshold = parameterTempThresholdHighCheckBox.Text + " ---";
                        globalTableRow.TemperatureHighThresholdValue = 999;
                    }
                    // The low threshold follows the same steps as the high one, with -999 stored
                    // when it is off.
                    if (parameterTempThresholdLowCheckBox.CheckState == CheckState.Checked)
                    {
                        parameterTempThresholdLowTextBoxReturnStrg = "";
                        // This is the same trim as the high threshold: at most three digits are
                        // kept after a comma, and text without a comma is kept unchanged.
                        if (parameterTempThresholdLowTextBox.Text.IndexOf(",") >= 0 && (parameterTempThresholdLowTextBox.Text.Length - (parameterTempThresholdLowTextBox.Text.IndexOf(",") + 1)) > 3)
                        {
                            parameterTempThresholdLowTextBoxReturnStrg = parameterTempThresholdLowTextBox.Text.Substring(0, parameterTempThresholdLowTextBox.Text.IndexOf(",") + 4);
                        }
                        else
                        {
                            parameterTempThresholdLowTextBoxReturnStrg = parameterTempThresholdLowTextBox.Text;
                        }
                        missionSummaryTableRow.TemperatureLowThreshold = parameterTempThresholdLowCheckBox.Text + " " + parameterTempThresholdLowTextBoxReturnStrg + parameterTempThresholdLowUnitLabel.Text;
                        globalTableRow.TemperatureLowThresholdValue = double.Parse(parameterTempThresholdLowTextBox.Text);
                        missionSummaryTableRow.TemperatureLowThresholdMsg = parameterTempThresholdLowAlarmLabel.Text;
                    }
                    else
                    {
                        missionSummaryTableRow.TemperatureLowThreshold = parameterTempThresholdLowCheckBox.Text + " ---";
                        globalTableRow.TemperatureLowThresholdValue = -999;
                    }
                }
                else
                {
                    // With temperature logging disabled, both thresholds are stored as 999 / -999
                    // and their captions end in "---". No alarm messages are set.
                    missionSummaryTableRow.TemperatureEnabled = Strings.reportTempLogNotEnabled;
                    missionSummaryTableRow.TemperatureHighThreshold = parameterTempThresholdHighCheckBox.Text + "---";
                    missionSummaryTableRow.TemperatureLowThreshold = parameterTempThresholdLowCheckBox.Text + "---";
                    globalTableRow.TemperatureHighThresholdValue = 999;
                    globalTableRow.TemperatureLowThresholdValue = -999;
                }

                String parameterRHThresholdHighTextBoxReturnStrg;
                String parameterRHThresholdLowTextBoxReturnStrg;
                // Humidity repeats the temperature logic on the RH controls, including the
                // three-digit trim after a comma and the 999 / -999 values for inactive
                // thresholds.
                if (parameterRHLogEnabledCheckBox.Enabled == true)
                {
                    missionSummaryTableRow.HumidityEnabled = Strings.reportHumLogEnabled;
                    if (parameterRHHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        missionSummaryTableRow.HumidityEnabled = missionSummaryTableRow.HumidityEnabled + " (" + Strings.reportLogHighResolution + ")";
                        globalTableRow.HumidityHighResolution = true;
                    }
                    else
                    {
                        missionSummaryTableRow.HumidityEnabled = missionSummaryTableRow.HumidityEnabled + " (" + Strings.reportLogLowResolution + ")";
                        globalTableRow.HumidityHighResolution = false;
                    }
                    if (parameterRHThresholdHighCheckBox.CheckState == CheckState.Checked)
                    {
                        parameterRHThresholdHighTextBoxReturnStrg = "";
                        if (parameterRHThresholdHighTextBox.Text.IndexOf(",") >= 0 && (parameterRHThresholdHighTextBox.Text.Length - (parameterRHThresholdHighTextBox.Text.IndexOf(",") + 1)) > 3)
                        {
                            parameterRHThresholdHighTextBoxReturnStrg = parameterRHThresholdHighTextBox.Text.Substring(0, parameterRHThresholdHighTextBox.Text.IndexOf(",") + 4);
                        }
                        else
                        {
                            parameterRHThresholdHighTextBoxReturnStrg = parameterRHThresholdHighTextBox.Text;
                        }
                        missionSummaryTableRow.HumidityHighThreshold = parameterRHThresholdHighCheckBox.Text + " " + parameterRHThresholdHighTextBoxReturnStrg + parameterRHThresholdHighUnitLabel.Text;
                        globalTableRow.HumidityHighThresholdValue = double.Parse(parameterRHThresholdHighTextBox.Text);
                        missionSummaryTableRow.HumidityHighThresholdMsg = parameterRHThresholdHighAlarmLabel.Text;
                    }
                    else
                    {
                        missionSummaryTableRow.HumidityHighThreshold = parameterRHThresholdHighCheckBox.Text + " ---";
                        globalTableRow.HumidityHighThresholdValue = 999;
                    }
                    if (parameterRHThresholdLowCheckBox.CheckState == CheckState.Checked)
                    {
                        parameterRHThresholdLowTextBoxReturnStrg = "";
                        if (parameterRHThresholdLowTextBox.Text.IndexOf(",") >= 0 && (parameterRHThresholdLowTextBox.Text.Length - (parameterRHThresholdLowTextBox.Text.IndexOf(",") + 1)) > 3)
                        {
                            parameterRHThresholdLowTextBoxReturnStrg = parameterRHThresholdLowTextBox.Text.Substring(0, parameterRHThresholdLowTextBox.Text.IndexOf(",") + 4);
                        }
                        else
                        {
                            parameterRHThresholdLowTextBoxReturnStrg = parameterRHThresholdLowTextBox.Text;
                        }
                        missionSummaryTableRow.HumidityLowThreshold = parameterRHThresholdLowCheckBox.Text + " " + parameterRHThresholdLowTextBoxReturnStrg + parameterRHThresholdLowUnitLabel.Text;
                        globalTableRow.HumidityLowThresholdValue = double.Parse(parameterRHThresholdLowTextBox.Text);
                        missionSummaryTableRow.HumidityLowThresholdMsg = parameterRHThresholdLowAlarmLabel.Text;
                    }
                    else
                    {
                        // A disabled low RH threshold stores -999, which mirrors the temperature
                        // branch.
                        missionSummaryTableRow.HumidityLowThreshold = parameterRHThresholdLowCheckBox.Text + " ---";
                        globalTableRow.HumidityLowThresholdValue = -999;
                    }
                }
                else
                {
                    // When humidity logging is not enabled, no resolution flag or alarm message is
                    // written for humidity.
                    missionSummaryTableRow.HumidityEnabled = Strings.reportHumLogNotEnabled;
                    missionSummaryTableRow.HumidityHighThreshold = parameterRHThresholdHighCheckBox.Text + "---";
                    missionSummaryTableRow.HumidityLowThreshold = parameterRHThresholdLowCheckBox.Text + "---";
                    globalTableRow.HumidityHighThresholdValue = 999;
                    globalTableRow.HumidityLowThresholdValue = -999;
                }

                // Mission start is label, date text and the local/GMT note, joined with spaces.
                missionSummaryTableRow.MissionStart = parameterLogStartLabel.Text + " " + parameterLogStartDateTimeTextBox.Text + " " + currentDateTime;
                missionSummaryTableRow.MissionStatusMsg = parameterStatusMsgLabel.Text;
                missionSummaryTableRow.SampleRate = parameterSampleRateLabel.Text + " " + parameterSampleRateTextBox.Text + " " + parameterSampleRateUnitLabel.Text;
                if (parameterRolloverEnableCheckBox.Checked == true)
                {
                    missionSummaryTableRow.RolloverInfo = Strings.reportRolloverEnabled;
                }
                else
                {
                    missionSummaryTableRow.RolloverInfo = Strings.reportRolloverNotEnabled;
                }
                // The interval caption takes the "from" and "to" labels, lowercased, with the
                // colon stripped from the second. It places the two picker values between them and
                // appends the local/GMT note.
                missionSummaryTableRow.AnalyseFrom = Strings.reportAnalysedIntervalStrg + " " + label4.Text.ToLower() + " " + analyseFromDateTimePicker.Value + " " + label3.Text.ToLower().Replace(":", "") + " " + analyseToDateTimePicker.Value + " " + currentDateTime;
                // This is called before the statistics text boxes and the grid rows are read
                // further down.
                fillDataTable();
                missionSummaryTableRow.StatsTempMax = statsTempMaxLabel.Text + " " + statsTempMaxTextBox.Text + statsTempMaxUnitLabel.Text + " " + statsTempMaxTimeTextBox.Text + " " + currentDateTime;
                missionSummaryTableRow.StatsTempMin = statsTempMinLabel.Text + " " + statsTempMinTextBox.Text + statsTempMinUnitLabel.Text + " " + statsTempMinTimeTextBox.Text + " " + currentDateTime;
                missionSummaryTableRow.StatsTempAve = statsTempAveLabel.Text + " " + statsTempAveTextBox.Text + statsTempAveUnitLabel.Text;
                missionSummaryTableRow.StatsTempStdDev = statsTempStdDevLabel.Text + " " + statsTempStdDevTextBox.Text + statsTempStdDevUnitLabel.Text;
                globalTableRow.StatisticsTemp = temperatureStatisticsGroupBox.Text;
                // The humidity statistics reuse the temperature statistics captions and add a
                // literal "%", with "@" before the time for max and min.
                missionSummaryTableRow.StatsHumMax = statsTempMaxLabel.Text + " " + statsRHMaxTextBox.Text + "% @ " + statsRHMaxTimeTextBox.Text + " " + currentDateTime;
                missionSummaryTableRow.StatsHumMin = statsTempMinLabel.Text + " " + statsRHMinTextBox.Text + "% @ " + statsRHMinTimeTextBox.Text + " " + currentDateTime;
                missionSummaryTableRow.StatsHumAve = statsTempAveLabel.Text + " " + statsRHAveTextBox.Text + "%";
                missionSummaryTableRow.StatsHumStdDev = statsTempStdDevLabel.Text + " " + statsRHStdDevTextBox.Text + "%";
                globalTableRow.StatisticsHum = humidityStatisticsGroupBox.Text;

                // The thermal-treatment parameters come from NumericUpDown values formatted with
                // decimal.ToString, each followed by its unit label.
                missionSummaryTableRow.TTTrefValue = pasteurizationTrefValueLabel.Text + " " + pasteurizationTrefValueNumericUpDown.Value.ToString() + pasteurizationTrefValueUnitLabel.Text;
                missionSummaryTableRow.TTTminValue = pasteurizationTMinValueLabel.Text + " " + pasteurizationTMinNumericUpDown.Value.ToString() + pasteurizationTMinValueUnitLabel.Text;
                missionSummaryTableRow.TTZValue = pasteurizationZValueLabel.Text + " " + pasteurizationZValueNumericUpDown.Value.ToString() + pasteurizationZValueUnitLabel.Text;

                // The same result box is labelled "PU" when the pasteurization box is checked and
                // "F0" otherwise, and the matching PU/SU caption is stored with it.
                if (pasteurizationComputePValueCheckBox.Checked)
                {
                    missionSummaryTableRow.TTPCalculate = "PU = " + pasteurizationPValueResultTextBox.Text;
                    missionSummaryTableRow.PU_SU_Enable = Strings.reportPUEnable;
                }
                else
                {
                    missionSummaryTableRow.TTPCalculate = "F0 = " + pasteurizationPValueResultTextBox.Text;
                    missionSummaryTableRow.PU_SU_Enable = Strings.reportSUEnable;
                }
                // The summary row is added only after all its fields are set. The global row is
                // added later, once the device-specific flags and signature are known.
                reportDataSet.MissionSummaryTable.AddMissionSummaryTableRow(missionSummaryTableRow);
                globalTableRow.FooterLabel = "ExpressThermo 2007";
                globalTableRow.GraphLabel = graphTabPage.Title;
                globalTableRow.HumidityLabel = readHumidityGroupBox.Text;
                globalTableRow.ScratchpadLabel = scratchpadTabPage.Title;
                globalTableRow.SummaryLabel = parametersTabPage.Title;
                globalTableRow.TableLabel = logDataTabPage.Title;
                globalTableRow.TemperatureLabel = readTemperatureGroupBox.Text;
                globalTableRow.ThermalTreatment = Strings.reportThermalTreatment;
                // For a DS1921 only temperature is shown. The thermal-treatment sections depend on
                // whether validValueforPVCalculation exists and on which of the two compute boxes
                // is checked, with pasteurization checked first.
                if (iButton_1921 != null)
                {
                    globalTableRow.ShowTemp = true;
                    globalTableRow.ShowHum = false;
                    if (validValueforPVCalculation != null)
                    {
                        if (pasteurizationComputePValueCheckBox.Checked)
                        {
                            globalTableRow.ShowTTCalculation = true;
                            globalTableRow.ShowTTPCalculation = true;
                            globalTableRow.ShowTTSCalculation = false;
                        }
                        else if (sterilizationComputeSValueCheckBox.Checked)
                        {
                            globalTableRow.ShowTTCalculation = true;
                            globalTableRow.ShowTTSCalculation = true;
                            globalTableRow.ShowTTPCalculation = false;
                        }
                    }
                    else
                    {
                        globalTableRow.ShowTTCalculation = false;
                        globalTableRow.ShowTTPCalculation = false;
                        globalTableRow.ShowTTSCalculation = false;
                    }
                    // ModelRef shows the enum name of the device family in parentheses.
                    globalTableRow.ModelRef = "(" + iButton_1921.MissionParameters.iButtonFamily.ToString() + ")";
                    // SerialAddressString is swapped for the serial number only while
                    // calculateReportSignature runs, and then restored. This way the signature
                    // covers the serial number text and the device object keeps its stored
                    // address.
                    String saveSerialAddress = iButton_1921.MissionParameters.SerialAddressString;
                    iButton_1921.MissionParameters.SerialAddressString = iButton_1921.SerialNumberAsString;
                    globalTableRow.Signature = calculateReportSignature(iButton_1921.MissionParameters);
                    iButton_1921.MissionParameters.SerialAddressString = saveSerialAddress;
                }
                else if (iButton_1922 != null)
                {
                    // For a DS1922/3, temperature and humidity sections follow the mission's own
                    // log-enable flags rather than the form's check boxes.
                    globalTableRow.ShowTemp = iButton_1922.MissionParameters.temperatureLogEnable;
                    globalTableRow.ShowHum = iButton_1922.MissionParameters.humidityLogEnable;
                    if (validValueforPVCalculation != null)
                    {
                        if (pasteurizationComputePValueCheckBox.Checked)
                        {
                            globalTableRow.ShowTTCalculation = true;
                            globalTableRow.ShowTTPCalculation = true;
                            globalTableRow.ShowTTSCalculation = false;
                        }
                        else if (sterilizationComputeSValueCheckBox.Checked)
                        {
                            globalTableRow.ShowTTCalculation = true;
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
                    // The humidity column header is copied only when the family's numeric value is
                    // 768. For other families TableHumLabel is left unset.
                    if ((int)iButton_1922.MissionParameters.iButtonFamily == 768)
                    {
                        globalTableRow.TableHumLabel = logDataGridView.Columns["humidityCol"].HeaderText.Trim();
                    }
                    globalTableRow.ModelRef = "(" + iButton_1922.MissionParameters.iButtonFamily.ToString() + ")";
                    // This is the same temporary serial swap around the signature calculation as
                    // in the DS1921 branch, restored right after.
                    String saveSerialAddress = iButton_1922.MissionParameters.SerialAddressString;
                    iButton_1922.MissionParameters.SerialAddressString = iButton_1922.SerialNumberAsString;
                    globalTableRow.Signature = calculateReportSignature(iButton_1922.MissionParameters);
                    iButton_1922.MissionParameters.SerialAddressString = saveSerialAddress;
                }
                // Column headers are read by name from logDataGridView. If any of these columns
                // were missing, the indexer would return null and Trim would throw.
                globalTableRow.TableDateTimeLabel = logDataGridView.Columns["dateTime"].HeaderText.Trim();
                globalTableRow.TableTempLabel = logDataGridView.Columns["temperatureCol"].HeaderText.Trim();
                globalTableRow.TableDewPointLabel = logDataGridView.Columns["dewPointCol"].HeaderText.Trim();
                globalTableRow.ScratchpadData = dataScratchPadTextBox.Text;
                reportDataSet.GlobalTable.AddGlobalTableRow(globalTableRow);
                // idx begins at startFillArray and advances only for rows inside the interval. The
                // n-th included row therefore reads validValueforPVCalculation[startFillArray +
                // n], for example index 5, 6, 7 when startFillArray is 5.
                int idx = startFillArray;
                foreach (DataGridViewRow row in logDataGridView.Rows)
                {
                    // Column 0 holds the timestamp text. A row is kept when its time lies between
                    // the two pickers, with both ends inclusive.
                    if (DateTime.Parse(row.Cells[0].Value.ToString()) >= analyseFromDateTimePicker.Value &&
                        DateTime.Parse(row.Cells[0].Value.ToString()) <= analyseToDateTimePicker.Value)
                    {
                        ReportDataSet.LogTableRow logTableRow = reportDataSet.LogTable.NewLogTableRow();
                        logTableRow.LogDateTime = DateTime.Parse(row.Cells[0].Value.ToString());
                        if (iButton_1921 != null)
                        {
                            // DS1921 rows read temperature from column index 1. DS1922/3 rows read
                            // by column name and only for the channels the mission logged, leaving
                            // the other column unset.
                            logTableRow.Temperature = Double.Parse(row.Cells[1].Value.ToString());
                        }
                        else if (iButton_1922 != null)
                        {
                            if (iButton_1922.MissionParameters.temperatureLogEnable == true)
                            {
                                logTableRow.Temperature = Double.Parse(row.Cells["temperatureCol"].Value.ToString());
                            }
                            if (iButton_1922.MissionParameters.humidityLogEnable == true)
                            {
                                logTableRow.Humidity = Double.Parse(row.Cells["humidityCol"].Value.ToString());
                            }
                        }
                        if (validValueforPVCalculation != null)
                        {
                            // The thermal-treatment value is attached only when the array exists,
                            // and it uses the idx kept in step with the included rows.
                            logTableRow.ThermalTreat = validValueforPVCalculation[idx];
                        }
                        idx++;
                        reportDataSet.LogTable.AddLogTableRow(logTableRow);
                    }
                }
            }
            // The dataset is returned even when no rows were added.
            return reportDataSet;
        }
        /// <summary>
        /// Buildss the printed report data set for concrete maturity
        /// </summary>
        public ConcreteReportDataSet BuildPrintedReportDataSet_ForConcreteMaturity()
        {
            // _ThisSerial holds three 16-character serials one after another, which are split at
            // offsets 0, 16 and 32. It must be at least 48 characters long, or Substring throws.
            iButtonDS1921[] iButton_1921 = new iButtonDS1921[3];
            // For data loaded from a file the form's Tag is "File", and each lookup key gets
            // "File" appended to the serial.
            if (this.Tag.ToString().Equals("File"))
            {
                iButton_1921[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                iButton_1921[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                iButton_1921[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
            }
            else
            {
                iButton_1921[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                iButton_1921[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                iButton_1921[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
            }
            // If any of the three devices is missing, the method returns null instead of a
            // dataset, so callers must check for null.
            if (iButton_1921[0] == null || iButton_1921[1] == null || iButton_1921[2] == null)
            {
                return null;
            }
            ConcreteReportDataSet concreteReportDataSet = new ConcreteReportDataSet();
            ConcreteReportDataSet.GlobalTableRow globalTableRow = concreteReportDataSet.GlobalTable.NewGlobalTableRow();
            ConcreteReportDataSet.MissionSummaryTableRow missionSummaryTableRow = concreteReportDataSet.MissionSummaryTable.NewMissionSummaryTableRow();
            ConcreteReportDataSet.ProjectTableRow projectTableRow = concreteReportDataSet.ProjectTable.NewProjectTableRow();
            String currentDateTime = "(" + _MainForm.Local_GMTTime + ")";

            // Project details come only from the first row of the main form's ConcreteDataSet.
            // With no project rows, the ProjectTable stays empty.
            if (_MainForm.ConcreteDataSet.ProjectTable.Rows.Count > 0)
            {
                projectTableRow.ProjectName = _MainForm.ConcreteDataSet.ProjectTable[0].ProjectName;
                projectTableRow.SetupBy = _MainForm.ConcreteDataSet.ProjectTable[0].SetupBy;
                projectTableRow.SetupNotes = _MainForm.ConcreteDataSet.ProjectTable[0].SetupNotes;
                projectTableRow.ProcessedBy = _MainForm.ConcreteDataSet.ProjectTable[0].ProcessedBy;
                projectTableRow.ProcessNotes1 = _MainForm.ConcreteDataSet.ProjectTable[0].ProcessNotes;
                concreteReportDataSet.ProjectTable.AddProjectTableRow(projectTableRow);
            }
            globalTableRow.ModelName = Strings.concreteModel;
            // The first device's mission name, when not empty, is appended to the model caption in
            // parentheses.
            if (iButton_1921[0].MissionParameters.name != "")
            {
                globalTableRow.ModelName = globalTableRow.ModelName + " (" + iButton_1921[0].MissionParameters.name + ")";
            }
            // The localized format string receives the three serial numbers in top, middle and
            // bottom array order.
            globalTableRow.SN = string.Format(Strings.iButtonSerialNumberLabelConcrete, new Object[] { iButton_1921[0].SerialNumberAsString,
                                                                                                              iButton_1921[1].SerialNumberAsString,
                                                                                                              iButton_1921[2].SerialNumberAsString });
            if (parameterTempLogEnabledCheckBox.Enabled == true)
            {
                missionSummaryTableRow.TemperatureEnabled = Strings.reportTempLogEnabled;
            }
            else
            {
                missionSummaryTableRow.TemperatureEnabled = Strings.reportTempLogNotEnabled;
            }

            missionSummaryTableRow.MissionStart = parameterLogStartLabel.Text + " " + parameterLogStartDateTimeTextBox.Text + " " + currentDateTime;
            missionSummaryTableRow.SampleRate = parameterSampleRateLabel.Text + " " + parameterSampleRateTextBox.Text + " " + parameterSampleRateUnitLabel.Text;
            if (parameterRolloverEnableCheckBox.Checked == true)
            {
                missionSummaryTableRow.RolloverInfo = Strings.reportRolloverEnabled;
            }
            else
            {
                missionSummaryTableRow.RolloverInfo = Strings.reportRolloverNotEnabled;
            }
            missionSummaryTableRow.AnalyseFrom = Strings.reportAnalysedIntervalStrg + " " + label4.Text.ToLower() + " " + analyseFromDateTimePicker.Value + " " + label3.Text.ToLower().Replace(":", "") + " " + analyseToDateTimePicker.Value + " " + currentDateTime;
            // Captions and parameter values for both Nurse-Saul and Arrhenius are stored whether
            // or not the methods are selected. The flags further down decide what the report
            // shows.
            missionSummaryTableRow.NurseSaulLabel = calculateNurseSaulCheckBox.Text;
            missionSummaryTableRow.DatumTValue = nurseSaulDatumTempLabel.Text + " " + nurseSaulDatumTValue.Value.ToString() + " " + nurseSaulDatumTUnitLabel.Text;
            missionSummaryTableRow.ArrheniusLabel = calculateArrheniusCheckBox.Text;
            missionSummaryTableRow.ActivationEnergyValue = arrheniusActivationEnergyLabel.Text + " " + arrheniusActivationEnergyValue.Value.ToString() + " " + arrheniusActivationEnergyUnitLabel.Text;
            missionSummaryTableRow.TrefValue = arrheniusTrefLabel.Text + " " + arrheniusTrefValue.Value.ToString() + " " + arrheniusTrefUnitLabel.Text;
            // Only one maturity calculation runs. Nurse-Saul wins if both boxes are checked, and
            // neither runs if both are clear. It runs before fillDataTable, and the grid is read
            // afterward.
            if (calculateNurseSaulCheckBox.Checked)
            {
                calculateNurseSaulTTFValue();
            }
            else if (calculateArrheniusCheckBox.Checked)
            {
                calculateArrheniusTTFValue();
            }
            fillDataTable();
            concreteReportDataSet.MissionSummaryTable.AddMissionSummaryTableRow(missionSummaryTableRow);
            globalTableRow.FooterLabel = "ExpressThermo 2007";
            globalTableRow.GraphLabel = graphTabPage.Title;
            globalTableRow.SummaryLabel = parametersTabPage.Title;
            globalTableRow.TableLabel = logDataTabPage.Title;
            globalTableRow.TemperatureLabel = readTemperatureGroupBox.Text;
            // When validTTF holds, an empty maturity-curve file name shows the TTF values. A set
            // file name shows estimated strength instead and records that file name.
            if (validTTF)
            {
                if (maturityCurveTextBox.Text == "")
                {
                    globalTableRow.ShowTTF = true;
                    globalTableRow.ShowEstimatedStrength = false;
                }
                else
                {
                    globalTableRow.ShowTTF = false;
                    globalTableRow.ShowEstimatedStrength = true;
                    globalTableRow.MCurveFileName = maturityCurveTextBox.Text;
                }
            }
            else
            {
                globalTableRow.ShowTTF = false;
                globalTableRow.ShowEstimatedStrength = false;
            }
            // ShowNurseCalculation follows the check box state even when validTTF is false.
            if (calculateNurseSaulCheckBox.Checked)
            {
                globalTableRow.ShowNurseCalculation = true;
            }
            else
            {
                globalTableRow.ShowNurseCalculation = false;
            }

            // The graph image is taken between graphHandler(true) and the parameterless
            // graphHandler() call, so the snapshot reflects the state the first call sets. The
            // second call runs before the method continues.
            graphHandler(true);
            // ZedGraph renders the pane as an 840 by 360 image at 150 dpi.
            Image concreteGraphImg = logGraphControl.GraphPane.GetImage(840, 360, 150.0F);
            // The image is embedded as PNG bytes, because the dataset column holds a byte array.
            globalTableRow.GraphImage = imageToByteArray(concreteGraphImg);
            graphHandler();
            // All eleven headers are looked up by column name. A missing column would make the
            // indexer return null and Trim throw.
            globalTableRow.TableDateTimeLabel = logDataGridView.Columns["dateTime"].HeaderText.Trim();
            globalTableRow.TableElapsedTimeLable = logDataGridView.Columns["elapsedTime"].HeaderText.Trim();
            globalTableRow.TableTempTopLabel = logDataGridView.Columns["temperatureCol"].HeaderText.Trim();
            globalTableRow.TableTempMiddleLabel = logDataGridView.Columns["temperatureMCol"].HeaderText.Trim();
            globalTableRow.TableTempBottomLabel = logDataGridView.Columns["temperatureBCol"].HeaderText.Trim();
            globalTableRow.TableTopTTFLabel = logDataGridView.Columns["tTFTopCol"].HeaderText.Trim();
            globalTableRow.TableMiddleTTFLabel = logDataGridView.Columns["tTFMidCol"].HeaderText.Trim();
            globalTableRow.TableBottomTTFLabel = logDataGridView.Columns["tTFBotCol"].HeaderText.Trim();
            globalTableRow.TableTopMCurve = logDataGridView.Columns["MCurveTopCol"].HeaderText.Trim();
            globalTableRow.TableMiddleMCurve = logDataGridView.Columns["mCurveMidCol"].HeaderText.Trim();
            globalTableRow.TableBottomMCurve = logDataGridView.Columns["mCurveBotCol"].HeaderText.Trim();
            // The report's time axis choice mirrors the menu item's checked state.
            if (showByElapsedTimeToolStripMenuItem.Checked == true)
            {
                globalTableRow.ShowByElapsedTime = true;
            }
            else
            {
                globalTableRow.ShowByElapsedTime = false;
            }
            concreteReportDataSet.GlobalTable.AddGlobalTableRow(globalTableRow);
            // The filter uses the same inclusive interval on column 0 as the single-device report.
            // There is no thermal-treatment index here.
            foreach (DataGridViewRow row in logDataGridView.Rows)
            {
                if (DateTime.Parse(row.Cells[0].Value.ToString()) >= analyseFromDateTimePicker.Value &&
                    DateTime.Parse(row.Cells[0].Value.ToString()) <= analyseToDateTimePicker.Value)
                {
                    ConcreteReportDataSet.LogTableRow logTableRow = concreteReportDataSet.LogTable.NewLogTableRow();
                    // Elapsed time is parsed with TimeSpan.Parse, so the cell text must be in a
                    // TimeSpan format such as "1.02:30:00".
                    logTableRow.LogDateTime = DateTime.Parse(row.Cells["dateTime"].Value.ToString());
                    logTableRow.ElapsedTime = TimeSpan.Parse(row.Cells["elapsedTime"].Value.ToString());
                    logTableRow.TopTemperature = Double.Parse(row.Cells["temperatureCol"].Value.ToString());
                    logTableRow.MiddleTemperature = Double.Parse(row.Cells["temperatureMCol"].Value.ToString());
                    logTableRow.BottomTemperature = Double.Parse(row.Cells["temperatureBCol"].Value.ToString());
                    // With a maturity-curve file, the maturity fields take the strength-curve
                    // columns. Otherwise they take the TTF columns. Every cell must parse as a
                    // double, or Double.Parse throws.
                    if (maturityCurveTextBox.Text != "")
                    {
                        logTableRow.TopMaturity = Double.Parse(row.Cells["MCurveTopCol"].Value.ToString());
                        logTableRow.MiddleMaturity = Double.Parse(row.Cells["mCurveMidCol"].Value.ToString());
                        logTableRow.BottomMaturity = Double.Parse(row.Cells["mCurveBotCol"].Value.ToString());
                    }
                    else
                    {
                        logTableRow.TopMaturity = Double.Parse(row.Cells["tTFTopCol"].Value.ToString());
                        logTableRow.MiddleMaturity = Double.Parse(row.Cells["tTFMidCol"].Value.ToString());
                        logTableRow.BottomMaturity = Double.Parse(row.Cells["tTFBotCol"].Value.ToString());
                    }
                    concreteReportDataSet.LogTable.AddLogTableRow(logTableRow);
                }
            }
            return concreteReportDataSet;
        }
        /// <summary>
        ///  Converts Image to byte array
        /// </summary>
        /// <param name="imageIn">Image object</param>
        /// <returns>byte []</returns>
        public byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return ms.ToArray();
        }
    }
}
