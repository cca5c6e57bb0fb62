// Stand-in for DevExpress.XtraCharts: the chart model a report's XRChart holds (series with their data
// members and views, the XY diagram with its axes, ranges, titles and constant lines, the legend). It only
// keeps what the code sets; the report's XRChart draws the series.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
	/// <summary>
	/// Only Far is defined in this stub; DevExpress's AxisAlignment also has Near and Zero.
	/// </summary>
	public enum AxisAlignment { Far }
	public enum ConstantLineTitleAlignment { Far }
	public enum DateTimeFormat { ShortDate, ShortTime }
	public enum DateTimeMeasurementUnit { Day }
	/// <summary>
	/// This stub defines no values, so it can hold only the default 0; DevExpress defines the
	/// legend positions, such as Left, Center and Right.
	/// </summary>
	public enum LegendAlignmentHorizontal { }
	public enum LegendAlignmentVertical { }
	public enum LegendDirection { BottomToTop }
	public enum ScaleType { Numerical, DateTime }
	public enum ViewType { Spline }

	public abstract class ChartElement : ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class Series : ChartElement
	{
		public Series()
		{
		}

		/// <summary>Spline is the only view type used, so the view is a SplineSeriesView.</summary>
		public Series(string name, ViewType viewType)
		{
			Name = name;
			View = new SplineSeriesView();
		}

		public string Name { get; set; }
		public object DataSource { get; set; }
		public string ArgumentDataMember { get; set; }
		public ScaleType ArgumentScaleType { get; set; }
		public List<string> ValueDataMembers { get; } = new List<string>();
		public string LegendText { get; set; }
		public bool ShowInLegend { get; set; }
		public PointSeriesLabel Label { get; set; } = new PointSeriesLabel();
		public XYDiagramSeriesViewBase View { get; set; }
	}

	public class SeriesCollection : List<Series>
	{
		/// <summary>The series of that name, or null.</summary>
		public Series this[string name] => Find(s => s.Name == name);
	}

	public class PointSeriesLabel : ChartElement
	{
		public bool Visible { get; set; } = true;
		public bool LineVisible { get; set; }
		public string OverlappingOptionsTypeName { get; set; }
	}

	public class XYDiagramSeriesViewBase : ChartElement
	{
		public Color Color { get; set; }
		/// <summary>The axis the series is drawn against; null: the diagram's AxisY.</summary>
		public Axis AxisY { get; set; }
	}

	public class PointSeriesView : XYDiagramSeriesViewBase
	{
		public MarkerOptions PointMarkerOptions { get; } = new MarkerOptions();
	}

	public class LineSeriesView : PointSeriesView
	{
		public MarkerOptions LineMarkerOptions { get; } = new MarkerOptions();
		public LineStyle LineStyle { get; } = new LineStyle();
	}

	public class SplineSeriesView : LineSeriesView
	{
		public int LineTensionPercent { get; set; }
	}

	public class MarkerOptions
	{
		public bool Visible { get; set; } = true;
		public int Size { get; set; }
	}

	public class LineStyle
	{
		public int Thickness { get; set; } = 1;
	}

	public class XYDiagram : ChartElement
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public List<SecondaryAxisY> SecondaryAxesY { get; } = new List<SecondaryAxisY>();
		public Pane DefaultPane { get; } = new Pane();
	}

	public class Pane
	{
		public Color BackColor { get; set; }
	}

	public class Axis
	{
		public AxisTitle Title { get; } = new AxisTitle();
		public TitleBase Label { get; } = new TitleBase();
		public AxisRange Range { get; } = new AxisRange();
		public List<ConstantLine> ConstantLines { get; } = new List<ConstantLine>();
		public AxisAlignment Alignment { get; set; }
		public AxisLines GridLines { get; } = new AxisLines();
		public AxisLines Tickmarks { get; } = new AxisLines();
		public bool GridSpacingAuto { get; set; }
		public DateTimeMeasurementUnit DateTimeMeasureUnit { get; set; }
		public DateTimeOptions DateTimeOptions { get; } = new DateTimeOptions();
		public string VisibleInPanesSerializable { get; set; }
	}

	public class SecondaryAxisY : Axis
	{
		public SecondaryAxisY()
		{
		}

		public SecondaryAxisY(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class AxisRange
	{
		public double MinValue { get; set; }
		public double MaxValue { get; set; }
		public bool SideMarginsEnabled { get; set; }
	}

	public class AxisLines
	{
		public bool MinorVisible { get; set; }
	}

	public class DateTimeOptions
	{
		public DateTimeFormat Format { get; set; }
	}

	public class TitleBase
	{
		public Font Font { get; set; }
		public bool Visible { get; set; }
	}

	public class AxisTitle : TitleBase
	{
		public string Text { get; set; }
		public bool Antialiasing { get; set; }
	}

	public class ConstantLine
	{
		public ConstantLine(string name, object axisValue)
		{
			Name = name;
			AxisValue = axisValue;
		}

		public string Name { get; }
		public object AxisValue { get; }
		public Color Color { get; set; }
		public ConstantLineTitle Title { get; } = new ConstantLineTitle();
		public string LegendText { get; set; }
		public bool ShowInLegend { get; set; }
	}

	public class ConstantLineTitle : TitleBase
	{
		public ConstantLineTitleAlignment Alignment { get; set; }
	}

	public class Legend
	{
		public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
		public LegendAlignmentVertical AlignmentVertical { get; set; }
		public LegendDirection Direction { get; set; }
	}
}
