/*
 * Reads two personality files and builds a GUI folder tree of adjustable ECU memory items from
 * them. Load first calls CreateOffsetHashTable on the memory file, which fills htOffsets with
 * symbol-to-offset pairs from its #define lines; if that fails, Load returns false without
 * touching the tree. It then clears the tree and reads the folder file one record at a time.
 * Visible folders become nested WolfTreeNode objects, and each visible item is attached to the
 * most recently added folder. Every item is also added to this list itself, and htOffsets stays
 * readable afterwards through WolfMemoryOffsets.
 */
using System;
using System.Collections;
using PribeRa;
using System.Text.RegularExpressions;
using System.IO;


namespace CalroRen
{
	/// <summary>
	/// This class knows how to read structure from the folder files.
	/// This class only reads the folder data. As you traverse the
	/// folder structure you will find your AdjustableDatItems
	/// in here. They are really ECU memory locations.
	/// </summary>
	public class FolderPersonality : ArrayList
	{
		/// <summary>
		/// Zero-based column positions within one parsed folder-file record. Type selects FOLDER,
		/// ADJUSTABLE_ITEM or ADJUSTABLE_TABLE handling, and a folder's name sits in whichever of
		/// FolderLevel_1 to FolderLevel_5 matches its nesting level.
		/// </summary>
		private enum PersonalityField
		{
			Type			 = 0,
			FolderLevel_1	 = 1,
			FolderLevel_2	 = 2,
			FolderLevel_3	 = 3,
			FolderLevel_4	 = 4,
			FolderLevel_5	 = 5,	
			Adjustable		 = 6,
			FolderAddress	 = 7,
			Visibility		 = 8,
			VersionFrom		 = 9,
			EcuOffset		 = 10,
			EcuDataType		 = 11,
			Size			 = 12,
			XAxis			 = 13,
			YAxis			 = 14,
			FormName		 = 15,
			ControlName		 = 16,
			HelpText		 = 17,
			ECUFirmware		 = 18
		}

		/// <summary>
		/// Holds the symbol table filled by the last Load call; it is empty until then, and is
		/// cleared and refilled on each call.
		/// </summary>
		public System.Collections.Hashtable WolfMemoryOffsets
		{
			get { return htOffsets; }
		}

		string strEncMemName		="";		//this is the personality memory file name
		string strEncFolderName		="";		//this is the personality folder file name
		System.Collections.Hashtable htOffsets	=new System.Collections.Hashtable(); // key = nastyname of a ECU memory location (e.g. MAF_TABLE)
		System.Collections.Hashtable htDesc		=new System.Collections.Hashtable(); 
		/// <summary>
		/// Ctor
		/// </summary>
		public FolderPersonality(string strEncPersonality, string strEncMem)
		{
			// Only the two file names are kept here; neither file is read until Load runs.
			strEncMemName		= strEncMem;
			strEncFolderName	= strEncPersonality;
		}

		/// <summary>
		/// This hashtable is a symbol table. it contains 
		/// 1) the symbol name (typically in the adjustable record of the folder drawer file)
		/// 2) the memory offset in actual ECU memory
		/// 3) the type (predominately defined in the wolfdatatypes .cs file that represent who data is really stored in ECU memory)
		/// </summary>
		private bool CreateOffsetHashTable(string strMemName)
		{
			bool blSuccess			= true; 
			string strLine			= "";
			string strLastGoodLine	= "";
			int iLineNumber			= 0;
			StreamReader srFile = null;
			// Clearing first lets repeated Load calls rebuild the table; without it Hashtable.Add
			// would throw on every symbol already present.
			htOffsets.Clear();

		  try
		  {
			  IxdeLio we = new IxdeLio();
				srFile		= we.DecryptFile(strMemName);	
				// Matches one or more spaces, so once tabs become spaces a line such as '#define
				// MAF_TABLE\t0x004444' splits into '#define', 'MAF_TABLE' and '0x004444'.
				Regex sp	= new Regex(@"  *");

				while ((strLine=srFile.ReadLine()) != null)
				{
					iLineNumber++;
										
					if (strLine.Length != 0)
					{
						// The prefix test ignores case, but the line is not trimmed, so an
						// indented #define is ignored; every other non-empty line is skipped.
						if (strLine.ToUpper().ToString().StartsWith("#DEFINE")) //define off symbol file
						{
							strLine  =	strLine.Replace('\t',' ');
							string[]
								astrWords = sp.Split(strLine); //spaces and tabs

							// With fewer than three words there is no value, so the line is
							// skipped; Hashtable.Add throws on a repeated name, which ends the
							// read in the catch below with false.
							if (astrWords.Length > 2)
							{
								htOffsets.Add(astrWords[1], astrWords[2]); // like MAF_TABLE 0x004444
							}
						}

						// Kept only for the error message, which names the last non-empty line
						// read before a failure.
						strLastGoodLine = strLine;
					}
				}
		  }
		  catch(Exception ex)
		  {
			// Any read or parse failure shows the failing line and returns false, so Load stops
			// before building the tree.
			blSuccess = false;
			System.Windows.Forms.MessageBox.Show(ex.ToString() + " Error in line [" + strLine + "]:Line Number " + iLineNumber.ToString()
						+ " Last Good Line was [" + strLastGoodLine + "]Filename = " + strMemName);
		  }
			
			finally
			{
				if(srFile != null)
				{
					srFile.Close();
				}
			}

			return blSuccess;
		}

