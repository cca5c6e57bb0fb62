/*
 * Declares the form's nested delegate and the structs that group iButtonDS1921 or iButtonDS1922_3
 * objects into numbered layers and hold layer-level and item-level show flags.
 */
using System;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;

using Xceed.Chart.Core;
using Xceed.Chart.Standard;
using ZedGraph;

using USBEclo.OWEcloAPI;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;

namespace ThermalMapping
{
	/// <summary>
	/// ThermalMapForm is the main form of the Thermal Mapping software.
	/// </summary>
	public partial class ThermalMapForm : Crownwood.DotNetMagic.Forms.DotNetMagicForm
	{
        #region Events, delegates, and structs
        /// <summary>
        /// Takes no arguments and returns nothing, so any such form method fits it.
        /// </summary>
        public delegate void FormDelegate();

        
        /// <summary>
        /// As a struct it is copied on assignment, but a copy's array still refers to the same
        /// objects.
        /// </summary>
        public struct layersOfThermochron
        {
            public Int32 numLayer;
            public iButtonDS1921[] thermochronArray;
        }

        public struct layersOfThermoHygrochron
        {
            public Int32 numLayer;
            public iButtonDS1922_3[] thermoHygrochronArray;
        }

        public struct ShowLayer
        {
            public Boolean showLayer;
            /// <summary>
            /// Like any struct array field, this stays null until assigned.
            /// </summary>
            public ShowLayerItem[] showLayerItemStruct;
        }

        public struct ShowLayerItem
        {
            public String iTemCoord;
            public Boolean showLayerItem;
        }
        #endregion
    }
}
