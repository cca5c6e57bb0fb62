// Stand-in for the outside library "USBEclo": the iButton loggers iButtonDS1921 (Thermochron,
// family 21) and iButtonDS1922_3 (DS1922L/T/E and DS1923 Hygrochron, family 41). Each call reads
// the device's memory image from the simulated bus (see Bus.cs) and writes changes back. Registers,
// log and conversions follow the memory maps of the Maxim DS1921 and DS1922/DS1923 data sheets; the
// friendly name is user page 15 (page 14 for grouped probes), the notes start at user page 2, and
// starting a mission writes a certificate into user page 0 (see OWEclo.CheckCertificate).
using System;
using System.IO;
using USBEclo.OneWire.Adapter;
using USBEclo.Utils;
using F = USBEclo.OWEcloAPI.OWEclo.iButtonFamily;

namespace USBEclo.OWEcloAPI
{
	/// <summary>What both loggers share: the address, the memory image and the user memory pages.</summary>
	public abstract class iButtonLogger
	{
		readonly int size, clockDate;
		byte[] rom = new byte[8];
		internal bool statusRead;

		internal iButtonLogger(int size, int clockDate, int registers, int log)
		{
			this.size = size;
			this.clockDate = clockDate;
			MissionParameters = new MissionStatus();
			UserMemoryRaw = new byte[512];
			RegistersMemoryRaw = new byte[registers];
			LogRaw = new byte[log];
		}

		public MissionStatus MissionParameters { get; set; }

		public byte[] UserMemoryRaw { get; set; }

		public byte[] RegistersMemoryRaw { get; set; }

		public byte[] LogRaw { get; set; }

		public byte[] SerialNumber
		{
			get { return rom; }
			set { rom = (byte[])value.Clone(); }
		}

		public string SerialNumberAsString
		{
			get { return OWEclo.AddressToString(rom); }
			set { OWEclo.ToAddress(value, rom, 0); }
		}

		/// <summary>Whether the real-time clock runs in memory image m.</summary>
		internal abstract bool ClockRuns(byte[] m);

		string PathOn(PortAdapter a)
		{
			string path = Bus.Find(a, SerialNumberAsString);
			if (path == null)
				throw new IOException("iButton " + SerialNumberAsString + " not found on the 1-Wire bus");
			return path;
		}

		/// <summary>The device's memory; a running clock has advanced since the image was saved.</summary>
		internal byte[] Load(PortAdapter a)
		{
			lock (Bus.Sync)
			{
				string path = PathOn(a);
				byte[] m = File.ReadAllBytes(path);
				Array.Resize(ref m, Math.Max(m.Length, size));
				DateTime t = Time(m, 0x200, 0x202, clockDate);
				if (ClockRuns(m) && t.Ticks > 0)
					SetTime(m, t + (DateTime.UtcNow - File.GetLastWriteTimeUtc(path)), 0x200, 0x202, clockDate);
				return m;
			}
		}

		/// <summary>Loads the memory, lets change alter it and saves it back when change returns true.</summary>
		internal bool Change(PortAdapter a, Func<byte[], bool> change)
		{
			lock (Bus.Sync)
			{
				byte[] m = Load(a);
				if (!change(m))
					return false;
				File.WriteAllBytes(PathOn(a), m);
				return true;
			}
		}

		internal bool Read(PortAdapter a, int page, byte[] buf)
		{
			byte[] m = Load(a);
			if (page < 0 || 32 * page + 32 > m.Length || buf == null || buf.Length < 32)
				return false;
			Array.Copy(m, 32 * page, buf, 0, 32);
			return true;
		}

		/// <summary>Writes user memory (addresses 0-511); the other memory changes only through missions.</summary>
		internal bool Write(PortAdapter a, int address, byte[] buf, int length)
		{
			if (address < 0 || length < 0 || address + length > 0x200 || buf == null || buf.Length < length)
				return false;
			return Change(a, m =>
			{
				Array.Copy(buf, 0, m, address, length);
				return true;
			});
		}

		/// <summary>Selects a device: true when it is on the bus.</summary>
		public bool Access(PortAdapter adapter, byte[] serial)
		{
			return Bus.Find(adapter, OWEclo.AddressToString(serial)) != null;
		}

