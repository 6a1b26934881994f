/*
 * Loads a decrypted runtime-data definition file into per-version item lists, picks one version,
 * and decodes ECU reads into named values. LoadRTD must run first; it fills htTables keyed by
 * version number. InitRTDList then picks a version, builds the name lookup htRTDList and the
 * absolute-item list, and sizes readArea. ConvertValues and ConvertValue copy each read's bytes
 * into readArea at its offset and scale items found by their uppercase routing name. GetAreaNumber
 * maps an item to its 32-byte read area.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;


namespace PribeRa
{
	/// <summary>
	/// Summary description for RuntimeData.
	/// </summary>
	public class RuntimeData
	{
		/// <summary>
		/// Size in bytes of one read area; packed item bytes are split into areas of this size and
		/// GetAreaNumber divides offsets by it.
		/// </summary>
		public const ushort readAreaSize = 32;

		/// <summary>
		/// Column positions in a data line, counted from zero; a line needs at least
		/// DisplayRouting+1 columns, and the context column is optional.
		/// </summary>
		enum RTDField
		{
			NiceName,
			Type,
			Size,
			Name,
			DisplayRouting,
			DatalogContextMenu
		}



		/// <summary>
		/// This stuff is kept for data logger backward compatibility
		/// on versions of ecu (v5.3) whose data logger didn't read the
		/// soon to be valid rtVersionNum data in the ecu...do not use these for new purposes
		/// </summary>
		private static byte RTDValues_Static=new byte();
		private static byte RTDValues_Static_MainIGN=new byte();
		
		public static byte  RTDValues_Data
		{
			get{return RTDValues_Static;}
			set{RTDValues_Static=value;}
		}

		public static byte RTDValues_Data_MainIGN
		{
			get{return RTDValues_Static_MainIGN;}
			set{RTDValues_Static_MainIGN=value;}
		}

		/// <summary>
		/// Maps each version number (a double) to the ArrayList of RuntimeDataItem that LoadRTD
		/// built for that version.
		/// </summary>
		private Hashtable htTables=new Hashtable();
		/// <summary>
		/// The list LoadRTD is filling; a new one is made at each version header, and it is not
		/// reset between loads.
		/// </summary>
		private ArrayList alRTDList;
		public ArrayList RTDList
		{
			get{return alRTDList;}
		}

		private Hashtable Tables
		{
			get{return htTables;}
			set{htTables=value;}
		}

		/// <summary>
		/// Absolute items (fixed offsets) of the chosen version, rebuilt by each InitRTDList call.
		/// </summary>
		private ArrayList alAbsolute=new ArrayList();
		public ArrayList ABSList{get{return alAbsolute;}}
		/// <summary>
		/// Routing name to RuntimeDataItem for the chosen version only; filled by InitRTDList and
		/// used by every name lookup.
		/// </summary>
		private Hashtable htRTDList=new Hashtable();
		/// <summary>
		/// One instance reused by ConvertValues, so each call overwrites and returns the same
		/// object.
		/// </summary>
		private RuntimeDataValues rtdVals=new RuntimeDataValues();
	
		public	RuntimeData()
		{
		}
		
		/// <summary>
		/// Copies rtdr.Size bytes of the read into readArea at rtdr.Offset, then decodes every
		/// dashboard field from the whole area. Bytes outside this read keep their values from
		/// earlier reads. Names not in the chosen version give 0. InitRTDList must have sized
		/// readArea first.
		/// </summary>
		public RuntimeDataValues ConvertValues(RuntimeDataReadState rtdr)
		{
			byte b=0;
			if(rtdr==null)return null;
			Array.Copy(rtdr.Data,0,readArea,rtdr.Offset,rtdr.Size);

			//These legacy values are added to maintain compatibility with V5.3 ecu
			RTDValues_Static=Convert.ToByte(ConvertValue("DASH_FLAGS3",ref b,false));
			RTDValues_Static_MainIGN=Convert.ToByte(ConvertValue("DASH_FLAGS8",ref b,false));

			rtdVals.RPM=ConvertValue("DASH_RPM",ref b ,false);
			rtdVals.Load=ConvertValue("DASH_LOAD",ref b ,false);
			rtdVals.TPOS=ConvertValue("DASH_TPOS",ref b ,false);
			rtdVals.Oxygen=ConvertValue("DASH_OXYV1",ref b ,false); 
			rtdVals.EngTemp=ConvertValue("DASH_ENGTEMP",ref b ,false); 
			rtdVals.Boost=ConvertValue("DASH_PSI",ref b ,false);
			rtdVals.Battery=ConvertValue("DASH_BATTV",ref b ,false); 
			rtdVals.AirTemp=ConvertValue("DASH_AIRTEMP",ref b ,false); 
			rtdVals.Duty=ConvertValue("DASH_DUTY1",ref b  ,false); 
			rtdVals.Ignition=ConvertValue("DASH_IGN1",ref b  ,false);
			rtdVals.Injection=ConvertValue("DASH_INJ1",ref b  ,false); 
			rtdVals.Idle=ConvertValue("DASH_IDLE",ref b  ,false); 
			rtdVals.Enrichment=ConvertValue("DASH_ENRICH1",ref b ,false);
			rtdVals.Outputs1=ConvertValue("DASH_OUTPUTS1",ref b  ,false);
			rtdVals.Outputs2=ConvertValue("DASH_OUTPUTS2",ref b ,false);
			rtdVals.Inputs1=ConvertValue("DASH_INPUTS1",ref b ,false);
			rtdVals.NoiseCounter=ConvertValue("DASH_NOISE",ref b  ,false); 
			rtdVals.SyncX=ConvertValue("DASH_SYNCX",ref b  ,false); 
			rtdVals.SyncE=ConvertValue("DASH_SYNCE",ref b  ,false); 
			rtdVals.AFR=ConvertValue("DASH_AFR1",ref b  ,false);
			rtdVals.InjectorOutputs1=ConvertValue("DASH_INJECTORSACTIVE1",ref b  ,false);
			rtdVals.IgnitionOutputs1=ConvertValue("DASH_IGNITIONSACTIVE1",ref b  ,false);
			rtdVals.BoostPWM=ConvertValue("DASH_BOOSTPWM",ref b  ,false);
			rtdVals.VehicleSpeed=ConvertValue("DASH_VEHICLESPEED",ref b  ,false); 
			rtdVals.AuxHLOutputsHigh=ConvertValue("DASH_AUXHLOUTPUTSHIGH",ref b ,false);
			rtdVals.AuxHLOutputsLow=ConvertValue("DASH_AUXHLOUTPUTSLOW",ref b ,false);
			rtdVals.bFlags8=ConvertValue("DASH_FLAGS8",ref b  ,false);
			rtdVals.bFlags3=ConvertValue("DASH_FLAGS3",ref b  ,false);
			rtdVals.bFlags1=ConvertValue("DASH_FLAGS1",ref b  ,false);
			rtdVals.ClosedLoopFlags1=ConvertValue("DASH_CLOOP1",ref b  ,false);
			rtdVals.AFR2=ConvertValue("DASH_AFR2",ref b  ,false);
			rtdVals.Oxygen2=ConvertValue("DASH_OXYV2",ref b  ,false); 
		
			return rtdVals;
		}

		private bool wu;
		public bool WarnUser
		{
			get{return wu;}
			set{wu=value;}
		}
		/// <summary>
		/// Like ConvertValues, but it copies the whole rtdr.Data array rather than rtdr.Size bytes,
		/// and it decodes only one name.
		/// </summary>
		public double ConvertValue(RuntimeDataReadState rtdr,string strName,ref byte bValue,bool convert)
		{
			bValue=0;
			Array.Copy(rtdr.Data,0,readArea,rtdr.Offset,rtdr.Data.Length);
			return ConvertValue(strName,ref bValue,convert);
		}
		/// <summary>
		/// Looks the name up in uppercase; an unknown name gives 0 and leaves bValue 0.
		/// ScaleRawValue returns the scaled reading and puts the raw value in v. When scale is
		/// true, the raw value also goes into bValue, clipped to 255 when it does not fit a byte.
		/// </summary>
		private double ConvertValue(string strVal,ref byte bValue,bool scale)
		{
			double dVal=0.0;
			bValue=0;
			if(htRTDList.ContainsKey(strVal.ToUpper()))
			{
				RuntimeDataItem rdi=(RuntimeDataItem)htRTDList[strVal.ToUpper()];
				if(rdi!=null)
				{
					uint v=0;
					dVal=rdi.RTDataType.ScaleRawValue(readArea,ref v);
					if(scale)
					{
						try
						{
							bValue=Convert.ToByte(v);
						}
						catch
						{
							if(WarnUser)
							{
								MessageBox.Show("An Error Occured while trying to Scale a Value. The Raw Value was "+v+" for "+rdi.Name+". Further Values will be clipped");
								// Once cleared, later out-of-range values are clipped without a
								// message until a caller sets WarnUser again.
								WarnUser=false;
							}
							if(v<0)v=0;
							if(v>255)v=255;
							bValue=Convert.ToByte(v);
						}
					}
				}
			}
			return dVal;
		}
		/// <summary>
		/// Read area holding the item's first byte; for example, offset 70 gives 70/32 = 2. An
		/// unknown name returns -1.
		/// </summary>
		public int GetAreaNumber(string strItem)
		{
			int area=-1;
		
			if(htRTDList.ContainsKey(strItem.ToUpper()))
			{
				RuntimeDataItem rdi=(RuntimeDataItem)htRTDList[strItem.ToUpper()];
				if(rdi != null)
				{
					area=rdi.ZeroBasedOffset/readAreaSize;
				}
			}
			return area;
		}
		static RuntimeData()
		{
		}

		/// <summary>
		/// Exact match only; InitRTDList, by contrast, falls back to a nearby version.
		/// </summary>
		public bool VerifyRTDVersion(double rtdVersion)
		{
			bool val=false;
			foreach(double rVal in htTables.Keys)
			{
				if(rVal==rtdVersion)
				{
					val=true;
					break;
				}
			}
			return val;
		}
		/// <summary>
		/// Picks the version for ver: an exact match first. Otherwise it takes the version just
		/// below the first one above ver; for example, versions 2.3, 5.3 and 6.0 with ver 5.5 give
		/// 5.3. If ver is below all versions it takes the lowest, and if above all, the highest.
		/// Writes the choice back to ver and returns its list, or null when nothing is loaded.
		/// </summary>
		public ArrayList InitRTDList(ref double ver,out ushort numReadAreas)
		{
			ArrayList a;
			ushort roa=0;
			ushort ra=0;
			double version=0;
			numReadAreas=0;
			ArrayList alVersionList=new ArrayList();
			
			foreach(double d in htTables.Keys)
			{
				alVersionList.Add(d);
			}

			// The ascending order lets the search below stop at the first larger version.
			alVersionList.Sort();
			htRTDList.Clear();
			

			for(int i=0;i<alVersionList.Count;i++)
			{
				if(ver==(double)alVersionList[i])
				{
					version=(double)alVersionList[i];
					break;
				}
			}
			if(version==0)
			{
				for(int i=0;i<alVersionList.Count;i++)
				{
					if((double)alVersionList[i]>ver)
					{
						if(i-1 > 0)
						{
							version=(double)alVersionList[i-1];
							break;
						}
						else
						{
							version=(double)alVersionList[0];
							break;
						}
					}
				}
			}
			if(version==0)
			{
				if(alVersionList.Count!=0)
				{
					version=(double)alVersionList[alVersionList.Count-1];
				}
				else
				{
					return null;
				}
			}
			a=htTables[version] as ArrayList;
			alAbsolute.Clear();
			// Only non-absolute items are packed into read areas, so only their sizes count toward
			// numReadAreas.
			foreach(RuntimeDataItem rdi in a)
			{
				if(!rdi.Absolute)
				{
					roa+=rdi.Size;
				}
			}
			foreach(RuntimeDataItem rdi in a)
			{
				// Items without a routing stay in the returned list but cannot be looked up or
				// decoded by name.
				if(rdi.Routing !=null)
				{
					try
					{
						// Hashtable.Add throws on an existing key, so a repeated routing keeps its
						// first item and shows the message below. Lookups uppercase the name, so a
						// routing is found only when it is stored in capitals.
						htRTDList.Add(rdi.Routing,rdi);
						if(rdi.Absolute)
						{
							alAbsolute.Add(rdi);
							// maxRAM only grows and is not reset between calls, so the buffer
							// never shrinks. It grows to the end of any item that passes it.
							if(rdi.ZeroBasedOffset+rdi.Size>maxRAM)
							{
								maxRAM=rdi.ZeroBasedOffset;
								maxRAM+=rdi.Size;
							}
						}
					}
					catch(Exception exc)
					{
						MessageBox.Show(rdi.Routing.ToString() + " appears twice in the Runtime Data list, second entry will be ignored "+exc.ToString());
					}
				}
			}
			// For example, 70 bytes gives 70/32 = 2 areas, and the remainder makes it 3.
			numReadAreas=(ushort)(roa/readAreaSize);
			if(roa%readAreaSize!=0) numReadAreas++;
			// readArea must cover both the packed areas and every absolute item, whichever ends
			// further.
			ra=(ushort)(numReadAreas*readAreaSize);
			if(ra>maxRAM)maxRAM=ra;
			InitReadAreaSize(maxRAM);
			ver=version;

			return a;
		}
		/// <summary>
		/// Shared buffer that reads are copied into and items are decoded from; it is only ever
		/// replaced by a larger one.
		/// </summary>
		byte[] readArea = null;
		public byte[]  MainReadArea
		{
			get
			{
				return readArea;
			}
		}
		/// <summary>
		/// Keeps the existing buffer and its bytes when it is already large enough; otherwise it
		/// replaces it with a zeroed buffer.
		/// </summary>
		public void InitReadAreaSize(ushort readAreaSize)
		{
			if(readArea==null || readAreaSize>readArea.Length)
			{
				readArea=new byte[readAreaSize];
			}
		}
		ushort maxRAM=0;
		/// <summary>
		/// Parses the decrypted text line by line. A [VERSION=n] line starts a new list under n,
		/// and other lines are comma-separated items. An item whose Name column is a number is
		/// absolute at that offset and does not move the running offset. Other items sit at the
		/// running offset, which then grows by their Size; for example, sizes 2 then 1 give offsets
		/// 0 and 2. Returns false at the first fatal error.
		/// </summary>
		public bool LoadRTD(string strEncTRTData)
		{
			int  lineNo=0;
			bool bRetVal=true;
			char[] chIgnore={' ','\t'};
			ushort TOTALCONSTRUCTEDBYTES=0;
			// Reloading replaces every version; readArea and maxRAM are not touched here.
			htTables.Clear();
			try
			{
				string strLine="";
				IxdeLio wce=new IxdeLio();
				StreamReader sr = wce.DecryptFile(strEncTRTData);
				// bRetVal is set back to true after non-fatal errors, so only fatal ones end the
				// loop.
				while((strLine=sr.ReadLine())!=null && bRetVal!=false)
				{					
					// The untrimmed copy is what gets split into fields and shown in messages.
					string strLineC=strLine;
					lineNo++;			
					strLine=strLine.TrimStart(chIgnore);
					strLine=strLine.TrimEnd(chIgnore);
					if(strLine.Length==0 || strLine.StartsWith("#") || strLine.StartsWith("//") || strLine.StartsWith("/*"))
					{
						continue;
					}
					if(strLine.ToUpper().StartsWith("[VERSION="))
					{
						//[VERSION=2.3#1127062162]
						int iP1=strLine.LastIndexOf("=");
						// The value runs from after the last '=' to the next ']'; a line without
						// ']' makes Substring throw, which the catch below treats as fatal.
						int iP2=strLine.IndexOf("]",iP1+1);
						string strVersion=strLine.Substring(iP1+1,iP2-iP1-1);
						try
						{
							// Each version's packed offsets start again from zero.
							TOTALCONSTRUCTEDBYTES=0;
							if(PribeRaGeneral.IsDecimal(strVersion) || PribeRaGeneral.IsNumeric(strVersion))
							{
								double v=double.Parse(strVersion);
								alRTDList=new ArrayList();
								// Hashtable.Add throws when a version appears twice, and the catch
								// below treats that as fatal.
								htTables.Add(v,alRTDList);
							}
							else
							{
								MessageBox.Show(strVersion +" isn't a valid version number in the " + strEncTRTData + " file.");
								bRetVal=false;
								break;
							}
							continue;
						}
						catch(Exception exc)
						{
							MessageBox.Show(strLine + " caused the following Exception: "+ exc.ToString());
							bRetVal=false;
							break;
						}	
						
					}
					// Item lines are skipped only while no list exists yet.
					if(alRTDList!=null)
					{
						//MAINRPM, "RPM (tbl)",		UINTBYTE,	2, 	DASH_RPM,		DASH_RPM,		256,     0,  0, 
						//0        ,   1      ,   2    ,  3   ,4               , 5               , 6,     7,  8
						string [] fields=PribeRaGeneral.ParseCSVFields(strLineC);
						// Routing is the last required column, five columns in all.
						if(fields.Length < (int)RTDField.DisplayRouting+1)
						{
							MessageBox.Show("Malformed line "+ strLineC + " in "+ strEncTRTData);
							bRetVal=false;
							break;
						}
						try
						{
							RuntimeDataItem rdi=null;
							ushort offsetModifier=Convert.ToUInt16(fields[(int)RTDField.Size].ToString());
							ushort TEMPCONSTRUCTEDSIZE=0;
							if(PribeRaGeneral.IsNumeric(fields[(int)RTDField.Name].ToString()))
							{
								TEMPCONSTRUCTEDSIZE=ushort.Parse(fields[(int)RTDField.Name].ToString());
								rdi=new RuntimeDataItem(fields[(int)RTDField.NiceName].ToString(),
									fields[(int)RTDField.Name].ToString().ToUpper(),
									TEMPCONSTRUCTEDSIZE,
									offsetModifier);
								rdi.Absolute=true;
								bRetVal=rdi.SetRTDataType(fields[(int)RTDField.Type].ToString(),TEMPCONSTRUCTEDSIZE,offsetModifier);
								 // Zeroed so that adding it to TOTALCONSTRUCTEDBYTES below leaves
								 // the running offset unchanged.
								 offsetModifier=0;
							}
							else
							{
								rdi=new RuntimeDataItem(fields[(int)RTDField.NiceName].ToString(),
															fields[(int)RTDField.Name].ToString().ToUpper(),
															TOTALCONSTRUCTEDBYTES,
															offsetModifier);
								
								rdi.Absolute=false;
								bRetVal=rdi.SetRTDataType(fields[(int)RTDField.Type].ToString(),TOTALCONSTRUCTEDBYTES,offsetModifier);
								// For packed items, a bad type ends parsing with false; for
								// absolute items, the message further down is shown and parsing
								// goes on.
								if(!bRetVal)
								{
									MessageBox.Show(rdi.ErrorText);
									break;
								}
							}
							// A routing of NULL, in any case, leaves the item unreachable by name
							// after InitRTDList.
							if(fields[(int)RTDField.DisplayRouting].ToString().ToUpper().Equals("NULL"))
							{
								rdi.Routing=null;
							}
							else
							{
								rdi.Routing=fields[(int)RTDField.DisplayRouting].ToString();
							}
							// The context column is read when the line reaches it; columns after
							// it are not read.
							if(fields.Length>=6)
							{
								if(fields[(int)RTDField.DatalogContextMenu].ToString().Length!=0)
								{
									if(fields[(int)RTDField.DatalogContextMenu].ToString().ToUpper().Equals("NULL"))
									{
										rdi.ContextText=null;
									}
									else
									{
										rdi.ContextText=fields[(int)RTDField.DatalogContextMenu].ToString();
									}
								}
							}
							else
							{
								rdi.ContextText=null;
							}
							if(!bRetVal)
							{
								MessageBox.Show( rdi.ErrorText);
								bRetVal=true;
							}

							try
							{
								alRTDList.Add(rdi);
								TOTALCONSTRUCTEDBYTES+=offsetModifier;
							}
							catch
							{
								MessageBox.Show("Duplicate Run Time Data Entry at line " + lineNo + "[" + strLine +"] will be ignored");
							}
							
						}
						catch
						{
							MessageBox.Show("Error Converting " + fields[1].ToString());
							bRetVal=false;
							break;
						}
					}
				}
			}
			catch(Exception exc)
			{
				bRetVal=false;
				MessageBox.Show("Error parsing " + strEncTRTData + " " + exc.ToString());
			}
			return bRetVal;
		}

	}
}
