/*
 * Validates a licence key pair when constructed, throwing on failure, a changed system date or a
 * tampered licence, and exposes two persisted user settings.
 */
namespace ConcreteMaturity
{
	public class ConcreteMaturity
	{
		
		public bool Authorization { get{return _Authorization;} }
		private bool _Authorization;

		/// <summary>
		/// Reads and writes the application's saved settings, and each write is saved at once.
		/// </summary>
		public bool ConcreteStrenghtMPAProperty
		{
			get
			{
				return Properties.Settings.Default.ConcreteStrenghtMPA;
			}
			set
			{
				Properties.Settings.Default.ConcreteStrenghtMPA = value;
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>
		/// Write-only; the value is stored as the Celsius flag and saved immediately.
		/// </summary>
		public bool ConcreteTemperatureUnitProperty
		{
			set
			{
				Properties.Settings.Default.ConcreteTemperatureUnitCelsius = value;
				Properties.Settings.Default.Save();
			}
		}


		/// <summary>
		/// Конструктор с проверкой ключа
		/// </summary>
		public ConcreteMaturity(string key1, string key2)
		{
			LicenceProtector.LicProtector251Class LicProtector251 = new LicenceProtector.LicProtector251Class();
			try
			{
				// These are set before Prepare so that the system-date and tamper results read
				// below are filled in.
				LicProtector251.CheckSysdateChanged = true;
				LicProtector251.CheckLicChanged = true;
				LicenceProtector.LPStatus251 status = LicProtector251.Prepare(key1, key2);
				// critical failure -> abort
				if (status == LicenceProtector.LPStatus251.lpsFailure)
				{
					throw new System.Exception("Key validation failed. Error "+((int)LicProtector251.LastReturnCode).ToString()+".");
				}
				// critical error -> abort
				if (status == LicenceProtector.LPStatus251.lpsError)
				{
					throw new System.Exception("Key validation failed. Error "+((int)LicProtector251.LastReturnCode).ToString()+".");
				}
				// success-> check optional return values
				if (status == LicenceProtector.LPStatus251.lpsOK)
				{
					// An OK status is still rejected if either check trips; other statuses fall
					// through without throwing.
					if (LicProtector251.SysdateChanged)
						throw new System.Exception("Key validation failed. Error "+((int)LicProtector251.LastReturnCode).ToString()+".");
					if (LicProtector251.LicenceTampered)
						throw new System.Exception("Key validation failed. Error "+((int)LicProtector251.LastReturnCode).ToString()+".");
				}
			}
			finally
			{
				// Runs whether validation passed or threw.
				LicProtector251.Quit();
			}

		}
	}
}
