/*
 * Plays back a recorded datalog on a worker thread and also smooths blocks of 16-bit cells in the
 * map buffer. Playback paces each sample to its recorded timestamp, scaled by the chosen speed,
 * and pushes it to the chart, trackbar, dashboards and display manager through BeginInvoke. The
 * toolbar handlers steer that thread only by writing the shared ps field; playbackSampleIndex,
 * startRun, firstItem and PlaybackSpeed are shared between them and the loop. Record decides
 * whether Stop ends a recording or a playback. InterpolCol and InterpolRow rewrite cells in
 * mainMap as straight-line steps from an edge cell to a center cell, down a column or across a
 * row.
 */
using HS_MRU;
using System;
using System.Threading;
using System.IO.Ports;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;


using C1.Win.C1Chart;
using C1.Win.C1Chart3D;

using ExtendedDotNET.Controls;
using GALDALOR.Instruments.Common;

using ECUDataForwarder;

using CalroRen.ElbeTra;

using WolfECUEmulator;

using PribeRa;

namespace CalroRen{
    public partial class frmMain : Form, IMRUClient
    {
        #region Member Variables and Properties


        #endregion Member Variables and Properties

        /// <summary>
        /// Thread body started by OnPlay: a state machine on ps that runs until ps is Exit. Other
        /// threads move it between states by writing ps. Each UI update is posted with BeginInvoke,
        /// so the worker never touches controls directly and never waits for the UI thread.
        /// </summary>
        private void PlayDatalog()
        {
            // Sleep time before the next sample, in milliseconds, already scaled by PlaybackSpeed;
            // on the last sample it keeps the value from the previous pass.
            int speedDeltaTicks = 0;
            uint ECUValue = 0;
            uint ECUValueO2 = 0;
            // Stays null only until a second sample exists, so a one-sample log paces against the
            // current sample instead.
            PribeRa.RuntimeDataReadState nextItem = null;

            double speedDelta = 0;

            // Paused and Playing loop back here on every pass; only Ended, or a loop restart,
            // leaves the method.
            while (ps != PlayStatus.Exit)
            {
                switch (ps){
                    case PlayStatus.Play:
                        // playBackDone stays reset while samples are being played and is set again
                        // in Ended.
                        playBackDone.Reset();

                        // These controls belong to the UI thread, so their state is posted with
                        // BeginInvoke and is only applied when called from another thread.
                        if (btnStop.InvokeRequired != false){
                            this.btnStop.BeginInvoke(new EnableStopDelegate(this.EnableStop), new object[] { true });
                        }

                        if (btnRecord.InvokeRequired != false){
                            this.btnRecord.BeginInvoke(new EnableRecordDelegate(this.EnableRecord), new object[] { false });
                        }

                        if (btnPause.InvokeRequired != false){
                            this.btnPause.BeginInvoke(new EnablePauseDelegate(this.EnablePause), new object[] { true });
                        }

                        if (btnLoad.InvokeRequired != false){
                            this.btnLoad.BeginInvoke(new EnableLoadDelegate(this.EnableLoad), new object[] { false });
                        }

                        // Wall-clock start of this run; the drift check in Playing measures
                        // elapsed time from here.
                        this.startRun = new TimeSpan(DateTime.Now.Ticks);

                        try{
                            // firstItem is the sample playback starts from, not always sample 0,
                            // so later scheduled times are measured relative to it; an index out
                            // of range is reported in a message box instead of ending the thread.
                            firstItem = (PribeRa.RuntimeDataReadState)dlc.SamplesList[playbackSampleIndex];
                        }
                        catch (Exception ex) {
                            MessageBox.Show(ex.ToString());
                        };

                        ps = PlayStatus.Playing;
                        break;

                    case PlayStatus.Playing:
                        // Both lambda values are read again from mainMap on every sample, so map
                        // edits made during playback reach the dashboards at once.
                        wtn_Lambda1_Adjustables = ControlViewForm.FindFolderName("Lambda 1");
                        AdjustableDataItem wa = wtn_Lambda1_Adjustables.FirstAdjustable;
                        wtn_Lambda2_Adjustables = ControlViewForm.FindFolderName("Lambda 2");
                        AdjustableDataItem wa2 = wtn_Lambda2_Adjustables.FirstAdjustable;

                        // Reads one value at 20 bytes past the first adjustable of each lambda
                        // folder.
                        ECUValue = wa.GetECUValue_Offset((int)(wa.Offset + (20)), (int)1, this.mainMap);
                        ECUValueO2 = wa2.GetECUValue_Offset((int)(wa2.Offset + (20)), (int)1, this.mainMap);

                        // Once the index passes the last sample, the state switches to Ended and
                        // the next pass runs the cleanup.
                        if (playbackSampleIndex < this.dlc.SamplesList.Count){
                            PribeRa.RuntimeDataReadState rdrs = (PribeRa.RuntimeDataReadState)this.dlc.SamplesList[playbackSampleIndex];
                            PribeRa.RuntimeDataValues rd = wcrtd.ConvertValues(rdrs);

                            // Chart scroll, trackbar and playback time are posted only on every
                            // fourth sample to limit the load on the UI thread; dashboards and the
                            // display manager still get every sample.
                            bool bTrue = playbackSampleIndex % 4 == 0;           

                            if (bTrue && this.chart2D1.InvokeRequired){
                                this.chart2D1.BeginInvoke(new SetChartScrollBarDelegate(this.SetChartScrollBar), new object[]{playbackSampleIndex, false });
                            }

                            if (bTrue && this.tbDatalog.InvokeRequired){
                                // Trackbar position as a percent in integer math: sample 50 of 200
                                // gives 50 * 100 / 200 = 25.
                                this.tbDatalog.BeginInvoke(new SetTBPosDelegate(this.SetTBPos), new object[]{ playbackSampleIndex * 100 / this.dlc.SamplesList.Count });
                            }

                            if (datalogDashBoard != null && datalogDashBoard.InvokeRequired != false){
                                datalogDashBoard.BeginInvoke(new frmDashboard.RefreshDashDelegate(datalogDashBoard.RefreshDash), new object[] { rd, ECUValue, ECUValueO2 });
                            }

                            if (DashboardViewForm != null && DashboardViewForm.InvokeRequired != false){
                                DashboardViewForm.BeginInvoke(new frmDashboard.RefreshDashDelegate(DashboardViewForm.RefreshDash), new object[] { rd, ECUValue, ECUValueO2 });
                            }

                            // Posted without an InvokeRequired check, so it is queued whether or
                            // not this runs on the UI thread.
                            this.BeginInvoke(new UpdateDisplayManagerDelegate(this.UpdateDisplayManager), rd);

                            // Get current seconds.
                            double currentTime = (rdrs.mSecs - this.dlc.startMS) / 1000d;

                            if (this.lblElapsed.InvokeRequired){
                                // Seconds from the start of the log with two decimals, for example
                                // 12345 ms after startMS shows "12.35".
                                string Etime = String.Format("{0:0.00}", currentTime);
                                this.lblElapsed.BeginInvoke(new SetElapsedTextDelegate(this.SetElapsedText), new object[]{ Etime });
                            }

                            if (bTrue){
                                this.BeginInvoke(new UpdatePlaybackTimeDelegate(this.UpdatePlaybackTime), new object[] { currentTime });
                            }
                            // Advanced here, before the sleep, so a pause or stop during the sleep
                            // resumes from the next unplayed sample.
                            playbackSampleIndex++;

                            if (playbackSampleIndex < this.dlc.SamplesList.Count){
                                nextItem = (PribeRa.RuntimeDataReadState)dlc.SamplesList[playbackSampleIndex];
                                // Recorded gap to the next sample divided by speed: a 100 ms gap
                                // at speed 2 gives 50 ms, at speed 0.5 gives 200 ms.
                                speedDeltaTicks = (int)(nextItem.mSecs - rdrs.mSecs);
                                speedDeltaTicks = (int)(speedDeltaTicks * (1d / PlaybackSpeed));
                            }

                            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);
                            // Real milliseconds elapsed since startRun, which Play or UnPaused
                            // last set.
                            speedDelta = ts.TotalMilliseconds - startRun.TotalMilliseconds;

                            //The first sample we see is never 0, so adjust this.
                            double playBackTime = ((nextItem ?? rdrs).mSecs - firstItem.mSecs) * (1d / PlaybackSpeed);

                            // Positive when wall time has run ahead of the scaled log time and
                            // negative when it lags; it is subtracted from the gap, so running
                            // ahead shortens the sleep and lagging lengthens it.
                            int differential = (int)(speedDelta - playBackTime);

                            // A result of zero or less skips the sleep, so a late playback posts
                            // the next sample at once instead of sleeping.
                            if (speedDeltaTicks - differential > 0){
                                Thread.Sleep(speedDeltaTicks - differential);
                            }
                        }else {
                            // The cleanup runs on the next loop pass; no sample is posted during
                            // this one.
                            ps = PlayStatus.Ended;
                        }
                        break;

                    case PlayStatus.Paused:
                        // Polls at a slow rate until OnPause sets UnPaused or OnStop sets Ended.
                        Thread.Sleep(Refresh_Rate_Very_Slow);
                        break;

                    case PlayStatus.UnPaused:
                        // Restarting the wall clock and the reference sample here means the time
                        // spent paused does not count as drift, which would otherwise make
                        // playback skip its sleeps to catch up.
                        this.startRun = new TimeSpan(DateTime.Now.Ticks);
                        if (playbackSampleIndex < this.dlc.SamplesList.Count){
                            this.firstItem = (PribeRa.RuntimeDataReadState)dlc.SamplesList[playbackSampleIndex];
                        }
                        //changing state shouldn't change the playback speed
                        this.ps = PlayStatus.Playing;
                        break;
                    
                    case PlayStatus.Ended:
                        // Exit is set before the loop check below, so the while condition ends
                        // this thread unless the loop option returns first.
                        playBackDone.Set();
                        ps = PlayStatus.Exit;

                        if (btnStop.InvokeRequired){
                            btnStop.BeginInvoke(new EnableStopDelegate(this.EnableStop), new object[] { false });
                        }

                        if (btnPlay.InvokeRequired) {
                            btnPlay.BeginInvoke(new EnablePlayDelegate(this.EnablePlay), new object[] { true });
                        }

                        if (btnPause.InvokeRequired){
                            btnPause.BeginInvoke(new EnablePauseDelegate(this.EnablePause), new object[] { false });
                        }

                        if (btnLoad.InvokeRequired){
                            btnLoad.BeginInvoke(new EnableLoadDelegate(this.EnableLoad), new object[] { true });
                        }

                        if (this.chart2D1.InvokeRequired){
                            this.chart2D1.BeginInvoke(new SetChartScrollBarDelegate(this.SetChartScrollBar), new object[] { 0, true});
                        }

                        if (lblElapsed.InvokeRequired){
                            this.lblElapsed.BeginInvoke(new SetElapsedTextDelegate(this.SetElapsedText), new object[]{"0"});
                        }
                        
                        // With looping on, OnPlay is posted to the UI thread; it resets the index
                        // to 0 and starts a new thread, and this one returns at once, skipping the
                        // chart reset after the loop.
                        if (this.mnuLoop.Checked){
                            this.BeginInvoke(new EventHandler(this.OnPlay), new object[] { this.btnPlay, null });
                            return;
                        }
                        break;
                }
            }
            // Reached only when the loop ends without a restart; resets the chart scroll once more
            // on the UI thread.
            this.BeginInvoke(new SetChartScrollBarDelegate(this.SetChartScrollBar), new object[] { 0, true });
        }

