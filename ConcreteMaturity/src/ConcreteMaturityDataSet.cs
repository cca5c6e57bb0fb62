/*
 * Defines the typed DataSet of a maturity project. The constructor registers three tables, and
 * typed properties look each one up by name. Each table builds its columns in its own constructor
 * and creates its typed rows through the DataTable overrides. Probes are found by SensorID through
 * the primary key, and the project details live in the first ProjectTable row. Table and column
 * names are the only link between the accessors, the columns and the strings other code uses, such
 * as the column list in SetupProjectForm, so a rename must change every string that spells the
 * name.
 */
using System;
using System.Data;

namespace ConcreteMaturity
{
	/// <summary>
	/// A concrete maturity project (.ecm file): per DS9108 probe the raw memory of its top, middle and bottom
	/// loggers (keyed by SensorID, the three serials joined), the project's properties and its maturity curve.
	/// </summary>
	public class ConcreteMaturityDataSet : DataSet
	{
		public ConcreteMaturityDataSet()
		{
			DataSetName = "ConcreteMaturityDataSet";
			Tables.Add(new LogDataTableDataTable());
			Tables.Add(new ProjectTableDataTable());
			Tables.Add(new MaturityCurveDataTableDataTable());
		}

		public LogDataTableDataTable LogDataTable
		{
			// Tables[name] returns null for an unknown name, so this string must match the
			// TableName set in the table's constructor, or the property yields null instead of
			// failing.
			get { return (LogDataTableDataTable)Tables["LogDataTable"]; }
		}

		public ProjectTableDataTable ProjectTable
		{
			get { return (ProjectTableDataTable)Tables["ProjectTable"]; }
		}

		public MaturityCurveDataTableDataTable MaturityCurveDataTable
		{
			get { return (MaturityCurveDataTableDataTable)Tables["MaturityCurveDataTable"]; }
		}

		public class LogDataTableDataTable : TypedTableBase<LogDataTableRow>
		{
			public LogDataTableDataTable()
			{
				TableName = "LogDataTable";
				foreach (string c in new string[] { "SensorID", "TopSN", "MiddleSN", "BottomSN" })
					Columns.Add(c, typeof(string));
				foreach (string c in new string[] { "TopLogRaw", "MiddleLogRaw", "BottomLogRaw", "TopRegistersMemoryRaw", "MiddleRegistersMemoryRaw",
					"BottomRegistersMemoryRaw", "TopUserMemory", "MiddleUserMemory", "BottomUserMemory" })
					Columns.Add(c, typeof(byte[]));
				Columns.Add("FriendlyName", typeof(string));
				Columns.Add("AnalyseFrom", typeof(DateTime));
				Columns.Add("AnalyseTo", typeof(DateTime));
				// The key keeps SensorID unique and non-null: Rows.Add throws for a second row
				// with the same SensorID or for one whose SensorID is DBNull. It is also what lets
				// FindBySensorID use Rows.Find.
				PrimaryKey = new DataColumn[] { Columns["SensorID"] };
			}

			public LogDataTableRow this[int index] { get { return (LogDataTableRow)Rows[index]; } }
			public LogDataTableRow NewLogDataTableRow() { return (LogDataTableRow)NewRow(); }
			public void AddLogDataTableRow(LogDataTableRow row) { Rows.Add(row); }
			/// <summary>
			/// Rows.Find searches the primary key and returns null when no row has this SensorID,
			/// so callers must check the result.
			/// </summary>
			public LogDataTableRow FindBySensorID(string sensorID) { return (LogDataTableRow)Rows.Find(sensorID); }
			/// <summary>
			/// These three overrides make Clone, Copy and NewRow produce this typed table and
			/// LogDataTableRow rather than a plain DataTable and DataRow. Without
			/// NewRowFromBuilder, the casts in NewLogDataTableRow and the indexer would throw.
			/// </summary>
			protected override DataTable CreateInstance() { return new LogDataTableDataTable(); }
			protected override Type GetRowType() { return typeof(LogDataTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LogDataTableRow(builder); }
		}

