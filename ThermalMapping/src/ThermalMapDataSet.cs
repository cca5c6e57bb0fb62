/*
 * Defines a typed DataSet with two tables. The setup table is expected to hold one row whose
 * model, grid counts, spacing and notes describe the test. The log table holds one row per logger
 * position, and rows come back from both tables as typed row classes with properties over the
 * columns. TestSetupWizardForm writes the setup row and empty log rows; DownloadTestForm fills
 * LogRaw, RegistersMemoryRaw and CalibrationRaw and clears NoData.
 */
using System;
using System.Data;

namespace ThermalMapping
{
	/// <summary>
	/// A thermal-mapping test setup file: the grid of loggers (counts and spacing of layers, vertical and depth
	/// planes) and, per logger, its place in the grid and its raw memory.
	/// </summary>
	public class ThermalMapDataSet : DataSet
	{
		public ThermalMapDataSet()
		{
			// The properties below find the tables by the names their constructors set, SetupTable
			// and LogDataTable.
			DataSetName = "ThermalMapDataSet";
			Tables.Add(new SetupTableDataTable());
			Tables.Add(new LogDataTableDataTable());
		}

		public SetupTableDataTable SetupTable
		{
			get { return (SetupTableDataTable)Tables["SetupTable"]; }
		}

		public LogDataTableDataTable LogDataTable
		{
			get { return (LogDataTableDataTable)Tables["LogDataTable"]; }
		}

		public class SetupTableDataTable : TypedTableBase<SetupTableRow>
		{
			public SetupTableDataTable()
			{
				TableName = "SetupTable";
				AddSetupColumns(this);
			}

			// Also the first columns of ThermalMapReportDataSet.SetupTable, which merges this table: the types must agree.
			internal static void AddSetupColumns(DataTable table)
			{
				table.Columns.Add("ModelName", typeof(string));
				// Counts and distances are added vertical first, then layer, then depth, unlike
				// the order of the properties. This is the column order shared with the report
				// table.
				foreach (string c in new string[] { "VerticalCount", "LayerCount", "DepthCount" })
					table.Columns.Add(c, typeof(int));
				foreach (string c in new string[] { "VerticalDistance", "LayerDistance", "DepthDistance" })
					table.Columns.Add(c, typeof(double));
				foreach (string c in new string[] { "DistanceUnits", "SetupBy", "SetupNotes", "ProcessedBy", "ProcessNotes1" })
					table.Columns.Add(c, typeof(string));
			}

			/// <summary>
			/// Callers read the single setup row as SetupTable[0], which throws when the file holds
			/// no setup row.
			/// </summary>
			public SetupTableRow this[int index] { get { return (SetupTableRow)Rows[index]; } }
			/// <summary>
			/// These overrides make NewRow, Clone and loading produce typed rows, so casting
			/// NewRow() or Rows[i] to SetupTableRow succeeds.
			/// </summary>
			protected override DataTable CreateInstance() { return new SetupTableDataTable(); }
			protected override Type GetRowType() { return typeof(SetupTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SetupTableRow(builder); }
		}

		public class SetupTableRow : DataRow
		{
			internal SetupTableRow(DataRowBuilder builder) : base(builder) { }
			public string ModelName { get { return this["ModelName"] as string; } set { this["ModelName"] = value; } }
			/// <summary>
			/// The int and double getters cast directly, so reading a column never set, which is
			/// still DBNull, throws InvalidCastException. The string getters use as and return null
			/// instead.
			/// </summary>
			public int VerticalCount { get { return (int)this["VerticalCount"]; } set { this["VerticalCount"] = value; } }
			public int LayerCount { get { return (int)this["LayerCount"]; } set { this["LayerCount"] = value; } }
			public int DepthCount { get { return (int)this["DepthCount"]; } set { this["DepthCount"] = value; } }
			public double VerticalDistance { get { return (double)this["VerticalDistance"]; } set { this["VerticalDistance"] = value; } }
			public double LayerDistance { get { return (double)this["LayerDistance"]; } set { this["LayerDistance"] = value; } }
			public double DepthDistance { get { return (double)this["DepthDistance"]; } set { this["DepthDistance"] = value; } }
			public string DistanceUnits { get { return this["DistanceUnits"] as string; } set { this["DistanceUnits"] = value; } }
			public string SetupBy { get { return this["SetupBy"] as string; } set { this["SetupBy"] = value; } }
			public string SetupNotes { get { return this["SetupNotes"] as string; } set { this["SetupNotes"] = value; } }
			public string ProcessedBy { get { return this["ProcessedBy"] as string; } set { this["ProcessedBy"] = value; } }
			public string ProcessNotes1 { get { return this["ProcessNotes1"] as string; } set { this["ProcessNotes1"] = value; } }
		}

		public class LogDataTableDataTable : TypedTableBase<LogDataTableRow>
		{
			public LogDataTableDataTable()
			{
				TableName = "LogDataTable";
				// No primary key is set, so neither serial numbers nor positions are checked for
				// duplicates; several rows with an empty SN are accepted.
				Columns.Add("SN", typeof(string));
				foreach (string c in new string[] { "LogRaw", "RegistersMemoryRaw", "CalibrationRaw" })
					Columns.Add(c, typeof(byte[]));
				foreach (string c in new string[] { "Layer", "VerticalPlane", "DepthPlane" })
					Columns.Add(c, typeof(int));
				// True while a position has no downloaded data, whether or not it has a serial.
				Columns.Add("NoData", typeof(bool));
			}

			protected override DataTable CreateInstance() { return new LogDataTableDataTable(); }
			protected override Type GetRowType() { return typeof(LogDataTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogDataTableRow(builder); }
		}

		public class LogDataTableRow : DataRow
		{
			internal LogDataTableRow(DataRowBuilder builder) : base(builder) { }
			public string SN { get { return this["SN"] as string; } set { this["SN"] = value; } }
			/// <summary>
			/// The byte[] getters return null for a column never filled, such as CalibrationRaw on
			/// a DS1921 row.
			/// </summary>
			public byte[] LogRaw { get { return this["LogRaw"] as byte[]; } set { this["LogRaw"] = value; } }
			public byte[] RegistersMemoryRaw { get { return this["RegistersMemoryRaw"] as byte[]; } set { this["RegistersMemoryRaw"] = value; } }
			public byte[] CalibrationRaw { get { return this["CalibrationRaw"] as byte[]; } set { this["CalibrationRaw"] = value; } }
			public int Layer { get { return (int)this["Layer"]; } set { this["Layer"] = value; } }
			public int VerticalPlane { get { return (int)this["VerticalPlane"]; } set { this["VerticalPlane"] = value; } }
			public int DepthPlane { get { return (int)this["DepthPlane"]; } set { this["DepthPlane"] = value; } }
			/// <summary>
			/// NoData has no default value, so each new row must set it before it is read;
			/// TestSetupWizardForm sets it to true when saving.
			/// </summary>
			public bool NoData { get { return (bool)this["NoData"]; } set { this["NoData"] = value; } }
		}
	}
}
