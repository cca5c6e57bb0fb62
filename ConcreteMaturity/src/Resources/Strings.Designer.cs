namespace ConcreteMaturity.Resources
{
	/// <summary>The concrete-maturity module's strings (Strings.resx).</summary>
	internal class Strings
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("ConcreteMaturity.Resources.Strings", typeof(Strings).Assembly);
				}
				return resourceMan;
			}
		}

		internal static string curveSaved
		{
			get { return ResourceManager.GetString("curveSaved", resourceCulture); }
		}

		internal static string fileDialogFilter
		{
			get { return ResourceManager.GetString("fileDialogFilter", resourceCulture); }
		}

		internal static string graphLegendStrength
		{
			get { return ResourceManager.GetString("graphLegendStrength", resourceCulture); }
		}

		internal static string graphStringCellsCountError
		{
			get { return ResourceManager.GetString("graphStringCellsCountError", resourceCulture); }
		}

		internal static string graphStringCellsError
		{
			get { return ResourceManager.GetString("graphStringCellsError", resourceCulture); }
		}

		internal static string openFileDialogTitle
		{
			get { return ResourceManager.GetString("openFileDialogTitle", resourceCulture); }
		}

		internal static string saveFileDialogTitle
		{
			get { return ResourceManager.GetString("saveFileDialogTitle", resourceCulture); }
		}

		internal static string stringCanNotDeleteRow
		{
			get { return ResourceManager.GetString("stringCanNotDeleteRow", resourceCulture); }
		}

		internal static string stringDeleteRow
		{
			get { return ResourceManager.GetString("stringDeleteRow", resourceCulture); }
		}

		internal static string stringSaveBeforeExit
		{
			get { return ResourceManager.GetString("stringSaveBeforeExit", resourceCulture); }
		}

		internal static string stringSaveChangesToFile
		{
			get { return ResourceManager.GetString("stringSaveChangesToFile", resourceCulture); }
		}

		internal static string tableHeaderStrengthText
		{
			get { return ResourceManager.GetString("tableHeaderStrengthText", resourceCulture); }
		}
	}
}
