/*
 * Reads a name=value settings file through a decrypting reader and keeps every pair in this
 * Hashtable, with upper-cased keys. It exposes the app title, the version, twelve about lines and
 * product checks over those entries. Load first takes communication parameters from the registry
 * object into wcc, then parses the file, then overrides each command byte that the file supplies,
 * warning with a message box for each one it lacks. The table is empty until Load runs, so before
 * then the properties return null or false.
 */
using System;
using ECUDataForwarder;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PribeRa;

namespace CalroRen
{
	/// <summary>
	/// Summary description for TAppFileParser.
	/// </summary>
	public class TAppFileParser : Hashtable
	{
		/// <summary>
		/// Passed by reference to the registry reader in Load before the file is parsed, so
		/// whatever it holds then is the fallback quoted in the missing-entry messages.
		/// </summary>
		PribeRaComms wcc = new PribeRaComms();
		const string strApp = "APPNAME";
		const string strVer = "VERSION";
		string strEncodedName = "";
		string strErr = "";
		const string strPing = "CMD_PING";
		const string strNegotiate = "CMD_AUTOBAUD";
		const string strSendID = "CMD_SENDID";
		const string strReadRAM = "CMD_READRAM";
		const string strReadEEP = "CMD_READEEP";
		const string strWriteEEP = "CMD_WRITEEEP";
		const string strPingReturn = "PING_RETURN";
		/// <summary>
		/// Set only by Load; true when parsing succeeded and both APPNAME and VERSION are present.
		/// </summary>
		private bool lok = false;
		private double efv = 0; // Emulator Firmware Version

		private WolfRegistry wr;

		public PribeRaComms Params
		{
			get{ return wcc; }
		}
		public string Name
		{
			get{ return strEncodedName; }
		}
		public string ErrorText
		{
			get{ return strErr; }
		}
		public bool LoadedOK
		{
			get{ return lok; }
		}
		public double ECUFirmwareVersion
		{
			get { return efv; }
			set { efv = value; }
		}
		public string Title
		{
			// The Hashtable indexer gives null for an absent key, so this and the Line properties
			// return null rather than throw when the file lacks the entry.
			get{ return (string)this[strApp]; }
		}
		public string Version
		{
			get{ return (string)this[strVer]; }
		}
		public string Line1
		{
			get{ return (string)this["ABOUT1"]; }
		}
		public string Line2
		{
			get{ return (string)this["ABOUT2"]; }
		}
		public string Line3
		{
			get{ return (string)this["ABOUT3"]; }
		}
		public string Line4
		{
			get{ return (string)this["ABOUT4"]; }
		}
		public string Line5
		{
			get{ return (string)this["ABOUT5"]; }
		}
		public string Line6
		{
			get{ return (string)this["ABOUT6"]; }
		}
		public string Line7
		{
			get{ return (string)this["ABOUT7"]; }
		}
		public string Line8
		{
			get{ return (string)this["ABOUT8"]; }
		}
		public string Line9
		{
			get{ return (string)this["ABOUT9"]; }
		}
		public string Line10
		{
			get{ return (string)this["ABOUT10"]; }
		}
		public string Line11
		{
			get{ return (string)this["ABOUT11"]; }
		}
		public string Line12
		{
			get{ return (string)this["ABOUT12"]; }
		}

		/// <summary>
		/// Only stores the name and registry; nothing is read until Load is called.
		/// </summary>
		public TAppFileParser(string strEncodedName, WolfRegistry wr)
		{
			this.strEncodedName = strEncodedName;
			this.wr = wr;
		}
		public bool IsVersion5
		{
			get
			{
				bool ret = false;

				// Every value is checked, not just VERSION, for the text anywhere after
				// upper-casing: "Rev 5" does not match, while "Engine v5.1" and "REV50" both do.
				System.Collections.IDictionaryEnumerator en = GetEnumerator();

                while (en.MoveNext())
                {
                    string strval = en.Value.ToString().ToUpper();
                    if ((strval.IndexOf("VERSION 5") != -1) || (strval.IndexOf("V5") != -1))
                    {
                        ret = true;
                        break;
                    }
                }

				return ret;
			}
		}
		public bool IsDieselGas
		{
			get
			{
				bool ret = false;
				// Line1 is the ABOUT1 entry; a missing entry gives false instead of a null
				// reference.
				if( Line1 != null )
				{
					ret = Line1.ToUpper().IndexOf("DIESEL GAS") != -1;
				}
				return ret;
			}
		}
		public bool IsOmnitek
		{
			get
			{
				bool ret = false;
				if( Line1 != null )
				{
					ret = Line1.ToUpper().IndexOf("OMNITEK") != -1;
				}
				return ret;
			}
		}
		/// <summary>
		/// Turns a setting into a command byte. A value containing "0x" is parsed as hex ("0x1B"
		/// gives 27, and anything above 0xFF throws). Any other value gives the code of its first
		/// character, so 'P' gives 80. found is false when the key is absent or its value is empty.
		/// </summary>
		byte ECUCommand(string strKey, ref bool found )
		{
			byte ret = 0;
			found = false;
			// Blanks, tabs and quotes are stripped from both ends, so 'P', "P" and P all give the
			// same byte.
			char[] trims = {' ','\t','\'','"'};
			string str = (string)this[strKey];
			if( str != null )
			{
				str = str.TrimStart(trims);
				str = str.TrimEnd(trims);
				// everything matters...
				if( str.ToUpper().IndexOf("0X") != -1 )
				{
					// hex value
					ret = Convert.ToByte(str,16);
				}
				else if( str.Length == 0 )
					return ret;
				else
					ret = Convert.ToByte(str[0]);
				found = true;
			}
			return ret;
		}

