namespace ExpressThermo2007Pro
{
    partial class GraphForm
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphForm));
            this.logGraphControl = new ZedGraph.ZedGraphControl();
            this.graphOptionsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.relativeHumidtyToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.symbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomExtentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOverlapImageToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphOptionsContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // logGraphControl
            // 
            this.logGraphControl.AccessibleDescription = null;
            this.logGraphControl.AccessibleName = null;
            resources.ApplyResources(this.logGraphControl, "logGraphControl");
            this.logGraphControl.BackgroundImage = null;
            this.logGraphControl.ContextMenuStrip = this.graphOptionsContextMenuStrip;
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
            // graphOptionsContextMenuStrip
            // 
            this.graphOptionsContextMenuStrip.AccessibleDescription = null;
            this.graphOptionsContextMenuStrip.AccessibleName = null;
            resources.ApplyResources(this.graphOptionsContextMenuStrip, "graphOptionsContextMenuStrip");
            this.graphOptionsContextMenuStrip.BackgroundImage = null;
            this.graphOptionsContextMenuStrip.Font = null;
            this.graphOptionsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.relativeHumidtyToolStripMenuItem2,
            this.symbolToolStripMenuItem,
            this.zoomExtentsToolStripMenuItem,
            this.copyOverlapImageToClipboardToolStripMenuItem});
            this.graphOptionsContextMenuStrip.Name = "graphOptionsContextMenuStrip";
            this.graphOptionsContextMenuStrip.ShowCheckMargin = true;
            this.graphOptionsContextMenuStrip.ShowImageMargin = false;
            this.graphOptionsContextMenuStrip.ShowItemToolTips = false;
            this.graphOptionsContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.graphOptionsContextMenuStrip_ItemClicked);
            this.graphOptionsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.graphOptionsContextMenuStrip_Opening);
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
            // copyOverlapImageToClipboardToolStripMenuItem
            // 
            this.copyOverlapImageToClipboardToolStripMenuItem.AccessibleDescription = null;
            this.copyOverlapImageToClipboardToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.copyOverlapImageToClipboardToolStripMenuItem, "copyOverlapImageToClipboardToolStripMenuItem");
            this.copyOverlapImageToClipboardToolStripMenuItem.BackgroundImage = null;
            this.copyOverlapImageToClipboardToolStripMenuItem.Name = "copyOverlapImageToClipboardToolStripMenuItem";
            this.copyOverlapImageToClipboardToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.copyOverlapImageToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyOverlapImageToClipboardToolStripMenuItem_Click);
            // 
            // GraphForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.logGraphControl);
            this.Font = null;
            this.Name = "GraphForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.GraphForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GraphForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GraphForm_FormClosing);
            this.graphOptionsContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ZedGraph.ZedGraphControl logGraphControl;
        private System.Windows.Forms.ContextMenuStrip graphOptionsContextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator relativeHumidtyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem symbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomExtentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyOverlapImageToClipboardToolStripMenuItem;
    }
}
