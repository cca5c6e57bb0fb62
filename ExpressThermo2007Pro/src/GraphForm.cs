/*
 * Plots the temperature and humidity logs of one or more iButton loggers, chosen by serial address
 * string from two device arrays, as curves on a ZedGraph pane, with a right-click menu to show or
 * hide each curve. The caller sets GraphOpened, ThermochronArray and ThermoHygrochronArray before
 * the form loads; Load then rebuilds the menu with one checked entry per log, followed by the
 * static options, and calls loadGraph. loadGraph walks GraphOpened and the menu entries in step
 * and reads each entry's Checked state by position, so the menu's order and the curve tags must
 * match what the menu handlers expect. Opening the menu rebuilds it again, checking only entries
 * whose curves exist, and clicking an entry toggles it and redraws.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using System.Xml.XPath;
using ExpressThermo2007Pro.Properties;
using USBEclo.OWEcloAPI;
using ExpressThermo2007Pro.Resources;

namespace ExpressThermo2007Pro
{
    public partial class GraphForm : Form
    {
        /// <summary>
        /// Serial address strings of the devices to plot, in display order; GraphFormHandler and
        /// loadGraph read its Length, so it must be set before the form loads.
        /// </summary>
        private string[] _GraphsOpened;
        /// <summary>
        /// Devices searched by serial address string; either array may be null, which
        /// FindThermochron and FindThermoHygrochron treat as holding no match.
        /// </summary>
        private iButtonDS1921[] _ThermochronArray;
        private iButtonDS1922_3[] _ThermoHygrochronArray;
        
        /// <summary>
        /// Looked up by form name among the open forms when this form is constructed; the indexer
        /// gives null when no open form has that name, and the cast then yields null too.
        /// </summary>
        MainForm _MainForm = (MainForm)Application.OpenForms["MainForm"];
        DownloadForm _DownloadForm = (DownloadForm)Application.OpenForms["DownloadForm"];

        /// <summary>
        /// Supplies the hover text for a data point by passing the call on unchanged to the static
        /// DownloadForm.pointValueHandler; ZedGraph calls it for the point under the mouse because
        /// IsShowPointValues is set in the constructor.
        /// </summary>
        private string pointValueHandler(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return DownloadForm.pointValueHandler(sender, pane, curve, iPt);
        }

        /// <summary>
        /// Sets the pane styling once; loadGraph later only replaces curves and toggles axes,
        /// borders and Y2 styling, so the legend, fonts, grids and date format set here persist
        /// across redraws.
        /// </summary>
        public GraphForm()
        
        {
            InitializeComponent();

            ZedGraph.GraphPane myPane = logGraphControl.GraphPane;

            myPane.Legend.Position = LegendPos.TopCenter;
            myPane.Legend.FontSpec.Family = "Tahoma";
            myPane.Legend.FontSpec.Size = 10;
            
            myPane.Title.Text = "";
            myPane.XAxis.Type = AxisType.Date;
            // X values are XDate numbers, labeled with the current culture's short date and short
            // time patterns joined by a space, e.g. "M/d/yyyy h:mm tt" under en-US.
            myPane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            myPane.XAxis.Scale.FontSpec.Family = "Tahoma";
            myPane.XAxis.Scale.FontSpec.Size = 10;
            myPane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            myPane.XAxis.MinorTic.IsOpposite = false;
            myPane.XAxis.MajorTic.IsOpposite = false;
            myPane.XAxis.MinorTic.IsInside = false;
            myPane.XAxis.Title.Text = "";
            myPane.XAxis.MinorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsInside = false;
            myPane.YAxis.Scale.FontSpec.Family = "Tahoma";
            myPane.YAxis.Scale.FontSpec.Size = 10;
            myPane.YAxis.Scale.FontSpec.IsAntiAlias = true;
            myPane.YAxis.Title.FontSpec.Family = "Tahoma";
            myPane.YAxis.Title.FontSpec.Size = 10;
            myPane.YAxis.Title.FontSpec.IsAntiAlias = true;
            // Fonts keep their point size instead of scaling with the pane size.
            myPane.IsFontsScaled = false;
            // The pane background uses the form's BackColor, which InitializeComponent has already
            // set to WhiteSmoke.
            myPane.Fill = new Fill(BackColor);
            // Hover tooltips are on; their text comes from pointValueHandler, wired on the next
            // line.
            logGraphControl.IsShowPointValues = true;

            logGraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(pointValueHandler);
        }
        public string[] GraphOpened
        {
            get { return _GraphsOpened; }
            set { _GraphsOpened = value; }
        }
        public iButtonDS1921[] ThermochronArray
        {
            get { return _ThermochronArray; }
            set { _ThermochronArray = value; }
        }
        public iButtonDS1922_3[] ThermoHygrochronArray
        {
            get { return _ThermoHygrochronArray; }
            set { _ThermoHygrochronArray = value; }
        }
        
        /// <summary>
        /// The item has CheckOnClick, so Checked has already flipped when Click fires; the new
        /// state is stored in the user settings and the graph is rebuilt, because loadGraph reads
        /// Checked to choose the symbol size of every curve.
        /// </summary>
        private void symbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.PrefShowLineSymbol = symbolToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
            //Redraw the graph
            loadGraph();
        }

        private void zoomExtentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            ZedGraph.GraphPane graphPane = this.logGraphControl.GraphPane;
            // ZoomOutAll undoes every zoom and pan step on the pane, returning to the full scale
            // computed by the last AxisChange in loadGraph.
            logGraphControl.ZoomOutAll(graphPane);

        }

        /// <summary>
        /// Clears and rebuilds every curve. Each loop pass handles one menu entry: i indexes
        /// GraphOpened and j counts the extra entries taken by devices that have both a (T) and an
        /// (H) entry, so i + j is the menu position of the entry being drawn. An entry yields a
        /// curve only when checked; unchecked entries still advance the counters and the colour.
        /// The menu must already hold the device entries in GraphOpened order, as built by
        /// GraphFormHandler or the Opening handler.
        /// </summary>
        public void loadGraph ()
        {
            MissionStatus miStat = null;
			double[] pouchTemp = null;
			double[] humilityTemp = null;
			// Incremented after each curve that gets symbols, so successive curves take the
			// SymbolType values following Square.
			SymbolType symb = SymbolType.Square;
			// Declared outside the loop so that, once the colour index runs past the end of
			// colourArray, the last colour found is kept.
			Color l_Colour = Color.Empty;

			//Adds new colour if number of thermochrons mapped in file and line automatically jumps
			int colour = 0;

			//Set Title and Axis Styles
			ZedGraph.GraphPane myPane = logGraphControl.GraphPane;
			// Curves from any earlier call are dropped; axis titles and Y2 styling are not reset
			// here.
			myPane.CurveList.Clear();
            
            //Colour array contains 2 times the same values, this is to cope with thermohygrochrons
            //as they occupy 2 spots in CurveList but we only need 1 colour.
			string[] colourArray = { "Red", "Blue", "Green", "Magenta", 
			"Brown", "Orange", "Yellow", "DarkViolet", "Gray", "Aquamarine", 
			"Goldenrod", "Violet", "Pink", "LightSteelBlue", "Khaki", "AntiqueWhite",
			"Salmon","LightGray","Red", "Blue", "Green", "Magenta", 
			"Brown", "Orange", "Yellow", "DarkViolet", "Gray", "Aquamarine", 
			"Goldenrod", "Violet", "Pink", "LightSteelBlue", "Khaki", "AntiqueWhite",
			"Salmon","LightGray"};

			myPane.Border.IsVisible = false;

            int i = 0;
            int j = 0;
            
            // Set false when an address matches neither array, which makes the current pass the
            // last; the usual exit is the break when i reaches GraphOpened.Length.
            bool iButtonOpen = true;
            while (iButtonOpen)
            {
                if(i == GraphOpened.Length)
                {
                    break;
                }
                //Counter to match colour with iButton, note that colour jumps wen iButtons
                //Which contain humidity sensor, are encountered.
                int colourCounter = 0; ;
                // Picks colourArray[colour] and advances colour, once per pass, including passes
                // for unchecked or humidity entries. The array holds 36 names (18 repeated), so
                // from the 37th pass the foreach finds no match and l_Colour stays LightGray.
                // Example: a device with both logs takes passes 0 and 1, so its temperature entry
                // gets Red and its humidity entry Blue.
                foreach (string colourItem in colourArray)
                {
                    if (colourCounter == colour)
                    {
                        l_Colour = Color.FromName(colourItem);
                        colour += 1;
                        break;
                    }
                    colourCounter += 1;
                }
                iButtonDS1921 l_iButtonDS1921 = null;
                USBEclo.OWEcloAPI.iButtonDS1922_3 l_iButtonDS1922_3 = null;
                // The address is looked up in both arrays; when both match, the DS1921 branch
                // below is taken.
                l_iButtonDS1921 = FindThermochron(GraphOpened[i], ThermochronArray);
                l_iButtonDS1922_3 = FindThermoHygrochron(GraphOpened[i], ThermoHygrochronArray);

                if (l_iButtonDS1921 != null)
                {
                    // A DS1921 has a single log, which is plotted as the temperature series.
                    miStat = l_iButtonDS1921.MissionParameters;
                    pouchTemp = l_iButtonDS1921.Log;
                }
                else if (l_iButtonDS1922_3 != null)
                {
                    // The humidity log is kept in humilityTemp and read only by the humidity
                    // branch.
                    miStat = l_iButtonDS1922_3.MissionParameters;
                    pouchTemp = l_iButtonDS1922_3.LogTemp;
                    humilityTemp = l_iButtonDS1922_3.LogHum;
                }
                else
                {
                    iButtonOpen = false;
                }
                // m_rate is in seconds for high-speed missions and in whole minutes otherwise: a
                // sampleRate of 600 gives 10, and the integer division turns 90 into 1.
                int m_sample = miStat.missionLogSamples;
                int m_rate;
                if (miStat.highSpeedSample)
                {
                    m_rate = miStat.sampleRate;
                }
                else
                {
                    m_rate = miStat.sampleRate / 60;
                }
                //The first time that a sample has been taken.
                DateTime m_first = miStat.firstSampleTime;
                // m_first is the time of the sample being read and advances for every sample,
                // plotted or not, only to test the analyse window; start is the x value of the
                // next plotted point, begins at this fixed constant rather than at
                // firstSampleTime, and moves on by m_rate minutes per plotted point.
                DateTime start = new DateTime(2007, 2, 28, 11, 00, 0);

                //Create the PointPairList of values to be graphed.
                PointPairList list = new PointPairList();
                // Separate list for humidity values, filled only by the third branch.
                PointPairList list2 = new PointPairList();

                // Localized suffixes appended to the curve names of thermohygrochron entries.
                String lbl = ExpressThermo2007Pro.Resources.Strings.graphTempLabel;
                String lbl2 = ExpressThermo2007Pro.Resources.Strings.graphRhLabel;
                // The entry at menu position i + j decides what this pass draws and whether it is
                // shown; device entries are ToolStripMenuItem instances placed before the
                // separator, which the cast relies on.
                int GraphNr = i + j;
                ToolStripMenuItem item = (ToolStripMenuItem)graphOptionsContextMenuStrip.Items[GraphNr];
                // Three branches by entry text and state: text without a leading "(" is a
                // single-log device entry, "(T)" a thermohygrochron temperature entry, and
                // otherwise a checked entry on a humidity-logging mission draws the humidity log;
                // an unchecked entry draws nothing.
                if (!item.Text.Substring(0, 1).Equals("(") && item.Checked)
                {
                    // Reads missionLogSamples values and plots only those whose time lies within
                    // analyseFrom..analyseTo inclusive. Example: first sample 10:00, a 10-minute
                    // rate and analyseFrom 10:15 skip the 10:00 and 10:10 samples, and the 10:20
                    // sample becomes the first point.
                    for (int v = 0; v < m_sample; v++)
                    {
                        double Value = pouchTemp[v];

                        if (m_first >= miStat.analyseFrom && m_first <= miStat.analyseTo)
                        {
                            ZedGraph.XDate time = new XDate(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second);
                            double x = (double)time;
                            list.Add(x, Value);

                            start = start.AddMinutes(m_rate);
                        }

                        if (miStat.highSpeedSample)
                        {
                            m_first = m_first.AddSeconds(m_rate);
                        }
                        else
                        {
                            m_first = m_first.AddMinutes(m_rate);
                        }
                    }
                    LineItem myCurve;
                    // Curve name: the part of the serial address string after its first 16
                    // characters when the string is longer, else the mission name when not empty,
                    // else the first 16 characters. A 20-character string gives its last 4
                    // characters.
                    if (miStat.SerialAddressString.Length > 16)
                    {
                        myCurve = myPane.AddCurve(miStat.SerialAddressString.Substring(16, miStat.SerialAddressString.Length - 16), list, l_Colour);
                    }
                    else if (miStat.name != "")
                    {
                        myCurve = myPane.AddCurve(miStat.name, list, l_Colour);
                    }
                    else
                    {
                        myCurve = myPane.AddCurve(miStat.SerialAddressString.Substring(0, 16), list, l_Colour);
                    }

                    // This tag format is matched elsewhere: the Opening handler compares it with
                    // the menu entry's Tag plus "Temperature", and the end of loadGraph tests the
                    // last 8 characters for "Humidity".
                    myCurve.Tag = miStat.SerialAddressString + "Temperature";
                    myCurve.Line.IsSmooth = true;
                    myCurve.Line.IsAntiAlias = true;

                    // Size 0 hides the markers while keeping the line.
                    if (symbolToolStripMenuItem.Checked)
                    {
                        myCurve.Symbol.Type = symb++;
                        myCurve.Symbol.Size = 5;
                    }
                    else
                    {
                        myCurve.Symbol.Size = 0;
                    }

                    // Only the axis title follows the unit setting; the log values are plotted as
                    // read from the device object.
                    if (Settings.Default.OptionsCelsius)
                    {
                        myPane.YAxis.Title.Text = "[ºC]";
                    }
                    else
                    {
                        myPane.YAxis.Title.Text = "[ºF]";
                    }
                }
                else if (item.Text.StartsWith("(T)") && item.Checked)
                {
                    for (int v = 0; v < m_sample; v++)
                    {
                        double Value = pouchTemp[v];

                        if (m_first >= miStat.analyseFrom && m_first <= miStat.analyseTo)
                        {
                            ZedGraph.XDate time = new XDate(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second);
                            double x = (double)time;
                            list.Add(x, Value);

                            start = start.AddMinutes(m_rate);
                        }

                        if (miStat.highSpeedSample)
                        {
                            m_first = m_first.AddSeconds(m_rate);
                        }
                        else
                        {
                            m_first = m_first.AddMinutes(m_rate);
                        }
                    }
                    LineItem myCurve;
                    if (miStat.SerialAddressString.Length > 16)
                    {
                        // Same naming rules as the single-log case, with the temperature label
                        // appended.
                        myCurve = myPane.AddCurve(miStat.SerialAddressString.Substring(16, miStat.SerialAddressString.Length - 16) + " " + lbl, list, l_Colour);
                    }
                    else if (miStat.name != "")
                    {
                        myCurve = myPane.AddCurve(miStat.name + " " + lbl, list, l_Colour);
                    }
                    else
                    {
                        myCurve = myPane.AddCurve(miStat.SerialAddressString.Substring(0, 16) + " " + lbl, list, l_Colour);
                    }

                    // The "(T)" prefix makes this tag equal to the menu entry's Tag plus
                    // "Temperature".
                    myCurve.Tag = "(T)" + miStat.SerialAddressString + "Temperature";
                    myCurve.Line.IsSmooth = true;
                    myCurve.Line.IsAntiAlias = true;

                    if (symbolToolStripMenuItem.Checked)
                    {
                        myCurve.Symbol.Type = symb++;
                        myCurve.Symbol.Size = 5;
                    }
                    else
                    {
                        myCurve.Symbol.Size = 0;
                    }

                    if (Settings.Default.OptionsCelsius)
                    {
                        myPane.YAxis.Title.Text = "[ºC]";
                    }
                    else
                    {
                        myPane.YAxis.Title.Text = "[ºF]";
                    }
                }
                else if (miStat.humidityLogEnable && item.Checked)
                {
                    // Humidity values go to list2, with the same analyse window and x spacing as
                    // temperature.
                    for (int v = 0; v < m_sample; v++)
                    {
                        double Value = humilityTemp[v];

                        if (m_first >= miStat.analyseFrom && m_first <= miStat.analyseTo)
                        {
                            ZedGraph.XDate time = new XDate(start.Year, start.Month, start.Day, start.Hour, start.Minute, start.Second);
                            double x = (double)time;
                            list2.Add(x, Value);

                            start = start.AddMinutes(m_rate);
                        }
                        if (miStat.highSpeedSample)
                        {
                            m_first = m_first.AddSeconds(m_rate);
                        }
                        else
                        {
                            m_first = m_first.AddMinutes(m_rate);
                        }
                    }
                    // A window that keeps no sample adds no humidity curve and leaves the Y2 title
                    // and styling untouched.
                    if(list2.Count != 0)
                    {
                        myPane.Y2Axis.Title.Text = "(%)";
                        LineItem myCurve2;
                        if (miStat.SerialAddressString.Length > 16)
                        {
                            myCurve2 = myPane.AddCurve(miStat.SerialAddressString.Substring(16, miStat.SerialAddressString.Length - 16) + " " + lbl2, list2, l_Colour);
                        }
                        else if (miStat.name != "")
                        {
                            myCurve2 = myPane.AddCurve(miStat.name + " " + lbl2, list2, l_Colour);
                        }
                        else
                        {
                            myCurve2 = myPane.AddCurve(miStat.SerialAddressString.Substring(0, 16) + " " + lbl2, list2, l_Colour);
                        }

                        myCurve2.Tag = "(H)" + miStat.SerialAddressString + "Humidity";
                        myCurve2.Line.IsSmooth = true;
                        myCurve2.Line.IsAntiAlias = true;

                        if (symbolToolStripMenuItem.Checked)
                        {
                            myCurve2.Symbol.Type = symb++;
                            myCurve2.Symbol.Size = 5;
                        }
                        else
                        {
                            myCurve2.Symbol.Size = 0;
                        }

                        // Humidity is drawn against the right-hand Y2 axis, styled here like the
                        // left axis set up in the constructor.
                        myCurve2.IsY2Axis = true;
                        myPane.Y2Axis.IsVisible = true;
                        myPane.Y2Axis.MajorGrid.IsVisible = true;
                        myPane.Y2Axis.MinorTic.IsOpposite = false;
                        myPane.Y2Axis.MinorTic.IsInside = false;
                        myPane.Y2Axis.Scale.FontSpec.Family = "Tahoma";
                        myPane.Y2Axis.Scale.FontSpec.Size = 10;
                        myPane.Y2Axis.Scale.FontSpec.IsAntiAlias = true;
                        myPane.Y2Axis.Title.FontSpec.Family = "Tahoma";
                        myPane.Y2Axis.Title.FontSpec.Size = 10;
                        myPane.Y2Axis.Title.FontSpec.IsAntiAlias = true;
                    }
                }

				// Axis visibility is recomputed after every pass from the curves added so far: no
				// curves hides both Y axes and the chart border, and the left axis is hidden when
				// Y2 is visible and exactly one curve exists.
				if(myPane.CurveList.Count == 0)
                {
                    myPane.YAxis.IsVisible = false;
                    myPane.Y2Axis.IsVisible = false;
                    myPane.Chart.Border.IsVisible = false;
                }
                else
                {
                    if (myPane.Y2Axis.IsVisible && myPane.CurveList.Count == 1)
                    {
                        myPane.YAxis.IsVisible = false;
                    }
                    else
                    {
                        myPane.YAxis.IsVisible = true;
                    }
                    myPane.Chart.Border.IsVisible = true;
                }
                // The x axis is hidden on every pass.
                myPane.XAxis.IsVisible = false;
                // AxisChange needs a Graphics to measure text; a 1x1 bitmap provides one off
                // screen, so the scales are recomputed for the current curves before Invalidate
                // repaints the control.
                Bitmap myBitmap = new Bitmap(1, 1);
                using (Graphics myGraphics = Graphics.FromImage(myBitmap))
                {
                    myPane.AxisChange(myGraphics);
                }
                this.logGraphControl.Invalidate();

                // Moves to the next menu entry. After a "(T)" entry whose serial address string
                // starts with "41" on a mission logging both temperature and humidity, only j
                // grows, so the next pass stays on the same device and reads its "(H)" entry at i
                // + j; any other entry advances i. Example: GraphOpened = [A, B] with A logging
                // both gives passes (i, j) = (0,0) for A's T entry, (0,1) for A's H entry, and
                // (1,1) for B's entry at position 2.
                if (item.Tag.ToString().Substring(0,5).Equals("(T)41"))
                {
                    if (miStat.temperatureLogEnable && miStat.humidityLogEnable)
                    {
                        j = j + 1;
                    }
                    else
                    {
                        i = i + 1;
                    }
                }
                else
                {
                    i = i + 1;
                }
            }
            

            // Final Y2 decision over all curves: the loop stops at the first tag ending in
            // "Humidity" and shows Y2, while each curve before it hides Y2 and shows the left
            // axis. With no curves the body never runs and the per-pass settings stay.
            foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
            {

                if (curve.Tag.ToString().Substring(curve.Tag.ToString().Length - 8, 8).Equals("Humidity"))
                {
                    myPane.Y2Axis.IsVisible = true;
                    break;
                }
                myPane.Y2Axis.IsVisible = false;
                myPane.YAxis.IsVisible = true;
            }
        }
        /// <summary>
        /// Builds the menu and draws the first graph once the form loads.
        /// </summary>
        private void GraphForm_Load(object sender, EventArgs e)
        {

            GraphFormHandler();
        }

        /// <summary>
        /// Rebuilds the context menu with one checked entry per log of each address in GraphOpened,
        /// then the separator and the three static items, and draws. Entries are appended in
        /// GraphOpened order, the order loadGraph relies on when it reads them by position; an
        /// address found in neither array adds no entry.
        /// </summary>
        public void GraphFormHandler()
        {
            //Clear GraphSettings
            graphOptionsContextMenuStrip.Items.Clear();

            //Draw Graph
            for (int i = 0; i < GraphOpened.Length; i++)
            {
                iButtonDS1921 l_iButtonDS1921 = null;
                USBEclo.OWEcloAPI.iButtonDS1922_3 l_iButtonDS1922_3 = null;
                l_iButtonDS1921 = FindThermochron(GraphOpened[i], ThermochronArray);
                l_iButtonDS1922_3 = FindThermoHygrochron(GraphOpened[i], ThermoHygrochronArray);
                MissionStatus m_Status = null;

                if (l_iButtonDS1921 != null)
                {
                    m_Status = l_iButtonDS1921.MissionParameters;
                }
                else if (l_iButtonDS1922_3 != null)
                {
                    m_Status = l_iButtonDS1922_3.MissionParameters;
                }

                //Set GraphSettings
                if (l_iButtonDS1922_3 != null || l_iButtonDS1921 != null)
                {
                    // Entry text follows loadGraph's curve naming, with "(T) " or "(H) " in front
                    // for thermohygrochrons; the Tag holds the full serial address string,
                    // prefixed "(T)" or "(H)" for thermohygrochrons, and is what loadGraph and the
                    // click handler match on.
                    if (m_Status.SerialAddressString.Length > 16)
                    {
                        // A thermohygrochron gets one entry per enabled log, so it can take two
                        // menu positions.
                        if (m_Status.iButtonFamily == USBEclo.OWEcloAPI.OWEcloUnit.FAMILY_THEMOHYGROCHRON)
                        {
                            if (m_Status.temperatureLogEnable)
                            {
                                ToolStripMenuItem tempItem = new ToolStripMenuItem("(T) " + m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                                tempItem.Tag = "(T)" + m_Status.SerialAddressString;
                                tempItem.Checked = true;
                                graphOptionsContextMenuStrip.Items.Add(tempItem);

                            }
                            if (m_Status.humidityLogEnable)
                            {
                                ToolStripMenuItem humItem = new ToolStripMenuItem("(H) " + m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                                humItem.Tag = "(H)" + m_Status.SerialAddressString;
                                humItem.Checked = true;
                                graphOptionsContextMenuStrip.Items.Add(humItem);
                            }
                        }
                        else
                        {
                            ToolStripMenuItem item = new ToolStripMenuItem(m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                            item.Tag = m_Status.SerialAddressString;
                            item.Checked = true;
                            graphOptionsContextMenuStrip.Items.Add(item);
                        }
                    }
                    else
                    {
                        if (m_Status.iButtonFamily == USBEclo.OWEcloAPI.OWEcloUnit.FAMILY_THEMOHYGROCHRON)
                        {
                            if (m_Status.temperatureLogEnable)
                            {
                                ToolStripMenuItem tempItem;
                                if (m_Status.name != "")
                                {
                                    tempItem = new ToolStripMenuItem("(T) " + m_Status.name);
                                }
                                else
                                {
                                    tempItem = new ToolStripMenuItem("(T) " + m_Status.SerialAddressString);
                                }
                                tempItem.Tag = "(T)" + m_Status.SerialAddressString;
                                tempItem.Checked = true;
                                graphOptionsContextMenuStrip.Items.Add(tempItem);
                            }
                            if (m_Status.humidityLogEnable)
                            {
                                ToolStripMenuItem humItem;
                                if (m_Status.name != "")
                                {
                                    humItem = new ToolStripMenuItem("(H) " + m_Status.name);
                                }
                                else
                                {
                                    humItem = new ToolStripMenuItem("(H) " + m_Status.SerialAddressString);
                                }
                                humItem.Tag = "(H)" + m_Status.SerialAddressString;
                                humItem.Checked = true;
                                graphOptionsContextMenuStrip.Items.Add(humItem);
                            }
                        }
                        else
                        {
                            ToolStripMenuItem item;
                            if (m_Status.name != "")
                            {
                                item = new ToolStripMenuItem(m_Status.name);
                            }
                            else
                            {
                                item = new ToolStripMenuItem(m_Status.SerialAddressString);
                            }
                            item.Tag = m_Status.SerialAddressString;
                            item.Checked = true;
                            graphOptionsContextMenuStrip.Items.Add(item);
                        }
                    }
                }
            }

            //Add static options
            ToolStripSeparator toolTipSep = new ToolStripSeparator();
            // This Tag lets the click handler recognize the separator without reading its Text.
            toolTipSep.Tag = "ToolStripSeparator";
            graphOptionsContextMenuStrip.Items.Add(toolTipSep);
            // Items.Clear removed the designer-created static items, so they are re-added here,
            // after all device entries.
            graphOptionsContextMenuStrip.Items.Add(symbolToolStripMenuItem);
            graphOptionsContextMenuStrip.Items.Add(zoomExtentsToolStripMenuItem);
            graphOptionsContextMenuStrip.Items.Add(copyOverlapImageToClipboardToolStripMenuItem);

 			// Drawn last, once every entry exists with its Checked state.
 			loadGraph();
       
        }

        private void GraphForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void graphOptionsContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Runs each time the menu is about to show, rebuilding the entries from the curves
            // currently on the pane.
            graphOptionsContextMenuStripHandler();
        }

        
        /// <summary>
        /// Builds the same entries in the same order as GraphFormHandler, but an entry is checked
        /// only when a curve exists whose Tag equals the entry's Tag plus "Temperature" or
        /// "Humidity", so the check marks show what the last loadGraph drew. An address that is not
        /// a DS1921 is read from the thermohygrochron match.
        /// </summary>
        private void graphOptionsContextMenuStripHandler()
        {
            //Clear GraphSettings
            graphOptionsContextMenuStrip.Items.Clear();

            for (int i = 0; i < GraphOpened.Length; i++)
            {
                iButtonDS1921 l_iButtonDS1921 = null;
                USBEclo.OWEcloAPI.iButtonDS1922_3 l_iButtonDS1922_3 = null;
                l_iButtonDS1921 = FindThermochron(GraphOpened[i], ThermochronArray);
                l_iButtonDS1922_3 = FindThermoHygrochron(GraphOpened[i], ThermoHygrochronArray);
                MissionStatus m_Status = null;
                if (l_iButtonDS1921 != null)
                {
                    m_Status = l_iButtonDS1921.MissionParameters;
                }
                else
                {
                    m_Status = l_iButtonDS1922_3.MissionParameters;
                }

                //Set GraphSettings
                if (m_Status.SerialAddressString.Length > 16)
                {
                    if (m_Status.iButtonFamily == USBEclo.OWEcloAPI.OWEcloUnit.FAMILY_THEMOHYGROCHRON)
                    {
                        if (m_Status.temperatureLogEnable)
                        {
                            ToolStripMenuItem tempItem = new ToolStripMenuItem("(T) " + m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                            tempItem.Tag = "(T)" + m_Status.SerialAddressString;
                            graphOptionsContextMenuStrip.Items.Add(tempItem);

                            // Checked stays false unless a matching curve is found; loadGraph tags
                            // a thermohygrochron temperature curve as "(T)" + address +
                            // "Temperature".
                            foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                            {
                                if (curve.Tag.ToString().Equals(tempItem.Tag.ToString() + "Temperature"))
                                {
                                    tempItem.Checked = true;
                                    break;
                                }

                            }
                        }
                        if (m_Status.humidityLogEnable)
                        {
                            ToolStripMenuItem humItem = new ToolStripMenuItem("(H) " + m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                            graphOptionsContextMenuStrip.Items.Add(humItem);
                            humItem.Tag = "(H)" + m_Status.SerialAddressString;
                            foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                            {
                                if (curve.Tag.ToString().Equals(humItem.Tag.ToString() + "Humidity"))
                                {
                                    humItem.Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single-log device's curve tag is its address plus "Temperature", with
                        // no prefix.
                        ToolStripMenuItem item = new ToolStripMenuItem(m_Status.SerialAddressString.Substring(16, m_Status.SerialAddressString.Length - 16));
                        graphOptionsContextMenuStrip.Items.Add(item);
                        item.Tag = m_Status.SerialAddressString;
                        foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                        {
                            if (curve.Tag.ToString().Equals(item.Tag.ToString() + "Temperature"))
                            {
                                item.Checked = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (m_Status.iButtonFamily == USBEclo.OWEcloAPI.OWEcloUnit.FAMILY_THEMOHYGROCHRON)
                    {
                        if (m_Status.temperatureLogEnable)
                        {
                            ToolStripMenuItem tempItem;
                            if (m_Status.name != "")
                            {
                                tempItem = new ToolStripMenuItem("(T) " + m_Status.name);
                            }
                            else
                            {
                                tempItem = new ToolStripMenuItem("(T) " + m_Status.SerialAddressString);
                            }
                            graphOptionsContextMenuStrip.Items.Add(tempItem);
                            tempItem.Tag = "(T)" + m_Status.SerialAddressString;
                            foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                            {
                                if (curve.Tag.ToString().Equals(tempItem.Tag.ToString() + "Temperature"))
                                {
                                    tempItem.Checked = true;
                                    break;
                                }

                            }
                        }
                        if (m_Status.humidityLogEnable)
                        {
                            ToolStripMenuItem humItem;
                            if (m_Status.name != "")
                            {
                                humItem = new ToolStripMenuItem("(H) " + m_Status.name);
                            }
                            else
                            {
                                humItem = new ToolStripMenuItem("(H) " + m_Status.SerialAddressString);
                            }
                            graphOptionsContextMenuStrip.Items.Add(humItem);
                            humItem.Tag = "(H)" + m_Status.SerialAddressString;
                            foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                            {
                                if (curve.Tag.ToString().Equals(humItem.Tag.ToString() + "Humidity"))
                                {
                                    humItem.Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        ToolStripMenuItem item;
                        if (m_Status.name != "")
                        {
                            item = new ToolStripMenuItem(m_Status.name);
                        }
                        else
                        {
                            item = new ToolStripMenuItem(m_Status.SerialAddressString);
                        }
                        graphOptionsContextMenuStrip.Items.Add(item);
                        item.Tag = m_Status.SerialAddressString;
                        foreach (CurveItem curve in logGraphControl.GraphPane.CurveList)
                        {
                            if (curve.Tag.ToString().Equals(item.Tag.ToString() + "Temperature"))
                            {
                                item.Checked = true;
                                break;
                            }
                        }
                    }
                }
            }

            //Add static options
            ToolStripSeparator toolTipSep = new ToolStripSeparator();
            toolTipSep.Tag = "ToolStripSeparator";
            graphOptionsContextMenuStrip.Items.Add(toolTipSep);
            graphOptionsContextMenuStrip.Items.Add(symbolToolStripMenuItem);
            graphOptionsContextMenuStrip.Items.Add(zoomExtentsToolStripMenuItem);
            graphOptionsContextMenuStrip.Items.Add(copyOverlapImageToClipboardToolStripMenuItem);
        }

        /// <summary>
        /// Handles device entries only: the three static items are excluded by Text first, so Tag,
        /// which the designer leaves unset on them, is read only for the rest; the separator is
        /// excluded by its Tag.
        /// </summary>
        private void graphOptionsContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!e.ClickedItem.Text.Equals(symbolToolStripMenuItem.Text) && !e.ClickedItem.Text.Equals(zoomExtentsToolStripMenuItem.Text) && !e.ClickedItem.Text.Equals(copyOverlapImageToClipboardToolStripMenuItem.Text) && !e.ClickedItem.Tag.Equals("ToolStripSeparator"))
            {
                // Finds the entry with the clicked Tag, flips its Checked state and redraws.
                // Device entries sit before the separator and the loop stops at the first match,
                // so for a device entry it ends before reaching the separator, which is not a
                // ToolStripMenuItem.
                foreach (ToolStripMenuItem item in graphOptionsContextMenuStrip.Items)
                {

                    if (item.Tag.ToString().Equals(e.ClickedItem.Tag.ToString()))
                    {
                        if (item.Checked)
                        {
                            item.Checked = false;
                            loadGraph();
                            break;
                        }
                        else
                        {
                            item.Checked = true;
                            loadGraph();
                            break;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Returns the first DS1921 whose serial address string equals iButtonAddress exactly,
        /// compared ordinally and case-sensitively, or null when none matches or the array is null.
        /// </summary>
        public iButtonDS1921 FindThermochron(string iButtonAddress, iButtonDS1921[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1921 l_i in iButtonArray)
                {
                    if (l_i.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                        return l_i;
                }
            }
            return null;
        }
        /// <summary>
        /// Add an iButton to an array
        /// </summary>
        /// <param name="newiButton">The iButton to add</param>
        /// <param name="oldiButtonList">The datatype to add the iButton to</param>
        public iButtonDS1921[] AddThermochronToArray(iButtonDS1921 newiButton, iButtonDS1921[] oldiButtonList)
        { //Convert array to arraylist
            // Returns a new array one element longer than oldiButtonList, with newiButton last; a
            // null list gives a one-element array, and the passed array itself is not modified.
            System.Collections.ArrayList l_Array = new System.Collections.ArrayList();
            if (oldiButtonList != null)
                l_Array = new System.Collections.ArrayList(oldiButtonList);
            //Add new iButton to it.
            l_Array.Add(newiButton);
            //Convert back to array
            return (iButtonDS1921[])l_Array.ToArray(typeof(iButtonDS1921));
        }

        /// <summary>
        /// Same search as FindThermochron, over the DS1922_3 array.
        /// </summary>
        public iButtonDS1922_3 FindThermoHygrochron(string iButtonAddress, iButtonDS1922_3[] iButtonArray)
        {
            if (iButtonArray != null)
            {
                foreach (iButtonDS1922_3 l_i in iButtonArray)
                {
                    if (l_i.MissionParameters.SerialAddressString.Equals(iButtonAddress))
                        return l_i;
                }
            }
            return null;
        }
        /// <summary>
        /// Add an iButton to an array
        /// </summary>
        /// <param name="newiButton">The iButton to add</param>
        /// <param name="oldiButtonList">The datatype to add the iButton to</param>
        public iButtonDS1922_3[] AddThermoHygrochronToArray(iButtonDS1922_3 newiButton, iButtonDS1922_3[] oldiButtonList)
        { //Convert array to arraylist
            // Same as AddThermochronToArray, for DS1922_3 devices: a new array with newiButton
            // appended; a null list gives one element.
            System.Collections.ArrayList l_Array = new System.Collections.ArrayList();
            if (oldiButtonList != null)
                l_Array = new System.Collections.ArrayList(oldiButtonList);
            //Add new iButton to it.
            l_Array.Add(newiButton);
            //Convert back to array
            return (iButtonDS1922_3[])l_Array.ToArray(typeof(iButtonDS1922_3));
        }

        /// <summary>
        /// As the form closes, clears the address list, both device arrays and the menu entries,
        /// then drops the menu reference.
        /// </summary>
        private void GraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GraphOpened = null;
            ThermochronArray = null;
            ThermoHygrochronArray = null;
            graphOptionsContextMenuStrip.Items.Clear();
            graphOptionsContextMenuStrip = null;
            
        }

        private void copyOverlapImageToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the current graph image to the clipboard; the false argument tells ZedGraph
            // not to show a confirmation message.
            logGraphControl.Copy(false);
        }

        
    }
}
