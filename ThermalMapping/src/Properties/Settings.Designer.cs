namespace ThermalMapping.Properties
{
	/// <summary>User settings of the thermal-mapping view (display options; units and smoothing are set by the main program).</summary>
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsSmoothLine
		{
			get { return (bool)this["OptionsSmoothLine"]; }
			set { this["OptionsSmoothLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public int OptionsSmoothLineTension
		{
			get { return (int)this["OptionsSmoothLineTension"]; }
			set { this["OptionsSmoothLineTension"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int optionAnimationSpeed
		{
			get { return (int)this["optionAnimationSpeed"]; }
			set { this["optionAnimationSpeed"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool optionAutomaticScale
		{
			get { return (bool)this["optionAutomaticScale"]; }
			set { this["optionAutomaticScale"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool optionAxisVisible
		{
			get { return (bool)this["optionAxisVisible"]; }
			set { this["optionAxisVisible"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool optionSensorMarkers
		{
			get { return (bool)this["optionSensorMarkers"]; }
			set { this["optionSensorMarkers"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool optionShowInactivePlanes
		{
			get { return (bool)this["optionShowInactivePlanes"]; }
			set { this["optionShowInactivePlanes"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool optionVolumeWalls
		{
			get { return (bool)this["optionVolumeWalls"]; }
			set { this["optionVolumeWalls"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool optionsCelsius
		{
			get { return (bool)this["optionsCelsius"]; }
			set { this["optionsCelsius"] = value; }
		}
	}
}
