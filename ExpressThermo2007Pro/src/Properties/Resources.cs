/*
 * Supplies the program's icons and bitmaps from getters that build a new blank image of a fixed
 * size on each read. Nothing is cached, so two reads of one property give two distinct objects.
 * The digits ending a bitmap's name give its size (1616 is 16x16, 2424 is 24x24, 3232 is 32x32,
 * 4848 is 48x48), and every icon is 16x16.
 */
using System.Drawing;

namespace ExpressThermo2007Pro.Properties
{
	/// <summary>
	/// The program's images and icons. The original art is missing: each is a blank placeholder of the size
	/// its name gives (icons 16x16).
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Makes a 16x16 bitmap, takes a GDI icon handle from it with GetHicon, and wraps that
		/// handle with Icon.FromHandle.
		/// </summary>
		private static Icon BlankIcon() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }

		/// <summary>
		/// Each read calls BlankIcon again, so callers never share one Icon instance.
		/// </summary>
		internal static Icon ds9108 { get { return BlankIcon(); } }
		internal static Icon ds9108_file { get { return BlankIcon(); } }
		internal static Icon iButton { get { return BlankIcon(); } }
		internal static Icon iButton_file { get { return BlankIcon(); } }
		internal static Icon iButton_gear { get { return BlankIcon(); } }

		/// <summary>
		/// Each bitmap property returns a fresh bitmap sized by the digits in its name.
		/// </summary>
		internal static Bitmap certificate_error_3232sh { get { return new Bitmap(32, 32); } }
		internal static Bitmap certificate_grayed_3232sh { get { return new Bitmap(32, 32); } }
		internal static Bitmap certificate_information_3232sh { get { return new Bitmap(32, 32); } }
		internal static Bitmap certificate_ok_3232sh { get { return new Bitmap(32, 32); } }
		internal static Bitmap certificate_warning_3232sh { get { return new Bitmap(32, 32); } }
		internal static Bitmap clipboard_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap column_chart_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap debug_error_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap ds9108_4848sh { get { return new Bitmap(48, 48); } }
		internal static Bitmap ds9108_document_4848sh { get { return new Bitmap(48, 48); } }
		internal static Bitmap exit_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap export1_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap gear_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap iButton_4848sh { get { return new Bitmap(48, 48); } }
		internal static Bitmap iButton_disk_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap iButton_disk_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap iButton_document_4848sh { get { return new Bitmap(48, 48); } }
		internal static Bitmap iButton_folder_2424sh { get { return new Bitmap(24, 24); } }
		/// <summary>
		/// Although its name lacks the suffix, this one follows the same 24x24 size as the other
		/// 2424 bitmaps.
		/// </summary>
		internal static Bitmap iButton_gear_2424 { get { return new Bitmap(24, 24); } }
		internal static Bitmap iButton_new_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap iButton_out_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap line_chart_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap line_chart_gear_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap mission_template_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap printer3_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap refresh_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap row_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap save_template_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap stop_2424sh { get { return new Bitmap(24, 24); } }
		internal static Bitmap table_view_1616pl { get { return new Bitmap(16, 16); } }
		internal static Bitmap window_preferences_2424sh { get { return new Bitmap(24, 24); } }
	}
}
