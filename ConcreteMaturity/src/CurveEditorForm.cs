/*
 * Edits a concrete maturity curve: a grid of time-temperature-factor and strength pairs that can
 * be graphed, saved to XML and reopened. The grid rows are the working copy. Saving copies them
 * into a MaturityCurveDataSet and writes it, while opening reads a file into a new dataset and
 * binds the grid to its curve table. The first row is pinned at (0, 0), and loops that stop at
 * Rows.Count - 1 treat the grid's last row as the empty new-row placeholder. Grid events and the
 * unit switch set a userChangesOccured flag, which drives the save prompts before New, Open and
 * closing. Switching between MPa and psi converts stored strengths, persists the choice in
 * application settings and redraws the graph.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using Crownwood.DotNetMagic.Controls;

namespace ConcreteMaturity
{
    public class CurveEditorForm : Form
    {
        /// <summary>
        /// Dirty flag set by row adds, row removals, cell edits and unit changes. It is cleared
        /// when the form is first shown, after a successful save and after a file is opened. New,
        /// Open and closing ask to save only while it is true.
        /// </summary>
        private bool userChangesOccured;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button openButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button newButton;
        private ZedGraph.ZedGraphControl logGraphControl;
        private System.Windows.Forms.DataGridView maturityDataGridView;
        private Crownwood.DotNetMagic.Controls.TabControl DataTabControl;
        private Crownwood.DotNetMagic.Controls.TabPage graphTabPage;
        private Crownwood.DotNetMagic.Controls.TabPage logDataTabPage;
        private System.Windows.Forms.ContextMenuStrip graphOptionsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem symbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomExtentsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton psiUnitRadioButton;
        private System.Windows.Forms.RadioButton mPaUnitRadioButton;
        private System.Windows.Forms.ContextMenuStrip tableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteRowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRowToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTFColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stengthColumn;
        /// <summary>
        /// Holds the curve being saved or the one last opened. New and Open replace it, and Save
        /// replaces it again if its curve table already has rows, so a second save never appends
        /// the rows twice.
        /// </summary>
        private MaturityCurveDataSet maturityDataSet = new MaturityCurveDataSet();
        public CurveEditorForm()
        {
            // Designer code runs first so the graph control and radio buttons exist before they
            // are configured below.
            this.InitializeComponent();
            // Axis, legend and font settings are fixed here once; updateGraph only changes titles,
            // visibility and the curve itself.
            GraphPane pane = this.logGraphControl.GraphPane;
            pane.Legend.Position = LegendPos.BottomCenter;
            pane.Legend.FontSpec.Family = "Tahoma";
            pane.Legend.FontSpec.Size = 10.0f;
            pane.Title.Text = "";
            pane.XAxis.Type = ZedGraph.AxisType.Linear;
            pane.XAxis.Scale.FontSpec.Family = "Tahoma";
            pane.XAxis.Scale.FontSpec.Size = 10.0f;
            pane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            pane.XAxis.MinorTic.IsOpposite = false;
            pane.XAxis.MajorTic.IsOpposite = false;
            pane.XAxis.MinorTic.IsInside = false;
            pane.XAxis.Title.Text = "";
            pane.XAxis.Title.FontSpec.Size = 10.0f;
            pane.XAxis.Title.FontSpec.Family = "Tahoma";
            pane.XAxis.Title.FontSpec.IsAntiAlias = true;
            pane.XAxis.MinorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsInside = false;
            pane.YAxis.Scale.FontSpec.Family = "Tahoma";
            pane.YAxis.Scale.FontSpec.Size = 10.0f;
            pane.YAxis.Scale.FontSpec.IsAntiAlias = true;
            pane.YAxis.Title.FontSpec.Family = "Tahoma";
            pane.YAxis.Title.FontSpec.Size = 10.0f;
            pane.YAxis.Title.FontSpec.IsAntiAlias = true;
            pane.YAxis.Type = ZedGraph.AxisType.Linear;
            pane.IsFontsScaled = false;
            // Filling the pane with the form's back color makes the chart area blend with the
            // surrounding form.
            pane.Fill = new Fill(this.BackColor);
            this.logGraphControl.IsShowPointValues = true;

            // The handler is detached while the saved unit is restored, because it converts stored
            // strengths, writes settings and redraws. Running it during construction would do all
            // that for a value that merely reflects the current setting.
            mPaUnitRadioButton.CheckedChanged -= mPaUnitRadioButton_CheckedChanged;
            mPaUnitRadioButton.Checked = Properties.Settings.Default.ConcreteStrenghtMPA;
            psiUnitRadioButton.Checked = !Properties.Settings.Default.ConcreteStrenghtMPA;
            mPaUnitRadioButton.CheckedChanged += mPaUnitRadioButton_CheckedChanged;
        }

        /// <summary>
        /// Redraws only when the graph tab has become the visible one, so grid edits are picked up
        /// each time the user switches to the graph.
        /// </summary>
        private void DataTabControl_SelectionChanged(Crownwood.DotNetMagic.Controls.TabControl sender, Crownwood.DotNetMagic.Controls.TabPage oldPage, Crownwood.DotNetMagic.Controls.TabPage newPage)
        {
            if (graphTabPage.Visible)
            {
                this.updateGraph(this.logGraphControl.GraphPane);
            }
        }

        /// <summary>
        /// Runs once the form is first displayed, after InitializeComponent, so the grid columns
        /// exist when their headers are set.
        /// </summary>
        private void CurveEditorForm_Shown(object sender, EventArgs e)
        {
            // Add an empty row (first).
            maturityDataGridView.Rows.Add(1);
            // Row 0 is the fixed origin point (0, 0). CellBeginEdit refuses edits on it and the
            // delete command refuses to remove it, so every curve starts at zero.
            maturityDataGridView.Rows[0].Cells[0].Value = 0;
            maturityDataGridView.Rows[0].Cells[1].Value = 0;

            // Enable alternate row backcolor.
            this.maturityDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;

            // Set Units column header text and TTF dimensions
            if (Properties.Settings.Default.ConcreteStrenghtMPA)
            {
                // The resource format string receives the unit name. Later unit switches look for
                // this "MPa" or "psi" text in the header and replace it, so the header must
                // contain one of them.
                maturityDataGridView.Columns[1].HeaderText = String.Format(Resources.Strings.tableHeaderStrengthText, "MPa");
            }
            else
            {
                maturityDataGridView.Columns[1].HeaderText = String.Format(Resources.Strings.tableHeaderStrengthText, "psi");
            }

            if (Properties.Settings.Default.ConcreteTemperatureUnitCelsius)
            {
                maturityDataGridView.Columns[0].HeaderText = ("TTF [ºC-hr]");
            }
            else
            {
                maturityDataGridView.Columns[0].HeaderText = ("TTF [ºF-hr]");
            }

            maturityDataGridView.ClearSelection();
            // Selecting the data tab puts the user on the grid first; the graph is drawn when its
            // tab is chosen.
            this.logDataTabPage.Visible = true;
            this.logDataTabPage.Selected = true;
            // Adding the origin row raised RowsAdded, which set the dirty flag; clearing it here
            // keeps an untouched form from prompting to save.
            this.userChangesOccured = false;
        }

        /// <summary>
        /// Rebuilds the single strength curve from the grid rows. A first pass checks every data
        /// row for an empty or DBNull cell and returns after a warning, with the curve list already
        /// cleared, so the graph then shows nothing. A second pass parses each cell's text with
        /// double.Parse under the current culture. It adds (TTF, strength) points in grid order,
        /// and the smooth line is drawn through them in that order, not sorted.
        /// </summary>
        public void updateGraph(GraphPane pane)
        {
            // Clear the CurveList.
            pane.CurveList.Clear();

            pane.Border.IsVisible = false;

            // Both loops below stop at Rows.Count - 1 to skip the new-row placeholder, whose cells
            // are empty.
            int i;
            // Check that all cells are filled don't show on empty cells
            for (i = 0; i < maturityDataGridView.Rows.Count - 1; i++)
            {
                if ((maturityDataGridView.Rows[i].Cells[1].Value == null) ||
                    (maturityDataGridView.Rows[i].Cells[0].Value == null) ||
                    Convert.IsDBNull(maturityDataGridView.Rows[i].Cells[1].Value) ||
                    Convert.IsDBNull(maturityDataGridView.Rows[i].Cells[0].Value))
                {
                    MessageBox.Show(this, Resources.Strings.graphStringCellsError, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            PointPairList pointList = new PointPairList();

            Color curveColor = Color.DarkOrange;
            string curveLegend = Resources.Strings.graphLegendStrength;

            //Add all rows in table except last and add points to list
            for (i = 0; i < maturityDataGridView.Rows.Count - 1; i++)
            {
                if ((maturityDataGridView.Rows[i].Cells[1].Value != null) &&
                    (maturityDataGridView.Rows[i].Cells[0].Value != null))
                {
                    // Cell values are parsed from their string form, so a bound cell holding a
                    // double and an unbound cell holding typed text take the same path.
                    double strength = double.Parse(maturityDataGridView.Rows[i].Cells[1].Value.ToString());
                    double TTF = double.Parse(maturityDataGridView.Rows[i].Cells[0].Value.ToString());
                    pointList.Add(TTF, strength);
                }
            }

            // Add the curve.
            LineItem curve = pane.AddCurve(curveLegend, pointList, curveColor);
            // The y-axis title follows the radio buttons rather than the saved setting, so it
            // matches the unit the strengths were last converted to.
            if (psiUnitRadioButton.Checked)
            {
                pane.YAxis.Title.Text = "psi";
            }
            else
            {
                pane.YAxis.Title.Text = "MPa";
            }
            curve.Tag = "Strength";
            // A tension of 0.5 gives a moderately rounded spline through the points rather than
            // straight segments.
            curve.Line.IsSmooth = true;
            curve.Line.SmoothTension = 0.5f;
            curve.Line.IsAntiAlias = true;
            // Symbol size 0 hides the point markers while keeping the line; the graph context menu
            // item switches between the two.
            if (symbolToolStripMenuItem.Checked == true)
            {
                curve.Symbol.Type = SymbolType.Circle;
                curve.Symbol.Size = 5;
            }
            else
            {
                curve.Symbol.Size = 0;
            }

            // The x-axis unit comes from the saved temperature setting, the same one that chose
            // the TTF column header on first show.
            if (Properties.Settings.Default.ConcreteTemperatureUnitCelsius)
            {
                pane.XAxis.Title.Text = ("ºC-hr");
            }
            else
            {
                pane.XAxis.Title.Text = ("ºF-hr");
            }

            if (pane.CurveList.Count == 0)
            {
                pane.XAxis.IsVisible =
                pane.YAxis.IsVisible =
                pane.Chart.Border.IsVisible = false;
            }
            else
            {
                pane.XAxis.IsVisible =
                pane.YAxis.IsVisible =
                pane.Chart.Border.IsVisible = true;
            }

            // AxisChange needs a Graphics to measure text when recomputing scale ranges. A 1x1
            // bitmap supplies one without waiting for a paint, and the using block releases it at
            // once.
            Bitmap bitmap = new Bitmap(1, 1);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                pane.AxisChange(g);
            }

            // Invalidate schedules a repaint so the new curve and scales appear.
            this.logGraphControl.Invalidate();
        }

        private void symbolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Redraws so the new marker setting takes effect immediately.
            updateGraph(this.logGraphControl.GraphPane);
        }

        private void zoomExtentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphPane pane = this.logGraphControl.GraphPane;
            // Restores the full-range scale after the user has zoomed or panned the graph.
            logGraphControl.ZoomOutAll(pane);
        }

        /// <summary>
        /// Starts a new curve. With unsaved changes and a Yes answer, the save handler runs first.
        /// It leaves DialogResult at Cancel when validation fails or its file dialog is cancelled,
        /// and that aborts the reset. Answering No discards the changes.
        /// </summary>
        private void newButton_Click(object sender, EventArgs e)
        {
            if (userChangesOccured)
            {
                DialogResult result = MessageBox.Show(this, Resources.Strings.stringSaveChangesToFile,
                    "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    saveButton.PerformClick();   
                    if (this.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // A fresh dataset drops both the curve rows and the unit row of the previous curve.
            this.maturityDataSet = new MaturityCurveDataSet();
            // The grid may be bound to a table loaded by Open; unbinding first lets Rows.Clear act
            // on the grid's own rows, which a data-bound grid does not allow.
            this.maturityDataGridView.DataSource = null;
            this.maturityDataGridView.Rows.Clear();

            // Add an empty row (first).
            this.maturityDataGridView.Rows.Add(1);
            // Recreates the fixed (0, 0) origin row, as on first show.
            this.maturityDataGridView.Rows[0].Cells[0].Value = 0;
            this.maturityDataGridView.Rows[0].Cells[1].Value = 0;

            this.logDataTabPage.Visible = true;
            this.logDataTabPage.Selected = true;
        }

        /// <summary>
        /// Invokes on save button clicked.
        /// </summary>
        /// <param name="sender">Save button control</param>
        /// <param name="e">Button arguments</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Validates the grid, copies it into the dataset and writes it as XML. An empty cell
            // in any data row, or fewer than five data rows, cancels with a warning and sets
            // DialogResult to Cancel, which New and Open check. Parsing or writing errors are
            // caught here and shown as a message instead of propagating.
            try
            {
                // Check if all cells are filled don't show on empty cells
                for (int i = 0; i < maturityDataGridView.Rows.Count - 1; i++)
                {
                    if ((maturityDataGridView.Rows[i].Cells[1].Value == null) ||
                        (maturityDataGridView.Rows[i].Cells[0].Value == null) ||
                        Convert.IsDBNull(maturityDataGridView.Rows[i].Cells[1].Value) ||
                        Convert.IsDBNull(maturityDataGridView.Rows[i].Cells[0].Value))
                    {
                        MessageBox.Show(this, Resources.Strings.graphStringCellsError, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    else
                    {
                        this.DialogResult = DialogResult.None; 
                    }
                }

                // Check 5 or more points are defined
                if (maturityDataGridView.Rows.Count-1 < 5)
                {
                    // Rows.Count - 1 discounts the placeholder row. The origin plus four more
                    // points gives Count 6, so 5 data rows pass; the origin plus three gives 4 and
                    // lands here.
                    MessageBox.Show(this, Resources.Strings.graphStringCellsCountError, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                else
                {
                    this.DialogResult = DialogResult.None;
                }

                // Zero maturityDataSet
                if(this.maturityDataSet != null && this.maturityDataSet.MaturityCurveDataTable.Rows.Count > 0)
                {
                    // A dataset holding rows from an earlier save or an opened file is replaced so
                    // the copy below starts from an empty table.
                    this.maturityDataSet = new MaturityCurveDataSet();
                }
 
                // Fill the dataset with the data from the DataTable.
                foreach (DataGridViewRow row in this.maturityDataGridView.Rows)
                {
                    MaturityCurveDataSet.MaturityCurveDataTableRow curveDataRow = this.maturityDataSet.MaturityCurveDataTable.NewMaturityCurveDataTableRow();
                    // The placeholder row has null cells and is skipped; the other rows passed
                    // validation above and are copied in grid order.
                    if ((row.Cells[0].Value != null) && (row.Cells[1].Value != null))
                    {
                        curveDataRow.TTF = double.Parse(row.Cells[0].Value.ToString());
                        curveDataRow.Strength = double.Parse(row.Cells[1].Value.ToString());
                        this.maturityDataSet.MaturityCurveDataTable.AddMaturityCurveDataTableRow(curveDataRow);
                    }                
                }

                //Save umit choice
                MaturityCurveDataSet.UnitTableRow unitRow;
                // The unit table keeps a single row. It is created on the first save and updated
                // afterward, and Open reads it back from index 0.
                if (this.maturityDataSet.UnitTable.Count == 0)
                {
                    unitRow = this.maturityDataSet.UnitTable.NewUnitTableRow();
                    unitRow.MPAs = this.mPaUnitRadioButton.Checked;
                    this.maturityDataSet.UnitTable.AddUnitTableRow(unitRow);
                }
                else
                {
                    this.maturityDataSet.UnitTable[0].MPAs = this.mPaUnitRadioButton.Checked;
                }

                // Set saveFileDialog defaults.
                this.saveFileDialog.Filter = Resources.Strings.fileDialogFilter;
                // XmlWriteMode.IgnoreSchema writes the rows without an inline schema.
                this.saveFileDialog.DefaultExt = "xml";
                this.saveFileDialog.Title = Resources.Strings.saveFileDialogTitle;
                // FileName is blanked so the dialog does not offer the previously chosen file.
                this.saveFileDialog.FileName = "";

                // Show the dialog.
                DialogResult result = this.saveFileDialog.ShowDialog(this);

                if (result == DialogResult.OK)
                {
                    DialogResult = DialogResult.None;
                    // Save XML to file
                    this.maturityDataSet.WriteXml(this.saveFileDialog.FileName, System.Data.XmlWriteMode.IgnoreSchema);
                    MessageBox.Show(this, Resources.Strings.curveSaved, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Only a completed write clears the dirty flag; a cancelled dialog keeps it
                    // and hands Cancel back to the caller.
                    this.userChangesOccured = false;
                }
                else
                {
                    this.DialogResult = result;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads a curve file after offering to save pending changes, using the same Cancel check
        /// as New. The grid is then bound to the loaded curve table, so its rows from then on are
        /// that table's rows.
        /// </summary>
        private void openButton_Click(object sender, EventArgs e)
        {
            if (userChangesOccured)
            {
                DialogResult result = MessageBox.Show(this, Resources.Strings.stringSaveChangesToFile,
                    "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    saveButton.PerformClick();
                    if (this.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // Set openDialog defaults.
            this.openFileDialog.Filter = Resources.Strings.fileDialogFilter;
            this.openFileDialog.Title = Resources.Strings.openFileDialogTitle;
            this.openFileDialog.FileName = "";
            // Show the dialog.
            DialogResult dialogResult = openFileDialog.ShowDialog(this);

            // Only continue if we have a valid file name.
            if (dialogResult != DialogResult.OK)
            {
                // Cancelling the file dialog leaves the current curve and grid untouched.
                return;
            }
                       
            try
            {
                // A fresh dataset is read so rows from the previous curve are not mixed with the
                // file's rows.
                this.maturityDataSet = new MaturityCurveDataSet();
                this.maturityDataSet.ReadXml(this.openFileDialog.FileName);

                this.SuspendLayout();
                // With column generation off, the two designer columns show the table through
                // their DataPropertyName values TTF and Strength, and no extra columns appear.
                maturityDataGridView.AutoGenerateColumns = false;
                maturityDataGridView.DataSource = maturityDataSet.MaturityCurveDataTable;
                this.maturityDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
                this.maturityDataGridView.ClearSelection();
                this.ResumeLayout();

                // The handler is detached while the file's unit is applied, because the file's
                // strengths are already in that unit and must not be converted again.
                mPaUnitRadioButton.CheckedChanged -= mPaUnitRadioButton_CheckedChanged;
                mPaUnitRadioButton.Checked = maturityDataSet.UnitTable[0].MPAs;
                psiUnitRadioButton.Checked = !maturityDataSet.UnitTable[0].MPAs;
                // The header keeps its wording and only swaps the unit name set on first show.
                if (mPaUnitRadioButton.Checked)
                {
                    this.maturityDataGridView.Columns["stengthColumn"].HeaderText =
                        this.maturityDataGridView.Columns["stengthColumn"].HeaderText.Replace("psi", "MPa");
                }
                else
                {
                    this.maturityDataGridView.Columns["stengthColumn"].HeaderText =
                        this.maturityDataGridView.Columns["stengthColumn"].HeaderText.Replace("MPa", "psi");
                }
                mPaUnitRadioButton.CheckedChanged += mPaUnitRadioButton_CheckedChanged;

                // Binding raised RowsAdded and set the flag; the freshly opened curve counts as
                // unchanged.
                userChangesOccured = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fires when the MPa button changes state, which also happens when psi is selected in the
        /// shared group box. It saves the choice to application settings and records it in the
        /// dataset's unit row. It then converts each strength in the curve table, rebinds, marks
        /// the curve changed, redraws and finally updates the column header.
        /// </summary>
        private void mPaUnitRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ConcreteStrenghtMPA = mPaUnitRadioButton.Checked;
            Properties.Settings.Default.Save();

            // A new dataset has no unit row until the first save or unit change, so one is created
            // when missing.
            if (this.maturityDataSet.UnitTable.Count == 0)
            {
                MaturityCurveDataSet.UnitTableRow unitRow = this.maturityDataSet.UnitTable.NewUnitTableRow();
                unitRow.MPAs = this.mPaUnitRadioButton.Checked;
                this.maturityDataSet.UnitTable.AddUnitTableRow(unitRow);
            }
            else
            {
                this.maturityDataSet.UnitTable[0].MPAs = this.mPaUnitRadioButton.Checked;
            }
            // 0.0068947 is megapascals per pound per square inch. For example, 1000 psi becomes
            // 6.8947 MPa, and dividing 6.8947 MPa by the factor gives back 1000 psi.
            for (int i = 0; i < this.maturityDataSet.MaturityCurveDataTable.Rows.Count; i++)
            {
                if (mPaUnitRadioButton.Checked)
                {
                    this.maturityDataSet.MaturityCurveDataTable[i].Strength *= 0.0068947;
                }
                else
                {
                    this.maturityDataSet.MaturityCurveDataTable[i].Strength /= 0.0068947;
                }
            }
            
            if (this.maturityDataSet.MaturityCurveDataTable.Count > 0)
            {
                // Reassigning the data source makes the grid show the converted values; with an
                // empty table the current source is left alone.
                this.maturityDataGridView.DataSource = this.maturityDataSet.MaturityCurveDataTable;
            }
            userChangesOccured = true;
            // The graph is redrawn before the header changes; updateGraph takes its y-axis title
            // from the radio buttons, which already hold the new state.
            this.updateGraph(this.logGraphControl.GraphPane);

            if (mPaUnitRadioButton.Checked)
            {
                this.maturityDataGridView.Columns["stengthColumn"].HeaderText =
                    this.maturityDataGridView.Columns["stengthColumn"].HeaderText.Replace("psi", "MPa");
            }
            else
            {
                this.maturityDataGridView.Columns["stengthColumn"].HeaderText =
                    this.maturityDataGridView.Columns["stengthColumn"].HeaderText.Replace("MPa", "psi");
            }
        }

        // begone editing first row
        private void maturityDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Row 0 holds the fixed origin point, so starting an edit on it is cancelled.
            if (e.RowIndex == 0)
            {
                e.Cancel = true;
            }
        }

        // delete selected row(s)
        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the selected rows after confirmation. If the origin row or the placeholder
            // row is in the selection, the whole operation is refused with a warning, so only data
            // rows are removed. The confirmation defaults to No.
            if (this.maturityDataGridView.SelectedRows != null)
            {
                if (this.maturityDataGridView.Rows[0].Selected)
                {
                    MessageBox.Show(this, Resources.Strings.stringCanNotDeleteRow, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (DataGridViewRow row in this.maturityDataGridView.SelectedRows)
                {
                    if (row.IsNewRow)
                    {
                        MessageBox.Show(this, Resources.Strings.stringCanNotDeleteRow, "Dorvatec ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                DialogResult result = MessageBox.Show(this, Resources.Strings.stringDeleteRow, 
                    "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return;
                }
                int numberOfSelectedRows = this.maturityDataGridView.SelectedRows.Count;
                // iterating thru dataGridView.SelectedRows can't be used because when we delete
                // a row SelectedRows is updated and we get an index out of range exception
                // so we iterate "manualy" from total count to 1 which prevents it
                for (int i = numberOfSelectedRows; i > 0; i--)
                {
                    // Taking index i - 1 from the end keeps the remaining indexes valid; with
                    // three selected rows it removes SelectedRows[2], then [1], then [0].
                    this.maturityDataGridView.Rows.Remove(this.maturityDataGridView.SelectedRows[i - 1]);
                }
            }
        }

        // add empty row
        private void addRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a blank row and selects it. Clearing first leaves the new row as the only
            // selection, so a following delete acts on it alone.
            this.maturityDataGridView.ClearSelection();
            int index;
            // An unbound grid, as after New or first show, takes the row directly, and Rows.Add
            // returns its index. A grid bound by Open gets the row through the curve table, where
            // it sits at the table's last index, just above the placeholder.
            if (this.maturityDataGridView.DataSource == null)
            {
                index = this.maturityDataGridView.Rows.Add();
            }
            else
            {
                // A grid bound to an opened curve takes its rows from the curve's table.
                this.maturityDataSet.MaturityCurveDataTable.AddMaturityCurveDataTableRow(this.maturityDataSet.MaturityCurveDataTable.NewMaturityCurveDataTableRow());
                index = this.maturityDataSet.MaturityCurveDataTable.Count - 1;
            }
            this.maturityDataGridView.Rows[index].Selected = true;
        }

        /// <summary>
        /// Invokes on right-click event to table.
        /// </summary>
        /// <param name="sender">DataGridView on witch the event was fired</param>
        /// <param name="e">Event arguments</param>
        private void maturityDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // if right clocked show context menu
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                // Delete is offered only for a selected row that is neither the origin (index 0)
                // nor the placeholder (last index); add is always offered.
                if ((this.maturityDataGridView.Rows[e.RowIndex].Selected == true) &&
                   (e.RowIndex < this.maturityDataGridView.Rows.Count-1) && (e.RowIndex > 0))
                {
                    this.deleteRowToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.deleteRowToolStripMenuItem.Visible = false;
                }
                // Cursor.Position is in screen coordinates, so the menu opens at the mouse
                // pointer.
                this.tableContextMenuStrip.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// Handles size changes in TTF column and fixes column display
        /// when Scrollbar(s) are present.
        /// </summary>
        private void UpdateGridSizeHandler()
        {
            // Fix column width and scrollbars
            if (this.maturityDataGridView.Columns.Contains("TTFColumn"))
            {
                // (Height - 30) / 21 is compared with RowCount, so it acts as the number of rows
                // that fit; a 450-pixel grid gives 420 / 21 = 20. With more rows than that, the
                // TTF column narrows from 125 to 107 pixels.
                int rowHeight = (this.maturityDataGridView.Height-30)/21;

                if (this.maturityDataGridView.RowCount > rowHeight)
                {
                    this.maturityDataGridView.Columns["TTFColumn"].Width = 107;
                }
                else
                {
                    this.maturityDataGridView.Columns["TTFColumn"].Width = 125;
                }
            }           
        }

        /// <summary>
        /// Computed row size on table(DataGridView) and changes column size per demand.
        /// </summary>
        /// <param name="sender">DataGridView instance whitch fired the event</param>
        /// <param name="e">Arguments of the event</param>
        private void maturityDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Set userChange
            this.userChangesOccured = true;
            // Runs on every add, including rows created by binding in Open, so the column width
            // follows the row count however rows arrive; callers that load rows reset the flag
            // afterward.
            UpdateGridSizeHandler();
        }

        /// <summary>
        /// Computed row size on table(DataGridView) and changes column size per demand.
        /// </summary>
        /// <param name="sender">DataGridView instance whitch fired the event</param>
        /// <param name="e">Arguments of the event</param>
        private void maturityDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Set userChange
            this.userChangesOccured = true; 
            // A removal can bring the count back under the fitting limit, which widens the column
            // again.
            UpdateGridSizeHandler();
        }
        
        /// <summary>
        /// Sets userChangesOccured flag on cells changes.
        /// </summary>
        /// <param name="sender">DataGridView instance</param>
        /// <param name="e">Event arguments</param>
        private void maturityDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Set userChange
            this.userChangesOccured = true; 
        }

        /// <summary>
        /// Ask before close with changes
        /// </summary>
        /// <param name="sender">CurveEditorForm instance whitch fires the event</param>
        /// <param name="e">FormClosingEventArgs instance that holds event arguments</param>
        private void CurveEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering Yes cancels this close and runs the save instead, so the form stays open
            // and the user closes it again afterward. Answering No lets it close and discards the
            // changes.
            if (userChangesOccured)
            {
                DialogResult result = MessageBox.Show(this, Resources.Strings.stringSaveBeforeExit,
                    "Dorvatec ExpressThermo", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    e.Cancel = true;
                    saveButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// Hooks user input per key while cell is in edit mode.
        /// </summary>
        /// <param name="sender">DataGridView instance whitch fired the event</param>
        /// <param name="e">Event arguments</param>
        private void maturityDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Each time a cell enters edit mode, its edit box gets the KeyUp handler that converts
            // the keypad decimal key and clears non-numeric text.
            maturityDataGridView.EditingControl.KeyUp += new KeyEventHandler(EditingControl_KeyUp);
        }

        /// <summary>
        /// Converts "number separator" to "current culture number separator"
        /// so that we can use Decimal keyboard button for "."/","
        /// </summary>
        /// <param name="sender">TextBox whitch fired the event</param>
        /// <param name="e">Event arguments</param>
        private void EditingControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Text box columns edit through a TextBox-derived control, so the cast holds for both
            // columns of this grid.
            TextBox tb = (TextBox)sender;
            // Keys.Decimal is the numeric keypad's decimal key. The replacement swaps every group
            // separator in the text for the culture's decimal separator. For example, "12,5"
            // becomes "12.5" when the group separator is "," and the decimal separator ".".
            if (e.KeyCode == Keys.Decimal)
            {
                // Assigning Text moves the caret, so the selection is saved and restored to keep
                // the typing position.
                int ss = tb.SelectionStart;
                int sl = tb.SelectionLength;
                tb.Text = tb.Text.Replace(Application.CurrentCulture.NumberFormat.NumberGroupSeparator,
                    Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                tb.SelectionStart = ss;
                tb.SelectionLength = sl;
                e.Handled = true;
            }

            double result;
            // Text that does not parse under the current culture, such as "12a", is wiped, so the
            // cell holds a number or nothing; empty text also fails the parse and simply stays
            // empty.
            if (!Double.TryParse(tb.Text, out result))
            {
                tb.Text = "";
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the two context menus created with it,
        /// before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized layout from the form's resources and wires every
        /// event handler used above; the constructor relies on it running first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveEditorForm));
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            this.graphOptionsContextMenuStrip = new ContextMenuStrip(this.components);
            this.symbolToolStripMenuItem = new ToolStripMenuItem();
            this.zoomExtentsToolStripMenuItem = new ToolStripMenuItem();
            this.openButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.DataTabControl = new Crownwood.DotNetMagic.Controls.TabControl();
            this.logDataTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.groupBox3 = new GroupBox();
            this.psiUnitRadioButton = new RadioButton();
            this.mPaUnitRadioButton = new RadioButton();
            this.maturityDataGridView = new DataGridView();
            this.graphTabPage = new Crownwood.DotNetMagic.Controls.TabPage();
            this.logGraphControl = new ZedGraphControl();
            this.saveFileDialog = new SaveFileDialog();
            this.openFileDialog = new OpenFileDialog();
            this.tableContextMenuStrip = new ContextMenuStrip(this.components);
            this.addRowToolStripMenuItem = new ToolStripMenuItem();
            this.deleteRowToolStripMenuItem = new ToolStripMenuItem();
            this.TTFColumn = new DataGridViewTextBoxColumn();
            this.stengthColumn = new DataGridViewTextBoxColumn();
            this.graphOptionsContextMenuStrip.SuspendLayout();
            this.DataTabControl.SuspendLayout();
            this.logDataTabPage.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maturityDataGridView)).BeginInit();
            this.graphTabPage.SuspendLayout();
            this.tableContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphOptionsContextMenuStrip
            // 
            this.graphOptionsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.symbolToolStripMenuItem,
                this.zoomExtentsToolStripMenuItem});
            this.graphOptionsContextMenuStrip.Name = "graphOptionsContextMenuStrip";
            this.graphOptionsContextMenuStrip.ShowCheckMargin = true;
            this.graphOptionsContextMenuStrip.ShowImageMargin = false;
            this.graphOptionsContextMenuStrip.ShowItemToolTips = false;
            resources.ApplyResources(this.graphOptionsContextMenuStrip, "graphOptionsContextMenuStrip");
            // 
            // symbolToolStripMenuItem
            // 
            this.symbolToolStripMenuItem.CheckOnClick = true;
            this.symbolToolStripMenuItem.Name = "symbolToolStripMenuItem";
            resources.ApplyResources(this.symbolToolStripMenuItem, "symbolToolStripMenuItem");
            this.symbolToolStripMenuItem.Click += new EventHandler(this.symbolToolStripMenuItem_Click);
            // 
            // zoomExtentsToolStripMenuItem
            // 
            this.zoomExtentsToolStripMenuItem.Name = "zoomExtentsToolStripMenuItem";
            resources.ApplyResources(this.zoomExtentsToolStripMenuItem, "zoomExtentsToolStripMenuItem");
            this.zoomExtentsToolStripMenuItem.Click += new EventHandler(this.zoomExtentsToolStripMenuItem_Click);
            // 
            // openButton
            // 
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.Name = "openButton";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new EventHandler(this.openButton_Click);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // newButton
            // 
            resources.ApplyResources(this.newButton, "newButton");
            this.newButton.Name = "newButton";
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new EventHandler(this.newButton_Click);
            // 
            // DataTabControl
            // 
            this.DataTabControl.Appearance = Crownwood.DotNetMagic.Controls.VisualAppearance.MultiBox;
            this.DataTabControl.BackColor = Color.WhiteSmoke;
            resources.ApplyResources(this.DataTabControl, "DataTabControl");
            this.DataTabControl.Name = "DataTabControl";
            this.DataTabControl.OfficeDockSides = false;
            this.DataTabControl.PositionTop = true;
            this.DataTabControl.SelectedIndex = 0;
            this.DataTabControl.ShowDropSelect = false;
            this.DataTabControl.Style = Crownwood.DotNetMagic.Common.VisualStyle.Office2003;
            this.DataTabControl.TabPages.AddRange(new Crownwood.DotNetMagic.Controls.TabPage[] {
                this.logDataTabPage,
                this.graphTabPage});
            this.DataTabControl.TextTips = true;
            this.DataTabControl.SelectionChanged += new Crownwood.DotNetMagic.Controls.SelectTabHandler(this.DataTabControl_SelectionChanged);
            // 
            // logDataTabPage
            // 
            this.logDataTabPage.Controls.Add(this.groupBox3);
            this.logDataTabPage.Controls.Add(this.maturityDataGridView);
            this.logDataTabPage.Image = Properties.Resources.row_1616pl;
            this.logDataTabPage.InactiveBackColor = Color.Empty;
            this.logDataTabPage.InactiveTextBackColor = Color.Empty;
            this.logDataTabPage.InactiveTextColor = Color.Empty;
            resources.ApplyResources(this.logDataTabPage, "logDataTabPage");
            this.logDataTabPage.Name = "logDataTabPage";
            this.logDataTabPage.SelectBackColor = Color.Empty;
            this.logDataTabPage.SelectTextBackColor = Color.Empty;
            this.logDataTabPage.SelectTextColor = Color.Empty;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.psiUnitRadioButton);
            this.groupBox3.Controls.Add(this.mPaUnitRadioButton);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // psiUnitRadioButton
            // 
            resources.ApplyResources(this.psiUnitRadioButton, "psiUnitRadioButton");
            this.psiUnitRadioButton.Name = "psiUnitRadioButton";
            this.psiUnitRadioButton.UseVisualStyleBackColor = true;
            // 
            // mPaUnitRadioButton
            // 
            resources.ApplyResources(this.mPaUnitRadioButton, "mPaUnitRadioButton");
            this.mPaUnitRadioButton.Checked = true;
            this.mPaUnitRadioButton.Name = "mPaUnitRadioButton";
            this.mPaUnitRadioButton.TabStop = true;
            this.mPaUnitRadioButton.UseVisualStyleBackColor = true;
            this.mPaUnitRadioButton.CheckedChanged += new EventHandler(this.mPaUnitRadioButton_CheckedChanged);
            // 
            // maturityDataGridView
            // 
            this.maturityDataGridView.AllowUserToResizeColumns = false;
            this.maturityDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.maturityDataGridView, "maturityDataGridView");
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Tahoma", 11F, FontStyle.Regular, GraphicsUnit.World);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.maturityDataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.maturityDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.maturityDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.TTFColumn,
                this.stengthColumn});
            this.maturityDataGridView.Name = "maturityDataGridView";
            this.maturityDataGridView.RowHeadersVisible = false;
            this.maturityDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.maturityDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.maturityDataGridView_CellValueChanged);
            this.maturityDataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(this.maturityDataGridView_CellMouseClick);
            this.maturityDataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.maturityDataGridView_CellBeginEdit);
            this.maturityDataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.maturityDataGridView_RowsAdded);
            this.maturityDataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.maturityDataGridView_EditingControlShowing);
            this.maturityDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.maturityDataGridView_RowsRemoved);
            // 
            // graphTabPage
            // 
            this.graphTabPage.Controls.Add(this.logGraphControl);
            this.graphTabPage.Image = Properties.Resources.line_chart_1616pl;
            this.graphTabPage.InactiveBackColor = Color.Empty;
            this.graphTabPage.InactiveTextBackColor = Color.Empty;
            this.graphTabPage.InactiveTextColor = Color.Empty;
            resources.ApplyResources(this.graphTabPage, "graphTabPage");
            this.graphTabPage.Name = "graphTabPage";
            this.graphTabPage.SelectBackColor = Color.Empty;
            this.graphTabPage.Selected = false;
            this.graphTabPage.SelectTextBackColor = Color.Empty;
            this.graphTabPage.SelectTextColor = Color.Empty;
            // 
            // logGraphControl
            // 
            resources.ApplyResources(this.logGraphControl, "logGraphControl");
            this.logGraphControl.ContextMenuStrip = this.graphOptionsContextMenuStrip;
            this.logGraphControl.Name = "logGraphControl";
            this.logGraphControl.ScrollGrace = 0;
            this.logGraphControl.ScrollMaxX = 0;
            this.logGraphControl.ScrollMaxY = 0;
            this.logGraphControl.ScrollMaxY2 = 0;
            this.logGraphControl.ScrollMinX = 0;
            this.logGraphControl.ScrollMinY = 0;
            this.logGraphControl.ScrollMinY2 = 0;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "ecm";
            // 
            // tableContextMenuStrip
            // 
            this.tableContextMenuStrip.AccessibleRole = AccessibleRole.Cell;
            this.tableContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.addRowToolStripMenuItem,
                this.deleteRowToolStripMenuItem});
            this.tableContextMenuStrip.Name = "tableContextMenuStrip";
            resources.ApplyResources(this.tableContextMenuStrip, "tableContextMenuStrip");
            // 
            // addRowToolStripMenuItem
            // 
            this.addRowToolStripMenuItem.Name = "addRowToolStripMenuItem";
            resources.ApplyResources(this.addRowToolStripMenuItem, "addRowToolStripMenuItem");
            this.addRowToolStripMenuItem.Click += new EventHandler(this.addRowToolStripMenuItem_Click);
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            resources.ApplyResources(this.deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
            this.deleteRowToolStripMenuItem.Click += new EventHandler(this.deleteRowToolStripMenuItem_Click);
            // 
            // TTFColumn
            // 
            this.TTFColumn.DataPropertyName = "TTF";
            resources.ApplyResources(this.TTFColumn, "TTFColumn");
            this.TTFColumn.Name = "TTFColumn";
            this.TTFColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // stengthColumn
            // 
            this.stengthColumn.DataPropertyName = "Strength";
            resources.ApplyResources(this.stengthColumn, "stengthColumn");
            this.stengthColumn.Name = "stengthColumn";
            this.stengthColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CurveEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.DataTabControl);
            this.Controls.Add(this.newButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.openButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CurveEditorForm";
            this.ShowInTaskbar = false;
            this.Shown += new EventHandler(this.CurveEditorForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.CurveEditorForm_FormClosing);
            this.graphOptionsContextMenuStrip.ResumeLayout(false);
            this.DataTabControl.ResumeLayout(false);
            this.logDataTabPage.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maturityDataGridView)).EndInit();
            this.graphTabPage.ResumeLayout(false);
            this.tableContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
