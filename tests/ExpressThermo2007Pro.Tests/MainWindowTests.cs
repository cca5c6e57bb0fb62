using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using USBEclo.OWEcloAPI;
using Xunit;
using ZedGraph;

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>The main window's jobs on mission files of simulated DS1921s.</summary>
	public class MainWindowTests : IDisposable
	{
		readonly BusImage.Folder bus = new BusImage.Folder();

		public void Dispose()
		{
			bus.Dispose();
		}

		string File(string serial)
		{
			return Path.Combine(bus.Path, serial + ".emd");
		}

		/// <summary>
		/// What the start says (the licence is refused), then for each file what reading its logger
		/// and saving it say: the bus scan's licence refusal, no logger found, the file asked for,
		/// saved.
		/// </summary>
		string[] Answers(params string[] serials)
		{
			return new[] { "OK", "OK" }.Concat(serials.SelectMany(s => new[] { "OK", "OK", File(s), "OK" })).ToArray();
		}

		/// <summary>
		/// Saves to File(serial) the mission of a simulated DS1921 that logged the given temperatures
		/// once a minute from 10:00, read behind the licence check, then opens that file as the
		/// program opens one named on its command line. Returns the file's window.
		/// </summary>
		DownloadForm OpenMission(MainForm main, string serial, params double[] temperatures)
		{
			string rom = BusImage.DS1921(bus.Path, serial, new DateTime(2026, 3, 2, 10, 0, 0), temperatures);
			return MainFormTests.OpenMission(main, rom, File(serial));
		}

		static ContentCollection Contents(MainForm main)
		{
			return Ui.Field<DockingManager>(main, "_dockingManager").Contents;
		}

		[Fact]
		public void ModulesStayOffWithoutLicence()
		{
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				Assert.False(Ui.Field<ToolStripMenuItem>(main, "thermalMappingToolStripMenuItem").Enabled);
				Assert.False(Ui.Field<ToolStripMenuItem>(main, "concreteMaturityToolStripMenuItem").Enabled);
			}, "OK", "OK");
		}

		[Fact]
		public void SavesMissionOpenedFromCommandLine()
		{
			// In a folder whose name holds a space, so that the path reaches the program as two arguments.
			string file = Path.Combine(Directory.CreateDirectory(Path.Combine(bus.Path, "cold room")).FullName, "van.emd");
			Ui.Run(() =>
			{
				OpenMission(MainFormTests.StartMainForm(), "0000001234AB", 20, 20.5, 21);
				System.IO.File.Move(File("0000001234AB"), file);
				MainForm main = MainFormTests.StartMainForm(file.Split(' '));
				System.IO.File.Delete(file);
				// Mission > Save
				Ui.Call(main, "saveToolStripButtonHandler");
				Assert.True(System.IO.File.Exists(file));
			}, Answers("0000001234AB").Concat(new[] { "OK", "OK", "OK" }).ToArray());
		}

		[Fact]
		public void ClosingOneWindowLeavesTheOther()
		{
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				DownloadForm first = OpenMission(main, "0000001234AB", 20, 20.5, 21);
				DownloadForm second = OpenMission(main, "0000005678CD", 18, 19, 19.5);
				Content closed = Contents(main).Single(c => c.Control == first);
				// The close box of its window.
				Ui.Field<Form>(closed, "Host").Close();
				Application.DoEvents();
				Assert.DoesNotContain(closed, Contents(main));
				Assert.False(second.IsDisposed);
				Assert.Equal(new[] { second.ThisSerial }, main.MainFormWindowMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Tag));
				TreeControl tree = (TreeControl)Contents(main).FindUniqueName(MainForm.iButtonTreeList).Control;
				Assert.Equal(new[] { second.ThisSerial }, tree.GetNodeFromKey(MainForm.missionFileNode).Nodes.Cast<Node>().Select(n => n.Key));
			}, Answers("0000001234AB", "0000005678CD"));
		}

		[Fact]
		public void HistogramCountsEveryDS1921GSample()
		{
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				DownloadForm window = OpenMission(main, "0000001234AB", -10, -5, 0, 5, 10, 14, 16, 20, 25, 30, 35, 40);
				Ui.Call(window, "histogramGraphHandler", true);
				IPointList bars = Ui.Field<ZedGraphControl>(window, "histogramGraphControl").GraphPane.CurveList.Single().Points;
				Assert.Equal(12, Enumerable.Range(0, bars.Count).Where(i => !bars[i].IsMissing).Sum(i => bars[i].Y));
			}, Answers("0000001234AB"));
		}

		[Fact]
		public void MultiLoggerReportSummarisesEachLoggerOverItsInterval()
		{
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				DownloadForm first = OpenMission(main, "0000001234AB", 20, 20.5, 21, 22.5, 23, 22, 21.5);
				DownloadForm second = OpenMission(main, "0000005678CD", 10, 11, 12, 11.5);
				// The first analysed from 10:02 to 10:05: 21, 22.5, 23, 22.
				MissionStatus mission = main.FindThermochron(first.ThisSerial, main.ThermochronArray).MissionParameters;
				mission.analyseFrom = mission.firstSampleTime.AddMinutes(2);
				mission.analyseTo = mission.firstSampleTime.AddMinutes(5);
				ReportDataSet.MissionSummaryTableRow[] rows = main.BuildMultiLoggerPrintedReportDataSet(new[] { first.ThisSerial, second.ThisSerial })
					.MissionSummaryTable.Rows.Cast<ReportDataSet.MissionSummaryTableRow>().ToArray();
				Assert.EndsWith(": 00.9ºC", rows[0].StatsTempStdDev);
				Assert.StartsWith("Maximum: +12.0ºC", rows[1].StatsTempMax);
			}, Answers("0000001234AB", "0000005678CD"));
		}

		[Fact]
		public void MultiLoggerReportAndIntervalPassOverTheGraphWindow()
		{
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				DownloadForm first = OpenMission(main, "0000001234AB", 20, 20.5, 21, 22.5);
				DownloadForm second = OpenMission(main, "0000005678CD", 10, 11, 12, 11.5);
				// Graph > Overlap with > All windows: the graph window gets its own Window menu item.
				Ui.Call(first, "overlapWithToolStripMenuItemHandler", "allOption", first.ThisSerial);
				// Print > Multiple logger report; its window is read while it is open.
				PrintMultiLoggersForm report = null;
				using (Timer timer = new Timer { Interval = 10 })
				{
					timer.Tick += (s, e) => report = report ?? Application.OpenForms.OfType<PrintMultiLoggersForm>().FirstOrDefault();
					timer.Start();
					Ui.Call(main, "multipleLoggerReportToolStripMenuItem_Click", null, EventArgs.Empty);
				}
				Assert.Equal(new[] { first.ThisSerial, second.ThisSerial }, report._loggersList);
				Assert.Equal(2, report._ReportDataSet.MissionSummaryTable.Rows.Count);
				// The first window's interval, applied to all windows.
				DateTime from = main.FindThermochron(first.ThisSerial, main.ThermochronArray).MissionParameters.firstSampleTime.AddMinutes(1);
				first.AnalyseInterval.Checked = true;
				first.AnalyseFromDateTime.Value = from;
				Ui.Click(first, "applyIntervalAnalisysToAllButton");
				Assert.True(second.AnalyseInterval.Checked);
				Assert.Equal(from, second.AnalyseFromDateTime.Value);
				// A logger read from the bus, named "T1", in a graph window as the handler makes one:
				// with its menu item unchecked, the graph is drawn without it.
				DownloadForm live = MainFormTests.ReadLogger(main, BusImage.DS1921(bus.Path, "0000009ABCEF", new DateTime(2026, 3, 2, 10, 0, 0), new[] { 5.0, 6 }, "T1"));
				GraphForm graph = new GraphForm { GraphOpened = new[] { live.ThisSerial } };
				graph.ThermochronArray = graph.AddThermochronToArray(main.FindThermochron(live.ThisSerial, main.ThermochronArray), null);
				graph.Show();
				((ToolStripMenuItem)Ui.Field<ContextMenuStrip>(graph, "graphOptionsContextMenuStrip").Items[0]).Checked = false;
				graph.loadGraph();
				Assert.Empty(Ui.Field<ZedGraphControl>(graph, "logGraphControl").GraphPane.CurveList);
			}, Answers("0000001234AB", "0000005678CD").Concat(new[] { "Cancel", "OK", "OK" }).ToArray());
		}

		[Fact]
		public void ExportsSelectedMission()
		{
			string csv = Path.Combine(bus.Path, "mission.csv");
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				OpenMission(main, "0000001234AB", 20, 20.5, 21);
				// Export > Selected
				Ui.Call(main, "ExportToFileHandler");
				Assert.Equal(new[] { "+20.0", "+20.5", "+21.0" }, System.IO.File.ReadAllLines(csv).Skip(1).Select(l => l.Split(',')[1]));
			}, Answers("0000001234AB").Concat(new[] { csv, "OK" }).ToArray());
		}
	}
}
