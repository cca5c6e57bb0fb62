/*
 * Checks a licence key pair when the object is built, and exposes write-only switches that store
 * thermal map display options in the application settings. The constructor throws an exception for
 * a bad key, for status 512, or for an OK status when the system date or the licence was flagged
 * as changed. It always releases the protector afterwards. Each setter writes one settings value
 * and saves it at once.
 */
using System;
using System.Drawing.Printing;
using System.Resources;
using System.Data.OleDb;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace ThermalMapping
{
    public class ThermalMapping
    {
        #region -------- Property --------

        bool _Authorization;
        public bool Authorization
        {
            get
            {
                return _Authorization;
            }
        }

        /// <summary>
        /// Write-only: each assignment stores the Celsius choice and saves the settings straight
        /// away, so every set costs a save.
        /// </summary>
        public bool ThermalMapTemperatureUnitProperty
        {
            set
            {
                global::ThermalMapping.Properties.Settings.Default.optionsCelsius = value;
                global::ThermalMapping.Properties.Settings.Default.Save();
            }
        }
        public bool ThermalMapOptionsSmoothLine
        {
            set
            {
                global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLine = value;
                global::ThermalMapping.Properties.Settings.Default.Save();
            }
        }
        public int ThermalMapOptionsSmoothLineTension
        {
            set
            {
                global::ThermalMapping.Properties.Settings.Default.OptionsSmoothLineTension = value;
                global::ThermalMapping.Properties.Settings.Default.Save();
            }
        }

        #endregion

        #region -------- Constructure --------
        /// <summary>
        /// constructure
        /// </summary>
        public ThermalMapping(string key1, string key2)
        {
            // The try/finally makes Quit run whether Prepare returns or one of the checks throws.
            LicenceProtector.LicProtector251Class lp = new LicenceProtector.LicProtector251Class();
            try
            {
                // These flags are set before Prepare so that the SysdateChanged and
                // LicenceTampered values read after an OK status are filled in.
                lp.CheckSysdateChanged = true;
                lp.CheckLicChanged = true;

                LicenceProtector.LPStatus251 i = lp.Prepare(key1, key2);
                if (i == LicenceProtector.LPStatus251.BADKEY)
                {
                    // Every failing branch throws this same message and differs only in
                    // LastReturnCode; for example, code 5 gives "Key validation failed. Error 5.".
                    throw new Exception("Key validation failed. Error " + ((int)(lp.LastReturnCode)) + ".");
                }
                else if ((int)i == 512)
                {
                    throw new Exception("Key validation failed. Error " + ((int)(lp.LastReturnCode)) + ".");

                }
                else if (i == LicenceProtector.LPStatus251.OK)
                {
                    // An OK status can still fail here, while any status other than BADKEY, 512 or
                    // OK returns without an exception.
                    if (lp.SysdateChanged)
                    {
                        throw new Exception("Key validation failed. Error " + ((int)(lp.LastReturnCode)) + ".");

                    }
                    else if (lp.LicenceTampered)
                    {
                        throw new Exception("Key validation failed. Error " + ((int)(lp.LastReturnCode)) + ".");

                    }
                }
            }
            finally
            {
                lp.Quit();
            }
        }

        #endregion

        #region -------- Method --------

        #endregion
    }
}
