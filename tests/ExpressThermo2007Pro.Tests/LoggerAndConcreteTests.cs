using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConcreteMaturity;
using Crownwood.DotNetMagic.Controls;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using USBEclo.OWEcloAPI;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class LoggerAndConcreteTests : IDisposable
	{
		readonly BusImage.Folder bus = new BusImage.Folder();

		public void Dispose()
		{
			bus.Dispose();
		}

		/// <summary>
		/// A concrete project holding one DS9108 set whose top, middle and bottom probes logged
		/// 23, 33 and 13 °C every 30 minutes (five samples), saved as the program saves it, opened
		/// again, and the set's window opened as double-clicking the set does. The set is put into
		/// the project behind the licence check, which refuses every logger of a bus scan.
		/// From the menu, the set is found as a bus scan finds it and Mission > Save asks for the file.
		/// </summary>
		DownloadForm OpenDS9108(MainForm main, bool fromMenu = false)
		{
			Ui.Set(main, "CMaturityModuleEnable", true);
			ConcreteMaturityDataSet.LogDataTableRow row = main.ConcreteDataSet.LogDataTable.NewLogDataTableRow();
			string[] probes = { "Top", "Middle", "Bottom" };
			double[] temperatures = { 23, 33, 13 };
			for (int i = 0; i < 3; i++)
			{
				string rom = BusImage.DS1921(bus.Path, "0000001234A" + i, new DateTime(2026, 3, 2, 10, 0, 0), Enumerable.Repeat(temperatures[i], 5).ToArray(), rate: 30);
				byte[] m = File.ReadAllBytes(Path.Combine(bus.Path, rom));
				// As the Save command fills it from the logger: user memory, registers, log.
				row[probes[i] + "SN"] = rom;
				row[probes[i] + "UserMemory"] = m.Take(0x200).ToArray();
				row[probes[i] + "RegistersMemoryRaw"] = m.Skip(0x200).Take(32).ToArray();
				row[probes[i] + "LogRaw"] = m.Skip(0x1000).ToArray();
				row.SensorID += rom;
			}
			main.ConcreteDataSet.LogDataTable.AddLogDataTableRow(row);
			string file = Path.Combine(bus.Path, "project.ecm");
			if (fromMenu)
			{
				main.DS9108Array = new[] { new[] { row.TopSN, row.MiddleSN, row.BottomSN } };
				Ui.Call(main, "saveToolStripButtonHandler");
			}
			else
				Ui.Call(main, "SaveToFileHandler", null, null, file, "");
			Ui.Call(main, "doubleClickFileHandler", file);
			TreeControl tree = (TreeControl)main._dockingManager.Contents.FindUniqueName(MainForm.iButtonTreeList).Control;
			Ui.Call(main, "downloadFileToolStripMenuItemHandler", tree.GetNodeFromKey(row.SensorID));
			return (DownloadForm)main._dockingManager.Contents.FindUniqueName(row.SensorID + MainForm.downloadForm).Control;
		}

		/// <summary>Selects the window's Log data tab, as a click on it does, and gives its table.</summary>
		static DataGridView LogTable(DownloadForm window)
		{
			Ui.Field<TabControl>(window, "dataTabControl").SelectedTab = Ui.Field<TabPage>(window, "parametersTabPage");
			Ui.Field<TabControl>(window, "dataTabControl").SelectedTab = Ui.Field<TabPage>(window, "logDataTabPage");
			Application.DoEvents();
			return Ui.Field<DataGridView>(window, "logDataGridView");
		}

		/// <summary>Asserts a column of the table: sample k shows k times the step.</summary>
		static void AssertSteps(DataGridView table, string column, double step)
		{
			for (int k = 0; k < 5; k++)
				Assert.Equal(k * step, double.Parse((string)table.Rows[k].Cells[column].Value), 3);
		}

		[Fact]
		public void RenamedLoggerKeepsItsNameAndNotes()
		{
			string rom = BusImage.DS1921(bus.Path, "0000001234AB", new DateTime(2026, 3, 2, 10, 0, 0), new double[] { 20, 21 });
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				DownloadForm window = MainFormTests.ReadLogger(main, rom);
				window.Show();
				TextBox name = Ui.Field<TextBox>(window, "iButtonNameTextBox");
				Assert.Equal(31, name.MaxLength);
				// A click on the name, a new name, then the Scratchpad tab and its notes take the focus.
				Ui.Call(window, "iButtonNameLabel_Click", null, EventArgs.Empty);
				name.Text = "Cold room 2";
				Ui.Field<TabControl>(window, "dataTabControl").SelectedTab = Ui.Field<TabPage>(window, "scratchpadTabPage");
				TextBox notes = Ui.Field<TextBox>(window, "dataScratchPadTextBox");
				notes.Focus();
				MainFormTests.WaitForDownload(main);
				// Renamed again, with Return; then the notes are written.
				Ui.Call(window, "iButtonNameLabel_Click", null, EventArgs.Empty);
				name.Text = "Cold room 3";
				Ui.Call(window, "iButtonNameTextBox_KeyUp", name, new KeyEventArgs(Keys.Return));
				MainFormTests.WaitForDownload(main);
				notes.Focus();
				notes.Text = "Door side";
				Ui.Click(window, "scratchPadUpdateButton");
				MainFormTests.WaitForDownload(main);
				iButtonDS1921 logger = main.ThermochronArray.Single();
				USBEclo.OneWire.Adapter.PortAdapter adapter = Ui.Field<USBEclo.OneWire.Adapter.PortAdapter>(main, "adapter");
				string written = "";
				Assert.True(logger.ReadScratchpad(adapter, 2, ref written));
				Assert.Equal("Door side", written);
				Assert.Equal("Cold room 3", logger.ReadFriendlyName(adapter));
				Assert.Equal("Cold room 3", Ui.Field<Label>(window, "iButtonNameLabel").Text);
			}, "OK", "OK", "OK", "OK", "OK", "OK");
		}

		[Fact]
		public void ConcreteProjectSetUpOnAFreshStartSavedReopenedAndChangedCopyRefused()
		{
			string file = Path.Combine(bus.Path, "project.ecm");
			List<string> shown = Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				Ui.Call(main, "setupProjectToolStripMenuItem_Click", null, EventArgs.Empty);
				SetupProjectForm setup = Application.OpenForms.OfType<SetupProjectForm>().Single();
				Ui.Field<TextBox[]>(setup, "boxes")[0].Text = "Bridge deck";
				setup.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				Assert.StartsWith("Bridge deck*", main.Text);
				OpenDS9108(main, true);
				Assert.Equal("Bridge deck", main.ConcreteDataSet.ProjectTable[0].ProjectName);
				Assert.Equal(new double[] { 13, 23, 33 }, main.ThermochronArray.Select(logger => logger.Log[4]).OrderBy(t => t));
				File.WriteAllText(file, File.ReadAllText(file).Replace("Bridge deck", "Bridge deck 2"));
				Ui.Call(main, "doubleClickFileHandler", file);
			}, "OK", "OK", file, "OK", "Yes", "OK");
			Assert.Contains(shown, m => m.Contains("The file signature or data is corrupted."));
		}

		[Fact]
		public void MaturityFollowsTheSampleInterval()
		{
			Ui.Run(() =>
			{
				DownloadForm window = OpenDS9108(MainFormTests.StartMainForm());
				Ui.Field<NumericUpDown>(window, "nurseSaulDatumTValue").Value = -10;
				Ui.Field<NumericUpDown>(window, "arrheniusActivationEnergyValue").Value = 44;
				Ui.Field<NumericUpDown>(window, "arrheniusTrefValue").Value = 23;
				// Nurse-Saul (checked in a new window): (T - datum) x 0.5 h a sample, in ºC·h.
				DataGridView table = LogTable(window);
				AssertSteps(table, "tTFTopCol", (23 + 10) * 0.5);
				AssertSteps(table, "tTFMidCol", (33 + 10) * 0.5);
				AssertSteps(table, "tTFBotCol", (13 + 10) * 0.5);
				// Arrhenius: e^(-E/R (1/Ta - 1/Tr)) x 0.5 h a sample, in hours at Tr, kelvin as 273 + ºC.
				Ui.Field<CheckBox>(window, "calculateArrheniusCheckBox").Checked = true;
				table = LogTable(window);
				AssertSteps(table, "tTFTopCol", 0.5);
				AssertSteps(table, "tTFMidCol", 0.5 * Math.Exp(-44000 / 8.314 * (1 / 306.0 - 1 / 296.0)));
				AssertSteps(table, "tTFBotCol", 0.5 * Math.Exp(-44000 / 8.314 * (1 / 286.0 - 1 / 296.0)));
			}, "OK", "OK", "OK");
		}

		[Fact]
		public void ProbeTableHeadsTemperatures()
		{
			Ui.Run(() =>
			{
				DataGridView table = LogTable(OpenDS9108(MainFormTests.StartMainForm()));
				Assert.StartsWith("Temp. top", table.Columns["temperatureCol"].HeaderText);
			}, "OK", "OK", "OK");
		}

		[Fact]
		public void ProjectCurveReachesTheDS9108Window()
		{
			string curveFile = Path.Combine(bus.Path, "C30 mix.xml");
			MaturityCurveDataSet curve = new MaturityCurveDataSet();
			for (int i = 0; i < 5; i++)
				curve.MaturityCurveDataTable.Rows.Add(100.0 * i, 10.0 * i);
			curve.UnitTable.Rows.Add(true);
			curve.WriteXml(curveFile);
			Ui.Run(() =>
			{
				MainForm main = MainFormTests.StartMainForm();
				Ui.Call(main, "setupProjectToolStripMenuItem_Click", null, EventArgs.Empty);
				SetupProjectForm setup = Application.OpenForms.OfType<SetupProjectForm>().Single();
				setup.Controls.OfType<Button>().Single(b => b.Text == "...").PerformClick();
				setup.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				DownloadForm window = OpenDS9108(main);
				Assert.Equal("C30 mix", Ui.Field<TextBox>(window, "maturityCurveTextBox").Text);
				// Strength is a tenth of the Nurse-Saul maturity on this curve: 16.5 ºC·h a sample on top.
				AssertSteps(LogTable(window), "MCurveTopCol", 1.65);
			}, "OK", "OK", curveFile, "OK");
		}
	}
}
