/*
 * Typed DataSet of a maturity curve file. SetupProjectForm fills it with ReadXml from the chosen
 * file and copies each point's TTF and Strength into the project's curve, converting the strength
 * according to the UnitTable flag. The table and column names here must match the names in the
 * curve files for ReadXml to fill these tables.
 */
using System;
using System.Data;

namespace ConcreteMaturity
{
	/// <summary>
	/// A maturity curve as saved by the curve editor: the curve's points (TTF against strength)
	/// and the strength unit they are in.
	/// </summary>
	public class MaturityCurveDataSet : DataSet
	{
		public MaturityCurveDataSet()
		{
			DataSetName = "MaturityCurveDataSet";
			Tables.Add(new MaturityCurveDataTableDataTable());
			Tables.Add(new UnitTableDataTable());
		}

		public MaturityCurveDataTableDataTable MaturityCurveDataTable
		{
			get { return (MaturityCurveDataTableDataTable)Tables["MaturityCurveDataTable"]; }
		}

		public UnitTableDataTable UnitTable
		{
			get { return (UnitTableDataTable)Tables["UnitTable"]; }
		}

		public class MaturityCurveDataTableDataTable : TypedTableBase<MaturityCurveDataTableRow>
		{
			public MaturityCurveDataTableDataTable()
			{
				TableName = "MaturityCurveDataTable";
				Columns.Add("TTF", typeof(double));
				// The unit of Strength depends on UnitTable's MPAs flag.
				Columns.Add("Strength", typeof(double));
			}

			/// <summary>
			/// Count is simply Rows.Count.
			/// </summary>
			public int Count { get { return Rows.Count; } }
			public MaturityCurveDataTableRow this[int index] { get { return (MaturityCurveDataTableRow)Rows[index]; } }
			public MaturityCurveDataTableRow NewMaturityCurveDataTableRow() { return (MaturityCurveDataTableRow)NewRow(); }
			public void AddMaturityCurveDataTableRow(MaturityCurveDataTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new MaturityCurveDataTableDataTable(); }
			protected override Type GetRowType() { return typeof(MaturityCurveDataTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MaturityCurveDataTableRow(builder); }
		}

		public class MaturityCurveDataTableRow : DataRow
		{
			internal MaturityCurveDataTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// Both getters cast directly, so a DBNull cell throws InvalidCastException.
			/// </summary>
			public double TTF { get { return (double)this["TTF"]; } set { this["TTF"] = value; } }
			public double Strength { get { return (double)this["Strength"]; } set { this["Strength"] = value; } }
		}

		public class UnitTableDataTable : TypedTableBase<UnitTableRow>
		{
			public UnitTableDataTable()
			{
				TableName = "UnitTable";
				// When MPAs is false, SetupProjectForm multiplies each Strength by 0.0068947 to
				// store it in MPa; for example, 4000 becomes 27.5788. The form reads UnitTable[0],
				// so a curve file needs at least one unit row, or the indexer throws.
				Columns.Add("MPAs", typeof(bool));
			}

			public int Count { get { return Rows.Count; } }
			public UnitTableRow this[int index] { get { return (UnitTableRow)Rows[index]; } }
			public UnitTableRow NewUnitTableRow() { return (UnitTableRow)NewRow(); }
			public void AddUnitTableRow(UnitTableRow row) { Rows.Add(row); }
			protected override DataTable CreateInstance() { return new UnitTableDataTable(); }
			protected override Type GetRowType() { return typeof(UnitTableRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UnitTableRow(builder); }
		}

		public class UnitTableRow : DataRow
		{
			internal UnitTableRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// A DBNull flag throws InvalidCastException here.
			/// </summary>
			public bool MPAs { get { return (bool)this["MPAs"]; } set { this["MPAs"] = value; } }
		}
	}
}
