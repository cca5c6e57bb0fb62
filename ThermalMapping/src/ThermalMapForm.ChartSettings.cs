/*
 * Sets up the spin controls that bound the chart's colour gradient, taking their range, step and
 * precision from the logger model in the first row of setupDataSet.SetupTable and from the
 * Celsius/Fahrenheit option in the application settings. SetupChartSettings reads two pieces of
 * shared form state, the optionsCelsius setting and the setup table, and writes only control
 * properties, so it must run after the setup table holds at least one row. The temperature branch
 * picks the unit, and then a switch on the model name picks one fixed table of bounds. The Shown
 * handler brings the map tab forward, clears the setup file dialog's name and then calls
 * OpenFileHandler.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Diagnostics; // for Debug.WriteLine
using System.Threading; //for threads
using System.Text; // for Encoding stuff
using System.Linq; // for ".ToList();

using Microsoft.Win32;
using DevExpress.XtraPrinting;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;


namespace ThermalMapping {
	/// <summary>
	/// Thermal Mapping main window
	/// </summary>

    public partial class ThermalMapForm : DotNetMagicForm {
        /// <summary>
        /// For every model case, both temperature controls get the same span, so the min and max
        /// pickers always range over identical limits. The max picker starts at the top and the min
        /// picker at the bottom, which gives the widest gradient by default. The switches have no
        /// default case, so an unknown ModelName leaves the temperature and humidity controls as
        /// they were. In that case only the unit labels and the division count change.
        /// </summary>
        private void SetupChartSettings() {
             // The optionsCelsius user setting chooses between the two tables; any other value
             // falls through to the Fahrenheit branch below.
             if (Properties.Settings.Default.optionsCelsius == true) {
                // Celsius temperature settings
                gradientMaxTemperatureUnitLabel.Text = "ºC";
                // The labels are set before the switch, so they match the chosen unit even when
                // the model is not recognised.
                gradientMinTemperatureUnitLabel.Text = "ºC";

                // Indexing row 0 requires the setup table to be filled already; with an empty
                // table this line fails before any range is set. The model name must match a case
                // label exactly.
                switch (setupDataSet.SetupTable[0].ModelName) {
                    case "DS1921G":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -40;
                        // The step and the DecimalPlaces set next go together: 0.5 needs one
                        // digit, 0.125 three and 0.0625 four, so every step is a value the control
                        // can show without rounding.
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        // Value is assigned only after Maximum and Minimum, so the starting value
                        // already lies inside this model's bounds.
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -40;
                        break;
                    // DS1921H uses a narrow 15 to 46 span with a finer 0.125 step; three decimals
                    // display steps such as 15.125 in full.
                    case "DS1921H":
                        gradientMaxTemperature.Maximum = 46;
                        gradientMaxTemperature.Minimum = 15;
                        gradientMaxTemperature.Increment = (decimal)0.125;
                        gradientMaxTemperature.DecimalPlaces = 3;
                        gradientMaxTemperature.Value = 46;

                        gradientMinTemperature.Maximum = 46;
                        gradientMinTemperature.Minimum = 15;
                        gradientMinTemperature.Increment = (decimal)0.125;
                        gradientMinTemperature.DecimalPlaces = 3;
                        gradientMinTemperature.Value = 15;
                        break;
                    // DS1921Z has the same 0.125 step and a 31-degree span like DS1921H, shifted
                    // down to -5 to 26.
                    case "DS1921Z":
                        gradientMaxTemperature.Maximum = 26;
                        gradientMaxTemperature.Minimum = -5;
                        gradientMaxTemperature.Increment = (decimal)0.125;
                        gradientMaxTemperature.DecimalPlaces = 3;
                        gradientMaxTemperature.Value = 26;

                        gradientMinTemperature.Maximum = 26;
                        gradientMinTemperature.Minimum = -5;
                        gradientMinTemperature.Increment = (decimal)0.125;
                        gradientMinTemperature.DecimalPlaces = 3;
                        gradientMinTemperature.Value = -5;
                        break;
                    // DS1921LF50 through LF53 share the 85 upper bound and the 0.5 step, and
                    // differ only in the lower bound: -40, -10, -20 and -30.
                    case "DS1921LF50":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -40;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -40;
                        break;
                    case "DS1921LF51":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -10;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -10;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -10;
                        break;
                    case "DS1921LF52":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -20;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -20;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -20;
                        break;
                    case "DS1921LF53":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -30;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -30;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -30;
                        break;
                    // The DS1922 and DS1923 cases step by 0.0625 with four decimals, giving values
                    // such as 15, 15.0625 and 15.125.
                    case "DS1922E":
                        gradientMaxTemperature.Maximum = 140;
                        gradientMaxTemperature.Minimum = 15;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 140;

                        gradientMinTemperature.Maximum = 140;
                        gradientMinTemperature.Minimum = 15;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = 15;
                        break;
                    case "DS1922L":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -40;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = -40;
                        break;
                    case "DS1922T":
                        gradientMaxTemperature.Maximum = 125;
                        gradientMaxTemperature.Minimum = 0;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 125;

                        gradientMinTemperature.Maximum = 125;
                        gradientMinTemperature.Minimum = 0;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = 0;
                        break;
                    // DS1923 is the only model that also sets the humidity controls; for all other
                    // cases gradientMaxHumidity and gradientMinHumidity keep their earlier
                    // settings.
                    case "DS1923":
                        gradientMaxTemperature.Maximum = 85;
                        gradientMaxTemperature.Minimum = -20;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 85;

                        gradientMinTemperature.Maximum = 85;
                        gradientMinTemperature.Minimum = -20;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = -20;

                        gradientMaxHumidity.Maximum = 100;
                        gradientMaxHumidity.Minimum = 0;
                        // Humidity runs from 0 to 100 in 0.04 steps, and two decimals are enough
                        // to show every step (0.04, 0.08, ...).
                        gradientMaxHumidity.Increment = (decimal)0.04;
                        gradientMaxHumidity.DecimalPlaces = 2;
                        gradientMaxHumidity.Value = 100;

                        gradientMinHumidity.Maximum = 100;
                        gradientMinHumidity.Minimum = 0;
                        gradientMinHumidity.Increment = (decimal)0.04;
                        gradientMinHumidity.DecimalPlaces = 2;
                        gradientMinHumidity.Value = 0;
                        break;
                }
            }
            else {
                // Fahrenheit temperature settings
                gradientMaxTemperatureUnitLabel.Text = "ºF";
                gradientMinTemperatureUnitLabel.Text = "ºF";

                // This switch has the same model list as the Celsius switch, with the bounds
                // converted by F = C × 9/5 + 32. The increments and decimal places are copied from
                // the Celsius cases, so a step here is the same number, counted in ºF.
                switch (setupDataSet.SetupTable[0].ModelName) {
                    case "DS1921G":
                        // 85 ºC converts to 185 ºF, and -40 ºC stays -40 ºF, the point where both
                        // scales meet.
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -40;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -40;
                        break;
                    case "DS1921H":
                        // 46 ºC converts to 114.8 ºF and is set as 114, just under the exact
                        // bound; 15 ºC converts exactly to 59 ºF.
                        gradientMaxTemperature.Maximum = 114;
                        gradientMaxTemperature.Minimum = 59;
                        gradientMaxTemperature.Increment = (decimal)0.125;
                        gradientMaxTemperature.DecimalPlaces = 3;
                        gradientMaxTemperature.Value = 114;

                        gradientMinTemperature.Maximum = 114;
                        gradientMinTemperature.Minimum = 59;
                        gradientMinTemperature.Increment = (decimal)0.125;
                        gradientMinTemperature.DecimalPlaces = 3;
                        gradientMinTemperature.Value = 59;
                        break;
                    case "DS1921Z":
                        // 26 ºC converts to 78.8 ºF and is set as 78; -5 ºC converts to 23 ºF.
                        gradientMaxTemperature.Maximum = 78;
                        gradientMaxTemperature.Minimum = 23;
                        gradientMaxTemperature.Increment = (decimal)0.125;
                        gradientMaxTemperature.DecimalPlaces = 3;
                        gradientMaxTemperature.Value = 78;

                        gradientMinTemperature.Maximum = 78;
                        gradientMinTemperature.Minimum = 23;
                        gradientMinTemperature.Increment = (decimal)0.125;
                        gradientMinTemperature.DecimalPlaces = 3;
                        gradientMinTemperature.Value = 23;
                        break;
                    case "DS1921LF50":
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -40;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -40;
                        break;
                    case "DS1921LF51":
                        gradientMaxTemperature.Maximum = 185;
                        // LF51's -10 ºC lower bound becomes 14 ºF; LF52's -20 ºC becomes -4 ºF and
                        // LF53's -30 ºC becomes -22 ºF.
                        gradientMaxTemperature.Minimum = 14;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = 14;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = 14;
                        break;
                    case "DS1921LF52":
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -4;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -4;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -4;
                        break;
                    case "DS1921LF53":
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -22;
                        gradientMaxTemperature.Increment = (decimal)0.5;
                        gradientMaxTemperature.DecimalPlaces = 1;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -22;
                        gradientMinTemperature.Increment = (decimal)0.5;
                        gradientMinTemperature.DecimalPlaces = 1;
                        gradientMinTemperature.Value = -22;
                        break;
                    case "DS1922E":
                        // 140 ºC converts to 284 ºF and 15 ºC to 59 ºF.
                        gradientMaxTemperature.Maximum = 284;
                        gradientMaxTemperature.Minimum = 59;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 284;

                        gradientMinTemperature.Maximum = 284;
                        gradientMinTemperature.Minimum = 59;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = 59;
                        break;
                    case "DS1922L":
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -40;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -40;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = -40;
                        break;
                    case "DS1922T":
                        // 125 ºC converts to 257 ºF and 0 ºC to 32 ºF.
                        gradientMaxTemperature.Maximum = 257;
                        gradientMaxTemperature.Minimum = 32;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 257;

                        gradientMinTemperature.Maximum = 257;
                        gradientMinTemperature.Minimum = 32;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = 32;
                        break;
                    case "DS1923":
                        // DS1923's -20 ºC lower bound becomes -4 ºF, the same as the DS1921LF52
                        // case.
                        gradientMaxTemperature.Maximum = 185;
                        gradientMaxTemperature.Minimum = -4;
                        gradientMaxTemperature.Increment = (decimal)0.0625;
                        gradientMaxTemperature.DecimalPlaces = 4;
                        gradientMaxTemperature.Value = 185;

                        gradientMinTemperature.Maximum = 185;
                        gradientMinTemperature.Minimum = -4;
                        gradientMinTemperature.Increment = (decimal)0.0625;
                        gradientMinTemperature.DecimalPlaces = 4;
                        gradientMinTemperature.Value = -4;
                        
                        // Humidity does not depend on the temperature unit, so these lines repeat
                        // the Celsius branch's humidity setup unchanged.
                        gradientMaxHumidity.Maximum = 100;
                        gradientMaxHumidity.Minimum = 0;
                        gradientMaxHumidity.Increment = (decimal)0.04;
                        gradientMaxHumidity.DecimalPlaces = 2;
                        gradientMaxHumidity.Value = 100;

                        gradientMinHumidity.Maximum = 100;
                        gradientMinHumidity.Minimum = 0;
                        gradientMinHumidity.Increment = (decimal)0.04;
                        gradientMinHumidity.DecimalPlaces = 2;
                        gradientMinHumidity.Value = 0;
                        break;
                }
            }
            // This runs after both branches and for any model, matched or not, so every call
            // leaves the gradient split into 8 divisions.
            gradientColorDivisions.Value = 8;
        }
        /// <summary>
        /// Handler for the form's Shown event. The map tab is made visible and selected before any
        /// file is opened, so it is the tab in front when OpenFileHandler runs.
        /// </summary>
        private void ThermalMapForm_Shown(object sender, EventArgs e) {
            mapTabPage.Visible = true;
            mapTabPage.Selected = true;
            
            // The name is blanked so the dialog starts without a file name carried over from the
            // designer or an earlier use.
            openSetupFileDialog.FileName = "";
            // OpenFileHandler is called last, after the tab selection and the file name reset
            // above.
            OpenFileHandler();
        }
    }
}
