// Stand-in for DevExpress.XtraReports.UI: the report, its bands and controls, holding what the project sets
// (bands by name, controls and their text, DataSource, margins, paper, watermark, chart). It is no layout
// engine: CreateDocument stacks the visible bands down the pages as they are (page header and footer on each
// page, group headers, each detail band once per row of its DataMember table and in the columns of its
// MultiColumn, then the detail reports by Level), fills each "Text" binding from the DataSource and raises
// BeforePrint, which a handler may cancel. PrintDialog and ShowPreviewDialog go through WinForms' print
// dialog and print preview and draw each page's controls' text (and pictures, lines and charts) on a picture
// of the page, which they print. LoadLayout reads what the designer stand-in (UserDesigner.cs) saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public enum GroupUnion { WholePage }
	public enum LineDirection { Vertical = 1 }	// 0: horizontal
	public enum MultiColumnMode { UseColumnWidth }
	public enum ReportUnit { TenthsOfAMillimeter }

	/// <summary>Any report element. Location, Size and Height are in the report's units (its Dpi).</summary>
	public class XRControl : Component, ISupportInitialize
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
		public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
		public Font Font { get; set; }
		public bool Visible { get; set; } = true;
		public float Dpi { get; set; } = 100;
		public PaddingInfo Padding { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public bool LockedInUserDesigner { get; set; }
		public List<XRControl> Controls { get; } = new List<XRControl>();
		public List<XRBinding> DataBindings { get; } = new List<XRBinding>();
		public StyleUsing ParentStyleUsing { get; } = new StyleUsing();
		public StyleUsing StylePriority { get; } = new StyleUsing();
		public event PrintEventHandler BeforePrint;

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		internal virtual IEnumerable<XRControl> Children => Controls;

		/// <summary>Raises BeforePrint; false when a handler cancelled the print.</summary>
		internal bool Printing()
		{
			var e = new PrintEventArgs();
			BeforePrint?.Invoke(this, e);
			return !e.Cancel;
		}

		internal virtual void Paint(Graphics g, PageItem item, string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			int a = (int)TextAlignment;
			using (var f = new StringFormat { Alignment = (StringAlignment)(a % 3), LineAlignment = (StringAlignment)(a / 3) })
				g.DrawString(text, item.Font, Brushes.Black, item.Bounds, f);
		}
	}

	public class StyleUsing
	{
		public bool UseFont { get; set; } = true;
		public bool UseForeColor { get; set; } = true;
		public bool UseBackColor { get; set; } = true;
		public bool UseBorderWidth { get; set; } = true;
		public bool UseTextAlignment { get; set; } = true;
	}

	public class XRBinding
	{
		public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
		{
			PropertyName = propertyName;
			DataSource = dataSource;
			DataMember = dataMember;
			FormatString = formatString;
		}

		public string PropertyName { get; }
		/// <summary>Kept only: values come from the data source the band prints with.</summary>
		public object DataSource { get; }
		/// <summary>"Table.Column".</summary>
		public string DataMember { get; }
		public string FormatString { get; set; }
	}

	public class XRControlStyle
	{
		public string Name { get; set; }
		public Color BackColor { get; set; }
		public int BorderWidth { get; set; }
		public Font Font { get; set; }
	}

	public class XRLabel : XRControl
	{
		public bool Multiline { get; set; }
		/// <summary>Degrees, counter-clockwise.</summary>
		public float Angle { get; set; }

		internal override void Paint(Graphics g, PageItem item, string text)
		{
			if (Angle == 0)
			{
				base.Paint(g, item, text);
				return;
			}
			RectangleF r = item.Bounds;
			bool turned = Angle % 180 != 0;
			float w = turned ? r.Height : r.Width, h = turned ? r.Width : r.Height;
			var state = g.Save();
			g.TranslateTransform(r.X + r.Width / 2, r.Y + r.Height / 2);
			g.RotateTransform(-Angle);
			base.Paint(g, new PageItem { Bounds = new RectangleF(-w / 2, -h / 2, w, h), Font = item.Font }, text);
			g.Restore(state);
		}
	}

	public class XRLine : XRControl
	{
		public int LineWidth { get; set; } = 1;
		public LineDirection LineDirection { get; set; }

		internal override void Paint(Graphics g, PageItem item, string text)
		{
			RectangleF r = item.Bounds;
			using (var pen = new Pen(Color.Black, LineWidth * 100f / Dpi))
				if (LineDirection == LineDirection.Vertical)
					g.DrawLine(pen, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom);
				else
					g.DrawLine(pen, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
		}
	}

	/// <summary>Shows "page / pages".</summary>
	public class XRPageInfo : XRControl
	{
	}

	public class XRPictureBox : XRControl
	{
		public Image Image { get; set; }
		/// <summary>The picture is always zoomed to fit, keeping its proportions.</summary>
		public ImageSizeMode Sizing { get; set; }

		internal override void Paint(Graphics g, PageItem item, string text)
		{
			Image image = item.Image;
			if (image == null)
				return;
			RectangleF r = item.Bounds;
			float k = Math.Min(r.Width / image.Width, r.Height / image.Height);
			g.DrawImage(image, r.X + (r.Width - image.Width * k) / 2, r.Y + (r.Height - image.Height * k) / 2, image.Width * k, image.Height * k);
		}
	}

	/// <summary>Rows stack down the table, cells run across their row by their widths.</summary>
	public class XRTable : XRControl
	{
		public List<XRTableRow> Rows { get; } = new List<XRTableRow>();
		public int BorderWidth { get; set; }
		public string OddStyleName { get; set; }
		internal override IEnumerable<XRControl> Children => Rows;
	}

	public class XRTableRow : XRControl
	{
		public List<XRTableCell> Cells { get; } = new List<XRTableCell>();
		internal override IEnumerable<XRControl> Children => Cells;
	}

	public class XRTableCell : XRControl
	{
		public bool CanGrow { get; set; }
	}

	/// <summary>
	/// Holds the chart the code builds and draws it plainly: the axes with the values at their ends and one
	/// line per series through its bound rows (argument, first value member). Series on another value axis
	/// than the diagram's own are scaled apart, with their values at the right.
	/// </summary>
	public class XRChart : XRControl
	{
		static readonly Color[] palette = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Brown };

		public SeriesCollection Series { get; } = new SeriesCollection();
		public XYDiagram Diagram { get; set; }
		public string AppearanceName { get; set; }
		public BorderSide Borders { get; set; }
		public Legend Legend { get; } = new Legend();
		public Series SeriesTemplate { get; } = new Series();

		public Series[] SeriesSerializable
		{
			get { return Series.ToArray(); }
			set { Series.Clear(); Series.AddRange(value); }
		}

		/// <summary>The series' rows (a table or rows) as (argument, x, y); rows lacking a value are left out.</summary>
		static List<Tuple<object, double, double>> Points(Series s)
		{
			var rows = s.DataSource is DataTable t ? t.Rows.Cast<DataRow>() : (s.DataSource as IEnumerable)?.OfType<DataRow>() ?? new DataRow[0];
			return rows.Where(r => s.ValueDataMembers.Count > 0 && r[s.ArgumentDataMember] != DBNull.Value && r[s.ValueDataMembers[0]] != DBNull.Value)
				.Select(r => Tuple.Create(r[s.ArgumentDataMember], Convert.ToDouble(r[s.ValueDataMembers[0]])))
				.Select(p => Tuple.Create(p.Item1, p.Item1 is DateTime d ? d.ToOADate() : Convert.ToDouble(p.Item1), p.Item2)).ToList();
		}

		internal override void Paint(Graphics g, PageItem item, string text)
		{
			var lines = Series.Select(s => Tuple.Create(s, Points(s))).Where(l => l.Item2.Count > 0).ToList();
			if (lines.Count == 0)
				return;
			RectangleF r = item.Bounds, plot = RectangleF.FromLTRB(r.Left + 50, r.Top + 10, r.Right - 50, r.Bottom - 25);
			var all = lines.SelectMany(l => l.Item2).OrderBy(p => p.Item2).ToList();
			double x0 = all[0].Item2, x1 = Math.Max(all[all.Count - 1].Item2, x0 + 1e-9);
			g.DrawLines(Pens.Black, new[] { new PointF(plot.Left, plot.Top), new PointF(plot.Left, plot.Bottom), new PointF(plot.Right, plot.Bottom) });
			Label(g, item.Font, string.Format("{0:g}", all[0].Item1), plot.Left, plot.Bottom + 3, StringAlignment.Near, StringAlignment.Near);
			Label(g, item.Font, string.Format("{0:g}", all[all.Count - 1].Item1), plot.Right, plot.Bottom + 3, StringAlignment.Far, StringAlignment.Near);
			int n = 0;
			foreach (var axis in lines.GroupBy(l => l.Item1.View?.AxisY as SecondaryAxisY))
			{
				var ys = axis.SelectMany(l => l.Item2).Select(p => p.Item3).ToList();
				double y0 = ys.Min(), y1 = Math.Max(ys.Max(), y0 + 1e-9);
				bool right = axis.Key != null;
				if (right)
					g.DrawLine(Pens.Black, plot.Right, plot.Top, plot.Right, plot.Bottom);
				float side = right ? plot.Right + 3 : plot.Left - 3;
				StringAlignment away = right ? StringAlignment.Near : StringAlignment.Far;
				Label(g, item.Font, y0.ToString("0.##"), side, plot.Bottom, away, StringAlignment.Center);
				Label(g, item.Font, y1.ToString("0.##"), side, plot.Top, away, StringAlignment.Center);
				foreach (var l in axis)
				{
					Color c = l.Item1.View == null || l.Item1.View.Color.IsEmpty ? palette[n % palette.Length] : l.Item1.View.Color;
					n++;
					var points = l.Item2.Select(p => new PointF(plot.Left + (float)((p.Item2 - x0) / (x1 - x0)) * plot.Width,
						plot.Bottom - (float)((p.Item3 - y0) / (y1 - y0)) * plot.Height)).ToArray();
					using (var pen = new Pen(c))
						if (points.Length > 1)
							g.DrawLines(pen, points);
				}
			}
		}

		static void Label(Graphics g, Font font, string text, float x, float y, StringAlignment alignment, StringAlignment lineAlignment)
		{
			using (var f = new StringFormat { Alignment = alignment, LineAlignment = lineAlignment })
				g.DrawString(text, font, Brushes.Black, x, y, f);
		}
	}

	public class Band : XRControl
	{
	}

	public class DetailBand : Band
	{
		public MultiColumn MultiColumn { get; } = new MultiColumn();
	}

	/// <summary>Rows fill a column down the page, then the next column to its right.</summary>
	public class MultiColumn
	{
		public int ColumnCount { get; set; }
		public float ColumnWidth { get; set; }
		public float ColumnSpacing { get; set; }
		public MultiColumnMode Mode { get; set; }
	}

	public class GroupHeaderBand : Band
	{
		public GroupUnion GroupUnion { get; set; }
		public bool RepeatEveryPage { get; set; }
	}

	public class PageHeaderBand : Band
	{
	}

	public class PageFooterBand : Band
	{
	}

	public class ReportHeaderBand : Band
	{
	}

	public class BandCollection : List<Band>
	{
		/// <summary>The direct band of that name, or null.</summary>
		public Band this[string name] => Find(b => b.Name == name);
	}

	/// <summary>What a report and a detail report share: bands and the data they print.</summary>
	public class XtraReportBase : Band
	{
		public BandCollection Bands { get; } = new BandCollection();
		public virtual object DataSource { get; set; }
		/// <summary>Name of the table whose rows the detail band prints once each.</summary>
		public string DataMember { get; set; }
		internal override IEnumerable<XRControl> Children => Bands;
	}

	public class DetailReportBand : XtraReportBase
	{
		public int Level { get; set; }
	}

	public class XtraReport : XtraReportBase
	{
		PaperKind paperKind;
		// Layout state while CreateDocument runs, in report units.
		Page page;
		float y, limit;
		DataSet data;
		DataRow row;
		readonly List<Band> repeat = new List<Band>();
		int next;

		public Margins Margins { get; set; } = new Margins();
		public int PageWidth { get; set; } = 850;
		public int PageHeight { get; set; } = 1100;
		public bool Landscape { get; set; }
		public ReportUnit ReportUnit { get; set; }
		public Size GridSize { get; set; }
		public string Version { get; set; }
		public List<XRControlStyle> StyleSheet { get; } = new List<XRControlStyle>();
		public ExportOptions ExportOptions { get; } = new ExportOptions();
		public Watermark Watermark { get; } = new Watermark();
		public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
		/// <summary>Filled by CreateDocument; the caller may splice in pages of another report.</summary>
		public List<Page> Pages { get; } = new List<Page>();
		/// <summary>A report here is never nested in another, so it is its own root.</summary>
		public XtraReport RootReport => this;

		public Size PageSize
		{
			get { return new Size(PageWidth, PageHeight); }
			set { PageWidth = value.Width; PageHeight = value.Height; }
		}

		/// <summary>A4 and Letter set the page size (turned when Landscape); other kinds keep it.</summary>
		public PaperKind PaperKind
		{
			get { return paperKind; }
			set
			{
				paperKind = value;
				Size s = value == PaperKind.A4 ? new Size(827, 1169) : value == PaperKind.Letter ? new Size(850, 1100) : Size.Empty;
				if (s.IsEmpty)
					return;
				PageWidth = (int)Math.Round((Landscape ? s.Height : s.Width) * Dpi / 100);
				PageHeight = (int)Math.Round((Landscape ? s.Width : s.Height) * Dpi / 100);
			}
		}

		/// <summary>Detail reports bound to the report's former data source follow the new one.</summary>
		public override object DataSource
		{
			get { return base.DataSource; }
			set
			{
				foreach (var d in All(this).OfType<DetailReportBand>())
					if (d.DataSource != null && d.DataSource == base.DataSource)
						d.DataSource = value;
				base.DataSource = value;
			}
		}

		/// <summary>Nothing to do: the layout is worked out when the document is created.</summary>
		public void UpdateLayout()
		{
		}

		static IEnumerable<XRControl> All(XRControl c) => c.Children.SelectMany(x => new[] { x }.Concat(All(x)));

		/// <summary>Applies a layout the designer saved: visibility and text of each element found by name.</summary>
		public void LoadLayout(string fileName)
		{
			var doc = new XmlDocument();
			doc.Load(fileName);
			var named = All(this).Where(c => !string.IsNullOrEmpty(c.Name)).GroupBy(c => c.Name).ToDictionary(n => n.Key, n => n.First());
			foreach (XmlElement e in doc.GetElementsByTagName("item"))
				if (named.TryGetValue(e.GetAttribute("name"), out XRControl c))
				{
					c.Visible = e.GetAttribute("visible") != "false";
					if (e.HasAttribute("text"))
						c.Text = e.GetAttribute("text");
				}
		}

		/// <summary>The layout LoadLayout reads: a tree of item elements (name, visible, text).</summary>
		internal XmlDocument Layout()
		{
			var doc = new XmlDocument();
			doc.AppendChild(Write(doc, doc.CreateElement("layout"), this));
			return doc;
		}

		static XmlElement Write(XmlDocument doc, XmlElement e, XRControl c)
		{
			foreach (var x in c.Children)
			{
				var item = doc.CreateElement("item");
				item.SetAttribute("name", x.Name ?? "");
				item.SetAttribute("visible", x.Visible ? "true" : "false");
				if (x.Text != null)
					item.SetAttribute("text", x.Text);
				e.AppendChild(Write(doc, item, x));
			}
			return e;
		}

		/// <summary>Lays the report out into Pages.</summary>
		public void CreateDocument()
		{
			Pages.Clear();
			page = null;
			if (!Printing())
				return;
			limit = PageHeight - Margins.Bottom - Bands.OfType<PageFooterBand>().Where(b => b.Visible).Sum(b => b.Height);
			data = DataSource as DataSet;
			row = null;
			NewPage();
			foreach (var b in Bands.OfType<ReportHeaderBand>())
				Fit(b);
			Body(this, DataSource);
			EndPage();
			for (int i = 0; i < Pages.Count; i++)
			{
				Pages[i].Number = i + 1;
				Pages[i].Total = Pages.Count;
			}
		}

		void Body(XtraReportBase rb, object source)
		{
			DataSet savedData = data;
			DataRow savedRow = row;
			data = source as DataSet ?? data;
			DataTable t = data != null && !string.IsNullOrEmpty(rb.DataMember) ? data.Tables[rb.DataMember] : null;
			var heads = rb.Bands.OfType<GroupHeaderBand>().ToList();
			foreach (var h in heads)
				Fit(h);
			repeat.AddRange(heads.Where(h => h.RepeatEveryPage));
			foreach (var d in rb.Bands.OfType<DetailBand>())
			{
				int n = Math.Max(1, d.MultiColumn.ColumnCount), col = 0;
				float top = y, low = y;
				foreach (DataRow r in t != null ? t.Rows.Cast<DataRow>() : new[] { savedRow })
				{
					row = r;
					if (!d.Visible || !d.Printing())
						continue;
					if (y + d.Height > limit)
					{
						if (++col < n)
							y = top;
						else
						{
							NewPage();
							col = 0;
							top = low = y;
						}
					}
					Place(d, Margins.Left + col * (d.MultiColumn.ColumnWidth + d.MultiColumn.ColumnSpacing));
					low = Math.Max(low, y += d.Height);
				}
				y = low;
			}
			row = savedRow;
			foreach (var d in rb.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level))
				if (d.Visible && d.Printing())
					Body(d, d.DataSource ?? data);
			repeat.RemoveAll(heads.Contains);
			data = savedData;
		}

		void NewPage()
		{
			if (page != null)
				EndPage();
			float k = 100 / Dpi;
			Pages.Add(page = new Page { Size = new SizeF(PageWidth * k, PageHeight * k), Landscape = Landscape });
			y = Margins.Top;
			foreach (var b in Bands.OfType<PageHeaderBand>())
				Put(b);
			foreach (var b in repeat)
				Put(b);
		}

		void EndPage()
		{
			y = limit;
			foreach (var b in Bands.OfType<PageFooterBand>())
				Put(b);
		}

		void Fit(Band b)
		{
			if (b.Visible && y + b.Height > limit)
				NewPage();
			Put(b);
		}

		void Put(Band b)
		{
			if (!b.Visible || !b.Printing())
				return;
			Place(b, Margins.Left);
			y += b.Height;
		}

		void Place(Band b, float x)
		{
			foreach (var c in b.Controls)
				Emit(c, new RectangleF(x + c.Location.X, y + c.Location.Y, c.Width, c.Height), b.Font ?? Control.DefaultFont);
		}

		void Emit(XRControl c, RectangleF r, Font font)
		{
			if (!c.Visible)
				return;
			Bind(c);
			if (!c.Printing())
				return;
			font = c.Font ?? font;
			if (c is XRTable t)
			{
				float ry = r.Y;
				foreach (var tr in t.Rows)
				{
					float cx = r.X, h = tr.Height > 0 ? tr.Height : r.Height / t.Rows.Count;
					foreach (var cell in tr.Cells)
					{
						Emit(cell, new RectangleF(cx, ry, cell.Width, h), tr.Font ?? font);
						cx += cell.Width;
					}
					ry += h;
				}
				return;
			}
			PaddingInfo p = c.Padding;
			float k = 100 / Dpi, q = p.Dpi > 0 ? Dpi / p.Dpi : 0;
			page.Items.Add(new PageItem
			{
				Control = c,
				Text = c.Text,
				Font = font,
				Image = (c as XRPictureBox)?.Image,
				Bounds = new RectangleF((r.X + p.Left * q) * k, (r.Y + p.Top * q) * k, (r.Width - (p.Left + p.Right) * q) * k, (r.Height - (p.Top + p.Bottom) * q) * k)
			});
			foreach (var x in c.Controls)
				Emit(x, new RectangleF(r.X + x.Location.X, r.Y + x.Location.Y, x.Width, x.Height), font);
		}

		/// <summary>A "Text" binding takes its value from the row being printed, or else the first row of its table.</summary>
		void Bind(XRControl c)
		{
			foreach (var b in c.DataBindings.Where(b => b.PropertyName == "Text" && !string.IsNullOrEmpty(b.DataMember)))
			{
				int dot = b.DataMember.LastIndexOf('.');
				string table = dot < 0 ? null : b.DataMember.Substring(0, dot), column = b.DataMember.Substring(dot + 1);
				DataRow r = row != null && (table == null || row.Table.TableName == table) ? row
					: table != null && data != null && data.Tables.Contains(table) && data.Tables[table].Rows.Count > 0 ? data.Tables[table].Rows[0] : null;
				if (r == null || !r.Table.Columns.Contains(column))
					continue;
				object v = r[column];
				c.Text = v == DBNull.Value ? "" : string.IsNullOrEmpty(b.FormatString) ? v.ToString() : string.Format(b.FormatString, v);
			}
		}

		public void PrintDialog()
		{
			using (var d = new System.Windows.Forms.PrintDialog { Document = Document(), UseEXDialog = true })
				if (d.ShowDialog() == DialogResult.OK)
					d.Document.Print();
		}

		public void ShowPreviewDialog()
		{
			using (var d = new PrintPreviewDialog { Document = Document() })
				d.ShowDialog();
		}

		PrintDocument Document()
		{
			if (Pages.Count == 0)
				CreateDocument();
			var doc = new PrintDocument();
			doc.BeginPrint += (s, e) => next = 0;
			doc.QueryPageSettings += (s, e) =>
			{
				if (next >= Pages.Count)
					return;
				Page p = Pages[next];
				SizeF z = p.Landscape ? new SizeF(p.Size.Height, p.Size.Width) : p.Size;
				e.PageSettings.Landscape = p.Landscape;
				e.PageSettings.PaperSize = new PaperSize("Report", (int)z.Width, (int)z.Height);
			};
			doc.PrintPage += (s, e) =>
			{
				if (next < Pages.Count)
					using (Bitmap picture = Picture(next))
					{
						// Mono prints and previews every page upright: a landscape page is turned onto the paper.
						SizeF z = Pages[next].Size;
						if (Pages[next].Landscape)
						{
							picture.RotateFlip(RotateFlipType.Rotate270FlipNone);
							z = new SizeF(z.Height, z.Width);
						}
						e.Graphics.DrawImage(picture, new RectangleF(PointF.Empty, z));
					}
				e.HasMorePages = ++next < Pages.Count;
			};
			return doc;
		}

		/// <summary>
		/// The page drawn as Mono's preview draws it (on a picture, a pixel a hundredth of an inch), here at
		/// three times that resolution. Preview and print show this picture: text drawn straight onto Mono's
		/// printer (in a layout rectangle, or low on the page) does not reach the paper.
		/// </summary>
		Bitmap Picture(int i)
		{
			const int k = 3;
			SizeF z = Pages[i].Size;
			var picture = new Bitmap((int)Math.Ceiling(z.Width * k), (int)Math.Ceiling(z.Height * k));
			using (Graphics g = Graphics.FromImage(picture))
			{
				g.Clear(Color.White);
				g.ScaleTransform(k, k);
				DrawPage(g, i);
			}
			return picture;
		}

		void DrawPage(Graphics g, int i)
		{
			Page p = Pages[i];
			if (!string.IsNullOrEmpty(Watermark.Text))
				using (var f = new Font(FontFamily.GenericSansSerif, 48))
				using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
					g.DrawString(Watermark.Text, f, Brushes.LightGray, new RectangleF(PointF.Empty, p.Size), sf);
			string number = PrintingSystem.ContinuousPageNumbering ? (i + 1) + " / " + Pages.Count : p.Number + " / " + p.Total;
			foreach (var item in p.Items)
				item.Control.Paint(g, item, item.Control is XRPageInfo ? number : item.Text);
		}
	}
}
