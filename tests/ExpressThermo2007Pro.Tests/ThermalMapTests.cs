using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ThermalMapping;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class ThermalMapTests : IDisposable
	{
		readonly BusImage.Folder bus = new BusImage.Folder();

		public void Dispose()
		{
			bus.Dispose();
		}

		/// <summary>Reads a test file as the map's Open does, through its own OpenFile.</summary>
		static ThermalMapDataSet Open(string file)
		{
			using (ThermalMapForm map = new ThermalMapForm())
			using (FileStream stream = File.OpenRead(file))
			{
				Ui.Call(map, "OpenFile", stream);
				return Ui.Field<ThermalMapDataSet>(map, "setupDataSet");
			}
		}

		/// <summary>Saves the wizard's default setup (one logger on the bus) as a signed test file.</summary>
		string SaveSetup()
		{
			BusImage.DS1921(bus.Path, "000000000001", new DateTime(2026, 5, 4, 8, 0, 0), new double[] { 20 });
			string setup = Path.Combine(bus.Path, "setup.msf");
			Ui.Run(() =>
			{
				TestSetupWizardForm wizard = new TestSetupWizardForm();
				wizard.Show();
				Ui.Call(wizard, "saveButton_Click", null, EventArgs.Empty);
			}, setup);
			return setup;
		}

		[Fact]
		public void SetsUpDownloadsAndOpensTest()
		{
			DateTime start = new DateTime(2026, 5, 4, 8, 0, 0);
			string first = BusImage.DS1921(bus.Path, "000000000001", start, new double[] { 20, 21, 22 });
			string second = BusImage.DS1921(bus.Path, "000000000002", start, new double[] { 25, 24.5, 24 });
			string setup = Path.Combine(bus.Path, "setup.msf"), test = Path.Combine(bus.Path, "test.msf");
			Ui.Run(() =>
			{
				TestSetupWizardForm wizard = new TestSetupWizardForm();
				wizard.Show();
				NumericUpDown[] counts = Ui.Field<NumericUpDown[]>(wizard, "counts");
				counts[0].Value = 1;
				counts[2].Value = 1;
				Ui.Call(wizard, "readButton_Click", null, EventArgs.Empty);
				Ui.Call(wizard, "saveButton_Click", null, EventArgs.Empty);

				DownloadTestForm download = new DownloadTestForm { LicencePath = "ExpressThermo2007.lic" };
				download.Show();
				Ui.Call(download, "openButton_Click", null, EventArgs.Empty);
				Ui.Call(download, "readButton_Click", null, EventArgs.Empty);
				Ui.Call(download, "saveButton_Click", null, EventArgs.Empty);
			}, setup, setup, test);

			ThermalMapDataSet data = Open(test);
			Assert.Equal(2, data.SetupTable[0].VerticalCount);
			ThermalMapDataSet.LogDataTableRow[] rows = { (ThermalMapDataSet.LogDataTableRow)data.LogDataTable.Rows[0], (ThermalMapDataSet.LogDataTableRow)data.LogDataTable.Rows[1] };
			Assert.Equal(new[] { first, second }, new[] { rows[0].SN, rows[1].SN });
			Assert.Equal(new[] { 0, 1 }, new[] { rows[0].VerticalPlane, rows[1].VerticalPlane });
			Assert.False(rows[1].NoData);
			Assert.Equal(new byte[] { 130, 129, 128 }, new ArraySegment<byte>(rows[1].LogRaw, 0, 3));
		}

		[Fact]
		public void RefusesTestFileWhoseDataWasChanged()
		{
			string setup = SaveSetup();
			File.WriteAllText(setup, File.ReadAllText(setup).Replace("<VerticalCount>2</VerticalCount>", "<VerticalCount>3</VerticalCount>"));
			Exception error = Assert.ThrowsAny<Exception>(() => Open(setup));
			Assert.Contains("signature", (error.InnerException ?? error).Message);

			// Export TMap file refuses it with the viewer's message.
			List<string> shown = Ui.Run(() =>
			{
				ExportForm export = new ExportForm();
				export.Show();
				Ui.Click(export, "actionButton");
			}, setup, Path.Combine(bus.Path, "test.csv"), "OK");
			Assert.Equal((error.InnerException ?? error).Message, shown.Last());
			Assert.False(File.Exists(Path.Combine(bus.Path, "test.csv")));
		}

		[Fact]
		public void ReportSensorLayoutLeavesMapSurfaces()
		{
			string setup = SaveSetup();
			Ui.Run(() =>
			{
				ThermalMapForm map = new ThermalMapForm();
				// Open checks the file's signature, then stops at the check that an installed licence
				// file exists (refused here) before it reads the loggers, so the map's values can't be
				// had. The map's series are built as the open goes on past it; then the report builds
				// its sensor layout, as print and preview do with "Print sensor layout" ticked.
				Ui.Call(map, "openFileButton_Click", null, EventArgs.Empty);
				Ui.Call(map, "SetupChart");
				object surface = Ui.Field<object>(map, "m_Surface"), dots = Ui.Field<object>(map, "m_Dots");
				Ui.Call(map, "buildReport");
				Assert.Same(surface, Ui.Field<object>(map, "m_Surface"));
				Assert.Same(dots, Ui.Field<object>(map, "m_Dots"));
			}, setup, "OK");
		}

		[Fact]
		public void EachSnapshotPageShowsItsOwnPicture()
		{
			// Two layer snapshots sent to the report, a red map and a blue one.
			ThermalMapReportDataSet data = new ThermalMapReportDataSet();
			data.SetupTable.Rows.Add(data.SetupTable.NewRow());
			foreach (Color color in new[] { Color.Red, Color.Blue })
				using (Bitmap picture = new Bitmap(40, 30))
				using (MemoryStream bytes = new MemoryStream())
				{
					using (Graphics g = Graphics.FromImage(picture))
						g.Clear(color);
					picture.Save(bytes, ImageFormat.Png);
					ThermalMapReportDataSet.LayerScreenShotTableRow row = data.LayerScreenShotTable.NewLayerScreenShotTableRow();
					row.Graph = bytes.ToArray();
					row.PrintOk = true;
					data.LayerScreenShotTable.AddLayerScreenShotTableRow(row);
				}
			// The report as Print and Preview hand it the data set, each page drawn without a printer.
			List<Color> shown = ReportTemplateTests.PrintedPages(new ThermalMapXReport { DataSource = data }).SelectMany(paper => new[] { Color.Red, Color.Blue }.Where(c =>
				Enumerable.Range(0, 220).Any(y => Enumerable.Range(0, 170).Any(x => paper.GetPixel(5 * x, 5 * y).ToArgb() == c.ToArgb())))).ToList();
			Assert.Equal(new[] { Color.Red, Color.Blue }, shown);
		}
	}
}
