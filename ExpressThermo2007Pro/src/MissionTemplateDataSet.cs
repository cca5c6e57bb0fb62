/*
 * Builds by hand a typed data set holding one MissionTemplates table of 19 columns: two strings,
 * an int rate, a string, an int delay, ten bool flags and four decimal thresholds. The table's
 * overrides make every row a MissionTemplatesRow, so the casts in the indexer and in
 * NewMissionTemplatesRow hold. Row accessors read and write by column name.
 */
using System;
using System.Data;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// A mission template file (.emt): the setup of a new mission (sampling, start, logging and alarm thresholds) in one row.
	/// </summary>
	public class MissionTemplateDataSet : DataSet
	{
		public MissionTemplateDataSet()
		{
			DataSetName = "MissionTemplateDataSet";
			// The table's name must stay "MissionTemplates", because the property below looks it
			// up by that name.
			Tables.Add(new MissionTemplatesDataTable());
		}

		public MissionTemplatesDataTable MissionTemplates
		{
			get { return (MissionTemplatesDataTable)Tables["MissionTemplates"]; }
		}

		public class MissionTemplatesDataTable : TypedTableBase<MissionTemplatesRow>
		{
			public MissionTemplatesDataTable()
			{
				TableName = "MissionTemplates";
				Columns.Add("TemplateName", typeof(string));
				Columns.Add("iButtonFamily", typeof(string));
				Columns.Add("SampleRate", typeof(int));
				Columns.Add("MinuteSecondRate", typeof(string));
				Columns.Add("StartDelay", typeof(int));
				// No column sets a default, so each field of a new row is DBNull until assigned.
				foreach (string c in new string[] { "EnableRollover", "StartAfterTempAlarm", "TempLogEnable", "TempHighResolutionLogEnable",
					"TempHighThresholdEnable", "TempLowThresholdEnable", "HumLogEnable", "HumHighResolutionLogEnable", "HumHighThresholdEnable",
					"HumLowThresholdEnable" })
					Columns.Add(c, typeof(bool));
				foreach (string c in new string[] { "TempHighThreshold", "TempLowThreshold", "HumHighThreshold", "HumLowThreshold" })
					Columns.Add(c, typeof(decimal));
			}

			/// <summary>
			/// Casts Rows[index]; an index outside 0..Count-1 throws.
			/// </summary>
			public MissionTemplatesRow this[int index] { get { return (MissionTemplatesRow)Rows[index]; } }
			public MissionTemplatesRow NewMissionTemplatesRow() { return (MissionTemplatesRow)NewRow(); }
			public void AddMissionTemplatesRow(MissionTemplatesRow row) { Rows.Add(row); }
			/// <summary>
			/// Used when the table is cloned or copied, so copies keep the typed table and rows.
			/// </summary>
			protected override DataTable CreateInstance() { return new MissionTemplatesDataTable(); }
			protected override Type GetRowType() { return typeof(MissionTemplatesRow); }
			/// <summary>
			/// NewRow goes through this, which is why every row of the table is a
			/// MissionTemplatesRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MissionTemplatesRow(builder); }
		}

		public class MissionTemplatesRow : DataRow
		{
			internal MissionTemplatesRow(DataRowBuilder builder) : base(builder) { }
			/// <summary>
			/// String getters use as, so a DBNull field reads as null instead of throwing.
			/// </summary>
			public string TemplateName { get { return this["TemplateName"] as string; } set { this["TemplateName"] = value; } }
			public string iButtonFamily { get { return this["iButtonFamily"] as string; } set { this["iButtonFamily"] = value; } }
			/// <summary>
			/// Value-type getters cast directly, so reading a DBNull field throws
			/// InvalidCastException; fill them before reading.
			/// </summary>
			public int SampleRate { get { return (int)this["SampleRate"]; } set { this["SampleRate"] = value; } }
			public string MinuteSecondRate { get { return this["MinuteSecondRate"] as string; } set { this["MinuteSecondRate"] = value; } }
			// Left unset unless the mission starts after a delay.
			public int StartDelay
			{
				// Checked first, so an unset delay throws a StrongTypingException naming the
				// column; callers test IsStartDelayNull before reading.
				get { if (IsStartDelayNull()) throw new StrongTypingException("StartDelay is DBNull.", null); return (int)this["StartDelay"]; }
				set { this["StartDelay"] = value; }
			}
			public bool IsStartDelayNull() { return IsNull("StartDelay"); }
			public bool EnableRollover { get { return (bool)this["EnableRollover"]; } set { this["EnableRollover"] = value; } }
			public bool StartAfterTempAlarm { get { return (bool)this["StartAfterTempAlarm"]; } set { this["StartAfterTempAlarm"] = value; } }
			public bool TempLogEnable { get { return (bool)this["TempLogEnable"]; } set { this["TempLogEnable"] = value; } }
			public bool TempHighResolutionLogEnable { get { return (bool)this["TempHighResolutionLogEnable"]; } set { this["TempHighResolutionLogEnable"] = value; } }
			public bool TempHighThresholdEnable { get { return (bool)this["TempHighThresholdEnable"]; } set { this["TempHighThresholdEnable"] = value; } }
			public bool TempLowThresholdEnable { get { return (bool)this["TempLowThresholdEnable"]; } set { this["TempLowThresholdEnable"] = value; } }
			public bool HumLogEnable { get { return (bool)this["HumLogEnable"]; } set { this["HumLogEnable"] = value; } }
			public bool HumHighResolutionLogEnable { get { return (bool)this["HumHighResolutionLogEnable"]; } set { this["HumHighResolutionLogEnable"] = value; } }
			public bool HumHighThresholdEnable { get { return (bool)this["HumHighThresholdEnable"]; } set { this["HumHighThresholdEnable"] = value; } }
			public bool HumLowThresholdEnable { get { return (bool)this["HumLowThresholdEnable"]; } set { this["HumLowThresholdEnable"] = value; } }
			/// <summary>
			/// The decimal thresholds also cast directly and must be set before they are read, even
			/// when their enable flag is false.
			/// </summary>
			public decimal TempHighThreshold { get { return (decimal)this["TempHighThreshold"]; } set { this["TempHighThreshold"] = value; } }
			public decimal TempLowThreshold { get { return (decimal)this["TempLowThreshold"]; } set { this["TempLowThreshold"] = value; } }
			public decimal HumHighThreshold { get { return (decimal)this["HumHighThreshold"]; } set { this["HumHighThreshold"] = value; } }
			public decimal HumLowThreshold { get { return (decimal)this["HumLowThreshold"]; } set { this["HumLowThreshold"] = value; } }
		}
	}
}