		public class LogDataTableRow : DataRow
		{
			internal LogDataTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// The string and byte[] getters use as, so a DBNull cell reads as null rather than
			/// throwing.
			/// </summary>
			public string SensorID { get { return this["SensorID"] as string; } set { this["SensorID"] = value; } }
			public string TopSN { get { return this["TopSN"] as string; } set { this["TopSN"] = value; } }
			public string MiddleSN { get { return this["MiddleSN"] as string; } set { this["MiddleSN"] = value; } }
			public string BottomSN { get { return this["BottomSN"] as string; } set { this["BottomSN"] = value; } }
			public byte[] TopLogRaw { get { return this["TopLogRaw"] as byte[]; } set { this["TopLogRaw"] = value; } }
			public byte[] MiddleLogRaw { get { return this["MiddleLogRaw"] as byte[]; } set { this["MiddleLogRaw"] = value; } }
			public byte[] BottomLogRaw { get { return this["BottomLogRaw"] as byte[]; } set { this["BottomLogRaw"] = value; } }
			public byte[] TopRegistersMemoryRaw { get { return this["TopRegistersMemoryRaw"] as byte[]; } set { this["TopRegistersMemoryRaw"] = value; } }
			public byte[] MiddleRegistersMemoryRaw { get { return this["MiddleRegistersMemoryRaw"] as byte[]; } set { this["MiddleRegistersMemoryRaw"] = value; } }
			public byte[] BottomRegistersMemoryRaw { get { return this["BottomRegistersMemoryRaw"] as byte[]; } set { this["BottomRegistersMemoryRaw"] = value; } }
			public byte[] TopUserMemory { get { return this["TopUserMemory"] as byte[]; } set { this["TopUserMemory"] = value; } }
			public byte[] MiddleUserMemory { get { return this["MiddleUserMemory"] as byte[]; } set { this["MiddleUserMemory"] = value; } }
			public byte[] BottomUserMemory { get { return this["BottomUserMemory"] as byte[]; } set { this["BottomUserMemory"] = value; } }
			public string FriendlyName { get { return this["FriendlyName"] as string; } set { this["FriendlyName"] = value; } }
			public bool IsFriendlyNameNull() { return IsNull("FriendlyName"); }
			public DateTime AnalyseFrom
			{
				// Unlike the string columns, the DateTime getters throw StrongTypingException on
				// DBNull. A new row leaves both dates DBNull until they are set, so check
				// IsAnalyseFromNull or IsAnalyseToNull first.
				get { if (IsAnalyseFromNull()) throw new StrongTypingException("AnalyseFrom is DBNull.", null); return (DateTime)this["AnalyseFrom"]; }
				set { this["AnalyseFrom"] = value; }
			}
			public bool IsAnalyseFromNull() { return IsNull("AnalyseFrom"); }
			public DateTime AnalyseTo
			{
				get { if (IsAnalyseToNull()) throw new StrongTypingException("AnalyseTo is DBNull.", null); return (DateTime)this["AnalyseTo"]; }
				set { this["AnalyseTo"] = value; }
			}
			public bool IsAnalyseToNull() { return IsNull("AnalyseTo"); }
		}

		public class ProjectTableDataTable : TypedTableBase<ProjectTableRow>
		{
			public ProjectTableDataTable()
			{
				// There is no key and no typed Add method. SetupProjectForm reads and writes only
				// Rows[0], adds that row itself when the table is empty, and reaches all six
				// columns by these exact names.
				TableName = "ProjectTable";
				foreach (string c in new string[] { "ProjectName", "SetupBy", "SetupNotes", "ProcessedBy", "ProcessNotes", "MaturityCurveName" })
					Columns.Add(c, typeof(string));
			}

			public ProjectTableRow this[int index] { get { return (ProjectTableRow)Rows[index]; } }
			public ProjectTableRow NewProjectTableRow() { return (ProjectTableRow)NewRow(); }
			protected override DataTable CreateInstance() { return new ProjectTableDataTable(); }
			protected override Type GetRowType() { return typeof(ProjectTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ProjectTableRow(builder); }
		}

		public class ProjectTableRow : DataRow
		{
			internal ProjectTableRow(DataRowBuilder builder) : base(builder) { }
			public string ProjectName { get { return this["ProjectName"] as string; } set { this["ProjectName"] = value; } }
			public bool IsProjectNameNull() { return IsNull("ProjectName"); }
			public string SetupBy { get { return this["SetupBy"] as string; } set { this["SetupBy"] = value; } }
			public string SetupNotes { get { return this["SetupNotes"] as string; } set { this["SetupNotes"] = value; } }
			public string ProcessedBy { get { return this["ProcessedBy"] as string; } set { this["ProcessedBy"] = value; } }
			public string ProcessNotes { get { return this["ProcessNotes"] as string; } set { this["ProcessNotes"] = value; } }
			public string MaturityCurveName { get { return this["MaturityCurveName"] as string; } set { this["MaturityCurveName"] = value; } }
			public bool IsMaturityCurveNameNull() { return IsNull("MaturityCurveName"); }
		}

		// The project's maturity curve, the same points as a MaturityCurveDataSet curve file, strengths in MPa.
		public class MaturityCurveDataTableDataTable : TypedTableBase<MaturityCurveDataTableRow>
		{
			public MaturityCurveDataTableDataTable()
			{
				TableName = "MaturityCurveDataTable";
				// TTF must stay the first column and Strength the second, because SetupProjectForm
				// adds points with Rows.Add(ttf, strength), which fills the columns by position.
				Columns.Add("TTF", typeof(double));
				Columns.Add("Strength", typeof(double));
			}

			protected override DataTable CreateInstance() { return new MaturityCurveDataTableDataTable(); }
			protected override Type GetRowType() { return typeof(MaturityCurveDataTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MaturityCurveDataTableRow(builder); }
		}

		public class MaturityCurveDataTableRow : DataRow
		{
			/// <summary>
			/// The row has no typed accessors, so its values are reached by column name through the
			/// DataRow indexer.
			/// </summary>
			internal MaturityCurveDataTableRow(DataRowBuilder builder) : base(builder) { }
		}
	}
}
