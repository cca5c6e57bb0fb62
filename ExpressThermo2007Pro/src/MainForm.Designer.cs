namespace ExpressThermo2007Pro
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusBarControl1 = new Crownwood.DotNetMagic.Controls.StatusBarControl();
            this.messageStatusPanel = new Crownwood.DotNetMagic.Controls.StatusPanel();
            this.messageStatusLabel = new System.Windows.Forms.Label();
            this.progressStatusPanel = new Crownwood.DotNetMagic.Controls.StatusPanel();
            this.programingProgressBar = new System.Windows.Forms.ProgressBar();
            this.warningIconStatusPanel = new Crownwood.DotNetMagic.Controls.StatusPanel();
            this.localGMTTimeStatusPanel = new Crownwood.DotNetMagic.Controls.StatusPanel();
            this.Local_GMTTimeLabel = new System.Windows.Forms.Label();
            this.statusPanel1 = new Crownwood.DotNetMagic.Controls.StatusPanel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.missionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMissionTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.importFromTempTecRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromTekPenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleLoggerReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleLoggerReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.flattenDateTimeAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thermalMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadTestDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTMapFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.concreteMaturityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maturityCurveEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importDataFromPDAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.activateProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expressThermoNaWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonsToolStrip = new System.Windows.Forms.ToolStrip();
            this.newiButtonToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.setupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.stopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openFileToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.singleLoggerReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleLoggerReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ibuttonContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openTemplateFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.downloadLogBW = new System.ComponentModel.BackgroundWorker();
            this.progressBarTimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.checkUpdatesBW = new System.ComponentModel.BackgroundWorker();
            this.updateDonwloadNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.hideNotifyIconTimer = new System.Windows.Forms.Timer(this.components);
            this.messageStatusPanel.SuspendLayout();
            this.progressStatusPanel.SuspendLayout();
            this.localGMTTimeStatusPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.buttonsToolStrip.SuspendLayout();
            this.ibuttonContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBarControl1
            // 
            this.statusBarControl1.AccessibleDescription = null;
            this.statusBarControl1.AccessibleName = null;
            resources.ApplyResources(this.statusBarControl1, "statusBarControl1");
            this.statusBarControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.statusBarControl1.BackgroundImage = null;
            this.statusBarControl1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.statusBarControl1, null);
            this.helpProvider1.SetHelpNavigator(this.statusBarControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusBarControl1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.statusBarControl1, null);
            this.statusBarControl1.Name = "statusBarControl1";
            this.helpProvider1.SetShowHelp(this.statusBarControl1, ((bool)(resources.GetObject("statusBarControl1.ShowHelp"))));
            this.statusBarControl1.SizingGrip = false;
            this.statusBarControl1.StatusPanels.AddRange(new Crownwood.DotNetMagic.Controls.StatusPanel[] {
            this.messageStatusPanel,
            this.progressStatusPanel,
            this.warningIconStatusPanel,
            this.localGMTTimeStatusPanel,
            this.statusPanel1});
            this.statusBarControl1.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            // 
            // messageStatusPanel
            // 
            this.messageStatusPanel.AccessibleDescription = null;
            this.messageStatusPanel.AccessibleName = null;
            resources.ApplyResources(this.messageStatusPanel, "messageStatusPanel");
            this.messageStatusPanel.BackgroundImage = null;
            this.messageStatusPanel.Controls.Add(this.messageStatusLabel);
            this.messageStatusPanel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.messageStatusPanel, null);
            this.helpProvider1.SetHelpNavigator(this.messageStatusPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messageStatusPanel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.messageStatusPanel, null);
            this.messageStatusPanel.Name = "messageStatusPanel";
            this.messageStatusPanel.RequestedWidth = 350;
            this.helpProvider1.SetShowHelp(this.messageStatusPanel, ((bool)(resources.GetObject("messageStatusPanel.ShowHelp"))));
            // 
            // messageStatusLabel
            // 
            this.messageStatusLabel.AccessibleDescription = null;
            this.messageStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.messageStatusLabel, "messageStatusLabel");
            this.messageStatusLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.messageStatusLabel, null);
            this.helpProvider1.SetHelpNavigator(this.messageStatusLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("messageStatusLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.messageStatusLabel, null);
            this.messageStatusLabel.Name = "messageStatusLabel";
            this.helpProvider1.SetShowHelp(this.messageStatusLabel, ((bool)(resources.GetObject("messageStatusLabel.ShowHelp"))));
            // 
            // progressStatusPanel
            // 
            this.progressStatusPanel.AccessibleDescription = null;
            this.progressStatusPanel.AccessibleName = null;
            resources.ApplyResources(this.progressStatusPanel, "progressStatusPanel");
            this.progressStatusPanel.BackgroundImage = null;
            this.progressStatusPanel.Controls.Add(this.programingProgressBar);
            this.progressStatusPanel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.progressStatusPanel, null);
            this.helpProvider1.SetHelpNavigator(this.progressStatusPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("progressStatusPanel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.progressStatusPanel, null);
            this.progressStatusPanel.Name = "progressStatusPanel";
            this.progressStatusPanel.RequestedWidth = 102;
            this.helpProvider1.SetShowHelp(this.progressStatusPanel, ((bool)(resources.GetObject("progressStatusPanel.ShowHelp"))));
            // 
            // programingProgressBar
            // 
            this.programingProgressBar.AccessibleDescription = null;
            this.programingProgressBar.AccessibleName = null;
            resources.ApplyResources(this.programingProgressBar, "programingProgressBar");
            this.programingProgressBar.BackgroundImage = null;
            this.programingProgressBar.Font = null;
            this.helpProvider1.SetHelpKeyword(this.programingProgressBar, null);
            this.helpProvider1.SetHelpNavigator(this.programingProgressBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("programingProgressBar.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.programingProgressBar, null);
            this.programingProgressBar.Maximum = 1000;
            this.programingProgressBar.MaximumSize = new System.Drawing.Size(100, 13);
            this.programingProgressBar.MinimumSize = new System.Drawing.Size(100, 13);
            this.programingProgressBar.Name = "programingProgressBar";
            this.helpProvider1.SetShowHelp(this.programingProgressBar, ((bool)(resources.GetObject("programingProgressBar.ShowHelp"))));
            // 
            // warningIconStatusPanel
            // 
            this.warningIconStatusPanel.AccessibleDescription = null;
            this.warningIconStatusPanel.AccessibleName = null;
            resources.ApplyResources(this.warningIconStatusPanel, "warningIconStatusPanel");
            this.warningIconStatusPanel.BackgroundImage = null;
            this.warningIconStatusPanel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.warningIconStatusPanel, null);
            this.helpProvider1.SetHelpNavigator(this.warningIconStatusPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("warningIconStatusPanel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.warningIconStatusPanel, null);
            this.warningIconStatusPanel.Name = "warningIconStatusPanel";
            this.warningIconStatusPanel.RequestedWidth = 20;
            this.helpProvider1.SetShowHelp(this.warningIconStatusPanel, ((bool)(resources.GetObject("warningIconStatusPanel.ShowHelp"))));
            // 
            // localGMTTimeStatusPanel
            // 
            this.localGMTTimeStatusPanel.AccessibleDescription = null;
            this.localGMTTimeStatusPanel.AccessibleName = null;
            resources.ApplyResources(this.localGMTTimeStatusPanel, "localGMTTimeStatusPanel");
            this.localGMTTimeStatusPanel.BackgroundImage = null;
            this.localGMTTimeStatusPanel.Controls.Add(this.Local_GMTTimeLabel);
            this.localGMTTimeStatusPanel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.localGMTTimeStatusPanel, null);
            this.helpProvider1.SetHelpNavigator(this.localGMTTimeStatusPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("localGMTTimeStatusPanel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.localGMTTimeStatusPanel, null);
            this.localGMTTimeStatusPanel.Name = "localGMTTimeStatusPanel";
            this.localGMTTimeStatusPanel.RequestedWidth = 40;
            this.helpProvider1.SetShowHelp(this.localGMTTimeStatusPanel, ((bool)(resources.GetObject("localGMTTimeStatusPanel.ShowHelp"))));
            // 
            // Local_GMTTimeLabel
            // 
            this.Local_GMTTimeLabel.AccessibleDescription = null;
            this.Local_GMTTimeLabel.AccessibleName = null;
            resources.ApplyResources(this.Local_GMTTimeLabel, "Local_GMTTimeLabel");
            this.Local_GMTTimeLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.Local_GMTTimeLabel, null);
            this.helpProvider1.SetHelpNavigator(this.Local_GMTTimeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("Local_GMTTimeLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.Local_GMTTimeLabel, null);
            this.Local_GMTTimeLabel.Name = "Local_GMTTimeLabel";
            this.helpProvider1.SetShowHelp(this.Local_GMTTimeLabel, ((bool)(resources.GetObject("Local_GMTTimeLabel.ShowHelp"))));
            // 
            // statusPanel1
            // 
            this.statusPanel1.AccessibleDescription = null;
            this.statusPanel1.AccessibleName = null;
            resources.ApplyResources(this.statusPanel1, "statusPanel1");
            this.statusPanel1.AutoSizing = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusPanel1.BackgroundImage = null;
            this.statusPanel1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.statusPanel1, null);
            this.helpProvider1.SetHelpNavigator(this.statusPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.statusPanel1, null);
            this.statusPanel1.Name = "statusPanel1";
            this.helpProvider1.SetShowHelp(this.statusPanel1, ((bool)(resources.GetObject("statusPanel1.ShowHelp"))));
            // 
            // menuStrip1
            // 
            this.menuStrip1.AccessibleDescription = null;
            this.menuStrip1.AccessibleName = null;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.BackgroundImage = null;
            this.menuStrip1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.menuStrip1, null);
            this.helpProvider1.SetHelpNavigator(this.menuStrip1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("menuStrip1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.menuStrip1, null);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.missionToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.modulesToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.helpProvider1.SetShowHelp(this.menuStrip1, ((bool)(resources.GetObject("menuStrip1.ShowHelp"))));
            this.menuStrip1.MouseHover += new System.EventHandler(this.menuStrip1_MouseHover);
            // 
            // missionToolStripMenuItem
            // 
            this.missionToolStripMenuItem.AccessibleDescription = null;
            this.missionToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.missionToolStripMenuItem, "missionToolStripMenuItem");
            this.missionToolStripMenuItem.BackgroundImage = null;
            this.missionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.newMissionToolStripMenuItem,
            this.newMissionTemplateToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.closeFileToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.saveAsTemplateToolStripMenuItem,
            this.toolStripSeparator3,
            this.importFromTempTecRToolStripMenuItem,
            this.importFromTekPenToolStripMenuItem,
            this.toolStripMenuItem2,
            this.stopToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.missionToolStripMenuItem.Name = "missionToolStripMenuItem";
            this.missionToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.missionToolStripMenuItem.DropDownOpened += new System.EventHandler(this.missionToolStripMenuItem_DropDownOpened);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.AccessibleDescription = null;
            this.newToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.BackgroundImage = null;
            this.newToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_new_2424sh;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.AccessibleDescription = null;
            this.openToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.BackgroundImage = null;
            this.openToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_folder_2424sh;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // newMissionToolStripMenuItem
            // 
            this.newMissionToolStripMenuItem.AccessibleDescription = null;
            this.newMissionToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newMissionToolStripMenuItem, "newMissionToolStripMenuItem");
            this.newMissionToolStripMenuItem.BackgroundImage = null;
            this.newMissionToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_gear_2424;
            this.newMissionToolStripMenuItem.Name = "newMissionToolStripMenuItem";
            this.newMissionToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newMissionToolStripMenuItem.Click += new System.EventHandler(this.newMissionToolStripMenuItem_Click);
            // 
            // newMissionTemplateToolStripMenuItem
            // 
            this.newMissionTemplateToolStripMenuItem.AccessibleDescription = null;
            this.newMissionTemplateToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.newMissionTemplateToolStripMenuItem, "newMissionTemplateToolStripMenuItem");
            this.newMissionTemplateToolStripMenuItem.BackgroundImage = null;
            this.newMissionTemplateToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.mission_template_2424sh;
            this.newMissionTemplateToolStripMenuItem.Name = "newMissionTemplateToolStripMenuItem";
            this.newMissionTemplateToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.newMissionTemplateToolStripMenuItem.Click += new System.EventHandler(this.missionTemplateToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.AccessibleDescription = null;
            this.toolStripSeparator.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
            this.toolStripSeparator.Name = "toolStripSeparator";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.AccessibleDescription = null;
            this.saveToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.BackgroundImage = null;
            this.saveToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_disk_1616pl;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // closeFileToolStripMenuItem
            // 
            this.closeFileToolStripMenuItem.AccessibleDescription = null;
            this.closeFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.closeFileToolStripMenuItem, "closeFileToolStripMenuItem");
            this.closeFileToolStripMenuItem.BackgroundImage = null;
            this.closeFileToolStripMenuItem.Name = "closeFileToolStripMenuItem";
            this.closeFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.closeFileToolStripMenuItem.Click += new System.EventHandler(this.closeFileToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.AccessibleDescription = null;
            this.exportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.BackgroundImage = null;
            this.exportToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.export1_2424sh;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // saveAsTemplateToolStripMenuItem
            // 
            this.saveAsTemplateToolStripMenuItem.AccessibleDescription = null;
            this.saveAsTemplateToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.saveAsTemplateToolStripMenuItem, "saveAsTemplateToolStripMenuItem");
            this.saveAsTemplateToolStripMenuItem.BackgroundImage = null;
            this.saveAsTemplateToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.save_template_2424sh;
            this.saveAsTemplateToolStripMenuItem.Name = "saveAsTemplateToolStripMenuItem";
            this.saveAsTemplateToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.saveAsTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveAsTemplateToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // importFromTempTecRToolStripMenuItem
            // 
            this.importFromTempTecRToolStripMenuItem.AccessibleDescription = null;
            this.importFromTempTecRToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.importFromTempTecRToolStripMenuItem, "importFromTempTecRToolStripMenuItem");
            this.importFromTempTecRToolStripMenuItem.BackgroundImage = null;
            this.importFromTempTecRToolStripMenuItem.Name = "importFromTempTecRToolStripMenuItem";
            this.importFromTempTecRToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.importFromTempTecRToolStripMenuItem.Click += new System.EventHandler(this.importFromTempTecRToolStripMenuItem_Click);
            // 
            // importFromTekPenToolStripMenuItem
            // 
            this.importFromTekPenToolStripMenuItem.AccessibleDescription = null;
            this.importFromTekPenToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.importFromTekPenToolStripMenuItem, "importFromTekPenToolStripMenuItem");
            this.importFromTekPenToolStripMenuItem.BackgroundImage = null;
            this.importFromTekPenToolStripMenuItem.Name = "importFromTekPenToolStripMenuItem";
            this.importFromTekPenToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.importFromTekPenToolStripMenuItem.Click += new System.EventHandler(this.importFromTekPenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.AccessibleDescription = null;
            this.toolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.AccessibleDescription = null;
            this.stopToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.BackgroundImage = null;
            this.stopToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.stop_2424sh;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.AccessibleDescription = null;
            this.refreshToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.BackgroundImage = null;
            this.refreshToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.refresh_2424sh;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.AccessibleDescription = null;
            this.printToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.BackgroundImage = null;
            this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleLoggerReportToolStripMenuItem,
            this.multipleLoggerReportToolStripMenuItem,
            this.toolStripMenuItem3,
            this.flattenDateTimeAxisToolStripMenuItem});
            this.printToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.printer3_2424sh;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // singleLoggerReportToolStripMenuItem
            // 
            this.singleLoggerReportToolStripMenuItem.AccessibleDescription = null;
            this.singleLoggerReportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.singleLoggerReportToolStripMenuItem, "singleLoggerReportToolStripMenuItem");
            this.singleLoggerReportToolStripMenuItem.BackgroundImage = null;
            this.singleLoggerReportToolStripMenuItem.Name = "singleLoggerReportToolStripMenuItem";
            this.singleLoggerReportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.singleLoggerReportToolStripMenuItem.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // multipleLoggerReportToolStripMenuItem
            // 
            this.multipleLoggerReportToolStripMenuItem.AccessibleDescription = null;
            this.multipleLoggerReportToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.multipleLoggerReportToolStripMenuItem, "multipleLoggerReportToolStripMenuItem");
            this.multipleLoggerReportToolStripMenuItem.BackgroundImage = null;
            this.multipleLoggerReportToolStripMenuItem.Name = "multipleLoggerReportToolStripMenuItem";
            this.multipleLoggerReportToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.multipleLoggerReportToolStripMenuItem.Click += new System.EventHandler(this.multipleLoggerReportToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.AccessibleDescription = null;
            this.toolStripMenuItem3.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // flattenDateTimeAxisToolStripMenuItem
            // 
            this.flattenDateTimeAxisToolStripMenuItem.AccessibleDescription = null;
            this.flattenDateTimeAxisToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.flattenDateTimeAxisToolStripMenuItem, "flattenDateTimeAxisToolStripMenuItem");
            this.flattenDateTimeAxisToolStripMenuItem.BackgroundImage = null;
            this.flattenDateTimeAxisToolStripMenuItem.CheckOnClick = true;
            this.flattenDateTimeAxisToolStripMenuItem.Name = "flattenDateTimeAxisToolStripMenuItem";
            this.flattenDateTimeAxisToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.flattenDateTimeAxisToolStripMenuItem.Click += new System.EventHandler(this.flattenDateTimeAxisToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.AccessibleDescription = null;
            this.exitToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.BackgroundImage = null;
            this.exitToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.exit_2424sh;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.AccessibleDescription = null;
            this.toolsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.BackgroundImage = null;
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.AccessibleDescription = null;
            this.optionsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.BackgroundImage = null;
            this.optionsToolStripMenuItem.Image = global::ExpressThermo2007Pro.Properties.Resources.window_preferences_2424sh;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // modulesToolStripMenuItem
            // 
            this.modulesToolStripMenuItem.AccessibleDescription = null;
            this.modulesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.modulesToolStripMenuItem, "modulesToolStripMenuItem");
            this.modulesToolStripMenuItem.BackgroundImage = null;
            this.modulesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.thermalMappingToolStripMenuItem,
            this.concreteMaturityToolStripMenuItem});
            this.modulesToolStripMenuItem.Name = "modulesToolStripMenuItem";
            this.modulesToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // thermalMappingToolStripMenuItem
            // 
            this.thermalMappingToolStripMenuItem.AccessibleDescription = null;
            this.thermalMappingToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.thermalMappingToolStripMenuItem, "thermalMappingToolStripMenuItem");
            this.thermalMappingToolStripMenuItem.BackgroundImage = null;
            this.thermalMappingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openTestToolStripMenuItem,
            this.downloadTestDataToolStripMenuItem,
            this.setupMappingToolStripMenuItem,
            this.exportTMapFileToolStripMenuItem});
            this.thermalMappingToolStripMenuItem.Name = "thermalMappingToolStripMenuItem";
            this.thermalMappingToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // openTestToolStripMenuItem
            // 
            this.openTestToolStripMenuItem.AccessibleDescription = null;
            this.openTestToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.openTestToolStripMenuItem, "openTestToolStripMenuItem");
            this.openTestToolStripMenuItem.BackgroundImage = null;
            this.openTestToolStripMenuItem.Name = "openTestToolStripMenuItem";
            this.openTestToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.openTestToolStripMenuItem.Click += new System.EventHandler(this.openTestToolStripMenuItem_Click);
            // 
            // downloadTestDataToolStripMenuItem
            // 
            this.downloadTestDataToolStripMenuItem.AccessibleDescription = null;
            this.downloadTestDataToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.downloadTestDataToolStripMenuItem, "downloadTestDataToolStripMenuItem");
            this.downloadTestDataToolStripMenuItem.BackgroundImage = null;
            this.downloadTestDataToolStripMenuItem.Name = "downloadTestDataToolStripMenuItem";
            this.downloadTestDataToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.downloadTestDataToolStripMenuItem.Click += new System.EventHandler(this.downloadTestDataToolStripMenuItem_Click);
            // 
            // setupMappingToolStripMenuItem
            // 
            this.setupMappingToolStripMenuItem.AccessibleDescription = null;
            this.setupMappingToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.setupMappingToolStripMenuItem, "setupMappingToolStripMenuItem");
            this.setupMappingToolStripMenuItem.BackgroundImage = null;
            this.setupMappingToolStripMenuItem.Name = "setupMappingToolStripMenuItem";
            this.setupMappingToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.setupMappingToolStripMenuItem.Click += new System.EventHandler(this.setupMappingToolStripMenuItem_Click);
            // 
            // exportTMapFileToolStripMenuItem
            // 
            this.exportTMapFileToolStripMenuItem.AccessibleDescription = null;
            this.exportTMapFileToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.exportTMapFileToolStripMenuItem, "exportTMapFileToolStripMenuItem");
            this.exportTMapFileToolStripMenuItem.BackgroundImage = null;
            this.exportTMapFileToolStripMenuItem.Name = "exportTMapFileToolStripMenuItem";
            this.exportTMapFileToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.exportTMapFileToolStripMenuItem.Click += new System.EventHandler(this.exportTMapFileToolStripMenuItem_Click);
            // 
            // concreteMaturityToolStripMenuItem
            // 
            this.concreteMaturityToolStripMenuItem.AccessibleDescription = null;
            this.concreteMaturityToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.concreteMaturityToolStripMenuItem, "concreteMaturityToolStripMenuItem");
            this.concreteMaturityToolStripMenuItem.BackgroundImage = null;
            this.concreteMaturityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupProjectToolStripMenuItem,
            this.maturityCurveEditorToolStripMenuItem,
            this.importDataFromPDAToolStripMenuItem});
            this.concreteMaturityToolStripMenuItem.Name = "concreteMaturityToolStripMenuItem";
            this.concreteMaturityToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // setupProjectToolStripMenuItem
            // 
            this.setupProjectToolStripMenuItem.AccessibleDescription = null;
            this.setupProjectToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.setupProjectToolStripMenuItem, "setupProjectToolStripMenuItem");
            this.setupProjectToolStripMenuItem.BackgroundImage = null;
            this.setupProjectToolStripMenuItem.Name = "setupProjectToolStripMenuItem";
            this.setupProjectToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.setupProjectToolStripMenuItem.Click += new System.EventHandler(this.setupProjectToolStripMenuItem_Click);
            // 
            // maturityCurveEditorToolStripMenuItem
            // 
            this.maturityCurveEditorToolStripMenuItem.AccessibleDescription = null;
            this.maturityCurveEditorToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveEditorToolStripMenuItem, "maturityCurveEditorToolStripMenuItem");
            this.maturityCurveEditorToolStripMenuItem.BackgroundImage = null;
            this.maturityCurveEditorToolStripMenuItem.Name = "maturityCurveEditorToolStripMenuItem";
            this.maturityCurveEditorToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.maturityCurveEditorToolStripMenuItem.Click += new System.EventHandler(this.maturityCurveEditorToolStripMenuItem_Click);
            // 
            // importDataFromPDAToolStripMenuItem
            // 
            this.importDataFromPDAToolStripMenuItem.AccessibleDescription = null;
            this.importDataFromPDAToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.importDataFromPDAToolStripMenuItem, "importDataFromPDAToolStripMenuItem");
            this.importDataFromPDAToolStripMenuItem.BackgroundImage = null;
            this.importDataFromPDAToolStripMenuItem.Name = "importDataFromPDAToolStripMenuItem";
            this.importDataFromPDAToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.importDataFromPDAToolStripMenuItem.Click += new System.EventHandler(this.importDataFromPDAToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.AccessibleDescription = null;
            this.windowToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.windowToolStripMenuItem, "windowToolStripMenuItem");
            this.windowToolStripMenuItem.BackgroundImage = null;
            this.windowToolStripMenuItem.CheckOnClick = true;
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.AccessibleDescription = null;
            this.helpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.BackgroundImage = null;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator5,
            this.activateProductToolStripMenuItem,
            this.checkUpdatesToolStripMenuItem,
            this.expressThermoNaWebToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.AccessibleDescription = null;
            this.indexToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
            this.indexToolStripMenuItem.BackgroundImage = null;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.AccessibleDescription = null;
            this.searchToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.BackgroundImage = null;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // activateProductToolStripMenuItem
            // 
            this.activateProductToolStripMenuItem.AccessibleDescription = null;
            this.activateProductToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.activateProductToolStripMenuItem, "activateProductToolStripMenuItem");
            this.activateProductToolStripMenuItem.BackgroundImage = null;
            this.activateProductToolStripMenuItem.Name = "activateProductToolStripMenuItem";
            this.activateProductToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.activateProductToolStripMenuItem.Click += new System.EventHandler(this.activateProductToolStripMenuItem_Click);
            // 
            // checkUpdatesToolStripMenuItem
            // 
            this.checkUpdatesToolStripMenuItem.AccessibleDescription = null;
            this.checkUpdatesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.checkUpdatesToolStripMenuItem, "checkUpdatesToolStripMenuItem");
            this.checkUpdatesToolStripMenuItem.BackgroundImage = null;
            this.checkUpdatesToolStripMenuItem.Name = "checkUpdatesToolStripMenuItem";
            this.checkUpdatesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.checkUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkUpdatesToolStripMenuItem_Click);
            // 
            // expressThermoNaWebToolStripMenuItem
            // 
            this.expressThermoNaWebToolStripMenuItem.AccessibleDescription = null;
            this.expressThermoNaWebToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.expressThermoNaWebToolStripMenuItem, "expressThermoNaWebToolStripMenuItem");
            this.expressThermoNaWebToolStripMenuItem.BackgroundImage = null;
            this.expressThermoNaWebToolStripMenuItem.Name = "expressThermoNaWebToolStripMenuItem";
            this.expressThermoNaWebToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.expressThermoNaWebToolStripMenuItem.Click += new System.EventHandler(this.expressThermoNaWebToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.AccessibleDescription = null;
            this.toolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.AccessibleDescription = null;
            this.aboutToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.BackgroundImage = null;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // buttonsToolStrip
            // 
            this.buttonsToolStrip.AccessibleDescription = null;
            this.buttonsToolStrip.AccessibleName = null;
            resources.ApplyResources(this.buttonsToolStrip, "buttonsToolStrip");
            this.buttonsToolStrip.BackgroundImage = null;
            this.buttonsToolStrip.Font = null;
            this.helpProvider1.SetHelpKeyword(this.buttonsToolStrip, null);
            this.helpProvider1.SetHelpNavigator(this.buttonsToolStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("buttonsToolStrip.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.buttonsToolStrip, null);
            this.buttonsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newiButtonToolStripButton,
            this.refreshToolStripButton,
            this.setupToolStripButton,
            this.stopToolStripButton,
            this.openFileToolStripButton,
            this.saveToolStripButton,
            this.exportToolStripButton,
            this.printToolStripButton});
            this.buttonsToolStrip.Name = "buttonsToolStrip";
            this.helpProvider1.SetShowHelp(this.buttonsToolStrip, ((bool)(resources.GetObject("buttonsToolStrip.ShowHelp"))));
            this.buttonsToolStrip.MouseHover += new System.EventHandler(this.buttonsToolStrip_MouseHover);
            // 
            // newiButtonToolStripButton
            // 
            this.newiButtonToolStripButton.AccessibleDescription = null;
            this.newiButtonToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.newiButtonToolStripButton, "newiButtonToolStripButton");
            this.newiButtonToolStripButton.BackgroundImage = null;
            this.newiButtonToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newiButtonToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_new_2424sh;
            this.newiButtonToolStripButton.Name = "newiButtonToolStripButton";
            this.newiButtonToolStripButton.Click += new System.EventHandler(this.newiButtonToolStripButton_Click);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.AccessibleDescription = null;
            this.refreshToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.refreshToolStripButton, "refreshToolStripButton");
            this.refreshToolStripButton.BackgroundImage = null;
            this.refreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.refresh_2424sh;
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Click += new System.EventHandler(this.refreshToolStripButton_Click);
            // 
            // setupToolStripButton
            // 
            this.setupToolStripButton.AccessibleDescription = null;
            this.setupToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.setupToolStripButton, "setupToolStripButton");
            this.setupToolStripButton.BackgroundImage = null;
            this.setupToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.setupToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_gear_2424;
            this.setupToolStripButton.Name = "setupToolStripButton";
            this.setupToolStripButton.Click += new System.EventHandler(this.setupToolStripButton_Click);
            // 
            // stopToolStripButton
            // 
            this.stopToolStripButton.AccessibleDescription = null;
            this.stopToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.stopToolStripButton, "stopToolStripButton");
            this.stopToolStripButton.BackgroundImage = null;
            this.stopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stopToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.stop_2424sh;
            this.stopToolStripButton.Name = "stopToolStripButton";
            this.stopToolStripButton.Click += new System.EventHandler(this.stopToolStripButton_Click);
            // 
            // openFileToolStripButton
            // 
            this.openFileToolStripButton.AccessibleDescription = null;
            this.openFileToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.openFileToolStripButton, "openFileToolStripButton");
            this.openFileToolStripButton.BackgroundImage = null;
            this.openFileToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openFileToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_folder_2424sh;
            this.openFileToolStripButton.Name = "openFileToolStripButton";
            this.openFileToolStripButton.Click += new System.EventHandler(this.openFileToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.AccessibleDescription = null;
            this.saveToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.BackgroundImage = null;
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.iButton_disk_2424sh;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // exportToolStripButton
            // 
            this.exportToolStripButton.AccessibleDescription = null;
            this.exportToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.exportToolStripButton, "exportToolStripButton");
            this.exportToolStripButton.BackgroundImage = null;
            this.exportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.export1_2424sh;
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Click += new System.EventHandler(this.exportToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.AccessibleDescription = null;
            this.printToolStripButton.AccessibleName = null;
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.BackgroundImage = null;
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.singleLoggerReportToolStripMenuItem1,
            this.multipleLoggerReportToolStripMenuItem1});
            this.printToolStripButton.Image = global::ExpressThermo2007Pro.Properties.Resources.printer3_2424sh;
            this.printToolStripButton.Name = "printToolStripButton";
            // 
            // singleLoggerReportToolStripMenuItem1
            // 
            this.singleLoggerReportToolStripMenuItem1.AccessibleDescription = null;
            this.singleLoggerReportToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.singleLoggerReportToolStripMenuItem1, "singleLoggerReportToolStripMenuItem1");
            this.singleLoggerReportToolStripMenuItem1.BackgroundImage = null;
            this.singleLoggerReportToolStripMenuItem1.Name = "singleLoggerReportToolStripMenuItem1";
            this.singleLoggerReportToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.singleLoggerReportToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // multipleLoggerReportToolStripMenuItem1
            // 
            this.multipleLoggerReportToolStripMenuItem1.AccessibleDescription = null;
            this.multipleLoggerReportToolStripMenuItem1.AccessibleName = null;
            resources.ApplyResources(this.multipleLoggerReportToolStripMenuItem1, "multipleLoggerReportToolStripMenuItem1");
            this.multipleLoggerReportToolStripMenuItem1.BackgroundImage = null;
            this.multipleLoggerReportToolStripMenuItem1.Name = "multipleLoggerReportToolStripMenuItem1";
            this.multipleLoggerReportToolStripMenuItem1.ShortcutKeyDisplayString = null;
            this.multipleLoggerReportToolStripMenuItem1.Click += new System.EventHandler(this.multipleLoggerReportToolStripMenuItem_Click);
            // 
            // ibuttonContextMenuStrip
            // 
            this.ibuttonContextMenuStrip.AccessibleDescription = null;
            this.ibuttonContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.ibuttonContextMenuStrip, "ibuttonContextMenuStrip");
            this.ibuttonContextMenuStrip.BackgroundImage = null;
            this.ibuttonContextMenuStrip.Font = null;
            this.helpProvider1.SetHelpKeyword(this.ibuttonContextMenuStrip, null);
            this.helpProvider1.SetHelpNavigator(this.ibuttonContextMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ibuttonContextMenuStrip.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ibuttonContextMenuStrip, null);
            this.ibuttonContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshDataToolStripMenuItem});
            this.ibuttonContextMenuStrip.Name = "ibuttonContextMenuStrip";
            this.helpProvider1.SetShowHelp(this.ibuttonContextMenuStrip, ((bool)(resources.GetObject("ibuttonContextMenuStrip.ShowHelp"))));
            // 
            // refreshDataToolStripMenuItem
            // 
            this.refreshDataToolStripMenuItem.AccessibleDescription = null;
            this.refreshDataToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.refreshDataToolStripMenuItem, "refreshDataToolStripMenuItem");
            this.refreshDataToolStripMenuItem.BackgroundImage = null;
            this.refreshDataToolStripMenuItem.Name = "refreshDataToolStripMenuItem";
            this.refreshDataToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.refreshDataToolStripMenuItem.Click += new System.EventHandler(this.refreshDataToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "emd";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // exportFileDialog
            // 
            this.exportFileDialog.DefaultExt = "xls";
            resources.ApplyResources(this.exportFileDialog, "exportFileDialog");
            // 
            // openTemplateFileDialog
            // 
            resources.ApplyResources(this.openTemplateFileDialog, "openTemplateFileDialog");
            // 
            // downloadLogBW
            // 
            this.downloadLogBW.WorkerReportsProgress = true;
            this.downloadLogBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.downloadLogBW_DoWork);
            this.downloadLogBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.downloadLogBW_RunWorkerCompleted);
            // 
            // progressBarTimer
            // 
            this.progressBarTimer.Tick += new System.EventHandler(this.progressBarTimer_Tick_1);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // checkUpdatesBW
            // 
            this.checkUpdatesBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.checkUpdatesBW_DoWork);
            this.checkUpdatesBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.checkUpdatesBW_RunWorkerCompleted);
            // 
            // updateDonwloadNotifyIcon
            // 
            resources.ApplyResources(this.updateDonwloadNotifyIcon, "updateDonwloadNotifyIcon");
            this.updateDonwloadNotifyIcon.Icon = null;
            this.updateDonwloadNotifyIcon.BalloonTipClicked += new System.EventHandler(this.updateDonwloadNotifyIcon_BalloonTipClicked);
            // 
            // hideNotifyIconTimer
            // 
            this.hideNotifyIconTimer.Interval = 3000;
            this.hideNotifyIconTimer.Tick += new System.EventHandler(this.hideNotifyIconTimer_Tick);
            // 
            // MainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonsToolStrip);
            this.Controls.Add(this.statusBarControl1);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider1.SetHelpKeyword(this, null);
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.messageStatusPanel.ResumeLayout(false);
            this.messageStatusPanel.PerformLayout();
            this.progressStatusPanel.ResumeLayout(false);
            this.localGMTTimeStatusPanel.ResumeLayout(false);
            this.localGMTTimeStatusPanel.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.buttonsToolStrip.ResumeLayout(false);
            this.buttonsToolStrip.PerformLayout();
            this.ibuttonContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
            private Crownwood.DotNetMagic.Controls.StatusBarControl statusBarControl1;
        private Crownwood.DotNetMagic.Controls.StatusPanel messageStatusPanel;
        private System.Windows.Forms.Label messageStatusLabel;
        private Crownwood.DotNetMagic.Controls.StatusPanel progressStatusPanel;
        private System.Windows.Forms.ProgressBar programingProgressBar;
        private Crownwood.DotNetMagic.Controls.StatusPanel warningIconStatusPanel;
        private Crownwood.DotNetMagic.Controls.StatusPanel localGMTTimeStatusPanel;
        private System.Windows.Forms.Label Local_GMTTimeLabel;
        private Crownwood.DotNetMagic.Controls.StatusPanel statusPanel1;
        private System.Windows.Forms.ToolStripMenuItem missionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMissionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMissionTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem importFromTempTecRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromTekPenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleLoggerReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multipleLoggerReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thermalMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadTestDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTMapFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem concreteMaturityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maturityCurveEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importDataFromPDAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem activateProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expressThermoNaWebToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton newiButtonToolStripButton;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.ToolStripButton setupToolStripButton;
        private System.Windows.Forms.ToolStripButton stopToolStripButton;
        private System.Windows.Forms.ToolStripButton openFileToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton printToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem singleLoggerReportToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem multipleLoggerReportToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip ibuttonContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem refreshDataToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.SaveFileDialog exportFileDialog;
        private System.Windows.Forms.OpenFileDialog openTemplateFileDialog;
        private System.ComponentModel.BackgroundWorker downloadLogBW;
        private System.Windows.Forms.Timer progressBarTimer;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.BackgroundWorker checkUpdatesBW;
        private System.Windows.Forms.NotifyIcon updateDonwloadNotifyIcon;
        private System.Windows.Forms.Timer hideNotifyIconTimer;
    }
}
