/*
 * Builds a grid of logger positions from three counts (layers, vertical planes, depth planes) and
 * fills in serial numbers from a bus search or by hand. It then writes a ThermalMapDataSet with
 * one setup row and one log row per position, each marked NoData. BuildGrid rebuilds the grid
 * whenever a count changes and keeps the serials of positions that still exist. OpenAdapter and
 * Search are internal static, so DownloadTestForm finds loggers the same way. Each caller must
 * free the port it receives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using USBEclo;
using USBEclo.OneWire.Adapter;
using USBEclo.OWEcloAPI;
using ThermalMapping.Resources;

namespace ThermalMapping
{
	/// <summary>
	/// Sets up a thermal-mapping test: the grid of layers, vertical and depth planes, and the logger
	/// placed at each position, read from the 1-Wire bus or typed in. Saves it as a signed setup file,
	/// which DownloadTestForm fills with the loggers' data.
	/// </summary>
	public class TestSetupWizardForm : Form
	{
		/// <summary>
		/// Passed with a licence path to every logger object created here and in DownloadTestForm.
		/// </summary>
		internal const string LoggerKey = "52270F8D-5FD1-48CF-A9D5-C3F49E8C33C0";
		/// <summary>
		/// Used both for the count row labels, with an s added, and for the first three grid column
		/// headers, in this order.
		/// </summary>
		private static readonly string[] axes = { "Layer", "Vertical plane", "Depth plane" };
		private TextBox nameTextBox = new TextBox(), unitsTextBox = new TextBox(), setupByTextBox = new TextBox();
		private TextBox notesTextBox = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };
		private ComboBox modelComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private NumericUpDown[] counts = new NumericUpDown[3], distances = new NumericUpDown[3];
		private DataGridView grid = new DataGridView();
		private Label statusLabel = new Label();

		/// <summary>Demo licence: the form says so.</summary>
		public bool DemoMode { get; set; }

		public TestSetupWizardForm()
		{
			Text = "Thermal mapping test setup";
			ClientSize = new Size(640, 420);
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			modelComboBox.Items.AddRange(new object[] { "DS1921G", "DS1922L", "DS1922T", "DS1922E", "DS1923" });
			modelComboBox.SelectedIndex = 0;
			unitsTextBox.Text = "m";
			Row("Test name", 10, nameTextBox, 160);
			Row("Logger model", 36, modelComboBox, 160);
			Controls.Add(new Label { Text = "Count", Bounds = new Rectangle(125, 62, 50, 16) });
			Controls.Add(new Label { Text = "Distance", Bounds = new Rectangle(180, 62, 105, 16) });
			for (int i = 0; i < 3; i++)
			{
				counts[i] = new NumericUpDown { Minimum = 1, Maximum = 99, Value = 2 };
				// Value is set in the initializer before this handler is attached, so BuildGrid
				// cannot run while later entries of counts are still null. The constructor calls
				// it once at the end.
				counts[i].ValueChanged += BuildGrid;
				distances[i] = new NumericUpDown { Maximum = 10000, DecimalPlaces = 2, Value = 1 };
				Row(axes[i] + "s", 80 + 26 * i, counts[i], 50);
				distances[i].SetBounds(180, 80 + 26 * i, 105, 20);
				Controls.Add(distances[i]);
			}
			Row("Distance units", 158, unitsTextBox, 160);
			Row("Setup by", 184, setupByTextBox, 160);
			Row("Notes", 210, notesTextBox, 160);
			notesTextBox.Height = 122;
			grid.SetBounds(300, 10, 330, 322);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = grid.RowHeadersVisible = false;
			foreach (string axis in axes)
			{
				DataGridViewColumn column = grid.Columns[grid.Columns.Add(axis, axis)];
				column.ReadOnly = true;
				column.Width = 60;
			}
			grid.Columns.Add("SN", "Serial number");
			grid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Controls.Add(grid);
			statusLabel.SetBounds(10, 346, 620, 20);
			statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.Add(statusLabel);
			AddButton(10, "Read loggers").Click += readButton_Click;
			AddButton(120, "Save...").Click += saveButton_Click;
			Button close = AddButton(530, "Close");
			close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			close.DialogResult = DialogResult.Cancel;
			CancelButton = close;
			BuildGrid(null, null);
		}

		private void Row(string text, int y, Control control, int width)
		{
			Controls.Add(new Label { Text = text, Bounds = new Rectangle(10, y + 3, 115, 16) });
			control.SetBounds(125, y, width, 20);
			Controls.Add(control);
		}

		private Button AddButton(int x, string text)
		{
			Button button = new Button { Text = text, Bounds = new Rectangle(x, 380, 100, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
			Controls.Add(button);
			return button;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DemoMode)
				statusLabel.Text = TMapStrings.msgDemoMode;
		}

		/// <summary>One row per grid position (layer, vertical plane, depth plane; 1-based), keeping the serial numbers already placed.</summary>
		private void BuildGrid(object sender, EventArgs e)
		{
			// Serials are saved under a key such as "2,1,3" built from the cell values, which hold
			// the ints added below. A position therefore keeps its serial across rebuilds for as
			// long as it still exists.
			Dictionary<string, object> placed = new Dictionary<string, object>();
			foreach (DataGridViewRow r in grid.Rows)
				placed[r.Cells[0].Value + "," + r.Cells[1].Value + "," + r.Cells[2].Value] = r.Cells[3].Value;
			grid.Rows.Clear();
			object sn;
			// Layer is the outer loop and depth the inner one, so 2×2×2 gives rows 1,1,1 then
			// 1,1,2 then 1,2,1 … up to 2,2,2. Raising layers to 3 adds four rows at the end;
			// TryGetValue finds no serial for them and gives null.
			for (int l = 1; l <= counts[0].Value; l++)
				for (int v = 1; v <= counts[1].Value; v++)
					for (int d = 1; d <= counts[2].Value; d++)
					{
						placed.TryGetValue(l + "," + v + "," + d, out sn);
						grid.Rows.Add(l, v, d, sn);
					}
		}

		/// <summary>Places the loggers on the bus in grid order: those of the model most of them are.</summary>
		private void readButton_Click(object sender, EventArgs e)
		{
			PortAdapter adapter = OpenAdapter();
			if (adapter == null)
			{
				MessageBox.Show(this, TMapStrings.msgUSBAdapterNotPresent, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				// Model may query each logger over the bus. Any exception from it or from Search
				// lands in the catch below before anything is placed.
				List<string> found = Search(adapter), models = found.ConvertAll(sn => Model(adapter, sn));
				// Picks the most common model, so three DS1922L and two DS1921G give DS1922L.
				// GroupBy keeps first-appearance order and OrderByDescending is stable, so a tie
				// goes to the model found first; an empty bus gives null.
				string model = models.GroupBy(m => m).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
				int placed = 0;
				// Loggers of the chosen model fill rows from the top in search order. Loggers of
				// other models, and any beyond the grid's row count, are left out.
				for (int i = 0; i < found.Count; i++)
					if (models[i] == model && placed < grid.Rows.Count)
						grid.Rows[placed++].Cells[3].Value = found[i];
				// Rows not reached are cleared, so a search replaces every serial typed earlier,
				// even when it places none.
				for (int i = placed; i < grid.Rows.Count; i++)
					grid.Rows[i].Cells[3].Value = null;
				if (model != null)
					modelComboBox.SelectedItem = model;
				statusLabel.Text = string.Format("{0} loggers found, {1} placed.", found.Count, placed);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				adapter.FreePort();
			}
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			ThermalMapDataSet data = new ThermalMapDataSet();
			ThermalMapDataSet.SetupTableRow setup = (ThermalMapDataSet.SetupTableRow)data.SetupTable.NewRow();
			setup.ModelName = (string)modelComboBox.SelectedItem;
			setup.LayerCount = (int)counts[0].Value;
			setup.VerticalCount = (int)counts[1].Value;
			setup.DepthCount = (int)counts[2].Value;
			setup.LayerDistance = (double)distances[0].Value;
			setup.VerticalDistance = (double)distances[1].Value;
			setup.DepthDistance = (double)distances[2].Value;
			setup.DistanceUnits = unitsTextBox.Text;
			setup.SetupBy = setupByTextBox.Text;
			setup.SetupNotes = notesTextBox.Text;
			// The map shows "(Empty)" as a blank box: nothing is processed yet.
			setup.ProcessedBy = setup.ProcessNotes1 = "(Empty)";
			data.SetupTable.Rows.Add(setup);
			foreach (DataGridViewRow r in grid.Rows)
			{
				// Convert.ToString turns a null cell into an empty string, so an empty position
				// passes and is saved with an empty SN. Any other value must be 16 hex digits
				// after trimming and upper-casing; otherwise saving stops before the file dialog
				// opens.
				string sn = Convert.ToString(r.Cells[3].Value).Trim().ToUpperInvariant();
				if (sn != "" && !Regex.IsMatch(sn, "^[0-9A-F]{16}$"))
				{
					MessageBox.Show(this, TMapStrings.msgInvalidiButton + Environment.NewLine + sn, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Positions are 0-based in the file; a position with no logger, or not yet downloaded, has NoData.
				ThermalMapDataSet.LogDataTableRow row = (ThermalMapDataSet.LogDataTableRow)data.LogDataTable.NewRow();
				row.SN = sn;
				// Cells hold the 1-based ints that BuildGrid added. Subtracting 1 gives the
				// 0-based positions, to which DownloadTestForm adds 1 back for display.
				row.Layer = (int)r.Cells[0].Value - 1;
				row.VerticalPlane = (int)r.Cells[1].Value - 1;
				row.DepthPlane = (int)r.Cells[2].Value - 1;
				row.NoData = true;
				data.LogDataTable.Rows.Add(row);
			}
			// The test name only suggests the file name; no column of the setup row stores it.
			SaveFileDialog dialog = new SaveFileDialog { Filter = TMapStrings.SetupFileDialogFilter, Title = TMapStrings.SaveSetupFile, FileName = nameTextBox.Text };
			if (dialog.ShowDialog(this) != DialogResult.OK)
				return;
			try
			{
				ThermalMapForm.SaveTestFile(data, dialog.FileName);
				statusLabel.Text = TMapStrings.stringFileSaved;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>The first adapter that opens, tried in the program's order (serial, USB1, COM1), or null.</summary>
		internal static PortAdapter OpenAdapter()
		{
			PortAdapter[] adapters = { new SerialAdapter(), new TMEXAdapter(TMEXPortType.USB), new TMEXAdapter(TMEXPortType.Serial) };
			string[] ports = { null, "USB1", "COM1" };
			// Adapters are tried in array order and paired by index with ports. An exception from
			// one is swallowed so that the next is tried.
			for (int i = 0; i < adapters.Length; i++)
				try
				{
					if (adapters[i].OpenPort(ports[i]))
						return adapters[i];
				}
				catch
				{
				}
			return null;
		}

		/// <summary>Serial numbers of the DS1921 (family 0x21), then the DS1922/DS1923 (0x41) loggers on the bus.</summary>
		internal static List<string> Search(PortAdapter adapter)
		{
			List<string> found = new List<string>();
			byte[] id = new byte[8];
			// Exclusive use of the adapter is held across both searches and released in finally,
			// even when a search throws.
			adapter.BeginExclusive(true);
			try
			{
				// Each family gets its own Reset and TargetFamily search, so all DS1921 serials
				// come before the others. The one id buffer is reused and converted to a string on
				// each hit.
				foreach (int family in new int[] { 0x21, 0x41 })
				{
					adapter.Reset();
					adapter.TargetFamily(family);
					for (bool more = adapter.GetFirstDevice(id, 0); more; more = adapter.GetNextDevice(id, 0))
						found.Add(OWEclo.AddressToString(id));
				}
			}
			finally
			{
				adapter.EndExclusive();
			}
			return found;
		}

		/// <summary>The model name the map expects (the family's name); a DS1921 tells no more than its family code.</summary>
		private static string Model(PortAdapter adapter, string sn)
		{
			// A DS1921 is named from its serial alone, without touching the bus, and always as
			// DS1921G. Other loggers are asked for their family over the bus.
			if (sn.StartsWith("21"))
				return "DS1921G";
			iButtonDS1922_3 logger = new iButtonDS1922_3(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo Professional\ExpressThermo2007.lic", LoggerKey);
			logger.SerialNumberAsString = sn;
			logger.CheckiButtonFamilly(adapter);
			return logger.MissionParameters.iButtonFamily.ToString();
		}
	}
}
