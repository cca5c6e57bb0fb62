// Stand-in for the outside licence library "LicenceProtector" (LicProtector251Class, LPStatus251).
// It is a licence check that can't be had here, so it always refuses: Prepare answers
// LP_ERR_LICENCE_INVALID whatever licence file, key, setting or date it is given, and every
// validation after it refuses as well. No input makes it answer OK.
namespace LicenceProtector
{
	/// <summary>Status codes; names the callers treat alike share one value.</summary>
	public enum LPStatus251
	{
		LP_NOERROR = 0,
		LPS_OK = 0,
		OK = 0,
		lpsOK = 0,
		LP_ERR_LICS_EXPIRED_DAYS = 1,
		LP_ERR_LICENCE_INVALID = 2,
		BADKEY = 2,
		lpsFailure = 2,
		LPS_DEMO = 3,
		LPS_CORRUPTED = 4,
		LPS_LOST = 5,
		LP_ERR_NEED_ACTIVATION = 0x10,
		LP_ERR_ACTIVATION_EXPIRED = 0x11,
		LP_ERR_LICS_EXPIRED_LICENCES = 0x20,
		LP_ERR_LICENCE_FOLDER_INEXISTANT = 0x200,
		lpsError = 0x200,
	}

	/// <summary>The licence checker. Always refuses.</summary>
	public class LicProtector251Class
	{
		private const LPStatus251 Refused = LPStatus251.LP_ERR_LICENCE_INVALID;

		public bool CheckSysdateChanged { get; set; }
		public bool CheckLicChanged { get; set; }
		public bool TamperDetection { get; set; }
		public bool SysdateChanged { get { return false; } }
		public bool LicenceTampered { get { return false; } }
		public LPStatus251 LastReturnCode { get; private set; }

		public void SetLanguage(int language) { }

		public LPStatus251 Prepare(string licencePath, string productKey) { return LastReturnCode = Refused; }
		public LPStatus251 ValidatesYes(string moduleId) { return LastReturnCode = Refused; }
		public LPStatus251 Validate(string moduleId, string productName, bool showDialog) { return LastReturnCode = Refused; }
		public LPStatus251 SetVal(string moduleId, string tag, string value) { return LastReturnCode = Refused; }
		public string GetTagValue(string moduleId) { return ""; }
		public int RemainingDays(string moduleId) { return 0; }
		public int RemainingLicences(string moduleId) { return 0; }

		public string GetErrorMessage(LPStatus251 status)
		{
			return "No valid licence was found (error " + (int)status + ").";
		}

		public void Quit() { }
	}
}
