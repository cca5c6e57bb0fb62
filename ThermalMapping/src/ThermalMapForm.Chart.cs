/*
 * Draws sensor readings as a 3D chart with one mesh surface per layer, showing either temperature
 * or humidity. InitChart configures the chart once: OpenGL rendering, a bottom perspective,
 * lighting, trackball and tooltip interaction, hidden axes and side walls, and numeric axis scales
 * with auto-ranging turned off. UpdateChart reads each sensor through layoutMap at a given time
 * and writes the value into m_Surface and a marker point into m_Dots. It also tracks each layer's
 * minimum and maximum and builds tooltips for the active layer. It then sets visibility,
 * transparency and legends per layer, and calls UpdatePallete to turn the active and shown layers'
 * ranges into color stops. The methods share m_Chart, m_Surface and m_Dots (indexed by layer, so
 * they must hold nLayerY series), the grid sizes nVerticalX, nLayerY and nDepthZ, and the form's
 * option controls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using USBEclo;
using USBEclo.OWEcloAPI;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using System.Drawing.Drawing2D;

using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart;

using AviFile;

namespace ThermalMapping
{
    public partial class ThermalMapForm : DotNetMagicForm
    {               
        #region InitChart
        private void InitChart()
        {
            mapChart.Settings.RenderDevice = RenderDevice.OpenGL;
            // Caches the first chart of the control; every setting below is applied to it.
            m_Chart = mapChart.Charts[0];

            // Sets the proportions of the 3D box: X and Y extents of 90, Z extent of 80.
            m_Chart.Width = 90f;
            m_Chart.Depth = 80f;
            m_Chart.Height = 90f;

            // Views the box in perspective from below.
            m_Chart.View.SetPredefinedProjection(PredefinedProjection.BottomPerspective);
            m_Chart.LightModel.SetPredefinedScheme(LightScheme.Accent);

            ((ArrayList)mapChart.InteractivityOperations).Add(new TrackballDragOperation());
            ((ArrayList)mapChart.InteractivityOperations).Add(new TooltipInteractivityOperation());
            // Antialiasing is set on the control's settings, so it affects the whole rendered
            // chart.
            mapChart.Settings.EnableAntialiasing = true;
            
            // Lets the form's background show through behind the chart.
            mapChart.Settings.TransparentBackground = true;
                        
            // Margins are read in pixels from the control's edges because of the mode set here.
            m_Chart.MarginMode = MarginMode.PixelsFromEdges;
            m_Chart.Margins = new RectangleF(2, 2, 85, 85);
           
            // Applied after the Accent scheme above, so this is the lighting in effect once
            // InitChart returns.
            m_Chart.LightModel.SetPredefinedScheme(LightScheme.SoftSpecularAccent);

            // Axes are hidden, but their scales still place the surface points.
            m_Chart.Axis(StandardAxis.PrimaryY).Visible = false;
            m_Chart.Axis(StandardAxis.PrimaryX).Visible = false;
            m_Chart.Axis(StandardAxis.PrimaryZ).Visible = false;

            // Auto min/max and tick rounding are turned off on all three axes, so the chart does
            // not widen or round the axis ranges from the data on each update.
            m_Chart.Axis(StandardAxis.PrimaryY).ScaleMode = AxisScaleMode.Numeric;
            m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.RoundToTickMax = false;
            m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.RoundToTickMin = false;
            m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMax = false;
            m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.AutoMin = false;

            m_Chart.Axis(StandardAxis.PrimaryZ).ScaleMode = AxisScaleMode.Numeric;
            m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.RoundToTickMax = false;
            m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.RoundToTickMin = false;
            m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.AutoMax = false;
            m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.AutoMin = false;            

            m_Chart.Axis(StandardAxis.PrimaryX).ScaleMode = AxisScaleMode.Numeric;
            m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMax = false;
            m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.RoundToTickMin = false;
            m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMax = false;
            m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.AutoMin = false;

            // Removes major grid lines from the left, right and top walls.
            m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Left, false);
            m_Chart.Axis(StandardAxis.PrimaryX).SetMajorShowAtWall(ChartWallType.Right, false);
            m_Chart.Axis(StandardAxis.PrimaryY).SetMajorShowAtWall(ChartWallType.Top, false);

            m_Chart.Wall(ChartWallType.Right).Border.Width = 0;
            m_Chart.Wall(ChartWallType.Left).Border.Width = 0;
            m_Chart.Wall(ChartWallType.Top).Border.Width = 0;

            // Hides these three walls; other walls keep their default visibility.
            m_Chart.Wall(ChartWallType.Right).Visible = false;
            m_Chart.Wall(ChartWallType.Left).Visible = false;
            m_Chart.Wall(ChartWallType.Top).Visible = false;

            m_Chart.Wall(ChartWallType.Right).Border.Width = 0;
            m_Chart.Wall(ChartWallType.Left).Border.Width = 0;
            m_Chart.Wall(ChartWallType.Top).Border.Width = 0;

            // Redraws once so the new settings take effect immediately.
            mapChart.Refresh();
        }
        #endregion

        #region UpdateChart
        /// <summary>
        /// Redraws mapChart at the time currently chosen in the date-time picker.
        /// </summary>
        private void UpdateChart()
        {
            UpdateChart(mapChart, currentTimeDateTimePicker.Value);
        }

        /// <summary>
        /// Redraws mapChart at the given time.
        /// </summary>
        private void UpdateChart(DateTime dateTimeValue)
        {
            UpdateChart(mapChart, dateTimeValue);
        }
        /// <summary>
        /// Updates the m_Chart to a given time, using the sample closest to and prior to this time
        /// </summary>
        /// <param name="dateTimeValue">Time to sample at (we use the first sample prior to this time</param>
        /// <param name="chart">m_Chart On which to write</param>
        public void UpdateChart(ChartControl chart, DateTime dateTimeValue)
        {
            // Per-layer minimum and maximum of the valid samples, later passed to UpdatePallete
            // for the color range.
            double[] MinVal = new double[nLayerY];
            double[] MaxVal = new double[nLayerY];            

            for (int l = 0; l < nLayerY; l++)
            {
                // Sentinel seeds, so the first valid sample of a layer replaces both. If a layer
                // gets no valid sample, UpdatePallete receives these seeds unchanged.
                MinVal[l] = 99999;
                MaxVal[l] = -99999;
                // Tooltips are rebuilt from scratch below, so the old ones are cleared first.
                m_Surface[l].Interactivity.Tooltips.Clear();                
            }

            // Both branches fill the same cells. They differ in loop order, which changes the
            // order in which tooltips for the active layer are appended. If nDepthZ >= nVerticalX
            // and nVerticalX <= 1, no cell is written and only the display settings below are
            // updated.
            if (nDepthZ < nVerticalX)
            {
                for (int i = 0; i < nVerticalX; i++)
                {
                    for (int k = 0; k < nDepthZ; k++)
                    {
                        for (int j = 0; j < nLayerY; j++)
                        {
                            // Exactly one mode is handled per cell. If neither radio button is
                            // checked, nothing is written for that cell.
                            if (layoutShowTempRadioButton.Checked)
                            {
                                double SampleTemp;
                                // Uses thermochron sensors when that array exists, otherwise the
                                // temperature channel of the hygrochron sensors.
                                if (_ThermochronArray != null)
                                    SampleTemp = _ThermochronArray[layoutMap[i, j, k]].GetSample(dateTimeValue);
                                else
                                    SampleTemp = _ThermoHygrochronArray[layoutMap[i, j, k]].GetTemperatureSample(dateTimeValue);

                                // A sample of 9999 means no reading. It is stored as DBNull so the
                                // surface treats the cell as empty. Position: x = i * dIncrementX,
                                // z = k * dIncrementZ; for example i = 2 with dIncrementX = 0.5
                                // gives x = 1.0.
                                if (SampleTemp != 9999) //9999 for no value
                                    m_Surface[j].Data.SetValue(i, k, SampleTemp, i * dIncrementX, k * dIncrementZ);
                                else
                                    m_Surface[j].Data.SetValue(i, k, DBNull.Value, i * dIncrementX, k * dIncrementZ);

                                // layerActive is 1-based, so layerActive = 1 selects layer j = 0.
                                // Only that layer gets tooltips.
                                if (j == (int)layerActive.Value - 1)
                                {
                                    // The tooltip shows real distances from the first setup row,
                                    // not the chart increments. Example: i = 3, VerticalDistance =
                                    // 0.25, k = 2, DepthDistance = 0.5, units "m", sample 21.5
                                    // gives "(0.75m;1.00m) 21.5". A missing sample still gets a
                                    // tooltip, showing 9999.
                                    string toolTip = "(" + ((double)(i * setupDataSet.SetupTable[0].VerticalDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ";" + ((double)(k * setupDataSet.SetupTable[0].DepthDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ") " + SampleTemp.ToString();
                                    // Only the unit suffix follows the Celsius option; the value
                                    // is not converted here.
                                    if (Properties.Settings.Default.optionsCelsius)
                                        toolTip += " ºC";
                                    else
                                        toolTip += " ºF";
                                    m_Surface[j].Interactivity.Tooltips.Add(toolTip);
                                }

                                // Missing readings are left out of the layer's range.
                                if (SampleTemp != 9999)
                                {
                                    if (SampleTemp < MinVal[j])
                                        MinVal[j] = SampleTemp;
                                    if (SampleTemp > MaxVal[j])
                                        MaxVal[j] = SampleTemp;
                                }

                                // Marker points are written only where a reading exists, at value
                                // 0. Cells without a reading keep whatever m_Dots held before.
                                if (SampleTemp != 9999)
                                    m_Dots[j].Data.SetValue(i, k, 0, i * dIncrementX, k * dIncrementZ);
                            }
                            else if (layoutShowHumRadioButton.Checked)
                            {
                                // Humidity mode reads the hygrochron array without a null check,
                                // so that array must be set whenever this radio button is checked.
                                double SampleHum = _ThermoHygrochronArray[layoutMap[i, j, k]].GetHumiditySample(dateTimeValue);

                                if (SampleHum != 9999) //9999 for no value
                                    m_Surface[j].Data.SetValue(i, k, SampleHum, i * dIncrementX, k * dIncrementZ);
                                else
                                    m_Surface[j].Data.SetValue(i, k, DBNull.Value, i * dIncrementX, k * dIncrementZ);

                                // Same tooltip layout as the temperature case, with a "%" suffix.
                                if (j == (int)layerActive.Value - 1)
                                    m_Surface[j].Interactivity.Tooltips.Add("(" + ((double)(i * setupDataSet.SetupTable[0].VerticalDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ";" + ((double)(k * setupDataSet.SetupTable[0].DepthDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ") " + SampleHum.ToString() + "%");

                                if (SampleHum != 9999)
                                {
                                    if (SampleHum < MinVal[j])
                                        MinVal[j] = SampleHum;
                                    if (SampleHum > MaxVal[j])
                                        MaxVal[j] = SampleHum;
                                }

                                if (SampleHum != 9999)
                                    m_Dots[j].Data.SetValue(i, k, 0, i * dIncrementX, k * dIncrementZ);
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch runs only when there is more than one vertical position.
                if (nVerticalX > 1)
                {
                    // Blanks surface cells before refilling them, so cells not written below show
                    // as empty instead of keeping earlier values.
                    for (int j = 0; j < nLayerY; j++) //reset surface to nothing
                    {
                        for (int k = 0; k < m_Surface[j].Data.GridSizeZ; k++)
                        {
                            for (int i = 0; i < m_Surface[j].Data.GridSizeX - 1; i++)
                            {
                                m_Surface[j].Data.SetValue(i, k, DBNull.Value, i * dIncrementX, k * dIncrementZ);
                            }
                        }
                    }

                    // Same per-cell logic as the first branch, with k as the outer loop.
                    for (int k = 0; k < nDepthZ; k++)
                    {
                        for (int i = 0; i < nVerticalX; i++)
                        {
                            for (int j = 0; j < nLayerY; j++)
                            {
                                if (layoutShowTempRadioButton.Checked)
                                {
                                    double SampleTemp;
                                    if (_ThermochronArray != null)
                                        SampleTemp = _ThermochronArray[layoutMap[i, j, k]].GetSample(dateTimeValue);
                                    else
                                        SampleTemp = _ThermoHygrochronArray[layoutMap[i, j, k]].GetTemperatureSample(dateTimeValue);

                                    // Missing readings (9999) become DBNull, as in the first
                                    // branch.
                                    if (SampleTemp != 9999) //9999 for no value
                                        m_Surface[j].Data.SetValue(i, k, SampleTemp, i * dIncrementX, k * dIncrementZ);
                                    else
                                        m_Surface[j].Data.SetValue(i, k, DBNull.Value, i * dIncrementX, k * dIncrementZ);

                                    // Tooltips again go only to the active, 1-based layer.
                                    if (j == (int)layerActive.Value - 1)
                                    {
                                        string toolTip = "(" + ((double)(i * setupDataSet.SetupTable[0].VerticalDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ";" + ((double)(k * setupDataSet.SetupTable[0].DepthDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ") " + SampleTemp.ToString();
                                        if (Properties.Settings.Default.optionsCelsius)
                                            toolTip += " ºC";
                                        else
                                            toolTip += " ºF";
                                        m_Surface[j].Interactivity.Tooltips.Add(toolTip);
                                    }

                                    // Range tracking skips missing readings.
                                    if (SampleTemp != 9999)
                                    {
                                        if (SampleTemp < MinVal[j])
                                            MinVal[j] = SampleTemp;
                                        if (SampleTemp > MaxVal[j])
                                            MaxVal[j] = SampleTemp;
                                    }

                                    // Marker placed only where a reading exists.
                                    if (SampleTemp != 9999)
                                        m_Dots[j].Data.SetValue(i, k, 0, i * dIncrementX, k * dIncrementZ);
                                }
                                else if (layoutShowHumRadioButton.Checked)
                                {
                                    // Requires the hygrochron array, as in the first branch.
                                    double SampleHum = _ThermoHygrochronArray[layoutMap[i, j, k]].GetHumiditySample(dateTimeValue);

                                    if (SampleHum != 9999) //9999 for no value
                                        m_Surface[j].Data.SetValue(i, k, SampleHum, i * dIncrementX, k * dIncrementZ);
                                    else
                                        m_Surface[j].Data.SetValue(i, k, DBNull.Value, i * dIncrementX, k * dIncrementZ);

                                    if (j == (int)layerActive.Value - 1)
                                        m_Surface[j].Interactivity.Tooltips.Add("(" + ((double)(i * setupDataSet.SetupTable[0].VerticalDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ";" + ((double)(k * setupDataSet.SetupTable[0].DepthDistance)).ToString("0.00") + setupDataSet.SetupTable[0].DistanceUnits + ") " + SampleHum.ToString() + "%");

                                    // Humidity range, skipping missing readings.
                                    if (SampleHum != 9999)
                                    {
                                        if (SampleHum < MinVal[j])
                                            MinVal[j] = SampleHum;
                                        if (SampleHum > MaxVal[j])
                                            MaxVal[j] = SampleHum;
                                    }

                                    if (SampleHum != 9999)
                                        m_Dots[j].Data.SetValue(i, k, 0, i * dIncrementX, k * dIncrementZ);
                                }
                            }
                        }
                    }
                }
            }

            // For each layer's value data series, sets the empty-point value mode to Zero, which
            // changes how the DBNull cells written above are handled.
            for (int i = 0; i < nLayerY; i++)
            {
                DataSeriesCollection dataseriesToRemove = m_Surface[i].GetDataSeries(DataSeriesMask.DataPointValue, DataSeriesMask.Legend, false);
                foreach (DataSeries dataSeries in dataseriesToRemove)
                    dataSeries.EmptyDataPoints.ValueMode = EmptyDataPointsValueMode.Zero;
            }

            // Display pass. The active layer is opaque with legend and markers. Other layers are
            // either hidden or shown 40% transparent, depending on the menu option.
            for (int i = 0; i < nLayerY; i++)
            {
                if (i == (int)layerActive.Value - 1)
                {
                    // Transparency is reset to 0 because the same series may have been drawn at
                    // 40% while inactive.
                    m_Surface[i].Visible = true;
                    m_Surface[i].FillEffect.SetTransparencyPercent(0);

                    // The palette uses this layer's own range from the sampling loops.
                    UpdatePallete(m_Surface[i], MinVal[i], MaxVal[i]);

                    // Only the active layer contributes legend entries. The format follows the
                    // displayed quantity and unit.
                    m_Surface[i].Legend.Mode = SeriesLegendMode.SeriesLogic;
                    if (layoutShowTempRadioButton.Checked)
                    {
                        if (Properties.Settings.Default.optionsCelsius)
                            m_Surface[i].Legend.Format = "<zone_value> ºC";
                        else
                            m_Surface[i].Legend.Format = "<zone_value> ºF";
                    }
                    else if (layoutShowHumRadioButton.Checked)
                    {
                        m_Surface[i].Legend.Format = "<zone_value>%";
                    }

                    // Markers are drawn without frames and shown only when the sensor-marker menu
                    // item is checked.
                    m_Dots[i].FrameStyle = SurfaceFrameStyle.None;
                    m_Dots[i].FrameLine.Color = Color.DarkGray;
                    if (sensorMarkersToolStripMenuItem.Checked)
                        m_Dots[i].Visible = true;
                    else
                        m_Dots[i].Visible = false;
                }
                else
                {
                    // Inactive layers get their own palette from their own range but no legend.
                    if (showInactivePlanesToolStripMenuItem.Checked)
                    {
                        m_Surface[i].Visible = true;
                        m_Surface[i].FillEffect.SetTransparencyPercent(40);

                        UpdatePallete(m_Surface[i], MinVal[i], MaxVal[i]);

                        m_Surface[i].Legend.Mode = SeriesLegendMode.None;
                    }
                    else
                    {
                        m_Surface[i].Visible = false;
                        m_Surface[i].Legend.Mode = SeriesLegendMode.None;
                    }
                    // Markers are never shown for inactive layers.
                    m_Dots[i].Visible = false;
                }
                // Tooltip mode is set on every layer, but only the active layer received tooltip
                // texts above.
                m_Surface[i].Interactivity.TooltipMode = SeriesTooltipMode.Default;

                m_Dots[i].Legend.Mode = SeriesLegendMode.None;
            }

            // Redraws the control passed in by the caller.
            chart.Refresh();

        }
        #endregion

        #region UpdatePallete
        /// <summary>
        /// Rebuilds a surface's color palette from a value range. In auto mode it uses 8 steps and
        /// the data range. Otherwise it uses the chosen number of divisions, and an enabled min or
        /// max limit replaces the data bound and adds a transparent stop there. All stop values are
        /// rounded to resolutionNumericUpDown decimals.
        /// </summary>
        private void UpdatePallete(MeshSurfaceSeries meshSurfaceSeries, double min, double max)
        {
            double valueStep;
            // Number of divisions chosen on the form. Auto mode overrides it with 8 below.
            int numberOfSteps = (int)gradientColorDivisions.Value;

            // The palette is cleared on every call, so the stops never accumulate across updates.
            meshSurfaceSeries.Palette.Clear();

            // Start from the data range; manual limits may replace either end below.
            double minValue = min;
            double maxValue = max;

            // Manual mode: each enabled limit adds a transparent stop at the rounded limit, so
            // values beyond it are not colored.
            if (!gradientColorAutoCheckBox.Checked)
            {
                if (layoutShowTempRadioButton.Checked)
                {
                    if (gradientMinTemperatureEnable.Checked)
                    {
                        meshSurfaceSeries.Palette.Add((double)Math.Round(gradientMinTemperature.Value, (int)resolutionNumericUpDown.Value), Color.Transparent);
                        minValue = (double)Math.Round(gradientMinTemperature.Value, (int)resolutionNumericUpDown.Value);
                    }
                    if (gradientMaxTemperatureEnable.Checked)
                    {
                        meshSurfaceSeries.Palette.Add((double)Math.Round(gradientMaxTemperature.Value, (int)resolutionNumericUpDown.Value), Color.Transparent);
                        maxValue = (double)Math.Round(gradientMaxTemperature.Value, (int)resolutionNumericUpDown.Value);
                    }
                }
                else if (layoutShowHumRadioButton.Checked)
                {
                    if (gradientMinHumidityEnable.Checked)
                    {
                        meshSurfaceSeries.Palette.Add((double)Math.Round(gradientMinHumidity.Value, (int)resolutionNumericUpDown.Value), Color.Transparent);
                        minValue = (double)Math.Round(gradientMinHumidity.Value, (int)resolutionNumericUpDown.Value);
                    }
                    if (gradientMaxHumidityEnable.Checked)
                    {
                        meshSurfaceSeries.Palette.Add((double)Math.Round(gradientMaxHumidity.Value, (int)resolutionNumericUpDown.Value), Color.Transparent);
                        maxValue = (double)Math.Round(gradientMaxHumidity.Value, (int)resolutionNumericUpDown.Value);
                    }
                }
            }
            else
            {
                // Auto mode always uses 8 steps over the data range.
                numberOfSteps = 8;
            }

            // Spacing between stops. Auto example: min 20, max 27 gives (27 - 20) / 7 = 1. With
            // numberOfSteps 1 the divisor is zero, which for doubles yields infinity or NaN rather
            // than an exception.
            valueStep = (double)(maxValue - minValue) / (double)(numberOfSteps - 1);

            if (layoutShowTempRadioButton.Checked)
            {
                if (!gradientColorAutoCheckBox.Checked)
                {
                    // With a manual minimum, the first colored stop starts one step above the
                    // transparent stop instead of on top of it.
                    if (gradientMinTemperatureEnable.Checked)
                        minValue += valueStep;
                }
            }
            else if (layoutShowHumRadioButton.Checked)
            {
                if (!gradientColorAutoCheckBox.Checked)
                {
                    if (gradientMinHumidityEnable.Checked)
                        minValue += valueStep;
                }
            }


            // Adds numberOfSteps - 1 colored stops, one step apart: 8 gives 7, 6 gives 5, 4 gives
            // 3, 2 gives 1. Any other value matches no case and adds no colored stops here.
            switch (numberOfSteps)
            {
                case 8:
                    // Auto trace with min 20 and step 1: purple 20, slate blue 21, cornflower 22,
                    // lime 23, light green 24, yellow 25, orange 26.
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Purple); minValue += valueStep; 
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.MediumSlateBlue); minValue += valueStep; 
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.CornflowerBlue); minValue += valueStep; 
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.LimeGreen); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.LightGreen); minValue += valueStep; 
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Yellow); minValue += valueStep; 
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Orange);
                    break;

                case 6:
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Purple); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.CornflowerBlue); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.LimeGreen); minValue += valueStep;                   
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Yellow); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Orange);
                    break;
                
                case 4:
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Purple); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.CornflowerBlue); minValue += valueStep;
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Yellow);
                    break;

                case 2:
                    meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Purple);
                    break;
            }




            // A final red stop is added one step past the last colored stop unless a manual
            // maximum is enabled. In that case the transparent maximum stop added earlier closes
            // the palette.
            if (!gradientColorAutoCheckBox.Checked)
            {
                if (layoutShowTempRadioButton.Checked)
                {
                    if (!gradientMaxTemperatureEnable.Checked)
                    {
                        minValue += valueStep;
                        // Manual trace: min enabled at 18, data max 24, 4 steps gives step 2. The
                        // stops are transparent 18, purple 20, cornflower 22, yellow 24, and red
                        // 26 here.
                        meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Red);
                        // Returns early; the auto branch below is not reached in manual mode.
                        return;
                    }
                }
                else if (layoutShowHumRadioButton.Checked)
                {
                    if (!gradientMaxHumidityEnable.Checked)
                    {
                        minValue += valueStep;
                        meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Red);
                        return;
                    }
                }
            }
            else
            {
                // Auto mode always ends with red. Continuing the trace above, red is placed at 27,
                // the data maximum.
                minValue += valueStep;
                meshSurfaceSeries.Palette.Add(Math.Round(minValue, (int)resolutionNumericUpDown.Value), Color.Red);
            }
        }
        #endregion
    }
}
