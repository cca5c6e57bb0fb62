/*
 * Defines a typed DataSet with one table of named presets, each holding two flags and three
 * numbers. Rows are made through NewTTTemplatesRow and read back through typed properties that
 * cast the stored column values.
 */
using System;
using System.Data;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Saved thermal-treatment (pasteurization / sterilization) presets, kept in TTTemplates.xml and keyed by template name.
	/// </summary>
	public class TTTemplateDataSet : DataSet
	{
		public TTTemplateDataSet()
		{
			DataSetName = "TTTemplateDataSet";
			Tables.Add(new TTTemplatesDataTable());
		}

		public TTTemplatesDataTable TTTemplates
		{
			get { return (TTTemplatesDataTable)Tables["TTTemplates"]; }
		}

		public class TTTemplatesDataTable : TypedTableBase<TTTemplatesRow>
		{
			public TTTemplatesDataTable()
			{
				TableName = "TTTemplates";
				// TemplateID numbers rows itself through AutoIncrement, but rows are keyed by
				// name, not by this id.
				DataColumn id = Columns.Add("TemplateID", typeof(int));
				id.AutoIncrement = true;
				// Making this column the primary key below also makes it unique and non-null.
				// Adding a second row with the same name throws ConstraintException, and adding
				// one with no name throws NoNullAllowedException.
				DataColumn name = Columns.Add("TemplateName", typeof(string));
				Columns.Add("ComputePU", typeof(bool));
				Columns.Add("ComputeSU", typeof(bool));
				Columns.Add("TrefValue", typeof(double));
				Columns.Add("TminValue", typeof(double));
				Columns.Add("ZValue", typeof(double));
				// Rows.Find(templateName) looks templates up by name.
				PrimaryKey = new DataColumn[] { name };
			}

			public TTTemplatesRow NewTTTemplatesRow() { return (TTTemplatesRow)NewRow(); }
			/// <summary>
			/// These overrides make NewRow, Clone and loading create TTTemplatesRow objects, which
			/// the casts in NewTTTemplatesRow and the typed properties rely on.
			/// </summary>
			protected override DataTable CreateInstance() { return new TTTemplatesDataTable(); }
			protected override Type GetRowType() { return typeof(TTTemplatesRow); }
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TTTemplatesRow(builder); }
		}

		public class TTTemplatesRow : DataRow
		{
			internal TTTemplatesRow(DataRowBuilder builder) : base(builder) { }
			public string TemplateName { get { return this["TemplateName"] as string; } set { this["TemplateName"] = value; } }
			/// <summary>
			/// The bool and double getters cast directly, so reading a column that is still DBNull
			/// throws InvalidCastException. TemplateName uses as and returns null instead.
			/// </summary>
			public bool ComputePU { get { return (bool)this["ComputePU"]; } set { this["ComputePU"] = value; } }
			public bool ComputeSU { get { return (bool)this["ComputeSU"]; } set { this["ComputeSU"] = value; } }
			public double TrefValue { get { return (double)this["TrefValue"]; } set { this["TrefValue"] = value; } }
			public double TminValue { get { return (double)this["TminValue"]; } set { this["TminValue"] = value; } }
			public double ZValue { get { return (double)this["ZValue"]; } set { this["ZValue"] = value; } }
		}
	}
}
