/*
 * Handles the main form's chart and menu events. It keeps the scroll bars of chart2D1–chart2D3 in
 * step and turns left-button clicks or drags on chart2D4 into a playback sample index and playback
 * time. Each chart draws a red playback cursor while it paints. bDown records which chart the left
 * button went down on, and OnChartChanged copies that chart's scroll value to the other two. The
 * chartN_Painting flags and chartChanged then let the Paint handlers ask for one more repaint once
 * all three charts have painted. RefreshFolder rebuilds the selected node's (wtn) data table and
 * graph, and AdjustInjectorSize rescales millisecond values in MAP, refreshes the view and, when
 * online, sends MAP to the ECU.
 */
using HS_MRU;
using System;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using GALDALOR.Instruments;
using PribeRa;
using System.Timers;
using System.Data;
using System.Collections.Generic;
using System.Text;
using ECUDataForwarder;


namespace CalroRen
{
    public partial class frmMain : Form, IMRUClient
    {

        #region Charting
        #region Slider
        /// <summary>
        /// Sets the needle to the fixed value 20 without reading the trackbar position, then gives
        /// focus back to wolfGrid so keyboard input returns to the grid.
        /// </summary>
        private void OnSlideTrackbar(object sender, EventArgs e)
        {
            PlaybackSlider_linearNeedle1.Value = 20;
            wolfGrid.Focus();
        }
        #endregion

        #region Mouse for Synchronizer
        /// <summary>
        /// A right click goes to dlt.OnMouseDownChart and nothing else happens. A left click stores
        /// 1 in bDown, which makes OnChartChanged copy this chart's scroll value into the ax2 and
        /// ax3 scroll bars.
        /// </summary>
        private void OnChartMouseDown1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dlt.OnMouseDownChart(sender, e);
                return;
            }

