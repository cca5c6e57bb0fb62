/*
 * Runs jobs of the main window from start to end against a simulated 1-Wire bus. Each test writes
 * logger memory images into its own temporary bus folder, which is created in the field
 * initializer and removed in Dispose. Ui.Run runs the UI code and is given, in order, the replies
 * for the dialogs that code opens, such as "OK", "Yes" or a file path; it returns the texts that
 * were shown. Afterwards a test checks the logger's image file, a report dataset or the window's
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using USBEclo.OWEcloAPI;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>One test for each job of the main window that has none elsewhere.</summary>
	public class JobTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so each test gets its own folder, and
		/// USBECLO_BUS points the program at only that test's images.
		/// </summary>
		readonly BusImage.Folder bus = new BusImage.Folder();
		/// <summary>
		/// One fixed mission start, so logged times can be compared exactly.
		/// </summary>
		static readonly DateTime start = new DateTime(2026, 3, 2, 10, 0, 0);

		public void Dispose()
		{
			bus.Dispose();
		}

		/// <summary>The Setup window as openNewMissionFromTemplate opens it once the bus scan has found the logger.</summary>
		static SetupForm OpenSetup(MainForm main, string rom, bool fromTemplate)
		{
			iButtonDS1921 logger = new iButtonDS1921(main.LicencePath, "YOUR-LICENCE-KEY");
			logger.SerialNumberAsString = rom;
			logger.MissionParameters.SerialAddressString = rom;
			SetupForm setup = new SetupForm { Tag = MainForm.setupForm, isDS9108 = false };
			// fromTemplate decides whether the window fills its fields from a saved template; the
			// template test passes true.
			Assert.True(setup.initiButtonClass(logger, null, fromTemplate));
			setup.Show();
			// DoEvents lets the messages from Show run before the test reads or sets any control.
			Application.DoEvents();
			return setup;
		}

		/// <summary>Sets a value as the user types it, running the control's ValueChanged handler.</summary>
		static void Set(object form, string numericUpDown, double value)
		{
			// Setting Value raises ValueChanged only when the value changes; a value outside the
			// control's Minimum to Maximum throws, and the cast to decimal keeps 2.5 or 121.1
			// exact.
			Ui.Field<NumericUpDown>(form, numericUpDown).Value = (decimal)value;
		}

		[Fact]
		public void SetupWindowRefusesPastStartAndProgramsLogger()
		{
			string rom = BusImage.DS1921(bus.Path, "0000001234B1", start, new double[] { 20, 21, 22 });
			string image = Path.Combine(bus.Path, rom);
			// A snapshot, to prove that the refused programming leaves the image unchanged byte
			// for byte.
			byte[] before = File.ReadAllBytes(image);
			List<string> shown = Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				SetupForm setup = OpenSetup(main, rom, false);
				// A click on the empty notes page programs nothing.
				Ui.Call(Ui.Field<Control>(setup, "programScratchPadTabPage"), "OnClick", EventArgs.Empty);
				Ui.Field<RadioButton>(setup, "programStartInRadioButton").Checked = true;
				// A start time one day in the past must be refused with the wrongDelayDefenition
				// message, which is checked after the run.
				Ui.Field<DateTimePicker>(setup, "programDatePicker").Value = DateTime.Now.AddDays(-1);
				Ui.Call(setup, "programButton_Click", null, EventArgs.Empty);
				Assert.Equal(before, File.ReadAllBytes(image));

				Ui.Field<RadioButton>(setup, "programStartDelayRadioButton").Checked = true;
				Set(setup, "programStartDelayNumericUpDown", 300);
				Set(setup, "programSampleRateNumericUpDown", 5);
				Ui.Field<CheckBox>(setup, "programTemperatureThresholdHighCheckBox").Checked = true;
				Set(setup, "programTemperatureThresholdHighNumericUpDown", 30);
				Ui.Field<CheckBox>(setup, "programTemperatureThresholdLowCheckBox").Checked = true;
				Set(setup, "programTemperatureThresholdLowNumericUpDown", 2.5);
				// The programming goes on behind the bus scan, as programButtonHandler goes on once
				// the licence has accepted the logger.
				MainFormTests.AcceptLogger(main, rom);
				Ui.Call(setup, "getProgramThermochronSettings", setup.Thermochron);
			}, "OK", "OK", "OK", "OK", "OK", "OK");
			Assert.Contains(new ResourceManager("ExpressThermo2007Pro.Resources.Strings", typeof(MainForm).Assembly).GetString("wrongDelayDefenition"), shown);
			byte[] m = File.ReadAllBytes(image);
			Assert.Equal(5, m[0x20D]);
			// The delay is stored low byte first: 300 is 0x012C, so 0x2C sits at 0x212 and 0x01 at
			// 0x213.
			Assert.Equal(300, m[0x212] | m[0x213] << 8);
			// Thresholds use the same encoding as the log, (T + 40) × 2: 30 °C gives 140, and 2.5
			// °C gives 85.
			Assert.Equal((30 + 40) * 2, m[0x20C]);
			Assert.Equal((2.5 + 40) * 2, m[0x20B]);
			// Checking both threshold boxes sets bits 0x02 and 0x04 in this register.
			Assert.Equal(0x06, m[0x20E] & 0x06);
			// 0x20 is the bit BusImage sets for a running mission, so after programming the logger
			// counts as running.
			Assert.Equal(0x20, m[0x214] & 0x20);
			// Programming also clears the sample count and the three bytes logged before.
			Assert.Equal(0, m[0x21A] | m[0x21B]);
			Assert.All(m.Skip(0x1000).Take(3), b => Assert.Equal(0, b));
		}

		[Fact]
		public void SetupSavedAsTemplateFillsSetupWindowAgain()
		{
			string rom = BusImage.DS1921(bus.Path, "0000001234B2", start, new double[] { 20 });
			string template = Path.Combine(bus.Path, "mission.emt");
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				SetupForm setup = OpenSetup(main, rom, false);
				Ui.Field<RadioButton>(setup, "programStartDelayRadioButton").Checked = true;
				Set(setup, "programStartDelayNumericUpDown", 90);
				Set(setup, "programSampleRateNumericUpDown", 10);
				Ui.Field<CheckBox>(setup, "programTemperatureThresholdHighCheckBox").Checked = true;
				Set(setup, "programTemperatureThresholdHighNumericUpDown", 28.5);
				setup.saveMissionAsTemplate();
				setup.Close();

				// The template path appears twice among the replies: once for the save dialog and
				// once for the dialog this menu item opens.
				Ui.Call(main, "missionTemplateToolStripMenuItemHandler");
				setup = OpenSetup(main, rom, true);
				Assert.True(Ui.Field<RadioButton>(setup, "programStartDelayRadioButton").Checked);
				Assert.Equal(90, Ui.Field<NumericUpDown>(setup, "programStartDelayNumericUpDown").Value);
				Assert.Equal(10, Ui.Field<NumericUpDown>(setup, "programSampleRateNumericUpDown").Value);
				Assert.True(Ui.Field<CheckBox>(setup, "programTemperatureThresholdHighCheckBox").Checked);
				Assert.Equal(28.5m, Ui.Field<NumericUpDown>(setup, "programTemperatureThresholdHighNumericUpDown").Value);
				// The low threshold was never checked, so it must stay off after loading the
				// template.
				Assert.False(Ui.Field<CheckBox>(setup, "programTemperatureThresholdLowCheckBox").Checked);
			}, "OK", "OK", "OK", template, template, "OK", "OK");
		}

		[Fact]
		public void StopsMissionOfLoggerWhoseWindowIsOpen()
		{
			// running: true sets the 0x20 bit that the stop command is expected to clear.
			string rom = BusImage.DS1921(bus.Path, "0000001234B3", start, new double[] { 20, 21 }, running: true);
			string file = Path.Combine(bus.Path, "running.emd");
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				MainFormTests.OpenMission(main, rom, file);
				Ui.Call(main, "stopToolStripButtonHandler");
			}, "OK", "OK", "OK", "OK", "OK", file, "OK", "Yes");
			Assert.Equal(0, File.ReadAllBytes(Path.Combine(bus.Path, rom))[0x214] & 0x20);
		}

		/// <summary>PU or F0 worked out by the textbook formula: Σ Δt·10^((T − Tref)/z) over the samples above Tmin, in minutes.</summary>
		static double Lethality(double[] log, double minutes, double tref, double z, double tmin)
		{
			// For example, with Tref 60 and z 7, a sample at 67 adds 255 × 10^1 = 2550 minutes;
			// samples at or below tmin add nothing, since the test is a strict >.
			return log.Where(t => t > tmin).Sum(t => minutes * Math.Pow(10, (t - tref) / z));
		}

		[Fact]
		public void ThermalTreatmentComputesPuAndF0AndKeepsPreset()
		{
			// There are 23 samples: a rise from 20 to 74.5, sixteen at 85, then 60 and 30. A rate
			// of 255 minutes, the largest byte, is the step Δt. With tmin 50 only 20 and 30 are
			// left out; with tmin 80 only the 85s count.
			double[] log = new[] { 20, 53, 60, 67, 74.5 }.Concat(Enumerable.Repeat(85.0, 16)).Concat(new[] { 60.0, 30 }).ToArray();
			string rom = BusImage.DS1921(bus.Path, "0000001234B4", start, log, rate: 255);
			// The program keeps its presets next to the executable: under test, the test host's.
			string presets = Path.Combine(Application.StartupPath, "TTTemplates.xml");
			// The presets file sits in the test host's shared folder, so it is deleted even when
			// an assertion fails, so that it does not carry into later runs.
			try
			{
				Ui.Run(() =>
				{
					MainForm main = MainFormTests.StartMainForm();
					DownloadForm window = MainFormTests.ReadLogger(main, rom);
					// As MainForm sets it once the thermal-treatment module (M2000) is licensed.
					window.TTModule = true;
					window.Show();
					Application.DoEvents();
					TextBox result = Ui.Field<TextBox>(window, "pasteurizationPValueResultTextBox");
					Ui.Field<CheckBox>(window, "pasteurizationComputePValueCheckBox").Checked = true;
					Set(window, "pasteurizationTrefValueNumericUpDown", 60);
					Set(window, "pasteurizationZValueNumericUpDown", 7);
					Set(window, "pasteurizationTMinNumericUpDown", 50);
					// The result box is expected to update after each Set, and both sides format
					// with "0.000" in the same culture.
					Assert.Equal(Lethality(log, 255, 60, 7, 50).ToString("0.000"), result.Text);

					// Sterilization uses the same Tref, z and Tmin controls and the same result
					// box as pasteurization.
					Ui.Field<CheckBox>(window, "sterilizationComputeSValueCheckBox").Checked = true;
					Set(window, "pasteurizationTrefValueNumericUpDown", 121.1);
					Set(window, "pasteurizationZValueNumericUpDown", 10);
					Set(window, "pasteurizationTMinNumericUpDown", 80);
					Assert.Equal(Lethality(log, 255, 121.1, 10, 80).ToString("0.000"), result.Text);

					Ui.Call(window, "presetConfigNewButton_Click", null, EventArgs.Empty);
					Ui.Field<ComboBox>(window, "presetConfigComboBox").Text = "Cans";
					Ui.Field<CheckBox>(window, "sterilizationComputeSValueCheckBox").Checked = true;
					Set(window, "pasteurizationTrefValueNumericUpDown", 121.1);
					Set(window, "pasteurizationZValueNumericUpDown", 10);
					Set(window, "pasteurizationTMinNumericUpDown", 100);
					Ui.Call(window, "presetConfigSaveButton_Click", null, EventArgs.Empty);
					Assert.True(File.Exists(presets), presets);

					// A second window is expected to load the saved preset when it is shown, with
					// its name and its values.
					DownloadForm other = new DownloadForm { TTModule = true, Tag = "Live", ThisSerial = rom };
					other.Show();
					Application.DoEvents();
					Assert.Equal("Cans", Ui.Field<ComboBox>(other, "presetConfigComboBox").Text);
					Assert.True(Ui.Field<CheckBox>(other, "sterilizationComputeSValueCheckBox").Checked);
					Assert.Equal(121.1m, Ui.Field<NumericUpDown>(other, "pasteurizationTrefValueNumericUpDown").Value);
					Assert.Equal(10m, Ui.Field<NumericUpDown>(other, "pasteurizationZValueNumericUpDown").Value);
					Assert.Equal(100m, Ui.Field<NumericUpDown>(other, "pasteurizationTMinNumericUpDown").Value);
				}, "OK", "OK", "OK", "OK", "OK");
			}
			finally
			{
				File.Delete(presets);
			}
		}

		[Fact]
		public void ReportDataSetHoldsNameStatisticsAndLog()
		{
			double[] temperatures = { 20, 22.5, 21 };
			string rom = BusImage.DS1921(bus.Path, "0000001234B5", start, temperatures, name: "Cold room");
			// A high alarm at 30.5 ºC: (30.5 + 40) / 0.5 in its register, and its enable bit.
			string image = Path.Combine(bus.Path, rom);
			byte[] m = File.ReadAllBytes(image);
			m[0x20C] = 141;
			m[0x20E] |= 0x02;
			File.WriteAllBytes(image, m);
			string file = Path.Combine(bus.Path, "report.emd");
			ReportDataSet data = null;
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				data = MainFormTests.OpenMission(main, rom, file).BuildPrintedReportDataSet();
			}, "OK", "OK", "OK", "OK", "OK", file, "OK");
			Assert.Equal("Cold room", data.GlobalTable[0].Name);
			// The statistics of 20, 22.5 and 21 carry a sign and one decimal: the maximum is +22.5
			// and the minimum +20.0.
			Assert.Contains("30.5", data.MissionSummaryTable.Single().TemperatureHighThreshold);
			Assert.Contains("+22.5", data.MissionSummaryTable.Single().StatsTempMax);
			Assert.Contains("+20.0", data.MissionSummaryTable.Single().StatsTempMin);
			Assert.Equal(temperatures, data.LogTable.Select(r => r.Temperature));
			// The start has zero seconds, and BusImage stores the mission start to the minute, so
			// the first sample's time can equal it exactly.
			Assert.Equal(start, data.LogTable.First().LogDateTime);
		}

		/// <summary>The program's settings, which the Options window saves.</summary>
		static ApplicationSettingsBase Settings
		{
			// The program's Settings class is reached by reflection through its static Default
			// property.
			get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ExpressThermo2007Pro.Properties.Settings").GetProperty("Default").GetValue(null); }
		}

		[Fact]
		public void OptionsKeepFahrenheitAndWindowShowsIt()
		{
			string rom = BusImage.DS1921(bus.Path, "0000001234B6", start, new double[] { 20, 25 });
			string file = Path.Combine(bus.Path, "units.emd");
			try
			{
				Ui.Run(() =>
				{
					MainForm main = MainFormTests.StartMainForm();
					DownloadForm window = MainFormTests.OpenMission(main, rom, file);
					Ui.Call(main, "optionsToolStripMenuItemHandler");
					// Reload reads the saved values again, so the assertion checks what the
					// Options window saved and not only what is held in memory.
					Settings.Reload();
					Assert.False((bool)Settings["OptionsCelsius"]);
					Ui.Field<Crownwood.DotNetMagic.Controls.TabControl>(window, "dataTabControl").SelectedTab = Ui.Field<Crownwood.DotNetMagic.Controls.TabPage>(window, "statisticTabPage");
					// The maximum of 25 °C is 77 °F, so the statistics show +77.0 once Fahrenheit
					// is chosen.
					Assert.Equal("+77.0", Ui.Field<TextBox>(window, "statsTempMaxTextBox").Text);
				}, "OK", "OK", "OK", "OK", "OK", file, "OK", "Fahrenheit (ºF)", "OK");
			}
			finally
			{
				// Celsius is saved back even on failure, so that later tests start from it.
				Settings["OptionsCelsius"] = true;
				Settings.Save();
			}
		}

		[Fact]
		public void ImportFromTempTecROpensChosenFiles()
		{
			string first = BusImage.DS1921(bus.Path, "0000001234B7", start, new double[] { 20 });
			string second = BusImage.DS1921(bus.Path, "0000001234B8", start, new double[] { 21 });
			string[] files = { Path.Combine(bus.Path, "first.emd"), Path.Combine(bus.Path, "second.emd") };
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				foreach (string rom in new[] { first, second })
				{
					MainFormTests.ReadLogger(main, rom);
					Ui.Call(main, "SaveToFileHandler", main.FindThermochron(rom, main.ThermochronArray), null, "", "");
				}
				Ui.Call(main, "importFromTempTecRToolStripMenuItem_Click", null, EventArgs.Empty);
				MainFormTests.WaitForDownload(main);
				// Each Window menu item's tag begins with the 16-character ROM id (family,
				// 12-digit serial, CRC), so the two files must open in the order they were chosen.
				Assert.Equal(new[] { first, second }, main.MainFormWindowMenu.DropDownItems.Cast<ToolStripMenuItem>().Select(i => i.Tag.ToString().Substring(0, 16)));
			}, "OK", "OK", "OK", "OK", "OK", files[0], "OK", "OK", "OK", files[1], "OK", "Import...", "\"" + string.Join("\" \"", files) + "\"");
		}
	}
}
