/*
 * Starts the application, runs its startup checks, wires the main tuning window to the ECU
 * read/write worker and reacts to the user's menu, toolbar and tree choices. Main reads the
 * command line into static flags, then OnLoad encrypts and validates the settings files, loads the
 * configuration tree and run-time data list, starts the ReadWriteWorker and prepares the datalog
 * tab. After startup the worker calls back through the public methods here (online status, trace
 * state, recoveries, progress, messages), and these update menus, toolbar buttons and status-bar
 * panels. Tree selection in AfterSelect sets the shared current node wtn, which toolbar actions,
 * axis status text and the multi-axis helpers then read.
 */
namespace CalroRen
{
    using HS_MRU;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using C1.Win.C1Chart;
    using C1.Win.C1Chart3D;
    using C1.Win.C1FlexGrid;
    using System.Collections;
    using ECUDataForwarder;
    using System.Runtime.Remoting;
	using SampleDataForwarder;

	public partial class frmMain : System.Windows.Forms.Form, IMRUClient
    {
		private void openSectionHelpButton_Click(object sender, EventArgs e)
		{
			// Opens help for whichever tree node is currently selected in wtn, so it reflects the
			// last AfterSelect.
			ControlViewForm.OpenHelpWindow(wtn);
		}

		/// <summary>
		/// Windows Forms needs the UI thread to run in a single-threaded apartment.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			bool bPasswdArg = false;
			bool bFileArg = false;
			// Admin is only set by the pair "-passwd -passwd". Any other value after "-passwd"
			// just clears the pending flag. The argument after "-file" is kept as the file to open
			// once the form has loaded.
			foreach ( string arg in args )
			{
				switch ( arg )
				{
					case "-passwd":
						// A second "-passwd" is the value of the first.
						if ( bPasswdArg ) break;
						bPasswdArg = true;
						continue;
					case "-file":
						bFileArg = true;
						continue;
				}

				// Reached for a value argument or for a second "-passwd", which breaks out of the
				// switch instead of continuing.
				if ( bPasswdArg )
				{
					bPasswdArg = false;
					if ( arg == "-passwd" )
					{
						Admin = true;
					}
				}

				if ( bFileArg )
				{
					bFileArg = false;
					strCommandLineFilename = arg;
				}
			}

			// Blocks until the main form closes. OnLoad does the real initialisation.
			Application.Run(new frmMain());
		}

		private void OnLoad(object sender, EventArgs e)
        {
            // Each stage closes the form as soon as it fails, so later stages can assume the
            // earlier ones succeeded.
            if ( !bContinue)
            {
                Close();
                return;
            }
           
            if ( !CheckForFilesAndEncode() )
            {
                Close();
                return;
            }

            if ( !LoadFilesAndInitializeApp() )
            {
                Close();
                return;
            }
            else
            {
                // Runs only after the run-time data and charts are loaded, because the datalog tab
                // is handed the loaded wcrtd and the colour chooser.
                dlt.InitDatalogTab(chart2D1, chart2D2, chart2D3, chart2D4, wcrtd, dlc, lblPlaying, colourChooser);
            }
            // Each entry maps a combo-box label to a playback multiplier. The default label maps
            // to 1.0 and is the one selected below by exact text.
            htSpeeds.Add(strDefSpeed, 1.0);
            htSpeeds.Add("Half Speed", 0.5);
            htSpeeds.Add("Quarter Speed", 0.25);
            htSpeeds.Add("Eighth Speed", 0.125);
            foreach(string strKey in htSpeeds.Keys)
            {
                cbPlaybackSpeed.Items.Add(strKey.ToString());
            }
            cbPlaybackSpeed.SelectedIndex = cbPlaybackSpeed.FindStringExact(strDefSpeed);

            //set the initial colours
            NormalColours(false);
            // A file named by "-file" is opened only after the map and colours are set up, so it
            // loads into a ready window.
            if (strCommandLineFilename != null)
            {
                DoOpenFile(strCommandLineFilename);
            }
            this.displayManager.SetRuntimeDataSource(wcrtd);

            string firstRunString = wolfReg.GetRegistryString(firstRunEnabledRegKey, "");
            // this check ensures that we have not already run the first-run checker for this
            // configuration
            if((firstRunString.Length == 0) || (firstRunString == "1"))
            {
                wolfReg.SetRegistryString(firstRunEnabledRegKey, "0");
                this.firstRunTimer.Start();
            }
		}

		private bool CheckForFilesAndEncode()
        {
            // Every file is checked even after one fails, because the result only accumulates
            // through the ref flag. The user therefore sees one message per missing file before
            // the app closes.
            bool bResult = true;
            PribeRa.IxdeLio we = new PribeRa.IxdeLio();

            ValidateSettingsFile(strTapp, strEncTapp, we, ref bResult);
            ValidateSettingsFile(strTRTData, strEncTRTData, we, ref bResult);
            ValidateSettingsFile(strFolder, strEncFolder, we, ref bResult);
            ValidateSettingsFile(strMemFolder, strEncMemFolder, we, ref bResult);
            ValidateSettingsFile(strAltNames, strEncAltNames, we, ref bResult);
            ValidateSettingsFile(strFolderImport, strEncFolderImport, we, ref bResult);
            ValidateSettingsFile(strFolderImportMem, strEncFolderImportMem, we, ref bResult);

            return bResult;
        }

