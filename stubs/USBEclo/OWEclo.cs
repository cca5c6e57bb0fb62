// Stand-in for the outside library "USBEclo": OWEclo (addresses, 1-Wire tags, mission
// certificates), the family names, and MissionStatus, the interpreted state of a logger's mission.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using USBEclo.Utils;

namespace USBEclo
{
	/// <summary>Family name used unqualified by MainForm.ReadLogger.cs.</summary>
	public static class iButtonFamily
	{
		public const int DS1922_3 = OWEcloAPI.OWEclo.iButtonFamily.DS1923;
	}
}

namespace USBEclo.OWEcloAPI
{
	public class OWEclo
	{
		/// <summary>Units of the interpreted log; thresholds stay in degrees Celsius.</summary>
		public enum TemperatureUnits
		{
			Celsius = 0,
			C = 0,
			isCelsius = 0,
			CELSIUS = 0,
			Fahrenheit = 1,
			F = 1,
			isFahrenheit = 1,
			FAHRENHEIT = 1,
		}

		/// <summary>
		/// Logger family. Callers compare it with ints (0x100 = Thermochron, 0x300 = Hygrochron
		/// with humidity), switch over it and assign names to it, so it is an int-valued struct
		/// with int constants. The spellings of one family share one value; ToString gives the
		/// first name declared for the value.
		/// </summary>
		public struct iButtonFamily
		{
			readonly int v;

			iButtonFamily(int value)
			{
				v = value;
			}

			public static implicit operator int(iButtonFamily f)
			{
				return f.v;
			}

			public static implicit operator iButtonFamily(int value)
			{
				return new iButtonFamily(value);
			}

			public override string ToString()
			{
				foreach (var f in typeof(iButtonFamily).GetFields())
					if (f.IsLiteral && (int)f.GetRawConstantValue() == v)
						return f.Name;
				return v.ToString();
			}

			public const int DS1921G = 0x100, Thermochron = DS1921G, Thermochron_21 = DS1921G, Thermochron_DS1921G_000 = DS1921G, ds1921 = DS1921G,
				DS1921H = 0x101, Thermochron_DS1921H_LOG8 = DS1921H,
				DS1921Z = 0x102,
				ds9108 = 0x110, Thermocron_DS9108G_1P1WE0 = ds9108,
				DS1922L = 0x200, DS1922T = 0x201, DS1922E = 0x202,
				DS1923 = 0x300, Hygrochron = DS1923, Thermochron_T13 = DS1923, Hygrochron_DS1922L_LOG8 = DS1923,
				OneWire_1922L = DS1922L, OneWire_1922T = DS1922T, OneWire_1922E = DS1922E, OneWire_1923 = DS1923,
				DS9107 = 0x400, DS1920 = 0x401, DS1822 = 0x402, DS1925L04K = 0x403, DS1971 = 0x404, DS1972L04 = 0x405,
				DS1922L04 = 0x406, DS1973L04 = 0x407, DS1922K = 0x408, DS1923GA = 0x409, DS1923TA = 0x40A, DS1923HA = 0x40B,
				Thermochron_21_v310 = 0x410, Thermochron_21_v320 = 0x411, Thermochron_T12_T22 = 0x412,
				Thermochron_T12_T22_v120 = 0x413, Thermochron_T12_T22_v220 = 0x414, Thermochron_A20 = 0x415,
				Thermochron_A22_A42 = 0x416, Thermochron_A20_v210 = 0x417, Thermochron_A22_A42_v120 = 0x418,
				Thermochron2k4 = 0x420, Thermochron16k8 = 0x421, ThermochronV2_8k = 0x422, ThermochronV2_2k4 = 0x423,
				ThermochronV2_16k8 = 0x424, TidbitV1_8k = 0x425, TidbitV1_2k4 = 0x426, TidbitV2_2k4 = 0x427, TidbitV2_8k = 0x428,
				Thermochron_DS1921G_HF_001 = 0x430, Thermochron_DS1921G_F5_002 = 0x431, Thermochron_DS1921G_L40_000 = 0x432,
				Thermochron_DS1921G_LOG8_000 = 0x433, Thermocron_DS9108G_1P1WED0 = 0x434, Thermocron_DS9108G_1P1WED1 = 0x435,
				Thermocron_DS9108G_1P1WED2 = 0x436, ttec = 0x440, ttec31 = 0x441;
		}

		/// <summary>16 upper-case hex digits of a ROM id, family byte first.</summary>
		public static string AddressToString(byte[] address)
		{
			return BitConverter.ToString(address, 0, 8).Replace("-", "");
		}

		internal static void ToAddress(string rom, byte[] address, int offset)
		{
			for (int i = 0; i < 8; i++)
				address[offset + i] = Convert.ToByte(rom.Substring(2 * i, 2), 16);
		}

		/// <summary>
		/// Reads the tag of a probe of a three-probe set from a 32-byte page: byte 0 is 0x01 (so the
		/// page reads as no friendly name), bytes 1-30 the tag text, byte 31 the CRC8 of bytes 0-30.
		/// </summary>
		public static bool Read1WireTag(byte[] page, int pageNumber, ref string tag)
		{
			if (page == null || page.Length < 32 || page[0] != 0x01 || CRC8.compute(page, 0, 32) != 0)
				return false;
			tag = iButtonLogger.Text(page, 1, 30).Trim();
			return tag.Length > 0;
		}