        /// <summary>
        /// Runs on the UI thread through the BeginInvoke in PlayDatalog and passes one converted
        /// sample to the display manager.
        /// </summary>
        private void UpdateDisplayManager(PribeRa.RuntimeDataValues rtdVals)
        {
            displayManager.UpdateRTDValues(rtdVals);
        } 
       
        /// <summary>
        /// Starts recording: the recorder begins, the buttons switch to recording mode and Record
        /// is raised so the next Stop ends the recording instead of a playback.
        /// </summary>
        private void OnRecord(object sender, EventArgs e)
        {
            // The label timer is stopped only in floating mode; OnStop restarts it under the same
            // check.
            if (this.mnuFloating.Checked){
                this.labelTimer.Stop();
            }

            this.startRecord = new TimeSpan(DateTime.Now.Ticks);
            dlc.Record();

            btnStop.Enabled = true;
            btnRecord.Enabled = false;
            btnPause.Enabled = false;
            this.tbDatalog.Enabled = false;
            // OnStop reads this flag to choose between stopping the recorder and ending playback.
            Record = true;
            lblRecording.Visible = true;
            lblRecording.BringToFront();
            this.wolfGrid.Focus();
        }

        /// <summary>
        /// Starts playback from the first sample on a new worker thread; the Play button stays
        /// disabled until PlayDatalog's Ended state enables it again.
        /// </summary>
        private void OnPlay(object sender, System.EventArgs e)
        {
            btnPlay.Enabled = false;

            // Set up thread.
            Thread playThread = new Thread(new ThreadStart(this.PlayDatalog));
            // ps is set before the thread starts, so PlayDatalog's first pass always runs the Play
            // setup.
            ps = PlayStatus.Play;

            playThread.Name = "Datalog Playback";
            // Highest priority keeps the Thread.Sleep pacing in PlayDatalog close to the recorded
            // timing.
            playThread.Priority = ThreadPriority.Highest;

            // The index is reset before Start, so the new thread reads sample 0 as its first item.
            this.playbackSampleIndex = 0;;

            playThread.Start();
            this.wolfGrid.Focus();
        }
        /// <summary>
        /// Ends a recording when Record is set; otherwise tells the playback thread to finish.
        /// Record is cleared in both cases.
        /// </summary>
        private void OnStop(object sender, System.EventArgs e)
        {
            if (Record)
            {
                if (this.mnuFloating.Checked){
                    this.labelTimer.Start();
                }
                this.lblRecording.Visible = false;
                // The runtime is halted on both sides of dlc.Stop, which receives the converter so
                // it can finish the recording.
                rww.OnHaltRuntime();
                dlc.Stop(this.wcrtd);
                
                btnStop.Enabled = false;
                btnPause.Enabled = false;
                rww.OnHaltRuntime();

                // Marks the next incoming sample as the first one of a new recording.
                bFirstSample = true;
            }else {
                // Only requests the end; the worker runs its Ended cleanup on its next pass, which
                // may come after its current sleep has finished.
                this.ps = PlayStatus.Ended;
                this.PlaybackSlider_linearNeedle1.Value = 0;
            }

            Record = false;
            this.wolfGrid.Focus();
        }
        /// <summary>
        /// Toggles pause. Leaving a pause goes through UnPaused rather than straight to Playing, so
        /// the timing base is reset first.
        /// </summary>
        private void OnPause(object sender, System.EventArgs e)
        {
            if (this.ps == PlayStatus.Paused){
                this.ps = PlayStatus.UnPaused;
            }else {
                this.ps = PlayStatus.Paused;
            }
            this.wolfGrid.Focus();
        }
        private void OnPlaybackSpeedChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // htSpeeds maps the combo box text to a boxed double, and the unboxing cast fails if
            // the stored value is of another type.
            PlaybackSpeed = (double)htSpeeds[cb.SelectedItem.ToString()];
            // Drift is measured from where playback last started, so start it again at the new speed.
            if (this.ps == PlayStatus.Playing)
                this.ps = PlayStatus.UnPaused;
            this.wolfGrid.Focus();
        }

        /// <summary>
        /// Clears the data collected by the recorder and marks the next sample as the first one
        /// again.
        /// </summary>
        private void OnFlush(object sender, System.EventArgs e)

        {
            dlc.Flush();
            bFirstSample = true;
            this.wolfGrid.Focus();
        }
        //INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***
        //INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***INTERPOLATION***
        private void InterpolCol(AdjustableDataItem wa, int top, int bottom, int col, uint Tuning_Type, int offset_original, int center, int center_col)
        {
            // Rewrites the cells of one column between rows bottom and top as two straight-line
            // steps meeting at the center cell, whose byte address is offset_original. One row of
            // the map is 256 bytes and each cell is two bytes with the high byte first. Both
            // halves read each cell into index 0 and 1 of a temporary array, so BytesNeeded must
            // be at least 2.
            int row = bottom;
            int count = 0;
            int MapAddress;

            Byte[] ReversedBytes_Low = new Byte[wa.ECUDataType.BytesNeeded];
            Byte[] ReversedBytes_High = new Byte[wa.ECUDataType.BytesNeeded];

            uint nBytes = wa.ECUDataType.BytesNeeded;
            int nCol = wa.xAxis.Count;
            int nRow = wa.yAxis.Count;

            count = 1;
            // Byte address of the bottom edge cell: center minus (center - bottom) rows of 256
            // bytes.
            MapAddress = offset_original - ((center - bottom) * 256);

            // A cell counts as in range from wa.Offset up to nCol * nRow * 2 bytes past it. An
            // address out of range is moved to a readable position and the flag is cleared, so
            // that cell's value is read but never written.
            if(MapAddress >= wa.Offset)
            {
                if(MapAddress < wa.Offset + (nCol * nRow * 2))
                {
                    MapAddress = offset_original - ((center - bottom) * 256);
                    Modify_Flag2 = 1;
                }
                else
                {
                    MapAddress = (nCol * nRow * 2) - 1;
                    Modify_Flag2 = 0;
                }
            }
            else
            {
                MapAddress = 0;
                Modify_Flag2 = 0;
            }
            //lower cell value
            ReversedBytes_Low[0] = this.mainMap[MapAddress + 1];
            ReversedBytes_Low[1] = this.mainMap[MapAddress];
            UInt16 nValue_Low = BitConverter.ToUInt16(ReversedBytes_Low, 0);

            // Modify_Flag1, Modify_Flag2 and Modify_Flag3 are class fields, so they keep their
            // last values after this method returns.
            if(offset_original+1 > wa.Offset)
            {
                if(MapAddress < wa.Offset + (nCol * nRow * 2))
                {
                    Modify_Flag3 = 1;
                }
                else
                {
                    Modify_Flag3 = 0;
                }
            }
            else
            {
                Modify_Flag3 = 0;
            }

            //center cell value
            ReversedBytes_High[0] = this.mainMap[offset_original+1];
            ReversedBytes_High[1] = this.mainMap[offset_original];
            UInt16 nValue_High = BitConverter.ToUInt16(ReversedBytes_High, 0);

            // The lower edge is clamped to at most the center value, so the step below is never
            // negative and the written values stay within ushort.
            if (nValue_Low > nValue_High)
            {
                nValue_Low = nValue_High;
            }

            int nChange_Low;
            if (center != bottom && Modify_Flag2 == 1 && Modify_Flag3 == 1)
            {
                // Integer division truncates: low 100, center 160 and center - bottom = 3 give a
                // step of 20.
                nChange_Low = (nValue_High - nValue_Low) / (center - bottom);
            }
            else
            {
                // With a zero step, every in-range cell below the center is written with
                // nValue_Low.
                nChange_Low = 0;
            }

            // Address of the top edge cell, (top - center) rows above the center.
            MapAddress = offset_original + ((top - center) * 256);

            if(MapAddress >= wa.Offset)
            {
                if (MapAddress < wa.Offset + (nCol * nRow * 2))
                {
                    MapAddress = offset_original + ((top - center) * 256);
                    Modify_Flag2 = 1;
                }
                else
                {
                    MapAddress = (nCol * nRow * 2) - 1;
                    Modify_Flag2 = 0;
                }
            }
            else
            {
                MapAddress = 0;
                Modify_Flag2 = 0;
            }
            //upper cell value
            ReversedBytes_Low[0] = this.mainMap[MapAddress + 1];
            ReversedBytes_Low[1] = this.mainMap[MapAddress];
            UInt16 nValue_Upper = BitConverter.ToUInt16(ReversedBytes_Low, 0);

            //center cell value
            ReversedBytes_High[0] = this.mainMap[offset_original+1];
            ReversedBytes_High[1] = this.mainMap[offset_original];
            nValue_High = BitConverter.ToUInt16(ReversedBytes_High, 0);

            // Clamped to at least the center value, so the upper step is also never negative.
            if (nValue_Upper < nValue_High)
            {
                nValue_Upper = nValue_High;
            }
            int nChange_High;
            if (top != center && Modify_Flag2 == 1 && Modify_Flag3 == 1)
            {
                // Modify_Flag3 still comes from the bottom-side check, so the upper step also
                // needs it: center 160, top 220 and top - center = 3 give a step of 20.
                nChange_High = (nValue_Upper - nValue_High) / (top - center);
            }
            else
            {
                nChange_High = 0;
            }

            // The bottom row itself is skipped and count starts at 1: with the numbers above, rows
            // bottom+1 and bottom+2 become 120 and 140.
            while (row < center)
            {
                if (row > bottom)
                {
                    MapAddress = offset_original - ((center - row) * 256);

                    if(MapAddress >= wa.Offset)
                    {
                        if (MapAddress < wa.Offset + (nCol * nRow * 2))
                        {
                            MapAddress = offset_original - ((center - row) * 256);
                            Modify_Flag1 = 1;
                        }
                        else
                        {
                            MapAddress = (nCol * nRow * 2) - 1;
                            Modify_Flag1 = 0;
                        }
                    }
                    else
                    {
                        MapAddress = 0;
                        Modify_Flag1 = 0;

                    }

                    UInt16 value_to_be_replaced = (ushort)(nValue_Low + (count * nChange_Low));
                    count += 1;

                    ReversedBytes_High = BitConverter.GetBytes(value_to_be_replaced);

                    if (Modify_Flag1 == 1)
                    {
                        this.mainMap[MapAddress + 1] = ReversedBytes_High[0];
                        this.mainMap[MapAddress] = ReversedBytes_High[1];
                    }
                }
                row += 1;

            }
            // The upper half starts at the center with count 0, so the center is written back with
            // its own value, then center+1 gets 180 and center+2 gets 200; the top row is left
            // unchanged.
            count = 0;
            while (row < top)
            {
                MapAddress = offset_original + ((row - center) * 256);

                if(MapAddress >= wa.Offset)
                {
                    if (MapAddress < wa.Offset + (nCol * nRow * 2))
                    {
                        MapAddress = MapAddress = offset_original + ((row - center) * 256);
                        Modify_Flag1 = 1;
                    }
                    else
                    {
                        MapAddress = (nCol * nRow * 2) - 1;
                        Modify_Flag1 = 0;
                    }
                }
                else
                {
                    MapAddress = 0;
                    Modify_Flag1 = 0;

                }

                UInt16 value_to_be_replaced = (ushort)(nValue_High + (count * nChange_High));
                count += 1;

                // GetBytes returns a new two-byte array in machine order, and the two writes below
                // store its bytes swapped back into mainMap, high byte first.
                ReversedBytes_High = BitConverter.GetBytes(value_to_be_replaced);

                if (Modify_Flag1 == 1)
                {
                    this.mainMap[MapAddress + 1] = ReversedBytes_High[0];
                    this.mainMap[MapAddress] = ReversedBytes_High[1];
                }
                row += 1;

            }
        }
        //INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****
        //INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL*****INTERPOL******INTERPOL*****INTERPOL*****
        private void InterpolRow(AdjustableDataItem wa, int left, int right, int row, uint Tuning_Type, int offset_original, int center, int center_row, int bottom, int top)
        {
            // Rewrites the cells of one row, from column left up to but not including right, as
            // straight-line steps that meet at the center column. The row lies (row - center_row)
            // rows of 256 bytes from offset_original and each column is two bytes. Unlike the
            // column version, the edge values are not clamped, so a step can be negative.
            int col = left;
            int count = 0;
            int MapAddress;

            Byte[] ReversedBytes_Left = new Byte[wa.ECUDataType.BytesNeeded];
            Byte[] ReversedBytes_Right = new Byte[wa.ECUDataType.BytesNeeded];

            uint nBytes = wa.ECUDataType.BytesNeeded;

            int nCol = wa.xAxis.Count;
            int nRow = wa.yAxis.Count;

            // Works on the row only when the center row is the top or bottom row of the block, or
            // when the row lies strictly between bottom and top; otherwise nothing is changed.
            if (center_row == top || center_row == bottom || (center_row != bottom && center_row != top && row > bottom && row < top))
            {
                count = 0;
                //left cell value
                MapAddress = (offset_original + ((row - center_row) * 256)) - ((center - left) * 2);

                if(MapAddress >= wa.Offset)
                {
                    if(MapAddress < wa.Offset + (nCol * nRow * 2))
                    {
                        MapAddress = offset_original + ((row - center_row) * 256) - ((center - left) * 2);
                        Modify_Flag2 = 1;
                    }
                    else
                    {
                        MapAddress = (nCol * nRow * 2) - 1;
                        Modify_Flag2 = 0;

                    }
                }
                else
                {
                    MapAddress = 0;
                    Modify_Flag2 = 0;

                }

                ReversedBytes_Left[0] = this.mainMap[MapAddress + 1];
                ReversedBytes_Left[1] = this.mainMap[MapAddress];

                UInt16 nValue_Left = BitConverter.ToUInt16(ReversedBytes_Left, 0);

                //Center cell value

                MapAddress = offset_original + ((row - center_row) * 256);
                if(MapAddress >= wa.Offset)
                {
                    if (MapAddress < wa.Offset + (nCol * nRow * 2))
                    {
                        MapAddress = MapAddress = offset_original + ((row - center_row) * 256);
                        Modify_Flag3 = 1;
                    }
                    else
                    {
                        MapAddress = (nCol * nRow * 2) - 1;
                        Modify_Flag3 = 0;

                    }
                }
                else
                {
                    MapAddress = 0;
                    Modify_Flag3 = 0;

                }

                ReversedBytes_Right[0] = this.mainMap[MapAddress + 1];
                ReversedBytes_Right[1] = this.mainMap[MapAddress];

                UInt16 nValue_Right = BitConverter.ToUInt16(ReversedBytes_Right, 0);

                int nChange_Left;
                if (center != left && Modify_Flag2 == 1 && Modify_Flag3 == 1)
                {
                    // Truncating division: left 100, center 130 and center - left = 3 give a step
                    // of 10, so columns left, left+1 and left+2 become 100, 110 and 120.
                    nChange_Left = (nValue_Right - nValue_Left) / (center - left);
                }
                else
                {
                    nChange_Left = 0;
                }

                //Right cell value
                MapAddress = offset_original + ((row - center_row) * 256) + ((right - center) * 2);
                if(MapAddress >= wa.Offset)
                {
                    if(MapAddress < wa.Offset + (nCol * nRow * 2))
                    {
                        MapAddress = offset_original + ((row - center_row) * 256) + ((right - center) * 2);
                        Modify_Flag2 = 1;
                    }
                    else
                    {
                        MapAddress = (nCol * nRow * 2) - 1;
                        Modify_Flag2 = 0;

                    }
                }
                else
                {
                    MapAddress = 0;
                    Modify_Flag2 = 0;
                }
                ReversedBytes_Left[0] = this.mainMap[MapAddress + 1];
                ReversedBytes_Left[1] = this.mainMap[MapAddress];

                UInt16 nValue_RightEdge = BitConverter.ToUInt16(ReversedBytes_Left, 0);

                //Center cell value
                MapAddress = offset_original + ((row - center_row) * 256);
                
                if(MapAddress >= wa.Offset)
                {
                    if (MapAddress < wa.Offset + (nCol * nRow * 2))
                    {
                        MapAddress = offset_original + ((row - center_row) * 256);
                        Modify_Flag3 = 1;
                    }
                    else
                    {
                        MapAddress = (nCol * nRow * 2) - 1;
                        Modify_Flag3 = 0;

                    }
                }
                else
                {
                    MapAddress = 0;
                    Modify_Flag3 = 0;
                }

                ReversedBytes_Right[0] = this.mainMap[MapAddress + 1];
                ReversedBytes_Right[1] = this.mainMap[MapAddress];

                nValue_Right = BitConverter.ToUInt16(ReversedBytes_Right, 0);

                int nChange_Right;
                if (right != center && Modify_Flag2 == 1 && Modify_Flag3 == 1)
                {
                    // Center 130, right 160 and right - center = 2 give a step of 15, so the
                    // center stays at 130 and center+1 becomes 145; the right column is left
                    // unchanged.
                    nChange_Right = (nValue_RightEdge - nValue_Right) / (right - center);
                }
                else
                {
                    nChange_Right = 0;
                }

                // count starts at 0 here, so the left edge cell is written back with its own
                // value, unlike the column version, which skips the bottom row.
                while (col < center)
                {
                    MapAddress = offset_original + ((row - center_row) * 256) - ((center - col) * 2);
                    
                    if(MapAddress >= wa.Offset)
                    {
                        if(MapAddress < wa.Offset + (nCol * nRow * 2))
                        {
                            MapAddress = offset_original + ((row - center_row) * 256) - ((center - col) * 2);
                            Modify_Flag1 = 1;
                        }
                        else
                        {
                            MapAddress = (nCol * nRow * 2) - 1;
                            Modify_Flag1 = 0;

                        }
                    }
                    else
                    {
                        MapAddress = 0;
                        Modify_Flag1 = 0;

                    }

                    UInt16 value_to_be_replaced = (ushort)(nValue_Left + (count * nChange_Left));
                    count += 1;

                    ReversedBytes_Right = BitConverter.GetBytes(value_to_be_replaced);

                    if (Modify_Flag1 == 1)
                    {
                        this.mainMap[MapAddress + 1] = ReversedBytes_Right[0];
                        this.mainMap[MapAddress] = ReversedBytes_Right[1];
                    }
                    col += 1;
                }
                // The right half restarts its count at the center column, so the center is
                // rewritten with its own value before the steps toward the right edge.
                count = 0;

                while (col < right)
                {
                    MapAddress = offset_original + ((row - center_row) * 256) + ((col - center) * 2);
                    
                    if(MapAddress >= wa.Offset)
                    {
                        if (MapAddress < wa.Offset + (nCol * nRow * 2))
                        {
                            MapAddress = offset_original + ((row - center_row) * 256) + ((col - center) * 2);
                            Modify_Flag1 = 1;
                        }
                        else
                        {
                            MapAddress = (nCol * nRow * 2) - 1;
                            Modify_Flag1 = 0;

                        }
                    }
                    else
                    {
                        MapAddress = 0;
                        Modify_Flag1 = 0;

                    }

                    // With a negative step the value still stays between the center and the edge,
                    // so the ushort cast does not wrap.
                    UInt16 value_to_be_replaced = (ushort)(nValue_Right + (count * nChange_Right));
                    count += 1;

                    ReversedBytes_Right = BitConverter.GetBytes(value_to_be_replaced);

                    if (Modify_Flag1 == 1)
                    {
                        this.mainMap[MapAddress + 1] = ReversedBytes_Right[0];
                        this.mainMap[MapAddress] = ReversedBytes_Right[1];
                    }
                    col += 1;
                }
            }
                
        }
    }
}
