using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;


using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;


namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Decimal arrays: sign bit -2147483648 makes -40; scale flag 65536 makes 0.1.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            // 
            // pasteurizationTrefValueNumericUpDown
            // 
            this.helpProvider1.SetShowHelp(this.pasteurizationTrefValueNumericUpDown, ((bool)(resources.GetObject("pasteurizationTrefValueNumericUpDown.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTrefValueNumericUpDown, resources.GetString("pasteurizationTrefValueNumericUpDown.ToolTip"));
            this.pasteurizationTrefValueNumericUpDown.ValueChanged += new System.EventHandler(this.pasteurizationTrefValueNumericUpDown_ValueChanged);
            this.pasteurizationTrefValueNumericUpDown.Leave += new System.EventHandler(this.pasteurizationTrefValueNumericUpDown_Leave);
            // 
            // pasteurizationPValueResultLabel
            // 
            this.pasteurizationPValueResultLabel.AccessibleDescription = null;
            this.pasteurizationPValueResultLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationPValueResultLabel, "pasteurizationPValueResultLabel");
            this.pasteurizationPValueResultLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationPValueResultLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationPValueResultLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationPValueResultLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationPValueResultLabel, null);
            this.pasteurizationPValueResultLabel.Name = "pasteurizationPValueResultLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationPValueResultLabel, ((bool)(resources.GetObject("pasteurizationPValueResultLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationPValueResultLabel, resources.GetString("pasteurizationPValueResultLabel.ToolTip"));
            // 
            // pasteurizationZValueLabel
            // 
            this.pasteurizationZValueLabel.AccessibleDescription = null;
            this.pasteurizationZValueLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationZValueLabel, "pasteurizationZValueLabel");
            this.pasteurizationZValueLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationZValueLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationZValueLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationZValueLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationZValueLabel, null);
            this.pasteurizationZValueLabel.Name = "pasteurizationZValueLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationZValueLabel, ((bool)(resources.GetObject("pasteurizationZValueLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationZValueLabel, resources.GetString("pasteurizationZValueLabel.ToolTip"));
            // 
            // pasteurizationTrefValueLabel
            // 
            this.pasteurizationTrefValueLabel.AccessibleDescription = null;
            this.pasteurizationTrefValueLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTrefValueLabel, "pasteurizationTrefValueLabel");
            this.pasteurizationTrefValueLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTrefValueLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTrefValueLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTrefValueLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTrefValueLabel, null);
            this.pasteurizationTrefValueLabel.Name = "pasteurizationTrefValueLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationTrefValueLabel, ((bool)(resources.GetObject("pasteurizationTrefValueLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTrefValueLabel, resources.GetString("pasteurizationTrefValueLabel.ToolTip"));
            // 
            // sterilizationComputeSValueCheckBox
            // 
            this.sterilizationComputeSValueCheckBox.AccessibleDescription = null;
            this.sterilizationComputeSValueCheckBox.AccessibleName = null;
            resources.ApplyResources(this.sterilizationComputeSValueCheckBox, "sterilizationComputeSValueCheckBox");
            this.sterilizationComputeSValueCheckBox.BackgroundImage = null;
            this.sterilizationComputeSValueCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.sterilizationComputeSValueCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.sterilizationComputeSValueCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sterilizationComputeSValueCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.sterilizationComputeSValueCheckBox, null);
            this.sterilizationComputeSValueCheckBox.Name = "sterilizationComputeSValueCheckBox";
            this.helpProvider1.SetShowHelp(this.sterilizationComputeSValueCheckBox, ((bool)(resources.GetObject("sterilizationComputeSValueCheckBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.sterilizationComputeSValueCheckBox, resources.GetString("sterilizationComputeSValueCheckBox.ToolTip"));
            this.sterilizationComputeSValueCheckBox.UseVisualStyleBackColor = true;
            this.sterilizationComputeSValueCheckBox.Leave += new System.EventHandler(this.sterilizationComputeSValueCheckBox_Leave);
            this.sterilizationComputeSValueCheckBox.CheckedChanged += new System.EventHandler(this.sterilizationComputeSValueCheckBox_CheckedChanged);
            // 
            // pasteurizationComputePValueCheckBox
            // 
            this.pasteurizationComputePValueCheckBox.AccessibleDescription = null;
            this.pasteurizationComputePValueCheckBox.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationComputePValueCheckBox, "pasteurizationComputePValueCheckBox");
            this.pasteurizationComputePValueCheckBox.BackgroundImage = null;
            this.pasteurizationComputePValueCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationComputePValueCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationComputePValueCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationComputePValueCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationComputePValueCheckBox, null);
            this.pasteurizationComputePValueCheckBox.Name = "pasteurizationComputePValueCheckBox";
            this.helpProvider1.SetShowHelp(this.pasteurizationComputePValueCheckBox, ((bool)(resources.GetObject("pasteurizationComputePValueCheckBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationComputePValueCheckBox, resources.GetString("pasteurizationComputePValueCheckBox.ToolTip"));
            this.pasteurizationComputePValueCheckBox.UseVisualStyleBackColor = true;
            this.pasteurizationComputePValueCheckBox.Leave += new System.EventHandler(this.pasteurizationComputePValueCheckBox_Leave);
            this.pasteurizationComputePValueCheckBox.CheckedChanged += new System.EventHandler(this.pasteurizationComputePValueCheckBox_CheckedChanged);
            // 
            // concreteTabPage
            // 
            this.concreteTabPage.AccessibleDescription = null;
            this.concreteTabPage.AccessibleName = null;
            resources.ApplyResources(this.concreteTabPage, "concreteTabPage");
            this.concreteTabPage.BackgroundImage = null;
            this.concreteTabPage.Controls.Add(this.groupBox4);
            this.concreteTabPage.Controls.Add(this.groupBox3);
            this.concreteTabPage.Controls.Add(this.maturityCurveGroupBox);
            this.concreteTabPage.Controls.Add(this.ArrheniusGroupBox);
            this.concreteTabPage.Controls.Add(this.nurseSaulGroupBox);
            this.concreteTabPage.Controls.Add(this.calculateNurseSaulCheckBox);
            this.concreteTabPage.Controls.Add(this.calculateArrheniusCheckBox);
            this.concreteTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.concreteTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.concreteTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.concreteTabPage, null);
            this.concreteTabPage.Image = ExpressThermo2007Pro.Properties.Resources.line_chart_gear_1616pl;
            this.concreteTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.concreteTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.concreteTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.concreteTabPage.Name = "concreteTabPage";
            this.concreteTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.concreteTabPage.Selected = false;
            this.concreteTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.concreteTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.concreteTabPage, ((bool)(resources.GetObject("concreteTabPage.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.concreteTabPage, resources.GetString("concreteTabPage.ToolTip"));
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.toleranceFitNumericUpDown);
            this.groupBox4.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox4, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox4, null);
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            this.downloadToolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label5, null);
            this.helpProvider1.SetHelpNavigator(this.label5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label5, null);
            this.label5.Name = "label5";
            this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // toleranceFitNumericUpDown
            // 
            this.toleranceFitNumericUpDown.AccessibleDescription = null;
            this.toleranceFitNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.toleranceFitNumericUpDown, "toleranceFitNumericUpDown");
            this.toleranceFitNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.toleranceFitNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.toleranceFitNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toleranceFitNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.toleranceFitNumericUpDown, null);
            this.toleranceFitNumericUpDown.Name = "toleranceFitNumericUpDown";
            this.helpProvider1.SetShowHelp(this.toleranceFitNumericUpDown, ((bool)(resources.GetObject("toleranceFitNumericUpDown.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.toleranceFitNumericUpDown, resources.GetString("toleranceFitNumericUpDown.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.psiUnitRadioButton);
            this.groupBox3.Controls.Add(this.mPaUnitRadioButton);
            this.groupBox3.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox3, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox3, null);
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            this.downloadToolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // psiUnitRadioButton
            // 
            this.psiUnitRadioButton.AccessibleDescription = null;
            this.psiUnitRadioButton.AccessibleName = null;
            resources.ApplyResources(this.psiUnitRadioButton, "psiUnitRadioButton");
            this.psiUnitRadioButton.BackgroundImage = null;
            this.psiUnitRadioButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.psiUnitRadioButton, null);
            this.helpProvider1.SetHelpNavigator(this.psiUnitRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("psiUnitRadioButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.psiUnitRadioButton, null);
            this.psiUnitRadioButton.Name = "psiUnitRadioButton";
            this.helpProvider1.SetShowHelp(this.psiUnitRadioButton, ((bool)(resources.GetObject("psiUnitRadioButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.psiUnitRadioButton, resources.GetString("psiUnitRadioButton.ToolTip"));
            this.psiUnitRadioButton.UseVisualStyleBackColor = true;
            // 
            // mPaUnitRadioButton
            // 
            this.mPaUnitRadioButton.AccessibleDescription = null;
            this.mPaUnitRadioButton.AccessibleName = null;
            resources.ApplyResources(this.mPaUnitRadioButton, "mPaUnitRadioButton");
            this.mPaUnitRadioButton.BackgroundImage = null;
            this.mPaUnitRadioButton.Checked = true;
            this.mPaUnitRadioButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.mPaUnitRadioButton, null);
            this.helpProvider1.SetHelpNavigator(this.mPaUnitRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mPaUnitRadioButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.mPaUnitRadioButton, null);
            this.mPaUnitRadioButton.Name = "mPaUnitRadioButton";
            this.helpProvider1.SetShowHelp(this.mPaUnitRadioButton, ((bool)(resources.GetObject("mPaUnitRadioButton.ShowHelp"))));
            this.mPaUnitRadioButton.TabStop = true;
            this.downloadToolTip.SetToolTip(this.mPaUnitRadioButton, resources.GetString("mPaUnitRadioButton.ToolTip"));
            this.mPaUnitRadioButton.UseVisualStyleBackColor = true;
            this.mPaUnitRadioButton.CheckedChanged += new System.EventHandler(this.mPaUnitRadioButton_CheckedChanged);
            // 
            // maturityCurveGroupBox
            // 
            this.maturityCurveGroupBox.AccessibleDescription = null;
            this.maturityCurveGroupBox.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveGroupBox, "maturityCurveGroupBox");
            this.maturityCurveGroupBox.BackgroundImage = null;
            this.maturityCurveGroupBox.Controls.Add(this.clearCurveButton);
            this.maturityCurveGroupBox.Controls.Add(this.openMaturityCurveButton);
            this.maturityCurveGroupBox.Controls.Add(this.maturityCurveTextBox);
            this.maturityCurveGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.maturityCurveGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.maturityCurveGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("maturityCurveGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.maturityCurveGroupBox, null);
            this.maturityCurveGroupBox.Name = "maturityCurveGroupBox";
            this.helpProvider1.SetShowHelp(this.maturityCurveGroupBox, ((bool)(resources.GetObject("maturityCurveGroupBox.ShowHelp"))));
            this.maturityCurveGroupBox.TabStop = false;
            this.downloadToolTip.SetToolTip(this.maturityCurveGroupBox, resources.GetString("maturityCurveGroupBox.ToolTip"));
            // 
            // clearCurveButton
            // 
            this.clearCurveButton.AccessibleDescription = null;
            this.clearCurveButton.AccessibleName = null;
            resources.ApplyResources(this.clearCurveButton, "clearCurveButton");
            this.clearCurveButton.BackgroundImage = null;
            this.clearCurveButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.clearCurveButton, null);
            this.helpProvider1.SetHelpNavigator(this.clearCurveButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("clearCurveButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.clearCurveButton, null);
            this.clearCurveButton.Name = "clearCurveButton";
            this.helpProvider1.SetShowHelp(this.clearCurveButton, ((bool)(resources.GetObject("clearCurveButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.clearCurveButton, resources.GetString("clearCurveButton.ToolTip"));
            this.clearCurveButton.UseVisualStyleBackColor = true;
            this.clearCurveButton.Click += new System.EventHandler(this.clearCurveButton_Click);
            // 
            // openMaturityCurveButton
            // 
            this.openMaturityCurveButton.AccessibleDescription = null;
            this.openMaturityCurveButton.AccessibleName = null;
            resources.ApplyResources(this.openMaturityCurveButton, "openMaturityCurveButton");
            this.openMaturityCurveButton.BackgroundImage = null;
            this.openMaturityCurveButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.openMaturityCurveButton, null);
            this.helpProvider1.SetHelpNavigator(this.openMaturityCurveButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("openMaturityCurveButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.openMaturityCurveButton, null);
            this.openMaturityCurveButton.Name = "openMaturityCurveButton";
            this.helpProvider1.SetShowHelp(this.openMaturityCurveButton, ((bool)(resources.GetObject("openMaturityCurveButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.openMaturityCurveButton, resources.GetString("openMaturityCurveButton.ToolTip"));
            this.openMaturityCurveButton.UseVisualStyleBackColor = true;
            this.openMaturityCurveButton.Click += new System.EventHandler(this.openMaturityCurveButton_Click);
            // 
            // maturityCurveTextBox
            // 
            this.maturityCurveTextBox.AccessibleDescription = null;
            this.maturityCurveTextBox.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveTextBox, "maturityCurveTextBox");
            this.maturityCurveTextBox.BackgroundImage = null;
            this.maturityCurveTextBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.maturityCurveTextBox, null);
            this.helpProvider1.SetHelpNavigator(this.maturityCurveTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("maturityCurveTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.maturityCurveTextBox, null);
            this.maturityCurveTextBox.Name = "maturityCurveTextBox";
            this.helpProvider1.SetShowHelp(this.maturityCurveTextBox, ((bool)(resources.GetObject("maturityCurveTextBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.maturityCurveTextBox, resources.GetString("maturityCurveTextBox.ToolTip"));
            // 
            // ArrheniusGroupBox
            // 
            this.ArrheniusGroupBox.AccessibleDescription = null;
            this.ArrheniusGroupBox.AccessibleName = null;
            resources.ApplyResources(this.ArrheniusGroupBox, "ArrheniusGroupBox");
            this.ArrheniusGroupBox.BackgroundImage = null;
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusTrefUnitLabel);
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusTrefValue);
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusTrefLabel);
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusActivationEnergyUnitLabel);
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusActivationEnergyValue);
            this.ArrheniusGroupBox.Controls.Add(this.arrheniusActivationEnergyLabel);
            this.ArrheniusGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.ArrheniusGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.ArrheniusGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ArrheniusGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ArrheniusGroupBox, null);
            this.ArrheniusGroupBox.Name = "ArrheniusGroupBox";
            this.helpProvider1.SetShowHelp(this.ArrheniusGroupBox, ((bool)(resources.GetObject("ArrheniusGroupBox.ShowHelp"))));
            this.ArrheniusGroupBox.TabStop = false;
            this.downloadToolTip.SetToolTip(this.ArrheniusGroupBox, resources.GetString("ArrheniusGroupBox.ToolTip"));
            // 
            // arrheniusTrefUnitLabel
            // 
            this.arrheniusTrefUnitLabel.AccessibleDescription = null;
            this.arrheniusTrefUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.arrheniusTrefUnitLabel, "arrheniusTrefUnitLabel");
            this.arrheniusTrefUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusTrefUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusTrefUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusTrefUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusTrefUnitLabel, null);
            this.arrheniusTrefUnitLabel.Name = "arrheniusTrefUnitLabel";
            this.helpProvider1.SetShowHelp(this.arrheniusTrefUnitLabel, ((bool)(resources.GetObject("arrheniusTrefUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusTrefUnitLabel, resources.GetString("arrheniusTrefUnitLabel.ToolTip"));
            // 
            // arrheniusTrefValue
            // 
            this.arrheniusTrefValue.AccessibleDescription = null;
            this.arrheniusTrefValue.AccessibleName = null;
            resources.ApplyResources(this.arrheniusTrefValue, "arrheniusTrefValue");
            this.arrheniusTrefValue.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusTrefValue, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusTrefValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusTrefValue.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusTrefValue, null);
            this.arrheniusTrefValue.Maximum = new decimal(new int[] {
            85,
            0,
            0,
            0});
            this.arrheniusTrefValue.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.arrheniusTrefValue.Name = "arrheniusTrefValue";
            this.helpProvider1.SetShowHelp(this.arrheniusTrefValue, ((bool)(resources.GetObject("arrheniusTrefValue.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusTrefValue, resources.GetString("arrheniusTrefValue.ToolTip"));
            this.arrheniusTrefValue.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.arrheniusTrefValue.ValueChanged += new System.EventHandler(this.arrheniusTrefValue_ValueChanged);
            // 
            // arrheniusTrefLabel
            // 
            this.arrheniusTrefLabel.AccessibleDescription = null;
            this.arrheniusTrefLabel.AccessibleName = null;
            resources.ApplyResources(this.arrheniusTrefLabel, "arrheniusTrefLabel");
            this.arrheniusTrefLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusTrefLabel, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusTrefLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusTrefLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusTrefLabel, null);
            this.arrheniusTrefLabel.Name = "arrheniusTrefLabel";
            this.helpProvider1.SetShowHelp(this.arrheniusTrefLabel, ((bool)(resources.GetObject("arrheniusTrefLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusTrefLabel, resources.GetString("arrheniusTrefLabel.ToolTip"));
            // 
            // arrheniusActivationEnergyUnitLabel
            // 
            this.arrheniusActivationEnergyUnitLabel.AccessibleDescription = null;
            this.arrheniusActivationEnergyUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.arrheniusActivationEnergyUnitLabel, "arrheniusActivationEnergyUnitLabel");
            this.arrheniusActivationEnergyUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusActivationEnergyUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusActivationEnergyUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusActivationEnergyUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusActivationEnergyUnitLabel, null);
            this.arrheniusActivationEnergyUnitLabel.Name = "arrheniusActivationEnergyUnitLabel";
            this.helpProvider1.SetShowHelp(this.arrheniusActivationEnergyUnitLabel, ((bool)(resources.GetObject("arrheniusActivationEnergyUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusActivationEnergyUnitLabel, resources.GetString("arrheniusActivationEnergyUnitLabel.ToolTip"));
            // 
            // arrheniusActivationEnergyValue
            // 
            this.arrheniusActivationEnergyValue.AccessibleDescription = null;
            this.arrheniusActivationEnergyValue.AccessibleName = null;
            resources.ApplyResources(this.arrheniusActivationEnergyValue, "arrheniusActivationEnergyValue");
            this.arrheniusActivationEnergyValue.DecimalPlaces = 1;
            this.arrheniusActivationEnergyValue.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusActivationEnergyValue, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusActivationEnergyValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusActivationEnergyValue.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusActivationEnergyValue, null);
            this.arrheniusActivationEnergyValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.arrheniusActivationEnergyValue.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.arrheniusActivationEnergyValue.Minimum = new decimal(new int[] {
            44,
            0,
            0,
            0});
            this.arrheniusActivationEnergyValue.Name = "arrheniusActivationEnergyValue";
            this.helpProvider1.SetShowHelp(this.arrheniusActivationEnergyValue, ((bool)(resources.GetObject("arrheniusActivationEnergyValue.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusActivationEnergyValue, resources.GetString("arrheniusActivationEnergyValue.ToolTip"));
            this.arrheniusActivationEnergyValue.Value = new decimal(new int[] {
            44,
            0,
            0,
            0});
            this.arrheniusActivationEnergyValue.ValueChanged += new System.EventHandler(this.arrheniusActivationEnergyValue_ValueChanged);
            // 
            // arrheniusActivationEnergyLabel
            // 
            this.arrheniusActivationEnergyLabel.AccessibleDescription = null;
            this.arrheniusActivationEnergyLabel.AccessibleName = null;
            resources.ApplyResources(this.arrheniusActivationEnergyLabel, "arrheniusActivationEnergyLabel");
            this.arrheniusActivationEnergyLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.arrheniusActivationEnergyLabel, null);
            this.helpProvider1.SetHelpNavigator(this.arrheniusActivationEnergyLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("arrheniusActivationEnergyLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.arrheniusActivationEnergyLabel, null);
            this.arrheniusActivationEnergyLabel.Name = "arrheniusActivationEnergyLabel";
            this.helpProvider1.SetShowHelp(this.arrheniusActivationEnergyLabel, ((bool)(resources.GetObject("arrheniusActivationEnergyLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.arrheniusActivationEnergyLabel, resources.GetString("arrheniusActivationEnergyLabel.ToolTip"));
            // 
            // nurseSaulGroupBox
            // 
            this.nurseSaulGroupBox.AccessibleDescription = null;
            this.nurseSaulGroupBox.AccessibleName = null;
            resources.ApplyResources(this.nurseSaulGroupBox, "nurseSaulGroupBox");
            this.nurseSaulGroupBox.BackgroundImage = null;
            this.nurseSaulGroupBox.Controls.Add(this.nurseSaulDatumTUnitLabel);
            this.nurseSaulGroupBox.Controls.Add(this.nurseSaulDatumTValue);
            this.nurseSaulGroupBox.Controls.Add(this.nurseSaulDatumTempLabel);
            this.nurseSaulGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.nurseSaulGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.nurseSaulGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nurseSaulGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nurseSaulGroupBox, null);
            this.nurseSaulGroupBox.Name = "nurseSaulGroupBox";
            this.helpProvider1.SetShowHelp(this.nurseSaulGroupBox, ((bool)(resources.GetObject("nurseSaulGroupBox.ShowHelp"))));
            this.nurseSaulGroupBox.TabStop = false;
            this.downloadToolTip.SetToolTip(this.nurseSaulGroupBox, resources.GetString("nurseSaulGroupBox.ToolTip"));
            // 
            // nurseSaulDatumTUnitLabel
            // 
            this.nurseSaulDatumTUnitLabel.AccessibleDescription = null;
            this.nurseSaulDatumTUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.nurseSaulDatumTUnitLabel, "nurseSaulDatumTUnitLabel");
            this.nurseSaulDatumTUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.nurseSaulDatumTUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.nurseSaulDatumTUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nurseSaulDatumTUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nurseSaulDatumTUnitLabel, null);
            this.nurseSaulDatumTUnitLabel.Name = "nurseSaulDatumTUnitLabel";
            this.helpProvider1.SetShowHelp(this.nurseSaulDatumTUnitLabel, ((bool)(resources.GetObject("nurseSaulDatumTUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.nurseSaulDatumTUnitLabel, resources.GetString("nurseSaulDatumTUnitLabel.ToolTip"));
            // 
            // nurseSaulDatumTValue
            // 
            this.nurseSaulDatumTValue.AccessibleDescription = null;
            this.nurseSaulDatumTValue.AccessibleName = null;
            resources.ApplyResources(this.nurseSaulDatumTValue, "nurseSaulDatumTValue");
            this.nurseSaulDatumTValue.Font = null;
            this.helpProvider1.SetHelpKeyword(this.nurseSaulDatumTValue, null);
            this.helpProvider1.SetHelpNavigator(this.nurseSaulDatumTValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nurseSaulDatumTValue.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nurseSaulDatumTValue, null);
            this.nurseSaulDatumTValue.Maximum = new decimal(new int[] {
            85,
            0,
            0,
            0});
            this.nurseSaulDatumTValue.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.nurseSaulDatumTValue.Name = "nurseSaulDatumTValue";
            this.helpProvider1.SetShowHelp(this.nurseSaulDatumTValue, ((bool)(resources.GetObject("nurseSaulDatumTValue.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.nurseSaulDatumTValue, resources.GetString("nurseSaulDatumTValue.ToolTip"));
            this.nurseSaulDatumTValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nurseSaulDatumTValue.ValueChanged += new System.EventHandler(this.nurseSaulDatumTValue_ValueChanged);
            // 
            // nurseSaulDatumTempLabel
            // 
            this.nurseSaulDatumTempLabel.AccessibleDescription = null;
            this.nurseSaulDatumTempLabel.AccessibleName = null;
            resources.ApplyResources(this.nurseSaulDatumTempLabel, "nurseSaulDatumTempLabel");
            this.nurseSaulDatumTempLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.nurseSaulDatumTempLabel, null);
            this.helpProvider1.SetHelpNavigator(this.nurseSaulDatumTempLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("nurseSaulDatumTempLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.nurseSaulDatumTempLabel, null);
            this.nurseSaulDatumTempLabel.Name = "nurseSaulDatumTempLabel";
            this.helpProvider1.SetShowHelp(this.nurseSaulDatumTempLabel, ((bool)(resources.GetObject("nurseSaulDatumTempLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.nurseSaulDatumTempLabel, resources.GetString("nurseSaulDatumTempLabel.ToolTip"));
            // 
            // calculateNurseSaulCheckBox
            // 
            this.calculateNurseSaulCheckBox.AccessibleDescription = null;
            this.calculateNurseSaulCheckBox.AccessibleName = null;
            resources.ApplyResources(this.calculateNurseSaulCheckBox, "calculateNurseSaulCheckBox");
            this.calculateNurseSaulCheckBox.BackgroundImage = null;
            this.calculateNurseSaulCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.calculateNurseSaulCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.calculateNurseSaulCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("calculateNurseSaulCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.calculateNurseSaulCheckBox, null);
            this.calculateNurseSaulCheckBox.Name = "calculateNurseSaulCheckBox";
            this.helpProvider1.SetShowHelp(this.calculateNurseSaulCheckBox, ((bool)(resources.GetObject("calculateNurseSaulCheckBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.calculateNurseSaulCheckBox, resources.GetString("calculateNurseSaulCheckBox.ToolTip"));
            this.calculateNurseSaulCheckBox.UseVisualStyleBackColor = true;
            this.calculateNurseSaulCheckBox.CheckedChanged += new System.EventHandler(this.calculateNurseSaulCheckBox_CheckedChanged);
            // 
            // calculateArrheniusCheckBox
            // 
            this.calculateArrheniusCheckBox.AccessibleDescription = null;
            this.calculateArrheniusCheckBox.AccessibleName = null;
            resources.ApplyResources(this.calculateArrheniusCheckBox, "calculateArrheniusCheckBox");
            this.calculateArrheniusCheckBox.BackgroundImage = null;
            this.calculateArrheniusCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.calculateArrheniusCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.calculateArrheniusCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("calculateArrheniusCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.calculateArrheniusCheckBox, null);
            this.calculateArrheniusCheckBox.Name = "calculateArrheniusCheckBox";
            this.helpProvider1.SetShowHelp(this.calculateArrheniusCheckBox, ((bool)(resources.GetObject("calculateArrheniusCheckBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.calculateArrheniusCheckBox, resources.GetString("calculateArrheniusCheckBox.ToolTip"));
            this.calculateArrheniusCheckBox.UseVisualStyleBackColor = true;
            this.calculateArrheniusCheckBox.CheckedChanged += new System.EventHandler(this.calculateArrheniusCheckBox_CheckedChanged);
            // 
            // TTTemplatesBindingSource
            // 
            this.TTTemplatesBindingSource.DataMember = "TTTemplates";
            // 
            // iButtonIDPanel
            // 
            this.iButtonIDPanel.AccessibleDescription = null;
            this.iButtonIDPanel.AccessibleName = null;
            resources.ApplyResources(this.iButtonIDPanel, "iButtonIDPanel");
            this.iButtonIDPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.iButtonIDPanel.BackgroundImage = null;
            this.iButtonIDPanel.Controls.Add(this.iButtonNameLabel);
            this.iButtonIDPanel.Controls.Add(this.certificatePictureBox);
            this.iButtonIDPanel.Controls.Add(this.iButtonLogoPictureBox);
            this.iButtonIDPanel.Controls.Add(this.iButtonNameTextBox);
            this.iButtonIDPanel.Controls.Add(this.iButtonModelLabel);
            this.iButtonIDPanel.Controls.Add(this.iButtonSerialNumLabel);
            this.iButtonIDPanel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.iButtonIDPanel, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonIDPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonIDPanel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonIDPanel, null);
            this.iButtonIDPanel.Name = "iButtonIDPanel";
            this.helpProvider1.SetShowHelp(this.iButtonIDPanel, ((bool)(resources.GetObject("iButtonIDPanel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.iButtonIDPanel, resources.GetString("iButtonIDPanel.ToolTip"));
            // 
            // iButtonNameLabel
            // 
            this.iButtonNameLabel.AccessibleDescription = null;
            this.iButtonNameLabel.AccessibleName = null;
            resources.ApplyResources(this.iButtonNameLabel, "iButtonNameLabel");
            this.helpProvider1.SetHelpKeyword(this.iButtonNameLabel, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonNameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonNameLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonNameLabel, null);
            this.iButtonNameLabel.Name = "iButtonNameLabel";
            this.helpProvider1.SetShowHelp(this.iButtonNameLabel, ((bool)(resources.GetObject("iButtonNameLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.iButtonNameLabel, resources.GetString("iButtonNameLabel.ToolTip"));
            this.iButtonNameLabel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.iButtonNameLabel_HelpRequested);
            this.iButtonNameLabel.Click += new System.EventHandler(this.iButtonNameLabel_Click);
            this.iButtonNameLabel.MouseHover += new System.EventHandler(this.iButtonNameLabel_MouseHover);
            // 
            // certificatePictureBox
            // 
            this.certificatePictureBox.AccessibleDescription = null;
            this.certificatePictureBox.AccessibleName = null;
            resources.ApplyResources(this.certificatePictureBox, "certificatePictureBox");
            this.certificatePictureBox.BackgroundImage = null;
            this.certificatePictureBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.certificatePictureBox, null);
            this.helpProvider1.SetHelpNavigator(this.certificatePictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("certificatePictureBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.certificatePictureBox, null);
            this.certificatePictureBox.Image = ExpressThermo2007Pro.Properties.Resources.certificate_grayed_3232sh;
            this.certificatePictureBox.ImageLocation = null;
            this.certificatePictureBox.Name = "certificatePictureBox";
            this.helpProvider1.SetShowHelp(this.certificatePictureBox, ((bool)(resources.GetObject("certificatePictureBox.ShowHelp"))));
            this.certificatePictureBox.TabStop = false;
            this.downloadToolTip.SetToolTip(this.certificatePictureBox, resources.GetString("certificatePictureBox.ToolTip"));
            this.certificatePictureBox.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.certificatePictureBox_HelpRequested);
            // 
            // iButtonLogoPictureBox
            // 
            this.iButtonLogoPictureBox.AccessibleDescription = null;
            this.iButtonLogoPictureBox.AccessibleName = null;
            resources.ApplyResources(this.iButtonLogoPictureBox, "iButtonLogoPictureBox");
            this.iButtonLogoPictureBox.BackgroundImage = null;
            this.iButtonLogoPictureBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.iButtonLogoPictureBox, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonLogoPictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonLogoPictureBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonLogoPictureBox, null);
            this.iButtonLogoPictureBox.Image = ExpressThermo2007Pro.Properties.Resources.iButton_4848sh;
            this.iButtonLogoPictureBox.ImageLocation = null;
            this.iButtonLogoPictureBox.Name = "iButtonLogoPictureBox";
            this.helpProvider1.SetShowHelp(this.iButtonLogoPictureBox, ((bool)(resources.GetObject("iButtonLogoPictureBox.ShowHelp"))));
            this.iButtonLogoPictureBox.TabStop = false;
            this.downloadToolTip.SetToolTip(this.iButtonLogoPictureBox, resources.GetString("iButtonLogoPictureBox.ToolTip"));
            // 
            // iButtonNameTextBox
            // 
            this.iButtonNameTextBox.AccessibleDescription = null;
            this.iButtonNameTextBox.AccessibleName = null;
            resources.ApplyResources(this.iButtonNameTextBox, "iButtonNameTextBox");
            this.iButtonNameTextBox.BackgroundImage = null;
            this.iButtonNameTextBox.CausesValidation = false;
            this.helpProvider1.SetHelpKeyword(this.iButtonNameTextBox, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonNameTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonNameTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonNameTextBox, null);
            this.iButtonNameTextBox.Name = "iButtonNameTextBox";
            this.helpProvider1.SetShowHelp(this.iButtonNameTextBox, ((bool)(resources.GetObject("iButtonNameTextBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.iButtonNameTextBox, resources.GetString("iButtonNameTextBox.ToolTip"));
            this.iButtonNameTextBox.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.iButtonNameTextBox_HelpRequested);
            this.iButtonNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.iButtonNameTextBox_KeyUp);
            // 
            // iButtonModelLabel
            // 
            this.iButtonModelLabel.AccessibleDescription = null;
            this.iButtonModelLabel.AccessibleName = null;
            resources.ApplyResources(this.iButtonModelLabel, "iButtonModelLabel");
            this.helpProvider1.SetHelpKeyword(this.iButtonModelLabel, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonModelLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonModelLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonModelLabel, null);
            this.iButtonModelLabel.Name = "iButtonModelLabel";
            this.helpProvider1.SetShowHelp(this.iButtonModelLabel, ((bool)(resources.GetObject("iButtonModelLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.iButtonModelLabel, resources.GetString("iButtonModelLabel.ToolTip"));
            // 
            // iButtonSerialNumLabel
            // 
            this.iButtonSerialNumLabel.AccessibleDescription = null;
            this.iButtonSerialNumLabel.AccessibleName = null;
            resources.ApplyResources(this.iButtonSerialNumLabel, "iButtonSerialNumLabel");
            this.iButtonSerialNumLabel.ContextMenuStrip = this.copySNContextMenuStrip;
            this.helpProvider1.SetHelpKeyword(this.iButtonSerialNumLabel, null);
            this.helpProvider1.SetHelpNavigator(this.iButtonSerialNumLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("iButtonSerialNumLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.iButtonSerialNumLabel, null);
            this.iButtonSerialNumLabel.Name = "iButtonSerialNumLabel";
            this.helpProvider1.SetShowHelp(this.iButtonSerialNumLabel, ((bool)(resources.GetObject("iButtonSerialNumLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.iButtonSerialNumLabel, resources.GetString("iButtonSerialNumLabel.ToolTip"));
            // 
            // copySNContextMenuStrip
            // 
            this.copySNContextMenuStrip.AccessibleDescription = null;
            this.copySNContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.copySNContextMenuStrip, "copySNContextMenuStrip");
            this.copySNContextMenuStrip.BackgroundImage = null;
            this.copySNContextMenuStrip.Font = null;
            this.helpProvider1.SetHelpKeyword(this.copySNContextMenuStrip, null);
            this.helpProvider1.SetHelpNavigator(this.copySNContextMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("copySNContextMenuStrip.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.copySNContextMenuStrip, null);
            this.copySNContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copySerialNumberToolStripMenuItem});
            this.copySNContextMenuStrip.Name = "copySNContextMenuStrip";
            this.helpProvider1.SetShowHelp(this.copySNContextMenuStrip, ((bool)(resources.GetObject("copySNContextMenuStrip.ShowHelp"))));
            this.copySNContextMenuStrip.ShowImageMargin = false;
            this.copySNContextMenuStrip.ShowItemToolTips = false;
            this.downloadToolTip.SetToolTip(this.copySNContextMenuStrip, resources.GetString("copySNContextMenuStrip.ToolTip"));
            // 
            // copySerialNumberToolStripMenuItem
            // 
            this.copySerialNumberToolStripMenuItem.AccessibleDescription = null;
            this.copySerialNumberToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copySerialNumberToolStripMenuItem, "copySerialNumberToolStripMenuItem");
            this.copySerialNumberToolStripMenuItem.BackgroundImage = null;
            this.copySerialNumberToolStripMenuItem.Name = "copySerialNumberToolStripMenuItem";
            this.copySerialNumberToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copySerialNumberToolStripMenuItem.Click += new System.EventHandler(this.copySerialNumberToolStripMenuItem_Click);
            // 
            // downloadToolTip
            // 
            this.downloadToolTip.AutoPopDelay = 10000;
            this.downloadToolTip.InitialDelay = 500;
            this.downloadToolTip.ReshowDelay = 100;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // updateNameBW
            // 
            this.updateNameBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.updateNameBW_DoWork);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // DownloadForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.iButtonIDPanel);
            this.Controls.Add(this.dataTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, null);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.KeyPreview = true;
            this.Name = "DownloadForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.DownloadForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadForm_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DownloadForm_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
            this.dataTabControl.ResumeLayout(false);
            this.parametersTabPage.ResumeLayout(false);
            this.analyseIntervalGroupBox.ResumeLayout(false);
            this.analyseIntervalGroupBox.PerformLayout();
            this.missionInfoGroupBox.ResumeLayout(false);
            this.missionInfoGroupBox.PerformLayout();
            this.readHumidityGroupBox.ResumeLayout(false);
            this.readHumidityGroupBox.PerformLayout();
            this.readTemperatureGroupBox.ResumeLayout(false);
            this.readTemperatureGroupBox.PerformLayout();
            this.logDataTabPage.ResumeLayout(false);
            this.logDataTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).EndInit();
            this.statisticTabPage.ResumeLayout(false);
            this.humidityStatisticsGroupBox.ResumeLayout(false);
            this.humidityStatisticsGroupBox.PerformLayout();
            this.temperatureStatisticsGroupBox.ResumeLayout(false);
            this.temperatureStatisticsGroupBox.PerformLayout();
            this.graphTabPage.ResumeLayout(false);
            this.graphTabPage.PerformLayout();
            this.graphOptionsContextMenuStrip.ResumeLayout(false);
            this.histogramTabPage.ResumeLayout(false);
            this.histogramTabPage.PerformLayout();
            this.scratchpadTabPage.ResumeLayout(false);
            this.scratchpadTabPage.PerformLayout();
            this.tTModuleTabPage.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pasteurizationTMinNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pasteurizationZValueNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pasteurizationTrefValueNumericUpDown)).EndInit();
            this.concreteTabPage.ResumeLayout(false);
            this.concreteTabPage.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toleranceFitNumericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.maturityCurveGroupBox.ResumeLayout(false);
            this.maturityCurveGroupBox.PerformLayout();
            this.ArrheniusGroupBox.ResumeLayout(false);
            this.ArrheniusGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrheniusTrefValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.arrheniusActivationEnergyValue)).EndInit();
            this.nurseSaulGroupBox.ResumeLayout(false);
            this.nurseSaulGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nurseSaulDatumTValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TTTemplatesBindingSource)).EndInit();
            this.iButtonIDPanel.ResumeLayout(false);
            this.iButtonIDPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certificatePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonLogoPictureBox)).EndInit();
            this.copySNContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
