/*
 * Holds one downloaded logger mission in a Windows Forms window: it keeps the mission's state and
 * the controls that show its log, graphs, statistics and the pasteurization and concrete-maturity
 * inputs. The constructor finds the open main form, builds the controls, points the help provider
 * at the help file, sets up the log graph's date axis, fonts and grids, hooks the point tooltip
 * and loads the concrete options from the saved user settings. Most properties are thin wrappers
 * that read control values live or store flags and references for other code. The maturity curve
 * is handed over in two steps: MaturityCurveName first, then MaturityCurveDataTable, whose setter
 * shows that name and calls buildMaturityCurveSpline.
 */
using System;
using System.Web;
using System.Net.Mail;
using System.IO;

using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ThermalMapping;
using USBEclo;
using ZedGraph;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Threading;

using Application = System.Windows.Forms.Application;
using System.Data.SqlClient;
using ConcreteMaturity;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;


namespace ExpressThermo2007Pro
{
    public partial class DownloadForm : Form
    {

        /// <summary>
        /// A compile-time constant, so any code that reads it gets the literal copied in at build
        /// time, not a field lookup.
        /// </summary>
        public const string graphForm = "GraphForm";


        /// <summary>
        /// Filled by the constructor from Application.OpenForms; it stays null when no open form
        /// has the name used there.
        /// </summary>
        private MainForm _MainForm;
        private string thisSerialNumberForm = "";


        public string FilePath = "";

        /// <summary>
        /// Only read here, through the read-only ChangesOccured property, so it changes only
        /// through code inside this class.
        /// </summary>
        private bool _changesOccured = false;

        /// <summary>
        /// Holds the caller's table by reference; the MaturityCurveDataTable setter stores it and
        /// builds the spline only when it has rows.
        /// </summary>
        private ConcreteMaturityDataSet.MaturityCurveDataTableDataTable _maturityCurveDataTable;
        /// <summary>
        /// Copied into maturityCurveTextBox only by the MaturityCurveDataTable setter, so it must
        /// be set before that setter runs.
        /// </summary>
        private string _maturityCurveName = "";
        private Boolean _maturityCurveChangesOccured = false;

        private bool cancelUpdateName = false;

        public int startFillArray = 0;

        // Dallas Semiconductor Certificate Constants
        private int CERTIFICATE_BAD = 0;
        /// <summary>
        /// These are instance fields, not constants, so each form has its own copy and they can't
        /// be used as case labels in a switch.
        /// </summary>
        private int CERTIFICATE_OK = 1;
        private int CERTIFICATE_OK_NO_MIP = 2;
        private int CERTIFICATE_OK_SUTA = 3;
        private int CERTIFICATE_INVALID = 4;

        // clock difference in TMEX time units
        private double clockDiff = 0;

        private string _ThisSerial = "";

        private bool _TTModule = false;
        private bool _CMModule = false;

        public double[] validValueforPVCalculation;

        private double[][] validValueforTTFCalculation;
        private bool validTTF = false;

        private TimeSpan[] elapsedTimeArray;
        private double[] splineCoefficients;

        private double[][] estimatedStrenght;
        private bool validEstimatedStrength;

        private string maturityCurveFileName;

        /// <summary>
        /// Created with the form, so each DownloadForm owns its own grid, table and datasets rather
        /// than sharing them.
        /// </summary>
        private DataGridView maturityDataGridView = new DataGridView();
        private DataTable maturityTable = new DataTable();
        private TTTemplateDataSet templatesDataSet = new TTTemplateDataSet();
        private DataSet emptyDataSet = new DataSet();

        private DataGridView _dataGirdView;
        private bool _AnalyseActive = false;
        private bool _DS9108 = false;


        private int eventAllowed = 0;
        private bool changesAllowed = false;

        /// <summary>
        /// A public field separate from _changesOccured, which the ChangesOccured property returns;
        /// setting one leaves the other unchanged.
        /// </summary>
        public bool ChangesOccurred = false;

        private string lastItemSelected = "";
        /// <summary>
        /// Starts at decimal.MinValue, while lastZValue starts at the default of zero.
        /// </summary>
        private decimal lastTrefValue = decimal.MinValue;
        private decimal lastTminValue = decimal.MinValue;
        private decimal lastZValue;
        private bool lastPastCheckState = false;
        private bool lastSterCheckState = false;