		/// <summary>
		/// 
		/// Main method.
		/// Load the folder file and then create the associated tree in the GUI
		/// (WolfTree tv)
		/// 
		/// </summary>
		public bool Load(WolfTree tv)
		{
			bool  blRetStatus		= true;
			bool blStartRead		= false;
			// Level of the most recent hidden folder, or 0 when none is hidden; while set, deeper
			// folders and all item records are skipped.
			int iHiddenDepth		= 0;

			// Last folder added; items are attached to it, and the parent search for the next
			// nested folder starts from it.
			WolfTreeNode previousNode		= null;		
			string strLine			= null;

			int iLineNumber			= 0;
			StreamReader srFile = null;
			// The symbol table must exist before any item record is read, because each item's
			// EcuOffset symbol is looked up in it.
			if(!CreateOffsetHashTable(strEncMemName))	// Creates the memory map
			{
				return false;
			}

			tv.Nodes.Clear();

			try
			{
				IxdeLio we = new IxdeLio();
				srFile	= we.DecryptFile(strEncFolderName);
				
				#region While loop

				while ((strLine = srFile.ReadLine()) != null)
				{

					// Line format
					// ------------------
					// What | FolderLevel1 | FolderLevel2 | FolderLevel3 | FolderLevel4 | FolderLevel5 | File Adjustable | Record Adjustable | USER/ADMIN

					strLine		= strLine.Trim();
					iLineNumber++;
					
					// Lines are trimmed first, so blank lines and lines starting with # or // are
					// skipped even when indented.
					if ((strLine.Length != 0) && (!strLine.StartsWith("#") && !strLine.StartsWith("//")))
					{
						string[] strFields = PribeRaGeneral.ParseCSVFields(strLine);
						
						#region Start read check
						
						// Everything before the first FOLDER record, such as a header row, is
						// ignored. After that, every record goes through the switch, so an unknown
						// type there counts as an error.
						if(!blStartRead)
						{
							if (strFields.Length == 0)
							{
								continue;
							}

							string strNewItem	= strFields[(int)PersonalityField.Type].ToString().ToUpper();

							if(!strNewItem.Equals("FOLDER"))
							{
								continue;
							}
							else
							{
								blStartRead		= true;
							}
						}

						#endregion

						string strType	= strFields[(int)PersonalityField.Type].ToString().ToUpper();

						switch (strType)
						{
							case "FOLDER"	: 
							{
								#region Read a folder
								string strTheName		= "";
								// The first non-empty column from FolderLevel_1 onward supplies
								// both the name and the level: 'FOLDER,,Fuel' gives iIndex 2 and
								// name 'Fuel'.
								int iIndex				= 1;
								bool blNameFound		= false;

								// Find right most name
								// -----------------
								for (iIndex=(int)PersonalityField.FolderLevel_1 ; iIndex	< strFields.Length; iIndex++)
								{
									strTheName			= strFields[iIndex].ToString(); 
										
									if (strTheName.Length > 0)
									{
										blNameFound		= true;
										break;
									}
								}

								// A FOLDER record with no name in any column from FolderLevel_1 on
								// is skipped without an error.
								if (!blNameFound)
								{
									continue;
								}

								// Subfolders of a skipped folder are skipped as well.
								if (iHiddenDepth > 0 && iIndex > iHiddenDepth)
								{
									continue;
								}
								// A folder at the hidden level or shallower ends the hidden
								// branch. After a hidden level 2 folder, a level 3 folder is
								// skipped, but the next level 2 folder resets this to 0.
								iHiddenDepth = 0;

								string strFolderName	= strFields[(int)PersonalityField.FolderAddress].ToString();
								string strFolderAccess	= strFields[(int)PersonalityField.Visibility].ToString().ToUpper();
								// For folders, the VersionFrom column is what is passed on as help
								// text.
								string strHelpText		=	strFields[(int)PersonalityField.VersionFrom].ToString();

								// Reporting folder column
								string strReporting		= "";

								if(strFields.Length > (int)PersonalityField.FormName &&	
									strFields[(int)PersonalityField.FormName].ToString().Length != 0)
								{
									strReporting		= strFields[(int)PersonalityField.FormName].ToString();
								}

								// A folder is shown only for TRUE, or for ADMIN when frmMain.Admin
								// is set; any other value hides it along with its whole subtree.
								if (!strFolderAccess.Equals("TRUE") && (!strFolderAccess.Equals("ADMIN") || !frmMain.Admin))
								{
									iHiddenDepth = iIndex;
									continue;
								}
								else
								{
									WolfTreeNode newFolder = new WolfTreeNode(iIndex, strTheName, strFolderName, strFolderAccess, strHelpText, strReporting);

									if (iIndex == 1)
									{
										tv.Nodes.Add(newFolder);
									}
									else 
									{
										WolfTreeNode tmpTN = previousNode;

										// Climbs Parent links from the last added folder until it
										// reaches a node whose Depth is iIndex - 1. A folder that
										// follows a deeper one therefore attaches to the matching
										// ancestor, not to the previous folder.
										for (; tmpTN.Depth != iIndex - 1; tmpTN = (WolfTreeNode)tmpTN.Parent)
										{
										}

										tmpTN.Nodes.Add(newFolder);
									}
								
									previousNode = newFolder;
								}
								break;
								#endregion
							}
							case "ADJUSTABLE_ITEM"	:
							case "ADJUSTABLE_TABLE"	: 
							{
								#region Read an item or table
								// Items of a skipped folder are skipped as well.
								if (iHiddenDepth > 0)
								{
									continue;
								}
								// Any exception while building this item, such as int.Parse on a
								// non-numeric firmware column, marks the load failed but moves on
								// to the next line. The explicit checks below instead return false
								// at once.
								try
								{
									string strTheName		= strFields[(int)PersonalityField.Adjustable].ToString();
									string strFolderID		= strFields[(int)PersonalityField.FolderAddress].ToString();
									string strInFolder		= strFields[(int)PersonalityField.Visibility].ToString().ToUpper();
									string strVersion		= strFields[(int)PersonalityField.VersionFrom].ToString();
									AdjustableDataItem dtItem= new AdjustableDataItem(strTheName, strInFolder, strVersion);
									
									#region Firmware Version

									// A missing or empty firmware column defaults the item to
									// version 1.
									if(strFields.Length > (int)PersonalityField.ECUFirmware && strFields[(int)PersonalityField.ECUFirmware].ToString().Length > 0)
									{
										dtItem.ECUFirmwareVersion	= int.Parse(strFields[(int)PersonalityField.ECUFirmware].ToString());
									}
									else
									{
										dtItem.ECUFirmwareVersion	= 1;
									}

									#endregion

									#region Folder Visibility

									// Unlike folders, items are hidden only by FALSE, or by ADMIN
									// without admin rights; any other value keeps them. The
									// firmware column is parsed before this check, so a bad value
									// there fails even for a hidden item.
									if (strInFolder == "FALSE" || (strInFolder.Equals("ADMIN") && !frmMain.Admin))
									{
										continue;
									}

									#endregion

									#region Folder ID

									try
									{
										dtItem.strFolderID	= strFolderID;
									}
									catch (Exception)
									{
										System.Windows.Forms.MessageBox.Show("Bad FolderID in " + strLine);
										blRetStatus		= false;
										return blRetStatus;
									}

									#endregion

									#region Adjustable Memory Offset
								
									// EcuOffset names a symbol, not an address, and must be one of
									// the memory file's #define names. MAF_TABLE, for example,
									// stores 0x004444 in strOffset and the name itself in
									// NastyName.
									string strOffset	= strFields[(int)PersonalityField.EcuOffset].ToString();

									if (htOffsets.ContainsKey(strOffset))
									{
										dtItem.strOffset	= htOffsets[strOffset].ToString();
									
										dtItem.NastyName	= strOffset;
									}
								
									else
									{
										// An unknown symbol aborts the whole load; the finally
										// block still closes the reader.
										System.Windows.Forms.MessageBox.Show( strOffset.ToString() + " Does not exist in "+ strEncMemName.ToString());

										blRetStatus		= false;
										return blRetStatus;
									}
									#endregion

									#region Adjustable ECU Data Types

									// The data type column is required; an empty value or one that
									// setECUDataType rejects aborts the load.
									if (strFields[(int)PersonalityField.EcuDataType].ToString().Length != 0)
									{
										string strDataType	= strFields[(int)PersonalityField.EcuDataType].ToString();

										if (!dtItem.setECUDataType(strDataType))
										{
											System.Windows.Forms.MessageBox.Show(strDataType + " is not an implemented data type. Error in " + strEncFolderName + " file");
											blRetStatus		= false;
											return blRetStatus;
										}
									}
									else
									{
										System.Windows.Forms.MessageBox.Show("Missing Data Type in " + strLine + " Cannot Continue");
										blRetStatus		= false;
										return blRetStatus;
									}
									#endregion

									#region Memory Size

									// Size is kept as text exactly as written.
									dtItem.strSize		= strFields[(int)PersonalityField.Size].ToString();

									#endregion

									#region X & Y Axis

									// X is only read when the line reaches the XAxis column, and
									// Y only when it reaches the YAxis column. A shorter line gets
									// an empty X axis and no Y axis is set.
									if (strFields.Length > 13)
									{
										if (!dtItem.SetXAxis(strFields[(int)PersonalityField.XAxis].ToString()))
										{
											System.Windows.Forms.MessageBox.Show("Missing Type: " + strFields[(int)PersonalityField.XAxis].ToString());
											blRetStatus		= false;
											return blRetStatus;
										}

										if (strFields.Length > (int)PersonalityField.YAxis &&
											!dtItem.SetYAxis(strFields[(int)PersonalityField.YAxis].ToString()))
										{
											System.Windows.Forms.MessageBox.Show("Missing Type: " + strFields[(int)PersonalityField.YAxis].ToString());
											blRetStatus		= false;
											return blRetStatus;
										}
									}
									else
									{
										dtItem.SetXAxis("");
									}
									#endregion

									#region Help Text

									// One leading and one trailing quote are removed separately,
									// so '"Idle fuel"' becomes 'Idle fuel', while a value quoted
									// on only one side loses just that quote.
									if (strFields.Length > 17 && strFields[17].ToString().Length > 0)
									{
										dtItem.HelpText		= strFields[(int)PersonalityField.HelpText].ToString();

										if (dtItem.HelpText.StartsWith("\""))
										{
											dtItem.HelpText	= dtItem.HelpText.Remove(0, 1);
										}
										if (dtItem.HelpText.EndsWith("\""))
										{
											dtItem.HelpText	= dtItem.HelpText.Remove(dtItem.HelpText.Length - 1, 1);
										}
									}
										#endregion

									#region Pointer

									// Stores the record type in its original case, unlike the
									// upper-cased strType used by the switch.
									dtItem.strType			= strFields[(int)PersonalityField.Type].ToString();

									#endregion

									#region Reporting

									if(strFields.Length > 16 && strFields[(int)PersonalityField.ControlName].ToString().Length != 0)
									{
										dtItem.ControlName  = strFields[(int)PersonalityField.ControlName].ToString();
									}

									#endregion

									#region Set Hysteresis Bit

									// These flags mark the folder the item is added to, the last
									// folder added, as holding items of these data types.
									if ( dtItem.ECUDataType is bMultiInputHysteresis)
									{
										previousNode.ContainsHysterisis	= true;
									}
									#endregion

									#region Set Multi Input Switch Point Boolean

									if ( dtItem.ECUDataType is bMultiInputSwitchPoint)
									{
										previousNode.ContainsMultiInputSwitchPoint	= true;
									}
									#endregion

									#region Set Multi Input Variable Boolean

									if ( dtItem.ECUDataType is bMultiInputVariable)
									{
										previousNode.ContainsMultiInputVariable		= true;
									}
									#endregion

									// Each item is stored twice: under its folder node and in this
									// list, which is how callers reach every loaded item.
									previousNode.AddAdjustable(dtItem);

									this.Add(dtItem);

								}
								catch(Exception)
								{
									blRetStatus		= false;
									continue;

								}
								break;
								#endregion
							}
							default			:
							{
								#region Unknown
								// An unknown record type is reported and marks the load failed,
								// but reading continues with the next line.
								blRetStatus		= false;
								System.Windows.Forms.MessageBox.Show("Error Parsing File. I don't understand [" + strLine + "] Line Number:" + iLineNumber.ToString());
								break;
								#endregion
							}

						}//end of switch

					}//end if if we have some length and not a comment

				}//end while

				#endregion
			}
			catch(Exception ex)
			{
				// Catches failures outside item handling, such as opening or reading the folder
				// file; the tree keeps whatever nodes were added before the failure.
				System.Windows.Forms.MessageBox.Show(ex.ToString());
				blRetStatus		= false;
			}

			finally
			{
				if(srFile != null)
				{
					srFile.Close();
				}
			}

			// True only when no record failed; explicit item errors have already returned false
			// earlier.
			return blRetStatus;
		}

		
	}
}
