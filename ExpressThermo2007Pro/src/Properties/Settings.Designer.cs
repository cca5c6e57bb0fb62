namespace ExpressThermo2007Pro.Properties
{
	/// <summary>User settings of the program (options, print and graph preferences, concrete maturity values) and the activation web-service URL.</summary>
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		// Mono's settings provider writes settings still at their default as empty values (a string then
		// reads back as ""), so every user setting is stored once before saving.
		public override void Save()
		{
			foreach (global::System.Configuration.SettingsProperty p in Properties)
				if (p.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null) this[p.Name] = this[p.Name];
			base.Save();
		}

		/// <summary>Where the update check reads the update information (an XML file).</summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/ExpressThermo/ethermopro2007.xml")]
		public string UpdateCheckURL
		{
			get { return (string)this["UpdateCheckURL"]; }
			set { this["UpdateCheckURL"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("44")]
		public decimal ConcreteArrheniusActivationEnergyValue
		{
			get { return (decimal)this["ConcreteArrheniusActivationEnergyValue"]; }
			set { this["ConcreteArrheniusActivationEnergyValue"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("23")]
		public decimal ConcreteArrheniusTrefValue
		{
			get { return (decimal)this["ConcreteArrheniusTrefValue"]; }
			set { this["ConcreteArrheniusTrefValue"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-10")]
		public decimal ConcreteNurseSaulDatumTValue
		{
			get { return (decimal)this["ConcreteNurseSaulDatumTValue"]; }
			set { this["ConcreteNurseSaulDatumTValue"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ConcreteStrenghtMPA
		{
			get { return (bool)this["ConcreteStrenghtMPA"]; }
			set { this["ConcreteStrenghtMPA"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ConcreteUseArrhenius
		{
			get { return (bool)this["ConcreteUseArrhenius"]; }
			set { this["ConcreteUseArrhenius"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ConcreteUseNurseSaul
		{
			get { return (bool)this["ConcreteUseNurseSaul"]; }
			set { this["ConcreteUseNurseSaul"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool FlattenDateTimeAxis
		{
			get { return (bool)this["FlattenDateTimeAxis"]; }
			set { this["FlattenDateTimeAxis"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsAutoSave
		{
			get { return (bool)this["OptionsAutoSave"]; }
			set { this["OptionsAutoSave"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string OptionsAutoSavePath
		{
			get { return (string)this["OptionsAutoSavePath"]; }
			set { this["OptionsAutoSavePath"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool OptionsCelsius
		{
			get { return (bool)this["OptionsCelsius"]; }
			set { this["OptionsCelsius"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsHaltInternalClock
		{
			get { return (bool)this["OptionsHaltInternalClock"]; }
			set { this["OptionsHaltInternalClock"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string OptionsReportTemplFile
		{
			get { return (string)this["OptionsReportTemplFile"]; }
			set { this["OptionsReportTemplFile"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsRevertSN
		{
			get { return (bool)this["OptionsRevertSN"]; }
			set { this["OptionsRevertSN"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsSetGMTTime
		{
			get { return (bool)this["OptionsSetGMTTime"]; }
			set { this["OptionsSetGMTTime"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool OptionsSetLocalTime
		{
			get { return (bool)this["OptionsSetLocalTime"]; }
			set { this["OptionsSetLocalTime"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool OptionsShowMsg
		{
			get { return (bool)this["OptionsShowMsg"]; }
			set { this["OptionsShowMsg"] = value; }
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
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool OptionsTempCompHumCheckBox
		{
			get { return (bool)this["OptionsTempCompHumCheckBox"]; }
			set { this["OptionsTempCompHumCheckBox"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsUseDigitalCertificate
		{
			get { return (bool)this["OptionsUseDigitalCertificate"]; }
			set { this["OptionsUseDigitalCertificate"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool OptionsXLS
		{
			get { return (bool)this["OptionsXLS"]; }
			set { this["OptionsXLS"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public int PrefDefaultFileExtensionIndex
		{
			get { return (int)this["PrefDefaultFileExtensionIndex"]; }
			set { this["PrefDefaultFileExtensionIndex"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Red")]
		public string PrefHumHighLineColour
		{
			get { return (string)this["PrefHumHighLineColour"]; }
			set { this["PrefHumHighLineColour"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Aqua")]
		public string PrefHumLineColour
		{
			get { return (string)this["PrefHumLineColour"]; }
			set { this["PrefHumLineColour"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Blue")]
		public string PrefHumLowLineColour
		{
			get { return (string)this["PrefHumLowLineColour"]; }
			set { this["PrefHumLowLineColour"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool PrefPrintConcreteMaturity
		{
			get { return (bool)this["PrefPrintConcreteMaturity"]; }
			set { this["PrefPrintConcreteMaturity"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefPrintLogGraph
		{
			get { return (bool)this["PrefPrintLogGraph"]; }
			set { this["PrefPrintLogGraph"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefPrintLogTable
		{
			get { return (bool)this["PrefPrintLogTable"]; }
			set { this["PrefPrintLogTable"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefPrintMissionStatistics
		{
			get { return (bool)this["PrefPrintMissionStatistics"]; }
			set { this["PrefPrintMissionStatistics"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefPrintMissionSummary
		{
			get { return (bool)this["PrefPrintMissionSummary"]; }
			set { this["PrefPrintMissionSummary"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefPrintPaperFormatA4
		{
			get { return (bool)this["PrefPrintPaperFormatA4"]; }
			set { this["PrefPrintPaperFormatA4"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool PrefPrintScratchpad
		{
			get { return (bool)this["PrefPrintScratchpad"]; }
			set { this["PrefPrintScratchpad"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool PrefPrintTT
		{
			get { return (bool)this["PrefPrintTT"]; }
			set { this["PrefPrintTT"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowHumHighLine
		{
			get { return (bool)this["PrefShowHumHighLine"]; }
			set { this["PrefShowHumHighLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowHumLine
		{
			get { return (bool)this["PrefShowHumLine"]; }
			set { this["PrefShowHumLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowHumLowLine
		{
			get { return (bool)this["PrefShowHumLowLine"]; }
			set { this["PrefShowHumLowLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool PrefShowLineSymbol
		{
			get { return (bool)this["PrefShowLineSymbol"]; }
			set { this["PrefShowLineSymbol"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowMCurveBottomLine
		{
			get { return (bool)this["PrefShowMCurveBottomLine"]; }
			set { this["PrefShowMCurveBottomLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowMCurveMiddleLine
		{
			get { return (bool)this["PrefShowMCurveMiddleLine"]; }
			set { this["PrefShowMCurveMiddleLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowMCurveTopLine
		{
			get { return (bool)this["PrefShowMCurveTopLine"]; }
			set { this["PrefShowMCurveTopLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTTFBottomLine
		{
			get { return (bool)this["PrefShowTTFBottomLine"]; }
			set { this["PrefShowTTFBottomLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTTFMiddleLine
		{
			get { return (bool)this["PrefShowTTFMiddleLine"]; }
			set { this["PrefShowTTFMiddleLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTTFTopLine
		{
			get { return (bool)this["PrefShowTTFTopLine"]; }
			set { this["PrefShowTTFTopLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempBottomLine
		{
			get { return (bool)this["PrefShowTempBottomLine"]; }
			set { this["PrefShowTempBottomLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempHighLine
		{
			get { return (bool)this["PrefShowTempHighLine"]; }
			set { this["PrefShowTempHighLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempLine
		{
			get { return (bool)this["PrefShowTempLine"]; }
			set { this["PrefShowTempLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempLowLine
		{
			get { return (bool)this["PrefShowTempLowLine"]; }
			set { this["PrefShowTempLowLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempMiddleLine
		{
			get { return (bool)this["PrefShowTempMiddleLine"]; }
			set { this["PrefShowTempMiddleLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool PrefShowTempTopLine
		{
			get { return (bool)this["PrefShowTempTopLine"]; }
			set { this["PrefShowTempTopLine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Red")]
		public string PrefTempHighLineColour
		{
			get { return (string)this["PrefTempHighLineColour"]; }
			set { this["PrefTempHighLineColour"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Green")]
		public string PrefTempLineColour
		{
			get { return (string)this["PrefTempLineColour"]; }
			set { this["PrefTempLineColour"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Blue")]
		public string PrefTempLowLineColour
		{
			get { return (string)this["PrefTempLowLineColour"]; }
			set { this["PrefTempLowLineColour"] = value; }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
		[global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/elpsw.asmx")]
		public string ExpressThermo_2007_Pro_activation_server_elpsw
		{
			get { return (string)this["ExpressThermo_2007_Pro_activation_server_elpsw"]; }
		}
	}
}
