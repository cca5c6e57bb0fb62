/*
 * Checks that the concrete-maturity printed report takes its table headings and first-column
 * format from the flags in the global row. A helper fills a dataset with one project, summary and
 * global row and two log rows, which the report's table binds to. The theory renders the report
 * for two flag combinations, then reads the header row, the detail row and the graph picture back
 * out of the bands by name.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ConcreteMaturity;
using DevExpress.XtraReports.UI;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class ConcreteReportTests
	{
		/// <summary>Filled as DownloadForm's BuildPrintedReportDataSet_ForConcreteMaturity does, two log rows.</summary>
		static ConcreteReportDataSet Data(bool byElapsedTime, bool estimatedStrength)
		{
			ConcreteReportDataSet data = new ConcreteReportDataSet();
			ConcreteReportDataSet.ProjectTableRow project = data.ProjectTable.NewProjectTableRow();
			project.ProjectName = "Bridge deck";
			data.ProjectTable.AddProjectTableRow(project);
			ConcreteReportDataSet.MissionSummaryTableRow summary = data.MissionSummaryTable.NewMissionSummaryTableRow();
			summary.MissionStart = "Mission start: 01-03-2024 08:00";
			data.MissionSummaryTable.AddMissionSummaryTableRow(summary);
			ConcreteReportDataSet.GlobalTableRow g = data.GlobalTable.NewGlobalTableRow();
			g.ModelName = "Concrete maturity";
			g.TableDateTimeLabel = "Date/Time";
			g.TableElapsedTimeLable = "Elapsed time";
			g.TableTopTTFLabel = "TTF top";
			g.TableTopMCurve = "Strength top";
			g.ShowByElapsedTime = byElapsedTime;
			g.ShowEstimatedStrength = estimatedStrength;
			g.ShowTTF = !estimatedStrength;
			g.ShowNurseCalculation = true;
			// A blank 84×36 bitmap saved as PNG gives the graph picture a known width, so the last
			// assertion can check that the stored bytes reach the picture box.
			using (Bitmap graph = new Bitmap(84, 36))
			using (MemoryStream ms = new MemoryStream())
			{
				graph.Save(ms, ImageFormat.Png);
				g.GraphImage = ms.ToArray();
			}
			data.GlobalTable.AddGlobalTableRow(g);
			for (int i = 0; i < 2; i++)
			{
				ConcreteReportDataSet.LogTableRow row = data.LogTable.NewLogTableRow();
				// Row i lies 150·i minutes after the start, so row 1 has an elapsed time of 2 h 30
				// min, expected in the table as "02:30".
				row.LogDateTime = new DateTime(2024, 3, 1, 8, 0, 0).AddMinutes(150 * i);
				row.ElapsedTime = TimeSpan.FromMinutes(150 * i);
				// The two rows read 20 and 21, and the last detail row's second cell is expected
				// to show "21".
				row.TopTemperature = row.MiddleTemperature = row.BottomTemperature = 20 + i;
				row.TopMaturity = row.MiddleMaturity = row.BottomMaturity = 50 * i;
				data.LogTable.AddLogTableRow(row);
			}
			return data;
		}

		[Theory]
		[InlineData(false, false)]
		[InlineData(true, true)]
		public void ReportHeadsAndFillsTableAsTheFlagsSay(bool byElapsedTime, bool estimatedStrength)
		{
			ConcreteReportDataSet data = Data(byElapsedTime, estimatedStrength);
			ConcreteXtraReport report = new ConcreteXtraReport();
			report.DataSource = data;
			report.CreateDocument();
			XtraReportBase table = (XtraReportBase)report.Bands["DetailReportTable"];
			XRTableRow head = ((XRTable)table.Bands["GroupHeader1"].Controls[0]).Rows[0];
			// After CreateDocument the detail row's cells still hold the last log row bound, so
			// they are compared with log row 1.
			XRTableRow last = ((XRTable)table.Bands["Detail6"].Controls[0]).Rows[0];
			DateTime end = data.LogTable[1].LogDateTime;
			Assert.Equal(byElapsedTime ? "Elapsed time" : "Date/Time", head.Cells[0].Text);
			Assert.Equal(estimatedStrength ? "Strength top" : "TTF top", head.Cells[2].Text);
			// Without elapsed time the first cell is the short date and short time of the current
			// culture, joined by one space.
			Assert.Equal(byElapsedTime ? "02:30" : end.ToShortDateString() + " " + end.ToShortTimeString(), last.Cells[0].Text);
			Assert.Equal("21", last.Cells[1].Text);
			XtraReportBase graph = (XtraReportBase)report.Bands["DetailReportGraph"];
			Assert.Equal(84, ((XRPictureBox)graph.Bands["Detail5"].Controls[1]).Image.Width);
		}
	}
}
