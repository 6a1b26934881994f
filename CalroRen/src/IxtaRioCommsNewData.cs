/*
 * Parses a byte buffer into a list of NewDataItem records. Byte 0 is skipped. Each entry is a
 * 10-byte header followed by a zero-terminated description. The header holds a big-endian folder
 * id, a data type byte, a big-endian entry point and base address, then x axis, y axis and
 * resolution bytes. The constructor first fills three Hashtables that turn the type and axis codes
 * into the names stored on each item, then sets the Has* flags while parsing.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// One parsed record. The axis and type strings are names looked up by IxtaRioCommsNewData,
	/// while DataType keeps the raw code.
	/// </summary>
	public class NewDataItem
	{
		
		private ushort m_fid;
		private byte m_dt;
		private ushort m_ne;
		private ushort m_ba;
		private byte m_res;
		private string m_strDesc;
		private string m_strDT;
		
		private string m_strY="";
		private string m_strX="";

		public NewDataItem(
			ushort fid,		//folder
			byte dt,		//data type
			ushort ne,		//new entry point = add
			ushort ba,		//base address
			string x,   		//xAxis
			string y,		//yAxis
			byte r,			//res
			string Desc,	//description
			string strDT	//reading meta-data
			)
		{
			m_fid = fid;
			m_dt = dt;
			m_ne = ne;
			m_ba = ba;
			m_strX = x;
			m_strY = y;
			m_res = r;
			m_strDesc = Desc;
			m_strDT = strDT;
		}

		public ushort FolderID{get{return m_fid;}}
		public string strDataType
		{
			get{return m_strDT;}
		}
		public byte DataType
		{get{return m_dt;}}

		public string Name{get{return m_strDesc;}}

		/// <summary>
		/// Returns the base address (ba), not the entry point.
		/// </summary>
		public ushort Offset
		{
			get{return m_ba;}
		}
		public string xAxis
		{
			get{return m_strX;}
		}
		public string yAxis
		{
			get{return m_strY;}
		}
	}

	public class IxtaRioCommsNewData : ArrayList
	{
		/// <summary>
		/// Highest data type code with a name (53, bText). The constructor counts codes 54 to 249
		/// as unknown.
		/// </summary>
		const int max_data_type = 53;
		
		
		/// <summary>
		/// Set by the constructor while parsing and exposed read-only below. They stay false for an
		/// empty buffer.
		/// </summary>
		bool b250 = false;
		bool b251 = false;
		bool bUnknown = false;
		bool bKnown = false;

		public bool Has251
		{
			get{return b251;}
		}
		public bool Has250
		{
			get{return b250;}
		}
		public bool HasUnknown
		{
			get
			{
				return bUnknown;
			}
		}
		public bool HasKnown
		{
			get
			{
				return bKnown;
			}
		}

		/// <summary>
		/// Keys are added as int, so lookups must cast byte codes to int. A boxed byte never equals
		/// a boxed int in a Hashtable.
		/// </summary>
		void LoadHashTables()
		{
			htECUDataTypes.Add(0, "iMilliSecond");
			htECUDataTypes.Add(1, "bIgnDegrees");
			htECUDataTypes.Add(2, "bCrankDegrees");
			htECUDataTypes.Add(3, "bPM30Degrees");
			htECUDataTypes.Add(4, "bPercent50");
			htECUDataTypes.Add(5, "bPercent100");
			htECUDataTypes.Add(6, "bPercent107");
			htECUDataTypes.Add(7, "bPercent500");
			htECUDataTypes.Add(8, "bPM50Percent");
			htECUDataTypes.Add(9, "bsMsTICS");
			htECUDataTypes.Add(10, "bCPoint64");
			htECUDataTypes.Add(11, "iRPMActual");
			htECUDataTypes.Add(12, "bInteger");
			htECUDataTypes.Add(13, "bInt10");
			htECUDataTypes.Add(14, "iInteger");
			htECUDataTypes.Add(15, "bAD5Volt");
			htECUDataTypes.Add(16, "bBatteryV");
			htECUDataTypes.Add(17, "uLong");
			htECUDataTypes.Add(18, "bTOFEvents");
			htECUDataTypes.Add(19, "iMsTICS");
			htECUDataTypes.Add(20, "bsIgnDeg");
			htECUDataTypes.Add(21, "bPM100Percent");
			htECUDataTypes.Add(22, "iMSec64");
			htECUDataTypes.Add(23, "bSignedInt");
			htECUDataTypes.Add(24, "bIgnDeg45");
			htECUDataTypes.Add(25, "bInjResync");
			htECUDataTypes.Add(26, "bInt10psi");
			htECUDataTypes.Add(27, "bAver");
			htECUDataTypes.Add(28, "bOffOn");
			htECUDataTypes.Add(29, "bIn1In2");
			htECUDataTypes.Add(30, "bNegPos");
			htECUDataTypes.Add(31, "bDwellPulse");
			htECUDataTypes.Add(32, "bFwdRev");
			htECUDataTypes.Add(33, "bMafMapTPos");
			htECUDataTypes.Add(34, "bLinSw");
			htECUDataTypes.Add(35, "bRelHall");
			htECUDataTypes.Add(36, "bTPosMafMap");
			htECUDataTypes.Add(37, "bStepPwm");
			htECUDataTypes.Add(38, "bLinPercent");
			htECUDataTypes.Add(39, "bMafMap");
			htECUDataTypes.Add(40, "bTrigMode");
			htECUDataTypes.Add(41, "bHighLow");
			htECUDataTypes.Add(42, "bHCBLMode");
			htECUDataTypes.Add(43, "bIntExt");
			htECUDataTypes.Add(44, "bAuxInputType");
			htECUDataTypes.Add(45, "bIgnOutMode");
			htECUDataTypes.Add(46, "bOxyInput");
			htECUDataTypes.Add(47, "bAux12345");
			htECUDataTypes.Add(48, "bMultiInput");
			htECUDataTypes.Add(49, "bLowMedHigh");
			htECUDataTypes.Add(50, "bRotaryMode");
			htECUDataTypes.Add(51, "bRisFal");
			htECUDataTypes.Add(52, "bAD10Volt");
			htECUDataTypes.Add(max_data_type, "bText");
			// 250 and 251 get their own names so the constructor can detect them. Any code without
			// an entry falls back to the name stored under 252.
			htECUDataTypes.Add(250, "type250");
			htECUDataTypes.Add(251, "type251");
			htECUDataTypes.Add(252, "unknown"); // note just adding this in as a marker.

			htxAxis.Add(1, "xRPM");
			htxAxis.Add(2, "xLoad");
			htxAxis.Add(3, "xATemp");
			htxAxis.Add(4, "xETemp");
			htxAxis.Add(5, "xBattV");
			htxAxis.Add(6, "xADVolt");
			htxAxis.Add(7, "xADVoltTrim");
			htxAxis.Add(8, "xInt");
		
			// Code 0 maps to an empty name. The constructor also rewrites y code 1 to 0, so yLoad
			// never reaches an item.
			htyAxis.Add(0, "");
			htyAxis.Add(1, "yLoad");
			htyAxis.Add(2, "y50pc");
			htyAxis.Add(3, "y100pc");
			htyAxis.Add(4, "y500pc");
			htyAxis.Add(5, "yPM50");
			htyAxis.Add(6, "yPM100");
			htyAxis.Add(7, "yIgnDeg");
			htyAxis.Add(8, "yRPM");
			htyAxis.Add(9, "yInt");
			htyAxis.Add(10, "yCP64");
			htyAxis.Add(11, "yBattV");
			htyAxis.Add(12, "yInt10");
			htyAxis.Add(13, "y107pc");
			htyAxis.Add(14, "yPMMS");
			htyAxis.Add(15, "yAFRatio");
			htyAxis.Add(16, "yPSIPressure");
			htyAxis.Add(17, "ySignedInt");
			htyAxis.Add(18, "xLoad128");
		}

		/// <summary>
		/// Field initializers run before the constructor body, so these tables exist when
		/// LoadHashTables is called, even though they are declared after it.
		/// </summary>
		Hashtable htECUDataTypes = new Hashtable();
		Hashtable htyAxis = new Hashtable();
		Hashtable htxAxis = new Hashtable();

		public IxtaRioCommsNewData(byte[] raw, string ecuVer)
		{
			LoadHashTables();

			// An empty buffer yields an empty list with all flags false.
			if (raw.Length == 0)
			{
				return;
			}

			ushort byteCount = 1;	// skip the first byte it is a control value.
			ushort ne = 0;		// new entry
			ushort ba = 0;		// base address
			ushort fi = 0;		// folder id
			byte x = 0;			// up to 255 possible axis types
			byte y = 0;			// up to 255 possible axis types
			byte r = 0;			// resolution ie dp displayed.
			byte dt = 0;		// data type, ie what is it
			byte records = 0;	// how many data items have been found.
			// Each pass reads one record and ends on its zero terminator. Example: raw = [v,
			// 0x00,0x03, 0x05, 0x00,0x00, 0x01,0x2C, 2, 3, 1, 'A', 0x00] gives folder 3, type 5,
			// base address 0x012C = 300, x 2, y 3, resolution 1 and description "A".
			while(byteCount < raw.Length)
			{
				string strDesc = "";
				// With fewer than ten bytes left, no header is read. The record reuses the
				// previous header values and only takes a new description.
				if (raw.Length - byteCount >= 10)
				{
					fi = (ushort)((raw[byteCount]<<8) + raw[byteCount+1]);
					dt = raw[byteCount + 2];
					ne = (ushort)((raw[byteCount + 3]<<8) + raw[byteCount + 4]);
					ba = (ushort)((raw[byteCount + 5]<<8) + raw[byteCount + 6]);
					x = raw[byteCount + 7];
					y = raw[byteCount + 8];
					r = raw[byteCount + 9];
					byteCount += 10;
				}
				// Each byte becomes the char with the same code (0 to 255). Reading stops at a
				// zero byte or at the end of the buffer.
				while(byteCount < raw.Length && raw[byteCount] != 0x00)
				{
					strDesc += System.Convert.ToChar(raw[byteCount++]);
				}
				// y code 1 is stored as 0, which gives an empty y axis name.
				if (y == 0x01) 
				{
					y = 0;
				}

				// Convert.ToString turns a missing x code into an empty string. The y lookup needs
				// a key present in htyAxis (0 to 18). An unlisted data type takes the name stored
				// under 252.
				NewDataItem ndi = new NewDataItem(
					fi, 
					dt, 
					ne, 
					ba, 
					System.Convert.ToString(htxAxis[(int)x]),
					htyAxis[(int)y].ToString(),
					r,
					strDesc,
					(htECUDataTypes[(int)dt] ?? htECUDataTypes[252]).ToString());

				// The flags are independent, so one buffer can set several of them.
				if (ndi.strDataType == "type250")
				{
					b250 = true;
				}
				if(ndi.strDataType == "type251")
				{
					b251 = true;
				}
				// Codes 252 to 255 also get the unknown name but do not set this flag.
				if (dt>max_data_type && dt < 250)
				{
					bUnknown = true;
				}
				// Codes 0 to 53 are the named types.
				if (dt>=0 && dt < 54)
				{
					bKnown = true;
				}
				Add(ndi);

				// records is a byte, so it wraps after 255 items.
				records ++;

				byteCount++;	// skip the terminating zero.
			}
			byte totalRecords = records;
			byte version = raw[0];

		}

	}
}
