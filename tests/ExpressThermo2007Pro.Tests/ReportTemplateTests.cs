using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class ReportTemplateTests
	{
		/// <summary>
		/// The single-logger report as Mission > Print > Preview builds it (PrintForm, with the main window's
		/// template; Log graph ticked), over a temperature logger's data set with three log rows.
		/// </summary>
		static MissionXReport PrintedReport()
		{
			ReportDataSet data = new ReportDataSet();
			ReportDataSet.GlobalTableRow g = data.GlobalTable.NewGlobalTableRow();
			g.ModelName = "Thermochron";
			g.ModelRef = "DS1921G";
			g.FooterLabel = "ExpressThermo 2007";
			g.ShowTemp = true;
			g.ShowHum = false;
			data.GlobalTable.AddGlobalTableRow(g);
			for (int i = 0; i < 3; i++)
			{
				ReportDataSet.LogTableRow row = data.LogTable.NewLogTableRow();
				row.LogDateTime = new DateTime(2026, 3, 2, 10, i, 0);
				row.Temperature = 20 + i;
				data.LogTable.AddLogTableRow(row);
			}
			PrintForm print = new PrintForm { ReportDataSet = data };
			Ui.Field<CheckBox>(print, "logGraphCheckBox").Checked = true;
			Ui.Set(print, "_previewActive", true);
			print.LaunchReportForm();
			return print.ReportControl;
		}

		/// <summary>Each page the report's print document prints, drawn without a printer on a picture of the Letter page.</summary>
		internal static List<Bitmap> PrintedPages(XtraReport report)
		{
			PrintDocument document = (PrintDocument)typeof(XtraReport).GetMethod("Document", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(report, null);
			List<Bitmap> pages = new List<Bitmap>();
			PrintPageEventArgs page;
			do
			{
				Bitmap paper = new Bitmap(850, 1100);
				using (Graphics g = Graphics.FromImage(paper))
				{
					g.Clear(Color.White);
					page = new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null);
					Ui.Call(document, "OnPrintPage", page);
				}
				pages.Add(paper);
			}
			while (page.HasMorePages);
			return pages;
		}

		[Fact]
		public void NewTemplateStartsFromStandardLayoutAndReportPrintsWithIt()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".repx");
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				OptionsForm options = new OptionsForm();
				// Options > Reports > New: the designer opens the standard layout, which is saved as is; once
				// saved, the designer is closed (Ui answers each window once).
				Timer close = new Timer { Interval = 100, Enabled = true };
				close.Tick += (s, e) => Application.OpenForms.OfType<XRDesignFormEx>().FirstOrDefault(f => f.FileName != "")?.Close();
				Ui.Call(options, "standartNewTemplateButtonHandler");
				close.Dispose();
				XmlDocument layout = new XmlDocument();
				layout.Load(file);
				Assert.NotNull(layout.SelectSingleNode("//item[@name='DetailReportGraph']/item/item[@name='chart']"));
				// The user hides the signature in it; the main window takes the template as OK hands it over.
				((XmlElement)layout.SelectSingleNode("//item[@name='signature']")).SetAttribute("visible", "false");
				layout.Save(file);
				main.ReportTemplateFileName = Ui.Field<string>(options, "standartFileFullPath");
				XRControl signature = PrintedReport().Bands["PageFooter"].Controls.Single(c => c.Name == "signature");
				Assert.False(signature.Visible);
			}, "OK", "OK", "OK", "Save...", file);
			File.Delete(file);
		}

		[Fact]
		public void PrintedPageHoldsTextAndChart()
		{
			Ui.Run(() =>
			{
				MainFormTests.StartMainForm();
				// The first page the print dialog's document prints.
				using (Bitmap paper = PrintedPages(PrintedReport())[0])
				{
					Func<int, int, Func<Color, bool>, bool> any = (top, bottom, test) =>
						Enumerable.Range(top, bottom - top).Any(y => Enumerable.Range(0, paper.Width).Any(x => test(paper.GetPixel(x, y))));
					Func<Color, bool> ink = c => c.R < 128 && c.G < 128 && c.B < 128;
					// The title at the top, the footer low on the page, and the temperature line of the chart.
					Assert.True(any(59, 90, ink));
					Assert.True(any(950, 1100, ink));
					Assert.True(any(0, paper.Height, c => c.R > 200 && c.G < 100 && c.B < 100));
				}
			}, "OK", "OK", "OK");
		}
	}
}
