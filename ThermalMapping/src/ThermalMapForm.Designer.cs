using System.Windows.Forms;
namespace ThermalMapping {
    /// <summary>
    /// The main form for the ThermalMapping application.
    /// </summary>
    public partial class ThermalMapForm {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability",
            "CA1506:AvoidExcessiveClassCoupling" )]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager( typeof( ThermalMapForm ) );
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle
                = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutByLayerOption = new System.Windows.Forms.RadioButton();
            this.layoutByDepthOption = new System.Windows.Forms.RadioButton();
            this.layoutByVerticalOption = new System.Windows.Forms.RadioButton();
            this.contourSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.openSetupFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveSetupFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new Crownwood.DotNetMagic.Controls.TabControl();
            this.mapTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.chartToolbarControl1 = new Xceed.Chart.ChartToolbarControl();
            this.chartSettingsTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.resolutionNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.animationSpeedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.gradientSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.gradientMinHumidityEnable = new System.Windows.Forms.CheckBox();
            this.gradientMaxHumidityEnable = new System.Windows.Forms.CheckBox();
            this.gradientMinHumidityUnitLabel = new System.Windows.Forms.Label();
            this.gradientMaxHumidityUnitLabel = new System.Windows.Forms.Label();
            this.gradientMinHumidity = new System.Windows.Forms.NumericUpDown();
            this.gradientMaxHumidity = new System.Windows.Forms.NumericUpDown();
            this.gradientMinTemperatureEnable = new System.Windows.Forms.CheckBox();
            this.gradientMaxTemperatureEnable = new System.Windows.Forms.CheckBox();
            this.gradientColorDivisions = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.gradientMinTemperatureUnitLabel = new System.Windows.Forms.Label();
            this.gradientMinTemperature = new System.Windows.Forms.NumericUpDown();
            this.gradientMaxTemperatureUnitLabel = new System.Windows.Forms.Label();
            this.gradientMaxTemperature = new System.Windows.Forms.NumericUpDown();
            this.gradientColorAutoCheckBox = new System.Windows.Forms.CheckBox();
            this.infoTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.processNotesTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.processByTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.setupNotesTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.setupByNameTextBox = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.printSensorLayoutCheckBox = new System.Windows.Forms.CheckBox();
            this.distanceUnitsTextBox = new System.Windows.Forms.TextBox();
            this.verticalPlaneDistanceTextBox = new System.Windows.Forms.TextBox();
            this.verticalPlaneCountTextBox = new System.Windows.Forms.TextBox();
            this.depthPlaneDistanceTextBox = new System.Windows.Forms.TextBox();
            this.depthPlaneCountTextBox = new System.Windows.Forms.TextBox();
            this.layerDistanceTextBox = new System.Windows.Forms.TextBox();
            this.layerCountTextBox = new System.Windows.Forms.TextBox();
            this.loggerGroupBox = new System.Windows.Forms.GroupBox();
            this.parameterLastSampleDateTextBox = new System.Windows.Forms.TextBox();
            this.parameterLastSampleDateLabel = new System.Windows.Forms.Label();
            this.parameterFirstSampleDateTextBox = new System.Windows.Forms.TextBox();
            this.parameterSampeRateTextBox = new System.Windows.Forms.TextBox();
            this.parameterModelTextBox = new System.Windows.Forms.TextBox();
            this.parameterTempHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.parameterFirstSampleDateLabel = new System.Windows.Forms.Label();
            this.parameterHumHighResolutionCheckBox = new System.Windows.Forms.CheckBox();
            this.parameterLogTemperatureCheckBox = new System.Windows.Forms.CheckBox();
            this.parameterLogRelativeHumidityCheckBox = new System.Windows.Forms.CheckBox();
            this.programSampleRateLabel = new System.Windows.Forms.Label();
            this.reportTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.layoutDataGridView = new System.Windows.Forms.DataGridView();
            this.imageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.checkToPrintColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.displayCountourColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printButton = new System.Windows.Forms.Button();
            this.previewButton = new System.Windows.Forms.Button();
            this.graphTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.graphPrintButton = new System.Windows.Forms.Button();
            this.graphPreviewButton = new System.Windows.Forms.Button();
            this.logGraphControl = new ZedGraph.ZedGraphControl();
            this.graphContextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.criteriaAnalysistabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.criteriaAnalysisPrintButton = new System.Windows.Forms.Button();
            this.criteriaAnalysisCheckBox = new System.Windows.Forms.CheckBox();
            this.criteriaAnalysisPreviewButton = new System.Windows.Forms.Button();
            this.scratchpadTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.notesPrintButton = new System.Windows.Forms.Button();
            this.notesPreviewButton = new System.Windows.Forms.Button();
            this.scratchpadTextBox = new System.Windows.Forms.TextBox();
            this.chartContextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.sensorMarkersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeWallsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showInactivePlanesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendToReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportAnimationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalPlaneActive = new System.Windows.Forms.NumericUpDown();
            this.depthPlaneActive = new System.Windows.Forms.NumericUpDown();
            this.layerActive = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.currentTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.setupNameTextBox = new System.Windows.Forms.TextBox();
            this.currentTimeDateTimeClone = new System.Windows.Forms.NumericUpDown();
            this.animationTimer = new System.Windows.Forms.Timer( this.components );
            this.tableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.animateBeginingButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.animateEndButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.animateForwardButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.animateStopButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.animateBackButton = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.saveButton = new System.Windows.Forms.Button();
            this.openFileButton = new System.Windows.Forms.Button();
            this.saveAVIFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.AVIExportBW = new System.ComponentModel.BackgroundWorker();
            this.logOptionSelectionGroupBox = new System.Windows.Forms.GroupBox();
            this.layoutShowHumRadioButton = new System.Windows.Forms.RadioButton();
            this.layoutShowTempRadioButton = new System.Windows.Forms.RadioButton();
            this.contourSelectionGroupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.mapTabPage.SuspendLayout();
            this.chartSettingsTabPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ( this.resolutionNumericUpDown ).BeginInit();
            this.groupBox3.SuspendLayout();
            ( this.animationSpeedNumericUpDown ).BeginInit();
            this.gradientSettingsGroupBox.SuspendLayout();
            ( this.gradientMinHumidity ).BeginInit();
            ( this.gradientMaxHumidity ).BeginInit();
            ( this.gradientColorDivisions ).BeginInit();
            ( this.gradientMinTemperature ).BeginInit();
            ( this.gradientMaxTemperature ).BeginInit();
            this.infoTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.loggerGroupBox.SuspendLayout();
            this.reportTabPage.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.layoutDataGridView ) ).BeginInit();
            this.graphTabPage.SuspendLayout();
            this.criteriaAnalysistabPage.SuspendLayout();
            this.scratchpadTabPage.SuspendLayout();
            this.chartContextMenuStrip.SuspendLayout();
            ( this.verticalPlaneActive ).BeginInit();
            ( this.depthPlaneActive ).BeginInit();
            ( this.layerActive ).BeginInit();
            ( this.currentTimeDateTimeClone ).BeginInit();
            this.tableContextMenuStrip.SuspendLayout();
            this.logOptionSelectionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutByLayerOption
            // 
            this.layoutByLayerOption.AccessibleDescription = null;
            this.layoutByLayerOption.AccessibleName = null;
            resources.ApplyResources( this.layoutByLayerOption, "layoutByLayerOption" );
            this.layoutByLayerOption.BackgroundImage = null;
            this.layoutByLayerOption.Checked = true;
            this.layoutByLayerOption.Font = null;
            this.layoutByLayerOption.Name = "layoutByLayerOption";
            this.layoutByLayerOption.TabStop = true;
            this.layoutByLayerOption.UseVisualStyleBackColor = true;
            this.layoutByLayerOption.CheckedChanged += new System.EventHandler( this.layerShowOption_CheckedChanged );
            // 
            // layoutByDepthOption
            // 
            this.layoutByDepthOption.AccessibleDescription = null;
            this.layoutByDepthOption.AccessibleName = null;
            resources.ApplyResources( this.layoutByDepthOption, "layoutByDepthOption" );
            this.layoutByDepthOption.BackgroundImage = null;
            this.layoutByDepthOption.Font = null;
            this.layoutByDepthOption.Name = "layoutByDepthOption";
            this.layoutByDepthOption.UseVisualStyleBackColor = true;
            this.layoutByDepthOption.CheckedChanged += new System.EventHandler( this.depthShowOption_CheckedChanged );
            // 
            // layoutByVerticalOption
            // 
            this.layoutByVerticalOption.AccessibleDescription = null;
            this.layoutByVerticalOption.AccessibleName = null;
            resources.ApplyResources( this.layoutByVerticalOption, "layoutByVerticalOption" );
            this.layoutByVerticalOption.BackgroundImage = null;
            this.layoutByVerticalOption.Font = null;
            this.layoutByVerticalOption.Name = "layoutByVerticalOption";
            this.layoutByVerticalOption.UseVisualStyleBackColor = true;
            this.layoutByVerticalOption.CheckedChanged += new System.EventHandler( this.verticalShowOption_CheckedChanged );
            // 
            // contourSelectionGroupBox
            // 
            this.contourSelectionGroupBox.AccessibleDescription = null;
            this.contourSelectionGroupBox.AccessibleName = null;
            resources.ApplyResources( this.contourSelectionGroupBox, "contourSelectionGroupBox" );
            this.contourSelectionGroupBox.BackgroundImage = null;
            this.contourSelectionGroupBox.Controls.Add( this.layoutByDepthOption );
            this.contourSelectionGroupBox.Controls.Add( this.layoutByLayerOption );
            this.contourSelectionGroupBox.Controls.Add( this.layoutByVerticalOption );
            this.contourSelectionGroupBox.Font = null;
            this.contourSelectionGroupBox.Name = "contourSelectionGroupBox";
            this.contourSelectionGroupBox.TabStop = false;
            // 
            // openSetupFileDialog
            // 
            resources.ApplyResources( this.openSetupFileDialog, "openSetupFileDialog" );
            // 
            // saveSetupFileDialog
            // 
            resources.ApplyResources( this.saveSetupFileDialog, "saveSetupFileDialog" );
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources( this.label12, "label12" );
            this.label12.Font = null;
            this.label12.Name = "label12";
            // 
            // tabControl1
            // 
            this.tabControl1.AccessibleDescription = null;
            this.tabControl1.AccessibleName = null;
            resources.ApplyResources( this.tabControl1, "tabControl1" );
            this.tabControl1.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tabControl1.BackgroundImage = null;
            this.tabControl1.Font = null;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.OfficeDockSides = false;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowArrows = false;
            this.tabControl1.ShowClose = false;
            this.tabControl1.ShowDropSelect = false;
            this.tabControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.tabControl1.TabPages.AddRange( new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.mapTabPage,
            this.chartSettingsTabPage,
            this.infoTabPage,
            this.reportTabPage,
            this.graphTabPage,
            this.criteriaAnalysistabPage,
            this.scratchpadTabPage} );
            this.tabControl1.TextTips = true;
            this.tabControl1.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler( this.tabControl1_SelectionChanged );
            // 
            // mapTabPage
            // 
            this.mapTabPage.AccessibleDescription = null;
            this.mapTabPage.AccessibleName = null;
            resources.ApplyResources( this.mapTabPage, "mapTabPage" );
            this.mapTabPage.BackgroundImage = null;
            this.mapTabPage.Controls.Add( this.chartToolbarControl1 );
            this.mapTabPage.Font = null;
            this.mapTabPage.Image = global::ThermalMapping.Properties.Resources.table_tmap_1616;
            this.mapTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.mapTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.mapTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.mapTabPage.Name = "mapTabPage";
            this.mapTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.mapTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.mapTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // chartToolbarControl1
            // 
            this.chartToolbarControl1.AccessibleDescription = null;
            this.chartToolbarControl1.AccessibleName = null;
            resources.ApplyResources( this.chartToolbarControl1, "chartToolbarControl1" );
            this.chartToolbarControl1.BackColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 239 ) ) ) ), ( (int)( ( (byte)( 236 ) ) ) ), ( (int)( ( (byte)( 222 ) ) ) ) );
            this.chartToolbarControl1.BackgroundImage = null;
            this.chartToolbarControl1.ChartControl = null;
            this.chartToolbarControl1.ChartSizeStep = 5F;
            this.chartToolbarControl1.ElevationStep = 10F;
            this.chartToolbarControl1.Font = null;
            this.chartToolbarControl1.Name = "chartToolbarControl1";
            this.chartToolbarControl1.OffsetStep = 5F;
            this.chartToolbarControl1.RotationStep = 10F;
            this.chartToolbarControl1.ZoomStep = 5F;
            // 
            // chartSettingsTabPage
            // 
            this.chartSettingsTabPage.AccessibleDescription = null;
            this.chartSettingsTabPage.AccessibleName = null;
            resources.ApplyResources( this.chartSettingsTabPage, "chartSettingsTabPage" );
            this.chartSettingsTabPage.BackgroundImage = null;
            this.chartSettingsTabPage.Controls.Add( this.groupBox4 );
            this.chartSettingsTabPage.Controls.Add( this.groupBox3 );
            this.chartSettingsTabPage.Controls.Add( this.gradientSettingsGroupBox );
            this.chartSettingsTabPage.Controls.Add( this.gradientColorAutoCheckBox );
            this.chartSettingsTabPage.Font = null;
            this.chartSettingsTabPage.Image = global::ThermalMapping.Properties.Resources.dot_chart_1616pl;
            this.chartSettingsTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.chartSettingsTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.chartSettingsTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.chartSettingsTabPage.Name = "chartSettingsTabPage";
            this.chartSettingsTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.chartSettingsTabPage.Selected = false;
            this.chartSettingsTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.chartSettingsTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources( this.groupBox4, "groupBox4" );
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add( this.label22 );
            this.groupBox4.Controls.Add( this.resolutionNumericUpDown );
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label22
            // 
            this.label22.AccessibleDescription = null;
            this.label22.AccessibleName = null;
            resources.ApplyResources( this.label22, "label22" );
            this.label22.Font = null;
            this.label22.Name = "label22";
            // 
            // resolutionNumericUpDown
            // 
            this.resolutionNumericUpDown.AccessibleDescription = null;
            this.resolutionNumericUpDown.AccessibleName = null;
            resources.ApplyResources( this.resolutionNumericUpDown, "resolutionNumericUpDown" );
            this.resolutionNumericUpDown.Font = null;
            this.resolutionNumericUpDown.Increment = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            this.resolutionNumericUpDown.Maximum = new decimal( new int[] {
            4,
            0,
            0,
            0} );
            this.resolutionNumericUpDown.Name = "resolutionNumericUpDown";
            this.resolutionNumericUpDown.Value = new decimal( new int[] {
            4,
            0,
            0,
            0} );
            this.resolutionNumericUpDown.ValueChanged += new System.EventHandler( this.resolutionNumericUpDown_ValueChanged );
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources( this.groupBox3, "groupBox3" );
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add( this.label20 );
            this.groupBox3.Controls.Add( this.label18 );
            this.groupBox3.Controls.Add( this.animationSpeedNumericUpDown );
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label20
            // 
            this.label20.AccessibleDescription = null;
            this.label20.AccessibleName = null;
            resources.ApplyResources( this.label20, "label20" );
            this.label20.Font = null;
            this.label20.Name = "label20";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources( this.label18, "label18" );
            this.label18.Font = null;
            this.label18.Name = "label18";
            // 
            // animationSpeedNumericUpDown
            // 
            this.animationSpeedNumericUpDown.AccessibleDescription = null;
            this.animationSpeedNumericUpDown.AccessibleName = null;
            resources.ApplyResources( this.animationSpeedNumericUpDown, "animationSpeedNumericUpDown" );
            this.animationSpeedNumericUpDown.Font = null;
            this.animationSpeedNumericUpDown.Increment = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            this.animationSpeedNumericUpDown.Maximum = new decimal( new int[] {
            2000,
            0,
            0,
            0} );
            this.animationSpeedNumericUpDown.Minimum = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.animationSpeedNumericUpDown.Name = "animationSpeedNumericUpDown";
            this.animationSpeedNumericUpDown.Value = new decimal( new int[] {
            100,
            0,
            0,
            0} );
            this.animationSpeedNumericUpDown.ValueChanged += new System.EventHandler( this.animationSpeedNumericUpDown_ValueChanged );
            // 
            // gradientSettingsGroupBox
            // 
            this.gradientSettingsGroupBox.AccessibleDescription = null;
            this.gradientSettingsGroupBox.AccessibleName = null;
            resources.ApplyResources( this.gradientSettingsGroupBox, "gradientSettingsGroupBox" );
            this.gradientSettingsGroupBox.BackgroundImage = null;
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinHumidityEnable );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxHumidityEnable );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinHumidityUnitLabel );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxHumidityUnitLabel );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinHumidity );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxHumidity );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinTemperatureEnable );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxTemperatureEnable );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientColorDivisions );
            this.gradientSettingsGroupBox.Controls.Add( this.label19 );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinTemperatureUnitLabel );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMinTemperature );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxTemperatureUnitLabel );
            this.gradientSettingsGroupBox.Controls.Add( this.gradientMaxTemperature );
            this.gradientSettingsGroupBox.Font = null;
            this.gradientSettingsGroupBox.Name = "gradientSettingsGroupBox";
            this.gradientSettingsGroupBox.TabStop = false;
            // 
            // gradientMinHumidityEnable
            // 
            this.gradientMinHumidityEnable.AccessibleDescription = null;
            this.gradientMinHumidityEnable.AccessibleName = null;
            resources.ApplyResources( this.gradientMinHumidityEnable, "gradientMinHumidityEnable" );
            this.gradientMinHumidityEnable.BackgroundImage = null;
            this.gradientMinHumidityEnable.Checked = true;
            this.gradientMinHumidityEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gradientMinHumidityEnable.Font = null;
            this.gradientMinHumidityEnable.Name = "gradientMinHumidityEnable";
            this.gradientMinHumidityEnable.UseVisualStyleBackColor = true;
            // 
            // gradientMaxHumidityEnable
            // 
            this.gradientMaxHumidityEnable.AccessibleDescription = null;
            this.gradientMaxHumidityEnable.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxHumidityEnable, "gradientMaxHumidityEnable" );
            this.gradientMaxHumidityEnable.BackgroundImage = null;
            this.gradientMaxHumidityEnable.Checked = true;
            this.gradientMaxHumidityEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gradientMaxHumidityEnable.Font = null;
            this.gradientMaxHumidityEnable.Name = "gradientMaxHumidityEnable";
            this.gradientMaxHumidityEnable.UseVisualStyleBackColor = true;
            // 
            // gradientMinHumidityUnitLabel
            // 
            this.gradientMinHumidityUnitLabel.AccessibleDescription = null;
            this.gradientMinHumidityUnitLabel.AccessibleName = null;
            resources.ApplyResources( this.gradientMinHumidityUnitLabel, "gradientMinHumidityUnitLabel" );
            this.gradientMinHumidityUnitLabel.Font = null;
            this.gradientMinHumidityUnitLabel.Name = "gradientMinHumidityUnitLabel";
            // 
            // gradientMaxHumidityUnitLabel
            // 
            this.gradientMaxHumidityUnitLabel.AccessibleDescription = null;
            this.gradientMaxHumidityUnitLabel.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxHumidityUnitLabel, "gradientMaxHumidityUnitLabel" );
            this.gradientMaxHumidityUnitLabel.Font = null;
            this.gradientMaxHumidityUnitLabel.Name = "gradientMaxHumidityUnitLabel";
            // 
            // gradientMinHumidity
            // 
            this.gradientMinHumidity.AccessibleDescription = null;
            this.gradientMinHumidity.AccessibleName = null;
            resources.ApplyResources( this.gradientMinHumidity, "gradientMinHumidity" );
            this.gradientMinHumidity.DecimalPlaces = 4;
            this.gradientMinHumidity.Font = null;
            this.gradientMinHumidity.Maximum = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
            this.gradientMinHumidity.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.gradientMinHumidity.Name = "gradientMinHumidity";
            this.gradientMinHumidity.Value = new decimal( new int[] {
            1000625,
            0,
            0,
            262144} );
            // 
            // gradientMaxHumidity
            // 
            this.gradientMaxHumidity.AccessibleDescription = null;
            this.gradientMaxHumidity.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxHumidity, "gradientMaxHumidity" );
            this.gradientMaxHumidity.DecimalPlaces = 4;
            this.gradientMaxHumidity.Font = null;
            this.gradientMaxHumidity.Maximum = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
            this.gradientMaxHumidity.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.gradientMaxHumidity.Name = "gradientMaxHumidity";
            this.gradientMaxHumidity.Value = new decimal( new int[] {
            1000625,
            0,
            0,
            262144} );
            // 
            // gradientMinTemperatureEnable
            // 
            this.gradientMinTemperatureEnable.AccessibleDescription = null;
            this.gradientMinTemperatureEnable.AccessibleName = null;
            resources.ApplyResources( this.gradientMinTemperatureEnable, "gradientMinTemperatureEnable" );
            this.gradientMinTemperatureEnable.BackgroundImage = null;
            this.gradientMinTemperatureEnable.Checked = true;
            this.gradientMinTemperatureEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gradientMinTemperatureEnable.Font = null;
            this.gradientMinTemperatureEnable.Name = "gradientMinTemperatureEnable";
            this.gradientMinTemperatureEnable.UseVisualStyleBackColor = true;
            this.gradientMinTemperatureEnable.CheckedChanged += new System.EventHandler( this.gradientMinTemperatureEnable_CheckedChanged );
            // 
            // gradientMaxTemperatureEnable
            // 
            this.gradientMaxTemperatureEnable.AccessibleDescription = null;
            this.gradientMaxTemperatureEnable.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxTemperatureEnable, "gradientMaxTemperatureEnable" );
            this.gradientMaxTemperatureEnable.BackgroundImage = null;
            this.gradientMaxTemperatureEnable.Checked = true;
            this.gradientMaxTemperatureEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gradientMaxTemperatureEnable.Font = null;
            this.gradientMaxTemperatureEnable.Name = "gradientMaxTemperatureEnable";
            this.gradientMaxTemperatureEnable.UseVisualStyleBackColor = true;
            this.gradientMaxTemperatureEnable.CheckedChanged += new System.EventHandler( this.gradientMaxTemperatureEnable_CheckedChanged );
            // 
            // gradientColorDivisions
            // 
            this.gradientColorDivisions.AccessibleDescription = null;
            this.gradientColorDivisions.AccessibleName = null;
            resources.ApplyResources( this.gradientColorDivisions, "gradientColorDivisions" );
            this.gradientColorDivisions.Font = null;
            this.gradientColorDivisions.Increment = new decimal( new int[] {
            2,
            0,
            0,
            0} );
            this.gradientColorDivisions.Maximum = new decimal( new int[] {
            8,
            0,
            0,
            0} );
            this.gradientColorDivisions.Minimum = new decimal( new int[] {
            2,
            0,
            0,
            0} );
            this.gradientColorDivisions.Name = "gradientColorDivisions";
            this.gradientColorDivisions.Value = new decimal( new int[] {
            2,
            0,
            0,
            0} );
            this.gradientColorDivisions.ValueChanged += new System.EventHandler( this.gradientColorDivisions_ValueChanged );
            // 
            // label19
            // 
            this.label19.AccessibleDescription = null;
            this.label19.AccessibleName = null;
            resources.ApplyResources( this.label19, "label19" );
            this.label19.Font = null;
            this.label19.Name = "label19";
            // 
            // gradientMinTemperatureUnitLabel
            // 
            this.gradientMinTemperatureUnitLabel.AccessibleDescription = null;
            this.gradientMinTemperatureUnitLabel.AccessibleName = null;
            resources.ApplyResources( this.gradientMinTemperatureUnitLabel, "gradientMinTemperatureUnitLabel" );
            this.gradientMinTemperatureUnitLabel.Font = null;
            this.gradientMinTemperatureUnitLabel.Name = "gradientMinTemperatureUnitLabel";
            // 
            // gradientMinTemperature
            // 
            this.gradientMinTemperature.AccessibleDescription = null;
            this.gradientMinTemperature.AccessibleName = null;
            resources.ApplyResources( this.gradientMinTemperature, "gradientMinTemperature" );
            this.gradientMinTemperature.DecimalPlaces = 4;
            this.gradientMinTemperature.Font = null;
            this.gradientMinTemperature.Maximum = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
            this.gradientMinTemperature.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.gradientMinTemperature.Name = "gradientMinTemperature";
            this.gradientMinTemperature.Value = new decimal( new int[] {
            1000625,
            0,
            0,
            262144} );
            this.gradientMinTemperature.ValueChanged += new System.EventHandler( this.gradientMinTemperature_ValueChanged );
            // 
            // gradientMaxTemperatureUnitLabel
            // 
            this.gradientMaxTemperatureUnitLabel.AccessibleDescription = null;
            this.gradientMaxTemperatureUnitLabel.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxTemperatureUnitLabel, "gradientMaxTemperatureUnitLabel" );
            this.gradientMaxTemperatureUnitLabel.Font = null;
            this.gradientMaxTemperatureUnitLabel.Name = "gradientMaxTemperatureUnitLabel";
            // 
            // gradientMaxTemperature
            // 
            this.gradientMaxTemperature.AccessibleDescription = null;
            this.gradientMaxTemperature.AccessibleName = null;
            resources.ApplyResources( this.gradientMaxTemperature, "gradientMaxTemperature" );
            this.gradientMaxTemperature.DecimalPlaces = 4;
            this.gradientMaxTemperature.Font = null;
            this.gradientMaxTemperature.Maximum = new decimal( new int[] {
            1000,
            0,
            0,
            0} );
            this.gradientMaxTemperature.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.gradientMaxTemperature.Name = "gradientMaxTemperature";
            this.gradientMaxTemperature.Value = new decimal( new int[] {
            1000625,
            0,
            0,
            262144} );
            this.gradientMaxTemperature.ValueChanged += new System.EventHandler( this.gradientMaxTemperature_ValueChanged );
            // 
            // gradientColorAutoCheckBox
            // 
            this.gradientColorAutoCheckBox.AccessibleDescription = null;
            this.gradientColorAutoCheckBox.AccessibleName = null;
            resources.ApplyResources( this.gradientColorAutoCheckBox, "gradientColorAutoCheckBox" );
            this.gradientColorAutoCheckBox.BackgroundImage = null;
            this.gradientColorAutoCheckBox.Font = null;
            this.gradientColorAutoCheckBox.Name = "gradientColorAutoCheckBox";
            this.gradientColorAutoCheckBox.UseVisualStyleBackColor = true;
            this.gradientColorAutoCheckBox.CheckedChanged += new System.EventHandler( this.colorGradientCheckBox_CheckedChanged );
            // 
            // infoTabPage
            // 
            this.infoTabPage.AccessibleDescription = null;
            this.infoTabPage.AccessibleName = null;
            resources.ApplyResources( this.infoTabPage, "infoTabPage" );
            this.infoTabPage.BackgroundImage = null;
            this.infoTabPage.Controls.Add( this.groupBox2 );
            this.infoTabPage.Controls.Add( this.groupBox1 );
            this.infoTabPage.Controls.Add( this.loggerGroupBox );
            this.infoTabPage.Font = null;
            this.infoTabPage.Image = global::ThermalMapping.Properties.Resources.text_rich_colored_1616pl;
            this.infoTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.infoTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.infoTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.infoTabPage.Name = "infoTabPage";
            this.infoTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.infoTabPage.Selected = false;
            this.infoTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.infoTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources( this.groupBox2, "groupBox2" );
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add( this.processNotesTextBox );
            this.groupBox2.Controls.Add( this.label10 );
            this.groupBox2.Controls.Add( this.processByTextBox );
            this.groupBox2.Controls.Add( this.label11 );
            this.groupBox2.Controls.Add( this.setupNotesTextBox );
            this.groupBox2.Controls.Add( this.label8 );
            this.groupBox2.Controls.Add( this.setupByNameTextBox );
            this.groupBox2.Controls.Add( this.label9 );
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // processNotesTextBox
            // 
            this.processNotesTextBox.AcceptsReturn = true;
            this.processNotesTextBox.AcceptsTab = true;
            this.processNotesTextBox.AccessibleDescription = null;
            this.processNotesTextBox.AccessibleName = null;
            resources.ApplyResources( this.processNotesTextBox, "processNotesTextBox" );
            this.processNotesTextBox.BackgroundImage = null;
            this.processNotesTextBox.Font = null;
            this.processNotesTextBox.Name = "processNotesTextBox";
            this.processNotesTextBox.TextChanged += new System.EventHandler( this.processNotesTextBox_TextChanged );
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources( this.label10, "label10" );
            this.label10.Font = null;
            this.label10.Name = "label10";
            // 
            // processByTextBox
            // 
            this.processByTextBox.AccessibleDescription = null;
            this.processByTextBox.AccessibleName = null;
            resources.ApplyResources( this.processByTextBox, "processByTextBox" );
            this.processByTextBox.BackgroundImage = null;
            this.processByTextBox.Font = null;
            this.processByTextBox.Name = "processByTextBox";
            this.processByTextBox.TextChanged += new System.EventHandler( this.processByTextBox_TextChanged );
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources( this.label11, "label11" );
            this.label11.Font = null;
            this.label11.Name = "label11";
            // 
            // setupNotesTextBox
            // 
            this.setupNotesTextBox.AcceptsReturn = true;
            this.setupNotesTextBox.AcceptsTab = true;
            this.setupNotesTextBox.AccessibleDescription = null;
            this.setupNotesTextBox.AccessibleName = null;
            resources.ApplyResources( this.setupNotesTextBox, "setupNotesTextBox" );
            this.setupNotesTextBox.BackgroundImage = null;
            this.setupNotesTextBox.Font = null;
            this.setupNotesTextBox.Name = "setupNotesTextBox";
            this.setupNotesTextBox.ReadOnly = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources( this.label8, "label8" );
            this.label8.Font = null;
            this.label8.Name = "label8";
            // 
            // setupByNameTextBox
            // 
            this.setupByNameTextBox.AccessibleDescription = null;
            this.setupByNameTextBox.AccessibleName = null;
            resources.ApplyResources( this.setupByNameTextBox, "setupByNameTextBox" );
            this.setupByNameTextBox.BackgroundImage = null;
            this.setupByNameTextBox.Font = null;
            this.setupByNameTextBox.Name = "setupByNameTextBox";
            this.setupByNameTextBox.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources( this.label9, "label9" );
            this.label9.Font = null;
            this.label9.Name = "label9";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add( this.label6 );
            this.groupBox1.Controls.Add( this.label5 );
            this.groupBox1.Controls.Add( this.label15 );
            this.groupBox1.Controls.Add( this.label14 );
            this.groupBox1.Controls.Add( this.label16 );
            this.groupBox1.Controls.Add( this.label17 );
            this.groupBox1.Controls.Add( this.label21 );
            this.groupBox1.Controls.Add( this.printSensorLayoutCheckBox );
            this.groupBox1.Controls.Add( this.distanceUnitsTextBox );
            this.groupBox1.Controls.Add( this.verticalPlaneDistanceTextBox );
            this.groupBox1.Controls.Add( this.verticalPlaneCountTextBox );
            this.groupBox1.Controls.Add( this.depthPlaneDistanceTextBox );
            this.groupBox1.Controls.Add( this.depthPlaneCountTextBox );
            this.groupBox1.Controls.Add( this.layerDistanceTextBox );
            this.groupBox1.Controls.Add( this.layerCountTextBox );
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources( this.label6, "label6" );
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources( this.label5, "label5" );
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources( this.label15, "label15" );
            this.label15.Font = null;
            this.label15.Name = "label15";
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources( this.label14, "label14" );
            this.label14.Font = null;
            this.label14.Name = "label14";
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources( this.label16, "label16" );
            this.label16.Font = null;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources( this.label17, "label17" );
            this.label17.Font = null;
            this.label17.Name = "label17";
            // 
            // label21
            // 
            this.label21.AccessibleDescription = null;
            this.label21.AccessibleName = null;
            resources.ApplyResources( this.label21, "label21" );
            this.label21.Font = null;
            this.label21.Name = "label21";
            // 
            // printSensorLayoutCheckBox
            // 
            this.printSensorLayoutCheckBox.AccessibleDescription = null;
            this.printSensorLayoutCheckBox.AccessibleName = null;
            resources.ApplyResources( this.printSensorLayoutCheckBox, "printSensorLayoutCheckBox" );
            this.printSensorLayoutCheckBox.BackgroundImage = null;
            this.printSensorLayoutCheckBox.Checked = true;
            this.printSensorLayoutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printSensorLayoutCheckBox.Font = null;
            this.printSensorLayoutCheckBox.Name = "printSensorLayoutCheckBox";
            this.printSensorLayoutCheckBox.UseVisualStyleBackColor = true;
            // 
            // distanceUnitsTextBox
            // 
            this.distanceUnitsTextBox.AccessibleDescription = null;
            this.distanceUnitsTextBox.AccessibleName = null;
            resources.ApplyResources( this.distanceUnitsTextBox, "distanceUnitsTextBox" );
            this.distanceUnitsTextBox.BackgroundImage = null;
            this.distanceUnitsTextBox.Font = null;
            this.distanceUnitsTextBox.Name = "distanceUnitsTextBox";
            this.distanceUnitsTextBox.ReadOnly = true;
            // 
            // verticalPlaneDistanceTextBox
            // 
            this.verticalPlaneDistanceTextBox.AccessibleDescription = null;
            this.verticalPlaneDistanceTextBox.AccessibleName = null;
            resources.ApplyResources( this.verticalPlaneDistanceTextBox, "verticalPlaneDistanceTextBox" );
            this.verticalPlaneDistanceTextBox.BackgroundImage = null;
            this.verticalPlaneDistanceTextBox.Font = null;
            this.verticalPlaneDistanceTextBox.Name = "verticalPlaneDistanceTextBox";
            this.verticalPlaneDistanceTextBox.ReadOnly = true;
            // 
            // verticalPlaneCountTextBox
            // 
            this.verticalPlaneCountTextBox.AccessibleDescription = null;
            this.verticalPlaneCountTextBox.AccessibleName = null;
            resources.ApplyResources( this.verticalPlaneCountTextBox, "verticalPlaneCountTextBox" );
            this.verticalPlaneCountTextBox.BackgroundImage = null;
            this.verticalPlaneCountTextBox.Font = null;
            this.verticalPlaneCountTextBox.Name = "verticalPlaneCountTextBox";
            this.verticalPlaneCountTextBox.ReadOnly = true;
            // 
            // depthPlaneDistanceTextBox
            // 
            this.depthPlaneDistanceTextBox.AccessibleDescription = null;
            this.depthPlaneDistanceTextBox.AccessibleName = null;
            resources.ApplyResources( this.depthPlaneDistanceTextBox, "depthPlaneDistanceTextBox" );
            this.depthPlaneDistanceTextBox.BackgroundImage = null;
            this.depthPlaneDistanceTextBox.Font = null;
            this.depthPlaneDistanceTextBox.Name = "depthPlaneDistanceTextBox";
            this.depthPlaneDistanceTextBox.ReadOnly = true;
            // 
            // depthPlaneCountTextBox
            // 
            this.depthPlaneCountTextBox.AccessibleDescription = null;
            this.depthPlaneCountTextBox.AccessibleName = null;
            resources.ApplyResources( this.depthPlaneCountTextBox, "depthPlaneCountTextBox" );
            this.depthPlaneCountTextBox.BackgroundImage = null;
            this.depthPlaneCountTextBox.Font = null;
            this.depthPlaneCountTextBox.Name = "depthPlaneCountTextBox";
            this.depthPlaneCountTextBox.ReadOnly = true;
            // 
            // layerDistanceTextBox
            // 
            this.layerDistanceTextBox.AccessibleDescription = null;
            this.layerDistanceTextBox.AccessibleName = null;
            resources.ApplyResources( this.layerDistanceTextBox, "layerDistanceTextBox" );
            this.layerDistanceTextBox.BackgroundImage = null;
            this.layerDistanceTextBox.Font = null;
            this.layerDistanceTextBox.Name = "layerDistanceTextBox";
            this.layerDistanceTextBox.ReadOnly = true;
            // 
            // layerCountTextBox
            // 
            this.layerCountTextBox.AccessibleDescription = null;
            this.layerCountTextBox.AccessibleName = null;
            resources.ApplyResources( this.layerCountTextBox, "layerCountTextBox" );
            this.layerCountTextBox.BackgroundImage = null;
            this.layerCountTextBox.Font = null;
            this.layerCountTextBox.Name = "layerCountTextBox";
            this.layerCountTextBox.ReadOnly = true;
            // 
            // loggerGroupBox
            // 
            this.loggerGroupBox.AccessibleDescription = null;
            this.loggerGroupBox.AccessibleName = null;
            resources.ApplyResources( this.loggerGroupBox, "loggerGroupBox" );
            this.loggerGroupBox.BackgroundImage = null;
            this.loggerGroupBox.Controls.Add( this.parameterLastSampleDateTextBox );
            this.loggerGroupBox.Controls.Add( this.parameterLastSampleDateLabel );
            this.loggerGroupBox.Controls.Add( this.parameterFirstSampleDateTextBox );
            this.loggerGroupBox.Controls.Add( this.parameterSampeRateTextBox );
            this.loggerGroupBox.Controls.Add( this.parameterModelTextBox );
            this.loggerGroupBox.Controls.Add( this.parameterTempHighResolutionCheckBox );
            this.loggerGroupBox.Controls.Add( this.label13 );
            this.loggerGroupBox.Controls.Add( this.parameterFirstSampleDateLabel );
            this.loggerGroupBox.Controls.Add( this.parameterHumHighResolutionCheckBox );
            this.loggerGroupBox.Controls.Add( this.parameterLogTemperatureCheckBox );
            this.loggerGroupBox.Controls.Add( this.parameterLogRelativeHumidityCheckBox );
            this.loggerGroupBox.Controls.Add( this.programSampleRateLabel );
            this.loggerGroupBox.Font = null;
            this.loggerGroupBox.Name = "loggerGroupBox";
            this.loggerGroupBox.TabStop = false;
            // 
            // parameterLastSampleDateTextBox
            // 
            this.parameterLastSampleDateTextBox.AccessibleDescription = null;
            this.parameterLastSampleDateTextBox.AccessibleName = null;
            resources.ApplyResources( this.parameterLastSampleDateTextBox, "parameterLastSampleDateTextBox" );
            this.parameterLastSampleDateTextBox.BackgroundImage = null;
            this.parameterLastSampleDateTextBox.Font = null;
            this.parameterLastSampleDateTextBox.Name = "parameterLastSampleDateTextBox";
            this.parameterLastSampleDateTextBox.ReadOnly = true;
            // 
            // parameterLastSampleDateLabel
            // 
            this.parameterLastSampleDateLabel.AccessibleDescription = null;
            this.parameterLastSampleDateLabel.AccessibleName = null;
            resources.ApplyResources( this.parameterLastSampleDateLabel, "parameterLastSampleDateLabel" );
            this.parameterLastSampleDateLabel.Font = null;
            this.parameterLastSampleDateLabel.Name = "parameterLastSampleDateLabel";
            // 
            // parameterFirstSampleDateTextBox
            // 
            this.parameterFirstSampleDateTextBox.AccessibleDescription = null;
            this.parameterFirstSampleDateTextBox.AccessibleName = null;
            resources.ApplyResources( this.parameterFirstSampleDateTextBox, "parameterFirstSampleDateTextBox" );
            this.parameterFirstSampleDateTextBox.BackgroundImage = null;
            this.parameterFirstSampleDateTextBox.Font = null;
            this.parameterFirstSampleDateTextBox.Name = "parameterFirstSampleDateTextBox";
            this.parameterFirstSampleDateTextBox.ReadOnly = true;
            // 
            // parameterSampeRateTextBox
            // 
            this.parameterSampeRateTextBox.AccessibleDescription = null;
            this.parameterSampeRateTextBox.AccessibleName = null;
            resources.ApplyResources( this.parameterSampeRateTextBox, "parameterSampeRateTextBox" );
            this.parameterSampeRateTextBox.BackgroundImage = null;
            this.parameterSampeRateTextBox.Font = null;
            this.parameterSampeRateTextBox.Name = "parameterSampeRateTextBox";
            this.parameterSampeRateTextBox.ReadOnly = true;
            // 
            // parameterModelTextBox
            // 
            this.parameterModelTextBox.AccessibleDescription = null;
            this.parameterModelTextBox.AccessibleName = null;
            resources.ApplyResources( this.parameterModelTextBox, "parameterModelTextBox" );
            this.parameterModelTextBox.BackgroundImage = null;
            this.parameterModelTextBox.Font = null;
            this.parameterModelTextBox.Name = "parameterModelTextBox";
            this.parameterModelTextBox.ReadOnly = true;
            // 
            // parameterTempHighResolutionCheckBox
            // 
            this.parameterTempHighResolutionCheckBox.AccessibleDescription = null;
            this.parameterTempHighResolutionCheckBox.AccessibleName = null;
            resources.ApplyResources( this.parameterTempHighResolutionCheckBox, "parameterTempHighResolutionCheckBox" );
            this.parameterTempHighResolutionCheckBox.BackgroundImage = null;
            this.parameterTempHighResolutionCheckBox.Checked = true;
            this.parameterTempHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.parameterTempHighResolutionCheckBox.Font = null;
            this.parameterTempHighResolutionCheckBox.Name = "parameterTempHighResolutionCheckBox";
            this.parameterTempHighResolutionCheckBox.ThreeState = true;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources( this.label13, "label13" );
            this.label13.Font = null;
            this.label13.Name = "label13";
            // 
            // parameterFirstSampleDateLabel
            // 
            this.parameterFirstSampleDateLabel.AccessibleDescription = null;
            this.parameterFirstSampleDateLabel.AccessibleName = null;
            resources.ApplyResources( this.parameterFirstSampleDateLabel, "parameterFirstSampleDateLabel" );
            this.parameterFirstSampleDateLabel.Font = null;
            this.parameterFirstSampleDateLabel.Name = "parameterFirstSampleDateLabel";
            // 
            // parameterHumHighResolutionCheckBox
            // 
            this.parameterHumHighResolutionCheckBox.AccessibleDescription = null;
            this.parameterHumHighResolutionCheckBox.AccessibleName = null;
            resources.ApplyResources( this.parameterHumHighResolutionCheckBox, "parameterHumHighResolutionCheckBox" );
            this.parameterHumHighResolutionCheckBox.BackgroundImage = null;
            this.parameterHumHighResolutionCheckBox.Checked = true;
            this.parameterHumHighResolutionCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.parameterHumHighResolutionCheckBox.Font = null;
            this.parameterHumHighResolutionCheckBox.Name = "parameterHumHighResolutionCheckBox";
            this.parameterHumHighResolutionCheckBox.ThreeState = true;
            // 
            // parameterLogTemperatureCheckBox
            // 
            this.parameterLogTemperatureCheckBox.AccessibleDescription = null;
            this.parameterLogTemperatureCheckBox.AccessibleName = null;
            resources.ApplyResources( this.parameterLogTemperatureCheckBox, "parameterLogTemperatureCheckBox" );
            this.parameterLogTemperatureCheckBox.BackgroundImage = null;
            this.parameterLogTemperatureCheckBox.Checked = true;
            this.parameterLogTemperatureCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.parameterLogTemperatureCheckBox.Font = null;
            this.parameterLogTemperatureCheckBox.Name = "parameterLogTemperatureCheckBox";
            // 
            // parameterLogRelativeHumidityCheckBox
            // 
            this.parameterLogRelativeHumidityCheckBox.AccessibleDescription = null;
            this.parameterLogRelativeHumidityCheckBox.AccessibleName = null;
            resources.ApplyResources( this.parameterLogRelativeHumidityCheckBox, "parameterLogRelativeHumidityCheckBox" );
            this.parameterLogRelativeHumidityCheckBox.BackgroundImage = null;
            this.parameterLogRelativeHumidityCheckBox.Checked = true;
            this.parameterLogRelativeHumidityCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.parameterLogRelativeHumidityCheckBox.Font = null;
            this.parameterLogRelativeHumidityCheckBox.Name = "parameterLogRelativeHumidityCheckBox";
            this.parameterLogRelativeHumidityCheckBox.ThreeState = true;
            // 
            // programSampleRateLabel
            // 
            this.programSampleRateLabel.AccessibleDescription = null;
            this.programSampleRateLabel.AccessibleName = null;
            resources.ApplyResources( this.programSampleRateLabel, "programSampleRateLabel" );
            this.programSampleRateLabel.Font = null;
            this.programSampleRateLabel.Name = "programSampleRateLabel";
            // 
            // reportTabPage
            // 
            this.reportTabPage.AccessibleDescription = null;
            this.reportTabPage.AccessibleName = null;
            resources.ApplyResources( this.reportTabPage, "reportTabPage" );
            this.reportTabPage.BackgroundImage = null;
            this.reportTabPage.Controls.Add( this.layoutDataGridView );
            this.reportTabPage.Controls.Add( this.printButton );
            this.reportTabPage.Controls.Add( this.previewButton );
            this.reportTabPage.Font = null;
            this.reportTabPage.Image = global::ThermalMapping.Properties.Resources.row_1616pl;
            this.reportTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.reportTabPage.Name = "reportTabPage";
            this.reportTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.Selected = false;
            this.reportTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // layoutDataGridView
            // 
            this.layoutDataGridView.AccessibleDescription = null;
            this.layoutDataGridView.AccessibleName = null;
            this.layoutDataGridView.AllowUserToAddRows = false;
            this.layoutDataGridView.AllowUserToDeleteRows = false;
            resources.ApplyResources( this.layoutDataGridView, "layoutDataGridView" );
            this.layoutDataGridView.BackgroundImage = null;
            this.layoutDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.layoutDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.imageColumn,
            this.checkToPrintColumn,
            this.dateTimeColumn,
            this.displayCountourColumn,
            this.notesColumn} );
            this.layoutDataGridView.Font = null;
            this.layoutDataGridView.Name = "layoutDataGridView";
            this.layoutDataGridView.RowHeadersVisible = false;
            this.layoutDataGridView.RowTemplate.Height = 40;
            this.layoutDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.layoutDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.layoutDataGridView_CellMouseClick );
            this.layoutDataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler( this.layoutDataGridView_CellBeginEdit );
            this.layoutDataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler( this.layoutDataGridView_KeyUp );
            // 
            // imageColumn
            // 
            resources.ApplyResources( this.imageColumn, "imageColumn" );
            this.imageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.imageColumn.Name = "imageColumn";
            this.imageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.imageColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // checkToPrintColumn
            // 
            resources.ApplyResources( this.checkToPrintColumn, "checkToPrintColumn" );
            this.checkToPrintColumn.Name = "checkToPrintColumn";
            this.checkToPrintColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.checkToPrintColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dateTimeColumn
            // 
            resources.ApplyResources( this.dateTimeColumn, "dateTimeColumn" );
            this.dateTimeColumn.Name = "dateTimeColumn";
            // 
            // displayCountourColumn
            // 
            resources.ApplyResources( this.displayCountourColumn, "displayCountourColumn" );
            this.displayCountourColumn.Name = "displayCountourColumn";
            // 
            // notesColumn
            // 
            this.notesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.notesColumn.DefaultCellStyle = dataGridViewCellStyle;
            resources.ApplyResources( this.notesColumn, "notesColumn" );
            this.notesColumn.Name = "notesColumn";
            // 
            // printButton
            // 
            this.printButton.AccessibleDescription = null;
            this.printButton.AccessibleName = null;
            resources.ApplyResources( this.printButton, "printButton" );
            this.printButton.BackgroundImage = null;
            this.printButton.Font = null;
            this.printButton.Name = "printButton";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler( this.printButton_Click );
            // 
            // previewButton
            // 
            this.previewButton.AccessibleDescription = null;
            this.previewButton.AccessibleName = null;
            resources.ApplyResources( this.previewButton, "previewButton" );
            this.previewButton.BackgroundImage = null;
            this.previewButton.Font = null;
            this.previewButton.Name = "previewButton";
            this.previewButton.UseVisualStyleBackColor = true;
            this.previewButton.Click += new System.EventHandler( this.previewButton_Click );
            // 
            // graphTabPage
            // 
            this.graphTabPage.AccessibleDescription = null;
            this.graphTabPage.AccessibleName = null;
            resources.ApplyResources( this.graphTabPage, "graphTabPage" );
            this.graphTabPage.BackgroundImage = null;
            this.graphTabPage.Controls.Add( this.graphPrintButton );
            this.graphTabPage.Controls.Add( this.graphPreviewButton );
            this.graphTabPage.Controls.Add( this.logGraphControl );
            this.graphTabPage.Font = null;
            this.graphTabPage.Image = global::ThermalMapping.Properties.Resources.line_chart_1616pl;
            this.graphTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.graphTabPage.Name = "graphTabPage";
            this.graphTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.Selected = false;
            this.graphTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // graphPrintButton
            // 
            this.graphPrintButton.AccessibleDescription = null;
            this.graphPrintButton.AccessibleName = null;
            resources.ApplyResources( this.graphPrintButton, "graphPrintButton" );
            this.graphPrintButton.BackgroundImage = null;
            this.graphPrintButton.Font = null;
            this.graphPrintButton.Name = "graphPrintButton";
            this.graphPrintButton.UseVisualStyleBackColor = true;
            this.graphPrintButton.Click += new System.EventHandler( this.graphPrintButton_Click );
            // 
            // graphPreviewButton
            // 
            this.graphPreviewButton.AccessibleDescription = null;
            this.graphPreviewButton.AccessibleName = null;
            resources.ApplyResources( this.graphPreviewButton, "graphPreviewButton" );
            this.graphPreviewButton.BackgroundImage = null;
            this.graphPreviewButton.Font = null;
            this.graphPreviewButton.Name = "graphPreviewButton";
            this.graphPreviewButton.UseVisualStyleBackColor = true;
            this.graphPreviewButton.Click += new System.EventHandler( this.graphPreviewButton_Click );
            // 
            // logGraphControl
            // 
            this.logGraphControl.AccessibleDescription = null;
            this.logGraphControl.AccessibleName = null;
            resources.ApplyResources( this.logGraphControl, "logGraphControl" );
            this.logGraphControl.BackgroundImage = null;
            this.logGraphControl.ContextMenuStrip = this.graphContextMenuStrip;
            this.logGraphControl.Font = null;
            this.logGraphControl.Name = "logGraphControl";
            this.logGraphControl.ScrollGrace = 0;
            this.logGraphControl.ScrollMaxX = 0;
            this.logGraphControl.ScrollMaxY = 0;
            this.logGraphControl.ScrollMaxY2 = 0;
            this.logGraphControl.ScrollMinX = 0;
            this.logGraphControl.ScrollMinY = 0;
            this.logGraphControl.ScrollMinY2 = 0;
            // 
            // graphContextMenuStrip
            // 
            this.graphContextMenuStrip.AccessibleDescription = null;
            this.graphContextMenuStrip.AccessibleName = null;
            resources.ApplyResources( this.graphContextMenuStrip, "graphContextMenuStrip" );
            this.graphContextMenuStrip.BackgroundImage = null;
            this.graphContextMenuStrip.Font = null;
            this.graphContextMenuStrip.Name = "grapgContextMenuStrip";
            // 
            // criteriaAnalysistabPage
            // 
            this.criteriaAnalysistabPage.AccessibleDescription = null;
            this.criteriaAnalysistabPage.AccessibleName = null;
            resources.ApplyResources( this.criteriaAnalysistabPage, "criteriaAnalysistabPage" );
            this.criteriaAnalysistabPage.BackgroundImage = null;
            this.criteriaAnalysistabPage.Controls.Add( this.criteriaAnalysisPrintButton );
            this.criteriaAnalysistabPage.Controls.Add( this.criteriaAnalysisCheckBox );
            this.criteriaAnalysistabPage.Controls.Add( this.criteriaAnalysisPreviewButton );
            this.criteriaAnalysistabPage.Font = null;
            this.criteriaAnalysistabPage.Image = global::ThermalMapping.Properties.Resources.calculator_1616pl;
            this.criteriaAnalysistabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.criteriaAnalysistabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.criteriaAnalysistabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.criteriaAnalysistabPage.Name = "criteriaAnalysistabPage";
            this.criteriaAnalysistabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.criteriaAnalysistabPage.Selected = false;
            this.criteriaAnalysistabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.criteriaAnalysistabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // criteriaAnalysisPrintButton
            // 
            this.criteriaAnalysisPrintButton.AccessibleDescription = null;
            this.criteriaAnalysisPrintButton.AccessibleName = null;
            resources.ApplyResources( this.criteriaAnalysisPrintButton, "criteriaAnalysisPrintButton" );
            this.criteriaAnalysisPrintButton.BackgroundImage = null;
            this.criteriaAnalysisPrintButton.Font = null;
            this.criteriaAnalysisPrintButton.Name = "criteriaAnalysisPrintButton";
            this.criteriaAnalysisPrintButton.UseVisualStyleBackColor = true;
            this.criteriaAnalysisPrintButton.Click += new System.EventHandler( this.criteriaAnalysisPrintButton_Click );
            // 
            // criteriaAnalysisCheckBox
            // 
            this.criteriaAnalysisCheckBox.AccessibleDescription = null;
            this.criteriaAnalysisCheckBox.AccessibleName = null;
            resources.ApplyResources( this.criteriaAnalysisCheckBox, "criteriaAnalysisCheckBox" );
            this.criteriaAnalysisCheckBox.BackgroundImage = null;
            this.criteriaAnalysisCheckBox.Font = null;
            this.criteriaAnalysisCheckBox.Name = "criteriaAnalysisCheckBox";
            this.criteriaAnalysisCheckBox.UseVisualStyleBackColor = true;
            // 
            // criteriaAnalysisPreviewButton
            // 
            this.criteriaAnalysisPreviewButton.AccessibleDescription = null;
            this.criteriaAnalysisPreviewButton.AccessibleName = null;
            resources.ApplyResources( this.criteriaAnalysisPreviewButton, "criteriaAnalysisPreviewButton" );
            this.criteriaAnalysisPreviewButton.BackgroundImage = null;
            this.criteriaAnalysisPreviewButton.Font = null;
            this.criteriaAnalysisPreviewButton.Name = "criteriaAnalysisPreviewButton";
            this.criteriaAnalysisPreviewButton.UseVisualStyleBackColor = true;
            this.criteriaAnalysisPreviewButton.Click += new System.EventHandler( this.criteriaAnalysisPreviewButton_Click );
            // 
            // scratchpadTabPage
            // 
            this.scratchpadTabPage.AccessibleDescription = null;
            this.scratchpadTabPage.AccessibleName = null;
            resources.ApplyResources( this.scratchpadTabPage, "scratchpadTabPage" );
            this.scratchpadTabPage.BackgroundImage = null;
            this.scratchpadTabPage.Controls.Add( this.notesPrintButton );
            this.scratchpadTabPage.Controls.Add( this.notesPreviewButton );
            this.scratchpadTabPage.Controls.Add( this.scratchpadTextBox );
            this.scratchpadTabPage.Font = null;
            this.scratchpadTabPage.Image = global::ThermalMapping.Properties.Resources.clipboard_1616pl;
            this.scratchpadTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.Name = "scratchpadTabPage";
            this.scratchpadTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.Selected = false;
            this.scratchpadTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.SelectTextColor = System.Drawing.Color.Empty;
            // 
            // notesPrintButton
            // 
            this.notesPrintButton.AccessibleDescription = null;
            this.notesPrintButton.AccessibleName = null;
            resources.ApplyResources( this.notesPrintButton, "notesPrintButton" );
            this.notesPrintButton.BackgroundImage = null;
            this.notesPrintButton.Font = null;
            this.notesPrintButton.Name = "notesPrintButton";
            this.notesPrintButton.UseVisualStyleBackColor = true;
            this.notesPrintButton.Click += new System.EventHandler( this.notesPrintButton_Click );
            // 
            // notesPreviewButton
            // 
            this.notesPreviewButton.AccessibleDescription = null;
            this.notesPreviewButton.AccessibleName = null;
            resources.ApplyResources( this.notesPreviewButton, "notesPreviewButton" );
            this.notesPreviewButton.BackgroundImage = null;
            this.notesPreviewButton.Font = null;
            this.notesPreviewButton.Name = "notesPreviewButton";
            this.notesPreviewButton.UseVisualStyleBackColor = true;
            this.notesPreviewButton.Click += new System.EventHandler( this.notesPreviewButton_Click );
            // 
            // scratchpadTextBox
            // 
            this.scratchpadTextBox.AcceptsReturn = true;
            this.scratchpadTextBox.AcceptsTab = true;
            this.scratchpadTextBox.AccessibleDescription = null;
            this.scratchpadTextBox.AccessibleName = null;
            resources.ApplyResources( this.scratchpadTextBox, "scratchpadTextBox" );
            this.scratchpadTextBox.BackgroundImage = null;
            this.scratchpadTextBox.Font = null;
            this.scratchpadTextBox.Name = "scratchpadTextBox";
            // 
            // chartContextMenuStrip
            // 
            this.chartContextMenuStrip.AccessibleDescription = null;
            this.chartContextMenuStrip.AccessibleName = null;
            resources.ApplyResources( this.chartContextMenuStrip, "chartContextMenuStrip" );
            this.chartContextMenuStrip.BackgroundImage = null;
            this.chartContextMenuStrip.Font = null;
            this.chartContextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.sensorMarkersToolStripMenuItem,
            this.volumeWallsToolStripMenuItem,
            this.showInactivePlanesToolStripMenuItem,
            this.showAxisToolStripMenuItem,
            this.sendToReportToolStripMenuItem,
            this.copyImageToClipboardToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exportAnimationToolStripMenuItem} );
            this.chartContextMenuStrip.Name = "chartContextMenuStrip";
            // 
            // sensorMarkersToolStripMenuItem
            // 
            this.sensorMarkersToolStripMenuItem.AccessibleDescription = null;
            this.sensorMarkersToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.sensorMarkersToolStripMenuItem, "sensorMarkersToolStripMenuItem" );
            this.sensorMarkersToolStripMenuItem.BackgroundImage = null;
            this.sensorMarkersToolStripMenuItem.Name = "sensorMarkersToolStripMenuItem";
            this.sensorMarkersToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.sensorMarkersToolStripMenuItem.Click += new System.EventHandler( this.sensorMarkersToolStripMenuItem_Click );
            // 
            // volumeWallsToolStripMenuItem
            // 
            this.volumeWallsToolStripMenuItem.AccessibleDescription = null;
            this.volumeWallsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.volumeWallsToolStripMenuItem, "volumeWallsToolStripMenuItem" );
            this.volumeWallsToolStripMenuItem.BackgroundImage = null;
            this.volumeWallsToolStripMenuItem.Name = "volumeWallsToolStripMenuItem";
            this.volumeWallsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.volumeWallsToolStripMenuItem.Click += new System.EventHandler( this.volumeWallsToolStripMenuItem_Click );
            // 
            // showInactivePlanesToolStripMenuItem
            // 
            this.showInactivePlanesToolStripMenuItem.AccessibleDescription = null;
            this.showInactivePlanesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.showInactivePlanesToolStripMenuItem, "showInactivePlanesToolStripMenuItem" );
            this.showInactivePlanesToolStripMenuItem.BackgroundImage = null;
            this.showInactivePlanesToolStripMenuItem.Name = "showInactivePlanesToolStripMenuItem";
            this.showInactivePlanesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.showInactivePlanesToolStripMenuItem.Click += new System.EventHandler( this.showInactivePlanesToolStripMenuItem_Click );
            // 
            // showAxisToolStripMenuItem
            // 
            this.showAxisToolStripMenuItem.AccessibleDescription = null;
            this.showAxisToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.showAxisToolStripMenuItem, "showAxisToolStripMenuItem" );
            this.showAxisToolStripMenuItem.BackgroundImage = null;
            this.showAxisToolStripMenuItem.Name = "showAxisToolStripMenuItem";
            this.showAxisToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.showAxisToolStripMenuItem.Click += new System.EventHandler( this.showAxisToolStripMenuItem_Click );
            // 
            // sendToReportToolStripMenuItem
            // 
            this.sendToReportToolStripMenuItem.AccessibleDescription = null;
            this.sendToReportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.sendToReportToolStripMenuItem, "sendToReportToolStripMenuItem" );
            this.sendToReportToolStripMenuItem.BackgroundImage = null;
            this.sendToReportToolStripMenuItem.Name = "sendToReportToolStripMenuItem";
            this.sendToReportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.sendToReportToolStripMenuItem.Click += new System.EventHandler( this.sendToReportToolStripMenuItem_Click );
            // 
            // copyImageToClipboardToolStripMenuItem
            // 
            this.copyImageToClipboardToolStripMenuItem.AccessibleDescription = null;
            this.copyImageToClipboardToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.copyImageToClipboardToolStripMenuItem, "copyImageToClipboardToolStripMenuItem" );
            this.copyImageToClipboardToolStripMenuItem.BackgroundImage = null;
            this.copyImageToClipboardToolStripMenuItem.Name = "copyImageToClipboardToolStripMenuItem";
            this.copyImageToClipboardToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyImageToClipboardToolStripMenuItem.Click += new System.EventHandler( this.copyImageToClipboardToolStripMenuItem_Click );
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources( this.toolStripMenuItem1, "toolStripMenuItem1" );
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // exportAnimationToolStripMenuItem
            // 
            this.exportAnimationToolStripMenuItem.AccessibleDescription = null;
            this.exportAnimationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.exportAnimationToolStripMenuItem, "exportAnimationToolStripMenuItem" );
            this.exportAnimationToolStripMenuItem.BackgroundImage = null;
            this.exportAnimationToolStripMenuItem.Name = "exportAnimationToolStripMenuItem";
            this.exportAnimationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exportAnimationToolStripMenuItem.Click += new System.EventHandler( this.exportAnimationToolStripMenuItem_Click );
            // 
            // verticalPlaneActive
            // 
            this.verticalPlaneActive.AccessibleDescription = null;
            this.verticalPlaneActive.AccessibleName = null;
            resources.ApplyResources( this.verticalPlaneActive, "verticalPlaneActive" );
            this.verticalPlaneActive.Font = null;
            this.verticalPlaneActive.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.verticalPlaneActive.Name = "verticalPlaneActive";
            this.verticalPlaneActive.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.verticalPlaneActive.ValueChanged += new System.EventHandler( this.verticalPlaneActive_ValueChanged );
            // 
            // depthPlaneActive
            // 
            this.depthPlaneActive.AccessibleDescription = null;
            this.depthPlaneActive.AccessibleName = null;
            resources.ApplyResources( this.depthPlaneActive, "depthPlaneActive" );
            this.depthPlaneActive.Font = null;
            this.depthPlaneActive.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.depthPlaneActive.Name = "depthPlaneActive";
            this.depthPlaneActive.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.depthPlaneActive.ValueChanged += new System.EventHandler( this.depthPlaneActive_ValueChanged );
            // 
            // layerActive
            // 
            this.layerActive.AccessibleDescription = null;
            this.layerActive.AccessibleName = null;
            resources.ApplyResources( this.layerActive, "layerActive" );
            this.layerActive.Font = null;
            this.layerActive.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.layerActive.Name = "layerActive";
            this.layerActive.Value = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.layerActive.ValueChanged += new System.EventHandler( this.layerActive_ValueChanged );
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources( this.label4, "label4" );
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources( this.label3, "label3" );
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources( this.label2, "label2" );
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources( this.label1, "label1" );
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // currentTimeDateTimePicker
            // 
            this.currentTimeDateTimePicker.AccessibleDescription = null;
            this.currentTimeDateTimePicker.AccessibleName = null;
            resources.ApplyResources( this.currentTimeDateTimePicker, "currentTimeDateTimePicker" );
            this.currentTimeDateTimePicker.BackgroundImage = null;
            this.currentTimeDateTimePicker.CalendarFont = null;
            this.currentTimeDateTimePicker.Font = null;
            this.currentTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.currentTimeDateTimePicker.Name = "currentTimeDateTimePicker";
            this.currentTimeDateTimePicker.ShowUpDown = true;
            this.currentTimeDateTimePicker.ValueChanged += new System.EventHandler( this.currentTimeDateTimePicker_ValueChanged );
            // 
            // setupNameTextBox
            // 
            this.setupNameTextBox.AccessibleDescription = null;
            this.setupNameTextBox.AccessibleName = null;
            resources.ApplyResources( this.setupNameTextBox, "setupNameTextBox" );
            this.setupNameTextBox.BackgroundImage = null;
            this.setupNameTextBox.Font = null;
            this.setupNameTextBox.Name = "setupNameTextBox";
            this.setupNameTextBox.ReadOnly = true;
            // 
            // currentTimeDateTimeClone
            // 
            this.currentTimeDateTimeClone.AccessibleDescription = null;
            this.currentTimeDateTimeClone.AccessibleName = null;
            resources.ApplyResources( this.currentTimeDateTimeClone, "currentTimeDateTimeClone" );
            this.currentTimeDateTimeClone.Font = null;
            this.currentTimeDateTimeClone.Minimum = new decimal( new int[] {
            1,
            0,
            0,
            0} );
            this.currentTimeDateTimeClone.Name = "currentTimeDateTimeClone";
            this.currentTimeDateTimeClone.Value = new decimal( new int[] {
            50,
            0,
            0,
            0} );
            this.currentTimeDateTimeClone.ValueChanged += new System.EventHandler( this.currentTimeDateTimeClone_ValueChanged );
            // 
            // animationTimer
            // 
            this.animationTimer.Tick += new System.EventHandler( this.animationTimer_Tick );
            // 
            // tableContextMenuStrip
            // 
            this.tableContextMenuStrip.AccessibleDescription = null;
            this.tableContextMenuStrip.AccessibleName = null;
            resources.ApplyResources( this.tableContextMenuStrip, "tableContextMenuStrip" );
            this.tableContextMenuStrip.BackgroundImage = null;
            this.tableContextMenuStrip.Font = null;
            this.tableContextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem} );
            this.tableContextMenuStrip.Name = "tableContextMenuStrip";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.AccessibleDescription = null;
            this.deleteToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources( this.deleteToolStripMenuItem, "deleteToolStripMenuItem" );
            this.deleteToolStripMenuItem.BackgroundImage = null;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.deleteToolStripMenuItem.Click += new System.EventHandler( this.deleteToolStripMenuItem_Click );
            // 
            // animateBeginingButton
            // 
            this.animateBeginingButton.AccessibleDescription = null;
            this.animateBeginingButton.AccessibleName = null;
            resources.ApplyResources( this.animateBeginingButton, "animateBeginingButton" );
            this.animateBeginingButton.BackgroundImage = null;
            this.animateBeginingButton.DrawBackground = false;
            this.animateBeginingButton.Font = null;
            this.animateBeginingButton.Image = global::ThermalMapping.Properties.Resources.media_beginning_1616sh;
            this.animateBeginingButton.Name = "animateBeginingButton";
            this.animateBeginingButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.animateBeginingButton.Click += new System.EventHandler( this.animateBeginingButton_Click );
            // 
            // animateEndButton
            // 
            this.animateEndButton.AccessibleDescription = null;
            this.animateEndButton.AccessibleName = null;
            resources.ApplyResources( this.animateEndButton, "animateEndButton" );
            this.animateEndButton.BackgroundImage = null;
            this.animateEndButton.DrawBackground = false;
            this.animateEndButton.Font = null;
            this.animateEndButton.Image = global::ThermalMapping.Properties.Resources.media_end_1616sh;
            this.animateEndButton.Name = "animateEndButton";
            this.animateEndButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.animateEndButton.Click += new System.EventHandler( this.animateEndButton_Click );
            // 
            // animateForwardButton
            // 
            this.animateForwardButton.AccessibleDescription = null;
            this.animateForwardButton.AccessibleName = null;
            resources.ApplyResources( this.animateForwardButton, "animateForwardButton" );
            this.animateForwardButton.BackgroundImage = null;
            this.animateForwardButton.DrawBackground = false;
            this.animateForwardButton.Font = null;
            this.animateForwardButton.Image = global::ThermalMapping.Properties.Resources.media_step_forward_1616sh;
            this.animateForwardButton.Name = "animateForwardButton";
            this.animateForwardButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.animateForwardButton.Click += new System.EventHandler( this.animateForwardButton_Click );
            // 
            // animateStopButton
            // 
            this.animateStopButton.AccessibleDescription = null;
            this.animateStopButton.AccessibleName = null;
            resources.ApplyResources( this.animateStopButton, "animateStopButton" );
            this.animateStopButton.BackgroundImage = null;
            this.animateStopButton.DrawBackground = false;
            this.animateStopButton.Font = null;
            this.animateStopButton.Image = global::ThermalMapping.Properties.Resources.media_stop_1616sh;
            this.animateStopButton.Name = "animateStopButton";
            this.animateStopButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.animateStopButton.Click += new System.EventHandler( this.animateStopButton_Click );
            // 
            // animateBackButton
            // 
            this.animateBackButton.AccessibleDescription = null;
            this.animateBackButton.AccessibleName = null;
            resources.ApplyResources( this.animateBackButton, "animateBackButton" );
            this.animateBackButton.BackgroundImage = null;
            this.animateBackButton.DrawBackground = false;
            this.animateBackButton.Font = null;
            this.animateBackButton.Image = global::ThermalMapping.Properties.Resources.media_step_back_1616sh;
            this.animateBackButton.Name = "animateBackButton";
            this.animateBackButton.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE;
            this.animateBackButton.Click += new System.EventHandler( this.animateBackButton_Click );
            // 
            // saveButton
            // 
            this.saveButton.AccessibleDescription = null;
            this.saveButton.AccessibleName = null;
            resources.ApplyResources( this.saveButton, "saveButton" );
            this.saveButton.BackgroundImage = null;
            this.saveButton.Font = null;
            this.saveButton.Image = global::ThermalMapping.Properties.Resources.disk_blue_2424sh;
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler( this.saveButton_Click );
            // 
            // openFileButton
            // 
            this.openFileButton.AccessibleDescription = null;
            this.openFileButton.AccessibleName = null;
            resources.ApplyResources( this.openFileButton, "openFileButton" );
            this.openFileButton.BackgroundImage = null;
            this.openFileButton.Font = null;
            this.openFileButton.Image = global::ThermalMapping.Properties.Resources.folder_document_2424sh;
            this.openFileButton.Name = "openFileButton";
            this.openFileButton.UseVisualStyleBackColor = true;
            this.openFileButton.Click += new System.EventHandler( this.openFileButton_Click );
            // 
            // saveAVIFileDialog
            // 
            this.saveAVIFileDialog.DefaultExt = "avi";
            resources.ApplyResources( this.saveAVIFileDialog, "saveAVIFileDialog" );
            // 
            // AVIExportBW
            // 
            this.AVIExportBW.WorkerReportsProgress = true;
            this.AVIExportBW.WorkerSupportsCancellation = true;
            this.AVIExportBW.DoWork += new System.ComponentModel.DoWorkEventHandler( this.AVIExportBW_DoWork );
            this.AVIExportBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler( this.AVIExportBW_RunWorkerCompleted );
            this.AVIExportBW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler( this.AVIExportBW_ProgressChanged );
            // 
            // logOptionSelectionGroupBox
            // 
            this.logOptionSelectionGroupBox.AccessibleDescription = null;
            this.logOptionSelectionGroupBox.AccessibleName = null;
            resources.ApplyResources( this.logOptionSelectionGroupBox, "logOptionSelectionGroupBox" );
            this.logOptionSelectionGroupBox.BackgroundImage = null;
            this.logOptionSelectionGroupBox.Controls.Add( this.layoutShowHumRadioButton );
            this.logOptionSelectionGroupBox.Controls.Add( this.layoutShowTempRadioButton );
            this.logOptionSelectionGroupBox.Font = null;
            this.logOptionSelectionGroupBox.Name = "logOptionSelectionGroupBox";
            this.logOptionSelectionGroupBox.TabStop = false;
            // 
            // layoutShowHumRadioButton
            // 
            this.layoutShowHumRadioButton.AccessibleDescription = null;
            this.layoutShowHumRadioButton.AccessibleName = null;
            resources.ApplyResources( this.layoutShowHumRadioButton, "layoutShowHumRadioButton" );
            this.layoutShowHumRadioButton.BackgroundImage = null;
            this.layoutShowHumRadioButton.Font = null;
            this.layoutShowHumRadioButton.Name = "layoutShowHumRadioButton";
            this.layoutShowHumRadioButton.UseVisualStyleBackColor = true;
            this.layoutShowHumRadioButton.CheckedChanged += new System.EventHandler( this.layoutShowHumRadioButton_CheckedChanged );
            // 
            // layoutShowTempRadioButton
            // 
            this.layoutShowTempRadioButton.AccessibleDescription = null;
            this.layoutShowTempRadioButton.AccessibleName = null;
            resources.ApplyResources( this.layoutShowTempRadioButton, "layoutShowTempRadioButton" );
            this.layoutShowTempRadioButton.BackgroundImage = null;
            this.layoutShowTempRadioButton.Checked = true;
            this.layoutShowTempRadioButton.Font = null;
            this.layoutShowTempRadioButton.Name = "layoutShowTempRadioButton";
            this.layoutShowTempRadioButton.TabStop = true;
            this.layoutShowTempRadioButton.UseVisualStyleBackColor = true;
            this.layoutShowTempRadioButton.CheckedChanged += new System.EventHandler( this.layoutShowTempRadioButton_CheckedChanged );
            // 
            // ThermalMapForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add( this.logOptionSelectionGroupBox );
            this.Controls.Add( this.animateBeginingButton );
            this.Controls.Add( this.animateEndButton );
            this.Controls.Add( this.animateForwardButton );
            this.Controls.Add( this.animateStopButton );
            this.Controls.Add( this.animateBackButton );
            this.Controls.Add( this.saveButton );
            this.Controls.Add( this.currentTimeDateTimeClone );
            this.Controls.Add( this.openFileButton );
            this.Controls.Add( this.currentTimeDateTimePicker );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.verticalPlaneActive );
            this.Controls.Add( this.depthPlaneActive );
            this.Controls.Add( this.layerActive );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.tabControl1 );
            this.Controls.Add( this.setupNameTextBox );
            this.Controls.Add( this.label12 );
            this.Controls.Add( this.contourSelectionGroupBox );
            this.Font = null;
            this.MinimizeBox = false;
            this.Name = "ThermalMapForm";
            this.ShowInTaskbar = false;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.Load += new System.EventHandler( this.ThermalMapForm_Load );
            this.Shown += new System.EventHandler( this.ThermalMapForm_Shown );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ThermalMapForm_FormClosing );
            this.contourSelectionGroupBox.ResumeLayout( false );
            this.contourSelectionGroupBox.PerformLayout();
            this.tabControl1.ResumeLayout( false );
            this.mapTabPage.ResumeLayout( false );
            this.chartSettingsTabPage.ResumeLayout( false );
            this.chartSettingsTabPage.PerformLayout();
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            ( this.resolutionNumericUpDown ).EndInit();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            ( this.animationSpeedNumericUpDown ).EndInit();
            this.gradientSettingsGroupBox.ResumeLayout( false );
            this.gradientSettingsGroupBox.PerformLayout();
            ( this.gradientMinHumidity ).EndInit();
            ( this.gradientMaxHumidity ).EndInit();
            ( this.gradientColorDivisions ).EndInit();
            ( this.gradientMinTemperature ).EndInit();
            ( this.gradientMaxTemperature ).EndInit();
            this.infoTabPage.ResumeLayout( false );
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.loggerGroupBox.ResumeLayout( false );
            this.loggerGroupBox.PerformLayout();
            this.reportTabPage.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.layoutDataGridView ) ).EndInit();
            this.graphTabPage.ResumeLayout( false );
            this.criteriaAnalysistabPage.ResumeLayout( false );
            this.criteriaAnalysistabPage.PerformLayout();
            this.scratchpadTabPage.ResumeLayout( false );
            this.scratchpadTabPage.PerformLayout();
            this.chartContextMenuStrip.ResumeLayout( false );
            ( this.verticalPlaneActive ).EndInit();
            ( this.depthPlaneActive ).EndInit();
            ( this.layerActive ).EndInit();
            ( this.currentTimeDateTimeClone ).EndInit();
            this.tableContextMenuStrip.ResumeLayout( false );
            this.logOptionSelectionGroupBox.ResumeLayout( false );
            this.logOptionSelectionGroupBox.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
            private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton layoutByLayerOption;
        private System.Windows.Forms.RadioButton layoutByDepthOption;
        private System.Windows.Forms.RadioButton layoutByVerticalOption;
        private System.Windows.Forms.GroupBox contourSelectionGroupBox;
        private System.Windows.Forms.OpenFileDialog openSetupFileDialog;
        private System.Windows.Forms.SaveFileDialog saveSetupFileDialog;
        private System.Windows.Forms.Label label12;
        private Crownwood.DotNetMagic.Controls.TabControl tabControl1;
        private Crownwood.DotNetMagic.Controls.TabPage mapTabPage;
        private Xceed.Chart.ChartToolbarControl chartToolbarControl1;
        private Crownwood.DotNetMagic.Controls.TabPage chartSettingsTabPage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown resolutionNumericUpDown;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown animationSpeedNumericUpDown;
        private System.Windows.Forms.GroupBox gradientSettingsGroupBox;
        private System.Windows.Forms.CheckBox gradientMinHumidityEnable;
        private System.Windows.Forms.CheckBox gradientMaxHumidityEnable;
        private System.Windows.Forms.Label gradientMinHumidityUnitLabel;
        private System.Windows.Forms.Label gradientMaxHumidityUnitLabel;
        private System.Windows.Forms.NumericUpDown gradientMinHumidity;
        private System.Windows.Forms.NumericUpDown gradientMaxHumidity;
        private System.Windows.Forms.CheckBox gradientMinTemperatureEnable;
        private System.Windows.Forms.CheckBox gradientMaxTemperatureEnable;
        private System.Windows.Forms.NumericUpDown gradientColorDivisions;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label gradientMinTemperatureUnitLabel;
        private System.Windows.Forms.NumericUpDown gradientMinTemperature;
        private System.Windows.Forms.Label gradientMaxTemperatureUnitLabel;
        private System.Windows.Forms.NumericUpDown gradientMaxTemperature;
        private System.Windows.Forms.CheckBox gradientColorAutoCheckBox;
        private Crownwood.DotNetMagic.Controls.TabPage infoTabPage;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox processNotesTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox processByTextBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox setupNotesTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox setupByNameTextBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox printSensorLayoutCheckBox;
        private System.Windows.Forms.TextBox distanceUnitsTextBox;
        private System.Windows.Forms.TextBox verticalPlaneDistanceTextBox;
        private System.Windows.Forms.TextBox verticalPlaneCountTextBox;
        private System.Windows.Forms.TextBox depthPlaneDistanceTextBox;
        private System.Windows.Forms.TextBox depthPlaneCountTextBox;
        private System.Windows.Forms.TextBox layerDistanceTextBox;
        private System.Windows.Forms.TextBox layerCountTextBox;
        private System.Windows.Forms.GroupBox loggerGroupBox;
        private System.Windows.Forms.TextBox parameterLastSampleDateTextBox;
        private System.Windows.Forms.Label parameterLastSampleDateLabel;
        private System.Windows.Forms.TextBox parameterFirstSampleDateTextBox;
        private System.Windows.Forms.TextBox parameterSampeRateTextBox;
        private System.Windows.Forms.TextBox parameterModelTextBox;
        private System.Windows.Forms.CheckBox parameterTempHighResolutionCheckBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label parameterFirstSampleDateLabel;
        private System.Windows.Forms.CheckBox parameterHumHighResolutionCheckBox;
        private System.Windows.Forms.CheckBox parameterLogTemperatureCheckBox;
        private System.Windows.Forms.CheckBox parameterLogRelativeHumidityCheckBox;
        private System.Windows.Forms.Label programSampleRateLabel;
        private Crownwood.DotNetMagic.Controls.TabPage reportTabPage;
        private System.Windows.Forms.DataGridView layoutDataGridView;
        private System.Windows.Forms.DataGridViewImageColumn imageColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkToPrintColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn displayCountourColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn notesColumn;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button previewButton;
        private Crownwood.DotNetMagic.Controls.TabPage graphTabPage;
        private System.Windows.Forms.Button graphPrintButton;
        private System.Windows.Forms.Button graphPreviewButton;
        private ZedGraph.ZedGraphControl logGraphControl;
        private System.Windows.Forms.ContextMenuStrip graphContextMenuStrip;
        private Crownwood.DotNetMagic.Controls.TabPage criteriaAnalysistabPage;
        private System.Windows.Forms.Button criteriaAnalysisPrintButton;
        private System.Windows.Forms.CheckBox criteriaAnalysisCheckBox;
        private System.Windows.Forms.Button criteriaAnalysisPreviewButton;
        private Crownwood.DotNetMagic.Controls.TabPage scratchpadTabPage;
        private System.Windows.Forms.Button notesPrintButton;
        private System.Windows.Forms.Button notesPreviewButton;
        private System.Windows.Forms.TextBox scratchpadTextBox;
        private System.Windows.Forms.ContextMenuStrip chartContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem sensorMarkersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volumeWallsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showInactivePlanesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImageToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportAnimationToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown verticalPlaneActive;
        private System.Windows.Forms.NumericUpDown depthPlaneActive;
        private System.Windows.Forms.NumericUpDown layerActive;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker currentTimeDateTimePicker;
        private System.Windows.Forms.TextBox setupNameTextBox;
        private System.Windows.Forms.NumericUpDown currentTimeDateTimeClone;
        private System.Windows.Forms.Timer animationTimer;
        private System.Windows.Forms.ContextMenuStrip tableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle animateBeginingButton;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle animateEndButton;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle animateForwardButton;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle animateStopButton;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle animateBackButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button openFileButton;
        private System.Windows.Forms.SaveFileDialog saveAVIFileDialog;
        private System.ComponentModel.BackgroundWorker AVIExportBW;
        private System.Windows.Forms.GroupBox logOptionSelectionGroupBox;
        private System.Windows.Forms.RadioButton layoutShowHumRadioButton;
        private System.Windows.Forms.RadioButton layoutShowTempRadioButton;
    }
}
