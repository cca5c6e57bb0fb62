using System;
using System.Collections.Generic;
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
		internal static MainForm StartMainForm(params string[] args)
		{
			MainForm main = new MainForm(args);
			main.LicencePath = "ExpressThermo2007.lic";
			bool shown = false;
			main.Shown += (s, e) => shown = true;
			main.Show();
			// MainForm_Shown leaves the device read to a thread, whose read sets the wait cursor back.
			DateTime limit = DateTime.Now.AddSeconds(30);
			while ((!shown || main.Cursor == Cursors.WaitCursor) && DateTime.Now < limit)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			WaitForDownload(main);
			return main;
		}

		/// <summary>Waits until the main window has finished reading (its menu is back on).</summary>
		internal static void WaitForDownload(MainForm main)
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

		/// <summary>The adapter and addresses as initComunication leaves them once the licence has accepted the logger.</summary>
		internal static void AcceptLogger(MainForm main, string rom)
		{
			USBEclo.OneWire.Adapter.SerialAdapter adapter = new USBEclo.OneWire.Adapter.SerialAdapter();
			Assert.True(adapter.OpenPort());
			Ui.Set(main, "adapter", adapter);
			main.AddressArray = new[] { rom };
			Ui.Set(main, "devicesConnectedCounter", 1);
		}

		/// <summary>
		/// Reads a logger on the bus as the program does once the licence check of a bus scan has
		/// accepted it; returns its download window (not docked), the log read.
		/// </summary>
		internal static DownloadForm ReadLogger(MainForm main, string rom)
		{
			AcceptLogger(main, rom);
			Ui.Call(main, "getiButton", rom);
			// Its download window is refused by the licence check of each bus scan; the read
			// goes on behind it, as downloadToolStripMenuItemHandler goes on once the logger is
			// accepted.
			DownloadForm window = new DownloadForm();
			window.Tag = "Live";
			window.ThisSerial = rom;
			iButtonDS1922_3 hygrochron = main.FindThermoHygrochron(rom, main.ThermoHygrochronArray);
			window.initDownloadForm(hygrochron != null ? hygrochron.MissionParameters : main.FindThermochron(rom, main.ThermochronArray).MissionParameters, false, false);
			WaitForDownload(main);
			return window;
		}

		/// <summary>Reads the logger, saves its mission as a file and opens the file: its download window, docked, checked in the Window menu.</summary>
		internal static DownloadForm OpenMission(MainForm main, string rom, string file)
		{
			ReadLogger(main, rom);
			Ui.Call(main, "SaveToFileHandler", main.FindThermochron(rom, main.ThermochronArray), main.FindThermoHygrochron(rom, main.ThermoHygrochronArray), "", "");
			Ui.Call(main, "doubleClickFileHandler", file);
			ToolStripMenuItem item = main.MainFormWindowMenu.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Checked);
			return (DownloadForm)main._dockingManager.Contents.FindUniqueName(item.Tag + MainForm.downloadForm).Control;
		}

		[Fact]
		public void ReadsLoggerSavesAndReopensMission()
		{
			double[] temperatures = { 20, 20.5, 21, 22.5, 23, 22, 21.5 };
			string rom = BusImage.DS1921(bus.Path, "0000001234AB", new DateTime(2026, 3, 2, 10, 0, 0), temperatures);
			// A folder whose name holds the extension
			string file = Path.Combine(Directory.CreateDirectory(Path.Combine(bus.Path, "emd-2026")).FullName, "mission.emd");
			Ui.Run(() =>
			{
				MainForm main = StartMainForm();
				ReadLogger(main, rom);
				iButtonDS1921 logger = main.ThermochronArray.Single();
				Assert.Equal(temperatures.Length, logger.MissionParameters.missionSamples);
				Assert.Equal(temperatures, logger.Log);

				Ui.Call(main, "SaveToFileHandler", logger, null, "", "");
				Assert.True(File.Exists(file));
				main.ThermochronArray = new iButtonDS1921[0];
				Ui.Call(main, "doubleClickFileHandler", file);
				Assert.Equal(temperatures, main.ThermochronArray.Single().Log);
			}, "OK", "OK", "OK", "OK", "OK", file, "OK");
		}

		[Fact]
		public void HygrochronMissionOpensAsItWasRead()
		{
			string rom = BusImage.DS1923(bus.Path, "0000005678CD", new DateTime(2026, 3, 2, 10, 0, 0), new[] { 4.5, 10, 6 }, new byte[] { 100, 130, 102 });
			string file = Path.Combine(bus.Path, "hygro.emd");
			Ui.Run(() =>
			{
				MainForm main = StartMainForm();
				OpenMission(main, rom, file);
				iButtonDS1922_3 live = main.ThermoHygrochronArray[0], opened = main.ThermoHygrochronArray[1];
				Assert.Equal(live.LogTemp, opened.LogTemp);
				Assert.Equal(live.LogHum, opened.LogHum);
			}, "OK", "OK", "OK", "OK", "OK", file, "OK");
		}

		[Fact]
		public void ProgramWindowsOpen()
		{
			List<string> shown = Ui.Run(() =>
			{
				MainForm main = StartMainForm();
				foreach (Form window in new Form[] { new DownloadForm(), new SetupForm(), new OptionsForm(), new PrintForm(), new GraphForm { GraphOpened = new string[0] } })
				{
					window.Show();
					Application.DoEvents();
					Assert.True(window.Visible);
				}
				Ui.Call(main, "aboutFormHandler");
			}, "OK", "OK", "OK");
			Assembly program = typeof(MainForm).Assembly;
			string about = shown.Last();
			Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product, about);
			Assert.Contains("Version " + program.GetName().Version + Environment.NewLine, about);
		}
	}
}