        private System.ComponentModel.IContainer components;
        private Crownwood.DotNetMagic.Controls.TabControl dataTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage parametersTabPage;
        private System.Windows.Forms.GroupBox missionInfoGroupBox;
        private System.Windows.Forms.CheckBox parameterRolloverEnableCheckBox;
        private System.Windows.Forms.Label parameterStatusMsgLabel;
        private System.Windows.Forms.TextBox parameterLogStartDateTimeTextBox;
        private System.Windows.Forms.Label parameterSampleRateUnitLabel;
        private System.Windows.Forms.TextBox parameterSampleRateTextBox;
        private System.Windows.Forms.Label parameterLogStartLabel;
        private System.Windows.Forms.Label parameterSampleRateLabel;
        private System.Windows.Forms.GroupBox readHumidityGroupBox;
        private System.Windows.Forms.CheckBox parameterRHHighResolutionCheckBox;
        private System.Windows.Forms.Label parameterRHThresholdLowAlarmLabel;
        private System.Windows.Forms.Label parameterRHThresholdHighAlarmLabel;
        private System.Windows.Forms.TextBox parameterRHThresholdLowTextBox;
        private System.Windows.Forms.TextBox parameterRHThresholdHighTextBox;
        private System.Windows.Forms.CheckBox parameterRHThresholdHighCheckBox;
        private System.Windows.Forms.CheckBox parameterRHLogEnabledCheckBox;
        private System.Windows.Forms.CheckBox parameterRHThresholdLowCheckBox;
        private System.Windows.Forms.Label parameterRHThresholdLowUnitLabel;
        private System.Windows.Forms.Label parameterRHThresholdHighUnitLabel;
        private System.Windows.Forms.GroupBox readTemperatureGroupBox;
        private System.Windows.Forms.CheckBox parameterTempHighResolutionCheckBox;
        private System.Windows.Forms.Label parameterTempThresholdLowAlarmLabel;
        private System.Windows.Forms.Label parameterTempThresholdHighAlarmLabel;
        private System.Windows.Forms.CheckBox parameterTempLogEnabledCheckBox;
        private System.Windows.Forms.Label parameterTempThresholdHighUnitLabel;
        private System.Windows.Forms.TextBox parameterTempThresholdLowTextBox;
        private System.Windows.Forms.Label parameterTempThresholdLowUnitLabel;
        private System.Windows.Forms.CheckBox parameterTempThresholdHighCheckBox;
        private System.Windows.Forms.TextBox parameterTempThresholdHighTextBox;
        private System.Windows.Forms.CheckBox parameterTempThresholdLowCheckBox;
        private Crownwood.DotNetMagic.Controls.TabPage logDataTabPage;
        private System.Windows.Forms.Label SamplesTakenLabel;
        private System.Windows.Forms.DataGridView logDataGridView;
        private Crownwood.DotNetMagic.Controls.TabPage graphTabPage;
        private System.Windows.Forms.Label label26;
        private Crownwood.DotNetMagic.Controls.TabPage scratchpadTabPage;
        private System.Windows.Forms.Label charsLeftlabel;
        private System.Windows.Forms.TextBox dataScratchPadTextBox;
        private System.Windows.Forms.Button scratchPadUpdateButton;
        private System.Windows.Forms.Panel iButtonIDPanel;
        private System.Windows.Forms.Label iButtonNameLabel;
        private System.Windows.Forms.PictureBox certificatePictureBox;
        private System.Windows.Forms.PictureBox iButtonLogoPictureBox;
        private System.Windows.Forms.TextBox iButtonNameTextBox;
        private System.Windows.Forms.Label iButtonModelLabel;
        private System.Windows.Forms.Label iButtonSerialNumLabel;
        private System.Windows.Forms.ToolTip downloadToolTip;
        private ZedGraph.ZedGraphControl logGraphControl;
        private System.Windows.Forms.ContextMenuStrip graphOptionsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem temperatureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem temperatureHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem temperatureLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem humidityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem humidityHighToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem humidityLowToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator relativeHumidtyToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem symbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomExtentsToolStripMenuItem;
        private Crownwood.DotNetMagic.Controls.TabPage histogramTabPage;
        private ZedGraph.ZedGraphControl histogramGraphControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem overlapWithToolStripMenuItem;
        private System.Windows.Forms.GroupBox analyseIntervalGroupBox;
        private System.Windows.Forms.CheckBox analyseIntervalCheckBox;
        private System.Windows.Forms.DateTimePicker analyseToDateTimePicker;
        private System.Windows.Forms.DateTimePicker analyseFromDateTimePicker;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Crownwood.DotNetMagic.Controls.TabPage tTModuleTabPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label pasteurizationPValueResultLabel;
        private System.Windows.Forms.Label pasteurizationZValueLabel;
        private System.Windows.Forms.Label pasteurizationTrefValueLabel;
        private System.Windows.Forms.CheckBox pasteurizationComputePValueCheckBox;
        private System.Windows.Forms.CheckBox sterilizationComputeSValueCheckBox;
        private System.Windows.Forms.TextBox pasteurizationPValueResultTextBox;
        private System.Windows.Forms.NumericUpDown pasteurizationZValueNumericUpDown;
        private System.Windows.Forms.NumericUpDown pasteurizationTrefValueNumericUpDown;
        private System.Windows.Forms.Label pasteurizationZValueUnitLabel;
        private System.Windows.Forms.Label pasteurizationTrefValueUnitLabel;
        private System.Windows.Forms.Label pasteurizationTMinValueUnitLabel;
        private System.Windows.Forms.NumericUpDown pasteurizationTMinNumericUpDown;
        private System.Windows.Forms.Label pasteurizationTMinValueLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showPasteurizationToolStripMenuItem;
        private System.Windows.Forms.Label pasteurizationPValueUnitLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button presetConfigDeleteButton;
        private System.Windows.Forms.ComboBox presetConfigComboBox;
        private System.Windows.Forms.Button presetConfigSaveButton;
        private System.Windows.Forms.Button presetConfigNewButton;
        private System.Windows.Forms.BindingSource TTTemplatesBindingSource;
        private System.Windows.Forms.Button presetConfigCanceButton;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.ComponentModel.BackgroundWorker updateNameBW;
        private System.Windows.Forms.ContextMenuStrip copySNContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copySerialNumberToolStripMenuItem;
        private Crownwood.DotNetMagic.Controls.TabPage concreteTabPage;
        private System.Windows.Forms.GroupBox nurseSaulGroupBox;
        private System.Windows.Forms.Label nurseSaulDatumTUnitLabel;
        private System.Windows.Forms.NumericUpDown nurseSaulDatumTValue;
        private System.Windows.Forms.Label nurseSaulDatumTempLabel;
        private System.Windows.Forms.CheckBox calculateArrheniusCheckBox;
        private System.Windows.Forms.CheckBox calculateNurseSaulCheckBox;
        private System.Windows.Forms.GroupBox ArrheniusGroupBox;
        private System.Windows.Forms.Label arrheniusTrefUnitLabel;
        private System.Windows.Forms.NumericUpDown arrheniusTrefValue;
        private System.Windows.Forms.Label arrheniusTrefLabel;
        private System.Windows.Forms.Label arrheniusActivationEnergyUnitLabel;
        private System.Windows.Forms.NumericUpDown arrheniusActivationEnergyValue;
        private System.Windows.Forms.Label arrheniusActivationEnergyLabel;
        private Crownwood.DotNetMagic.Controls.TabPage statisticTabPage;
        private System.Windows.Forms.GroupBox humidityStatisticsGroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox statsRHMinTimeTextBox;
        private System.Windows.Forms.TextBox statsRHStdDevTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox statsRHAveTextBox;
        private System.Windows.Forms.TextBox statsRHMaxTimeTextBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox statsRHMinTextBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox statsRHMaxTextBox;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox temperatureStatisticsGroupBox;
        private System.Windows.Forms.Label statsTempStdDevUnitLabel;
        private System.Windows.Forms.Label statsTempAveUnitLabel;
        private System.Windows.Forms.Label statsTempMinUnitLabel;
        private System.Windows.Forms.Label statsTempMaxUnitLabel;
        private System.Windows.Forms.TextBox statsTempMinTimeTextBox;
        private System.Windows.Forms.TextBox statsTempMaxTimeTextBox;
        private System.Windows.Forms.TextBox statsTempStdDevTextBox;
        private System.Windows.Forms.Label statsTempStdDevLabel;
        private System.Windows.Forms.TextBox statsTempAveTextBox;
        private System.Windows.Forms.Label statsTempAveLabel;
        private System.Windows.Forms.TextBox statsTempMinTextBox;
        private System.Windows.Forms.Label statsTempMinLabel;
        private System.Windows.Forms.TextBox statsTempMaxTextBox;
        private System.Windows.Forms.Label statsTempMaxLabel;
        private System.Windows.Forms.ToolStripMenuItem tempTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tTFTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tTFMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempBottomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tTFBottomToolStripMenuItem;
        private System.Windows.Forms.RadioButton psiUnitRadioButton;
        private System.Windows.Forms.RadioButton mPaUnitRadioButton;
        private System.Windows.Forms.GroupBox maturityCurveGroupBox;
        private System.Windows.Forms.ToolStripMenuItem showByElapsedTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inMinutesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inHoursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inDaysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showByDateTimeToolStripMenuItem;
        private System.Windows.Forms.Button openMaturityCurveButton;
        private System.Windows.Forms.TextBox maturityCurveTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button clearCurveButton;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ToolStripMenuItem maturityCurveTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maturityCurveMiddleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maturityCurveBottomToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown toleranceFitNumericUpDown;
        private System.Windows.Forms.ToolStripMenuItem validationCurveTopToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElapsedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn temperatureCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn tTFTopCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MCurveTopCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn temperatureMCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn tTFMidCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn mCurveMidCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn temperatureBCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn tTFBotCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn mCurveBotCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn humidityCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dewPointCol;
        private System.Windows.Forms.ToolStripMenuItem overlapWithAllToolStripMenuItem;
        private System.Windows.Forms.Button applyIntervalAnalisysToAllButton;

