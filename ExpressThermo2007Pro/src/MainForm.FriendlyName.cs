/*
 * Saves the flatten-date-time-axis menu choice to application settings, and reads a name from a
 * user memory buffer. The name comes from 32 bytes at offset 480. It is returned only when the
 * CRC8 over those bytes is zero. Reading stops at the first control character, and null characters
 * are then removed.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Printing;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

using ZedGraph;
using System.Timers;

using USBEclo;
using USBEclo.Utils;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;

//WinModem

//Web access

using System.Security.Cryptography.X509Certificates;

using ConcreteMaturity;


using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace ExpressThermo2007Pro
{
    public partial class MainForm : DotNetMagicForm
    {
        #region Designer generated code

        #region Windows.Forms designer generated code

        private System.Windows.Forms.ToolStripMenuItem flattenDateTimeAxisToolStripMenuItem;
        #endregion // end of winforms designed generated code

        #endregion

        /// <summary>
        /// Copies the item's Checked state into the FlattenDateTimeAxis setting and saves it at
        /// once, so the choice outlasts this session.
        /// </summary>
        private void flattenDateTimeAxisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.FlattenDateTimeAxis = flattenDateTimeAxisToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }
        public string GetFriendlyName(byte[] userMemory)
        {

            byte[] friendlyNameBytes = new byte[32];
            byte[] clone = new byte[40];
            // userMemory must hold at least 512 bytes (480 + 32), or Array.Copy throws.
            Array.Copy(userMemory, 480, friendlyNameBytes, 0, 32);


            string friendlyName;

            // The checksum covers all 32 bytes, and only a result of zero lets the name through.
            uint crc8 = USBEclo.Utils.CRC8.compute(friendlyNameBytes, 0, 32);
            for (int i = 0; i < 32; i++)
            {
                if (friendlyNameBytes[i] < 0)
                {
                    clone[i] = (byte)(256 + friendlyNameBytes[i]);
                }
                else
                {
                    clone[i] = friendlyNameBytes[i];
                }
            }

            if (crc8 == 0)
            {
                friendlyName = "";

                // Only bytes 0 to 30 are read. The loop stops at the first byte at or below 0x1F,
                // except CR and NUL, so 'A','B',0x0A yields "AB".
                for (int i = 0; i < 31; i++)
                {
                    if (clone[i] <= 0x1F && clone[i] != 0x0d && clone[i] != 0x00)
                    {
                        break;
                    }
                    friendlyName += (char)clone[i];
                }
            }
            else
            {
                // Friendly name is not valid (crc not equal to zero)
                friendlyName = "";
            }

            // Removes the NUL characters the loop kept, so 'A',0x00,'B' becomes "AB".
            return friendlyName.Replace("\0", "");
        }
    }
}
