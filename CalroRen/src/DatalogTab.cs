/*
 * Drives four datalog charts that share one time axis. InitDatalogTab stores the charts and their
 * collaborators, InitDLTabData turns logged samples into per-channel series, and RefreshCharts and
 * SetupChart bind those series to left and right Y axes. Series live in two hashtables keyed by
 * channel context text: one holds converted values, the other holds byte values under a key with a
 * "Scaled" suffix, and only the summary view on chart four plots the byte values. Charts one to
 * three scroll over the m_min to m_max range, while chart four shows that whole range. Context
 * menus let a user move a channel onto either axis, and the color chooser records each assignment.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using PribeRa;

namespace CalroRen
{
	/// <summary>
	/// Summary description for DatalogTab.
	/// </summary>
	public class DatalogTab
	{
		#region Class Members

		/// <summary>
		/// Title given to the hidden Y axis of chart four's summary view.
		/// </summary>
		private const string strAll = "ALL";

		// Playing Label
		Label lblPlaying;

		// Hash for the Data
		Hashtable htSeries = new Hashtable();

		// Hash for scaled data
		Hashtable htScaledSeries = new Hashtable();

		// Min and Max times
		private double m_min;
		/// <summary>
		/// m_min and m_max hold the first and last sample times in seconds from dlc.startMS, and
		/// stay 0 until a log with samples is loaded.
		/// </summary>
		private double m_max;

		// Dummy Data
		ChartDataSeries dummy = new ChartDataSeries();

		// Current time
		private double currentPlayTime = 0d;

		// Axis
		private Axis ax1, ax2, ax3, ax4;

		// Charts
		private C1Chart datalogChart1;
		private C1Chart datalogChart2;
		private C1Chart datalogChart3;
		private C1Chart datalogChart4;

		// Color Chooser
		private frmColorChooser fcc;

		// DatalogManager
		private DatalogManager dlc;

		// Runtime Data
		private RuntimeData wcrtd;

		#endregion

		#region Properties

		/// <summary>
		/// Seconds from dlc.startMS to the first sample, as set by InitDLTabData.
		/// </summary>
		public double PlaybackStartTime
		{
			get
			{
				return m_min;
			}
		}

		/// <summary>
		/// Seconds from dlc.startMS to the last sample in SamplesList.
		/// </summary>
		public double PlaybackEndTime
		{
			get
			{
				return m_max;
			}
		}

		/// <summary>
		/// Changed only through SetPlaybackTime.
		/// </summary>
		public double CurrentPlaybackTime
		{
			get
			{
				return currentPlayTime;
			}
		}

		#endregion

		/// <summary>
		/// Resets the X axis to a fixed -30 to 30 window with a dashed grid, puts its scrollbar at
		/// position 0 and makes tooltips appear at once; InitDLTabData later sets the scrollbar
		/// range and step.
		/// </summary>
		private void SetupXAxis(C1Chart c, bool scrollbar)
		{
			// Get the X Axis on this chart
			Axis axis = c.ChartArea.AxisX;

			// Set some properties for the axis
			axis.Thickness = 1;
			axis.Min = -30d;
			axis.Max = 30d;
			axis.AnnoFormatString = "f";
			axis.AnnoFormat = FormatEnum.Decimal;
			axis.GridMajor.Color = System.Drawing.Color.DarkGray; 
			axis.GridMajor.Pattern = LinePatternEnum.Dash;
			axis.GridMajor.Visible = true;
			axis.Compass = CompassEnum.South;

			// Scroll Bar
			axis.ScrollBar.Appearance = ScrollBarAppearanceEnum.Normal;
			axis.ScrollBar.Buttons = AxisScrollBarButtonFlags.LessMore;
			axis.ScrollBar.Size = 10;
			// Replaced by 1 divided by the sample count in InitDLTabData once a log holds samples.
			axis.ScrollBar.Step = 0.01;
			axis.ScrollBar.Scale = 0.1;
			axis.ScrollBar.Value = 0;

			// Tooltips
			c.ToolTip.Enabled = true;
			c.ToolTip.AutomaticDelay = 0;
			c.ToolTip.ReshowDelay = 0;
			c.ToolTip.InitialDelay = 0;
		}

		/// <summary>
		/// Shows the Y value of the point under the mouse, looked up through the group, series and
		/// point indices the chart reports; the next three handlers do the same for their own
		/// charts.
		/// </summary>
		private void Chart1_ShowTooltip(object sender, C1.Win.C1Chart.ShowTooltipEventArgs e)
		{
			object o = datalogChart1.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].Y[e.PointIndex];
			e.TooltipText = o.ToString();
		}

		private void Chart2_ShowTooltip(object sender, C1.Win.C1Chart.ShowTooltipEventArgs e)
		{
			object o = datalogChart2.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].Y[e.PointIndex];
			e.TooltipText = o.ToString();
		}

		private void Chart3_ShowTooltip(object sender, C1.Win.C1Chart.ShowTooltipEventArgs e)
		{
			object o = datalogChart3.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].Y[e.PointIndex];
			e.TooltipText = o.ToString();
		}

		private void Chart4_ShowTooltip(object sender, C1.Win.C1Chart.ShowTooltipEventArgs e)
		{
			object o = datalogChart4.ChartGroups[e.GroupIndex].ChartData.SeriesList[e.SeriesIndex].Y[e.PointIndex];
			e.TooltipText = o.ToString();
		}


		/// <summary>
		/// Also caches each chart's X axis in ax1 to ax4, which the other methods use directly. The
		/// return value is RefreshCharts' result, so false means a channel assignment could not be
		/// resolved.
		/// </summary>
		public bool InitDatalogTab(C1Chart ch1, C1Chart ch2, C1Chart ch3, C1Chart ch4, RuntimeData wcrtd, DatalogManager dlc, Label txtPlay, frmColorChooser cc)
		{
			this.fcc = cc;

			this.datalogChart1 = ch1;
			this.datalogChart2 = ch2;
			this.datalogChart3 = ch3;
			this.datalogChart4 = ch4;
			
			this.dlc = dlc;
			this.wcrtd = wcrtd;

			ax1 = this.datalogChart1.ChartArea.AxisX;
			ax2 = this.datalogChart2.ChartArea.AxisX;
			ax3 = this.datalogChart3.ChartArea.AxisX;
			ax4 = this.datalogChart4.ChartArea.AxisX;

			datalogChart1.ShowTooltip += new C1.Win.C1Chart.ShowTooltipEventHandler(Chart1_ShowTooltip);
			datalogChart2.ShowTooltip += new C1.Win.C1Chart.ShowTooltipEventHandler(Chart2_ShowTooltip);
			datalogChart3.ShowTooltip += new C1.Win.C1Chart.ShowTooltipEventHandler(Chart3_ShowTooltip);
			datalogChart4.ShowTooltip += new C1.Win.C1Chart.ShowTooltipEventHandler(Chart4_ShowTooltip);

			// Playing Label
			lblPlaying = txtPlay;

			// Set Dummy data:
			dummy.X.Add(0);
			// This single point (0, 0) is what SetupAxes plots for a channel that has no loaded
			// series, so its axis still has data.
			dummy.Y.Add(0);

			// Before a log is loaded both hashtables are empty, so every axis shows the dummy
			// point.
			return RefreshCharts(false);
		}

		/// <summary>
		/// Charts one to three are set up in order, and a failing SetupChart stops the chain and is
		/// returned. Chart four is handled afterwards by ShowAll, in summary view when showSummary
		/// is true.
		/// </summary>
		public bool RefreshCharts(bool showSummary)
		{
			bool bDone = SetupChart(datalogChart1, frmColorChooser.ChartPos.C1Left, frmColorChooser.ChartPos.C1Right);

			if(bDone)
			{
				SetupXAxis(datalogChart1, true);

				Axis axis = datalogChart1.ChartArea.AxisX;
				axis.Text = "Time(Secs)";

				bDone = SetupChart(datalogChart2, frmColorChooser.ChartPos.C2Left, frmColorChooser.ChartPos.C2Right);

				if(bDone)
				{
					SetupXAxis(datalogChart2, true);

					bDone = SetupChart(datalogChart3, frmColorChooser.ChartPos.C3Left, frmColorChooser.ChartPos.C3Right);
					
					if(bDone)
					{
						SetupXAxis(datalogChart3, true);

						// Chart four is laid out before AlignAxes, so AlignAxes measures all four
						// charts with their final axes.
						ShowAll(showSummary);

						AlignAxes();

						// Chart four's X axis spans the whole log rather than a scrolled window.
						ax4.Min = m_min;
						ax4.Max = m_max;
					}
				}
			}

			return bDone;
		}

		/// <summary>
		/// Rebuilds every series from dlc.SamplesList while frmDatalogLoad shows progress. It then
		/// sets the time range, refreshes the charts and scrolls them back to the start.
		/// </summary>
		public void InitDLTabData(bool bSummary)
		{
			// Find out how many datatypes we will need to count in the DatalogLoad Dlg
			int count = 0;
			// Uses the same test as the loading loop below, so the dialog's series total matches
			// the channels processed.
			foreach (RuntimeDataItem di in wcrtd.RTDList)
			{
				if (di.Routing != null && di.ContextText != null)
				{
					count++;
				}
			}

			frmDatalogLoad fdl = new frmDatalogLoad(count, dlc.SamplesList.Count);
			if (dlc.SamplesList.Count > 0)
			{
				// scroll bars
				ax1.ScrollBar.Visible = true;
				ax2.ScrollBar.Visible = true;
				ax3.ScrollBar.Visible = true;
			}
			fdl.Show();
			fdl.Refresh();

			this.htSeries.Clear();
			this.htScaledSeries.Clear();

			// Init the data:
			foreach (RuntimeDataItem di in wcrtd.RTDList)
			{
				if (di.Routing != null && di.ContextText != null)
				{
					// AddNewSeries only creates the series objects; RemoveAll after the loop
					// detaches them from chart one, so the hashtables hold them until SetupAxes or
					// ShowAll inserts them.
					ChartDataSeries cds = datalogChart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
					ChartDataSeries cdsScaled = datalogChart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
					if (cds != null)
					{
						// A channel whose routing has no area number gets no entry in either
						// hashtable, so its axis later falls back to the dummy series.
						int offset = wcrtd.GetAreaNumber(di.Routing);
						if (offset == -1)
						{
							continue;
						}

						fdl.ResetData();

						// Every sample is visited, but only samples from this channel's area are
						// kept; IncrementData still advances once for each sample.
						foreach (RuntimeDataReadState rdrs in dlc.SamplesList)
						{
							byte cvByte = 0x00;

							if (rdrs.AreaNum == offset)
							{
								// Seconds from dlc.startMS: a sample at 12500 ms with startMS
								// 10000 gives 2.5.
								double time = (double)(rdrs.mSecs-dlc.startMS)/1000d;

								cds.X.Add(time);
								cdsScaled.X.Add(time);
								
								// ConvertValue returns the displayed value and also fills cvByte
								// through the ref argument; that byte, from 0 to 255, becomes the
								// scaled series value.
								double dbl = wcrtd.ConvertValue(rdrs, di.Routing, ref cvByte, true);

								cds.Y.Add(dbl);
								cdsScaled.Y.Add(Convert.ToDouble(cvByte));
							}
							fdl.IncrementData();
						}

						// Hashtable.Add throws an ArgumentException when two channels share the
						// same context text.
						htSeries.Add(di.ContextText, cds);
						htScaledSeries.Add(di.ContextText + "Scaled", cdsScaled);
					}
					else
					{
						MessageBox.Show("Error creating Chart Data Series");
					}

					fdl.IncrementSeries();
				}
			}

			datalogChart1.ChartGroups[0].ChartData.SeriesList.RemoveAll();

			// Index 0 and Count-1 assume at least one sample, so the range is only set when
			// SamplesList holds samples.
			if (dlc.SamplesList.Count > 0)
			{
				RuntimeDataReadState s0 = dlc.SamplesList[0] as RuntimeDataReadState;
				RuntimeDataReadState e0 = dlc.SamplesList[dlc.SamplesList.Count-1] as RuntimeDataReadState;

				// The first and last entries give the range: entries at 10000 and 70000 ms with
				// startMS 10000 give 0 to 60 seconds.
				m_min = ((double)(s0.mSecs-dlc.startMS))/1000d;
				m_max = ((double)(e0.mSecs-dlc.startMS))/1000d;

				ax1.ScrollBar.Min = m_min;
				ax1.ScrollBar.Max = m_max;
			
				ax2.ScrollBar.Min = m_min;
				ax2.ScrollBar.Max = m_max;
			
				ax3.ScrollBar.Min = m_min;
				ax3.ScrollBar.Max = m_max;
			}

			// Runs after the range is known, so SetupChart copies m_min and m_max onto chart four.
			RefreshCharts(bSummary);

			if (dlc.SamplesList.Count > 0)
			{
				// One step per sample: 200 samples gives 0.005, which ScrollCharts multiplies by a
				// position index.
				ax1.ScrollBar.Step = 1d/dlc.SamplesList.Count;
				ax2.ScrollBar.Step = 1d/dlc.SamplesList.Count;
				ax3.ScrollBar.Step = 1d/dlc.SamplesList.Count;
			}

			// Puts every scrolled view back at its first position.
			ax1.ScrollBar.Scroll(ScrollEventType.First);
			ax2.ScrollBar.Scroll(ScrollEventType.First);
			ax3.ScrollBar.Scroll(ScrollEventType.First);

			fdl.Close();
		}

		/// <summary>
		/// Lines up the plot areas of all four charts so their X axes start and end at the same
		/// screen columns.
		/// </summary>
		public void AlignAxes()
		{
			// Margins restart at 10 on each call, so adjustments from earlier calls do not pile
			// up.
			datalogChart1.ChartArea.Margins.Left = 10;
			datalogChart1.ChartArea.Margins.Right = 10;

			datalogChart2.ChartArea.Margins.Left = 10;
			datalogChart2.ChartArea.Margins.Right = 10;

			datalogChart3.ChartArea.Margins.Left = 10;
			datalogChart3.ChartArea.Margins.Right = 10;

			datalogChart4.ChartArea.Margins.Left = 10;
			datalogChart4.ChartArea.Margins.Right = 10;
		    
			// Rendering an image makes each chart lay itself out with the new margins, so
			// GetAxisRect below returns current rectangles; the image itself is not needed and is
			// disposed.
			Image bmp = datalogChart1.GetImage();
			if(bmp != null)
			{
				bmp.Dispose();
			}

			bmp = datalogChart2.GetImage();
			if(bmp != null)
			{
				bmp.Dispose();
			}
			
			bmp = datalogChart3.GetImage();
			if(bmp != null)
			{
				bmp.Dispose();
			}
			
			bmp = datalogChart4.GetImage();
			if(bmp != null)
			{
				bmp.Dispose();
			}
			
			Rectangle rect1 = datalogChart1.ChartArea.AxisX.GetAxisRect();
			Rectangle rect2 = datalogChart2.ChartArea.AxisX.GetAxisRect();
			Rectangle rect3 = datalogChart3.ChartArea.AxisX.GetAxisRect();
			Rectangle rect4 = datalogChart4.ChartArea.AxisX.GetAxisRect();

			// The rightmost left edge wins: lefts of 40, 55, 48 and 40 give 55, and the left
			// margins grow by 15, 0, 7 and 15.
			int left = rect1.Left;
			if(rect2.Left > left)
			{
				left = rect2.Left;
			}
			if(rect3.Left > left)
			{
				left = rect3.Left;
			}
			if(rect4.Left > left)
			{
				left = rect4.Left;
			}

			datalogChart1.ChartArea.Margins.Left += left - rect1.Left;
			datalogChart2.ChartArea.Margins.Left += left - rect2.Left;
			datalogChart3.ChartArea.Margins.Left += left - rect3.Left;
			datalogChart4.ChartArea.Margins.Left += left - rect4.Left;

			// Likewise the leftmost right edge wins, and each right margin grows by how far that
			// chart's axis reached past it.
			int right = rect1.Right;
			if(rect2.Right < right)
			{
				right = rect2.Right;
			}
			if(rect3.Right < right)
			{
				right = rect3.Right;
			}
			if(rect4.Right < right)
			{
				right = rect4.Right;
			}

			datalogChart1.ChartArea.Margins.Right += rect1.Right - right;
			datalogChart2.ChartArea.Margins.Right += rect2.Right - right;
			datalogChart3.ChartArea.Margins.Right += rect3.Right - right;
			datalogChart4.ChartArea.Margins.Right += rect4.Right - right;
		}

		/// <summary>
		/// In summary mode chart four plots the byte series of each channel checked in the color
		/// chooser, all on one hidden 0 to 255 Y axis. Otherwise chart four is set up from its C4
		/// positions like the other charts.
		/// </summary>
		private void ShowAll(bool bShow)
		{
			if(bShow)
			{
				ax4.Text = "Summary";

				// Both groups are cleared so right-axis series from normal mode do not linger in
				// the summary.
				datalogChart4.ChartGroups[0].ChartData.SeriesList.RemoveAll();
				datalogChart4.ChartGroups[1].ChartData.SeriesList.RemoveAll();
				
				Axis axis = datalogChart4.ChartArea.AxisY;

				IDictionaryEnumerator ide = htSeries.GetEnumerator();
				while(ide.MoveNext())
				{
					string strColumn = ide.Key.ToString();
					
					if(fcc.GetCheck(strColumn))
					{
						ChartDataSeries preScaled = null;
						try
						{
							preScaled = (ChartDataSeries)htScaledSeries[strColumn.ToString() + "Scaled"];
						}
						catch
						{
							MessageBox.Show("No Scaled Data Series found for " + strColumn);
						}
						try
						{
							Color clr = fcc.GetAxisAttrsColour(strColumn);

							// Each series is inserted at index 0, so channels taken later from the
							// hashtable sit ahead of earlier ones; Hashtable enumeration order is
							// not defined.
							datalogChart4.ChartGroups[0].ChartData.SeriesList.Insert(0, preScaled);
							preScaled.SymbolStyle.Shape = SymbolShapeEnum.None;
							preScaled.SymbolStyle.Color = clr;
							preScaled.SymbolStyle.Size = 10;
							
							preScaled.LineStyle.Color = clr;
							preScaled.LineStyle.Thickness = 4;
						}
						catch
						{
							MessageBox.Show("Error Displaying Data Series " + strColumn);
						}
					}
				}
				
				axis.Thickness = 2;
				// 0 to 255 is the full range of the byte values in the scaled series.
				axis.Max = 255d;
				axis.Min = 0d;
				axis.AnnoFormat = FormatEnum.Decimal;
				axis.AnnoFormatString = "0";
				axis.GridMajor.Color = System.Drawing.Color.DarkGray;
				axis.GridMajor.Pattern = LinePatternEnum.Solid;
				axis.GridMajor.Visible = true;
		
				axis.Text = strAll;
				axis.ForeColor = System.Drawing.Color.DarkGray;
				axis.Visible = false;
			}
			else
			{
				ax4.Text = "Time(Secs)";

				// The result is ignored here, so a failure on chart four does not change
				// RefreshCharts' return value.
				SetupChart(datalogChart4, frmColorChooser.ChartPos.C4Left, frmColorChooser.ChartPos.C4Right);

				SetupXAxis(datalogChart4, false);

				datalogChart4.ChartArea.AxisY.Visible = true;
			}
		}

		/// <summary>
		/// Handles a channel picked under "Left Axis": the clicked item's parent menu item, then
		/// the context menu, lead to the chart it was opened on. The chooser records the channel at
		/// that chart's left position and only the left axis is redrawn; menuY2_Select does the
		/// same for the right.
		/// </summary>
		private void menuY1_Select(Object sender, EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			MenuItem mip = (MenuItem)mi.Parent;
			
			ContextMenu cm = (ContextMenu)mip.Parent;
			C1Chart c = (C1Chart)cm.SourceControl;
			
			frmColorChooser.ChartPos newCP = this.FindAxisPosition(c, false);
			int i = fcc.GetOffsetFromContextName(mi.Text);
			fcc.SwapAxis(newCP, i);
			SetupChart(c, newCP, frmColorChooser.ChartPos.None);			
		}

		private void menuY2_Select(Object sender, EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			MenuItem mip = (MenuItem)mi.Parent;
			
			ContextMenu cm = (ContextMenu)mip.Parent;
			C1Chart c = (C1Chart)cm.SourceControl;
			
			frmColorChooser.ChartPos newCP = this.FindAxisPosition(c, true);
			int i = fcc.GetOffsetFromContextName(mi.Text);
			fcc.SwapAxis(newCP, i);
			SetupChart(c, frmColorChooser.ChartPos.None, newCP);
		}

		/// <summary>
		/// A chart that is not one of the four gives None, which SetupChart treats as no side to
		/// set.
		/// </summary>
		private frmColorChooser.ChartPos FindAxisPosition(C1Chart c, bool right)
		{
			frmColorChooser.ChartPos cp = frmColorChooser.ChartPos.None;

			if(c == datalogChart1)
			{
				cp = right ? frmColorChooser.ChartPos.C1Right : frmColorChooser.ChartPos.C1Left;
			}
			else if(c == datalogChart2)
			{
				cp = right ? frmColorChooser.ChartPos.C2Right : frmColorChooser.ChartPos.C2Left;
			}
			else if(c == datalogChart3)
			{
				cp = right ? frmColorChooser.ChartPos.C3Right : frmColorChooser.ChartPos.C3Left;
			}
			else if(c == datalogChart4)
			{
				cp = right ? frmColorChooser.ChartPos.C4Right : frmColorChooser.ChartPos.C4Left;
			}

			return cp;
		}

		/// <summary>
		/// "Left Axis" sits at index 0 and "Right Axis" at index 1, each listing every channel with
		/// context text and routing; SetupChart and OnMouseDownChart depend on those indexes.
		/// </summary>
		private void SetupContextMenu(C1Chart c)
		{
			// Context Menu
			c.ContextMenu = new ContextMenu();
			MenuItem mnu1 = new MenuItem("Left Axis");
			MenuItem mnu2 = new MenuItem("Right Axis");
			c.ContextMenu.MenuItems.Add(0, mnu1);
			c.ContextMenu.MenuItems.Add(1, mnu2);

			foreach(RuntimeDataItem rtdi in wcrtd.RTDList)
			{
                if (rtdi.ContextText != null && rtdi.Routing != null)
				{
					mnu1.MenuItems.Add(rtdi.ContextText, new EventHandler(menuY1_Select));
					mnu2.MenuItems.Add(rtdi.ContextText, new EventHandler(menuY2_Select));
				}
			}
		}

		/// <summary>
		/// The left side uses group 0 and AxisY, the right side uses group 1 and AxisY2, and the
		/// group's earlier series is replaced.
		/// </summary>
		private void SetupAxes(C1Chart c, Color clr, RuntimeDataItem rtdi, bool left)
		{
            // The Hashtable indexer yields null for an unknown key, so a channel without loaded
            // data gets the dummy point.
            ChartDataSeries cds = (ChartDataSeries)htSeries[rtdi.ContextText];
			
			if(cds == null)
			{
				cds = dummy;
			}
			int offset = left ? 0 : 1;
			
			c.ChartGroups[offset].ChartData.SeriesList.RemoveAll();
			c.ChartGroups[offset].ChartData.SeriesList.Insert(0, cds);
			
			Axis axis = left ? c.ChartArea.AxisY : c.ChartArea.AxisY2;
			axis.Thickness = 2;

			axis.Min = rtdi.RTDataType.Min;
			// The upper bound comes from the data type's GetMaxY, given the series' largest Y
			// value.
			axis.Max = rtdi.RTDataType.GetMaxY(cds.MaxY);
			
			axis.AnnoFormat = FormatEnum.DecimalPoints;
			axis.GridMajor.Color = System.Drawing.Color.DarkGray;
			axis.GridMajor.Pattern = LinePatternEnum.Solid;
			// Only the left axis draws grid lines, so the two axes' grids do not overlap.
			axis.GridMajor.Visible = left;
            axis.Text = rtdi.ContextText;
			axis.ForeColor = clr;

			// Plot Chart Data 
			cds.SymbolStyle.Shape = SymbolShapeEnum.Box;
			cds.SymbolStyle.Color = clr;
			cds.SymbolStyle.Size = 10;
			// The final shape is None, so only the 4-pixel line in the channel colour is drawn.
			cds.SymbolStyle.Shape = SymbolShapeEnum.None;
			cds.LineStyle.Color = clr;
			cds.LineStyle.Thickness = 4;
			c.Update();
		}

		/// <summary>
		/// A linear search returns the first item whose ZeroBasedOffset matches; a negative offset
		/// or no match gives null.
		/// </summary>
		private RuntimeDataItem GetTableItemFromOffset(int offset)
		{
			RuntimeDataItem rtdi = null;
			if(offset >= 0)
			{
				foreach(RuntimeDataItem di in wcrtd.RTDList)
				{
					if(di.ZeroBasedOffset == offset)
					{
						rtdi = di;
						break; // bail if we got our man
					}				
				}
			}
			return rtdi;
		}

		/// <summary>
		/// Binds the channels the chooser holds for cpl and cpr to the chart's left and right axes,
		/// and None skips that side. If the offset has no matching item or the item has no context
		/// text, an error box is shown and false is returned before layout.
		/// </summary>
		public bool SetupChart(C1Chart c, frmColorChooser.ChartPos cpl, frmColorChooser.ChartPos cpr)
		{	
			bool ret = true;

			// Context Menu
			if(c.ContextMenu == null)
			{
				// The menu is built once per chart and then reused.
				SetupContextMenu(c);
			}

			// Left Channel
			if(cpl != frmColorChooser.ChartPos.None)
			{
				// Get the Channels
				int offset = fcc.GetRTDOffsetForChartPos(cpl);

				// Get the Table Item:
				RuntimeDataItem rtdi = GetTableItemFromOffset(offset);

				if(rtdi == null)
				{
					MessageBox.Show("Runtime Data Error Mismatch for Offset " + offset.ToString() + ". Contact GALRILOR.", "FATAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

                if(rtdi.ContextText == null)
                {
                    MessageBox.Show("Missing Context Menu Text for Offset " + offset.ToString() + ". Contact GALRILOR.", "FATAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

				// Get the Color
				Color clr = fcc.GetAxisAttrsColour(cpl);
				
				// Update the Context Menu
				if(c.ContextMenu != null)
				{
                    // Ticks the channel in the Left Axis list and disables it in the Right Axis
                    // list, so one channel cannot sit on both axes; the right side below passes
                    // the lists the other way round.
                    CheckMenuItem(rtdi.ContextText.ToUpper(), c.ContextMenu.MenuItems[0].MenuItems, c.ContextMenu.MenuItems[1].MenuItems);
				}

				// Setup Left Axes
				SetupAxes(c, clr, rtdi, true);
			}

			// Right Channel
			if(ret && cpr != frmColorChooser.ChartPos.None)
			{
				// Get the Channels
				int offset = fcc.GetRTDOffsetForChartPos(cpr);

				// Get the Table Item:
				RuntimeDataItem rtdi = GetTableItemFromOffset(offset);

				if(rtdi == null || rtdi.ContextText == null)
				{
					MessageBox.Show("Runtime Data Error Mismatch for Offset " + offset.ToString() + ". Contact GALRILOR.", "FATAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// Get the Color
				Color clr = fcc.GetAxisAttrsColour(cpr);
				
				// Update the Context Menu
				if(c.ContextMenu != null)
				{
                    CheckMenuItem(rtdi.ContextText.ToUpper(), c.ContextMenu.MenuItems[1].MenuItems, c.ContextMenu.MenuItems[0].MenuItems);
				}

				// Setup Right Axes
				SetupAxes(c, clr, rtdi, false);
			}
			
			// Display
			if(ret)
			{
				c.ChartArea.PlotArea.Boxed = true;
				
				// The chart area fills the control from its origin before AlignAxes adjusts the
				// margins.
				c.ChartArea.Size = c.Size;
				c.ChartArea.Location = new Point(0, 0);
				
				AlignAxes();

				ax4.Min = m_min;
				ax4.Max = m_max;
			}

			return ret;
		}

		/// <summary>
		/// Moves the first three charts' scrollbars by pos steps: with a step of 0.005, pos 40
		/// gives 0.2. Chart four is left alone because it already shows the whole range.
		/// </summary>
		public void ScrollCharts(int pos)
		{
			double step = datalogChart1.ChartArea.AxisX.ScrollBar.Step;
			datalogChart1.ChartArea.AxisX.ScrollBar.Value = step*pos;
			datalogChart2.ChartArea.AxisX.ScrollBar.Value = step*pos;
			datalogChart3.ChartArea.AxisX.ScrollBar.Value = step*pos;
		}
		
		/// <summary>
		/// Case is ignored because both sides are upper-cased before comparing.
		/// </summary>
		private void CheckMenuItem(string strItem, Menu.MenuItemCollection toCheck, Menu.MenuItemCollection toGray)
		{
			foreach(MenuItem mi in toCheck)
			{
				mi.Checked = mi.Text.ToUpper() == strItem.ToUpper() ? true : false;
			}
			
			foreach(MenuItem mi in toGray)
			{
				mi.Enabled = mi.Text.ToUpper() == strItem.ToUpper() ? false : true;
			}
		}

		/// <summary>
		/// A click left of the plot area shows only "Left Axis", a click right of it only "Right
		/// Axis", and a click inside hides both, so the context menu offers the axis next to the
		/// click.
		/// </summary>
		public void OnMouseDownChart(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			C1Chart c = (C1Chart)sender;
			ContextMenu scm = c.ContextMenu;
			if(e.X <= c.ChartArea.PlotArea.Location.X)
			{
				scm.MenuItems[0].Visible = true;
				scm.MenuItems[1].Visible = false;
			}
			else if(e.X >= (c.ChartArea.PlotArea.Location.X + c.ChartArea.PlotArea.Size.Width))
			{
				scm.MenuItems[0].Visible = false;
				scm.MenuItems[1].Visible = true;
			}
			else
			{
				scm.MenuItems[0].Visible = false;
				scm.MenuItems[1].Visible = false;
			}
		}

		internal void SetPlaybackTime(double time)
		{
			currentPlayTime = time;
		}
	}
}