		/// <summary>The name on a page: 31 characters (space padded) and a CRC8; "" when the CRC fails.</summary>
		public string ReadFriendlyName(PortAdapter adapter, int page = 15)
		{
			byte[] b = new byte[32];
			if (!Read(adapter, page, b) || CRC8.compute(b, 0, 32) != 0)
				return "";
			string s = "";
			for (int i = 0; i < 31 && (b[i] >= 0x20 || b[i] == 0x0D || b[i] == 0); i++)
				if (b[i] != 0)
					s += (char)b[i];
			return s.TrimEnd(' ');
		}

		/// <summary>The notes: text from the given page on, up to the first NUL or the end of page 13.</summary>
		public bool ReadScratchpad(PortAdapter adapter, int page, ref string text)
		{
			byte[] m = Load(adapter);
			text = "";
			for (int p = page; p < 14; p++)
				if (!builtScratchpad(Slice(m, 32 * p, 32), ref text))
					break;
			return true;
		}

		/// <summary>Appends one 32-byte notes page to text; false once the page holds the terminating NUL.</summary>
		public bool builtScratchpad(byte[] page, ref string text)
		{
			text += Text(page, 0, 32);
			return Array.IndexOf(page, (byte)0, 0, 32) < 0;
		}

		/// <summary>Writes the mission certificate (interpreted from the new registers) into user page 0.</summary>
		internal void Certify(byte[] m, MissionStatus mission)
		{
			mission.SerialAddressString = SerialNumberAsString;
			byte[] par = new byte[26];
			new OWEclo().calculateCertificate(mission, par);
			Array.Copy(par, m, 26);
			m[26] = m[27] = 0;
		}

		internal static string Text(byte[] b, int start, int count)
		{
			string s = "";
			for (int i = start; i < start + count && b[i] != 0; i++)
				s += (char)b[i];
			return s;
		}

		internal static byte[] Slice(byte[] m, int start, int count)
		{
			byte[] r = new byte[count];
			Array.Copy(m, start, r, 0, count);
			return r;
		}

		internal static byte Clamp(double v)
		{
			return (byte)Math.Max(0, Math.Min(255, Math.Round(v)));
		}

		static int Bcd(int b)
		{
			return (b >> 4) * 10 + (b & 0x0F);
		}

		static byte ToBcd(int v)
		{
			return (byte)(v / 10 << 4 | v % 10);
		}

		/// <summary>A BCD date (seconds at sec, or none when sec is -1; minutes just before hour; month and year after date).</summary>
		internal static DateTime Time(byte[] m, int sec, int hour, int date)
		{
			int h = m[hour], month = m[date + 1];
			try
			{
				return new DateTime(2000 + Bcd(m[date + 2]) + ((month & 0x80) != 0 ? 100 : 0), Bcd(month & 0x1F), Bcd(m[date] & 0x3F),
					(h & 0x40) != 0 ? Bcd(h & 0x1F) % 12 + ((h & 0x20) != 0 ? 12 : 0) : Bcd(h & 0x3F),
					Bcd(m[hour - 1] & 0x7F), sec < 0 ? 0 : Bcd(m[sec] & 0x7F), DateTimeKind.Utc);
			}
			catch (ArgumentOutOfRangeException)
			{
				return new DateTime(0, DateTimeKind.Utc);
			}
		}

		internal static void SetTime(byte[] m, DateTime t, int sec, int hour, int date)
		{
			if (sec >= 0)
				m[sec] = ToBcd(t.Second);
			m[hour - 1] = ToBcd(t.Minute);
			m[hour] = ToBcd(t.Hour);
			m[date] = ToBcd(t.Day);
			m[date + 1] = (byte)(ToBcd(t.Month) | (t.Year >= 2100 ? 0x80 : 0));
			m[date + 2] = ToBcd(t.Year % 100);
		}

		/// <summary>Sets the logged sample count and the first and last sample times from the mission.</summary>
		internal static void Samples(MissionStatus s, int capacity)
		{
			s.missionLogSamples = Math.Min(s.missionSamples, capacity);
			s.firstSampleTime = s.missionStartTime.AddSeconds((s.rolloverEnable ? (double)s.missionSamples - s.missionLogSamples : 0) * s.sampleRate);
			s.lastSampleTime = s.firstSampleTime.AddSeconds(Math.Max(0, s.missionLogSamples - 1) * (double)s.sampleRate);
		}

		internal static double Unit(double celsius, MissionStatus s)
		{
			return s.temperatureUnits == OWEclo.TemperatureUnits.Fahrenheit ? celsius * 1.8 + 32 : celsius;
		}

