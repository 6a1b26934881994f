/*
 * Handles each live sample read from the engine controller. It limits how often samples go into
 * the data log, converts the raw sample and refreshes the dashboards and grid highlights. When
 * self tuning is on and the engine conditions allow, it nudges the live fuel-map cell toward a
 * value derived from the oxygen reading, spreads that change over neighbouring cells by linear
 * interpolation, and queues the changed bytes for the controller. Three counters gate the slower
 * work, so folder lookups and setting reads happen only every few samples, and they advance only
 * at the end of a pass. The tail moves the flush or record progress bands and shows the sample
 * count.
 */
using HS_MRU;
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using System.Data.SqlClient;

using C1.Win.C1Chart;


using Microsoft.Win32;
using CalroRen.Util;



namespace CalroRen
{
    public partial class frmMain : System.Windows.Forms.Form, IMRUClient
    {
        /// <summary>
        /// Called once per incoming sample; uiRefresh is not read here. State carried between calls
        /// lives in form fields: the refresh counters, the previous throttle position, the last
        /// tuned offset and its sample counter, the one-shot flags that force self tuning off, and
        /// Lambda_Value_Temp, which the eligibility test reads before this call refreshes it. The
        /// byte arrays MAP and mainMap are read and changed in place. Every cell this method
        /// changes is also handed to rww.AddToQueue with its address for transfer to the
        /// controller.
        /// </summary>
        public void IncomingRTDSample(PribeRa.RuntimeDataReadState rtdr, bool uiRefresh)
        {
            #region Logging / Refresh

            // Between 1/sec and 4/sec, gets a sample added to the log unless the user interface is fast enough to match
            // the data supply rate.
            tsNow = new System.TimeSpan(System.DateTime.Now.Ticks);
            // Both stamps come from DateTime.Now ticks, so the difference is wall-clock
            // milliseconds, and a sample is logged only when the gap strictly exceeds sampleDelay.
            // Example: with sampleDelay 500 and a sample every 100 ms, the sample at 500 ms is not
            // logged but the one at 600 ms is, so every sixth sample goes into the log. If the
            // clock is set back, the difference goes negative and logging pauses until it catches
            // up.
            if (tsNow.TotalMilliseconds - tsLast.TotalMilliseconds > sampleDelay)
            {
                // The raw sample goes into the log, not the converted one. tsLast moves only when
                // a sample is logged, so the interval is measured from the last logged sample
                // rather than the last received one.
                this.dlc.Add(rtdr);
                tsLast = tsNow;
            }

            // The sample below is passed around and used a lot, when in reality the display code could just look
            // at rtdCurrent and local older values thereof.
            // That would minimize the amount of copying around of data past the point of getting it off the wire.
            rtdCurrent = wcrtd.ConvertValues(rtdr);

            #endregion

            // Everything from here to the counter advance needs a converted sample. When
            // ConvertValues yields null, the method goes straight to the grid and display refresh
            // near the end, and the refresh counters do not advance for that sample.
            if (rtdCurrent != null)
            {
                #region Self Tuning Parameters Refresh

                // Folder lookups by name run only on samples where the very slow counter equals
                // its rate, which is once every Refresh_Rate_Very_Slow + 1 samples. The
                // adjustables found are kept in fields and reused by the slow-tick reads and by
                // later samples until the next lookup. The slow-tick reads therefore rely on an
                // earlier lookup having filled these fields.
                if ((Very_Slow_Refresh_Counter == Refresh_Rate_Very_Slow))
                {
                    wtn_Lambda1_Adjustables = ControlViewForm.FindFolderName("Lambda 1");
                    wa_Lambda1_Adjustables = wtn_Lambda1_Adjustables.FirstAdjustable;
                    wtn_Lambda2_Adjustables = ControlViewForm.FindFolderName("Lambda 2");
                    wa_Lambda2_Adjustables = wtn_Lambda2_Adjustables.FirstAdjustable;
                }
                if ((Slow_Refresh_Counter == Refresh_Rate_Slow))
                {
                    // The gauge type for each lambda sensor is the single byte 20 bytes past the
                    // start of that sensor's first adjustable, read from mainMap. Both values are
                    // passed on to the dashboards below and keep their last value between slow
                    // ticks.
                    Lambda1_Gauge_Type = wa_Lambda1_Adjustables.GetECUValue_Offset(wa_Lambda1_Adjustables.Offset + 20, 1, mainMap);
                    Lambda2_Gauge_Type = wa_Lambda2_Adjustables.GetECUValue_Offset(wa_Lambda2_Adjustables.Offset + 20, 1, mainMap);
                }

                #endregion

                #region Refresh some gage colours only once after loading MAP

                // One_Time is cleared right after the call, so DataCheck on mainMap runs once each
                // time this field is found at 1 and is skipped on every other sample.
                if ((One_Time == 1))
                {
                    ControlViewForm.DataCheck(mainMap);
                    One_Time = 0;
                }

                #endregion

                #region Refresh Dashboard

                // Dashboards are refreshed only when both dashboard forms exist and playback is
                // not running, so live samples do not reach them during playback. Each form is
                // then redrawn only if it is visible, using the gauge types read above.
                if ((DashboardViewForm != null && datalogDashBoard != null && ps != PlayStatus.Playing))
                {
                    if (DashboardViewForm.Visible == true)
                    {
                        DashboardViewForm.RefreshDash(rtdCurrent, Lambda1_Gauge_Type, Lambda2_Gauge_Type);
                    }
                    if (datalogDashBoard.Visible == true)
                    {
                        datalogDashBoard.RefreshDash(rtdCurrent, Lambda1_Gauge_Type, Lambda2_Gauge_Type);
                    }
                }

                #endregion

                // The self-tuning folder is looked up on the same very slow tick, and the method
                // returns at once if it is missing. Because the counters advance only at the end,
                // Very_Slow_Refresh_Counter stays at its rate. Every following sample then repeats
                // this lookup and returns again until the folder appears, and the grid, display,
                // progress-band and label updates at the end are skipped meanwhile.
                if ((Very_Slow_Refresh_Counter == Refresh_Rate_Very_Slow))
                {
                    wtn_SelfTune_Adjustables = ControlViewForm.FindFolderName("Self Tuning");
                    if (wtn_SelfTune_Adjustables == null)
                    {
                        return;
                    }
                    wa_SelfTune_Adjustables = wtn_SelfTune_Adjustables.FirstAdjustable;
                }
                if ((Slow_Refresh_Counter == Refresh_Rate_Slow))
                {
                    // These settings come from consecutive bytes after the folder's first
                    // adjustable in mainMap: Self_Tuning_Activate at +0 (1 byte), Active_Above_RPM
                    // at +1 (2 bytes), Active_Below_Load at +3, Active_Above_Engine_Temp at +4,
                    // Active_After_Time_Running at +5 (2 bytes), Tuning_Rate at +7 and Tuning_Type
                    // at +8. An edit to those bytes is picked up here within Refresh_Rate_Slow + 1
                    // samples.
                    Self_Tuning_Activate = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset, 1, mainMap);
                    Active_Above_RPM = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 1, 2, mainMap);
                    Active_Below_Load = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 3, 1, mainMap);
                    Active_Above_Engine_Temp = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 4, 1, mainMap);
                    Active_After_Time_Running = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 5, 2, mainMap);
                    Tuning_Rate = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 7, 1, mainMap);
                    Tuning_Type = wa_SelfTune_Adjustables.GetECUValue_Offset(wa_SelfTune_Adjustables.Offset + 8, 1, mainMap);
                }

                // This one-byte buffer is shared by the four switch-off blocks below. Each block
                // writes 0 into the enable byte in mainMap, copies that byte back into the buffer
                // and queues it at the enable byte's address, so the stored map and the controller
                // both hold tuning as off.
                byte[] download_TunEnable = new byte[1];
                // A switch-off block sets this only when
                // IxtaRioComms.UpdateMap_After_Download_For_SelfTune_Static is 1. It is tested
                // once after the first three switch-off checks, so several switch-offs in one
                // sample still cause a single UpdateMainMap call.
                bool isCorrectMapped = false;

                #region Refresh Live STune Enable Value to OFF Once and Above RPM
                // First_Time_SelfTuneDeactivate acts as a one-shot: when found at 1 it is cleared,
                // and its new value 0 is the byte written. Self_Tuning_Activate is zeroed locally
                // so the rest of this sample already treats tuning as off. Because mainMap now
                // holds 0 at the enable byte, the next slow-tick read also gives 0, so tuning
                // stays off until that byte is set again.
                if (this.First_Time_SelfTuneDeactivate == 1)
                {
                    this.First_Time_SelfTuneDeactivate = 0;
                    download_TunEnable[0] = (byte)this.First_Time_SelfTuneDeactivate;
                    mainMap[wa_SelfTune_Adjustables.Offset] = download_TunEnable[0];
                    Array.Copy(mainMap, wa_SelfTune_Adjustables.Offset, download_TunEnable, 0, download_TunEnable.Length);
                    // Convert.ToUInt16 throws an OverflowException if the offset is negative or
                    // above 65535, so the enable byte must lie within a 16-bit address range for
                    // the queued write to be built.
                    rww.AddToQueue(Convert.ToUInt16(wa_SelfTune_Adjustables.Offset), download_TunEnable);
                    this.Self_Tuning_Activate = 0;

                    if (IxtaRioComms.UpdateMap_After_Download_For_SelfTune_Static == 1) { isCorrectMapped = true; }
                }

                // Active below RPM, however above the minimum LiveSTune refresh speed 350RPM it can still be active
                // This is to hopefully stop LiveSTune from crashing
                if ((rtdCurrent.RPM < 350))
                {
                    // Below_350RPM_DeactivateSelfTune makes this switch-off edge-triggered. It is
                    // re-armed to 1 on any sample at 350 RPM or more, and the switch-off runs only
                    // on the first sample below 350 after that. Example: RPM readings of 800, 400,
                    // 300, 200, 500, 250 switch tuning off at the 300 and 250 samples but not at
                    // 200.
                    if (Below_350RPM_DeactivateSelfTune == 1)
                    {
                        Below_350RPM_DeactivateSelfTune = 0;
                        this.First_Time_SelfTuneDeactivate = 0;
                        download_TunEnable[0] = (byte)this.First_Time_SelfTuneDeactivate;
                        mainMap[wa_SelfTune_Adjustables.Offset] = download_TunEnable[0];
                        Array.Copy(mainMap, wa_SelfTune_Adjustables.Offset, download_TunEnable, 0, download_TunEnable.Length);
                        rww.AddToQueue(Convert.ToUInt16(wa_SelfTune_Adjustables.Offset), download_TunEnable);
                        this.Self_Tuning_Activate = 0;
                        if (IxtaRioComms.UpdateMap_After_Download_For_SelfTune_Static == 1) { isCorrectMapped = true; }
                    }
                }
                else
                {
                    // Re-arming happens on every sample at or above 350 RPM, whether or not self
                    // tuning is currently enabled.
                    Below_350RPM_DeactivateSelfTune = 1;
                }
                #endregion

                #region Refresh Live STune Enable Value to OFF when COMMS FAILURE
                // The comms-disabled indicator is a static flag on ReadWriteWorker. This block
                // consumes it by clearing it before switching tuning off, so each time the flag is
                // raised it causes exactly one switch-off here.
                if (ReadWriteWorker.CommsDisabled_Indicator_Static == 1)
                {
                    ReadWriteWorker.CommsDisabled_Indicator_Static = 0;

                    this.First_Time_SelfTuneDeactivate = 0;
                    download_TunEnable[0] = (byte)this.First_Time_SelfTuneDeactivate;
                    mainMap[wa_SelfTune_Adjustables.Offset] = download_TunEnable[0];
                    Array.Copy(mainMap, wa_SelfTune_Adjustables.Offset, download_TunEnable, 0, download_TunEnable.Length);
                    rww.AddToQueue(Convert.ToUInt16(wa_SelfTune_Adjustables.Offset), download_TunEnable);
                    this.Self_Tuning_Activate = 0;
                    if (IxtaRioComms.UpdateMap_After_Download_For_SelfTune_Static == 1) { isCorrectMapped = true; }
                }
                #endregion

                // Build the tree image of the map.
                if (isCorrectMapped) UpdateMainMap(this.MAP);


                #region Refresh Live STune Enable Value to OFF once the software has been communicating with ECU or download
                // This fourth switch-off consumes ReadWriteWorker.First_Time_Online_Static in the
                // same way. It comes after the tree rebuild and never sets isCorrectMapped, so it
                // does not trigger UpdateMainMap in this sample.
                if (ReadWriteWorker.First_Time_Online_Static == 1)
                {
                    ReadWriteWorker.First_Time_Online_Static = 0;

                    this.First_Time_SelfTuneDeactivate = 0;
                    download_TunEnable[0] = (byte)this.First_Time_SelfTuneDeactivate;
                    mainMap[wa_SelfTune_Adjustables.Offset] = download_TunEnable[0];
                    Array.Copy(mainMap, wa_SelfTune_Adjustables.Offset, download_TunEnable, 0, download_TunEnable.Length);
                    rww.AddToQueue(Convert.ToUInt16(wa_SelfTune_Adjustables.Offset), download_TunEnable);
                    this.Self_Tuning_Activate = 0;
                }
                #endregion

                #region Calibration Parameters Refresh

                // Calibration nodes are found on the very slow tick like the other folders.
                // wtn_Lambda2_Calibration is taken by its full dotted path under the control
                // view's root. wtn_Lambda1_Calibration is whatever FindFolderName returns for
                // Calibration. Only a missing Calibration folder makes the method return, with the
                // same stalled counters described for the self-tuning folder.
                if ((Very_Slow_Refresh_Counter == Refresh_Rate_Very_Slow))
                {
                    // Node: This is not in the A_Directory....
                    //       Strangely, if it doesn't exist, interface doesn't work.
                    wtn_Lambda2_Calibration = NodeUtils.FindNodeFromPath(ControlViewForm.Root.Nodes, "Configuration.Sensor Setup.Lambda 1.Calibration");

                    wtn_Lambda1_Calibration = ControlViewForm.FindFolderName("Calibration");
                    if (wtn_Lambda1_Calibration == null)
                    {
                        return;
                    }
                    wa_Lambda1_Calibration = wtn_Lambda1_Calibration.FirstAdjustable;
                }
                if ((Slow_Refresh_Counter == Refresh_Rate_Slow))
                {
                    // Voltages are two-byte raw values divided by 204.6, and the AFR values are
                    // one-byte raw values divided by 10, read from offsets +0, +2, +3 and +5.
                    // Example: a raw voltage of 1023 gives 1023 / 204.6 = 5.0, and a raw 147 gives
                    // 14.7. These four values define the linear scale later used to turn the
                    // oxygen reading into target_value.
                    From_Vol = (Convert.ToDouble(wa_Lambda1_Calibration.GetECUValue_Offset(wa_Lambda1_Calibration.Offset, 2, mainMap)) / 204.6);
                    From_AFR = (Convert.ToDouble(wa_Lambda1_Calibration.GetECUValue_Offset(wa_Lambda1_Calibration.Offset + 2, 1, mainMap)) / 10);
                    To_Vol = (Convert.ToDouble(wa_Lambda1_Calibration.GetECUValue_Offset(wa_Lambda1_Calibration.Offset + 3, 2, mainMap)) / 204.6);
                    To_AFR = (Convert.ToDouble(wa_Lambda1_Calibration.GetECUValue_Offset(wa_Lambda1_Calibration.Offset + 5, 1, mainMap)) / 10);


                    // Each calibration value for wtn_Lambda2_Calibration is looked up by one
                    // adjustable name and, if that returns null, by an alternative name. It is
                    // then parsed from the string GetValue produces. double.Parse uses the current
                    // culture and throws on text that is not a number. If neither name is found,
                    // a1 is null and calling GetValue on it throws a NullReferenceException.
                    AdjustableDataItem a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "Min Voltage");
                    if (a1 == null) a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "From Voltage");
                    Lambda2_From_Vol = double.Parse(a1.GetValue(mainMap));
                    a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "From Lambda");
                    if (a1 == null) a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "From AFR or Lambda");
                    Lambda2_From_AFR = double.Parse(a1.GetValue(mainMap));
                    a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "Max Voltage");
                    if (a1 == null) a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "To Voltage");
                    Lambda2_To_Vol = double.Parse(a1.GetValue(mainMap));
                    a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "To Lambda");
                    if (a1 == null) a1 = NodeUtils.FindAdjustable(wtn_Lambda2_Calibration, "To AFR or Lambda");
                    Lambda2_To_AFR = double.Parse(a1.GetValue(mainMap));



                    // The one-byte load limit is scaled so it can be compared with
                    // rtdCurrent.Load: 255 becomes 107, and 128 becomes 128 * 107 / 255 ≈ 53.7.
                    // The temperature limit has 64 subtracted, so a raw 134 becomes 70. Both
                    // derived values feed the eligibility tests below.
                    Active_Below_Load_Double = ((Active_Below_Load * 107.00) / 255.00);
                    Active_Above_Engine_Temp_double = (Active_Above_Engine_Temp - 64.0);
                }

                #endregion


                // The throttle change is the difference from the previous converted sample,
                // whatever time lay between them. The previous value is updated on every converted
                // sample, not only on logged ones. Example: TPOS readings of 40 then 55 give a
                // change of 15.
                Throttle_Pos_Change = rtdCurrent.TPOS - Throttle_Prev_Value;
                Throttle_Prev_Value = rtdCurrent.TPOS;

                // Folder_Name holds the folder string of the node in wtn. The fuel-map test below
                // compares it with the expected fuel-map paths to decide whether that node is the
                // table being tuned.
                Folder_Name = ControlViewForm.GetFolderString(wtn);

                // On the first pass, First_Time_SelfTuning flips from 0 to 1 and the change is
                // forced to 0, since Throttle_Prev_Value had no earlier sample to compare with.
                if (First_Time_SelfTuning == 0)
                {
                    First_Time_SelfTuning = 1;
                    Throttle_Pos_Change = 0;
                }

                // While tuning is enabled, the Lambda 1 folder is found on every sample rather
                // than on slow ticks. A missing folder ends the method early for that sample,
                // leaving the counters unchanged.
                if (this.Self_Tuning_Activate == 1)
                {
                    wtn_Lambda1 = ControlViewForm.FindFolderName("Lambda 1");
                    if (wtn_Lambda1 == null)
                    {
                        return;
                    }
                    wa_Lambda1 = wtn_Lambda1.FirstAdjustable;
                }

                // Bit ZeroFour of bFlags1 picks which fuel-map folder is used. When it is set, the
                // folder named Fuel >> Fuel Map is searched and Main_Map_Or_Secondary_Map becomes
                // 1. Otherwise Fuel Map is searched and the flag becomes 0. The lookup happens
                // every sample, and a missing folder returns before the counters advance.
                if (Convert.ToBoolean(Convert.ToByte(rtdCurrent.bFlags1) & ZeroFour))
                {
                    wtn_FuelMap = ControlViewForm.FindFolderName("Fuel >> Fuel Map");
                    if (wtn_FuelMap == null)
                    {
                        return;
                    }
                    this.wa_Fuel_Map = wtn_FuelMap.FirstAdjustable;
                    Main_Map_Or_Secondary_Map = 1;

                }
                else
                {
                    wtn_FuelMap = ControlViewForm.FindFolderName("Fuel Map");
                    if (wtn_FuelMap == null)
                    {
                        return;
                    }
                    this.wa_Fuel_Map = wtn_FuelMap.FirstAdjustable;
                    Main_Map_Or_Secondary_Map = 0;

                }

                // Tuning is allowed only when the node in wtn is the map in use. With the flag at
                // 0 the folder string must be Fuel >> Fuel Map, and with 1 it must be Secondary
                // Setup >> Fuel >> Fuel Map. Any other node clears both Correct_Map_For_SelfTuning
                // and Self_Tuning_Flag.
                if (((Main_Map_Or_Secondary_Map == 0) && (Folder_Name == "Fuel >> Fuel Map")) || ((Main_Map_Or_Secondary_Map == 1) && (Folder_Name == "Secondary Setup >> Fuel >> Fuel Map")))
                {
                    Correct_Map_For_SelfTuning = 1;

                }
                else
                {
                    Correct_Map_For_SelfTuning = 0;
                    Self_Tuning_Flag = 0;

                }

                // This clears Self_Tuning_Flag unless every engine condition holds: no enrichment,
                // RPM and engine temperature above their limits, a nonzero table lambda, and a
                // load under the scaled limit. A stored load limit of 255 or more lifts the load
                // check. Lambda_Value_Temp is still the value from the previous sample at this
                // point, because it is refreshed only further down.
                if (!(rtdCurrent.Enrichment == 0 && (rtdCurrent.RPM > Active_Above_RPM) && (rtdCurrent.EngTemp > Active_Above_Engine_Temp_double) && Lambda_Value_Temp != 0 && ((Active_Below_Load >= 255) || (rtdCurrent.Load < Active_Below_Load_Double))))
                    Self_Tuning_Flag = 0;

                if (this.Self_Tuning_Activate == 1)
                {
                    this.wtn_SelfTune = ControlViewForm.FindFolderName("Lambda Table - Self Tuning");
                    this.wa_SelfTune = wtn_SelfTune.FirstAdjustable;
                    // The grid returns the fuel-map byte offset of the cell that matches the live
                    // sample. That offset drives everything below: the lambda-table lookup, the
                    // step applied to MAP, the neighbour mirroring and the queued downloads.
                    offset = wolfGrid.frmGrid_SelfTuning(wtn_SelfTune, wa_SelfTune, rtdCurrent, wtn_FuelMap, wa_Fuel_Map);

                    // Fuel cells are two bytes and lambda-table entries one byte, so the offset
                    // measured from the map's start is halved. Example: for the main map, offset
                    // 600 gives 300 + wa_SelfTune.Offset. For a secondary map starting at 4096,
                    // offset 4700 gives (604 / 2) = 302 past wa_SelfTune.Offset.
                    if (Convert.ToBoolean(Convert.ToByte(rtdCurrent.bFlags1) & ZeroFour))
                    {
                        offset_Temp = ((offset - wa_Fuel_Map.Offset) / 2) + wa_SelfTune.Offset;
                    }
                    else
                        offset_Temp = (offset / 2) + wa_SelfTune.Offset;

                    // The value is a raw byte from the self-tuning table in mainMap. A 0 entry
                    // makes both eligibility tests fail, so an empty lambda entry blocks tuning
                    // for that cell on this and the next sample.
                    Lambda_Value_Temp = wa_SelfTune.GetLambdaValue_ECU(offset_Temp, mainMap);

                }


                // With tuning off, the flag is cleared and the grid only highlights the live cell.
                // On medium ticks the path of wtn is rebuilt and, if it names one of the eight
                // MultiController 3D tables, that table's live cell is highlighted using its own
                // axis settings.
                if (this.Self_Tuning_Activate == 0)
                {
                    Self_Tuning_Flag = 0;
                    wolfGrid.frmGrid_HighlightCurrent(rtdCurrent);


                    if (this.Medium_Refresh_Counter == Refresh_Rate_Medium)
                    {

                        // Folder_Name is overwritten with a path built from every ancestor of wtn
                        // joined by " >> ". The comparisons below therefore need the full path
                        // from Control down to the table, spelled exactly as in the tree.
                        Folder_Name = NodeUtils.BuildNodePathName(wtn, " >> ");


                        // Each branch finds the table and its master folder by name. It reads the
                        // X and Y axis selectors as the first two bytes of the master's first
                        // adjustable in mainMap, takes the X axis from MAP, and hands everything
                        // to frmGrid_HighlightCurrent_MCO together with wtn.
                        if (Folder_Name == "Control >> MultiController Output 1 >> MultiController 1 - 3D Table (Master) >> MultiController 1 - 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 1 - 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 1 - 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion
                        }
                        else if (Folder_Name == "Control >> MultiController Output 2 >> MultiController 2- 3D Table (Master) >> MultiController 2- 3D Table")
                        {
                            // For outputs 2, 7 and 8 the names have no space before the dash, as
                            // in "2- 3D Table", and must be matched that way in all three strings.
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 2- 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 2- 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion
                        }
                        else if (Folder_Name == "Control >> MultiController Output 3 >> MultiController 3 - 3D Table (Master) >> MultiController 3 - 3D Table")
                        {

                            // Output 3 follows the same sequence; only the table and master names
                            // differ between the branches.
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 3 - 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 3 - 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }
                        else if (Folder_Name == "Control >> MultiController Output 4 >> MultiController 4 - 3D Table (Master) >> MultiController 4 - 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 4 - 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 4 - 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }
                        else if (Folder_Name == "Control >> MultiController Output 5 >> MultiController 5 - 3D Table (Master) >> MultiController 5 - 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 5 - 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 5 - 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }
                        else if (Folder_Name == "Control >> MultiController Output 6 >> MultiController 6 - 3D Table (Master) >> MultiController 6 - 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 6 - 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 6 - 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }
                        else if (Folder_Name == "Control >> MultiController Output 7 >> MultiController 7- 3D Table (Master) >> MultiController 7- 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 7- 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 7- 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }
                        else if (Folder_Name == "Control >> MultiController Output 8 >> MultiController 8- 3D Table (Master) >> MultiController 8- 3D Table")
                        {
                            wtn_MCO = ControlViewForm.FindFolderName("MultiController 8- 3D Table");
                            #region Find Axis of 3D Table
                            wtn_MCO_Axis = ControlViewForm.FindFolderName("MultiController 8- 3D Table (Master)");
                            this.wa_MCO = wtn_MCO_Axis.FirstAdjustable;
                            this.XAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset, 1, mainMap);
                            this.YAxis_MCO = wa_MCO.GetECUValue_Offset(wa_MCO.Offset + 1, 1, mainMap);
                            gax = wa_MCO.GetXAxis(MAP);
                            wolfGrid.frmGrid_HighlightCurrent_MCO(rtdCurrent, wtn, XAxis_MCO, YAxis_MCO, wa_MCO, gax);
                            #endregion

                        }

                    }
                }
                else
                {
                    // Self tuning proper runs only if every condition holds on this sample: no
                    // enrichment, the map in use matches wtn, tuning is enabled, RPM and engine
                    // temperature are above their limits, and the lambda entry is nonzero. If any
                    // condition fails, the final else only highlights the live cell.
                    if ((rtdCurrent.Enrichment == 0) && (Correct_Map_For_SelfTuning == 1) && (Self_Tuning_Activate == 1) && (rtdCurrent.RPM > Active_Above_RPM) && (rtdCurrent.EngTemp > Active_Above_Engine_Temp_double) && (Lambda_Value_Temp != 0))
                    {
                        // This is the load test. Below a stored limit of 255, the load must be
                        // under the scaled limit. At exactly 255 (107 after scaling), a load equal
                        // to 107 also passes, so loads up to and including 107 qualify.
                        if (((Active_Below_Load < 255) && (rtdCurrent.Load < Active_Below_Load_Double)) || ((Active_Below_Load == 255) && (rtdCurrent.Load < Active_Below_Load_Double)) || ((Active_Below_Load == 255) && (rtdCurrent.Load == Active_Below_Load_Double)))
                        {
                            wolfGrid.frmGrid_HighlightCurrent(rtdCurrent);

                            // Tuning_Type is set to 0 here, and nothing between here and the
                            // refresh-border choice changes it. Main_Refreshing_Border on this
                            // path is therefore 100.
                            this.Tuning_Type = 0;

                            AdjustableDataItem actif_SelfTune = wtn_SelfTune.FirstAdjustable;

                            // download_byte is sized from the fuel map's data type and used to
                            // queue the tuned cell. The code below treats every cell as two bytes,
                            // high byte at offset and low byte at offset + 1.
                            byte[] download_byte = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];

                            int Max_offset_Fuelmap;
                            int Min_offset_Fuelmap;

                            // These are the fuel map's bounds in the byte array: a secondary map
                            // spans 4096 bytes from its own offset, and the main map spans 0 to
                            // 4096. Rows are 256 bytes apart and columns 2, so 4096 bytes hold 16
                            // rows of 128 cells.
                            if (Convert.ToBoolean(Convert.ToByte(rtdCurrent.bFlags1) & ZeroFour))
                            {

                                Max_offset_Fuelmap = wa_Fuel_Map.Offset + 4096;
                                Min_offset_Fuelmap = wa_Fuel_Map.Offset;

                            }
                            else
                            {
                                Max_offset_Fuelmap = 4096;
                                Min_offset_Fuelmap = 0;

                            }

                            // These flags mark whether the memory row at offset + 256 holds a
                            // smaller value, or the row at offset - 256 a larger one, than the
                            // tuned cell. When a flag is set, every change made to the tuned cell
                            // below is copied into that neighbouring row as well.
                            sbyte Map_is_Ascending_Row = 0;
                            sbyte Map_is_Descending_Row = 0;


                            // Only table adjustables are tuned. For a non-table map the steps
                            // below are skipped, but the refresh counter further down still
                            // advances.
                            if ((wa_Fuel_Map.IsTable == true))
                            {

                                // These buffers are filled at indices 0 and 1, so BytesNeeded must
                                // be at least 2. With a larger size, BitConverter still reads only
                                // the first two bytes.
                                byte[] offset_value = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];
                                byte[] highest_offset_value = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];
                                byte[] lowest_offset_value = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];

                                // Cells are stored high byte first, so MAP[offset] is the high
                                // byte. The bytes go into the buffer reversed because BitConverter
                                // reads in machine order, which on little-endian machines puts
                                // index 0 in the low half. Example: MAP[offset] = 0x05 and
                                // MAP[offset + 1] = 0x80 give 0x0580 = 1408.
                                offset_value[0] = MAP[offset + 1];
                                offset_value[1] = MAP[offset];
                                ushort offset_value_ushort = BitConverter.ToUInt16(offset_value, 0);

                                // The neighbour at offset + 256 is compared only when its low byte
                                // lies below Max_offset_Fuelmap. Otherwise the flag stays 0 and no
                                // mirroring toward higher offsets happens.
                                if ((offset + 1 + 256) < Max_offset_Fuelmap)
                                {
                                    highest_offset_value[0] = MAP[offset + 1 + 256];
                                    highest_offset_value[1] = MAP[offset + 256];
                                    ushort highest_offset_value_ushort = BitConverter.ToUInt16(highest_offset_value, 0);

                                    if (highest_offset_value_ushort < offset_value_ushort)
                                    { Map_is_Ascending_Row = 1; }
                                    else
                                    { Map_is_Ascending_Row = 0; }

                                }
                                else { Map_is_Ascending_Row = 0; };

                                // The neighbour at offset - 256 is compared only when that address
                                // is strictly above Min_offset_Fuelmap, so a neighbour whose
                                // address equals the map start is never used. A larger value there
                                // sets Map_is_Descending_Row.
                                if ((offset - 256) > Min_offset_Fuelmap)
                                {
                                    lowest_offset_value[0] = MAP[offset + 1 - 256];
                                    lowest_offset_value[1] = MAP[offset - 256];
                                    ushort lowest_offset_value_ushort = BitConverter.ToUInt16(lowest_offset_value, 0);
                                    if (lowest_offset_value_ushort > offset_value_ushort)
                                    { Map_is_Descending_Row = 1; }
                                    else
                                    { Map_is_Descending_Row = 0; }
                                }
                                else { Map_is_Descending_Row = 0; }


                                int offset_Lambda;
                                if (Convert.ToBoolean(Convert.ToByte(rtdCurrent.bFlags1) & ZeroFour))
                                {
                                    // This is the same halving used for offset_Temp above,
                                    // computed afresh from actif_SelfTune, the first adjustable of
                                    // the self-tuning table folder.
                                    offset_Lambda = ((offset - wa_Fuel_Map.Offset) / 2) + actif_SelfTune.Offset;
                                }
                                else offset_Lambda = (offset / 2) + actif_SelfTune.Offset;

                                byte double_Lambda_Temp = actif_SelfTune.GetLambdaValue_ECU(offset_Lambda, mainMap);
                                // The lambda-table byte is scaled by 1/128, so 128 means 1.0 and
                                // 115 means about 0.898. This is the value the oxygen-derived
                                // target is compared against.
                                double zero_one = ((double)double_Lambda_Temp / 128.0);


                                ////***** AFR = From AFR + ((To AFR - From AFR)/(To Voltage - From voltage))*measured voltage
                                double target_value = From_AFR + ((To_AFR - From_AFR) / (To_Vol - From_Vol)) * rtdCurrent.Oxygen;
                                ////End *****

                                RTD_Load = rtdCurrent.Load;

                                // target_value, computed just above, maps the oxygen reading
                                // linearly using the calibration read on slow ticks. Example:
                                // From_AFR 0.7, To_AFR 1.3, From_Vol 0, To_Vol 5 and Oxygen 2.5
                                // give 0.7 + (0.6 / 5) * 2.5 = 1.0. If To_Vol equals From_Vol, the
                                // double division yields infinity or NaN rather than an exception.
                                CurrentCol_FuelMap = wolfGrid.FindCol_Fuel(wa_Fuel_Map, rtdCurrent);
                                // The grid column and row found here are 1-based grid indices,
                                // which is why the SetValue calls below subtract 1 from them. They
                                // also anchor the smoothing band and the fixed values for
                                // compressed axes.
                                CurrentRow_FuelMap = wolfGrid.FindRow_Fuel(wa_Fuel_Map, (double)RTD_Load);

                                // xAxisRatio_FixValue turns the column into a value compared with
                                // RPM, using integer division. Ratio 2 gives (col / 2) * 250,
                                // ratio 4 multiplies by Refresh_Rate_Very_Slow, and ratio 8 gives
                                // (col / 8) * 1000. Example: column 9 with ratio 2 gives 4 * 250 =
                                // 1000. For ratio 1 or any other value, the field keeps its
                                // previous value.
                                if (wa_Fuel_Map.xAxis.AxisRatio == 2)
                                {
                                    xAxisRatio_FixValue = (CurrentCol_FuelMap / 2) * 250;
                                }
                                else if (wa_Fuel_Map.xAxis.AxisRatio == 4)
                                {
                                    xAxisRatio_FixValue = (CurrentCol_FuelMap / 4) * Refresh_Rate_Very_Slow;
                                }
                                else if (wa_Fuel_Map.xAxis.AxisRatio == 8)
                                {
                                    xAxisRatio_FixValue = (CurrentCol_FuelMap / 8) * 1000;
                                }

                                // yAxisRatio_FixValue does the same for the load axis, counting
                                // rows in reverse as 17 - row and capping the result at 107.
                                // Example: row 5 with ratio 4 gives (12 / 4) * 28 = 84. Row 1 with
                                // ratio 4 gives 4 * 28 = 112, which is capped to 107.
                                if (wa_Fuel_Map.yAxis.AxisRatio == 2)
                                {
                                    if (((17 - CurrentRow_FuelMap) / 2) * TBB_IGNITIONMAP < 108)
                                    {
                                        yAxisRatio_FixValue = ((17 - CurrentRow_FuelMap) / 2) * TBB_IGNITIONMAP;
                                    }
                                    else
                                    {
                                        yAxisRatio_FixValue = 107;
                                    }
                                }
                                else if (wa_Fuel_Map.yAxis.AxisRatio == 4)
                                {
                                    if (((17 - CurrentRow_FuelMap) / 4) * 28 < 108)
                                    {
                                        yAxisRatio_FixValue = ((17 - CurrentRow_FuelMap) / 4) * 28;
                                    }
                                    else
                                    {
                                        yAxisRatio_FixValue = 107;
                                    }

                                }

                                // The RPM window around xAxisRatio_FixValue widens with the axis
                                // ratio: ±63 for ratio 1 or any unknown ratio, ±127 for 2, ±255
                                // for 4 and ±511 for 8. The lower edge is clamped at 0 and the
                                // upper edge at 15875. Example: ratio 2 with a fixed value of 1000
                                // gives 873 up to 1127.
                                int xAxisBorderMin;
                                int xAxisBorderMax;

                                /////////////////////// VER 1.60 PCSWv5.beta17 start
                                if (wa_Fuel_Map.xAxis.AxisRatio == 1)
                                {
                                    if ((xAxisRatio_FixValue - 63) > 0) xAxisBorderMin = (xAxisRatio_FixValue - 63);
                                    else xAxisBorderMin = 0;

                                    if (xAxisRatio_FixValue < 15811) xAxisBorderMax = (xAxisRatio_FixValue + 63);
                                    else xAxisBorderMax = 15875;
                                }
                                else if (wa_Fuel_Map.xAxis.AxisRatio == 2)
                                {
                                    if ((xAxisRatio_FixValue - 127) > 0) xAxisBorderMin = (xAxisRatio_FixValue - 127);
                                    else xAxisBorderMin = 0;

                                    if (xAxisRatio_FixValue < 15747) xAxisBorderMax = (xAxisRatio_FixValue + 127);
                                    else xAxisBorderMax = 15875;
                                }
                                else if (wa_Fuel_Map.xAxis.AxisRatio == 4)
                                {
                                    if ((xAxisRatio_FixValue - 255) > 0) xAxisBorderMin = (xAxisRatio_FixValue - 255);
                                    else xAxisBorderMin = 0;

                                    if (xAxisRatio_FixValue < 15619) xAxisBorderMax = (xAxisRatio_FixValue + 255);
                                    else xAxisBorderMax = 15875;
                                }
                                else if (wa_Fuel_Map.xAxis.AxisRatio == 8)
                                {
                                    if ((xAxisRatio_FixValue - 511) > 0) xAxisBorderMin = (xAxisRatio_FixValue - 511);
                                    else xAxisBorderMin = 0;

                                    if (xAxisRatio_FixValue < 15363) xAxisBorderMax = (xAxisRatio_FixValue + 511);
                                    else xAxisBorderMax = 15875;
                                }
                                else
                                {
                                    if ((xAxisRatio_FixValue - 63) > 0) xAxisBorderMin = (xAxisRatio_FixValue - 63);
                                    else xAxisBorderMin = 0;

                                    if (xAxisRatio_FixValue < 15811) xAxisBorderMax = (xAxisRatio_FixValue + 63);
                                    else xAxisBorderMax = 15875;
                                }

                                // This decides whether the sample may tune the cell. With both
                                // axes at ratio 1 it always may. With a compressed X axis the live
                                // RPM must lie in the window (lower edge included, upper
                                // excluded). With a compressed Y axis the load must be within 4
                                // below, or under 4 above, the fixed value, and with both
                                // compressed both tests apply. Example: a fixed value of 84
                                // accepts loads from 80 up to but not including 88.
                                if ((
                                    (wa_Fuel_Map.xAxis.AxisRatio == 1) && (wa_Fuel_Map.yAxis.AxisRatio == 1)) ||
                                        ((wa_Fuel_Map.xAxis.AxisRatio > 1) && (wa_Fuel_Map.yAxis.AxisRatio == 1) && ((int)rtdCurrent.RPM >= xAxisBorderMin) && (rtdCurrent.RPM < xAxisBorderMax)) ||
                                        ((wa_Fuel_Map.yAxis.AxisRatio > 1) && (wa_Fuel_Map.xAxis.AxisRatio == 1) && (rtdCurrent.Load >= yAxisRatio_FixValue - 4) && (rtdCurrent.Load < yAxisRatio_FixValue + 4)) ||
                                        ((wa_Fuel_Map.yAxis.AxisRatio > 1) && (wa_Fuel_Map.xAxis.AxisRatio > 1) && ((int)rtdCurrent.RPM >= xAxisBorderMin) && (rtdCurrent.RPM < xAxisBorderMax) && (rtdCurrent.Load >= yAxisRatio_FixValue - 4) && (rtdCurrent.Load < yAxisRatio_FixValue + 4))
                                        )
                                {
                                    STune_Valid = 1;
                                    Self_Tuning_Flag = 1;
                                }
                                else
                                {
                                    STune_Valid = 0;
                                    Self_Tuning_Flag = 0;
                                }
                                ///////////////////////////////////VER 1.60 PCSWv5.beta17 end

                                if (STune_Valid == 1)
                                {
                                    // When the oxygen target exceeds the table value, the cell is
                                    // increased, and the size of the gap picks the speed. Above
                                    // 0.1 is very fast, above 0.03 fast, above 0.01 normal, and
                                    // anything smaller slow. Above 1500 RPM the wait is
                                    // Tuning_Rate / 8, / 3 or Tuning_Rate itself. At or below 1500
                                    // RPM, and for small gaps, it is Slow_Tuning_Rate.
                                    if (target_value > zero_one)
                                    {
                                        // Counter_Update_SelfTuning counts samples spent on the
                                        // same cell. It is incremented before the cell check, so
                                        // the first sample on a new cell leaves it at 0.
                                        Counter_Update_SelfTuning = Counter_Update_SelfTuning + 1;

                                        if ((target_value - zero_one) > 0.1)
                                        {
                                            // Fast_Tuning keeps its earlier value in this branch.
                                            // The step selection below tests Very_Fast_Tuning
                                            // first, so that value is not consulted while
                                            // Very_Fast_Tuning is 1.
                                            Very_Fast_Tuning = 1;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate / 8;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }
                                        else if ((target_value - zero_one) > 0.03)
                                        {
                                            Fast_Tuning = 1;
                                            Very_Fast_Tuning = 0;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate / 3;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }
                                        else if ((target_value - zero_one) > 0.01)
                                        {
                                            Very_Fast_Tuning = 0;
                                            Fast_Tuning = 0;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }
                                        else
                                        {
                                            Very_Fast_Tuning = 0;
                                            Fast_Tuning = 0;
                                            Current_Tuning_Rate = Slow_Tuning_Rate;
                                        }

                                        // Moving to another cell restarts the count, so a step is
                                        // applied only after the live sample has stayed on one
                                        // cell for more than Current_Tuning_Rate further samples.
                                        // Example: with a rate of 8, the ninth consecutive sample
                                        // after the first one on the cell applies the step.
                                        if (prev_offset != offset)
                                        {
                                            Counter_Update_SelfTuning = 0;
                                            prev_offset = offset;
                                        }
                                        // Once the wait is over, the counter is reset and one step
                                        // is applied to the two-byte cell in MAP. The step size
                                        // depends on the speed chosen above and, above 1500 RPM,
                                        // on the live load band.
                                        if (Counter_Update_SelfTuning > Current_Tuning_Rate)
                                        {
                                            Counter_Update_SelfTuning = 0;
                                            prev_offset = offset;

                                            if (Very_Fast_Tuning == 1)
                                            {
                                                // Above 1500 RPM, each load band pairs a low-byte
                                                // limit with a step. For every pair written with
                                                // plain numbers, limit + step is 256, so a low byte
                                                // below the limit takes the whole step without
                                                // wrapping past 255. Example: load 65 gives limit
                                                // 236 and step 20, so a low byte of 230 becomes 250.
                                                // At or below 1500 RPM the step is 1 and the limit
                                                // 255.
                                                if (rtdCurrent.RPM > 1500)
                                                {
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 224; offset_step = MAX_ECU_TX_SIZE; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 226; offset_step = 30; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 228; offset_step = 28; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 230; offset_step = 26; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 232; offset_step = 24; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 234; offset_step = 22; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 236; offset_step = 20; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 238; offset_step = TBB_ABOUT; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 240; offset_step = 16; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 242; offset_step = TBB_IGNITIONMAP; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 244; offset_step = TBB_YAXIS; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 246; offset_step = Refresh_Rate_Medium; }
                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 248; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 250; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 252; offset_step = 4; }
                                                    else
                                                    { offset_limit_to_check = 254; offset_step = 2; }
                                                }
                                                else
                                                { offset_limit_to_check = 255; offset_step = 1; }

                                                // If the low byte is below the limit, it gets the
                                                // full step. Otherwise the change carries into the
                                                // high byte: the low byte is reset to 0 and the high
                                                // byte rises by 1, but only while the high byte is
                                                // below 31. Example: high 5 and low 240 with limit
                                                // 236 become high 6, low 0. A cell with high byte 31
                                                // and its low byte at or over the limit stays
                                                // unchanged.
                                                if ((MAP[offset + 1] < offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] + offset_step);
                                                    // With the neighbour at offset + 256 mirrored, both
                                                    // bytes of the tuned cell are copied there after the
                                                    // step, so that row keeps the tuned cell's value.
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    // The same copy goes to offset - 256 when that
                                                    // neighbour is flagged. Both copies can happen on
                                                    // the same step.
                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }
                                                else if (MAP[offset] < 31)
                                                {
                                                    // In the carry case, each flagged neighbour gets low
                                                    // byte 0 and the tuned cell's new high byte.
                                                    MAP[offset + 1] = 0;
                                                    MAP[offset] = (byte)(MAP[offset] + 1);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                            }
                                            else if (Fast_Tuning == 1)
                                            {
                                                // Fast Speed Self Tune at high RPM - Forced Induction Only for protection of base fuel limit span
                                                if (rtdCurrent.RPM > 1500)
                                                {
                                                    // Fast tuning uses exactly the same load table as
                                                    // very fast tuning. The two differ only in how many
                                                    // samples the counter waits: Tuning_Rate / 3 instead
                                                    // of / 8.
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 224; offset_step = MAX_ECU_TX_SIZE; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 226; offset_step = 30; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 228; offset_step = 28; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 230; offset_step = 26; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 232; offset_step = 24; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 234; offset_step = 22; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 236; offset_step = 20; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 238; offset_step = TBB_ABOUT; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 240; offset_step = 16; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 242; offset_step = TBB_IGNITIONMAP; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 244; offset_step = TBB_YAXIS; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 246; offset_step = Refresh_Rate_Medium; }
                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 248; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 250; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 252; offset_step = 4; }
                                                    else
                                                    { offset_limit_to_check = 254; offset_step = 2; }
                                                }
                                                else
                                                { offset_limit_to_check = 255; offset_step = 1; }

                                                // The step is applied exactly as in the very fast
                                                // branch: add within the limit, otherwise carry into
                                                // the high byte while it is below 31, mirroring each
                                                // change into the flagged neighbour rows.
                                                if ((MAP[offset + 1] < offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] + offset_step);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                                else if (MAP[offset] < 31)
                                                {
                                                    MAP[offset + 1] = 0;
                                                    MAP[offset] = (byte)(MAP[offset] + 1);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                            }

                                            else if (this.Current_Tuning_Rate == this.Slow_Tuning_Rate)
                                            {

                                                {
                                                    // Normal Speed Self Tune at very low RPM (idle) - all engines are ran on alpha-n
                                                    offset_limit_to_check = 255; offset_step = 1;

                                                    // Slow tuning always steps the low byte by 1 up to
                                                    // 255, whatever the RPM or load, and carries into
                                                    // the high byte after that. This branch is also
                                                    // taken at normal speed whenever Tuning_Rate equals
                                                    // Slow_Tuning_Rate, because the rates are compared
                                                    // here, not the speed flags.
                                                    if ((MAP[offset + 1] < offset_limit_to_check))
                                                    {
                                                        MAP[offset + 1] = (byte)(MAP[offset + 1] + offset_step);
                                                        if (Map_is_Ascending_Row == 1)
                                                        {
                                                            MAP[offset + 1 + 256] = MAP[offset + 1];
                                                            MAP[offset + 256] = MAP[offset];
                                                        }

                                                        if (Map_is_Descending_Row == 1)
                                                        {
                                                            MAP[offset + 1 - 256] = MAP[offset + 1];
                                                            MAP[offset - 256] = MAP[offset];
                                                        }

                                                    }
                                                    else if (MAP[offset] < 31)
                                                    {
                                                        MAP[offset + 1] = 0;
                                                        MAP[offset] = (byte)(MAP[offset] + 1);
                                                        if (Map_is_Ascending_Row == 1)
                                                        {
                                                            MAP[offset + 1 + 256] = 0;
                                                            MAP[offset + 256] = MAP[offset];
                                                        }

                                                        if (Map_is_Descending_Row == 1)
                                                        {
                                                            MAP[offset + 1 - 256] = 0;
                                                            MAP[offset - 256] = MAP[offset];
                                                        }
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // Normal Speed Self Tune after 1500RPM (idle)
                                                #region Self Tune Much More Finely Mapped

                                                if (rtdCurrent.RPM > 1500)
                                                {
                                                    // The normal-speed table is finer: steps from 8 down
                                                    // to 1 in pairs of load bands, again with limit +
                                                    // step = 256 in every pair. Example: load 50 gives
                                                    // limit 252 and step 4, so a low byte of 251 becomes
                                                    // 255, while a low byte of 252 carries into the high
                                                    // byte.
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 248; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 248; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 249; offset_step = 7; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 249; offset_step = 7; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 250; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 250; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 251; offset_step = 5; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 251; offset_step = 5; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 252; offset_step = 4; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 252; offset_step = 4; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 253; offset_step = 3; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 253; offset_step = 3; }

                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 254; offset_step = 2; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 254; offset_step = 2; }

                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 255; offset_step = 1; }
                                                    else
                                                    { offset_limit_to_check = 255; offset_step = 1; }
                                                }
                                                else
                                                { offset_limit_to_check = 255; offset_step = 1; }

                                                // The normal step uses the same carry, the same
                                                // ceiling of 31 on the high byte, and the same
                                                // neighbour mirroring as the faster branches.
                                                if ((MAP[offset + 1] < offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] + offset_step);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                                else if (MAP[offset] < 31)
                                                {

                                                    MAP[offset + 1] = 0;
                                                    MAP[offset] = (byte)(MAP[offset] + 1);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }

                                                #endregion
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // The cell is decreased when the target is at or below the
                                        // table value. The decrease thresholds are -0.1, -0.04 and
                                        // -0.01, so a gap of -0.035 counts as normal speed here,
                                        // while +0.035 counts as fast on the increase side. An
                                        // exact match falls into the slow case and still lowers
                                        // the cell by one step once the wait is over.
                                        Counter_Update_SelfTuning = Counter_Update_SelfTuning + 1;
                                        if ((target_value - zero_one) < -0.1)
                                        {
                                            Very_Fast_Tuning = 1;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate / 8;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }
                                        else if ((target_value - zero_one) < -0.04)
                                        {
                                            Fast_Tuning = 1;
                                            Very_Fast_Tuning = 0;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate / 3;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }
                                        else if ((target_value - zero_one) < -0.01)
                                        {
                                            Very_Fast_Tuning = 0;
                                            Fast_Tuning = 0;
                                            if (rtdCurrent.RPM > 1500)
                                            {
                                                Current_Tuning_Rate = Tuning_Rate;
                                            }
                                            else
                                            {
                                                Current_Tuning_Rate = Slow_Tuning_Rate;
                                            }
                                        }

                                        else
                                        {
                                            Very_Fast_Tuning = 0;
                                            Fast_Tuning = 0;
                                            Current_Tuning_Rate = Slow_Tuning_Rate;
                                        }

                                        // The per-cell wait is restarted exactly as on the
                                        // increase side, so a decrease also needs more than
                                        // Current_Tuning_Rate samples on one cell.
                                        if (prev_offset != offset)
                                        {
                                            Counter_Update_SelfTuning = 0;
                                            prev_offset = offset;
                                        }
                                        if (Counter_Update_SelfTuning > Current_Tuning_Rate)
                                        {
                                            Counter_Update_SelfTuning = 0;
                                            if (Very_Fast_Tuning == 1)
                                            {
                                                // On the decrease side, each numeric pair has limit
                                                // = step - 1, so a low byte above the limit loses
                                                // the whole step without going below 0. Example:
                                                // load 65 gives limit 19 and step 20, so a low byte
                                                // of 25 becomes 5, while a low byte of 19 borrows
                                                // from the high byte instead. At or below 1500 RPM
                                                // the step is 1 and the limit 0.
                                                if (rtdCurrent.RPM > 1500)
                                                {
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 31; offset_step = MAX_ECU_TX_SIZE; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 29; offset_step = 30; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 27; offset_step = 28; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 25; offset_step = 26; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 23; offset_step = 24; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 21; offset_step = 22; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 19; offset_step = 20; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 17; offset_step = TBB_ABOUT; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 15; offset_step = 16; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 13; offset_step = TBB_IGNITIONMAP; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 11; offset_step = TBB_YAXIS; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 9; offset_step = Refresh_Rate_Medium; }
                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 7; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 5; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 3; offset_step = 4; }
                                                    else
                                                    { offset_limit_to_check = 1; offset_step = 2; }
                                                }
                                                else
                                                { offset_limit_to_check = 0; offset_step = 1; }

                                                // At or below the limit, the step borrows from the
                                                // high byte when it is above 0: the low byte becomes
                                                // 255 and the high byte drops by 1, so 0x0605
                                                // becomes 0x05FF. In this branch, a cell whose high
                                                // byte is 0 and whose low byte is at or below the
                                                // limit is left as it is.
                                                if ((MAP[offset + 1] > offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] - offset_step);

                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }
                                                else if (MAP[offset] > 0)
                                                {
                                                    MAP[offset + 1] = 255;
                                                    MAP[offset] = (byte)(MAP[offset] - 1);

                                                    // On a borrow, each flagged neighbour receives the
                                                    // tuned cell's new high byte and a low byte of 0.
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                            }
                                            else if (Fast_Tuning == 1)
                                            {
                                                if (rtdCurrent.RPM > 1500)
                                                {
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 31; offset_step = MAX_ECU_TX_SIZE; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 29; offset_step = 30; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 27; offset_step = 28; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 25; offset_step = 26; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 23; offset_step = 24; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 21; offset_step = 22; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 19; offset_step = 20; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 17; offset_step = TBB_ABOUT; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 15; offset_step = 16; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 13; offset_step = TBB_IGNITIONMAP; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 11; offset_step = TBB_YAXIS; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 9; offset_step = Refresh_Rate_Medium; }
                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 7; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 5; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 3; offset_step = 4; }
                                                    else
                                                    { offset_limit_to_check = 1; offset_step = 2; }
                                                }
                                                else
                                                { offset_limit_to_check = 0; offset_step = 1; }

                                                // Fast decreasing uses the very fast table. In its
                                                // borrow case the neighbour writes sit outside the
                                                // high-byte test, so they run even when the high
                                                // byte is already 0 and no borrow happened.
                                                if ((MAP[offset + 1] > offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] - offset_step);
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }
                                                }
                                                else
                                                {
                                                    if (MAP[offset] > 0)
                                                    {
                                                        MAP[offset + 1] = 255;
                                                        MAP[offset] = (byte)(MAP[offset] - 1);
                                                    }
                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }
                                            }
                                            else if (this.Current_Tuning_Rate == this.Slow_Tuning_Rate)
                                            {

                                                {
                                                    // Normal Speed Self Tune at very low RPM (idle) - all engines are ran on alpha-n
                                                    offset_limit_to_check = 0; offset_step = 1;
                                                    // Slow decreasing lowers the low byte by 1 down to
                                                    // 0, then borrows from the high byte while it is
                                                    // above 0. The neighbour writes in the borrow case
                                                    // run whether or not a borrow took place.
                                                    if ((MAP[offset + 1] > offset_limit_to_check))
                                                    {
                                                        MAP[offset + 1] = (byte)(MAP[offset + 1] - offset_step);

                                                        if (Map_is_Ascending_Row == 1)
                                                        {
                                                            MAP[offset + 1 + 256] = MAP[offset + 1];
                                                            MAP[offset + 256] = MAP[offset];
                                                        }

                                                        if (Map_is_Descending_Row == 1)
                                                        {
                                                            MAP[offset + 1 - 256] = MAP[offset + 1];
                                                            MAP[offset - 256] = MAP[offset];
                                                        }

                                                    }
                                                    else
                                                    {
                                                        if (MAP[offset] > 0)
                                                        {
                                                            MAP[offset + 1] = 255;
                                                            MAP[offset] = (byte)(MAP[offset] - 1);
                                                        }
                                                        if (Map_is_Ascending_Row == 1)
                                                        {
                                                            MAP[offset + 1 + 256] = 0;
                                                            MAP[offset + 256] = MAP[offset];
                                                        }

                                                        if (Map_is_Descending_Row == 1)
                                                        {
                                                            MAP[offset + 1 - 256] = 0;
                                                            MAP[offset - 256] = MAP[offset];
                                                        }

                                                    }
                                                }

                                            }
                                            else
                                            {
                                                // Normal Speed Self Tune after 1500RPM (idle)
                                                if (rtdCurrent.RPM > 1500)
                                                {

                                                    // The finer decrease table follows the normal
                                                    // increase table, with limit = step - 1 in every
                                                    // pair. Example: load 30 gives limit 2 and step 3,
                                                    // so a low byte of 10 becomes 7.
                                                    if (rtdCurrent.Load > 105)
                                                    { offset_limit_to_check = 7; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 98)
                                                    { offset_limit_to_check = 7; offset_step = 8; }
                                                    else if (rtdCurrent.Load > 91)
                                                    { offset_limit_to_check = 6; offset_step = 7; }
                                                    else if (rtdCurrent.Load > 84)
                                                    { offset_limit_to_check = 6; offset_step = 7; }
                                                    else if (rtdCurrent.Load > 77)
                                                    { offset_limit_to_check = 5; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 70)
                                                    { offset_limit_to_check = 5; offset_step = 6; }
                                                    else if (rtdCurrent.Load > 63)
                                                    { offset_limit_to_check = 4; offset_step = 5; }
                                                    else if (rtdCurrent.Load > 56)
                                                    { offset_limit_to_check = 4; offset_step = 5; }
                                                    else if (rtdCurrent.Load > 49)
                                                    { offset_limit_to_check = 3; offset_step = 4; }
                                                    else if (rtdCurrent.Load > 42)
                                                    { offset_limit_to_check = 3; offset_step = 4; }
                                                    else if (rtdCurrent.Load > 35)
                                                    { offset_limit_to_check = 2; offset_step = 3; }
                                                    else if (rtdCurrent.Load > 28)
                                                    { offset_limit_to_check = 2; offset_step = 3; }
                                                    else if (rtdCurrent.Load > 21)
                                                    { offset_limit_to_check = 1; offset_step = 2; }
                                                    else if (rtdCurrent.Load > 14)
                                                    { offset_limit_to_check = 1; offset_step = 2; }
                                                    else if (rtdCurrent.Load > 7)
                                                    { offset_limit_to_check = 0; offset_step = 1; }
                                                    else
                                                    { offset_limit_to_check = 0; offset_step = 1; }
                                                }
                                                else
                                                { offset_limit_to_check = 0; offset_step = 1; }

                                                // The normal decrease uses the same borrow rule and
                                                // neighbour mirroring as the fast and slow decrease
                                                // branches.
                                                if ((MAP[offset + 1] > offset_limit_to_check))
                                                {
                                                    MAP[offset + 1] = (byte)(MAP[offset + 1] - offset_step);

                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = MAP[offset + 1];
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = MAP[offset + 1];
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }
                                                else
                                                {
                                                    if (MAP[offset] > 0)
                                                    {
                                                        MAP[offset + 1] = 255;
                                                        MAP[offset] = (byte)(MAP[offset] - 1);
                                                    }

                                                    if (Map_is_Ascending_Row == 1)
                                                    {
                                                        MAP[offset + 1 + 256] = 0;
                                                        MAP[offset + 256] = MAP[offset];
                                                    }

                                                    if (Map_is_Descending_Row == 1)
                                                    {
                                                        MAP[offset + 1 - 256] = 0;
                                                        MAP[offset - 256] = MAP[offset];
                                                    }

                                                }
                                            }
                                        }
                                    }

                                }

                            }


                            // Downloads and smoothing happen only every Main_Refreshing_Border + 1
                            // samples that passed the load test. The counter advances on each of
                            // them, whether or not STune_Valid was set. Example: with the border
                            // at 100, the push happens on the 101st such sample.
                            double Main_Refreshing_Border;
                            if ((Tuning_Type > 0))
                            {
                                Main_Refreshing_Border = 250;
                            }
                            else Main_Refreshing_Border = 100;


                            Counter_Refreshing_Map_When_SelfTuning = Counter_Refreshing_Map_When_SelfTuning + 1;
                            if (Counter_Refreshing_Map_When_SelfTuning > Main_Refreshing_Border)
                            {
                                Counter_Refreshing_Map_When_SelfTuning = 0;
                                // The download and smoothing run only while wtn is the fuel-map
                                // node found above. The smoothing reads and writes wolfGrid cells
                                // by fuel-map row and column.
                                if (wtn == wtn_FuelMap)
                                {
                                    // The loop starts at 0 and steps by BytesNeeded while below
                                    // BytesNeeded, so it runs once and queues the whole tuned
                                    // cell, BytesNeeded bytes copied from mainMap at offset.
                                    for (int i = 0; i < wa_Fuel_Map.ECUDataType.BytesNeeded; i = i + wa_Fuel_Map.ECUDataType.BytesNeeded)
                                    {
                                        if (STune_Valid == 1)
                                        {
                                            Array.Copy(mainMap, offset + i, download_byte, 0, download_byte.Length);
                                            rww.AddToQueue(Convert.ToUInt16(offset + i), download_byte);

                                        }
                                    }
                                    if (STune_Valid == 1)
                                    {
                                        // Smoothing is needed only when an axis is compressed.
                                        // With both ratios at 1, only the tuned cell itself has
                                        // been queued.
                                        if (wa_Fuel_Map.xAxis.AxisRatio != 1 || wa_Fuel_Map.yAxis.AxisRatio != 1)
                                        {


                                            // These are the rows to smooth. Ratio 1 keeps only the
                                            // current row, ratio 2 spans two rows either side and
                                            // ratio 4 spans four. The top is clamped to row 1, and
                                            // the bottom is set to 16 once the row exceeds
                                            // TBB_FUELMAP (ratio 2) or TBB_XAXIS (ratio 4).
                                            // Example: ratio 4 and row 3 give a top row of 1.
                                            if (wa_Fuel_Map.yAxis.AxisRatio == 1)
                                            {
                                                top_STune = CurrentRow_FuelMap;
                                                bottom_STune = CurrentRow_FuelMap;
                                            }
                                            else if (wa_Fuel_Map.yAxis.AxisRatio == 2)
                                            {
                                                if (CurrentRow_FuelMap < 3)
                                                {
                                                    top_STune = 1;
                                                }
                                                else
                                                {
                                                    top_STune = CurrentRow_FuelMap - 2;
                                                }
                                                if (CurrentRow_FuelMap > TBB_FUELMAP)
                                                {
                                                    bottom_STune = 16;
                                                }
                                                else
                                                {
                                                    bottom_STune = CurrentRow_FuelMap + 2;
                                                }
                                            }
                                            else if (wa_Fuel_Map.yAxis.AxisRatio == 4)
                                            {
                                                if (CurrentRow_FuelMap < 5)
                                                {
                                                    top_STune = 1;
                                                }
                                                else
                                                {
                                                    top_STune = CurrentRow_FuelMap - 4;
                                                }
                                                if (CurrentRow_FuelMap > TBB_XAXIS)
                                                {
                                                    bottom_STune = 16;
                                                }
                                                else
                                                {
                                                    bottom_STune = CurrentRow_FuelMap + 4;
                                                }
                                            }


                                            // These are the columns to smooth: ±2, ±4 or ±8 around
                                            // the current column for ratios 2, 4 and 8, clamped to
                                            // columns 1 and 127. Example: ratio 8 and column 5
                                            // give columns 1 to 13; column 122 gives 114 to 127.
                                            if (wa_Fuel_Map.xAxis.AxisRatio == 1)
                                            {
                                                left_STune = CurrentCol_FuelMap;
                                                right_STune = CurrentCol_FuelMap;
                                            }
                                            else if (wa_Fuel_Map.xAxis.AxisRatio == 2)
                                            {

                                                if (CurrentCol_FuelMap < 3)
                                                {
                                                    left_STune = 1;
                                                }
                                                else
                                                {
                                                    left_STune = CurrentCol_FuelMap - 2;
                                                }
                                                if (CurrentCol_FuelMap > 125)
                                                {
                                                    right_STune = 127;
                                                }
                                                else
                                                {
                                                    right_STune = CurrentCol_FuelMap + 2;
                                                }
                                            }
                                            else if (wa_Fuel_Map.xAxis.AxisRatio == 4)
                                            {

                                                if (CurrentCol_FuelMap < 5)
                                                {
                                                    left_STune = 1;
                                                }
                                                else
                                                {
                                                    left_STune = CurrentCol_FuelMap - 4;
                                                }
                                                if (CurrentCol_FuelMap > 123)
                                                {
                                                    right_STune = 127;
                                                }
                                                else
                                                {
                                                    right_STune = CurrentCol_FuelMap + 4;
                                                }
                                            }
                                            else if (wa_Fuel_Map.xAxis.AxisRatio == 8)
                                            {

                                                if (CurrentCol_FuelMap < 9)
                                                {
                                                    left_STune = 1;
                                                }
                                                else
                                                {
                                                    left_STune = CurrentCol_FuelMap - 8;
                                                }
                                                if (CurrentCol_FuelMap > 119)
                                                {
                                                    right_STune = 127;
                                                }
                                                else
                                                {
                                                    right_STune = CurrentCol_FuelMap + 8;
                                                }
                                            }

                                            /////////////////////////////////start
                                            for (int i = 0; i < wa_Fuel_Map.ECUDataType.BytesNeeded; i = i + wa_Fuel_Map.ECUDataType.BytesNeeded)
                                            {
                                                // This is the vertical pass along the current
                                                // column. Each visible grid row starts a segment
                                                // whose slope is the difference to the next visible
                                                // row divided by the row distance. Rows in between
                                                // are filled with PrevVal + z * Diff. Example:
                                                // visible rows 4 and 8 holding 10 and 14 give Diff
                                                // 1, so rows 5, 6 and 7 get 11, 12 and 13.
                                                double PrevVal = 0;
                                                double CurrVal = 0;
                                                double Diff = 0;
                                                int y = 0;
                                                int z = 0;

                                                byte[] Cell_Value_To_Convert = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];
                                                byte[] Data_To_Send = new byte[wa_Fuel_Map.ECUDataType.BytesNeeded];

                                                // This pass stops before bottom_STune, while the
                                                // horizontal pass includes it. If top_STune is not
                                                // visible, PrevVal and Diff are still 0, so rows
                                                // before the first visible one are written as 0.
                                                for (y = top_STune; y < bottom_STune; y++)
                                                {
                                                    if (((C1.Win.C1FlexGrid.RowCol)wolfGrid.Rows[y]).Visible)
                                                    {

                                                        PrevVal = System.Convert.ToDouble(wolfGrid[y, CurrentCol_FuelMap]);
                                                        int NextRow = wolfGrid.FindNextVisibleRow_New(y);
                                                        CurrVal = System.Convert.ToDouble(wolfGrid[NextRow, CurrentCol_FuelMap]);
                                                        // The numerator is a double, so a NextRow equal to y
                                                        // gives infinity or NaN here rather than an
                                                        // exception.
                                                        Diff = (CurrVal - PrevVal) / (NextRow - y);
                                                        z = 0;
                                                    }

                                                    object p = null;
                                                    // Grid values are converted to the two-byte cell
                                                    // format by scaling by 256: the high byte holds the
                                                    // whole part and the low byte the fraction in
                                                    // 1/256ths. Example: 5.5 gives 1408, so high 5 and
                                                    // low 128. The cast to int truncates toward zero.
                                                    double tempStune = ((PrevVal) + (z * (Diff)));
                                                    int tempStune2 = (Int32)(tempStune * 256);
                                                    byte firstByteVal = (byte)(tempStune2 / 256);
                                                    Cell_Value_To_Convert[0] = (byte)firstByteVal;
                                                    Cell_Value_To_Convert[1] = (byte)(tempStune2);


                                                    // Grid rows run opposite to memory: grid row y sits
                                                    // (CurrentRow_FuelMap - y) * 256 bytes from the
                                                    // tuned cell, so rows above the current one in the
                                                    // grid lie at higher offsets. A write happens only
                                                    // if the low-byte address lies strictly between the
                                                    // map bounds, and each written cell is queued for
                                                    // the controller.
                                                    if (CurrentRow_FuelMap > y)
                                                    {
                                                        int second_offset = (CurrentRow_FuelMap - y) * 256;
                                                        if ((offset + 1 + second_offset) < Max_offset_Fuelmap && (offset + 1 + second_offset) > Min_offset_Fuelmap)
                                                        {

                                                            MAP[offset + 0 + second_offset] = Cell_Value_To_Convert[0];
                                                            MAP[offset + 1 + second_offset] = Cell_Value_To_Convert[1];
                                                            Array.Copy(mainMap, offset + i + second_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                            rww.AddToQueue(Convert.ToUInt16(offset + i + second_offset), Data_To_Send);
                                                        }

                                                    }
                                                    else if (CurrentRow_FuelMap == y)
                                                    {
                                                        ////do not save which cell value we are writing
                                                    }
                                                    else
                                                    {
                                                        // Rows below the current one in the grid lie at
                                                        // lower offsets. The first check keeps offset + 1 -
                                                        // third_offset positive before the bounds are
                                                        // tested.
                                                        int third_offset = (y - CurrentRow_FuelMap) * 256;
                                                        if (((offset + 1) > third_offset) && (offset + 1 - third_offset) < Max_offset_Fuelmap && ((offset + 1 - third_offset) > Min_offset_Fuelmap))
                                                        {

                                                            MAP[offset - third_offset] = Cell_Value_To_Convert[0];
                                                            MAP[offset + 1 - third_offset] = Cell_Value_To_Convert[1];
                                                            Array.Copy(mainMap, offset + i - third_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                            rww.AddToQueue(Convert.ToUInt16(offset + i - third_offset), Data_To_Send);
                                                        }
                                                    }

                                                    // Whether or not bytes were written, the grid cell
                                                    // and the adjustable receive the interpolated value
                                                    // after VerifyValue. SetValue takes zero-based
                                                    // column and row, hence the - 1. The current row's
                                                    // grid cell is updated here too, although this pass
                                                    // writes no bytes for it.
                                                    z = z + 1;
                                                    string stune1 = tempStune.ToString();
                                                    string stune = wa_Fuel_Map.VerifyValue(stune1, ref p);
                                                    wolfGrid[y, CurrentCol_FuelMap] = stune;
                                                    wa_Fuel_Map.SetValue(CurrentCol_FuelMap - 1, y - 1, p);
                                                }

                                                double PrevVal2 = 0;
                                                double CurrVal2 = 0;
                                                double Diff2 = 0;
                                                int j = left_STune, q = 0;

                                                // This is the horizontal pass. For every row from
                                                // top_STune to bottom_STune inclusive, cells in
                                                // columns left_STune to right_STune - 1 are
                                                // interpolated between visible columns, just as the
                                                // vertical pass did between rows. Grid column j sits
                                                // (j - CurrentCol_FuelMap) * 2 bytes from the tuned
                                                // cell's column.
                                                for (y = top_STune; y <= bottom_STune; y++)
                                                {
                                                    // The interpolation state is reset at the start of
                                                    // each row, so a row whose left_STune column is
                                                    // hidden starts from 0 until the first visible
                                                    // column.
                                                    PrevVal2 = 0;
                                                    CurrVal2 = 0;
                                                    Diff2 = 0;
                                                    j = left_STune;
                                                    q = 0;

                                                    // Both branches place grid row y at offset +
                                                    // (CurrentRow_FuelMap - y) * 256. In this branch
                                                    // second_offset is that negative distance and is
                                                    // added. In the else branch it has the opposite sign
                                                    // and is subtracted.
                                                    if (y > CurrentRow_FuelMap)
                                                    {
                                                        int second_offset = (CurrentRow_FuelMap - y) * 256;

                                                        for (; j < right_STune; j++)
                                                        {
                                                            if (((C1.Win.C1FlexGrid.RowCol)wolfGrid.Cols[j]).Visible)
                                                            {
                                                                PrevVal2 = System.Convert.ToDouble(wolfGrid[y, j]);
                                                                int NextCol = wolfGrid.FindNextVisibleCol_New(j);
                                                                CurrVal2 = System.Convert.ToDouble(wolfGrid[y, NextCol]);
                                                                Diff2 = (CurrVal2 - PrevVal2) / (NextCol - j);
                                                                q = 0;
                                                            }

                                                            object p2 = null;
                                                            double tempStune_ = ((PrevVal2) + (q * (Diff2)));
                                                            int tempStune2_ = (Int32)(tempStune_ * 256);
                                                            byte firstByteVal_ = (byte)(tempStune2_ / 256);
                                                            Cell_Value_To_Convert[0] = (byte)firstByteVal_;
                                                            Cell_Value_To_Convert[1] = (byte)(tempStune2_);


                                                            // Columns left of the current one lie
                                                            // (CurrentCol_FuelMap - j) * 2 bytes lower in the
                                                            // same memory row. The first condition keeps the
                                                            // address positive before the bounds checks. The
                                                            // current column is skipped, leaving its bytes to
                                                            // the vertical pass and the tuning step.
                                                            if (CurrentCol_FuelMap > j)
                                                            {
                                                                int third_offset = (CurrentCol_FuelMap - j) * 2;
                                                                if ((offset + 1 + second_offset) > third_offset && (offset + 1 + second_offset - third_offset) < Max_offset_Fuelmap && ((offset + 1 + second_offset - third_offset) > Min_offset_Fuelmap))
                                                                {

                                                                    MAP[offset + 0 + second_offset - third_offset] = Cell_Value_To_Convert[0];
                                                                    MAP[offset + 1 + second_offset - third_offset] = Cell_Value_To_Convert[1];
                                                                    Array.Copy(mainMap, offset + i + second_offset - third_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                                    rww.AddToQueue(Convert.ToUInt16(offset + i + second_offset - third_offset), Data_To_Send);
                                                                }

                                                            }
                                                            else if (CurrentCol_FuelMap == j)
                                                            {
                                                                ////do not save which cell value we are writing

                                                            }
                                                            else
                                                            {
                                                                // Columns right of the current one lie (j -
                                                                // CurrentCol_FuelMap) * 2 bytes higher. They are
                                                                // written and queued only when the low-byte address
                                                                // lies strictly inside the map bounds.
                                                                int fourth_offset = (j - CurrentCol_FuelMap) * 2;
                                                                if ((offset + 1 + second_offset + fourth_offset) < Max_offset_Fuelmap && ((offset + 1 + second_offset + fourth_offset) > Min_offset_Fuelmap))
                                                                {
                                                                    MAP[offset + 0 + second_offset + fourth_offset] = Cell_Value_To_Convert[0];
                                                                    MAP[offset + 1 + second_offset + fourth_offset] = Cell_Value_To_Convert[1];
                                                                    Array.Copy(mainMap, offset + i + second_offset + fourth_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                                    rww.AddToQueue(Convert.ToUInt16(offset + i + second_offset + fourth_offset), Data_To_Send);
                                                                }
                                                            }

                                                            // As in the vertical pass, the grid cell and the
                                                            // adjustable always get the interpolated value, even
                                                            // when the bounds check skipped the memory write.
                                                            q = q + 1;
                                                            string stune1_ = tempStune_.ToString();
                                                            string stune_ = wa_Fuel_Map.VerifyValue(stune1_, ref p2);
                                                            wolfGrid[y, j] = stune_;
                                                            wa_Fuel_Map.SetValue(j - 1, y - 1, p2);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This branch handles rows at or above the current
                                                        // one in the grid, the current row included.
                                                        // second_offset = (y - CurrentRow_FuelMap) * 256 is
                                                        // zero or negative and is subtracted below, which
                                                        // places these rows at the same or higher offsets.
                                                        int second_offset = (y - CurrentRow_FuelMap) * 256;

                                                        for (; j < right_STune; j++)
                                                        {
                                                            if (((C1.Win.C1FlexGrid.RowCol)wolfGrid.Cols[j]).Visible)
                                                            {
                                                                PrevVal2 = System.Convert.ToDouble(wolfGrid[y, j]);
                                                                int NextCol = wolfGrid.FindNextVisibleCol_New(j);
                                                                CurrVal2 = System.Convert.ToDouble(wolfGrid[y, NextCol]);
                                                                Diff2 = (CurrVal2 - PrevVal2) / (NextCol - j);
                                                                q = 0;
                                                            }

                                                            object p2 = null;
                                                            double tempStune_ = ((PrevVal2) + (q * (Diff2)));
                                                            int tempStune2_ = (Int32)(tempStune_ * 256);
                                                            byte firstByteVal_ = (byte)(tempStune2_ / 256);
                                                            Cell_Value_To_Convert[0] = (byte)firstByteVal_;
                                                            Cell_Value_To_Convert[1] = (byte)(tempStune2_);


                                                            if (CurrentCol_FuelMap > j)
                                                            {
                                                                int third_offset = (CurrentCol_FuelMap - j) * 2;
                                                                // The first condition keeps offset + 1 -
                                                                // second_offset - third_offset above zero before the
                                                                // upper and lower bound checks.
                                                                if (((offset + 1) > (second_offset + third_offset)) && ((offset + 1 - second_offset - third_offset) < Max_offset_Fuelmap) && ((offset + 1 - second_offset - third_offset) > Min_offset_Fuelmap))
                                                                {

                                                                    MAP[offset + 0 - second_offset - third_offset] = Cell_Value_To_Convert[0];
                                                                    MAP[offset + 1 - second_offset - third_offset] = Cell_Value_To_Convert[1];
                                                                    Array.Copy(mainMap, offset + i - second_offset - third_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                                    rww.AddToQueue(Convert.ToUInt16(offset + i - second_offset - third_offset), Data_To_Send);
                                                                }

                                                            }
                                                            else if (CurrentCol_FuelMap == j)
                                                            {
                                                                ////do not save which cell value we are writing

                                                            }
                                                            else
                                                            {
                                                                int fourth_offset = (j - CurrentCol_FuelMap) * 2;
                                                                // For columns to the right, the address offset + 1 -
                                                                // second_offset + fourth_offset must be positive and
                                                                // lie strictly inside the map bounds before the cell
                                                                // is written and queued.
                                                                if (((offset + 1 + fourth_offset) > second_offset) && ((offset + 1 - second_offset + fourth_offset) < Max_offset_Fuelmap) && ((offset + 1 - second_offset + fourth_offset) > Min_offset_Fuelmap))
                                                                {
                                                                    MAP[offset + 0 - second_offset + fourth_offset] = Cell_Value_To_Convert[0];
                                                                    MAP[offset + 1 - second_offset + fourth_offset] = Cell_Value_To_Convert[1];
                                                                    Array.Copy(mainMap, offset + i - second_offset + fourth_offset, Data_To_Send, 0, Data_To_Send.Length);
                                                                    rww.AddToQueue(Convert.ToUInt16(offset + i - second_offset + fourth_offset), Data_To_Send);
                                                                }
                                                            }

                                                            q = q + 1;
                                                            string stune1_ = tempStune_.ToString();
                                                            string stune_ = wa_Fuel_Map.VerifyValue(stune1_, ref p2);
                                                            wolfGrid[y, j] = stune_;
                                                            wa_Fuel_Map.SetValue(j - 1, y - 1, p2);
                                                        }
                                                    }

                                                }

                                            }
                                            /////////////////////////////////stop
                                        }
                                    }


                                    // The fuel-map view is refreshed after every download pass,
                                    // including passes where STune_Valid was 0 and nothing was
                                    // queued.
                                    UpdateView_FuelMap();

                                }
                            }
                        }
                        else
                        {
                            // The load test failed, so with tuning enabled only the live cell is
                            // highlighted and nothing is tuned.
                            if (Self_Tuning_Activate == 1)
                                wolfGrid.frmGrid_HighlightCurrent(rtdCurrent);
                        }

                    }
                    else
                    {
                        // An engine or map condition failed; this is the same highlight-only path
                        // as the failed load test.
                        if (Self_Tuning_Activate == 1)
                            wolfGrid.frmGrid_HighlightCurrent(rtdCurrent);
                    }

                }




                // Each counter counts from 0 up to its rate and then wraps, so the work tied to it
                // runs on one sample in every rate + 1. Example: a Refresh_Rate_Slow of 4 gives 0,
                // 1, 2, 3, 4, 0, with the slow-tick reads on the sample that sees 4. The counters
                // advance only here, so an early return leaves them unchanged.
                if ((Slow_Refresh_Counter == Refresh_Rate_Slow))
                {
                    Slow_Refresh_Counter = 0;
                }
                else
                {
                    Slow_Refresh_Counter = Slow_Refresh_Counter + 1;
                }
                if ((Very_Slow_Refresh_Counter == Refresh_Rate_Very_Slow))
                {
                    Very_Slow_Refresh_Counter = 0;
                }
                else
                {
                    Very_Slow_Refresh_Counter = Very_Slow_Refresh_Counter + 1;
                }
                // The medium counter gates the MultiController highlight that runs while tuning is
                // off.
                if ((Medium_Refresh_Counter == Refresh_Rate_Medium))
                {
                    Medium_Refresh_Counter = 0;
                }
                else
                {
                    Medium_Refresh_Counter = Medium_Refresh_Counter + 1;
                }


            }

            // The raw read area is refreshed in the grid and the display manager is updated on
            // every sample that reaches this point. That includes samples where ConvertValues gave
            // null, in which case UpdateRTDValues receives null.
            wolfGrid.RefreshRTD(wcrtd.MainReadArea);
            this.displayManager.UpdateRTDValues(rtdCurrent);

            // On the first sample, the flush timer starts and both grey bands are set to meet at
            // 20. The record timer starts too if recording is already on at that moment.
            if (bFirstSample)
            {
                this.flushTime = new TimeSpan(DateTime.Now.Ticks);

                // PC3-507 Adjust the "start or stop flushing" progress bar size to be consistent with trend record progress bar.
                PlaybackSlider_bg_band_left_grey.StopValue = 20;
                PlaybackSlider_bg_band_right_grey.StartValue = 20;

                bFirstSample = false;

                if (this.Record)
                    this.startRecord = new TimeSpan(DateTime.Now.Ticks);	// Only if recording.
            }

            TimeSpan ts = new TimeSpan(DateTime.Now.Ticks);

            // In flush mode, the left grey band shrinks by one unit every 1.5 seconds from its
            // start value of 20 down to 0. After 30 seconds the increment passes 20 and the band
            // stops changing. Example: 9 seconds give an increment of 6 and a StopValue of 14.
            if (!Record)
            {
                // Flush mode.
                int increment = (Int32)(ts.Subtract(this.flushTime).TotalSeconds / 1.5);

                if (increment <= 20)
                {
                    PlaybackSlider_bg_band_left_grey.StopValue = 20 - increment;
                }
            }

            // In record mode, the right grey band grows by one unit every 3.75 seconds from 20. It
            // stops once it would pass 100, which is after 80 units or 300 seconds. Example: 60
            // seconds give an increment of 16 and a StartValue of 36.
            if (Record)
            {
                // Record mode.
                // 30 minutes = 1800 seconds / 480 pixels = 1 pixel every 3.75 seconds.
                int increment = (Int32)(ts.Subtract(this.startRecord).TotalSeconds / 3.75);

                if (increment + 20 <= 100)
                {
                    PlaybackSlider_bg_band_right_grey.StartValue = 20 + increment;
                }

                // The right band cycles Red, Orange, Yellow, Green, Blue, Indigo, Violet and back
                // to Red whenever LogCount is a multiple of Refresh_Rate_Slow, and any other
                // colour restarts the cycle at Green. The test runs on every incoming sample,
                // while LogCount grows only on logged ones. The colour can therefore step on
                // several consecutive samples that share a count, including a count of 0.
                if ((dlc.LogCount % Refresh_Rate_Slow) == 0)
                {
                    if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Red)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Orange;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Orange)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Yellow;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Yellow)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Green;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Green)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Blue;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Blue)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Indigo;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Indigo)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Violet;
                    }
                    else if (PlaybackSlider_bg_band_right_green.BackColor == System.Drawing.Color.Violet)
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        PlaybackSlider_bg_band_right_green.BackColor = System.Drawing.Color.Green;
                    }
                }
            }
            // The label shows the number of logged samples, not received ones. It is updated on
            // every sample that reaches the end of the method.
            lblSamples.Text = dlc.LogCount.ToString();


        }

    }
}
