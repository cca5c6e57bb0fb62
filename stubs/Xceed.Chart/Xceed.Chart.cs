// Stand-in for the outside 3-D chart library "Xceed.Chart" (ChartControl, Chart, MeshSurfaceSeries,
// LineSeries, ChartLabel and the enums ThermalMapForm uses). It holds the chart model the form builds.
// There is no 3-D engine: ChartControl draws it plainly, each visible mesh surface as a flat grid of
// coloured cells (its palette, or a blue-to-red ramp when the palette is automatic), sensor dots, a
// palette legend and the text labels. ImageExport renders that same picture into a bitmap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Xceed.Chart.Core;
using Xceed.Chart.GraphicsCore;
using Xceed.Chart.Standard;

namespace Xceed.Chart
{
	public class ChartControl : Control
	{
		public ChartControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			ImageExport = new ImageExport(this);
		}

		public ChartSettings Settings { get; } = new ChartSettings();
		public List<Core.Chart> Charts { get; } = new List<Core.Chart> { new Core.Chart() };
		public ArrayList InteractivityOperations { get; } = new ArrayList();
		public ChartBackground Background { get; } = new ChartBackground();
		public ImageExport ImageExport { get; }
		public ChartLabelCollection Labels { get; } = new ChartLabelCollection();
		public List<ChartLegend> Legends { get; } = new List<ChartLegend> { new ChartLegend() };

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Render(e.Graphics, ClientRectangle);
		}

		internal void Render(Graphics g, Rectangle r)
		{
			if (!Settings.TransparentBackground)
				g.Clear(BackColor);
			if (Settings.EnableAntialiasing)
				g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (Core.Chart c in Charts)
				c.Draw(g, r);
			foreach (ChartLegend l in Legends)
				l.Draw(g, r, Font, ForeColor, Charts);
			foreach (ChartLabel l in Labels)
				l.Draw(g, r);
			LineProps b = Background.StandardFrame.Border;
			if (b.Width > 0)
				using (Pen p = new Pen(b.Color, b.Width))
					g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
		}
	}

	public class ChartSettings
	{
		/// <summary>
		/// The render device is stored and never read here, so the picture is always drawn with
		/// GDI+, while Xceed.Chart uses this setting to choose how its 3-D scene is rendered, for
		/// example through OpenGL.
		/// </summary>
		public RenderDevice RenderDevice { get; set; }
		public bool EnableAntialiasing { get; set; }
		public bool TransparentBackground { get; set; }
	}

	public class ChartBackground
	{
		public ChartPlane StandardFrame { get; } = new ChartPlane();
	}

	public class ImageExport
	{
		private readonly ChartControl owner;

		internal ImageExport(ChartControl owner) { this.owner = owner; }

		public void RenderToBitmap(Bitmap bitmap)
		{
			using (Graphics g = Graphics.FromImage(bitmap))
				owner.Render(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
		}

		// The picture is rendered in 32-bit colour whatever format is asked for; the flag's meaning
		// is not known from the callers and it is ignored.
		public void CopyToClipboard(Size size, PixelFormat format, bool flag)
		{
			using (Bitmap b = new Bitmap(size.Width, size.Height))
			{
				RenderToBitmap(b);
				Clipboard.SetImage(b);
			}
		}
	}

	/// <summary>Lists the palette stops of each visible surface whose legend mode is SeriesLogic.</summary>
	public class ChartLegend
	{
		internal void Draw(Graphics g, Rectangle r, Font font, Color textColour, List<Core.Chart> charts)
		{
			int y = r.Top + 4;
			using (Brush text = new SolidBrush(textColour))
				foreach (Core.Chart c in charts)
					foreach (MeshSurfaceSeries s in c.Series.OfType<MeshSurfaceSeries>().Where(s => s.Visible && s.Legend.Mode == SeriesLegendMode.SeriesLogic))
						foreach (KeyValuePair<double, Color> stop in s.Palette.OrderByDescending(p => p.Key))
						{
							using (Brush b = new SolidBrush(stop.Value))
								g.FillRectangle(b, r.Right - 80, y, 10, 10);
							g.DrawString((s.Legend.Format ?? "<zone_value>").Replace("<zone_value>", stop.Key.ToString()), font, text, r.Right - 66, y - 2);
							y += 14;
						}
		}
	}

	/// <summary>A toolbar that would steer the chart's view; the plain drawing has no view to steer.</summary>
	public class ChartToolbarControl : Control
	{
		public ChartControl ChartControl { get; set; }
		public float ChartSizeStep { get; set; }
		public float ElevationStep { get; set; }
		public float OffsetStep { get; set; }
		public float RotationStep { get; set; }
		public float ZoomStep { get; set; }
	}
}

