/*
 * Lays out printed logger readings as a multi-column table of date/time, temperature and humidity,
 * with a bold header row repeated on every page. InitializeComponent binds the data cells to
 * LogTable fields and the header cells to GlobalTable labels. Before printing,
 * XReportLogTable_BeforePrint reads the first GlobalTable row to choose number and date formats by
 * model reference and resolution flags. It then hides, resizes or rebinds columns for the
 * ShowTemp/ShowHum combination. PageHeader_BeforePrint counts header prints and cancels the first
 * one.
 */
namespace ExpressThermo2007Pro;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;


public class XReportLogTable : DevExpress.XtraReports.UI.XtraReport
{
    /// <summary>
    /// Incremented on each page header print; the value 1 marks the first page, whose header is
    /// cancelled.
    /// </summary>
    int pageIndex = 0;
    private System.ComponentModel.IContainer components = null;
    private DetailBand Detail;
    private DevExpress.XtraReports.UI.XRTable xrTable1;
    private XRTableRow dataTableRow;
    private XRTableCell dateTimeTableCell;
    private XRTableCell temperatureTableCell;
    private XRTableCell humidityTableCell;
    private GroupHeaderBand GroupHeader1;
    private XRTable headersTable;
    private XRTableRow xrTableRow2;
    private XRTableCell xrTableCell4;
    private XRTableCell temperatureHeaderTableCell;
    private XRTableCell humidityHeaderTableCell;
    private PageHeaderBand PageHeader;
    private ReportDataSet reportDataSet1;

	public XReportLogTable()
	{
		InitializeComponent();
	}
    