        /// <summary>
        /// Get the data in the scratchpad.
        /// </summary>
        public string dataScratchPadText
        {
            // Reads the text box at call time, so it returns whatever the user has typed, not a
            // saved copy.
            get { return dataScratchPadTextBox.Text; }
        }

        /// <summary>
        /// Get if changes occured in the form.
        /// </summary>
        public bool ChangesOccured
        {
            get { return _changesOccured; }
        }

        /// <summary>
        /// Set/Get of the Maturity Curve to be computed with acquired data. 
        /// </summary>
        public ConcreteMaturityDataSet.MaturityCurveDataTableDataTable MaturityCurveDataTable
        {
            // The table is stored by reference; changes made through it elsewhere show up here.
            // A curve with points (the project's, handed over after its name) is shown and used
            // as one chosen from a file.
            set
            {
                _maturityCurveDataTable = value;
                // Reading value.Rows means a null table throws NullReferenceException, after the
                // field has already been left unchanged. An empty table is stored, but the text
                // box and the spline are not touched, so whatever name was shown before stays on
                // screen.
                if (value.Rows.Count > 0)
                {
                    // Shows whatever _maturityCurveName holds now. If MaturityCurveName was not
                    // set first, this shows the previous name or an empty string.
                    maturityCurveTextBox.Text = _maturityCurveName;
                    buildMaturityCurveSpline();
                }
            }
            get { return _maturityCurveDataTable; }
        }

