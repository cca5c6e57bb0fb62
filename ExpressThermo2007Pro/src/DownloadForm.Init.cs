/*
 * Fills the download form and parts of the main form from one MissionStatus. It sets the toolbar
 * state, the serial, name and model labels, and the scratchpad. It converts the mission times in
 * place to local time or UTC, then derives the PC-to-device clock difference and the mission
 * status text. After that it fills the sample-rate, temperature and humidity fields, the logo
 * tooltip and the certificate icon. It then clamps the analysis interval, reads the log through
 * readiButtonLog and sets the interval pickers. When _DS9108 is set, the three sensor entries
 * listed in _MainForm.DS9108Array[index] are looked up, and their in-progress flags and sample
 * ranges are combined.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using ExpressThermo2007Pro;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;
using USBEclo.OWEcloAPI;
using ZedGraph;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        public void initDownloadForm(MissionStatus mStatus, bool fromFile, bool fromOption)
        {
            // Saving, export and printing are turned on for the loaded mission, and window refresh
            // is turned off.
            parametersTabPage.Visible = true;
            parametersTabPage.Selected = true;
            _MainForm.SaveButton = true;
            _MainForm.SaveMenuItem = true;
            _MainForm.RefreshWindowButton = false;
            _MainForm.RefreshWindowMenuItem = false;
            _MainForm.ExportButton = true;
            _MainForm.PrintButton = true;

        int index = -1;

        // A DS9108 is identified by the first 16 characters of _ThisSerial. The index found here
        // is reused further down to reach its three sensor entries in ThermochronArray.
        if (_DS9108)
        {
            index = _MainForm.FindDS9108(_ThisSerial.Substring(0,16), _MainForm.DS9108Array);
            // For a DS9108 the scratchpad update button is always disabled, and the name label is
            // enabled only for a live device.
            if (fromFile) iButtonNameLabel.Enabled = false;
            else iButtonNameLabel.Enabled = true;
            iButtonModelLabel.Text = Strings.labelConcreteTemperatureSensor;
            scratchPadUpdateButton.Enabled = false;
        }
        else
        {
            if (fromFile)
            {
                // Data read from a file uses only the first 16 characters of SerialAddressString,
                // while a live device shows the whole string. In both cases RevertSN is applied
                // when OptionsRevertSN is set.
                if (Settings.Default.OptionsRevertSN) iButtonSerialNumLabel.Text = string.Format(Strings.iButtonSerialNumberLabel, RevertSN(mStatus.SerialAddressString.Substring(0,16).ToUpper()));
                else iButtonSerialNumLabel.Text = string.Format(Strings.iButtonSerialNumberLabel, mStatus.SerialAddressString.Substring(0, 16).ToUpper());
                iButtonNameLabel.Enabled = false;
                scratchPadUpdateButton.Enabled = false;
            }
            else
            {
                if (Settings.Default.OptionsRevertSN) iButtonSerialNumLabel.Text = string.Format(Strings.iButtonSerialNumberLabel, RevertSN(mStatus.SerialAddressString.ToUpper()));
                else iButtonSerialNumLabel.Text = string.Format(Strings.iButtonSerialNumberLabel, mStatus.SerialAddressString.ToUpper());
                scratchPadUpdateButton.Enabled = true;
            }
            iButtonModelLabel.Text = iButtonDesignation(mStatus.iButtonFamily);
            // The concrete tab belongs only to the DS9108 path. It is removed only if it is still
            // in the tab control, so calling this method again does no harm.
            if (dataTabControl.TabPages.Contains(concreteTabPage)) dataTabControl.TabPages.Remove(concreteTabPage);
        }

        // A null name, or one that is empty after Trim, is shown as "...".
        string msgName = "";
        if (mStatus.name != null) msgName = mStatus.name.Trim();
        if (msgName != "") iButtonNameLabel.Text = msgName;
        else iButtonNameLabel.Text = "...";
        dataScratchPadTextBox.Text = "";
        dataScratchPadTextBox.Text = mStatus.userScratchpad;

        // The six mission times are overwritten on mStatus itself. Every later step, and the
        // caller, therefore sees the converted values. DateTime.ToLocalTime leaves a Local-kind
        // value unchanged and treats Unspecified as UTC, and ToUniversalTime does the reverse.
        if (Settings.Default.OptionsSetLocalTime)
        {
            mStatus.currentTime = mStatus.currentTime.ToLocalTime();
            mStatus.firstSampleTime = mStatus.firstSampleTime.ToLocalTime();
            mStatus.lastSampleTime = mStatus.lastSampleTime.ToLocalTime();
            mStatus.analyseFrom = mStatus.analyseFrom.ToLocalTime();
            mStatus.analyseTo = mStatus.analyseTo.ToLocalTime();
            mStatus.missionStartTime = mStatus.missionStartTime.ToLocalTime();
            _MainForm.Local_GMTTime = Strings.msgLocalTime;
        }
        else
        {
            mStatus.currentTime = mStatus.currentTime.ToUniversalTime();
            mStatus.firstSampleTime = mStatus.firstSampleTime.ToUniversalTime();
            mStatus.lastSampleTime = mStatus.lastSampleTime.ToUniversalTime();
            mStatus.analyseFrom = mStatus.analyseFrom.ToUniversalTime();
            mStatus.analyseTo = mStatus.analyseTo.ToUniversalTime();
            mStatus.missionStartTime = mStatus.missionStartTime.ToUniversalTime();
            _MainForm.Local_GMTTime = Strings.msgGMTTime;
        }

        // This uses the PC clock in the same zone as the device time after the conversion above.
        // The value is positive when the PC is ahead of the device.
        TimeSpan delayError = (Settings.Default.OptionsSetLocalTime ? DateTime.Now : DateTime.UtcNow) - mStatus.currentTime;
        // Worked example: PC at 12:00:30 and device at 12:00:00 in the same zone gives a clockDiff
        // of 30.0; the sign flips if the device is ahead.
        clockDiff = delayError.TotalSeconds;

        // Only DS1925L04K gets setThermoHygroParametersTab; the other listed families get
        // setThermoParametersTab. DS1921H, DS1921Z and DS1923 also reset the high-resolution
        // checkbox to two states and unchecked; the temperature section below may set its state
        // again. An unlisted family gets no tab setup here.
        switch (mStatus.iButtonFamily)
        {
            case (OWEclo.iButtonFamily.DS1920):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1921G):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1822):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1921H):
                setThermoParametersTab();
                parameterTempHighResolutionCheckBox.ThreeState = false;
                parameterTempHighResolutionCheckBox.Checked = false;
                break;

            case (OWEclo.iButtonFamily.DS1921Z):
                setThermoParametersTab();
                parameterTempHighResolutionCheckBox.ThreeState = false;
                parameterTempHighResolutionCheckBox.Checked = false;
                break;

            case (OWEclo.iButtonFamily.DS1923):
                setThermoParametersTab();
                parameterTempHighResolutionCheckBox.ThreeState = false;
                parameterTempHighResolutionCheckBox.Checked = false;
                break;

            case (OWEclo.iButtonFamily.DS1925L04K):
                setThermoHygroParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1971):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1972L04):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1922L04):
                setThermoParametersTab();
                break;

            case (OWEclo.iButtonFamily.DS1973L04):
                setThermoParametersTab();
                break;
        }

        // Year 1 means DateTime.MinValue, which is taken as no recorded start time. The field then
        // shows "---" and is disabled.
        if (mStatus.missionStartTime.Year > 1)
        {
            parameterLogStartDateTimeTextBox.Text = mStatus.missionStartTime.ToString("G");
            parameterLogStartDateTimeTextBox.Enabled = true;
            parameterLogStartLabel.Enabled = true;
        }
        else
        {
            parameterLogStartDateTimeTextBox.Text = "---";
            parameterLogStartDateTimeTextBox.Enabled = false;
            parameterLogStartLabel.Enabled = false;
        }

        // In high-speed mode sampleRate is shown in seconds. Otherwise it is divided by 60 with
        // integer division, so 600 shows "10" minutes and 90 shows "1" minute. An "s" is appended
        // to the unit for every value except 1, including 0.
        if (mStatus.highSpeedSample)
        {
            parameterSampleRateTextBox.Text = mStatus.sampleRate.ToString();
            if (mStatus.sampleRate == 1) parameterSampleRateUnitLabel.Text = Strings.secondLabel;
            else parameterSampleRateUnitLabel.Text = Strings.secondLabel + "s";
        }
        else
        {
            parameterSampleRateTextBox.Text = (mStatus.sampleRate / 60).ToString();
            if (mStatus.sampleRate / 60 == 1) parameterSampleRateUnitLabel.Text = Strings.minuteLabel;
            else parameterSampleRateUnitLabel.Text = Strings.minuteLabel + "s";
        }

        // For a DS9108 the mission counts as in progress if any of its three sensors has one.
        // File-loaded sensors are stored under their name with "File" appended.
        bool ds9108Inprogress = false;
        if (_DS9108)
        {
                if (fromFile)
                {
                    iButtonDS1921 aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][0] + "File", _MainForm.ThermochronArray);
                    ds9108Inprogress = aux.MissionParameters.missionInProgress;
                    aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][1] + "File", _MainForm.ThermochronArray);
                    ds9108Inprogress |= aux.MissionParameters.missionInProgress;
                    aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][2] + "File", _MainForm.ThermochronArray);
                    ds9108Inprogress |= aux.MissionParameters.missionInProgress;
                }
                else
                {
                    iButtonDS1921 aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][0], _MainForm.ThermochronArray);
                    ds9108Inprogress = aux.MissionParameters.missionInProgress;
                    aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][1], _MainForm.ThermochronArray);
                    ds9108Inprogress |= aux.MissionParameters.missionInProgress;
                    aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][2], _MainForm.ThermochronArray);
                    ds9108Inprogress |= aux.MissionParameters.missionInProgress;
                }
        }

       // The status text is chosen in this order. With nothing in progress, it is terminated. With
       // no start delay and no wait for a temperature alarm, it is active. If the mission starts
       // on a temperature alarm, it says it is waiting for that alarm. Otherwise it gives the
       // computed start time.
       if (!mStatus.missionInProgress && !ds9108Inprogress)
         parameterStatusMsgLabel.Text = Strings.missionTerminated;
       else
       {
           if ((mStatus.startDelay.TotalSeconds == 0 && ( mStatus.missionInProgress || ds9108Inprogress) ) && !mStatus.startAfterTemperatureAlarm)
               parameterStatusMsgLabel.Text = Strings.missionActive;
           else
           {
               if (mStatus.startAfterTemperatureAlarm) parameterStatusMsgLabel.Text = Strings.waitForAlarmOccur;
               else
               {
                   // The start time is the device's current time plus the delay, rounded up to the
                   // next whole minute when seconds remain. For example, 10:15:20 plus 5 minutes
                   // gives 10:20:20 and is shown as 10:21:00. Rebuilding the DateTime also drops
                   // milliseconds and its Kind.
                   DateTime startOnTemp = mStatus.currentTime;
                   startOnTemp = startOnTemp.AddMinutes(mStatus.startDelay.TotalMinutes);
                   if (startOnTemp.Second > 0) startOnTemp = new DateTime(startOnTemp.Year, startOnTemp.Month, startOnTemp.Day, startOnTemp.Hour, startOnTemp.Minute, 0).AddMinutes(1);
                   parameterStatusMsgLabel.Text = string.Format(Strings.waitOnStartDelay, startOnTemp.ToString());
               }
           }
        }

        if (mStatus.rolloverEnable) parameterRolloverEnableCheckBox.Checked = true;
        else parameterRolloverEnableCheckBox.Checked = false;

        // Temperature logging decides whether the read group and the resolution and alarm controls
        // are enabled and filled.
        if (mStatus.temperatureLogEnable)
        {
            readTemperatureGroupBox.Enabled = true;
            parameterTempLogEnabledCheckBox.CheckState = CheckState.Checked;
            if (mStatus.temperatureHighResLog)
            {
                parameterTempHighResolutionCheckBox.CheckState = CheckState.Checked;
                parameterTempHighResolutionCheckBox.Enabled = true;
            }
            else
            {
                // When high-resolution logging is off, a serial whose first two characters are
                // "21" shows the checkbox as Indeterminate rather than Unchecked. Either way the
                // checkbox is disabled.
                if (mStatus.SerialAddressString.Substring(0, 2).Equals("21")) parameterTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
                else parameterTempHighResolutionCheckBox.CheckState = CheckState.Unchecked;
                parameterTempHighResolutionCheckBox.Enabled = false;
            }

            // The unit labels follow OptionsCelsius, the same setting that decides whether the
            // thresholds below are converted.
            if (Settings.Default.OptionsCelsius)
            {
                parameterTempThresholdHighUnitLabel.Text = "ºC";
                parameterTempThresholdLowUnitLabel.Text = "ºC";
            }
            else
            {
                parameterTempThresholdHighUnitLabel.Text = "ºF";
                parameterTempThresholdLowUnitLabel.Text = "ºF";
            }

            if (mStatus.temperatureHighAlarmEnable)
            {
                parameterTempThresholdHighCheckBox.CheckState = CheckState.Checked;
                parameterTempThresholdHighCheckBox.Enabled = true;
                parameterTempThresholdHighUnitLabel.Enabled = true;
                // Thresholds are shown in Celsius as stored, or converted to Fahrenheit as C × 1.8
                // + 32; for example, 25 shows as 77. ToString uses the current culture's number
                // format.
                if (Settings.Default.OptionsCelsius) parameterTempThresholdHighTextBox.Text = mStatus.temperatureHighThreshold.ToString();
                else parameterTempThresholdHighTextBox.Text = (mStatus.temperatureHighThreshold * 1.8 + 32.0).ToString();
                parameterTempThresholdHighAlarmLabel.Enabled = true;
                // An occurred alarm is shown in bold red, and no alarm in regular black. A new
                // Font is created on every call.
                if (mStatus.temperatureHighAlarmOccurred)
                {
                    parameterTempThresholdHighAlarmLabel.Text = Strings.alarmOccurredMsg;
                    parameterTempThresholdHighAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                    parameterTempThresholdHighAlarmLabel.ForeColor = Color.Red;
                }
                else
                {
                    parameterTempThresholdHighAlarmLabel.Text = Strings.noAlarmMsg;
                    parameterTempThresholdHighAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
                    parameterTempThresholdHighAlarmLabel.ForeColor = Color.Black;
                }
            }
            else
            {
                parameterTempThresholdHighCheckBox.CheckState = CheckState.Unchecked;
                parameterTempThresholdHighCheckBox.Enabled = false;
                parameterTempThresholdHighAlarmLabel.Enabled = false;
                parameterTempThresholdHighAlarmLabel.Text = "";
                parameterTempThresholdHighUnitLabel.Enabled = false;
                parameterTempThresholdHighTextBox.Text = "";
            }

            // The low alarm is handled exactly like the high alarm, including the Fahrenheit
            // conversion.
            if (mStatus.temperatureLowAlarmEnable)
            {
                parameterTempThresholdLowCheckBox.CheckState = CheckState.Checked;
                parameterTempThresholdLowCheckBox.Enabled = true;
                parameterTempThresholdLowAlarmLabel.Enabled = true;
                parameterTempThresholdLowUnitLabel.Enabled = true;
                if (Settings.Default.OptionsCelsius) parameterTempThresholdLowTextBox.Text = mStatus.temperatureLowThreshold.ToString();
                else parameterTempThresholdLowTextBox.Text = (mStatus.temperatureLowThreshold * 1.8 + 32.0).ToString();
                if (mStatus.temperatureLowAlarmOccurred)
                {
                    parameterTempThresholdLowAlarmLabel.Text = Strings.alarmOccurredMsg;
                    parameterTempThresholdLowAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                    parameterTempThresholdLowAlarmLabel.ForeColor = Color.Red;
                }
                else
                {
                    parameterTempThresholdLowAlarmLabel.Text = Strings.noAlarmMsg;
                    parameterTempThresholdLowAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
                    parameterTempThresholdLowAlarmLabel.ForeColor = Color.Black;
                }
            }
            else
            {
                parameterTempThresholdLowCheckBox.CheckState = CheckState.Unchecked;
                parameterTempThresholdLowCheckBox.Enabled = false;
                parameterTempThresholdLowAlarmLabel.Enabled = false;
                parameterTempThresholdLowAlarmLabel.Text = "";
                parameterTempThresholdLowUnitLabel.Enabled = false;
                parameterTempThresholdLowTextBox.Text = "";
            }
        }
        else
        {
            // With temperature logging off, the checkboxes are set to Indeterminate and the
            // threshold texts are cleared. The alarm and unit labels are not changed in this
            // branch.
            readTemperatureGroupBox.Enabled = false;
            parameterTempLogEnabledCheckBox.CheckState = CheckState.Indeterminate;
            parameterTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
            parameterTempThresholdHighCheckBox.CheckState = CheckState.Indeterminate;
            parameterTempThresholdLowCheckBox.CheckState = CheckState.Indeterminate;
            parameterTempThresholdHighTextBox.Text = "";
            parameterTempThresholdLowTextBox.Text = "";
        }

        // Humidity controls are filled only for DS1925L04K; for other families this method leaves
        // them as they were.
        if (mStatus.iButtonFamily == OWEclo.iButtonFamily.DS1925L04K)
        {
            if (mStatus.humidityLogEnable)
            {
                readHumidityGroupBox.Enabled = true;
                parameterRHLogEnabledCheckBox.CheckState = CheckState.Checked;
                parameterRHLogEnabledCheckBox.Enabled = true;
                readHumidityGroupBox.Enabled = true;
                if (mStatus.humidityHighResLog)
                {
                    parameterRHHighResolutionCheckBox.CheckState = CheckState.Checked;
                    parameterRHHighResolutionCheckBox.Enabled = true;
                }
                else
                {
                    parameterRHHighResolutionCheckBox.CheckState = CheckState.Unchecked;
                    parameterRHHighResolutionCheckBox.Enabled = false;
                }
   
                if (mStatus.humidityHighAlarmEnable)
                {
                    parameterRHThresholdHighCheckBox.Enabled = true;
                    parameterRHThresholdHighCheckBox.CheckState = CheckState.Checked;
                    // Humidity thresholds are shown as stored, with no unit conversion.
                    parameterRHThresholdHighTextBox.Text = mStatus.humidityHighThreshold.ToString();
                    parameterRHThresholdHighAlarmLabel.Enabled = true;
                    parameterRHThresholdHighUnitLabel.Enabled = true;
                    if (mStatus.humidityHighAlarmOccurred)
                    {
                        parameterRHThresholdHighAlarmLabel.Text = Strings.alarmOccurredMsg;
                        parameterRHThresholdHighAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                        parameterRHThresholdHighAlarmLabel.ForeColor = Color.Red;
                    }
                    else
                    {
                        parameterRHThresholdHighAlarmLabel.Text = Strings.noAlarmMsg;
                        parameterRHThresholdHighAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
                        parameterRHThresholdHighAlarmLabel.ForeColor = Color.Black;
                    }
                }
                else
                {
                    parameterRHThresholdHighCheckBox.CheckState = CheckState.Unchecked;
                    parameterRHThresholdHighCheckBox.Enabled = false;
                    parameterRHThresholdHighTextBox.Text = "";
                    parameterRHThresholdHighAlarmLabel.Text = "";
                    parameterRHThresholdHighAlarmLabel.Enabled = false;
                    parameterRHThresholdHighUnitLabel.Enabled = false;
                }

                if (mStatus.humidityLowAlarmEnable)
                {
                    parameterRHThresholdLowCheckBox.CheckState = CheckState.Checked;
                    parameterRHThresholdLowCheckBox.Enabled = true;
                    parameterRHThresholdLowTextBox.Text = mStatus.humidityLowThreshold.ToString();
                    parameterRHThresholdLowAlarmLabel.Enabled = true;
                    parameterRHThresholdLowUnitLabel.Enabled = true;
                    if (mStatus.humidityLowAlarmOccurred)
                    {
                        parameterRHThresholdLowAlarmLabel.Text = Strings.alarmOccurredMsg;
                        parameterRHThresholdLowAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
                        parameterRHThresholdLowAlarmLabel.ForeColor = Color.Red;
                    }
                    else
                    {
                        parameterRHThresholdLowAlarmLabel.Text = Strings.noAlarmMsg;
                        parameterRHThresholdLowAlarmLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
                        parameterRHThresholdLowAlarmLabel.ForeColor = Color.Black;
                    }
                }
                else
                {
                    parameterRHThresholdLowCheckBox.CheckState = CheckState.Unchecked;
                    parameterRHThresholdLowCheckBox.Enabled = false;
                    parameterRHThresholdLowTextBox.Text = "";
                    parameterRHThresholdLowAlarmLabel.Text = "";
                    parameterRHThresholdLowAlarmLabel.Enabled = false;
                    parameterRHThresholdLowUnitLabel.Enabled = false;
                }
            }
            else
            {
                // With humidity logging off, the RH checkboxes are set to Indeterminate and the RH
                // threshold texts are cleared, as in the temperature case.
                readHumidityGroupBox.Enabled = false;
                parameterRHLogEnabledCheckBox.CheckState = CheckState.Indeterminate;
                parameterRHHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
                parameterRHThresholdHighCheckBox.CheckState = CheckState.Indeterminate;
                parameterRHThresholdLowCheckBox.CheckState = CheckState.Indeterminate;
                parameterRHThresholdHighTextBox.Text = "";
                parameterRHThresholdLowTextBox.Text = "";
            }
        }

        // The string[] is passed as Format's params object[], so its single element fills {0}. The
        // resolution texts use a decimal comma whatever the current culture is.
        string[] resolution = new string[] { "0,5ºC" };
        string ds1820Res = string.Format(Strings.tempResolution, resolution);
        string ds1921gRes = "0,5ºC / 0,0625ºC";
        string ds1923Res = "0,6% / 0,04%";
        string ds1921gRecoveryMode = string.Format(Strings.tempResolution, ds1921gRes);
        string ds1923RecoveryMode = string.Format(Strings.humResolution, ds1923Res);

        // The logo changes only for a DS9108, either live or from a file, or for a non-DS9108
        // loaded from a file. A live non-DS9108 keeps its current image.
        if (_DS9108)
        {
            if (fromFile) iButtonLogoPictureBox.Image = Properties.Resources.ds9108_document_4848sh;
            else iButtonLogoPictureBox.Image = Properties.Resources.ds9108_4848sh;
        }
        else if (fromFile) iButtonLogoPictureBox.Image = Properties.Resources.iButton_document_4848sh;

        // Each family's tooltip lists the family name, a range string and one or two resolution
        // lines. For DS1920 on a DS9108 the family name is left out.
        switch (mStatus.iButtonFamily)
        {
            case (OWEclo.iButtonFamily.DS1920):
                if (_DS9108)
                    downloadToolTip.SetToolTip(iButtonLogoPictureBox, Strings.labelConcreteTemperatureSensor + Environment.NewLine + Strings.range40_85 + Environment.NewLine + ds1820Res);
                else
                    downloadToolTip.SetToolTip(iButtonLogoPictureBox, Strings.labelConcreteTemperatureSensor + mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range40_85 + Environment.NewLine + ds1820Res);
                break;
            case (OWEclo.iButtonFamily.DS1921G):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range15_46 + Environment.NewLine + ds1820Res);
                break;
            case (OWEclo.iButtonFamily.DS1822):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range5_26 + Environment.NewLine + ds1820Res);
                break;
            case (OWEclo.iButtonFamily.DS1921H):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range15_140 + Environment.NewLine + ds1921gRecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1921Z):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range40_85 + Environment.NewLine + ds1921gRecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1923):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range0_125 + Environment.NewLine + ds1921gRecoveryMode);
                break;
             case (OWEclo.iButtonFamily.DS1925L04K):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString() + Environment.NewLine + Strings.range20_85 + Environment.NewLine + ds1921gRecoveryMode + Environment.NewLine + ds1923RecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1971):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString().Replace("LF","L-F") + Environment.NewLine + Strings.range40_85 + Environment.NewLine + ds1921gRecoveryMode + Environment.NewLine + ds1923RecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1972L04):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString().Replace("LF","L-F") + Environment.NewLine + Strings.range10_85 + Environment.NewLine + ds1921gRecoveryMode + Environment.NewLine + ds1923RecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1922L04):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString().Replace("LF","L-F") + Environment.NewLine + Strings.range20_85 + Environment.NewLine + ds1921gRecoveryMode + Environment.NewLine + ds1923RecoveryMode);
                break;
            case (OWEclo.iButtonFamily.DS1973L04):
                downloadToolTip.SetToolTip(iButtonLogoPictureBox, mStatus.iButtonFamily.ToString().Replace("LF","L-F") + Environment.NewLine + Strings.range30_85 + Environment.NewLine + ds1921gRecoveryMode + Environment.NewLine + ds1923RecoveryMode);
                break;
            // An unlisted family turns the whole ToolTip component off. This also hides the
            // certificate tooltip set below, and this method does not turn it back on.
            default:
                downloadToolTip.Active = false;
                break;
        }

        // The certificate check runs only when OptionsUseDigitalCertificate is set. Otherwise a
        // grayed icon with an empty tooltip is shown.
        if (Settings.Default.OptionsUseDigitalCertificate) verifyCertificate(mStatus, fromFile);
        else
        {
            certificatePictureBox.Image = Properties.Resources.certificate_grayed_3232sh;
            downloadToolTip.SetToolTip(certificatePictureBox, "");
        }

        // The analysis window is clamped to the sample range. Both are already converted to the
        // same zone above. For example, analyseFrom 09:55 with a first sample at 10:00 becomes
        // 10:00.
        if (mStatus.analyseFrom < mStatus.firstSampleTime) mStatus.analyseFrom = mStatus.firstSampleTime;
        if (mStatus.analyseTo > mStatus.lastSampleTime) mStatus.analyseTo = mStatus.lastSampleTime;

        // A DS9108 log is read using the first 16 characters of its serial; any other device uses
        // its full serial string.
        if (_DS9108)
            readiButtonLog(ThisSerial.Substring(0, 16), fromFile, fromOption);
        else readiButtonLog(mStatus.SerialAddressString, fromFile, fromOption);
    
        // With no logged samples, the interval checkbox is disabled, the status message is hidden,
        // and changesAllowed is not touched.
        if (mStatus.missionLogSamples != 0)
        {
            // changesAllowed is held false while the pickers and interval checkbox are set, and
            // set back to true afterwards.
            changesAllowed = false;
            analyseIntervalCheckBox.Enabled = true;
            DateTime firstSampleTime = new DateTime();
            DateTime lastSampleTime = new DateTime();

            // For a DS9108 the range is the overlap of the three sensors: the latest first sample
            // and the earliest last sample. For example, first samples at 10:00, 10:02 and 10:01
            // give 10:02.
            if (_DS9108)
            {
                    if (fromFile)
                    {
                        iButtonDS1921 aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][0] + "File", _MainForm.ThermochronArray);
                        firstSampleTime = aux.MissionParameters.firstSampleTime;
                        lastSampleTime = aux.MissionParameters.lastSampleTime;
                        aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][1] + "File", _MainForm.ThermochronArray);
                        if (firstSampleTime < aux.MissionParameters.firstSampleTime) firstSampleTime = aux.MissionParameters.firstSampleTime;
                        if (lastSampleTime > aux.MissionParameters.lastSampleTime) lastSampleTime = aux.MissionParameters.lastSampleTime;
                        aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][2] + "File", _MainForm.ThermochronArray);
                        if (firstSampleTime < aux.MissionParameters.firstSampleTime) firstSampleTime = aux.MissionParameters.firstSampleTime;
                        if (lastSampleTime > aux.MissionParameters.lastSampleTime) lastSampleTime = aux.MissionParameters.lastSampleTime;
                    }
                    else
                    {
                        iButtonDS1921 aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][0], _MainForm.ThermochronArray);
                        firstSampleTime = aux.MissionParameters.firstSampleTime;
                        lastSampleTime = aux.MissionParameters.lastSampleTime;
                        aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][1], _MainForm.ThermochronArray);
                        if (firstSampleTime < aux.MissionParameters.firstSampleTime) firstSampleTime = aux.MissionParameters.firstSampleTime;
                        if (lastSampleTime > aux.MissionParameters.lastSampleTime) lastSampleTime = aux.MissionParameters.lastSampleTime;
                        aux = _MainForm.FindThermochron(_MainForm.DS9108Array[index][2], _MainForm.ThermochronArray);
                        if (firstSampleTime < aux.MissionParameters.firstSampleTime) firstSampleTime = aux.MissionParameters.firstSampleTime;
                        if (lastSampleTime > aux.MissionParameters.lastSampleTime) lastSampleTime = aux.MissionParameters.lastSampleTime;
                    }
            }
            else
            {
                firstSampleTime = mStatus.firstSampleTime;
                lastSampleTime = mStatus.lastSampleTime;
            }

            // As with the start time, year 1 means no stored interval, and then the pickers are
            // left as they are.
            if (mStatus.analyseFrom.Year > 1)
            {
                // The bounds are widened before Value is set, because DateTimePicker rejects a
                // Value outside its current MinDate and MaxDate, which may still be those of an
                // earlier call. MaxDate is then narrowed before MinDate, so MinDate is never above
                // MaxDate.
                analyseFromDateTimePicker.MaxDate = new DateTime(9000, 1, 1);
                analyseFromDateTimePicker.MinDate = new DateTime(1800, 1, 1);
                analyseFromDateTimePicker.Value = mStatus.analyseFrom;
                analyseFromDateTimePicker.MaxDate = lastSampleTime;
                analyseFromDateTimePicker.MinDate = firstSampleTime;
                // The value the picker holds after its bounds are narrowed is copied into
                // AnalyseFromDateTime. The To picker gets the same treatment below.
                AnalyseFromDateTime.Value = analyseFromDateTimePicker.Value;
                analyseToDateTimePicker.MaxDate = new DateTime(9000, 1, 1);
                analyseToDateTimePicker.MinDate = new DateTime(1800, 1, 1);
                analyseToDateTimePicker.Value = mStatus.analyseTo;
                analyseToDateTimePicker.MaxDate = lastSampleTime;
                analyseToDateTimePicker.MinDate = firstSampleTime;
                AnalyseToDateTime.Value = analyseToDateTimePicker.Value;
                // The interval is compared with this device's own first and last sample times, not
                // with the combined DS9108 range. Any difference shows the interval message on the
                // main form and checks the interval box.
                if (analyseFromDateTimePicker.Value != mStatus.firstSampleTime || analyseToDateTimePicker.Value != mStatus.lastSampleTime)
                {
                    _MainForm.StatusMsg.Visible = true;
                    _MainForm.StatusMsg.Text = Strings.msgAnalyseInterval;
                    analyseIntervalCheckBox.Checked = true;
                }
                else
                {
                    _MainForm.StatusMsg.Visible = false;
                    _MainForm.StatusMsg.Text = "";
                    analyseIntervalCheckBox.Checked = false;
                }
            }
            // changesAllowed is set back to true only on this branch, after all picker updates are
            // done.
            changesAllowed = true;
            }
            else
            {
                analyseIntervalCheckBox.Enabled = false;
                _MainForm.StatusMsg.Visible = false;
                _MainForm.StatusMsg.Text = "";
            }
        }
    }
}
