/*
 * Lays out the graph, histogram, scratchpad and settings tab pages from localized resources and
 * wires their event handlers.
 */
namespace ExpressThermo2007Pro {
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Web;
    using System.Windows.Forms;
    
    public partial class DownloadForm : System.Windows.Forms.Form {
        /// <summary>
        /// Both graph controls share one context menu, so the same item handlers run whichever
        /// graph is right-clicked.
        /// </summary>
        private void InitializeComponentPart3() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            // 
            // graphTabPage
            // 
            this.graphTabPage.AccessibleName = null;
            resources.ApplyResources(this.graphTabPage, "graphTabPage");
            this.graphTabPage.BackgroundImage = null;
            this.graphTabPage.Controls.Add(this.logGraphControl);
            this.graphTabPage.Controls.Add(this.label26);
            this.graphTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.graphTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.graphTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("graphTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.graphTabPage, null);
            this.graphTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.line_chart_1616pl;
            this.graphTabPage.ImageIndex = 2;
            this.graphTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.graphTabPage.Name = "graphTabPage";
            this.graphTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.Selected = false;
            this.graphTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.graphTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.graphTabPage, ((bool)(resources.GetObject("graphTabPage.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.graphTabPage, resources.GetString("graphTabPage.ToolTip"));
            this.graphTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.graphTabPage_HelpRequested);
            // 
            // logGraphControl
            // 
            this.logGraphControl.AccessibleDescription = null;
            this.logGraphControl.AccessibleName = null;
            resources.ApplyResources(this.logGraphControl, "logGraphControl");
            this.logGraphControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.logGraphControl.BackgroundImage = null;
            this.logGraphControl.ContextMenuStrip = this.graphOptionsContextMenuStrip;
            this.logGraphControl.Font = null;
            this.helpProvider1.SetHelpKeyword(this.logGraphControl, null);
            this.helpProvider1.SetHelpNavigator(this.logGraphControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("logGraphControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.logGraphControl, null);
            this.logGraphControl.Name = "logGraphControl";
            this.logGraphControl.ScrollGrace = 0;
            this.logGraphControl.ScrollMaxX = 0;
            this.logGraphControl.ScrollMaxY = 0;
            this.logGraphControl.ScrollMaxY2 = 0;
            this.logGraphControl.ScrollMinX = 0;
            this.logGraphControl.ScrollMinY = 0;
            this.logGraphControl.ScrollMinY2 = 0;
            this.helpProvider1.SetShowHelp(this.logGraphControl, ((bool)(resources.GetObject("logGraphControl.ShowHelp"))));
            // 
            // graphOptionsContextMenuStrip
            // 
            this.graphOptionsContextMenuStrip.AccessibleDescription = null;
            this.graphOptionsContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.graphOptionsContextMenuStrip, "graphOptionsContextMenuStrip");
            this.graphOptionsContextMenuStrip.BackgroundImage = null;
            this.graphOptionsContextMenuStrip.Font = null;
            this.helpProvider1.SetHelpKeyword(this.graphOptionsContextMenuStrip, null);
            this.helpProvider1.SetHelpNavigator(this.graphOptionsContextMenuStrip, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("graphOptionsContextMenuStrip.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.graphOptionsContextMenuStrip, null);
            this.graphOptionsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.temperatureToolStripMenuItem,
            this.temperatureHighToolStripMenuItem,
            this.temperatureLowToolStripMenuItem,
            this.tempTopToolStripMenuItem,
            this.tTFTopToolStripMenuItem,
            this.maturityCurveTopToolStripMenuItem,
            this.validationCurveTopToolStripMenuItem,
            this.tempMiddleToolStripMenuItem,
            this.tTFMiddleToolStripMenuItem,
            this.maturityCurveMiddleToolStripMenuItem,
            this.tempBottomToolStripMenuItem,
            this.tTFBottomToolStripMenuItem,
            this.maturityCurveBottomToolStripMenuItem,
            this.showByElapsedTimeToolStripMenuItem,
            this.showByDateTimeToolStripMenuItem,
            this.toolStripSeparator1,
            this.humidityToolStripMenuItem,
            this.humidityHighToolStripMenuItem,
            this.humidityLowToolStripMenuItem,
            this.relativeHumidtyToolStripMenuItem2,
            this.symbolToolStripMenuItem,
            this.zoomExtentsToolStripMenuItem,
            this.overlapWithToolStripMenuItem,
            this.overlapWithAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.showPasteurizationToolStripMenuItem});
            this.graphOptionsContextMenuStrip.Name = "graphOptionsContextMenuStrip";
            this.graphOptionsContextMenuStrip.ShowCheckMargin = true;
            this.helpProvider1.SetShowHelp(this.graphOptionsContextMenuStrip, ((bool)(resources.GetObject("graphOptionsContextMenuStrip.ShowHelp"))));
            this.graphOptionsContextMenuStrip.ShowImageMargin = false;
            this.graphOptionsContextMenuStrip.ShowItemToolTips = false;
            this.downloadToolTip.SetToolTip(this.graphOptionsContextMenuStrip, resources.GetString("graphOptionsContextMenuStrip.ToolTip"));
            this.graphOptionsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.graphOptionsContextMenuStrip_Opening);
            // 
            // temperatureToolStripMenuItem
            // 
            this.temperatureToolStripMenuItem.AccessibleDescription = null;
            this.temperatureToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.temperatureToolStripMenuItem, "temperatureToolStripMenuItem");
            this.temperatureToolStripMenuItem.BackgroundImage = null;
            this.temperatureToolStripMenuItem.CheckOnClick = true;
            this.temperatureToolStripMenuItem.Name = "temperatureToolStripMenuItem";
            this.temperatureToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.temperatureToolStripMenuItem.Click += new System.EventHandler(this.temperatureToolStripMenuItem_Click);
            // 
            // temperatureHighToolStripMenuItem
            // 
            this.temperatureHighToolStripMenuItem.AccessibleDescription = null;
            this.temperatureHighToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.temperatureHighToolStripMenuItem, "temperatureHighToolStripMenuItem");
            this.temperatureHighToolStripMenuItem.BackgroundImage = null;
            this.temperatureHighToolStripMenuItem.CheckOnClick = true;
            this.temperatureHighToolStripMenuItem.Name = "temperatureHighToolStripMenuItem";
            this.temperatureHighToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.temperatureHighToolStripMenuItem.Click += new System.EventHandler(this.temperatureHighToolStripMenuItem_Click);
            // 
            // temperatureLowToolStripMenuItem
            // 
            this.temperatureLowToolStripMenuItem.AccessibleDescription = null;
            this.temperatureLowToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.temperatureLowToolStripMenuItem, "temperatureLowToolStripMenuItem");
            this.temperatureLowToolStripMenuItem.BackgroundImage = null;
            this.temperatureLowToolStripMenuItem.CheckOnClick = true;
            this.temperatureLowToolStripMenuItem.Name = "temperatureLowToolStripMenuItem";
            this.temperatureLowToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.temperatureLowToolStripMenuItem.Click += new System.EventHandler(this.temperatureLowToolStripMenuItem_Click);
            // 
            // tempTopToolStripMenuItem
            // 
            this.tempTopToolStripMenuItem.AccessibleDescription = null;
            this.tempTopToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tempTopToolStripMenuItem, "tempTopToolStripMenuItem");
            this.tempTopToolStripMenuItem.BackgroundImage = null;
            this.tempTopToolStripMenuItem.CheckOnClick = true;
            this.tempTopToolStripMenuItem.Name = "tempTopToolStripMenuItem";
            this.tempTopToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tempTopToolStripMenuItem.Click += new System.EventHandler(this.tempTopToolStripMenuItem_Click);
            // 
            // tTFTopToolStripMenuItem
            // 
            this.tTFTopToolStripMenuItem.AccessibleDescription = null;
            this.tTFTopToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tTFTopToolStripMenuItem, "tTFTopToolStripMenuItem");
            this.tTFTopToolStripMenuItem.BackgroundImage = null;
            this.tTFTopToolStripMenuItem.CheckOnClick = true;
            this.tTFTopToolStripMenuItem.Name = "tTFTopToolStripMenuItem";
            this.tTFTopToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tTFTopToolStripMenuItem.Click += new System.EventHandler(this.tTFTopToolStripMenuItem_Click);
            // 
            // maturityCurveTopToolStripMenuItem
            // 
            this.maturityCurveTopToolStripMenuItem.AccessibleDescription = null;
            this.maturityCurveTopToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveTopToolStripMenuItem, "maturityCurveTopToolStripMenuItem");
            this.maturityCurveTopToolStripMenuItem.BackgroundImage = null;
            this.maturityCurveTopToolStripMenuItem.CheckOnClick = true;
            this.maturityCurveTopToolStripMenuItem.Name = "maturityCurveTopToolStripMenuItem";
            this.maturityCurveTopToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.maturityCurveTopToolStripMenuItem.Click += new System.EventHandler(this.maturityCurveTopToolStripMenuItem_Click);
            // 
            // validationCurveTopToolStripMenuItem
            // 
            this.validationCurveTopToolStripMenuItem.AccessibleDescription = null;
            this.validationCurveTopToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.validationCurveTopToolStripMenuItem, "validationCurveTopToolStripMenuItem");
            this.validationCurveTopToolStripMenuItem.BackgroundImage = null;
            this.validationCurveTopToolStripMenuItem.Name = "validationCurveTopToolStripMenuItem";
            this.validationCurveTopToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // tempMiddleToolStripMenuItem
            // 
            this.tempMiddleToolStripMenuItem.AccessibleDescription = null;
            this.tempMiddleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tempMiddleToolStripMenuItem, "tempMiddleToolStripMenuItem");
            this.tempMiddleToolStripMenuItem.BackgroundImage = null;
            this.tempMiddleToolStripMenuItem.CheckOnClick = true;
            this.tempMiddleToolStripMenuItem.Name = "tempMiddleToolStripMenuItem";
            this.tempMiddleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tempMiddleToolStripMenuItem.Click += new System.EventHandler(this.tempMiddleToolStripMenuItem_Click);
            // 
            // tTFMiddleToolStripMenuItem
            // 
            this.tTFMiddleToolStripMenuItem.AccessibleDescription = null;
            this.tTFMiddleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tTFMiddleToolStripMenuItem, "tTFMiddleToolStripMenuItem");
            this.tTFMiddleToolStripMenuItem.BackgroundImage = null;
            this.tTFMiddleToolStripMenuItem.CheckOnClick = true;
            this.tTFMiddleToolStripMenuItem.Name = "tTFMiddleToolStripMenuItem";
            this.tTFMiddleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tTFMiddleToolStripMenuItem.Click += new System.EventHandler(this.tTFMiddleToolStripMenuItem_Click);
            // 
            // maturityCurveMiddleToolStripMenuItem
            // 
            this.maturityCurveMiddleToolStripMenuItem.AccessibleDescription = null;
            this.maturityCurveMiddleToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveMiddleToolStripMenuItem, "maturityCurveMiddleToolStripMenuItem");
            this.maturityCurveMiddleToolStripMenuItem.BackgroundImage = null;
            this.maturityCurveMiddleToolStripMenuItem.CheckOnClick = true;
            this.maturityCurveMiddleToolStripMenuItem.Name = "maturityCurveMiddleToolStripMenuItem";
            this.maturityCurveMiddleToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.maturityCurveMiddleToolStripMenuItem.Click += new System.EventHandler(this.maturityCurveMiddleToolStripMenuItem_Click);
            // 
            // tempBottomToolStripMenuItem
            // 
            this.tempBottomToolStripMenuItem.AccessibleDescription = null;
            this.tempBottomToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tempBottomToolStripMenuItem, "tempBottomToolStripMenuItem");
            this.tempBottomToolStripMenuItem.BackgroundImage = null;
            this.tempBottomToolStripMenuItem.CheckOnClick = true;
            this.tempBottomToolStripMenuItem.Name = "tempBottomToolStripMenuItem";
            this.tempBottomToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tempBottomToolStripMenuItem.Click += new System.EventHandler(this.tempBottomToolStripMenuItem_Click);
            // 
            // tTFBottomToolStripMenuItem
            // 
            this.tTFBottomToolStripMenuItem.AccessibleDescription = null;
            this.tTFBottomToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.tTFBottomToolStripMenuItem, "tTFBottomToolStripMenuItem");
            this.tTFBottomToolStripMenuItem.BackgroundImage = null;
            this.tTFBottomToolStripMenuItem.CheckOnClick = true;
            this.tTFBottomToolStripMenuItem.Name = "tTFBottomToolStripMenuItem";
            this.tTFBottomToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.tTFBottomToolStripMenuItem.Click += new System.EventHandler(this.tTFBottomToolStripMenuItem_Click);
            // 
            // maturityCurveBottomToolStripMenuItem
            // 
            this.maturityCurveBottomToolStripMenuItem.AccessibleDescription = null;
            this.maturityCurveBottomToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.maturityCurveBottomToolStripMenuItem, "maturityCurveBottomToolStripMenuItem");
            this.maturityCurveBottomToolStripMenuItem.BackgroundImage = null;
            this.maturityCurveBottomToolStripMenuItem.CheckOnClick = true;
            this.maturityCurveBottomToolStripMenuItem.Name = "maturityCurveBottomToolStripMenuItem";
            this.maturityCurveBottomToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.maturityCurveBottomToolStripMenuItem.Click += new System.EventHandler(this.maturityCurveBottomToolStripMenuItem_Click);
            // 
            // showByElapsedTimeToolStripMenuItem
            // 
            this.showByElapsedTimeToolStripMenuItem.AccessibleDescription = null;
            this.showByElapsedTimeToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.showByElapsedTimeToolStripMenuItem, "showByElapsedTimeToolStripMenuItem");
            this.showByElapsedTimeToolStripMenuItem.BackgroundImage = null;
            this.showByElapsedTimeToolStripMenuItem.Checked = true;
            this.showByElapsedTimeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showByElapsedTimeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inMinutesToolStripMenuItem,
            this.inHoursToolStripMenuItem,
            this.inDaysToolStripMenuItem});
            this.showByElapsedTimeToolStripMenuItem.Name = "showByElapsedTimeToolStripMenuItem";
            this.showByElapsedTimeToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // inMinutesToolStripMenuItem
            // 
            this.inMinutesToolStripMenuItem.AccessibleDescription = null;
            this.inMinutesToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.inMinutesToolStripMenuItem, "inMinutesToolStripMenuItem");
            this.inMinutesToolStripMenuItem.BackgroundImage = null;
            this.inMinutesToolStripMenuItem.CheckOnClick = true;
            this.inMinutesToolStripMenuItem.Name = "inMinutesToolStripMenuItem";
            this.inMinutesToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.inMinutesToolStripMenuItem.Click += new System.EventHandler(this.inMinutesToolStripMenuItem_Click);
            // 
            // inHoursToolStripMenuItem
            // 
            this.inHoursToolStripMenuItem.AccessibleDescription = null;
            this.inHoursToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.inHoursToolStripMenuItem, "inHoursToolStripMenuItem");
            this.inHoursToolStripMenuItem.BackgroundImage = null;
            this.inHoursToolStripMenuItem.Checked = true;
            this.inHoursToolStripMenuItem.CheckOnClick = true;
            this.inHoursToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.inHoursToolStripMenuItem.Name = "inHoursToolStripMenuItem";
            this.inHoursToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.inHoursToolStripMenuItem.Click += new System.EventHandler(this.inHoursToolStripMenuItem_Click);
            // 
            // inDaysToolStripMenuItem
            // 
            this.inDaysToolStripMenuItem.AccessibleDescription = null;
            this.inDaysToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.inDaysToolStripMenuItem, "inDaysToolStripMenuItem");
            this.inDaysToolStripMenuItem.BackgroundImage = null;
            this.inDaysToolStripMenuItem.CheckOnClick = true;
            this.inDaysToolStripMenuItem.Name = "inDaysToolStripMenuItem";
            this.inDaysToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.inDaysToolStripMenuItem.Click += new System.EventHandler(this.inDaysToolStripMenuItem_Click);
            // 
            // showByDateTimeToolStripMenuItem
            // 
            this.showByDateTimeToolStripMenuItem.AccessibleDescription = null;
            this.showByDateTimeToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.showByDateTimeToolStripMenuItem, "showByDateTimeToolStripMenuItem");
            this.showByDateTimeToolStripMenuItem.BackgroundImage = null;
            this.showByDateTimeToolStripMenuItem.CheckOnClick = true;
            this.showByDateTimeToolStripMenuItem.Name = "showByDateTimeToolStripMenuItem";
            this.showByDateTimeToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.showByDateTimeToolStripMenuItem.Click += new System.EventHandler(this.showByDateTimeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // humidityToolStripMenuItem
            // 
            this.humidityToolStripMenuItem.AccessibleDescription = null;
            this.humidityToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.humidityToolStripMenuItem, "humidityToolStripMenuItem");
            this.humidityToolStripMenuItem.BackgroundImage = null;
            this.humidityToolStripMenuItem.CheckOnClick = true;
            this.humidityToolStripMenuItem.Name = "humidityToolStripMenuItem";
            this.humidityToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.humidityToolStripMenuItem.Click += new System.EventHandler(this.humidityToolStripMenuItem_Click);
            // 
            // humidityHighToolStripMenuItem
            // 
            this.humidityHighToolStripMenuItem.AccessibleDescription = null;
            this.humidityHighToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.humidityHighToolStripMenuItem, "humidityHighToolStripMenuItem");
            this.humidityHighToolStripMenuItem.BackgroundImage = null;
            this.humidityHighToolStripMenuItem.CheckOnClick = true;
            this.humidityHighToolStripMenuItem.Name = "humidityHighToolStripMenuItem";
            this.humidityHighToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.humidityHighToolStripMenuItem.Click += new System.EventHandler(this.humidityHighToolStripMenuItem_Click);
            // 
            // humidityLowToolStripMenuItem
            // 
            this.humidityLowToolStripMenuItem.AccessibleDescription = null;
            this.humidityLowToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.humidityLowToolStripMenuItem, "humidityLowToolStripMenuItem");
            this.humidityLowToolStripMenuItem.BackgroundImage = null;
            this.humidityLowToolStripMenuItem.CheckOnClick = true;
            this.humidityLowToolStripMenuItem.Name = "humidityLowToolStripMenuItem";
            this.humidityLowToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.humidityLowToolStripMenuItem.Click += new System.EventHandler(this.humidityLowToolStripMenuItem_Click);
            // 
            // relativeHumidtyToolStripMenuItem2
            // 
            this.relativeHumidtyToolStripMenuItem2.AccessibleDescription = null;
            this.relativeHumidtyToolStripMenuItem2.AccessibleName = null;
            resources.ApplyResources(this.relativeHumidtyToolStripMenuItem2, "relativeHumidtyToolStripMenuItem2");
            this.relativeHumidtyToolStripMenuItem2.Name = "relativeHumidtyToolStripMenuItem2";
            // 
            // symbolToolStripMenuItem
            // 
            this.symbolToolStripMenuItem.AccessibleDescription = null;
            this.symbolToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.symbolToolStripMenuItem, "symbolToolStripMenuItem");
            this.symbolToolStripMenuItem.BackgroundImage = null;
            this.symbolToolStripMenuItem.CheckOnClick = true;
            this.symbolToolStripMenuItem.Name = "symbolToolStripMenuItem";
            this.symbolToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.symbolToolStripMenuItem.Click += new System.EventHandler(this.symbolToolStripMenuItem_Click);
            // 
            // zoomExtentsToolStripMenuItem
            // 
            this.zoomExtentsToolStripMenuItem.AccessibleDescription = null;
            this.zoomExtentsToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.zoomExtentsToolStripMenuItem, "zoomExtentsToolStripMenuItem");
            this.zoomExtentsToolStripMenuItem.BackgroundImage = null;
            this.zoomExtentsToolStripMenuItem.Name = "zoomExtentsToolStripMenuItem";
            this.zoomExtentsToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.zoomExtentsToolStripMenuItem.Click += new System.EventHandler(this.zoomExtentsToolStripMenuItem_Click);
            // 
            // overlapWithToolStripMenuItem
            // 
            this.overlapWithToolStripMenuItem.AccessibleDescription = null;
            this.overlapWithToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.overlapWithToolStripMenuItem, "overlapWithToolStripMenuItem");
            this.overlapWithToolStripMenuItem.BackgroundImage = null;
            this.overlapWithToolStripMenuItem.Name = "overlapWithToolStripMenuItem";
            this.overlapWithToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.overlapWithToolStripMenuItem.Click += new System.EventHandler(this.overlapWithToolStripMenuItem_Click);
            // 
            // overlapWithAllToolStripMenuItem
            // 
            this.overlapWithAllToolStripMenuItem.AccessibleDescription = null;
            this.overlapWithAllToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.overlapWithAllToolStripMenuItem, "overlapWithAllToolStripMenuItem");
            this.overlapWithAllToolStripMenuItem.BackgroundImage = null;
            this.overlapWithAllToolStripMenuItem.Name = "overlapWithAllToolStripMenuItem";
            this.overlapWithAllToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.overlapWithAllToolStripMenuItem.Tag = "allOption";
            this.overlapWithAllToolStripMenuItem.Click += new System.EventHandler(this.overlapWithAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // showPasteurizationToolStripMenuItem
            // 
            this.showPasteurizationToolStripMenuItem.AccessibleDescription = null;
            this.showPasteurizationToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.showPasteurizationToolStripMenuItem, "showPasteurizationToolStripMenuItem");
            this.showPasteurizationToolStripMenuItem.BackgroundImage = null;
            this.showPasteurizationToolStripMenuItem.CheckOnClick = true;
            this.showPasteurizationToolStripMenuItem.Name = "showPasteurizationToolStripMenuItem";
            this.showPasteurizationToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.showPasteurizationToolStripMenuItem.Click += new System.EventHandler(this.showPasteurizationToolStripMenuItem_Click);
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label26, null);
            this.helpProvider1.SetHelpNavigator(this.label26, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label26.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label26, null);
            this.label26.Name = "label26";
            this.helpProvider1.SetShowHelp(this.label26, ((bool)(resources.GetObject("label26.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // histogramTabPage
            // 
            this.histogramTabPage.AccessibleDescription = null;
            this.histogramTabPage.AccessibleName = null;
            resources.ApplyResources(this.histogramTabPage, "histogramTabPage");
            this.histogramTabPage.BackgroundImage = null;
            this.histogramTabPage.Controls.Add(this.histogramGraphControl);
            this.histogramTabPage.Controls.Add(this.label2);
            this.histogramTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.histogramTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.histogramTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("histogramTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.histogramTabPage, null);
            this.histogramTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.column_chart_1616pl;
            this.histogramTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.histogramTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.histogramTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.histogramTabPage.Name = "histogramTabPage";
            this.histogramTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.histogramTabPage.Selected = false;
            this.histogramTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.histogramTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.histogramTabPage, ((bool)(resources.GetObject("histogramTabPage.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.histogramTabPage, resources.GetString("histogramTabPage.ToolTip"));
            this.histogramTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.histogramTabPage_HelpRequested);
            // 
            // histogramGraphControl
            // 
            this.histogramGraphControl.AccessibleDescription = null;
            this.histogramGraphControl.AccessibleName = null;
            resources.ApplyResources(this.histogramGraphControl, "histogramGraphControl");
            this.histogramGraphControl.BackgroundImage = null;
            this.histogramGraphControl.ContextMenuStrip = this.graphOptionsContextMenuStrip;
            this.histogramGraphControl.Font = null;
            this.helpProvider1.SetHelpKeyword(this.histogramGraphControl, null);
            this.helpProvider1.SetHelpNavigator(this.histogramGraphControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("histogramGraphControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.histogramGraphControl, null);
            this.histogramGraphControl.Name = "histogramGraphControl";
            this.histogramGraphControl.ScrollGrace = 0;
            this.histogramGraphControl.ScrollMaxX = 0;
            this.histogramGraphControl.ScrollMaxY = 0;
            this.histogramGraphControl.ScrollMaxY2 = 0;
            this.histogramGraphControl.ScrollMinX = 0;
            this.histogramGraphControl.ScrollMinY = 0;
            this.histogramGraphControl.ScrollMinY2 = 0;
            this.helpProvider1.SetShowHelp(this.histogramGraphControl, ((bool)(resources.GetObject("histogramGraphControl.ShowHelp"))));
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
            this.downloadToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // scratchpadTabPage
            // 
            this.scratchpadTabPage.AccessibleDescription = null;
            this.scratchpadTabPage.AccessibleName = null;
            resources.ApplyResources(this.scratchpadTabPage, "scratchpadTabPage");
            this.scratchpadTabPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.scratchpadTabPage.BackgroundImage = null;
            this.scratchpadTabPage.Controls.Add(this.charsLeftlabel);
            this.scratchpadTabPage.Controls.Add(this.dataScratchPadTextBox);
            this.scratchpadTabPage.Controls.Add(this.scratchPadUpdateButton);
            this.scratchpadTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.scratchpadTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.scratchpadTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("scratchpadTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.scratchpadTabPage, null);
            this.scratchpadTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.clipboard_1616pl;
            this.scratchpadTabPage.ImageIndex = 3;
            this.scratchpadTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.Name = "scratchpadTabPage";
            this.scratchpadTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.Selected = false;
            this.scratchpadTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.scratchpadTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.scratchpadTabPage, ((bool)(resources.GetObject("scratchpadTabPage.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.scratchpadTabPage, resources.GetString("scratchpadTabPage.ToolTip"));
            this.scratchpadTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.scratchpadTabPage_HelpRequested);
            // 
            // charsLeftlabel
            // 
            this.charsLeftlabel.AccessibleDescription = null;
            this.charsLeftlabel.AccessibleName = null;
            resources.ApplyResources(this.charsLeftlabel, "charsLeftlabel");
            this.charsLeftlabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.charsLeftlabel, null);
            this.helpProvider1.SetHelpNavigator(this.charsLeftlabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("charsLeftlabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.charsLeftlabel, null);
            this.charsLeftlabel.Name = "charsLeftlabel";
            this.helpProvider1.SetShowHelp(this.charsLeftlabel, ((bool)(resources.GetObject("charsLeftlabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.charsLeftlabel, resources.GetString("charsLeftlabel.ToolTip"));
            // 
            // dataScratchPadTextBox
            // 
            this.dataScratchPadTextBox.AccessibleDescription = null;
            this.dataScratchPadTextBox.AccessibleName = null;
            resources.ApplyResources(this.dataScratchPadTextBox, "dataScratchPadTextBox");
            this.dataScratchPadTextBox.BackgroundImage = null;
            this.dataScratchPadTextBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.dataScratchPadTextBox, null);
            this.helpProvider1.SetHelpNavigator(this.dataScratchPadTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dataScratchPadTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.dataScratchPadTextBox, null);
            this.dataScratchPadTextBox.Name = "dataScratchPadTextBox";
            this.helpProvider1.SetShowHelp(this.dataScratchPadTextBox, ((bool)(resources.GetObject("dataScratchPadTextBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.dataScratchPadTextBox, resources.GetString("dataScratchPadTextBox.ToolTip"));
            this.dataScratchPadTextBox.TextChanged += new System.EventHandler(this.dataScratchPadTextBox_TextChanged);
            // 
            // scratchPadUpdateButton
            // 
            this.scratchPadUpdateButton.AccessibleDescription = null;
            this.scratchPadUpdateButton.AccessibleName = null;
            resources.ApplyResources(this.scratchPadUpdateButton, "scratchPadUpdateButton");
            this.scratchPadUpdateButton.BackgroundImage = null;
            this.scratchPadUpdateButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.scratchPadUpdateButton, null);
            this.helpProvider1.SetHelpNavigator(this.scratchPadUpdateButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("scratchPadUpdateButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.scratchPadUpdateButton, null);
            this.scratchPadUpdateButton.Name = "scratchPadUpdateButton";
            this.helpProvider1.SetShowHelp(this.scratchPadUpdateButton, ((bool)(resources.GetObject("scratchPadUpdateButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.scratchPadUpdateButton, resources.GetString("scratchPadUpdateButton.ToolTip"));
            this.scratchPadUpdateButton.Click += new System.EventHandler(this.scratchPadUpdateButton_Click);
            // 
            // tTModuleTabPage
            // 
            this.tTModuleTabPage.AccessibleDescription = null;
            this.tTModuleTabPage.AccessibleName = null;
            resources.ApplyResources(this.tTModuleTabPage, "tTModuleTabPage");
            this.tTModuleTabPage.BackgroundImage = null;
            this.tTModuleTabPage.Controls.Add(this.groupBox2);
            this.tTModuleTabPage.Controls.Add(this.groupBox1);
            this.tTModuleTabPage.Font = null;
            this.helpProvider1.SetHelpKeyword(this.tTModuleTabPage, null);
            this.helpProvider1.SetHelpNavigator(this.tTModuleTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tTModuleTabPage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tTModuleTabPage, null);
            this.tTModuleTabPage.Image = global::ExpressThermo2007Pro.Properties.Resources.debug_error_1616pl;
            this.tTModuleTabPage.InactiveBackColor = System.Drawing.Color.Empty;
            this.tTModuleTabPage.InactiveTextBackColor = System.Drawing.Color.Empty;
            this.tTModuleTabPage.InactiveTextColor = System.Drawing.Color.Empty;
            this.tTModuleTabPage.Name = "tTModuleTabPage";
            this.tTModuleTabPage.SelectBackColor = System.Drawing.Color.Empty;
            this.tTModuleTabPage.SelectTextBackColor = System.Drawing.Color.Empty;
            this.tTModuleTabPage.SelectTextColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetShowHelp(this.tTModuleTabPage, ((bool)(resources.GetObject("tTModuleTabPage.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.tTModuleTabPage, resources.GetString("tTModuleTabPage.ToolTip"));
            this.tTModuleTabPage.VisibleChanged += new System.EventHandler(this.tTModuleTabPage_VisibleChanged);
            this.tTModuleTabPage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tTModuleTabPage_HelpRequested);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.presetConfigCanceButton);
            this.groupBox2.Controls.Add(this.presetConfigNewButton);
            this.groupBox2.Controls.Add(this.presetConfigDeleteButton);
            this.groupBox2.Controls.Add(this.presetConfigComboBox);
            this.groupBox2.Controls.Add(this.presetConfigSaveButton);
            this.groupBox2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox2, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox2, null);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            this.downloadToolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // presetConfigCanceButton
            // 
            this.presetConfigCanceButton.AccessibleDescription = null;
            this.presetConfigCanceButton.AccessibleName = null;
            resources.ApplyResources(this.presetConfigCanceButton, "presetConfigCanceButton");
            this.presetConfigCanceButton.BackgroundImage = null;
            this.presetConfigCanceButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.presetConfigCanceButton, null);
            this.helpProvider1.SetHelpNavigator(this.presetConfigCanceButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("presetConfigCanceButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.presetConfigCanceButton, null);
            this.presetConfigCanceButton.Name = "presetConfigCanceButton";
            this.helpProvider1.SetShowHelp(this.presetConfigCanceButton, ((bool)(resources.GetObject("presetConfigCanceButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.presetConfigCanceButton, resources.GetString("presetConfigCanceButton.ToolTip"));
            this.presetConfigCanceButton.UseVisualStyleBackColor = true;
            this.presetConfigCanceButton.Click += new System.EventHandler(this.presetConfigCanceButton_Click);
            // 
            // presetConfigNewButton
            // 
            this.presetConfigNewButton.AccessibleDescription = null;
            this.presetConfigNewButton.AccessibleName = null;
            resources.ApplyResources(this.presetConfigNewButton, "presetConfigNewButton");
            this.presetConfigNewButton.BackgroundImage = null;
            this.presetConfigNewButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.presetConfigNewButton, null);
            this.helpProvider1.SetHelpNavigator(this.presetConfigNewButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("presetConfigNewButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.presetConfigNewButton, null);
            this.presetConfigNewButton.Name = "presetConfigNewButton";
            this.helpProvider1.SetShowHelp(this.presetConfigNewButton, ((bool)(resources.GetObject("presetConfigNewButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.presetConfigNewButton, resources.GetString("presetConfigNewButton.ToolTip"));
            this.presetConfigNewButton.UseVisualStyleBackColor = true;
            this.presetConfigNewButton.Click += new System.EventHandler(this.presetConfigNewButton_Click);
            // 
            // presetConfigDeleteButton
            // 
            this.presetConfigDeleteButton.AccessibleDescription = null;
            this.presetConfigDeleteButton.AccessibleName = null;
            resources.ApplyResources(this.presetConfigDeleteButton, "presetConfigDeleteButton");
            this.presetConfigDeleteButton.BackgroundImage = null;
            this.presetConfigDeleteButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.presetConfigDeleteButton, null);
            this.helpProvider1.SetHelpNavigator(this.presetConfigDeleteButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("presetConfigDeleteButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.presetConfigDeleteButton, null);
            this.presetConfigDeleteButton.Name = "presetConfigDeleteButton";
            this.helpProvider1.SetShowHelp(this.presetConfigDeleteButton, ((bool)(resources.GetObject("presetConfigDeleteButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.presetConfigDeleteButton, resources.GetString("presetConfigDeleteButton.ToolTip"));
            this.presetConfigDeleteButton.UseVisualStyleBackColor = true;
            this.presetConfigDeleteButton.Click += new System.EventHandler(this.presetConfigDeleteButton_Click);
            // 
            // presetConfigComboBox
            // 
            this.presetConfigComboBox.AccessibleDescription = null;
            this.presetConfigComboBox.AccessibleName = null;
            resources.ApplyResources(this.presetConfigComboBox, "presetConfigComboBox");
            this.presetConfigComboBox.BackgroundImage = null;
            this.presetConfigComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.presetConfigComboBox.Font = null;
            this.presetConfigComboBox.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.presetConfigComboBox, null);
            this.helpProvider1.SetHelpNavigator(this.presetConfigComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("presetConfigComboBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.presetConfigComboBox, null);
            this.presetConfigComboBox.Name = "presetConfigComboBox";
            this.helpProvider1.SetShowHelp(this.presetConfigComboBox, ((bool)(resources.GetObject("presetConfigComboBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.presetConfigComboBox, resources.GetString("presetConfigComboBox.ToolTip"));
            this.presetConfigComboBox.SelectedIndexChanged += new System.EventHandler(this.presetConfigComboBox_SelectedIndexChanged);
            this.presetConfigComboBox.Leave += new System.EventHandler(this.presetConfigComboBox_Leave);
            this.presetConfigComboBox.Enter += new System.EventHandler(this.presetConfigComboBox_Enter);
            this.presetConfigComboBox.TextChanged += new System.EventHandler(this.presetConfigComboBox_TextChanged);
            // 
            // presetConfigSaveButton
            // 
            this.presetConfigSaveButton.AccessibleDescription = null;
            this.presetConfigSaveButton.AccessibleName = null;
            resources.ApplyResources(this.presetConfigSaveButton, "presetConfigSaveButton");
            this.presetConfigSaveButton.BackgroundImage = null;
            this.presetConfigSaveButton.Font = null;
            this.helpProvider1.SetHelpKeyword(this.presetConfigSaveButton, null);
            this.helpProvider1.SetHelpNavigator(this.presetConfigSaveButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("presetConfigSaveButton.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.presetConfigSaveButton, null);
            this.presetConfigSaveButton.Name = "presetConfigSaveButton";
            this.helpProvider1.SetShowHelp(this.presetConfigSaveButton, ((bool)(resources.GetObject("presetConfigSaveButton.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.presetConfigSaveButton, resources.GetString("presetConfigSaveButton.ToolTip"));
            this.presetConfigSaveButton.UseVisualStyleBackColor = true;
            this.presetConfigSaveButton.Click += new System.EventHandler(this.presetConfigSaveButton_Click);
            this.presetConfigSaveButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.presetConfigSaveButton_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.pasteurizationPValueUnitLabel);
            this.groupBox1.Controls.Add(this.pasteurizationTMinValueUnitLabel);
            this.groupBox1.Controls.Add(this.pasteurizationTMinNumericUpDown);
            this.groupBox1.Controls.Add(this.pasteurizationTMinValueLabel);
            this.groupBox1.Controls.Add(this.pasteurizationZValueUnitLabel);
            this.groupBox1.Controls.Add(this.pasteurizationTrefValueUnitLabel);
            this.groupBox1.Controls.Add(this.pasteurizationPValueResultTextBox);
            this.groupBox1.Controls.Add(this.pasteurizationZValueNumericUpDown);
            this.groupBox1.Controls.Add(this.pasteurizationTrefValueNumericUpDown);
            this.groupBox1.Controls.Add(this.pasteurizationPValueResultLabel);
            this.groupBox1.Controls.Add(this.pasteurizationZValueLabel);
            this.groupBox1.Controls.Add(this.pasteurizationTrefValueLabel);
            this.groupBox1.Controls.Add(this.sterilizationComputeSValueCheckBox);
            this.groupBox1.Controls.Add(this.pasteurizationComputePValueCheckBox);
            this.groupBox1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox1, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox1, null);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            this.downloadToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // pasteurizationPValueUnitLabel
            // 
            this.pasteurizationPValueUnitLabel.AccessibleDescription = null;
            this.pasteurizationPValueUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationPValueUnitLabel, "pasteurizationPValueUnitLabel");
            this.pasteurizationPValueUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationPValueUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationPValueUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationPValueUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationPValueUnitLabel, null);
            this.pasteurizationPValueUnitLabel.Name = "pasteurizationPValueUnitLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationPValueUnitLabel, ((bool)(resources.GetObject("pasteurizationPValueUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationPValueUnitLabel, resources.GetString("pasteurizationPValueUnitLabel.ToolTip"));
            // 
            // pasteurizationTMinValueUnitLabel
            // 
            this.pasteurizationTMinValueUnitLabel.AccessibleDescription = null;
            this.pasteurizationTMinValueUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTMinValueUnitLabel, "pasteurizationTMinValueUnitLabel");
            this.pasteurizationTMinValueUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTMinValueUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTMinValueUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTMinValueUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTMinValueUnitLabel, null);
            this.pasteurizationTMinValueUnitLabel.Name = "pasteurizationTMinValueUnitLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationTMinValueUnitLabel, ((bool)(resources.GetObject("pasteurizationTMinValueUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTMinValueUnitLabel, resources.GetString("pasteurizationTMinValueUnitLabel.ToolTip"));
            // 
            // pasteurizationTMinNumericUpDown
            // 
            this.pasteurizationTMinNumericUpDown.AccessibleDescription = null;
            this.pasteurizationTMinNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTMinNumericUpDown, "pasteurizationTMinNumericUpDown");
            this.pasteurizationTMinNumericUpDown.DecimalPlaces = 3;
            this.pasteurizationTMinNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTMinNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTMinNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTMinNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTMinNumericUpDown, null);
            this.pasteurizationTMinNumericUpDown.Maximum = new decimal(new int[] {
            140,
            0,
            0,
            0});
            this.pasteurizationTMinNumericUpDown.Name = "pasteurizationTMinNumericUpDown";
            this.helpProvider1.SetShowHelp(this.pasteurizationTMinNumericUpDown, ((bool)(resources.GetObject("pasteurizationTMinNumericUpDown.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTMinNumericUpDown, resources.GetString("pasteurizationTMinNumericUpDown.ToolTip"));
            this.pasteurizationTMinNumericUpDown.ValueChanged += new System.EventHandler(this.pasteurizationTMinNumericUpDown_ValueChanged);
            this.pasteurizationTMinNumericUpDown.Leave += new System.EventHandler(this.pasteurizationTMinNumericUpDown_Leave);
            // 
            // pasteurizationTMinValueLabel
            // 
            this.pasteurizationTMinValueLabel.AccessibleDescription = null;
            this.pasteurizationTMinValueLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTMinValueLabel, "pasteurizationTMinValueLabel");
            this.pasteurizationTMinValueLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTMinValueLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTMinValueLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTMinValueLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTMinValueLabel, null);
            this.pasteurizationTMinValueLabel.Name = "pasteurizationTMinValueLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationTMinValueLabel, ((bool)(resources.GetObject("pasteurizationTMinValueLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTMinValueLabel, resources.GetString("pasteurizationTMinValueLabel.ToolTip"));
            // 
            // pasteurizationZValueUnitLabel
            // 
            this.pasteurizationZValueUnitLabel.AccessibleDescription = null;
            this.pasteurizationZValueUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationZValueUnitLabel, "pasteurizationZValueUnitLabel");
            this.pasteurizationZValueUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationZValueUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationZValueUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationZValueUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationZValueUnitLabel, null);
            this.pasteurizationZValueUnitLabel.Name = "pasteurizationZValueUnitLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationZValueUnitLabel, ((bool)(resources.GetObject("pasteurizationZValueUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationZValueUnitLabel, resources.GetString("pasteurizationZValueUnitLabel.ToolTip"));
            // 
            // pasteurizationTrefValueUnitLabel
            // 
            this.pasteurizationTrefValueUnitLabel.AccessibleDescription = null;
            this.pasteurizationTrefValueUnitLabel.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTrefValueUnitLabel, "pasteurizationTrefValueUnitLabel");
            this.pasteurizationTrefValueUnitLabel.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTrefValueUnitLabel, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTrefValueUnitLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTrefValueUnitLabel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTrefValueUnitLabel, null);
            this.pasteurizationTrefValueUnitLabel.Name = "pasteurizationTrefValueUnitLabel";
            this.helpProvider1.SetShowHelp(this.pasteurizationTrefValueUnitLabel, ((bool)(resources.GetObject("pasteurizationTrefValueUnitLabel.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationTrefValueUnitLabel, resources.GetString("pasteurizationTrefValueUnitLabel.ToolTip"));
            // 
            // pasteurizationPValueResultTextBox
            // 
            this.pasteurizationPValueResultTextBox.AccessibleDescription = null;
            this.pasteurizationPValueResultTextBox.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationPValueResultTextBox, "pasteurizationPValueResultTextBox");
            this.pasteurizationPValueResultTextBox.BackgroundImage = null;
            this.pasteurizationPValueResultTextBox.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationPValueResultTextBox, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationPValueResultTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationPValueResultTextBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationPValueResultTextBox, null);
            this.pasteurizationPValueResultTextBox.Name = "pasteurizationPValueResultTextBox";
            this.pasteurizationPValueResultTextBox.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.pasteurizationPValueResultTextBox, ((bool)(resources.GetObject("pasteurizationPValueResultTextBox.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationPValueResultTextBox, resources.GetString("pasteurizationPValueResultTextBox.ToolTip"));
            // 
            // pasteurizationZValueNumericUpDown
            // 
            this.pasteurizationZValueNumericUpDown.AccessibleDescription = null;
            this.pasteurizationZValueNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationZValueNumericUpDown, "pasteurizationZValueNumericUpDown");
            this.pasteurizationZValueNumericUpDown.DecimalPlaces = 3;
            this.pasteurizationZValueNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationZValueNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationZValueNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationZValueNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationZValueNumericUpDown, null);
            this.pasteurizationZValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pasteurizationZValueNumericUpDown.Name = "pasteurizationZValueNumericUpDown";
            this.helpProvider1.SetShowHelp(this.pasteurizationZValueNumericUpDown, ((bool)(resources.GetObject("pasteurizationZValueNumericUpDown.ShowHelp"))));
            this.downloadToolTip.SetToolTip(this.pasteurizationZValueNumericUpDown, resources.GetString("pasteurizationZValueNumericUpDown.ToolTip"));
            this.pasteurizationZValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pasteurizationZValueNumericUpDown.ValueChanged += new System.EventHandler(this.pasteurizationZValueNumericUpDown_ValueChanged);
            this.pasteurizationZValueNumericUpDown.Leave += new System.EventHandler(this.pasteurizationZValueNumericUpDown_Leave);
            // 
            // pasteurizationTrefValueNumericUpDown
            // 
            this.pasteurizationTrefValueNumericUpDown.AccessibleDescription = null;
            this.pasteurizationTrefValueNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.pasteurizationTrefValueNumericUpDown, "pasteurizationTrefValueNumericUpDown");
            this.pasteurizationTrefValueNumericUpDown.DecimalPlaces = 3;
            this.pasteurizationTrefValueNumericUpDown.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pasteurizationTrefValueNumericUpDown, null);
            this.helpProvider1.SetHelpNavigator(this.pasteurizationTrefValueNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pasteurizationTrefValueNumericUpDown.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pasteurizationTrefValueNumericUpDown, null);
            this.pasteurizationTrefValueNumericUpDown.Maximum = new decimal(new int[] {
            140,
            0,
            0,
            0});
            this.pasteurizationTrefValueNumericUpDown.Name = "pasteurizationTrefValueNumericUpDown";
        }
    }
}
