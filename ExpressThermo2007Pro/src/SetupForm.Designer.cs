namespace ExpressThermo2007Pro
{
    partial class SetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm));
            this.programTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.programParametersTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.sampleRateMessageLabel = new System.Windows.Forms.Label();
            this.humidityGroupBox = new System.Windows.Forms.GroupBox();
            this.humHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
            this.programHumidityThresholdHighCheckBox = new System.Windows.Forms.CheckBox();
            this.programHumidityThresholdHighNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.programLogRelativeHumidityCheckBox = new System.Windows.Forms.CheckBox();
            this.programHumidityThresholdLowCheckBox = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.programHumidityThresholdLowNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.programButton = new System.Windows.Forms.Button();
            this.samplingOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.logDurationLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.programMinSecComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.programSampleRateNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.programEnableRolloverCheckBox = new System.Windows.Forms.CheckBox();
            this.temperatureGroupBox = new System.Windows.Forms.GroupBox();
            this.programTempHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
            this.programTemperatureThresholdHighCheckBox = new System.Windows.Forms.CheckBox();
            this.programTemperatureThresholdLowCheckBox = new System.Windows.Forms.CheckBox();
            this.programTemperatureThresholdLowNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.programTempThresholdLowUnitLabel = new System.Windows.Forms.Label();
            this.programTempThresholdHighUnitLabel = new System.Windows.Forms.Label();
            this.programLogTemperatureCheckBox = new System.Windows.Forms.CheckBox();
            this.programTemperatureThresholdHighNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.programTimePicker = new System.Windows.Forms.DateTimePicker();
            this.programDatePicker = new System.Windows.Forms.DateTimePicker();
            this.programStartInRadioButton = new System.Windows.Forms.RadioButton();
            this.programStartDelayRadioButton = new System.Windows.Forms.RadioButton();
            this.programStartAfterTempAlarmCheckBox = new System.Windows.Forms.CheckBox();
            this.programStartDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.programScratchPadTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.programCharsLeftLabel = new System.Windows.Forms.Label();
            this.programScratchPadButton = new System.Windows.Forms.Button();
            this.programScratchPadTextBox = new System.Windows.Forms.TextBox();
            this.programReadSettings = new Crownwood.DotNetMagic.Controls.TabPage();
            this.setupToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.saveTemplateFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.sampleRateMsgLabelTimer = new System.Windows.Forms.Timer(this.components);
            this.programTabControl.SuspendLayout();
            this.programParametersTabPage.SuspendLayout();
            this.humidityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programHumidityThresholdHighNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programHumidityThresholdLowNumericUpDown)).BeginInit();
            this.samplingOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSampleRateNumericUpDown)).BeginInit();
            this.temperatureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programTemperatureThresholdLowNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programTemperatureThresholdHighNumericUpDown)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStartDelayNumericUpDown)).BeginInit();
            this.programScratchPadTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // programTabControl
            // 
            this.programTabControl.AccessibleDescription = null;
            this.programTabControl.AccessibleName = null;
            this.programTabControl.AllowDrop = false;
            resources.ApplyResources(this.programTabControl, "programTabControl");
            this.programTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiBox;
            this.programTabControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.programTabControl.BackgroundImage = null;
            this.programTabControl.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTabControl, null);
            this.helpProvider1.SetHelpNavigator(this.programTabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTabControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTabControl, null);
            this.programTabControl.Name = "programTabControl";
            this.programTabControl.OfficeDockSides = false;
            this.programTabControl.PositionTop = true;
            this.programTabControl.SelectedIndex = 0;
            this.programTabControl.ShowDropSelect = false;
            this.helpProvider1.SetShowHelp(this.programTabControl, ((bool)(resources.GetObject("programTabControl.ShowHelp"))));
            this.programTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.programTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.programParametersTabPage,
            this.programScratchPadTabPage,
            this.programReadSettings});
            this.programTabControl.TextTips = true;
            this.setupToolTip.SetToolTip(this.programTabControl, resources.GetString("programTabControl.ToolTip"));
            this.programTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.programTabControl_SelectionChanged);
            // 
            // programParametersTabPage
            // 
            this.programParametersTabPage.AccessibleDescription = null;
            this.programParametersTabPage.AccessibleName = null;
            resources.ApplyResources(this.programParametersTabPage, "programParametersTabPage");
            this.programParametersTabPage.BackgroundImage = null;
            this.programParametersTabPage.Controls.Add(this.sampleRateMessageLabel);
            this.programParametersTabPage.Controls.Add(this.humidityGroupBox);
            this.programParametersTabPage.Controls.Add(this.programButton);
            this.programParametersTabPage.Controls.Add(this.samplingOptionsGroupBox);
            this.programParametersTabPage.Controls.Add(this.temperatureGroupBox);
            this.programParametersTabPage.Controls.Add(this.groupBox4);
            this.programParametersTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programParametersTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.programParametersTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programParametersTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programParametersTabPage, null);
            this.programParametersTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.gear_1616pl;
            this.programParametersTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.programParametersTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.programParametersTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.programParametersTabPage.Name = "programParametersTabPage";
            this.programParametersTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.programParametersTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.programParametersTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.programParametersTabPage, ((bool)(resources.GetObject("programParametersTabPage.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programParametersTabPage, resources.GetString("programParametersTabPage.ToolTip1"));
            // 
            // sampleRateMessageLabel
            // 
            this.sampleRateMessageLabel.AccessibleDescription = null;
            this.sampleRateMessageLabel.AccessibleName = null;
            resources.ApplyResources(this.sampleRateMessageLabel, "sampleRateMessageLabel");
            this.sampleRateMessageLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.sampleRateMessageLabel, null);
            this.helpProvider1.SetHelpNavigator(this.sampleRateMessageLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sampleRateMessageLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.sampleRateMessageLabel, null);
            this.sampleRateMessageLabel.Name = "sampleRateMessageLabel";
            this.helpProvider1.SetShowHelp(this.sampleRateMessageLabel, ((bool)(resources.GetObject("sampleRateMessageLabel.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.sampleRateMessageLabel, resources.GetString("sampleRateMessageLabel.ToolTip"));
            // 
            // humidityGroupBox
            // 
            this.humidityGroupBox.AccessibleDescription = null;
            this.humidityGroupBox.AccessibleName = null;
            resources.ApplyResources(this.humidityGroupBox, "humidityGroupBox");
            this.humidityGroupBox.BackgroundImage = null;
            this.humidityGroupBox.Controls.Add(this.humHighResolutionCheckBox);
            this.humidityGroupBox.Controls.Add(this.programHumidityThresholdHighCheckBox);
            this.humidityGroupBox.Controls.Add(this.programHumidityThresholdHighNumericUpDown);
            this.humidityGroupBox.Controls.Add(this.label13);
            this.humidityGroupBox.Controls.Add(this.programLogRelativeHumidityCheckBox);
            this.humidityGroupBox.Controls.Add(this.programHumidityThresholdLowCheckBox);
            this.humidityGroupBox.Controls.Add(this.label10);
            this.humidityGroupBox.Controls.Add(this.programHumidityThresholdLowNumericUpDown);
            this.humidityGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.humidityGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.humidityGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("humidityGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.humidityGroupBox, null);
            this.humidityGroupBox.Name = "humidityGroupBox";
            this.helpProvider1.SetShowHelp(this.humidityGroupBox, ((bool)(resources.GetObject("humidityGroupBox.ShowHelp"))));
            this.humidityGroupBox.TabStop = false;
            this.setupToolTip.SetToolTip(this.humidityGroupBox, resources.GetString("humidityGroupBox.ToolTip"));
            // 
            // humHighResolutionCheckBox
            // 
            this.humHighResolutionCheckBox.AccessibleDescription = null;
            this.humHighResolutionCheckBox.AccessibleName = null;
            resources.ApplyResources(this.humHighResolutionCheckBox, "humHighResolutionCheckBox");
            this.humHighResolutionCheckBox.BackgroundImage = null;
            this.humHighResolutionCheckBox.Checked = true;
            this.humHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.humHighResolutionCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.humHighResolutionCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.humHighResolutionCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("humHighResolutionCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.humHighResolutionCheckBox, null);
            this.humHighResolutionCheckBox.Name = "humHighResolutionCheckBox";
            this.helpProvider1.SetShowHelp(this.humHighResolutionCheckBox, ((bool)(resources.GetObject("humHighResolutionCheckBox.ShowHelp"))));
            this.humHighResolutionCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.humHighResolutionCheckBox, resources.GetString("humHighResolutionCheckBox.ToolTip"));
            this.humHighResolutionCheckBox.CheckedChanged += new System.EventHandler(this.humHighResolutionCheckBox_CheckedChanged);
            // 
            // programHumidityThresholdHighCheckBox
            // 
            this.programHumidityThresholdHighCheckBox.AccessibleDescription = null;
            this.programHumidityThresholdHighCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programHumidityThresholdHighCheckBox, "programHumidityThresholdHighCheckBox");
            this.programHumidityThresholdHighCheckBox.BackgroundImage = null;
            this.programHumidityThresholdHighCheckBox.Checked = true;
            this.programHumidityThresholdHighCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.programHumidityThresholdHighCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programHumidityThresholdHighCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programHumidityThresholdHighCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programHumidityThresholdHighCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programHumidityThresholdHighCheckBox, null);
            this.programHumidityThresholdHighCheckBox.Name = "programHumidityThresholdHighCheckBox";
            this.helpProvider1.SetShowHelp(this.programHumidityThresholdHighCheckBox, ((bool)(resources.GetObject("programHumidityThresholdHighCheckBox.ShowHelp"))));
            this.programHumidityThresholdHighCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.programHumidityThresholdHighCheckBox, resources.GetString("programHumidityThresholdHighCheckBox.ToolTip"));
            this.programHumidityThresholdHighCheckBox.Click += new System.EventHandler(this.programHumidityThresholdHighCheckBox_Click);
            this.programHumidityThresholdHighCheckBox.CheckedChanged += new System.EventHandler(this.programHumidityThresholdHighCheckBox_CheckedChanged);
            // 
            // programHumidityThresholdHighNumericUpDown
            // 
            this.programHumidityThresholdHighNumericUpDown.AccessibleDescription = null;
            this.programHumidityThresholdHighNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programHumidityThresholdHighNumericUpDown, "programHumidityThresholdHighNumericUpDown");
            this.programHumidityThresholdHighNumericUpDown.DecimalPlaces = 1;
            this.programHumidityThresholdHighNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programHumidityThresholdHighNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programHumidityThresholdHighNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programHumidityThresholdHighNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programHumidityThresholdHighNumericUpDown, null);
            this.programHumidityThresholdHighNumericUpDown.Increment = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            this.programHumidityThresholdHighNumericUpDown.Name = "programHumidityThresholdHighNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programHumidityThresholdHighNumericUpDown, ((bool)(resources.GetObject("programHumidityThresholdHighNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programHumidityThresholdHighNumericUpDown, resources.GetString("programHumidityThresholdHighNumericUpDown.ToolTip"));
            this.programHumidityThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(this.programHumidityThresholdHighNumericUpDown_ValueChanged);
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label13, null);
            this.helpProvider1.SetHelpNavigator(this.label13, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label13.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label13, null);
            this.label13.Name = "label13";
            this.helpProvider1.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // programLogRelativeHumidityCheckBox
            // 
            this.programLogRelativeHumidityCheckBox.AccessibleDescription = null;
            this.programLogRelativeHumidityCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programLogRelativeHumidityCheckBox, "programLogRelativeHumidityCheckBox");
            this.programLogRelativeHumidityCheckBox.BackgroundImage = null;
            this.programLogRelativeHumidityCheckBox.Checked = true;
            this.programLogRelativeHumidityCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.programLogRelativeHumidityCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programLogRelativeHumidityCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programLogRelativeHumidityCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programLogRelativeHumidityCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programLogRelativeHumidityCheckBox, null);
            this.programLogRelativeHumidityCheckBox.Name = "programLogRelativeHumidityCheckBox";
            this.helpProvider1.SetShowHelp(this.programLogRelativeHumidityCheckBox, ((bool)(resources.GetObject("programLogRelativeHumidityCheckBox.ShowHelp"))));
            this.programLogRelativeHumidityCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.programLogRelativeHumidityCheckBox, resources.GetString("programLogRelativeHumidityCheckBox.ToolTip"));
            this.programLogRelativeHumidityCheckBox.CheckStateChanged += new System.EventHandler(this.programLogRelativeHumidityCheckBox_CheckStateChanged);
            this.programLogRelativeHumidityCheckBox.CheckedChanged += new System.EventHandler(this.programLogRelativeHumidityCheckBox_CheckedChanged);
            // 
            // programHumidityThresholdLowCheckBox
            // 
            this.programHumidityThresholdLowCheckBox.AccessibleDescription = null;
            this.programHumidityThresholdLowCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programHumidityThresholdLowCheckBox, "programHumidityThresholdLowCheckBox");
            this.programHumidityThresholdLowCheckBox.BackgroundImage = null;
            this.programHumidityThresholdLowCheckBox.Checked = true;
            this.programHumidityThresholdLowCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.programHumidityThresholdLowCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programHumidityThresholdLowCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programHumidityThresholdLowCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programHumidityThresholdLowCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programHumidityThresholdLowCheckBox, null);
            this.programHumidityThresholdLowCheckBox.Name = "programHumidityThresholdLowCheckBox";
            this.helpProvider1.SetShowHelp(this.programHumidityThresholdLowCheckBox, ((bool)(resources.GetObject("programHumidityThresholdLowCheckBox.ShowHelp"))));
            this.programHumidityThresholdLowCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.programHumidityThresholdLowCheckBox, resources.GetString("programHumidityThresholdLowCheckBox.ToolTip"));
            this.programHumidityThresholdLowCheckBox.Click += new System.EventHandler(this.programHumidityThresholdLowCheckBox_Click);
            this.programHumidityThresholdLowCheckBox.CheckedChanged += new System.EventHandler(this.programHumidityThresholdLowCheckBox_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label10, null);
            this.helpProvider1.SetHelpNavigator(this.label10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label10.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label10, null);
            this.label10.Name = "label10";
            this.helpProvider1.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // programHumidityThresholdLowNumericUpDown
            // 
            this.programHumidityThresholdLowNumericUpDown.AccessibleDescription = null;
            this.programHumidityThresholdLowNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programHumidityThresholdLowNumericUpDown, "programHumidityThresholdLowNumericUpDown");
            this.programHumidityThresholdLowNumericUpDown.DecimalPlaces = 1;
            this.programHumidityThresholdLowNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programHumidityThresholdLowNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programHumidityThresholdLowNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programHumidityThresholdLowNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programHumidityThresholdLowNumericUpDown, null);
            this.programHumidityThresholdLowNumericUpDown.Increment = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            this.programHumidityThresholdLowNumericUpDown.Name = "programHumidityThresholdLowNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programHumidityThresholdLowNumericUpDown, ((bool)(resources.GetObject("programHumidityThresholdLowNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programHumidityThresholdLowNumericUpDown, resources.GetString("programHumidityThresholdLowNumericUpDown.ToolTip"));
            this.programHumidityThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(this.programHumidityThresholdLowNumericUpDown_ValueChanged);
            // 
            // programButton
            // 
            this.programButton.AccessibleDescription = null;
            this.programButton.AccessibleName = null;
            resources.ApplyResources(this.programButton, "programButton");
            this.programButton.BackgroundImage = null;
            this.programButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programButton, null);
            this.helpProvider1.SetHelpNavigator(this.programButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programButton, null);
            this.programButton.Name = "programButton";
            this.helpProvider1.SetShowHelp(this.programButton, ((bool)(resources.GetObject("programButton.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programButton, resources.GetString("programButton.ToolTip"));
            this.programButton.UseVisualStyleBackColor = true;
            this.programButton.Click += new System.EventHandler(this.programButton_Click);
            // 
            // samplingOptionsGroupBox
            // 
            this.samplingOptionsGroupBox.AccessibleDescription = null;
            this.samplingOptionsGroupBox.AccessibleName = null;
            resources.ApplyResources(this.samplingOptionsGroupBox, "samplingOptionsGroupBox");
            this.samplingOptionsGroupBox.BackgroundImage = null;
            this.samplingOptionsGroupBox.Controls.Add(this.logDurationLabel);
            this.samplingOptionsGroupBox.Controls.Add(this.label2);
            this.samplingOptionsGroupBox.Controls.Add(this.programMinSecComboBox);
            this.samplingOptionsGroupBox.Controls.Add(this.label9);
            this.samplingOptionsGroupBox.Controls.Add(this.programSampleRateNumericUpDown);
            this.samplingOptionsGroupBox.Controls.Add(this.programEnableRolloverCheckBox);
            this.samplingOptionsGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.samplingOptionsGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.samplingOptionsGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("samplingOptionsGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.samplingOptionsGroupBox, null);
            this.samplingOptionsGroupBox.Name = "samplingOptionsGroupBox";
            this.helpProvider1.SetShowHelp(this.samplingOptionsGroupBox, ((bool)(resources.GetObject("samplingOptionsGroupBox.ShowHelp"))));
            this.samplingOptionsGroupBox.TabStop = false;
            this.setupToolTip.SetToolTip(this.samplingOptionsGroupBox, resources.GetString("samplingOptionsGroupBox.ToolTip"));
            // 
            // logDurationLabel
            // 
            this.logDurationLabel.AccessibleDescription = null;
            this.logDurationLabel.AccessibleName = null;
            resources.ApplyResources(this.logDurationLabel, "logDurationLabel");
            this.logDurationLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.logDurationLabel, null);
            this.helpProvider1.SetHelpNavigator(this.logDurationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logDurationLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.logDurationLabel, null);
            this.logDurationLabel.Name = "logDurationLabel";
            this.helpProvider1.SetShowHelp(this.logDurationLabel, ((bool)(resources.GetObject("logDurationLabel.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.logDurationLabel, resources.GetString("logDurationLabel.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label2, null);
            this.helpProvider1.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label2, null);
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // programMinSecComboBox
            // 
            this.programMinSecComboBox.AccessibleDescription = null;
            this.programMinSecComboBox.AccessibleName = null;
            resources.ApplyResources(this.programMinSecComboBox, "programMinSecComboBox");
            this.programMinSecComboBox.BackgroundImage = null;
            this.programMinSecComboBox.Font = null;
            this.programMinSecComboBox.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.programMinSecComboBox, null);
            this.helpProvider1.SetHelpNavigator(this.programMinSecComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programMinSecComboBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programMinSecComboBox, null);
            this.programMinSecComboBox.Items.AddRange(new object[] {
            resources.GetString("programMinSecComboBox.Items"),
            resources.GetString("programMinSecComboBox.Items1")});
            this.programMinSecComboBox.Name = "programMinSecComboBox";
            this.helpProvider1.SetShowHelp(this.programMinSecComboBox, ((bool)(resources.GetObject("programMinSecComboBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programMinSecComboBox, resources.GetString("programMinSecComboBox.ToolTip"));
            this.programMinSecComboBox.SelectedIndexChanged += new System.EventHandler(this.programMinSecComboBox_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label9, null);
            this.helpProvider1.SetHelpNavigator(this.label9, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label9.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label9, null);
            this.label9.Name = "label9";
            this.helpProvider1.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // programSampleRateNumericUpDown
            // 
            this.programSampleRateNumericUpDown.AccessibleDescription = null;
            this.programSampleRateNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programSampleRateNumericUpDown, "programSampleRateNumericUpDown");
            this.programSampleRateNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programSampleRateNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programSampleRateNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programSampleRateNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programSampleRateNumericUpDown, null);
            this.programSampleRateNumericUpDown.Maximum = new decimal(new int[] {
            16383,
            0,
            0,
            0});
            this.programSampleRateNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.programSampleRateNumericUpDown.Name = "programSampleRateNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programSampleRateNumericUpDown, ((bool)(resources.GetObject("programSampleRateNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programSampleRateNumericUpDown, resources.GetString("programSampleRateNumericUpDown.ToolTip"));
            this.programSampleRateNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.programSampleRateNumericUpDown.ValueChanged += new System.EventHandler(this.programSampleRateNumericUpDown_ValueChanged);
            // 
            // programEnableRolloverCheckBox
            // 
            this.programEnableRolloverCheckBox.AccessibleDescription = null;
            this.programEnableRolloverCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programEnableRolloverCheckBox, "programEnableRolloverCheckBox");
            this.programEnableRolloverCheckBox.BackgroundImage = null;
            this.programEnableRolloverCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programEnableRolloverCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programEnableRolloverCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programEnableRolloverCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programEnableRolloverCheckBox, null);
            this.programEnableRolloverCheckBox.Name = "programEnableRolloverCheckBox";
            this.helpProvider1.SetShowHelp(this.programEnableRolloverCheckBox, ((bool)(resources.GetObject("programEnableRolloverCheckBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programEnableRolloverCheckBox, resources.GetString("programEnableRolloverCheckBox.ToolTip"));
            this.programEnableRolloverCheckBox.UseVisualStyleBackColor = true;
            // 
            // temperatureGroupBox
            // 
            this.temperatureGroupBox.AccessibleDescription = null;
            this.temperatureGroupBox.AccessibleName = null;
            resources.ApplyResources(this.temperatureGroupBox, "temperatureGroupBox");
            this.temperatureGroupBox.BackgroundImage = null;
            this.temperatureGroupBox.Controls.Add(this.programTempHighResolutionCheckBox);
            this.temperatureGroupBox.Controls.Add(this.programTemperatureThresholdHighCheckBox);
            this.temperatureGroupBox.Controls.Add(this.programTemperatureThresholdLowCheckBox);
            this.temperatureGroupBox.Controls.Add(this.programTemperatureThresholdLowNumericUpDown);
            this.temperatureGroupBox.Controls.Add(this.programTempThresholdLowUnitLabel);
            this.temperatureGroupBox.Controls.Add(this.programTempThresholdHighUnitLabel);
            this.temperatureGroupBox.Controls.Add(this.programLogTemperatureCheckBox);
            this.temperatureGroupBox.Controls.Add(this.programTemperatureThresholdHighNumericUpDown);
            this.temperatureGroupBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.temperatureGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.temperatureGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("temperatureGroupBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.temperatureGroupBox, null);
            this.temperatureGroupBox.Name = "temperatureGroupBox";
            this.helpProvider1.SetShowHelp(this.temperatureGroupBox, ((bool)(resources.GetObject("temperatureGroupBox.ShowHelp"))));
            this.temperatureGroupBox.TabStop = false;
            this.setupToolTip.SetToolTip(this.temperatureGroupBox, resources.GetString("temperatureGroupBox.ToolTip"));
            // 
            // programTempHighResolutionCheckBox
            // 
            this.programTempHighResolutionCheckBox.AccessibleDescription = null;
            this.programTempHighResolutionCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programTempHighResolutionCheckBox, "programTempHighResolutionCheckBox");
            this.programTempHighResolutionCheckBox.BackgroundImage = null;
            this.programTempHighResolutionCheckBox.Checked = true;
            this.programTempHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.programTempHighResolutionCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTempHighResolutionCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programTempHighResolutionCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTempHighResolutionCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTempHighResolutionCheckBox, null);
            this.programTempHighResolutionCheckBox.Name = "programTempHighResolutionCheckBox";
            this.helpProvider1.SetShowHelp(this.programTempHighResolutionCheckBox, ((bool)(resources.GetObject("programTempHighResolutionCheckBox.ShowHelp"))));
            this.programTempHighResolutionCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.programTempHighResolutionCheckBox, resources.GetString("programTempHighResolutionCheckBox.ToolTip"));
            this.programTempHighResolutionCheckBox.CheckedChanged += new System.EventHandler(this.programTempHighResolutionCheckBox_CheckedChanged);
            // 
            // programTemperatureThresholdHighCheckBox
            // 
            this.programTemperatureThresholdHighCheckBox.AccessibleDescription = null;
            this.programTemperatureThresholdHighCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programTemperatureThresholdHighCheckBox, "programTemperatureThresholdHighCheckBox");
            this.programTemperatureThresholdHighCheckBox.BackgroundImage = null;
            this.programTemperatureThresholdHighCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTemperatureThresholdHighCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programTemperatureThresholdHighCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTemperatureThresholdHighCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTemperatureThresholdHighCheckBox, null);
            this.programTemperatureThresholdHighCheckBox.Name = "programTemperatureThresholdHighCheckBox";
            this.helpProvider1.SetShowHelp(this.programTemperatureThresholdHighCheckBox, ((bool)(resources.GetObject("programTemperatureThresholdHighCheckBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTemperatureThresholdHighCheckBox, resources.GetString("programTemperatureThresholdHighCheckBox.ToolTip"));
            this.programTemperatureThresholdHighCheckBox.CheckedChanged += new System.EventHandler(this.programTemperatureThresholdHighCheckBox_CheckedChanged);
            // 
            // programTemperatureThresholdLowCheckBox
            // 
            this.programTemperatureThresholdLowCheckBox.AccessibleDescription = null;
            this.programTemperatureThresholdLowCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programTemperatureThresholdLowCheckBox, "programTemperatureThresholdLowCheckBox");
            this.programTemperatureThresholdLowCheckBox.BackgroundImage = null;
            this.programTemperatureThresholdLowCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTemperatureThresholdLowCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programTemperatureThresholdLowCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTemperatureThresholdLowCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTemperatureThresholdLowCheckBox, null);
            this.programTemperatureThresholdLowCheckBox.Name = "programTemperatureThresholdLowCheckBox";
            this.helpProvider1.SetShowHelp(this.programTemperatureThresholdLowCheckBox, ((bool)(resources.GetObject("programTemperatureThresholdLowCheckBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTemperatureThresholdLowCheckBox, resources.GetString("programTemperatureThresholdLowCheckBox.ToolTip"));
            this.programTemperatureThresholdLowCheckBox.CheckedChanged += new System.EventHandler(this.programTemperatureThresholdLowCheckBox_CheckedChanged);
            // 
            // programTemperatureThresholdLowNumericUpDown
            // 
            this.programTemperatureThresholdLowNumericUpDown.AccessibleDescription = null;
            this.programTemperatureThresholdLowNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programTemperatureThresholdLowNumericUpDown, "programTemperatureThresholdLowNumericUpDown");
            this.programTemperatureThresholdLowNumericUpDown.DecimalPlaces = 1;
            this.programTemperatureThresholdLowNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTemperatureThresholdLowNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programTemperatureThresholdLowNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTemperatureThresholdLowNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTemperatureThresholdLowNumericUpDown, null);
            this.programTemperatureThresholdLowNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.programTemperatureThresholdLowNumericUpDown.Maximum = new decimal(new int[] {
            85,
            0,
            0,
            0});
            this.programTemperatureThresholdLowNumericUpDown.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.programTemperatureThresholdLowNumericUpDown.Name = "programTemperatureThresholdLowNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programTemperatureThresholdLowNumericUpDown, ((bool)(resources.GetObject("programTemperatureThresholdLowNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTemperatureThresholdLowNumericUpDown, resources.GetString("programTemperatureThresholdLowNumericUpDown.ToolTip"));
            this.programTemperatureThresholdLowNumericUpDown.ValueChanged += new System.EventHandler(this.programTemperatureThresholdLowNumericUpDown_ValueChanged);
            // 
            // programTempThresholdLowUnitLabel
            // 
            this.programTempThresholdLowUnitLabel.AccessibleDescription = null;
            this.programTempThresholdLowUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.programTempThresholdLowUnitLabel, "programTempThresholdLowUnitLabel");
            this.programTempThresholdLowUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTempThresholdLowUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.programTempThresholdLowUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTempThresholdLowUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTempThresholdLowUnitLabel, null);
            this.programTempThresholdLowUnitLabel.Name = "programTempThresholdLowUnitLabel";
            this.helpProvider1.SetShowHelp(this.programTempThresholdLowUnitLabel, ((bool)(resources.GetObject("programTempThresholdLowUnitLabel.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTempThresholdLowUnitLabel, resources.GetString("programTempThresholdLowUnitLabel.ToolTip"));
            // 
            // programTempThresholdHighUnitLabel
            // 
            this.programTempThresholdHighUnitLabel.AccessibleDescription = null;
            this.programTempThresholdHighUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.programTempThresholdHighUnitLabel, "programTempThresholdHighUnitLabel");
            this.programTempThresholdHighUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTempThresholdHighUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.programTempThresholdHighUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTempThresholdHighUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTempThresholdHighUnitLabel, null);
            this.programTempThresholdHighUnitLabel.Name = "programTempThresholdHighUnitLabel";
            this.helpProvider1.SetShowHelp(this.programTempThresholdHighUnitLabel, ((bool)(resources.GetObject("programTempThresholdHighUnitLabel.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTempThresholdHighUnitLabel, resources.GetString("programTempThresholdHighUnitLabel.ToolTip"));
            // 
            // programLogTemperatureCheckBox
            // 
            this.programLogTemperatureCheckBox.AccessibleDescription = null;
            this.programLogTemperatureCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programLogTemperatureCheckBox, "programLogTemperatureCheckBox");
            this.programLogTemperatureCheckBox.BackgroundImage = null;
            this.programLogTemperatureCheckBox.Checked = true;
            this.programLogTemperatureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.programLogTemperatureCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programLogTemperatureCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programLogTemperatureCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programLogTemperatureCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programLogTemperatureCheckBox, null);
            this.programLogTemperatureCheckBox.Name = "programLogTemperatureCheckBox";
            this.helpProvider1.SetShowHelp(this.programLogTemperatureCheckBox, ((bool)(resources.GetObject("programLogTemperatureCheckBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programLogTemperatureCheckBox, resources.GetString("programLogTemperatureCheckBox.ToolTip"));
            this.programLogTemperatureCheckBox.CheckedChanged += new System.EventHandler(this.programLogTemperatureCheckBox_CheckedChanged);
            // 
            // programTemperatureThresholdHighNumericUpDown
            // 
            this.programTemperatureThresholdHighNumericUpDown.AccessibleDescription = null;
            this.programTemperatureThresholdHighNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programTemperatureThresholdHighNumericUpDown, "programTemperatureThresholdHighNumericUpDown");
            this.programTemperatureThresholdHighNumericUpDown.DecimalPlaces = 1;
            this.programTemperatureThresholdHighNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programTemperatureThresholdHighNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programTemperatureThresholdHighNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTemperatureThresholdHighNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTemperatureThresholdHighNumericUpDown, null);
            this.programTemperatureThresholdHighNumericUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.programTemperatureThresholdHighNumericUpDown.Maximum = new decimal(new int[] {
            85,
            0,
            0,
            0});
            this.programTemperatureThresholdHighNumericUpDown.Minimum = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.programTemperatureThresholdHighNumericUpDown.Name = "programTemperatureThresholdHighNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programTemperatureThresholdHighNumericUpDown, ((bool)(resources.GetObject("programTemperatureThresholdHighNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programTemperatureThresholdHighNumericUpDown, resources.GetString("programTemperatureThresholdHighNumericUpDown.ToolTip"));
            this.programTemperatureThresholdHighNumericUpDown.ValueChanged += new System.EventHandler(this.programTemperatureThresholdHighNumericUpDown_ValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.programTimePicker);
            this.groupBox4.Controls.Add(this.programDatePicker);
            this.groupBox4.Controls.Add(this.programStartInRadioButton);
            this.groupBox4.Controls.Add(this.programStartDelayRadioButton);
            this.groupBox4.Controls.Add(this.programStartAfterTempAlarmCheckBox);
            this.groupBox4.Controls.Add(this.programStartDelayNumericUpDown);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox4, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox4, null);
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            this.setupToolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // programTimePicker
            // 
            this.programTimePicker.AccessibleDescription = null;
            this.programTimePicker.AccessibleName = null;
            resources.ApplyResources(this.programTimePicker, "programTimePicker");
            this.programTimePicker.BackgroundImage = null;
            this.programTimePicker.CalendarFont = null;
            this.programTimePicker.CustomFormat = null;
            this.programTimePicker.Font = null;
            this.programTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.helpProvider1.SetHelpKeyword(this.programTimePicker, null);
            this.helpProvider1.SetHelpNavigator(this.programTimePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programTimePicker.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programTimePicker, null);
            this.programTimePicker.MinDate = new System.DateTime(2007, 1, 4, 0, 0, 0, 0);
            this.programTimePicker.Name = "programTimePicker";
            this.helpProvider1.SetShowHelp(this.programTimePicker, ((bool)(resources.GetObject("programTimePicker.ShowHelp"))));
            this.programTimePicker.ShowUpDown = true;
            this.setupToolTip.SetToolTip(this.programTimePicker, resources.GetString("programTimePicker.ToolTip"));
            // 
            // programDatePicker
            // 
            this.programDatePicker.AccessibleDescription = null;
            this.programDatePicker.AccessibleName = null;
            resources.ApplyResources(this.programDatePicker, "programDatePicker");
            this.programDatePicker.BackgroundImage = null;
            this.programDatePicker.CalendarFont = null;
            this.programDatePicker.CustomFormat = null;
            this.programDatePicker.Font = null;
            this.programDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.helpProvider1.SetHelpKeyword(this.programDatePicker, null);
            this.helpProvider1.SetHelpNavigator(this.programDatePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programDatePicker.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programDatePicker, null);
            this.programDatePicker.MinDate = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this.programDatePicker.Name = "programDatePicker";
            this.helpProvider1.SetShowHelp(this.programDatePicker, ((bool)(resources.GetObject("programDatePicker.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programDatePicker, resources.GetString("programDatePicker.ToolTip"));
            this.programDatePicker.Value = new System.DateTime(2007, 1, 4, 0, 0, 0, 0);
            // 
            // programStartInRadioButton
            // 
            this.programStartInRadioButton.AccessibleDescription = null;
            this.programStartInRadioButton.AccessibleName = null;
            resources.ApplyResources(this.programStartInRadioButton, "programStartInRadioButton");
            this.programStartInRadioButton.BackgroundImage = null;
            this.programStartInRadioButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programStartInRadioButton, null);
            this.helpProvider1.SetHelpNavigator(this.programStartInRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programStartInRadioButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programStartInRadioButton, null);
            this.programStartInRadioButton.Name = "programStartInRadioButton";
            this.helpProvider1.SetShowHelp(this.programStartInRadioButton, ((bool)(resources.GetObject("programStartInRadioButton.ShowHelp"))));
            this.programStartInRadioButton.TabStop = true;
            this.setupToolTip.SetToolTip(this.programStartInRadioButton, resources.GetString("programStartInRadioButton.ToolTip"));
            this.programStartInRadioButton.UseVisualStyleBackColor = true;
            this.programStartInRadioButton.CheckedChanged += new System.EventHandler(this.programStartInRadioButton_CheckedChanged);
            // 
            // programStartDelayRadioButton
            // 
            this.programStartDelayRadioButton.AccessibleDescription = null;
            this.programStartDelayRadioButton.AccessibleName = null;
            resources.ApplyResources(this.programStartDelayRadioButton, "programStartDelayRadioButton");
            this.programStartDelayRadioButton.BackgroundImage = null;
            this.programStartDelayRadioButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programStartDelayRadioButton, null);
            this.helpProvider1.SetHelpNavigator(this.programStartDelayRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programStartDelayRadioButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programStartDelayRadioButton, null);
            this.programStartDelayRadioButton.Name = "programStartDelayRadioButton";
            this.helpProvider1.SetShowHelp(this.programStartDelayRadioButton, ((bool)(resources.GetObject("programStartDelayRadioButton.ShowHelp"))));
            this.programStartDelayRadioButton.TabStop = true;
            this.setupToolTip.SetToolTip(this.programStartDelayRadioButton, resources.GetString("programStartDelayRadioButton.ToolTip"));
            this.programStartDelayRadioButton.UseVisualStyleBackColor = true;
            this.programStartDelayRadioButton.CheckedChanged += new System.EventHandler(this.programStartDelayRadioButton_CheckedChanged);
            // 
            // programStartAfterTempAlarmCheckBox
            // 
            this.programStartAfterTempAlarmCheckBox.AccessibleDescription = null;
            this.programStartAfterTempAlarmCheckBox.AccessibleName = null;
            resources.ApplyResources(this.programStartAfterTempAlarmCheckBox, "programStartAfterTempAlarmCheckBox");
            this.programStartAfterTempAlarmCheckBox.BackgroundImage = null;
            this.programStartAfterTempAlarmCheckBox.Checked = true;
            this.programStartAfterTempAlarmCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.programStartAfterTempAlarmCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programStartAfterTempAlarmCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.programStartAfterTempAlarmCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programStartAfterTempAlarmCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programStartAfterTempAlarmCheckBox, null);
            this.programStartAfterTempAlarmCheckBox.Name = "programStartAfterTempAlarmCheckBox";
            this.helpProvider1.SetShowHelp(this.programStartAfterTempAlarmCheckBox, ((bool)(resources.GetObject("programStartAfterTempAlarmCheckBox.ShowHelp"))));
            this.programStartAfterTempAlarmCheckBox.ThreeState = true;
            this.setupToolTip.SetToolTip(this.programStartAfterTempAlarmCheckBox, resources.GetString("programStartAfterTempAlarmCheckBox.ToolTip"));
            this.programStartAfterTempAlarmCheckBox.UseVisualStyleBackColor = true;
            // 
            // programStartDelayNumericUpDown
            // 
            this.programStartDelayNumericUpDown.AccessibleDescription = null;
            this.programStartDelayNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.programStartDelayNumericUpDown, "programStartDelayNumericUpDown");
            this.programStartDelayNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programStartDelayNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.programStartDelayNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programStartDelayNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programStartDelayNumericUpDown, null);
            this.programStartDelayNumericUpDown.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.programStartDelayNumericUpDown.Name = "programStartDelayNumericUpDown";
            this.helpProvider1.SetShowHelp(this.programStartDelayNumericUpDown, ((bool)(resources.GetObject("programStartDelayNumericUpDown.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programStartDelayNumericUpDown, resources.GetString("programStartDelayNumericUpDown.ToolTip"));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label1, null);
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label1, null);
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // programScratchPadTabPage
            // 
            this.programScratchPadTabPage.AccessibleDescription = null;
            this.programScratchPadTabPage.AccessibleName = null;
            resources.ApplyResources(this.programScratchPadTabPage, "programScratchPadTabPage");
            this.programScratchPadTabPage.BackgroundImage = null;
            this.programScratchPadTabPage.Controls.Add(this.programCharsLeftLabel);
            this.programScratchPadTabPage.Controls.Add(this.programScratchPadButton);
            this.programScratchPadTabPage.Controls.Add(this.programScratchPadTextBox);
            this.programScratchPadTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programScratchPadTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.programScratchPadTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programScratchPadTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programScratchPadTabPage, null);
            this.programScratchPadTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.clipboard_1616pl;
            this.programScratchPadTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.programScratchPadTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.programScratchPadTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.programScratchPadTabPage.Name = "programScratchPadTabPage";
            this.programScratchPadTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.programScratchPadTabPage.Selected = false;
            this.programScratchPadTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.programScratchPadTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.programScratchPadTabPage, ((bool)(resources.GetObject("programScratchPadTabPage.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programScratchPadTabPage, resources.GetString("programScratchPadTabPage.ToolTip1"));
            // 
            // programCharsLeftLabel
            // 
            this.programCharsLeftLabel.AccessibleDescription = null;
            this.programCharsLeftLabel.AccessibleName = null;
            resources.ApplyResources(this.programCharsLeftLabel, "programCharsLeftLabel");
            this.programCharsLeftLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programCharsLeftLabel, null);
            this.helpProvider1.SetHelpNavigator(this.programCharsLeftLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programCharsLeftLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programCharsLeftLabel, null);
            this.programCharsLeftLabel.Name = "programCharsLeftLabel";
            this.helpProvider1.SetShowHelp(this.programCharsLeftLabel, ((bool)(resources.GetObject("programCharsLeftLabel.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programCharsLeftLabel, resources.GetString("programCharsLeftLabel.ToolTip"));
            // 
            // programScratchPadButton
            // 
            this.programScratchPadButton.AccessibleDescription = null;
            this.programScratchPadButton.AccessibleName = null;
            resources.ApplyResources(this.programScratchPadButton, "programScratchPadButton");
            this.programScratchPadButton.BackgroundImage = null;
            this.programScratchPadButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programScratchPadButton, null);
            this.helpProvider1.SetHelpNavigator(this.programScratchPadButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programScratchPadButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programScratchPadButton, null);
            this.programScratchPadButton.Name = "programScratchPadButton";
            this.helpProvider1.SetShowHelp(this.programScratchPadButton, ((bool)(resources.GetObject("programScratchPadButton.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programScratchPadButton, resources.GetString("programScratchPadButton.ToolTip"));
            this.programScratchPadButton.UseVisualStyleBackColor = true;
            this.programScratchPadButton.Click += new System.EventHandler(this.programButton_Click);
            // 
            // programScratchPadTextBox
            // 
            this.programScratchPadTextBox.AccessibleDescription = null;
            this.programScratchPadTextBox.AccessibleName = null;
            resources.ApplyResources(this.programScratchPadTextBox, "programScratchPadTextBox");
            this.programScratchPadTextBox.BackgroundImage = null;
            this.programScratchPadTextBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programScratchPadTextBox, null);
            this.helpProvider1.SetHelpNavigator(this.programScratchPadTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programScratchPadTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programScratchPadTextBox, null);
            this.programScratchPadTextBox.Name = "programScratchPadTextBox";
            this.helpProvider1.SetShowHelp(this.programScratchPadTextBox, ((bool)(resources.GetObject("programScratchPadTextBox.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programScratchPadTextBox, resources.GetString("programScratchPadTextBox.ToolTip"));
            this.programScratchPadTextBox.TextChanged += new System.EventHandler(this.programScratchPadTextBox_TextChanged);
            // 
            // programReadSettings
            // 
            this.programReadSettings.AccessibleDescription = null;
            this.programReadSettings.AccessibleName = null;
            resources.ApplyResources(this.programReadSettings, "programReadSettings");
            this.programReadSettings.BackgroundImage = null;
            this.programReadSettings.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programReadSettings, null);
            this.helpProvider1.SetHelpNavigator(this.programReadSettings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programReadSettings.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programReadSettings, null);
            this.programReadSettings.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_out_2424sh;
            this.programReadSettings.InactiveBackColor = System.Drawing.Color.Empty;
            this.programReadSettings.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.programReadSettings.InactiveTextColor = System.Drawing.Color.Empty;
            this.programReadSettings.Name = "programReadSettings";
            this.programReadSettings.SelectBackColor = System.Drawing.Color.Empty;
            this.programReadSettings.Selected = false;
            this.programReadSettings.SelectTextBackColor = System.Drawing.Color.Empty;
            this.programReadSettings.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.programReadSettings, ((bool)(resources.GetObject("programReadSettings.ShowHelp"))));
            this.setupToolTip.SetToolTip(this.programReadSettings, resources.GetString("programReadSettings.ToolTip1"));
            // 
            // setupToolTip
            // 
            this.setupToolTip.AutoPopDelay = 10000;
            this.setupToolTip.InitialDelay = 500;
            this.setupToolTip.ReshowDelay = 100;
            // 
            // saveTemplateFileDialog
            // 
            this.saveTemplateFileDialog.DefaultExt = "emt";
            resources.ApplyResources(this.saveTemplateFileDialog, "saveTemplateFileDialog");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // sampleRateMsgLabelTimer
            // 
            this.sampleRateMsgLabelTimer.Interval = 5000;
            this.sampleRateMsgLabelTimer.Tick += new System.EventHandler(this.sampleRateMsgLabelTimer_Tick);
            // 
            // SetupForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.programTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, null);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.MaximizeBox = false;
            this.Name = "SetupForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.setupToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Enter += new System.EventHandler(this.SetupForm_Enter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SetupForm_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SetupForm_HelpRequested);
            this.programTabControl.ResumeLayout(false);
            this.programParametersTabPage.ResumeLayout(false);
            this.programParametersTabPage.PerformLayout();
            this.humidityGroupBox.ResumeLayout(false);
            this.humidityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programHumidityThresholdHighNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programHumidityThresholdLowNumericUpDown)).EndInit();
            this.samplingOptionsGroupBox.ResumeLayout(false);
            this.samplingOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programSampleRateNumericUpDown)).EndInit();
            this.temperatureGroupBox.ResumeLayout(false);
            this.temperatureGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programTemperatureThresholdLowNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programTemperatureThresholdHighNumericUpDown)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.programStartDelayNumericUpDown)).EndInit();
            this.programScratchPadTabPage.ResumeLayout(false);
            this.programScratchPadTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Crownwood.DotNetMagic.Controls.TabControl programTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage programParametersTabPage;
        private System.Windows.Forms.GroupBox humidityGroupBox;
        private System.Windows.Forms.CheckBox humHighResolutionCheckBox;
        private System.Windows.Forms.CheckBox programHumidityThresholdHighCheckBox;
        private System.Windows.Forms.NumericUpDown programHumidityThresholdHighNumericUpDown;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox programLogRelativeHumidityCheckBox;
        private System.Windows.Forms.CheckBox programHumidityThresholdLowCheckBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown programHumidityThresholdLowNumericUpDown;
        private System.Windows.Forms.Button programButton;
        private System.Windows.Forms.GroupBox samplingOptionsGroupBox;
        private System.Windows.Forms.Label logDurationLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox programMinSecComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown programSampleRateNumericUpDown;
        private System.Windows.Forms.CheckBox programEnableRolloverCheckBox;
        private System.Windows.Forms.GroupBox temperatureGroupBox;
        private System.Windows.Forms.CheckBox programTempHighResolutionCheckBox;
        private System.Windows.Forms.CheckBox programTemperatureThresholdHighCheckBox;
        private System.Windows.Forms.CheckBox programTemperatureThresholdLowCheckBox;
        private System.Windows.Forms.NumericUpDown programTemperatureThresholdLowNumericUpDown;
        private System.Windows.Forms.Label programTempThresholdLowUnitLabel;
        private System.Windows.Forms.Label programTempThresholdHighUnitLabel;
        private System.Windows.Forms.CheckBox programLogTemperatureCheckBox;
        private System.Windows.Forms.NumericUpDown programTemperatureThresholdHighNumericUpDown;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DateTimePicker programTimePicker;
        private System.Windows.Forms.DateTimePicker programDatePicker;
        private System.Windows.Forms.RadioButton programStartInRadioButton;
        private System.Windows.Forms.RadioButton programStartDelayRadioButton;
        private System.Windows.Forms.CheckBox programStartAfterTempAlarmCheckBox;
        private System.Windows.Forms.NumericUpDown programStartDelayNumericUpDown;
        private System.Windows.Forms.Label label1;
        private Crownwood.DotNetMagic.Controls.TabPage programScratchPadTabPage;
        private System.Windows.Forms.Label programCharsLeftLabel;
        private System.Windows.Forms.Button programScratchPadButton;
        private System.Windows.Forms.TextBox programScratchPadTextBox;
        private Crownwood.DotNetMagic.Controls.TabPage programReadSettings;
        private System.Windows.Forms.ToolTip setupToolTip;
        private System.Windows.Forms.SaveFileDialog saveTemplateFileDialog;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Timer sampleRateMsgLabelTimer;
        private System.Windows.Forms.Label sampleRateMessageLabel;
    }
}
