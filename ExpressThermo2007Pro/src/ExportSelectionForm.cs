/*
 * Asks whether to export all items, only the selected ones, or nothing. Each button stores its
 * answer in DialogResult and closes the form, so the caller reads that result afterwards. Yes
 * means all, No means selected, and Cancel means no export. Escape also cancels, because the
 * cancel button is the form's CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace ExpressThermo2007Pro
{
    /// <summary>
    /// Defines dialog that asks the user whether to export all or only the selected items
    /// </summary>
    public class ExportSelectionForm : Form
    {
        private Icon _iconImage;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button exportAllButton;
        private System.Windows.Forms.Button exportSelectedButton;
        private System.Windows.Forms.Button exportCancelButton;
        private System.Windows.Forms.Panel panelIcon;

        public ExportSelectionForm()
        {
            InitializeComponent();
        }
        
        #region control evenet handling

        private void exportAllButton_Click(object sender, System.EventArgs e)
        {
            // Yes stands for exporting every item, so callers must map Yes, No and Cancel, not the
            // button captions.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void exportSelectedButton_Click(object sender, System.EventArgs e)
        {
            // No stands for exporting only the selected items.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void exportCancelButton_Click(object sender, System.EventArgs e)
        {
            // Pressing Escape reaches this handler as well, through the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The icon is drawn on the form itself at a fixed 32 by 32 size, and panelIcon only
            // supplies its top-left position.
            e.Graphics.DrawIcon(SystemIcons.Question, new Rectangle(panelIcon.Location, new Size(32, 32)));
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSelectionForm));
            this.label1 = new System.Windows.Forms.Label();
            this.exportAllButton = new System.Windows.Forms.Button();
            this.exportSelectedButton = new System.Windows.Forms.Button();
            this.exportCancelButton = new System.Windows.Forms.Button();
            this.panelIcon = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // exportAllButton
            // 
            this.exportAllButton.AccessibleDescription = null;
            this.exportAllButton.AccessibleName = null;
            resources.ApplyResources(this.exportAllButton, "exportAllButton");
            this.exportAllButton.BackgroundImage = null;
            this.exportAllButton.Font = null;
            this.exportAllButton.Name = "exportAllButton";
            this.exportAllButton.UseVisualStyleBackColor = true;
            this.exportAllButton.Click += new System.EventHandler(this.exportAllButton_Click);
            // 
            // exportSelectedButton
            // 
            this.exportSelectedButton.AccessibleDescription = null;
            this.exportSelectedButton.AccessibleName = null;
            resources.ApplyResources(this.exportSelectedButton, "exportSelectedButton");
            this.exportSelectedButton.BackgroundImage = null;
            this.exportSelectedButton.Font = null;
            this.exportSelectedButton.Name = "exportSelectedButton";
            this.exportSelectedButton.UseVisualStyleBackColor = true;
            this.exportSelectedButton.Click += new System.EventHandler(this.exportSelectedButton_Click);
            // 
            // exportCancelButton
            // 
            this.exportCancelButton.AccessibleDescription = null;
            this.exportCancelButton.AccessibleName = null;
            resources.ApplyResources(this.exportCancelButton, "exportCancelButton");
            this.exportCancelButton.BackgroundImage = null;
            this.exportCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exportCancelButton.Font = null;
            this.exportCancelButton.Name = "exportCancelButton";
            this.exportCancelButton.UseVisualStyleBackColor = true;
            this.exportCancelButton.Click += new System.EventHandler(this.exportCancelButton_Click);
            // 
            // panelIcon
            // 
            this.panelIcon.AccessibleDescription = null;
            this.panelIcon.AccessibleName = null;
            resources.ApplyResources(this.panelIcon, "panelIcon");
            this.panelIcon.BackColor = System.Drawing.Color.Transparent;
            this.panelIcon.BackgroundImage = null;
            this.panelIcon.Font = null;
            this.panelIcon.Name = "panelIcon";
            // 
            // ExportSelectionForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.exportCancelButton;
            this.Controls.Add(this.panelIcon);
            this.Controls.Add(this.exportCancelButton);
            this.Controls.Add(this.exportSelectedButton);
            this.Controls.Add(this.exportAllButton);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSelectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
