/*
 * Lays out a printed report over a ConcreteReportDataSet. The report has a report header, a page
 * header and footer, and a set of sub-report bands, one of which prints a row for each LogTable
 * row. Most text comes from data bindings set up in InitializeComponent. BeforePrint handlers
 * supply what the bindings don't: the footer time stamp, the graph image decoded from bytes,
 * column titles that depend on GlobalTable flags, and the date/time column. Each handler reads the
 * first GlobalTable row through the report's DataSource, so that table needs at least one row
 * before printing. The date/time column depends on rowCounter, which the table band resets and
 * each cell print advances, so these cells must print once per LogTable row, in table order.
 */
using System.Data;
using System.Drawing;
using System.Resources;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ConcreteMaturity {
    /// <summary>
    /// The layout and data bindings live in InitializeComponent, and the handlers below only adjust
    /// values at print time. The designer fields keep the names they were given, so use them as
    /// they stand when you search the layout.
    /// </summary>
    public class ConcreteXtraReport : XtraReport {
        /// <summary>
        /// Index of the next LogTable row for the date/time column. Only
        /// dateTimeXTableCell_BeforePrint advances it, once per call. It must stay in step with the
        /// table rows, which the table band takes from LogTable in the same order.
        /// </summary>
        private int rowCounter;
        /// <summary>
        /// Counts how many times the page header has been about to print. A value of 1 marks the
        /// first page.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Height 0, so the main detail band takes no space for each MissionSummaryTable row; the
        /// visible content comes from the header, footer and sub-report bands.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        /// <summary>
        /// The one data set instance behind every binding. It is also the DataSource of the report
        /// and of the table band, which is why the handlers can cast DataSource to
        /// ConcreteReportDataSet.
        /// </summary>
        private ConcreteReportDataSet concreteReportDataSet1;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportSummary;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        /// <summary>
        /// It has no binding; dateTimeXrLabel_BeforePrint sets its text each time the footer
        /// prints.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel dateTimeXrLabel;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportNurseSaul;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportArrhenius;
        private DevExpress.XtraReports.UI.DetailBand Detail3;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail4;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        /// <summary>
        /// Its image comes only from resources; no handler sets it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportGraph;
        private DevExpress.XtraReports.UI.DetailBand Detail5;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        /// <summary>
        /// It has no binding; graphXrPictureBox_BeforePrint loads its image from
        /// GlobalTable.GraphImage, and ZoomImage sizing scales that image to fit the box.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox graphXrPictureBox;
        /// <summary>
        /// Bound to LogTable and given the rowCounter reset in the constructor, so its Detail6 rows
        /// and the date/time counter start together.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportTable;
        private DevExpress.XtraReports.UI.DetailBand Detail6;
        private DevExpress.XtraReports.UI.XRTable xrTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        /// <summary>
        /// This is the only cell in the data row with no binding. Its text comes entirely from
        /// dateTimeXTableCell_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell dateTimeXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell middleTempXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell bottomTempXTableCell;
        /// <summary>
        /// Holds headerXTable, the row of column titles printed with the log table. Its cells line
        /// up one for one with the cells of xrTableRow1.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRTable headerXTable;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        /// <summary>
        /// It has no binding, so without its handler it would show only its resource text.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell headerDateTimeXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell headerTopTTFXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell headerMiddleTTFXTableCell;
        /// <summary>
        /// Gives a silver background, Tahoma 6.75 pt and a zero border width. It is applied to odd
        /// rows through xrTable.OddStyleName.
        /// </summary>
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
        private DevExpress.XtraReports.UI.XRTableCell topTempXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell headerTopTempXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell headerMiddleTempXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell headerBottomTempXTableCell;
        private DevExpress.XtraReports.UI.XRTableCell headerBottomTTFXTableCell;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        /// <summary>
        /// Bound to ProjectTable.ProjectName, the same field as xrLabel13 in the report header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLine xrLine9;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReportMaturityCurve;
        private DevExpress.XtraReports.UI.DetailBand Detail7;
        private DevExpress.XtraReports.UI.XRLine xrLine10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;

        /// <summary>
        /// InitializeComponent must run first, because DetailReportTable is null until it does.
        /// This handler is the only one attached here rather than in InitializeComponent.
        /// </summary>
        public ConcreteXtraReport() {
            InitializeComponent();
            DetailReportTable.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.DetailReportTable_BeforePrint);
        }

        /// <summary>
        /// Starts the date/time column again at the first LogTable row each time the table band
        /// is built.
        /// </summary>
        private void DetailReportTable_BeforePrint(object sender,
                                                   System.Drawing.Printing.
                                                       PrintEventArgs e) {
            // Without this reset, building the document a second time would index past the last
            // LogTable row and throw.
            rowCounter = 0;
        }

        /// <summary>
        /// Stamps the footer with the current local date and time, in the current culture's short
        /// formats.
        /// </summary>
        private void dateTimeXrLabel_BeforePrint(object sender,
                                                 System.Drawing.Printing.
                                                     PrintEventArgs e) {
            dateTimeXrLabel.Text = System.DateTime.Now.ToShortDateString() + " "
                                   + System.DateTime.Now.ToShortTimeString();
        }

        /// <summary>
        /// Replaces the picture each time the box prints, with an image decoded from the GraphImage
        /// bytes through byteArrayToImage.
        /// </summary>
        private void graphXrPictureBox_BeforePrint(object sender,
                                                   System.Drawing.Printing.
                                                       PrintEventArgs e) {
            // Reads only the first GlobalTable row. It assumes the data set holds at least one.
            ConcreteReportDataSet.GlobalTableRow row =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            // A null or non-image GraphImage makes byteArrayToImage throw, which stops the print.
            graphXrPictureBox.Image = byteArrayToImage(row.GraphImage);
        }

        /// <summary>
        /// The stream is left open on purpose. GDI+ needs the source stream for the whole life of
        /// an image made by Image.FromStream, so disposing it here would break the image later. A
        /// null array throws in the MemoryStream constructor; bytes that are not an image throw in
        /// FromStream.
        /// </summary>
        public Image byteArrayToImage(byte[] byteArrayIn) {
            var ms = new System.IO.MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Counting starts from the field's default of 0, so the first call raises pageIndex to 1
        /// and cancels the header. Every later call leaves the header to print.
        /// </summary>
        private void PageHeader_BeforePrint(object sender,
                                            System.Drawing.Printing.
                                                PrintEventArgs e) {
            pageIndex++;
            // The first page already shows the project name in the report header (xrLabel13).
            // Cancelling the page header there keeps the name from printing twice.
            if (pageIndex == 1) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When ShowEstimatedStrength is set, the column title comes from TableTopMCurve instead of
        /// the bound TTF label. The middle and bottom handlers below do the same for their own
        /// columns.
        /// </summary>
        private void headerTopTTFXTableCell_BeforePrint(object sender,
                                                        System.Drawing.Printing.
                                                            PrintEventArgs e) {
            ConcreteReportDataSet.GlobalTableRow row =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            // Otherwise the cell keeps the text bound from GlobalTable.TableTopTTFLabel.
            if (row.ShowEstimatedStrength) {
                headerTopTTFXTableCell.Text = row.TableTopMCurve;
            }
        }

        /// <summary>
        /// Same rule as the top column: with ShowEstimatedStrength set, TableMiddleMCurve replaces
        /// the text bound from TableMiddleTTFLabel.
        /// </summary>
        private void headerMiddleTTFXTableCell_BeforePrint(object sender,
                                                           System.Drawing.
                                                               Printing.
                                                               PrintEventArgs e
            ) {
            ConcreteReportDataSet.GlobalTableRow row =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            if (row.ShowEstimatedStrength) {
                headerMiddleTTFXTableCell.Text = row.TableMiddleMCurve;
            }
        }

        /// <summary>
        /// Same rule again: with ShowEstimatedStrength set, TableBottomMCurve replaces the text
        /// bound from TableBottomTTFLabel.
        /// </summary>
        private void headerBottomTTFXTableCell_BeforePrint(object sender,
                                                           System.Drawing.
                                                               Printing.
                                                               PrintEventArgs e
            ) {
            ConcreteReportDataSet.GlobalTableRow row =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            if (row.ShowEstimatedStrength) {
                headerBottomTTFXTableCell.Text = row.TableBottomMCurve;
            }
        }

        /// <summary>
        /// Picks the title of the first column from the global labels, because the cell has no
        /// binding of its own.
        /// </summary>
        private void headerDateTimeXTableCell_BeforePrint(object sender,
                                                          System.Drawing.
                                                              Printing.
                                                              PrintEventArgs e
            ) {
            ConcreteReportDataSet.GlobalTableRow row =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            // Uses the same ShowByElapsedTime flag as dateTimeXTableCell_BeforePrint, so the
            // column title always matches the values below it.
            if (row.ShowByElapsedTime) {
                headerDateTimeXTableCell.Text = row.TableElapsedTimeLable;
            } else {
                headerDateTimeXTableCell.Text = row.TableDateTimeLabel;
            }
        }

        /// <summary>
        /// Fills the first column of each log row from the LogTable row at rowCounter. Example: the
        /// first call after a reset reads logtabletable[0] and leaves rowCounter at 1, and the next
        /// call reads row 1.
        /// </summary>
        private void dateTimeXTableCell_BeforePrint(object sender,
                                                    System.Drawing.Printing.
                                                        PrintEventArgs e) {
            // Read again on every row, so the elapsed-time choice applies to the whole column.
            ConcreteReportDataSet.GlobalTableRow globalrow =
                ((ConcreteReportDataSet) DataSource)
                    .GlobalTable[0];
            ConcreteReportDataSet.LogTableDataTable logtabletable =
                ((ConcreteReportDataSet) DataSource)
                    .LogTable;
            // Trusts the print order instead of the bound row; the table band starts it again at
            // the first row each time a document is built.
            ConcreteReportDataSet.LogTableRow row = logtabletable[rowCounter++];
            if (globalrow.ShowByElapsedTime) {
                // Cuts the last three characters off the text form, so "02:30:00" becomes "02:30".
                // Text shorter than three characters makes Substring throw.
                dateTimeXTableCell.Text = row.ElapsedTime.ToString().Substring(
                    0,
                    row.ElapsedTime.ToString().
                        Length - 3);
            } else {
                // The date and time formats follow the current culture, so the same row can print
                // differently on machines with different settings.
                dateTimeXTableCell.Text = row.LogDateTime.ToShortDateString() +
                                          " " +
                                          row.LogDateTime.ToShortTimeString();
            }
        }

        /// <summary>
        /// Releases the designer container and then lets the base report dispose its bands and
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Units are tenths of a millimetre (Dpi 254). The page is 2159 x 2794, which is 215.9 x
        /// 279.4 mm, or 8.5 x 11 inches. Sub-reports print in Level order, not in the order they
        /// are added: summary (0), Nurse-Saul (1), Arrhenius (2), strength curve (3), graph (4),
        /// table (5). The table band is bound to LogTable and gets one Detail6 per row. Its odd
        /// rows take the silver xrControlStyle1.
        /// </summary>
        private void InitializeComponent() {
            var resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof (ConcreteXtraReport));
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLine8 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            concreteReportDataSet1 = new ConcreteReportDataSet();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLine4 = new DevExpress.XtraReports.UI.XRLine();
            xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            dateTimeXrLabel = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            xrLine9 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReportSummary = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            xrLine3 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReportNurseSaul = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReportArrhenius = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            xrLine5 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail4 = new DevExpress.XtraReports.UI.DetailBand();
            xrLine6 = new DevExpress.XtraReports.UI.XRLine();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            DetailReportGraph = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail5 = new DevExpress.XtraReports.UI.DetailBand();
            xrLine7 = new DevExpress.XtraReports.UI.XRLine();
            graphXrPictureBox = new DevExpress.XtraReports.UI.XRPictureBox();
            DetailReportTable = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail6 = new DevExpress.XtraReports.UI.DetailBand();
            xrTable = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            dateTimeXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            topTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            middleTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            bottomTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            headerXTable = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            headerDateTimeXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerTopTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerTopTTFXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerMiddleTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerMiddleTTFXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerBottomTempXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            headerBottomTTFXTableCell = new DevExpress.XtraReports.UI.XRTableCell();
            xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            DetailReportMaturityCurve = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail7 = new DevExpress.XtraReports.UI.DetailBand();
            xrLine10 = new DevExpress.XtraReports.UI.XRLine();
            xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize) (concreteReportDataSet1)).
                BeginInit();
            ((System.ComponentModel.ISupportInitialize) (xrTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (headerXTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Dpi = 254F;
            Detail.Height = 0;
            Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            PageHeader.Controls.AddRange(new XRControl[] {
                                                             xrLine8,
                                                             xrLabel17
                                                         });
            PageHeader.Dpi = 254F;
            PageHeader.Height = 130;
            PageHeader.Name = "PageHeader";
            PageHeader.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.PageHeader_BeforePrint);
            // 
            // xrLine8
            // 
            xrLine8.Dpi = 254F;
            xrLine8.LineWidth = 3;
            resources.ApplyResources(xrLine8, "xrLine8");
            xrLine8.Name = "xrLine8";
            // 
            // xrLabel17
            // 
            xrLabel17.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.ProjectName",
                                                                    "")});
            xrLabel17.Dpi = 254F;
            resources.ApplyResources(xrLabel17, "xrLabel17");
            xrLabel17.Name = "xrLabel17";
            xrLabel17.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            // 
            // concreteReportDataSet1
            // 
            this.concreteReportDataSet1.DataSetName = "ConcreteReportDataSet";
            this.concreteReportDataSet1.SchemaSerializationMode =
                System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xrLabel2
            // 
            xrLabel2.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "GlobalTable.SN",
                                                                   "")});
            xrLabel2.Dpi = 254F;
            resources.ApplyResources(xrLabel2, "xrLabel2");
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel2.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel1
            // 
            xrLabel1.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "GlobalTable.ModelName",
                                                                   "")});
            xrLabel1.Dpi = 254F;
            resources.ApplyResources(xrLabel1, "xrLabel1");
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel1.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel3
            // 
            xrLabel3.Dpi = 254F;
            resources.ApplyResources(xrLabel3, "xrLabel3");
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel3.ParentStyleUsing.UseFont = false;
            xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] {
                                                             xrLine4,
                                                             xrPageInfo1,
                                                             dateTimeXrLabel,
                                                             xrLabel15
                                                         });
            PageFooter.Dpi = 254F;
            PageFooter.Height = 77;
            PageFooter.LockedInUserDesigner = true;
            PageFooter.Name = "PageFooter";
            // 
            // xrLine4
            // 
            xrLine4.Dpi = 254F;
            xrLine4.LineWidth = 3;
            resources.ApplyResources(xrLine4, "xrLine4");
            xrLine4.LockedInUserDesigner = true;
            xrLine4.Name = "xrLine4";
            xrLine4.ParentStyleUsing.UseForeColor = false;
            // 
            // xrPageInfo1
            // 
            xrPageInfo1.Dpi = 254F;
            resources.ApplyResources(xrPageInfo1, "xrPageInfo1");
            xrPageInfo1.LockedInUserDesigner = true;
            xrPageInfo1.Name = "xrPageInfo1";
            xrPageInfo1.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrPageInfo1.ParentStyleUsing.UseFont = false;
            xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                            TopRight;
            // 
            // dateTimeXrLabel
            // 
            dateTimeXrLabel.Dpi = 254F;
            resources.ApplyResources(dateTimeXrLabel, "dateTimeXrLabel");
            dateTimeXrLabel.LockedInUserDesigner = true;
            dateTimeXrLabel.Name = "dateTimeXrLabel";
            dateTimeXrLabel.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            dateTimeXrLabel.ParentStyleUsing.UseFont = false;
            dateTimeXrLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                                TopCenter;
            dateTimeXrLabel.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.dateTimeXrLabel_BeforePrint);
            // 
            // xrLabel15
            // 
            xrLabel15.Dpi = 254F;
            resources.ApplyResources(xrLabel15, "xrLabel15");
            xrLabel15.LockedInUserDesigner = true;
            xrLabel15.Name = "xrLabel15";
            xrLabel15.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel15.ParentStyleUsing.UseFont = false;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] {
                                                               xrLabel26,
                                                               xrLabel25,
                                                               xrLabel24,
                                                               xrLabel23,
                                                               xrLine1,
                                                               xrLine9,
                                                               xrLabel1,
                                                               xrLabel19,
                                                               xrLabel14,
                                                               xrLabel2,
                                                               xrLabel22,
                                                               xrLabel18,
                                                               xrLabel16,
                                                               xrLabel13,
                                                               xrLabel3
                                                           });
            ReportHeader.Dpi = 254F;
            ReportHeader.Height = 791;
            ReportHeader.Name = "ReportHeader";
            // 
            // xrLabel26
            // 
            xrLabel26.Dpi = 254F;
            resources.ApplyResources(xrLabel26, "xrLabel26");
            xrLabel26.Name = "xrLabel26";
            xrLabel26.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel26.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel25
            // 
            xrLabel25.Dpi = 254F;
            resources.ApplyResources(xrLabel25, "xrLabel25");
            xrLabel25.Name = "xrLabel25";
            xrLabel25.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel25.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel24
            // 
            xrLabel24.Dpi = 254F;
            resources.ApplyResources(xrLabel24, "xrLabel24");
            xrLabel24.Name = "xrLabel24";
            xrLabel24.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel24.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel23
            // 
            xrLabel23.Dpi = 254F;
            resources.ApplyResources(xrLabel23, "xrLabel23");
            xrLabel23.Name = "xrLabel23";
            xrLabel23.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel23.ParentStyleUsing.UseFont = false;
            // 
            // xrLine1
            // 
            xrLine1.Dpi = 254F;
            xrLine1.LineWidth = 3;
            resources.ApplyResources(xrLine1, "xrLine1");
            xrLine1.Name = "xrLine1";
            // 
            // xrLine9
            // 
            xrLine9.Dpi = 254F;
            xrLine9.LineWidth = 3;
            resources.ApplyResources(xrLine9, "xrLine9");
            xrLine9.Name = "xrLine9";
            // 
            // xrLabel19
            // 
            xrLabel19.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.SetupNotes",
                                                                    "")});
            xrLabel19.Dpi = 254F;
            resources.ApplyResources(xrLabel19, "xrLabel19");
            xrLabel19.Multiline = true;
            xrLabel19.Name = "xrLabel19";
            xrLabel19.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel19.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel14
            // 
            xrLabel14.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.ProcessNotes1",
                                                                    "")});
            xrLabel14.Dpi = 254F;
            resources.ApplyResources(xrLabel14, "xrLabel14");
            xrLabel14.Multiline = true;
            xrLabel14.Name = "xrLabel14";
            xrLabel14.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel14.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel22
            // 
            xrLabel22.Dpi = 254F;
            resources.ApplyResources(xrLabel22, "xrLabel22");
            xrLabel22.Name = "xrLabel22";
            xrLabel22.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel22.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel18
            // 
            xrLabel18.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.SetupBy",
                                                                    "")});
            xrLabel18.Dpi = 254F;
            resources.ApplyResources(xrLabel18, "xrLabel18");
            xrLabel18.Name = "xrLabel18";
            xrLabel18.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel18.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel16
            // 
            xrLabel16.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.ProcessedBy",
                                                                    "")});
            xrLabel16.Dpi = 254F;
            resources.ApplyResources(xrLabel16, "xrLabel16");
            xrLabel16.Name = "xrLabel16";
            xrLabel16.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel16.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel13
            // 
            xrLabel13.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "ProjectTable.ProjectName",
                                                                    "")});
            xrLabel13.Dpi = 254F;
            resources.ApplyResources(xrLabel13, "xrLabel13");
            xrLabel13.Name = "xrLabel13";
            xrLabel13.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel13.ParentStyleUsing.UseFont = false;
            // 
            // DetailReportSummary
            // 
            DetailReportSummary.Bands.AddRange(new Band[] {
                                                              Detail1
                                                          });
            DetailReportSummary.Dpi = 254F;
            DetailReportSummary.Name = "DetailReportSummary";
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new XRControl[] {
                                                          xrLabel6,
                                                          xrLabel7,
                                                          xrLabel9,
                                                          xrLine3,
                                                          xrLabel37
                                                      });
            Detail1.Dpi = 254F;
            Detail1.Height = 262;
            Detail1.Name = "Detail1";
            // 
            // xrLabel6
            // 
            xrLabel6.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "MissionSummaryTable.MissionStart",
                                                                   "")});
            xrLabel6.Dpi = 254F;
            resources.ApplyResources(xrLabel6, "xrLabel6");
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel6.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel7
            // 
            xrLabel7.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "MissionSummaryTable.SampleRate",
                                                                   "")});
            xrLabel7.Dpi = 254F;
            resources.ApplyResources(xrLabel7, "xrLabel7");
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel7.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel9
            // 
            xrLabel9.Dpi = 254F;
            resources.ApplyResources(xrLabel9, "xrLabel9");
            xrLabel9.Name = "xrLabel9";
            xrLabel9.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel9.ParentStyleUsing.UseFont = false;
            // 
            // xrLine3
            // 
            xrLine3.Dpi = 254F;
            xrLine3.LineWidth = 3;
            resources.ApplyResources(xrLine3, "xrLine3");
            xrLine3.Name = "xrLine3";
            xrLine3.ParentStyleUsing.UseForeColor = false;
            // 
            // xrLabel37
            // 
            xrLabel37.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "MissionSummaryTable.AnalyseFrom",
                                                                    "")});
            xrLabel37.Dpi = 254F;
            resources.ApplyResources(xrLabel37, "xrLabel37");
            xrLabel37.Name = "xrLabel37";
            xrLabel37.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel37.ParentStyleUsing.UseFont = false;
            // 
            // DetailReportNurseSaul
            // 
            DetailReportNurseSaul.Bands.AddRange(new Band[] {
                                                                Detail2
                                                            });
            DetailReportNurseSaul.Dpi = 254F;
            DetailReportNurseSaul.Level = 1;
            DetailReportNurseSaul.Name = "DetailReportNurseSaul";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new XRControl[] {
                                                          xrLine2,
                                                          xrLabel8,
                                                          xrLabel4
                                                      });
            Detail2.Dpi = 254F;
            Detail2.Height = 143;
            Detail2.Name = "Detail2";
            // 
            // xrLine2
            // 
            xrLine2.Dpi = 254F;
            xrLine2.LineWidth = 3;
            resources.ApplyResources(xrLine2, "xrLine2");
            xrLine2.Name = "xrLine2";
            // 
            // xrLabel8
            // 
            xrLabel8.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "MissionSummaryTable.DatumTValue",
                                                                   "")});
            xrLabel8.Dpi = 254F;
            resources.ApplyResources(xrLabel8, "xrLabel8");
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel8.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel4
            // 
            xrLabel4.DataBindings.AddRange(new XRBinding[] {
                                                               new XRBinding(
                                                                   "Text",
                                                                   concreteReportDataSet1,
                                                                   "MissionSummaryTable.NurseSaulLabel",
                                                                   "")});
            xrLabel4.Dpi = 254F;
            resources.ApplyResources(xrLabel4, "xrLabel4");
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel4.ParentStyleUsing.UseFont = false;
            // 
            // DetailReportArrhenius
            // 
            DetailReportArrhenius.Bands.AddRange(new Band[] {
                                                                Detail3
                                                            });
            DetailReportArrhenius.Dpi = 254F;
            DetailReportArrhenius.Level = 2;
            DetailReportArrhenius.Name = "DetailReportArrhenius";
            // 
            // Detail3
            // 
            Detail3.Controls.AddRange(new XRControl[] {
                                                          xrLine5,
                                                          xrLabel12,
                                                          xrLabel11,
                                                          xrLabel10
                                                      });
            Detail3.Dpi = 254F;
            Detail3.Height = 196;
            Detail3.Name = "Detail3";
            // 
            // xrLine5
            // 
            xrLine5.Dpi = 254F;
            xrLine5.LineWidth = 3;
            resources.ApplyResources(xrLine5, "xrLine5");
            xrLine5.Name = "xrLine5";
            // 
            // xrLabel12
            // 
            xrLabel12.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "MissionSummaryTable.TrefValue",
                                                                    "")});
            xrLabel12.Dpi = 254F;
            resources.ApplyResources(xrLabel12, "xrLabel12");
            xrLabel12.Name = "xrLabel12";
            xrLabel12.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel12.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel11
            // 
            xrLabel11.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "MissionSummaryTable.ActivationEnergyValue",
                                                                    "")});
            xrLabel11.Dpi = 254F;
            resources.ApplyResources(xrLabel11, "xrLabel11");
            xrLabel11.Name = "xrLabel11";
            xrLabel11.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel11.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel10
            // 
            xrLabel10.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "MissionSummaryTable.ArrheniusLabel",
                                                                    "")});
            xrLabel10.Dpi = 254F;
            resources.ApplyResources(xrLabel10, "xrLabel10");
            xrLabel10.Name = "xrLabel10";
            xrLabel10.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel10.ParentStyleUsing.UseFont = false;
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] {
                                                       Detail4
                                                   });
            DetailReport.Dpi = 254F;
            DetailReport.Level = 3;
            DetailReport.Name = "DetailReport";
            // 
            // Detail4
            // 
            Detail4.Controls.AddRange(new XRControl[] {
                                                          xrLine6,
                                                          xrPictureBox1
                                                      });
            Detail4.Dpi = 254F;
            Detail4.Height = 1055;
            Detail4.Name = "Detail4";
            // 
            // xrLine6
            // 
            xrLine6.Dpi = 254F;
            xrLine6.LineWidth = 3;
            resources.ApplyResources(xrLine6, "xrLine6");
            xrLine6.Name = "xrLine6";
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.Dpi = 254F;
            resources.ApplyResources(xrPictureBox1, "xrPictureBox1");
            xrPictureBox1.Name = "xrPictureBox1";
            // 
            // DetailReportGraph
            // 
            DetailReportGraph.Bands.AddRange(new Band[] {
                                                            Detail5
                                                        });
            DetailReportGraph.Dpi = 254F;
            DetailReportGraph.Level = 4;
            DetailReportGraph.Name = "DetailReportGraph";
            // 
            // Detail5
            // 
            Detail5.Controls.AddRange(new XRControl[] {
                                                          xrLine7,
                                                          graphXrPictureBox
                                                      });
            Detail5.Dpi = 254F;
            Detail5.Height = 769;
            Detail5.Name = "Detail5";
            // 
            // xrLine7
            // 
            xrLine7.Dpi = 254F;
            xrLine7.LineWidth = 3;
            resources.ApplyResources(xrLine7, "xrLine7");
            xrLine7.Name = "xrLine7";
            // 
            // graphXrPictureBox
            // 
            graphXrPictureBox.Dpi = 254F;
            resources.ApplyResources(graphXrPictureBox, "graphXrPictureBox");
            graphXrPictureBox.Name = "graphXrPictureBox";
            graphXrPictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.
                                           ZoomImage;
            graphXrPictureBox.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.graphXrPictureBox_BeforePrint);
            // 
            // DetailReportTable
            // 
            DetailReportTable.Bands.AddRange(new Band[] {
                                                            Detail6, GroupHeader1
                                                        });
            DetailReportTable.DataMember = "LogTable";
            DetailReportTable.DataSource = concreteReportDataSet1;
            DetailReportTable.Dpi = 254F;
            DetailReportTable.Level = 5;
            DetailReportTable.Name = "DetailReportTable";
            // 
            // Detail6
            // 
            Detail6.Controls.AddRange(new XRControl[] {
                                                          xrTable
                                                      });
            Detail6.Dpi = 254F;
            Detail6.Height = 40;
            Detail6.Name = "Detail6";
            // 
            // xrTable
            // 
            xrTable.BorderWidth = 0;
            xrTable.Dpi = 254F;
            resources.ApplyResources(xrTable, "xrTable");
            xrTable.Name = "xrTable";
            xrTable.OddStyleName = "xrControlStyle1";
            xrTable.ParentStyleUsing.UseBorderWidth = false;
            xrTable.ParentStyleUsing.UseFont = false;
            xrTable.Rows.AddRange(new XRTableRow[] {
                                                       xrTableRow1
                                                   });
            xrTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                        MiddleCenter;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] {
                                                             dateTimeXTableCell,
                                                             topTempXTableCell,
                                                             xrTableCell2,
                                                             middleTempXTableCell,
                                                             xrTableCell3,
                                                             bottomTempXTableCell,
                                                             xrTableCell11
                                                         });
            xrTableRow1.Dpi = 254F;
            xrTableRow1.Name = "xrTableRow1";
            resources.ApplyResources(xrTableRow1, "xrTableRow1");
            // 
            // dateTimeXTableCell
            // 
            dateTimeXTableCell.CanGrow = false;
            dateTimeXTableCell.Dpi = 254F;
            resources.ApplyResources(dateTimeXTableCell, "dateTimeXTableCell");
            dateTimeXTableCell.Name = "dateTimeXTableCell";
            dateTimeXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            dateTimeXTableCell.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.dateTimeXTableCell_BeforePrint);
            // 
            // topTempXTableCell
            // 
            topTempXTableCell.CanGrow = false;
            topTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                        new
                                                                            XRBinding(
                                                                            "Text",
                                                                            concreteReportDataSet1,
                                                                            "LogTable.TopTemperature",
                                                                            "")});
            topTempXTableCell.Dpi = 254F;
            resources.ApplyResources(topTempXTableCell, "topTempXTableCell");
            topTempXTableCell.Name = "topTempXTableCell";
            topTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            topTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                  TextAlignment.MiddleCenter;
            // 
            // xrTableCell2
            // 
            xrTableCell2.CanGrow = false;
            xrTableCell2.DataBindings.AddRange(new XRBinding[] {
                                                                   new XRBinding
                                                                       ("Text",
                                                                        concreteReportDataSet1,
                                                                        "LogTable.TopMaturity",
                                                                        "")});
            xrTableCell2.Dpi = 254F;
            resources.ApplyResources(xrTableCell2, "xrTableCell2");
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                             MiddleCenter;
            // 
            // middleTempXTableCell
            // 
            middleTempXTableCell.CanGrow = false;
            middleTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                           new
                                                                               XRBinding(
                                                                               "Text",
                                                                               concreteReportDataSet1,
                                                                               "LogTable.MiddleTemperature",
                                                                               "")});
            middleTempXTableCell.Dpi = 254F;
            resources.ApplyResources(middleTempXTableCell, "middleTempXTableCell");
            middleTempXTableCell.Name = "middleTempXTableCell";
            middleTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            middleTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                     TextAlignment.MiddleCenter;
            // 
            // xrTableCell3
            // 
            xrTableCell3.CanGrow = false;
            xrTableCell3.DataBindings.AddRange(new XRBinding[] {
                                                                   new XRBinding
                                                                       ("Text",
                                                                        concreteReportDataSet1,
                                                                        "LogTable.MiddleMaturity",
                                                                        "")});
            xrTableCell3.Dpi = 254F;
            resources.ApplyResources(xrTableCell3, "xrTableCell3");
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                             MiddleCenter;
            // 
            // bottomTempXTableCell
            // 
            bottomTempXTableCell.CanGrow = false;
            bottomTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                           new
                                                                               XRBinding(
                                                                               "Text",
                                                                               concreteReportDataSet1,
                                                                               "LogTable.BottomTemperature",
                                                                               "")});
            bottomTempXTableCell.Dpi = 254F;
            resources.ApplyResources(bottomTempXTableCell, "bottomTempXTableCell");
            bottomTempXTableCell.Name = "bottomTempXTableCell";
            bottomTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            bottomTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                     TextAlignment.MiddleCenter;
            // 
            // xrTableCell11
            // 
            xrTableCell11.CanGrow = false;
            xrTableCell11.DataBindings.AddRange(new XRBinding[] {
                                                                    new XRBinding(
                                                                        "Text",
                                                                        concreteReportDataSet1,
                                                                        "LogTable.BottomMaturity",
                                                                        "")});
            xrTableCell11.Dpi = 254F;
            resources.ApplyResources(xrTableCell11, "xrTableCell11");
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                              MiddleCenter;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] {
                                                               headerXTable
                                                           });
            GroupHeader1.Dpi = 254F;
            GroupHeader1.Height = 53;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // headerXTable
            // 
            headerXTable.BorderWidth = 0;
            headerXTable.Dpi = 254F;
            resources.ApplyResources(headerXTable, "headerXTable");
            headerXTable.Name = "headerXTable";
            headerXTable.ParentStyleUsing.UseBorderWidth = false;
            headerXTable.ParentStyleUsing.UseFont = false;
            headerXTable.Rows.AddRange(new XRTableRow[] {
                                                            xrTableRow2
                                                        });
            headerXTable.TextAlignment = DevExpress.XtraPrinting.TextAlignment.
                                             MiddleCenter;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] {
                                                             headerDateTimeXTableCell,
                                                             headerTopTempXTableCell,
                                                             headerTopTTFXTableCell,
                                                             headerMiddleTempXTableCell,
                                                             headerMiddleTTFXTableCell,
                                                             headerBottomTempXTableCell,
                                                             headerBottomTTFXTableCell
                                                         });
            xrTableRow2.Dpi = 254F;
            xrTableRow2.Name = "xrTableRow2";
            resources.ApplyResources(xrTableRow2, "xrTableRow2");
            // 
            // headerDateTimeXTableCell
            // 
            resources.ApplyResources(headerDateTimeXTableCell,
                                     "headerDateTimeXTableCell");
            headerDateTimeXTableCell.Dpi = 254F;
            headerDateTimeXTableCell.Name = "headerDateTimeXTableCell";
            headerDateTimeXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerDateTimeXTableCell.ParentStyleUsing.UseBackColor = false;
            headerDateTimeXTableCell.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.headerDateTimeXTableCell_BeforePrint);
            // 
            // headerTopTempXTableCell
            // 
            resources.ApplyResources(headerTopTempXTableCell,
                                     "headerTopTempXTableCell");
            headerTopTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                              new
                                                                                  XRBinding(
                                                                                  "Text",
                                                                                  concreteReportDataSet1,
                                                                                  "GlobalTable.TableTempTopLabel",
                                                                                  "")});
            headerTopTempXTableCell.Dpi = 254F;
            headerTopTempXTableCell.Name = "headerTopTempXTableCell";
            headerTopTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerTopTempXTableCell.ParentStyleUsing.UseBackColor = false;
            headerTopTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                        TextAlignment.TopCenter;
            // 
            // headerTopTTFXTableCell
            // 
            resources.ApplyResources(headerTopTTFXTableCell,
                                     "headerTopTTFXTableCell");
            headerTopTTFXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                             new
                                                                                 XRBinding(
                                                                                 "Text",
                                                                                 concreteReportDataSet1,
                                                                                 "GlobalTable.TableTopTTFLabel",
                                                                                 "")});
            headerTopTTFXTableCell.Dpi = 254F;
            headerTopTTFXTableCell.Name = "headerTopTTFXTableCell";
            headerTopTTFXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerTopTTFXTableCell.ParentStyleUsing.UseBackColor = false;
            headerTopTTFXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                       TextAlignment.TopCenter;
            headerTopTTFXTableCell.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.headerTopTTFXTableCell_BeforePrint);
            // 
            // headerMiddleTempXTableCell
            // 
            resources.ApplyResources(headerMiddleTempXTableCell,
                                     "headerMiddleTempXTableCell");
            headerMiddleTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                                 new
                                                                                     XRBinding
                                                                                     (
                                                                                         "Text",
                                                                                         concreteReportDataSet1,
                                                                                         "GlobalTable.TableTempMiddleLabel",
                                                                                         "")});
            headerMiddleTempXTableCell.Dpi = 254F;
            headerMiddleTempXTableCell.Name = "headerMiddleTempXTableCell";
            headerMiddleTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerMiddleTempXTableCell.ParentStyleUsing.UseBackColor = false;
            headerMiddleTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                           TextAlignment.
                                                           TopCenter;
            // 
            // headerMiddleTTFXTableCell
            // 
            resources.ApplyResources(headerMiddleTTFXTableCell,
                                     "headerMiddleTTFXTableCell");
            headerMiddleTTFXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                                new
                                                                                    XRBinding
                                                                                    (
                                                                                        "Text",
                                                                                        concreteReportDataSet1,
                                                                                        "GlobalTable.TableMiddleTTFLabel",
                                                                                        "")});
            headerMiddleTTFXTableCell.Dpi = 254F;
            headerMiddleTTFXTableCell.Name = "headerMiddleTTFXTableCell";
            headerMiddleTTFXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerMiddleTTFXTableCell.ParentStyleUsing.UseBackColor = false;
            headerMiddleTTFXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                          TextAlignment.TopCenter;
            headerMiddleTTFXTableCell.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.headerMiddleTTFXTableCell_BeforePrint);
            // 
            // headerBottomTempXTableCell
            // 
            resources.ApplyResources(headerBottomTempXTableCell,
                                     "headerBottomTempXTableCell");
            headerBottomTempXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                                 new
                                                                                     XRBinding
                                                                                     (
                                                                                         "Text",
                                                                                         concreteReportDataSet1,
                                                                                         "GlobalTable.TableTempBottomLabel",
                                                                                         "")});
            headerBottomTempXTableCell.Dpi = 254F;
            headerBottomTempXTableCell.Name = "headerBottomTempXTableCell";
            headerBottomTempXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerBottomTempXTableCell.ParentStyleUsing.UseBackColor = false;
            headerBottomTempXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                           TextAlignment.
                                                           TopCenter;
            // 
            // headerBottomTTFXTableCell
            // 
            resources.ApplyResources(headerBottomTTFXTableCell,
                                     "headerBottomTTFXTableCell");
            headerBottomTTFXTableCell.DataBindings.AddRange(new XRBinding[] {
                                                                                new
                                                                                    XRBinding
                                                                                    (
                                                                                        "Text",
                                                                                        concreteReportDataSet1,
                                                                                        "GlobalTable.TableBottomTTFLabel",
                                                                                        "")});
            headerBottomTTFXTableCell.Dpi = 254F;
            headerBottomTTFXTableCell.Name = "headerBottomTTFXTableCell";
            headerBottomTTFXTableCell.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            headerBottomTTFXTableCell.ParentStyleUsing.UseBackColor = false;
            headerBottomTTFXTableCell.TextAlignment = DevExpress.XtraPrinting.
                                                          TextAlignment.TopCenter;
            headerBottomTTFXTableCell.BeforePrint +=
                new System.Drawing.Printing.PrintEventHandler(
                    this.headerBottomTTFXTableCell_BeforePrint);
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.BackColor = System.Drawing.Color.Silver;
            xrControlStyle1.BorderWidth = 0;
            xrControlStyle1.Font = new System.Drawing.Font(
                "Tahoma", 6.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point,
                ((byte) (0)));
            xrControlStyle1.Name = "xrControlStyle1";
            // 
            // DetailReportMaturityCurve
            // 
            DetailReportMaturityCurve.Bands.AddRange(new Band[] {
                                                                    Detail7
                                                                });
            DetailReportMaturityCurve.Dpi = 254F;
            DetailReportMaturityCurve.Level = 3;
            DetailReportMaturityCurve.Name = "DetailReportMaturityCurve";
            // 
            // Detail7
            // 
            Detail7.Controls.AddRange(new XRControl[] {
                                                          xrLine10,
                                                          xrLabel21,
                                                          xrLabel20,
                                                          xrLabel5
                                                      });
            Detail7.Dpi = 254F;
            resources.ApplyResources(Detail7, "Detail7");
            Detail7.Height = 156;
            Detail7.Name = "Detail7";
            Detail7.ParentStyleUsing.UseFont = false;
            // 
            // xrLine10
            // 
            xrLine10.Dpi = 254F;
            xrLine10.LineWidth = 3;
            resources.ApplyResources(xrLine10, "xrLine10");
            xrLine10.Name = "xrLine10";
            // 
            // xrLabel21
            // 
            xrLabel21.DataBindings.AddRange(new XRBinding[] {
                                                                new XRBinding(
                                                                    "Text",
                                                                    concreteReportDataSet1,
                                                                    "GlobalTable.MCurveFileName",
                                                                    "")});
            xrLabel21.Dpi = 254F;
            resources.ApplyResources(xrLabel21, "xrLabel21");
            xrLabel21.Name = "xrLabel21";
            xrLabel21.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            // 
            // xrLabel20
            // 
            xrLabel20.Dpi = 254F;
            resources.ApplyResources(xrLabel20, "xrLabel20");
            xrLabel20.Name = "xrLabel20";
            xrLabel20.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel20.ParentStyleUsing.UseFont = false;
            // 
            // xrLabel5
            // 
            xrLabel5.Dpi = 254F;
            resources.ApplyResources(xrLabel5, "xrLabel5");
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new PaddingInfo(
                5, 5, 0, 0,
                254F);
            xrLabel5.ParentStyleUsing.UseFont = false;
            // 
            // XRReport
            // 
            Bands.AddRange(new Band[] {
                                          Detail,
                                          PageHeader,
                                          PageFooter,
                                          ReportHeader,
                                          DetailReportSummary,
                                          DetailReportNurseSaul,
                                          DetailReportArrhenius,
                                          DetailReportGraph,
                                          DetailReportTable,
                                          DetailReportMaturityCurve
                                      });
            DataMember = "MissionSummaryTable";
            DataSource = concreteReportDataSet1;
            Dpi = 254F;
            resources.ApplyResources(this, "$this");
            Margins = new System.Drawing.Printing.Margins(
                250, 200, 250, 250);
            PageHeight = 2794;
            PageWidth = 2159;
            ReportUnit = ReportUnit.TenthsOfAMillimeter;
            StyleSheet.AddRange(new XRControlStyle[] {
                                                         xrControlStyle1
                                                     });
            ((System.ComponentModel.ISupportInitialize) (concreteReportDataSet1)).
                EndInit();
            ((System.ComponentModel.ISupportInitialize) (xrTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (headerXTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
        }
    }
}
