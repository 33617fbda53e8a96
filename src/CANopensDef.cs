using System;

namespace BradeVel.Drivers.CANOPENS
{
	/// <summary>
	/// The driver's own definitions: PLC models and the domain objects.
	/// </summary>
	public class CANopensDef
	{
		// dev,model holds "0" for CANopen object addresses and "1" for IEC61131 addresses.
		public enum CANOPENS_PLC_MODEL : ushort
		{
			XGK_XGR_8BIT = 0
		}

		// Object n of the domain list has index DOMAIN_OBJECTS[0] + n.
		public static readonly ushort[] DOMAIN_OBJECTS = { 0x2200, 0x2201, 0x2202, 0x2203, 0x2204, 0x2205, 0x2206, 0x2207 };

		public static readonly ushort[] DOMAIN_OBJECTS_DEVCODE = { 0x90, 0x91, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97 };

		public static readonly string[] IEC_ADDR_FOR_DOMAIN_BIT = { "%M0X", "%M1X", "%M2X", "%M3X", "%M4X", "%M5X", "%M6X", "%M7X" };

		public static readonly string[] IEC_ADDR_FOR_DOMAIN_WORD = { "%M0W", "%M1W", "%M2W", "%M3W", "%M4W", "%M5W", "%M6W", "%M7W" };
	}
}
