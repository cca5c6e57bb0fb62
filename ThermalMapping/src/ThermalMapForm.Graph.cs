using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using USBEclo.OWEcloAPI;
using System.Threading;
using ThermalMapping;
using ZedGraph;


namespace ThermalMapping
{
	public partial class ThermalMapForm : Crownwood.DotNetMagic.Forms.DotNetMagicForm
	{
        /// <summary>
        /// Rebuilds the log graph with one curve per shown position whose logger is present. Curves
        /// show temperature, or humidity when the loggers are hygrochrons and the humidity radio
        /// button is checked. printToImage makes the background and border transparent for
        /// printing.
        /// </summary>
        public void updateGraph(GraphPane pane, bool printToImage)
        {
            // Per layer, the loggers in the same position order as the graph context menu. Index i
            // below must match showLayerItemStruct[i] built by graphContextMenuStripHandler.
            layersOfThermochron[] layersOfThermochronArray = new layersOfThermochron[nLayerY];
            layersOfThermoHygrochron[] layersOfThermoHygrochronArray = new layersOfThermoHygrochron[nLayerY];

            // With fewer depth than vertical planes, vertical is the outer loop: index = vertical
            // × nDepthZ + depth. Example: 3 vertical and 2 depth planes put position (vertical 2,
            // depth 1) at index 5.
            if (this.nDepthZ < this.nVerticalX)
            {
                for (int i = 0; i < this.nLayerY; i++)
                {
                    layersOfThermochron layersOfThermochronItem = new layersOfThermochron();
                    layersOfThermoHygrochron layersOfThermoHygrochronItem = new layersOfThermoHygrochron();
                    layersOfThermochronItem.numLayer = i;
                    layersOfThermochronItem.thermochronArray = new USBEclo.OWEcloAPI.iButtonDS1921[this.nDepthZ * this.nVerticalX];
                    layersOfThermoHygrochronItem.numLayer = i;
                    layersOfThermoHygrochronItem.thermoHygrochronArray = new USBEclo.OWEcloAPI.iButtonDS1922_3[this.nDepthZ * this.nVerticalX];
                    int itemCoord = 0;
                    for (int j = 0; j < this.nVerticalX; j++)
                    {
                        for (int k = 0; k < this.nDepthZ; k++)
                        {
                            // Only one of the two logger arrays is set, and it decides which
                            // per-layer array is filled. The other one holds only null entries.
                            if (null != this._ThermochronArray)
                            {
                                layersOfThermochronItem.thermochronArray[itemCoord++] = this._ThermochronArray[layoutMap[j, i, k]];
                            }
                            else
                            {
                                layersOfThermoHygrochronItem.thermoHygrochronArray[itemCoord++] = this._ThermoHygrochronArray[layoutMap[j, i, k]];
                            }
                        }
                    }
                    layersOfThermochronArray[i] = layersOfThermochronItem;
                    layersOfThermoHygrochronArray[i] = layersOfThermoHygrochronItem;
                }
            }
            else
            {
                // Depth is the outer loop here: index = depth × nVerticalX + vertical.
                if (this.nVerticalX > 0)
                {
                    for (int i = 0; i < this.nLayerY; i++)
                    {
                        layersOfThermochron layersOfThermochronItem = new layersOfThermochron();
                        layersOfThermoHygrochron layersOfThermoHygrochronItem = new layersOfThermoHygrochron();
                        layersOfThermochronItem.numLayer = i;
                        layersOfThermochronItem.thermochronArray = new USBEclo.OWEcloAPI.iButtonDS1921[this.nDepthZ * this.nVerticalX];
                        layersOfThermoHygrochronItem.numLayer = i;
                        layersOfThermoHygrochronItem.thermoHygrochronArray = new USBEclo.OWEcloAPI.iButtonDS1922_3[this.nDepthZ * this.nVerticalX];
                        int itemCoord = 0;
                        for (int j = 0; j < this.nDepthZ; j++)
                        {
                            for (int k = 0; k < this.nVerticalX; k++)
                            {
                                if (null != this._ThermochronArray)
                                {
                                    layersOfThermochronItem.thermochronArray[itemCoord++] = this._ThermochronArray[layoutMap[k, i, j]];
                                }
                                else
                                {
                                    layersOfThermoHygrochronItem.thermoHygrochronArray[itemCoord++] = this._ThermoHygrochronArray[layoutMap[k, i, j]];
                                }
                            }
                        }
                        layersOfThermochronArray[i] = layersOfThermochronItem;
                        layersOfThermoHygrochronArray[i] = layersOfThermoHygrochronItem;
                    }
                }
            }

            // Keeps a default MissionStatus until a logger is found. A zero first serial byte is
            // taken as no logger at that position.
            USBEclo.OWEcloAPI.MissionStatus status = new USBEclo.OWEcloAPI.MissionStatus();
            double[] log = null;
            double[] logHum = null;

            // The first logger in layer and position order supplies the sample rate and a fallback
            // status.
            if (null != this._ThermochronArray)
            {
                bool tmp1 = false;
                foreach (layersOfThermochron tmpItem in layersOfThermochronArray)
                {
                    for (int i = 0; i < tmpItem.thermochronArray.Length; i++)
                    {
                        if (0 != tmpItem.thermochronArray[i].SerialNumber[0])
                        {
                            status = tmpItem.thermochronArray[i].MissionParameters;
                            tmp1 = true;
                            break;
                        }
                    }
                    if (tmp1)
                    {
                        break;
                    }
                }
            }
            else if (null != this._ThermoHygrochronArray)
            {
                bool tmpItem = false;
                foreach (layersOfThermoHygrochron tmpItem1 in layersOfThermoHygrochronArray)
                {
                    for (int i = 0; i < tmpItem1.thermoHygrochronArray.Length; i++)
                    {
                        if (0 != tmpItem1.thermoHygrochronArray[i].SerialNumber[0])
                        {
                            status = tmpItem1.thermoHygrochronArray[i].MissionParameters;
                            tmpItem = true;
                            break;
                        }
                    }
                    if (tmpItem)
                    {
                        break;
                    }
                }
            }
            else
            {
                MessageBox.Show(global::ThermalMapping.Resources.TMapStrings.graphUpdateFailed, "Varnel ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Curves are rebuilt from scratch on every call, so hidden positions simply get no
            // curve.
            pane.CurveList.Clear();
            pane.Border.IsVisible = false;
            if (printToImage)
            {
                pane.Fill = new Fill(Color.Transparent);
                pane.Border = new Border(Color.Transparent, 0);
            }
            else
            {
                pane.Fill = new Fill(this.BackColor);
            }

            int _missionLogSamples = status.missionLogSamples;
            // Taken from the first logger found and used as the seconds between samples for every
            // curve. Only the sample count is re-read per logger.
            int _sampleRate = status.sampleRate;
            TimeSpan dateTime0 = new TimeSpan(0, _sampleRate, 0);
            double tempItem;
            DateTime startTimeTmp = status.firstSampleTime;

            XDate xDate;
            PointPairList[] ppl = new PointPairList[nDepthZ * nVerticalX];
            PointPairList[] ppl1 = new PointPairList[nDepthZ * nVerticalX];
            String labelName = global::ThermalMapping.Resources.TMapStrings.graphTempLabel;
            String labelHumName = global::ThermalMapping.Resources.TMapStrings.graphRhLabel;

            // Hygrochron mode applies only when the first logger of the hygrochron array reports
            // the Hygrochron family. Otherwise only temperature is drawn.
            if (this._ThermoHygrochronArray == null || this._ThermoHygrochronArray[0].MissionParameters.iButtonFamily != OWEclo.iButtonFamily.Hygrochron)
            {
                for (int k = 0; k < nLayerY; k++)
                {
                    if (showLayerArray[k].showLayer)
                    {
                        for (int i = 0; i < nDepthZ * nVerticalX; i++)
                        {
                            if (showLayerArray[k].showLayerItemStruct[i].showLayerItem)
                            {
                                bool dataChange = false;
                                if (_ThermochronArray != null)
                                {
                                    // Positions with no logger (zero first serial byte) draw
                                    // nothing.
                                    if (0 != layersOfThermochronArray[k].thermochronArray[i].SerialNumber[0])
                                    {
                                        status = layersOfThermochronArray[k].thermochronArray[i].MissionParameters;
                                        _missionLogSamples = status.missionLogSamples;
                                        log = layersOfThermochronArray[k].thermochronArray[i].Log;
                                        dataChange = true;
                                    }
                                }
                                else
                                { //_ThermoHygrochronArray != null
                                    if (0 != layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].SerialNumber[0])
                                    {
                                        status = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].MissionParameters;
                                        _missionLogSamples = status.missionLogSamples;
                                        log = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].LogTemp;
                                        dataChange = true;
                                    }
                                }
                                if (dataChange)
                                {
                                    startTimeTmp = status.firstSampleTime;
                                    ppl[i] = new PointPairList();

                                    // Sample j is placed at firstSampleTime + j × sampleRate
                                    // seconds. Example: first sample 10:00:00 at 60 s gives sample
                                    // 3 at 10:03:00. Building XDate from parts drops milliseconds.
                                    for (int j = 0; j < _missionLogSamples; j++)
                                    {
                                        xDate = new XDate(startTimeTmp.Year, startTimeTmp.Month, startTimeTmp.Day, startTimeTmp.Hour, startTimeTmp.Minute, startTimeTmp.Second);
                                        double dTemp = xDate;
                                        tempItem = log[j];
                                        ppl[i].Add(dTemp, tempItem);

                                        startTimeTmp = startTimeTmp.AddSeconds(_sampleRate);
                                    }

                                    LineItem curve;

                                    // The curve label is the menu text " (x, layer, z)". The
                                    // colour is picked by position index, so the same position in
                                    // different layers shares a colour.
                                    curve = pane.AddCurve(showLayerArray[k].showLayerItemStruct[i].iTemCoord, ppl[i], temperatureLineColor[i]);
                                    curve.Tag = "Thermochron" + showLayerArray[k].showLayerItemStruct[i].iTemCoord;

                                    if (global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLine)
                                    {
                                        curve.Line.IsSmooth = true;
                                        // The setting holds the tension in tenths: the default 5
                                        // gives 0.5.
                                        curve.Line.SmoothTension = float.Parse(global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                                    }
                                    curve.Line.IsAntiAlias = true;

                                    if (showSymbolItem)
                                    {
                                        curve.Symbol.Type = SymbolType.Square;
                                        // Squares mark thermochron curves and circles mark
                                        // hygrochron curves.
                                        curve.Symbol.Size = 5;
                                    }
                                    else
                                    {
                                        curve.Symbol.Size = 0;
                                    }

                                    // Only the axis title changes here. Values are drawn as they
                                    // are in the log.
                                    if (global::ThermalMapping.Properties.Settings.Default.optionsCelsius)
                                    {
                                        pane.YAxis.Title.Text = "[ºC]";
                                    }
                                    else
                                    {
                                        pane.YAxis.Title.Text = "[ºF]";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                for (int k = 0; k < nLayerY; k++)
                {
                    if (showLayerArray[k].showLayer)
                    {
                        for (int i = 0; i < nDepthZ * nVerticalX; i++)
                        {
                            // With neither radio button checked, nothing is drawn in hygrochron
                            // mode.
                            if (layoutShowTempRadioButton.Checked)
                            {
                                if (showLayerArray[k].showLayerItemStruct[i].showLayerItem)
                                {
                                    bool dataChange = false;
                                    if (0 != layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].SerialNumber[0])
                                    {
                                        status = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].MissionParameters;
                                        _missionLogSamples = status.missionLogSamples;
                                        log = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].LogTemp;
                                        dataChange = true;
                                    }
                                    if (dataChange)
                                    {
                                        startTimeTmp = status.firstSampleTime;
                                        ppl[i] = new PointPairList();

                                        for (int j = 0; j < _missionLogSamples; j++)
                                        {
                                            xDate = new XDate(startTimeTmp.Year, startTimeTmp.Month, startTimeTmp.Day, startTimeTmp.Hour, startTimeTmp.Minute, startTimeTmp.Second);
                                            double dTemp = xDate;
                                            tempItem = log[j];
                                            ppl[i].Add(dTemp, tempItem);

                                            startTimeTmp = startTimeTmp.AddSeconds(_sampleRate);
                                        }

                                        LineItem curve;

                                        curve = pane.AddCurve(showLayerArray[k].showLayerItemStruct[i].iTemCoord, ppl[i], temperatureLineColor[i]);
                                        curve.Tag = "Hygrochron" + showLayerArray[k].showLayerItemStruct[i].iTemCoord;

                                        if (global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLine)
                                        {
                                            curve.Line.IsSmooth = true;
                                            curve.Line.SmoothTension = float.Parse(global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                                        }
                                        curve.Line.IsAntiAlias = true;

                                        if (showSymbolItem)
                                        {
                                            curve.Symbol.Type = SymbolType.Circle;
                                            curve.Symbol.Size = 5;
                                        }
                                        else
                                        {
                                            curve.Symbol.Size = 0;
                                        }

                                        if (global::ThermalMapping.Properties.Settings.Default.optionsCelsius)
                                        {
                                            pane.YAxis.Title.Text = "[ºC]";
                                        }
                                        else
                                        {
                                            pane.YAxis.Title.Text = "[ºF]";
                                        }
                                    }
                                }
                            }
                            else if (layoutShowHumRadioButton.Checked)
                            {
                                if (showLayerArray[k].showLayerItemStruct[i].showLayerItem)
                                {
                                    bool dataChange = false;
                                    if (0 != layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].SerialNumber[0])
                                    {
                                        status = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].MissionParameters;
                                        _missionLogSamples = status.missionLogSamples;
                                        logHum = layersOfThermoHygrochronArray[k].thermoHygrochronArray[i].LogHum;
                                        dataChange = true;
                                    }
                                    if (dataChange)
                                    {
                                        startTimeTmp = status.firstSampleTime;
                                        ppl1[i] = new PointPairList();

                                        for (int j = 0; j < _missionLogSamples; j++)
                                        {
                                            xDate = new XDate(startTimeTmp.Year, startTimeTmp.Month, startTimeTmp.Day, startTimeTmp.Hour, startTimeTmp.Minute, startTimeTmp.Second);
                                            double dTemp = xDate;
                                            tempItem = logHum[j];
                                            ppl1[i].Add(dTemp, tempItem);

                                            startTimeTmp = startTimeTmp.AddSeconds(_sampleRate);
                                        }

                                        LineItem curve;

                                        curve = pane.AddCurve(showLayerArray[k].showLayerItemStruct[i].iTemCoord, ppl1[i], humidityLineColor[i]);
                                        curve.Tag = "Hygrochron" + showLayerArray[k].showLayerItemStruct[i].iTemCoord;

                                        if (global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLine)
                                        {
                                            curve.Line.IsSmooth = true;
                                            curve.Line.SmoothTension = float.Parse(global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLineTension.ToString()) / 10;
                                        }
                                        curve.Line.IsAntiAlias = true;

                                        if (showSymbolItem)
                                        {
                                            curve.Symbol.Type = SymbolType.Circle;
                                            curve.Symbol.Size = 5;
                                        }
                                        else
                                        {
                                            curve.Symbol.Size = 0;
                                        }

                                        // Humidity curves get a percent axis title.
                                        pane.YAxis.Title.Text = "[%]";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With no curves, the axes and chart border are hidden, leaving an empty pane. The Y2
            // axis is only ever hidden here.
            if (pane.CurveList.Count == 0)
            {
                pane.XAxis.IsVisible = false;
                pane.YAxis.IsVisible = false;
                pane.Y2Axis.IsVisible = false;
                pane.Chart.Border.IsVisible = false;
            }
            else
            {
                pane.XAxis.IsVisible = true;
                pane.YAxis.IsVisible = true;
                pane.Chart.Border.IsVisible = true;
            }

            // Uses the status of the last logger processed. A mission of at most 24 h labels
            // times, and a longer one labels dates. Example: 08:00 to 07:00 the next day still
            // shows times.
            DateTime tmpTime = status.firstSampleTime.AddHours(24.0);
            if (tmpTime >= status.lastSampleTime)
            {
                pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern;
            }
            else
            {
                pane.XAxis.Scale.Format = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }

            // AxisChange needs a Graphics object, and a 1 × 1 bitmap gives one without drawing on
            // a control.
            Bitmap bmp = new Bitmap(1, 1);
            using (Graphics tmpGr = Graphics.FromImage(bmp))
            {
                pane.AxisChange(tmpGr);
            }
            this.logGraphControl.Invalidate();
        }

        /// <summary>
        /// Shows the graph again each time its tab becomes visible. The criteria analysis tab is
        /// never opened: the selection returns to the previous page and a message is shown.
        /// </summary>
        private void tabControl1_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            if (this.graphTabPage.Visible)
            {
                updateGraph(this.logGraphControl.GraphPane);
            }
            if (this.criteriaAnalysistabPage.Visible)
            {
                sender.SelectedTab = oldPage;
                MessageBox.Show(this, "Feature schedule for 2Q2009.\nPlease contact Varnel for availability.", "Varnel ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Builds one menu item per layer (its label plus the layer number), then one child per
        /// position " (x, layer, z)" in updateGraph's index order. Every item starts checked, and
        /// showLayerArray is set to match. The symbol and zoom items come after the layers, so
        /// Items[k] is layer k.
        /// </summary>
        private void graphContextMenuStripHandler()
        {
            graphContextMenuStrip.Items.Clear();

            for (int k = 0; k < nLayerY; k++)
            {
                // The menu was cleared and one item is added per layer in order, so Items[k] is
                // the item just added.
                graphContextMenuStrip.Items.Add(global::ThermalMapping.Resources.TMapStrings.graphContextMenuItemLayer + k.ToString());
                ToolStripMenuItem tmp = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                tmp.Checked = true;
                tmp.CheckOnClick = true;
                tmp.CheckedChanged += new EventHandler(this.layerItem_CheckedChanged);

                int j = 0;
                // Must use the same loop order as updateGraph so that j indexes the same position.
                if (this.nDepthZ < this.nVerticalX)
                {
                    for (int i = 0; i < this.nVerticalX; i++)
                    {
                        for (int n = 0; n < this.nDepthZ; n++)
                        {
                            if (null != this._ThermochronArray)
                            {
                                ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                childItem.Checked = true;
                                childItem.CheckOnClick = true;
                                childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                            }
                            else
                            {
                                if (this._ThermoHygrochronArray[layoutMap[i,k,n]].MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
                                {
                                    ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                    parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                    ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                    childItem.Checked = true;
                                    childItem.CheckOnClick = true;
                                    childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                    showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                    showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                                }
                                else
                                {
                                    ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                    parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                    ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                    childItem.Checked = true;
                                    childItem.CheckOnClick = true;
                                    childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                    showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                    showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                                }
                            }
                            j++;
                        }
                    }
                }
                else
                {
                    if (this.nVerticalX > 1)
                    {
                        for (int n = 0; n < this.nDepthZ; n++)
                        {
                            for (int i = 0; i < this.nVerticalX; i++)
                            {
                                if (null != this._ThermochronArray)
                                {
                                    ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                    parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                    ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                    childItem.Checked = true;
                                    childItem.CheckOnClick = true;
                                    childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                    showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                    showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                                }
                                else
                                {
                                    if (this._ThermoHygrochronArray[layoutMap[i,k,n]].MissionParameters.iButtonFamily == OWEclo.iButtonFamily.Hygrochron)
                                    {
                                        ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                        parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                        ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                        childItem.Checked = true;
                                        childItem.CheckOnClick = true;
                                        childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                        showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                        showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                                    }
                                    else
                                    {
                                        ToolStripMenuItem parentItem = (ToolStripMenuItem)graphContextMenuStrip.Items[k];
                                        parentItem.DropDown.Items.Add(" (" + i.ToString() + ", " + k.ToString() + ", " + n.ToString() + ")");
                                        ToolStripMenuItem childItem = (ToolStripMenuItem)parentItem.DropDown.Items[j];
                                        childItem.Checked = true;
                                        childItem.CheckOnClick = true;
                                        childItem.CheckedChanged += new EventHandler(this.parentParentItem_CheckedChanged);
                                        showLayerArray[k].showLayerItemStruct[j].iTemCoord = childItem.Text;
                                        showLayerArray[k].showLayerItemStruct[j].showLayerItem = childItem.Checked;
                                    }
                                }
                                j++;
                            }
                        }
                    }
                }
            }
            // Toggles square/circle markers on all curves.
            ToolStripMenuItem item = new ToolStripMenuItem(global::ThermalMapping.Resources.TMapStrings.graphShowSymbol);
            item.CheckOnClick = true;
            item.CheckedChanged += new EventHandler(this.showSymbol_CheckedChanged);
            graphContextMenuStrip.Items.Add((ToolStripItem)item);

            ToolStripMenuItem itemZoom = new ToolStripMenuItem(Resources.TMapStrings.graphZoomAll);
            itemZoom.Click += new EventHandler(this.zoomItem_Click);
            graphContextMenuStrip.Items.Add((ToolStripItem)itemZoom);
        }

        private void zoomItem_Click(object sender, EventArgs e)
        {
            GraphPane pane = logGraphControl.GraphPane;
            // Restores the full scale after any zooming.
            this.logGraphControl.ZoomOutAll(pane);
        }

        private void showSymbol_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            showSymbolItem = item.Checked;
            updateGraph(logGraphControl.GraphPane);
        }

        private void parentParentItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            int j = 0;
            if (this.nDepthZ < this.nVerticalX)
            {
                for (int i = 0; i < this.nVerticalX; i++)
                {
                    for (int n = 0; n < this.nDepthZ; n++)
                    {
                        // Reads x, layer and z at fixed offsets from the end of " (x, k, n)".
                        // Example: " (2, 0, 1)" has length 10, and offsets 2, 5 and 8 give 2, 0
                        // and 1. The offsets hold only while every index is a single digit.
                        string tmp1 = item.Text.Substring(item.Text.Length - 8, 1);
                        string tmp2 = item.Text.Substring(item.Text.Length - 2, 1);
                        if (tmp1.Equals(i.ToString()) && tmp2.Equals(n.ToString()))
                        {
                            int layerNumber = int.Parse(item.Text.Substring(item.Text.Length - 5, 1));
                            // j counts positions in the same order the menu was built, so it
                            // indexes showLayerItemStruct.
                            showLayerArray[layerNumber].showLayerItemStruct[j].showLayerItem = item.Checked;
                            break;
                        }
                        j++;
                    }
                }
            }
            else
            {
                if (this.nVerticalX > 1)
                {
                    for (int n = 0; n < this.nDepthZ; n++)
                    {
                        for (int i = 0; i < this.nVerticalX; i++)
                        {
                            string tmp1 = item.Text.Substring(item.Text.Length - 8, 1);
                            string tmp2 = item.Text.Substring(item.Text.Length - 2, 1);
                            if (tmp1.Equals(i.ToString()) && tmp2.Equals(n.ToString()))
                            {
                                int layerNumber = int.Parse(item.Text.Substring(item.Text.Length - 5, 1));
                                showLayerArray[layerNumber].showLayerItemStruct[j].showLayerItem = item.Checked;
                                break;
                            }
                            j++;
                        }
                    }
                }
            }
            updateGraph(logGraphControl.GraphPane);
        }

        private void layerItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            for (int j = 0; j < nLayerY; j++)
            {
                // The layer number is the last character of the item text, so this also expects
                // single-digit layers.
                if (item.Text.Substring(item.Text.Length - 1, 1).Equals(j.ToString()))
                {
                    showLayerArray[j].showLayer = item.Checked;
                    break;
                }
            }
            updateGraph(logGraphControl.GraphPane);
        }

        /// <summary>
        /// The print and preview buttons of the three tabs share one print handler and one preview
        /// handler.
        /// </summary>
        private void graphPrintButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            printButtonHandler();
            this.Cursor = Cursors.Default;
        }

        private void criteriaAnalysisPrintButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            printButtonHandler();
            this.Cursor = Cursors.Default;
        }

        private void notesPrintButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            printButtonHandler();
            this.Cursor = Cursors.Default;
        }

        private void graphPreviewButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            previewButtonHandler();
            this.Cursor = Cursors.Default;
        }

        private void criteriaAnalysisPreviewButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            previewButtonHandler();
            this.Cursor = Cursors.Default;
        }

        private void notesPreviewButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            previewButtonHandler();
            this.Cursor = Cursors.Default;
        }
    }
}