		/// <summary>The logged value nearest to time t, or 9999 outside the logged period.</summary>
		internal static double Sample(double[] log, MissionStatus s, DateTime t)
		{
			if (log.Length == 0 || s.sampleRate <= 0 || t < s.firstSampleTime || t > s.lastSampleTime)
				return 9999;
			int i = (int)Math.Round((t - s.firstSampleTime).TotalSeconds / s.sampleRate);
			return i < log.Length ? log[i] : 9999;
		}
	}

	/// <summary>
	/// DS1921 Thermochron. Memory: user pages 0-15 (0x000), register page 16 (0x200), alarm pages
	/// 17-19 (0x220), histogram pages 64-67 (0x800), log pages 128-191 (0x1000, 2048 one-byte samples).
	/// </summary>
	public class iButtonDS1921 : iButtonLogger
	{
		public delegate void PageReadHandler(object sender, pageReadEventArgs e);

		public static event PageReadHandler PageReadEvent;

		public class pageReadEventArgs : EventArgs
		{
			public string SN { get; internal set; }

			public int currentPage { get; internal set; }

			public int totalPages { get; internal set; }
		}

		public iButtonDS1921(string licencePath, string productKey)
			: base(0x1800, 0x204, 32, 2048)
		{
			MissionParameters.iButtonFamily = F.DS1921G;
		}

		public double[] Log { get; private set; } = new double[0];

		internal override bool ClockRuns(byte[] m)
		{
			return (m[0x20E] & 0x80) == 0;
		}

		public bool ReadPage(PortAdapter adapter, int page, byte[] buf)
		{
			return Read(adapter, page, buf);
		}

		public bool WriteMemory(PortAdapter adapter, byte[] buf, int length, int address)
		{
			return Write(adapter, address, buf, length);
		}

		/// <summary>The register page does not tell DS1921G, H and Z apart: a G unless set otherwise.</summary>
		public void CheckIButtonFamilly()
		{
			Family(MissionParameters);
		}

		static void Family(MissionStatus s)
		{
			if (s.iButtonFamily != F.DS1921H && s.iButtonFamily != F.DS1921Z)
				s.iButtonFamily = F.DS1921G;
		}

		/// <summary>Degrees per step and offset: G raw/2 - 40, H raw/8 + 14.5, Z raw/8 - 5.5.</summary>
		static void Scale(MissionStatus s, out double step, out double offset)
		{
			bool fine = s.iButtonFamily == F.DS1921H || s.iButtonFamily == F.DS1921Z;
			step = fine ? 0.125 : 0.5;
			offset = s.iButtonFamily == F.DS1921H ? 14.5 : s.iButtonFamily == F.DS1921Z ? -5.5 : -40;
		}

		public bool LoadDS1921Status(PortAdapter adapter, MissionStatus s)
		{
			byte[] m = Load(adapter);
			RegistersMemoryRaw = Slice(m, 0x200, 32);
			InterpretDS1921Status(RegistersMemoryRaw, s);
			s.scratchpad = Slice(m, 0, 32);
			return true;
		}

		/// <summary>Interprets register page 16 (r[0] = address 0x200).</summary>
		public void InterpretDS1921Status(byte[] r, MissionStatus s)
		{
			double step, offset;
			Family(s);
			Scale(s, out step, out offset);
			statusRead |= s == MissionParameters;
			int control = r[0x0E], status = r[0x14];
			s.currentTime = Time(r, 0, 2, 4);
			s.sampleRate = r[0x0D] * 60;
			s.temperatureLowThreshold = r[0x0B] * step + offset;
			s.temperatureHighThreshold = r[0x0C] * step + offset;
			s.startAfterTemperatureAlarm = (control & 0x20) != 0;
			s.rolloverEnable = (control & 0x08) != 0;
			s.temperatureLowAlarmEnable = (control & 0x04) != 0;
			s.temperatureHighAlarmEnable = (control & 0x02) != 0;
			s.startDelay = TimeSpan.FromMinutes(r[0x12] | r[0x13] << 8);
			s.missionInProgress = (status & 0x20) != 0;
			s.temperatureLowAlarmOccurred = (status & 0x04) != 0;
			s.temperatureHighAlarmOccurred = (status & 0x02) != 0;
			s.missionStartTime = Time(r, -1, 0x16, 0x17);
			s.missionSamples = r[0x1A] | r[0x1B] << 8 | r[0x1C] << 16;
			s.temperatureLogEnable = true;
			s.highSpeedSample = s.temperatureHighResLog = s.humidityLogEnable = s.humidityHighResLog = false;
			s.humidityLowAlarmEnable = s.humidityHighAlarmEnable = s.humidityLowAlarmOccurred = s.humidityHighAlarmOccurred = false;
			Samples(s, 2048);
		}

