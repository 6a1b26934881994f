/*
 * Shows a dialog that lists the module CSV files in the module directory in two grids, one for
 * engine modules and one for the rest, each with a percentage of how many of its values already
 * appear in the map bytes. Each file is parsed by a three-stage state machine into a Patch keyed
 * by memory-offset identifier. Clicking or selecting a row records which grid is current and shows
 * that module's RTF notes. Apply hands the selected Patch to a worker thread, which converts its
 * values to bytes and queues them through WolfGrid on the UI thread, then refreshes the
 * percentages and re-enables the buttons.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using PribeRa;

namespace CalroRen
{
	public class frmModules : Form
	{
		/// <summary>
		/// Style key for rows whose match is 100%; the constructor registers it in both grids with
		/// a lime background.
		/// </summary>
		private const string strGreen = "NoddySnot";
		/// <summary>
		/// Style key that puts rows back to a white background when a refresh finds they no longer
		/// match fully.
		/// </summary>
		private const string strStandard = "Standard";

		private Button btnApply;
		private Button btnExit;
		private System.ComponentModel.Container components;

		private RichTextBox rtfDesc;

		private string md;

		private C1.Win.C1FlexGrid.C1FlexGrid fgModules;
		private C1.Win.C1FlexGrid.C1FlexGrid fgEngineModules;
		private ExtendedDotNET.Controls.Progress.ProgressBar pbPatch;
		private Label lblPatch;
		
		/// <summary>
		/// Maps each memory-offset identifier to a base offset, used both as an index into mainMap
		/// and as the patch item's base memory location.
		/// </summary>
		private Hashtable wmo;
		private byte[] mainMap;

		private frmMain m;
		/// <summary>
		/// Parser state for LoadModuleFile; it is kept between calls, so the finally block sets it
		/// back to RS_NAME before the next file is read.
		/// </summary>
		private frmModules.ReadState rs;
		/// <summary>
		/// Set on the UI thread by OnApply and read by the worker thread OnApplyPatchThread.
		/// </summary>
		private Patch patchToApply;
      /// <summary>
      /// The grid the user last selected or clicked; OnApply takes the patch from this grid's
      /// selected row.
      /// </summary>
      private C1.Win.C1FlexGrid.C1FlexGrid fgCurrent;

		private string ModuleDir 
		{
			get { return md; }
			set { md = value; }
		}

		private frmMain Main
		{
			get { return m; }
		}

		/// <summary>
		/// Takes the offset table, module directory and map from the main form, then builds both
		/// grids alike: column 0 holds the module name, column 1 holds the match percentage, and
		/// row 0 is the header.
		/// </summary>
		public frmModules(frmMain f)
		{
			InitializeComponent();
			this.wmo = f.WolfMemoryOffsets;
			this.ModuleDir = f.ModuleDir;
			this.mainMap = f.MAP;
			this.m = f;

			fgModules.Cols.Count = 2;
			fgModules.Cols.Fixed = 0;

			fgEngineModules.Cols.Count = 2;
			fgEngineModules.Cols.Fixed = 0;

			fgModules[0,0] = "Modules Availble";
			fgModules[0,1] = "Match %";

			fgEngineModules[0,0] = "Modules Availble";
			fgEngineModules[0,1] = "Match %";

			fgModules.Cols[0].AllowEditing = false;
			fgModules.Cols[0].Width = 450;
			fgModules.Cols[1].AllowEditing = false;
			fgModules.Cols[1].Width = 65;

			fgEngineModules.Cols[0].AllowEditing = false;
			fgEngineModules.Cols[0].Width = 450;
			fgEngineModules.Cols[1].AllowEditing = false;
			fgEngineModules.Cols[1].Width = 65;

			C1.Win.C1FlexGrid.CellStyle cs = null;
			cs = fgModules.Styles.Add(strGreen);
			cs.BackColor = Color.Lime;
			cs = fgEngineModules.Styles.Add(strGreen);
			cs.BackColor = Color.Lime;

			cs = fgModules.Styles.Add(strStandard);
			cs.BackColor = Color.White;
			cs = fgEngineModules.Styles.Add(strStandard);
			cs.BackColor = Color.White;
		}
      
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-generated layout; the progress bar's Maximum set here is replaced by the
		/// patch's DataCount each time Apply runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.rtfDesc = new System.Windows.Forms.RichTextBox();
			this.fgModules = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.fgEngineModules = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.pbPatch = new ExtendedDotNET.Controls.Progress.ProgressBar();
			this.lblPatch = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fgModules)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fgEngineModules)).BeginInit();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(592, 376);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(88, 24);
			this.btnApply.TabIndex = 4;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.OnApply);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(688, 376);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 24);
			this.btnExit.TabIndex = 5;
			this.btnExit.Text = "Exit";
			// 
			// rtfDesc
			// 
			this.rtfDesc.Location = new System.Drawing.Point(560, 8);
			this.rtfDesc.Name = "rtfDesc";
			this.rtfDesc.Size = new System.Drawing.Size(216, 360);
			this.rtfDesc.TabIndex = 6;
			this.rtfDesc.Text = "";
			// 
			// fgModules
			// 
			this.fgModules.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgModules.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.fgModules.Location = new System.Drawing.Point(8, 8);
			this.fgModules.Name = "fgModules";
			this.fgModules.Rows.DefaultSize = 17;
			this.fgModules.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgModules.Size = new System.Drawing.Size(536, 200);
			this.fgModules.TabIndex = 7;
			this.fgModules.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
			this.fgModules.Click += new System.EventHandler(this.OnClick);
			// 
			// fgEngineModules
			// 
			this.fgEngineModules.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			this.fgEngineModules.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.fgEngineModules.Location = new System.Drawing.Point(8, 216);
			this.fgEngineModules.Name = "fgEngineModules";
			this.fgEngineModules.Rows.DefaultSize = 17;
			this.fgEngineModules.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.fgEngineModules.Size = new System.Drawing.Size(536, 200);
			this.fgEngineModules.TabIndex = 8;
			this.fgEngineModules.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
			this.fgEngineModules.Click += new System.EventHandler(this.OnClick);
			// 
			// pbPatch
			// 
			this.pbPatch.BarOffset = 1;
			this.pbPatch.Caption = "0%";
			this.pbPatch.CaptionColor = System.Drawing.Color.Black;
			this.pbPatch.CaptionMode = ExtendedDotNET.Controls.Progress.ProgressCaptionMode.Custom;
			this.pbPatch.CaptionShadowColor = System.Drawing.Color.White;
			this.pbPatch.ChangeByMouse = false;
			this.pbPatch.DashSpace = 2;
			this.pbPatch.DashWidth = 8;
			this.pbPatch.Edge = ExtendedDotNET.Controls.Progress.ProgressBarEdge.Rounded;
			this.pbPatch.EdgeColor = System.Drawing.Color.Gray;
			this.pbPatch.EdgeLightColor = System.Drawing.Color.LightGray;
			this.pbPatch.EdgeWidth = 1;
			this.pbPatch.FloodPercentage = 0.2F;
			this.pbPatch.FloodStyle = ExtendedDotNET.Controls.Progress.ProgressFloodStyle.Standard;
			this.pbPatch.Invert = false;
			this.pbPatch.Location = new System.Drawing.Point(560, 416);
			this.pbPatch.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.pbPatch.Maximum = 514;
			this.pbPatch.Minimum = 0;
			this.pbPatch.Name = "pbPatch";
			this.pbPatch.Orientation = ExtendedDotNET.Controls.Progress.ProgressBarDirection.Horizontal;
			this.pbPatch.ProgressBackColor = System.Drawing.Color.White;
			this.pbPatch.ProgressBarStyle = ExtendedDotNET.Controls.Progress.ProgressStyle.Dashed;
			this.pbPatch.SecondColor = System.Drawing.Color.White;
			this.pbPatch.Shadow = true;
			this.pbPatch.ShadowOffset = 1;
			this.pbPatch.Size = new System.Drawing.Size(216, 24);
			this.pbPatch.Step = 1;
			this.pbPatch.TabIndex = 9;
			this.pbPatch.TextAntialias = true;
			this.pbPatch.Value = 0;
			// 
			// lblPatch
			// 
			this.lblPatch.Location = new System.Drawing.Point(480, 424);
			this.lblPatch.Name = "lblPatch";
			this.lblPatch.Size = new System.Drawing.Size(72, 16);
			this.lblPatch.TabIndex = 10;
			this.lblPatch.Text = "Writing Patch";
			// 
			// frmModules
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(784, 452);
			this.Controls.Add(this.lblPatch);
			this.Controls.Add(this.pbPatch);
			this.Controls.Add(this.fgEngineModules);
			this.Controls.Add(this.fgModules);
			this.Controls.Add(this.rtfDesc);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnApply);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmModules";
			this.Text = "Module Management";
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.fgModules)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fgEngineModules)).EndInit();
			this.ResumeLayout(false);

		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			this.InitializeListViews();
		}

		/// <summary>
		/// Row 0 is the header, so both row counters start at 1, and each filled row keeps its
		/// Patch in UserData for later lookup by row. Files that give no Patch or an empty name are
		/// skipped.
		/// </summary>
		private void InitializeListViews()
		{
			int strow = 1;
			int erow = 1;
			DirectoryInfo dinfo = new DirectoryInfo(ModuleDir);
			FileInfo[] files = dinfo.GetFiles("*.csv");

			foreach(FileInfo f in files)
			{	
				Patch p = LoadModuleFile(f.Name);        
				
				if(p != null && p.Name.Length != 0)
				{
					if(p.IsEngine)
					{
						this.fgEngineModules[erow,0] = p.Name;
						this.fgEngineModules.Rows[erow].UserData = p;	
						double per = this.GetMatchPercentage(p);
						this.fgEngineModules[erow,1] = per.ToString();

						// A full match paints the whole row, name and percentage, with the
						// highlight style.
						if(per == 100)
						{
							C1.Win.C1FlexGrid.CellRange cr = fgEngineModules.GetCellRange(erow, 0, erow, 1);
							cr.Style = fgEngineModules.Styles[strGreen];
						}

						erow++;
					}
					else
					{
						this.fgModules[strow,0] = p.Name;
						this.fgModules.Rows[strow].UserData = p;	
						double per = this.GetMatchPercentage(p);
						this.fgModules[strow,1] = per.ToString();

						if(per == 100)
						{
							C1.Win.C1FlexGrid.CellRange cr = fgModules.GetCellRange(strow, 0, strow, 1);
							cr.Style = fgModules.Styles[strGreen];
						}

						strow++;
					}
				}        
			}		

			// Selects the first module row if there is one; otherwise selects the first engine row
			// and clears the module grid's selection, so fgCurrent matches what is shown.
			if(strow > 1)
			{
				this.fgModules.Rows[1].Selected = true;
				this.fgModules.Focus();
				this.fgCurrent = fgModules;
			}
			else if(erow > 1)
			{
				this.fgEngineModules.Rows[1].Selected = true;
				this.fgCurrent = fgEngineModules;
				this.fgEngineModules.Focus();
				this.fgModules.RowSel = -1;
				this.fgModules.ColSel = -1;
			}
		}

		/// <summary>
		/// For each identifier, the n-th expected value is read from mainMap at the identifier's
		/// base offset plus n times ValueSize. The result is matched values divided by DataCount,
		/// times 100, rounded. For example, 3 matches out of 4 values gives 75. Any exception while
		/// reading shows a message and returns -1.
		/// </summary>
		private double GetMatchPercentage(Patch p)
		{
			ushort cnt = 0;
			double rv = -1;
			string missingIdentifiers = "";

			IDictionaryEnumerator pde = p.GetEnumerator();

			while(pde.MoveNext())
			{
				string id = pde.Key.ToString();
				PatchItem pv = (PatchItem)pde.Value;

				try
				{
					ushort repeat = 0;
					foreach(uint val in pv.ItemList)  
					{
						byte[] b = new byte[pv.ValueSize];
						ushort k = Convert.ToUInt16(this.wmo[id]);
						k = (ushort)(k + (repeat * pv.ValueSize));
						repeat++;

						// Multi-byte values are copied into b in reverse byte order before
						// BitConverter reads them, so the first map byte ends up as the most
						// significant one.
						if(pv.ValueSize != 1)
						{
							for(int i = 0; i < b.Length; i++)
							{
								b[b.Length-i-1] = this.mainMap[k+i];
							}
	           		}
						else
						{
							b[0] = this.mainMap[k];
						}                            
						
						uint test = 0;

						switch(pv.ValueSize)
						{
							case 1:
                        test = Convert.ToUInt32(b[0]);
                        break;
							case 2:
								test = BitConverter.ToUInt16(b, 0);
								break;
							case 4:
								test = BitConverter.ToUInt32(b, 0);
								break;
							default:
								break;
						}
						if(test == val)
						{
							cnt++;
						}            
					}
            }
				catch
				{
					// Stops checking the remaining identifiers; the non-empty missingIdentifiers
					// then skips the percentage calculation, so -1 is returned.
					MessageBox.Show("Can't find a memory location for the identifier " + id + " Cannot Calculate Match Percentage");
					missingIdentifiers += id;
					rv = -1;
					break;
				}				
			}			

			if(missingIdentifiers.Length == 0)
			{
				rv = Math.Round((((double)cnt/(double)p.DataCount) * 100.0f), 0);		
			}
	
			return rv;
		}

		/// <summary>
		/// Reads a module file line by line. Under RS_NAME it waits for a [NAME] marker, and the
		/// next non-blank line names the patch. Under RS_NOTES it waits for [NOTES], then adds each
		/// line to the RTF until [BEGIN]. Under RS_BEGIN each line supplies an identifier, a value
		/// size and one or more values. Returns null if no name line was reached.
		/// </summary>
		private Patch LoadModuleFile(string strFileName)
		{
			bool done = false;
			bool notes = false;

			string line;

			string fname;
			fname = ModuleDir + "//" + strFileName;

			StreamReader sr = null;
			Patch p = null;

			try
			{
				sr = new StreamReader(fname);

				if(sr != null)
				{
					while((line = sr.ReadLine()) != null)
					{							
						line.TrimEnd(); 
						line.TrimStart();

						switch(this.rs)
						{
							case ReadState.RS_NAME:
							
								//Ignore comments and blank lines
								if(line.Length == 0 || line.StartsWith("#") || line.StartsWith("//"))
								{               
									break;
								}

								if(!done)
								{
									// The upper-case conversion makes the marker check
									// case-insensitive; the name itself is taken from the next
									// line, not this one.
									line = line.ToUpper();
									if(line.IndexOf("[NAME]") != -1)
									{              
										done = true;
									}					
								}
								else
								{
									if(line.Length != 0)
									{
										string pname = UndoExcel(line);                               
										bool iEng = false;
										   
										// A name beginning with ENGINE, in any case, marks the
										// patch as an engine module, which decides the grid it is
										// listed in.
										if(pname.ToUpper().StartsWith("ENGINE"))
										{
											iEng = true;
										}
										else
										{
											iEng = false;
										}                               
										
										this.rs = ReadState.RS_NOTES;
										p = new Patch(iEng);
										p.Name = pname;                               
									}                        
								}
						
								break;
							case ReadState.RS_NOTES:
								//Ignore comments
								if(line.StartsWith("#") || line.StartsWith("//"))
								{
									break;
								}

								if(!notes)
								{
									line = line.ToUpper();
									if(line.IndexOf("[NOTES]") != -1)
									{
										notes = true;
										
										//Add Title
										p.Rtf = @"{\rtf1\ansi \b ";
										p.Rtf += p.Name;
										p.Rtf += @"\b0\par\par ";
									}
								}
								else
								{
									if(line.ToUpper().IndexOf("[BEGIN]") != -1)
									{
										this.rs = ReadState.RS_BEGIN;                                
									}
									else
									{
										line = UndoExcel(line);                            
										p.Rtf += line;
										p.Rtf += @"\par ";
									}
								}
						
								break;
							case ReadState.RS_BEGIN:
								//Ignore comments
								if(line.StartsWith("#") || line.StartsWith("//") || line.StartsWith(","))
								{
									break;
								}

								// Splits on commas with any spaces around them, so "FUEL, 2, 10,
								// 20" gives identifier FUEL, size 2 and values 10 and 20.
								Regex r = new Regex(@" *, *");

								string[] values;

								values = r.Split(line);

								if(values.Length > 2)
								{   
									string name = values[0];
									
									// Each failed check below shows a message and drops only this
									// line; parsing carries on with the next line.
									if(name.Length == 0)
									{
										MessageBox.Show("Missing Name Field in " + line + " In File " + strFileName);
										break;
									}						

									if(!this.wmo.ContainsKey(name))
									{
										MessageBox.Show(name + " Isn't a Valid Memory Offset Identifier");
										break;
									}

									if(values[1].Length == 0)
									{
										MessageBox.Show("Missing Value Size in " + line + " In File " + strFileName);
                              break;
									}

									if(!PribeRa.PribeRaGeneral.IsNumeric(values[1]))
									{
										MessageBox.Show("Invalid Value Size in " + line + " In File " + strFileName);
										break;
									}
									
									ushort valSize;
									valSize = ushort.Parse(values[1]);

									if(values.Length > 2)
									{
										if(values[2].Length == 0)
										{
											break;
										}
									}

									uint dval = 0;

									// Values are read from the third field onward until an empty
									// field. Decimal text is parsed as a double and cast to uint,
									// which drops the fraction. Text that is neither decimal nor
									// numeric is skipped on its own.
									for(int i = 2; i < values.Length; i++)
									{  
										if(values[i].Length == 0)
										{                                
											break;
										}   
										
										try
										{
											if(PribeRa.PribeRaGeneral.IsDecimal(values[i]))
											{
												dval = (uint)Double.Parse(values[i]);
											}
											else if(PribeRa.PribeRaGeneral.IsNumeric(values[i]))
											{
												dval = uint.Parse(values[i]);
											}
											else
											{								
												MessageBox.Show("Invalid Data in File " + strFileName + " " + line +  " This line will be ignored");
												continue;
											}
                              }
										catch
										{
											MessageBox.Show("Invalid Data in File " + strFileName + " " + line +  " This line will be ignored");
											continue;
										}

										// Values too large for the declared size are capped, so
										// 300 with size 1 is stored as 255.
										if(valSize == 1 && dval > 255)
										{
											dval = 255;
										}

										if(valSize == 2 && dval > 65535)
										{
											dval = 65535;
										}

										if(valSize == 4 && dval > uint.MaxValue)
										{
											dval = uint.MaxValue;
										}

										// The patch item is created on its first value, with the
										// identifier's base offset from the offset table; later
										// values are appended to it in file order.
										if(!p.PatchItemExists(name))
										{
                                 p.AddPatchItem(name, valSize, Convert.ToUInt16(this.wmo[name]));
										}
										p.AddPatchValue(name, dval);                               
									}
								}

								break;
								}
						}
						this.rs = ReadState.RS_NAME;
					}
				} 
			catch(Exception e) 
			{
				// Let the user know what went wrong.
				MessageBox.Show(e.ToString());
			}
			finally
			{
				this.rs = ReadState.RS_NAME;
				if (sr != null) sr.Close();			
			}	

			return p;
		}
		

		/// <summary>
		/// Removes spreadsheet quoting from a CSV line. A quoted line gives the text between the
		/// first and last quote, so "\"A, B\",," gives "A, B"; otherwise the text before the first
		/// comma is kept, so "Engine X,,," gives "Engine X".
		/// </summary>
		private string UndoExcel(string strLine)
		{
			strLine = strLine.Trim();
			if(strLine.StartsWith("\""))
			{
				strLine = strLine.Substring(1, strLine.LastIndexOf("\"")-1);
			}
			else
			{
				int e = strLine.IndexOf(",");
				if(e != -1)
				{
					strLine = strLine.Substring(0, strLine.IndexOf(","));
				}
			}
			return strLine;
		}
      
		/// <summary>
		/// The buttons stay disabled while the worker thread runs; only a cancelled or empty
		/// selection re-enables them here, and otherwise the thread re-enables them when it
		/// finishes.
		/// </summary>
		private void OnApply(object sender, EventArgs e)
		{
			if(this.fgCurrent == null) return;
			this.btnApply.Enabled = false;
			this.btnExit.Enabled = false;
			this.patchToApply = (Patch)this.fgCurrent.Rows[this.fgCurrent.RowSel].UserData;

			if(this.patchToApply != null)
			{		
				if(MessageBox.Show("The following module will be applied:\n\n        " + this.patchToApply.Name + "\n\nApplying a module will permanently write to the screen and ECU. Check the Module Notes for Details." + "\n\nContinue?", "Apply Module", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
				{				
					EnableButtons();
					return;
				}
				this.pbPatch.Visible = true;

				this.pbPatch.Minimum = 0;
				// One progress step per value, which matches the number of increments the worker
				// thread makes.
				this.pbPatch.Maximum = this.patchToApply.DataCount;
				this.pbPatch.Value = 0;

				Thread t = new Thread(new ThreadStart(OnApplyPatchThread));
				t.Start();
				// This refresh runs right after the thread starts, so it may still see old map
				// values; the thread runs another refresh when it is done.
				this.RefreshMatches();
				return;
				}
			else
			{
				MessageBox.Show("No Data Associated with that item");
			}

			EnableButtons();
		}

		private void EnableButtons()
		{
			this.btnExit.Enabled = true;
			this.btnApply.Enabled = true;
		}

		private delegate void ResetProgressBarDelegate();
		private void ResetProgressBar()
		{
			this.pbPatch.Value = 0;
			this.pbPatch.Caption = "0%";
		}

		private delegate void IncrementProgressBarDelegate();
		/// <summary>
		/// Runs on the UI thread; for example, a value of 3 with a maximum of 4 shows "75%".
		/// </summary>
		private void IncrementProgressBar()
		{
			this.pbPatch.Value += 1;
			double per = Math.Round((((double)this.pbPatch.Value/(double)this.pbPatch.Maximum) * 100.0), 0);		
			this.pbPatch.Caption = (per.ToString() + "%");
		}

		/// <summary>
		/// Runs off the UI thread, so every control or WolfGrid call goes through Invoke or
		/// BeginInvoke. Items whose value size is not 1, 2 or 4 are skipped. A single-value item is
		/// queued as one write; a multi-value item is packed into one contiguous buffer and queued
		/// as one write at its base location.
		/// </summary>
		private void OnApplyPatchThread()
		{
			int data = 0;

			this.BeginInvoke(new ResetProgressBarDelegate(this.ResetProgressBar), (object[])null);

			IDictionaryEnumerator pde = this.patchToApply.GetEnumerator();

			while(pde.MoveNext())
			{
				PatchItem pv = (PatchItem)pde.Value;
				if(pv.ValueSize != 1 && pv.ValueSize != 2 && pv.ValueSize != 4) continue;
				byte[] b = new byte[pv.ValueSize];

				if(pv.ItemList.Count == 1)
				{
					uint val = (uint)pv.ItemList[0];	
					byte[] tmp = null;

               switch(pv.ValueSize)
					{
						case 1:
							b[0] = Convert.ToByte(val);                                             
							break;
						case 2:
							tmp = BitConverter.GetBytes(Convert.ToUInt16(val));
							break;
						case 4:
							tmp = BitConverter.GetBytes(val);
							break;
						default:
							break;
					}

					// Reverses BitConverter's byte order; on a little-endian host 0x1234 becomes
					// 12 34, most significant byte first.
					if(pv.ValueSize != 1)
					{
						for(int i = 0; i < pv.ValueSize; i++)
						{
							b[i] = tmp[pv.ValueSize-i-1];
						}
					}              

					if(this.pbPatch.InvokeRequired)
					{
						this.pbPatch.Invoke(new IncrementProgressBarDelegate(this.IncrementProgressBar), (object[])null);
					}
             
					data++;
					int total = this.patchToApply.DataCount;		

					this.Invoke(new WolfGrid.addToQueue(WolfGrid.OnAddToQueueWrapper), pv.BaseMemLoc, b);
				}
				else
				{
					//Accumulate Updates
					byte[] accum = new byte[pv.ItemList.Count * pv.ValueSize];

					for(int j = 0; j < pv.ItemList.Count; j++)
					{								
						uint base_mem_loc = pv.BaseMemLoc;
						ushort value_size = pv.ValueSize;
						uint val = (uint)pv.ItemList[j];	          
						byte[] tmp = null;                  
                  
						switch(pv.ValueSize)
						{
							case 1:
								b = new byte[]{Convert.ToByte(val)};
								break;
							case 2:
								tmp = BitConverter.GetBytes(Convert.ToUInt16(val));
								break;
							case 4:
								tmp = BitConverter.GetBytes(val);
								break;
							default:
								break;
						}

						if(pv.ValueSize != 1)
						{
							for(int i = 0; i < pv.ValueSize; i++)
							{
								b[i] = tmp[pv.ValueSize-i-1];
							}
						}
						if(this.pbPatch.InvokeRequired)
						{
							this.pbPatch.Invoke(new IncrementProgressBarDelegate(this.IncrementProgressBar), (object[])null);
						}

						// Value j fills bytes j*ValueSize onward, so the buffer matches the layout
						// GetMatchPercentage reads back.
						Array.Copy(b, 0, accum, j*pv.ValueSize, pv.ValueSize);						
					}

					this.Invoke(new WolfGrid.addToQueue(WolfGrid.OnAddToQueueWrapper), pv.BaseMemLoc, accum);
				}
			}

			//Refresh The UI with the new Values
			this.Invoke(new RefreshMatchesDelegate(this.RefreshMatches), (object[])null);			
			// Re-enabling is the final step, after the refresh has been invoked, so Apply can only
			// run again once the previous patch has been fully queued.
			this.Invoke(new MethodInvoker(this.EnableButtons));
		}

		private delegate void RefreshMatchesDelegate();
		private void RefreshMatches()
		{
			this.RefreshMatchesForGrid(fgModules);
			this.RefreshMatchesForGrid(fgEngineModules);
		}

		/// <summary>
		/// Walks rows from 1 until a row holds no Patch, recomputing each percentage and setting
		/// the row style to the highlight or the standard style.
		/// </summary>
		private void RefreshMatchesForGrid(C1.Win.C1FlexGrid.C1FlexGrid fg)
		{
			Patch p = null;
			int row = 1;

			while((p = (Patch)fg.Rows[row].UserData) != null)
			{
				double match = this.GetMatchPercentage(p);
				fg[row,1] = match.ToString();									
				C1.Win.C1FlexGrid.CellRange cr = fg.GetCellRange(row, 0, row, 1);

				if(match == 100)
				{
					cr.Style = fg.Styles[strGreen];
				}
				else
				{
					cr.Style = fg.Styles[strStandard];
				}
				row++;
			}
		}

		/// <summary>
		/// Selection and clicks both update fgCurrent, so Apply acts on whichever grid the user
		/// last touched.
		/// </summary>
		private void AfterSelChanged(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid fg = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
         fg.Focus();
         this.fgCurrent = fg;
			C1.Win.C1FlexGrid.CellRange c = e.NewRange;
			Patch p = (Patch)fg.Rows[c.r1].UserData;
			
			if(p != null)
			{
				this.rtfDesc.Rtf = p.Rtf;
			}			
		}

		private void OnClick(object sender, EventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid fg = (C1.Win.C1FlexGrid.C1FlexGrid)sender;
			
         fg.Focus();
         this.fgCurrent = fg;

			int sel = fg.RowSel;
			Patch p = (Patch) fg.Rows[sel].UserData;

			if(p != null)
			{
				this.rtfDesc.Rtf = p.Rtf;
			}
		}

		/// <summary>
		/// Parser stages in file order: the name, then the notes, then the data lines.
		/// </summary>
		private enum ReadState
		{	
			RS_NAME,
			RS_NOTES,
			RS_BEGIN	
		};
	}
}