            if (e.Button == MouseButtons.Left)
                this.bDown = 1;
        }
        /// <summary>
        /// Same as OnChartMouseDown1, but bDown = 2 makes OnChartChanged copy the value into ax1
        /// and ax3.
        /// </summary>
        private void OnChartMouseDown2(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dlt.OnMouseDownChart(sender, e);
                return;
            }

            if (e.Button == MouseButtons.Left)
                this.bDown = 2;
        }
        /// <summary>
        /// Same as OnChartMouseDown1, but bDown = 3 makes OnChartChanged copy the value into ax1
        /// and ax2.
        /// </summary>
        private void OnChartMouseDown3(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dlt.OnMouseDownChart(sender, e);
                return;
            }

            if (e.Button == MouseButtons.Left)
                this.bDown = 3;
        }
        #endregion        

        #region Events
        /// <summary>
        /// A left click seeks only when SamplesList exists and holds at least one sample;
        /// SamplesList is checked for null before Count is read.
        /// </summary>
        private void OnChartMouseDown4(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && dlc.SamplesList != null && dlc.SamplesList.Count > 0)
            {
                C1Chart curChart = (C1Chart)sender;
                UpdatePlaybackPositionsFromMouse(curChart, e);
            }
        }

        /// <summary>
        /// Fires on every mouse move while the left button is held, so dragging keeps seeking and
        /// scrubs through the log.
        /// </summary>
        private void OnChart4MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // so we are dragging the mouse with its button down
                C1Chart curChart = (C1Chart)sender;
                UpdatePlaybackPositionsFromMouse(curChart, e);
            }
        }

        /// <summary>
        /// Maps the click's X data value linearly onto sample indices, always using chart2D4's X
        /// axis range. Example: Min 0, Max 100, a click at X 25 and 400 samples give 25/100 = 0.25,
        /// then 0.25 × 400 = index 100. A click at X = Max gives exactly Count, which is clamped to
        /// Count - 1.
        /// </summary>
        private void UpdatePlaybackPositionsFromMouse(C1Chart chart, MouseEventArgs e)
        {
            // Without this guard the clamp below would produce index -1 on an empty list.
            if (dlc.SamplesList.Count == 0) return;

            // Only the plotting area proceeds; clicks on other chart regions are ignored.
            ChartRegionEnum chartRegion = chart.ChartRegionFromCoord(e.X,e.Y);
            
            // Only do anything when we are clicking directly inside the chart
            if (chartRegion.Equals(ChartRegionEnum.ChartArea))
            {
                double outx = 0;
                double outy = 0;
                                
                // Only the first chart group converts pixels to data values. If CoordToDataCoord
                // returns false, no playback state changes.
                ChartGroup chartGroup = chart.ChartGroups[0];
                //Convert the pixels to chart data coordinates.
                if (chartGroup.CoordToDataCoord(e.X, e.Y, ref outx, ref outy))
                {
                    //minimum X value of datalog
                    double xMin = this.chart2D4.ChartArea.AxisX.Min;
                    //maximum X value of datalog
                    double xMax = this.chart2D4.ChartArea.AxisX.Max;

                    double xRange = xMax - xMin;
                    double transformedX = outx - xMin;

                    double playbackPositionRangeFromZeroToOne = transformedX / xRange;
                    double rawIndex = playbackPositionRangeFromZeroToOne * dlc.SamplesList.Count;

                    this.playbackSampleIndex = (int)Math.Floor(rawIndex);

                    // can't be higher than count
                    if (playbackSampleIndex >= dlc.SamplesList.Count)
                        playbackSampleIndex = dlc.SamplesList.Count - 1;

                    // startRun and firstItem are reset together to the new position;
                    // OnChartChanged resets the same pair.
                    startRun = new TimeSpan(DateTime.Now.Ticks);
                    this.firstItem = (RuntimeDataReadState)dlc.SamplesList[playbackSampleIndex];
                    // Example: a sample at mSecs 15500 with startMS 500 gives (15500 - 500) / 1000
                    // = 15.0 seconds.
                    double position = (firstItem.mSecs - dlc.startMS) / 1000.0; // convert mSecs into Secs
                    // After the time is set, BeginInvoke queues SetChartScrollBar with the new
                    // index and false. The scroll bars are then moved after this handler returns,
                    // not inside it.
                    dlt.SetPlaybackTime(position);

                    // make sure they all move together
                    this.chart2D1.BeginInvoke(new SetChartScrollBarDelegate(SetChartScrollBar), new object[] { this.playbackSampleIndex, false });
                }
            }
        }

        #endregion

        #region Mouse events
        /// <summary>
        /// Clearing bDown stops OnChartChanged from syncing until the next left button down.
        /// Setting all three painting flags and Repaint makes every chart redraw once after the
        /// drag; each Paint handler clears its own flag again.
        /// </summary>
        private void OnChartMouseUp(object sender, MouseEventArgs e)
        {
            this.bDown = 0;
            this.chart2D1_Painting = true;
            this.chart2D1.Repaint = true;
            this.chart2D2_Painting = true;
            this.chart2D2.Repaint = true;
            this.chart2D3_Painting = true;
            this.chart2D3.Repaint = true;
        }
        #endregion
        #region Events
        /// <summary>
        /// While chartChanged is true, any further Changed event returns at once, including those
        /// raised by setting the other scroll bars below. It stays true until a Paint handler sees
        /// all three charts painted, or until no movement is found.
        /// </summary>
        private void OnChartChanged(object sender, EventArgs e)
        {
            if (this.chartChanged == true)
                return;

            if (this.bDown == 0)
                return;

            this.chartChanged = true;
            // lv keeps the previous scroll value so the code can tell whether the sender's
            // position really moved.
            double lv = this.lastValue;
            if (this.chart2D1 != null && sender == this.chart2D1)
            {
                this.lastValue = this.ax1.ScrollBar.Value;
            }
            if (this.chart2D2 != null && sender == this.chart2D2)
            {
                this.lastValue = this.ax2.ScrollBar.Value;
            }
            if (this.chart2D3 != null && sender == this.chart2D3)
            {
                this.lastValue = this.ax3.ScrollBar.Value;
            }

            // No movement: the flag is released at once and nothing is copied. The sample index
            // below is still recomputed.
            if (this.lastValue == lv)
            {
                this.chartChanged = false;
            }
            else
            {
                // Copies the value only into the two charts that were not pressed, as recorded by
                // the OnChartMouseDown handlers.
                switch (this.bDown)
                {
                    case 1:
                        this.ax2.ScrollBar.Value = this.lastValue;
                        this.ax3.ScrollBar.Value = this.lastValue;
                        break;
                    case 2:
                        this.ax1.ScrollBar.Value = this.lastValue;
                        this.ax3.ScrollBar.Value = this.lastValue;
                        break;
                    case 3:
                        this.ax1.ScrollBar.Value = this.lastValue;
                        this.ax2.ScrollBar.Value = this.lastValue;
                        break;
                }

                // A repaint of all three is requested only when none is still pending. If any
                // painting flag is true, that chart has not painted since its last request.
                if (this.chart2D1_Painting == false && this.chart2D2_Painting == false && this.chart2D3_Painting == false)
                {
                    this.chart2D1_Painting = true;
                    this.chart2D1.Repaint = true;
                    this.chart2D2_Painting = true;
                    this.chart2D2.Repaint = true;
                    this.chart2D3_Painting = true;
                    this.chart2D3.Repaint = true;
                }
            }

            // Get the sample #
            this.playbackSampleIndex = Convert.ToInt32(this.lastValue / this.ax1.ScrollBar.Step);
            // The playback start moves with the scroll position, in the same way as
            // UpdatePlaybackPositionsFromMouse.
            this.startRun = new TimeSpan(DateTime.Now.Ticks);
            // can't be higher than count
            if (this.playbackSampleIndex >= this.dlc.SamplesList.Count)
                this.playbackSampleIndex = this.dlc.SamplesList.Count - 1;

            // The index above is lastValue divided by ax1's Step, rounded by Convert.ToInt32 to
            // the nearest integer with halves going to even. Example: 250 / 10 = 25. Values past
            // the end are clamped to the last sample before it is read.
            this.firstItem = (RuntimeDataReadState)this.dlc.SamplesList[this.playbackSampleIndex];
        }

        /// <summary>
        /// Marks chart 1 as painted and switches its Repaint off. If it is the last of the three to
        /// paint while chartChanged is set, it clears chartChanged and requests one more repaint of
        /// all three, so charts moved by OnChartChanged redraw at their new scroll position. Then
        /// it draws the playback cursor.
        /// </summary>
        private void Chart2D1_Paint(object sender, PaintEventArgs e)
        {
            this.chart2D1_Painting = false;
            this.chart2D1.Repaint = false;

            if (this.chart2D1_Painting == false && this.chart2D2_Painting == false && this.chart2D3_Painting == false && this.chartChanged == true)
            {
                this.chartChanged = false;
                this.chart2D1.Repaint = true;
                this.chart2D2.Repaint = true;
                this.chart2D3.Repaint = true;
            }

            if (this.dlc.SamplesList.Count > 0)
            {
                // Get playback position in relation to chart width
                int posx1 = 0, posy1 = 0;
                // Converts CurrentPlaybackTime as an X data value (Y 0) into pixels. Only the X
                // pixel is used, and the red line spans the chart's full height.
                this.chart2D1.ChartGroups[0].DataCoordToCoord(dlt.CurrentPlaybackTime, 0.0, ref posx1, ref posy1); 
                e.Graphics.DrawLine(Pens.Red, new Point(posx1, 0), new Point(posx1, this.chart2D1.Height));
            }
        }

        /// <summary>
        /// Same handshake and cursor drawing as Chart2D1_Paint, for chart 2.
        /// </summary>
        private void Chart2D2_Paint(object sender, PaintEventArgs e)
        {
            this.chart2D2_Painting = false;
            this.chart2D2.Repaint = false;

            if (this.chart2D1_Painting == false && this.chart2D2_Painting == false && this.chart2D3_Painting == false && this.chartChanged == true)
            {
                this.chartChanged = false;
                this.chart2D1.Repaint = true;
                this.chart2D2.Repaint = true;
                this.chart2D3.Repaint = true;
            }

            if (this.dlc.SamplesList.Count > 0)
            {
                // Get playback position in relation to chart width
                int posx1 = 0, posy1 = 0;
                this.chart2D2.ChartGroups[0].DataCoordToCoord(dlt.CurrentPlaybackTime, 0.0, ref posx1, ref posy1); 
                e.Graphics.DrawLine(Pens.Red, new Point(posx1, 0), new Point(posx1, this.chart2D2.Height));
            }
        }

        /// <summary>
        /// Same handshake and cursor drawing as Chart2D1_Paint, for chart 3.
        /// </summary>
        private void Chart2D3_Paint(object sender, PaintEventArgs e)
        {
            this.chart2D3_Painting = false;
            this.chart2D3.Repaint = false;

            if (this.chart2D1_Painting == false && this.chart2D2_Painting == false && this.chart2D3_Painting == false && this.chartChanged == true)
            {
                this.chartChanged = false;
                this.chart2D1.Repaint = true;
                this.chart2D2.Repaint = true;
                this.chart2D3.Repaint = true;
            }

            if (this.dlc.SamplesList.Count > 0)
            {
                // Get playback position in relation to chart width
                int posx1 = 0, posy1 = 0;
                this.chart2D3.ChartGroups[0].DataCoordToCoord(dlt.CurrentPlaybackTime, 0.0, ref posx1, ref posy1); 
                e.Graphics.DrawLine(Pens.Red, new Point(posx1, 0), new Point(posx1, this.chart2D3.Height));
            }
        }

        /// <summary>
        /// Chart 4 is not part of the scroll handshake, so it only draws the playback cursor.
        /// </summary>
        private void Chart2D4_Paint(object sender, PaintEventArgs e)
        {
            if (this.dlc.SamplesList.Count > 0)
            {
                // Get playback position in relation to chart width
                int posx1 = 0, posy1 = 0;
                this.chart2D4.ChartGroups[0].DataCoordToCoord(dlt.CurrentPlaybackTime, 0.0, ref posx1, ref posy1);
                e.Graphics.DrawLine(Pens.Red, new Point(posx1, 0), new Point(posx1, this.chart2D4.Height));
            }
        }
        /// <summary>
        /// The dialog is modal. Charts are rebuilt only if it reports UpdateCharts, and the current
        /// check state of the chart 4 menu item is passed along.
        /// </summary>
        private void OnClickColours(object sender, System.EventArgs e)
        {
            this.colourChooser.ShowDialog();
            if(this.colourChooser.UpdateCharts == true)
                dlt.RefreshCharts(this.mnuChart4.Checked);
        }

        /// <summary>
        /// Runs each time the View menu opens, so the chart 4 item can only be used while the
        /// datalog tab is showing.
        /// </summary>
        private void OnViewPopup(object sender, System.EventArgs e)
        {
            mnuChart4.Enabled = this.DatalogTabShowing;
        }


        /// <summary>
        /// bSummary and the menu check always hold the same value, and the charts are rebuilt with
        /// the new state.
        /// </summary>
        private void OnChart4(object sender, EventArgs e)
        {
            this.bSummary = !this.bSummary;
            this.mnuChart4.Checked = this.bSummary;
            dlt.RefreshCharts(this.mnuChart4.Checked);
        }
        /// <summary>
        /// PathCompactPathEx writes a shortened form of longName into sb, which has room for 2 ×
        /// maxLen + 2 characters; that text is returned when the call reports success. On failure,
        /// or when the library is absent, the full longName is returned.
        /// </summary>
        private string GetShortDisplayName(string longName, int maxLen)
        {
            StringBuilder sb = new StringBuilder(maxLen + maxLen + 2);
            try
            {
                if (PathCompactPathEx(sb, longName, maxLen, 0))
                {//shortName file will fit into maxLen so here it is
                    return sb.ToString();
                }
            }
            catch (DllNotFoundException)
            {
                // No shlwapi on this platform (Mono): the name is shown as it is.
            }
            //can't shorten the name do it manually.
            return longName;
        }
        #endregion
        #endregion


        #region Modules
        /// <summary>
        /// Shows the modules dialog modally, passing this form to its constructor.
        /// </summary>
        private void OnClickModules(object sender, System.EventArgs e)
		{
			frmModules fm = new frmModules(this);
			if(fm != null)
				fm.ShowDialog();
		}
		#endregion
		#region Online Map Manipulation
        /// <summary>
        /// The button is lime green while the modal dialog is open, because ShowDialog blocks, and
        /// turns dark gray once it closes.
        /// </summary>
        private void OnAdjustGraph(object sender, System.EventArgs e)
        {
            frmAdjustGraph fm = new frmAdjustGraph(this.ixtaRio, this.wolfReg);
            if (fm != null)
            {
                btnMoveGraph.BackColor = Color.LimeGreen;
                fm.ShowDialog();
                btnMoveGraph.BackColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Mouse presses on the 2D graph are handled entirely by wolf2D.
        /// </summary>
        private void Chart2DMouseDown(object sender, MouseEventArgs e)
        {
            this.wolf2D.Chart2DMouseDown(sender, e);
        }

        /// <summary>
        /// Entering either graph hands focus straight back to wolfGrid.
        /// </summary>
        private void On2DGraphEnter(object sender, EventArgs e)
        {
            wolfGrid.Focus();
        }
        private void On3DGraphEnter(object sender, EventArgs e)
        {
            wolfGrid.Focus();
        }
        /// <summary>
        /// Mouse presses on the 3D graph are handled entirely by ixtaRio.
        /// </summary>
        private void Chart3DMouseDown(object sender, MouseEventArgs e)
        {
            this.ixtaRio.Chart3DMouseDown(sender, e);
        }

        /// <summary>
        /// Key presses on the 3D graph are forwarded to ixtaRio.
        /// </summary>
        private void Chart3DOnKeyDown(object sender, KeyEventArgs e)
        {
            this.ixtaRio.OnKeyDown(sender, e);
        }

        /// <summary>
        /// If wtn's first item is adjustable, the item shown is the one for the selected row: grid
        /// row N maps to AdjustableItems[N - 1]. Otherwise the first item is used. If the node has
        /// no items, nothing is updated.
        /// </summary>
        private void AfterSelChanged(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            AdjustableDataItem adj = this.wtn.FirstAdjustable;
            if (adj == null)
                return;

            if (adj.IsAdjustable)
                adj = this.wtn.AdjustableItems[wolfGrid.RowSel - 1];

            // Builds RTF with the name in bold, then ends bold and starts a new paragraph, then
            // the help text. Example: name "Idle" with help "a\nb" gives {\rtf1\ansi \b
            // Idle\b0\par a\par b}.
            string rtf = @"{\rtf1\ansi \b ";
            string helpText = adj.HelpText;
            helpText = helpText.Replace(@"\n", @"\par "); // format new lines
            rtf += adj.Name;
            rtf += @"\b0\par ";
            rtf += helpText;
            rtf += "}";
            this.helpText.Rtf = rtf;

            // make sure there is no block selection
            CellRange r = this.wolfGrid.Selection;
            // When the selection spans more than one column, the help text is still shown, but the
            // saved cell and the address bar keep their previous values.
            if(r.c1 != r.c2)
                return;

            // The saved row and column are stored on wtn so RefreshFolder can reselect the same
            // cell with wolfGrid.Select(SavedRow, SavedCol).
            if(wolfGrid.RowSel != -1 && wolfGrid.ColSel != -1)
            {
                if(adj.IsAdjustable)
                    adj = this.wtn.AdjustableItems[wolfGrid.RowSel - 1];

                this.wtn.SavedRow = this.wolfGrid.RowSel;
                this.wtn.SavedCol = this.wolfGrid.ColSel;
            }

            // The address bar follows the item chosen above, which depends on the row for
            // adjustable nodes.
            UpdateAddressBar(adj);
        }


        /// <summary>
        /// Variant for wtn_FuelMap. It always shows the first item's help, reads the selection from
        /// wolfGrid and saves it on wtn_FuelMap.
        /// </summary>
        private void AfterSelChanged_FuelMap(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            AdjustableDataItem adj = this.wtn_FuelMap.FirstAdjustable;

            string rtf = @"{\rtf1\ansi \b ";
            string helpText = adj.HelpText;
            helpText = helpText.Replace(@"\n", @"\par "); // format new lines
            rtf += adj.Name;
            rtf += @"\b0\par ";
            rtf += helpText;
            rtf += "}";
            this.helpText.Rtf = rtf;

            // make sure there is no block selection
            CellRange r = this.wolfGrid.Selection;
            if (r.c1 != r.c2)
                return;

            if (wolfGrid.RowSel != -1 && wolfGrid.ColSel != -1)
            {
                this.wtn_FuelMap.SavedRow = wolfGrid.RowSel;
                this.wtn_FuelMap.SavedCol = wolfGrid.ColSel;
            }

            UpdateAddressBar(adj);
        }

        #endregion
        #region Helptext
        /// <summary>
        /// The right panel is resized after toggling so the layout accounts for the help area's new
        /// state.
        /// </summary>
        private void OnClickHelpText(object sender, EventArgs e)
        {
            ToggleHelp();
            RightPanelResize();
        }
        #endregion
		#region Button Clicks
		/// <summary>
		/// The wizard edits wtn. Only on OK is the curve queued for writing at the first item's
		/// Offset, and when online the user can still decline, in which case nothing is queued.
		/// </summary>
		private void OnClickSlope(object sender, System.EventArgs e)
		{
			frmSlopeWizard fs = new frmSlopeWizard(this.wtn);
			if(fs != null)
			{
				if(fs.ShowDialog() == DialogResult.OK)
				{
					if(this.Online)
					{
						if(MessageBox.Show("You are online with an ECU, if you continue the ECU will be updated with that curve. Continue?","Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
							return;
					}
					AdjustableDataItem adj = this.wtn.FirstAdjustable;
					WolfGrid.OnAddToQueueWrapper(adj.Offset,fs.CurveData);
				}
			}
		}

		/// <summary>
		/// Opens the memory dialog on wolfGrid with the current m_addr, m_size and m_len values.
		/// </summary>
		private void OnClickMemory(object sender, System.EventArgs e)
		{
			frmMemory fm = new frmMemory(this.wolfGrid,this.m_addr,this.m_size,this.m_len);
			if(fm != null)
				fm.ShowDialog();
		}

		/// <summary>
		/// The datalog loop flag and the menu check always hold the same value.
		/// </summary>
		private void OnMenuLoop(object sender, EventArgs e)
		{
			this.datalogLoopMode = !this.datalogLoopMode;            
			this.mnuLoop.Checked = this.datalogLoopMode;
		}

		/// <summary>
		/// The current position is shown on the 3D graph only when rtdCurrent is set, using the
		/// grid's ZValue.
		/// </summary>
		private void OnLabelChange(object sender, EventArgs e)
		{
            if(this.rtdCurrent != null)
                ixtaRio.ShowCurrentPos(this.rtdCurrent, this.wolfGrid.ZValue);

		}

        /// <summary>
        /// The timer is stopped first so the Getting Started help page opens only once.
        /// </summary>
        private void OnFirstRunTimerTick(object sender, System.EventArgs e)
        {
            this.firstRunTimer.Stop();
            ControlViewForm.OpenHelpWindow("Front page", "Getting Started");

        }

		/// <summary>
		/// Each call reads an .enc file from this.cd and writes the decrypted output beside it
		/// under the name given, in the order of the calls.
		/// </summary>
		public void Decrypt()
		{
			// Instantiate the object
			IxdeLio enc = new IxdeLio();
			if(enc != null)
			{
				// required groceries
				enc.DecryptFile(this.cd + "\\tapp.enc",this.cd + "\\tapp.cfg");
				enc.DecryptFile(this.cd + "\\trtdata.enc",this.cd + "\\trtdata.csv");
				enc.DecryptFile(this.cd + "\\tfolder.enc",this.cd + "\\tfolder.csv");
                enc.DecryptFile(this.cd + "\\tfoldermem.enc", this.cd + "\\tfolder.mem");
				enc.DecryptFile(this.cd + "\\taltnames.enc", this.cd + "\\taltnames.csv");
                enc.DecryptFile(this.cd + "\\tfoldermem.enc", this.cd + "\\tfolder.mem");
				enc.DecryptFile(this.cd + "\\tfolderimport.enc",this.cd + "\\tfolderimport.csv");
				enc.DecryptFile(this.cd + "\\tfolderimportmem.enc",this.cd + "\\tfolderimport.mem");
				return;
			}
			MessageBox.Show("Error Decrypting Configuration Files");
		}

        /// <summary>
        /// The menu check is toggled first. The timer starts only when the first item is a fuel or
        /// ignition map, the item is now checked, and the user accepts the warning. Declining
        /// unchecks the item and leaves the timer as it was. Every other case stops the timer,
        /// clears the 3D label and greys the button.
        /// </summary>
        private void OnClickFloating(object sender, System.EventArgs e)
        {
            AdjustableDataItem adj = this.wtn.FirstAdjustable;
            this.mnuFloating.Checked = !this.mnuFloating.Checked;

            if (adj.FuelOrIgnitionMap && this.mnuFloating.Checked == true)
            {
                if (MessageBox.Show("Enabling the 3D Graph Pointer is a large CPU resource consumer that can cause unexpected results with the User Interface. Continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    this.mnuFloating.Checked = false;
                    return;
                }
                
                this.labelTimer.Start();
                this.btn3DPointer.BackColor = Color.LimeGreen;
            }
            else
            {
                this.labelTimer.Stop();
                this.ixtaRio.ClearLabel();
                this.btn3DPointer.BackColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Loads the import configuration into a separate WolfTree, so the main tree is untouched
        /// if loading fails. The import dialog then receives that tree, the main root and the
        /// alternate names file path.
        /// </summary>
        private void OnClickImport(object sender, System.EventArgs e)
        {
            WolfTree wt2 = new WolfTree();
            if (!ControlViewForm.LoadPersonalityFile(this.cd + "\\tfolderimport.enc", this.cd + "\\tfolderimportmem.enc", wt2))
            {
                MessageBox.Show("Cannot Load the Configuration Files tfolderimport.enc and tfolderimportmem.enc");
                return;
            }

            frmImport fm = new frmImport(wt2,
                ControlViewForm.Root,
                this.aboutForm.Line3,
                this.cd + "//taltnames.enc");
            if (fm != null)
            {
                fm.ShowDialog();
                // A map is applied only if the dialog produced one. When online, accepting takes
                // rww offline first, so UpdateMainMap changes the screen only.
                if (fm.ImportedMap != null)
                {
                    if (this.Online)
                    {
                        if (MessageBox.Show("The PC Software will go offline with the connected ECU and the import will be done only to the Screen. Continue?", "Online with ECU", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                        else
                            rww.Online = false;
                    }
                    UpdateMainMap(fm.ImportedMap, true);
                }
            }
        }
		#endregion
		#region Events

        /// <summary>
        /// Lets wolfGrid switch its trace state, then returns focus to the grid.
        /// </summary>
        private void OnTrace(object sender, EventArgs e)
        {
            this.wolfGrid.HandleTraceState();
            wolfGrid.Focus();
        }

		/// <summary>
		/// The PDF path is wrapped in quotes so spaces in this.cd survive as a single argument. Any
		/// failure to start the viewer is shown as the full exception text.
		/// </summary>
		private void OnPinouts(object sender, EventArgs e)
		{
			try				
			{			
				acro.StartInfo.FileName = "AcroRd32.exe";
				acro.StartInfo.Arguments = "\"" + this.cd + "//pinout.pdf\"";
				acro.Start();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Any exception from opening the help window is shown as its full text instead of
		/// propagating.
		/// </summary>
		private void OnHelpFrontpage(object sender, EventArgs e)
		{
			try				
			{			
                ControlViewForm.OpenHelpWindow("Front page", "Getting Started");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}

        }
		/// <summary>
		/// The dialog starts from the injector dead time read from MAP. Values are rescaled only
		/// when it returns OK and its Apply flag is set.
		/// </summary>
		private void OnRescaler(object sender, EventArgs e)
		{
			frmFuelRescaler fm = new frmFuelRescaler(
                ControlViewForm.GetInjectorDeadTime(this.MAP));
            if (fm != null)
            {
                if (fm.ShowDialog() == DialogResult.OK && fm.Apply)
                {
                    AdjustInjectorSize(fm.DeadTime, fm.MultiplyingFactor);
                }
            }
		}
        /// <summary>
        /// Has two paths. Adjustable or runtime nodes get a simple table and the grid alone, with
        /// both graphs hidden. Table nodes get a full data table plus a 2D or 3D graph. In both
        /// paths AfterSelChanged is detached while the grid is rebuilt, then the saved cell is
        /// reselected.
        /// </summary>
        private void RefreshFolder(bool forceDataTableRefresh)
        {
            AdjustableDataItem adj = wtn.FirstAdjustable;
            if (adj == null)
                return;

            if (adj.IsAdjustable || adj.IsRTD)
            {
                bool forceSetRTD = false; // force it to look for Description from.....

                // Multi-input setup runs only when the node has both a multi-input variable and a
                // switch point.
                if (wtn.ContainsMultiInputVariable && wtn.ContainsMultiInputSwitchPoint)
                    wtn.SetupMultiInputVariable(this.MAP);

                bool bTemp = false;
                
                if (wtn.ContainsHysterisis)
                    wtn.SetupHysterisisInputVariable(this.MAP);

                // forceSetRTD and bTemp are set to false above, so a new simple table is built
                // when wtn has none or the caller passes true.
                if (!wtn.HasTable || forceSetRTD || bTemp || forceDataTableRefresh)
                {
                    WolfDataTable wdt = new WolfDataTable(
                        ControlViewForm.GetFolderString(wtn),
                        null);

                    wdt.CreateSimpleTable(wtn, this.MAP);
                    wtn.DataTable = wdt;

                    // Only the first row whose column 0 is "Description" renames the node, using
                    // column 1.
                    foreach (DataRow dr in wdt.Rows)
                    {
                        if ((string)dr[0] == "Description")
                        {
                            wtn.UpdateDisplayName((string)dr[1]);
                            break;
                        }
                    }
                }

                wolf2D.Visible = false;
                ixtaRio.Visible = false;

                // Setting Graph_None first makes ChangeGrid receive false for its 3D flag.
                this.visibleWolfGraphType = GraphDisplayType.Graph_None;
                
                // With the handler detached, selection changes during ChangeGrid do not overwrite
                // SavedRow/SavedCol or the help text. The handler is attached again before the
                // saved cell is selected.
                wolfGrid.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
                wolfGrid.ChangeGrid(wtn, visibleWolfGraphType == GraphDisplayType.Graph_Ixtario);
                wolfGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
                wolfGrid.Select(this.wtn.SavedRow, this.wtn.SavedCol);

                return;

            }

            if (adj.IsTable)
            {
                // LastRow and LastCol are reset to -1 whenever a table node is shown.
                this.wtn.LastRow = -1;
                this.wtn.LastCol = -1;

                // When the 3D multi-axis setup reports true, the cached table is dropped.
                if (adj.IsMulti3DInputAxis)
                    if (SetupMulti3DAxis(adj))
                        wtn.DataTable = null;
                
                // The out parameter replaces the caller's forceDataTableRefresh with the value
                // SetupMulti2DAxis reports. If setup fails, a message is shown and the code
                // continues.
                if (adj.IsMulti2DInputAxis)
                    if (!SetupMulti2DAxis(adj,out forceDataTableRefresh))
                        MessageBox.Show("Missing bMultiInputAxis128 for Folder");

                // Fuel or ignition map nodes, found by their text, get PSI boost values calculated
                // over the whole tree. If the result is boosted, the table is always rebuilt, with
                // a custom column list that is left empty, whatever HasTable says.
                bool boosted = false;
                //For Boosted Calibrations
                if (wtn.Text.Contains("Fuel Map") || wtn.Text.Contains("Ignition Map"))
                {
                    boostCalculator.CalculatePSIBoostValues(ControlViewForm.Root.Nodes, this.MAP, boostRanges);
                    if (boostCalculator.Boosted)
                    {
                        List<WolfDataTable.CustomDataColumn> customCalsPSI = new List<WolfDataTable.CustomDataColumn>();

                        if (!boostCalculator.IsSetup)
                            boostCalculator.CalculatePSIBoostValues(ControlViewForm.Root.Nodes, this.MAP, boostRanges);
                        
                        WolfDataTable wdt = new WolfDataTable(
                        ControlViewForm.GetFolderString(wtn),
                        customCalsPSI);

                        // create the table following the xAxis.Count, yAxis.Count and ECU Data Type Pattern
                        if (wdt.CreateDataTable(wtn, this.MAP) == null)
                        {
                            MessageBox.Show("Error Creating DataTable for this adjustable " + adj.xAxis.ToString() + " not implemented properly or Corrosponsing yAxis type missing");
                            return;
                        }
                        wtn.DataTable = wdt;
                        boosted = true;
                    }
                }

                
                // Non-boosted tables are rebuilt only when missing or forced. The "Calibration
                // Table" node recalculates boost values first.
                if (!boosted)
                {
                    if (!wtn.HasTable || forceDataTableRefresh)
                    {
                        WolfDataTable wdt = null;
                        if (wtn.Text == "Calibration Table")
                        {
                            boostCalculator.CalculatePSIBoostValues(ControlViewForm.Root.Nodes, this.MAP, boostRanges);
                        }
                        // now fetch table
                        wdt = new WolfDataTable(
                        ControlViewForm.GetFolderString(wtn),
                        null);
                        // create the table following the xAxis.Count, yAxis.Count and ECU Data Type Pattern
                        if (wdt.CreateDataTable(wtn, this.MAP) == null)
                        {
                            MessageBox.Show("Error Creating DataTable for this adjustable " + adj.xAxis.ToString() + " not implemented properly or Corrosponsing yAxis type missing");
                            return;
                        }
                        wtn.DataTable = wdt;
                    }
                }
                

                // Is2DGraph decides which graph is shown. visibleWolfGraphType records the choice
                // for ChangeGrid and ShowHideGraphDisplay.
                if (adj.Is2DGraph)
                {
                    // flag 2d graph for the picture to be shown
                    visibleWolfGraphType = GraphDisplayType.Graph_Wolf2d;

                    wolf2D.Visible = true;
                    ixtaRio.Visible = false;

                    wolf2D.Change2DGraph(wtn);
                }
                else
                {
                    // flag 3d graph for the picture to be shown
                    visibleWolfGraphType = GraphDisplayType.Graph_Ixtario;
                    
                    wolf2D.Visible = false;
                    ixtaRio.Visible = true;
                    
                    ixtaRio.Change3DGraph(wtn);
                }

                wolfGrid.AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
                // Only a boosted table built in this call gives the grid the PSI boost values.
                if (boostCalculator.Boosted && boosted)
                {
                    wolfGrid.ChangeGrid(wtn, boostCalculator.PsiBoostValues, visibleWolfGraphType == GraphDisplayType.Graph_Ixtario);
                }
                else
                    wolfGrid.ChangeGrid(wtn, visibleWolfGraphType == GraphDisplayType.Graph_Ixtario);

                wolfGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterSelChanged);
                wolfGrid.Select(this.wtn.SavedRow, this.wtn.SavedCol);
            }
        }
        /// <summary>
        /// Refreshes wtn_FuelMap's existing table from the graph: 2D reads wolf2D's first series,
        /// while 3D updates the table and pushes its DataSet3D to ixtaRio. Then the grid is
        /// rebound. With no table, only the address bar is updated.
        /// </summary>
        public void UpdateView_FuelMap()
        {
            AdjustableDataItem adj = this.wtn_FuelMap.FirstAdjustable;

            if (adj == null)
                return;
            
            WolfDataTable wdt = wtn_FuelMap.DataTable;

            if (wdt != null)
            {
                if (wtn_FuelMap.DataTable == null)
                {
                    MessageBox.Show("No data table exists for this adjustable contact GALRILOR" + adj.xAxis.ToString() + " not implemented properly or Corrosponsing yAxis type missing");
                    return;
                }
                
                if (adj.Is2DGraph)
                {
                    wtn_FuelMap.DataTable = wdt.Update2DDataTable(wolf2D.ChartGroups[0].ChartData.SeriesList[0], wtn_FuelMap, this.MAP);
                }
                else
                {
                    wtn_FuelMap.DataTable = wdt.Update3DDataTable(wtn_FuelMap, this.MAP);
                    ixtaRio.ChartGroups[0].ChartData.SetGrid = wdt.DataSet3D;
                }

                wolfGrid.DataSource = wtn_FuelMap.DataTable;
                wolfGrid.Refresh();
            }

            // Uses the same row-to-item mapping as AfterSelChanged: grid row N maps to
            // AdjustableItems[N - 1].
            adj = wtn_FuelMap.FirstAdjustable;
            if (adj.IsAdjustable)
                adj = wtn_FuelMap.AdjustableItems[wolfGrid.RowSel - 1];

            UpdateAddressBar(adj);
        }
        #endregion
        
        /// <summary>
        /// Order matters: MAP is rewritten first, RefreshFolder(true) forces the tables to rebuild
        /// from the new MAP, and only then is MAP sent to the ECU when online.
        /// </summary>
        private void AdjustInjectorSize(double deadTime, double multiFactor)
        {
            AdjustInjectorSize(ControlViewForm.Root.Nodes, deadTime, multiFactor);
            RefreshFolder(true);
            
            RightPanelResize();

            if (this.Online)
                DataToECU(MAP);
        }

        #region FONTS
        /// <summary>
        /// The two font menu items are kept mutually exclusive. RefreshFolder(false) redraws
        /// without forcing a table rebuild.
        /// </summary>
        private void OnLargeFont(object sender, EventArgs e)
        {
            this.wolfGrid.SmallGrid = this.mnuSmall.Checked = false;
            this.mnuLarge.Checked = true;
            wolfReg.SetFontFlag(false);
            
            RefreshFolder(false);
            
            RightPanelResize();
        }

        /// <summary>
        /// Mirror of OnLargeFont for the small grid font.
        /// </summary>
        private void OnSmallFont(Object sender, EventArgs e)
        {
            this.wolfGrid.SmallGrid = this.mnuSmall.Checked = true;
            this.mnuLarge.Checked = false;
            wolfReg.SetFontFlag(true);

            RefreshFolder(false);
            
            RightPanelResize();
        }
        #endregion

        #region version 1.57
        /// <summary>
        /// Walks every node and its children. Each item whose data type is iMilliSecond, except
        /// aiFC_InjectorDeadTime, is scaled around the dead time as newVal = (val - deadTime) ×
        /// multiFactor + deadTime. Example: 5.0 with dead time 1.0 and factor 0.8 gives 4.0 × 0.8 +
        /// 1.0 = 4.2.
        /// </summary>
        private void AdjustInjectorSize(TreeNodeCollection tnc, double deadTime, double multiFactor)
        {
            foreach (WolfTreeNode wt in tnc)
            {
                foreach (AdjustableDataItem adj in wt.AdjustableItems)
                {
                    if (adj.ECUDataType is iMilliSecond && adj.NastyName != "aiFC_InjectorDeadTime")
                    {
                        if (adj.IsAdjustable)
                        {
                            object outValue = null;
                            // The current value is read from MAP as text and parsed to a number.
                            double val = double.Parse(adj.SetValue(MAP));
                            double newVal = ((val - deadTime) * multiFactor) + deadTime;

                            // The new value is passed through VerifyValue, and the item's buffer
                            // is then written back into MAP as two bytes at Offset and Offset + 1.
                            adj.VerifyValue(newVal.ToString(), ref outValue);
                            byte[] tmpBuf = adj.GetBuffer();

                            MAP[(int)adj.Offset] = tmpBuf[0];
                            MAP[adj.Offset + 1] = tmpBuf[1];
                        }
                        else
                        {
                            if (adj.IsTable)
                            {
                                // For tables, ECU values are initialised first, then every cell is
                                // rescaled, stored in the item and written into MAP.
                                adj.InitECUValues();
                                for (int yloop = 0; yloop < adj.yAxis.Count; yloop++)
                                {
                                    for (int xloop = 0; xloop < adj.xAxis.Count; xloop++)
                                    {
                                        object outValue = null;
                                        double val = double.Parse(adj.SetValue(xloop, yloop, MAP));
                                        double newVal = ((val - deadTime) * multiFactor) + deadTime;

                                        adj.VerifyValue(newVal.ToString(), ref outValue);
                                        adj.SetValue(xloop, yloop, outValue);
                                        byte[] tmpBuf = adj.GetBuffer(xloop, yloop);

                                        // Rows are stored in reverse y order. Example: 16 columns,
                                        // 12 rows, 2 bytes per value, xloop 3, yloop 0 gives 11 ×
                                        // 16 × 2 + 3 × 2 = 358.
                                        int index = (adj.yAxis.Count - 1 - yloop) * adj.xAxis.Count * adj.ECUDataType.BytesNeeded + (xloop * adj.ECUDataType.BytesNeeded);
                                        MAP[(int)adj.Offset + index] = tmpBuf[0];
                                        MAP[(int)adj.Offset + index + 1] = tmpBuf[1];
                                    }
                                }
                            }
                        }
                    }
                }
                // A node's own items are handled before its child nodes.
                AdjustInjectorSize(wt.Nodes, deadTime, multiFactor); // Recursively go thru the tree
            }
        }
        #endregion version 1.57


        #region Graph and Map hiding
        /// <summary>
        /// Each press flips the current hidden state for the current node type.
        /// </summary>
        private void OnPressShowHideGraphBtn(object sender, MouseEventArgs e)
        {
            ShowHideGraphDisplay(!graphDisplayHidden, nodeIsRuntimeData);
        }

        /// <summary>
        /// Acts only when the button is not disabled and the 3D graph is showing. In every other
        /// case the button is hidden and disabled, and for runtime data the display manager and
        /// gauge button are hidden too. When acting, runtime nodes get no button.
        /// </summary>
        private void ShowHideGraphDisplay(bool isHidden, bool isRtd)
        {
            if (!showHideBtnDisabled && visibleWolfGraphType == GraphDisplayType.Graph_Ixtario)
            {
                 graphDisplayHidden = isHidden;

                 showHideGraphBtn.Enabled = !isRtd;
                 showHideGraphBtn.Visible = !isRtd;

                if (graphDisplayHidden)
                {
                    HideGraph(isRtd);
                }
                else
                {
                    ShowGraph(isRtd);
                }

                // The button is brought in front of the graph and grid, and the grid cells are
                // resized to fill the new space.
                showHideGraphBtn.BringToFront();
                wolfGrid.UpdateCellsToFillGrid();
            }
            else
            {
                showHideGraphBtn.Enabled = false;
                showHideGraphBtn.Visible = false;
                if (isRtd)
                {
                    displayManager.Visible = false;
                    btnGaugeEnable.Visible = false;
                }
            }
        }
        #endregion
    }
}
