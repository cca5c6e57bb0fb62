using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace ThermalMapping
{
	/// <summary>
	/// Print preview of the report it is given: the thermal-map report, or the program's mission
	/// and concrete reports.
	/// </summary>
	public class PrintPreviewForm : Form
	{
		/// <summary>The report to preview.</summary>
		public XtraReport Report;
		public bool isThermalMapReport;

		public ThermalMapXReport ThermalMapXReport
		{
			get { return Report as ThermalMapXReport; }
			set { Report = value; }
		}

		public PrintPreviewForm()
		{
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Location = new System.Drawing.Point(-32000, -32000);
			Size = new System.Drawing.Size(1, 1);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			try
			{
				Report.ShowPreviewDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Close();
		}
	}
}
