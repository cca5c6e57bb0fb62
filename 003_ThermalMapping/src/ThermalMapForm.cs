using System;
using System.Drawing;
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

			// Any earlier surfaces, dots, walls and axis lines are removed first, so running this
			// again for a new file or layout rebuilds the chart instead of adding a second set of
			// series.
			if (layoutByLayerOption.Checked == true)
			{
				// One surface and one dot series per Y layer, each stacked at i * dIncrementY. If
				// no layout option is checked, none of the branches runs and m_Surface and m_Dots
				// keep whatever arrays they held before.
				m_Surface = new MeshSurfaceSeries[nLayerY];
				m_Dots = new MeshSurfaceSeries[nLayerY];
				for (int i = 0; i < nLayerY; ++i)
				{
					// Series.Add returns the base series type, so the cast is needed to reach the
					// mesh-surface settings.
					m_Surface[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Surface[i].Name = "layer " + i.ToString();
					m_Surface[i].FillStyle = SurfaceFillStyle.Solid;
					// Only the by-layer layout draws mesh contour lines on its surfaces; the other
					// two layouts set FrameStyle to None.
					m_Surface[i].FrameStyle = SurfaceFrameStyle.MeshContour;
					m_Surface[i].FrameLine.Width = 0;
					m_Surface[i].DrawFlat = true;
					m_Surface[i].AutomaticPalette = false;
					m_Surface[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Surface[i].PositionValue = i * dIncrementY;
					// The grid is nVerticalX by nDepthZ, so data written to this surface must use
					// X as the first index and Z as the second.
					m_Surface[i].Data.SetGridSize(nVerticalX, nDepthZ);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					// The dot series uses the same grid size and position as its surface. It has
					// no fill and draws only grey points, which show where the sensors sit.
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

					// This looks the series up again through the chart collection. It is the same
					// series as m_Surface[i].
					MeshSurfaceSeries meshSurface = (MeshSurfaceSeries)m_Chart.Series[m_Chart.Series.GetObjectIndex(m_Surface[i])];

					DataSeriesCollection modifiedDataSeries = meshSurface.GetDataSeries(DataSeriesMask.Z, DataSeriesMask.PointAttributes, false);

					foreach (DataSeries dataSeries in modifiedDataSeries)
					{
						// Empty Z values and point attributes take the previous valid point's
						// value, so gaps in the measured grid do not leave holes in the surface.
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
					// A depth slice is an X by Y grid, one per Z step, stacked at i * dIncrementZ.
					m_Surface[i].Data.SetGridSize(nVerticalX, nLayerY);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					m_Dots[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Dots[i].Name = "layer dots" + i.ToString();
					m_Dots[i].FillStyle = SurfaceFillStyle.None;
					m_Dots[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Dots[i].PositionValue = i * dIncrementY;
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
					// A vertical slice is a Z by Y grid, one per X step, stacked at i *
					// dIncrementX.
					m_Surface[i].Data.SetGridSize(nDepthZ, nLayerY);
					m_Surface[i].EmptyDataPointsAppearance.Mode = EmptyDataPointsAppearanceMode.Special;
					m_Surface[i].SmoothPalette = true;
					m_Surface[i].PaletteFrame = false;

					m_Dots[i] = (MeshSurfaceSeries)m_Chart.Series.Add(SeriesType.MeshSurface);
					m_Dots[i].Name = "layer dots" + i.ToString();
					m_Dots[i].FillStyle = SurfaceFillStyle.None;
					m_Dots[i].PositionMode = SurfacePositionMode.AutomaticY;
					m_Dots[i].PositionValue = i * dIncrementY;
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
			// All three axes share the largest extent, so the volume keeps its true proportions.
			// For example, with 5 X points every 2, 3 Y points every 1 and 4 Z points every 3, the
			// extents are 8, 2 and 9, and every axis runs to 9.
			dMaxValue = Math.Max(dMaxValue, (nDepthZ - 1) * dIncrementZ);
			m_Chart.Axis(StandardAxis.PrimaryX).NumericScale.Max = dMaxValue;
			m_Chart.Axis(StandardAxis.PrimaryY).NumericScale.Max = dMaxValue;
			m_Chart.Axis(StandardAxis.PrimaryZ).NumericScale.Max = dMaxValue;

			xx_axis = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			xx_axis.Name = "XX arrow";
			xx_axis.DataLabels.Mode = DataLabelsMode.None;
			// Each marker is a two-point line from a common origin. Its length is a third of the
			// increment along its own axis.
			xx_axis.AddXYZ((nLayerY) * dIncrementY - 0.5*dIncrementY, 0, 0);
			xx_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, dIncrementX / 3, 0, "X");
			xx_axis.UseXValues = true;
			xx_axis.UseZValues = true;
			xx_axis.LineWidth = 1;
			xx_axis.Legend.Mode = SeriesLegendMode.None;
			xx_axis.DataLabels.ArrowLine.Width = 0;
			xx_axis.DataLabels.Mode = DataLabelsMode.Subset;
			// Only point 1, the tip, gets a label, so the axis letter appears at the end of the
			// line and not at the origin.
			xx_axis.DataLabels.Subset.AddIndex(1);
			xx_axis.DataLabels.Format = "X";
			xx_axis.DataLabels.Text.Backplane.Visible = false;
			xx_axis.DataLabels.Text.Border.Width = 0;
			// The initial visibility comes from the saved setting; UpdateAxisVisibility later
			// follows the menu item.
			xx_axis.Visible = Properties.Settings.Default.optionAxisVisible;
			
			yy_axis = (LineSeries)(m_Chart.Series.Add(SeriesType.Line));
			yy_axis.Name = "YY arrow";
			yy_axis.DataLabels.Mode = DataLabelsMode.None;
			yy_axis.AddXYZ((nLayerY) * dIncrementY - 0.5 * dIncrementY, 0, 0);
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

			// Walls must be created before UpdateChartWalls runs, because it indexes all four
			// entries of m_Walls.
			SetupChartWalls();
			UpdateChartWalls();
		}

		/// <summary>
		/// called by setupChart, creates the faintly transparent walls used to enclose the volume
		/// </summary>
		private void SetupChartWalls()
		{
			// Entries 0 to 3 are front, back, left and right. UpdateChartWalls relies on this
			// fixed count.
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
			// The walls are 60% transparent so the layer surfaces inside stay visible. They start
			// hidden until UpdateChartWalls applies the menu state.
			meshFront.FillEffect.SetTransparencyPercent(60);
			meshFront.Visible = false;
			meshFront.Legend.Mode = SeriesLegendMode.None;
			m_Walls[0] = meshFront;

			y = 0.0f;
			for (int i = 0; i < nLayerY; ++i)
			{
				x = 0.0f;
				for (int j = 0; j < nVerticalX; ++j)
				{
					// The arguments are grid column j, grid row i, then the Y value, X and Z
					// positions. The front wall lies in the plane Z = 0.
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
					// The back wall sits at the last Z sample. For example, with 4 depth points
					// every 3 units it sits at Z = 9.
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
					// The left wall lies in the plane X = 0, spanning Z and Y.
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
					// The right wall sits at the last X sample, (nVerticalX - 1) * dIncrementX.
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
			// This requires SetupChartWalls to have run already; otherwise m_Walls is not yet
			// filled.
			bool show = volumeWallsToolStripMenuItem.Checked;

			m_Walls[0].Visible = show;
			m_Walls[1].Visible = show;
			m_Walls[2].Visible = show;
			m_Walls[3].Visible = show;

			// The chart is refreshed so the visibility change shows immediately.
			mapChart.Refresh();
		}

		/// <summary>
		/// turns on/off display of x, y, and z lines set up in SetupChart
		/// </summary>
		private void UpdateAxisVisibility()
		{
			// This requires SetupChart to have created the three axis lines first.
			bool show = showAxisToolStripMenuItem.Checked;

			xx_axis.Visible = show;
			yy_axis.Visible = show;
			zz_axis.Visible = show;

			mapChart.Refresh();
		}
		#endregion
	}
}