    private void XReportLogTable_BeforePrint(object sender, PrintEventArgs e)
    {
        // Takes the page size from the root report, so an embedded copy matches its host's paper.
        PageSize = this.RootReport.PageSize;

        // Requires DataSource to be a ReportDataSet with at least one GlobalTable row; otherwise
        // the cast or index fails.
        ReportDataSet.GlobalTableRow globalRow = (this.DataSource as ReportDataSet).GlobalTable[0];
        if (globalRow.ShowTemp)
        {
			// Models 1922/1923 are tested before 1921Z/1921H. With high resolution, -3.12345
			// prints "-3.1235" and 21.5 prints "+21.5". Zero always prints "0.0" with no sign.
			if (globalRow.ModelRef.Contains("1922") || globalRow.ModelRef.Contains("1923"))
			{
				if (globalRow.TemperatureHighResolution)
					this.temperatureTableCell.DataBindings[0].FormatString = "{0:+0.0###;-0.0###;0.0}";
				else
					this.temperatureTableCell.DataBindings[0].FormatString = "{0:+0.0#;-0.0#;0.0}";
			}
			else if (globalRow.ModelRef.Contains("1921Z") || globalRow.ModelRef.Contains("1921H"))
				this.temperatureTableCell.DataBindings[0].FormatString = "{0:+0.0##;-0.0##;0.0}";
			else
				this.temperatureTableCell.DataBindings[0].FormatString = "{0:+0.0;-0.0;0.0}";
        }

        if (globalRow.ShowHum)
        {
            if(globalRow.HumidityHighResolution)
                this.humidityTableCell.DataBindings[0].FormatString = "{0:0.000}";
            else
                this.humidityTableCell.DataBindings[0].FormatString = "{0:0.00}";
        }

        string shortDatePattern = Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern;
		// Any reference containing "1921" drops seconds. The colons are quoted so the culture's
		// time separator is not substituted, e.g. "{0:dd/MM/yyyy HH':'mm}".
		if (globalRow.ModelRef.Contains("1921"))
			this.dateTimeTableCell.DataBindings[0].FormatString = "{0:" + shortDatePattern + " HH':'mm}";
		else
			this.dateTimeTableCell.DataBindings[0].FormatString = "{0:" + shortDatePattern + " HH':'mm':'ss}";
		
		// Widths are in tenths of a millimetre, per ReportUnit.
		if (globalRow.ShowTemp && globalRow.ShowHum)
        {
            this.dateTimeTableCell.Width = 260;
            this.xrTableCell4.Width = 260;
            this.xrTable1.Width = 560;
        }
        else if (!globalRow.ShowHum)
        {
            this.humidityHeaderTableCell.Visible = false;
            this.humidityTableCell.Visible = false;
            this.xrTableCell4.Width = 320;
            this.dateTimeTableCell.Width = 320;
            this.humidityHeaderTableCell.Width = 0;
            this.humidityTableCell.Width = 0;
            this.xrTable1.Width = 460;
        }
        else if (!globalRow.ShowTemp)
        {
            // Si amaga les cel.les de temperatura 
            this.humidityHeaderTableCell.Visible = false;
            this.humidityTableCell.Visible = false;
            this.xrTableCell4.Width = 320;
            this.dateTimeTableCell.Width = 320;
            this.humidityHeaderTableCell.Width = 0;
            this.humidityTableCell.Width = 0;

            // Desplaça les cel.les d'humitat a la posicio de temperatura
            this.temperatureTableCell.Width = 160;
            this.temperatureHeaderTableCell.Width = 160;
            this.xrTable1.Width = 480;
            // Reached only with humidity on and temperature off. The temperature slot takes the
            // humidity bindings, so humidity appears in the second column.
            this.temperatureTableCell.DataBindings.Clear();
            this.temperatureHeaderTableCell.DataBindings.Clear();
            this.temperatureTableCell.DataBindings.Add(this.humidityTableCell.DataBindings[0]);
            this.temperatureHeaderTableCell.DataBindings.Add(this.humidityHeaderTableCell.DataBindings[0]);
        }

		// Keeps the header aligned with the data cells and each detail column as wide as the
		// table.
		headersTable.Width = xrTable1.Width;

        Detail.MultiColumn.ColumnWidth = xrTable1.Width;

        UpdateLayout();
    }
    private void PageHeader_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
        pageIndex += 1;
        if (pageIndex == 1)
            e.Cancel = true;
    }

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && (components != null) )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
    {
        Detail = new DetailBand();
        xrTable1 = new XRTable();
        dataTableRow = new XRTableRow();
        dateTimeTableCell = new XRTableCell();
        temperatureTableCell = new XRTableCell();
        humidityTableCell = new XRTableCell();
        reportDataSet1 = new ReportDataSet();
        GroupHeader1 = new GroupHeaderBand();
        headersTable = new XRTable();
        xrTableRow2 = new XRTableRow();
        xrTableCell4 = new XRTableCell();
        temperatureHeaderTableCell = new XRTableCell();
        humidityHeaderTableCell = new XRTableCell();
        PageHeader = new PageHeaderBand();
        ((ISupportInitialize)xrTable1).BeginInit();
        ((ISupportInitialize)reportDataSet1).BeginInit();
        ((ISupportInitialize)headersTable).BeginInit();
        ((ISupportInitialize)this).BeginInit();

        //
        // Detail
        //
        Detail.Controls.AddRange(new XRControl[] { xrTable1 });
        Detail.Dpi = 254F;
        Detail.Height = 37;
        Detail.LockedInUserDesigner = true;
        Detail.MultiColumn.ColumnCount = 3;
        Detail.MultiColumn.ColumnSpacing = 8F;
        Detail.MultiColumn.ColumnWidth = 550F;
        Detail.MultiColumn.Mode = MultiColumnMode.UseColumnWidth;
        Detail.Name = "Detail";
        Detail.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        Detail.TextAlignment = TextAlignment.TopLeft;

        //
        // xrTable1
        //
        xrTable1.Dpi = 254F;
        xrTable1.Font = new System.Drawing.Font("Tahoma", 7.5F);
        xrTable1.Location = new System.Drawing.Point(0, 0);
        xrTable1.Name = "xrTable1";
        xrTable1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        xrTable1.Rows.AddRange(new XRTableRow[] { dataTableRow });
        xrTable1.Size = new System.Drawing.Size(550, 37);
        xrTable1.TextAlignment = TextAlignment.TopLeft;

        //
        // dataTableRow
        //
        dataTableRow.Cells.AddRange(new XRTableCell[] { dateTimeTableCell, temperatureTableCell, humidityTableCell });
        dataTableRow.Dpi = 254F;
        dataTableRow.Name = "dataTableRow";
        dataTableRow.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        dataTableRow.Size = new System.Drawing.Size(550, 37);
        dataTableRow.TextAlignment = TextAlignment.TopLeft;

		// 
		// dateTimeTableCell
		// 
		dateTimeTableCell.CanGrow = false;
        dateTimeTableCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "LogTable.LogDateTime", "{0:G}")});
        dateTimeTableCell.Dpi = 254F;
        dateTimeTableCell.Font = new System.Drawing.Font("Tahoma", 7.5F);
        dateTimeTableCell.Location = new System.Drawing.Point(0, 0);
        dateTimeTableCell.Name = "dateTimeTableCell";
        dateTimeTableCell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        dateTimeTableCell.Size = new System.Drawing.Size(243, 37);
		dateTimeTableCell.Text = "2007-12-31 00:00:01";
		dateTimeTableCell.TextAlignment = TextAlignment.TopLeft;
		// 
		// temperatureTableCell
		// 
		temperatureTableCell.CanGrow = false;
        temperatureTableCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "LogTable.Temperature", "{0:+#.0}")});
        temperatureTableCell.Dpi = 254F;
        temperatureTableCell.Font = new System.Drawing.Font("Tahoma", 7.5F);
        temperatureTableCell.Location = new System.Drawing.Point(243, 0);
        temperatureTableCell.Name = "temperatureTableCell";
        temperatureTableCell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        temperatureTableCell.Size = new System.Drawing.Size(155, 37);
		temperatureTableCell.Text = "+99,0000";
		temperatureTableCell.TextAlignment = TextAlignment.MiddleLeft;
		// 
		// humidityTableCell
		// 
		humidityTableCell.CanGrow = false;
        humidityTableCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "LogTable.Humidity", "{0:#.000}")});
        humidityTableCell.Dpi = 254F;
        humidityTableCell.Font = new System.Drawing.Font("Tahoma", 7.5F);
        humidityTableCell.Location = new System.Drawing.Point(398, 0);
        humidityTableCell.Name = "humidityTableCell";
        humidityTableCell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        humidityTableCell.Size = new System.Drawing.Size(152, 37);
		humidityTableCell.Text = "99,999";
		humidityTableCell.TextAlignment = TextAlignment.MiddleLeft;


		// 
		// reportDataSet1
		// 
		reportDataSet1.DataSetName = "ReportDataSet";
		reportDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// GroupHeader1
		// 
        GroupHeader1.Controls.AddRange(new XRControl[] { headersTable });
        GroupHeader1.Dpi = 254F;
        GroupHeader1.Font = new System.Drawing.Font("Times New Roman", 9.75F);
        GroupHeader1.GroupUnion = GroupUnion.WholePage;
        GroupHeader1.Height = 37;
        GroupHeader1.LockedInUserDesigner = true;
        GroupHeader1.Name = "GroupHeader1";
        GroupHeader1.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        GroupHeader1.RepeatEveryPage = true;
        GroupHeader1.TextAlignment = TextAlignment.TopLeft;

        //
        // headersTable
        //
        headersTable.Dpi = 254F;
        headersTable.Font = new System.Drawing.Font("Tahoma", 8F);
        headersTable.Location = new System.Drawing.Point(0, 0);
        headersTable.Name = "headersTable";
        headersTable.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        headersTable.Rows.AddRange(new XRTableRow[] { xrTableRow2 });
        headersTable.Size = new System.Drawing.Size(550, 37);
        headersTable.TextAlignment = TextAlignment.TopLeft;

        //
        // xrTableRow2
        //
        xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell4, temperatureHeaderTableCell, humidityHeaderTableCell });
        xrTableRow2.Dpi = 254F;
        xrTableRow2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
        xrTableRow2.Name = "xrTableRow2";
        xrTableRow2.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
        xrTableRow2.Size = new System.Drawing.Size(550, 37);
        xrTableRow2.TextAlignment = TextAlignment.TopLeft;

        // 
        // xrTableCell4
        // 
        xrTableCell4.CanGrow = false;
        xrTableCell4.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "GlobalTable.TableDateTimeLabel", "")});
        xrTableCell4.Dpi = 254F;
        xrTableCell4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        xrTableCell4.Location = new System.Drawing.Point(0, 0);
        xrTableCell4.Name = "xrTableCell4";
        xrTableCell4.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        xrTableCell4.Size = new System.Drawing.Size(243, 37);
        xrTableCell4.Text = "xrTableCell4";
        xrTableCell4.TextAlignment = TextAlignment.MiddleLeft;
        // 
        // temperatureHeaderTableCell
        // 
        temperatureHeaderTableCell.CanGrow = false;
        temperatureHeaderTableCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "GlobalTable.TableTempLabel", "")});
        temperatureHeaderTableCell.Dpi = 254F;
        temperatureHeaderTableCell.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
        temperatureHeaderTableCell.Location = new System.Drawing.Point(243, 0);
        temperatureHeaderTableCell.Name = "temperatureHeaderTableCell";
        temperatureHeaderTableCell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        temperatureHeaderTableCell.Size = new System.Drawing.Size(155, 37);
        temperatureHeaderTableCell.Text = "temperatureHeaderTableCell";
        temperatureHeaderTableCell.TextAlignment = TextAlignment.MiddleLeft;
        // 
        // humidityHeaderTableCell
        // 
        humidityHeaderTableCell.CanGrow = false;
        humidityHeaderTableCell.DataBindings.AddRange(new XRBinding[] {
            new XRBinding("Text", null, "GlobalTable.TableHumLabel", "")});
        humidityHeaderTableCell.Dpi = 254F;
        humidityHeaderTableCell.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
        humidityHeaderTableCell.Location = new System.Drawing.Point(398, 0);
        humidityHeaderTableCell.Name = "humidityHeaderTableCell";
        humidityHeaderTableCell.Padding = new PaddingInfo(5, 5, 0, 0, 254F);
        
        humidityHeaderTableCell.Size = new System.Drawing.Size(152, 37);
        humidityHeaderTableCell.Text = "humidityHeaderTableCell";
        humidityHeaderTableCell.TextAlignment = TextAlignment.MiddleLeft;

        // 
		// PageHeader
		//
		PageHeader.Dpi = 254F;
		PageHeader.Height = 19;
		PageHeader.LockedInUserDesigner = true;
		PageHeader.Name = "PageHeader";
		PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 254F);
		PageHeader.TextAlignment = TextAlignment.TopLeft;
		PageHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PageHeader_BeforePrint);
		//
		// XReportLogTable
		//
		this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
        Detail,
        GroupHeader1,
        PageHeader});
		this.DataMember = "LogTable";
		this.DataSource = reportDataSet1;
		this.Dpi = 254F;
		this.Margins = new System.Drawing.Printing.Margins(230, 230, 150, 201);
		this.PageHeight = 2794;
		this.PageWidth = 2159;
		this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
		this.Version = "8.3";
		this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(XReportLogTable_BeforePrint);
		((System.ComponentModel.ISupportInitialize)this.xrTable1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.reportDataSet1).EndInit();
		((System.ComponentModel.ISupportInitialize)this.headersTable).EndInit();
		((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
    #endregion
}