        /// <summary>
        /// Set/Get of the Maturity Curve File Path to be computed with acquired data. 
        /// </summary>
        public string MaturityCurveName
        {
            // Storing the name does not update maturityCurveTextBox; only the
            // MaturityCurveDataTable setter copies it there.
            set { _maturityCurveName = value; }
            get { return _maturityCurveName; }
        }

		/// <summary>
        /// Get if changes occured in the form.
        /// </summary>
		public bool MaturityCurveChangesOccured
		{
            // Read-only here, so the flag can only change through this class's own code.
            get { return _maturityCurveChangesOccured; }
		}

		public string ThisSerial
        {
            // Kept apart from the thisSerialNumberForm field; setting this property does not
            // change that field.
            get { return _ThisSerial; }
            set { _ThisSerial = value; }
        }

        public bool TTModule
        {
            // Write-only, so other code can set the flag but can only read it inside this class.
            set { _TTModule = value; }
        }

        public bool CMModule
        {
            set { _CMModule = value; }
        }

        /// <summary>
        /// Get/Set the parameter to the downloadform
        /// </summary>
        public DataGridView dataGirdView
        {
            // Stores the caller's grid by reference. It is a separate grid from logDataGridView,
            // which belongs to this form.
            set { _dataGirdView = value; }
            get { return _dataGirdView; }
        }

        public DateTimePicker AnalyseFromDateTime
        {
            // The setter only swaps the field. The picker built by InitializeComponent stays on
            // the form, and the getter then returns the replacement, which may not be on the form
            // at all.
            set { analyseFromDateTimePicker = value; }
            get { return analyseFromDateTimePicker; }
        }

        public DateTimePicker AnalyseToDateTime
        {
            set { analyseToDateTimePicker = value; }
            get { return analyseToDateTimePicker; }
        }

