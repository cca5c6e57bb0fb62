using System;
using System.IO;

namespace ExpressThermo2007Pro.Tests
{
	/// <summary>
	/// Memory images of loggers for the simulated 1-Wire bus (the folder named by USBECLO_BUS),
	/// laid out as in the DS1921 and DS1922/DS1923 data sheets.
	/// </summary>
	internal static class BusImage
	{
		/// <summary>A new, empty bus folder, named by USBECLO_BUS until it is disposed.</summary>
		public sealed class Folder : IDisposable
		{
			public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());

			public Folder()
			{
				Directory.CreateDirectory(Path);
				Environment.SetEnvironmentVariable("USBECLO_BUS", Path);
			}

			public void Dispose()
			{
				Environment.SetEnvironmentVariable("USBECLO_BUS", null);
				Directory.Delete(Path, true);
			}
		}

		static byte Bcd(int v) { return (byte)((v / 10) << 4 | v % 10); }

		/// <summary>
		/// A DS1921 whose finished mission logged the given temperatures (°C, in 0.5° steps) every
		/// rate minutes from start; its clock stands still at the end of the mission. The serial is
		/// 12 hex digits. A running mission is still in progress, its clock running; a name is
		/// written as the friendly name (page 15). Returns the ROM id.
		/// </summary>
		public static string DS1921(string folder, string serial, DateTime start, double[] temperatures, string name = "", bool running = false, byte rate = 1)
		{
			byte[] m = new byte[0x1800];
			DateTime end = start.AddMinutes(temperatures.Length * rate);
			byte[] clock = { Bcd(end.Second), Bcd(end.Minute), Bcd(end.Hour), (byte)((int)end.DayOfWeek + 1), Bcd(end.Day), Bcd(end.Month), Bcd(end.Year % 100) };
			clock.CopyTo(m, 0x200);
			m[0x20D] = rate;
			m[0x20E] = (byte)(running ? 0 : 0x80);
			m[0x214] = (byte)(running ? 0x20 : 0);
			if (name != "")
			{
				System.Text.Encoding.ASCII.GetBytes(name.PadRight(31)).CopyTo(m, 0x1E0);
				m[0x1FF] = (byte)USBEclo.Utils.CRC8.compute(m, 0x1E0, 31);
			}
			byte[] mission = { Bcd(start.Minute), Bcd(start.Hour), Bcd(start.Day), Bcd(start.Month), Bcd(start.Year % 100) };
			mission.CopyTo(m, 0x215);
			m[0x21A] = (byte)temperatures.Length;
			m[0x21B] = (byte)(temperatures.Length >> 8);
			for (int i = 0; i < temperatures.Length; i++)
				m[0x1000 + i] = (byte)((temperatures[i] + 40) * 2);
			return Write(folder, 0x21, serial, m);
		}

		/// <summary>
		/// A DS1923 whose finished mission logged the given temperatures (°C, in 0.5° steps) and
		/// humidity readings (8-bit) every minute from start. Its calibration page says that it
		/// reads 0.5 °C high. The serial is 12 hex digits. Returns the ROM id.
		/// </summary>
		public static string DS1923(string folder, string serial, DateTime start, double[] temperatures, byte[] humidity)
		{
			byte[] m = new byte[0x3000];
			byte[] time = { Bcd(start.Second), Bcd(start.Minute), Bcd(start.Hour), Bcd(start.Day), Bcd(start.Month), Bcd(start.Year % 100) };
			time.CopyTo(m, 0x200);
			time.CopyTo(m, 0x219);
			m[0x206] = 1;
			m[0x213] = 0x03;
			m[0x220] = (byte)temperatures.Length;
			m[0x226] = 0x20;
			for (int i = 0; i < 3; i++)
			{
				int reference = (20 * i + 41) * 512, measured = reference + 256;
				byte[] pair = { (byte)(reference >> 8), (byte)reference, (byte)(measured >> 8), (byte)measured };
				pair.CopyTo(m, 0x240 + 4 * i);
			}
			for (int i = 0; i < temperatures.Length; i++)
			{
				m[0x1000 + i] = (byte)((temperatures[i] + 41) * 2);
				m[0x2000 + i] = humidity[i];
			}
			return Write(folder, 0x41, serial, m);
		}

		/// <summary>Puts the memory on the bus under the ROM id of the family and serial; returns the ROM id.</summary>
		static string Write(string folder, byte family, string serial, byte[] m)
		{
			byte[] id = new byte[7];
			id[0] = family;
			for (int i = 0; i < 6; i++)
				id[i + 1] = Convert.ToByte(serial.Substring(2 * i, 2), 16);
			string rom = family.ToString("X2") + serial + USBEclo.Utils.CRC8.compute(id).ToString("X2");
			File.WriteAllBytes(Path.Combine(folder, rom), m);
			return rom;
		}
	}
}
