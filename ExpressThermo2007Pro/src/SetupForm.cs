/*
 * Drives the mission setup panel for temperature and temperature/humidity devices. It fills the
 * controls from one of three sources: a device's mission status, a saved template file, or a fresh
 * read through the main form. It keeps the controls consistent while the user edits them, then
 * writes the chosen settings into mission parameters and asks the main form to start the mission.
 * initiButtonClass stores one of two device objects and calls initSetupForm, which picks
 * SetupThermochron or SetupThermoHygrochron and then either loads a template or computes the log
 * duration. Change handlers enable dependent controls and keep each low threshold at or below its
 * high threshold. programButton_Click validates the start settings, checks the connected device
 * against the one on screen, and hands off to getProgramThermochronSettings or
 * getProgramThermoHygrochronSettings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Xml;
using Crownwood.DotNetMagic.Controls;
using ExpressThermo2007Pro.Properties;
using ThermalMapping;
using USBEclo.OWEcloAPI;
using USBEclo.Utils;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// Main program setup. Setup mission parameters. Read program, setup and mission parameters.
    /// </summary>
    public partial class SetupForm : Form
    {
        /// <summary>
        /// The two device slots. Almost every reader tests _Thermochron first, so when both are set
        /// the Thermochron wins. When _Thermochron is null, initSetupForm, SetupThermoHygrochron
        /// and setThresholdMaxMin expect _ThermoHygrochron to be set.
        /// </summary>
        private USBEclo.OWEcloAPI.iButtonDS1921 _Thermochron;
        /// <summary>
        /// Plain accessors over the field. readSettings clears both devices through these
        /// properties, and the DS9108 branch and the final Thermochron programming call read the
        /// device back through this one.
        /// </summary>
        public iButtonDS1921 Thermochron
        {
            get { return _Thermochron; }
            set { _Thermochron = value; }
        }
        private iButtonDS1922_3 _ThermoHygrochron;
        public iButtonDS1922_3 ThermoHygrochron
        {
            get { return _ThermoHygrochron; }
            set { _ThermoHygrochron = value; }
        }

        /// <summary>
        /// Public flag that marks DS9108 devices. When true, the temperature threshold and
        /// resolution controls stay disabled and the scratch pad tab is refused.
        /// getProgramThermochronSettings skips the scratch pad and valid-code writes, and
        /// programButtonHandler programs each of the first three serial numbers of the matching
        /// DS9108Array entry.
        /// </summary>
        public bool isDS9108;
        /// <summary>
        /// Inputs and result for ThreadedMsgBox. programButtonHandler fills the text, buttons and
        /// icon before starting the thread and reads msgBoxDialogResult only after Join returns, so
        /// these fields carry the question and the answer between the two threads.
        /// </summary>
        private string msgBoxText;
        private MessageBoxButtons msgButtons;
        private MessageBoxIcon msgBoxIcons;
        private DialogResult msgBoxDialogResult;

        /// <summary>
        /// Set by initiButtonClass. When true, initSetupForm loads the template named by the main
        /// form instead of just computing the log duration. getMissionTemplateFromFile clears it on
        /// a read error before calling initSetupForm again, which keeps that second call from
        /// trying the same file.
        /// </summary>
        private bool FromTemplate;

        /// <summary>
        /// Looked up by form name among the open forms while this form is being built, because
        /// field initializers run before the constructor body. This form therefore expects a form
        /// named MainForm to be open before it is created. Button states, settings reads, device
        /// communication and mission start all go through it.
        /// </summary>
        MainForm _MainForm = (MainForm)System.Windows.Forms.Application.OpenForms["MainForm"];

        public SetupForm()
        {
            // InitializeComponent leaves HelpNamespace null, so the help file path is assigned
            // afterwards. It points at a .chm file next to the executable, and
            // SetupForm_HelpRequested opens that file.
            this.InitializeComponent();
            this.helpProvider1.HelpNamespace =System.Windows.Forms.Application.StartupPath + @"\expressthermo2007.chm";

        }

        /// <summary>
        /// Entry point for a new setup. Either device may be null, but initSetupForm needs at least
        /// one and uses the Thermochron when both are given. The result is initSetupForm's: false
        /// only when a requested template could not be read or did not match the device family.
        /// </summary>
        public bool initiButtonClass(iButtonDS1921 thermochron, iButtonDS1922_3 thermoHygrochron, bool fromTemplate)
        {
            _Thermochron = thermochron;
            _ThermoHygrochron = thermoHygrochron;

            FromTemplate = fromTemplate;

            return initSetupForm();
        }

        // Init Setup form
        public bool initSetupForm()
        {
            // Disables nine main-form commands while setup is shown. SetupForm_FormClosed turns
            // back on only NewMissionTemplate, NewMission and SetupButton. SetupForm_Enter
            // disables the six save, export, print and refresh commands again each time the form
            // is entered.
            _MainForm.SaveButton = false;
            _MainForm.SaveMenuItem = false;
            _MainForm.ExportButton = false;
            _MainForm.PrintButton = false;
            _MainForm.RefreshWindowButton = false;
            _MainForm.RefreshWindowMenuItem = false;
            _MainForm.NewMissionTemplate = false;
            _MainForm.NewMission = false;
            _MainForm.SetupButton = false;


            // Brings the parameters tab to the front on every initialisation, including the second
            // run after a template error.
            programParametersTabPage.Visible = true;
            programParametersTabPage.Selected = true;

            // The device type decides which setup method shapes the controls. mStatus is kept only
            // to supply the stored scratch pad text below.
            MissionStatus mStatus = null;

            if (_Thermochron != null)
            {
                 mStatus = _Thermochron.MissionParameters;
                 this.SetupThermochron();
            }
            else
            {
                mStatus = _ThermoHygrochron.MissionParameters;
                this.SetupThermoHygrochron();
            }

            // Only the unit labels change with the Celsius option. The numbers in the threshold
            // boxes are taken in that unit: the programming methods convert them to Celsius, and
            // readSettings converts device values from Celsius.
            if (Settings.Default.OptionsCelsius)
            {
                this.programTempThresholdHighUnitLabel.Text = "ºC";
                this.programTempThresholdLowUnitLabel.Text = "ºC";
            }
            else
            {
                this.programTempThresholdHighUnitLabel.Text = "ºF";
                this.programTempThresholdLowUnitLabel.Text = "ºF";
            }

                // Clearing first makes TextChanged fire for the loaded text whenever it is
                // non-empty, even if it equals what the box already holds, so the characters-left
                // label is recomputed for this device.
                programScratchPadTextBox.Text = "";
                programScratchPadTextBox.Text = mStatus.userScratchpad;
              
           

            // With a template, the duration is not computed here.
            // LoadMissionParametersFromTemplate sets the rate and check boxes, and their handlers
            // recompute it when those values change. A failed template returns false after
            // getMissionTemplateFromFile has already reset the form.
            if (FromTemplate)
            {
                if (!getMissionTemplateFromFile())
                    return false;
            }
            else
            {
                updateLogDuration();
            }
          
            return true;
        }

         // Definition of ROM name for thermo as an array of bytes
        private byte[] BuilNameArray(string name)
        {
            // Builds a 32-byte name record. Bytes 0 to 30 hold the name, one byte per character,
            // padded with spaces (0x20), and byte 31 holds a CRC8 over those 31 bytes. The cast to
            // byte keeps only the low 8 bits of each char. Example: "Lab" gives 'L', 'a', 'b' in
            // bytes 0 to 2, spaces in 3 to 30, then the CRC. A 32nd character would be overwritten
            // by the CRC, and a 33rd indexes past the array.
            byte[] nameBytesArray = new byte[32];         

            int index = 0;
            for (; index < name.Length; ++index)
            {
                // char.Parse on a one-character substring returns that character, so each step
                // copies name[index].
                nameBytesArray[index] = (byte)(char.Parse(name.Substring(index, 1)));
            }

            //   for empty spaces...
            for (; index < 31; ++index)
            {
                nameBytesArray[index] = 0x20;
            }

            // CRC 8 in the last byte
            nameBytesArray[31] = (byte)CRC8.compute(nameBytesArray, 0, 31);

            return nameBytesArray;
        }

        /// <summary>
        /// i-button Designation
        /// </summary>
        /// <param name="iBFamilly"></param>
        /// <returns></returns>
        private string iButtonDesignation(OWEclo.iButtonFamily iBFamilly)
        {
            // Maps a family value to a display word. Hygrochron_DS1922L_LOG8 gives "Hygrochron",
            // and the six DS1921 and four DS9108 families give "Thermochron". Any other family
            // matches no case and returns the empty string.
            string dev = "";
            switch (iBFamilly)
            {
                case OWEclo.iButtonFamily.Thermochron_DS1921G_000:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermochron_DS1921G_HF_001:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermochron_DS1921G_F5_002:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermochron_DS1921G_L40_000:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermochron_DS1921G_LOG8_000:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermochron_DS1921H_LOG8:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8:
                    dev = "Hygrochron";
                    break;

                case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WE0:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED0:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED1:
                    dev = "Thermochron";
                    break;
                case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED2:
                    dev = "Thermochron";
                    break;
            }
            return dev;
        }

        private void programScratchPadTextBox_TextChanged(object sender, EventArgs e)
        {
            // Counts down from a 383-character budget: typing "Hello" leaves 378, shown with the
            // localized suffix. An empty box gives 383, which fails the test below, so the label
            // is cleared instead of showing the full count. Text longer than 383 characters yields
            // a negative number.
            int charsLeft = 383 - programScratchPadTextBox.Text.Length;
            if (charsLeft < 383)
            {
                programCharsLeftLabel.Text = charsLeft.ToString() + Strings.scratchpadCharsLeft;
            }
            else
            {
                programCharsLeftLabel.Text = "";
            }
        }

        private void programLogTemperatureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With logging on, each threshold box is enabled, and its numeric field is enabled
            // only if that box is already checked. This branch never disables the numeric fields,
            // so they keep their previous state. With logging off, every temperature control below
            // the log box is disabled.
            if (programLogTemperatureCheckBox.Checked)
            {
                programTempHighResolutionCheckBox.Enabled = true;
                programTemperatureThresholdHighCheckBox.Enabled = true;
                if (programTemperatureThresholdHighCheckBox.Checked)
                {
                    programTemperatureThresholdHighNumericUpDown.Enabled = true;
                }

                programTemperatureThresholdLowCheckBox.Enabled = true;
                if (programTemperatureThresholdLowCheckBox.Checked)
                {
                    programTemperatureThresholdLowNumericUpDown.Enabled = true;
                }
            }
            else
            {
                programTempHighResolutionCheckBox.Enabled = false;
                programTemperatureThresholdHighCheckBox.Enabled = false;
                programTemperatureThresholdHighNumericUpDown.Enabled = false;
                programTemperatureThresholdLowCheckBox.Enabled = false;
                programTemperatureThresholdLowNumericUpDown.Enabled = false;
            }

            // The DS9108 flag overrides both branches, so on those devices the resolution and
            // threshold controls stay disabled whatever the log box says.
            if (isDS9108)
            {
                programTempHighResolutionCheckBox.Enabled = false;
                programTemperatureThresholdHighCheckBox.Enabled = false;
                programTemperatureThresholdHighNumericUpDown.Enabled = false;
                programTemperatureThresholdLowCheckBox.Enabled = false;
                programTemperatureThresholdLowNumericUpDown.Enabled = false;
            }

            // The program button needs at least one channel logged. Checked is true for an
            // Indeterminate box too, so on a Thermochron, whose humidity box is Indeterminate, the
            // button stays enabled even with temperature logging off.
            if (programLogTemperatureCheckBox.Checked == false && programLogRelativeHumidityCheckBox.Checked == false)
            {
                programButton.Enabled = false;
            }
            else
            {
                programButton.Enabled = true;
            }

            // The temperature log state feeds the temperature weight in updateLogDuration, so the
            // duration label is refreshed on every change.
            updateLogDuration();
        }

        /// <summary>
        /// Calculates the programmed log duration.
        /// </summary>
        private void updateLogDuration()
        {
            // Estimates how long logging can run before memory fills. The estimate uses the sample
            // interval and, for serial addresses starting with "41", which channels are logged at
            // which resolution. It expects one device field to be set, since the address is read
            // from mStatus without a null test. The label shows a seconds field only for "41"
            // addresses.
            TimeSpan duration = new TimeSpan();

            MissionStatus mStatus = null;

            if (_Thermochron != null)
            {
                 mStatus = _Thermochron.MissionParameters;
            }
            else if (_ThermoHygrochron != null)
            {
                mStatus = _ThermoHygrochron.MissionParameters;
            }

            // Addresses starting with "21" are always counted in minutes, with a fixed 2048
            // intervals. A rate of 10 gives 20,480 minutes, shown as 14 days 5 hours 20 minutes.
            if (mStatus.SerialAddressString.Substring(0, 2) == "21")
            {
                duration = new TimeSpan(0, (int)programSampleRateNumericUpDown.Value * 2048, 0);
            }
            else if (mStatus.SerialAddressString.Substring(0, 2) == "41")
            {
                // temp and hum are weights: 0 when a channel is off, 1 at normal resolution, 2
                // when its high-resolution box is exactly Checked. Their sum picks the interval
                // count, which falls as the sum rises: 1 gives 8192, 2 gives 4096, 3 gives 2560, 4
                // gives 2048. A sum of 2 covers temperature high-res alone, humidity high-res
                // alone, or both channels at normal resolution.
                int temp = 0;
                int hum = 0;

                // Temperature uses Checked while humidity below compares CheckState. An
                // Indeterminate temperature box would count as logging, but an Indeterminate
                // humidity box does not.
                if (this.programLogTemperatureCheckBox.Checked)
                {
                    temp = 1;
                    if (programTempHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        temp = 2;
                    }
                }
                else
                    temp = 0;
                if (this.programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
                {
                    hum = 1;
                    if (humHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        hum = 2;
                    }
                }
                else
                    hum = 0;

                switch (temp + hum)
                {
                    // Sum 1 with the first combo entry (seconds) and a rate of 1 gives 8192
                    // seconds, shown as 0 days 2 hours 16 minutes 32 seconds. With minutes, the
                    // same rate gives 8192 minutes, which is 5 days 16 hours 32 minutes.
                    case 1:
                        if (programMinSecComboBox.Text == programMinSecComboBox.Items[0].ToString())
                        {
                            duration = new TimeSpan(0, 0, (int)(programSampleRateNumericUpDown.Value * 8192));
                        }
                        else 
                        {
                            duration = new TimeSpan(0, (int)(programSampleRateNumericUpDown.Value * 8192), 0);
                        }
                        break;
                    case 2:
                        if (programMinSecComboBox.Text == programMinSecComboBox.Items[0].ToString())
                        {
                            duration = new TimeSpan(0, 0, (int)(programSampleRateNumericUpDown.Value * 4096));
                        }
                        else
                        {
                            duration = new TimeSpan(0, (int)(programSampleRateNumericUpDown.Value * 4096), 0);
                        }
                        break;
                    case 3:
                        if (programMinSecComboBox.Text == programMinSecComboBox.Items[0].ToString())
                        {
                            duration = new TimeSpan(0, 0, (int)(programSampleRateNumericUpDown.Value * 2560));
                        }
                        else
                        {
                            duration = new TimeSpan(0, (int)(programSampleRateNumericUpDown.Value * 2560), 0);
                        }
                        break;
                    case 4:
                        if (programMinSecComboBox.Text ==programMinSecComboBox.Items[0].ToString())
                        {
                            duration = new TimeSpan(0, 0, (int)(programSampleRateNumericUpDown.Value * 2048));
                        }
                        else
                        {
                            duration = new TimeSpan(0, (int)(programSampleRateNumericUpDown.Value * 2048), 0);
                        }
                        break;
                    // Both channels off gives a zero duration. Both log check box handlers disable
                    // the program button in this state.
                    case 0:
                        duration = new TimeSpan(0, 0, 0);
                        break;
                }
            }

            // TimeSpan splits the total into days plus the remaining hours, minutes and seconds,
            // so each string is one component, not a total. For example, 20,480 minutes gives Days
            // 14, Hours 5, Minutes 20.
            string days = duration.Days.ToString();
            string hours = duration.Hours.ToString();
            string minutes = duration.Minutes.ToString();
            string seconds = duration.Seconds.ToString();

            if (mStatus.SerialAddressString.Substring(0, 2) == "41")
                    logDurationLabel.Text = String.Format(Strings.msgLogDuration_sec, days, hours, minutes, seconds);
                else            
                    logDurationLabel.Text = String.Format(Strings.msgLogDuration, days, hours, minutes);
        }

        /// <summary>
        /// Shows the programmed sampling interval.
        /// </summary>
        private void updateSampleRateTime()
        {
            // Shows the chosen interval in a message label. Starting sampleRateMsgLabelTimer
            // arranges for its tick to clear the label after the 5000 ms interval set on the
            // timer.
            MissionStatus mStatus = null;

            if (_Thermochron != null)
            {
                mStatus = _Thermochron.MissionParameters;
            }
            else if (_ThermoHygrochron != null)
            {
                mStatus = _ThermoHygrochron.MissionParameters;
            }
            if (mStatus != null)
            {
                sampleRateMsgLabelTimer.Start();

                TimeSpan st = new TimeSpan();
                // Same unit rule as updateLogDuration: the first combo entry means seconds, any
                // other text means minutes. A rate of 90 in minutes shows as 0 days 1 hour 30
                // minutes. Only "41" addresses also get a seconds field.
                if (programMinSecComboBox.Text == programMinSecComboBox.Items[0].ToString())
                {
                    st = new TimeSpan(0, 0, (int)programSampleRateNumericUpDown.Value);
                }
                else
                {
                    st = new TimeSpan(0, (int)programSampleRateNumericUpDown.Value, 0);
                }

                string days = st.Days.ToString();
                string hours = st.Hours.ToString();
                string minutes = st.Minutes.ToString();
                string seconds = st.Seconds.ToString();

                if (mStatus.SerialAddressString.Substring(0, 2) == "41")
                    sampleRateMessageLabel.Text = String.Format(Strings.msgSamplingInterval_sec, days, hours, minutes, seconds);
                else
                    sampleRateMessageLabel.Text = String.Format(Strings.msgSamplingInterval, days, hours, minutes);
            }
            else
            {
                // With no device set, the label is emptied and the timer is not started.
                sampleRateMessageLabel.Text = "";
            }
        }

        private void SetupThermochron()
        {
            // Shapes the controls for a Thermochron. Temperature logging cannot be toggled because
            // AutoCheck is off. The rate is capped at 255 and fixed to the second combo entry,
            // which the rest of the code treats as minutes, and the combo is disabled.
            // Start-after-alarm is greyed Indeterminate, the start delay is capped at 65535, and
            // every humidity box is Indeterminate inside a disabled group.
            programLogTemperatureCheckBox.AutoCheck = false;

            programSampleRateNumericUpDown.Maximum = 255;
            programMinSecComboBox.Text = programMinSecComboBox.Items[1].ToString();
            programMinSecComboBox.Enabled = false;

            programStartAfterTempAlarmCheckBox.Enabled = false;
            programStartAfterTempAlarmCheckBox.CheckState = CheckState.Indeterminate;

            programStartDelayNumericUpDown.Maximum = 65535;

            humidityGroupBox.Enabled = false;
            programLogRelativeHumidityCheckBox.ThreeState = true;
            programLogRelativeHumidityCheckBox.CheckState = CheckState.Indeterminate;
            humHighResolutionCheckBox.ThreeState = true;
            humHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
            programHumidityThresholdHighCheckBox.ThreeState = true;
            programHumidityThresholdHighCheckBox.CheckState = CheckState.Indeterminate;
            programHumidityThresholdLowCheckBox.ThreeState = true;
            programHumidityThresholdLowCheckBox.CheckState = CheckState.Indeterminate;

            // Shown greyed and Indeterminate. The Thermochron branches of updateLogDuration and
            // getProgramThermochronSettings never read this box.
            programTempHighResolutionCheckBox.Enabled = false;
            programTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
            programTemperatureThresholdHighCheckBox.Enabled = true;
            programTemperatureThresholdLowCheckBox.Enabled = true;

            if (isDS9108)
            {
                programTempHighResolutionCheckBox.Enabled = false;
                programTemperatureThresholdHighCheckBox.Enabled = false;
                programTemperatureThresholdLowCheckBox.Enabled = false;
            }


            // Range first, then values. Each temperature field is then reset to the Minimum this
            // call has just chosen for the family and the unit option.
            setThresholdMaxMin();

            // Each reset detaches the field's ValueChanged handler, sets the value, then
            // reattaches the handler. This keeps the low/high ordering handlers from clamping a
            // value against a partner that is being reset at the same time. Humidity goes to 0 and
            // temperature to its range Minimum.
            programHumidityThresholdHighNumericUpDown.ValueChanged -= new System.EventHandler(programHumidityThresholdHighNumericUpDown_ValueChanged);
            programHumidityThresholdHighNumericUpDown.Value = 0;
            programHumidityThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(programHumidityThresholdHighNumericUpDown_ValueChanged);

            programHumidityThresholdLowNumericUpDown.ValueChanged -= new System.EventHandler(programHumidityThresholdLowNumericUpDown_ValueChanged);
            programHumidityThresholdLowNumericUpDown.Value = 0;
            programHumidityThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(programHumidityThresholdLowNumericUpDown_ValueChanged);

            programTemperatureThresholdHighNumericUpDown.ValueChanged -= new System.EventHandler(programTemperatureThresholdHighNumericUpDown_ValueChanged);
            programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdHighNumericUpDown.Minimum;
            programTemperatureThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(programTemperatureThresholdHighNumericUpDown_ValueChanged);

            programTemperatureThresholdLowNumericUpDown.ValueChanged -= new System.EventHandler(programTemperatureThresholdLowNumericUpDown_ValueChanged);
            programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;
            programTemperatureThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(programTemperatureThresholdLowNumericUpDown_ValueChanged);
        }

        /// <summary>
        /// Set up thermohygrochron interface.
        /// </summary>
        private void SetupThermoHygrochron()
        {
            // Shapes the controls for the second device class. Temperature logging can be toggled,
            // the rate goes up to 16383 and the start delay up to 16777215. Start-after-alarm and
            // high-resolution temperature become two-state and unchecked. The humidity group is
            // disabled first and enabled again below only for the Hygrochron family.
            programLogTemperatureCheckBox.AutoCheck = true;
            
            programSampleRateNumericUpDown.Maximum = 16383;

            humidityGroupBox.Enabled = false;

            programStartDelayNumericUpDown.Maximum = 16777215;
            programStartAfterTempAlarmCheckBox.ThreeState = false;
            programStartAfterTempAlarmCheckBox.Checked = false;
            programTempHighResolutionCheckBox.ThreeState = false;
            programTempHighResolutionCheckBox.Checked = false;

            programTempHighResolutionCheckBox.Enabled = true;
            programTemperatureThresholdHighCheckBox.Enabled = true;
            programTemperatureThresholdLowCheckBox.Enabled = true;
 
            // Activate the humidity UI if the iButton is a Hygrochron.                
            if (ThermoHygrochron.MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8)
            {                
                humidityGroupBox.Enabled = true;

                // Every humidity box becomes a plain two-state box and is unchecked, replacing any
                // Indeterminate state left by an earlier SetupThermochron call.
                programLogRelativeHumidityCheckBox.Enabled = true;
                programLogRelativeHumidityCheckBox.ThreeState = false;
                programLogRelativeHumidityCheckBox.Checked = false;
                programHumidityThresholdHighCheckBox.ThreeState = false;
                programHumidityThresholdHighCheckBox.Checked = false;
                programHumidityThresholdLowCheckBox.ThreeState = false;
                programHumidityThresholdLowCheckBox.Checked = false;
                humHighResolutionCheckBox.ThreeState = false;
                humHighResolutionCheckBox.Checked = false;
            }
            
            // The same reset as in SetupThermochron follows: ranges first, then values with their
            // ValueChanged handlers detached.
            setThresholdMaxMin();

            programHumidityThresholdHighNumericUpDown.ValueChanged -= new System.EventHandler(programHumidityThresholdHighNumericUpDown_ValueChanged);
            programHumidityThresholdHighNumericUpDown.Value = 0;
            programHumidityThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(programHumidityThresholdHighNumericUpDown_ValueChanged);

            programHumidityThresholdLowNumericUpDown.ValueChanged -= new System.EventHandler(programHumidityThresholdLowNumericUpDown_ValueChanged);
            programHumidityThresholdLowNumericUpDown.Value = 0;
            programHumidityThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(programHumidityThresholdLowNumericUpDown_ValueChanged);

            programTemperatureThresholdHighNumericUpDown.ValueChanged -= new System.EventHandler(programTemperatureThresholdHighNumericUpDown_ValueChanged);
            programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdHighNumericUpDown.Minimum;
            programTemperatureThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(programTemperatureThresholdHighNumericUpDown_ValueChanged);

            programTemperatureThresholdLowNumericUpDown.ValueChanged -= new System.EventHandler(programTemperatureThresholdLowNumericUpDown_ValueChanged);
            programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;
            programTemperatureThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(programTemperatureThresholdLowNumericUpDown_ValueChanged);
        }

        /// <summary>
        /// Turning the high threshold on raises it to the low value when the low threshold is
        /// active and higher. For example, low 30.0 and high 25.0 make high 30.0. Turning it off
        /// only disables the field, and its value is kept.
        /// </summary>
        private void programTemperatureThresholdHighCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (programTemperatureThresholdHighCheckBox.Checked)
            {
                programTemperatureThresholdHighNumericUpDown.Enabled = true;
                if (programTemperatureThresholdLowCheckBox.Checked)
                {
                    if (programTemperatureThresholdLowNumericUpDown.Value > programTemperatureThresholdHighNumericUpDown.Value)
                    {
                        programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Value;
                    }
                }
            }
            else
            {
                programTemperatureThresholdHighNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Mirror of the high handler: when both thresholds are active and low is above high, the
        /// low value is lowered to the high value.
        /// </summary>
        private void programTemperatureThresholdLowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (programTemperatureThresholdLowCheckBox.Checked)
            {
                programTemperatureThresholdLowNumericUpDown.Enabled = true;

                if (programTemperatureThresholdHighCheckBox.Checked)
                {
                    if (programTemperatureThresholdLowNumericUpDown.Value > programTemperatureThresholdHighNumericUpDown.Value)
                    {
                        programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdHighNumericUpDown.Value;
                    }
                }
            }
            else
            {
                programTemperatureThresholdLowNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// The delay field is live only while the delay option is selected. The programming methods
        /// read it only in that case.
        /// </summary>
        private void programStartDelayRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (programStartDelayRadioButton.Checked)
            {
                programStartDelayNumericUpDown.Enabled = true;
            }
            else
            {
                programStartDelayNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// The date and time pickers are live only with the start-at option. programButtonHandler
        /// validates them, and the programming methods turn them into a start delay.
        /// </summary>
        private void programStartInRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (programStartInRadioButton.Checked)
            {
                programDatePicker.Enabled = true;
                programTimePicker.Enabled = true;
            }
            else
            {
                programDatePicker.Enabled = false;
                programTimePicker.Enabled = false;
            }
        }

        /// <summary>
        /// High-resolution temperature changes the weight used by updateLogDuration, so the
        /// duration is recomputed.
        /// </summary>
        private void programTempHighResolutionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            updateLogDuration();
        }

        private void programLogRelativeHumidityCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // Recomputed here because humidity logging adds to the weight sum. Enabling the
            // related controls is left to the CheckStateChanged handler.
            updateLogDuration();
        }

        /// <summary>
        /// Uses CheckState rather than Checked, so the Indeterminate state set by SetupThermochron
        /// counts as not logging and keeps every humidity control disabled. Each threshold field is
        /// enabled only when its own box is exactly Checked.
        /// </summary>
        private void programLogRelativeHumidityCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if (programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
            {
                humHighResolutionCheckBox.Enabled = true;

                programHumidityThresholdHighCheckBox.Enabled = true;
                if (programHumidityThresholdHighCheckBox.CheckState == CheckState.Checked)
                {
                    programHumidityThresholdHighNumericUpDown.Enabled = true;
                }

                programHumidityThresholdLowCheckBox.Enabled = true;
                if (programHumidityThresholdLowCheckBox.CheckState == CheckState.Checked)
                {
                    programHumidityThresholdLowNumericUpDown.Enabled = true;
                }
            }
            else
            {
                humHighResolutionCheckBox.Enabled = false;

                programHumidityThresholdHighCheckBox.Enabled = false;
                programHumidityThresholdHighNumericUpDown.Enabled = false;
                programHumidityThresholdLowCheckBox.Enabled = false;
                programHumidityThresholdLowNumericUpDown.Enabled = false;
            }
            // Same program-button rule as the temperature handler. Here Checked treats an
            // Indeterminate humidity box as on.
            if (programLogRelativeHumidityCheckBox.Checked == false && programLogTemperatureCheckBox.Checked == false)
            {
                programButton.Enabled = false;
            }
            else
            {
                programButton.Enabled = true;
            }
        }


        private void humHighResolutionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Humidity resolution changes the weight used by updateLogDuration.
            updateLogDuration();
        }

        /// <summary>
        /// Same clamping rule as the temperature pair: turning the high humidity threshold on
        /// raises it to the low value if the low threshold is active and higher.
        /// </summary>
        private void programHumidityThresholdHighCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (programHumidityThresholdHighCheckBox.Checked)
            {
                programHumidityThresholdHighNumericUpDown.Enabled = true;

                if (programHumidityThresholdLowCheckBox.Checked)
                {
                    if (programHumidityThresholdLowNumericUpDown.Value > programHumidityThresholdHighNumericUpDown.Value)
                    {
                        programHumidityThresholdHighNumericUpDown.Value = programHumidityThresholdLowNumericUpDown.Value;
                    }
                }
            }
            else
            {
                programHumidityThresholdHighNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on user clicks alongside CheckedChanged. It only matches the field's Enabled to
        /// Checked, which CheckedChanged has also done for these two-state boxes.
        /// </summary>
        private void programHumidityThresholdHighCheckBox_Click(object sender, EventArgs e)
        {
            if (programHumidityThresholdHighCheckBox.Checked)
            {
                programHumidityThresholdHighNumericUpDown.Enabled = true;
            }
            else
            {
                programHumidityThresholdHighNumericUpDown.Enabled = false;
            }
        }

        private void programHumidityThresholdLowCheckBox_Click(object sender, EventArgs e)
        {
            // Click-time counterpart of the low box's CheckedChanged handler; it only syncs the
            // field's Enabled state.
            if (programHumidityThresholdLowCheckBox.Checked)
            {
                programHumidityThresholdLowNumericUpDown.Enabled = true;
            }
            else
            {
                programHumidityThresholdLowNumericUpDown.Enabled = false;
            }   
        }

        /// <summary>
        /// Mirror of the high humidity handler: the low value is lowered to the high value when
        /// both are active and low is higher.
        /// </summary>
        private void programHumidityThresholdLowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (programHumidityThresholdLowCheckBox.Checked)
            {
                programHumidityThresholdLowNumericUpDown.Enabled = true;

                if (programHumidityThresholdHighCheckBox.Checked)
                {
                    if (programHumidityThresholdLowNumericUpDown.Value > programHumidityThresholdHighNumericUpDown.Value)
                    {
                        programHumidityThresholdLowNumericUpDown.Value = programHumidityThresholdHighNumericUpDown.Value;
                    }
                }
            }
            else
            {
                programHumidityThresholdLowNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// The read-settings tab works as a command. As soon as it is shown, selection returns to
        /// the parameters tab and readSettings loads the device's current settings. The scratch pad
        /// tab is refused for DS9108 devices in the same way. Any exception from these steps ends
        /// in the read-settings error box, including a NumericUpDown value outside its range in
        /// readSettings.
        /// </summary>
        private void programTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            try
            {
                if (programReadSettings.Visible)
                {
                    sender.SelectedTab = programParametersTabPage;
                    readSettings();
                }
                if (programScratchPadTabPage.Visible && isDS9108)
                {
                    sender.SelectedTab = programParametersTabPage;
                    MessageBox.Show(this, "Not available for DS9108 family", "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch(Exception x)
            {
                MessageBox.Show(this,Strings.msgErrorReadingSettings, "ExpressThermo",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Read previous iButton settings.
        /// </summary>
        public void readSettings()
        {
            // Both device references are cleared before the main form reads the connected device.
            // SetupThermoHygrochron and setThresholdMaxMin dereference them, so one must be
            // assigned again before those run. A null status leaves every control as it was.
            MissionStatus mStatus = null;
            Thermochron = null;
            ThermoHygrochron = null; 

            mStatus = _MainForm.readSettings();

            if (mStatus != null)
            {
                // The family in the returned status, not the cleared fields, picks the control
                // layout.
                if (mStatus.iButtonFamily == OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8)
                {
                    this.SetupThermoHygrochron();
                }
                else
                {
                    this.SetupThermochron();
                }


                // Same clear-then-set step as initSetupForm, so the characters-left label follows
                // the loaded text.
                programScratchPadTextBox.Text = "";
                programScratchPadTextBox.Text = mStatus.userScratchpad;

                // Any start option is dropped, and both pickers are set to now: UTC when the GMT
                // option is on, local time otherwise. This matches the clock programButtonHandler
                // compares them with.
                programStartDelayRadioButton.Checked = false;
                programStartDelayNumericUpDown.Value = 0;

                programStartInRadioButton.Checked = false;

                if (Properties.Settings.Default.OptionsSetGMTTime)
                {
                    programDatePicker.Value = DateTime.Now.ToUniversalTime();
                    programTimePicker.Value = DateTime.Now.ToUniversalTime();
                }
                else
                {
                    programDatePicker.Value = DateTime.Now;
                    programTimePicker.Value = DateTime.Now;
                }

                // Start-after-alarm is a real option only for addresses starting with "41".
                // Elsewhere it is greyed Indeterminate, which programButtonHandler's CheckState
                // test treats as off.
                if(mStatus.SerialAddressString.Substring(0,2).Equals("41"))
                {
                    programStartAfterTempAlarmCheckBox.ThreeState = false;
                    programStartAfterTempAlarmCheckBox.Checked = false;
                    programStartAfterTempAlarmCheckBox.Enabled = true;
                }
                else
                {
                    programStartAfterTempAlarmCheckBox.ThreeState = true;
                    programStartAfterTempAlarmCheckBox.CheckState = CheckState.Indeterminate;
                    programStartAfterTempAlarmCheckBox.Enabled = false;
                }

                // mStatus.sampleRate is treated as seconds. "21" devices always show minutes, so
                // 600 becomes 10. Other devices show the stored seconds when highSpeedSample is
                // set and minutes otherwise, and the combo is enabled for them.
                if (mStatus.SerialAddressString.Substring(0, 2).Equals("21"))
                {
                    // The maximum is set before the value so that the new cap applies. A stored
                    // rate above the cap makes the assignment throw, and the tab handler reports
                    // it.
                    programSampleRateNumericUpDown.Maximum = 255;
                    programSampleRateNumericUpDown.Value = mStatus.sampleRate / 60;

                    programMinSecComboBox.Text = programMinSecComboBox.Items[1].ToString();
                    programMinSecComboBox.Enabled = false;
                }
                else
                {
                    programSampleRateNumericUpDown.Maximum = 16383;
                    if (mStatus.highSpeedSample)
                    {
                        programSampleRateNumericUpDown.Value = mStatus.sampleRate;

                        programMinSecComboBox.Enabled = true;
                        programMinSecComboBox.Text = programMinSecComboBox.Items[0].ToString();

                    }
                    else
                    {
                        programSampleRateNumericUpDown.Value = mStatus.sampleRate / 60;

                        programMinSecComboBox.Enabled = true;
                        programMinSecComboBox.Text = programMinSecComboBox.Items[1].ToString();
                    }
                }

                if (mStatus.rolloverEnable)
                {
                    programEnableRolloverCheckBox.Checked = true;
                }
                else
                {
                    programEnableRolloverCheckBox.Checked = false;
                }

                programLogTemperatureCheckBox.Enabled = true;
                // The temperature controls follow the stored flags. Thresholds come in Celsius and
                // are converted for a Fahrenheit display with F = C × 1.8 + 32, so 25 °C shows as
                // 77.0. A converted value outside the family range set by setThresholdMaxMin makes
                // the NumericUpDown throw.
                if (mStatus.temperatureLogEnable)
                {
                    programLogTemperatureCheckBox.Checked = true;

                    programTemperatureThresholdHighCheckBox.Enabled = true;
                    programTemperatureThresholdLowCheckBox.Enabled = true;

                    // High-resolution temperature is a two-state option only for "41" addresses.
                    // Other devices get the greyed Indeterminate box.
                    if (mStatus.SerialAddressString.Substring(0, 2).Equals("41"))
                    {
                        programTempHighResolutionCheckBox.Enabled = true;
                        programTempHighResolutionCheckBox.ThreeState = false;
                        if (mStatus.temperatureHighResLog)
                        {
                            programTempHighResolutionCheckBox.Checked = true;
                        }
                        else
                        {
                            programTempHighResolutionCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        programTempHighResolutionCheckBox.Enabled = false;
                        programTempHighResolutionCheckBox.ThreeState = true;
                        programTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;

                    }

                    if (mStatus.temperatureHighAlarmEnable)
                    {
                        programTemperatureThresholdHighCheckBox.Checked = true;
                        if (Properties.Settings.Default.OptionsCelsius)
                        {
                            programTemperatureThresholdHighNumericUpDown.Value = (decimal)mStatus.temperatureHighThreshold;
                        }
                        else
                        {
                            programTemperatureThresholdHighNumericUpDown.Value = (decimal)(mStatus.temperatureHighThreshold * 1.8 + 32);
                        }
                    }
                    else
                    {
                        programTemperatureThresholdHighCheckBox.Checked = false;
                        programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdHighNumericUpDown.Minimum;
                    }

                    if (mStatus.temperatureLowAlarmEnable)
                    {
                        programTemperatureThresholdLowCheckBox.Checked = true;
                        if (Properties.Settings.Default.OptionsCelsius)
                        {
                            programTemperatureThresholdLowNumericUpDown.Value = (decimal)mStatus.temperatureLowThreshold;
                        }
                        else
                        {
                            programTemperatureThresholdLowNumericUpDown.Value = (decimal)(mStatus.temperatureLowThreshold * 1.8 + 32);
                        }
                    }
                    else
                    {
                        programTemperatureThresholdLowCheckBox.Checked = false;
                        programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;
                    }
                    // DS9108 devices drop both alarms. Each value becomes 0, or the field's
                    // Minimum when the range does not reach 0: a Minimum of -39 gives 0, and a
                    // Minimum of 16 gives 16.
                    if (isDS9108)
                    {
                        programTemperatureThresholdHighCheckBox.Checked = false;
                        programTemperatureThresholdHighNumericUpDown.Value = Math.Max(0M, programTemperatureThresholdHighNumericUpDown.Minimum);

                        programTemperatureThresholdLowCheckBox.Checked = false;
                        programTemperatureThresholdLowNumericUpDown.Value = Math.Max(0M, programTemperatureThresholdLowNumericUpDown.Minimum);
                    }
                }
                else
                {
                    // With temperature logging off, resolution and thresholds are disabled.
                    // Resolution returns to Indeterminate for "21" addresses and to unchecked
                    // otherwise. Both thresholds go to the Minimum, which setThresholdMaxMin
                    // always sets alike for the two fields.
                    programLogTemperatureCheckBox.Checked = false;

                    programTempHighResolutionCheckBox.Enabled = false;

                    programTemperatureThresholdHighCheckBox.Enabled = false;
                    programTemperatureThresholdLowCheckBox.Enabled = false;

                    if (mStatus.SerialAddressString.Substring(0, 2) == "21")
                    {
                        programTempHighResolutionCheckBox.ThreeState = true;
                        programTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        programTempHighResolutionCheckBox.ThreeState = false;
                        programTempHighResolutionCheckBox.Checked = false;
                    }

                    programTemperatureThresholdHighCheckBox.Checked = false;
                    programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;

                    programTemperatureThresholdLowCheckBox.Checked = false;
                    programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;
                }

                // If iButton is a Hygrochron.
                if (mStatus.iButtonFamily == OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8)
                {
                    // Humidity is restored only for the Hygrochron family. Other families keep the
                    // disabled, Indeterminate humidity state from SetupThermochron.
                    programLogRelativeHumidityCheckBox.Enabled = true;
                    if (mStatus.humidityLogEnable)
                    {
                        // Activate the humidity UI.
                        humidityGroupBox.Enabled = true;

                        // Setting CheckState to Unchecked and then Checked to true makes
                        // CheckStateChanged run with a final state of Checked, whatever the box
                        // held before. The humidity handler then enables the dependent boxes.
                        programLogRelativeHumidityCheckBox.ThreeState = false;
                        programLogRelativeHumidityCheckBox.CheckState = CheckState.Unchecked;
                        programLogRelativeHumidityCheckBox.Checked = true;

                        humHighResolutionCheckBox.Enabled = true;
                        humHighResolutionCheckBox.ThreeState = false;
                        // Resolution and threshold boxes are two-state from here on. The stored
                        // flags then set them, and thresholds are copied as stored because
                        // humidity needs no unit conversion.
                        humHighResolutionCheckBox.CheckState = CheckState.Unchecked;

                        programHumidityThresholdHighCheckBox.ThreeState = false;
                        programHumidityThresholdHighCheckBox.Enabled = true;

                        programHumidityThresholdLowCheckBox.ThreeState = false;
                        programHumidityThresholdLowCheckBox.Enabled = true;

                        if (mStatus.humidityHighResLog)
                        {
                            humHighResolutionCheckBox.Checked = true;
                        }
                        else
                        {
                            humHighResolutionCheckBox.Checked = false;
                        }

                        if (mStatus.humidityHighAlarmEnable)
                        {
                            programHumidityThresholdHighCheckBox.Checked = true;
                            programHumidityThresholdHighNumericUpDown.Value = (decimal)(mStatus.humidityHighThreshold);
                        }
                        else
                        {
                            programHumidityThresholdHighCheckBox.Checked = false;
                            programHumidityThresholdHighNumericUpDown.Value = 0;
                        }

                        if (mStatus.humidityLowAlarmEnable)
                        {
                            programHumidityThresholdLowCheckBox.Checked = true;
                            programHumidityThresholdLowNumericUpDown.Value = (decimal)(mStatus.humidityLowThreshold);
                        }
                        else
                        {
                            programHumidityThresholdLowCheckBox.Checked = false;
                            programHumidityThresholdLowNumericUpDown.Value = 0;
                        }
                    }
                    else
                    {
                        // Humidity logging off: the log box is unchecked, the other humidity boxes
                        // are unchecked and disabled, and both thresholds are reset to 0.
                        programLogRelativeHumidityCheckBox.Checked = false;

                        humHighResolutionCheckBox.Enabled = false;
                        humHighResolutionCheckBox.Checked = false;

                        programHumidityThresholdHighCheckBox.Checked = false;
                        programHumidityThresholdHighCheckBox.Enabled = false;
                        programHumidityThresholdHighNumericUpDown.Value = 0;

                        programHumidityThresholdLowCheckBox.Checked = false;
                        programHumidityThresholdLowCheckBox.Enabled = false;
                        programHumidityThresholdLowNumericUpDown.Value = 0;
                    }
                }
                // Recomputed at the end because some assignments raise no handler, for example a
                // value equal to the old one.
                updateLogDuration();
            }
        }

        private void programSampleRateNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Rate and unit feed both the duration label and the short interval message.
            updateLogDuration();
            updateSampleRateTime();
        }

        private void programMinSecComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching between the two units changes both the duration and the interval shown.
            updateLogDuration();
            updateSampleRateTime();
        }

        // Program setup button Click.
        private void programButton_Click(object sender, EventArgs e)
        {           
            // SetupOperation is raised for the whole programming run and lowered after the handler
            // returns, whichever early return it took. The parameters tab's button and the scratch
            // pad tab's button are both wired here, so either one programs the full mission.
            _MainForm.SetupOperation = true;
            this.programButtonHandler();
            _MainForm.SetupOperation = false;
        }

        // Handles the program setup button click.
        private void programButtonHandler()
        {          
            // rtcNow is the clock the start date is checked against: UTC when the GMT option is
            // on, local time otherwise. readSettings uses the same choice to prefill the pickers.
            DateTime rtcNow;
            if (Properties.Settings.Default.OptionsSetGMTTime)
            {
                rtcNow = System.DateTime.Now;
                rtcNow = rtcNow.ToUniversalTime();
            }
            else
            {
                rtcNow = System.DateTime.Now;
            }                    

            bool isThermochron = false;

            // Names the current device in failure messages. It stays empty when no device is set.
            string family = "";
            if (_Thermochron != null)
            {
                family = _Thermochron.MissionParameters.iButtonFamily.ToString();
            }
            else if (_ThermoHygrochron != null)
            {
                family = _ThermoHygrochron.MissionParameters.iButtonFamily.ToString();
            }

            string msg = String.Format(Strings.msgProgrammingFailed, family);

            // Starting after a temperature alarm needs the high temperature alarm enabled. An
            // Indeterminate box, as on a Thermochron after setup, never triggers this check.
            if (programStartAfterTempAlarmCheckBox.CheckState == CheckState.Checked && programTemperatureThresholdHighCheckBox.Checked == false)
            {
                MessageBox.Show(this,msg +Environment.NewLine+  Strings.msg1, "ExpressThermo",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }

            // A start-at time must not be in the past. An earlier date is refused, and so is an
            // earlier time of day on the same date. For example, with rtcNow at 14:30 today, a
            // start of 14:00 today fails and 15:00 passes.
            if (programDatePicker.Value.Date < rtcNow.Date && programStartInRadioButton.Checked)
            {
                MessageBox.Show(this,Strings.wrongDelayDefenition,"ExpressThermo", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
            else if (programDatePicker.Value.Date == rtcNow.Date && programTimePicker.Value.TimeOfDay < rtcNow.TimeOfDay && programStartInRadioButton.Checked)
            {
                MessageBox.Show(this, Strings.wrongDelayDefenition, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                // These device limits repeat the maxima set by the setup methods. A Thermochron
                // refuses a delay above 65535 or a start date more than 45 days after rtcNow. The
                // other device class refuses a delay above 16777215 or a start date more than 31
                // years after rtcNow.
                if (_Thermochron != null)
                {
                    if (programStartDelayNumericUpDown.Value > 65535)
                    {
                        MessageBox.Show(this,Strings.wrongDelayDefenition, "ExpressThermo",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (programDatePicker.Value > rtcNow.AddDays(45) && programStartInRadioButton.Checked)
                    {
                        MessageBox.Show(this,Strings.wrongDelayDefenition, "ExpressThermo",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                 }
                if (_ThermoHygrochron != null)
                {
                    if (programStartDelayNumericUpDown.Value > 16777215)
                    {
                        MessageBox.Show(this,Strings.wrongDelayDefenition,"ExpressThermo", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (rtcNow.AddYears(31) < programDatePicker.Value && programStartInRadioButton.Checked)
                    {
                        MessageBox.Show(this,Strings.wrongDelayDefenition, "ExpressThermo",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }

            // Initialize the iButton(s).
            if (_MainForm.initComunication())
            {
                // The first address found decides the path. "21" builds a new Thermochron object
                // and "41" a new ThermoHygrochron object, each bound to that serial number. The
                // new object must match the family of the device this form was set up for, or a
                // wrong-family message ends the run.
                if (_MainForm.AddressArray[0].Substring(0, 2) == "21")
                {
                    // A fresh object for the connected device. It replaces _Thermochron only after
                    // the main form confirms programming.
                    iButtonDS1921 newThermochron = new iButtonDS1921(_MainForm.LicencePath, "00000000-0000-0000-0000-000000000000");

                    newThermochron.SerialNumberAsString = _MainForm.AddressArray[0];
                    if (_Thermochron != null)
                    {
                        //Check if the two thermochrons Family are the same
                        if (newThermochron.MissionParameters.iButtonFamily == _Thermochron.MissionParameters.iButtonFamily)
                        {
                            // The device's stored name, if any, labels the confirmation question.
                            // Without one, the generic word is used with the upper-cased address.
                            newThermochron.MissionParameters.name = _MainForm.getiButtonName(newThermochron, null);

                            msg = "";
                            if (newThermochron.MissionParameters.name != "")
                            {
                                msg = String.Format(Strings.multiProgramThermoMsg, newThermochron.MissionParameters.name, _MainForm.AddressArray[0].ToUpper());
                            }
                            else
                            {
                                msg = String.Format(Strings.multiProgramThermoMsg, "Thermochron", _MainForm.AddressArray[0].ToUpper());
                            }

                            // The Yes/No question runs on a separate foreground thread through
                            // ThreadedMsgBox, with text, buttons and icon passed in the msgBox
                            // fields. Join blocks until the user answers, so msgBoxDialogResult is
                            // read only after it has been set. This box has no owner window,
                            // unlike the other messages here.
                            msgBoxText = msg;
                            msgButtons = MessageBoxButtons.YesNo;
                            msgBoxIcons = MessageBoxIcon.Question;
                            Thread msgBoxThread = new Thread(new ThreadStart(ThreadedMsgBox));
                            msgBoxThread.IsBackground = false;
                            msgBoxThread.Name = "threaded msgbox";
                            msgBoxThread.Start();
                            msgBoxThread.Join();
                            if (msgBoxDialogResult == DialogResult.Yes)
                            {
                                // ProgramThermochronMission reports its outcome through the main
                                // form's DialogResult. Only Yes adopts the new object as
                                // _Thermochron and selects the Thermochron path for the
                                // programming step below.
                                _MainForm.ProgramThermochronMission(newThermochron);

                                if (_MainForm.DialogResult == DialogResult.Yes)
                                {
                                    this.Cursor = Cursors.Default;
                                    _Thermochron = newThermochron;
                                    isThermochron = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // The connected device belongs to another family than the one on
                            // screen, so nothing is programmed.
                            msg = String.Format(Strings.msgWrongiButtonFamily, _Thermochron.MissionParameters.iButtonFamily.ToString());
                            MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (_ThermoHygrochron != null)
                    {
                        // A "21" device while a ThermoHygrochron is on screen is refused the same
                        // way.
                        msg = String.Format(Strings.msgWrongiButtonFamily, _ThermoHygrochron.MissionParameters.iButtonFamily.ToString());
                        MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else if(_MainForm.AddressArray[0].Substring(0,2) =="41")
                {
                    // A fresh object for a "41" address, bound to the connected serial number in
                    // the same way as the Thermochron path.
                    iButtonDS1922_3 newThermoHygrochron = new iButtonDS1922_3(_MainForm.LicencePath, "00000000-0000-0000-0000-000000000000");

                    newThermoHygrochron.SerialNumberAsString = _MainForm.AddressArray[0];

                    // checkThermoHygrochronFamily must succeed before the family comparison. Any
                    // exception from it is reported as a missing USB adapter and also lowers
                    // SetupOperation.
                    try
                    {
                        _MainForm.checkThermoHygrochronFamily(newThermoHygrochron);
                    }
                    catch
                    {
                        _MainForm.SetupOperation = false;
                        MessageBox.Show(this, Strings.msgUSBAdapterNotPresent, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (_ThermoHygrochron != null)
                    {
                        //check if the two it's are same
                        if (newThermoHygrochron.MissionParameters.iButtonFamily != _ThermoHygrochron.MissionParameters.iButtonFamily)
                        {
                            msg = String.Format(Strings.msgWrongiButtonFamily, _ThermoHygrochron.MissionParameters.iButtonFamily.ToString());
                            MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }

                        // Name lookup and question follow the Thermochron path, but here the
                        // question is shown directly with this form as owner. The fallback word
                        // depends on the family: "Hygrochron" for the DS1922L family,
                        // "Thermochron" otherwise.
                        newThermoHygrochron.MissionParameters.name = _MainForm.getiButtonName(null, newThermoHygrochron);

                        msg = "";
                        if (newThermoHygrochron.MissionParameters.name != "")
                        {
                            msg = String.Format(Strings.multiProgramThermoMsg, newThermoHygrochron.MissionParameters.name, _MainForm.AddressArray[0].ToUpper());
                        }
                        else if (newThermoHygrochron.MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8)
                        {
                            msg = String.Format(Strings.multiProgramThermoMsg, "Hygrochron", _MainForm.AddressArray[0].ToUpper());
                        }
                        else
                        {
                            msg = String.Format(Strings.multiProgramThermoMsg, "Thermochron", _MainForm.AddressArray[0].ToUpper());
                        }

                        DialogResult dlg = MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlg == DialogResult.Yes)
                        {
                            // As on the Thermochron path, the main form's DialogResult decides
                            // whether the new object replaces _ThermoHygrochron. isThermochron
                            // stays false, so the ThermoHygrochron programming method runs.
                            _MainForm.ProgramThermoHygroMission(newThermoHygrochron);

                            if (_MainForm.DialogResult == DialogResult.Yes)
                            {
                                _ThermoHygrochron = newThermoHygrochron;
                                isThermochron = false;
                            }
                            else
                            {
                                return;
                            }
                          }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A "41" device while a Thermochron is on screen is refused.
                        if (_Thermochron != null)
                        {
                            msg = String.Format(Strings.msgWrongiButtonFamily, _Thermochron.MissionParameters.iButtonFamily.ToString());
                            MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
            }
            else
            {
                // No device reachable. The first such failure, while ApplicationOpened is false,
                // only sets the flag and shows no message. Every later failure warns that no
                // iButton was found.
                if (!_MainForm.ApplicationOpened)
                {
                    _MainForm.ApplicationOpened = true;
                }
                else
                {
                    MessageBox.Show(this,Strings.msgNoIbuttonFound, "ExpressThermo",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                this.Cursor = Cursors.Default;
                return;
            }            

            // After ensuring that 'DS1921G' or 'DS1922L' or DS1923 are selected
            // Initialize the set-up thermo. 
            try
            {
                // Programming stage: the flag set during the device check picks the method. An
                // exception from the mission methods lands in the catch below, which reports it
                // with the current family's failure text.
                if (isThermochron)
                {
                    if (isDS9108)
                    {
                        // FindDS9108 gives the index of the DS9108Array entry that holds this
                        // serial number. When it returns a negative value, nothing is programmed
                        // and no message appears. Otherwise the first three serial numbers of that
                        // entry are each programmed, reusing a known Thermochron object or
                        // creating one, followed by a single success message.
                        int thermochronToBeProgrammed = _MainForm.FindDS9108(Thermochron.SerialNumberAsString, _MainForm.DS9108Array);
                        if (thermochronToBeProgrammed > -1)
                        {
                            for (int i = 0; i < 3; ++i)
                            {
                                iButtonDS1921 thermo = _MainForm.FindThermochron(_MainForm.DS9108Array[thermochronToBeProgrammed][i], _MainForm.ThermochronArray);
                                if (thermo == null)
                                {
                                    thermo = new iButtonDS1921(_MainForm.LicencePath, "00000000-0000-0000-0000-000000000000");
                                    thermo.SerialNumberAsString = _MainForm.DS9108Array[thermochronToBeProgrammed][i];
                                }
                                getProgramThermochronSettings(thermo);
                            }
                            MessageBox.Show(this, Strings.msgMissionProgrammed, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        getProgramThermochronSettings(Thermochron);
                    }

                }
                else
                {
                    getProgramThermoHygrochronSettings(ThermoHygrochron);
                }
            }
            catch(Exception x)
            {
                 // SetupOperation is lowered here too; programButton_Click lowers it again after
                 // the return.
                 _MainForm.SetupOperation = false;

                string failedFamily = "";
                if (_Thermochron!= null)
                {
                    failedFamily = _Thermochron.MissionParameters.iButtonFamily.ToString();
                }
                else if (_ThermoHygrochron != null)
                {
                    failedFamily = _ThermoHygrochron.MissionParameters.iButtonFamily.ToString();
                }

                string msg1 = String.Format(Strings.msgProgrammingFailed, failedFamily);
                MessageBox.Show(this,x.Message +Environment.NewLine+ msg1, "ExpressThermo",MessageBoxButtons.OK,MessageBoxIcon.Error);
                this.Cursor = Cursors.Default;
                return;
            }
        }

        // Handles the program of a thermochron mission
        private void getProgramThermochronSettings(iButtonDS1921 newThermochron)
        {
                // Copies the form into the Thermochron's mission parameters: rate, rollover, start
                // delay, current time and temperature alarms in Celsius. It then writes the
                // scratch pad and valid code unless the device is a DS9108. A failed scratch pad
                // update or a throwing valid-code write returns before startThermochronMission, so
                // no mission is started.
                newThermochron.MissionParameters.SerialAddressString = newThermochron.SerialNumberAsString;

                // The form shows minutes and the parameters take seconds, so a rate of 10 becomes
                // 600.
                newThermochron.MissionParameters.sampleRate = (int)programSampleRateNumericUpDown.Value * 60;

                if (programEnableRolloverCheckBox.Checked)
                {
                    newThermochron.MissionParameters.rolloverEnable = true;
                }
                else
                {
                    newThermochron.MissionParameters.rolloverEnable = false;
                }

                // The delay field is in minutes: 90 becomes a TimeSpan of 1 hour 30 minutes. Any
                // other start option gives zero here.
                if (programStartDelayRadioButton.Checked)
                {
                    System.TimeSpan sd = new System.TimeSpan(0, (int)programStartDelayNumericUpDown.Value, 0);
                    newThermochron.MissionParameters.startDelay = sd;
                }
                else
                {
                    newThermochron.MissionParameters.startDelay = new System.TimeSpan(0, 0, 0);
                }

                //current time   
                DateTime currentTime = DateTime.Now;
                // currentTime in the parameters is always UTC. The local copy used for the start
                // delay becomes UTC only when OptionsSetLocalTime is off, so the pickers are read
                // against that same clock.
                newThermochron.MissionParameters.currentTime = currentTime.ToUniversalTime();

                if (!Settings.Default.OptionsSetLocalTime)
                {
                    currentTime = currentTime.ToUniversalTime();
                }
                // A start-at time replaces the delay set above. The date comes from the date
                // picker, hour and minute from the time picker, and seconds are dropped. The delay
                // is the gap to now: with now at 10:15:30 and a start at 11:00, it is 44 minutes
                // 30 seconds.
                if (programStartInRadioButton.Checked)
                {
                    // For alternate start date.
                    DateTime dateTmp = programDatePicker.Value;
                    DateTime timeTmp = programTimePicker.Value;
                    DateTime start = new DateTime(dateTmp.Year, dateTmp.Month, dateTmp.Day, timeTmp.Hour, timeTmp.Minute, 0);
                    newThermochron.MissionParameters.startDelay = start - currentTime;
                }

                // Temperature logging is always enabled for this device, matching the locked log
                // box from SetupThermochron.
                newThermochron.MissionParameters.temperatureLogEnable = true;

                // Fahrenheit thresholds are converted back to Celsius with C = (F − 32) / 1.8, so
                // 77.0 °F gives 25 °C. Celsius values pass through unchanged. A disabled alarm
                // leaves its threshold in the parameters unassigned.
                if (programTemperatureThresholdHighCheckBox.Checked)
                {
                    newThermochron.MissionParameters.temperatureHighAlarmEnable = true;
                    if (Settings.Default.OptionsCelsius)
                    {
                        newThermochron.MissionParameters.temperatureHighThreshold = (double)programTemperatureThresholdHighNumericUpDown.Value;
                    }
                    else
                    {
                        newThermochron.MissionParameters.temperatureHighThreshold = ((double)programTemperatureThresholdHighNumericUpDown.Value - 32) / 1.8;
                    }
                }
                else
                {
                    newThermochron.MissionParameters.temperatureHighAlarmEnable = false;
                }

                if (programTemperatureThresholdLowCheckBox.Checked)
                {
                    newThermochron.MissionParameters.temperatureLowAlarmEnable = true;
                    if (Settings.Default.OptionsCelsius)
                    {
                        newThermochron.MissionParameters.temperatureLowThreshold = (double)programTemperatureThresholdLowNumericUpDown.Value;
                    }
                    else
                    {
                        newThermochron.MissionParameters.temperatureLowThreshold = ((double)programTemperatureThresholdLowNumericUpDown.Value - 32) / 1.8;
                    }
                }
                else
                {
                    newThermochron.MissionParameters.temperatureLowAlarmEnable = false;
                }

                if (!isDS9108)
                {
                    // An empty scratch pad skips the update. A failed update shows two error boxes
                    // and stops before the valid code is written or the mission starts.
                    if (programScratchPadTextBox.Text.Length > 0)
                    {
                        Boolean sratchRes = _MainForm.UpdateScratchpad(newThermochron, null, programScratchPadTextBox.Text);
                        if (!sratchRes)
                        {
                            string scratchpadFail = String.Format(Strings.updateScratchpadNotSucceded, "Thermochron");
                            MessageBox.Show(this, scratchpadFail, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            string msg = String.Format(Strings.msgProgrammingFailed, "Thermochron");
                            MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // An exception from writeEcloValidCode is handled here with a failure message
                    // and a return, so it does not reach programButtonHandler's catch.
                    try
                    {
                        _MainForm.writeEcloValidCode(newThermochron, null);
                    }
                    catch
                    {
                        string msg = String.Format(Strings.msgProgrammingFailed, "Thermochron");
                        MessageBox.Show(this,msg, "ExpressThermo",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        return;
                    }
                }

                // Start mission.
                _MainForm.startThermochronMission(newThermochron);


        }

        // Handles the program of a thermohygrochron mission
        private void getProgramThermoHygrochronSettings(iButtonDS1922_3 newThermoHygrochron)
        {
                // Same flow as the Thermochron method, plus the seconds unit, start-after-alarm,
                // optional temperature logging, high-resolution flags and humidity settings. The
                // scratch pad and valid-code steps run for every device here, with no DS9108
                // check.
                newThermoHygrochron.MissionParameters.SerialAddressString = newThermoHygrochron.SerialNumberAsString;

                // The first combo entry sets highSpeedSample and passes the rate through as
                // seconds. Otherwise the minute value is multiplied by 60, so 5 becomes 300.
                // readSettings reverses this using highSpeedSample.
                if (programMinSecComboBox.Text == programMinSecComboBox.Items[0].ToString())
                {
                    newThermoHygrochron.MissionParameters.highSpeedSample = true;
                    newThermoHygrochron.MissionParameters.sampleRate = (int)programSampleRateNumericUpDown.Value;
                }
                else
                {
                    newThermoHygrochron.MissionParameters.highSpeedSample = false;
                    newThermoHygrochron.MissionParameters.sampleRate = (int)programSampleRateNumericUpDown.Value * 60;
                }

                if (programEnableRolloverCheckBox.Checked)
                {
                    newThermoHygrochron.MissionParameters.rolloverEnable = true;
                }
                else
                {
                    newThermoHygrochron.MissionParameters.rolloverEnable = false;
                }

                // Only an exactly Checked box enables start-after-alarm. programButtonHandler has
                // already refused it when no high temperature alarm is active.
                if (programStartAfterTempAlarmCheckBox.CheckState == CheckState.Checked)
                {
                    newThermoHygrochron.MissionParameters.startAfterTemperatureAlarm = true;
                }
                else
                {
                    newThermoHygrochron.MissionParameters.startAfterTemperatureAlarm = false;
                }

                if (programStartDelayRadioButton.Checked)
                {
                    System.TimeSpan sd = new System.TimeSpan(0, (int)programStartDelayNumericUpDown.Value, 0);
                    newThermoHygrochron.MissionParameters.startDelay = sd;
                }
                else
                {
                    newThermoHygrochron.MissionParameters.startDelay = new System.TimeSpan(0, 0, 0);
                }

                //current time
                DateTime currentTime = DateTime.Now;
                newThermoHygrochron.MissionParameters.currentTime = currentTime.ToUniversalTime();

                if (!Settings.Default.OptionsSetLocalTime)
                {
                    currentTime = currentTime.ToUniversalTime();
                }
                if (programStartInRadioButton.Checked)
                {
                    // For alternate start date.
                    DateTime dateTmp = programDatePicker.Value;
                    DateTime timeTmp = programTimePicker.Value;
                    DateTime start = new DateTime(dateTmp.Year, dateTmp.Month, dateTmp.Day, timeTmp.Hour, timeTmp.Minute, 0);
                    newThermoHygrochron.MissionParameters.startDelay = start - currentTime;
                }

                // With temperature logging off, all four temperature flags are written false, so
                // every flag gets a value whichever branch runs.
                if (programLogTemperatureCheckBox.Checked)
                {
                    newThermoHygrochron.MissionParameters.temperatureLogEnable = true;

                    // High resolution needs an exactly Checked box. The alarms convert Fahrenheit
                    // to Celsius as in the Thermochron method.
                    if (programTempHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        newThermoHygrochron.MissionParameters.temperatureHighResLog = true;
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.temperatureHighResLog = false;
                    }

                    if (programTemperatureThresholdHighCheckBox.Checked)
                    {
                        newThermoHygrochron.MissionParameters.temperatureHighAlarmEnable = true;
                        if (Settings.Default.OptionsCelsius)
                        {
                            newThermoHygrochron.MissionParameters.temperatureHighThreshold = (double)programTemperatureThresholdHighNumericUpDown.Value;
                        }
                        else
                        {
                            newThermoHygrochron.MissionParameters.temperatureHighThreshold = ((double)programTemperatureThresholdHighNumericUpDown.Value - 32) / 1.8;
                        }
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.temperatureHighAlarmEnable = false;
                    }

                    if (programTemperatureThresholdLowCheckBox.Checked)
                    {
                        newThermoHygrochron.MissionParameters.temperatureLowAlarmEnable = true;
                        if (Settings.Default.OptionsCelsius)
                        {
                            newThermoHygrochron.MissionParameters.temperatureLowThreshold = (double)programTemperatureThresholdLowNumericUpDown.Value;
                        }
                        else
                        {
                            newThermoHygrochron.MissionParameters.temperatureLowThreshold = ((double)programTemperatureThresholdLowNumericUpDown.Value - 32) / 1.8;
                        }
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.temperatureLowAlarmEnable = false;
                    }
                }
                else
                {
                    newThermoHygrochron.MissionParameters.temperatureLogEnable = false;
                    newThermoHygrochron.MissionParameters.temperatureHighResLog = false;
                    newThermoHygrochron.MissionParameters.temperatureHighAlarmEnable = false;
                    newThermoHygrochron.MissionParameters.temperatureLowAlarmEnable = false;
                }

                // Humidity is written only when the log box is exactly Checked, so Indeterminate
                // counts as off. Thresholds are copied without conversion, and a disabled alarm
                // leaves its threshold unassigned.
                if (programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
                {
                    newThermoHygrochron.MissionParameters.humidityLogEnable = true;

                    if (humHighResolutionCheckBox.CheckState == CheckState.Checked)
                    {
                        newThermoHygrochron.MissionParameters.humidityHighResLog = true;
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.humidityHighResLog = false;
                    }

                    if (programHumidityThresholdHighCheckBox.CheckState == CheckState.Checked)
                    {
                        newThermoHygrochron.MissionParameters.humidityHighAlarmEnable = true;
                        newThermoHygrochron.MissionParameters.humidityHighThreshold = (double)programHumidityThresholdHighNumericUpDown.Value;
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.humidityHighAlarmEnable = false;
                    }

                    if (programHumidityThresholdLowCheckBox.CheckState == CheckState.Checked)
                    {
                        newThermoHygrochron.MissionParameters.humidityLowAlarmEnable = true;
                        newThermoHygrochron.MissionParameters.humidityLowThreshold = (double)programHumidityThresholdLowNumericUpDown.Value;
                    }
                    else
                    {
                        newThermoHygrochron.MissionParameters.humidityLowAlarmEnable = false;
                    }
                }
                else
                {
                    newThermoHygrochron.MissionParameters.humidityLogEnable = false;
                    newThermoHygrochron.MissionParameters.humidityHighResLog = false;
                    newThermoHygrochron.MissionParameters.humidityHighAlarmEnable = false;
                    newThermoHygrochron.MissionParameters.humidityLowAlarmEnable = false;
                }

                // The error texts name the device after the humidity log box: "Hygrochron" when
                // humidity logging is on, "Thermochron" otherwise. A failed update stops before
                // the valid-code write.
                if (programScratchPadTextBox.Text.Length > 0)
                {
                    bool sratchRes = _MainForm.UpdateScratchpad(null, newThermoHygrochron, programScratchPadTextBox.Text);
                    if (!sratchRes)
                    {
                        string scratchpadFail="";
                        string msg="";
                        if (programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
                        {
                            scratchpadFail = String.Format(Strings.updateScratchpadNotSucceded, "Hygrochron");
                            msg = String.Format(Strings.msgProgrammingFailed, "Hygrochron");
                        }
                        else
                        {
                            scratchpadFail = String.Format(Strings.updateScratchpadNotSucceded, "Thermochron");
                            msg = String.Format(Strings.msgProgrammingFailed, "Thermochron");
                        }
                        MessageBox.Show(this, scratchpadFail, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // As in the Thermochron method, a throwing valid-code write ends with a message,
                // and the mission is not started.
                try
                {
                    _MainForm.writeEcloValidCode(null, newThermoHygrochron);
                }
                catch
                {
                    string msg = "";
                    if (programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
                    {
                         msg = String.Format(Strings.msgProgrammingFailed, "Hygrochron");
                    }
                    else
                    {
                         msg = String.Format(Strings.msgProgrammingFailed, "Thermochron");
                    }
                    MessageBox.Show(this,msg, "ExpressThermo",MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Start mission.
                _MainForm.startThermoHygrochronMission(newThermoHygrochron);
        }

        private void SetupForm_Enter(object sender, EventArgs e)
        {

            // Marks this form in the main window menu: every entry is unchecked, then the first
            // one whose text is exactly "Setup Mission" is checked. The match is on display text,
            // so any other caption leaves no entry checked.
            ToolStripMenuItem menuItem = _MainForm.MainFormWindowMenu;
            foreach (ToolStripMenuItem item in menuItem.DropDownItems)
            {
                item.Checked = false;
            }

            foreach (ToolStripMenuItem item in menuItem.DropDownItems)
            {
                if (item.Text == "Setup Mission")
                {
                    item.Checked = true;
                    break;
                }
            }
                    
            // The same six save, export, print and refresh commands that initSetupForm disables
            // are disabled again each time the form is entered.
            _MainForm.SaveButton = false;
            _MainForm.SaveMenuItem = false;
            _MainForm.ExportButton = false;
            _MainForm.PrintButton = false;
            _MainForm.RefreshWindowButton = false;
            _MainForm.RefreshWindowMenuItem = false;
        }

        public void saveMissionAsTemplate()
        {
            // Templates hold no absolute start time, so saving is refused while the start-at
            // option is selected. A start delay is stored only when the delay option is selected;
            // otherwise StartDelay stays unset.
            if (programStartInRadioButton.Checked)
            {
                MessageBox.Show(Strings.warningSavingTemplateFile, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Builds a one-row MissionTemplateDataSet from the controls.
            // LoadMissionParametersFromTemplate reads only row 0 and requires its iButtonFamily
            // text to equal the device's family name.
            MissionTemplateDataSet ds = new MissionTemplateDataSet();
            MissionTemplateDataSet.MissionTemplatesRow mt = ds.MissionTemplates.NewMissionTemplatesRow();

            if (_Thermochron != null)
            {
                mt.iButtonFamily = _Thermochron.MissionParameters.iButtonFamily.ToString();
            }
            else if (_ThermoHygrochron != null)
            {
                mt.iButtonFamily = _ThermoHygrochron.MissionParameters.iButtonFamily.ToString();
            }

            // The rate is stored as shown, in the unit given by the combo text saved beside it,
            // and is not converted to seconds.
            mt.SampleRate = (int)programSampleRateNumericUpDown.Value;

            mt.MinuteSecondRate = programMinSecComboBox.Text;

            mt.EnableRollover = programEnableRolloverCheckBox.Checked;

            if (programStartAfterTempAlarmCheckBox.CheckState == CheckState.Checked)
            {
                mt.StartAfterTempAlarm = true;
            }
            else
            {
                mt.StartAfterTempAlarm = false;
            }

            if (programStartDelayRadioButton.Checked)
            {
                mt.StartDelay = (int)programStartDelayNumericUpDown.Value;
            }

            // TempHighResolutionLogEnable uses Checked, which is also true for an Indeterminate
            // box, while the humidity flags below compare CheckState. A Thermochron's greyed
            // resolution box is therefore saved as true.
            mt.TempLogEnable = programLogTemperatureCheckBox.Checked;
            mt.TempHighResolutionLogEnable = programTempHighResolutionCheckBox.Checked;

            mt.TempHighThresholdEnable = programTemperatureThresholdHighCheckBox.Checked;
            // Threshold values are saved in the display unit, Celsius or Fahrenheit depending on
            // the option at save time, and are loaded back without conversion.
            mt.TempHighThreshold = programTemperatureThresholdHighNumericUpDown.Value;

            mt.TempLowThresholdEnable = programTemperatureThresholdLowCheckBox.Checked;
            mt.TempLowThreshold = programTemperatureThresholdLowNumericUpDown.Value;

            if (programLogRelativeHumidityCheckBox.CheckState == CheckState.Checked)
            {
                mt.HumLogEnable = true;
            }
            else
            {
                mt.HumLogEnable = false;
            }

            if (humHighResolutionCheckBox.CheckState == CheckState.Checked)
            {
                mt.HumHighResolutionLogEnable = true;
            }
            else
            {
                mt.HumHighResolutionLogEnable = false;
            }

            if (programHumidityThresholdHighCheckBox.CheckState == CheckState.Checked)
            {
                mt.HumHighThresholdEnable = true;
            }
            else
            {
                mt.HumHighThresholdEnable = false;
            }
            // Humidity thresholds are saved even when their alarm is off.
            mt.HumHighThreshold = programHumidityThresholdHighNumericUpDown.Value;

            if (programHumidityThresholdLowCheckBox.CheckState == CheckState.Checked)
            {
                mt.HumLowThresholdEnable = true;
            }
            else
            {
                mt.HumLowThresholdEnable = false;
            }
            mt.HumLowThreshold = programHumidityThresholdLowNumericUpDown.Value;


            mt.TemplateName = "";

            ds.MissionTemplates.AddMissionTemplatesRow(mt);

            // A cancelled dialog returns without writing. An exception from the dialog or WriteXml
            // is shown with its message. IgnoreSchema writes the data only.
            try
            {
                saveTemplateFileDialog.Filter = Strings.TemplateFileDialogFilter;
                saveTemplateFileDialog.Title = Strings.SaveMissionFile;
                saveTemplateFileDialog.FileName = "";

                DialogResult result = saveTemplateFileDialog.ShowDialog(this);

                if (result != DialogResult.OK)
                {
                    return;
                }

                ds.WriteXml(saveTemplateFileDialog.FileName, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception x)
            {
                MessageBox.Show(Strings.ErrorSavingTemplateFile + x.Message, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool getMissionTemplateFromFile()
        {
            // Loads the template named by the main form's _TemplateFileName. An empty name means
            // no template and returns true, so the caller keeps the settings derived from the
            // device.
            MissionStatus mStatus = null;

            if (_MainForm._TemplateFileName != "")
            {
                try
                {
                    // Read new mission parameters from template file (.emt).
                    MissionTemplateDataSet templateDataSet = new MissionTemplateDataSet();
                    // DTD processing is prohibited and no XmlResolver is set. A document
                    // containing a DTD therefore fails to read, and no external resource is
                    // fetched while parsing.
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    using (XmlReader templateReader = XmlReader.Create(_MainForm._TemplateFileName, readerSettings))
                    {
                        templateDataSet.ReadXml(templateReader, XmlReadMode.IgnoreSchema);
                    }
                    
                    // The current device's status gives the family the template must match. With
                    // both fields null, mStatus stays null and the family test throws inside this
                    // try.
                    if (_Thermochron!= null)
                    {
                        mStatus = _Thermochron.MissionParameters;
                    }
                    else if (_ThermoHygrochron != null)
                    {
                        mStatus = _ThermoHygrochron.MissionParameters;
                    }

                    // Load mission parameters from file.
                    return LoadMissionParametersFromTemplate(templateDataSet, mStatus);
                }
                catch (Exception x)
                {
                    // On any failure the form is rebuilt from the device. FromTemplate is cleared
                    // first so initSetupForm does not call back into this method. Rate, rollover
                    // and thresholds are then reset and the template name is cleared. A family
                    // mismatch raises no exception and does not come here.
                    MessageBox.Show(Strings.msgErrorLeituraFicheiroNovaMissao + Environment.NewLine + x.Message, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    FromTemplate = false;
                    initSetupForm();
                    programSampleRateNumericUpDown.Value = 1;
                    programEnableRolloverCheckBox.Checked = false;

                    programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;
                    programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Minimum;

                    programHumidityThresholdHighNumericUpDown.Value = 0;
                    programHumidityThresholdLowNumericUpDown.Value = 0;
                    _MainForm._TemplateFileName = "";
                    return false;
                }
            }
            else
            {
                // If the file path is an emptystring continue reading
                // the parameters from the iButton 'setup' memory map.
                return true;
            }

            
        }

        // Updates the setup form with the mission configuration
        // from the mission template file.
        private bool LoadMissionParametersFromTemplate(MissionTemplateDataSet templatesDataSet, MissionStatus mStatus)
        {
            // Only row 0 is used, and only when its family text equals the device's family name.
            // An empty table makes the index throw, which the caller's catch reports. So does any
            // value outside a NumericUpDown's current range.
            if (mStatus.iButtonFamily.ToString() == templatesDataSet.MissionTemplates[0].iButtonFamily)
            {
                programSampleRateNumericUpDown.Value = templatesDataSet.MissionTemplates[0].SampleRate;
                programMinSecComboBox.Text = templatesDataSet.MissionTemplates[0].MinuteSecondRate;
                programEnableRolloverCheckBox.Checked = templatesDataSet.MissionTemplates[0].EnableRollover;

                // A missing or zero StartDelay leaves the start option as it was. A non-zero value
                // selects the delay option and fills in the minutes.
                if (!templatesDataSet.MissionTemplates[0].IsStartDelayNull())
                {
                    if (templatesDataSet.MissionTemplates[0].StartDelay != 0)
                    {
                        programStartDelayRadioButton.Checked = true;
                        programStartDelayNumericUpDown.Value = templatesDataSet.MissionTemplates[0].StartDelay;
                    }
                }

                // Each Checked assignment raises the handlers that enable fields and recompute the
                // duration. The ordering handlers keep low at or below high as values arrive: with
                // both alarms enabled, a template holding high 30 and low 35 ends with low at 30.
                programLogTemperatureCheckBox.Checked = templatesDataSet.MissionTemplates[0].TempLogEnable;
                programTempHighResolutionCheckBox.Checked = templatesDataSet.MissionTemplates[0].TempHighResolutionLogEnable;

                programTemperatureThresholdHighCheckBox.Checked = templatesDataSet.MissionTemplates[0].TempHighThresholdEnable;
                programTemperatureThresholdHighNumericUpDown.Value = (decimal)templatesDataSet.MissionTemplates[0].TempHighThreshold;

                programTemperatureThresholdLowCheckBox.Checked = templatesDataSet.MissionTemplates[0].TempLowThresholdEnable;
                programTemperatureThresholdLowNumericUpDown.Value = (decimal)templatesDataSet.MissionTemplates[0].TempLowThreshold;

                programLogRelativeHumidityCheckBox.Checked = templatesDataSet.MissionTemplates[0].HumLogEnable;
                humHighResolutionCheckBox.Checked = templatesDataSet.MissionTemplates[0].HumHighResolutionLogEnable;

                programHumidityThresholdHighCheckBox.Checked = templatesDataSet.MissionTemplates[0].HumHighThresholdEnable;
                programHumidityThresholdHighNumericUpDown.Value = (decimal)templatesDataSet.MissionTemplates[0].HumHighThreshold;

                programHumidityThresholdLowCheckBox.Checked = templatesDataSet.MissionTemplates[0].HumLowThresholdEnable;
                programHumidityThresholdLowNumericUpDown.Value = (decimal)templatesDataSet.MissionTemplates[0].HumLowThreshold;

                // Assigning Checked sets CheckState to Checked or Unchecked. A saved true
                // therefore makes programButtonHandler's start-after-alarm test apply even where
                // the box started Indeterminate.
                programStartAfterTempAlarmCheckBox.Checked = templatesDataSet.MissionTemplates[0].StartAfterTempAlarm;
            }
            else
            {
                // Mismatch: the user is told which family the form expects, and the template name
                // is cleared. The controls keep the values set by the setup method.
                String msg = String.Format(Strings.msgWrongTemplateTypeFamily, mStatus.iButtonFamily.ToString());
                MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _MainForm._TemplateFileName = "";
                return false;
            }
            return true;
        }

        private void SetupForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the three new-mission and setup commands that initSetupForm disabled. The
            // save, export, print and refresh commands are left as they are.
            _MainForm.NewMissionTemplate = true;
            _MainForm.NewMission = true;
            _MainForm.SetupButton = true;
        }

        private void programTemperatureThresholdHighNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Pushes the high value back up to the low value when the low alarm is active. The
            // assignment raises this handler again, which then finds the values equal and stops.
            // For example, with low at 20.0, setting high to 18.5 leaves it at 20.0.
            if (programTemperatureThresholdLowCheckBox.Checked)
            {
                if (programTemperatureThresholdHighNumericUpDown.Value < programTemperatureThresholdLowNumericUpDown.Value)
                {
                    programTemperatureThresholdHighNumericUpDown.Value = programTemperatureThresholdLowNumericUpDown.Value;
                }
            }
        }

        private void programTemperatureThresholdLowNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the high handler: with the high alarm active, a low value above high is
            // pulled down to high.
            if (programTemperatureThresholdHighCheckBox.Checked)
            {
                if (programTemperatureThresholdLowNumericUpDown.Value > programTemperatureThresholdHighNumericUpDown.Value)
                {
                    programTemperatureThresholdLowNumericUpDown.Value = programTemperatureThresholdHighNumericUpDown.Value;
                }
            }
        }

        private void programHumidityThresholdHighNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Humidity tests CheckState, so only an exactly Checked low box forces the high value
            // up.
            if (programHumidityThresholdLowCheckBox.CheckState == CheckState.Checked)
            {
                if (programHumidityThresholdHighNumericUpDown.Value < programHumidityThresholdLowNumericUpDown.Value)
                {
                    programHumidityThresholdHighNumericUpDown.Value = programHumidityThresholdLowNumericUpDown.Value;
                }
            }
        }

        private void programHumidityThresholdLowNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Mirror for the low humidity field: it is capped at the high value when the high box
            // is exactly Checked.
            if (programHumidityThresholdHighCheckBox.CheckState == CheckState.Checked)
            {
                if (programHumidityThresholdLowNumericUpDown.Value > programHumidityThresholdHighNumericUpDown.Value)
                {
                    programHumidityThresholdLowNumericUpDown.Value = programHumidityThresholdHighNumericUpDown.Value;
                }
            }
        }

        private void setThresholdMaxMin()
        {
            // Sets the temperature fields' range from the device family and the unit option, and
            // the humidity fields to 0 to 100. Families not listed keep their current temperature
            // range. One device field must be set, because the status comes from _ThermoHygrochron
            // whenever _Thermochron is null.
            MissionStatus mStatus = null;

               if (_Thermochron != null)
               {
                   mStatus = _Thermochron.MissionParameters;
                }
               else
                {
                    mStatus = _ThermoHygrochron.MissionParameters;
                }

                if (mStatus != null)
                {
                    if (Properties.Settings.Default.OptionsCelsius)
                    {
                        // Each case sets Maximum before Minimum. If the new Maximum is below the
                        // current Minimum, NumericUpDown lowers Minimum to match, and the next
                        // line then sets the intended Minimum, so every case ends with its listed
                        // range. The control pulls current values into the new range, and the high
                        // and low fields get the same limits.
                        switch (mStatus.iButtonFamily)
                        {
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -39.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -39.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_HF_001:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 45.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 16.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 45.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 16.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_F5_002:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 25.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -4.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 25.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -4.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_L40_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 140.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 15.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 140.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 15.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_LOG8_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 85.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -40.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 85.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -40.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921H_LOG8:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 125.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 0.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 125.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 0.0M;
                                break;
                            case OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 85.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -20.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 85.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -20.0M;
                                break;

                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WE0:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -39.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -39.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED0:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -9.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -9.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED1:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -19.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -19.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED2:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -29.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 84.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -29.0M;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // The Fahrenheit limits are whole numbers close to the converted Celsius
                        // ones. For DS1921G_000, -39 °C is -38.2 °F and 84 °C is 183.2 °F, set
                        // here as -38 and 183.
                        switch (mStatus.iButtonFamily)
                        {
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -38.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -38.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_HF_001:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 113.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 60.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 113.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 60.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_F5_002:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 78.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 23.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 78.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 23.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_L40_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 284.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 59.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 284.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 59.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921G_LOG8_000:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 185.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -40.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 185.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -40.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermochron_DS1921H_LOG8:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 257.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 32.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 257.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 32.0M;
                                break;
                            case OWEclo.iButtonFamily.Hygrochron_DS1922L_LOG8:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 185.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -4.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 185.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -4.0M;
                                break;

                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WE0:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -38.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -38.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED0:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = 14.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = 14.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED1:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -4.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -4.0M;
                                break;
                            case OWEclo.iButtonFamily.Thermocron_DS9108G_1P1WED2:
                                programTemperatureThresholdHighNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdHighNumericUpDown.Minimum = -20.0M;
                                programTemperatureThresholdLowNumericUpDown.Maximum = 183.0M;
                                programTemperatureThresholdLowNumericUpDown.Minimum = -20.0M;
                                break;
                            default:
                                break;
                        }
                    }

                    // Humidity limits are 0 to 100 for every family and both units.
                    programHumidityThresholdHighNumericUpDown.Maximum = 100.0M;
                    programHumidityThresholdHighNumericUpDown.Minimum = 0.0M;
                    programHumidityThresholdLowNumericUpDown.Maximum = 100.0M;
                    programHumidityThresholdLowNumericUpDown.Minimum = 0.0M;
                }
        }

        private void SetupForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Every help request on this form opens the help file set in the constructor at one
            // fixed topic id, whichever control asked.
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.TopicId, "80");
        }

        private void sampleRateMsgLabelTimer_Tick(object sender, EventArgs e)
        {
            // Stops the timer started by updateSampleRateTime and clears the interval message, so
            // each message is shown for one tick interval.
            sampleRateMsgLabelTimer.Stop();
            sampleRateMessageLabel.Text = "";
        }

        private void ThreadedMsgBox()
        {
            // Runs on the thread started in programButtonHandler. It reads the three input fields
            // and writes the answer to msgBoxDialogResult, which is read only after Join.
            msgBoxDialogResult = MessageBox.Show( msgBoxText, "ExpressThermo", msgButtons, msgBoxIcons);
        }
    }
}
