/*
 * Holds the data a printed concrete maturity report is built from. The constructor registers four
 * typed tables, and properties look each one up by name. GlobalTable carries captions, the graph
 * as image bytes and four display switches. MissionSummaryTable carries preformatted text, and
 * LogTable carries typed rows of date, elapsed time, and temperature and maturity for top, middle
 * and bottom. ProjectTable carries the project's text fields. Each table builds its columns in its
 * constructor and overrides CreateInstance, GetRowType and NewRowFromBuilder, so NewRow, Clone and
 * Copy return the nested typed classes.
 */
using System;
using System.Data;

namespace ConcreteMaturity
{
	/// <summary>
	/// Data of the printed concrete maturity report: labels, options and graph image, the mission summary,
	/// the top / middle / bottom log samples and the project's properties.
	/// </summary>
	public class ConcreteReportDataSet : DataSet
	{
		public ConcreteReportDataSet()
		{
			DataSetName = "ConcreteReportDataSet";
			Tables.Add(new GlobalTableDataTable());
			Tables.Add(new MissionSummaryTableDataTable());
			Tables.Add(new LogTableDataTable());
			Tables.Add(new ProjectTableDataTable());
		}

		public GlobalTableDataTable GlobalTable
		{
			// Each lookup string must equal the TableName its table sets; Tables[name] returns
			// null for an unknown name.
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

		public ProjectTableDataTable ProjectTable
		{
			get { return (ProjectTableDataTable)Tables["ProjectTable"]; }
		}

		public class GlobalTableDataTable : TypedTableBase<GlobalTableRow>
		{
			public GlobalTableDataTable()
			{
				TableName = "GlobalTable";
				// The string columns are reached only by these names, and each accessor repeats
				// its name. A rename must change both places, and spellings such as
				// TableElapsedTimeLable are part of the name as it stands.
				foreach (string c in new string[] { "SN", "ModelName", "MCurveFileName", "FooterLabel", "GraphLabel", "SummaryLabel", "TableLabel",
					"TemperatureLabel", "TableDateTimeLabel", "TableElapsedTimeLable", "TableTopMCurve", "TableMiddleMCurve", "TableBottomMCurve",
					"TableTempTopLabel", "TableTempMiddleLabel", "TableTempBottomLabel", "TableTopTTFLabel", "TableMiddleTTFLabel", "TableBottomTTFLabel" })
					Columns.Add(c, typeof(string));
				// The graph image is stored as raw bytes exactly as given; the table does not
				// inspect their format.
				Columns.Add("GraphImage", typeof(byte[]));
				// The four switches have no default value, so a new row holds DBNull in each until
				// it is set. Reading one through its bool getter before then throws
				// InvalidCastException.
				foreach (string c in new string[] { "ShowByElapsedTime", "ShowEstimatedStrength", "ShowNurseCalculation", "ShowTTF" })
					Columns.Add(c, typeof(bool));
			}

			public GlobalTableRow this[int index] { get { return (GlobalTableRow)Rows[index]; } }
			public GlobalTableRow NewGlobalTableRow() { return (GlobalTableRow)NewRow(); }
			/// <summary>
			/// With no primary key, nothing stops several GlobalTable rows from being added.
			/// </summary>
			public void AddGlobalTableRow(GlobalTableRow row) { Rows.Add(row); }
			/// <summary>
			/// CreateInstance serves Clone and Copy, and NewRowFromBuilder makes NewRow return a
			/// GlobalTableRow, which the casts in NewGlobalTableRow and the indexer depend on.
			/// </summary>
			protected override DataTable CreateInstance() { return new GlobalTableDataTable(); }
			protected override Type GetRowType() { return typeof(GlobalTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new GlobalTableRow(builder); }
		}

		public class GlobalTableRow : DataRow
		{
			internal GlobalTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// The string and byte[] getters use as, so an unset cell reads as null instead of
			/// throwing.
			/// </summary>
			public string SN { get { return this["SN"] as string; } set { this["SN"] = value; } }
			public string ModelName { get { return this["ModelName"] as string; } set { this["ModelName"] = value; } }
			public string MCurveFileName { get { return this["MCurveFileName"] as string; } set { this["MCurveFileName"] = value; } }
			public string FooterLabel { get { return this["FooterLabel"] as string; } set { this["FooterLabel"] = value; } }
			public string GraphLabel { get { return this["GraphLabel"] as string; } set { this["GraphLabel"] = value; } }
			public string SummaryLabel { get { return this["SummaryLabel"] as string; } set { this["SummaryLabel"] = value; } }
			public string TableLabel { get { return this["TableLabel"] as string; } set { this["TableLabel"] = value; } }
			public string TemperatureLabel { get { return this["TemperatureLabel"] as string; } set { this["TemperatureLabel"] = value; } }
			public string TableDateTimeLabel { get { return this["TableDateTimeLabel"] as string; } set { this["TableDateTimeLabel"] = value; } }
			public string TableElapsedTimeLable { get { return this["TableElapsedTimeLable"] as string; } set { this["TableElapsedTimeLable"] = value; } }
			public string TableTopMCurve { get { return this["TableTopMCurve"] as string; } set { this["TableTopMCurve"] = value; } }
			public string TableMiddleMCurve { get { return this["TableMiddleMCurve"] as string; } set { this["TableMiddleMCurve"] = value; } }
			public string TableBottomMCurve { get { return this["TableBottomMCurve"] as string; } set { this["TableBottomMCurve"] = value; } }
			public string TableTempTopLabel { get { return this["TableTempTopLabel"] as string; } set { this["TableTempTopLabel"] = value; } }
			public string TableTempMiddleLabel { get { return this["TableTempMiddleLabel"] as string; } set { this["TableTempMiddleLabel"] = value; } }
			public string TableTempBottomLabel { get { return this["TableTempBottomLabel"] as string; } set { this["TableTempBottomLabel"] = value; } }
			public string TableTopTTFLabel { get { return this["TableTopTTFLabel"] as string; } set { this["TableTopTTFLabel"] = value; } }
			public string TableMiddleTTFLabel { get { return this["TableMiddleTTFLabel"] as string; } set { this["TableMiddleTTFLabel"] = value; } }
			public string TableBottomTTFLabel { get { return this["TableBottomTTFLabel"] as string; } set { this["TableBottomTTFLabel"] = value; } }
			public byte[] GraphImage { get { return this["GraphImage"] as byte[]; } set { this["GraphImage"] = value; } }
			/// <summary>
			/// The bool getters cast directly, unlike the string getters above, so a DBNull cell
			/// throws InvalidCastException.
			/// </summary>
			public bool ShowByElapsedTime { get { return (bool)this["ShowByElapsedTime"]; } set { this["ShowByElapsedTime"] = value; } }
			public bool ShowEstimatedStrength { get { return (bool)this["ShowEstimatedStrength"]; } set { this["ShowEstimatedStrength"] = value; } }
			public bool ShowNurseCalculation { get { return (bool)this["ShowNurseCalculation"]; } set { this["ShowNurseCalculation"] = value; } }
			public bool ShowTTF { get { return (bool)this["ShowTTF"]; } set { this["ShowTTF"] = value; } }
		}

		public class MissionSummaryTableDataTable : TypedTableBase<MissionSummaryTableRow>
		{
			public MissionSummaryTableDataTable()
			{
				TableName = "MissionSummaryTable";
				// Every summary value is a string, so dates, rates and constants must already be
				// formatted as text before they are stored.
				foreach (string c in new string[] { "MissionStart", "SampleRate", "AnalyseFrom", "RolloverInfo", "TemperatureEnabled", "DatumTValue",
					"NurseSaulLabel", "TrefValue", "ActivationEnergyValue", "ArrheniusLabel" })
					Columns.Add(c, typeof(string));
			}

			/// <summary>
			/// The table has no indexer; rows are reached through Rows.
			/// </summary>
			public MissionSummaryTableRow NewMissionSummaryTableRow() { return (MissionSummaryTableRow)NewRow(); }
			public void AddMissionSummaryTableRow(MissionSummaryTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new MissionSummaryTableDataTable(); }
			protected override Type GetRowType() { return typeof(MissionSummaryTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MissionSummaryTableRow(builder); }
		}

		public class MissionSummaryTableRow : DataRow
		{
			internal MissionSummaryTableRow(DataRowBuilder builder) : base(builder) { }
			public string MissionStart { get { return this["MissionStart"] as string; } set { this["MissionStart"] = value; } }
			public string SampleRate { get { return this["SampleRate"] as string; } set { this["SampleRate"] = value; } }
			public string AnalyseFrom { get { return this["AnalyseFrom"] as string; } set { this["AnalyseFrom"] = value; } }
			public string RolloverInfo { get { return this["RolloverInfo"] as string; } set { this["RolloverInfo"] = value; } }
			public string TemperatureEnabled { get { return this["TemperatureEnabled"] as string; } set { this["TemperatureEnabled"] = value; } }
			public string DatumTValue { get { return this["DatumTValue"] as string; } set { this["DatumTValue"] = value; } }
			public string NurseSaulLabel { get { return this["NurseSaulLabel"] as string; } set { this["NurseSaulLabel"] = value; } }
			public string TrefValue { get { return this["TrefValue"] as string; } set { this["TrefValue"] = value; } }
			public string ActivationEnergyValue { get { return this["ActivationEnergyValue"] as string; } set { this["ActivationEnergyValue"] = value; } }
			public string ArrheniusLabel { get { return this["ArrheniusLabel"] as string; } set { this["ArrheniusLabel"] = value; } }
		}

		public class LogTableDataTable : TypedTableBase<LogTableRow>
		{
			public LogTableDataTable()
			{
				TableName = "LogTable";
				// The DateTime and TimeSpan columns keep their types so the values are not
				// formatted here; formatting is left to whoever reads the rows.
				Columns.Add("LogDateTime", typeof(DateTime));
				Columns.Add("ElapsedTime", typeof(TimeSpan));
				// All eight LogTable getters cast directly, so a row with DBNull in any of these
				// columns throws InvalidCastException when that column is read. Set every column
				// before the row is used.
				foreach (string c in new string[] { "TopTemperature", "MiddleTemperature", "BottomTemperature", "TopMaturity", "MiddleMaturity", "BottomMaturity" })
					Columns.Add(c, typeof(double));
			}

			public LogTableRow this[int index] { get { return (LogTableRow)Rows[index]; } }
			public LogTableRow NewLogTableRow() { return (LogTableRow)NewRow(); }
			public void AddLogTableRow(LogTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new LogTableDataTable(); }
			protected override Type GetRowType() { return typeof(LogTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogTableRow(builder); }
		}

		public class LogTableRow : DataRow
		{
			internal LogTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// Reads fail with InvalidCastException when the cell is DBNull; see the column note
			/// above.
			/// </summary>
			public DateTime LogDateTime { get { return (DateTime)this["LogDateTime"]; } set { this["LogDateTime"] = value; } }
			public TimeSpan ElapsedTime { get { return (TimeSpan)this["ElapsedTime"]; } set { this["ElapsedTime"] = value; } }
			public double TopTemperature { get { return (double)this["TopTemperature"]; } set { this["TopTemperature"] = value; } }
			public double MiddleTemperature { get { return (double)this["MiddleTemperature"]; } set { this["MiddleTemperature"] = value; } }
			public double BottomTemperature { get { return (double)this["BottomTemperature"]; } set { this["BottomTemperature"] = value; } }
			public double TopMaturity { get { return (double)this["TopMaturity"]; } set { this["TopMaturity"] = value; } }
			public double MiddleMaturity { get { return (double)this["MiddleMaturity"]; } set { this["MiddleMaturity"] = value; } }
			public double BottomMaturity { get { return (double)this["BottomMaturity"]; } set { this["BottomMaturity"] = value; } }
		}

		public class ProjectTableDataTable : TypedTableBase<ProjectTableRow>
		{
			public ProjectTableDataTable()
			{
				TableName = "ProjectTable";
				// Unlike ConcreteMaturityDataSet.ProjectTable, this table has no MaturityCurveName
				// column, and its fifth column is named ProcessNotes1. Copying between the two by
				// column name has to map ProcessNotes to ProcessNotes1.
				foreach (string c in new string[] { "ProjectName", "SetupBy", "SetupNotes", "ProcessedBy", "ProcessNotes1" })
					Columns.Add(c, typeof(string));
			}

			/// <summary>
			/// There is no indexer and no key, so several project rows can be added.
			/// </summary>
			public ProjectTableRow NewProjectTableRow() { return (ProjectTableRow)NewRow(); }
			public void AddProjectTableRow(ProjectTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new ProjectTableDataTable(); }
			protected override Type GetRowType() { return typeof(ProjectTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProjectTableRow(builder); }
		}

		public class ProjectTableRow : DataRow
		{
			internal ProjectTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// The getters use as, so DBNull reads as null.
			/// </summary>
			public string ProjectName { get { return this["ProjectName"] as string; } set { this["ProjectName"] = value; } }
			public string SetupBy { get { return this["SetupBy"] as string; } set { this["SetupBy"] = value; } }
			public string SetupNotes { get { return this["SetupNotes"] as string; } set { this["SetupNotes"] = value; } }
			public string ProcessedBy { get { return this["ProcessedBy"] as string; } set { this["ProcessedBy"] = value; } }
			public string ProcessNotes1 { get { return this["ProcessNotes1"] as string; } set { this["ProcessNotes1"] = value; } }
		}
	}
}
