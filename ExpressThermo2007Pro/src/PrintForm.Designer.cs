namespace ExpressThermo2007Pro
{
    public partial class PrintForm
    {
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button printOptionbutton;
        private System.Windows.Forms.CheckBox missionSummaryCheckBox;
        private System.Windows.Forms.CheckBox logGraphCheckBox;
        private System.Windows.Forms.CheckBox logTableCheckBox;
        private System.Windows.Forms.ComboBox paperFormatComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox scratchpadCheckBox;
        private System.Windows.Forms.CheckBox missionStatisticsCheckBox;
        private System.Windows.Forms.CheckBox tTCheckBox;
        private System.ComponentModel.BackgroundWorker launchReportWorker;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button printPreviewButton;
        private System.Windows.Forms.CheckBox concreteMaturityCheckBox;

        #region Windows Form Designer generated code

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.printOptionbutton = new System.Windows.Forms.Button();
            this.missionSummaryCheckBox = new System.Windows.Forms.CheckBox();
            this.logGraphCheckBox = new System.Windows.Forms.CheckBox();
            this.logTableCheckBox = new System.Windows.Forms.CheckBox();
            this.paperFormatComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.scratchpadCheckBox = new System.Windows.Forms.CheckBox();
            this.missionStatisticsCheckBox = new System.Windows.Forms.CheckBox();
            this.tTCheckBox = new System.Windows.Forms.CheckBox();
            this.launchReportWorker = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.printPreviewButton = new System.Windows.Forms.Button();
            this.concreteMaturityCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // printOptionbutton
            // 
            this.printOptionbutton.AccessibleDescription = null;
            this.printOptionbutton.AccessibleName = null;
            resources.ApplyResources(this.printOptionbutton, "printOptionbutton");
            this.printOptionbutton.BackgroundImage = null;
            this.printOptionbutton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.printOptionbutton, null);
            this.helpProvider1.SetHelpNavigator(this.printOptionbutton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("printOptionbutton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.printOptionbutton, null);
            this.printOptionbutton.Name = "printOptionbutton";
            this.helpProvider1.SetShowHelp(this.printOptionbutton, ((bool)(resources.GetObject("printOptionbutton.ShowHelp"))));
            this.printOptionbutton.UseVisualStyleBackColor = true;
            this.printOptionbutton.Click += new System.EventHandler(this.printOptionbutton_Click);
            // 
            // missionSummaryCheckBox
            // 
            this.missionSummaryCheckBox.AccessibleDescription = null;
            this.missionSummaryCheckBox.AccessibleName = null;
            resources.ApplyResources(this.missionSummaryCheckBox, "missionSummaryCheckBox");
            this.missionSummaryCheckBox.BackgroundImage = null;
            this.missionSummaryCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.missionSummaryCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.missionSummaryCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("missionSummaryCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.missionSummaryCheckBox, null);
            this.missionSummaryCheckBox.Name = "missionSummaryCheckBox";
            this.helpProvider1.SetShowHelp(this.missionSummaryCheckBox, ((bool)(resources.GetObject("missionSummaryCheckBox.ShowHelp"))));
            this.missionSummaryCheckBox.UseVisualStyleBackColor = true;
            // 
            // logGraphCheckBox
            // 
            this.logGraphCheckBox.AccessibleDescription = null;
            this.logGraphCheckBox.AccessibleName = null;
            resources.ApplyResources(this.logGraphCheckBox, "logGraphCheckBox");
            this.logGraphCheckBox.BackgroundImage = null;
            this.logGraphCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.logGraphCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.logGraphCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logGraphCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.logGraphCheckBox, null);
            this.logGraphCheckBox.Name = "logGraphCheckBox";
            this.helpProvider1.SetShowHelp(this.logGraphCheckBox, ((bool)(resources.GetObject("logGraphCheckBox.ShowHelp"))));
            this.logGraphCheckBox.UseVisualStyleBackColor = true;
            // 
            // logTableCheckBox
            // 
            this.logTableCheckBox.AccessibleDescription = null;
            this.logTableCheckBox.AccessibleName = null;
            resources.ApplyResources(this.logTableCheckBox, "logTableCheckBox");
            this.logTableCheckBox.BackgroundImage = null;
            this.logTableCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.logTableCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.logTableCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logTableCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.logTableCheckBox, null);
            this.logTableCheckBox.Name = "logTableCheckBox";
            this.helpProvider1.SetShowHelp(this.logTableCheckBox, ((bool)(resources.GetObject("logTableCheckBox.ShowHelp"))));
            this.logTableCheckBox.UseVisualStyleBackColor = true;
            // 
            // paperFormatComboBox
            // 
            this.paperFormatComboBox.AccessibleDescription = null;
            this.paperFormatComboBox.AccessibleName = null;
            resources.ApplyResources(this.paperFormatComboBox, "paperFormatComboBox");
            this.paperFormatComboBox.BackgroundImage = null;
            this.paperFormatComboBox.Font = null;
            this.paperFormatComboBox.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.paperFormatComboBox, null);
            this.helpProvider1.SetHelpNavigator(this.paperFormatComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("paperFormatComboBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.paperFormatComboBox, null);
            this.paperFormatComboBox.Items.AddRange(new object[] {
            resources.GetString("paperFormatComboBox.Items"),
            resources.GetString("paperFormatComboBox.Items1")});
            this.paperFormatComboBox.Name = "paperFormatComboBox";
            this.helpProvider1.SetShowHelp(this.paperFormatComboBox, ((bool)(resources.GetObject("paperFormatComboBox.ShowHelp"))));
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
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.cancelButton, null);
            this.helpProvider1.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cancelButton, null);
            this.cancelButton.Name = "cancelButton";
            this.helpProvider1.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // scratchpadCheckBox
            // 
            this.scratchpadCheckBox.AccessibleDescription = null;
            this.scratchpadCheckBox.AccessibleName = null;
            resources.ApplyResources(this.scratchpadCheckBox, "scratchpadCheckBox");
            this.scratchpadCheckBox.BackgroundImage = null;
            this.scratchpadCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.scratchpadCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.scratchpadCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("scratchpadCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.scratchpadCheckBox, null);
            this.scratchpadCheckBox.Name = "scratchpadCheckBox";
            this.helpProvider1.SetShowHelp(this.scratchpadCheckBox, ((bool)(resources.GetObject("scratchpadCheckBox.ShowHelp"))));
            this.scratchpadCheckBox.UseVisualStyleBackColor = true;
            // 
            // missionStatisticsCheckBox
            // 
            this.missionStatisticsCheckBox.AccessibleDescription = null;
            this.missionStatisticsCheckBox.AccessibleName = null;
            resources.ApplyResources(this.missionStatisticsCheckBox, "missionStatisticsCheckBox");
            this.missionStatisticsCheckBox.BackgroundImage = null;
            this.missionStatisticsCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.missionStatisticsCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.missionStatisticsCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("missionStatisticsCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.missionStatisticsCheckBox, null);
            this.missionStatisticsCheckBox.Name = "missionStatisticsCheckBox";
            this.helpProvider1.SetShowHelp(this.missionStatisticsCheckBox, ((bool)(resources.GetObject("missionStatisticsCheckBox.ShowHelp"))));
            this.missionStatisticsCheckBox.UseVisualStyleBackColor = true;
            // 
            // tTCheckBox
            // 
            this.tTCheckBox.AccessibleDescription = null;
            this.tTCheckBox.AccessibleName = null;
            resources.ApplyResources(this.tTCheckBox, "tTCheckBox");
            this.tTCheckBox.BackgroundImage = null;
            this.tTCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.tTCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.tTCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tTCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tTCheckBox, null);
            this.tTCheckBox.Name = "tTCheckBox";
            this.helpProvider1.SetShowHelp(this.tTCheckBox, ((bool)(resources.GetObject("tTCheckBox.ShowHelp"))));
            this.tTCheckBox.UseVisualStyleBackColor = true;
            // 
            // launchReportWorker
            // 
            this.launchReportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.launchReportWorker_DoWork);
            this.launchReportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.launchReportWorker_RunWorkerCompleted);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // printPreviewButton
            // 
            this.printPreviewButton.AccessibleDescription = null;
            this.printPreviewButton.AccessibleName = null;
            resources.ApplyResources(this.printPreviewButton, "printPreviewButton");
            this.printPreviewButton.BackgroundImage = null;
            this.printPreviewButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.printPreviewButton, null);
            this.helpProvider1.SetHelpNavigator(this.printPreviewButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("printPreviewButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.printPreviewButton, null);
            this.printPreviewButton.Name = "printPreviewButton";
            this.helpProvider1.SetShowHelp(this.printPreviewButton, ((bool)(resources.GetObject("printPreviewButton.ShowHelp"))));
            this.printPreviewButton.UseVisualStyleBackColor = true;
            this.printPreviewButton.Click += new System.EventHandler(this.printPreviewButton_Click);
            // 
            // concreteMaturityCheckBox
            // 
            this.concreteMaturityCheckBox.AccessibleDescription = null;
            this.concreteMaturityCheckBox.AccessibleName = null;
            resources.ApplyResources(this.concreteMaturityCheckBox, "concreteMaturityCheckBox");
            this.concreteMaturityCheckBox.BackgroundImage = null;
            this.concreteMaturityCheckBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.concreteMaturityCheckBox, null);
            this.helpProvider1.SetHelpNavigator(this.concreteMaturityCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("concreteMaturityCheckBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.concreteMaturityCheckBox, null);
            this.concreteMaturityCheckBox.Name = "concreteMaturityCheckBox";
            this.helpProvider1.SetShowHelp(this.concreteMaturityCheckBox, ((bool)(resources.GetObject("concreteMaturityCheckBox.ShowHelp"))));
            this.concreteMaturityCheckBox.UseVisualStyleBackColor = true;
            // 
            // PrintForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.concreteMaturityCheckBox);
            this.Controls.Add(this.tTCheckBox);
            this.Controls.Add(this.missionStatisticsCheckBox);
            this.Controls.Add(this.scratchpadCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.paperFormatComboBox);
            this.Controls.Add(this.logTableCheckBox);
            this.Controls.Add(this.logGraphCheckBox);
            this.Controls.Add(this.missionSummaryCheckBox);
            this.Controls.Add(this.printPreviewButton);
            this.Controls.Add(this.printOptionbutton);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.helpProvider1.SetHelpKeyword(this, null);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.Load += new System.EventHandler(this.PrintForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.PrintForm_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion    
    }
}
#endregion
