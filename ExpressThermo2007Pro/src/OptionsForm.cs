/*
 * Lets the user view and change the program's options. OptionsForm_Load copies Settings.Default
 * values and MainForm's three report template paths into the controls; optionsOkButton_Click
 * writes them back, saves the settings and closes with OK. Each report kind (standard, thermal
 * map, concrete) keeps its full path in a private field, while a read-only text box shows only the
 * bare file name; the open, new, edit and clear buttons keep that pair in step. Editing opens a
 * modal report designer whose FormClosed handler returns the chosen file name. Several handlers
 * write Settings.Default as soon as a control changes, but only OK calls Save.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UserDesigner;
using ExpressThermo2007Pro.Resources;
using ExpressThermo2007Pro.Properties;
using DevExpress.XtraReports.UI;
using ConcreteMaturity;
using ThermalMapping;
using DevExpress.XtraCharts;



namespace ExpressThermo2007Pro
{
    public partial class OptionsForm : Crownwood.DotNetMagic.Forms.DotNetMagicForm
    {
        /// <summary>
        /// Looked up by form name in Application.OpenForms when this form is constructed; the cast
        /// gives null if no open form has that name, so Load and OK need MainForm to be open first.
        /// </summary>
        private MainForm _MainForm = (MainForm)Application.OpenForms["MainForm"];
 
        /// <summary>
        /// Full path of the thermal map template; the text box shows only its file name. An empty
        /// string means no template, which keeps the edit button disabled.
        /// </summary>
        string tMapFileFullPath = "";
        /// <summary>
        /// Full path of the concrete template, kept in step with concreteReportTemplateTextBox in
        /// the same way.
        /// </summary>
        string concreteFileFullPath = "";
        /// <summary>
        /// Full path of the standard report template, kept in step with
        /// standartReportTemplateTextBox in the same way.
        /// </summary>
        string standartFileFullPath = "";

        public OptionsForm()
        {
            InitializeComponent();
            // Points the help provider at the help file in the program's startup folder; the
            // designer code leaves HelpNamespace null, so this must run after InitializeComponent.
            helpProvider1.HelpNamespace = Application.StartupPath + "\\expressthermo2007.chm";
        }

        /// <summary>
        /// Copies every control into Settings.Default and passes the three template paths to
        /// MainForm; the result goes back to the caller through DialogResult.
        /// </summary>
        private void optionsOkButton_Click(object sender, EventArgs e)
        {
            if (optionsCelsiusRadioButton.Checked)
            {
                Settings.Default.OptionsCelsius = true;
            }
            else
            {
                Settings.Default.OptionsCelsius = false;
            }

            if (optionsEnableCertificateCheckBox.Checked)
            {
                Settings.Default.OptionsUseDigitalCertificate = true;
            }
            else
            {
                Settings.Default.OptionsUseDigitalCertificate = false;
            }

            if (optiosShowMsgCheckBox.Checked)
            {
                Settings.Default.OptionsShowMsg = true;
            }
            else
            {
                Settings.Default.OptionsShowMsg = false;
            }

            // The local and GMT flags are stored separately; if neither radio button was checked
            // at load, both are written as false.
            if (optionsLocalTimeRadioButton.Checked)
            {
                Settings.Default.OptionsSetLocalTime = true;
            }
            else
            {
                Settings.Default.OptionsSetLocalTime = false;
            }

            if (optinosGMTTimeRadioButton.Checked)
            {
                Settings.Default.OptionsSetGMTTime = true;
            }
            else
            {
                Settings.Default.OptionsSetGMTTime = false;
            }

            if (TempCompHumCheckBox.Checked)
            {
                Settings.Default.OptionsTempCompHumCheckBox = true;
            }
            else
            {
                Settings.Default.OptionsTempCompHumCheckBox = false;
            }

            if (optionsFormatXLSRadioButton.Checked)
            {
                Settings.Default.OptionsXLS = true;
            }
            else
            {
                Settings.Default.OptionsXLS = false;
            }

            if (haltInternalClockCheckBox.Checked)
            {
                Settings.Default.OptionsHaltInternalClock = true;
            }
            else
            {
                Settings.Default.OptionsHaltInternalClock = false;
            }

            if (smoothGraphCheckBox.Checked)
            {
                Settings.Default.OptionsSmoothLine = true;
            }
            else
            {
                Settings.Default.OptionsSmoothLine = false;
            }

            // int.Parse throws FormatException if the combo text is not a whole number, for
            // example if the user typed into it, so the settings below are not written in that
            // case.
            Settings.Default.OptionsSmoothLineTension = int.Parse(smoothGraphTensionComboBox.Text);

            Settings.Default.OptionsRevertSN = revertSNCheckBox.Checked;
     
            // An empty text box means the template was cleared, so MainForm gets an empty path
            // instead of whatever the field still holds.
            if (standartReportTemplateTextBox.Text != "")
            {
                _MainForm.ReportTemplateFileName = standartFileFullPath;
            }
            else
            {
              _MainForm.ReportTemplateFileName = "";
            }
            // Only the standard template path is written to Settings here; the thermal map and
            // concrete paths are passed to MainForm alone.
            Settings.Default.OptionsReportTemplFile = _MainForm.ReportTemplateFileName;

            if (thermalMapReportTemplateTextBox.Text != "")
            {
                _MainForm.TMapReportTemplateFileName = tMapFileFullPath;
            }
            else
            {
                _MainForm.TMapReportTemplateFileName = "";
            }

            if (concreteReportTemplateTextBox.Text != "")
            {
                _MainForm.ConcreteReportTemplateFileName = concreteFileFullPath;
            }
            else
            {
                _MainForm.ConcreteReportTemplateFileName = "";
            }

            // Save persists every Settings.Default change made while the form was open, including
            // those written at once by the checkbox, combo and auto-save handlers.
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel only closes the form. Values that other handlers already wrote to
        /// Settings.Default stay changed in memory, although Save is not called here.
        /// </summary>
        private void optionsCancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The message option is usable only while the certificate option is on. Unchecking
        /// disables the message box but leaves its Checked state, so OK still saves that state.
        /// </summary>
        private void optionsEnableCertificateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (optionsEnableCertificateCheckBox.Checked)
            {
                optiosShowMsgCheckBox.Enabled = true;
            }
            else
            {
                optiosShowMsgCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the halt-clock setting immediately from haltInternalClockCheckBox's current
        /// state, whatever control raised the event.
        /// </summary>
        private void haltInternalClockCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (haltInternalClockCheckBox.Checked)
            {
                Settings.Default.OptionsHaltInternalClock = true;
            }
            else
            {
                Settings.Default.OptionsHaltInternalClock = false;
            }
        }

        /// <summary>
        /// Fills the controls from Settings.Default and MainForm. Setting Checked here raises the
        /// CheckedChanged handlers, which write the same values back to Settings.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            if (Settings.Default.OptionsCelsius)
            {
                optionsCelsiusRadioButton.Checked = true;
            }
            else
            {
                optionsFahrenheitRadioButton.Checked = true;
            }

            // With the setting off nothing is changed here, so the checkbox and the message box's
            // Enabled state keep their designer values.
            if (Settings.Default.OptionsUseDigitalCertificate)
            {
               optionsEnableCertificateCheckBox.Checked = true;
               optiosShowMsgCheckBox.Enabled = true;
            }

            if (Settings.Default.OptionsShowMsg)
            {
               optiosShowMsgCheckBox.Checked = true;
            }

            // Local time wins if both flags are set; if neither is set, no time radio button is
            // checked.
            if (Settings.Default.OptionsSetLocalTime)
            {
                optionsLocalTimeRadioButton.Checked = true;
            }
            else if (Settings.Default.OptionsSetGMTTime)
            {
                optinosGMTTimeRadioButton.Checked = true;              
            }
 
            if (Settings.Default.OptionsTempCompHumCheckBox)
            {
                TempCompHumCheckBox.Checked = true;
            }
 
            if (Settings.Default.OptionsXLS)
            {
                optionsFormatXLSRadioButton.Checked = true;
                optionsFormatCSVRadioButton.Checked = false;
            }
            else
            {
                optionsFormatXLSRadioButton.Checked = false;
                optionsFormatCSVRadioButton.Checked = true;
            }

            if (Settings.Default.OptionsHaltInternalClock)
            {
                haltInternalClockCheckBox.Checked = true;
            }

            // The auto-save checkbox is enabled only when a folder path is stored; with no path it
            // is also forced unchecked, and that raises the handler that writes OptionsAutoSave as
            // false.
            autoSaveFolderBrowserDialog.SelectedPath = Settings.Default.OptionsAutoSavePath;
            if (Settings.Default.OptionsAutoSavePath != "")
            {
                autoSaveEnableCheckBox.Enabled = true;
                autoSaveEnableCheckBox.Checked = Settings.Default.OptionsAutoSave;
            }
            else
            {
                autoSaveEnableCheckBox.Enabled = false;
                autoSaveEnableCheckBox.Checked = false;
            }

            if (Settings.Default.OptionsSmoothLine)
            {
                smoothGraphCheckBox.Checked = true;
                smoothGraphTensionComboBox.Enabled = true;
            }
            else
            {
                smoothGraphCheckBox.Checked = false;
                smoothGraphTensionComboBox.Enabled = false;
            }

            // The tension is shown as plain text, so a stored value that is not among the combo
            // items still appears.
            smoothGraphTensionComboBox.Text = Settings.Default.OptionsSmoothLineTension.ToString();

            revertSNCheckBox.Checked = Settings.Default.OptionsRevertSN;
 
            // The path field is set before the text box so that the TextChanged handler sees a
            // non-empty path and enables the edit button. The displayed name is the text between
            // the last backslash and the last dot, for example "C:\Reports\Mission.repx" gives
            // start 11 and length 18 - 10 - 1 = 7, which is "Mission".
            if (_MainForm.ReportTemplateFileName != "")
            {
                standartFileFullPath = _MainForm.ReportTemplateFileName;
                standartReportTemplateTextBox.Text = _MainForm.ReportTemplateFileName.Substring(
                    _MainForm.ReportTemplateFileName.LastIndexOf("\\") + 1, _MainForm.ReportTemplateFileName.LastIndexOf(".") - _MainForm.ReportTemplateFileName.LastIndexOf("\\") - 1);
            }

            if (_MainForm.TMapReportTemplateFileName != "")
            {
                tMapFileFullPath = _MainForm.TMapReportTemplateFileName;
                thermalMapReportTemplateTextBox.Text = tMapFileFullPath.Substring(
                    tMapFileFullPath.LastIndexOf("\\") + 1, tMapFileFullPath.LastIndexOf(".") - tMapFileFullPath.LastIndexOf("\\") - 1);
            }

            if (_MainForm.ConcreteReportTemplateFileName != "")
            {
                concreteFileFullPath = _MainForm.ConcreteReportTemplateFileName;
                concreteReportTemplateTextBox.Text = concreteFileFullPath.Substring(
                    concreteFileFullPath.LastIndexOf("\\") + 1, concreteFileFullPath.LastIndexOf(".") - concreteFileFullPath.LastIndexOf("\\") - 1);
            }
            // Brings the options tab to the front each time the form loads.
            optionsTabPage.Visible = true;
            optionsTabPage.Selected = true; 
        }

        private void editReportTemplateButton_Click(object sender, EventArgs e)
        {
            editReportTemplateButtonHandler();
        }

        /// <summary>
        /// Does nothing without a stored path. Otherwise it loads that layout into a
        /// MissionXReport, opens it in a modal designer and restores the cursor once the designer
        /// closes.
        /// </summary>
        private void editReportTemplateButtonHandler()
        {
            if (standartFileFullPath != "")
            {
                Cursor = Cursors.WaitCursor;

                XRDesignFormEx xTemplateForm = new XRDesignFormEx();
                XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

                MissionXReport xTemplate = new MissionXReport();
            	xTemplate.LoadLayout(standartFileFullPath);

                xTemplatePanel.OpenReport(xTemplate);
                
                // The handler is attached before ShowDialog, so it runs before ShowDialog returns
                // and may replace the path and the shown name.
                xTemplateForm.FormClosed += new FormClosedEventHandler(standartForm_FormClosed);
                xTemplateForm.ShowDialog();

                Cursor = Cursors.Default;
            }
 
        }

        /// <summary>
        /// Shared by the edit and new buttons for the standard template. An empty FileName leaves
        /// the current path and name unchanged.
        /// </summary>
        private void standartForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            XRDesignFormEx f = (XRDesignFormEx)sender;

            if (f.FileName != "")
            {
                standartFileFullPath = f.FileName;

                // Uses the same last-backslash to last-dot slicing as Load, so the path must have
                // a dot after its last backslash. Otherwise the length is negative and Substring
                // throws ArgumentOutOfRangeException.
                standartReportTemplateTextBox.Text = f.FileName.Substring(f.FileName.LastIndexOf("\\") + 1,
                    f.FileName.LastIndexOf(".") - f.FileName.LastIndexOf("\\") - 1);
            }
        }

        /// <summary>
        /// Opens the help file at a fixed topic id for the options tab instead of the provider's
        /// per-control settings.
        /// </summary>
        private void optionsTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "120");
        }

        private void reportTabPage_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, "222");
        }

        /// <summary>
        /// Writes the smoothing flag at once and enables the tension combo only while smoothing is
        /// on.
        /// </summary>
        private void smoothGraphCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (smoothGraphCheckBox.Checked)
            {
                Settings.Default.OptionsSmoothLine = true;
                smoothGraphTensionComboBox.Enabled = true;
            }
            else
            {
                Settings.Default.OptionsSmoothLine = false;
                smoothGraphTensionComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the tension as soon as a list item is picked; typed text reaches Settings only
        /// through OK.
        /// </summary>
        private void smoothGraphTensionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.OptionsSmoothLineTension = int.Parse(smoothGraphTensionComboBox.Text);
        }

        private void editTMapReportTemplateButton_Click(object sender, EventArgs e)
        {
            editTMapReportTemplateButtonHandler();
        }

        /// <summary>
        /// Same flow as the standard edit handler, but the layout is loaded into a
        /// ThermalMapXReport and closing is routed to tMapForm_FormClosed.
        /// </summary>
        private void editTMapReportTemplateButtonHandler()
        {
            if (tMapFileFullPath != "")
            {
                Cursor = Cursors.WaitCursor;

                XRDesignFormEx xTemplateForm = new XRDesignFormEx();
                XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

                ThermalMapping.ThermalMapXReport xTemplate = new ThermalMapping.ThermalMapXReport();
            	xTemplate.LoadLayout(tMapFileFullPath);
                xTemplatePanel.OpenReport(xTemplate);

                xTemplateForm.FormClosed += new FormClosedEventHandler(tMapForm_FormClosed);
                xTemplateForm.ShowDialog();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adopts the designer's FileName as the thermal map template when it is non-empty, and
        /// shows the name between the last backslash and the last dot.
        /// </summary>
        private void tMapForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            XRDesignFormEx f = (XRDesignFormEx)sender;

            if (f.FileName != "")
            {
                tMapFileFullPath = f.FileName;

                thermalMapReportTemplateTextBox.Text = f.FileName.Substring(f.FileName.LastIndexOf("\\") + 1,
                    f.FileName.LastIndexOf(".") - f.FileName.LastIndexOf("\\") - 1);
            }
        }

        private void editConcreteReportTemplateButton_Click(object sender, EventArgs e)
        {
            editConcreteReportTemplateButtonHandler();
        }

        /// <summary>
        /// Same flow again for ConcreteXtraReport, returning through concreteForm_FormClosed.
        /// </summary>
        private void editConcreteReportTemplateButtonHandler()
        {
            if (concreteFileFullPath != "")
            {
                Cursor = Cursors.WaitCursor;

                XRDesignFormEx xTemplateForm = new XRDesignFormEx();
                XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

                ConcreteMaturity.ConcreteXtraReport xTemplate = new ConcreteMaturity.ConcreteXtraReport();
                xTemplate.LoadLayout(concreteFileFullPath);
                xTemplatePanel.OpenReport(xTemplate);

                xTemplateForm.FormClosed += new FormClosedEventHandler(concreteForm_FormClosed);
                xTemplateForm.ShowDialog();
            
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adopts a non-empty designer FileName as the concrete template path and display name.
        /// </summary>
        private void concreteForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            XRDesignFormEx f = (XRDesignFormEx)sender;

            if (f.FileName != "")
            {
                concreteFileFullPath = f.FileName;

                concreteReportTemplateTextBox.Text = f.FileName.Substring(f.FileName.LastIndexOf("\\") + 1,
                    f.FileName.LastIndexOf(".") - f.FileName.LastIndexOf("\\") - 1);
            }
        }

        private void standartNewTemplateButton_Click(object sender, EventArgs e)
        {
            standartNewTemplateButtonHandler();
        }

        /// <summary>
        /// Unlike the edit handler, this ignores the stored path and opens the designer on a layout
        /// named by a fixed relative file name. A template becomes selected only if the designer
        /// reports a FileName when it closes.
        /// </summary>
        private void standartNewTemplateButtonHandler()
        {
            Cursor = Cursors.WaitCursor;

            XRDesignFormEx xTemplateForm = new XRDesignFormEx();
            XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

            xTemplatePanel.OpenReport("MissionXReport.repx");

            xTemplateForm.FormClosed += new FormClosedEventHandler(standartForm_FormClosed);
            xTemplateForm.ShowDialog();

            Cursor = Cursors.Default;
        }

        private void tMapNewTemplateButton_Click(object sender, EventArgs e)
        {
            tMapNewTemplateButtonHandler();
        }

        /// <summary>
        /// Thermal map counterpart of the new-template handler, sharing tMapForm_FormClosed with
        /// the edit button.
        /// </summary>
        private void tMapNewTemplateButtonHandler()
        {
            Cursor = Cursors.WaitCursor;

            XRDesignFormEx xTemplateForm = new XRDesignFormEx();
            XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

            xTemplatePanel.OpenReport("ThermalMapXReport.repx");

            xTemplateForm.FormClosed += new FormClosedEventHandler(tMapForm_FormClosed);
            xTemplateForm.ShowDialog();

            Cursor = Cursors.Default;
        }

        private void concreteNewTemplateButton_Click(object sender, EventArgs e)
        {
            concreteNewTemplateButtonHandler();
        }

        /// <summary>
        /// Concrete counterpart of the new-template handler, sharing concreteForm_FormClosed with
        /// the edit button.
        /// </summary>
        private void concreteNewTemplateButtonHandler()
        {
            Cursor = Cursors.WaitCursor;

            XRDesignFormEx xTemplateForm = new XRDesignFormEx();
            XRDesignPanel xTemplatePanel = xTemplateForm.DesignPanel;

            xTemplatePanel.OpenReport("ConcreteXtraReport.repx");

            xTemplateForm.FormClosed += new FormClosedEventHandler(concreteForm_FormClosed);
            xTemplateForm.ShowDialog();
            
            Cursor = Cursors.Default;
        }

        private void openStandartReportFileButton_Click(object sender, EventArgs e)
        {
            openStandartReportFileButtonHandler();
        }

        /// <summary>
        /// The one openFileDialog is shared by all three report kinds, so filter, title and
        /// FileName are reset before every use. Any result other than OK leaves the current path
        /// and name unchanged.
        /// </summary>
        private void openStandartReportFileButtonHandler()
        {
            openFileDialog.Filter = ExpressThermo2007Pro.Resources.Strings.xtraReportFileFilter;
            openFileDialog.Title = ExpressThermo2007Pro.Resources.Strings.xtraReportOpenFile;

            openFileDialog.FileName = "";
            DialogResult result = openFileDialog.ShowDialog(this);

            if (result != DialogResult.OK)
                return;
            
            standartFileFullPath = openFileDialog.FileName;

            standartReportTemplateTextBox.Text = standartFileFullPath.Substring(standartFileFullPath.LastIndexOf("\\") + 1,
                standartFileFullPath.LastIndexOf(".") - standartFileFullPath.LastIndexOf("\\") - 1);
        }

        private void openThermalMapReportFileButton_Click(object sender, EventArgs e)
        {
            openThermalMapReportFileButtonHandler();
        }

        /// <summary>
        /// Same as the standard open handler, but the chosen file goes to the thermal map path and
        /// text box.
        /// </summary>
        private void openThermalMapReportFileButtonHandler()
        {
            openFileDialog.Filter = ExpressThermo2007Pro.Resources.Strings.xtraReportFileFilter;
            openFileDialog.Title = ExpressThermo2007Pro.Resources.Strings.xtraReportOpenFile;

            openFileDialog.FileName = "";
            DialogResult result = openFileDialog.ShowDialog(this);

            if (result != DialogResult.OK)
                return;
            
            tMapFileFullPath = openFileDialog.FileName;

            thermalMapReportTemplateTextBox.Text = tMapFileFullPath.Substring(tMapFileFullPath.LastIndexOf("\\") + 1,
                tMapFileFullPath.LastIndexOf(".") - tMapFileFullPath.LastIndexOf("\\") - 1);
        }

        private void openConcreteReportFileButton_Click(object sender, EventArgs e)
        {
            openConcreteReportFileButtonHandler();
        }

        /// <summary>
        /// Same as the standard open handler, but the chosen file goes to the concrete path and
        /// text box.
        /// </summary>
        private void openConcreteReportFileButtonHandler()
        {
            openFileDialog.Filter = ExpressThermo2007Pro.Resources.Strings.xtraReportFileFilter;
            openFileDialog.Title = ExpressThermo2007Pro.Resources.Strings.xtraReportOpenFile;

            openFileDialog.FileName = "";
            DialogResult result=openFileDialog.ShowDialog(this);

            if (result != DialogResult.OK)
                return;
            
            concreteFileFullPath = openFileDialog.FileName;

            concreteReportTemplateTextBox.Text = concreteFileFullPath.Substring(concreteFileFullPath.LastIndexOf("\\") + 1,
                concreteFileFullPath.LastIndexOf(".") - concreteFileFullPath.LastIndexOf("\\") - 1);
        }

        /// <summary>
        /// The edit button stays enabled unless both the shown name and the stored path are empty.
        /// The event fires only when the text actually changes, so setting an equal value leaves
        /// the button as it was.
        /// </summary>
        private void standartReportTemplateTextBox_TextChanged(object sender, EventArgs e)
        {
            if (standartReportTemplateTextBox.Text == "" && standartFileFullPath == "")
            {
                editReportTemplateButton.Enabled = false;
            }
            else
            {
                editReportTemplateButton.Enabled = true;
            }
        }

        private void thermalMapReportTemplateTextBox_TextChanged(object sender, EventArgs e)
        {
            if (thermalMapReportTemplateTextBox.Text == "" && tMapFileFullPath == "")
            {
                editTMapReportTemplateButton.Enabled = false;
            }
            else
            {
                editTMapReportTemplateButton.Enabled = true;
            }
        }

        private void concreteReportTemplateTextBox_TextChanged(object sender, EventArgs e)
        {
            if (concreteReportTemplateTextBox.Text == "" && concreteFileFullPath == "")
            {
                editConcreteReportTemplateButton.Enabled = false;
            }
            else
            {
                editConcreteReportTemplateButton.Enabled = true;
            }
        }

        private void standartClearButton_Click(object sender, EventArgs e)
        {
            // The path is cleared before the text so that the TextChanged handler sees both empty
            // and disables the edit button. In the reverse order the stale path would keep it
            // enabled.
            standartFileFullPath = "";
            standartReportTemplateTextBox.Text = "";
        }

        private void thermalMapClearButton_Click(object sender, EventArgs e)
        {
            // Same clearing order as the standard clear button, disabling the thermal map edit
            // button.
            tMapFileFullPath = "";
            thermalMapReportTemplateTextBox.Text = "";
        }

        private void concreteClearButton_Click(object sender, EventArgs e)
        {
            // Same clearing order, disabling the concrete edit button.
            concreteFileFullPath = "";
            concreteReportTemplateTextBox.Text = "";
        }

        private void autoSaveEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the setting as soon as the box changes, including the changes made by Load
            // and by the folder button.
            Settings.Default.OptionsAutoSave = autoSaveEnableCheckBox.Checked;
        }

        /// <summary>
        /// A cancelled dialog keeps the stored folder. The checkbox state is then recomputed from
        /// whatever path is stored, so picking a folder also checks the box and turns auto-save on
        /// through its CheckedChanged handler.
        /// </summary>
        private void autoSavePathButton_Click(object sender, EventArgs e)
        {
            DialogResult result = autoSaveFolderBrowserDialog.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                Settings.Default.OptionsAutoSavePath = autoSaveFolderBrowserDialog.SelectedPath;
            }

            if (Settings.Default.OptionsAutoSavePath != "")
            {
                autoSaveEnableCheckBox.Enabled = true;
                autoSaveEnableCheckBox.Checked = true;
            }
            else
            {
                autoSaveEnableCheckBox.Enabled = false;
                autoSaveEnableCheckBox.Checked = false;
            }
            
        }

    }
}
