/*
 * Handles the main form's map file, ECU transfer, layout and datalog-playback tasks. Opening a
 * file loads the map bytes, refreshes the views and can queue the map to the ECU in fixed-size
 * chunks. Saving and closing both check needToSave; closing also stops playback and the read/write
 * thread before exiting. Resize handlers lay out the graph, grid, help text and dashboard on the
 * right panel, and stack the four datalog charts on the datalog tab. Thread-facing helpers read
 * and write the shared PlayStatus field ps, which both playback and shutdown use.
 */
#region References

using HS_MRU;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels; // Allow interprocess communication
using System.Runtime.Remoting.Channels.Ipc; // Allow interprocess communication
using System.Threading;
using System.Web; // For HttpUtility
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using GALDALOR.Instruments;
using PribeRa;
using CalroRen;

#endregion

namespace CalroRen
{
    public partial class frmMain : System.Windows.Forms.Form, IMRUClient
    {
        /// <summary>
        /// Takes the X axis from the first adjustable item of wtn_FuelMap's parent node and the Y
        /// axis from the second. Each axis is cached in lastGax or lastGay and copied into wa only
        /// when it differs from the cached one. Returns true if either axis was replaced, and false
        /// when the node, its parent or its items are missing.
        /// </summary>
        private bool SetupMulti3DAxis_FuelMap(AdjustableDataItem wa)
        {
            bool changed = false;

            if (wtn_FuelMap != null)
            {
                WolfTreeNode parentNode = (WolfTreeNode)wtn_FuelMap.Parent;
                if (parentNode != null)
                {
                    AdjustableDataItem xAxisItem = null;
                    AdjustableDataItem yAxisItem = null;

                    if (parentNode.AdjustableItems.Count > 0)
                    {
                        xAxisItem = parentNode.AdjustableItems[0];
                        GridAxis newXAxis = xAxisItem.GetXAxis(MAP);
                        if (newXAxis != lastGax)
                        {
                            wa.xAxisToUse = lastGax = newXAxis;
                            changed = true;
                        }
                    }
                    if (parentNode.AdjustableItems.Count > 1)
                    {
                        yAxisItem = parentNode.AdjustableItems[1];
                        GridAxis newYAxis = yAxisItem.SetYAxis(MAP);
                        if (newYAxis != lastGay)
                        {
                            wa.yAxisToUse = lastGay = newYAxis;
                            changed = true;
                        }
                    }
                }
            }
            return (changed);
        }

        private void mnuAxisClick(object sender, System.EventArgs e)
        {
            this.HandleAxisResolution();
        }

        /// <summary>
        /// Opens the resolution dialog pre-filled with the current X and Y AxisRatio values of the
        /// selected node's first adjustable item. The ratios, the status text and the grid are
        /// updated only when the user confirms with OK.
        /// </summary>
        private void HandleAxisResolution()
        {
            if ((wtn != null) && (wtn.AdjustableItems.Count > 0))
            {
                AdjustableDataItem wa = wtn.FirstAdjustable;

                if (wa != null)
                {
                    frmAxisResolution fReso = new frmAxisResolution();
                    fReso.xAxis = wa.xAxis.AxisRatio;
                    fReso.yAxis = wa.yAxis.AxisRatio;

                    if (fReso.ShowDialog() == DialogResult.OK)
                    {
                        wa.xAxis.AxisRatio = fReso.xAxis;
                        wa.yAxis.AxisRatio = fReso.yAxis;
                        this.setAxisStatusText();

                        wolfGrid.ChangeXAxisRatio(wa.xAxis.AxisRatio);
                        wolfGrid.ChangeYAxisRatio(wa.yAxis.AxisRatio);
                    }
                }
            }
        }
		
		private void ClickOnline(object sender, System.EventArgs e)
		{
			// Only switches the worker online when the form is not already online.
			if(!Online)
				rww.Online = true;
		}

		private void ClickOffline(object sender, System.EventArgs e)
		{
            rww.Online = false;
		}

		//---------------------------------------------- Save / Open Files
		private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs in order: confirm stopping playback, offer a save, stop the ECU read/write
			// thread, wait for it, close Acrobat, then exit. Setting e.Cancel and returning leaves
			// the form open.
			DialogResult dr = DialogResult.None;
			// Application.Exit below raises Closing again; the exit is already decided then.
			if(ps == PlayStatus.Exit)
				return;
			
