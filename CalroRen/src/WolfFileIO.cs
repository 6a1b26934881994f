/*
 * Loads and saves Wolf datalog CSV files through file dialogs, converting between a DataLog of
 * RuntimeDataReadState records and a text layout of marker lines, a column header row and one row
 * per record. OpenDatalogFile walks the file with a ReadLogState state machine expecting [HEADER],
 * TIMESTAMP and its value, FIRMWAREVER and its value, then [LOG]. SaveDatalogFile writes that same
 * layout, so the two must change together. RestorePath and StorePath keep the save folder in the
 * current user's registry under frmMain.RegPath.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using PribeRa;

namespace CalroRen
{
	public class WolfFileIO
	{
		const string strHeader = "[HEADER]";
		const string strTimestamp = "TIMESTAMP";
		const string strSamples = "SAMPLES";
		const string strLog = "[LOG]";
		const string strFirmware = "FIRMWAREVER";

		/// <summary>
		/// Falls back to the current directory only when the registry key is absent; a present key
		/// returns whatever the "datafiles" value holds.
		/// </summary>
		private static string RestorePath()
		{
			string dataDir = Directory.GetCurrentDirectory();

			RegistryKey rKey = Registry.CurrentUser.OpenSubKey(frmMain.RegPath);
			if (rKey != null)
				try
				{
					dataDir = (string)rKey.GetValue("datafiles");
				}
				catch
				{
				}
			return dataDir;
		}

		private static void StorePath()
		{
			string dataDir = Directory.GetCurrentDirectory();

			RegistryKey rKey = Registry.CurrentUser.CreateSubKey(frmMain.RegPath);
			if (rKey != null)
				try
				{
					rKey.SetValue("datafiles", dataDir);
				}
				catch
				{
					MessageBox.Show("Error Writing Graph Registry Values");
				}
		}
		private enum ReadLogState { RLS_HEADER, RLS_TIMESTAMP, RLS_RTDVERSION, RLS_FINDLOG, RLS_LOGFOUND, RLS_LOGPARSE, RLS_ERROR};

		public static DataLog OpenDatalogFile(out string strFile)
		{
			StreamReader streamReader = null;

			DataLog dl = null;
			strFile = null; 
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "*.csv";
			dlg.Filter = "Wolf Datalog File (*.csv)|*.csv|All Files (*.*)|*.*";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				strFile = dlg.FileName;
				FileInfo fi = new FileInfo(dlg.FileName);
				// Files over 500000 bytes ask for confirmation; answering No returns null before
				// any reading.
				if (fi.Length > 500000)
				{
					if (MessageBox.Show("This Datalog file is a large file and could take quite a while to load. Continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return null;
				}
				try
				{
					ReadLogState rState = ReadLogState.RLS_HEADER;
					string line = null;
					streamReader = new StreamReader(dlg.FileName);
					if (streamReader != null)
					{
						double fw = 0;
						long startTics = 0;
						// The loop stops at end of file or as soon as a state sets RLS_ERROR,
						// keeping whatever records were already added.
						while ((line = streamReader.ReadLine()) != null && rState != ReadLogState.RLS_ERROR)
						{
							switch (rState)
							{
								case ReadLogState.RLS_HEADER:
									if (line.StartsWith(strHeader))
										rState = ReadLogState.RLS_TIMESTAMP;
									break;
								case ReadLogState.RLS_TIMESTAMP:
									if (line.StartsWith(strTimestamp))
									{
										try
										{
											// The value sits on the line after the marker and is
											// read here; the finally block sets the state, so a
											// parse failure or a zero value both end in RLS_ERROR.
											startTics = Convert.ToInt64(streamReader.ReadLine());
										}
										catch
										{
											rState = ReadLogState.RLS_ERROR;
										}
										finally
										{
											if (startTics != 0)
												rState = ReadLogState.RLS_RTDVERSION;
											else
												rState = ReadLogState.RLS_ERROR;
										}
									}
									break;
								case ReadLogState.RLS_RTDVERSION:
									if (line.StartsWith(strFirmware))
									{
										try
										{
											fw = Convert.ToDouble(streamReader.ReadLine());
										}
										catch
										{
											rState = ReadLogState.RLS_ERROR;
										}
										finally
										{
											if (fw != 0)
												rState = ReadLogState.RLS_FINDLOG;
											else
												rState = ReadLogState.RLS_ERROR;
										}
									}
									// if we get a log file when we are finding firmware version odds are that the firmware version line is missing
									if (line.StartsWith(strLog))
									    rState = ReadLogState.RLS_LOGFOUND;
									break;
								case ReadLogState.RLS_FINDLOG:
									if (line.StartsWith(strLog))
										rState = ReadLogState.RLS_LOGFOUND;
									break;
								case ReadLogState.RLS_LOGFOUND:
									// The line read in this state is not parsed: it is the column
									// header row written after [LOG], so the DataLog is created
									// here and record parsing starts on the next line.
									dl = new DataLog();
									dl.startTICS = startTics;
									dl.FirmwareVersion = fw;
									rState = ReadLogState.RLS_LOGPARSE;
									break;
								case ReadLogState.RLS_LOGPARSE:
									try
									{
										int startingPosition = line.IndexOf(',');
										string strTics = line.Substring(0, startingPosition);

										long startTICS = Convert.ToInt64(strTics);
										string timestamp = line.Substring(line.LastIndexOf(',') + 1, line.Length - line.LastIndexOf(',') - 1);

										// The last field is four hex digits of offset, then two
										// per byte; e.g. "0040A1B2C3D4" gives offset 0x40 = 64 and
										// the bytes A1, B2, C3, D4.
										string strOffset = timestamp.Substring(0, 4);
										byte[] buff = new byte[(timestamp.Length - 4) / 2];

										for (int i = 4; i < timestamp.Length; i += 2)
										{
											// An odd number of data digits makes timestamp[i + 1]
											// go out of range, which the catch turns into
											// RLS_ERROR.
											string strByte = timestamp[i] + "" + timestamp[i + 1];
											buff[(i - 4) / 2] = Convert.ToByte(strByte, 16); ;

										}


										RuntimeDataReadState wrs = new RuntimeDataReadState(Convert.ToUInt16(strOffset, 16), buff, startTICS);
										dl.Add(wrs);
									}
									catch
									{
										rState = ReadLogState.RLS_ERROR;
									}
									break;
							}
						}
						// Fails unless record parsing was reached with at least one record; the ||
						// keeps dl.Count from being read while dl is null, and a partly read log
						// is still returned.
						if (rState != ReadLogState.RLS_LOGPARSE || dl.Count == 0)
							MessageBox.Show("Invalid or Corrupt Datalog File " + dlg.FileName);
					}
				}
				finally
				{
					if (streamReader != null)
						streamReader.Close();
				}
			}
			return dl;
		}

		public static void SaveDatalogFile(DataLog dl, RuntimeData wcrtd)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.DefaultExt = "csv";
			dlg.Filter = "Wolf Datalog File (*.csv)|*.csv";
			dlg.FileName = dl.Name;
			dlg.InitialDirectory = RestorePath();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					StreamWriter streamWriter = new StreamWriter(dlg.FileName);
					if (streamWriter != null)
					{
						streamWriter.WriteLine(strHeader);
						streamWriter.WriteLine(strTimestamp);
						streamWriter.WriteLine(dl.startTICS);
						streamWriter.WriteLine(strFirmware);
						streamWriter.WriteLine(dl.FirmwareVersion.ToString());						
						streamWriter.WriteLine(strLog);
						streamWriter.Write("TIMESTAMP,Packet Number,Packet Size,");
						
						//Need to output relative RTD first
						foreach (RuntimeDataItem wri in wcrtd.RTDList)
						{
							// Only items with a Routing are written; each row repeats this
							// relative-then-absolute order so values stay under their headers.
							if(wri.Absolute == false && wri.Routing != null)
								streamWriter.Write(wri.Name + ",");
						}
						foreach (RuntimeDataItem wri in wcrtd.RTDList)
						{
							if (wri.Absolute == true && wri.Routing != null)
								streamWriter.Write(wri.Name + ",");
						}
						streamWriter.WriteLine("Raw Data");
						foreach (RuntimeDataReadState wrs in dl)
						{
							wcrtd.ConvertValues(wrs);
							// Packet number is the byte offset divided by 32, e.g. offset 64 gives
							// packet 2.
							ushort packetnumber = (ushort)(wrs.Offset/32);
							string strStarttics = string.Format("{0:d}", wrs.startTICS);
							streamWriter.Write(strStarttics);
							streamWriter.Write("," + packetnumber.ToString() + "," + wrs.Data.Length.ToString() + ",");


							//Need to output relative RTD first
							foreach (RuntimeDataItem wri in wcrtd.RTDList)
							{
								if (wri.Absolute == false && wri.Routing != null)
								{
                                    // A value is written only when the item's bytes lie wholly
                                    // inside this record, e.g. an item at 90 of size 4 within a
                                    // 32-byte record at 64; otherwise the cell stays empty but the
                                    // comma keeps columns aligned.
                                    if (wri.ZeroBasedOffset >= wrs.Offset && (wri.ZeroBasedOffset + wri.Size <= wrs.Offset + wrs.Data.Length))
									{
										uint x = 0;
                                        string val = wri.RTDataType.FormattedValue(wcrtd.MainReadArea, ref x);
										streamWriter.Write(val);
									}
									streamWriter.Write(",");
								}
							}
							foreach (RuntimeDataItem wri in wcrtd.RTDList)
							{
								if (wri.Absolute == true && wri.Routing != null)
								{
                                    if (wri.ZeroBasedOffset >= wrs.Offset && (wri.ZeroBasedOffset + wri.Size <= wrs.Offset + wrs.Data.Length))
									{
										uint x = 0;
										string val = wri.RTDataType.FormattedValue(wcrtd.MainReadArea, ref x);
										streamWriter.Write(val);
									}
									streamWriter.Write(",");
								}
							}
							// The raw column is the offset as four hex digits then each byte as
							// two, with no separators, the form OpenDatalogFile splits back apart.
							streamWriter.Write(string.Format("{0:X4}", wrs.Offset));
							foreach (byte b in wrs.Data)
							{
								streamWriter.Write("{0:X2}", b);
							}

							streamWriter.WriteLine("");
						}
						streamWriter.Close();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("There was a problem opening " + dlg.FileName.ToString() + " " + ex.ToString());
				}
			}
			// Runs even when the dialog is cancelled or writing fails.
			StorePath();

		}
	}
}
