/*
 * Handles the analysis side of the download window: the graph context menu that offers to overlap
 * this device's log with other open windows, the date window that limits analysis, the running
 * P-value sum over logged temperatures, and named parameter templates kept in TTTemplates.xml
 * beside the executable. Changes to the analysis window or the Tref, Tmin and Z inputs recompute
 * the P value and, when DS9108 is set, the selected TTF value. The device record is found in the
 * main form's ThermochronArray or ThermoHygrochronArray by serial, and the form writes analyseFrom
 * and analyseTo back through the main form's update methods. The flags eventAllowed and
 * changesAllowed stop handlers from acting at the wrong moment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Resources;
using System.Xml.Serialization;

using ZedGraph;                 //you must include ZedGraph for this to compile
using DevExpress.XtraCharts;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


using USBEclo.OWEcloAPI;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;


namespace ExpressThermo2007Pro
{  
    public partial class DownloadForm : Form
    {
        //Events Procedures

        private void graphOptionsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // With _DS9108 set, the menu shows no temperature, humidity, overlap or pasteurization
            // items, and it returns before any of the overlap logic below runs.
            if (_DS9108)
            {                
                temperatureToolStripMenuItem.Visible = false;
                temperatureHighToolStripMenuItem.Visible = false;
                temperatureLowToolStripMenuItem.Visible = false;
                toolStripSeparator1.Visible = false;
                humidityToolStripMenuItem.Visible = false;
                humidityHighToolStripMenuItem.Visible = false;
                humidityLowToolStripMenuItem.Visible = false;
                overlapWithToolStripMenuItem.Visible = false;
                showPasteurizationToolStripMenuItem.Visible = false;                

                // A non-empty maturity curve box shows the maturity curve items and hides the TTF
                // items; an empty box does the reverse.
                if (maturityCurveTextBox.Text != "")
                {
                    maturityCurveTopToolStripMenuItem.Visible = true;
                    maturityCurveMiddleToolStripMenuItem.Visible = true;
                    maturityCurveBottomToolStripMenuItem.Visible = true;
                    tTFTopToolStripMenuItem.Visible = false;
                    tTFMiddleToolStripMenuItem.Visible = false;
                    tTFBottomToolStripMenuItem.Visible = false;
                }
                else
                {
                    tTFTopToolStripMenuItem.Visible = true;
                    tTFMiddleToolStripMenuItem.Visible = true;
                    tTFBottomToolStripMenuItem.Visible = true;
                    maturityCurveTopToolStripMenuItem.Visible = false;
                    maturityCurveMiddleToolStripMenuItem.Visible = false;
                    maturityCurveBottomToolStripMenuItem.Visible = false;
                }
                return;
            }
            else
            {
                // Other devices hide the top, middle and bottom items and the elapsed-time and
                // date-time display choices, which only the _DS9108 path uses.
                tempTopToolStripMenuItem.Visible = false;
                tTFTopToolStripMenuItem.Visible = false;
                tempMiddleToolStripMenuItem.Visible = false;
                tTFMiddleToolStripMenuItem.Visible = false;
                tempBottomToolStripMenuItem.Visible = false;
                tTFBottomToolStripMenuItem.Visible = false;
                showByElapsedTimeToolStripMenuItem.Visible = false;
                showByDateTimeToolStripMenuItem.Visible = false;
                maturityCurveTopToolStripMenuItem.Visible = false;
                maturityCurveMiddleToolStripMenuItem.Visible = false;
                maturityCurveBottomToolStripMenuItem.Visible = false;
            }

            ToolStripMenuItem Windows = _MainForm.MainFormWindowMenu;

            // A Window menu entry whose Tag equals graphForm means a shared graph window is open,
            // and the overlap item then switches to a single click action.
            bool _matchedForm = false;

            foreach (ToolStripMenuItem win in Windows.DropDownItems)
            {
                if (win.Tag.ToString().Equals(graphForm))
                {
                    _matchedForm = true;
                    break;
                }
            }            

            if (_matchedForm)
            {
                // In this mode the overlap item has no submenu. Its text is set to the marker
                // string that overlapWithToolStripMenuItem_Click checks before acting.
                overlapWithToolStripMenuItem.Text = Resources.Strings.dropDownMenuGraph;
                overlapWithToolStripMenuItem.DropDownItems.Clear();

                Content _content;
                _content = _MainForm._dockingManager.Contents.FindUniqueName(graphForm);
                GraphForm _GraphForm = (GraphForm)_content.Control;

                // The checked Window menu entry is compared with every serial in the graph's
                // GraphOpened list. A match means that window is already drawn, so overlapping is
                // disabled and the method returns without attaching a Click handler.
                foreach (ToolStripMenuItem w in Windows.DropDownItems)
                {
                    if (w.Checked)
                    {
                        for (int i = 0; i < _GraphForm.GraphOpened.Length; i++)
                        {
                            if (w.Tag.ToString() == _GraphForm.GraphOpened[i])
                            {
                                overlapWithToolStripMenuItem.Enabled = false;
                                overlapWithAllToolStripMenuItem.Visible = false;
                                return;
                            }
                            else
                            {
                                overlapWithToolStripMenuItem.Enabled = true;
                                overlapWithAllToolStripMenuItem.Visible = true;
                            }
                        }
                    }
                }

                // The handler is attached on each opening. Setting eventAllowed to 0 lets the next
                // click through, and the handler then detaches itself.
                overlapWithToolStripMenuItem.Click += new EventHandler(overlapWithToolStripMenuItem_Click);
                eventAllowed = 0;
                return;
            }
            
                // Without a graph window, a submenu is built from every other window. The two
                // arrays are sized to the whole Window menu, but only the first j slots are
                // filled.
                int j = 0;
                string[] _currentWindow = new string[Windows.DropDownItems.Count];
                string[] _currentWindowTag = new string[Windows.DropDownItems.Count];
                foreach (ToolStripMenuItem win in Windows.DropDownItems)
                {
                    // Excludes the setup window, this form's own serial and the graph form, so
                    // only other logs can be chosen.
                    if (!win.Tag.ToString().Equals("Setup Mission") && !win.Tag.ToString().Equals(ThisSerial) && !win.Tag.ToString().Equals(graphForm))
                    {
                        _currentWindow[j] = win.Text;
                        _currentWindowTag[j] = win.Tag.ToString();
                        j++;
                    }
                }
                overlapWithToolStripMenuItem.DropDownItems.Clear();
                overlapWithAllToolStripMenuItem.Visible = false;
                if (j > 0)
                {
                    overlapWithToolStripMenuItem.Enabled = true;
                    // Entry 0 is the graph-all choice tagged "allOption", so window i goes to
                    // index i + 1. For example, with two other windows the submenu holds all,
                    // window 0 and window 1 at indices 0, 1 and 2.
                    overlapWithToolStripMenuItem.DropDown.Items.Add(Resources.Strings.graphAllString);
                    overlapWithToolStripMenuItem.DropDownItems[0].Tag = "allOption";
                    for (int i = 0; i < j; i++)
                    {
                        overlapWithToolStripMenuItem.DropDown.Items.Add(_currentWindow[i]);
                        overlapWithToolStripMenuItem.DropDownItems[i + 1].Tag = _currentWindowTag[i];
                    }
                    overlapWithToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(overlapWithToolStripMenuItem_DropDownItemClicked);
                    eventAllowed = 0;
                }
                else
                {
                    // With no other windows there is nothing to overlap, so the item is disabled
                    // and no handler is attached.
                    overlapWithToolStripMenuItem.Enabled = false;
                }
            
        }

        /// <summary>
        /// Passes the clicked entry's tag, either "allOption" or a window tag, together with this
        /// form's serial to the overlap routine.
        /// </summary>
        private void overlapWithToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Repeated openings can attach this handler more than once. The eventAllowed guard
            // makes only the first call after an opening do any work; that call detaches one
            // subscription and sets the flag to 1.
            if (eventAllowed == 0)
            {
                overlapWithToolStripMenuItemHandler(e.ClickedItem.Tag.ToString(), ThisSerial);
                overlapWithToolStripMenuItem.DropDownItemClicked -= new ToolStripItemClickedEventHandler(overlapWithToolStripMenuItem_DropDownItemClicked);
                eventAllowed = 1;
            }
        }

        /// <summary>
        /// Works only in the graph-window mode set up by the Opening handler. It sends the checked
        /// window's tag with an empty serial, so that window is overlapped onto the existing graph.
        /// </summary>
        private void overlapWithToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eventAllowed == 0)
            {

                if (overlapWithToolStripMenuItem.Text == Resources.Strings.dropDownMenuGraph)
                {
                    ToolStripMenuItem Windows = _MainForm.MainFormWindowMenu;

                    // get the serial number of graph
                    foreach (ToolStripMenuItem w in Windows.DropDownItems)
                    {
                        if (w.Checked)
                        {
                            overlapWithToolStripMenuItemHandler(w.Tag.ToString(), "");
                            break;
                        }
                    }
                }
                // Detaches itself and closes the gate whether or not the text matched, so one
                // opening yields at most one overlap.
                overlapWithToolStripMenuItem.Click -= new EventHandler(overlapWithToolStripMenuItem_Click);
                eventAllowed = 1;
            }
        }

        /// <summary>
        /// When a graph window exists, it first asks the main form's content-hiding handler about
        /// that window and closes the graph form only if the handler returns true. It then asks for
        /// an overlap of every log.
        /// </summary>
        private void overlapWithAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool _matchedForm = false;

            ToolStripMenuItem Windows = _MainForm.MainFormWindowMenu;

            foreach (ToolStripMenuItem win in Windows.DropDownItems)
            {
                if (win.Tag.ToString().Equals(graphForm))
                {
                    _matchedForm = true;
                    break;
                }
            }

            if (_matchedForm)
            {
                Content _content;
                _content = _MainForm._dockingManager.Contents.FindUniqueName(graphForm);
                GraphForm _GraphForm = (GraphForm)_content.Control;
                if (_MainForm.dockingManagerContentHidingHandler(_content, null))
                {                    
                    _GraphForm.Close();
                }
                
                // Runs whenever a graph window was found, including when the hiding handler
                // returned false.
                overlapWithToolStripMenuItemHandler("allOption", "");
            }            
        }
        
        /// <summary>
        /// Turning the check on enables the two date pickers and recomputes the results for the
        /// chosen window. Turning it off resets both pickers to the mission's first and last sample
        /// times.
        /// </summary>
        private void analyseIntervalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            iButtonDS1921 _thisThermoChron = null;
            iButtonDS1921[] _thisThermoChronLogger = new iButtonDS1921[1];
            iButtonDS1922_3 _thisThermoHygrochron = null;

            // For _DS9108 devices the lookup key is the first 16 characters of _ThisSerial, with
            // "File" appended when this form's Tag is "File". Other devices are looked up by the
            // full serial in both arrays.
            if (_DS9108)
            {
                if (this.Tag.ToString().Equals("File"))
                {
                    _thisThermoChronLogger[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16) +
                                                                          "File", _MainForm.ThermochronArray);
                }
                else
                {
                    _thisThermoChronLogger[0] = _MainForm.FindThermochron(_ThisSerial.Substring(0, 16),
                                                                          _MainForm.ThermochronArray);
                }
            }
            else
            {
                _thisThermoChron = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
                _thisThermoHygrochron = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
            }
            
            MissionStatus missionParameters = null;
            
            if (_thisThermoChron != null)
            {
                missionParameters = _thisThermoChron.MissionParameters;
            }
            else if (_thisThermoHygrochron != null)
            {
                missionParameters = _thisThermoHygrochron.MissionParameters;
            }
            else if (_thisThermoChronLogger[0] != null)
            {
                missionParameters = _thisThermoChronLogger[0].MissionParameters;
            }
            else
            {
                // If no device record matches, nothing changes, including the check box's effect
                // on the pickers.
                return;
            }


            if (analyseIntervalCheckBox.Checked)
            {
                analyseFromDateTimePicker.Enabled = true;
                analyseToDateTimePicker.Enabled = true;

                calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);

                if (DS9108)
                {
                    if (calculateNurseSaulCheckBox.Checked)
                    {
                        calculateNurseSaulTTFValue();
                    }
                    else if (calculateArrheniusCheckBox.Checked)
                    {
                        calculateArrheniusTTFValue();
                    }
                }
                
                AnalyseActive = true;

                _MainForm.StatusMsg.Visible = true;
                _MainForm.StatusMsg.Text = Resources.Strings.msgAnalyseInterval;
            }
            else
            {
                AnalyseActive = false;

                _MainForm.StatusMsg.Visible = false;
                _MainForm.StatusMsg.Text = "";
                
                // Clearing changesAllowed keeps the picker ValueChanged handlers from clamping
                // values, writing mission parameters or recomputing while the bounds are rewritten
                // below.
                changesAllowed = false;

                // The bounds are widened first because a DateTimePicker rejects a MaxDate below
                // its current MinDate. Setting the mission bounds directly could then fail when
                // the old range lies entirely after the new one.
                analyseFromDateTimePicker.MaxDate = new DateTime(9000,12,12);
                analyseFromDateTimePicker.MinDate = new DateTime(1800,12,12);

                analyseToDateTimePicker.MaxDate = new DateTime(9000,12,12);
                analyseToDateTimePicker.MinDate = new DateTime(1800,12,12);

                // MaxDate is set before MinDate, and against the wide minimum set above, so each
                // assignment stays inside the range allowed at that moment.
                analyseFromDateTimePicker.MaxDate = missionParameters.lastSampleTime;
                analyseFromDateTimePicker.MinDate = missionParameters.firstSampleTime;

                analyseFromDateTimePicker.Value = missionParameters.firstSampleTime;

                analyseToDateTimePicker.MaxDate = missionParameters.lastSampleTime;               
                analyseToDateTimePicker.MinDate = missionParameters.firstSampleTime;

                analyseToDateTimePicker.Value = missionParameters.lastSampleTime;                

                analyseFromDateTimePicker.Enabled = false;
                analyseToDateTimePicker.Enabled = false;

                // The gate reopens only after both pickers span the whole mission from first to
                // last sample.
                changesAllowed = true;
            }
        }
        
        /// <summary>
        /// Keeps From no later than To, mirrors the value into AnalyseFromDateTime, stores it as
        /// analyseFrom on the device's mission parameters, and then recomputes.
        /// </summary>
        private void analyseFromDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (changesAllowed)
            {
                // The clamp sets this picker's Value, which raises this handler again; that second
                // call finds the two values equal and passes through.
                if (analyseFromDateTimePicker.Value > analyseToDateTimePicker.Value)
                {
                    analyseFromDateTimePicker.Value = analyseToDateTimePicker.Value;
                }
                AnalyseFromDateTime.Value = analyseFromDateTimePicker.Value;

                // Uses the same key rule as the analysis check box: the 16-character prefix with
                // an optional "File" suffix for _DS9108, otherwise ThisSerial.
                iButtonDS1921 oldThermochron = _MainForm.FindThermochron(_DS9108 ? _ThisSerial.Substring(0, 16) + (this.Tag.ToString().Equals("File") ? "File" : "") : ThisSerial, _MainForm.ThermochronArray);
                
                if (oldThermochron != null)
                {
                    iButtonDS1921 newThermochron = oldThermochron;
                    newThermochron.MissionParameters.analyseFrom = analyseFromDateTimePicker.Value;

                    // The edited record and the array are passed back to the main form, and the
                    // array it returns replaces the stored one.
                    _MainForm.ThermochronArray = _MainForm.UpdateThermochronArray(oldThermochron, newThermochron, _MainForm.ThermochronArray);                                   
                }
                else
                {
                    // If no record is found in ThermochronArray, the record is looked up in
                    // ThermoHygrochronArray and updated there instead.
                    iButtonDS1922_3 oldThermoChron = _MainForm.FindThermoHygrochron(ThisSerial, _MainForm.ThermoHygrochronArray);
                    iButtonDS1922_3 newThermoChron = oldThermoChron;
                    newThermoChron.MissionParameters.analyseFrom = analyseFromDateTimePicker.Value;

                    _MainForm.ThermoHygrochronArray = _MainForm.UpdateThermoHygrochronArray(oldThermoChron, newThermoChron, _MainForm.ThermoHygrochronArray);
                }

                // The P value is always recomputed. When DS9108 is set, the Nurse-Saul TTF value
                // is recomputed if its box is checked, otherwise the Arrhenius value if that box
                // is checked.
                calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
                if (DS9108)
                {
                    if (calculateNurseSaulCheckBox.Checked)
                    {
                        calculateNurseSaulTTFValue();
                    }
                    else if (calculateArrheniusCheckBox.Checked)
                    {
                        calculateArrheniusTTFValue();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the From handler: it keeps To no earlier than From, mirrors the value into
        /// AnalyseToDateTime and stores it as analyseTo before recomputing.
        /// </summary>
        private void analyseToDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (changesAllowed)
            {
                // As in the From handler, the clamp re-enters this handler once, and that second
                // call sees equal values.
                if (analyseToDateTimePicker.Value < analyseFromDateTimePicker.Value)
                {
                    analyseToDateTimePicker.Value = analyseFromDateTimePicker.Value;
                }
                AnalyseToDateTime.Value = analyseToDateTimePicker.Value;

                iButtonDS1921 oldThermochron = _MainForm.FindThermochron(_DS9108 ? _ThisSerial.Substring(0, 16) + (this.Tag.ToString().Equals("File") ? "File" : "") : ThisSerial, _MainForm.ThermochronArray);

                if (oldThermochron != null)
                {
                    iButtonDS1921 newThermochron = oldThermochron;
                    newThermochron.MissionParameters.analyseTo = analyseToDateTimePicker.Value;

                    _MainForm.ThermochronArray = _MainForm.UpdateThermochronArray(oldThermochron, newThermochron, _MainForm.ThermochronArray);
                }
                else
                {
                    iButtonDS1922_3 oldThermoChron = _MainForm.FindThermoHygrochron(ThisSerial, _MainForm.ThermoHygrochronArray);
                    iButtonDS1922_3 newThermoChron = oldThermoChron;
                    newThermoChron.MissionParameters.analyseTo = analyseToDateTimePicker.Value;

                    _MainForm.ThermoHygrochronArray = _MainForm.UpdateThermoHygrochronArray(oldThermoChron, newThermoChron, _MainForm.ThermoHygrochronArray);
                }
                
                calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
                if (DS9108)
                {
                    if (calculateNurseSaulCheckBox.Checked)
                    {
                        calculateNurseSaulTTFValue();
                    }
                    else if (calculateArrheniusCheckBox.Checked)
                    {
                        calculateArrheniusTTFValue();
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the tabs and template controls from the module flags once the form loads.
        /// </summary>
        private void DownloadForm_Load(object sender, EventArgs e)
        {
            // Without _TTModule, the TT tab and the pasteurization menu entry with its separator
            // are removed, so none of the template controls are reachable.
            if (!_TTModule)
            {
                if (dataTabControl.TabPages.Contains(tTModuleTabPage))
                {
                    dataTabControl.TabPages.Remove(tTModuleTabPage);
                }
                graphOptionsContextMenuStrip.Items.RemoveByKey("toolStripSeparator2");
                graphOptionsContextMenuStrip.Items.RemoveByKey("showPasteurizationToolStripMenuItem");
            }
            else
            {
                // Save starts disabled and ChangesOccurred is kept equal to the Save button's
                // enabled state; the ValueChanged handlers use this same convention.
                presetConfigSaveButton.Enabled = false;
                ChangesOccurred = presetConfigSaveButton.Enabled;
                presetConfigNewButton.Enabled = true;
                // The input and checkbox handlers are detached while templates load. Otherwise
                // filling the controls from XML would trigger P-value recomputation and turn on
                // the Save button as if the user had edited values.
                pasteurizationTrefValueNumericUpDown.ValueChanged -= new EventHandler(pasteurizationTrefValueNumericUpDown_ValueChanged);
                pasteurizationTMinNumericUpDown.ValueChanged -= new EventHandler(pasteurizationTMinNumericUpDown_ValueChanged);
                pasteurizationZValueNumericUpDown.ValueChanged -= new EventHandler(pasteurizationZValueNumericUpDown_ValueChanged);
                pasteurizationComputePValueCheckBox.CheckedChanged -= new EventHandler(pasteurizationComputePValueCheckBox_CheckedChanged);
                sterilizationComputeSValueCheckBox.CheckedChanged -= new EventHandler(sterilizationComputeSValueCheckBox_CheckedChanged);
                
                loadTTParametersFromXML();
                
                // Reattached only after the loaded template values are in place, so later user
                // edits are tracked.
                pasteurizationTrefValueNumericUpDown.ValueChanged += new EventHandler(pasteurizationTrefValueNumericUpDown_ValueChanged);
                pasteurizationTMinNumericUpDown.ValueChanged += new EventHandler(pasteurizationTMinNumericUpDown_ValueChanged);
                pasteurizationZValueNumericUpDown.ValueChanged += new EventHandler(pasteurizationZValueNumericUpDown_ValueChanged);
                pasteurizationComputePValueCheckBox.CheckedChanged += new EventHandler(pasteurizationComputePValueCheckBox_CheckedChanged);
                sterilizationComputeSValueCheckBox.CheckedChanged += new EventHandler(sterilizationComputeSValueCheckBox_CheckedChanged);                
            }

            //******** Concrete maturity module not activated **************//
            if (!_CMModule)
            {
                if (dataTabControl.TabPages.Contains(concreteTabPage))
                {
                    dataTabControl.TabPages.Remove(concreteTabPage);
                }
            }

        }
        
        /// <summary>
        /// Sums P values over logged temperatures inside the analysis window and shows the total
        /// with three decimals. It also fills validValueforPVCalculation with the running total at
        /// each sample index.
        /// </summary>
        private void calculatePValue(double Tref, double Z, double Tmin)
        {
            if (_TTModule)
            {
                // Does nothing unless the TT module is on and either the P or the S checkbox is
                // ticked. In that case the result box keeps its old text.
                if (pasteurizationComputePValueCheckBox.Checked || sterilizationComputeSValueCheckBox.Checked)
                {
                    iButtonDS1921 thisThermochron = _MainForm.FindThermochron(_ThisSerial, _MainForm.ThermochronArray);
                    iButtonDS1922_3 thisThermoHygrochron = _MainForm.FindThermoHygrochron(_ThisSerial, _MainForm.ThermoHygrochronArray);
                    MissionStatus missionParameters = null;
                    double[] logArray = null;
                    // A thermochron's Log is used, or a hygrochron's LogTemp; if neither record is
                    // found, nothing is computed.
                    if (thisThermochron != null)
                    {
                        missionParameters = thisThermochron.MissionParameters;
                        logArray = thisThermochron.Log;
                    }
                    else if (thisThermoHygrochron != null)
                    {
                        missionParameters = thisThermoHygrochron.MissionParameters;
                        logArray = thisThermoHygrochron.LogTemp;
                    }

                    if (missionParameters != null)
                    {                        
                        // A new array is allocated for each call, one slot per logged sample.
                        // Slots outside the analysis window are left at 0.
                        validValueforPVCalculation = new double[missionParameters.missionLogSamples];
                        DateTime date = missionParameters.firstSampleTime;
                        double cycleTime = 0;
                        double temp = 0;
                        double pSum = 0;
                        double powerRatio = 0;
                        double pValue = 0;
                        bool initFill = true;

                        if (missionParameters != null)
                        {                            
                            // When Z is zero or negative the loop is skipped and the result shows
                            // 0.000, which also avoids dividing by Z.
                            if (Z > 0)
                            {                                
                                // sampleRate is used in seconds for high-speed missions and
                                // divided by 60 otherwise. Either way each P term is weighted by
                                // the sample interval in minutes. For example, a sampleRate of 60
                                // gives a 1-minute step in both cases.
                                if (missionParameters.highSpeedSample)
                                {
                                    cycleTime = missionParameters.sampleRate;
                                }
                                else
                                {
                                    cycleTime = missionParameters.sampleRate / 60;
                                }
                                
                                bool tempBiggerThanTmin = false;
                                bool flag = false;
                                // date follows each sample's time, starting at firstSampleTime and
                                // advancing by one interval per sample, so samples can be tested
                                // against the two picker values.
                                for (int i = 0; i < missionParameters.missionLogSamples; i++)
                                {
                                    temp = logArray[i];
                                    flag = true;
                                    if (date >= analyseFromDateTimePicker.Value && date <= analyseToDateTimePicker.Value)
                                    {
                                        // startFillArray records the index of the first sample
                                        // inside the window.
                                        if (initFill)
                                        {
                                            startFillArray = i;
                                            initFill = false;
                                        }
                                        // Only samples above Tmin add to the sum. Each term is
                                        // 10^((temp - Tref) / Z) times the interval in minutes.
                                        // For example, with Tref 70, Z 10 and a 1-minute step, 80
                                        // adds 10, 70 adds 1 and 60 adds 0.1.
                                        if (temp > Tmin)
                                        {
                                            tempBiggerThanTmin = true;
                                            powerRatio = -(Tref - temp) / Z;
                                            pValue = Math.Pow(10, powerRatio) * (missionParameters.highSpeedSample ? cycleTime / 60 : cycleTime);
                                            pSum += pValue;
                                            validValueforPVCalculation[i] = pSum;
                                            flag = false;
                                        }
                                        else if (!tempBiggerThanTmin)
                                        {
                                            validValueforPVCalculation[i] = 0;
                                        }
                                        else if (flag)
                                        {
                                            validValueforPVCalculation[i] = pSum;
                                        }
                                    }
                                    // The date advances for every sample, whether or not it falls
                                    // in the window, so sample times stay aligned with their
                                    // indices.
                                    if (missionParameters.highSpeedSample)
                                    {
                                        date = date.AddSeconds(cycleTime);
                                    }
                                    else
                                    {
                                        date = date.AddMinutes(cycleTime);
                                    }
                                }
                            }
                            pasteurizationPValueResultTextBox.Text = pSum.ToString("0.000");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes at once. Then, outside new-template mode and while the template name box is
        /// not focused, Save is enabled only when a template name is present, and Delete is
        /// disabled because the values no longer match the stored template.
        /// </summary>
        private void pasteurizationTrefValueNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
            if (presetConfigNewButton.Enabled & !presetConfigComboBox.Focused)
            {
                if (presetConfigComboBox.Text.Length > 0)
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
        /// Same sequence as the Tref handler, run for the Tmin input.
        /// </summary>
        private void pasteurizationTMinNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
            if (presetConfigNewButton.Enabled & !presetConfigComboBox.Focused)
            {
                if (presetConfigComboBox.Text.Length > 0)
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
        /// Same sequence as the Tref handler, run for the Z input.
        /// </summary>
        private void pasteurizationZValueNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            calculatePValue((double)pasteurizationTrefValueNumericUpDown.Value, (double)pasteurizationZValueNumericUpDown.Value, (double)pasteurizationTMinNumericUpDown.Value);
            if (presetConfigNewButton.Enabled & !presetConfigComboBox.Focused)
            {
                if (presetConfigComboBox.Text.Length > 0)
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
        /// Redraws the log graph so the pasteurization toggle takes effect.
        /// </summary>
        void showPasteurizationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            updateGraph(logGraphControl.GraphPane);            
        }
      
        /// <summary>
        /// Replaces or adds the template with this name, taking its values from the current
        /// controls, and rewrites the whole XML file. The changingSelectedItem flag says whether
        /// the combo's text should be left alone afterwards.
        /// </summary>
        private void saveTTTemplate(string templateName, bool changingSelectedItem)
        {
            DataRow row;
            // The lookup uses the table's primary key. An existing row is removed and a fresh row
            // added, so saving under an existing name overwrites it.
            row = templatesDataSet.TTTemplates.Rows.Find(templateName);
            if (row != null)
            {
                // The combo is bound to this table, so removing a row could raise a selection
                // change. That handler is detached during the removal and reattached after a
                // successful write.
                presetConfigComboBox.SelectedIndexChanged -= new EventHandler(presetConfigComboBox_SelectedIndexChanged);
                templatesDataSet.TTTemplates.Rows.Remove(row);
            }

            TTTemplateDataSet.TTTemplatesRow templateRow = templatesDataSet.TTTemplates.NewTTTemplatesRow();

            templateRow.TemplateName = templateName;
            // Only one compute flag is stored. If both boxes were ticked, P takes precedence.
            if (pasteurizationComputePValueCheckBox.Checked)
            {
                templateRow.ComputePU = true;
                templateRow.ComputeSU = false;
            }
            else if (sterilizationComputeSValueCheckBox.Checked)
            {
                templateRow.ComputePU = false;
                templateRow.ComputeSU = true;
            }            
            else
            {
                templateRow.ComputePU = false;
                templateRow.ComputeSU = false;
            }
            templateRow.TrefValue = (double)pasteurizationTrefValueNumericUpDown.Value;
            templateRow.TminValue = (double)pasteurizationTMinNumericUpDown.Value;
            templateRow.ZValue = (double)pasteurizationZValueNumericUpDown.Value;
            templatesDataSet.TTTemplates.Rows.Add(templateRow);
            try
            {
                // The schema is written with the data so that ReadXml in Auto mode can rebuild the
                // typed columns on the next load.
                templatesDataSet.WriteXml(Application.StartupPath + "\\TTTemplates.xml", XmlWriteMode.WriteSchema);
                presetConfigSaveButton.Enabled = false;
                ChangesOccurred = presetConfigSaveButton.Enabled;
                presetConfigNewButton.Enabled = true;
                if (row != null)
                {
                    presetConfigComboBox.SelectedIndexChanged += new EventHandler(presetConfigComboBox_SelectedIndexChanged);
                }
                // A normal save clears the combo text and puts the template name back, leaving the
                // saved template's name showing. A save made while the selection is changing
                // leaves the combo as it is.
                if (!changingSelectedItem)
                {
                    presetConfigComboBox.Text = "";
                    presetConfigComboBox.SelectedText = templateName;
                }
            }
            catch (Exception exs)
            {
                MessageBox.Show(Resources.Strings.ErrorSavingTemplateFile + Environment.NewLine +
                                exs.Message, "Examplesoft ExpressThermo",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }
        }

        private void presetConfigSaveButton_Click(object sender, EventArgs e)
        {            
            saveTTTemplate(presetConfigComboBox.Text, false);
        }
        
        /// <summary>
        /// Resets the compute boxes and the three inputs and disables the inputs. Z resets to 1
        /// rather than 0, the smallest value for which calculatePValue still runs. Setting these
        /// values raises any attached ValueChanged handlers.
        /// </summary>
        private void clearTTParameters()
        {
            pasteurizationComputePValueCheckBox.Checked = false;
            sterilizationComputeSValueCheckBox.Checked = false;
            pasteurizationTrefValueNumericUpDown.Value = 0;
            pasteurizationTMinNumericUpDown.Value = 0;
            pasteurizationZValueNumericUpDown.Value = 1;
            pasteurizationTrefValueNumericUpDown.Enabled = false;
            pasteurizationTMinNumericUpDown.Enabled = false;
            pasteurizationZValueNumericUpDown.Enabled = false;
        }
            
        /// <summary>
        /// Loads the template table, binds it to the combo and shows the first template.
        /// </summary>
        private void loadTTParametersFromXML()
        {
            try
            {
                // If the file cannot be read, for example because it does not exist yet, Save is
                // disabled and the combo is left unbound.
                templatesDataSet.ReadXml(Application.StartupPath + "\\TTTemplates.xml", XmlReadMode.Auto);
            }
            catch
            {
                presetConfigSaveButton.Enabled = false;
                ChangesOccurred = presetConfigSaveButton.Enabled;
                return;
            }

            // The combo shows TemplateName and uses TemplateID as its value.
            presetConfigComboBox.DataSource = templatesDataSet.TTTemplates;
            presetConfigComboBox.DisplayMember = "TemplateName";
            presetConfigComboBox.ValueMember = "TemplateID";
            clearTTParameters();

            // After the controls are cleared, the first template's values are loaded into them if
            // any template exists.
            if (presetConfigComboBox.Items.Count > 0)
            {
                loadControlsWithTemplateData(presetConfigComboBox.Items[0]);
            }            
        }

        /// <summary>
        /// Enters new-template mode. A disabled New button is the signal the ValueChanged handlers
        /// use to stop managing Save, and the parameter inputs stay locked until a name is typed.
        /// </summary>
        private void presetConfigNewButton_Click(object sender, EventArgs e)
        {
            presetConfigNewButton.Enabled = false;
            presetConfigDeleteButton.Enabled = false;
            clearTTParameters();
            pasteurizationComputePValueCheckBox.Checked = false;
            sterilizationComputeSValueCheckBox.Checked = false;
            pasteurizationTrefValueNumericUpDown.Value = 0;
            pasteurizationTMinNumericUpDown.Value = 0;
            pasteurizationZValueNumericUpDown.Value = 1;
            pasteurizationPValueResultTextBox.Text = "";
            // Switches the combo to an editable drop-down and focuses it so a new name can be
            // typed; while it has focus, the ValueChanged handlers also leave Save alone.
            presetConfigComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            presetConfigComboBox.Text = "";

            presetConfigComboBox.Focus();
            
            pasteurizationComputePValueCheckBox.Enabled = false;
            sterilizationComputeSValueCheckBox.Enabled = false;
            pasteurizationTrefValueNumericUpDown.Enabled = false;
            pasteurizationTMinNumericUpDown.Enabled = false;
            pasteurizationZValueNumericUpDown.Enabled = false;
            presetConfigSaveButton.Enabled = false;
            
        }

        /// <summary>
        /// Controls unlock as a name appears. The compute boxes are enabled by any text, but the
        /// inputs and Save are enabled only once a compute option is also ticked. An empty name
        /// locks everything again.
        /// </summary>
        private void presetConfigComboBox_TextChanged(object sender, EventArgs e)
        {
            if (presetConfigComboBox.Text.Length > 0)
            {
                pasteurizationComputePValueCheckBox.Enabled = true;
                sterilizationComputeSValueCheckBox.Enabled = true;
                if (pasteurizationComputePValueCheckBox.Checked || sterilizationComputeSValueCheckBox.Checked)
                {
                    pasteurizationTrefValueNumericUpDown.Enabled = true;
                    pasteurizationTMinNumericUpDown.Enabled = true;
                    pasteurizationZValueNumericUpDown.Enabled = true;
                    presetConfigSaveButton.Enabled = true;
                }
            }
            else
            {
                pasteurizationComputePValueCheckBox.Enabled = false;
                sterilizationComputeSValueCheckBox.Enabled = false;
                pasteurizationTrefValueNumericUpDown.Enabled = false;
                pasteurizationTMinNumericUpDown.Enabled = false;
                pasteurizationZValueNumericUpDown.Enabled = false;
                presetConfigSaveButton.Enabled = false;
            }
        }

        /// <summary>
        /// After a yes answer, it deletes the template whose name matches the combo text, rewrites
        /// the file and loads whatever item the combo then selects.
        /// </summary>
        private void presetConfigDeleteButton_Click(object sender, EventArgs e)
        {
            DialogResult result;
            string msgDeleteTTTemplate = string.Format(Resources.Strings.msgDeleteTTTemplate, presetConfigComboBox.Text);
            result = MessageBox.Show(msgDeleteTTTemplate, "Examplesoft ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {                
                // Clearing lastItemSelected means no earlier selection is remembered across the
                // deletion.
                lastItemSelected = "";
                // Removes the row whose template name matches the text shown in the combo.
                DataRow rowToDelete = templatesDataSet.TTTemplates.Rows.Find(presetConfigComboBox.Text);
                if (rowToDelete != null)
                {
                    templatesDataSet.TTTemplates.Rows.Remove(rowToDelete);
                }
                // A write failure is reported, but the row stays removed from the in-memory table.
                try
                {
                    templatesDataSet.WriteXml(Application.StartupPath + "\\TTTemplates.xml", XmlWriteMode.WriteSchema);
                }
                catch (Exception exs)
                {
                    MessageBox.Show(Resources.Strings.ErrorSavingTemplateFile + Environment.NewLine +
                                    exs.Message, "Examplesoft ExpressThermo",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                clearTTParameters();
                presetConfigDeleteButton.Enabled = false;
                // If no item remains selected, the compute boxes are re-enabled so a new set of
                // values can be entered.
                if (presetConfigComboBox.SelectedItem != null)
                {
                    loadControlsWithTemplateData(presetConfigComboBox.SelectedItem);
                }
                else
                {
                    pasteurizationComputePValueCheckBox.Enabled = true;
                    sterilizationComputeSValueCheckBox.Enabled = true;                    
                }
            }
        }

        /// <summary>
        /// Delete is offered only when the combo shows a name and the table has at least one
        /// template.
        /// </summary>
        private void presetConfigComboBox_Enter(object sender, EventArgs e)
        {
            if (presetConfigComboBox.Text != "" && presetConfigComboBox.Items.Count != 0)
            {
                presetConfigDeleteButton.Enabled = true;
            }
            else
            {
                presetConfigDeleteButton.Enabled = false;
            }            
        }

        /// <summary>
        /// Leaves new-template mode by turning New back on and restoring the first template if one
        /// exists. Save is enabled only if a name is left in the combo, and ChangesOccurred follows
        /// it.
        /// </summary>
        private void presetConfigCanceButton_Click(object sender, EventArgs e)
        {
            presetConfigDeleteButton.Enabled = false;
            presetConfigNewButton.Enabled = true;
            clearTTParameters();
            if (presetConfigComboBox.Items.Count > 0)
            {
                loadControlsWithTemplateData(presetConfigComboBox.Items[0]);
            }
            if (presetConfigComboBox.Text.Length > 0)
            {
                presetConfigSaveButton.Enabled = true;
            }
            else
            {
                presetConfigSaveButton.Enabled = false;
            }
            ChangesOccurred = presetConfigSaveButton.Enabled;
            pasteurizationComputePValueCheckBox.Enabled = true;
            sterilizationComputeSValueCheckBox.Enabled = true;
        }

        /// <summary>
        /// Pressing Return while the Save button has focus saves in the same way as a click, but
        /// only if Save is enabled.
        /// </summary>
        private void presetConfigSaveButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (presetConfigSaveButton.Enabled)
                {
                    saveTTTemplate(presetConfigComboBox.Text, false);
                }
            }
        }
    }
}