		/// <summary>Fills Log from LogRaw, oldest sample first, in the mission's temperature units.</summary>
		public void InterpretLog()
		{
			double step, offset;
			MissionStatus s = MissionParameters;
			Scale(s, out step, out offset);
			int n = s.missionLogSamples, first = s.rolloverEnable ? s.missionSamples - n : 0;
			double[] log = new double[n];
			for (int i = 0; i < n; i++)
				log[i] = Unit(LogRaw[(first + i) % 2048] * step + offset, s);
			Log = log;
		}

		/// <summary>Reads the memory and the log pages that hold samples, raising PageReadEvent per page.</summary>
		public void ReadLog(PortAdapter adapter)
		{
			byte[] m = Load(adapter);
			UserMemoryRaw = Slice(m, 0, 512);
			RegistersMemoryRaw = Slice(m, 0x200, 32);
			if (!statusRead)
				InterpretDS1921Status(RegistersMemoryRaw, MissionParameters);
			int pages = (MissionParameters.missionLogSamples + 31) / 32;
			LogRaw = new byte[2048];
			for (int p = 0; p < pages; p++)
			{
				Array.Copy(m, 0x1000 + 32 * p, LogRaw, 32 * p, 32);
				PageReadEvent?.Invoke(this, new pageReadEventArgs { SN = SerialNumberAsString, currentPage = p + 1, totalPages = pages });
			}
			InterpretLog();
		}

		public double GetSample(DateTime time)
		{
			return Sample(Log, MissionParameters, time);
		}

		/// <summary>Clears the log and starts a mission with the given settings (a running one is replaced).</summary>
		public bool StartMission(MissionStatus s, PortAdapter adapter)
		{
			return Change(adapter, m =>
			{
				double step, offset;
				Scale(s, out step, out offset);
				Array.Clear(m, 0x220, 96);
				Array.Clear(m, 0x800, 128);
				Array.Clear(m, 0x1000, 2048);
				SetTime(m, s.currentTime, 0x200, 0x202, 0x204);
				m[0x203] = (byte)((int)s.currentTime.DayOfWeek + 1);
				m[0x20B] = Clamp((s.temperatureLowThreshold - offset) / step);
				m[0x20C] = Clamp((s.temperatureHighThreshold - offset) / step);
				m[0x20D] = Clamp(Math.Max(1, s.sampleRate / 60));
				m[0x20E] = (byte)((s.startAfterTemperatureAlarm ? 0x20 : 0) | (s.rolloverEnable ? 0x08 : 0)
					| (s.temperatureLowAlarmEnable ? 0x04 : 0) | (s.temperatureHighAlarmEnable ? 0x02 : 0));
				int delay = (int)Math.Max(0, Math.Min(0xFFFF, s.startDelay.TotalMinutes));
				m[0x212] = (byte)delay;
				m[0x213] = (byte)(delay >> 8);
				m[0x214] = 0x20;
				SetTime(m, s.currentTime.AddMinutes(delay), -1, 0x216, 0x217);
				m[0x21A] = m[0x21B] = m[0x21C] = 0;
				MissionStatus started = new MissionStatus { iButtonFamily = s.iButtonFamily };
				InterpretDS1921Status(Slice(m, 0x200, 32), started);
				Certify(m, started);
				return true;
			});
		}

		public bool StopMission(bool haltInternalClock, PortAdapter adapter)
		{
			return Change(adapter, m =>
			{
				m[0x214] &= 0xDF;
				if (haltInternalClock)
					m[0x20E] |= 0x80;
				return true;
			});
		}
	}

	/// <summary>
	/// DS1922L/T/E and DS1923. Memory: user pages 0-15, register pages 16-17 (0x200), calibration
	/// page 18 (0x240), log 0x1000-0x2FFF (temperature first; with humidity too, humidity from 0x2000).
	/// </summary>
	public class iButtonDS1922_3 : iButtonLogger
	{
		public delegate void PageReadHandler(object sender, pageReadEventArgs e);

		public static event PageReadHandler PageReadEvent;

