using System;
using System.Windows.Forms;

namespace ThermalMapping
{
	/// <summary>
	/// Shows how far the map's animation export has got, from the frame counters of the map form
	/// that runs it, and closes itself when the last frame is written.
	/// </summary>
	public class AVIExportProgress : Form
	{
		public ThermalMapForm parentForm;
		private ProgressBar progressBar = new ProgressBar();
		private Timer timer = new Timer();

		public AVIExportProgress()
		{
			Text = Resources.TMapStrings.AVIExportSaveFile;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new System.Drawing.Size(320, 50);
			progressBar.SetBounds(12, 14, 296, 22);
			Controls.Add(progressBar);
			timer.Interval = 200;
			timer.Tick += timer_Tick;
			timer.Start();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int frame = parentForm.currentFrame, frames = parentForm.maxFrames;
			progressBar.Maximum = Math.Max(frames, 1);
			progressBar.Value = Math.Min(frame, progressBar.Maximum);
			if (frames > 0 && frame >= frames)
			{
				timer.Stop();
				Close();
			}
		}
	}
}
