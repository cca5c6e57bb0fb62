using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;




using System.Web;
using ExpressThermo2007Pro.Properties;
using ZedGraph;








namespace ExpressThermo2007Pro
{
	public partial class DownloadForm : Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
			this.dataTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
			this.parametersTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.analyseIntervalGroupBox = new System.Windows.Forms.GroupBox();
			this.applyIntervalAnalisysToAllButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.analyseToDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.analyseFromDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.analyseIntervalCheckBox = new System.Windows.Forms.CheckBox();
			this.missionInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.parameterRolloverEnableCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterStatusMsgLabel = new System.Windows.Forms.Label();
			this.parameterLogStartDateTimeTextBox = new System.Windows.Forms.TextBox();
			this.parameterSampleRateUnitLabel = new System.Windows.Forms.Label();
			this.parameterSampleRateTextBox = new System.Windows.Forms.TextBox();
			this.parameterLogStartLabel = new System.Windows.Forms.Label();
			this.parameterSampleRateLabel = new System.Windows.Forms.Label();
			this.readHumidityGroupBox = new System.Windows.Forms.GroupBox();
			this.parameterRHHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterRHThresholdLowAlarmLabel = new System.Windows.Forms.Label();
			this.parameterRHThresholdHighAlarmLabel = new System.Windows.Forms.Label();
			this.parameterRHThresholdLowTextBox = new System.Windows.Forms.TextBox();
			this.parameterRHThresholdHighTextBox = new System.Windows.Forms.TextBox();
			this.parameterRHThresholdHighCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterRHLogEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterRHThresholdLowCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterRHThresholdLowUnitLabel = new System.Windows.Forms.Label();
			this.parameterRHThresholdHighUnitLabel = new System.Windows.Forms.Label();
			this.readTemperatureGroupBox = new System.Windows.Forms.GroupBox();
			this.parameterTempHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterTempThresholdLowAlarmLabel = new System.Windows.Forms.Label();
			this.parameterTempThresholdHighAlarmLabel = new System.Windows.Forms.Label();
			this.parameterTempLogEnabledCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterTempThresholdHighUnitLabel = new System.Windows.Forms.Label();
			this.parameterTempThresholdLowTextBox = new System.Windows.Forms.TextBox();
			this.parameterTempThresholdLowUnitLabel = new System.Windows.Forms.Label();
			this.parameterTempThresholdHighCheckBox = new System.Windows.Forms.CheckBox();
			this.parameterTempThresholdHighTextBox = new System.Windows.Forms.TextBox();
			this.parameterTempThresholdLowCheckBox = new System.Windows.Forms.CheckBox();
			this.logDataTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.SamplesTakenLabel = new System.Windows.Forms.Label();
			this.logDataGridView = new System.Windows.Forms.DataGridView();
			this.dateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ElapsedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.temperatureCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tTFTopCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MCurveTopCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.temperatureMCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tTFMidCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mCurveMidCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.temperatureBCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tTFBotCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.mCurveBotCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.humidityCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dewPointCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statisticTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.humidityStatisticsGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.statsRHMinTimeTextBox = new System.Windows.Forms.TextBox();
			this.statsRHStdDevTextBox = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.statsRHAveTextBox = new System.Windows.Forms.TextBox();
			this.statsRHMaxTimeTextBox = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.statsRHMinTextBox = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.statsRHMaxTextBox = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.temperatureStatisticsGroupBox = new System.Windows.Forms.GroupBox();
			this.statsTempStdDevUnitLabel = new System.Windows.Forms.Label();
			this.statsTempAveUnitLabel = new System.Windows.Forms.Label();
			this.statsTempMinUnitLabel = new System.Windows.Forms.Label();
			this.statsTempMaxUnitLabel = new System.Windows.Forms.Label();
			this.statsTempMinTimeTextBox = new System.Windows.Forms.TextBox();
			this.statsTempMaxTimeTextBox = new System.Windows.Forms.TextBox();
			this.statsTempStdDevTextBox = new System.Windows.Forms.TextBox();
			this.statsTempStdDevLabel = new System.Windows.Forms.Label();
			this.statsTempAveTextBox = new System.Windows.Forms.TextBox();
			this.statsTempAveLabel = new System.Windows.Forms.Label();
			this.statsTempMinTextBox = new System.Windows.Forms.TextBox();
			this.statsTempMinLabel = new System.Windows.Forms.Label();
			this.statsTempMaxTextBox = new System.Windows.Forms.TextBox();
			this.statsTempMaxLabel = new System.Windows.Forms.Label();
			this.graphTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.logGraphControl = new ZedGraph.ZedGraphControl();
			this.graphOptionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.temperatureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.temperatureLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tempTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tTFTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maturityCurveTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.validationCurveTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tempMiddleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tTFMiddleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maturityCurveMiddleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tempBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tTFBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maturityCurveBottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showByElapsedTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inMinutesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inHoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showByDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.humidityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.humidityHighToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.humidityLowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.relativeHumidtyToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.symbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomExtentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.overlapWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.overlapWithAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.showPasteurizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label26 = new System.Windows.Forms.Label();
			this.histogramTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.histogramGraphControl = new ZedGraph.ZedGraphControl();
			this.label2 = new System.Windows.Forms.Label();
			this.scratchpadTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.charsLeftlabel = new System.Windows.Forms.Label();
			this.dataScratchPadTextBox = new System.Windows.Forms.TextBox();
			this.scratchPadUpdateButton = new System.Windows.Forms.Button();
			this.tTModuleTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.presetConfigCanceButton = new System.Windows.Forms.Button();
			this.presetConfigNewButton = new System.Windows.Forms.Button();
			this.presetConfigDeleteButton = new System.Windows.Forms.Button();
			this.presetConfigComboBox = new System.Windows.Forms.ComboBox();
			this.presetConfigSaveButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pasteurizationPValueUnitLabel = new System.Windows.Forms.Label();
			this.pasteurizationTMinValueUnitLabel = new System.Windows.Forms.Label();
			this.pasteurizationTMinNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.pasteurizationTMinValueLabel = new System.Windows.Forms.Label();
			this.pasteurizationZValueUnitLabel = new System.Windows.Forms.Label();
			this.pasteurizationTrefValueUnitLabel = new System.Windows.Forms.Label();
			this.pasteurizationPValueResultTextBox = new System.Windows.Forms.TextBox();
			this.pasteurizationZValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.pasteurizationTrefValueNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.pasteurizationPValueResultLabel = new System.Windows.Forms.Label();
			this.pasteurizationZValueLabel = new System.Windows.Forms.Label();
			this.pasteurizationTrefValueLabel = new System.Windows.Forms.Label();
			this.sterilizationComputeSValueCheckBox = new System.Windows.Forms.CheckBox();
			this.pasteurizationComputePValueCheckBox = new System.Windows.Forms.CheckBox();
			this.concreteTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.toleranceFitNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.psiUnitRadioButton = new System.Windows.Forms.RadioButton();
			this.mPaUnitRadioButton = new System.Windows.Forms.RadioButton();
			this.maturityCurveGroupBox = new System.Windows.Forms.GroupBox();
			this.clearCurveButton = new System.Windows.Forms.Button();
			this.openMaturityCurveButton = new System.Windows.Forms.Button();
			this.maturityCurveTextBox = new System.Windows.Forms.TextBox();
			this.ArrheniusGroupBox = new System.Windows.Forms.GroupBox();
			this.arrheniusTrefUnitLabel = new System.Windows.Forms.Label();
			this.arrheniusTrefValue = new System.Windows.Forms.NumericUpDown();
			this.arrheniusTrefLabel = new System.Windows.Forms.Label();
			this.arrheniusActivationEnergyUnitLabel = new System.Windows.Forms.Label();
			this.arrheniusActivationEnergyValue = new System.Windows.Forms.NumericUpDown();
			this.arrheniusActivationEnergyLabel = new System.Windows.Forms.Label();
			this.nurseSaulGroupBox = new System.Windows.Forms.GroupBox();
			this.nurseSaulDatumTUnitLabel = new System.Windows.Forms.Label();
			this.nurseSaulDatumTValue = new System.Windows.Forms.NumericUpDown();
			this.nurseSaulDatumTempLabel = new System.Windows.Forms.Label();
			this.calculateNurseSaulCheckBox = new System.Windows.Forms.CheckBox();
			this.calculateArrheniusCheckBox = new System.Windows.Forms.CheckBox();
			this.TTTemplatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.iButtonIDPanel = new System.Windows.Forms.Panel();
			this.iButtonNameLabel = new System.Windows.Forms.Label();
			this.certificatePictureBox = new System.Windows.Forms.PictureBox();
			this.iButtonLogoPictureBox = new System.Windows.Forms.PictureBox();
			this.iButtonNameTextBox = new System.Windows.Forms.TextBox();
			this.iButtonModelLabel = new System.Windows.Forms.Label();
			this.iButtonSerialNumLabel = new System.Windows.Forms.Label();
			this.copySNContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copySerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downloadToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.updateNameBW = new System.ComponentModel.BackgroundWorker();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.dataTabControl.SuspendLayout();
			this.parametersTabPage.SuspendLayout();
			this.analyseIntervalGroupBox.SuspendLayout();
			this.missionInfoGroupBox.SuspendLayout();
			this.readHumidityGroupBox.SuspendLayout();
			this.readTemperatureGroupBox.SuspendLayout();
			this.logDataTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).BeginInit();
			this.statisticTabPage.SuspendLayout();
			this.humidityStatisticsGroupBox.SuspendLayout();
			this.temperatureStatisticsGroupBox.SuspendLayout();
			this.graphTabPage.SuspendLayout();
			this.graphOptionsContextMenuStrip.SuspendLayout();
			this.histogramTabPage.SuspendLayout();
			this.scratchpadTabPage.SuspendLayout();
			this.tTModuleTabPage.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pasteurizationTMinNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pasteurizationZValueNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pasteurizationTrefValueNumericUpDown)).BeginInit();
			this.concreteTabPage.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toleranceFitNumericUpDown)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.maturityCurveGroupBox.SuspendLayout();
			this.ArrheniusGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.arrheniusTrefValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.arrheniusActivationEnergyValue)).BeginInit();
			this.nurseSaulGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nurseSaulDatumTValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TTTemplatesBindingSource)).BeginInit();
			this.iButtonIDPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.certificatePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iButtonLogoPictureBox)).BeginInit();
			this.copySNContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataTabControl
			// 
			this.dataTabControl.AccessibleDescription = null;
			this.dataTabControl.AccessibleName = null;
			resources.ApplyResources(this.dataTabControl, "dataTabControl");
			this.dataTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiBox;
			this.dataTabControl.BackColor = System.Drawing.Color.WhiteSmoke;
			this.dataTabControl.BackgroundImage = null;
			this.dataTabControl.Font = null;
			this.helpProvider1.SetHelpKeyword(this.dataTabControl, null);
			this.helpProvider1.SetHelpNavigator(this.dataTabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataTabControl.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.dataTabControl, null);
			this.dataTabControl.Name = "dataTabControl";
			this.dataTabControl.OfficeDockSides = false;
			this.dataTabControl.PositionTop = true;
			this.dataTabControl.SelectedIndex = 6;
			this.dataTabControl.ShowDropSelect = false;
			this.helpProvider1.SetShowHelp(this.dataTabControl, ((bool)(resources.GetObject("dataTabControl.ShowHelp"))));
			this.dataTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
			this.dataTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.parametersTabPage,
            this.logDataTabPage,
            this.statisticTabPage,
            this.graphTabPage,
            this.histogramTabPage,
            this.scratchpadTabPage,
            this.tTModuleTabPage,
            this.concreteTabPage});
			this.dataTabControl.TextTips = true;
			this.downloadToolTip.SetToolTip(this.dataTabControl, resources.GetString("dataTabControl.ToolTip"));
			this.dataTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.dataTabControl_SelectionChanged);
			// 
			// parametersTabPage
			// 
			this.parametersTabPage.AccessibleDescription = null;
			this.parametersTabPage.AccessibleName = null;
			this.parametersTabPage.AllowDrop = true;
			resources.ApplyResources(this.parametersTabPage, "parametersTabPage");
			this.parametersTabPage.BackgroundImage = null;
			this.parametersTabPage.Controls.Add(this.analyseIntervalGroupBox);
			this.parametersTabPage.Controls.Add(this.missionInfoGroupBox);
			this.parametersTabPage.Controls.Add(this.readHumidityGroupBox);
			this.parametersTabPage.Controls.Add(this.readTemperatureGroupBox);
			this.parametersTabPage.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parametersTabPage, null);
			this.helpProvider1.SetHelpNavigator(this.parametersTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parametersTabPage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parametersTabPage, null);
			this.parametersTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.gear_1616pl;
			this.parametersTabPage.ImageIndex = 0;
			this.parametersTabPage.InactiveBackColor = System.Drawing.Color.Empty;
			this.parametersTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
			this.parametersTabPage.InactiveTextColor = System.Drawing.Color.Empty;
			this.parametersTabPage.Name = "parametersTabPage";
			this.parametersTabPage.SelectBackColor = System.Drawing.Color.Empty;
			this.parametersTabPage.Selected = false;
			this.parametersTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
			this.parametersTabPage.SelectTextColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetShowHelp(this.parametersTabPage, ((bool)(resources.GetObject("parametersTabPage.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parametersTabPage, resources.GetString("parametersTabPage.ToolTip"));
			this.parametersTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.parametersTabPage_HelpRequested);
			// 
			// analyseIntervalGroupBox
			// 
			this.analyseIntervalGroupBox.AccessibleDescription = null;
			this.analyseIntervalGroupBox.AccessibleName = null;
			resources.ApplyResources(this.analyseIntervalGroupBox, "analyseIntervalGroupBox");
			this.analyseIntervalGroupBox.BackgroundImage = null;
			this.analyseIntervalGroupBox.Controls.Add(this.applyIntervalAnalisysToAllButton);
			this.analyseIntervalGroupBox.Controls.Add(this.label4);
			this.analyseIntervalGroupBox.Controls.Add(this.label3);
			this.analyseIntervalGroupBox.Controls.Add(this.analyseToDateTimePicker);
			this.analyseIntervalGroupBox.Controls.Add(this.analyseFromDateTimePicker);
			this.analyseIntervalGroupBox.Controls.Add(this.analyseIntervalCheckBox);
			this.analyseIntervalGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.analyseIntervalGroupBox, null);
			this.helpProvider1.SetHelpNavigator(this.analyseIntervalGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("analyseIntervalGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.analyseIntervalGroupBox, null);
			this.analyseIntervalGroupBox.Name = "analyseIntervalGroupBox";
			this.helpProvider1.SetShowHelp(this.analyseIntervalGroupBox, ((bool)(resources.GetObject("analyseIntervalGroupBox.ShowHelp"))));
			this.analyseIntervalGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.analyseIntervalGroupBox, resources.GetString("analyseIntervalGroupBox.ToolTip"));
			// 
			// applyIntervalAnalisysToAllButton
			// 
			this.applyIntervalAnalisysToAllButton.AccessibleDescription = null;
			this.applyIntervalAnalisysToAllButton.AccessibleName = null;
			resources.ApplyResources(this.applyIntervalAnalisysToAllButton, "applyIntervalAnalisysToAllButton");
			this.applyIntervalAnalisysToAllButton.BackgroundImage = null;
			this.applyIntervalAnalisysToAllButton.Font = null;
			this.helpProvider1.SetHelpKeyword(this.applyIntervalAnalisysToAllButton, null);
			this.helpProvider1.SetHelpNavigator(this.applyIntervalAnalisysToAllButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("applyIntervalAnalisysToAllButton.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.applyIntervalAnalisysToAllButton, null);
			this.applyIntervalAnalisysToAllButton.Name = "applyIntervalAnalisysToAllButton";
			this.helpProvider1.SetShowHelp(this.applyIntervalAnalisysToAllButton, ((bool)(resources.GetObject("applyIntervalAnalisysToAllButton.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.applyIntervalAnalisysToAllButton, resources.GetString("applyIntervalAnalisysToAllButton.ToolTip"));
			this.applyIntervalAnalisysToAllButton.UseVisualStyleBackColor = true;
			this.applyIntervalAnalisysToAllButton.Click += new System.EventHandler(this.applyIntervalAnalisysToAllButton_Click);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label4, null);
			this.helpProvider1.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label4, null);
			this.label4.Name = "label4";
			this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.helpProvider1.SetHelpKeyword(this.label3, null);
			this.helpProvider1.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label3, null);
			this.label3.Name = "label3";
			this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// analyseToDateTimePicker
			// 
			this.analyseToDateTimePicker.AccessibleDescription = null;
			this.analyseToDateTimePicker.AccessibleName = null;
			resources.ApplyResources(this.analyseToDateTimePicker, "analyseToDateTimePicker");
			this.analyseToDateTimePicker.BackgroundImage = null;
			this.analyseToDateTimePicker.CalendarFont = null;
			this.analyseToDateTimePicker.Font = null;
			this.analyseToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.helpProvider1.SetHelpKeyword(this.analyseToDateTimePicker, null);
			this.helpProvider1.SetHelpNavigator(this.analyseToDateTimePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("analyseToDateTimePicker.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.analyseToDateTimePicker, null);
			this.analyseToDateTimePicker.Name = "analyseToDateTimePicker";
			this.helpProvider1.SetShowHelp(this.analyseToDateTimePicker, ((bool)(resources.GetObject("analyseToDateTimePicker.ShowHelp"))));
			this.analyseToDateTimePicker.ShowUpDown = true;
			this.downloadToolTip.SetToolTip(this.analyseToDateTimePicker, resources.GetString("analyseToDateTimePicker.ToolTip"));
			this.analyseToDateTimePicker.ValueChanged += new System.EventHandler(this.analyseToDateTimePicker_ValueChanged);
			// 
			// analyseFromDateTimePicker
			// 
			this.analyseFromDateTimePicker.AccessibleDescription = null;
			this.analyseFromDateTimePicker.AccessibleName = null;
			resources.ApplyResources(this.analyseFromDateTimePicker, "analyseFromDateTimePicker");
			this.analyseFromDateTimePicker.BackgroundImage = null;
			this.analyseFromDateTimePicker.CalendarFont = null;
			this.analyseFromDateTimePicker.Font = null;
			this.analyseFromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.helpProvider1.SetHelpKeyword(this.analyseFromDateTimePicker, null);
			this.helpProvider1.SetHelpNavigator(this.analyseFromDateTimePicker, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("analyseFromDateTimePicker.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.analyseFromDateTimePicker, null);
			this.analyseFromDateTimePicker.Name = "analyseFromDateTimePicker";
			this.helpProvider1.SetShowHelp(this.analyseFromDateTimePicker, ((bool)(resources.GetObject("analyseFromDateTimePicker.ShowHelp"))));
			this.analyseFromDateTimePicker.ShowUpDown = true;
			this.downloadToolTip.SetToolTip(this.analyseFromDateTimePicker, resources.GetString("analyseFromDateTimePicker.ToolTip"));
			this.analyseFromDateTimePicker.ValueChanged += new System.EventHandler(this.analyseFromDateTimePicker_ValueChanged);
			// 
			// analyseIntervalCheckBox
			// 
			this.analyseIntervalCheckBox.AccessibleDescription = null;
			this.analyseIntervalCheckBox.AccessibleName = null;
			resources.ApplyResources(this.analyseIntervalCheckBox, "analyseIntervalCheckBox");
			this.analyseIntervalCheckBox.BackgroundImage = null;
			this.analyseIntervalCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.analyseIntervalCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.analyseIntervalCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("analyseIntervalCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.analyseIntervalCheckBox, null);
			this.analyseIntervalCheckBox.Name = "analyseIntervalCheckBox";
			this.helpProvider1.SetShowHelp(this.analyseIntervalCheckBox, ((bool)(resources.GetObject("analyseIntervalCheckBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.analyseIntervalCheckBox, resources.GetString("analyseIntervalCheckBox.ToolTip"));
			this.analyseIntervalCheckBox.UseVisualStyleBackColor = true;
			this.analyseIntervalCheckBox.CheckedChanged += new System.EventHandler(this.analyseIntervalCheckBox_CheckedChanged);
			// 
			// missionInfoGroupBox
			// 
			this.missionInfoGroupBox.AccessibleDescription = null;
			this.missionInfoGroupBox.AccessibleName = null;
			resources.ApplyResources(this.missionInfoGroupBox, "missionInfoGroupBox");
			this.missionInfoGroupBox.BackgroundImage = null;
			this.missionInfoGroupBox.Controls.Add(this.parameterRolloverEnableCheckBox);
			this.missionInfoGroupBox.Controls.Add(this.parameterStatusMsgLabel);
			this.missionInfoGroupBox.Controls.Add(this.parameterLogStartDateTimeTextBox);
			this.missionInfoGroupBox.Controls.Add(this.parameterSampleRateUnitLabel);
			this.missionInfoGroupBox.Controls.Add(this.parameterSampleRateTextBox);
			this.missionInfoGroupBox.Controls.Add(this.parameterLogStartLabel);
			this.missionInfoGroupBox.Controls.Add(this.parameterSampleRateLabel);
			this.missionInfoGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.missionInfoGroupBox, null);
			this.helpProvider1.SetHelpNavigator(this.missionInfoGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("missionInfoGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.missionInfoGroupBox, null);
			this.missionInfoGroupBox.Name = "missionInfoGroupBox";
			this.helpProvider1.SetShowHelp(this.missionInfoGroupBox, ((bool)(resources.GetObject("missionInfoGroupBox.ShowHelp"))));
			this.missionInfoGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.missionInfoGroupBox, resources.GetString("missionInfoGroupBox.ToolTip"));
			// 
			// parameterRolloverEnableCheckBox
			// 
			this.parameterRolloverEnableCheckBox.AccessibleDescription = null;
			this.parameterRolloverEnableCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRolloverEnableCheckBox, "parameterRolloverEnableCheckBox");
			this.parameterRolloverEnableCheckBox.AutoCheck = false;
			this.parameterRolloverEnableCheckBox.BackgroundImage = null;
			this.parameterRolloverEnableCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRolloverEnableCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRolloverEnableCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRolloverEnableCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRolloverEnableCheckBox, null);
			this.parameterRolloverEnableCheckBox.Name = "parameterRolloverEnableCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterRolloverEnableCheckBox, ((bool)(resources.GetObject("parameterRolloverEnableCheckBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRolloverEnableCheckBox, resources.GetString("parameterRolloverEnableCheckBox.ToolTip"));
			this.parameterRolloverEnableCheckBox.UseVisualStyleBackColor = true;
			// 
			// parameterStatusMsgLabel
			// 
			this.parameterStatusMsgLabel.AccessibleDescription = null;
			this.parameterStatusMsgLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterStatusMsgLabel, "parameterStatusMsgLabel");
			this.parameterStatusMsgLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterStatusMsgLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterStatusMsgLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterStatusMsgLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterStatusMsgLabel, null);
			this.parameterStatusMsgLabel.Name = "parameterStatusMsgLabel";
			this.helpProvider1.SetShowHelp(this.parameterStatusMsgLabel, ((bool)(resources.GetObject("parameterStatusMsgLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterStatusMsgLabel, resources.GetString("parameterStatusMsgLabel.ToolTip"));
			// 
			// parameterLogStartDateTimeTextBox
			// 
			this.parameterLogStartDateTimeTextBox.AccessibleDescription = null;
			this.parameterLogStartDateTimeTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterLogStartDateTimeTextBox, "parameterLogStartDateTimeTextBox");
			this.parameterLogStartDateTimeTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterLogStartDateTimeTextBox.BackgroundImage = null;
			this.parameterLogStartDateTimeTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterLogStartDateTimeTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterLogStartDateTimeTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterLogStartDateTimeTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterLogStartDateTimeTextBox, null);
			this.parameterLogStartDateTimeTextBox.Name = "parameterLogStartDateTimeTextBox";
			this.parameterLogStartDateTimeTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterLogStartDateTimeTextBox, ((bool)(resources.GetObject("parameterLogStartDateTimeTextBox.ShowHelp"))));
			this.parameterLogStartDateTimeTextBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.parameterLogStartDateTimeTextBox, resources.GetString("parameterLogStartDateTimeTextBox.ToolTip"));
			// 
			// parameterSampleRateUnitLabel
			// 
			this.parameterSampleRateUnitLabel.AccessibleDescription = null;
			this.parameterSampleRateUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterSampleRateUnitLabel, "parameterSampleRateUnitLabel");
			this.parameterSampleRateUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterSampleRateUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterSampleRateUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterSampleRateUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterSampleRateUnitLabel, null);
			this.parameterSampleRateUnitLabel.Name = "parameterSampleRateUnitLabel";
			this.helpProvider1.SetShowHelp(this.parameterSampleRateUnitLabel, ((bool)(resources.GetObject("parameterSampleRateUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterSampleRateUnitLabel, resources.GetString("parameterSampleRateUnitLabel.ToolTip"));
			// 
			// parameterSampleRateTextBox
			// 
			this.parameterSampleRateTextBox.AccessibleDescription = null;
			this.parameterSampleRateTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterSampleRateTextBox, "parameterSampleRateTextBox");
			this.parameterSampleRateTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterSampleRateTextBox.BackgroundImage = null;
			this.parameterSampleRateTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterSampleRateTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterSampleRateTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterSampleRateTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterSampleRateTextBox, null);
			this.parameterSampleRateTextBox.Name = "parameterSampleRateTextBox";
			this.parameterSampleRateTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterSampleRateTextBox, ((bool)(resources.GetObject("parameterSampleRateTextBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterSampleRateTextBox, resources.GetString("parameterSampleRateTextBox.ToolTip"));
			// 
			// parameterLogStartLabel
			// 
			this.parameterLogStartLabel.AccessibleDescription = null;
			this.parameterLogStartLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterLogStartLabel, "parameterLogStartLabel");
			this.parameterLogStartLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterLogStartLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterLogStartLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterLogStartLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterLogStartLabel, null);
			this.parameterLogStartLabel.Name = "parameterLogStartLabel";
			this.helpProvider1.SetShowHelp(this.parameterLogStartLabel, ((bool)(resources.GetObject("parameterLogStartLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterLogStartLabel, resources.GetString("parameterLogStartLabel.ToolTip"));
			// 
			// parameterSampleRateLabel
			// 
			this.parameterSampleRateLabel.AccessibleDescription = null;
			this.parameterSampleRateLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterSampleRateLabel, "parameterSampleRateLabel");
			this.parameterSampleRateLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterSampleRateLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterSampleRateLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterSampleRateLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterSampleRateLabel, null);
			this.parameterSampleRateLabel.Name = "parameterSampleRateLabel";
			this.helpProvider1.SetShowHelp(this.parameterSampleRateLabel, ((bool)(resources.GetObject("parameterSampleRateLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterSampleRateLabel, resources.GetString("parameterSampleRateLabel.ToolTip"));
			// 
			// readHumidityGroupBox
			// 
			this.readHumidityGroupBox.AccessibleDescription = null;
			this.readHumidityGroupBox.AccessibleName = null;
			resources.ApplyResources(this.readHumidityGroupBox, "readHumidityGroupBox");
			this.readHumidityGroupBox.BackgroundImage = null;
			this.readHumidityGroupBox.Controls.Add(this.parameterRHHighResolutionCheckBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdLowAlarmLabel);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdHighAlarmLabel);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdLowTextBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdHighTextBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdHighCheckBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHLogEnabledCheckBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdLowCheckBox);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdLowUnitLabel);
			this.readHumidityGroupBox.Controls.Add(this.parameterRHThresholdHighUnitLabel);
			this.readHumidityGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.readHumidityGroupBox, null);
			this.helpProvider1.SetHelpNavigator(this.readHumidityGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("readHumidityGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.readHumidityGroupBox, null);
			this.readHumidityGroupBox.Name = "readHumidityGroupBox";
			this.helpProvider1.SetShowHelp(this.readHumidityGroupBox, ((bool)(resources.GetObject("readHumidityGroupBox.ShowHelp"))));
			this.readHumidityGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.readHumidityGroupBox, resources.GetString("readHumidityGroupBox.ToolTip"));
			// 
			// parameterRHHighResolutionCheckBox
			// 
			this.parameterRHHighResolutionCheckBox.AccessibleDescription = null;
			this.parameterRHHighResolutionCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHHighResolutionCheckBox, "parameterRHHighResolutionCheckBox");
			this.parameterRHHighResolutionCheckBox.AutoCheck = false;
			this.parameterRHHighResolutionCheckBox.BackgroundImage = null;
			this.parameterRHHighResolutionCheckBox.Checked = true;
			this.parameterRHHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterRHHighResolutionCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHHighResolutionCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHHighResolutionCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHHighResolutionCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHHighResolutionCheckBox, null);
			this.parameterRHHighResolutionCheckBox.Name = "parameterRHHighResolutionCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterRHHighResolutionCheckBox, ((bool)(resources.GetObject("parameterRHHighResolutionCheckBox.ShowHelp"))));
			this.parameterRHHighResolutionCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterRHHighResolutionCheckBox, resources.GetString("parameterRHHighResolutionCheckBox.ToolTip"));
			// 
			// parameterRHThresholdLowAlarmLabel
			// 
			this.parameterRHThresholdLowAlarmLabel.AccessibleDescription = null;
			this.parameterRHThresholdLowAlarmLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdLowAlarmLabel, "parameterRHThresholdLowAlarmLabel");
			this.parameterRHThresholdLowAlarmLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdLowAlarmLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdLowAlarmLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdLowAlarmLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdLowAlarmLabel, null);
			this.parameterRHThresholdLowAlarmLabel.Name = "parameterRHThresholdLowAlarmLabel";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdLowAlarmLabel, ((bool)(resources.GetObject("parameterRHThresholdLowAlarmLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdLowAlarmLabel, resources.GetString("parameterRHThresholdLowAlarmLabel.ToolTip"));
			// 
			// parameterRHThresholdHighAlarmLabel
			// 
			this.parameterRHThresholdHighAlarmLabel.AccessibleDescription = null;
			this.parameterRHThresholdHighAlarmLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdHighAlarmLabel, "parameterRHThresholdHighAlarmLabel");
			this.parameterRHThresholdHighAlarmLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdHighAlarmLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdHighAlarmLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdHighAlarmLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdHighAlarmLabel, null);
			this.parameterRHThresholdHighAlarmLabel.Name = "parameterRHThresholdHighAlarmLabel";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdHighAlarmLabel, ((bool)(resources.GetObject("parameterRHThresholdHighAlarmLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdHighAlarmLabel, resources.GetString("parameterRHThresholdHighAlarmLabel.ToolTip"));
			// 
			// parameterRHThresholdLowTextBox
			// 
			this.parameterRHThresholdLowTextBox.AccessibleDescription = null;
			this.parameterRHThresholdLowTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdLowTextBox, "parameterRHThresholdLowTextBox");
			this.parameterRHThresholdLowTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterRHThresholdLowTextBox.BackgroundImage = null;
			this.parameterRHThresholdLowTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdLowTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdLowTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdLowTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdLowTextBox, null);
			this.parameterRHThresholdLowTextBox.Name = "parameterRHThresholdLowTextBox";
			this.parameterRHThresholdLowTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdLowTextBox, ((bool)(resources.GetObject("parameterRHThresholdLowTextBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdLowTextBox, resources.GetString("parameterRHThresholdLowTextBox.ToolTip"));
			// 
			// parameterRHThresholdHighTextBox
			// 
			this.parameterRHThresholdHighTextBox.AccessibleDescription = null;
			this.parameterRHThresholdHighTextBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdHighTextBox, "parameterRHThresholdHighTextBox");
			this.parameterRHThresholdHighTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.parameterRHThresholdHighTextBox.BackgroundImage = null;
			this.parameterRHThresholdHighTextBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdHighTextBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdHighTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdHighTextBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdHighTextBox, null);
			this.parameterRHThresholdHighTextBox.Name = "parameterRHThresholdHighTextBox";
			this.parameterRHThresholdHighTextBox.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdHighTextBox, ((bool)(resources.GetObject("parameterRHThresholdHighTextBox.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdHighTextBox, resources.GetString("parameterRHThresholdHighTextBox.ToolTip"));
			// 
			// parameterRHThresholdHighCheckBox
			// 
			this.parameterRHThresholdHighCheckBox.AccessibleDescription = null;
			this.parameterRHThresholdHighCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdHighCheckBox, "parameterRHThresholdHighCheckBox");
			this.parameterRHThresholdHighCheckBox.AutoCheck = false;
			this.parameterRHThresholdHighCheckBox.BackgroundImage = null;
			this.parameterRHThresholdHighCheckBox.Checked = true;
			this.parameterRHThresholdHighCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterRHThresholdHighCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdHighCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdHighCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdHighCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdHighCheckBox, null);
			this.parameterRHThresholdHighCheckBox.Name = "parameterRHThresholdHighCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdHighCheckBox, ((bool)(resources.GetObject("parameterRHThresholdHighCheckBox.ShowHelp"))));
			this.parameterRHThresholdHighCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdHighCheckBox, resources.GetString("parameterRHThresholdHighCheckBox.ToolTip"));
			// 
			// parameterRHLogEnabledCheckBox
			// 
			this.parameterRHLogEnabledCheckBox.AccessibleDescription = null;
			this.parameterRHLogEnabledCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHLogEnabledCheckBox, "parameterRHLogEnabledCheckBox");
			this.parameterRHLogEnabledCheckBox.AutoCheck = false;
			this.parameterRHLogEnabledCheckBox.BackgroundImage = null;
			this.parameterRHLogEnabledCheckBox.Checked = true;
			this.parameterRHLogEnabledCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterRHLogEnabledCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHLogEnabledCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHLogEnabledCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHLogEnabledCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHLogEnabledCheckBox, null);
			this.parameterRHLogEnabledCheckBox.Name = "parameterRHLogEnabledCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterRHLogEnabledCheckBox, ((bool)(resources.GetObject("parameterRHLogEnabledCheckBox.ShowHelp"))));
			this.parameterRHLogEnabledCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterRHLogEnabledCheckBox, resources.GetString("parameterRHLogEnabledCheckBox.ToolTip"));
			// 
			// parameterRHThresholdLowCheckBox
			// 
			this.parameterRHThresholdLowCheckBox.AccessibleDescription = null;
			this.parameterRHThresholdLowCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdLowCheckBox, "parameterRHThresholdLowCheckBox");
			this.parameterRHThresholdLowCheckBox.AutoCheck = false;
			this.parameterRHThresholdLowCheckBox.BackgroundImage = null;
			this.parameterRHThresholdLowCheckBox.Checked = true;
			this.parameterRHThresholdLowCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterRHThresholdLowCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdLowCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdLowCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdLowCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdLowCheckBox, null);
			this.parameterRHThresholdLowCheckBox.Name = "parameterRHThresholdLowCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdLowCheckBox, ((bool)(resources.GetObject("parameterRHThresholdLowCheckBox.ShowHelp"))));
			this.parameterRHThresholdLowCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdLowCheckBox, resources.GetString("parameterRHThresholdLowCheckBox.ToolTip"));
			// 
			// parameterRHThresholdLowUnitLabel
			// 
			this.parameterRHThresholdLowUnitLabel.AccessibleDescription = null;
			this.parameterRHThresholdLowUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdLowUnitLabel, "parameterRHThresholdLowUnitLabel");
			this.parameterRHThresholdLowUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdLowUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdLowUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdLowUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdLowUnitLabel, null);
			this.parameterRHThresholdLowUnitLabel.Name = "parameterRHThresholdLowUnitLabel";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdLowUnitLabel, ((bool)(resources.GetObject("parameterRHThresholdLowUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdLowUnitLabel, resources.GetString("parameterRHThresholdLowUnitLabel.ToolTip"));
			// 
			// parameterRHThresholdHighUnitLabel
			// 
			this.parameterRHThresholdHighUnitLabel.AccessibleDescription = null;
			this.parameterRHThresholdHighUnitLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterRHThresholdHighUnitLabel, "parameterRHThresholdHighUnitLabel");
			this.parameterRHThresholdHighUnitLabel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterRHThresholdHighUnitLabel, null);
			this.helpProvider1.SetHelpNavigator(this.parameterRHThresholdHighUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterRHThresholdHighUnitLabel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterRHThresholdHighUnitLabel, null);
			this.parameterRHThresholdHighUnitLabel.Name = "parameterRHThresholdHighUnitLabel";
			this.helpProvider1.SetShowHelp(this.parameterRHThresholdHighUnitLabel, ((bool)(resources.GetObject("parameterRHThresholdHighUnitLabel.ShowHelp"))));
			this.downloadToolTip.SetToolTip(this.parameterRHThresholdHighUnitLabel, resources.GetString("parameterRHThresholdHighUnitLabel.ToolTip"));
			// 
			// readTemperatureGroupBox
			// 
			this.readTemperatureGroupBox.AccessibleDescription = null;
			this.readTemperatureGroupBox.AccessibleName = null;
			resources.ApplyResources(this.readTemperatureGroupBox, "readTemperatureGroupBox");
			this.readTemperatureGroupBox.BackgroundImage = null;
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempHighResolutionCheckBox);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdLowAlarmLabel);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdHighAlarmLabel);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempLogEnabledCheckBox);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdHighUnitLabel);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdLowTextBox);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdLowUnitLabel);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdHighCheckBox);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdHighTextBox);
			this.readTemperatureGroupBox.Controls.Add(this.parameterTempThresholdLowCheckBox);
			this.readTemperatureGroupBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.readTemperatureGroupBox, null);
            this.helpProvider1.SetHelpNavigator(this.readTemperatureGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("readTemperatureGroupBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.readTemperatureGroupBox, null);
			this.readTemperatureGroupBox.Name = "readTemperatureGroupBox";
			this.helpProvider1.SetShowHelp(this.readTemperatureGroupBox, ((bool)(resources.GetObject("readTemperatureGroupBox.ShowHelp"))));
			this.readTemperatureGroupBox.TabStop = false;
			this.downloadToolTip.SetToolTip(this.readTemperatureGroupBox, resources.GetString("readTemperatureGroupBox.ToolTip"));
			// 
			// parameterTempHighResolutionCheckBox
			// 
			this.parameterTempHighResolutionCheckBox.AccessibleDescription = null;
			this.parameterTempHighResolutionCheckBox.AccessibleName = null;
			resources.ApplyResources(this.parameterTempHighResolutionCheckBox, "parameterTempHighResolutionCheckBox");
			this.parameterTempHighResolutionCheckBox.AutoCheck = false;
			this.parameterTempHighResolutionCheckBox.BackgroundImage = null;
			this.parameterTempHighResolutionCheckBox.Checked = true;
			this.parameterTempHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.parameterTempHighResolutionCheckBox.Font = null;
			this.helpProvider1.SetHelpKeyword(this.parameterTempHighResolutionCheckBox, null);
			this.helpProvider1.SetHelpNavigator(this.parameterTempHighResolutionCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("parameterTempHighResolutionCheckBox.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.parameterTempHighResolutionCheckBox, null);
			this.parameterTempHighResolutionCheckBox.Name = "parameterTempHighResolutionCheckBox";
			this.helpProvider1.SetShowHelp(this.parameterTempHighResolutionCheckBox, ((bool)(resources.GetObject("parameterTempHighResolutionCheckBox.ShowHelp"))));
			this.parameterTempHighResolutionCheckBox.ThreeState = true;
			this.downloadToolTip.SetToolTip(this.parameterTempHighResolutionCheckBox, resources.GetString("parameterTempHighResolutionCheckBox.ToolTip"));
			// 
			// parameterTempThresholdLowAlarmLabel
			// 
			this.parameterTempThresholdLowAlarmLabel.AccessibleDescription = null;
			this.parameterTempThresholdLowAlarmLabel.AccessibleName = null;
			resources.ApplyResources(this.parameterTempThresholdLowAlarmLabel, "parameterTempThresholdLowAlarmLabel");
			this.parameterTempThresholdLowAlarmLabel.Font = null;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
		}
		#endregion
	}
}
