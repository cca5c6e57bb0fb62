using System;
using System.Windows.Forms;

namespace ExpressThermo2007Pro
{
	static class Program
	{
		/// <summary>
		/// Shows the splash screen, then runs the main window with the command line (a mission or
		/// concrete-project file to open) and the place of the licence file.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			new SplashScreenForm().Show();
			Application.DoEvents();
			MainForm mainForm = new MainForm(args);
			mainForm.LicencePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Eclo\ExpressThermo Professional\ExpressThermo2007.lic";
			Application.Run(mainForm);
		}
	}
}
