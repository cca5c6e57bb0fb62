namespace ConcreteMaturity.Properties
{
	/// <summary>User settings of the concrete-maturity module.</summary>
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ConcreteStrenghtMPA
		{
			get { return (bool)this["ConcreteStrenghtMPA"]; }
			set { this["ConcreteStrenghtMPA"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ConcreteTemperatureUnitCelsius
		{
			get { return (bool)this["ConcreteTemperatureUnitCelsius"]; }
			set { this["ConcreteTemperatureUnitCelsius"] = value; }
		}
	}
}
