// Stand-in for DotNetMagic's VisualStyle and DotNetMagicForm: a plain Windows Forms form whose
// Style is kept but changes nothing in how it is drawn.
namespace Crownwood.DotNetMagic.Common
{
	public enum VisualStyle
	{
		IDE,
		IDE2005,
		Office2003,
		Plain,
	}
}

namespace Crownwood.DotNetMagic.Forms
{
	public class DotNetMagicForm : System.Windows.Forms.Form
	{
		public Crownwood.DotNetMagic.Common.VisualStyle Style { get; set; }
	}
}