namespace Xceed.Chart.Core
{
	public enum AxisScaleMode { Numeric }
	public enum ChartWallType { Left, Right, Top }
	public enum DataLabelsMode { None, Subset }
	[Flags] public enum DataSeriesMask { DataPointValue = 1, Z = 2, PointAttributes = 4, Legend = 8 }
	public enum EmptyDataPointsAppearanceMode { Special }
	public enum EmptyDataPointsValueMode { Zero, PreviousValidDataPoint }
	public enum LightScheme { Accent, SoftSpecularAccent }
	public enum MarginMode { PixelsFromEdges }
	public enum PredefinedProjection { BottomPerspective }
	public enum RenderDevice { OpenGL }
	public enum SeriesLegendMode { None, SeriesLogic }
	public enum SeriesTooltipMode { Default }
	public enum SeriesType { MeshSurface, Line }
	public enum StandardAxis { PrimaryX, PrimaryY, PrimaryZ, Depth = PrimaryZ }
	public enum SurfaceFillStyle { None, Solid, Gradient, Palette }
	public enum SurfaceFrameStyle { None, Dots, MeshContour }
	public enum SurfacePositionMode { AutomaticY }

	/// <summary>
	/// Both operations are empty classes here, so adding them to InteractivityOperations changes
	/// nothing. In Xceed.Chart, a trackball drag rotates the chart with the mouse, and the tooltip
	/// operation shows the series tooltips, which this stub collects but never shows.
	/// </summary>
	public class TrackballDragOperation { }
	public class TooltipInteractivityOperation { }

	public class Chart
	{
		private readonly Dictionary<StandardAxis, ChartAxis> axes = new Dictionary<StandardAxis, ChartAxis>();
		private readonly Dictionary<ChartWallType, ChartPlane> walls = new Dictionary<ChartWallType, ChartPlane>();

		public float Width { get; set; }
		public float Depth { get; set; }
		public float Height { get; set; }
		public ChartView View { get; } = new ChartView();
		public LightModel LightModel { get; } = new LightModel();
		public MarginMode MarginMode { get; set; }
		public RectangleF Margins { get; set; }
		public SeriesCollection Series { get; } = new SeriesCollection();

		public ChartAxis Axis(StandardAxis axis)
		{
			if (!axes.ContainsKey(axis))
				axes[axis] = new ChartAxis();
			return axes[axis];
		}

		public ChartPlane Wall(ChartWallType wall)
		{
			if (!walls.ContainsKey(wall))
				walls[wall] = new ChartPlane();
			return walls[wall];
		}

		// Margins are left, top, right and bottom distances from the control's edges, in pixels.
		// Translucent surfaces are drawn first, so the opaque (active) one stays on top.
		internal void Draw(Graphics g, Rectangle r)
		{
			r = Rectangle.FromLTRB(r.Left + (int)Margins.X, r.Top + (int)Margins.Y, r.Right - (int)Margins.Width, r.Bottom - (int)Margins.Height);
			// Only visible mesh surfaces are painted. Line series points, data labels, axes,
			// walls, the view projection and the light model are kept on the model but never
			// drawn, while Xceed.Chart renders all of them in its 3-D scene.
			if (r.Width > 0 && r.Height > 0)
				foreach (MeshSurfaceSeries s in Series.OfType<MeshSurfaceSeries>().Where(s => s.Visible).OrderByDescending(s => s.FillEffect.Transparency))
					s.Draw(g, r);
		}
	}

