/*
 * Handles the download form's events. It builds a hex report signature from a mission's status and
 * draws the result caption with a smaller, lowered suffix. It also opens help topics, keeps the
 * pasteurization and sterilization template controls in step, and computes concrete maturity for
 * three loggers. The two template checkboxes exclude each other, and ChangesOccurred,
 * lastItemSelected and the last* snapshots track unsaved template edits, so switching templates
 * can first offer to save. The maturity methods find three loggers from three 16-character slices
 * of _ThisSerial, then fill validValueforTTFCalculation, estimatedStrenght and elapsedTimeArray
 * for samples inside the analysis window and raise validTTF and validEstimatedStrength. Maturity
 * inputs persist to Settings.Default, and graph menu choices redraw through updateGraph.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.IO.Ports;
using USBEclo.OWEcloAPI;
using USBEclo.Utils;
using ExpressThermo2007Pro.Properties;
using ExpressThermo2007Pro.Resources;
using DevExpress.XtraReports.UI;
using ConcreteMaturity;
// ZedGraph.NET library
using ZedGraph;
using Crownwood.DotNetMagic.Docking;
using System.Xml.Serialization;

namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        #region Form Event Handlers

        /// <summary>
        /// Builds the signature as hex text. The mask byte, eleven masked bytes of par and a masked
        /// flags byte make up the twelve bytes of sign. Their CRC follows, then a dash, then
        /// thirteen more masked bytes of par that the CRC does not cover. Every byte becomes two
        /// uppercase hex digits, and because the mask comes from Random, two calls for the same
        /// mission give different strings.
        /// </summary>
        private string calculateReportSignature(MissionStatus MissionParameters)
        {
            // Each alarm direction gets two adjacent bits: the lower means "logged and enabled",
            // the higher means "occurred". Four such pairs fill all eight bits of the flags byte.
            byte flagEnTemp = 0x01;
            byte flagAlTemp = 0x02;
            byte flagMiTemp = 0x04;
            byte flagAlMiTemp = 0x08;
            byte flagMaHum  = 0x10;
            byte flagAlHum  = 0x20;
            byte flagMiHum  = 0x40;
            byte flagAlMiHum = 0x80;

            byte aux1;
            byte d;
            String sn3 = "";

            /* Store complete signature - 13 pieces */
            byte[] sign = new byte[12];
            // Holds the CRC8 of sign, appended after the twelve masked bytes.
            int crcVal;
            // A 26-byte buffer handed to calculateCertificate; every byte emitted below other than
            // the mask and flags is read from it.
            byte[] par = new byte[26];

            OWEclo OWeclo = new OWEclo();
            OWeclo.calculateCertificate(MissionParameters, par);

            /* Random byte (XOR mask) */
            Random rnd = new Random();
            // The mask is a random value from 0 through 254 that is XORed into every later byte;
            // it is written unmasked as sign[0] and as the first two hex digits.
            aux1 = (byte)rnd.Next(0, 255);
            sn3 += aux1.ToString("X2");
            sign[0] = aux1;

            // XOR example: mask 0x5A and par[16] 0x03 give 0x59, appended as "59" and stored in
            // sign[1].
            d = (byte)(aux1 ^ par[16]);  //Mission ID
            sign[1] = d;
            sn3 += d.ToString("X2");
            d = (byte)(aux1 ^ par[17]);  //Idhard/firmware
            sign[2] = d;
            sn3 += d.ToString("X2");

            //parameters
            for (int i = 0; i < 6; i++)
            {
                // par[18] through par[23] go to sign[3] through sign[8] in order, twelve hex
                // digits in all.
                d = (byte)(aux1 ^ par[i + 18]);
                sign[3 + i] = d;
                sn3 += d.ToString("X2");
            }
            // par[24] and par[25] fill sign[9] and sign[10]; here the hex is appended before the
            // array store, which gives the same output order.
            d = (byte)(aux1 ^ par[24]);
            sn3 += d.ToString("X2");
            sign[9] = d;
            d = (byte)(aux1 ^ par[25]);
            sn3 += d.ToString("X2");
            sign[10] = d;

            //flags
            d = 0;
            // A pair of bits is set only when that quantity is logged and that alarm is enabled;
            // an occurred alarm without both leaves the pair clear. Example: temperature logged
            // with the high alarm enabled and triggered, nothing else, gives 0x03.
            if (MissionParameters.temperatureLogEnable && MissionParameters.temperatureHighAlarmEnable)
            {
                d |= flagEnTemp;
                if (MissionParameters.temperatureHighAlarmOccurred)
                    d |= flagAlTemp;
            }
            if (MissionParameters.temperatureLogEnable && MissionParameters.temperatureLowAlarmEnable)
            {
                d |= flagMiTemp;
                if (MissionParameters.temperatureLowAlarmOccurred)
                    d |= flagAlMiTemp;
            }
            if (MissionParameters.humidityLogEnable && MissionParameters.humidityHighAlarmEnable)
            {
                d |= flagMaHum;
                if (MissionParameters.humidityHighAlarmOccurred)
                    d |= flagAlHum;
            }
            if (MissionParameters.humidityLogEnable && MissionParameters.humidityLowAlarmEnable)
            {
                d |= flagMiHum;
                if (MissionParameters.humidityLowAlarmOccurred)
                    d |= flagAlMiHum;
            }

            // The flags are masked like the other bytes, so with mask 0x5A the flags 0x03 become
            // 0x59.
            d ^= aux1;
            sn3 += d.ToString("X2");
            sign[11] = d;

            // Calculate CRC
            crcVal = (int)CRC8.compute(sign);
            sn3 += crcVal.ToString("X2");
            sn3 += "-";

            // The trailing block is par[0] through par[12] masked, 26 hex digits; par[13] through
            // par[15] do not appear anywhere in the signature.
            for (int i = 0; i < 13; i++)
            {
                d = (byte)(aux1 ^ par[i]);
                sn3 += d.ToString("X2");
            }

            return sn3;
        }

        /// <summary>
        /// Draws Name in 8-point Tahoma and Number in 7-point Tahoma straight onto the result
        /// label's surface, with Number 2 left of Name's measured end and 4 down. The surface is
        /// cleared to WhiteSmoke first, so passing two empty strings blanks the label.
        /// </summary>
        private void superScriptLabelHandler(string Name, string Number)
        {
            Font font1 = new Font("Tahoma", 8, FontStyle.Regular);
            Font font2 = new Font("Tahoma", 7);
            Brush b = new SolidBrush(Color.Black);

            Graphics g = pasteurizationPValueResultLabel.CreateGraphics();

            SizeF nameSize = new SizeF(g.MeasureString(Name, font1));
            float nameWidth = nameSize.Width;

            g.Clear(Color.WhiteSmoke);
            g.DrawString(Name, font1, b, 0, 0);
            g.DrawString(Number, font2, b, nameWidth - 2, 4);
            
            // The colon is drawn only when Name has a measured width. With a Number it moves 6
            // further right to clear the smaller text, so "F" with "o" reads F, a lowered o, then
            // the colon.
            if (nameWidth != 0)
            {
                if (Number == "")
                {
                    g.DrawString(":", font1, b, nameWidth - 2, 0);
                }
                else
                {
                    g.DrawString(":", font1, b, nameWidth - 2 + 6, 0);
                }
            }
        }

        /// <summary>
        /// Each help handler opens helpProvider1's help namespace at a fixed topic ID for its
        /// control; the iButton name label and text box share one topic.
        /// </summary>
        private void parametersTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "40");
        }

        private void logDataTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "50");
        }

        private void graphTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "60");
        }

        private void scratchpadTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "70");
        }

        private void tTModuleTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "172");
        }

        private void iButtonNameLabel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "112");
        }

        private void iButtonNameTextBox_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "112");
        }

        private void certificatePictureBox_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "110");
        }

        private void histogramTabPage_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "212");
        }

        #endregion Form Event Handlers

        // added for ET2007
        private void DownloadForm_KeyUp(object sender, KeyEventArgs e)
        {
            // F5 reaching this handler runs the main form's refresh, and Handled marks the key as
            // consumed.
            if (e.KeyCode == Keys.F5)
            {
                _MainForm.refreshToolStripButtonHandler();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The PU and Fo options exclude each other and share the Tref, Tmin and Z inputs and the
        /// result box.
        /// </summary>
        private void pasteurizationComputePValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (pasteurizationComputePValueCheckBox.Checked)
            {
                pasteurizationTrefValueNumericUpDown.Enabled = true;
                pasteurizationTMinNumericUpDown.Enabled = true;
                pasteurizationZValueNumericUpDown.Enabled = true;
                // Unchecking the other box fires its CheckedChanged handler. This box already
                // reads Checked, so that handler's else branch keeps the shared inputs enabled. It
                // runs before the unit and caption are set here, so they end as "PU" and "PV".
                sterilizationComputeSValueCheckBox.Checked = false;
                pasteurizationPValueUnitLabel.Text = "PU";
                superScriptLabelHandler("PV", "");
                pasteurizationPValueResultTextBox.Visible = true;
            }
            else
            {
                // The inputs are disabled and the result is hidden only when neither option is
                // checked.
                if (!sterilizationComputeSValueCheckBox.Checked)
                {
                    pasteurizationTrefValueNumericUpDown.Enabled = false;
                    pasteurizationTMinNumericUpDown.Enabled = false;
                    pasteurizationZValueNumericUpDown.Enabled = false;
                    pasteurizationPValueUnitLabel.Text = "";
                    pasteurizationPValueResultTextBox.Visible = false;
                    superScriptLabelHandler("", "");
                }
            }
            // A change made while the combo box has focus, such as the load that follows picking a
            // template, leaves the buttons and ChangesOccurred alone.
            if (!presetConfigComboBox.Focused)
            {
                if (presetConfigComboBox.Text.Length > 0 && pasteurizationComputePValueCheckBox.Checked) 
                {
                    presetConfigSaveButton.Enabled = true;
                }
                else
                {
                    presetConfigSaveButton.Enabled = false;
                }
                // ChangesOccurred mirrors the save button: it is true only when a template name is
                // entered and this option is checked. Delete is disabled after any such edit.
                ChangesOccurred = presetConfigSaveButton.Enabled;
                presetConfigDeleteButton.Enabled = false;
            }
        }

        /// <summary>
        /// The Fo counterpart of the pasteurization handler: unit "min" and caption F with a
        /// lowered o.
        /// </summary>
        private void sterilizationComputeSValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sterilizationComputeSValueCheckBox.Checked)
            {
                pasteurizationTrefValueNumericUpDown.Enabled = true;
                pasteurizationTMinNumericUpDown.Enabled = true;
                pasteurizationZValueNumericUpDown.Enabled = true;
                // As in the PU handler, the other box's handler sees this one checked and leaves
                // the shared inputs enabled.
                pasteurizationComputePValueCheckBox.Checked = false;
                pasteurizationPValueUnitLabel.Text = "min";
                superScriptLabelHandler("F", "o");
                pasteurizationPValueResultTextBox.Visible = true;
            }
            else
            {
                if (!pasteurizationComputePValueCheckBox.Checked)
                {
                    pasteurizationTrefValueNumericUpDown.Enabled = false;
                    pasteurizationTMinNumericUpDown.Enabled = false;
                    pasteurizationZValueNumericUpDown.Enabled = false;
                    pasteurizationPValueUnitLabel.Text = "";
                    superScriptLabelHandler("", "");
                    pasteurizationPValueResultTextBox.Visible = false;
                }
            }
            if (!presetConfigComboBox.Focused)
            {
                if (presetConfigComboBox.Text.Length > 0 && sterilizationComputeSValueCheckBox.Checked)
                {
                    presetConfigSaveButton.Enabled = true;
                }
                else
                {
                    presetConfigSaveButton.Enabled = false;
                }
                ChangesOccurred = presetConfigSaveButton.Enabled;
                presetConfigDeleteButton.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the previously selected template name so pending edits can be offered for saving
        /// before the new template loads. The text "System.Data.DataRowView" is the type name a
        /// DataRowView item shows, and it is never stored as a name.
        /// </summary>
        private void presetConfigComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox thisComboBox = (ComboBox)sender;

            // Set here only when empty, so on a normal switch it still names the old template when
            // the prompt below runs.
            if (!thisComboBox.Text.Equals("System.Data.DataRowView") && lastItemSelected == "")
            {
                lastItemSelected = thisComboBox.Text;
            }

            // Example: edit Z on template A, then pick B. ChangesOccurred is true and an option is
            // checked, so the user is asked; Yes saves under A and No drops the flag. With neither
            // option checked, pending changes are dropped without asking.
            if (ChangesOccurred)
            {
                if (pasteurizationComputePValueCheckBox.Checked || sterilizationComputeSValueCheckBox.Checked)
                {
                    if (lastItemSelected != "")
                    {
                        DialogResult result = MessageBox.Show(Strings.msgSaveTemplateChanges, "ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        if (result == DialogResult.Yes)
                        {
                            saveTTTemplate(lastItemSelected, true);
                        }
                        else
                        {
                            ChangesOccurred = false;
                        }
                    }
                }
                else
                {
                    ChangesOccurred = false;
                }
            }
            // After the prompt, the new selection becomes the baseline, before its values are
            // loaded.
            if (!thisComboBox.Text.Equals("System.Data.DataRowView"))
            {
                lastItemSelected = thisComboBox.Text;
            }

            if (presetConfigComboBox.SelectedItem != null)
            {
                loadControlsWithTemplateData(presetConfigComboBox.SelectedItem);
            }
        }

        /// <summary>
        /// Copies a template row into the controls. An empty ComputePU or ComputeSU means
        /// unchecked, and any other text must parse as a Boolean. TrefValue, TminValue and ZValue
        /// must parse as decimals within each NumericUpDown's range, or Parse or the Value setter
        /// throws.
        /// </summary>
        private void loadControlsWithTemplateData(object templateRow)
        {
            DataRowView thisDataRow = (DataRowView)templateRow;

            if (thisDataRow["ComputePU"].ToString() != "")
            {
                pasteurizationComputePValueCheckBox.Checked = Boolean.Parse(thisDataRow["ComputePU"].ToString());
            }
            else
            {
                pasteurizationComputePValueCheckBox.Checked = false;
            }
            // ComputeSU is applied after ComputePU, so a row with both true ends with only
            // sterilization checked, because its handler unchecks pasteurization.
            if (thisDataRow["ComputeSU"].ToString() != "")
            {
                sterilizationComputeSValueCheckBox.Checked = Boolean.Parse(thisDataRow["ComputeSU"].ToString());
            }
            else
            {
                sterilizationComputeSValueCheckBox.Checked = false;
            }

            pasteurizationTrefValueNumericUpDown.Value = Decimal.Parse(thisDataRow["TrefValue"].ToString());
            pasteurizationTMinNumericUpDown.Value = Decimal.Parse(thisDataRow["TminValue"].ToString());
            pasteurizationZValueNumericUpDown.Value = Decimal.Parse(thisDataRow["ZValue"].ToString());

            pasteurizationComputePValueCheckBox.Enabled = true;
            sterilizationComputeSValueCheckBox.Enabled = true;

            // The inputs' enabled state is set again here from the final check states, after both
            // handlers have run.
            if (pasteurizationComputePValueCheckBox.Checked || sterilizationComputeSValueCheckBox.Checked)
            {
                pasteurizationTrefValueNumericUpDown.Enabled = true;
                pasteurizationTMinNumericUpDown.Enabled = true;
                pasteurizationZValueNumericUpDown.Enabled = true;
            }
            else
            {
                pasteurizationTrefValueNumericUpDown.Enabled = false;
                pasteurizationTMinNumericUpDown.Enabled = false;
                pasteurizationZValueNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// Each Leave handler compares the control with the value it had when it was last left, and
        /// any difference sets ChangesOccurred. The snapshot updates every time, so setting a value
        /// back and leaving again does not clear the flag.
        /// </summary>
        private void pasteurizationZValueNumericUpDown_Leave(object sender, EventArgs e)
        {
            if (lastZValue != pasteurizationZValueNumericUpDown.Value)
            {
                ChangesOccurred = true;
            }
            lastZValue = pasteurizationZValueNumericUpDown.Value;
        }

        private void pasteurizationTMinNumericUpDown_Leave(object sender, EventArgs e)
        {
            if (lastTminValue != pasteurizationTMinNumericUpDown.Value)
            {
                ChangesOccurred = true;
            }
            lastTminValue = pasteurizationTMinNumericUpDown.Value;
        }

        private void pasteurizationTrefValueNumericUpDown_Leave(object sender, EventArgs e)
        {
            if (lastTrefValue != pasteurizationTrefValueNumericUpDown.Value)
            {
                ChangesOccurred = true;
            }
            lastTrefValue = pasteurizationTrefValueNumericUpDown.Value;
        }

        private void pasteurizationComputePValueCheckBox_Leave(object sender, EventArgs e)
        {
            if (lastPastCheckState != pasteurizationComputePValueCheckBox.Checked)
            {
                ChangesOccurred = true;
            }
            lastPastCheckState = pasteurizationComputePValueCheckBox.Checked;
        }

        private void sterilizationComputeSValueCheckBox_Leave(object sender, EventArgs e)
        {
            if (lastSterCheckState != sterilizationComputeSValueCheckBox.Checked)
            {
                ChangesOccurred = true;
            }
            lastSterCheckState = sterilizationComputeSValueCheckBox.Checked;
        }

        private void presetConfigComboBox_Leave(object sender, EventArgs e)
        {
            // Delete stays enabled only if focus moved to the delete button itself, so its click
            // can still act.
            if (!presetConfigDeleteButton.Focused)
            {
                presetConfigDeleteButton.Enabled = false;
            }
        }

        private void tTModuleTabPage_VisibleChanged(object sender, EventArgs e)
        {
            // When the tab becomes visible, the current template name becomes the baseline for the
            // save prompt.
            if (tTModuleTabPage.Visible)
            {
                lastItemSelected = presetConfigComboBox.Text;
            }
        }

        private void updateNameBW_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker's thread rather than the UI thread.
            UpdateiButtonName();
        }

        private void copySerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the text after the last space of the serial label. With no space, LastIndexOf
            // gives -1, so the whole text is copied.
            Clipboard.SetText(iButtonSerialNumLabel.Text.Substring(iButtonSerialNumLabel.Text.LastIndexOf(" ") + 1));
        }

        #region Concrete maturity Event handlers

        /// <summary>
        /// Nurse-Saul and Arrhenius exclude each other. The group box follows the check state even
        /// when DS9108 is false, but results and flags change only when it is true.
        /// </summary>
        private void calculateNurseSaulCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            nurseSaulGroupBox.Enabled = calculateNurseSaulCheckBox.Checked;

            if (!DS9108) return;

            if (calculateNurseSaulCheckBox.Checked)
            {
                // If Arrhenius was checked, its handler clears validTTF and
                // validEstimatedStrength, and the recalculation after it raises them again when it
                // runs to the end.
                calculateArrheniusCheckBox.Checked = !calculateNurseSaulCheckBox.Checked;
                calculateNurseSaulTTFValue();
            }
            else
            {
                validTTF = false;
                validEstimatedStrength = false;
            }
        }

        private void calculateArrheniusCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ArrheniusGroupBox.Enabled = calculateArrheniusCheckBox.Checked;

            if (!DS9108) return;

            if (calculateArrheniusCheckBox.Checked)
            {
                calculateNurseSaulCheckBox.Checked = !calculateArrheniusCheckBox.Checked;
                calculateArrheniusTTFValue();
            }
            else
            {
                validTTF = false;
                validEstimatedStrength = false;
            }
        }

        private void nurseSaulDatumTValue_ValueChanged(object sender, EventArgs e)
        {
            // The setting is saved on every change, before and regardless of the DS9108 check; the
            // index is then recomputed with the new datum.
            Settings.Default.ConcreteNurseSaulDatumTValue = nurseSaulDatumTValue.Value;
            Settings.Default.Save();

            if (!DS9108) return;
            calculateNurseSaulTTFValue();
        }

        private void arrheniusActivationEnergyValue_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.ConcreteArrheniusActivationEnergyValue = arrheniusActivationEnergyValue.Value;
            Settings.Default.Save();

            if (!DS9108) return;
            calculateArrheniusTTFValue();
        }

        private void arrheniusTrefValue_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.ConcreteArrheniusTrefValue = arrheniusTrefValue.Value;
            Settings.Default.Save();

            if (!DS9108) return;
            calculateArrheniusTTFValue();
        }

        /// <summary>
        /// Computes the Nurse-Saul temperature-time index per sample for three loggers, sharing its
        /// output arrays and flags with the Arrhenius method.
        /// </summary>
        private void calculateNurseSaulTTFValue()
        {
            if (!_DS9108) return;
            if (!calculateNurseSaulCheckBox.Checked) return; 

            iButtonDS1921[] tchrnArray = new iButtonDS1921[3];

            // _ThisSerial holds three 16-character serials back to back, so it needs at least 48
            // characters. A form whose Tag is "File" looks each one up with a "File" suffix.
            if (Tag.ToString().Equals("File"))
            {
                tchrnArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                tchrnArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                tchrnArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
            }
            else
            {
                tchrnArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                tchrnArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                tchrnArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
            }

            // If any lookup result has an empty serial, the method returns before touching the
            // arrays, so earlier results and flags remain.
            if (tchrnArray[0].SerialNumberAsString == "" || tchrnArray[1].SerialNumberAsString == "" || tchrnArray[2].SerialNumberAsString == "") return;
     
            // The arrays are rebuilt on each run and sized by each logger's own sample count;
            // entries outside the window stay 0.
            validValueforTTFCalculation = new double[3][];
            validValueforTTFCalculation[0] = new double[tchrnArray[0].MissionParameters.missionLogSamples];
            validValueforTTFCalculation[1] = new double[tchrnArray[1].MissionParameters.missionLogSamples];
            validValueforTTFCalculation[2] = new double[tchrnArray[2].MissionParameters.missionLogSamples];

            estimatedStrenght = new double[3][];
            estimatedStrenght[0] = new double[tchrnArray[0].MissionParameters.missionLogSamples];
            estimatedStrenght[1] = new double[tchrnArray[1].MissionParameters.missionLogSamples];
            estimatedStrenght[2] = new double[tchrnArray[2].MissionParameters.missionLogSamples];

            double value2;

            // Filled only while processing channel 0, indexed by that logger's sample number.
            elapsedTimeArray = new TimeSpan[tchrnArray[1].MissionParameters.missionLogSamples];
            TimeSpan elapsedTime = new TimeSpan(0, 0, 0);

            bool firstIteration = true;

            double sampleRate;
            // The first logger's interval in seconds is used for all three loggers, both to step
            // their sample times and to convert to hours.
            sampleRate = tchrnArray[0].MissionParameters.sampleRate;
            TimeSpan thisSampleRate = new TimeSpan(0, 0, tchrnArray[0].MissionParameters.sampleRate);

            int channel = 0;

            foreach (iButtonDS1921 thisDevice in tchrnArray)
            {
                //logparameters - get log type and length
                MissionStatus HeaderInfo = thisDevice.MissionParameters;

                bool firstSampleOfContinuousLogFile = true;
                // Each logger's sample time starts at its own first sample time and advances one
                // interval per sample. The from and to pickers bound the window inclusively.
                DateTime sampleTime = thisDevice.MissionParameters.firstSampleTime;
                for (int x = 0; x < HeaderInfo.missionLogSamples; x++)
                {
                    //log temperature
                    value2 = thisDevice.Log[x];

                    //adds values if with in time, else stays the same
                    if (sampleTime >= analyseFromDateTimePicker.Value && sampleTime <= analyseToDateTimePicker.Value)
                    {
                        // The first sample inside the analysis window starts at 0. Each later one
                        // adds (T minus datum) times the sample interval in hours to the previous
                        // index. For example, with datum -10 and 30-minute samples 20 and 22, the
                        // values run 0, 16. Samples outside the window stay 0, and a window that
                        // starts mid-log leaves earlier entries at 0 so that x-1 is always valid.
                        if (firstSampleOfContinuousLogFile)
                        {
                            validValueforTTFCalculation[channel][x] = 0;
                            firstSampleOfContinuousLogFile = false;
                        }
                        else
                        {
                            validValueforTTFCalculation[channel][x] = (value2 - Decimal.ToDouble(nurseSaulDatumTValue.Value)) * sampleRate / 3600.0 + validValueforTTFCalculation[channel][x - 1];
                        }

                        // performs the spline equation calculation if there has been a spline curve set-up
                        if (maturityCurveTextBox.Text != "")
                        {
                            // When a maturity curve is loaded, strength is the spline given by
                            // splineCoefficients, evaluated at this sample's index; otherwise the
                            // entry stays 0.
                            estimatedStrenght[channel][x] = spline3.splineinterpolation(ref splineCoefficients, validValueforTTFCalculation[channel][x]);
                        }

                        // Elapsed time for channel 0 starts at 0 at the first windowed sample and
                        // adds one interval per windowed sample, so 30-minute samples give 0:00,
                        // 0:30, 1:00. Entries before the window stay zero.
                        if (channel == 0)
                        {
                            if (firstIteration)
                            {
                                elapsedTimeArray[x] = new TimeSpan(0, 0, 0);
                                firstIteration = false;
                            }
                            else
                            {
                                elapsedTime = elapsedTime.Add(thisSampleRate);
                                elapsedTimeArray[x] = elapsedTime;
                            }
                        }
                    }
                    //update the time
                    sampleTime = sampleTime.AddSeconds(sampleRate);
                }

                channel++;
            }

            // Raised only after all three loggers are processed. validEstimatedStrength is only
            // raised here; the checkbox handlers clear it.
            validTTF = true;
            
            if (maturityCurveTextBox.Text != "")
            {
                validEstimatedStrength = true;
            }

        }

        /// <summary>
        /// Same lookups, window, arrays and elapsed-time fill as the Nurse-Saul method, but the
        /// index is the Arrhenius equivalent age in hours. The two methods overwrite each other's
        /// results.
        /// </summary>
        private void calculateArrheniusTTFValue()
        {
            if (!_DS9108) return;
            if (!calculateArrheniusCheckBox.Checked) return;

            iButtonDS1921[] tchrnArray = new iButtonDS1921[3];

            if (Tag.ToString().Equals("File"))
            {
                tchrnArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) + "File", _MainForm.ThermochronArray);
                tchrnArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16) + "File", _MainForm.ThermochronArray);
                tchrnArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16) + "File", _MainForm.ThermochronArray);
            }
            else
            {
                tchrnArray[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16), _MainForm.ThermochronArray);
                tchrnArray[1] = _MainForm.FindThermochron(_ThisSerial.Substring(16, 16), _MainForm.ThermochronArray);
                tchrnArray[2] = _MainForm.FindThermochron(_ThisSerial.Substring(32, 16), _MainForm.ThermochronArray);
            }

            if (tchrnArray[0].SerialNumberAsString == "" || tchrnArray[1].SerialNumberAsString == "" || tchrnArray[2].SerialNumberAsString == "") return;

            validValueforTTFCalculation = new double[3][];
            validValueforTTFCalculation[0] = new double[tchrnArray[0].MissionParameters.missionLogSamples];
            validValueforTTFCalculation[1] = new double[tchrnArray[1].MissionParameters.missionLogSamples];
            validValueforTTFCalculation[2] = new double[tchrnArray[2].MissionParameters.missionLogSamples];

            estimatedStrenght = new double[3][];
            estimatedStrenght[0] = new double[tchrnArray[0].MissionParameters.missionLogSamples];
            estimatedStrenght[1] = new double[tchrnArray[1].MissionParameters.missionLogSamples];
            estimatedStrenght[2] = new double[tchrnArray[2].MissionParameters.missionLogSamples];

            double value2 = 0.0;
            double value3 = 0.0;
            double value4 = 0.0;
            double value5 = 0.0;
            // R is the gas constant in J/(mol·K), matching the activation energy, which is
            // converted from kJ below.
            const double R = 8.314;

            elapsedTimeArray = new TimeSpan[tchrnArray[1].MissionParameters.missionLogSamples];
            TimeSpan elapsedTime = new TimeSpan(0, 0, 0);

            bool firstIteration = true;

            double sampleRate;
            sampleRate = tchrnArray[0].MissionParameters.sampleRate;
            TimeSpan thisSampleRate = new TimeSpan(0, 0, tchrnArray[0].MissionParameters.sampleRate);

            int channel = 0;

            foreach (iButtonDS1921 thisDevice in tchrnArray)
            {
                // resets the values for each thermochron
                value3 = 0.0;
                value4 = 0.0;
                // Resetting value5 for each logger keeps one logger's equivalent age from starting
                // at the previous logger's total.
                value5 = 0.0;

                //logparameters - get log type and length
                MissionStatus HeaderInfo = thisDevice.MissionParameters;

                bool firstSampleOfContinuousLogFile = true;
                DateTime sampleTime = thisDevice.MissionParameters.firstSampleTime;
                for (int x = 0; x < HeaderInfo.missionLogSamples; x++)
                {
                    //log temperature
                    value2 = thisDevice.Log[x];

                    //adds values if with in time, else stays the same
                    if (sampleTime >= analyseFromDateTimePicker.Value && sampleTime <= analyseToDateTimePicker.Value)
                    {
                        if (firstSampleOfContinuousLogFile)
                        {
                            // value5 is not advanced here, so the second windowed sample holds
                            // exactly one factor-weighted interval.
                            validValueforTTFCalculation[channel][x] = 0.0;
                            firstSampleOfContinuousLogFile = false;
                        }
                        else
                        {
                            // The exponent is -(Ea in kJ converted to J)/R times (1/T - 1/Tref),
                            // using 273 as the Kelvin offset, and the factor is e raised to it.
                            // For example, with T equal to Tref the factor is 1, so a 30-minute
                            // step adds 0.5 hours.
                            value3 = (-((double)arrheniusActivationEnergyValue.Value * 1000) / R) * ((1 / (273 + value2)) - (1 / (273 + (double)arrheniusTrefValue.Value)));
                            // When the sample is warmer than Tref the exponent is positive and the
                            // factor is above 1, so warm intervals count for more than clock time
                            // and cool ones for less.
                            value4 = Math.Exp(value3);
                            // value5 accumulates the factors times the sample interval in hours
                            // (the equivalent age), so the first windowed sample is 0.
                            value5 += value4 * sampleRate / 3600.0;
                            validValueforTTFCalculation[channel][x] = value5;
                        }

                        // performs the spline equation calculation if there has been a spline curve set-up
                        if (maturityCurveTextBox.Text != "")
                        {
                            estimatedStrenght[channel][x] = spline3.splineinterpolation(ref splineCoefficients, validValueforTTFCalculation[channel][x]);
                        }

                        if (channel == 0)
                        {
                            if (firstIteration)
                            {
                                elapsedTimeArray[x] = new TimeSpan(0, 0, 0);
                                firstIteration = false;
                            }
                            else
                            {
                                elapsedTime = elapsedTime.Add(thisSampleRate);
                                elapsedTimeArray[x] = elapsedTime;
                            }
                        }
                    }
                    //update the time
                    sampleTime = sampleTime.AddSeconds(sampleRate);
                }

                channel++;
            }

            validTTF = true;
            if (maturityCurveTextBox.Text != "")
            {
                validEstimatedStrength = true;
            }

        }

        private void openMaturityCurveButton_Click(object sender, EventArgs e)
        {
            // Delegates the button to openMaturityCurveHandler.
            openMaturityCurveHandler();
        }

        private void tempTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each line-visibility item stores its Checked state as it reads when the click
            // handler runs, saves the settings, and redraws the graph pane.
            Settings.Default.PrefShowTempTopLine = tempTopToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void tTFTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.PrefShowTTFTopLine = tTFTopToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void tempMiddleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.PrefShowTempMiddleLine = tempMiddleToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void tTFMiddleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.PrefShowTTFMiddleLine = tTFMiddleToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void tempBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.PrefShowTempBottomLine = tempBottomToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void tTFBottomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings.Default.PrefShowTTFBottomLine = tTFBottomToolStripMenuItem.Checked;
            Settings.Default.Save();
            updateGraph(logGraphControl.GraphPane);
        }

        private void showByDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The time-axis items behave as one choice. Choosing date/time clears the elapsed-time
            // items and redraws; if the item reads unchecked here, it is checked again, so a click
            // cannot leave no axis mode.
            if (showByDateTimeToolStripMenuItem.Checked)
            {
                showByElapsedTimeToolStripMenuItem.Checked = false;
                inMinutesToolStripMenuItem.Checked = false;
                inHoursToolStripMenuItem.Checked = false;
                inDaysToolStripMenuItem.Checked = false;
                updateGraph(logGraphControl.GraphPane);
            }
            else
            {
                showByDateTimeToolStripMenuItem.Checked = true;
            }
        }

        private void inMinutesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Choosing a unit clears date/time and the other units, checks the elapsed-time parent
            // and redraws. Clicking the current unit re-checks it and its parent instead of
            // clearing them, without a redraw.
            if (inMinutesToolStripMenuItem.Checked)
            {
                showByDateTimeToolStripMenuItem.Checked = false;
                inHoursToolStripMenuItem.Checked = false;
                inDaysToolStripMenuItem.Checked = false;
                showByElapsedTimeToolStripMenuItem.Checked = true;
                updateGraph(logGraphControl.GraphPane);
            }
            else
            {
                showByElapsedTimeToolStripMenuItem.Checked = true;
                inMinutesToolStripMenuItem.Checked = true;
            }
        }

        private void inHoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inHoursToolStripMenuItem.Checked)
            {
                showByDateTimeToolStripMenuItem.Checked = false;
                inMinutesToolStripMenuItem.Checked = false;
                inDaysToolStripMenuItem.Checked = false;
                showByElapsedTimeToolStripMenuItem.Checked = true;
                updateGraph(logGraphControl.GraphPane);
            }
            else
            {
                showByElapsedTimeToolStripMenuItem.Checked = true;
                inHoursToolStripMenuItem.Checked = true;
            }
        }

        private void inDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (inDaysToolStripMenuItem.Checked)
            {
                showByDateTimeToolStripMenuItem.Checked = false;
                inHoursToolStripMenuItem.Checked = false;
                inMinutesToolStripMenuItem.Checked = false;
                showByElapsedTimeToolStripMenuItem.Checked = true;
                updateGraph(logGraphControl.GraphPane);
            }
            else
            {
                showByElapsedTimeToolStripMenuItem.Checked = true;
                inDaysToolStripMenuItem.Checked = true;
            }
        }

        #endregion Concrete maturity Event handlers
    }
}
