using System.Drawing;
using System.Windows.Forms;

namespace ExpressThermo2007Pro
{
	/// <summary>The splash screen shown while the program starts; the main window fades it out.</summary>
	public class SplashScreenForm : Form
	{
		private static SplashScreenForm shown;

		public SplashScreenForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			BackColor = Color.WhiteSmoke;
			ClientSize = new Size(380, 160);
			Controls.Add(new Label
			{
				Text = "ExpressThermo 2007 Pro\n" + Application.ProductVersion,
				Font = new Font("Tahoma", 16F),
				TextAlign = ContentAlignment.MiddleCenter,
				Dock = DockStyle.Fill
			});
			shown = this;
		}

		/// <summary>Fades the splash screen out and closes it.</summary>
		public static void Fadeout()
		{
			if (shown == null)
				return;
			for (double opacity = 1; opacity > 0; opacity -= 0.1)
			{
				shown.Opacity = opacity;
				shown.Refresh();
				System.Threading.Thread.Sleep(20);
			}
			shown.Close();
			shown = null;
		}
	}
}
