/*
 * Lays out, in code, a report over a fresh ThermalMapReportDataSet. The first band binds the title
 * and setup labels to SetupTable, and the graph, sensor layout and scratchpad bands each cancel
 * themselves in BeforePrint when their value is null. A DetailReportBand repeats the snapshot band
 * over LayerScreenShotTable, and Snapshot_BeforePrint walks that table with shotIndex, which the
 * report's own BeforePrint resets. It skips rows not marked PrintOk and loads each kept row's
 * picture into the shared shot box.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ThermalMapping
{
	/// <summary>
	/// The thermal-map report over a ThermalMapReportDataSet, built in code: the test setup (SetupTable row 0)
	/// with its graph, sensor layout and scratchpad, then each map snapshot the user marked PrintOk. Units are
	/// tenths of a millimetre.
	/// </summary>
	public class ThermalMapXReport : XtraReport
	{
		/// <summary>
		/// The printable width is 2159 − 230 − 230 = 1699, so Width 1690 fits; Line is the height
		/// of one text line.
		/// </summary>
		const int Width = 1690, Line = 45;
		/// <summary>
		/// This is a field because Snapshot_BeforePrint swaps its image for each row; at y = 90 it
		/// sits under the CurrentTime (0) and LayoutActive (45) labels and ends at 1090, 10 above
		/// Notes.
		/// </summary>
		readonly XRPictureBox shot = Picture("snapshot", 2 * Line, 1000);
		/// <summary>Index of the next LayerScreenShotTable row, in step with the snapshot band's rows.</summary>
		int shotIndex;

		public ThermalMapXReport()
		{
			// 254 dots per inch matches tenths of a millimetre (25.4 mm to the inch), so the page
			// is 215.9 × 279.4 mm, US Letter.
			Dpi = 254F;
			ReportUnit = ReportUnit.TenthsOfAMillimeter;
			PageWidth = 2159;
			PageHeight = 2794;
			Margins = new Margins(230, 230, 150, 200);
			DataSource = new ThermalMapReportDataSet();
			XRLabel title = Label("FileName", 0, 70, "SetupTable.FileName");
			title.Font = new Font("Tahoma", 12F, FontStyle.Bold);
			XRControl[] setup = new[] { "ModelName", "SetupBy", "SetupNotes", "ProcessedBy", "ProcessNotes", "SampleRate", "FirstSample", "LastSample" }
				.Select((c, i) => (XRControl)Label(c, 80 + i * Line, Line, "SetupTable." + c)).ToArray();
			XRPictureBox graph = Picture("graph", 0, 800), layout = Picture("sensorLayout", 0, 1000);
			DetailBand graphBand = Band<DetailBand>("graphDetail", graph), layoutBand = Band<DetailBand>("sensorLayoutDetail", layout),
				scratchpad = Band<DetailBand>("scratchpadDetail", Label("Scratchpad", 0, 300, "SetupTable.Scratchpad")),
				snapshot = Band<DetailBand>("snapshotDetail", Label("CurrentTime", 0, Line, "LayerScreenShotTable.CurrentTime"),
					Label("LayoutActive", Line, Line, "LayerScreenShotTable.LayoutActive"), shot, Label("Notes", 2 * Line + 1010, 90, "LayerScreenShotTable.Notes"));
			// Show both sets the image and reports whether there is one, so a null Graph clears
			// the box and cancels the band.
			graphBand.BeforePrint += (sender, e) => e.Cancel = !Show(graph, Setup.Graph);
			layoutBand.BeforePrint += (sender, e) => e.Cancel = !Show(layout, Setup.SensorLayout);
			scratchpad.BeforePrint += (sender, e) => e.Cancel = Setup.Scratchpad == null;
			snapshot.BeforePrint += Snapshot_BeforePrint;
			DetailReportBand shots = new DetailReportBand { Name = "DetailReportSnapshots", Dpi = 254F, DataMember = "LayerScreenShotTable" };
			shots.Bands.Add(snapshot);
			// Rewinds the snapshot index at the start of each print, so a second build starts
			// again at row 0.
			BeforePrint += (sender, e) => shotIndex = 0;
			Bands.AddRange(new Band[] {
				Band<DetailBand>("Detail", new XRControl[] { title }.Concat(setup).ToArray()),
				graphBand,
				layoutBand,
				scratchpad,
				shots,
				Band<PageFooterBand>("PageFooter", new XRLine { Name = "footerLine", Dpi = 254F, Size = new Size(Width, 20), LineWidth = 3 },
					new XRPageInfo { Name = "pageInfo", Dpi = 254F, Location = new Point(Width - 300, 25), Size = new Size(300, Line), TextAlignment = TextAlignment.TopRight }) });
		}

		ThermalMapReportDataSet.SetupTableRow Setup => ((ThermalMapReportDataSet)DataSource).SetupTable[0];

		/// <summary>Cancels snapshots not marked PrintOk, shows the others' pictures.</summary>
		void Snapshot_BeforePrint(object sender, PrintEventArgs e)
		{
			// The index advances even for a row that is then cancelled, which keeps it in step
			// with the band's rows.
			ThermalMapReportDataSet.LayerScreenShotTableRow row = ((ThermalMapReportDataSet)DataSource).LayerScreenShotTable[shotIndex++];
			// An unset flag counts as not printable.
			e.Cancel = row.IsNull("PrintOk") || !row.PrintOk;
			if (!e.Cancel)
				Show(shot, row.Graph);
		}

		/// <summary>Puts the image held in bytes into the picture box; false when there is none.</summary>
		static bool Show(XRPictureBox box, byte[] bytes)
		{
			// The MemoryStream stays open because GDI+ reads from it for the Image's whole life.
			box.Image = bytes == null ? null : Image.FromStream(new MemoryStream(bytes));
			return bytes != null;
		}

		static XRLabel Label(string name, int y, int height, string member)
		{
			// The 70-high title, Scratchpad (300) and Notes (90) wrap; the 45-high setup labels
			// stay on one line.
			XRLabel label = new XRLabel { Name = name, Dpi = 254F, Location = new Point(0, y), Size = new Size(Width, height), Multiline = height > Line };
			label.DataBindings.Add(new XRBinding("Text", null, member, ""));
			return label;
		}

		static XRPictureBox Picture(string name, int y, int height)
		{
			return new XRPictureBox { Name = name, Dpi = 254F, Location = new Point(0, y), Size = new Size(Width, height), Sizing = ImageSizeMode.ZoomImage };
		}

		static T Band<T>(string name, params XRControl[] controls) where T : Band, new()
		{
			T band = new T { Name = name, Dpi = 254F };
			band.Controls.AddRange(controls);
			// The height is the lowest control bottom plus 15: the setup band's last label is at
			// 80 + 7 × 45 = 395, giving 395 + 45 + 15 = 455.
			band.Height = controls.Max(c => c.Location.Y + c.Height) + 15;
			return band;
		}
	}
}
