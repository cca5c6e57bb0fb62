/*
 * Shows thermal-map data as a 3-D chart of stacked flat colour slices and saves or reopens it in
 * signed files. The constructor builds the map chart, its footer labels, the report's layout chart
 * and the log graph, and Load restores the saved map options. SetupChart works only after the
 * sensor grid counts and spacings are set: it clears every series, adds one coloured surface and
 * one dot overlay per slice, scales the axes, adds the X/Y/Z arrows and then the enclosing walls.
 * SaveTestFile and OpenTestFile go through a form that is never shown, so tests use the same
 * WriteToFile and OpenFile paths as the visible form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

using Xceed.Chart.Core;

using LicenceProtector;

namespace ThermalMapping
{
	/// <summary>
	/// form to open, show and save thermal map files with 3-D views
	/// </summary>
	public partial class ThermalMapForm : DotNetMagicForm
	{
		#region construction and state

		/// <summary>
		/// The RSA key pair (base64 CSP blob) that signs and checks the program's files: thermal-map
		/// (.msf), mission (.emd) and concrete-project (.ecm) files.
		/// </summary>
		public const string sk = "BwIAAACkAABSU0EyAAgAAAEAAQBb727mUSrA+vXUnZ2uRRCnN5JMs3AmNMJ7xHsmZH7gA+H94EUy+jXRSkTpNl9gClvpFyXT1wd7t+QcuhmwC6MCS3uVKcvsYgvhVpzD0fQEtH8ycKhfv13rYiz4latmNtIm7ulS0a+rSjSLKfr0sY1GYmkl6Vg4GWaSJHyLT4DvFtyZ9t7ZsOn/ZK86CEA6SEPrB9Cm3qpU22HKUyLKVVaI1SY970af5YctNgscvduu8R7oWi4O5sT77O6FjtrGnvflfjjTZ1DTr/JVaBe8dVMDIHCmGw/3hO8xWWftjeCdQwBpzpeueSTa7XCf4nv9Hgu9DlrfSRXR1gQu8csT01iZc2UjlhuhQcwNEgro7ZsXJ3KVXPjp+OQdCydOwH3KmQ702Rw9kvF5xOID4CfIVhxVyhUAS8aZJ6wLto3jG55yyMtLxWc3WPUE7CFEruFOnD/NIkjFecG84xq/TyIRRo7KoHD5meNftp9gKHXgfzz5Ajrr+K3rhsVAkFrJkbtjTNd5FF0r/S+EsrIH1UjCTLYlYbG7CRBE0ySLXn9fQsSWC8MYSd7nhP6m0NsBWk1W4auyqtW0+Z0JTNfU1MmI2k5X2HXX/9pwIjvSRPQD6EtNdF/g2pS4FKbVFze1CbKuj8AWqQGRA0zEPe3hfONq0PF2DN4eDdZ5CvsfxRy2rjlWtuFXf9E/nLIHkFeycJ7pQ9hZjJsgR6GZr/T/5Hh443ZcCx8++IwhH13K23k3BaWDx5lagHyRFJ0TT1q2JUQRJMoAcePs/qHxFOxH4gxaoZvgz+QHzjRSGoN/0FkNRSixllPRUWstU7OtWlD+3rkO7gxqq8Alw0pmFrZNvsKVrytGma5TCD86K6wAFDSx0Tv6qRIsBUzXk3/hsOWleE3Xkz51m3wyxbSJOH2Bbzaa9ChGQA7CtgvRD0uMx4Dl23Ih1adJWNmF7wUzHXSnnkWD5kfdzOmC2QjTDUe3BA/v9Y6OSG2KED6HFOlVozAmMuAsVClB2u4YMHe6GMSSESRw2EtDCVZQeJ+pCae55QZg6tnYCVywca87GNIELaf52UuaYDrKOcP6hL32k+lP3xjMdHj2QvUQypf9GNFp9Jo+/EEcDKsRSyQk0nh3FCnnyBQ/1jHWAijmL/Z4HGdyo28GRzsKKzJ6sy8yZb33BJRl3GCCyRUFYVSbRyivURkg2v2/PjF7wuUT9o1Z6Vl4f59JfcU7qULShA522oLbHq02NefKej4k/Ugu/YH0aSdE0qztVPJ9Ty9IWDnViw0ExlJS9IO8Xr9GpgeEaCL2gVT9lU3zUZgccU3/JuHDHguzkBAjzWyFY+z2uRFdkKcJfTjvLT1cbgi80U2y84uPerBROJ32VU983B/Z5LYTr36f6sOh9UbK8IeqJ1PI3hS4OeZldvNe+pTjeZseiGxq2lljolGAAaNNC+G5dQkWQjIk2wIh7TILYi/Fae0lP0V4Oam/RPJr3gTs0DKbEwyktgOyJMZCjcuHM9iVPmOpdqgTMEteh4pzgatMMDMXF+eEytm3AQM=";

		private Xceed.Chart.ChartControl mapChart;
		private Xceed.Chart.ChartControl setupChart;
		private Xceed.Chart.Core.Chart m_Chart;
		private Xceed.Chart.Core.Chart setup_Chart;
		/// <summary>
		/// One entry per slice along the axis the layout option chooses; SetupChart replaces both
		/// arrays each time it runs.
		/// </summary>
		private MeshSurfaceSeries[] m_Surface;
		private MeshSurfaceSeries[] m_Dots;
		/// <summary>
		/// Always four entries once SetupChartWalls has run, in this order: front, back, left,
		/// right.
		/// </summary>
		private MeshSurfaceSeries[] m_Walls;
		private LineSeries xx_axis;
		private LineSeries yy_axis;
		private LineSeries zz_axis;
		private ThermalMapDataSet setupDataSet;
		private ThermalMapReportDataSet reportDataSet;
		private USBEclo.OWEcloAPI.iButtonDS1921[] _ThermochronArray;
		private USBEclo.OWEcloAPI.iButtonDS1922_3[] _ThermoHygrochronArray;
		private ShowLayer[] showLayerArray;
		private int[,,] layoutMap;
		/// <summary>
		/// Sensor counts along each grid axis; SetupChart and SetupChartWalls size every grid from
		/// these.
		/// </summary>
		private int nVerticalX, nLayerY, nDepthZ, iButtonCount, sampleRate;
		/// <summary>
		/// Spacing between neighbouring sensors on each axis, in chart units; a slice's position is
		/// its index times one of these.
		/// </summary>
		private double dIncrementX, dIncrementY, dIncrementZ;
		private DateTime firstTimeStamp, lastTimeStamp;
		private bool highSpeedSample, showSymbolItem, userChangesOccured, _DemoMode;
		private string dataFilePath, fileName, familyName;
		private System.IO.FileStream fileToRead;
		private Color[] temperatureLineColor, humidityLineColor;
		/// <summary>
		/// Eight colours in each template.
		/// </summary>
		private Color[] temperatureLineColorTemplate = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Magenta, Color.DarkCyan };
		private Color[] humidityLineColorTemplate = { Color.SkyBlue, Color.LightGreen, Color.Pink, Color.Khaki, Color.Plum, Color.Aquamarine, Color.Tan, Color.Silver };
		private Bitmap bitmapCopy;
		private double frameRate;
		internal int currentFrame, maxFrames;

		/// <summary>Demo licence: reports carry a DEMO mark.</summary>
		public bool DemoMode { get { return _DemoMode; } set { _DemoMode = value; } }

		/// <summary>Report layout (.repx) the thermal-map report is printed with; empty for the built-in one.</summary>
		public string TMapReportTemplateFileName = "";

		public ThermalMapForm()
		{
			// Must come first, because the designer-made menu strip, map page and toolbar are used
			// on the next lines.
			InitializeComponent();
			// The 3-D map fills the map page, with the chart toolbar over it and the map's own menu.
			mapChart = new Xceed.Chart.ChartControl();
			mapChart.Dock = DockStyle.Fill;
			mapChart.ContextMenuStrip = chartContextMenuStrip;
			mapTabPage.Controls.Add(mapChart);
			mapChart.BringToFront();
			chartToolbarControl1.ChartControl = mapChart;
			// Labels 0 and 1 carry the elapsed and start time in an exported animation, the first
			// above the second at the foot of the map; they stay transparent otherwise.
			for (int i = 0; i < 2; i++)
				mapChart.Labels.AddFooter("").TextProps.FillEffect.Color = Color.Transparent;
			// Raises the first footer by 90 so it sits above the second rather than over it.
			mapChart.Labels[0].VerticalMargin = 90;
			// The sensor-layout chart is only rendered into the report.
			setupChart = new Xceed.Chart.ChartControl();
			// The layout chart is the first chart of its control and is kept in setup_Chart for
			// drawing.
			setup_Chart = setupChart.Charts[0];
			InitChart();
			// The graph plots the loggers against dates (updateGraph sets the format), untitled.
			ZedGraph.GraphPane pane = logGraphControl.GraphPane;
			pane.Title.Text = "";
			pane.XAxis.Type = ZedGraph.AxisType.Date;
			pane.XAxis.Title.Text = "";
		}

		/// <summary>Restores the map options saved by their menu items and controls.</summary>
		private void ThermalMapForm_Load(object sender, EventArgs e)
		{
			// Each map option comes from the user settings, so the menu checks and controls open
			// as they were last left.
			sensorMarkersToolStripMenuItem.Checked = Properties.Settings.Default.optionSensorMarkers;
			volumeWallsToolStripMenuItem.Checked = Properties.Settings.Default.optionVolumeWalls;
			showInactivePlanesToolStripMenuItem.Checked = Properties.Settings.Default.optionShowInactivePlanes;
			showAxisToolStripMenuItem.Checked = Properties.Settings.Default.optionAxisVisible;
			gradientColorAutoCheckBox.Checked = Properties.Settings.Default.optionAutomaticScale;
			animationSpeedNumericUpDown.Value = Properties.Settings.Default.optionAnimationSpeed;
		}

		/// <summary>Writes a test file signed as the map's own Save does (WriteToFile), through a form that is not shown.</summary>
		internal static void SaveTestFile(ThermalMapDataSet data, string path)
		{
			using (ThermalMapForm form = new ThermalMapForm())
			using (FileStream file = File.Create(path))
			{
				// Needs at least one row in SetupTable; the file is created before row 0 is read.
				form.setupDataSet = data;
				// Puts the processed-by and notes values into the text boxes, as a user would have
				// before saving.
				form.processByTextBox.Text = data.SetupTable[0].ProcessedBy;
				form.processNotesTextBox.Text = data.SetupTable[0].ProcessNotes1;
				form.WriteToFile(file);
			}
		}

		/// <summary>Reads a test file, checking its signature as the map's own Open does (OpenFile).</summary>
		public static ThermalMapDataSet OpenTestFile(string path)
		{
			using (ThermalMapForm form = new ThermalMapForm())
			using (FileStream file = File.OpenRead(path))
			{
				// The form owns the data set OpenFile fills; the set is returned and stays usable
				// after the form is disposed.
				form.OpenFile(file);
				return form.setupDataSet;
			}
		}

		#endregion

		#region set up the chart and axis

		/// <summary>
		/// REQUIRES the following 6 members to already be set: nVerticalX, nDepthZ, nLayerY, 
		/// dIncrementX, dIncrementY, dIncrementZ
		/// sets up various axis scale ranges and the lines used to represent x, y, and z axis, which
		/// can be toggled on/off
		/// </summary>
		private void SetupChart()
		{
			((System.Collections.ArrayList)m_Chart.Series).Clear();

			// One of three layout options picks the slicing axis. Each branch makes one surface
			// and one dot series per slice, sized by the two other grid counts and placed at index
			// times that axis's spacing. Because the series were cleared just before, calling
			// SetupChart again rebuilds everything, walls and arrows included.
			if (layoutByLayerOption.Checked == true)
			{
				m_Surface = new MeshSurfaceSeries[nLayerY];
				m_Dots = new MeshSurfaceSeries[nLayerY];
				for (int i = 0; i < nLayerY; ++i)
				{
					m_Surface[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Surface[i].Name = "layer " + i.ToString();
					m_Surface[i].FillStyle = SurfaceFillStyle.Solid;
					// Only the by-layer slices draw mesh contour frames; the by-depth and
					// by-vertical slices draw no frame.
					m_Surface[i].FrameStyle = SurfaceFrameStyle.MeshContour;
					m_Surface[i].FrameLine.Width = 0;
					m_Surface[i].DrawFlat = true;
					m_Surface[i].AutomaticPalette = false;
					m_Surface[i].PositionMode = SurfacePositionMode.AutomaticY;
					// For example, with dIncrementY = 0.5 the third layer (i = 2) is drawn flat at
					// 1.0.
					m_Surface[i].PositionValue = i * dIncrementY;
					m_Surface[i].Data.SetGridSize(nVerticalX, nDepthZ);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					// A second, unfilled series on the same grid draws each grid point as a 4-wide
					// gray dot over its slice.
					m_Dots[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Dots[i].Name = "layer dots" + i.ToString();
					m_Dots[i].FillStyle = SurfaceFillStyle.None;
					m_Dots[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Dots[i].PositionValue = i * dIncrementY;
					m_Dots[i].DrawFlat = true;
					m_Dots[i].FrameStyle = SurfaceFrameStyle.Dots;
					m_Dots[i].FrameLine.Color = Color.Gray;
					m_Dots[i].FrameLine.Width = 4;
					m_Dots[i].Data.SetGridSize(nVerticalX, nDepthZ);

					MeshSurfaceSeries meshSurface = (MeshSurfaceSeries)m_Chart.Series[m_Chart.Series.GetObjectIndex(m_Surface[i])];

					// Empty grid points on the surface take the value of the previous valid point
					// instead of leaving a hole in the slice.
					DataSeriesCollection modifiedDataSeries = meshSurface.GetDataSeries(DataSeriesMask.Z, DataSeriesMask.PointAttributes, false);

					foreach (DataSeries dataSeries in modifiedDataSeries)
					{
						dataSeries.EmptyDataPoints.ValueMode = EmptyDataPointsValueMode.PreviousValidDataPoint;
					}
				}
			}
			else if (layoutByDepthOption.Checked == true)
			{
				m_Surface = new MeshSurfaceSeries[nDepthZ];
				m_Dots = new MeshSurfaceSeries[nDepthZ];
				for (int i = 0; i < nDepthZ; ++i)
				{
					m_Surface[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Surface[i].Name = "layer " + i.ToString();
					m_Surface[i].FillStyle = SurfaceFillStyle.Solid;
					m_Surface[i].FrameStyle = SurfaceFrameStyle.None;
					m_Surface[i].FrameLine.Width = 0;
					m_Surface[i].DrawFlat = true;
					m_Surface[i].AutomaticPalette = false;
					m_Surface[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Surface[i].PositionValue = i * dIncrementZ;
					// By depth, each slice spans the vertical and layer counts, placed at
					// multiples of dIncrementZ.
					m_Surface[i].Data.SetGridSize(nVerticalX, nLayerY);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					m_Dots[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Dots[i].Name = "layer dots" + i.ToString();
					m_Dots[i].FillStyle = SurfaceFillStyle.None;
					m_Dots[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Dots[i].PositionValue = i * dIncrementZ;
					m_Dots[i].DrawFlat = true;
					m_Dots[i].FrameStyle = SurfaceFrameStyle.Dots;
					m_Dots[i].FrameLine.Color = Color.Gray;
					m_Dots[i].FrameLine.Width = 4;
					m_Dots[i].Data.SetGridSize(nVerticalX, nLayerY);

					MeshSurfaceSeries meshSurface = (MeshSurfaceSeries)m_Chart.Series[m_Chart.Series.GetObjectIndex(m_Surface[i])];

					DataSeriesCollection modifiedDataSeries = meshSurface.GetDataSeries(DataSeriesMask.Z, DataSeriesMask.PointAttributes, false);

					foreach (DataSeries dataSeries in modifiedDataSeries)
					{
						dataSeries.EmptyDataPoints.ValueMode = EmptyDataPointsValueMode.PreviousValidDataPoint;
					}
				}
			}
			else if (layoutByVerticalOption.Checked == true)
			{
				m_Surface = new MeshSurfaceSeries[nVerticalX];
				m_Dots = new MeshSurfaceSeries[nVerticalX];
				for (int i = 0; i < nVerticalX; ++i)
				{
					m_Surface[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Surface[i].Name = "layer " + i.ToString();
					m_Surface[i].FillStyle = SurfaceFillStyle.Solid;
					m_Surface[i].FrameStyle = SurfaceFrameStyle.None;
					m_Surface[i].FrameLine.Width = 0;
					m_Surface[i].DrawFlat = true;
					m_Surface[i].AutomaticPalette = false;
					m_Surface[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Surface[i].PositionValue = i * dIncrementX;
					// By vertical, each slice spans the depth and layer counts, placed at
					// multiples of dIncrementX.
					m_Surface[i].Data.SetGridSize(nDepthZ, nLayerY);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					m_Dots[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Dots[i].Name = "layer dots" + i.ToString();
					m_Dots[i].FillStyle = SurfaceFillStyle.None;
					m_Dots[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Dots[i].PositionValue = i * dIncrementX;
					m_Dots[i].DrawFlat = true;
					m_Dots[i].FrameStyle = SurfaceFrameStyle.Dots;
					m_Dots[i].FrameLine.Color = Color.Gray;
					m_Dots[i].FrameLine.Width = 4;
					m_Dots[i].Data.SetGridSize(nDepthZ, nLayerY);

					MeshSurfaceSeries meshSurface = (MeshSurfaceSeries)m_Chart.Series[m_Chart.Series.GetObjectIndex(m_Surface[i])];

					DataSeriesCollection modifiedDataSeries = meshSurface.GetDataSeries(DataSeriesMask.Z, DataSeriesMask.PointAttributes, false);

					foreach (DataSeries dataSeries in modifiedDataSeries)
					{
						dataSeries.EmptyDataPoints.ValueMode = EmptyDataPointsValueMode.PreviousValidDataPoint;
					}
				}
			}

			//---------------------------------------------------------------------------

			double dMaxValue = Math.Max((nVerticalX - 1) * dIncrementX, (nLayerY - 1) * dIncrementY);
			// All three axes get the largest grid extent as their maximum, so they share one
			// scale. Example: 4 verticals 0.5 apart give 1.5, 3 layers 1 apart give 2, 5 depths
			// 0.25 apart give 1.0, so each axis runs to 2.
			dMaxValue = Math.Max(dMaxValue, (nDepthZ - 1) * dIncrementZ);
			m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.Max = dMaxValue;
			m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = dMaxValue;
			m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.Max = dMaxValue;

			xx_axis = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			xx_axis.Name = "XX arrow";
			xx_axis.DataLabels.Mode = DataLabelsMode.None;
			// All three arrows start at the same point, whose first coordinate is (nLayerY − 0.5)
			// × dIncrementY, e.g. 2.5 for 3 layers 1 apart. The X arrow differs from it only in
			// the second coordinate, by a third of dIncrementX.
			xx_axis.AddXYZ((nLayerY) * dIncrementY - 0.5*dIncrementY, 0, 0);
			xx_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, dIncrementX / 3, 0, "X");
			xx_axis.UseXValues = true;
			xx_axis.UseZValues = true;
			xx_axis.LineWidth = 1;
			xx_axis.Legend.Mode = SeriesLegendMode.None;
			xx_axis.DataLabels.ArrowLine.Width = 0;
			xx_axis.DataLabels.Mode = DataLabelsMode.Subset;
			// Only point 1, the arrow's tip, gets a label, so the letter appears at the end and
			// not at the start.
			xx_axis.DataLabels.Subset.AddIndex(1);
			xx_axis.DataLabels.Format = "X";
			xx_axis.DataLabels.Text.Backplane.Visible = false;
			xx_axis.DataLabels.Text.Border.Width = 0;
			// When first built, the arrows follow the saved setting; UpdateAxisVisibility later
			// follows the menu item.
			xx_axis.Visible = Properties.Settings.Default.optionAxisVisible;
			
			yy_axis = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			yy_axis.Name = "YY arrow";
			yy_axis.DataLabels.Mode = DataLabelsMode.None;
			yy_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, 0, 0);
			// The Y arrow differs from the shared start only in its first coordinate, by a third
			// of dIncrementY.
			yy_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY + dIncrementY / 3, 0, 0, "Y");
			yy_axis.UseXValues = true;
			yy_axis.UseZValues = true;
			yy_axis.LineWidth = 1;
			yy_axis.Legend.Mode = SeriesLegendMode.None;
			yy_axis.DataLabels.ArrowLine.Width = 0;
			yy_axis.DataLabels.Mode = DataLabelsMode.Subset;
			yy_axis.DataLabels.Subset.AddIndex(1);
			yy_axis.DataLabels.Format = "Y";
			yy_axis.DataLabels.Text.Backplane.Visible = false;
			yy_axis.DataLabels.Text.Border.Width = 0;
			yy_axis.Visible = Properties.Settings.Default.optionAxisVisible;

			zz_axis = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			zz_axis.Name = "ZZ arrow";
			zz_axis.DataLabels.Mode = DataLabelsMode.None;
			zz_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, 0, 0);
			// The Z arrow differs from the shared start only in its third coordinate, by a third
			// of dIncrementZ.
			zz_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, 0, dIncrementZ / 3, "Z");
			zz_axis.UseXValues = true;
			zz_axis.UseZValues = true;
			zz_axis.LineWidth = 1;
			zz_axis.Legend.Mode = SeriesLegendMode.None;
			zz_axis.DataLabels.ArrowLine.Width = 0;
			zz_axis.DataLabels.Mode = DataLabelsMode.Subset;
			zz_axis.DataLabels.Subset.AddIndex(1);
			zz_axis.DataLabels.Format = "Z";
			zz_axis.DataLabels.Text.Backplane.Visible = false;
			zz_axis.DataLabels.Text.Border.Width = 0;
			zz_axis.Visible = Properties.Settings.Default.optionAxisVisible;

			// Walls must be built before UpdateChartWalls, which sets the visibility of all four
			// m_Walls entries.
			SetupChartWalls();
			UpdateChartWalls();
		}

		/// <summary>
		/// called by setupChart, creates the faintly transparent walls used to enclose the volume
		/// </summary>
		private void SetupChartWalls()
		{
			// Each wall runs from 0 to the last sensor position on its two axes, so together the
			// walls enclose the grid. They are 60% transparent and start hidden.
			m_Walls = new MeshSurfaceSeries[4];

			double y = 0.0f;
			double x = 0.0f;
			double z = 0.0f;

			//walls

			MeshSurfaceSeries meshFront = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
			meshFront.Name = "front wall";
			meshFront.FillStyle = SurfaceFillStyle.Gradient;
			meshFront.FrameStyle = SurfaceFrameStyle.None;
			meshFront.PaletteFrame = true;
			meshFront.AutomaticPalette = true;
			meshFront.Data.SetGridSize(nVerticalX, nLayerY);
			meshFront.FillEffect.SetTransparencyPercent(60);
			meshFront.Visible = false;
			meshFront.Legend.Mode = SeriesLegendMode.None;
			m_Walls[0] = meshFront;

			// Positions are built by adding the spacing each step, not by multiplying; with 3
			// verticals 0.5 apart, x goes 0, 0.5, 1.0.
			y = 0.0f;
			for (int i = 0; i < nLayerY; ++i)
			{
				x = 0.0f;
				for (int j = 0; j < nVerticalX; ++j)
				{
					// SetValue takes the two grid indices, then the point's value and its x and z
					// coordinates; the front wall lies at z = 0.
					meshFront.Data.SetValue(j, i, y, x, 0);
					x += dIncrementX;
				}
				y += dIncrementY;
			}
			//---------------------------------------------------------------------------------
			MeshSurfaceSeries meshBack = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
			meshBack.Name = "back wall";
			meshBack.FillStyle = SurfaceFillStyle.Gradient;
			meshBack.FrameStyle = SurfaceFrameStyle.None;
			meshBack.PaletteFrame = true;
			meshBack.AutomaticPalette = true;
			meshBack.Data.SetGridSize(nVerticalX, nLayerY);
			meshBack.FillEffect.SetTransparencyPercent(60);
			meshBack.Visible = false;
			meshBack.Legend.Mode = SeriesLegendMode.None;
			m_Walls[1] = meshBack;

			y = 0.0f;
			for (int i = 0; i < nLayerY; ++i)
			{
				x = 0.0f;
				for (int j = 0; j < nVerticalX; ++j)
				{
					// The back wall lies at the last depth, (nDepthZ − 1) × dIncrementZ.
					meshBack.Data.SetValue(j, i, y, x, (nDepthZ-1) * dIncrementZ);
					x += dIncrementX;
				}
				y += dIncrementY;
			}

            //----------------------------------------------------------------------------

            MeshSurfaceSeries meshLeft = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
			meshLeft.Name = "left wall";
			meshLeft.FillStyle = SurfaceFillStyle.Gradient;
			meshLeft.FrameStyle = SurfaceFrameStyle.None;
			meshLeft.PaletteFrame = true;
			meshLeft.AutomaticPalette = true;
			meshLeft.Data.SetGridSize(nDepthZ, nLayerY);
			meshLeft.FillEffect.SetTransparencyPercent(60);
			meshLeft.Visible = false;
			meshLeft.Legend.Mode = SeriesLegendMode.None;
			m_Walls[2] = meshLeft;

			y = 0.0f;
			for (int i = 0; i < nLayerY; ++i)
			{
				z = 0.0f;
				for (int j = 0; j < nDepthZ; ++j)
				{
					// The left wall lies at x = 0 and spans depth by layer, so its grid is nDepthZ
					// by nLayerY.
					meshLeft.Data.SetValue(j, i, y, 0, z);
					z += dIncrementZ;
				}
				y += dIncrementY;
			}
			//-------------------------------------------------------------------------------
			MeshSurfaceSeries meshRight = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
			meshRight.Name = "right wall";
			meshRight.FillStyle = SurfaceFillStyle.Gradient;
			meshRight.FrameStyle = SurfaceFrameStyle.None;
			meshRight.PaletteFrame = true;
			meshRight.AutomaticPalette = true;
			meshRight.Data.SetGridSize(nDepthZ, nLayerY);
			meshRight.FillEffect.SetTransparencyPercent(60);
			meshRight.Visible = false;
			meshRight.Legend.Mode = SeriesLegendMode.None;
			m_Walls[3] = meshRight;

			y = 0.0f;
			for (int i = 0; i < nLayerY; ++i)
			{
				z = 0.0f;
				for (int j = 0; j < nDepthZ; ++j)
				{
					// The right wall lies at the last vertical, (nVerticalX − 1) × dIncrementX.
					meshRight.Data.SetValue(j, i, y, (nVerticalX-1) * dIncrementX, z);
					z += dIncrementZ;
				}
				y += dIncrementY;
			}
        }

		/// <summary>
		/// shows or hides the front, back, left and right walls added by SetupChartWalls
		/// </summary>
		private void UpdateChartWalls()
		{
			// Needs SetupChartWalls to have filled all four entries of m_Walls first.
			bool show = volumeWallsToolStripMenuItem.Checked;

			m_Walls[0].Visible = show;
			m_Walls[1].Visible = show;
			m_Walls[2].Visible = show;
			m_Walls[3].Visible = show;

			// Refresh repaints the map so the change shows at once.
			mapChart.Refresh();
		}

		/// <summary>
		/// turns on/off display of x, y, and z lines set up in SetupChart
		/// </summary>
		private void UpdateAxisVisibility()
		{
			// Needs SetupChart to have made the three arrow series first.
			bool show = showAxisToolStripMenuItem.Checked;

			xx_axis.Visible = show;
			yy_axis.Visible = show;
			zz_axis.Visible = show;

			mapChart.Refresh();
		}
		#endregion
	}
}
