using System.Drawing;

namespace ConcreteMaturity.Properties
{
	/// <summary>
	/// The module's images. The original art is missing: each is a blank placeholder of the size
	/// its name gives.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap row_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap line_chart_1616pl { get { return new Bitmap(16, 16); } }
	}
}