        public CheckBox AnalyseInterval
        {
            // Replacing the check box here changes what this property and the field point to, not
            // the check box shown on the form.
            set { analyseIntervalCheckBox = value; }
            get { return analyseIntervalCheckBox; }
        }

        public bool AnalyseActive
        {
            set { _AnalyseActive = value; }
            get { return _AnalyseActive; }
        }

        public bool DS9108
        {
            set { _DS9108 = value; }
            get { return _DS9108; }
        }

        public Image logoPicture
        {
            set
            {
                // The image is assigned directly, so the caller keeps ownership of it and must
                // keep it alive while it is shown.
                this.iButtonLogoPictureBox.Image = value;
            }
        }

        public bool disableNameLabel
        {
            set
            {
                // The value goes straight to Enabled, so passing true enables the label and
                // passing false disables it.
                this.iButtonNameLabel.Enabled = value;
            }
        }

        public decimal PasteurizationTref
        {
            // All three pasteurization inputs are read live from their NumericUpDown controls as
            // decimals, so the result always lies within each control's Minimum and Maximum.
            get { return pasteurizationTrefValueNumericUpDown.Value; }
        }

        public decimal PasteurizationTmin
        {
            get { return pasteurizationTMinNumericUpDown.Value; }
        }

        public decimal PasteurizationZ
        {
            get { return pasteurizationZValueNumericUpDown.Value; }
        }

        public string PasteurizationP
        {
            // Returns the result box's text as it is, not a parsed number, so it can be empty or
            // any string the box holds.
            get { return pasteurizationPValueResultTextBox.Text; }
        }

        public bool PasteurizationCompute
        {
            // Reads the check box at call time, so it reflects the user's latest click.
            get { return pasteurizationComputePValueCheckBox.Checked; }
        }
        
        public bool TemperatureMenuItem
        {
            // The menu-item properties combine Checked and Enabled, so an item that is checked but
            // greyed out reads as false.
            get { return temperatureToolStripMenuItem.Checked && temperatureToolStripMenuItem.Enabled; }
        }

        public bool TemperatureHighMenuItem
        {
            get { return temperatureHighToolStripMenuItem.Checked && temperatureHighToolStripMenuItem.Enabled; }
        }

        public bool TemperatureLowMenuItem
        {
            get { return temperatureLowToolStripMenuItem.Checked && temperatureLowToolStripMenuItem.Enabled; }
        }

        public bool HumidityMenuItem
        {
            get { return humidityToolStripMenuItem.Checked && humidityToolStripMenuItem.Enabled; }
        }

        public bool HumidityHighMenuItem
        {
            get { return humidityHighToolStripMenuItem.Checked && humidityHighToolStripMenuItem.Enabled; }
        }

        public bool HumidityLowMenuItem
        {
            get { return humidityLowToolStripMenuItem.Checked && humidityLowToolStripMenuItem.Enabled; }
        }

        public bool ShowPasteurizationMenuItem
        {
            get { return showPasteurizationToolStripMenuItem.Checked && showPasteurizationToolStripMenuItem.Enabled; }
        }

        #region Form Events
        private delegate void UpdateNameDelegate();

        /// <summary>
        /// Tooltip of a hovered graph point: the curve's name and the point's values, the time in
        /// the axis format on a date axis.
        /// </summary>
        internal static string pointValueHandler(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            // The curve indexer returns the PointPair at the hovered index that ZedGraph passes
            // in.
            PointPair point = curve[iPt];
            // On a date axis, X holds an XDate number, so it is formatted with the axis format, or
            // "g" when none is set. On other axes, "0.##" keeps at most two decimals and drops
            // trailing zeros: 12.345 becomes "12.35" and 3.0 becomes "3".
            string x = pane.XAxis.Type == AxisType.Date
                ? XDate.ToString(point.X, string.IsNullOrEmpty(pane.XAxis.Scale.Format) ? "g" : pane.XAxis.Scale.Format)
                : point.X.ToString("0.##");
            // The tooltip joins the curve label, X and Y. For example, a curve labelled
            // "Temperature" at X 12.345 and Y 21.5 gives "Temperature: 12.35, 21.5".
            return curve.Label.Text + ": " + x + ", " + point.Y.ToString("0.##");
        }