		public bool Load()
		{ 
			bool ret = true;

			// Registry values go in first so that each file entry found below can override them.
			wr.ReadCommParams(ref wcc);
			lok = ret = ParseFile();
			if( lok )
			{
				bool ok = false;
				// ECUCommand resets ok to false on each call, so reusing one flag across all the
				// commands is fine.
				byte vcmdPing = ECUCommand(strPing,ref ok);
				if( ok )
					wcc.cmdPing = vcmdPing;
				else
					MessageBox.Show("Missing Entry for CMD_PING in "+
						strEncodedName+" value will be defaulted to "+wcc.cmdPing);

				byte vcmdInfo = ECUCommand(strSendID,ref ok);
				if( ok )
					wcc.cmdInfo = vcmdInfo;
				else
					MessageBox.Show("Missing Entry for CMD_SENDID in "+
						strEncodedName+
						" value will be defaulted to "+wcc.cmdInfo);

				byte cmdReadRAM = ECUCommand(strReadRAM, ref ok);
				if( ok )
					wcc.cmdReadRAM = cmdReadRAM;
				else
					MessageBox.Show("Missing Entry for CMD_READRAM in "+
						strEncodedName+
						" value will be defaulted to "+wcc.cmdReadRAM);

				byte cmdReadEEP = ECUCommand(strReadEEP, ref ok);
				if( ok )
					wcc.cmdReadEEPROM = cmdReadEEP;
				else
					MessageBox.Show("Missing Entry for CMD_READEEP in "+
						strEncodedName+
						" value will be defaulted to "+wcc.cmdReadEEPROM);

				byte cmdWriteEEP = ECUCommand(strWriteEEP, ref ok);
				if( ok )
					wcc.cmdWriteEEPROM = cmdWriteEEP;
				else
					MessageBox.Show("Missing Entry for CMD_WRITEEEP in "+
						strEncodedName+
						" value will be defaulted to "+wcc.cmdWriteEEPROM);

				// Assigned whether or not it was found, so a missing entry sets it to 0 with no
				// warning.
				byte cmdNewData = ECUCommand("CMD_NEWDATA", ref ok);
				//Only wanted for Firmware recovery
				wcc.cmdNewData = cmdNewData;

				byte cmdNeg = ECUCommand(strNegotiate,ref ok);
				if( ok )
					wcc.cmdNegotiate = cmdNeg;
				else
					MessageBox.Show("Missing Entry for CMD_AUTOBAUD in "+
						strEncodedName+
						" value will be defaulted to '"+Convert.ToChar(wcc.cmdNegotiate)+"'");

				byte resPing = ECUCommand(strPingReturn, ref ok);
				if( ok )
					wcc.resPing = resPing;
				else
					MessageBox.Show("Missing Entry for PING_RETURN in "+
						strEncodedName+
						" value will be defaulted to '"+Convert.ToChar(wcc.resPing)+"'");

				// VERSION is copied before the presence check below, so a file lacking APPNAME
				// still has its command bytes and version applied even though Load returns false.
				if( this[strVer] != null )
					wcc.PCVersion = this[strVer].ToString();

				if( !ContainsKey(strApp) || !ContainsKey(strVer) )
				{
					MessageBox.Show("Missing APPNAME or VERSION from "+strEncodedName);
					lok = ret = false;
				}
			}

			return ret;
		}
		bool ParseFile()
		{
			bool ret = true;
			IxdeLio weKT = new IxdeLio();
			try
			{
				string line = "";
                StreamReader FHX = null;
                FHX = weKT.DecryptFile(strEncodedName);
				while((line = FHX.ReadLine()) != null)
				{
					// Any line without '=' is ignored, including blank lines.
					if( (line.Length != 0 ) &&
						(line.IndexOf('=')) != -1)
					{
						Regex r = new Regex("=");
						string[] split =  r.Split(line);

						// Keys are trimmed and upper-cased, values only trimmed; with "a = b = c"
						// the key is "A" and only "b" is kept. Hashtable.Add throws on a repeated
						// key, which the catch turns into a false return.
						this.Add(split[0].ToUpper().Trim(),split[1].Trim());
					}
				}
				FHX.Close();
			}
			catch( Exception e )
			{
				// Any exception from opening, reading or adding shows its text and makes ParseFile
				// return false, leaving entries already added in the table.
				MessageBox.Show(e.ToString());
				ret = false;
			}
			return ret;
		}
	}
}
