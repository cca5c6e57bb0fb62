/*
 * Declares delegate types on the main form whose signatures cover an initial read, opening a list
 * of mission files, filling data grids and updating progress bars for the two iButton device
 * classes.
 */
using System;
using System.Windows.Forms;


using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

using ZedChart = ZedGraph.ZedGraphControl;

using USBEclo;
using USBEclo.OWEcloAPI;

using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using LicenceProtector;


namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        public delegate void InitialReadDelegate();     
        public delegate void OpenMissionFilesDelegate(string[] fileList);
        public delegate void FillThermochronDataGridDelegate(iButtonDS1921 Thermochron);
        /// <summary>
        /// Takes a sender object plus the device's page-read event arguments, the same shape as an
        /// event handler for page reads.
        /// </summary>
        public delegate void UpdateThermochronProgressBarDelegate(Object DS1921, iButtonDS1921.pageReadEventArgs pageCount);
        public delegate void UpdateThermoHygrochronProgressBarDelegate(Object DS1922_3, iButtonDS1922_3.pageReadEventArgs pageCount);
        public delegate void FillThermoHygrochronDataGridDelegate();

    }
}
