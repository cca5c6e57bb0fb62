namespace ExpressThermo2007Pro
{
    partial class PrintMultiLoggersForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintMultiLoggersForm));
            this.tTCheckBox = new System.Windows.Forms.CheckBox();
            this.missionStatisticsCheckBox = new System.Windows.Forms.CheckBox();
            this.scratchpadCheckBox = new System.Windows.Forms.CheckBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.paperFormatComboBox = new System.Windows.Forms.ComboBox();
            this.logTableCheckBox = new System.Windows.Forms.CheckBox();
            this.logGraphCheckBox = new System.Windows.Forms.CheckBox();
            this.missionSummaryCheckBox = new System.Windows.Forms.CheckBox();
            this.printPreviewButton = new System.Windows.Forms.Button();
            this.printOptionbutton = new System.Windows.Forms.Button();
            this.groupOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.chartOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.loggersTreeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.groupOptionsGroupBox.SuspendLayout();
            this.chartOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggersTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // tTCheckBox
            // 
            this.tTCheckBox.AccessibleDescription = null;
            this.tTCheckBox.AccessibleName = null;
            resources.ApplyResources(this.tTCheckBox, "tTCheckBox");
            this.tTCheckBox.BackgroundImage = null;
            this.tTCheckBox.Font = null;
            this.tTCheckBox.Name = "tTCheckBox";
            this.tTCheckBox.UseVisualStyleBackColor = true;
            this.tTCheckBox.CheckedChanged += new System.EventHandler(this.tTCheckBox_CheckedChanged);
            // 
            // missionStatisticsCheckBox
            // 
            this.missionStatisticsCheckBox.AccessibleDescription = null;
            this.missionStatisticsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.missionStatisticsCheckBox, "missionStatisticsCheckBox");
            this.missionStatisticsCheckBox.BackgroundImage = null;
            this.missionStatisticsCheckBox.Font = null;
            this.missionStatisticsCheckBox.Name = "missionStatisticsCheckBox";
            this.missionStatisticsCheckBox.UseVisualStyleBackColor = true;
            this.missionStatisticsCheckBox.CheckedChanged += new System.EventHandler(this.missionStatisticsCheckBox_CheckedChanged);
            // 
            // scratchpadCheckBox
            // 
            this.scratchpadCheckBox.AccessibleDescription = null;
            this.scratchpadCheckBox.AccessibleName = null;
            resources.ApplyResources(this.scratchpadCheckBox, "scratchpadCheckBox");
            this.scratchpadCheckBox.BackgroundImage = null;
            this.scratchpadCheckBox.Font = null;
            this.scratchpadCheckBox.Name = "scratchpadCheckBox";
            this.scratchpadCheckBox.UseVisualStyleBackColor = true;
            this.scratchpadCheckBox.CheckedChanged += new System.EventHandler(this.scratchpadCheckBox_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.Font = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // paperFormatComboBox
            // 
            this.paperFormatComboBox.AccessibleDescription = null;
            this.paperFormatComboBox.AccessibleName = null;
            resources.ApplyResources(this.paperFormatComboBox, "paperFormatComboBox");
            this.paperFormatComboBox.BackgroundImage = null;
            this.paperFormatComboBox.Font = null;
            this.paperFormatComboBox.FormattingEnabled = true;
            this.paperFormatComboBox.Items.AddRange(new object[] {
            resources.GetString("paperFormatComboBox.Items"),
            resources.GetString("paperFormatComboBox.Items1")});
            this.paperFormatComboBox.Name = "paperFormatComboBox";
            // 
            // logTableCheckBox
            // 
            this.logTableCheckBox.AccessibleDescription = null;
            this.logTableCheckBox.AccessibleName = null;
            resources.ApplyResources(this.logTableCheckBox, "logTableCheckBox");
            this.logTableCheckBox.BackgroundImage = null;
            this.logTableCheckBox.Font = null;
            this.logTableCheckBox.Name = "logTableCheckBox";
            this.logTableCheckBox.UseVisualStyleBackColor = true;
            this.logTableCheckBox.CheckedChanged += new System.EventHandler(this.logTableCheckBox_CheckedChanged);
            // 
            // logGraphCheckBox
            // 
            this.logGraphCheckBox.AccessibleDescription = null;
            this.logGraphCheckBox.AccessibleName = null;
            resources.ApplyResources(this.logGraphCheckBox, "logGraphCheckBox");
            this.logGraphCheckBox.BackgroundImage = null;
            this.logGraphCheckBox.Font = null;
            this.logGraphCheckBox.Name = "logGraphCheckBox";
            this.logGraphCheckBox.UseVisualStyleBackColor = true;
            this.logGraphCheckBox.CheckedChanged += new System.EventHandler(this.logGraphCheckBox_CheckedChanged);
            // 
            // missionSummaryCheckBox
            // 
            this.missionSummaryCheckBox.AccessibleDescription = null;
            this.missionSummaryCheckBox.AccessibleName = null;
            resources.ApplyResources(this.missionSummaryCheckBox, "missionSummaryCheckBox");
            this.missionSummaryCheckBox.BackgroundImage = null;
            this.missionSummaryCheckBox.Font = null;
            this.missionSummaryCheckBox.Name = "missionSummaryCheckBox";
            this.missionSummaryCheckBox.UseVisualStyleBackColor = true;
            this.missionSummaryCheckBox.CheckedChanged += new System.EventHandler(this.missionSummaryCheckBox_CheckedChanged);
            // 
            // printPreviewButton
            // 
            this.printPreviewButton.AccessibleDescription = null;
            this.printPreviewButton.AccessibleName = null;
            resources.ApplyResources(this.printPreviewButton, "printPreviewButton");
            this.printPreviewButton.BackgroundImage = null;
            this.printPreviewButton.Font = null;
            this.printPreviewButton.Name = "printPreviewButton";
            this.printPreviewButton.UseVisualStyleBackColor = true;
            this.printPreviewButton.Click += new System.EventHandler(this.printPreviewButton_Click);
            // 
            // printOptionbutton
            // 
            this.printOptionbutton.AccessibleDescription = null;
            this.printOptionbutton.AccessibleName = null;
            resources.ApplyResources(this.printOptionbutton, "printOptionbutton");
            this.printOptionbutton.BackgroundImage = null;
            this.printOptionbutton.Font = null;
            this.printOptionbutton.Name = "printOptionbutton";
            this.printOptionbutton.UseVisualStyleBackColor = true;
            this.printOptionbutton.Click += new System.EventHandler(this.printOptionbutton_Click);
            // 
            // groupOptionsGroupBox
            // 
            this.groupOptionsGroupBox.AccessibleDescription = null;
            this.groupOptionsGroupBox.AccessibleName = null;
            resources.ApplyResources(this.groupOptionsGroupBox, "groupOptionsGroupBox");
            this.groupOptionsGroupBox.BackgroundImage = null;
            this.groupOptionsGroupBox.Controls.Add(this.missionSummaryCheckBox);
            this.groupOptionsGroupBox.Controls.Add(this.label1);
            this.groupOptionsGroupBox.Controls.Add(this.paperFormatComboBox);
            this.groupOptionsGroupBox.Controls.Add(this.logGraphCheckBox);
            this.groupOptionsGroupBox.Controls.Add(this.tTCheckBox);
            this.groupOptionsGroupBox.Controls.Add(this.logTableCheckBox);
            this.groupOptionsGroupBox.Controls.Add(this.missionStatisticsCheckBox);
            this.groupOptionsGroupBox.Controls.Add(this.scratchpadCheckBox);
            this.groupOptionsGroupBox.Font = null;
            this.groupOptionsGroupBox.Name = "groupOptionsGroupBox";
            this.groupOptionsGroupBox.TabStop = false;
            // 
            // chartOptionsGroupBox
            // 
            this.chartOptionsGroupBox.AccessibleDescription = null;
            this.chartOptionsGroupBox.AccessibleName = null;
            resources.ApplyResources(this.chartOptionsGroupBox, "chartOptionsGroupBox");
            this.chartOptionsGroupBox.BackgroundImage = null;
            this.chartOptionsGroupBox.Controls.Add(this.loggersTreeList);
            this.chartOptionsGroupBox.Controls.Add(this.selectAllCheckBox);
            this.chartOptionsGroupBox.Font = null;
            this.chartOptionsGroupBox.Name = "chartOptionsGroupBox";
            this.chartOptionsGroupBox.TabStop = false;
            // 
            // loggersTreeList
            // 
            this.loggersTreeList.AccessibleDescription = null;
            this.loggersTreeList.AccessibleName = null;
            resources.ApplyResources(this.loggersTreeList, "loggersTreeList");
            this.loggersTreeList.BackgroundImage = null;
            this.loggersTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.loggersTreeList.Font = null;
            this.loggersTreeList.LookAndFeel.SkinName = "iMaginary";
            this.loggersTreeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.loggersTreeList.LookAndFeel.UseWindowsXPTheme = true;
            this.loggersTreeList.Name = "loggersTreeList";
            this.loggersTreeList.OptionsMenu.EnableColumnMenu = false;
            this.loggersTreeList.OptionsMenu.EnableFooterMenu = false;
            this.loggersTreeList.OptionsSelection.MultiSelect = true;
            this.loggersTreeList.OptionsView.ShowCheckBoxes = true;
            this.loggersTreeList.OptionsView.ShowColumns = false;
            this.loggersTreeList.OptionsView.ShowIndicator = false;
            this.loggersTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.loggersTreeList_ShowingEditor);
            this.loggersTreeList.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.loggersTreeList_AfterCheckNode);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "loggerName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AccessibleDescription = null;
            this.selectAllCheckBox.AccessibleName = null;
            resources.ApplyResources(this.selectAllCheckBox, "selectAllCheckBox");
            this.selectAllCheckBox.BackgroundImage = null;
            this.selectAllCheckBox.Font = null;
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // PrintMultiLoggersForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.chartOptionsGroupBox);
            this.Controls.Add(this.groupOptionsGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printPreviewButton);
            this.Controls.Add(this.printOptionbutton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "PrintMultiLoggersForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PrintMultiLoggersForm_Load);
            this.groupOptionsGroupBox.ResumeLayout(false);
            this.groupOptionsGroupBox.PerformLayout();
            this.chartOptionsGroupBox.ResumeLayout(false);
            this.chartOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loggersTreeList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox tTCheckBox;
        private System.Windows.Forms.CheckBox missionStatisticsCheckBox;
        private System.Windows.Forms.CheckBox scratchpadCheckBox;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox paperFormatComboBox;
        private System.Windows.Forms.CheckBox logTableCheckBox;
        private System.Windows.Forms.CheckBox logGraphCheckBox;
        private System.Windows.Forms.CheckBox missionSummaryCheckBox;
        private System.Windows.Forms.Button printPreviewButton;
        private System.Windows.Forms.Button printOptionbutton;
        private System.Windows.Forms.GroupBox groupOptionsGroupBox;
        private System.Windows.Forms.GroupBox chartOptionsGroupBox;
        private DevExpress.XtraTreeList.TreeList loggersTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
    }
}
