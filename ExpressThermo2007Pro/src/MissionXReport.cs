using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// The single-logger mission report over a ReportDataSet, built in code. PrintForm shows or hides its
	/// sections by name; each prints its caption from GlobalTable and its lines from MissionSummaryTable.
	/// The log table is XReportLogTable's bands, bound to LogTable.
	/// </summary>
	public class MissionXReport : XtraReport
	{
		readonly XReportLogTable logTable = new XReportLogTable();
		readonly XRChart chart = new XRChart { Name = "chart", Dpi = 254F, Location = new Point(0, 55), Size = new Size(ReportParts.Width, 900), Diagram = new XYDiagram() };

		public MissionXReport()
		{
			const string s = "MissionSummaryTable";
			ReportParts.Setup(this);
			DetailReportBand graph = ReportParts.Section("DetailReportGraph", 7, null, ReportParts.Band<DetailBand>("graphDetail", ReportParts.Caption("GraphLabel"), chart));
			graph.BeforePrint += Graph_BeforePrint;
			DetailReportBand table = ReportParts.Section("DetailReportTable", 8, "LogTable",
				ReportParts.Band<GroupHeaderBand>("tableCaption", ReportParts.Caption("TableLabel")), logTable.Bands["GroupHeader1"], logTable.Bands["Detail"]);
			// XReportLogTable sets its columns' formats and widths from GlobalTable when it prints.
			table.BeforePrint += (sender, e) =>
			{
				logTable.DataSource = DataSource;
				logTable.CreateDocument();
			};
			Bands.AddRange(new Band[] {
				ReportParts.Header("GlobalTable", "ModelName", "Name", "SN"),
				ReportParts.Footer(ReportParts.Label("footer", 0, 25, 500, "GlobalTable.FooterLabel"), ReportParts.Label("signature", 510, 25, 870, "GlobalTable.Signature")),
				ReportParts.Block("DetailReportSummary", 0, "SummaryLabel", s, "MissionStart", "MissionStatusMsg", "SampleRate", "AnalyseFrom", "RolloverInfo"),
				ReportParts.Block("DetailReportSummaryTemperature", 1, "TemperatureLabel", s, "TemperatureEnabled", "TemperatureHighThreshold",
					"TemperatureHighThresholdMsg", "TemperatureLowThreshold", "TemperatureLowThresholdMsg"),
				ReportParts.Block("DetailReportSummaryHumidity", 2, "HumidityLabel", s, "HumidityEnabled", "HumidityHighThreshold",
					"HumidityHighThresholdMsg", "HumidityLowThreshold", "HumidityLowThresholdMsg"),
				ReportParts.Block("DetailReportStatsTemperature", 3, "StatisticsTemp", s, "StatsTempMax", "StatsTempMin", "StatsTempAve", "StatsTempStdDev"),
				ReportParts.Block("DetailReportStatsHumidity", 4, "StatisticsHum", s, "StatsHumMax", "StatsHumMin", "StatsHumAve", "StatsHumStdDev"),
				ReportParts.Block("DetailReportThermalTreatment", 5, "ThermalTreatment", s, "PU_SU_Enable", "TTTrefValue", "TTTminValue", "TTZValue", "TTPCalculate"),
				ReportParts.Section("DetailReportScratchpad", 6, null, ReportParts.Band<DetailBand>("scratchpadDetail", ReportParts.Caption("ScratchpadLabel"),
					ReportParts.Label("ScratchpadData", 0, 55, ReportParts.Width, "GlobalTable.ScratchpadData", 300))),
				graph,
				table });
		}

		/// <summary>One spline per logged quantity over the log's dates.</summary>
		void Graph_BeforePrint(object sender, PrintEventArgs e)
		{
			ReportDataSet data = (ReportDataSet)DataSource;
			ReportDataSet.GlobalTableRow g = data.GlobalTable[0];
			chart.Series.Clear();
			foreach (string column in new[] { g.ShowTemp ? "Temperature" : null, g.ShowHum ? "Humidity" : null, g.ShowTTCalculation ? "ThermalTreat" : null })
				if (column != null)
				{
					Series series = new Series(column, ViewType.Spline) { DataSource = data.LogTable, ArgumentDataMember = "LogDateTime", ArgumentScaleType = ScaleType.DateTime, ShowInLegend = true };
					series.ValueDataMembers.Add(column);
					chart.Series.Add(series);
				}
		}
	}

	/// <summary>Bands and labels of the code-built reports, in tenths of a millimetre (Dpi 254).</summary>
	internal static class ReportParts
	{
		public const int Width = 1690, Line = 45;

		/// <summary>Letter paper, the report's units, and an empty data set until the caller gives its own.</summary>
		public static void Setup(XtraReport report)
		{
			report.Dpi = 254F;
			report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
			report.PageWidth = 2159;
			report.PageHeight = 2794;
			report.Margins = new Margins(230, 230, 150, 200);
			report.DataSource = new ReportDataSet();
		}

		/// <summary>A label showing text, or the column "Table.Column" when member is given.</summary>
		public static XRLabel Label(string name, int x, int y, int width, string member, int height = Line, string text = null, string format = "")
		{
			XRLabel label = new XRLabel { Name = name, Dpi = 254F, Location = new Point(x, y), Size = new Size(width, height), Text = text, Multiline = height > Line };
			if (member != null)
				label.DataBindings.Add(new XRBinding("Text", null, member, format));
			return label;
		}

		/// <summary>A section title bound to a GlobalTable label column.</summary>
		public static XRLabel Caption(string column)
		{
			XRLabel label = Label(column, 0, 0, Width, "GlobalTable." + column, 50);
			label.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
			return label;
		}

		/// <summary>One full-width label per column of the table, one under another from y.</summary>
		public static XRControl[] Lines(string table, int y, params string[] columns)
		{
			return columns.Select((c, i) => (XRControl)Label(c, 0, y + i * Line, Width, table + "." + c)).ToArray();
		}

		/// <summary>A band holding the controls, as high as they need.</summary>
		public static T Band<T>(string name, params XRControl[] controls) where T : Band, new()
		{
			T band = new T { Name = name, Dpi = 254F };
			band.Controls.AddRange(controls);
			band.Height = controls.Max(c => c.Location.Y + c.Height) + 15;
			return band;
		}

		/// <summary>A detail report printing its bands once, or once per row of dataMember.</summary>
		public static DetailReportBand Section(string name, int level, string dataMember, params Band[] bands)
		{
			DetailReportBand section = new DetailReportBand { Name = name, Dpi = 254F, Level = level, DataMember = dataMember };
			section.Bands.AddRange(bands);
			return section;
		}

		/// <summary>A section printed once: a GlobalTable caption over one line per column of the table.</summary>
		public static DetailReportBand Block(string name, int level, string caption, string table, params string[] columns)
		{
			return Section(name, level, null, Band<DetailBand>(name + "Detail", new XRControl[] { Caption(caption) }.Concat(Lines(table, 55, columns)).ToArray()));
		}

		/// <summary>The report's detail band, printed once at the top: the first column as title, the others under it.</summary>
		public static DetailBand Header(string table, string title, params string[] columns)
		{
			XRLabel label = Label(title, 0, 0, Width, table + "." + title, 70);
			label.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			return Band<DetailBand>("headerDetail", new XRControl[] { label }.Concat(Lines(table, 80, columns)).ToArray());
		}

		/// <summary>The page footer: a rule, the given controls and the page number at the right.</summary>
		public static PageFooterBand Footer(params XRControl[] controls)
		{
			XRPageInfo page = new XRPageInfo { Name = "pageInfo", Dpi = 254F, Location = new Point(Width - 300, 25), Size = new Size(300, Line), TextAlignment = TextAlignment.TopRight };
			return Band<PageFooterBand>("PageFooter", new XRControl[] {
				new XRLine { Name = "footerLine", Dpi = 254F, Size = new Size(Width, 20), LineWidth = 3 }, page }.Concat(controls).ToArray());
		}
	}
}
