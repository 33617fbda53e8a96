// Stand-in for the host editor's driver API object (a page's m_api): the driver's settings table,
// loaded from the driver's default settings file, and the device-address calls the pages make.
// The host itself is not part of this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using BradeVel.Drivers.CANOPENS;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverApi
	{
		private OrderedDictionary m_Values = new OrderedDictionary();
		private Hashtable m_Defaults = new Hashtable();

		public DriverApi(string strDefaultFile)
		{
			Load(strDefaultFile);
			foreach (DictionaryEntry entry in m_Values)
				m_Defaults[entry.Key] = entry.Value;
		}

		// Reads an INI file: name=value under [section] is the setting "[section],name".
		public void Load(string strFile)
		{
			string section = "";
			foreach (string raw in File.ReadAllLines(strFile))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.StartsWith("["))
					section = line;
				else if (eq > 0)
					this[section + "," + line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		public object this[string key]
		{
			get { return m_Values[key]; }
			set { m_Values[key] = value; }
		}

		public ICollection Keys
		{
			get { return m_Values.Keys; }
		}

		public object GetDefault(string key)
		{
			return m_Defaults[key];
		}

		// A device item is six bytes: 0-1 the model, 2-3 the device code (low byte first), 4 the
		// address and 5 the bit.
		private struct Area
		{
			public string Prefix;
			public ushort Code;
			public int First;	// address byte of the area's number 0
			public int Last;	// highest number in the area

			public Area(string prefix, ushort code, int first, int last)
			{
				Prefix = prefix;
				Code = code;
				First = first;
				Last = last;
			}
		}

		private static List<Area> Areas(ushort usModel, bool bBit)
		{
			List<Area> areas = new List<Area>();
			bool bCANopen = usModel == (ushort)CANopensDef.CANOPENS_PLC_MODEL.XGK_XGR_8BIT;
			if (bCANopen)
			{
				areas.Add(new Area("2000H", 0x80, 0, 127));
				areas.Add(new Area("2010H", 0x80, 128, 127));
				areas.Add(new Area("2100H", 0x81, 0, 127));
				areas.Add(new Area("2110H", 0x81, 128, 127));
			}
			else if (usModel == 1)
			{
				areas.Add(new Area(bBit ? "%IX" : "%IW", 0x80, 0, 255));
				areas.Add(new Area(bBit ? "%QX" : "%QW", 0x81, 0, 255));
			}
			else
				return areas;
			if (!bBit)
				areas.Add(new Area("DG", 0x60, 0, 6));
			for (int i = 0; i < CANopensDef.DOMAIN_OBJECTS.Length; i++)
			{
				string prefix;
				if (bCANopen)
					prefix = Convert.ToString(CANopensDef.DOMAIN_OBJECTS[i], 16) + 'H';
				else
					prefix = bBit ? CANopensDef.IEC_ADDR_FOR_DOMAIN_BIT[i] : CANopensDef.IEC_ADDR_FOR_DOMAIN_WORD[i];
				areas.Add(new Area(prefix, CANopensDef.DOMAIN_OBJECTS_DEVCODE[i], 0, 255));
			}
			return areas;
		}

		private static bool ParseDigits(string text, int maxDigits, out int value)
		{
			value = 0;
			if (text.Length == 0 || text.Length > maxDigits)
				return false;
			foreach (char c in text)
			{
				if (c < '0' || c > '9')
					return false;
				value = value * 10 + (c - '0');
			}
			return true;
		}

		private static byte[] MakeItem(ushort usModel, ushort usCode, int address, int bit)
		{
			return new byte[] { (byte)usModel, (byte)(usModel >> 8), (byte)usCode, (byte)(usCode >> 8), (byte)address, (byte)bit };
		}

		public int StringToDeviceItem(ushort usModel, string strText, out byte[] pItem, bool bBit)
		{
			pItem = null;
			foreach (Area area in Areas(usModel, bBit))
			{
				if (!strText.StartsWith(area.Prefix, StringComparison.Ordinal))
					continue;
				string number = strText.Substring(area.Prefix.Length);
				int address, bit = 0;
				if (bBit)
				{
					int dot = number.IndexOf('.');
					if (dot < 0 || !ParseDigits(number.Substring(dot + 1), 2, out bit) || bit > (usModel == 1 ? 15 : 7))
						return 1;
					number = number.Substring(0, dot);
				}
				if (!ParseDigits(number, 3, out address) || address > area.Last)
					return 1;
				pItem = MakeItem(usModel, area.Code, area.First + address, bit);
				return 0;
			}
			return 1;
		}

		public int DeviceItemToString(ushort usModel, byte[] pItem, out string strText, bool bBit)
		{
			strText = null;
			ushort code = (ushort)(pItem[2] | (pItem[3] << 8));
			foreach (Area area in Areas(usModel, bBit))
			{
				int address = pItem[4] - area.First;
				if (area.Code == code && address >= 0 && address <= area.Last)
				{
					strText = area.Prefix + address.ToString("000") + (bBit ? "." + pItem[5] : "");
					return 0;
				}
			}
			return 1;
		}

		// Where the '.' stands in the text of a bit item of that device code.
		public int DeviceAddressPrefixIndex(ushort usModel, ushort usCode)
		{
			foreach (Area area in Areas(usModel, false))
			{
				if (area.Code == usCode)
					return area.Prefix.Length + 3;
			}
			return -1;
		}

		public bool IsSystemDeviceItem(byte[] pItem)
		{
			return (pItem[2] | (pItem[3] << 8)) == CANopensDef.DOMAIN_OBJECTS_DEVCODE[0];
		}

		// Type 0 is a system device (the first domain object), 1 a bit device and 2 a word device.
		public int GetDefaultAddress(ushort usModel, byte btType, out byte[] pItem)
		{
			pItem = MakeItem(usModel, btType == 0 ? CANopensDef.DOMAIN_OBJECTS_DEVCODE[0] : (ushort)0x80, 0, 0);
			return 0;
		}
	}
}
