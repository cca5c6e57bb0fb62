// Stand-in for DevExpress.XtraPrinting: the enums and small value types the report code sets, the page
// list a report builds (Page), its PrintingSystem and Watermark, and the export options the designer code
// fills in (nothing exports, so those are only kept).
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
	public enum BorderSide { None }
	public enum EncodingType { }
	public enum ImageSizeMode { ZoomImage }

	/// <summary>Value = row * 3 + column, so the two halves map onto StringAlignment.</summary>
	public enum TextAlignment { TopLeft = 0, TopCenter = 1, TopRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, BottomRight = 8 }

	/// <summary>Inner space of a control, in units of its own dpi.</summary>
	public struct PaddingInfo
	{
		public int Left, Right, Top, Bottom;
		public float Dpi;

		public PaddingInfo(int left, int right, int top, int bottom, float dpi)
		{
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
			Dpi = dpi;
		}
	}

	/// <summary>One laid-out page: what to draw and where, in hundredths of an inch.</summary>
	public class Page
	{
		internal readonly List<PageItem> Items = new List<PageItem>();
		internal SizeF Size;
		internal bool Landscape;
		internal int Number, Total;
	}

	internal class PageItem
	{
		public XtraReports.UI.XRControl Control;
		public RectangleF Bounds;
		public string Text;
		public Font Font;
		/// <summary>A picture box's image as it was when its band was laid down.</summary>
		public Image Image;
	}

	public class PrintingSystem
	{
		/// <summary>True: pages are numbered by their place in the final list; false: as their report built them.</summary>
		public bool ContinuousPageNumbering { get; set; }
	}

	public class Watermark
	{
		public string Text { get; set; }
	}

	public class ExportOptions
	{
		public FormatOptions Csv { get; } = new FormatOptions();
		public FormatOptions Html { get; } = new FormatOptions();
		public FormatOptions Mht { get; } = new FormatOptions();
		public FormatOptions Pdf { get; } = new FormatOptions();
		public FormatOptions Text { get; } = new FormatOptions();
		public FormatOptions Xls { get; } = new FormatOptions();
	}

	public class FormatOptions
	{
		public EncodingType EncodingType;
		public string CharacterSet, Title, SheetName;
		public DocumentOptions DocumentOptions { get; } = new DocumentOptions();
	}

	public class DocumentOptions
	{
		public string Application, Author, Keywords, Subject, Title;
	}
}