        /// <summary>
        /// Initializes the DownloadForm.
        /// </summary>
        public DownloadForm()
        {
            // The OpenForms indexer matches on each form's Name and returns null when none
            // matches, so the cast yields null instead of throwing.
            this._MainForm = (MainForm)Application.OpenForms["MainForm"];

            // Must run before anything below, because it creates helpProvider1, logGraphControl
            // and the settings controls that the later lines use.
            InitializeComponent();

            // The help file is looked up next to the executable, whatever the current working
            // directory is.
            this.helpProvider1.HelpNamespace = Application.StartupPath + "\\expressthermo2007.chm";

            //format log chart
            GraphPane gF = logGraphControl.GraphPane;

            // Set the legend position
            gF.Legend.Position = LegendPos.BottomCenter;
            // Legend, axis scale and axis title text all use fixed 10-point Tahoma, so the graph
            // keeps the same look on every system font setting.
            gF.Legend.FontSpec.Family = "Tahoma";
            gF.Legend.FontSpec.Size = 10;

            // Set title of ZedGraph control
            gF.Title.Text = "";

            // Set X axis.
            gF.XAxis.Type = AxisType.Date;
            // The date format comes from the current thread's culture. For en-US it becomes
            // "M/d/yyyy h:mm tt", and pointValueHandler reuses it so tooltips match the axis
            // labels.
            gF.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            gF.XAxis.Scale.FontSpec.Family = "Tahoma";
            gF.XAxis.Scale.FontSpec.Size = 10;
            gF.XAxis.Scale.FontSpec.IsAntiAlias = true;
            // IsOpposite false keeps tics off the opposite edge of the chart, and IsInside false
            // draws the minor tics outside the plot area.
            gF.XAxis.MinorTic.IsOpposite = false;
            gF.XAxis.MajorTic.IsOpposite = false;
            gF.XAxis.MinorTic.IsInside = false;
            gF.XAxis.Title.Text = "";
            gF.XAxis.Title.FontSpec.Size = 10;
            gF.XAxis.Title.FontSpec.Family = "Tahoma";
            gF.XAxis.Title.FontSpec.IsAntiAlias = true;
            // set the minor grid line
            gF.XAxis.MinorGrid.IsVisible = true;
            // Major grid lines are turned on for both axes, but minor grid lines only on the X
            // axis.
            gF.XAxis.MajorGrid.IsVisible = true;
            gF.YAxis.MajorGrid.IsVisible = true;


            // Set's Y Axis
            gF.YAxis.MinorTic.IsOpposite = false;
            // The Y axis gets the same outside, one-sided minor tics and the same fonts as the X
            // axis.
            gF.YAxis.MinorTic.IsInside = false;
            gF.YAxis.Scale.FontSpec.Family = "Tahoma";
            gF.YAxis.Scale.FontSpec.Size = 10;
            gF.YAxis.Scale.FontSpec.IsAntiAlias = true;
            gF.YAxis.Title.FontSpec.Family = "Tahoma";
            gF.YAxis.Title.FontSpec.Size = 10;
            gF.YAxis.Title.FontSpec.IsAntiAlias = true;

            // With font scaling off, the 10-point sizes above stay fixed when the pane is resized
            // instead of growing or shrinking with it.
            gF.IsFontsScaled = false;
            // The background of the graphpane.
            gF.Fill = new Fill(this.BackColor);
            // Turns on hover tooltips. The handler added next supplies their text; without it,
            // ZedGraph would use its own default format.
            logGraphControl.IsShowPointValues = true;
            logGraphControl.PointValueEvent
                += new ZedGraphControl.PointValueHandler(pointValueHandler);


            // The concrete-maturity options start from the saved user settings. Assigning
            // NumericUpDown.Value throws ArgumentOutOfRangeException if a saved value lies outside
            // the control's Minimum and Maximum.
            this.calculateNurseSaulCheckBox.Checked = Properties.Settings.Default.ConcreteUseNurseSaul;
            this.calculateArrheniusCheckBox.Checked = Properties.Settings.Default.ConcreteUseArrhenius;
            this.nurseSaulDatumTValue.Value = Properties.Settings.Default.ConcreteNurseSaulDatumTValue;
            this.arrheniusActivationEnergyValue.Value = Properties.Settings.Default.ConcreteArrheniusActivationEnergyValue;
            this.arrheniusTrefValue.Value = Properties.Settings.Default.ConcreteArrheniusTrefValue;
            // Both radio buttons are set from one setting, the second as its inverse, so exactly
            // one unit is checked at start whatever the designer defaults were.
            this.mPaUnitRadioButton.Checked = Properties.Settings.Default.ConcreteStrenghtMPA;
            this.psiUnitRadioButton.Checked = !Properties.Settings.Default.ConcreteStrenghtMPA;
        }
        #endregion
    }
}