	public class ChartView
	{
		internal PredefinedProjection Projection { get; private set; }
		/// <summary>
		/// The projection is only recorded in this stub, and nothing reads it when drawing, whereas
		/// Xceed.Chart turns its 3-D view to the chosen predefined projection.
		/// </summary>
		public void SetPredefinedProjection(PredefinedProjection projection) { Projection = projection; }
	}

	public class LightModel
	{
		internal LightScheme Scheme { get; private set; }
		/// <summary>
		/// The light scheme is only recorded here, and the flat cells are never shaded by it,
		/// unlike Xceed.Chart, which lights its 3-D surfaces with the chosen scheme.
		/// </summary>
		public void SetPredefinedScheme(LightScheme scheme) { Scheme = scheme; }
	}

	public class ChartAxis
	{
		internal readonly Dictionary<ChartWallType, bool> MajorShowAtWall = new Dictionary<ChartWallType, bool>();

		public bool Visible { get; set; } = true;
		public AxisScaleMode ScaleMode { get; set; }
		public NumericScale NumericScale { get; } = new NumericScale();

		public void SetMajorShowAtWall(ChartWallType wall, bool show) { MajorShowAtWall[wall] = show; }
	}

	public class NumericScale
	{
		public bool RoundToTickMax { get; set; } = true;
		public bool RoundToTickMin { get; set; } = true;
		public bool AutoMax { get; set; } = true;
		public bool AutoMin { get; set; } = true;
		public double Max { get; set; }
	}

	/// <summary>A wall or a text backplane: a border and a visibility.</summary>
	public class ChartPlane
	{
		public LineProps Border { get; } = new LineProps();
		public bool Visible { get; set; } = true;
	}

	/// <summary>The chart's series, in the order added; Add(SeriesType) creates one.</summary>
	public class SeriesCollection : ArrayList
	{
		public SeriesBase Add(SeriesType type)
		{
			SeriesBase s = type == SeriesType.Line ? (SeriesBase)new LineSeries() : new MeshSurfaceSeries();
			base.Add(s);
			return s;
		}

		public int GetObjectIndex(object series) { return IndexOf(series); }
	}

	public abstract class SeriesBase
	{
		public string Name { get; set; }
		public bool Visible { get; set; } = true;
		public SeriesLegend Legend { get; } = new SeriesLegend();
	}

	public class SeriesLegend
	{
		public SeriesLegendMode Mode { get; set; }
		public string Format { get; set; }
	}

	public class LineSeries : SeriesBase
	{
		internal readonly List<Tuple<double, double, double, string>> Points = new List<Tuple<double, double, double, string>>();

		public DataLabels DataLabels { get; } = new DataLabels();
		public bool UseXValues { get; set; }
		public bool UseZValues { get; set; }
		public int LineWidth { get; set; } = 1;

		/// <summary>
		/// The points are only collected in this stub, so a line series never appears in the
		/// picture or the exported bitmap, while Xceed.Chart draws it in the chart.
		/// </summary>
		public void AddXYZ(double y, double x, double z, string label = null) { Points.Add(Tuple.Create(y, x, z, label)); }
	}

	public class DataLabels
	{
		public DataLabelsMode Mode { get; set; }
		public LineProps ArrowLine { get; } = new LineProps();
		public IndexSubset Subset { get; } = new IndexSubset();
		public string Format { get; set; }
		public TextProps Text { get; } = new TextProps();
	}

	public class IndexSubset
	{
		internal readonly List<int> Indices = new List<int>();
		public void AddIndex(int index) { Indices.Add(index); }
	}

	public class DataSeries
	{
		public EmptyDataPoints EmptyDataPoints { get; } = new EmptyDataPoints();
	}

	public class EmptyDataPoints
	{
		public EmptyDataPointsValueMode ValueMode { get; set; }
	}

	public class EmptyDataPointsAppearance
	{
		public EmptyDataPointsAppearanceMode Mode { get; set; }
	}

	public class DataSeriesCollection : List<DataSeries> { }

	public class MeshSurfaceSeries : SeriesBase
	{
		private readonly Dictionary<DataSeriesMask, DataSeries> dataSeries = new Dictionary<DataSeriesMask, DataSeries>();

