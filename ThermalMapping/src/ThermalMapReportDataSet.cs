/*
 * Builds a typed DataSet with two tables: SetupTable, whose columns begin with those
 * ThermalMapDataSet.SetupTableDataTable.AddSetupColumns adds and go on with the report's own
 * strings, tri-state ints, image bytes and a flag, and LayerScreenShotTable, one row per map
 * snapshot. Each table's overrides make NewRow build its own row class, so the typed indexers can
 * cast rows and the properties can read columns by name. The TableName each table sets is the key
 * the dataset's properties look up, and ThermalMapXReport binds to them as "SetupTable.x" and
 * "LayerScreenShotTable.x".
 */
using System;
using System.Data;

namespace ThermalMapping
{
	/// <summary>
	/// Data of the printed thermal-map report: the test setup (merged from ThermalMapDataSet.SetupTable) with the
	/// report's own fields, and the map snapshots the user sent to the report.
	/// </summary>
	public class ThermalMapReportDataSet : DataSet
	{
		public ThermalMapReportDataSet()
		{
			DataSetName = "ThermalMapReportDataSet";
			Tables.Add(new SetupTableDataTable());
			Tables.Add(new LayerScreenShotTableDataTable());
		}

		/// <summary>
		/// Tables returns null for a name it lacks, so if the TableName set in the table's
		/// constructor changed, this would give null rather than throw.
		/// </summary>
		public SetupTableDataTable SetupTable
		{
			get { return (SetupTableDataTable)Tables["SetupTable"]; }
		}

		public LayerScreenShotTableDataTable LayerScreenShotTable
		{
			get { return (LayerScreenShotTableDataTable)Tables["LayerScreenShotTable"]; }
		}

		public class SetupTableDataTable : TypedTableBase<SetupTableRow>
		{
			public SetupTableDataTable()
			{
				TableName = "SetupTable";
				// The shared setup columns go in first; ProcessedBy, and the ModelName, SetupBy
				// and SetupNotes columns the report binds, are not added here, so they rely on
				// this call.
				ThermalMapDataSet.SetupTableDataTable.AddSetupColumns(this);
				foreach (string c in new string[] { "FileName", "ProcessNotes", "SampleRate", "FirstSample", "LastSample", "Scratchpad" })
					Columns.Add(c, typeof(string));
				// 1, 2, 3 = check box unchecked, checked, indeterminate.
				foreach (string c in new string[] { "LogTemp", "LogHum", "TempHighRes", "HumHighRes" })
					Columns.Add(c, typeof(int));
				Columns.Add("Graph", typeof(byte[]));
				Columns.Add("SensorLayout", typeof(byte[]));
				Columns.Add("ShowCriteriaAnalysis", typeof(bool));
			}

			/// <summary>
			/// Throws IndexOutOfRangeException past the last row; the report always reads row 0, so
			/// the table needs a row before printing.
			/// </summary>
			public SetupTableRow this[int index] { get { return (SetupTableRow)Rows[index]; } }
			protected override DataTable CreateInstance() { return new SetupTableDataTable(); }
			protected override Type GetRowType() { return typeof(SetupTableRow); }
			/// <summary>
			/// Together with GetRowType, this makes NewRow return a SetupTableRow, which the
			/// indexer's cast needs; CreateInstance lets Clone and Copy return this class.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SetupTableRow(builder); }
		}

		public class SetupTableRow : DataRow
		{
			internal SetupTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// The string and byte[] getters use as, so a DBNull cell reads as null; the int, bool
			/// and DateTime getters cast instead and throw InvalidCastException on an unset cell.
			/// </summary>
			public string FileName { get { return this["FileName"] as string; } set { this["FileName"] = value; } }
			public string ProcessedBy { get { return this["ProcessedBy"] as string; } set { this["ProcessedBy"] = value; } }
			public string ProcessNotes { get { return this["ProcessNotes"] as string; } set { this["ProcessNotes"] = value; } }
			public string SampleRate { get { return this["SampleRate"] as string; } set { this["SampleRate"] = value; } }
			public string FirstSample { get { return this["FirstSample"] as string; } set { this["FirstSample"] = value; } }
			public string LastSample { get { return this["LastSample"] as string; } set { this["LastSample"] = value; } }
			public string Scratchpad { get { return this["Scratchpad"] as string; } set { this["Scratchpad"] = value; } }
			public int LogTemp { get { return (int)this["LogTemp"]; } set { this["LogTemp"] = value; } }
			public int LogHum { get { return (int)this["LogHum"]; } set { this["LogHum"] = value; } }
			public int TempHighRes { get { return (int)this["TempHighRes"]; } set { this["TempHighRes"] = value; } }
			public int HumHighRes { get { return (int)this["HumHighRes"]; } set { this["HumHighRes"] = value; } }
			public byte[] Graph { get { return this["Graph"] as byte[]; } set { this["Graph"] = value; } }
			public byte[] SensorLayout { get { return this["SensorLayout"] as byte[]; } set { this["SensorLayout"] = value; } }
			public bool ShowCriteriaAnalysis { get { return (bool)this["ShowCriteriaAnalysis"]; } set { this["ShowCriteriaAnalysis"] = value; } }
		}

		public class LayerScreenShotTableDataTable : TypedTableBase<LayerScreenShotTableRow>
		{
			public LayerScreenShotTableDataTable()
			{
				TableName = "LayerScreenShotTable";
				Columns.Add("Graph", typeof(byte[]));
				Columns.Add("CurrentTime", typeof(DateTime));
				Columns.Add("LayoutActive", typeof(string));
				Columns.Add("Notes", typeof(string));
				Columns.Add("PrintOk", typeof(bool));
			}

			public LayerScreenShotTableRow this[int index] { get { return (LayerScreenShotTableRow)Rows[index]; } }
			/// <summary>
			/// The new row is not yet in the table; it joins only through
			/// AddLayerScreenShotTableRow.
			/// </summary>
			public LayerScreenShotTableRow NewLayerScreenShotTableRow() { return (LayerScreenShotTableRow)NewRow(); }
			public void AddLayerScreenShotTableRow(LayerScreenShotTableRow row) { Rows.Add(row); }
			public void RemoveLayerScreenShotTableRow(LayerScreenShotTableRow row) { Rows.Remove(row); }
			protected override DataTable CreateInstance() { return new LayerScreenShotTableDataTable(); }
			protected override Type GetRowType() { return typeof(LayerScreenShotTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LayerScreenShotTableRow(builder); }
		}

		public class LayerScreenShotTableRow : DataRow
		{
			internal LayerScreenShotTableRow(DataRowBuilder builder) : base(builder) { }
			public byte[] Graph { get { return this["Graph"] as byte[]; } set { this["Graph"] = value; } }
			/// <summary>
			/// This cast throws on a row whose time was never set; PrintOk does the same, which is
			/// why the report checks IsNull("PrintOk") first.
			/// </summary>
			public DateTime CurrentTime { get { return (DateTime)this["CurrentTime"]; } set { this["CurrentTime"] = value; } }
			public string LayoutActive { get { return this["LayoutActive"] as string; } set { this["LayoutActive"] = value; } }
			public string Notes { get { return this["Notes"] as string; } set { this["Notes"] = value; } }
			public bool PrintOk { get { return (bool)this["PrintOk"]; } set { this["PrintOk"] = value; } }
		}
	}
}
