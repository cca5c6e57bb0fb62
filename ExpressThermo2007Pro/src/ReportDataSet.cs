/*
 * Builds a typed DataSet of four report tables, creating each table's columns in code inside its
 * constructor. The DataSet constructor adds the four tables. Its properties fetch each table back
 * by the TableName that table's constructor sets and cast it to the typed class. Each typed table
 * overrides NewRowFromBuilder, GetRowType and CreateInstance, so NewRow produces typed rows and
 * Clone produces a typed table. The paired New…Row and Add…Row methods create a detached row and
 * then attach it. Typed rows read cells by column name: string getters turn unset cells into null,
 * while int, double, bool and DateTime getters need the cell set first. Rows of different tables
 * share an SNAsId string, but no key, constraint or DataRelation ties them, so matching is by
 * equal value only.
 */
using System;
using System.Data;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Data of the printed mission reports, one row per logger (keyed by SNAsId): report labels and
	/// options, the mission summary, the log samples and the list of loggers of a multi-logger report.
	/// </summary>
	public class ReportDataSet : DataSet
	{
		/// <summary>
		/// Each table is found later by its name, not its position, so the order of these Add calls
		/// only decides the index in Tables. Adding a second table with an existing TableName would
		/// make Tables.Add throw DuplicateNameException.
		/// </summary>
		public ReportDataSet()
		{
			// DataSetName also becomes the root element name if the set is written out as XML.
			DataSetName = "ReportDataSet";
			Tables.Add(new GlobalTableDataTable());
			Tables.Add(new MissionSummaryTableDataTable());
			Tables.Add(new LogTableDataTable());
			Tables.Add(new LoggersListDataTableDataTable());
		}

		public GlobalTableDataTable GlobalTable
		{
			// Tables[name] returns null when no table has that name, and casting null succeeds. If
			// a constructor's TableName were changed, this property would return null instead of
			// throwing. The same holds for the three properties below.
			get { return (GlobalTableDataTable)Tables["GlobalTable"]; }
		}

		public MissionSummaryTableDataTable MissionSummaryTable
		{
			get { return (MissionSummaryTableDataTable)Tables["MissionSummaryTable"]; }
		}

		public LogTableDataTable LogTable
		{
			get { return (LogTableDataTable)Tables["LogTable"]; }
		}

		public LoggersListDataTableDataTable LoggersListDataTable
		{
			get { return (LoggersListDataTableDataTable)Tables["LoggersListDataTable"]; }
		}

		/// <summary>
		/// Columns are created in a fixed order: the string columns, then SampleRate, then the four
		/// double thresholds, then the bool switches. Only the four threshold columns carry a
		/// DefaultValue.
		/// </summary>
		public class GlobalTableDataTable : TypedTableBase<GlobalTableRow>
		{
			public GlobalTableDataTable()
			{
				TableName = "GlobalTable";
				// Each name becomes a string column with no default, so a new row holds DBNull in
				// it until it is set.
				foreach (string c in new string[] { "SNAsId", "ModelName", "ModelRef", "Name", "SN", "TempUnit", "FooterLabel", "GraphLabel",
					"HumidityLabel", "TemperatureLabel", "ScratchpadLabel", "ScratchpadData", "SummaryLabel", "TableLabel", "TableDateTimeLabel",
					"TableDewPointLabel", "TableHumLabel", "TableTempLabel", "ThermalTreatment", "StatisticsTemp", "StatisticsHum", "Signature" })
					Columns.Add(c, typeof(string));
				// SampleRate is an int column here but a string column in MissionSummaryTable. It
				// has no default, so GlobalTableRow.SampleRate must be set before it is read.
				Columns.Add("SampleRate", typeof(int));
				// A threshold that is not set reads as 999 / -999, the "no threshold" values the builders and the chart use.
				Columns.Add("TemperatureHighThresholdValue", typeof(double)).DefaultValue = 999.0;
				Columns.Add("TemperatureLowThresholdValue", typeof(double)).DefaultValue = -999.0;
				Columns.Add("HumidityHighThresholdValue", typeof(double)).DefaultValue = 999.0;
				Columns.Add("HumidityLowThresholdValue", typeof(double)).DefaultValue = -999.0;
				// These bool columns have no default either. Reading one through GlobalTableRow
				// before it is set fails when the getter unboxes DBNull.
				foreach (string c in new string[] { "FlattenMode", "ShowTemp", "ShowHum", "ShowTempHighThreshold", "ShowTempLowThreshold",
					"ShowHumHighThreshold", "ShowHumLowThreshold", "ShowTTCalculation", "ShowTTPCalculation", "ShowTTSCalculation",
					"TemperatureHighResolution", "HumidityHighResolution" })
					Columns.Add(c, typeof(bool));
			}

			/// <summary>
			/// Indexes Rows directly. Any index outside 0 to Rows.Count-1 throws
			/// IndexOutOfRangeException, including 0 on an empty table.
			/// </summary>
			public GlobalTableRow this[int index] { get { return (GlobalTableRow)Rows[index]; } }
			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every new row a GlobalTableRow. The
			/// row starts detached, with the four threshold defaults filled in and every other cell
			/// DBNull.
			/// </summary>
			public GlobalTableRow NewGlobalTableRow() { return (GlobalTableRow)NewRow(); }
			/// <summary>
			/// The row must be detached. Adding a row that already belongs to a table, this one
			/// included, makes Rows.Add throw ArgumentException.
			/// </summary>
			public void AddGlobalTableRow(GlobalTableRow row) { Rows.Add(row); }
			/// <summary>
			/// Clone calls CreateInstance, so a cloned table is again a GlobalTableDataTable, with
			/// its columns rebuilt by the constructor.
			/// </summary>
			protected override DataTable CreateInstance() { return new GlobalTableDataTable(); }
			protected override Type GetRowType() { return typeof(GlobalTableRow); }
			/// <summary>
			/// The table calls this for every row it creates, which is why the typed casts in this
			/// class never meet a plain DataRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GlobalTableRow(builder); }
		}

		/// <summary>
		/// String properties use "as string", so an unset cell, which holds DBNull, reads as null
		/// instead of throwing. The int, double and bool properties unbox with a direct cast and
		/// throw InvalidCastException on DBNull.
		/// </summary>
		public class GlobalTableRow : DataRow
		{
			internal GlobalTableRow(DataRowBuilder builder) : base(builder) { }
			public string SNAsId { get { return this["SNAsId"] as string; } set { this["SNAsId"] = value; } }
			public string ModelName { get { return this["ModelName"] as string; } set { this["ModelName"] = value; } }
			public string ModelRef { get { return this["ModelRef"] as string; } set { this["ModelRef"] = value; } }
			public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
			public string SN { get { return this["SN"] as string; } set { this["SN"] = value; } }
			public string TempUnit { get { return this["TempUnit"] as string; } set { this["TempUnit"] = value; } }
			public string FooterLabel { get { return this["FooterLabel"] as string; } set { this["FooterLabel"] = value; } }
			public string GraphLabel { get { return this["GraphLabel"] as string; } set { this["GraphLabel"] = value; } }
			public string HumidityLabel { get { return this["HumidityLabel"] as string; } set { this["HumidityLabel"] = value; } }
			public string TemperatureLabel { get { return this["TemperatureLabel"] as string; } set { this["TemperatureLabel"] = value; } }
			public string ScratchpadLabel { get { return this["ScratchpadLabel"] as string; } set { this["ScratchpadLabel"] = value; } }
			public string ScratchpadData { get { return this["ScratchpadData"] as string; } set { this["ScratchpadData"] = value; } }
			public string SummaryLabel { get { return this["SummaryLabel"] as string; } set { this["SummaryLabel"] = value; } }
			public string TableLabel { get { return this["TableLabel"] as string; } set { this["TableLabel"] = value; } }
			public string TableDateTimeLabel { get { return this["TableDateTimeLabel"] as string; } set { this["TableDateTimeLabel"] = value; } }
			public string TableDewPointLabel { get { return this["TableDewPointLabel"] as string; } set { this["TableDewPointLabel"] = value; } }
			public string TableHumLabel { get { return this["TableHumLabel"] as string; } set { this["TableHumLabel"] = value; } }
			public string TableTempLabel { get { return this["TableTempLabel"] as string; } set { this["TableTempLabel"] = value; } }
			public string ThermalTreatment { get { return this["ThermalTreatment"] as string; } set { this["ThermalTreatment"] = value; } }
			public string StatisticsTemp { get { return this["StatisticsTemp"] as string; } set { this["StatisticsTemp"] = value; } }
			public string StatisticsHum { get { return this["StatisticsHum"] as string; } set { this["StatisticsHum"] = value; } }
			public string Signature { get { return this["Signature"] as string; } set { this["Signature"] = value; } }
			public int SampleRate { get { return (int)this["SampleRate"]; } set { this["SampleRate"] = value; } }
			/// <summary>
			/// On a fresh row the defaults make this read 999.0, and the low thresholds read
			/// -999.0. The four threshold properties are therefore the only value-type properties
			/// here that can be read before being set.
			/// </summary>
			public double TemperatureHighThresholdValue { get { return (double)this["TemperatureHighThresholdValue"]; } set { this["TemperatureHighThresholdValue"] = value; } }
			public double TemperatureLowThresholdValue { get { return (double)this["TemperatureLowThresholdValue"]; } set { this["TemperatureLowThresholdValue"] = value; } }
			public double HumidityHighThresholdValue { get { return (double)this["HumidityHighThresholdValue"]; } set { this["HumidityHighThresholdValue"] = value; } }
			public double HumidityLowThresholdValue { get { return (double)this["HumidityLowThresholdValue"]; } set { this["HumidityLowThresholdValue"] = value; } }
			public bool FlattenMode { get { return (bool)this["FlattenMode"]; } set { this["FlattenMode"] = value; } }
			public bool ShowTemp { get { return (bool)this["ShowTemp"]; } set { this["ShowTemp"] = value; } }
			public bool ShowHum { get { return (bool)this["ShowHum"]; } set { this["ShowHum"] = value; } }
			public bool ShowTempHighThreshold { get { return (bool)this["ShowTempHighThreshold"]; } set { this["ShowTempHighThreshold"] = value; } }
			public bool ShowTempLowThreshold { get { return (bool)this["ShowTempLowThreshold"]; } set { this["ShowTempLowThreshold"] = value; } }
			public bool ShowHumHighThreshold { get { return (bool)this["ShowHumHighThreshold"]; } set { this["ShowHumHighThreshold"] = value; } }
			public bool ShowHumLowThreshold { get { return (bool)this["ShowHumLowThreshold"]; } set { this["ShowHumLowThreshold"] = value; } }
			public bool ShowTTCalculation { get { return (bool)this["ShowTTCalculation"]; } set { this["ShowTTCalculation"] = value; } }
			public bool ShowTTPCalculation { get { return (bool)this["ShowTTPCalculation"]; } set { this["ShowTTPCalculation"] = value; } }
			public bool ShowTTSCalculation { get { return (bool)this["ShowTTSCalculation"]; } set { this["ShowTTSCalculation"] = value; } }
			public bool TemperatureHighResolution { get { return (bool)this["TemperatureHighResolution"]; } set { this["TemperatureHighResolution"] = value; } }
			public bool HumidityHighResolution { get { return (bool)this["HumidityHighResolution"]; } set { this["HumidityHighResolution"] = value; } }
		}

		/// <summary>
		/// Every column except TTEnabled is text, including SampleRate, the thresholds and the
		/// statistics. Values therefore enter this table already formatted as strings, and none has
		/// a default.
		/// </summary>
		public class MissionSummaryTableDataTable : TypedTableBase<MissionSummaryTableRow>
		{
			public MissionSummaryTableDataTable()
			{
				TableName = "MissionSummaryTable";
				foreach (string c in new string[] { "SNAsId", "MissionStart", "MissionStatusMsg", "SampleRate", "AnalyseFrom", "RolloverInfo",
					"PU_SU_Enable", "TemperatureEnabled", "HumidityEnabled", "TemperatureHighThreshold", "TemperatureLowThreshold",
					"HumidityHighThreshold", "HumidityLowThreshold", "TemperatureHighThresholdMsg", "TemperatureLowThresholdMsg",
					"HumidityHighThresholdMsg", "HumidityLowThresholdMsg", "StatsTempAve", "StatsTempMax", "StatsTempMin", "StatsTempStdDev",
					"StatsHumAve", "StatsHumMax", "StatsHumMin", "StatsHumStdDev", "TTPCalculate", "TTTminValue", "TTTrefValue", "TTZValue",
					"TempSerieLegend", "HumSerieLegend", "TTSerieLegend" })
					Columns.Add(c, typeof(string));
				// TTEnabled is the only non-string column in this table. Reading
				// MissionSummaryTableRow.TTEnabled before it is set throws when the getter casts
				// DBNull.
				Columns.Add("TTEnabled", typeof(bool));
			}

			/// <summary>
			/// Rows come out of NewRow as MissionSummaryTableRow through NewRowFromBuilder. This
			/// table has no typed indexer, so stored rows are read back through Rows with a cast.
			/// </summary>
			public MissionSummaryTableRow NewMissionSummaryTableRow() { return (MissionSummaryTableRow)NewRow(); }
			public void AddMissionSummaryTableRow(MissionSummaryTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new MissionSummaryTableDataTable(); }
			protected override Type GetRowType() { return typeof(MissionSummaryTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MissionSummaryTableRow(builder); }
		}

		/// <summary>
		/// Every string getter returns null for an unset cell. A summary row filled without
		/// statistics therefore reads StatsTempAve and its siblings as null, not as empty text.
		/// </summary>
		public class MissionSummaryTableRow : DataRow
		{
			internal MissionSummaryTableRow(DataRowBuilder builder) : base(builder) { }
			public string SNAsId { get { return this["SNAsId"] as string; } set { this["SNAsId"] = value; } }
			public string MissionStart { get { return this["MissionStart"] as string; } set { this["MissionStart"] = value; } }
			public string MissionStatusMsg { get { return this["MissionStatusMsg"] as string; } set { this["MissionStatusMsg"] = value; } }
			public string SampleRate { get { return this["SampleRate"] as string; } set { this["SampleRate"] = value; } }
			public string AnalyseFrom { get { return this["AnalyseFrom"] as string; } set { this["AnalyseFrom"] = value; } }
			public string RolloverInfo { get { return this["RolloverInfo"] as string; } set { this["RolloverInfo"] = value; } }
			public string PU_SU_Enable { get { return this["PU_SU_Enable"] as string; } set { this["PU_SU_Enable"] = value; } }
			public string TemperatureEnabled { get { return this["TemperatureEnabled"] as string; } set { this["TemperatureEnabled"] = value; } }
			public string HumidityEnabled { get { return this["HumidityEnabled"] as string; } set { this["HumidityEnabled"] = value; } }
			public string TemperatureHighThreshold { get { return this["TemperatureHighThreshold"] as string; } set { this["TemperatureHighThreshold"] = value; } }
			public string TemperatureLowThreshold { get { return this["TemperatureLowThreshold"] as string; } set { this["TemperatureLowThreshold"] = value; } }
			public string HumidityHighThreshold { get { return this["HumidityHighThreshold"] as string; } set { this["HumidityHighThreshold"] = value; } }
			public string HumidityLowThreshold { get { return this["HumidityLowThreshold"] as string; } set { this["HumidityLowThreshold"] = value; } }
			public string TemperatureHighThresholdMsg { get { return this["TemperatureHighThresholdMsg"] as string; } set { this["TemperatureHighThresholdMsg"] = value; } }
			public string TemperatureLowThresholdMsg { get { return this["TemperatureLowThresholdMsg"] as string; } set { this["TemperatureLowThresholdMsg"] = value; } }
			public string HumidityHighThresholdMsg { get { return this["HumidityHighThresholdMsg"] as string; } set { this["HumidityHighThresholdMsg"] = value; } }
			public string HumidityLowThresholdMsg { get { return this["HumidityLowThresholdMsg"] as string; } set { this["HumidityLowThresholdMsg"] = value; } }
			public string StatsTempAve { get { return this["StatsTempAve"] as string; } set { this["StatsTempAve"] = value; } }
			public string StatsTempMax { get { return this["StatsTempMax"] as string; } set { this["StatsTempMax"] = value; } }
			public string StatsTempMin { get { return this["StatsTempMin"] as string; } set { this["StatsTempMin"] = value; } }
			public string StatsTempStdDev { get { return this["StatsTempStdDev"] as string; } set { this["StatsTempStdDev"] = value; } }
			public string StatsHumAve { get { return this["StatsHumAve"] as string; } set { this["StatsHumAve"] = value; } }
			public string StatsHumMax { get { return this["StatsHumMax"] as string; } set { this["StatsHumMax"] = value; } }
			public string StatsHumMin { get { return this["StatsHumMin"] as string; } set { this["StatsHumMin"] = value; } }
			public string StatsHumStdDev { get { return this["StatsHumStdDev"] as string; } set { this["StatsHumStdDev"] = value; } }
			public string TTPCalculate { get { return this["TTPCalculate"] as string; } set { this["TTPCalculate"] = value; } }
			public string TTTminValue { get { return this["TTTminValue"] as string; } set { this["TTTminValue"] = value; } }
			public string TTTrefValue { get { return this["TTTrefValue"] as string; } set { this["TTTrefValue"] = value; } }
			public string TTZValue { get { return this["TTZValue"] as string; } set { this["TTZValue"] = value; } }
			public string TempSerieLegend { get { return this["TempSerieLegend"] as string; } set { this["TempSerieLegend"] = value; } }
			public string HumSerieLegend { get { return this["HumSerieLegend"] as string; } set { this["HumSerieLegend"] = value; } }
			public string TTSerieLegend { get { return this["TTSerieLegend"] as string; } set { this["TTSerieLegend"] = value; } }
			public bool TTEnabled { get { return (bool)this["TTEnabled"]; } set { this["TTEnabled"] = value; } }
		}

		/// <summary>
		/// Each row is one sample, tied to its logger only by the SNAsId value. The DateTime and
		/// double columns hold real values, so sorting or filtering through a DataView compares
		/// numbers and times rather than text.
		/// </summary>
		public class LogTableDataTable : TypedTableBase<LogTableRow>
		{
			public LogTableDataTable()
			{
				TableName = "LogTable";
				Columns.Add("SNAsId", typeof(string));
				// None of these value columns has a default. Any of them later read through
				// LogTableRow must be set on every sample row, for example Humidity even when a
				// logger records only temperature, or the getter throws on DBNull.
				Columns.Add("LogDateTime", typeof(DateTime));
				Columns.Add("Temperature", typeof(double));
				Columns.Add("Humidity", typeof(double));
				Columns.Add("ThermalTreat", typeof(double));
				// Elapsed time in days, hours or minutes, filled by the multi-logger chart when the date axis is flattened.
				Columns.Add("LogTimeSpan", typeof(decimal));
			}

			/// <summary>
			/// Each call allocates a detached LogTableRow, and it counts for nothing until
			/// AddLogTableRow attaches it.
			/// </summary>
			public LogTableRow NewLogTableRow() { return (LogTableRow)NewRow(); }
			public void AddLogTableRow(LogTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new LogTableDataTable(); }
			protected override Type GetRowType() { return typeof(LogTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogTableRow(builder); }
		}

		/// <summary>
		/// This row type has no property for LogTimeSpan. That column is read and written through
		/// the DataRow indexer by name, and an unset cell there is DBNull.
		/// </summary>
		public class LogTableRow : DataRow
		{
			internal LogTableRow(DataRowBuilder builder) : base(builder) { }
			public string SNAsId { get { return this["SNAsId"] as string; } set { this["SNAsId"] = value; } }
			/// <summary>
			/// The value is unboxed directly, so a sample whose LogDateTime was never set throws
			/// InvalidCastException here.
			/// </summary>
			public DateTime LogDateTime { get { return (DateTime)this["LogDateTime"]; } set { this["LogDateTime"] = value; } }
			public double Temperature { get { return (double)this["Temperature"]; } set { this["Temperature"] = value; } }
			public double Humidity { get { return (double)this["Humidity"]; } set { this["Humidity"] = value; } }
			public double ThermalTreat { get { return (double)this["ThermalTreat"]; } set { this["ThermalTreat"] = value; } }
		}

		/// <summary>
		/// All four columns are text with no defaults, so each property of a new row reads null
		/// until it is set.
		/// </summary>
		public class LoggersListDataTableDataTable : TypedTableBase<LoggersListDataTableRow>
		{
			public LoggersListDataTableDataTable()
			{
				TableName = "LoggersListDataTable";
				foreach (string c in new string[] { "SNAsId", "SN", "Name", "ModelRef" })
					Columns.Add(c, typeof(string));
			}

			/// <summary>
			/// Counts every row in Rows: rows made by NewLoggersListDataTableRow but not yet added
			/// are excluded, while rows marked Deleted still count until AcceptChanges removes
			/// them.
			/// </summary>
			public int Count { get { return Rows.Count; } }
			public LoggersListDataTableRow NewLoggersListDataTableRow() { return (LoggersListDataTableRow)NewRow(); }
			public void AddLoggersListDataTableRow(LoggersListDataTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new LoggersListDataTableDataTable(); }
			protected override Type GetRowType() { return typeof(LoggersListDataTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LoggersListDataTableRow(builder); }
		}

		/// <summary>
		/// Shares SNAsId, SN, Name and ModelRef with GlobalTableRow by column name and type only.
		/// The two tables are filled separately, so their values for the same logger stay
		/// consistent only if callers set both.
		/// </summary>
		public class LoggersListDataTableRow : DataRow
		{
			internal LoggersListDataTableRow(DataRowBuilder builder) : base(builder) { }
			public string SNAsId { get { return this["SNAsId"] as string; } set { this["SNAsId"] = value; } }
			public string SN { get { return this["SN"] as string; } set { this["SN"] = value; } }
			public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
			public string ModelRef { get { return this["ModelRef"] as string; } set { this["ModelRef"] = value; } }
		}
	}
}