        private void ValidateSettingsFile(string fileName, string fileNameEnc, PribeRa.IxdeLio we, ref bool result)
        {
            // A plain-text copy found next to the app is encrypted into its ".enc" name and then
            // deleted. After that only the encrypted file has to exist.
            System.IO.FileInfo fi = new System.IO.FileInfo(cd + "\\" + fileName);
            if (fi.Exists)
            {
                we.EncryptFile(fileName, fileNameEnc);
                fi.Delete();
            }
            fi = new System.IO.FileInfo(cd + "\\" + fileNameEnc);
            if (!fi.Exists)
            {
                MessageBox.Show("The File " + fileNameEnc + " Does not Exist. Application will Close.", "Missing File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                // Only ever cleared, never set back to true, so one missing file fails the whole
                // check.
                result = false;
            }
        }

		private bool LoadFilesAndInitializeApp()
		{
			WolfTree root = ControlViewForm.Root;
			// The configuration tree is loaded first. BuildFolderIDMap, ExpandTopNodes and the
			// later folder lookups all walk this root.
			if ( !ControlViewForm.LoadPersonalityFile(cd + "\\tfolder.enc", cd + "\\tfoldermem.enc", root) )
			{
				MessageBox.Show("Cannot Load the Configuration Files. The Application will close.");
				return false;
			}

			// A missing help folder only warns, and startup carries on.
			if (!System.IO.Directory.Exists(String.Format("{0}/help", System.IO.Directory.GetCurrentDirectory())))
            {
                MessageBox.Show("No help files were found! Please reinstall software or contact Fabrikam for support.");
            }

			ControlViewForm.BuildFolderIDMap();
			ControlViewForm.ExpandTopNodes();

			ushort readAreas = 0;
			if ( !wcrtd.LoadRTD(cd + "\\trtdata.enc") )
			{
				MessageBox.Show("Cannot open the Run Time Data File trtdata.enc Application will close");
				return false;
			}

			// The firmware version from the parsed tapp file is passed by ref to InitRTDList,
			// which may change it. The result is then given to the datalog control.
			ecuRTDFirmwareVersion = Convert.ToDouble(tappFileParser.Version);
			// A null list means no usable section was found. readAreas is filled here and later
			// handed to the worker.
			ArrayList alRTD = wcrtd.InitRTDList(ref ecuRTDFirmwareVersion, out readAreas);
			if ( alRTD == null )
			{
				MessageBox.Show("No Valid Sections Were Found in trtdata.enc Application will close.");
				return false;
			}
			dlc.FirmwareVersion = ecuRTDFirmwareVersion;

			// The run-time data folder appears in the tree only for admin sessions.
			if ( Admin )
			{
				ControlViewForm.AddRTDFolder(alRTD);
			}
            
            if (!colourChooser.SetRTDList(alRTD))
            {
                return false;
            }
            displayManager.SetRuntimeDataItems(alRTD, multiControllerDescriptions);

			// Every step from here to the worker start depends on the tapp file having parsed.
			// Otherwise the app reports the parser's error text and closes.
			if ( tappFileParser.LoadedOK )
			{
				string strBuildNumber = "72";
				this.Text = tappFileParser.Title;
				Title = tappFileParser.Title;

				aboutForm.Text						= "About " + tappFileParser.Title;
				aboutForm.Line1						= tappFileParser.Line1;
				aboutForm.Line2						= tappFileParser.Line2;
				// Uses a fixed build suffix, so a tapp version of "3.1" shows as "Version 3.1.72".
				aboutForm.Line3						= "Version " + tappFileParser.Version + "." + strBuildNumber;
				aboutForm.Line4						= tappFileParser.Line4;
				aboutForm.Line5						= tappFileParser.Line5;
				aboutForm.Line6						= tappFileParser.Line6;
				aboutForm.Line7						= tappFileParser.Line7;
				aboutForm.Line8						= tappFileParser.Line8;
				aboutForm.Line9						= tappFileParser.Line9;
				aboutForm.Line10					= tappFileParser.Line10;
				aboutForm.Line11					= tappFileParser.Line11;
				aboutForm.Line12					= tappFileParser.Line12;

				if ( tappFileParser.Line1.ToUpper().StartsWith("CALMETRO") )
				{
					aboutForm.Copyright1 = false;
					aboutForm.Copyright2 = false;
				}

				System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
				// Looks for the resource in the same namespace as this form type. If there is
				// none, the default icon stays.
				System.IO.Stream file = thisExe.GetManifestResourceStream(this.GetType(), "custom.ico");
				if ( file != null )
				{
					Icon icon = new Icon(file);
					Icon = icon;
				}

				mnuAbout.Text						= "About " + tappFileParser.Title;

				rww.ReadAreas						= readAreas;
				rww.ABSList							= wcrtd.ABSList;
				rww.RTDList							= alRTD;

				// Non-admin users always get AutoLoad forced on before the parameters reach the
				// worker.
				if ( !Admin )
				{
					tappFileParser.Params.AutoLoad = true;
				}

				// CommParams and the remaining-writes handler are set before Start, so the worker
				// begins with the right settings and its first progress reports are not lost.
				rww.CommParams						= tappFileParser.Params;
				rww.RemainingWrites					+= new ReadWriteWorker.remainingWrites(OnRemainingWrites);
				rww.Start(Thread.CurrentThread.CurrentCulture);

				ThreadPriority priority				= ThreadPriority.Normal;
				// The saved refresh choice yields both a thread priority and the menu text to
				// tick. Only the first menu item whose text matches is checked.
				string strSelectedRefreshSpeed		= wolfReg.LoadDefaultPriority(ref priority);
				rww.Priority						= priority;
				foreach ( MenuItem mi in mnuRefresh.MenuItems )
				{
					if ( mi.Text == strSelectedRefreshSpeed )
					{
						mi.Checked = true;
						break;
					}
				}
                                
                ControlViewForm.SelectMainMap();
			}
			else
			{
				MessageBox.Show("There was an error loading " + tappFileParser.Name + " " + tappFileParser.ErrorText + " Application will close.");
				return false;
			}

			// Status panels start in the disconnected state. The recovery count is shown as it
			// stands, normally zero at startup.
			sbpECUInfo.Text						= m_recoveries.ToString();
			sbpCommStatus.Text					= "Disconnected";
			sbpReadWriteEvent.Text				= "Trace Off (T)";
			setAxisStatusText();

			// The Ignition Map toolbar button is disabled when the configuration has no folder of
			// that name, since toolbar index 14 looks it up by name.
			if ( ControlViewForm.FindFolderName("Ignition Map") == null )
			{
				tbbIgnitionMap.Enabled = false;
			}

			SetupFolderDefaultValues();

			return true;
		}

		// This is a hack to set the battery calibration table to the values that
		// make sense for the 24 bit ECU data type.
		private void SetupFolderDefaultValues()
		{
			// Nothing happens if the configuration has no node at this path.
			WolfTreeNode tn = CalroRen.Util.NodeUtils.FindNodeFromPath(ControlViewForm.Root.Nodes,
				"Configuration.Sensor Setup.Battery Voltage.Calibration Table");
			if (tn != null) 
			{
				// A new data table is built from the node for the MAP memory and replaces the
				// node's table before the values are written into it.
				WolfDataTable dt = new WolfDataTable(ControlViewForm.GetFolderString(tn), null);
				dt.CreateDataTable(tn, MAP);
				tn.DataTable = dt;

				AdjustableDataItem ad = 
					CalroRen.Util.NodeUtils.FindAdjustable(tn, "Battery Voltage Calibration Table");
				if (ad.IsTable) 
				{
					ad.InitECUValues();

					// set the table values so that it makes sense for the 24 bit ECU
					double value = 17.8;
					int numberOfPointsInX = ad.xAxis.Count;
					// The 17.8 span is split evenly over the X points, starting at zero. With 10
					// points the step is 1.78, giving 0, 1.78 … 16.02, so the last point never
					// reaches 17.8.
					double increments = value / numberOfPointsInX;
					for(int i=0;i<numberOfPointsInX;i++)
					{
						double batteryValue = i * increments;
						object literalValue = null;
						// VerifyValue turns the text into the stored literal, written through
						// SetValue, and the display text, written into the grid table's first row.
						string outputValue = ad.VerifyValue(batteryValue.ToString(), ref literalValue);
						ad.SetValue(i, 0, literalValue);
						tn.DataTable.Rows[0][i] = outputValue;
					}
				}
			}
		}

		public void OnRecovery()
		{
			// Counts recoveries reported back to this form and shows the total in the ECU info
			// panel.
			m_recoveries++;
			sbpECUInfo.Text						= m_recoveries.ToString();
		}

		/// <summary>
		/// One of three trace states. Off re-enables the operating-point button and refreshes the
		/// grid with colour on.
		/// </summary>
		public void TraceOff()
		{
			tbbOperatingPoint.Enabled			= true;
			bScroll								= true;
			tbbOperatingPoint.Pushed			= true;
			tbbOperatingPoint.Enabled			= true;
			wolfGrid.RefreshGrid(true);
			sbpReadWriteEvent.Text				= "Trace Off (T)";
			this.btnTrace.Text					= "Trace Off";
			this.btnTrace.BackColor				= Color.DarkGray;
		}

		/// <summary>
		/// Trace On keeps scrolling but locks the operating-point button pressed.
		/// </summary>
		public void TraceOn()
		{
			tbbOperatingPoint.Enabled			= false;
			bScroll								= true;
			tbbOperatingPoint.Pushed			= true;
			sbpReadWriteEvent.Text				= "Trace On (T)";
			this.btnTrace.Text					= "Trace On";
			this.btnTrace.BackColor = Color.LimeGreen;
		}

		/// <summary>
		/// Hold stops scrolling and releases the operating-point button.
		/// </summary>
		public void TraceHold()
		{
			tbbOperatingPoint.Enabled			= false;
			bScroll								= false;
			tbbOperatingPoint.Pushed			= false;
			sbpReadWriteEvent.Text				= "Trace Hold (T)";
			this.btnTrace.Text					= "Trace Hold";
			this.btnTrace.BackColor				= Color.LightGray;
		}

		public void UpdateAutoBaud(int br)
		{
			tappFileParser.Params.CurrentAutoBaud = br;
		}

		public void UpdateVersionString(string strECUVersion, string strECUString, bool bAutoBaud)
		{
			ushort readAreas = 0;
			tappFileParser.ECUFirmwareVersion = Convert.ToDouble(strECUVersion);
			tappFileParser.Params.AutoBaudEnabled = bAutoBaud;
			// Rebuilds the run-time data list for the firmware version the ECU reported. Unlike
			// startup, the worker's read areas and ABS list are only updated for admin sessions.
			ArrayList alRTD = wcrtd.InitRTDList(ref ecuRTDFirmwareVersion, out readAreas);
			colourChooser.SetRTDList(alRTD);
			dlc.FirmwareVersion = ecuRTDFirmwareVersion;
			if ( Admin )
			{
				ControlViewForm.AddRTDFolder(alRTD);
				rww.ReadAreas = readAreas;
				rww.ABSList = wcrtd.ABSList;
			}
            sbpVersionNumber.Text = "Ver " + strECUVersion + strECUString;
            // Parses the two characters at offsets 1 and 2 of the ECU string as an integer. The
            // string must hold at least three characters, all digits there.
            PribeRa.PribeRaGeneral.Globals.ECUVer = int.Parse(strECUString.Substring(1,2));
		}

		public void OnUIMsg(string strMsg, bool forStatus)
		{
			// Messages not meant for the status bar go to a modal box, and the status panel keeps
			// its text.
			if ( !forStatus )
			{
				MessageBox.Show(strMsg.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			sbpCommStatus.Text = strMsg;
		}
        
		public void MessageAndTerminate(string strMsg)
		{
			// Closing the main form also exits the application, through the Disposed handler.
			MessageBox.Show(strMsg.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			Close();
		}

		private void OnRefreshSpeedClick(object sender, System.EventArgs e)
		{
			// The refresh items behave as a radio group: all are cleared, then only the clicked
			// one is ticked.
			foreach ( MenuItem mi in mnuRefresh.MenuItems )
			{
				mi.Checked = false;
			}

			MenuItem mnuItem					= (MenuItem)sender;
			mnuItem.Checked						= true;

			// The choice is saved even when offline. It only reaches the worker now if online and
			// the text is in refreshList.
			wolfReg.SaveDefaultPriority(mnuItem.Text);

			if ( Online && refreshList.ContainsKey(mnuItem.Text) )
			{
				try
				{
					rww.Priority = (ThreadPriority)refreshList[mnuItem.Text];
				}
				catch
				{
					// A stored value that can't be cast to a thread priority falls back to
					// Highest.
					rww.Priority = ThreadPriority.Highest;
				}
			}
		}

		private void OnMenuSpeedClick(object sender, System.EventArgs e)
		{
			foreach ( MenuItem mi in mnuSpeed.MenuItems )
			{
				mi.Checked = false;
			}

			MenuItem mnuItem					= (MenuItem)sender;
			mnuItem.Checked						= true;

			wolfReg.SaveDefaultSpeed(mnuItem.Text);

			// Same radio pattern as the refresh menu. A stored value that can't be cast to an int
			// gives a zero sample delay.
			if ( Online && speedList.ContainsKey(mnuItem.Text) )
			{
				try
				{
					sampleDelay = (int)speedList[mnuItem.Text];
				}
				catch
				{
					sampleDelay = 0;
				}
			}
		}

		private void menuItem_About_Click(object sender, System.EventArgs e)
		{
			aboutForm.ShowDialog();
		}

		public void OnlineStatus(bool bOnline)
		{
			// Go Online is only offered when the worker is connected but offline and this form is
			// not online. Otherwise it stays disabled.
			if ( rww.ConnectedButOffline )
			{
				tbbGoOnline.Enabled = mnuOnline.Enabled = !bOnline;
			}
			else
			{
				tbbGoOnline.Enabled = mnuOnline.Enabled = false;
			}
			tbbGoOffline.Enabled			= mnuOffline.Enabled = bOnline;
			
			// Load from the toolbar is enabled only on the tuning tab while online.
			if ( tabControl1.SelectedTab == tpTuning )
			{
				tbbLoad.Enabled				= bOnline;
			}
			else
			{
				tbbLoad.Enabled				= false;
			}
			btnTrace.Enabled				= bOnline;
			btn3DPointer.Enabled			= bOnline;
			
			wolfGrid.Online					= bOnline;
			Online							= bOnline;

			if ( MemDiffForm.Visible )
			{
				MemDiffForm.Online(bOnline);
			}
		}

		public void RuntimeDataFlag(bool bOnline)
		{
			tbbRuntimeUpdate.Pushed			= !bOnline;
			btnClearBuffer.Enabled			= bOnline;
			// While recording, the record button stays disabled whatever the data flag says.
			if ( !Record )
			{
				btnRecord.Enabled			= bOnline;
			}
			else
			{
				btnRecord.Enabled			= false;
			}
		}

		private void OnRemainingWrites(int remaining)
		{
			// The progress window opens only for batches larger than Refresh_Rate_Medium. Its
			// maximum is set to the first count and then grows if a later count is larger.
			if ( remaining > Refresh_Rate_Medium && !remWrites.Visible )
			{
				remWrites.Bar.Minimum		= 0;
				remWrites.Bar.Maximum		= remaining;
				remWrites.Show();
			}

			if ( remaining > remWrites.Bar.Maximum )
			{
				remWrites.Bar.Maximum		= remaining;
			}

			remWrites.Num					= remaining;
			remWrites.Bar.Value				= remaining;
			// Zero remaining hides the window, so the bar is left at zero for the next batch.
			if ( remaining == 0 )
			{
				remWrites.Hide();
			}

			// Pumps pending messages so the bar repaints while this runs inside the worker's
			// callback.
			Application.DoEvents();
		}

		public void ShowMapDownloadProgress(int blocks)
		{
			// A zero block count toggles the progress window, showing and resetting it or hiding
			// it. One_Time records which of the two happened. Any other count advances the bar one
			// step.
			if ( blocks == 0 )
			{
				if ( !ECUReadProgress.Visible )
				{
					ECUReadProgress.Show();
					ECUReadProgress.Reset();
					One_Time						= 0;
				}
				else
				{
					ECUReadProgress.Hide();
					One_Time						= 1;
				}
			}
			else
			{
				ECUReadProgress.Increment();
				ECUReadProgress.Refresh();
			}
		}

		private void OnExit(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnClickCommSettings(object sender, System.EventArgs e)
		{
			// Non-admin users get AutoLoad forced on, and the dialog is told not to offer it.
			bool bALinclude						= true;
			if ( !Admin )
			{
				tappFileParser.Params.AutoLoad	= true;
				bALinclude						= false;
			}
			frmSettings frmSettingsDlg			= new frmSettings(tappFileParser, bALinclude);
			if ( frmSettingsDlg != null )
			{
				// Only an OK result writes the parameters to the registry and hands them to the
				// worker. The dialog edits tappFileParser.Params directly.
				if ( frmSettingsDlg.ShowDialog() == DialogResult.OK )
				{
					wolfReg.WriteCommParams(tappFileParser.Params);
					rww.CommParams				= tappFileParser.Params;
				}
			}
		}

		private void OnClickPassThroughSettings(object sender, System.EventArgs e)
		{
			frmSerialPortForwarder sps = new frmSerialPortForwarder();
			sps.Setup(this.wolfReg, this.dataForwardingManager);
			sps.ShowDialog();
		}

		private void frmMain_Disposed(object sender, System.EventArgs e)
		{
			// Ends the whole application when the main form is disposed, including after the early
			// Close calls in OnLoad.
			Application.Exit();
		}

		public void ReloadMap()
		{
			// With floating labels on, the label timer is stopped before the worker reloads the
			// map.
			if ( mnuFloating.Checked )
			{
				labelTimer.Stop();
			}
			rww.OnLoadNotify();
		}

		public void ChangeOnlineState(bool bOnline)
		{
			// The unsaved-changes prompt runs before the worker goes online, because online state
			// blocks the save prompt in GoingOnline.
			if ( bOnline )
			{
				GoingOnline();
			}
			rww.Online = bOnline;
		}

		private void toolBarMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			ToolBarButton button = (ToolBarButton)e.Button;
			// Actions are picked by the button's position in the toolbar, so reordering or
			// inserting buttons changes which action each one runs.
			int index = this.toolBarMain.Buttons.IndexOf(button);

			switch ( index )
			{
				case 0:
					break;

				case 1:
					if ( tabControl1.SelectedTab == tpTuning )
					{
						DoOpenFile(null);
					}
					break;

				case 2:
					// A file that already has a name is overwritten after a Yes/No confirmation.
					// An unnamed file goes to Save As.
					if ( needToSave )
					{
						if ( PribeRa.PribeRaFile.Name.Length != 0 )
						{
							DialogResult result = MessageBox.Show("Are you sure you want to overwrite the existing file " + PribeRa.PribeRaFile.Name, "Save File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if ( result == DialogResult.Yes )
							{
								SaveFile();
							}
						}
						else
						{
							SaveFileAs();
						}
					}
					break;

				case 3:
					break;

				case 4:
					GoingOnline();
					rww.Online					= true;
					break;

				case 5:
					rww.Online					= false;
					break;

				case 6:
					ReloadMap();
					break;

				case 7:
					rww.OnHaltRuntime();
					break;

				case 8:
					bScroll = !bScroll;
					tbbOperatingPoint.Pushed	= bScroll;
					wolfGrid.ScrollOn			= bScroll;
					break;

				case 9:
					bColour = !bColour;
					// The button appears pushed when colour is off, the inverse of bColour.
					tbbMapColour.Pushed			= !bColour;
					wolfGrid.RefreshGrid(bColour);
					break;

				case 10:
					break;

				case 11:
					// Steps the grid by the axis increment, unlike AfterSelect, which applies the
					// full axis ratio.
					if (wtn != null && wtn.AdjustableItems.Count != 0)
					{
                        AdjustableDataItem wa = wtn.FirstAdjustable;
						if ( wa != null )
						{
							wolfGrid.ChangeXAxisRatio(wa.xAxis.Increment);
						}
						setAxisStatusText();
					}
					break;

				case 12:
					if (wtn != null && wtn.AdjustableItems.Count != 0)
					{
                        AdjustableDataItem wa = wtn.FirstAdjustable;
						if ( wa != null )
						{
							wolfGrid.ChangeYAxisRatio(wa.yAxis.Increment);
						}
						setAxisStatusText();
					}
					break;

				case 13:
					wtn = ControlViewForm.SelectMainMap();
					break;

				case 14:
					wtn = ControlViewForm.FindFolderName("Ignition Map");
					if ( wtn != null )
					{
						ControlViewForm.SelectTreeItem(wtn);
					}
					break;

				case 15:
					// Toggles the left panel. Its width is remembered in m_leftPanel when
					// collapsing and restored when expanding.
					if ( leftPanel.Width != 0 )
					{
						m_leftPanel					= leftPanel.Width;
						leftPanel.Width				= 0;
					}
					else
					{
						leftPanel.Width				= m_leftPanel;
					}
					break;

				case 16:
					wtn = ControlViewForm.FindFolderName("Notes");
                    // The Notes folder is only selected through its first node when the folder
                    // itself holds no adjustable items.
                    if (wtn != null && wtn.AdjustableItems.Count == 0)
					{
						ControlViewForm.SelectFirstNode(wtn);
					}
					break;

				case 17:
					break;

				case 18:
					aboutForm.ShowDialog();
					break;

				case 19:
					break;

				case 20:
					break;
			}
		}

		private void GoingOnline()
		{
			// Only asks when offline with unsaved changes. Answering No goes online and the
			// changes are lost.
			if ( !Online && needToSave )
			{
				DialogResult result		= MessageBox.Show("Changes have been made to the current Map. Going Online will lose those changes. Do you want to save the changes before going Online?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if ( result == DialogResult.Yes )
				{
					SaveFileAs();
				}
			}
		}

		public void setAxisStatusText()
		{
			// Shows the ratio as "1:n". When no node is selected or it has no adjustable items,
			// the panels keep their previous text.
			if ( wtn != null && wtn.AdjustableItems.Count != 0 )
			{
				AdjustableDataItem wa = wtn.FirstAdjustable;
				if ( wa.IsTable && wa.xAxis.AxisRatio != 0 )
				{
					sbpXAxis.Text				= " X Axis: 1:" + wa.xAxis.AxisRatio.ToString();
				
					if ( wa.yAxis != null && wa.yAxis.AxisRatio != 0 )
					{
						sbpYAxis.Text			= " Y Axis: 1:" + wa.yAxis.AxisRatio.ToString();
					}
					else
					{
						sbpYAxis.Text			= "";
					}
				}
				else
				{
					sbpXAxis.Text				= "";
					sbpYAxis.Text				= "";
				}
			}
		}

		private void mnuMemDiff_Click(object sender, System.EventArgs e)
		{
			MemDiffForm.ShowDialog(this);
		}

		public void OpenMRUFile(string strFile)
		{
			DoOpenFile(strFile);
		}

		private void FileToScreenAndECU(string strFile)
		{
			// Unsaved offline changes can be saved as, or the user must confirm losing them.
			// Cancel aborts before anything is opened.
			DialogResult result;
			if ( needToSave && !Online )
			{
				result				= MessageBox.Show("Changes have been made to the current file. Would you like to save changes?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if ( result == DialogResult.Yes )
				{
					SaveFileAs();
				}
				else
				{
					result			= MessageBox.Show("All Changes will be lost. Continue?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
					if ( result == DialogResult.Cancel )
					{
						return;
					}
				}
			}
			
			// While online, opening a file also writes it to the ECU, so the user must confirm the
			// overwrite first.
			if ( Online )
			{
				result				= MessageBox.Show("This transfer will overwrite the ECU. Continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if ( result == DialogResult.No )
				{
					return;
				}
			}

			bool memoryMapError		= false;
			// A null result with memoryMapError set shows no error here. Only a plain load failure
			// gets the generic message.
			byte[] file				= PribeRa.PribeRaFile.OpenFile(fv, strFile, ref memoryMapError);
			if ( file != null )
			{
				this.Text			= Title + " - " + PribeRa.PribeRaFile.Name;

				// Only a successfully opened file is added to the recent-files list and shown in
				// the title.
				mruManager.Add(PribeRa.PribeRaFile.Name);

				UpdateMainMap(file);
				if ( Online )
				{
					DataToECU(file);
				}
			}
			else if ( !memoryMapError )
			{
				MessageBox.Show("Error Loading Map File");
			}
		}

		private void FileToECU()
		{
			DialogResult result		= DialogResult.No;
			string strErrMsg		= "";
			// Offers to go online first. Declining abandons the transfer before any file dialog is
			// opened.
			if ( !Online )
			{
				result				= MessageBox.Show("You have to be Online with the ECU to open a file to it. Did you want to go Online Now?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if ( result == DialogResult.No )
				{
					return;
				}
				rww.Online			= true;
			}

			bool memoryMapError		= false;
			byte[] file				= PribeRa.PribeRaFile.OpenFile(fv, null, ref memoryMapError);
			this.Text				= Title + " - " + PribeRa.PribeRaFile.Name;

			if ( file != null )
			{
				UpdateMainMap(file);
				DataToECU(file);
			}
			else if ( !memoryMapError )
			{
				MessageBox.Show(strErrMsg);
			}
		}

        private void ControlViewForm_GotFocus(object sender, EventArgs e)
        {
            wolfGrid.Focus();
        }

        private void AfterSelect(object sender, TreeViewEventArgs e)
        {
            // When Ref_Yellow_Highlight_twice is set, DataCheck runs on the main map once and the
            // flag is cleared.
            Refresh_Yellow_Highlight_twice = 1;

            if (Ref_Yellow_Highlight_twice == 1)
            {
                Counter = 0;
                while (Counter < 1)
                {
                    Counter++;
                    ControlViewForm.DataCheck(this.mainMap);
                }
                Ref_Yellow_Highlight_twice = 0;
            }

            WolfTree tView = (WolfTree)sender;
            wtn = (WolfTreeNode)tView.SelectedNode;
			
			// A selection change can leave no node, and then the display is left untouched.
			if (wtn == null)
			{
				return;
			}

			wolfGrid.CurrentNode					= wtn;
			wolf2D.CurrentNode						= wtn;
			wolf2D.ToolTip.Enabled					= true;
			wolf2D.ToolTip.AutomaticDelay			= 0;
			wolf2D.ToolTip.InitialDelay				= 0;
			wolf2D.ToolTip.ReshowDelay				= 0;
			wolf2D.ShowTooltip 						+= new ShowTooltipEventHandler(wolf2D_ShowTooltip);
			lblSelectedGrid.Text					= "  " + ControlViewForm.GetFolderString(wtn);
			wolfGrid.Folder							= lblSelectedGrid.Text;
			
			// The help panel is shown for folders without adjustable items, and for adjustable
			// items that have no custom form. It is sized to match the 3D view.
			if (wtn.FirstAdjustable == null || (wtn.FirstAdjustable != null && wtn.FirstAdjustable.IsAdjustable && wtn.FirstAdjustable.FormName.Length == 0))
			{
				helpDisplay.SetHelpDisplay(wtn);
				helpDisplay.Visible					= true;
				helpDisplay.Size					= ixtaRio.Size;
			}
			else
			{
				helpDisplay.Visible					= false;
			}
			// A folder with no adjustable items hides every editor, graph and trace control, and
			// any custom form, then stops.
			if ( wtn.AdjustableItems.Count == 0 )
			{
				visibleWolfGraphType				= GraphDisplayType.Graph_None;
				wolf2D.Visible						= false;
				ixtaRio.Visible						= false;
				wolfGrid.Visible					= false;
				helpText.Visible					= false;
				lblHelp.Visible						= false;
				btnMoveGraph.Visible				= false;
				btn3DPointer.Visible				= false;
				showHideGraphBtn.Visible			= false;
				btnTrace.Visible					= false;
				
				if ( customForm != null )
				{
					customForm.Visible				= false;
				}

				return;
			}
			
			AdjustableDataItem wa					= wtn.FirstAdjustable;
			
			mnuSlope.Enabled						= wa.Is2DGraph;
			btnMoveGraph.Visible					= wa.Is3DGraph;
			btnTrace.Visible						= wtn.FirstAdjustable.Is3DGraph;
			btn3DPointer.Visible					= wtn.FirstAdjustable.Is3DGraph;
			
			// The label timer only runs for fuel or ignition maps while floating labels are
			// enabled.
			if ( wa.FuelOrIgnitionMap && mnuFloating.Checked )
			{
				labelTimer.Start();
			}
			else
			{
				labelTimer.Stop();
			}
			
			SendMessage(tView.Handle, 0x114, (System.IntPtr)6, System.IntPtr.Zero);
			RefreshFolder(false);

			// The previous custom form is hidden and released before SetupTrimForm may assign a
			// new one, so only the selected item's form stays visible.
			if ( customForm != null )
			{
				customForm.Hide();
				customForm							= null;
			}
			
			if ( wa.FormName != null && wa.FormName.Length != 0 )
			{
				SetupTrimForm(wa);
			}

			RightPanelResize();

			// Axis, colour and X-axis controls are enabled only when the X axis has a non-zero
			// ratio. The Y button also needs a Y axis.
			menuItemAxis.Enabled					= !(wa.xAxis.AxisRatio == 0);
			tbbXAxis.Enabled						= !(wa.xAxis.AxisRatio == 0);
			tbbYAxis.Enabled						= !(wa.yAxis == null || wa.yAxis.AxisRatio == 0);
			tbbMapColour.Enabled					= !(wa.xAxis.AxisRatio == 0);
			
			if ( wa.IsTable )
			{
				if ( wa.xAxis.AxisRatio != 0 )
				{
					wolfGrid.ChangeXAxisRatio(wa.xAxis.AxisRatio);
				}
				
				if ( wa.yAxis != null && wa.yAxis.AxisRatio != 0 )
				{
					wolfGrid.ChangeYAxisRatio(wa.yAxis.AxisRatio);
				}

				// Only the nodes tagged "Fuel Map" or "Ignition Map" stretch their cells to fill
				// the grid.
				if ( (string)wtn.Tag == "Fuel Map" || (string)wtn.Tag == "Ignition Map" )
				{
					wolfGrid.UpdateCellsToFillGrid();
				}
			}

			setAxisStatusText();
			wolfGrid.Focus();
		}

		private void wolf2D_ShowTooltip(object sender, ShowTooltipEventArgs e)
		{
			// Reads the hovered point's X and Y from the chart's series data and shows them on two
			// lines, labelled with the chart's axis names.
			object X	= wolf2D.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].X[e.PointIndex];
			object Y	= wolf2D.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].Y[e.PointIndex];
			e.TooltipText = wolf2D.XAxisName + ": " + X.ToString() + "\n" + wolf2D.YAxisName + ": " + Y.ToString();
		}

		private void SetupTrimForm(AdjustableDataItem wa)
		{
			string strFormName					= wa.FormName;
			if ( strFormName != null && strFormName.Length != 0 )
			{
				// Forms are created once per form name and cached in htForms. A new form gets
				// TrimFormData with true, while a reused one gets a fresh TrimFormData with false.
				if ( !htForms.ContainsKey(strFormName) )
				{
					try
					{
						System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
						// The form type is resolved by reflection as "CalroRen." plus the item's
						// FormName; if no such type exists in this assembly CreateInstance returns
						// null and nothing is shown or cached, so the same lookup is tried again
						// on the next selection.
						customForm			= (Form)thisExe.CreateInstance("CalroRen." + strFormName);
						if ( customForm != null )
						{
							customForm.TopLevel = false;
							// The form is made non-top-level before being placed in the panel, so
							// it can be hosted as a child control.
							AddFormToPanel(customForm);
							htForms.Add(strFormName, customForm);
							TrimFormData tfd = new TrimFormData(wolfGrid, true);
							customForm.Tag		= tfd;
							customForm.Show();
							customForm.Refresh();
						}
					}
					catch ( Exception e )
					{
						// Any exception while creating or showing the form is reported with its
						// full text, and nothing is added to the cache.
						string strMsg		= "Error creating: " + strFormName + " " + e.ToString();
						MessageBox.Show(strMsg);
					}
				}
				else
				{
					customForm				= (Form)htForms[strFormName];
					customForm.Show();
					TrimFormData tfd = new TrimFormData(wolfGrid, false);
					customForm.Tag			= tfd;
					customForm.Refresh();
				}
			}
		}

		private bool SetupMulti2DAxis(AdjustableDataItem wa, out bool bChanged)
		{
			bool bFound							= false;
			bChanged							= false;
			
			if ( wtn != null )
			{
				WolfTreeNode wtnParent			= (WolfTreeNode)wtn.Parent;
				if ( wtnParent != null )
				{
					// Uses the first sibling item, under the selected node's parent, whose ECU
					// data type is bMultiInputAxis128. The return value only says whether one was
					// found.
					foreach ( AdjustableDataItem wa2 in wtnParent.AdjustableItems )
					{
						if ( wa2.ECUDataType is bMultiInputAxis128 )
						{
							GridAxis ga			= wa2.GetXAxis(MAP);
							// The axis is reassigned and bChanged set only when it differs by !=
							// from the one last applied, held in last2DGax, so repeat calls with
							// the same axis do nothing.
							if ( ga != last2DGax )
							{
								wa.xAxisToUse	= last2DGax = ga;
								bChanged		= true;
							}

							bFound				= true;
							break;
						}
					}
				}
			}

			return bFound;
		}

        private bool SetupMulti3DAxis(AdjustableDataItem wa)
        {
            bool bFound = false;

            if (wtn != null)
            {
                WolfTreeNode wtnParent = (WolfTreeNode)wtn.Parent;
                if (wtnParent != null)
                {
                    AdjustableDataItem waX = null;
                    AdjustableDataItem waY = null;

                    // The parent's first item supplies the X axis and the second the Y axis. The Y
                    // axis comes from SetYAxis, not a getter.
                    if (wtnParent.AdjustableItems.Count > 0)
                    {
                        waX = wtnParent.AdjustableItems[0];
                        GridAxis ga = waX.GetXAxis(MAP);
                        if (ga != lastGax)
                        {
                            wa.xAxisToUse = lastGax = ga;
                            bFound = true;
                        }
                    }

                    if (wtnParent.AdjustableItems.Count > 1)
                    {
                        waY = wtnParent.AdjustableItems[1];
                        GridAxis ga = waY.SetYAxis(MAP);
                        if (ga != lastGay)
                        {
                            wa.yAxisToUse = lastGay = ga;
                            bFound = true;
                        }
                    }
                }
            }
            // True when either axis differed from the last one applied (lastGax or lastGay),
            // unlike the 2D helper, which reports whether a source item was found.
            return bFound;
        }
	}
}
