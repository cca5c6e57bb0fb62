/*
 * Holds the Parameters-side helpers of the download form. It turns a device family into a display
 * label, checks a mission's digital certificate and shows the result, edits and writes the
 * scratchpad text, sets up the Parameters tab for temperature-only or humidity devices, and starts
 * a log read. Each device is found by serial string through _MainForm.FindThermochron and
 * _MainForm.FindThermoHygrochron, and the DS1921 match takes precedence when both return one. Both
 * certificate paths hand their status code to checkCertificate, which is the only code here that
 * sets the certificate picture box and its tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraCharts;

using ZedGraph;


using USBEclo.OWEcloAPI;

using ExpressThermo2007Pro.Properties;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// A form used to read iButtons through their associated USB DataPort
    /// adapters. This form can also be used to activate the RTCC on any
    /// connected iButton.
    /// </summary>
    public partial class DownloadForm : Form
    {

        #region Helper Methods

        /// <summary>
        /// Take the enum which represents the iButton Family of the currently selected iButton and return a string
        /// which "names" the type of iButton, this will be a bit more ore less what appears on the "front" of the 
        /// iButton.
        /// </summary>
        /// <param name="iBFamilly"></param>
        /// <returns></returns>
        private string iButtonDesignation(OWEclo.iButtonFamily iBFamilly)
        {
            // A family not listed in the switch leaves the label as an empty string.
            // Thermochron_T13 is the only family that maps to "Hygrochron", and every other listed
            // family maps to "Thermochron".
            string iButtonDesignation = "";
            switch (iBFamilly)
            {
                case OWEclo.iButtonFamily.Thermochron_21:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_21_v310:
                    {
                        iButtonDesignation = "Thermochron";

                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_21_v320:
                    {
                        iButtonDesignation = "Thermochron";
                        break;

                    }
                case OWEclo.iButtonFamily.Thermochron_T12_T22:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_T12_T22_v120:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_T12_T22_v220:
                    {
                        iButtonDesignation = "Thermochron";
                        break;

                    }
                case OWEclo.iButtonFamily.Thermochron_T13:
                    {
                        iButtonDesignation = "Hygrochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_A20:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_A22_A42:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_A20_v210:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
                case OWEclo.iButtonFamily.Thermochron_A22_A42_v120:
                    {
                        iButtonDesignation = "Thermochron";
                        break;
                    }
            }

            return iButtonDesignation;
        }

        /// <summary>
        /// fromFile picks whether the check uses the scratchpad carried by mStatus or the mission
        /// parameters stored on the matching device object.
        /// </summary>
        private void verifyCertificate(MissionStatus mStatus, bool fromFile)
        {
            if (fromFile)
                verifyCertificateFromFile(mStatus);
            else
                verifyCertificateFromiButton(mStatus);
        }

        private void verifyCertificateFromiButton(MissionStatus mStatus)
        {
            // If the serial matches neither device array, this starting value reaches
            // checkCertificate unchanged. It is then handled by whichever certificate constant it
            // equals, or by the final else branch.
            int aCertificate = 5;
            OWEclo owc = new OWEclo();

            iButtonDS1921 iB21 = _MainForm.FindThermochron(mStatus.SerialAddressString, _MainForm.ThermochronArray);
            iButtonDS1922_3 iB22 = _MainForm.FindThermoHygrochron(mStatus.SerialAddressString, _MainForm.ThermoHygrochronArray);
            if (iB21 != null)
            {
                // The DS1921 path passes a fixed 255 as the third argument, while the other path
                // computes a trip page from the scratchpad.
                aCertificate = owc.CheckCertificate(mStatus, mStatus.scratchpad, 255);
            }
            else if (iB22 != null)
            {
                // Builds a 15-bit value from scratchpad byte 26 as the low byte and byte 27 as the
                // high byte, with bit 7 masked off. For example, byte 27 = 0x81 and byte 26 = 0x02
                // give (0x01 << 8) | 0x02 = 258.
                int tripPage = ((((int)mStatus.scratchpad[27] & 0x7F) << 8) | (((int)mStatus.scratchpad[26])));
                aCertificate = owc.CheckCertificate(mStatus, mStatus.scratchpad, tripPage);
            }

            checkCertificate(aCertificate);
        }

        private void verifyCertificateFromFile(MissionStatus mStatus)
        {
            int aCertificate = 5;
            OWEclo owc = new OWEclo();

            iButtonDS1921 iB21 = _MainForm.FindThermochron(mStatus.SerialAddressString, _MainForm.ThermochronArray);
            iButtonDS1922_3 iB22 = _MainForm.FindThermoHygrochron(mStatus.SerialAddressString, _MainForm.ThermoHygrochronArray);
            if (iB21 != null)
            {
                // The check runs with the stored currentTime temporarily replaced by DateTime.Now.
                // It is then put back, so the stored mission parameters keep their saved
                // timestamp.
                DateTime savedDateTime = iB21.MissionParameters.currentTime;
                iB21.MissionParameters.currentTime = DateTime.Now;
                // This is the file path, so it passes 0 as the third argument where the live
                // DS1921 path passes 255.
                aCertificate = owc.CheckCertificate(iB21.MissionParameters, iB21.MissionParameters.scratchpad, 0);
                iB21.MissionParameters.currentTime = savedDateTime;
            }
            else if (iB22 != null)
            {
                DateTime savedDateTime = iB22.MissionParameters.currentTime;
                iB22.MissionParameters.currentTime = DateTime.Now;
                // Uses the same trip-page formula as the live path, but reads the bytes from the
                // stored mission scratchpad instead of from mStatus.
                int tripPage = ((((int)iB22.MissionParameters.scratchpad[27] & 0x7F) << 8) | (((int)iB22.MissionParameters.scratchpad[26])));
                aCertificate = owc.CheckCertificate(iB22.MissionParameters, iB22.MissionParameters.scratchpad, tripPage);
                iB22.MissionParameters.currentTime = savedDateTime;
            }

            checkCertificate(aCertificate);
        }

        /// <summary>
        /// The result is shown only when OptionsUseDigitalCertificate is on; otherwise the status
        /// is ignored. CERTIFICATE_OK_NO_MIP and CERTIFICATE_OK_SUTA share the information icon but
        /// have their own tooltips. A message box appears only for the invalid, bad or unrecognised
        /// cases, and only when OptionsShowMsg is set, while the tooltip is always updated.
        /// </summary>
        private void checkCertificate(int certificateValid)
        {
            if (Settings.Default.OptionsUseDigitalCertificate)
            {
                if (certificateValid == CERTIFICATE_OK)
                {
                    certificatePictureBox.Image = Properties.Resources.certificate_ok_3232sh;
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipOk);
                }
                else if (certificateValid == CERTIFICATE_OK_NO_MIP)
                {
                    certificatePictureBox.Image = Properties.Resources.certificate_information_3232sh;
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipOkNoMIP);
                }
                else if (certificateValid == CERTIFICATE_OK_SUTA)
                {
                    certificatePictureBox.Image = Properties.Resources.certificate_information_3232sh;
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipOkSUTA);
                }
                else if (certificateValid == CERTIFICATE_INVALID)
                {
                    certificatePictureBox.Image = Properties.Resources.certificate_warning_3232sh;
                    if (Settings.Default.OptionsShowMsg)
                    {
                        MessageBox.Show(this, Resources.Strings.certificateMsgInvalid, "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipInvalid);
                }
                else if (certificateValid == CERTIFICATE_BAD)
                {
                    certificatePictureBox.Image = Properties.Resources.certificate_error_3232sh;
                    if (Settings.Default.OptionsShowMsg)
                    {
                        MessageBox.Show(this, Resources.Strings.certificateMsgBad, "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipBad);
                }
                else
                {
                    // Any value that matches none of the constants above gets the same icon,
                    // message and tooltip as CERTIFICATE_BAD.
                    certificatePictureBox.Image = Properties.Resources.certificate_error_3232sh;
                    if (Settings.Default.OptionsShowMsg)
                    {
                        MessageBox.Show(this, Resources.Strings.certificateMsgBad, "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    downloadToolTip.SetToolTip(certificatePictureBox, Resources.Strings.certificateToolTipBad);
                }
            }
            else
            {
                // With certificates turned off, the grayed icon and an empty tooltip are shown
                // whatever the status value is.
                certificatePictureBox.Image = Properties.Resources.certificate_grayed_3232sh;
                downloadToolTip.SetToolTip(certificatePictureBox, "");
            }
        }

        /// <summary>
        ///  When the scratch pad text is changed show how many characters are left.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataScratchPadTextBox_TextChanged(object sender, EventArgs e)
        {
            // The count is measured against a 383-character budget. For example, 10 typed
            // characters show 373.
            int numberOfCharsLeft = (383 - dataScratchPadTextBox.Text.Length);

            // Because Length is never negative, this is false only when the box is empty, and then
            // the label is cleared.
            if (numberOfCharsLeft < 383)
            {
                charsLeftlabel.Text = numberOfCharsLeft.ToString() + Resources.Strings.scratchpadCharsLeft;
            }
            else
            {
                charsLeftlabel.Text = "";
            }
        }

        /// <summary>
        /// Update the iButton scratch pad with the ASCII data in scratchPadTextBox.Text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scratchPadUpdateButton_Click(object sender, EventArgs e)
        {
            iButtonDS1921 iB21 = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
            iButtonDS1922_3 iB22 = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);

            // A NUL character is appended to the typed text before it is sent, so the written
            // string is one character longer than the box text.
            string scratchpad = dataScratchPadTextBox.Text + "\0";

            // Both lookup results are passed on, and at most one of them is expected to be
            // non-null for a given serial.
            bool updateSucceded = _MainForm.UpdateScratchpad(iB21, iB22, scratchpad);
            if (updateSucceded)
            {
                MessageBox.Show(this, Resources.Strings.updateScratchpadSuccess, "ExpressThermo", MessageBoxButtons.OK);
            }
            else
            {
                // The device name in the failure message follows the same rule as
                // iButtonDesignation. A Thermochron_T13 family gives "Hygrochron", and everything
                // else gives "Thermochron".
                if (iB21 != null) // it's a thermochron
                {
                    string msg = string.Format(Resources.Strings.updateScratchpadNotSucceded, "Thermochron");
                    MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (iB22.MissionParameters.iButtonFamily == (int)OWEclo.iButtonFamily.Thermochron_T13)
                    {
                        string msg = string.Format(Resources.Strings.updateScratchpadNotSucceded, "Hygrochron");
                        MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        string msg = string.Format(Resources.Strings.updateScratchpadNotSucceded, "Thermochron");
                        MessageBox.Show(this, msg, "ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Prepare the Parameters tab for use with an Thermochron.
        /// </summary>
        public void setThermoParametersTab()
        {
            // RH logging related controls
            readHumidityGroupBox.Enabled = false;

            // Each humidity checkbox is switched to three-state and set to Indeterminate, so it
            // shows as neither checked nor unchecked for a device that does not log humidity.
            parameterRHLogEnabledCheckBox.ThreeState = true;
            parameterRHLogEnabledCheckBox.CheckState = CheckState.Indeterminate;

            parameterRHHighResolutionCheckBox.ThreeState = true;
            parameterRHHighResolutionCheckBox.CheckState = CheckState.Indeterminate;

            parameterRHThresholdHighCheckBox.ThreeState = true;
            parameterRHThresholdHighCheckBox.CheckState = CheckState.Indeterminate;

            parameterRHThresholdLowCheckBox.ThreeState = true;
            parameterRHThresholdLowCheckBox.CheckState = CheckState.Indeterminate;

            // The humidity threshold fields are cleared so that no values from a previously shown
            // device remain.
            parameterRHThresholdHighTextBox.Text = "";
            parameterRHThresholdLowTextBox.Text = "";

            // Misc
            parameterTempHighResolutionCheckBox.Enabled = false;
            parameterTempHighResolutionCheckBox.CheckState = CheckState.Indeterminate;

            // Pasteurization parameters
            if (Settings.Default.OptionsCelsius)
            {
                // In Celsius, Minimum is lowered before Value is assigned. NumericUpDown throws if
                // Value is set outside its current Minimum–Maximum range, so this order matters.
                pasteurizationTrefValueNumericUpDown.Minimum = 0;
                pasteurizationTrefValueNumericUpDown.Value = 0;
                pasteurizationTrefValueNumericUpDown.Maximum = 140;

                pasteurizationTMinNumericUpDown.Minimum = 0;
                pasteurizationTMinNumericUpDown.Value = 0;
                pasteurizationTMinNumericUpDown.Maximum = 140;

                pasteurizationZValueNumericUpDown.Minimum = 1;
                pasteurizationZValueNumericUpDown.Value = 1;
                pasteurizationZValueNumericUpDown.Maximum = 140;

            }
            else
            {
                // Here Value is assigned before Minimum is raised, so 32 must already lie inside
                // the control's current range. The Fahrenheit limits are the Celsius ones
                // converted with F = C × 9/5 + 32: 0 gives 32, 140 gives 284, and 1 gives 33.8.
                pasteurizationTrefValueNumericUpDown.Value = 32;
                pasteurizationTrefValueNumericUpDown.Minimum = 32;
                pasteurizationTrefValueNumericUpDown.Maximum = 284;

                pasteurizationTMinNumericUpDown.Value = 32;
                pasteurizationTMinNumericUpDown.Minimum = 32;
                pasteurizationTMinNumericUpDown.Maximum = 284;

                // Dividing two decimals gives exactly 33.8, with no binary floating-point
                // rounding.
                pasteurizationZValueNumericUpDown.Value = (decimal)338.0/(decimal)10.0;
                pasteurizationZValueNumericUpDown.Minimum = (decimal)338.0 / (decimal)10.0;
                pasteurizationZValueNumericUpDown.Maximum = 284;
            }
        }

        /// <summary>
        /// Prepare the Parameters tab for use with a Hygrochron.
        /// </summary>
        public void setThermoHygroParametersTab()
        {
            // RH Logging related controls
            parameterRHLogEnabledCheckBox.Enabled = true;
            // Turns off three-state mode and re-enables the humidity alarm controls that the
            // temperature-only setup disabled or marked indeterminate.
            parameterRHLogEnabledCheckBox.ThreeState = false;

            parameterRHHighResolutionCheckBox.ThreeState = false;

            parameterRHThresholdHighCheckBox.Enabled = true;
            parameterRHThresholdHighCheckBox.ThreeState = false;

            parameterRHThresholdHighAlarmLabel.Enabled = true;
            parameterRHThresholdHighTextBox.Enabled = true;
            parameterRHThresholdLowCheckBox.Enabled = true;
            parameterRHThresholdLowCheckBox.ThreeState = false;
            parameterRHThresholdLowAlarmLabel.Enabled = true;
            parameterRHThresholdLowTextBox.Enabled = true;
            parameterRHThresholdHighUnitLabel.Enabled = true;
            parameterRHThresholdLowUnitLabel.Enabled = true;
        }

        /// <summary>
        /// Try to read the iButton with the requested serial number. Emit error message on failure.
        /// </summary>
        /// <param name="serialNumber"></param>
        public void readiButtonLog(String serialNumber, bool fromFile, bool fromOption)
        {
            // The two lookups decide the device type. Either result may be null, and both are
            // passed on unchanged to the main form's read.
            iButtonDS1921 iB21 = _MainForm.FindThermochron(serialNumber, _MainForm.ThermochronArray);
            iButtonDS1922_3 iB22 = _MainForm.FindThermoHygrochron(serialNumber, _MainForm.ThermoHygrochronArray);

            try
            {
                if (iB22 != null)
                {
                    // The correction flags are set even when fromFile or fromOption is true. This
                    // way a device object read from a file or changed from the options still takes
                    // the current correction settings.
                    iB22.SoftwareCorrectionForTemperature = true;
                    iB22.SoftwareCorrectionForHumidity = true;
                    if (Settings.Default.OptionsTempCompHumCheckBox)
                    {
                        // Humidity compensation by temperature simply follows the
                        // OptionsTempCompHumCheckBox setting each time this method runs.
                        iB22.CompensateHumidityWithTemperature = true;
                    }
                    else
                    {
                        iB22.CompensateHumidityWithTemperature = false;
                    }
                }

                if (!fromFile && !fromOption)
                {
                    // The device is read only when the call comes neither from a file nor from the
                    // options; otherwise only the flags above are changed.
                    _MainForm.readiButtonLog(iB21, iB22);
                }
            }
            catch (Exception ex)
            {
                // Only an exception whose message is exactly "FAILED_TO_READ_PAGE" produces a
                // message box. Any other exception is caught and ends the method without any
                // message.
                if (ex.Message == "FAILED_TO_READ_PAGE")
                {
                    MessageBox.Show(this, Resources.Strings.msgReadingFailed, "Eclo ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        #endregion
    }
}