		public SeriesInteractivity Interactivity { get; } = new SeriesInteractivity();
		public SurfaceData Data { get; } = new SurfaceData();
		public FillEffect FillEffect { get; } = new FillEffect();
		public SurfaceFrameStyle FrameStyle { get; set; }
		public LineProps FrameLine { get; } = new LineProps();
		public SurfacePalette Palette { get; } = new SurfacePalette();
		public SurfaceFillStyle FillStyle { get; set; } = SurfaceFillStyle.Solid;
		public bool PaletteFrame { get; set; }
		public bool AutomaticPalette { get; set; } = true;
		public bool DrawFlat { get; set; }
		public SurfacePositionMode PositionMode { get; set; }
		public double PositionValue { get; set; }
		public EmptyDataPointsAppearance EmptyDataPointsAppearance { get; } = new EmptyDataPointsAppearance();
		public bool SmoothPalette { get; set; }

		/// <summary>The data series named by either mask (one per mask flag, made on first use).</summary>
		public DataSeriesCollection GetDataSeries(DataSeriesMask mask, DataSeriesMask moreMask, bool flag)
		{
			DataSeriesCollection result = new DataSeriesCollection();
			foreach (DataSeriesMask m in Enum.GetValues(typeof(DataSeriesMask)))
				if (((mask | moreMask) & m) != 0)
				{
					if (!dataSeries.ContainsKey(m))
						dataSeries[m] = new DataSeries();
					result.Add(dataSeries[m]);
				}
			return result;
		}

		// Cell (x, z) of the grid is drawn at column x, row z from the bottom; empty values are skipped.
		internal void Draw(Graphics g, Rectangle r)
		{
			int nx = Data.GridSizeX, nz = Data.GridSizeZ;
			if (nx == 0 || nz == 0)
				return;
			float w = r.Width / (float)nx, h = r.Height / (float)nz;
			double[] values = Enumerable.Range(0, nx * nz).Select(n => Data.Y(n / nz, n % nz)).Where(v => !double.IsNaN(v)).ToArray();
			if (values.Length == 0)
				return;
			double min = values.Min(), max = values.Max();
			List<KeyValuePair<double, Color>> stops = AutomaticPalette ? null : Palette.OrderBy(p => p.Key).ToList();
			for (int i = 0; i < nx; i++)
				for (int k = 0; k < nz; k++)
				{
					double v = Data.Y(i, k);
					if (double.IsNaN(v))
						continue;
					RectangleF c = new RectangleF(r.X + i * w, r.Bottom - (k + 1) * h, w, h);
					if (FillStyle != SurfaceFillStyle.None)
						using (Brush b = new SolidBrush(FillEffect.Apply(CellColour(v, min, max, stops))))
							g.FillRectangle(b, c);
					if (FrameStyle == SurfaceFrameStyle.Dots)
						using (Brush b = new SolidBrush(FrameLine.Color))
							g.FillEllipse(b, c.X + (c.Width - FrameLine.Width) / 2, c.Y + (c.Height - FrameLine.Width) / 2, FrameLine.Width, FrameLine.Width);
					else if (FrameStyle == SurfaceFrameStyle.MeshContour && FrameLine.Width > 0)
						using (Pen p = new Pen(FrameLine.Color, FrameLine.Width))
							g.DrawRectangle(p, c.X, c.Y, c.Width, c.Height);
				}
		}

		// Palette stops are steps: a value takes the colour of the highest stop not above it.
		private static Color CellColour(double v, double min, double max, List<KeyValuePair<double, Color>> stops)
		{
			if (stops == null || stops.Count == 0)
			{
				int t = max > min ? (int)(255 * (v - min) / (max - min)) : 128;
				return Color.FromArgb(t, 64, 255 - t);
			}
			Color colour = stops[0].Value;
			foreach (KeyValuePair<double, Color> stop in stops)
				if (stop.Key <= v)
					colour = stop.Value;
			return colour;
		}
	}

	public class SeriesInteractivity
	{
		public List<string> Tooltips { get; } = new List<string>();
		public SeriesTooltipMode TooltipMode { get; set; }
	}