			// Is Playback In Operation?
			if(this.IsPlaying())
			{
					dr = MessageBox.Show("You are Currently Playing Back a Datalog, are you sure you want to exit?",
					"",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);
				if(dr == DialogResult.No)
				{	
					e.Cancel = true;
					return;	
				}
				else
				{
					this.EndPlayback();
					// EndPlayback sets ps to Ended, which IsAlive treats as not alive, so this
					// loop only sleeps if another thread changes ps in between.
					while(this.IsAlive())
					{
						Thread.Sleep(Refresh_Rate_Medium);
					}
				}
			}

			// Chance To Save?
			if(needToSave)
			{
				dr = MessageBox.Show("Changes have been made to the current Map. Would you like to save changes before exiting?",
					"",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);
				if ( dr == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if ( dr == DialogResult.Yes)
				{
					// The read/write thread is stopped before saving, then playBackDone
					// and ps are set as on the other exit paths.
					rww.Stop();
					this.SaveFileAs();
					playBackDone.Set();
					ps = PlayStatus.Exit;
				}
				if (dr == DialogResult.No)
				{
					rww.Stop();
					playBackDone.Set();
					ps = PlayStatus.Exit;
				}
			}
			else
			{
				rww.Stop();
				playBackDone.Set();
				ps = PlayStatus.Exit;
			}
			// Wait for the ECU Read Write Thread to end
			int timeout = Refresh_Rate_Slow;
			while( rww.IsAlive() && timeout>0)
			{
				Thread.Sleep(1000);
				timeout--;
			}
			if(timeout ==0)
				MessageBox.Show("Application Didn't Terminate Properly"); 

			// Kill Acrobat
			try
			{
				// Any exception from the Acrobat process object is swallowed, so shutdown always
				// goes on to Application.Exit.
				if(!acro.HasExited)
					acro.CloseMainWindow();
			}
			catch
			{}

			Application.Exit();
		}

		private void SaveFile()
		{
			string statusStr = "", strFile = PribeRaFile.Name;
            // A non-empty status string from SaveFile is shown and ends the method, leaving the
            // save button and needToSave unchanged. A true return clears both.
            bool err = PribeRaFile.SaveFile(fv, strFile, MAP, ref statusStr);

			if(statusStr.Length > 0)
			{
				MessageBox.Show(statusStr);
				return;
			}

			if(err)
				tbbSaveFile.Enabled = needToSave = false;
		}

		private void SaveFileAs()
		{
			string statusStr = "";
            // Passing null as the file name, unlike SaveFile, lets PribeRaFile pick the target.
            // The title is then refreshed from PribeRaFile.Name.
            bool err = PribeRaFile.SaveFile(fv, null, mainMap, ref statusStr);
			
			if(statusStr.Length > 0)
			{
				MessageBox.Show(statusStr);
				return;
			}
			if(err)
				tbbSaveFile.Enabled = needToSave = false;

			this.Text = Title + " - " + PribeRaFile.Name;
		}

