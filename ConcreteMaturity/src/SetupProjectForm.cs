using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ConcreteMaturity
{
	/// <summary>
	/// Concrete maturity > Setup project: edits the project's details in ProjectDataTable (its first row).
	/// The maturity curve is chosen from a curve file (as the curve editor saves it). OK writes the boxes
	/// into that row, adding it when the table is empty, puts a chosen curve's points into
	/// MaturityCurveDataTable, and sets ChangesOccured when a value changed; closing otherwise leaves the
	/// tables untouched.
	/// </summary>
	public class SetupProjectForm : Form
	{
		private static readonly string[] columns = { "ProjectName", "SetupBy", "SetupNotes", "ProcessedBy", "ProcessNotes", "MaturityCurveName" };
		private static readonly string[] captions = { "Project name", "Set up by", "Setup notes", "Processed by", "Process notes", "Maturity curve" };
		private TextBox[] boxes = new TextBox[columns.Length];

		public ConcreteMaturityDataSet.ProjectTableDataTable ProjectDataTable;
		public ConcreteMaturityDataSet.MaturityCurveDataTableDataTable MaturityCurveDataTable;
		public bool ChangesOccured;
		private MaturityCurveDataSet curve;

		public SetupProjectForm()
		{
			Text = "Setup project";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			int y = 12;
			for (int i = 0; i < columns.Length; i++)
			{
				Label label = new Label();
				label.SetBounds(12, y + 3, 95, 20);
				label.Text = captions[i];
				// The notes get several lines.
				bool notes = columns[i].EndsWith("Notes");
				boxes[i] = new TextBox();
				boxes[i].Multiline = notes;
				boxes[i].ScrollBars = notes ? ScrollBars.Vertical : ScrollBars.None;
				boxes[i].SetBounds(110, y, 260, notes ? 60 : 20);
				if (columns[i] == "MaturityCurveName")
				{
					// The curve is chosen from a file, not typed.
					boxes[i].ReadOnly = true;
					boxes[i].Width = 228;
					Button curveButton = new Button();
					curveButton.SetBounds(344, y - 1, 26, 22);
					curveButton.Text = "...";
					curveButton.Click += new EventHandler(curveButton_Click);
					Controls.Add(curveButton);
				}
				Controls.Add(label);
				Controls.Add(boxes[i]);
				y += notes ? 68 : 28;
			}
			Button okButton = new Button();
			okButton.SetBounds(214, y + 4, 75, 23);
			okButton.Text = "OK";
			okButton.Click += new EventHandler(okButton_Click);
			Button cancelButton = new Button();
			cancelButton.SetBounds(295, y + 4, 75, 23);
			cancelButton.Text = "Cancel";
			cancelButton.Click += delegate { Close(); };
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			CancelButton = cancelButton;
			ClientSize = new Size(382, y + 39);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (ProjectDataTable.Rows.Count > 0)
			{
				for (int i = 0; i < columns.Length; i++)
				{
					boxes[i].Text = ProjectDataTable.Rows[0][columns[i]] as string;
				}
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			DataRow row = ProjectDataTable.Rows.Count > 0 ? ProjectDataTable.Rows[0] : ProjectDataTable.NewRow();
			for (int i = 0; i < columns.Length; i++)
			{
				if ((row[columns[i]] as string ?? "") != boxes[i].Text)
				{
					row[columns[i]] = boxes[i].Text;
					ChangesOccured = true;
				}
			}
			// A chosen curve replaces the project's points, their strengths kept in MPa.
			if (curve != null)
			{
				MaturityCurveDataTable.Clear();
				foreach (MaturityCurveDataSet.MaturityCurveDataTableRow point in curve.MaturityCurveDataTable)
					MaturityCurveDataTable.Rows.Add(point.TTF, curve.UnitTable[0].MPAs ? point.Strength : point.Strength * 0.0068947);
				ChangesOccured = true;
			}
			if (ChangesOccured && row.RowState == DataRowState.Detached)
			{
				ProjectDataTable.Rows.Add(row);
			}
			Close();
		}

		private void curveButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = Resources.Strings.fileDialogFilter;
			openFileDialog.Title = Resources.Strings.openFileDialogTitle;
			if (openFileDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			try
			{
				curve = new MaturityCurveDataSet();
				curve.ReadXml(openFileDialog.FileName);
				boxes[Array.IndexOf(columns, "MaturityCurveName")].Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
			}
			catch (Exception ex)
			{
				curve = null;
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
