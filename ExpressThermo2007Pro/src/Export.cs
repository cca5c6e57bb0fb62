using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace ExpressThermo2007Pro
{
	/// <summary>
	/// Writes chosen columns of a table to a file: CSV (separated by the culture's list separator, as the
	/// spreadsheet opens it) or Excel (Excel 2003 XML Spreadsheet, saved as .xls).
	/// </summary>
	public class Export
	{
		private const string ss = "urn:schemas-microsoft-com:office:spreadsheet";

		public enum ExportFormat
		{
			CSV,
			Excel
		}

		// appType is "Win" for every caller: the result goes to a file.
		public Export(string appType)
		{
		}

		/// <summary>Writes table columns columnIndexes[i] under the title headers[i], one line per row.</summary>
		public void ExportDetails(DataTable table, int[] columnIndexes, string[] headers, ExportFormat format, string fileName)
		{
			if (columnIndexes.Length != headers.Length)
			{
				throw new ArgumentException("One header is needed for each exported column.");
			}
			if (format == ExportFormat.CSV)
			{
				WriteCsv(table, columnIndexes, headers, fileName);
			}
			else
			{
				WriteExcel(table, columnIndexes, headers, fileName);
			}
		}

		private static void WriteCsv(DataTable table, int[] columnIndexes, string[] headers, string fileName)
		{
			string sep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			using (StreamWriter w = new StreamWriter(fileName, false, Encoding.UTF8))
			{
				w.WriteLine(CsvLine(headers, sep));
				string[] fields = new string[columnIndexes.Length];
				foreach (DataRow row in table.Rows)
				{
					for (int i = 0; i < columnIndexes.Length; i++)
					{
						fields[i] = Convert.ToString(row[columnIndexes[i]], CultureInfo.CurrentCulture);
					}
					w.WriteLine(CsvLine(fields, sep));
				}
			}
		}

		// A field holding the separator, a quote or a line break is quoted, its quotes doubled.
		private static string CsvLine(string[] fields, string sep)
		{
			for (int i = 0; i < fields.Length; i++)
			{
				string f = fields[i] ?? "";
				if (f.Contains(sep) || f.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0)
				{
					f = "\"" + f.Replace("\"", "\"\"") + "\"";
				}
				fields[i] = f;
			}
			return string.Join(sep, fields);
		}

		private static void WriteExcel(DataTable table, int[] columnIndexes, string[] headers, string fileName)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(fileName, settings))
			{
				w.WriteStartDocument();
				w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				Start(w, "Workbook");
				w.WriteAttributeString("xmlns", "ss", null, ss);
				// Style "d" shows date cells as dates; "h" makes the title row bold.
				Start(w, "Styles");
				Start(w, "Style");
				Attr(w, "ID", "d");
				Start(w, "NumberFormat");
				Attr(w, "Format", "General Date");
				w.WriteEndElement();
				w.WriteEndElement();
				Start(w, "Style");
				Attr(w, "ID", "h");
				Start(w, "Font");
				Attr(w, "Bold", "1");
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
				Start(w, "Worksheet");
				Attr(w, "Name", "Sheet1");
				Start(w, "Table");
				Start(w, "Row");
				foreach (string h in headers)
				{
					WriteCell(w, h, "h");
				}
				w.WriteEndElement();
				foreach (DataRow row in table.Rows)
				{
					Start(w, "Row");
					foreach (int c in columnIndexes)
					{
						WriteCell(w, row[c], null);
					}
					w.WriteEndElement();
				}
				w.WriteEndDocument();
			}
		}

		// Elements in the default namespace, attributes with the ss prefix, as Excel writes them.
		private static void Start(XmlWriter w, string name)
		{
			w.WriteStartElement("", name, ss);
		}

		private static void Attr(XmlWriter w, string name, string value)
		{
			w.WriteAttributeString("ss", name, ss, value);
		}

		// Numbers and dates keep their type, in the format the file demands; anything else is text.
		// An empty value gives an empty cell.
		private static void WriteCell(XmlWriter w, object value, string style)
		{
			Start(w, "Cell");
			string type = "String";
			string text;
			if (value is DateTime)
			{
				type = "DateTime";
				style = "d";
				text = ((DateTime)value).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture);
			}
			else if (value is int || value is long || value is short || value is byte || value is decimal
				|| ((value is double || value is float) && !double.IsNaN(Convert.ToDouble(value)) && !double.IsInfinity(Convert.ToDouble(value))))
			{
				type = "Number";
				text = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			else
			{
				text = Convert.ToString(value, CultureInfo.CurrentCulture);
			}
			if (style != null)
			{
				Attr(w, "StyleID", style);
			}
			if (value != null && value != DBNull.Value)
			{
				Start(w, "Data");
				Attr(w, "Type", type);
				w.WriteString(text);
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}
	}
}
