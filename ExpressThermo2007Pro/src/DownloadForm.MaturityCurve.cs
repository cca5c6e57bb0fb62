/*
 * Loads a concrete maturity curve and turns it into spline coefficients that the TTF calculations
 * then use. The curve comes either from an XML file the user picks or from a table handed over by
 * the project. Strengths are converted between psi and MPa to match the saved unit setting before
 * the spline is built. Changing the unit setting rebuilds the spline and reruns whichever TTF
 * calculation is selected. The file also holds the handlers for the curve-line menu toggles, a
 * serial-string helper and disposal.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using ExpressThermo2007Pro.Resources;
using ConcreteMaturity;

namespace ExpressThermo2007Pro{
		public partial class DownloadForm : System.Windows.Forms.Form{
		private const string MaturityLicenceKey = "<licence-key>";
		#region member functions
        private void openMaturityCurveHandler(){
			openFileDialog.Filter = Strings.openXMLFileDialogueFilter;
			openFileDialog.Title = Strings.openMaturityCurveFileDialogueTitle;
            openFileDialog.FileName = "";
            // Clearing FileName first means the dialog opens with no name filled in from an
            // earlier pick.
            DialogResult r = openFileDialog.ShowDialog(this);
            if(r != DialogResult.OK)
                return;
			try{
				// The name must be stored before buildMaturityCurveSpline runs, because that
				// method reads from the file whenever this field is non-null.
				maturityCurveFileName = openFileDialog.FileName;
				// Keeps the text after the last backslash and drops the final four characters, so
				// C:\data\curve.xml shows as curve.
				maturityCurveTextBox.Text = maturityCurveFileName.Substring(openFileDialog.FileName.LastIndexOf("\\") + 1, openFileDialog.FileName.Length - openFileDialog.FileName.LastIndexOf("\\") - 1 - 4);
				buildMaturityCurveSpline();
				// Only one calculation runs, and Nurse-Saul wins if both boxes are checked.
				if(calculateNurseSaulCheckBox.Checked)
					calculateNurseSaulTTFValue();
				else if(calculateArrheniusCheckBox.Checked)
					calculateArrheniusTTFValue();
			}
			catch{}
		}
		/// <summary>
		/// Builds splineCoefficients from the curve in use: the curve file chosen, or else the curve
		/// the project handed over (MaturityCurveDataTable, strengths in MPa).
		/// </summary>
		private void buildMaturityCurveSpline(){
			MaturityCurveDataSet data = new MaturityCurveDataSet();
			if(maturityCurveFileName != null)
				data.ReadXml(maturityCurveFileName);
			else{
				// The rows are copied by ItemArray, so the handed-over table's columns must be in
				// the same order as MaturityCurveDataTable.
				foreach(System.Data.DataRow point in _maturityCurveDataTable.Rows)
					data.MaturityCurveDataTable.Rows.Add(point.ItemArray);
				// The single unit row marks the handed-over curve as MPa, so the conversion below
				// uses its first row.
				data.UnitTable.Rows.Add(true);
			}
                int i;
                // Converts only when the saved display unit and the curve's unit differ, so the
                // spline is built in the unit the user sees. 1000 psi * 0.0068947 = 6.8947 MPa.
                if((Properties.Settings.Default.ConcreteStrenghtMPA) && (!data.UnitTable[0].MPAs)){
					for(i = 0; i < data.MaturityCurveDataTable.Rows.Count; i++){
						data.MaturityCurveDataTable[i].Strength = data.MaturityCurveDataTable[i].Strength * 0.0068947;
					}
				}
                else if ((!Properties.Settings.Default.ConcreteStrenghtMPA) && (data.UnitTable[0].MPAs)){
					for(i = 0; i < data.MaturityCurveDataTable.Rows.Count; i++){
						data.MaturityCurveDataTable[i].Strength = data.MaturityCurveDataTable[i].Strength / 0.0068947;
					}
				}
				double[] ttfValues = new double[data.MaturityCurveDataTable.Rows.Count];
				double[] strengthValues = new double[data.MaturityCurveDataTable.Rows.Count];
				for(i = 0; i < data.MaturityCurveDataTable.Rows.Count; i++){
					ttfValues[i] = data.MaturityCurveDataTable[i].TTF;
					strengthValues[i] = data.MaturityCurveDataTable[i].Strength;
				}
				// The spline maps TTF to strength using the rows in file order, and the TTF
				// recalculations use these coefficients.
				spline3.buildakimaspline(ttfValues, strengthValues, data.MaturityCurveDataTable.Rows.Count, ref splineCoefficients);
		}
		#endregion member functions
		#region event handlers
		private void clearCurveButton_Click(object sender, System.EventArgs e){
			new MaturityCurveDataSet();
			maturityCurveTextBox.Text = "";
			// Marking the strength estimate invalid tells other code that no curve-based value is
			// current.
			validEstimatedStrength = false;
		}
		private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e){
		}
		private void DownloadForm_FormClosed(object sender, FormClosedEventArgs e){
		}
		private void mPaUnitRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			Properties.Settings.Default.ConcreteStrenghtMPA = mPaUnitRadioButton.Checked;
			Properties.Settings.Default.Save();

			ConcreteMaturity.ConcreteMaturity cm = new ConcreteMaturity.ConcreteMaturity(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Fabrikam\ExpressThermo Professional\ExpressThermo2007.lic", MaturityLicenceKey);
			cm.ConcreteStrenghtMPAProperty = mPaUnitRadioButton.Checked;
			// A non-empty name box is used as the sign that a curve has been loaded.
			if(maturityCurveTextBox.Text != ""){
				try{
					// Re-reads the curve so the conversion always starts from its stored unit.
					// Converting the values already in memory would apply the factor twice.
					buildMaturityCurveSpline();
					if(calculateNurseSaulCheckBox.Checked)
						calculateNurseSaulTTFValue();
					else if(calculateArrheniusCheckBox.Checked)
						calculateArrheniusTTFValue();
				}
				catch (Exception exception){
					// The message shows the exception text followed by a fixed error code on a new
					// line.
					MessageBox.Show(this, exception.Message + Environment.NewLine + "Error code 2001", "Fabrikam ExpressThermo", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void maturityCurveTopToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Each of the three line toggles stores its menu check state as a preference and then
			// redraws the pane so the change shows at once.
			Properties.Settings.Default.PrefShowMCurveTopLine = maturityCurveTopToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}
		private void maturityCurveMiddleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Properties.Settings.Default.PrefShowMCurveMiddleLine = maturityCurveMiddleToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}
		private void maturityCurveBottomToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Properties.Settings.Default.PrefShowMCurveBottomLine = maturityCurveBottomToolStripMenuItem.Checked;
			Properties.Settings.Default.Save();
			updateGraph(logGraphControl.GraphPane);
		}
		private void applyIntervalAnalisysToAllButton_Click(object sender, System.EventArgs e)
		{
			// The to-date is passed before the from-date, together with the interval checkbox
			// state.
			_MainForm.ApplyIntervalAnalisysToAllOpenedWindows(ThisSerial, analyseToDateTimePicker.Value, analyseFromDateTimePicker.Value, analyseIntervalCheckBox.Checked);
		}
		#endregion event handlers
		#region utility functions
		/// <summary>
		/// Reverses the order of two-character pairs, so A1B2C3 becomes C3B2A1. With an odd length
		/// the first character is dropped, so ABCDE becomes DEBC. An empty or one-character string
		/// returns an empty string.
		/// </summary>
		private string RevertSN(string s){
			string result = "";
			for(int i=s.Length-2; i>=0; i-=2){
				result += s.Substring(i, 2);
			}
			return result;
		}
		#endregion utility functions
		/// <summary>
		/// Disposes the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