		public class pageReadEventArgs : EventArgs
		{
			public int currentPage { get; internal set; }

			public int totalPages { get; internal set; }
		}

		public iButtonDS1922_3(string licencePath, string productKey)
			: base(0x3000, 0x203, 64, 8192)
		{
		}

		/// <summary>The family with humidity (the callers' "DS1922/3 family").</summary>
		public static OWEclo.iButtonFamily family
		{
			get { return F.DS1923; }
		}

		public int REGISTER_PAGE
		{
			get { return 16; }
		}

		public bool SoftwareCorrectionForTemperature { get; set; }

		public bool SoftwareCorrectionForHumidity { get; set; }

		public bool CompensateHumidityWithTemperature { get; set; }

		public byte[] CalibrationMemoryRaw { get; set; } = new byte[32];

		public double[] LogTemp { get; private set; } = new double[0];

		public double[] LogHum { get; private set; } = new double[0];

		internal override bool ClockRuns(byte[] m)
		{
			return (m[0x212] & 0x01) != 0;
		}

		public bool ReadPageCRCEE77(PortAdapter adapter, int page, byte[] buf)
		{
			return Read(adapter, page, buf);
		}

		public bool writeEE77(int tries, PortAdapter adapter, int address, byte[] buf, int length)
		{
			return Write(adapter, address, buf, length);
		}

		/// <summary>The family from the device configuration byte (0x226), 0 when unknown.</summary>
		static int Family(int configuration)
		{
			switch (configuration)
			{
				case 0x20:
					return F.DS1923;
				case 0x40:
					return F.DS1922L;
				case 0x60:
					return F.DS1922T;
				case 0x80:
					return F.DS1922E;
			}
			return 0;
		}

		/// <summary>Temperature = high byte / 2 + low byte / 512 + offset (-41, DS1922T -1, DS1922E +14).</summary>
		static double Offset(int family)
		{
			return family == F.DS1922T ? -1 : family == F.DS1922E ? 14 : -41;
		}

		/// <summary>Humidity (%RH) of a 16-bit reading: IVAL = reading / 16, V = IVAL * 5.02 / 4096, RH = (V - 0.958) / 0.0307.</summary>
		static double Humidity(int reading)
		{
			return (reading / 16.0 * 5.02 / 4096 - 0.958) / 0.0307;
		}

		static int Value(byte[] b, int at, int width)
		{
			return b[at] << 8 | (width == 2 ? b[at + 1] : 0);
		}

		/// <summary>Bytes per sample of each channel; returns the samples the log holds.</summary>
		static int Layout(MissionStatus s, out int bt, out int bh)
		{
			bt = s.temperatureLogEnable ? (s.temperatureHighResLog ? 2 : 1) : 0;
			bh = s.humidityLogEnable ? (s.humidityHighResLog ? 2 : 1) : 0;
			int section = bt > 0 && bh > 0 ? 4096 : 8192;
			return bt + bh == 0 ? 0 : Math.Min(bt > 0 ? section / bt : section, bh > 0 ? section / bh : section);
		}

		public void CheckiButtonFamilly(PortAdapter adapter)
		{
			int f = Family(Load(adapter)[0x226]);
			if (f == 0)
				throw new IOException("iButton " + SerialNumberAsString + " has an unknown configuration");
			MissionParameters.iButtonFamily = f;
		}

