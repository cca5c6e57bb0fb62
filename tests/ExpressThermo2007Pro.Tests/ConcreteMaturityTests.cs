/*
 * Runs the concrete maturity module's licence check and its curve editor form through reflection
 * helpers, with the dialog answers passed to Ui.Run after each test body. The curve tests fill the
 * editor's grid directly, press its buttons, and check the rows the grid shows after save, new,
 * open and add row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ConcreteMaturity;
using Xunit;

namespace ExpressThermo2007Pro.Tests
{
	public class ConcreteMaturityTests
	{
		[Fact]
		public void ModuleRefusesWithoutLicence()
		{
			// Assert.Throws demands exactly Exception, not a subclass, so the module must refuse
			// this licence and key with a plain Exception.
			Exception ex = Assert.Throws<Exception>(() => new ConcreteMaturity.ConcreteMaturity("ExpressThermo2007.lic", "key"));
			Assert.StartsWith("Key validation failed.", ex.Message);
		}

		[Fact]
		public void CurveEditorSavesAndReopensCurve()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			// Five points, the fewest the editor accepts, as the next test shows.
			double[,] points = { { 100, 5 }, { 200, 11 }, { 400, 17.5 }, { 800, 24 }, { 1600, 30 } };
			Ui.Run(() =>
			{
				CurveEditorForm form = new CurveEditorForm();
				form.Show();
				Application.DoEvents();
				DataGridView grid = Ui.Field<DataGridView>(form, "maturityDataGridView");
				for (int i = 0; i < points.GetLength(0); i++)
					grid.Rows.Add(points[i, 0], points[i, 1]);
				Ui.Click(form, "saveButton");
				Ui.Click(form, "newButton");
				// A new curve shows two rows: row 0 and the new-row placeholder at index 1.
				Assert.Equal(2, grid.Rows.Count);
				// Add row (the table's menu), on the new curve and on the opened one: an empty row
				// above the new-row placeholder, selected.
				Ui.Call(form, "addRowToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.True(grid.Rows[1].Selected && !grid.Rows[1].IsNewRow);
				Ui.Click(form, "openButton");
				// Opened, the five points sit in rows 1 to 5, between row 0 and the placeholder,
				// so 5 + 2 = 7 rows.
				Assert.Equal(points.GetLength(0) + 2, grid.Rows.Count);
				for (int i = 0; i < points.GetLength(0); i++)
				{
					Assert.Equal(points[i, 0], (double)grid.Rows[i + 1].Cells[0].Value);
					Assert.Equal(points[i, 1], (double)grid.Rows[i + 1].Cells[1].Value);
				}
				Ui.Call(form, "addRowToolStripMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal(points.GetLength(0) + 3, grid.Rows.Count);
				// The added row goes in at index 6, just after the last point and above the
				// placeholder, giving 8 rows.
				Assert.True(grid.Rows[points.GetLength(0) + 1].Selected && !grid.Rows[points.GetLength(0) + 1].IsNewRow);
			}, file, "OK", "No", file);
			File.Delete(file);
		}

		[Fact]
		public void CurveEditorRefusesFewerThanFivePoints()
		{
			Ui.Run(() =>
			{
				CurveEditorForm form = new CurveEditorForm();
				form.Show();
				Application.DoEvents();
				DataGridView grid = Ui.Field<DataGridView>(form, "maturityDataGridView");
				grid.Rows.Add(100.0, 5.0);
				int rows = grid.Rows.Count;
				Ui.Click(form, "saveButton");
				// A single point is refused, and the form's DialogResult reads Cancel.
				Assert.Equal(DialogResult.Cancel, form.DialogResult);
				// Open, the unsaved curve to be saved first: the refused save keeps it, and no file is opened.
				Ui.Click(form, "openButton");
				Assert.Equal(rows, grid.Rows.Count);
			}, "OK", "Yes", "OK");
		}
	}
}
