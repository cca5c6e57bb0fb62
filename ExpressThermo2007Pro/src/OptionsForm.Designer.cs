namespace ExpressThermo2007Pro
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.tabControl1 = new Crownwood.DotNetMagic.Controls.TabControl();
            this.optionsTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.autoSavePathButton = new System.Windows.Forms.Button();
            this.autoSaveEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.smoothGraphTensionComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.smoothGraphCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.optionsFormatCSVRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsFormatXLSRadioButton = new System.Windows.Forms.RadioButton();
            this.SoftwareCorrectionGroupBox = new System.Windows.Forms.GroupBox();
            this.TempCompHumCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optiosShowMsgCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsEnableCertificateCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.revertSNCheckBox = new System.Windows.Forms.CheckBox();
            this.haltInternalClockCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.optionsFahrenheitRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsCelsiusRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optinosGMTTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsLocalTimeRadioButton = new System.Windows.Forms.RadioButton();
            this.reportTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.concreteReportGroupBox = new System.Windows.Forms.GroupBox();
            this.concreteClearButton = new System.Windows.Forms.Button();
            this.concreteNewTemplateButton = new System.Windows.Forms.Button();
            this.openConcreteReportFileButton = new System.Windows.Forms.Button();
            this.concreteReportTemplateTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.editConcreteReportTemplateButton = new System.Windows.Forms.Button();
            this.thermalMapReportGroupBox = new System.Windows.Forms.GroupBox();
            this.thermalMapClearButton = new System.Windows.Forms.Button();
            this.tMapNewTemplateButton = new System.Windows.Forms.Button();
            this.openThermalMapReportFileButton = new System.Windows.Forms.Button();
            this.thermalMapReportTemplateTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.editTMapReportTemplateButton = new System.Windows.Forms.Button();
            this.standartReportGroupBox = new System.Windows.Forms.GroupBox();
            this.standartClearButton = new System.Windows.Forms.Button();
            this.standartNewTemplateButton = new System.Windows.Forms.Button();
            this.openStandartReportFileButton = new System.Windows.Forms.Button();
            this.standartReportTemplateTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.editReportTemplateButton = new System.Windows.Forms.Button();
            this.optionsOkButton = new System.Windows.Forms.Button();
            this.optionsCancelButton = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.autoSaveFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SoftwareCorrectionGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.reportTabPage.SuspendLayout();
            this.concreteReportGroupBox.SuspendLayout();
            this.thermalMapReportGroupBox.SuspendLayout();
            this.standartReportGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiDocument;
            this.tabControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.helpProvider1.SetHelpNavigator(this.tabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabControl1.HelpNavigator"))));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.OfficeDockSides = false;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.ShowArrows = false;
            this.tabControl1.ShowClose = false;
            this.tabControl1.ShowDropSelect = false;
            this.helpProvider1.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
            this.tabControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.tabControl1.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
            this.optionsTabPage,
            this.reportTabPage});
            this.tabControl1.TextTips = true;
            // 
            // optionsTabPage
            // 
            resources.ApplyResources(this.optionsTabPage, "optionsTabPage");
            this.optionsTabPage.Controls.Add(this.groupBox7);
            this.optionsTabPage.Controls.Add(this.groupBox6);
            this.optionsTabPage.Controls.Add(this.groupBox4);
            this.optionsTabPage.Controls.Add(this.SoftwareCorrectionGroupBox);
            this.optionsTabPage.Controls.Add(this.groupBox1);
            this.optionsTabPage.Controls.Add(this.groupBox5);
            this.optionsTabPage.Controls.Add(this.groupBox3);
            this.optionsTabPage.Controls.Add(this.groupBox2);
            this.helpProvider1.SetHelpNavigator(this.optionsTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsTabPage.HelpNavigator"))));
            this.optionsTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.optionsTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.optionsTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.optionsTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.optionsTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.optionsTabPage, ((bool)(resources.GetObject("optionsTabPage.ShowHelp"))));
            this.optionsTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.optionsTabPage_HelpRequested);
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.autoSavePathButton);
            this.groupBox7.Controls.Add(this.autoSaveEnableCheckBox);
            this.helpProvider1.SetHelpNavigator(this.groupBox7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox7.HelpNavigator"))));
            this.groupBox7.Name = "groupBox7";
            this.helpProvider1.SetShowHelp(this.groupBox7, ((bool)(resources.GetObject("groupBox7.ShowHelp"))));
            this.groupBox7.TabStop = false;
            // 
            // autoSavePathButton
            // 
            resources.ApplyResources(this.autoSavePathButton, "autoSavePathButton");
            this.helpProvider1.SetHelpNavigator(this.autoSavePathButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("autoSavePathButton.HelpNavigator"))));
            this.autoSavePathButton.Name = "autoSavePathButton";
            this.helpProvider1.SetShowHelp(this.autoSavePathButton, ((bool)(resources.GetObject("autoSavePathButton.ShowHelp"))));
            this.autoSavePathButton.UseVisualStyleBackColor = true;
            this.autoSavePathButton.Click += new System.EventHandler(this.autoSavePathButton_Click);
            // 
            // autoSaveEnableCheckBox
            // 
            resources.ApplyResources(this.autoSaveEnableCheckBox, "autoSaveEnableCheckBox");
            this.helpProvider1.SetHelpNavigator(this.autoSaveEnableCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("autoSaveEnableCheckBox.HelpNavigator"))));
            this.autoSaveEnableCheckBox.Name = "autoSaveEnableCheckBox";
            this.helpProvider1.SetShowHelp(this.autoSaveEnableCheckBox, ((bool)(resources.GetObject("autoSaveEnableCheckBox.ShowHelp"))));
            this.autoSaveEnableCheckBox.UseVisualStyleBackColor = true;
            this.autoSaveEnableCheckBox.CheckedChanged += new System.EventHandler(this.autoSaveEnableCheckBox_CheckedChanged);
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.smoothGraphTensionComboBox);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.smoothGraphCheckBox);
            this.helpProvider1.SetHelpNavigator(this.groupBox6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox6.HelpNavigator"))));
            this.groupBox6.Name = "groupBox6";
            this.helpProvider1.SetShowHelp(this.groupBox6, ((bool)(resources.GetObject("groupBox6.ShowHelp"))));
            this.groupBox6.TabStop = false;
            // 
            // smoothGraphTensionComboBox
            // 
            resources.ApplyResources(this.smoothGraphTensionComboBox, "smoothGraphTensionComboBox");
            this.smoothGraphTensionComboBox.FormattingEnabled = true;
            this.helpProvider1.SetHelpNavigator(this.smoothGraphTensionComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("smoothGraphTensionComboBox.HelpNavigator"))));
            this.smoothGraphTensionComboBox.Items.AddRange(new object[] {
            resources.GetString("smoothGraphTensionComboBox.Items"),
            resources.GetString("smoothGraphTensionComboBox.Items1"),
            resources.GetString("smoothGraphTensionComboBox.Items2"),
            resources.GetString("smoothGraphTensionComboBox.Items3"),
            resources.GetString("smoothGraphTensionComboBox.Items4"),
            resources.GetString("smoothGraphTensionComboBox.Items5"),
            resources.GetString("smoothGraphTensionComboBox.Items6"),
            resources.GetString("smoothGraphTensionComboBox.Items7"),
            resources.GetString("smoothGraphTensionComboBox.Items8")});
            this.smoothGraphTensionComboBox.Name = "smoothGraphTensionComboBox";
            this.helpProvider1.SetShowHelp(this.smoothGraphTensionComboBox, ((bool)(resources.GetObject("smoothGraphTensionComboBox.ShowHelp"))));
            this.smoothGraphTensionComboBox.SelectedIndexChanged += new System.EventHandler(this.smoothGraphTensionComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.helpProvider1.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // smoothGraphCheckBox
            // 
            resources.ApplyResources(this.smoothGraphCheckBox, "smoothGraphCheckBox");
            this.helpProvider1.SetHelpNavigator(this.smoothGraphCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("smoothGraphCheckBox.HelpNavigator"))));
            this.smoothGraphCheckBox.Name = "smoothGraphCheckBox";
            this.helpProvider1.SetShowHelp(this.smoothGraphCheckBox, ((bool)(resources.GetObject("smoothGraphCheckBox.ShowHelp"))));
            this.smoothGraphCheckBox.UseVisualStyleBackColor = true;
            this.smoothGraphCheckBox.CheckedChanged += new System.EventHandler(this.smoothGraphCheckBox_CheckedChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.optionsFormatCSVRadioButton);
            this.groupBox4.Controls.Add(this.optionsFormatXLSRadioButton);
            this.helpProvider1.SetHelpNavigator(this.groupBox4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox4.HelpNavigator"))));
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.groupBox4.TabStop = false;
            // 
            // optionsFormatCSVRadioButton
            // 
            resources.ApplyResources(this.optionsFormatCSVRadioButton, "optionsFormatCSVRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optionsFormatCSVRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsFormatCSVRadioButton.HelpNavigator"))));
            this.optionsFormatCSVRadioButton.Name = "optionsFormatCSVRadioButton";
            this.helpProvider1.SetShowHelp(this.optionsFormatCSVRadioButton, ((bool)(resources.GetObject("optionsFormatCSVRadioButton.ShowHelp"))));
            this.optionsFormatCSVRadioButton.TabStop = true;
            this.optionsFormatCSVRadioButton.UseVisualStyleBackColor = true;
            // 
            // optionsFormatXLSRadioButton
            // 
            resources.ApplyResources(this.optionsFormatXLSRadioButton, "optionsFormatXLSRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optionsFormatXLSRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsFormatXLSRadioButton.HelpNavigator"))));
            this.optionsFormatXLSRadioButton.Name = "optionsFormatXLSRadioButton";
            this.helpProvider1.SetShowHelp(this.optionsFormatXLSRadioButton, ((bool)(resources.GetObject("optionsFormatXLSRadioButton.ShowHelp"))));
            this.optionsFormatXLSRadioButton.TabStop = true;
            this.optionsFormatXLSRadioButton.UseVisualStyleBackColor = true;
            // 
            // SoftwareCorrectionGroupBox
            // 
            resources.ApplyResources(this.SoftwareCorrectionGroupBox, "SoftwareCorrectionGroupBox");
            this.SoftwareCorrectionGroupBox.Controls.Add(this.TempCompHumCheckBox);
            this.helpProvider1.SetHelpNavigator(this.SoftwareCorrectionGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("SoftwareCorrectionGroupBox.HelpNavigator"))));
            this.SoftwareCorrectionGroupBox.Name = "SoftwareCorrectionGroupBox";
            this.helpProvider1.SetShowHelp(this.SoftwareCorrectionGroupBox, ((bool)(resources.GetObject("SoftwareCorrectionGroupBox.ShowHelp"))));
            this.SoftwareCorrectionGroupBox.TabStop = false;
            // 
            // TempCompHumCheckBox
            // 
            resources.ApplyResources(this.TempCompHumCheckBox, "TempCompHumCheckBox");
            this.helpProvider1.SetHelpNavigator(this.TempCompHumCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("TempCompHumCheckBox.HelpNavigator"))));
            this.TempCompHumCheckBox.Name = "TempCompHumCheckBox";
            this.helpProvider1.SetShowHelp(this.TempCompHumCheckBox, ((bool)(resources.GetObject("TempCompHumCheckBox.ShowHelp"))));
            this.TempCompHumCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.optiosShowMsgCheckBox);
            this.groupBox1.Controls.Add(this.optionsEnableCertificateCheckBox);
            this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // optiosShowMsgCheckBox
            // 
            resources.ApplyResources(this.optiosShowMsgCheckBox, "optiosShowMsgCheckBox");
            this.helpProvider1.SetHelpNavigator(this.optiosShowMsgCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optiosShowMsgCheckBox.HelpNavigator"))));
            this.optiosShowMsgCheckBox.Name = "optiosShowMsgCheckBox";
            this.helpProvider1.SetShowHelp(this.optiosShowMsgCheckBox, ((bool)(resources.GetObject("optiosShowMsgCheckBox.ShowHelp"))));
            this.optiosShowMsgCheckBox.UseVisualStyleBackColor = true;
            // 
            // optionsEnableCertificateCheckBox
            // 
            resources.ApplyResources(this.optionsEnableCertificateCheckBox, "optionsEnableCertificateCheckBox");
            this.helpProvider1.SetHelpNavigator(this.optionsEnableCertificateCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsEnableCertificateCheckBox.HelpNavigator"))));
            this.optionsEnableCertificateCheckBox.Name = "optionsEnableCertificateCheckBox";
            this.helpProvider1.SetShowHelp(this.optionsEnableCertificateCheckBox, ((bool)(resources.GetObject("optionsEnableCertificateCheckBox.ShowHelp"))));
            this.optionsEnableCertificateCheckBox.UseVisualStyleBackColor = true;
            this.optionsEnableCertificateCheckBox.CheckedChanged += new System.EventHandler(this.optionsEnableCertificateCheckBox_CheckedChanged);
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.revertSNCheckBox);
            this.groupBox5.Controls.Add(this.haltInternalClockCheckBox);
            this.helpProvider1.SetHelpNavigator(this.groupBox5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox5.HelpNavigator"))));
            this.groupBox5.Name = "groupBox5";
            this.helpProvider1.SetShowHelp(this.groupBox5, ((bool)(resources.GetObject("groupBox5.ShowHelp"))));
            this.groupBox5.TabStop = false;
            // 
            // revertSNCheckBox
            // 
            resources.ApplyResources(this.revertSNCheckBox, "revertSNCheckBox");
            this.helpProvider1.SetHelpNavigator(this.revertSNCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("revertSNCheckBox.HelpNavigator"))));
            this.revertSNCheckBox.Name = "revertSNCheckBox";
            this.helpProvider1.SetShowHelp(this.revertSNCheckBox, ((bool)(resources.GetObject("revertSNCheckBox.ShowHelp"))));
            this.revertSNCheckBox.UseVisualStyleBackColor = true;
            this.revertSNCheckBox.CheckedChanged += new System.EventHandler(this.haltInternalClockCheckBox_CheckedChanged);
            // 
            // haltInternalClockCheckBox
            // 
            resources.ApplyResources(this.haltInternalClockCheckBox, "haltInternalClockCheckBox");
            this.helpProvider1.SetHelpNavigator(this.haltInternalClockCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("haltInternalClockCheckBox.HelpNavigator"))));
            this.haltInternalClockCheckBox.Name = "haltInternalClockCheckBox";
            this.helpProvider1.SetShowHelp(this.haltInternalClockCheckBox, ((bool)(resources.GetObject("haltInternalClockCheckBox.ShowHelp"))));
            this.haltInternalClockCheckBox.UseVisualStyleBackColor = true;
            this.haltInternalClockCheckBox.CheckedChanged += new System.EventHandler(this.haltInternalClockCheckBox_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.optionsFahrenheitRadioButton);
            this.groupBox3.Controls.Add(this.optionsCelsiusRadioButton);
            this.helpProvider1.SetHelpNavigator(this.groupBox3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox3.HelpNavigator"))));
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            // 
            // optionsFahrenheitRadioButton
            // 
            resources.ApplyResources(this.optionsFahrenheitRadioButton, "optionsFahrenheitRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optionsFahrenheitRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsFahrenheitRadioButton.HelpNavigator"))));
            this.optionsFahrenheitRadioButton.Name = "optionsFahrenheitRadioButton";
            this.helpProvider1.SetShowHelp(this.optionsFahrenheitRadioButton, ((bool)(resources.GetObject("optionsFahrenheitRadioButton.ShowHelp"))));
            this.optionsFahrenheitRadioButton.TabStop = true;
            this.optionsFahrenheitRadioButton.UseVisualStyleBackColor = true;
            // 
            // optionsCelsiusRadioButton
            // 
            resources.ApplyResources(this.optionsCelsiusRadioButton, "optionsCelsiusRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optionsCelsiusRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsCelsiusRadioButton.HelpNavigator"))));
            this.optionsCelsiusRadioButton.Name = "optionsCelsiusRadioButton";
            this.helpProvider1.SetShowHelp(this.optionsCelsiusRadioButton, ((bool)(resources.GetObject("optionsCelsiusRadioButton.ShowHelp"))));
            this.optionsCelsiusRadioButton.TabStop = true;
            this.optionsCelsiusRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.optinosGMTTimeRadioButton);
            this.groupBox2.Controls.Add(this.optionsLocalTimeRadioButton);
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            // 
            // optinosGMTTimeRadioButton
            // 
            resources.ApplyResources(this.optinosGMTTimeRadioButton, "optinosGMTTimeRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optinosGMTTimeRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optinosGMTTimeRadioButton.HelpNavigator"))));
            this.optinosGMTTimeRadioButton.Name = "optinosGMTTimeRadioButton";
            this.helpProvider1.SetShowHelp(this.optinosGMTTimeRadioButton, ((bool)(resources.GetObject("optinosGMTTimeRadioButton.ShowHelp"))));
            this.optinosGMTTimeRadioButton.TabStop = true;
            this.optinosGMTTimeRadioButton.UseVisualStyleBackColor = true;
            // 
            // optionsLocalTimeRadioButton
            // 
            resources.ApplyResources(this.optionsLocalTimeRadioButton, "optionsLocalTimeRadioButton");
            this.helpProvider1.SetHelpNavigator(this.optionsLocalTimeRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsLocalTimeRadioButton.HelpNavigator"))));
            this.optionsLocalTimeRadioButton.Name = "optionsLocalTimeRadioButton";
            this.helpProvider1.SetShowHelp(this.optionsLocalTimeRadioButton, ((bool)(resources.GetObject("optionsLocalTimeRadioButton.ShowHelp"))));
            this.optionsLocalTimeRadioButton.TabStop = true;
            this.optionsLocalTimeRadioButton.UseVisualStyleBackColor = true;
            // 
            // reportTabPage
            // 
            resources.ApplyResources(this.reportTabPage, "reportTabPage");
            this.reportTabPage.Controls.Add(this.concreteReportGroupBox);
            this.reportTabPage.Controls.Add(this.thermalMapReportGroupBox);
            this.reportTabPage.Controls.Add(this.standartReportGroupBox);
            this.helpProvider1.SetHelpNavigator(this.reportTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("reportTabPage.HelpNavigator"))));
            this.reportTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.reportTabPage.Name = "reportTabPage";
            this.reportTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.Selected = false;
            this.reportTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.reportTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.reportTabPage, ((bool)(resources.GetObject("reportTabPage.ShowHelp"))));
            this.reportTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.reportTabPage_HelpRequested);
            // 
            // concreteReportGroupBox
            // 
            resources.ApplyResources(this.concreteReportGroupBox, "concreteReportGroupBox");
            this.concreteReportGroupBox.Controls.Add(this.concreteClearButton);
            this.concreteReportGroupBox.Controls.Add(this.concreteNewTemplateButton);
            this.concreteReportGroupBox.Controls.Add(this.openConcreteReportFileButton);
            this.concreteReportGroupBox.Controls.Add(this.concreteReportTemplateTextBox);
            this.concreteReportGroupBox.Controls.Add(this.label4);
            this.concreteReportGroupBox.Controls.Add(this.editConcreteReportTemplateButton);
            this.helpProvider1.SetHelpNavigator(this.concreteReportGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteReportGroupBox.HelpNavigator"))));
            this.concreteReportGroupBox.Name = "concreteReportGroupBox";
            this.helpProvider1.SetShowHelp(this.concreteReportGroupBox, ((bool)(resources.GetObject("concreteReportGroupBox.ShowHelp"))));
            this.concreteReportGroupBox.TabStop = false;
            // 
            // concreteClearButton
            // 
            resources.ApplyResources(this.concreteClearButton, "concreteClearButton");
            this.helpProvider1.SetHelpNavigator(this.concreteClearButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteClearButton.HelpNavigator"))));
            this.concreteClearButton.Name = "concreteClearButton";
            this.helpProvider1.SetShowHelp(this.concreteClearButton, ((bool)(resources.GetObject("concreteClearButton.ShowHelp"))));
            this.concreteClearButton.UseVisualStyleBackColor = true;
            this.concreteClearButton.Click += new System.EventHandler(this.concreteClearButton_Click);
            // 
            // concreteNewTemplateButton
            // 
            resources.ApplyResources(this.concreteNewTemplateButton, "concreteNewTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.concreteNewTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteNewTemplateButton.HelpNavigator"))));
            this.concreteNewTemplateButton.Name = "concreteNewTemplateButton";
            this.helpProvider1.SetShowHelp(this.concreteNewTemplateButton, ((bool)(resources.GetObject("concreteNewTemplateButton.ShowHelp"))));
            this.concreteNewTemplateButton.UseVisualStyleBackColor = true;
            this.concreteNewTemplateButton.Click += new System.EventHandler(this.concreteNewTemplateButton_Click);
            // 
            // openConcreteReportFileButton
            // 
            resources.ApplyResources(this.openConcreteReportFileButton, "openConcreteReportFileButton");
            this.helpProvider1.SetHelpNavigator(this.openConcreteReportFileButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("openConcreteReportFileButton.HelpNavigator"))));
            this.openConcreteReportFileButton.Name = "openConcreteReportFileButton";
            this.helpProvider1.SetShowHelp(this.openConcreteReportFileButton, ((bool)(resources.GetObject("openConcreteReportFileButton.ShowHelp"))));
            this.openConcreteReportFileButton.UseVisualStyleBackColor = true;
            this.openConcreteReportFileButton.Click += new System.EventHandler(this.openConcreteReportFileButton_Click);
            // 
            // concreteReportTemplateTextBox
            // 
            resources.ApplyResources(this.concreteReportTemplateTextBox, "concreteReportTemplateTextBox");
            this.helpProvider1.SetHelpNavigator(this.concreteReportTemplateTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteReportTemplateTextBox.HelpNavigator"))));
            this.concreteReportTemplateTextBox.Name = "concreteReportTemplateTextBox";
            this.concreteReportTemplateTextBox.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.concreteReportTemplateTextBox, ((bool)(resources.GetObject("concreteReportTemplateTextBox.ShowHelp"))));
            this.concreteReportTemplateTextBox.TextChanged += new System.EventHandler(this.concreteReportTemplateTextBox_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.helpProvider1.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // editConcreteReportTemplateButton
            // 
            resources.ApplyResources(this.editConcreteReportTemplateButton, "editConcreteReportTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.editConcreteReportTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("editConcreteReportTemplateButton.HelpNavigator"))));
            this.editConcreteReportTemplateButton.Name = "editConcreteReportTemplateButton";
            this.helpProvider1.SetShowHelp(this.editConcreteReportTemplateButton, ((bool)(resources.GetObject("editConcreteReportTemplateButton.ShowHelp"))));
            this.editConcreteReportTemplateButton.UseVisualStyleBackColor = true;
            this.editConcreteReportTemplateButton.Click += new System.EventHandler(this.editConcreteReportTemplateButton_Click);
            // 
            // thermalMapReportGroupBox
            // 
            resources.ApplyResources(this.thermalMapReportGroupBox, "thermalMapReportGroupBox");
            this.thermalMapReportGroupBox.Controls.Add(this.thermalMapClearButton);
            this.thermalMapReportGroupBox.Controls.Add(this.tMapNewTemplateButton);
            this.thermalMapReportGroupBox.Controls.Add(this.openThermalMapReportFileButton);
            this.thermalMapReportGroupBox.Controls.Add(this.thermalMapReportTemplateTextBox);
            this.thermalMapReportGroupBox.Controls.Add(this.label3);
            this.thermalMapReportGroupBox.Controls.Add(this.editTMapReportTemplateButton);
            this.helpProvider1.SetHelpNavigator(this.thermalMapReportGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("thermalMapReportGroupBox.HelpNavigator"))));
            this.thermalMapReportGroupBox.Name = "thermalMapReportGroupBox";
            this.helpProvider1.SetShowHelp(this.thermalMapReportGroupBox, ((bool)(resources.GetObject("thermalMapReportGroupBox.ShowHelp"))));
            this.thermalMapReportGroupBox.TabStop = false;
            // 
            // thermalMapClearButton
            // 
            resources.ApplyResources(this.thermalMapClearButton, "thermalMapClearButton");
            this.helpProvider1.SetHelpNavigator(this.thermalMapClearButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("thermalMapClearButton.HelpNavigator"))));
            this.thermalMapClearButton.Name = "thermalMapClearButton";
            this.helpProvider1.SetShowHelp(this.thermalMapClearButton, ((bool)(resources.GetObject("thermalMapClearButton.ShowHelp"))));
            this.thermalMapClearButton.UseVisualStyleBackColor = true;
            this.thermalMapClearButton.Click += new System.EventHandler(this.thermalMapClearButton_Click);
            // 
            // tMapNewTemplateButton
            // 
            resources.ApplyResources(this.tMapNewTemplateButton, "tMapNewTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.tMapNewTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tMapNewTemplateButton.HelpNavigator"))));
            this.tMapNewTemplateButton.Name = "tMapNewTemplateButton";
            this.helpProvider1.SetShowHelp(this.tMapNewTemplateButton, ((bool)(resources.GetObject("tMapNewTemplateButton.ShowHelp"))));
            this.tMapNewTemplateButton.UseVisualStyleBackColor = true;
            this.tMapNewTemplateButton.Click += new System.EventHandler(this.tMapNewTemplateButton_Click);
            // 
            // openThermalMapReportFileButton
            // 
            resources.ApplyResources(this.openThermalMapReportFileButton, "openThermalMapReportFileButton");
            this.helpProvider1.SetHelpNavigator(this.openThermalMapReportFileButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("openThermalMapReportFileButton.HelpNavigator"))));
            this.openThermalMapReportFileButton.Name = "openThermalMapReportFileButton";
            this.helpProvider1.SetShowHelp(this.openThermalMapReportFileButton, ((bool)(resources.GetObject("openThermalMapReportFileButton.ShowHelp"))));
            this.openThermalMapReportFileButton.UseVisualStyleBackColor = true;
            this.openThermalMapReportFileButton.Click += new System.EventHandler(this.openThermalMapReportFileButton_Click);
            // 
            // thermalMapReportTemplateTextBox
            // 
            resources.ApplyResources(this.thermalMapReportTemplateTextBox, "thermalMapReportTemplateTextBox");
            this.helpProvider1.SetHelpNavigator(this.thermalMapReportTemplateTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("thermalMapReportTemplateTextBox.HelpNavigator"))));
            this.thermalMapReportTemplateTextBox.Name = "thermalMapReportTemplateTextBox";
            this.thermalMapReportTemplateTextBox.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.thermalMapReportTemplateTextBox, ((bool)(resources.GetObject("thermalMapReportTemplateTextBox.ShowHelp"))));
            this.thermalMapReportTemplateTextBox.TextChanged += new System.EventHandler(this.thermalMapReportTemplateTextBox_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.helpProvider1.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // editTMapReportTemplateButton
            // 
            resources.ApplyResources(this.editTMapReportTemplateButton, "editTMapReportTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.editTMapReportTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("editTMapReportTemplateButton.HelpNavigator"))));
            this.editTMapReportTemplateButton.Name = "editTMapReportTemplateButton";
            this.helpProvider1.SetShowHelp(this.editTMapReportTemplateButton, ((bool)(resources.GetObject("editTMapReportTemplateButton.ShowHelp"))));
            this.editTMapReportTemplateButton.UseVisualStyleBackColor = true;
            this.editTMapReportTemplateButton.Click += new System.EventHandler(this.editTMapReportTemplateButton_Click);
            // 
            // standartReportGroupBox
            // 
            resources.ApplyResources(this.standartReportGroupBox, "standartReportGroupBox");
            this.standartReportGroupBox.Controls.Add(this.standartClearButton);
            this.standartReportGroupBox.Controls.Add(this.standartNewTemplateButton);
            this.standartReportGroupBox.Controls.Add(this.openStandartReportFileButton);
            this.standartReportGroupBox.Controls.Add(this.standartReportTemplateTextBox);
            this.standartReportGroupBox.Controls.Add(this.label1);
            this.standartReportGroupBox.Controls.Add(this.editReportTemplateButton);
            this.helpProvider1.SetHelpNavigator(this.standartReportGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("standartReportGroupBox.HelpNavigator"))));
            this.standartReportGroupBox.Name = "standartReportGroupBox";
            this.helpProvider1.SetShowHelp(this.standartReportGroupBox, ((bool)(resources.GetObject("standartReportGroupBox.ShowHelp"))));
            this.standartReportGroupBox.TabStop = false;
            // 
            // standartClearButton
            // 
            resources.ApplyResources(this.standartClearButton, "standartClearButton");
            this.helpProvider1.SetHelpNavigator(this.standartClearButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("standartClearButton.HelpNavigator"))));
            this.standartClearButton.Name = "standartClearButton";
            this.helpProvider1.SetShowHelp(this.standartClearButton, ((bool)(resources.GetObject("standartClearButton.ShowHelp"))));
            this.standartClearButton.UseVisualStyleBackColor = true;
            this.standartClearButton.Click += new System.EventHandler(this.standartClearButton_Click);
            // 
            // standartNewTemplateButton
            // 
            resources.ApplyResources(this.standartNewTemplateButton, "standartNewTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.standartNewTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("standartNewTemplateButton.HelpNavigator"))));
            this.standartNewTemplateButton.Name = "standartNewTemplateButton";
            this.helpProvider1.SetShowHelp(this.standartNewTemplateButton, ((bool)(resources.GetObject("standartNewTemplateButton.ShowHelp"))));
            this.standartNewTemplateButton.UseVisualStyleBackColor = true;
            this.standartNewTemplateButton.Click += new System.EventHandler(this.standartNewTemplateButton_Click);
            // 
            // openStandartReportFileButton
            // 
            resources.ApplyResources(this.openStandartReportFileButton, "openStandartReportFileButton");
            this.helpProvider1.SetHelpNavigator(this.openStandartReportFileButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("openStandartReportFileButton.HelpNavigator"))));
            this.openStandartReportFileButton.Name = "openStandartReportFileButton";
            this.helpProvider1.SetShowHelp(this.openStandartReportFileButton, ((bool)(resources.GetObject("openStandartReportFileButton.ShowHelp"))));
            this.openStandartReportFileButton.UseVisualStyleBackColor = true;
            this.openStandartReportFileButton.Click += new System.EventHandler(this.openStandartReportFileButton_Click);
            // 
            // standartReportTemplateTextBox
            // 
            resources.ApplyResources(this.standartReportTemplateTextBox, "standartReportTemplateTextBox");
            this.helpProvider1.SetHelpNavigator(this.standartReportTemplateTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("standartReportTemplateTextBox.HelpNavigator"))));
            this.standartReportTemplateTextBox.Name = "standartReportTemplateTextBox";
            this.standartReportTemplateTextBox.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.standartReportTemplateTextBox, ((bool)(resources.GetObject("standartReportTemplateTextBox.ShowHelp"))));
            this.standartReportTemplateTextBox.TextChanged += new System.EventHandler(this.standartReportTemplateTextBox_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.label1.Name = "label1";
            this.helpProvider1.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // editReportTemplateButton
            // 
            resources.ApplyResources(this.editReportTemplateButton, "editReportTemplateButton");
            this.helpProvider1.SetHelpNavigator(this.editReportTemplateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("editReportTemplateButton.HelpNavigator"))));
            this.editReportTemplateButton.Name = "editReportTemplateButton";
            this.helpProvider1.SetShowHelp(this.editReportTemplateButton, ((bool)(resources.GetObject("editReportTemplateButton.ShowHelp"))));
            this.editReportTemplateButton.UseVisualStyleBackColor = true;
            this.editReportTemplateButton.Click += new System.EventHandler(this.editReportTemplateButton_Click);
            // 
            // optionsOkButton
            // 
            resources.ApplyResources(this.optionsOkButton, "optionsOkButton");
            this.helpProvider1.SetHelpNavigator(this.optionsOkButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsOkButton.HelpNavigator"))));
            this.optionsOkButton.Name = "optionsOkButton";
            this.helpProvider1.SetShowHelp(this.optionsOkButton, ((bool)(resources.GetObject("optionsOkButton.ShowHelp"))));
            this.optionsOkButton.UseVisualStyleBackColor = true;
            this.optionsOkButton.Click += new System.EventHandler(this.optionsOkButton_Click);
            // 
            // optionsCancelButton
            // 
            resources.ApplyResources(this.optionsCancelButton, "optionsCancelButton");
            this.helpProvider1.SetHelpNavigator(this.optionsCancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("optionsCancelButton.HelpNavigator"))));
            this.optionsCancelButton.Name = "optionsCancelButton";
            this.helpProvider1.SetShowHelp(this.optionsCancelButton, ((bool)(resources.GetObject("optionsCancelButton.ShowHelp"))));
            this.optionsCancelButton.UseVisualStyleBackColor = true;
            this.optionsCancelButton.Click += new System.EventHandler(this.optionsCancelButton_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // autoSaveFolderBrowserDialog
            // 
            resources.ApplyResources(this.autoSaveFolderBrowserDialog, "autoSaveFolderBrowserDialog");
            // 
            // OptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.optionsOkButton);
            this.Controls.Add(this.optionsCancelButton);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.Plain;
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.optionsTabPage.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.SoftwareCorrectionGroupBox.ResumeLayout(false);
            this.SoftwareCorrectionGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.reportTabPage.ResumeLayout(false);
            this.concreteReportGroupBox.ResumeLayout(false);
            this.concreteReportGroupBox.PerformLayout();
            this.thermalMapReportGroupBox.ResumeLayout(false);
            this.thermalMapReportGroupBox.PerformLayout();
            this.standartReportGroupBox.ResumeLayout(false);
            this.standartReportGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private Crownwood.DotNetMagic.Controls.TabControl tabControl1;
        private Crownwood.DotNetMagic.Controls.TabPage optionsTabPage;
        private Crownwood.DotNetMagic.Controls.TabPage reportTabPage;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton optionsFormatCSVRadioButton;
        private System.Windows.Forms.RadioButton optionsFormatXLSRadioButton;
        private System.Windows.Forms.GroupBox SoftwareCorrectionGroupBox;
        private System.Windows.Forms.CheckBox TempCompHumCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox optiosShowMsgCheckBox;
        private System.Windows.Forms.CheckBox optionsEnableCertificateCheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton optionsFahrenheitRadioButton;
        private System.Windows.Forms.RadioButton optionsCelsiusRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton optinosGMTTimeRadioButton;
        private System.Windows.Forms.RadioButton optionsLocalTimeRadioButton;
        private System.Windows.Forms.Button optionsOkButton;
        private System.Windows.Forms.Button optionsCancelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button editReportTemplateButton;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox haltInternalClockCheckBox;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox smoothGraphTensionComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox smoothGraphCheckBox;
        private System.Windows.Forms.GroupBox standartReportGroupBox;
        private System.Windows.Forms.Button openStandartReportFileButton;
        private System.Windows.Forms.TextBox standartReportTemplateTextBox;
        private System.Windows.Forms.GroupBox thermalMapReportGroupBox;
        private System.Windows.Forms.Button openThermalMapReportFileButton;
        private System.Windows.Forms.TextBox thermalMapReportTemplateTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button editTMapReportTemplateButton;
        private System.Windows.Forms.GroupBox concreteReportGroupBox;
        private System.Windows.Forms.Button openConcreteReportFileButton;
        private System.Windows.Forms.TextBox concreteReportTemplateTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button editConcreteReportTemplateButton;
        private System.Windows.Forms.Button standartNewTemplateButton;
        private System.Windows.Forms.Button concreteNewTemplateButton;
        private System.Windows.Forms.Button tMapNewTemplateButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button concreteClearButton;
        private System.Windows.Forms.Button thermalMapClearButton;
        private System.Windows.Forms.Button standartClearButton;
        private System.Windows.Forms.CheckBox revertSNCheckBox;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button autoSavePathButton;
        private System.Windows.Forms.CheckBox autoSaveEnableCheckBox;
        private System.Windows.Forms.FolderBrowserDialog autoSaveFolderBrowserDialog;
    }
}