	/// <summary>A grid of points, each a Y value at an X and Z position; DBNull marks an empty value.</summary>
	public class SurfaceData
	{
		private double[,,] grid = new double[0, 0, 3];

		public int GridSizeX { get { return grid.GetLength(0); } }
		public int GridSizeZ { get { return grid.GetLength(1); } }

		public void SetGridSize(int sizeX, int sizeZ)
		{
			grid = new double[sizeX, sizeZ, 3];
			for (int i = 0; i < sizeX; i++)
				for (int k = 0; k < sizeZ; k++)
					grid[i, k, 0] = grid[i, k, 1] = grid[i, k, 2] = double.NaN;
		}

		public void SetValue(int indexX, int indexZ, object y, object x, object z)
		{
			grid[indexX, indexZ, 0] = ToDouble(y);
			grid[indexX, indexZ, 1] = ToDouble(x);
			grid[indexX, indexZ, 2] = ToDouble(z);
		}

		internal double Y(int indexX, int indexZ) { return grid[indexX, indexZ, 0]; }

		private static double ToDouble(object v) { return v == null || v is DBNull ? double.NaN : Convert.ToDouble(v); }
	}

	public class SurfacePalette : List<KeyValuePair<double, Color>>
	{
		public void Add(double value, Color colour) { Add(new KeyValuePair<double, Color>(value, colour)); }
	}
}

namespace Xceed.Chart.GraphicsCore
{
	public enum HorzAlign { Center, Right }
	public enum VertAlign { Top, Center }
	public enum TextType { Plain, Viewport }

	public class LineProps
	{
		public Color Color { get; set; } = Color.Black;
		public int Width { get; set; } = 1;
	}

	public class FillEffect
	{
		public Color Color { get; set; } = Color.Black;
		public Color Diffuse { get; set; }
		public Color Ambient { get; set; }
		internal float Transparency { get; private set; }

		public void SetTransparencyPercent(float percent) { Transparency = percent; }

		internal Color Apply(Color c) { return Color.FromArgb((int)(c.A * (100 - Transparency) / 100), c); }
	}

	public class TextProps
	{
		public ChartPlane Backplane { get; } = new ChartPlane();
		public LineProps Border { get; } = new LineProps();
		public FillEffect FillEffect { get; } = new FillEffect();
		public Font Font { get; set; }
		public HorzAlign HorzAlign { get; set; }
		public VertAlign VertAlign { get; set; }
		public TextType TextType { get; set; }
		public float Orientation { get; set; }
	}
}

namespace Xceed.Chart.Standard
{
	/// <summary>A text placed at HorizontalMargin / VerticalMargin percent of the control, aligned there.</summary>
	public class ChartLabel
	{
		public string Text { get; set; }
		public TextProps TextProps { get; } = new TextProps();
		public float HorizontalMargin { get; set; } = 50;
		public float VerticalMargin { get; set; } = 95;

		internal void Draw(Graphics g, Rectangle r)
		{
			if (string.IsNullOrEmpty(Text))
				return;
			GraphicsState state = g.Save();
			g.TranslateTransform(r.X + r.Width * HorizontalMargin / 100, r.Y + r.Height * VerticalMargin / 100);
			g.RotateTransform(-TextProps.Orientation);
			using (Brush b = new SolidBrush(TextProps.FillEffect.Apply(TextProps.FillEffect.Color)))
			using (StringFormat f = new StringFormat())
			{
				f.Alignment = TextProps.HorzAlign == HorzAlign.Right ? StringAlignment.Far : StringAlignment.Center;
				f.LineAlignment = TextProps.VertAlign == VertAlign.Top ? StringAlignment.Near : StringAlignment.Center;
				g.DrawString(Text, TextProps.Font ?? Control.DefaultFont, b, 0, 0, f);
			}
			g.Restore(state);
		}
	}

	public class ChartLabelCollection : List<ChartLabel>
	{
		public ChartLabel AddFooter(string text)
		{
			ChartLabel label = new ChartLabel { Text = text };
			Add(label);
			return label;
		}
	}
}
