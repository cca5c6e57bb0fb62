using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// The multi-logger mission report, built in code: the list of loggers, then each section of the mission
	/// parameters for every logger in turn (rows from MissionSummaryTable, GlobalTable and LogTable, marked by
	/// SNAsId). PrintMultiLoggersForm binds the inner detail reports to its ReportDataSet and shows or hides
	/// them by name.
	/// </summary>
	public class MissionMultiLoggerXReport : XtraReport
	{
		/// <summary>Pages laid out when the parameters begin, where the caller puts the chart page; 0 while they have not printed.</summary>
		public int parametersFirstPageIndex;

		public MissionMultiLoggerXReport()
		{
			const string s = "MissionSummaryTable";
			ReportParts.Setup(this);
			XRLabel title = ReportParts.Label("title", 0, 0, ReportParts.Width, null, 70, "Multi-logger mission report"), date = ReportParts.Label("date", 510, 25, 600, null);
			title.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			date.BeforePrint += (sender, e) => date.Text = DateTime.Now.ToString("G");
			DetailReportBand loggers = ReportParts.Section("LoggersTableDetailReport", 0, "LoggersListDataTable",
				ReportParts.Band<GroupHeaderBand>("loggersHeader", Cells(null, 0, "Serial number", "Name", "Model")),
				ReportParts.Band<DetailBand>("loggersDetail", Cells("LoggersListDataTable", 0, "SN", "Name", "ModelRef")));
			DetailReportBand parameters = ReportParts.Section("parametersDetailReport", 0, s,
				ReportParts.Band<GroupHeaderBand>("parametersHeader", ReportParts.Caption("SummaryLabel")),
				ReportParts.Band<DetailBand>("parametersDetail", ReportParts.Lines(s, 0, "SNAsId", "MissionStart", "MissionStatusMsg", "SampleRate", "AnalyseFrom",
					"RolloverInfo", "TemperatureEnabled", "TemperatureHighThreshold", "TemperatureLowThreshold", "HumidityEnabled", "HumidityHighThreshold",
					"HumidityLowThreshold")),
				ReportParts.Section("scratchpadDetailReport", 0, "GlobalTable", ReportParts.Band<GroupHeaderBand>("scratchpadHeader", ReportParts.Caption("ScratchpadLabel")),
					ReportParts.Band<DetailBand>("scratchpadDetail", ReportParts.Label("SNAsId", 0, 0, ReportParts.Width, "GlobalTable.SNAsId"),
						ReportParts.Label("ScratchpadData", 0, ReportParts.Line, ReportParts.Width, "GlobalTable.ScratchpadData", 300))),
				PerLogger("ttDetailReport", 1, "ThermalTreatment", s, "SNAsId", "PU_SU_Enable", "TTTrefValue", "TTTminValue", "TTZValue", "TTPCalculate"),
				PerLogger("tempStatisDetailReport", 2, "StatisticsTemp", s, "SNAsId", "StatsTempMax", "StatsTempMin", "StatsTempAve", "StatsTempStdDev"),
				PerLogger("humStatisDetailReport", 3, "StatisticsHum", s, "SNAsId", "StatsHumMax", "StatsHumMin", "StatsHumAve", "StatsHumStdDev"),
				ReportParts.Section("logTableDetailReport", 4, "LogTable", ReportParts.Band<GroupHeaderBand>("logTableHeader",
					new XRControl[] { ReportParts.Caption("TableLabel") }.Concat(Cells(null, 55, "Logger", "Date/Time", "Temperature", "Humidity")).ToArray()),
					ReportParts.Band<DetailBand>("logTableDetail", Cells("LogTable", 0, "SNAsId", "LogDateTime", "Temperature", "Humidity"))));
			DetailReportBand parametersReport = ReportParts.Section("LoggersParametersDetailReport", 1, null, parameters);
			parametersReport.BeforePrint += (sender, e) => parametersFirstPageIndex = Pages.Count;
			Bands.AddRange(new Band[] {
				ReportParts.Band<ReportHeaderBand>("ReportHeader", title),
				ReportParts.Footer(ReportParts.Label("footer", 0, 25, 500, null, ReportParts.Line, "ExpressThermo 2007"), date),
				ReportParts.Section("LoggersListDetailReport", 0, null, loggers),
				parametersReport });
		}

		/// <summary>Labels side by side at y: the table's columns, or the texts as column titles when table is null.</summary>
		static XRControl[] Cells(string table, int y, params string[] columns)
		{
			int width = ReportParts.Width / columns.Length;
			XRControl[] cells = new XRControl[columns.Length];
			for (int i = 0; i < columns.Length; i++)
				cells[i] = table == null ? ReportParts.Label("title" + i, i * width, y, width, null, ReportParts.Line, columns[i])
					: ReportParts.Label(columns[i], i * width, y, width, table + "." + columns[i], ReportParts.Line, null, columns[i] == "LogDateTime" ? "{0:g}" : "");
			return cells;
		}

		/// <summary>A section with a GlobalTable caption, then the columns' lines once per logger (row of table).</summary>
		static DetailReportBand PerLogger(string name, int level, string caption, string table, params string[] columns)
		{
			return ReportParts.Section(name, level, table, ReportParts.Band<GroupHeaderBand>(name + "Header", ReportParts.Caption(caption)),
				ReportParts.Band<DetailBand>(name + "Detail", ReportParts.Lines(table, 0, columns)));
		}
	}
}