		private void OnSave(object sender, System.EventArgs e)
		{
			if(this.Online)
			{
				// When online, the user can reload the map from the ECU first. That branch only
				// sets saveMap and does not save here.
				DialogResult dr = MessageBox.Show("Do you want to reload the map from the ECU before Saving to File?","Save File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
				if(dr == DialogResult.Yes)
				{
					this.ReloadMap();
					saveMap = true;
				}
				else
					this.SaveFileAs();
			}
			else
			{
				this.SaveFileAs();
			}
		}

		private void OnOpen(object sender, System.EventArgs e)
		{
			DoOpenFile(null);
		}

		/// <summary>
		/// strFile is null when called from OnOpen. Unsaved changes are offered for saving first;
		/// declining needs a second confirmation, and answering No aborts the open.
		/// </summary>
		private void DoOpenFile(string strFile)
		{
			DialogResult dr = DialogResult.None;

            if (needToSave)
            {
                frmSaveChanges frmSC = new frmSaveChanges();
                dr = frmSC.ShowDialog();

                if (dr == DialogResult.OK)
                    SaveFileAs();
                else
                {
                    dr = MessageBox.Show("Current Map Will Be Discarded. Continue?", "Open File",  MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                    if (dr == DialogResult.No) return;
                }

				needToSave = false;
			}

			// Set before the file is opened so the grid sees a first-time call for the new map.
			One_Time = 1;		// the Control Grid Control needs to know if this is the First Time its been called 

            bool IsFileLoadingCancelled = false;
            // A null map with IsFileLoadingCancelled set means the user cancelled, so no error is
            // shown in that case.
            Byte[] map = PribeRaFile.OpenFile(fv, strFile, ref IsFileLoadingCancelled);
            if (map != null)
            {
                PribeRa.PribeRaGeneral.Globals.ECUVer = 999;
                Text = Title + " - " + PribeRaFile.Name;		    // Give the form a Title

                // Adds the opened file name to the most-recently-used list before the views are
                // updated.
                mruManager.Add(PribeRaFile.Name);

                UpdateMainMap(map, true);   // Change the Static Map

                if (Online)
                {
                    dr = MessageBox.Show("Would you like to Load the ECU with this map also?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No returns at once, so the display manager setup and DataCheck
                    // below run only when offline or after the map has been queued.
                    if (dr == DialogResult.No) return;

                    DataToECU(map);
                }

                displayManager.SetRuntimeDataSource(wcrtd);
                displayManager.SetRuntimeDataItems(wcrtd.RTDList, multiControllerDescriptions);
                try
                {
                    // Any exception from DataCheck is ignored so the open still completes.
                    ControlViewForm.DataCheck(map);
                }
                catch (Exception){}
            }
            else
            {
                if(!IsFileLoadingCancelled)
                    MessageBox.Show("Error Loading Map File");
            }
		}

        /// <summary>
        /// Sends map data to the ECU
        /// </summary>
        /// <param name="map">Map data to transmit to the ECU</param>
		private void DataToECU(byte[] map)
		{
			// One buffer of MAX_ECU_TX_SIZE bytes is filled and queued per chunk, with the chunk's
			// start offset as the ECU address. With a size of 64, chunks go to addresses 0, 64,
			// 128 and so on. Convert.ToUInt16 throws OverflowException for offsets above 65535.
			byte[] temp = new byte[MAX_ECU_TX_SIZE];
			UInt16 addr;

			// Break into chunks and push to the Queue
			for(int i=0; i < mainMap.Length; i += MAX_ECU_TX_SIZE)
			{
				Array.Copy(map, i, temp, 0, temp.Length);
				addr = Convert.ToUInt16(i);
				rww.AddToQueue(addr, temp);
			}
		}

	
		/// <summary>
		/// Does nothing when offline. Otherwise it finds the named folder and queues that table's
		/// bytes from mainMap to the ECU, one chunk at a time, starting at the item's Offset.
		/// </summary>
		private void WriteTableToECU(string strTable)
		{
            if (!Online) return;
			// Get the Tree node Associated with this Description
            WolfTreeNode wtn = ControlViewForm.FindFolderName(strTable); 
			if(wtn != null)
			{
				byte[] temp = new byte[MAX_ECU_TX_SIZE];

				// Get the Adjustable Value - Table and write with offset
				AdjustableDataItem wa = wtn.FirstAdjustable;

				if(wa != null)
				{
					// Table size in bytes is columns times rows times bytes per cell. For example,
					// a 16 by 12 table of 2-byte cells is 384 bytes, which with 64-byte chunks
					// gives six writes at Offset, Offset+64 up to Offset+320.
					int byteCount = wa.xAxis.Count * wa.yAxis.Count * wa.ECUDataType.BytesNeeded;
						
					for(int i=0; i < byteCount; i += MAX_ECU_TX_SIZE)
					{
						Array.Copy(mainMap, wa.Offset + i, temp, 0, temp.Length);
						UInt16 addr = Convert.ToUInt16(wa.Offset+i);
						rww.AddToQueue(addr, temp);
					}	
				}
			}
			else
			{
				MessageBox.Show("Cannot Find " + strTable + " Folder, Table will not be written to ECU");
			}
		}

		/// <summary>
		/// Only admins see this status line. It also sets m_size, m_addr and m_len for the selected
		/// cell or scalar. Addresses are shown as four-digit decimal and four-digit hex, so 300
		/// appears as 0300,0x012C.
		/// </summary>
		public void UpdateAddressBar(AdjustableDataItem wa)
		{
			if(Admin)
			{
				int r, c, idx;
				m_size = wa.ECUDataType.BytesNeeded;
				string strOut;
                if (wa.IsTable)
				{	
					r = wolfGrid.RowSel;
					c = wolfGrid.ColSel;

					// RowSel and ColSel are each reduced by one before being used to look up the
					// cell's offset and value.
					m_addr = wolfGrid.getOffset(wa, r-1, c-1);
					m_len = wa.xAxis.Count * wa.yAxis.Count;
					// Index is the element number within the table. An address 6 bytes past Offset
					// with 2-byte cells gives index 3.
					idx = (m_addr - wa.Offset) / wa.ECUDataType.BytesNeeded;

					uint val = wa.GetECUValue(r-1, c-1, mainMap);
					
					strOut = "  Address = " + string.Format("{0:0000}", m_addr) + "," + 
						string.Format("0x{0:X4}", m_addr)
						+ "   Index = " + idx.ToString();
					strOut += "   Value = " + val.ToString() + "," +
						string.Format("0x{0:X4}", val)
						+ "   Size = " + m_size.ToString();
					
					statusBarPanel1.Text = strOut;
				}
				else if (wa.IsAdjustable)
				{
					// A scalar occupies one element at its own Offset, so its length is 1 and its
					// index is always 0.
					m_addr = wa.Offset;
					m_len = 1;
					uint val = wa.GetECUValue(mainMap);
					strOut = "Address = " + string.Format("{0:0000}", m_addr) + "," + 
						string.Format("0x{0:X4}", wa.Offset)
						+ "   Index = 0"; 
					strOut += "   Value = " + val.ToString() + "," +
						string.Format("0x{0:X4}", val) 
						+ "   Size = " + m_size.ToString();
				
					statusBarPanel1.Text = strOut;
				}
				else if (wa.IsRTD)
				{
					// Runtime data has no map address, so the status text is cleared.
					statusBarPanel1.Text = "";
				}
			}
		}


		private void OnSize(object sender, System.EventArgs e)
		{
			// The tab control fills the client area between the toolbar and the status bar. Each
			// of the first three datalog charts is two sevenths of the datalog tab height, and
			// chart 4 gets half of that height.
			toolBarMain.Location = new System.Drawing.Point(100,0);
			tabControl1.Location = new System.Drawing.Point(0, toolBarMain.Height);
			tabControl1.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - toolBarMain.Height - statusMain.Height);

			// Size the Datalog View
			dlLeftPanel.Size = new System.Drawing.Size(this.tpDatalog.Width - dlRightPanel.Width, this.tpDatalog.Height);
			int dlH = this.tpDatalog.Height;
			int chartHeight = dlH/7;

			System.Drawing.Size gsize = DashboardViewForm.Size;
			
			chart2D1.Size = new System.Drawing.Size(this.ClientSize.Width - gsize.Width, chartHeight * 2);
			chart2D1.ChartArea.Size = chart2D1.Size;

			chart2D3.Size = chart2D2.Size = chart2D1.Size;
			chart2D3.ChartArea.Size = chart2D2.ChartArea.Size = chart2D1.ChartArea.Size;

            chart2D4.ChartArea.Size = chart2D4.Size = new Size(chart2D1.Width, chart2D1.Height / 2); 
		}

		private void OnLeftPanelResize(object sender, System.EventArgs e)
		{
			ControlViewForm.Location = new System.Drawing.Point(0,0);
			ControlViewForm.Size = new System.Drawing.Size(leftPanel.Width, leftPanel.Height);
		}


		/// <summary>
		/// Lays out the right panel while layout is suspended. The graph takes the width left over
		/// after the dashboard and the height left over after the grid, the buttons are stacked on
		/// the graph, and then the grid, help and dashboard are placed.
		/// </summary>
		private void RightPanelResize()
		{
			rightPanel.SuspendLayout();
			System.Drawing.Size gsize = DashboardViewForm.Size;

			// gridHeight must be set here before ResizeGrid, which reads it to place the grid
			// band.
			this.gridHeight = wolfGrid.GetGridHeight();
            gridHeight += lblSelectedGrid.Height;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			wolf2D.Location = ixtaRio.Location = new System.Drawing.Point(0,0);
			wolf2D.Size = new System.Drawing.Size(rightPanel.Width- gsize.Width, rightPanel.Height - gridHeight);

			ixtaRio.Size = ixtaRio.ChartArea.Size = wolf2D.Size;

			wolf2D.ChartArea.Location = new System.Drawing.Point(0, wolf2D.Header.Size.Height);
			wolf2D.ChartArea.Size = new System.Drawing.Size((wolf2D.Size).Width, (wolf2D.Size).Height-5);
				
			// Put the Pushbuttons on Graph Views
			
			int x = (ixtaRio.Size).Width - btnGaugeEnable.Width - 20;
			// Each button sits 5 pixels below the one above. With 23-pixel buttons the tops fall
			// at 5, 33, 61, 89 and 117, all in a column 20 pixels left of the enable button's
			// right edge.
			int ystep = 5+showHideGraphBtn.Height;							// Breathing Space for Buttons
			int y = 5;
			showHideGraphBtn.Location = new System.Drawing.Point(x, y);
			y += ystep;
			btnGaugeEnable.Location = new System.Drawing.Point(x, y);
			y += ystep;
			btnMoveGraph.Location = new System.Drawing.Point(x, y);
			y += ystep;
			btnTrace.Location = new System.Drawing.Point(x, y);
			y += ystep;
			btn3DPointer.Location = new System.Drawing.Point(x, y);

			nodeIsRuntimeData = IsCurrentNodeRuntimeData();
			ResizeGrid();

			// Custom Form Size (scalars etc)	
			if(customForm != null && customForm.Visible)
				customForm.Size = wolf2D.Size;

			// The help display is resized only when no adjustable item is selected, or when the
			// item is adjustable and has no custom form name.
			if(wa==null || (wa!=null && (wa.IsAdjustable && wa.FormName.Length == 0)))
			{
				if(helpDisplay.Visible)
					helpDisplay.Size = wolf2D.Size;
			}

			DashboardViewForm.Location = new System.Drawing.Point(wolf2D.Width,0);
			DashboardViewForm.Size = new System.Drawing.Size(gsize.Width, rightPanel.Height);

			System.Drawing.Size wsize = new System.Drawing.Size(x, rightPanel.Height - gridHeight);
			ShowHideGraphDisplay(graphDisplayHidden, nodeIsRuntimeData);

			displayManager.ResizeManager(new System.Drawing.Point(0,0), wolf2D.Size, wsize);
			rightPanel.ResumeLayout();
		}

		/// <summary>
		/// Runtime data fills the grid from the top at full height. Any other node gets a band of
		/// gridHeight at the bottom of the control view, and the simple three-column layout is used
		/// only for adjustable items.
		/// </summary>
		public void ResizeGrid()
		{
            AdjustableDataItem wa = wtn.FirstAdjustable;

			if(wa != null)
			{
				if ( IsCurrentNodeRuntimeData() )
					SizeGridControls(0,0,wolf2D.Width, ControlViewForm.Height, true, true);
				else
				{
					SizeGridControls(0,
						ControlViewForm.Size.Height - gridHeight,
						wolf2D.Width,
						gridHeight,
						false,
						wa.IsAdjustable);
				}
			}
			ShowHideGraphDisplay(graphDisplayHidden, IsCurrentNodeRuntimeData());
		}

		public bool IsCurrentNodeRuntimeData()
		{
			return wtn.FolderID == 65535;		// Page 255, Folder 255
		}


		/// <summary>
		/// Splits width between the grid and the help text, places the selected-grid label below
		/// the graph, and draws the divider lines. For rtd the grid starts at the origin; otherwise
		/// it starts under the label.
		/// </summary>
		public void SizeGridControls(int x, int y, int width, int height, bool rtd, bool simple)
		{	
			wolfGrid.SuspendLayout();
			
			int newWidth = width;

			// Get the size of the wolf flex grid, if the help is viewable - adjust
			if(!rtd && mnuHelpText.Checked)
			{
				// For example, a width of 800 with helpPercentage 25 gives the grid 600 pixels and
				// the help panel the remaining 200.
				newWidth = width * (100 - helpPercentage) / 100;
			}

			// When the Ixtario graph is hidden the label moves to the top; otherwise it sits just
			// below the graph's height.
			int graphMinHeight = (visibleWolfGraphType == GraphDisplayType.Graph_Ixtario && graphDisplayHidden) ? 0 : wolf2D.Height;
			
			// Size and locate the Wolf Grid Label
			lblSelectedGrid.Location = new System.Drawing.Point(0, graphMinHeight);
			lblSelectedGrid.Size = new System.Drawing.Size(width, lblSelectedGrid.Height);
			selectedGridDivider.Location = new System.Drawing.Point(0, graphMinHeight);
			selectedGridDivider.Size = new System.Drawing.Size(width, 1);
			selectedGridDivider.BringToFront();

            // Size and locate the right Panel Divider Line
            rightPanelDashDivider.Location = new System.Drawing.Point(width, 0);
            rightPanelDashDivider.Size = new System.Drawing.Size(1, rightPanel.Size.Height);
            rightPanelDashDivider.BringToFront();


			// Locate the Wolf flex Grid
			if(!rtd)
			{
				wolfGrid.Location = new System.Drawing.Point(0, y + lblSelectedGrid.Height);
				wolfGrid.Size = new System.Drawing.Size(newWidth, height - lblSelectedGrid.Height + 1);
			}
			else
			{
				wolfGrid.Location = new System.Drawing.Point(0, 0);
				wolfGrid.Size = new System.Drawing.Size(newWidth, height);
			}
			wolfGrid.Visible = true;

			// Size the Grid Columns - see if scroll bar is showing
			if(simple)
			{
				// Treats each row as 17 pixels high. If the rows don't fit, the scroll bar width
				// is taken out before the width is split into three equal columns. With 20 rows,
				// any grid shorter than 340 pixels takes this branch.
				if(wolfGrid.Height < wolfGrid.Rows.Count * 17)
				{
					int vsbWidth = SystemInformation.VerticalScrollBarWidth +1;
                    wolfGrid.Cols[0].Width = (wolfGrid.Width - vsbWidth) / 3;
					wolfGrid.Cols[1].Width = (wolfGrid.Width - vsbWidth) / 3;
					wolfGrid.Cols[2].Width = (wolfGrid.Width - vsbWidth) / 3;
				}
				else
				{
					wolfGrid.Cols[0].Width = wolfGrid.Width / 3;
					wolfGrid.Cols[1].Width = wolfGrid.Width / 3;
					wolfGrid.Cols[2].Width = wolfGrid.Width / 3;

				}
			}
			
			helpText.Visible = lblHelp.Visible = mnuHelpText.Checked;
			if(helpText.Visible)
			{
				lblHelp.Location = new System.Drawing.Point(newWidth, wolfGrid.Location.Y);
				lblHelp.Size = new System.Drawing.Size(width - newWidth, wolfGrid.Rows.DefaultSize);
				lblHelp.Visible = true;
				
				helpText.Location = new System.Drawing.Point(newWidth, lblHelp.Location.Y + lblHelp.Height);
				helpText.Size = new System.Drawing.Size(width - newWidth, height - lblSelectedGrid.Height - lblHelp.Height);
				helpText.Visible = true;
			}
			wolfGrid.ResumeLayout();
		}


		// Events
		// ------

        /// <summary>
        /// Called when the currently visible folder view pane is resized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void OnRightPanelResize(object sender, System.EventArgs e)
		{
			if(wtn != null)
				RightPanelResize();
		}

		private void OnToggleColours(object sender, System.EventArgs e)
		{
			// Flips the light/dark profile and applies it to every view, including the datalog
			// charts through SetColours.
			lightProfile = !lightProfile;

			ControlViewForm.SetColours(lightProfile);
			wolf2D.SetColours(lightProfile);
			ixtaRio.SetColours(lightProfile);
			lblSelectedGrid.BackColor = lightProfile ? Color.White : Color.Black;
			lblSelectedGrid.ForeColor = lightProfile ? Color.Black : Color.White;
			rightPanel.BackColor = lightProfile ? Color.White : Color.Black;
			DashboardViewForm.SetColours(lightProfile);

			SetColours(lightProfile);			// Datalog Charts
		}

		private void SetColours(bool light)
		{
			chart2D1.BackColor = light ? Color.White : Color.Black;
            chart2D1.ForeColor = light ? Color.Black : Color.White;
			chart2D2.BackColor = light ? Color.White : Color.Black;
			chart2D2.ForeColor = light ? Color.Black : Color.White;
			chart2D3.BackColor = light ? Color.White : Color.Black;
			chart2D3.ForeColor = light ? Color.Black : Color.White;
            chart2D4.BackColor = light ? Color.White : Color.Black;
            chart2D4.ForeColor = light ? Color.Black : Color.White;
		}

		
		private void OnResizeDLRightPanel(object sender, System.EventArgs e)
		{
			// Size the Datalog View
			int dlH = this.tpDatalog.Height;
			// Uses integer sevenths of the tab height: charts 1 to 3 get two sevenths each and
			// chart 4 gets one. A height of 700 gives tops at 0, 200, 400 and 600; with 705 the
			// last 5 pixels stay unused.
			dlLeftPanel.Size = new System.Drawing.Size(this.tpDatalog.Width - dlRightPanel.Width, this.tpDatalog.Height);
			int chartHeight = dlH/7;

			chart2D1.Location = new System.Drawing.Point(0,0);
			chart2D1.Size = new System.Drawing.Size(dlLeftPanel.Width, chartHeight * 2);
			chart2D1.Interaction.Enabled = true;
			
			chart2D2.Location = new System.Drawing.Point(0, chartHeight*2);
			chart2D2.Size = new System.Drawing.Size(dlLeftPanel.Width, chartHeight * 2);

			chart2D3.Location = new System.Drawing.Point(0, chartHeight*4);
			chart2D3.Size = new System.Drawing.Size(dlLeftPanel.Width, chartHeight * 2);

			chart2D4.Location = new System.Drawing.Point(0, chartHeight*6);
			chart2D4.Size = new System.Drawing.Size(dlLeftPanel.Width, chartHeight);
			
		}

		/// <summary>
		/// Scrolls the charts to sbPos. A repaint is requested only when refreshNow is set or none
		/// of the first three painting flags is set. Each flag is set before its repaint, so later
		/// calls skip repainting while a flag remains set.
		/// </summary>
		public void SetChartScrollBar(int sbPos, bool refreshNow)
		{
			lblPlaying.Text = sbPos.ToString();
			dlt.ScrollCharts(sbPos);
			if ( refreshNow || ((!chart2D1_Painting) && (!chart2D2_Painting) && (!chart2D3_Painting)))
			{
				chart2D1_Painting =true;
				chart2D1.Repaint = true;
				chart2D2_Painting =true;
				chart2D2.Repaint = true;
				chart2D3_Painting =true;
				chart2D3.Repaint =true;
				chart2D4.Refresh();
			}
		}

		private void TabChanged(object sender, System.EventArgs e)
		{
            // Map tools stay disabled on the datalog tab or when no adjustable item is selected.
            // Axis buttons are enabled only for axes with a non-zero AxisRatio, and the Y button
            // is also disabled when there is no Y axis.
            AdjustableDataItem activeWolfAdjustableItem = wtn.FirstAdjustable;
	
			if(activeWolfAdjustableItem == null || (tabControl1.SelectedTab == tpDatalog))
			{
				tbbMapColour.Enabled =false;
				tbbXAxis.Enabled = false;
				tbbYAxis.Enabled =false;
				tbbIgnitionMap.Enabled =false;
			}
			else
			{
				tbbMapColour.Enabled =(activeWolfAdjustableItem.xAxis.AxisRatio != 0);
				tbbXAxis.Enabled = (activeWolfAdjustableItem.xAxis.AxisRatio != 0);
                if (activeWolfAdjustableItem.yAxis != null)
                    tbbYAxis.Enabled = (activeWolfAdjustableItem.yAxis.AxisRatio != 0);
                else
                    tbbYAxis.Enabled = false;
                tbbIgnitionMap.Enabled = (ControlViewForm.FindFolderName("Ignition Map") != null);
			}

			// File, load, runtime and view buttons are disabled on the datalog tab, and Save also
			// needs unsaved changes.
			tbbOpenFile.Enabled =(tabControl1.SelectedTab != tpDatalog);
			tbbSaveFile.Enabled = (tabControl1.SelectedTab != tpDatalog && needToSave);
			tbbLoad.Enabled = (tabControl1.SelectedTab != tpDatalog);
			tbbRuntimeUpdate.Enabled = (tabControl1.SelectedTab != tpDatalog);
			tbbOperatingPoint.Enabled = (tabControl1.SelectedTab != tpDatalog);
			tbbFuelMap.Enabled = (tabControl1.SelectedTab != tpDatalog);
			tbbTreeToggle.Enabled = (tabControl1.SelectedTab != tpDatalog);
			tbbShowNotes.Enabled = (tabControl1.SelectedTab != tpDatalog);
           
			// Give Focus to the Flex Grid Control if it Exists		
			wolfGrid.Focus();
		}

		//----------------------------  DATALOG TAB 


		private void OnOpenDatalogFile(object sender, System.EventArgs e)
		{
			string errString;
			int samples;
			UInt16 sampleSize;

			// On success errString holds the file name, which is used in the version message and
			// the filename label.
			if(dlc.OpenDatalogFile(out errString, out samples, out sampleSize)== true)
			{
                // Falls back to the file's FirmwareVersion when its RTD firmware version is 0. A
                // version without a runtime data definition stops playback setup.
                if (!wcrtd.VerifyRTDVersion(dlc.RTDFirmwareVersion == 0d ? dlc.FirmwareVersion : dlc.RTDFirmwareVersion)) 
                {
					MessageBox.Show("The file " + errString + " was created using an ECU firmware version of " + dlc.RTDFirmwareVersion +
						" trtdata.enc does not contain a Runtime data definition for this revision. Cannot play back this Data Log.", 
						"Error Playing back Data Log", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					return;
				}

				if(!DatalogTabShowing)
					tabControl1.SelectedTab = tpDatalog;

				// set the cursor
				Cursor.Current = Cursors.WaitCursor;

                // Setup physical sizes of items in dlc
                wcrtd.InitReadAreaSize(sampleSize);
				this.btnPlay.Enabled = true;
				this.tbDatalog.Enabled = true;

				PlaybackSlider_linearScale1.MinValue = 0;
				PlaybackSlider_linearScale1.MaxValue = 100;
				PlaybackSlider_linearNeedle1.StartValue = 0;
				PlaybackSlider_linearNeedle1.StopValue = 100;

				lblSamples.Text = samples.ToString();
                lblFilename.Text = GetShortDisplayName(errString.ToString(), 30);	
				playbackSampleIndex = 0;

                // InitDLTabData receives the current chart-4 menu state before it and bSummary are
                // cleared on the next lines.
                dlt.InitDLTabData(mnuChart4.Checked);
				this.cbPlaybackSpeed.Enabled = true;
				this.mnuChart4.Checked = this.bSummary = false;
				Cursor.Current = Cursors.Default;
			}
			else
			{
				this.tbDatalog.Enabled = false;
			}
			// Give Focus to the Flex Grid Control if it Exists		
			wolfGrid.Focus();
		}

		private void SetSamplesText(string s)
		{
			lblSamples.Text = s;
		}

		private void SetElapsedText(string s)
		{
			lblElapsed.Text = s;
		}

		private void SetPlayingText(string s)
		{
			lblPlaying.Text = s;
		}

		private void SetTBPos(int pos)
		{
			PlaybackSlider_linearNeedle1.Value = pos;
		}

		private void UpdatePlaybackTime(double time)
		{
			dlt.SetPlaybackTime(time);
		}


		private void EnableStop(bool bEnabled)
		{
			this.btnStop.Enabled = bEnabled;
		}

		private void EnablePlay(bool bEnabled)
		{
			this.btnPlay.Enabled = bEnabled;
		}
		
		private void EnableRecord(bool bEnabled)
		{
			this.btnRecord.Enabled = bEnabled;
		}

		private void EnablePause(bool bEnabled)
		{
			this.btnPause.Enabled = bEnabled;
		}

		private void EnableLoad(bool bEnabled)
		{
			this.btnLoad.Enabled = bEnabled;
		}

		/// <summary>
		/// Guarded by lock(this) so the playback thread and the UI read and write speed
		/// consistently.
		/// </summary>
		private double PlaybackSpeed
		{
		
			get{ lock(this) { return speed; } }
			set{ lock(this) { speed = value; } }
		}

		//--------------------------------------------- Generic Thread INTERFACE

		public bool IsPlaying()
		{
			return (ps == PlayStatus.Playing );
		}

		public bool IsAlive()
		{
			// Every PlayStatus other than Ended or Exit counts as alive, so a paused playback is
			// still alive.
			return (!(ps == PlayStatus.Ended || ps == PlayStatus.Exit));
		}

		public void EndPlayback()
		{
			ps = PlayStatus.Ended;
		}

	}
}