		/// <summary>
		/// Fills the 26-byte certificate of a mission: bytes 0-15 an MD5 digest of the serial
		/// number and the mission settings, 16 a mission id, 17 the family code, 18-25 the
		/// settings themselves (sample rate, thresholds, flags).
		/// </summary>
		public void calculateCertificate(MissionStatus mission, byte[] par)
		{
			string sn = (mission.SerialAddressString ?? "").PadRight(16, '0');
			byte[] rom = new byte[8];
			ToAddress(sn, rom, 0);
			DateTime start = mission.missionStartTime.ToUniversalTime();
			int flags = 0;
			bool[] f = { mission.temperatureLogEnable, mission.humidityLogEnable, mission.temperatureHighResLog, mission.humidityHighResLog,
				mission.rolloverEnable, mission.startAfterTemperatureAlarm, mission.temperatureLowAlarmEnable, mission.temperatureHighAlarmEnable,
				mission.humidityLowAlarmEnable, mission.humidityHighAlarmEnable };
			for (int i = 0; i < f.Length; i++)
				flags |= f[i] ? 1 << i : 0;
			par[16] = (byte)(start.Ticks / TimeSpan.TicksPerMinute);
			par[17] = rom[0];
			par[18] = (byte)mission.sampleRate;
			par[19] = (byte)(mission.sampleRate >> 8);
			par[20] = (byte)(int)Math.Round(mission.temperatureLowThreshold);
			par[21] = (byte)(int)Math.Round(mission.temperatureHighThreshold);
			par[22] = (byte)(int)Math.Round(mission.humidityLowThreshold);
			par[23] = (byte)(int)Math.Round(mission.humidityHighThreshold);
			par[24] = (byte)flags;
			par[25] = (byte)(flags >> 8);
			List<byte> data = new List<byte>(rom);
			data.AddRange(BitConverter.GetBytes(start.Ticks / TimeSpan.TicksPerSecond));
			data.AddRange(BitConverter.GetBytes(mission.sampleRate));
			foreach (double t in new[] { mission.temperatureLowThreshold, mission.temperatureHighThreshold, mission.humidityLowThreshold, mission.humidityHighThreshold })
				data.AddRange(BitConverter.GetBytes((long)Math.Round(t * 1000)));
			data.Add(par[24]);
			data.Add(par[25]);
			using (MD5 md5 = MD5.Create())
				Array.Copy(md5.ComputeHash(data.ToArray()), par, 16);
		}

		/// <summary>
		/// Checks the certificate that starting the mission wrote into bytes 0-15 of user page 0
		/// (the scratchpad) against the mission: 4 = no certificate, 0 = it does not match, else
		/// 3 when the mission starts upon a temperature alarm, 1 while it runs, 2 once stopped.
		/// </summary>
		public int CheckCertificate(MissionStatus mission, byte[] scratchpad, int tripPage)
		{
			if (scratchpad == null || scratchpad.Length < 16 || Array.TrueForAll(scratchpad, b => b == 0 || b == 0xFF))
				return 4;
			byte[] par = new byte[26];
			calculateCertificate(mission, par);
			for (int i = 0; i < 16; i++)
				if (par[i] != scratchpad[i])
					return 0;
			return mission.startAfterTemperatureAlarm ? 3 : mission.missionInProgress ? 1 : 2;
		}
	}

	/// <summary>Names that the code qualifies as OWEcloAPI.X (a using does not import nested namespaces).</summary>
	public static class OWEcloAPI
	{
		public const int FAMILY_DS9107 = OWEclo.iButtonFamily.DS9107, FAMILY_DS9107L = 0x4FF, FAMILY_DS1922L = OWEclo.iButtonFamily.DS1923;

		public class OWEclo : global::USBEclo.OWEcloAPI.OWEclo
		{
		}
	}

	/// <summary>Other spellings of the families, as the callers use them (humidity loggers = DS1923).</summary>
	public static class OWEcloUnit
	{
		public const int FAMILY_THEMOHYGROCHRON = OWEclo.iButtonFamily.DS1923;
	}

	public static class FamilyCode
	{
		public const int DS1922L = OWEclo.iButtonFamily.DS1923;
	}

	public static class iButtonDSFamily
	{
		public const int DS1922 = OWEclo.iButtonFamily.DS1923;
	}

	public static class iButtonFamilyType
	{
		public const int DS1921 = OWEclo.iButtonFamily.DS1921G, DS9108 = OWEclo.iButtonFamily.ds9108;
	}

	/// <summary>A logger's mission as interpreted from its registers. Times are UTC; thresholds in degrees Celsius.</summary>
	public class MissionStatus
	{
		public OWEclo.iButtonFamily iButtonFamily;
		public OWEclo.TemperatureUnits temperatureUnits;
		public string SerialAddressString = "", name = "", userScratchpad = "";
		public byte[] scratchpad = new byte[32];
		public DateTime currentTime, missionStartTime, firstSampleTime, lastSampleTime, analyseFrom, analyseTo;
		public TimeSpan startDelay;
		public int sampleRate, missionSamples, missionLogSamples;
		public bool missionInProgress, highSpeedSample, rolloverEnable, startAfterTemperatureAlarm;
		public bool temperatureLogEnable, temperatureHighResLog, temperatureHighAlarmEnable, temperatureLowAlarmEnable,
			temperatureHighAlarmOccurred, temperatureLowAlarmOccurred;
		public bool humidityLogEnable, humidityHighResLog, humidityHighAlarmEnable, humidityLowAlarmEnable,
			humidityHighAlarmOccurred, humidityLowAlarmOccurred;
		public double temperatureHighThreshold, temperatureLowThreshold, humidityHighThreshold, humidityLowThreshold;
	}
}