		public bool CheckiButtonFamillyAsBoolean(PortAdapter adapter)
		{
			try
			{
				CheckiButtonFamilly(adapter);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}

		public bool LoadDS1922_3Status(PortAdapter adapter, MissionStatus s)
		{
			byte[] m = Load(adapter);
			RegistersMemoryRaw = Slice(m, 0x200, 64);
			CalibrationMemoryRaw = Slice(m, 0x240, 32);
			InterpretDS1922_3Status(Slice(m, 0x200, 96), s);
			s.scratchpad = Slice(m, 0, 32);
			return true;
		}

		/// <summary>Interprets register pages 16-17 (r[0] = address 0x200), calibration following.</summary>
		public void InterpretDS1922_3Status(byte[] r, MissionStatus s)
		{
			int f = Family(r[0x26]), rtc = r[0x12], control = r[0x13], alarms = r[0x14], bt, bh;
			if (f != 0 || s.iButtonFamily == 0)
				s.iButtonFamily = f != 0 ? f : F.DS1922L;
			statusRead |= s == MissionParameters;
			double offset = Offset(s.iButtonFamily);
			s.currentTime = Time(r, 0, 2, 3);
			s.highSpeedSample = (rtc & 0x02) != 0;
			s.sampleRate = (r[6] | (r[7] & 0x3F) << 8) * (s.highSpeedSample ? 1 : 60);
			s.temperatureLowThreshold = r[8] / 2.0 + offset;
			s.temperatureHighThreshold = r[9] / 2.0 + offset;
			s.humidityLowThreshold = Humidity(r[0x0A] << 8);
			s.humidityHighThreshold = Humidity(r[0x0B] << 8);
			s.temperatureLowAlarmEnable = (r[0x10] & 0x01) != 0;
			s.temperatureHighAlarmEnable = (r[0x10] & 0x02) != 0;
			s.humidityLowAlarmEnable = (r[0x11] & 0x01) != 0;
			s.humidityHighAlarmEnable = (r[0x11] & 0x02) != 0;
			s.temperatureLogEnable = (control & 0x01) != 0;
			s.humidityLogEnable = (control & 0x02) != 0;
			s.temperatureHighResLog = (control & 0x04) != 0;
			s.humidityHighResLog = (control & 0x08) != 0;
			s.rolloverEnable = (control & 0x10) != 0;
			s.startAfterTemperatureAlarm = (control & 0x20) != 0;
			s.temperatureLowAlarmOccurred = (alarms & 0x01) != 0;
			s.temperatureHighAlarmOccurred = (alarms & 0x02) != 0;
			s.humidityLowAlarmOccurred = (alarms & 0x04) != 0;
			s.humidityHighAlarmOccurred = (alarms & 0x08) != 0;
			s.missionInProgress = (r[0x15] & 0x02) != 0;
			s.startDelay = TimeSpan.FromMinutes(r[0x16] | r[0x17] << 8 | r[0x18] << 16);
			s.missionStartTime = Time(r, 0x19, 0x1B, 0x1C);
			s.missionSamples = r[0x20] | r[0x21] << 8 | r[0x22] << 16;
			Samples(s, Layout(s, out bt, out bh));
		}

		/// <summary>
		/// Software correction from calibration page 18: three (reference, measured) pairs of 16-bit
		/// readings at bytes at..at+11; the error is the quadratic through them (none if they coincide).
		/// </summary>
		double Correct(double v, int at, Func<int, double> convert)
		{
			byte[] c = CalibrationMemoryRaw;
			if (c == null || c.Length < at + 12)
				return v;
			double[] r = new double[3], e = new double[3];
			for (int i = 0; i < 3; i++)
			{
				r[i] = convert(Value(c, at + 4 * i, 2));
				e[i] = convert(Value(c, at + 4 * i + 2, 2)) - r[i];
			}
			if (r[0] == r[1] || r[0] == r[2] || r[1] == r[2])
				return v;
			double error = 0;
			for (int i = 0; i < 3; i++)
			{
				double term = e[i];
				for (int j = 0; j < 3; j++)
					if (j != i)
						term *= (v - r[j]) / (r[i] - r[j]);
				error += term;
			}
			return v - error;
		}

		/// <summary>Fills LogTemp and LogHum from LogRaw, oldest sample first.</summary>
		public void InterpretLog()
		{
			int bt, bh;
			MissionStatus s = MissionParameters;
			int capacity = Layout(s, out bt, out bh), n = s.missionLogSamples, first = s.rolloverEnable ? s.missionSamples - n : 0;
			double offset = Offset(s.iButtonFamily);
			Func<int, double> celsius = x => x / 512.0 + offset;
			double[] t = new double[bt > 0 ? n : 0], h = new double[bh > 0 ? n : 0];
			for (int i = 0; i < n; i++)
			{
				int j = (first + i) % capacity;
				double c = bt > 0 ? celsius(Value(LogRaw, j * bt, bt)) : 0;
				if (bt > 0 && SoftwareCorrectionForTemperature)
					c = Correct(c, 0, celsius);
				if (bt > 0)
					t[i] = Unit(c, s);
				if (bh == 0)
					continue;
				double rh = Humidity(Value(LogRaw, (bt > 0 ? 4096 : 0) + j * bh, bh));
				if (SoftwareCorrectionForHumidity)
					rh = Correct(rh, 12, Humidity);
				h[i] = CompensateHumidityWithTemperature && bt > 0 ? rh / (1.0546 - 0.00216 * c) : rh;
			}
			LogTemp = t;
			LogHum = h;
		}

		/// <summary>Reads the memory and the log pages that hold samples, raising PageReadEvent per page.</summary>
		public void ReadLog(PortAdapter adapter)
		{
			int bt, bh;
			byte[] m = Load(adapter);
			UserMemoryRaw = Slice(m, 0, 512);
			RegistersMemoryRaw = Slice(m, 0x200, 64);
			CalibrationMemoryRaw = Slice(m, 0x240, 32);
			if (!statusRead)
				InterpretDS1922_3Status(Slice(m, 0x200, 96), MissionParameters);
			Layout(MissionParameters, out bt, out bh);
			int n = MissionParameters.missionLogSamples, pt = (n * bt + 31) / 32, pages = pt + (n * bh + 31) / 32;
			LogRaw = new byte[8192];
			for (int p = 0; p < pages; p++)
			{
				int at = p < pt ? 32 * p : (bt > 0 ? 4096 : 0) + 32 * (p - pt);
				Array.Copy(m, 0x1000 + at, LogRaw, at, 32);
				PageReadEvent?.Invoke(this, new pageReadEventArgs { currentPage = p + 1, totalPages = pages });
			}
			InterpretLog();
		}

		public double GetTemperatureSample(DateTime time)
		{
			return Sample(LogTemp, MissionParameters, time);
		}

		public double GetHumiditySample(DateTime time)
		{
			return Sample(LogHum, MissionParameters, time);
		}

		/// <summary>Clears the log and starts a mission with the given settings (a running one is replaced).</summary>
		public bool StartMission(PortAdapter adapter, MissionStatus s, bool haltInternalClock)
		{
			return Change(adapter, m =>
			{
				int family = Family(m[0x226]);
				double offset = Offset(family);
				Array.Clear(m, 0x1000, 0x2000);
				SetTime(m, s.currentTime, 0x200, 0x202, 0x203);
				int rate = Math.Max(1, Math.Min(0x3FFF, s.highSpeedSample ? s.sampleRate : s.sampleRate / 60));
				m[0x206] = (byte)rate;
				m[0x207] = (byte)(rate >> 8);
				m[0x208] = Clamp((s.temperatureLowThreshold - offset) * 2);
				m[0x209] = Clamp((s.temperatureHighThreshold - offset) * 2);
				m[0x20A] = Clamp((s.humidityLowThreshold * 0.0307 + 0.958) * 4096 / 5.02 / 16);
				m[0x20B] = Clamp((s.humidityHighThreshold * 0.0307 + 0.958) * 4096 / 5.02 / 16);
				m[0x210] = (byte)((s.temperatureLowAlarmEnable ? 1 : 0) | (s.temperatureHighAlarmEnable ? 2 : 0));
				m[0x211] = (byte)((s.humidityLowAlarmEnable ? 1 : 0) | (s.humidityHighAlarmEnable ? 2 : 0));
				m[0x212] = (byte)(s.highSpeedSample ? 0x03 : 0x01);
				m[0x213] = (byte)((s.temperatureLogEnable ? 0x01 : 0) | (s.humidityLogEnable ? 0x02 : 0) | (s.temperatureHighResLog ? 0x04 : 0)
					| (s.humidityHighResLog ? 0x08 : 0) | (s.rolloverEnable ? 0x10 : 0) | (s.startAfterTemperatureAlarm ? 0x20 : 0));
				m[0x214] = 0;
				m[0x215] = 0x02;
				int delay = (int)Math.Max(0, Math.Min(0xFFFFFF, s.startDelay.TotalMinutes));
				m[0x216] = (byte)delay;
				m[0x217] = (byte)(delay >> 8);
				m[0x218] = (byte)(delay >> 16);
				SetTime(m, s.currentTime.AddMinutes(delay), 0x219, 0x21B, 0x21C);
				m[0x220] = m[0x221] = m[0x222] = 0;
				MissionStatus started = new MissionStatus { iButtonFamily = s.iButtonFamily };
				InterpretDS1922_3Status(Slice(m, 0x200, 96), started);
				Certify(m, started);
				return true;
			});
		}

		public bool StopMission(PortAdapter adapter, bool haltInternalClock)
		{
			return Change(adapter, m =>
			{
				m[0x215] &= 0xFD;
				if (haltInternalClock)
					m[0x212] &= 0xFE;
				return true;
			});
		}
	}
}
