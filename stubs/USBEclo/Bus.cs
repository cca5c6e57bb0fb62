// Stand-in for the outside library "USBEclo": the 1-Wire adapters (PortAdapter, SerialAdapter,
// TMEXAdapter) and the simulated bus behind them. The devices on the bus are memory images in the
// folder named by the environment variable USBECLO_BUS, one file a device, named by its 16-hex ROM
// id (family byte first: 21 = DS1921, 41 = DS1922/DS1923). With no such folder no adapter opens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using USBEclo.OneWire.Adapter;

namespace USBEclo
{
	/// <summary>Port kinds; the spellings of one kind share a value.</summary>
	public enum TMEXPortType
	{
		USB = 0,
		tmex_ds2490_usb_autodetect_no_aux = 0,
		Serial = 1,
		SERIAL = 1,
		COM = 1,
		tmex_ds2480_serial_single_autodetect = 1,
	}

	public class TMEXAdapter : PortAdapter
	{
		public TMEXAdapter(TMEXPortType portType)
		{
		}
	}

	/// <summary>The bus folder and its device images.</summary>
	internal static class Bus
	{
		internal static readonly object Sync = new object();

		internal static string Folder
		{
			get
			{
				string f = Environment.GetEnvironmentVariable("USBECLO_BUS");
				return !string.IsNullOrEmpty(f) && Directory.Exists(f) ? f : null;
			}
		}

		internal static void Check(PortAdapter a)
		{
			if (a == null || !a.PortOpened || Folder == null)
				throw new IOException("1-Wire adapter not present");
		}

		/// <summary>ROM ids of the devices on the bus, upper case, in order.</summary>
		internal static List<string> Devices(PortAdapter a)
		{
			Check(a);
			List<string> l = new List<string>();
			ulong v;
			foreach (string f in Directory.GetFiles(Folder))
			{
				string n = Path.GetFileName(f);
				if (n.Length == 16 && ulong.TryParse(n, NumberStyles.AllowHexSpecifier, null, out v))
					l.Add(n.ToUpperInvariant());
			}
			l.Sort(StringComparer.Ordinal);
			return l;
		}

		/// <summary>The image file of a device, or null when it is not on the bus.</summary>
		internal static string Find(PortAdapter a, string rom)
		{
			Check(a);
			foreach (string f in Directory.GetFiles(Folder))
				if (string.Equals(Path.GetFileName(f), rom, StringComparison.OrdinalIgnoreCase))
					return f;
			return null;
		}
	}
}

namespace USBEclo.OneWire.Adapter
{
	public enum OWSpeed
	{
		Regular,
	}

	/// <summary>A 1-Wire port adapter. It opens only when the bus folder exists.</summary>
	public abstract class PortAdapter
	{
		bool opened;
		int family = -1, next;
		List<string> found;

		public bool PortOpened
		{
			get { return opened; }
		}

		public OWSpeed Speed { get; set; }

		public bool OpenPort(string portName = null)
		{
			opened = Bus.Folder != null;
			return opened;
		}

		public void FreePort()
		{
			opened = false;
		}

		public void BeginExclusive(bool blocking)
		{
			Bus.Check(this);
		}

		public void EndExclusive()
		{
		}

		public void Reset()
		{
			Bus.Check(this);
		}

		/// <summary>Limits the search to one family code.</summary>
		public void TargetFamily(int familyCode)
		{
			family = familyCode;
		}

		/// <summary>Starts a bus search and writes the first ROM id found into address.</summary>
		public bool GetFirstDevice(byte[] address, int offset)
		{
			found = Bus.Devices(this).FindAll(r => family < 0 || Convert.ToInt32(r.Substring(0, 2), 16) == family);
			next = 0;
			return GetNextDevice(address, offset);
		}

		public bool GetNextDevice(byte[] address, int offset)
		{
			if (found == null || next >= found.Count)
				return false;
			OWEcloAPI.OWEclo.ToAddress(found[next++], address, offset);
			return true;
		}
	}

	public class SerialAdapter : PortAdapter
	{
	}
}

namespace USBEclo.Utils
{
	/// <summary>The Dallas/Maxim 1-Wire CRC8 (x^8 + x^5 + x^4 + 1).</summary>
	public static class CRC8
	{
		public static uint compute(byte[] data)
		{
			return compute(data, 0, data.Length);
		}

		public static uint compute(byte[] data, int offset, int count)
		{
			uint crc = 0;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= data[i];
				for (int b = 0; b < 8; b++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8C : crc >> 1;
			}
			return crc;
		}
	}
}
