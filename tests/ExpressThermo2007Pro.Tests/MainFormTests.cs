using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using USBEclo.OWEcloAPI;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class MainFormTests : IDisposable
	{
		readonly BusImage.Folder bus = new BusImage.Folder();

		public void Dispose()
		{
			bus.Dispose();
		}

		/// <summary>The main window as the program starts it, once its start-up has run.</summary>
		internal static MainForm StartMainForm()
		{
			MainForm main = new MainForm(new string[0]);
			main.LicencePath = "ExpressThermo2007.lic";
			main.Show();
			WaitForDownload(main);
			return main;
		}

		/// <summary>Waits until the main window has finished reading (its menu is back on).</summary>
		static void WaitForDownload(MainForm main)
		{
			BackgroundWorker worker = Ui.Field<BackgroundWorker>(main, "downloadLogBW");
			DateTime limit = DateTime.Now.AddSeconds(30), settled = DateTime.Now.AddSeconds(1);
			do
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			while ((worker.IsBusy || !Ui.Field<MenuStrip>(main, "menuStrip1").Enabled || DateTime.Now < settled) && DateTime.Now < limit);
		}

		[Fact]
		public void ReadsLoggerSavesAndReopensMission()
		{
			double[] temperatures = { 20, 20.5, 21, 22.5, 23, 22, 21.5 };
			string rom = BusImage.DS1921(bus.Path, "0000001234AB", new DateTime(2026, 3, 2, 10, 0, 0), temperatures);
			string file = Path.Combine(bus.Path, "mission.emd");
			Ui.Run(() =>
			{
				MainForm main = StartMainForm();
				// As initComunication leaves it once the licence has accepted the logger.
				USBEclo.OneWire.Adapter.SerialAdapter adapter = new USBEclo.OneWire.Adapter.SerialAdapter();
				Assert.True(adapter.OpenPort());
				Ui.Set(main, "adapter", adapter);
				main.AddressArray = new[] { rom };
				Ui.Set(main, "devicesConnectedCounter", 1);
				Ui.Call(main, "getiButton", rom);
				iButtonDS1921 logger = main.ThermochronArray.Single();
				Assert.Equal(temperatures.Length, logger.MissionParameters.missionSamples);
				// Its download window is refused by the licence check of each bus scan; the read
				// goes on behind it, as downloadToolStripMenuItemHandler goes on once the logger is
				// accepted.
				DownloadForm window = new DownloadForm();
				window.Tag = "Live";
				window.ThisSerial = rom;
				window.initDownloadForm(logger.MissionParameters, false, false);
				WaitForDownload(main);
				Assert.Equal(temperatures, logger.Log);

				Ui.Call(main, "SaveToFileHandler", logger, null, "", "");
				Assert.True(File.Exists(file));
				main.ThermochronArray = new iButtonDS1921[0];
				Ui.Call(main, "doubleClickFileHandler", file);
				Assert.Equal(temperatures, main.ThermochronArray.Single().Log);
			}, "OK", "OK", "OK", "OK", "OK", file, "OK");
		}

		[Fact]
		public void ProgramWindowsOpen()
		{
			Ui.Run(() =>
			{
				StartMainForm();
				foreach (Form window in new Form[] { new DownloadForm(), new SetupForm(), new OptionsForm(), new PrintForm(), new GraphForm { GraphOpened = new string[0] } })
				{
					window.Show();
					Application.DoEvents();
					Assert.True(window.Visible);
				}
			}, "OK", "OK");
		}
	}
}
