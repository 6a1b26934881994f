/*
 * Sets up and updates the gauges of an engine dashboard form from runtime values. UpdateTach and
 * the two UpdateAFRBandsAndTicks methods set scale ranges, colored bands and tick spacing.
 * RefreshDash then moves needles, LEDs and labels inside those ranges each time it is called.
 * RefreshDash keeps the last shown value of many readings in fields and writes a control only when
 * the new value differs. It updates a slower group of readings only when refreshCounts is a
 * multiple of 20. The gauge type codes 0, 1 and 2 used for the band setup need to agree with the
 * codes passed to RefreshDash for the same gauge, because RefreshDash writes volts, AFR or lambda
 * values onto whatever scale the setup left.
 */
namespace CalroRen
{
    public partial class frmDashboard : System.Windows.Forms.Form
    {
        #region Methods

        #region Public Methods

        /// <summary>
        /// Sets the tachometer bands and scale, all in thousands of RPM. The orange band runs from
        /// orangeLine to redLine. The red band runs from redLine to the next whole thousand at
        /// least 1000 above redLine, and that value also becomes the scale maximum and the end of
        /// both tick sets. For example, orangeLine 5500 and redLine 6500 give an orange band of 5.5
        /// to 6.5, a red band of 6.5 to 8.0 and a scale ending at 8.0.
        /// </summary>
        public void UpdateTach(ushort redLine, ushort orangeLine)
        {
            // Dividing by 1000.0 in double keeps fractions such as 5.5, which integer division
            // would drop.
            RPM_annularOrange.StartValue = (double)orangeLine / 1000.0;
            RPM_annularOrange.StopValue = (double)redLine / 1000.0;
            RPM_annularRed.StartValue = (double)redLine / 1000.0;
            // From here redLine is reused as the end of the red band. The += on a ushort wraps in
            // the default unchecked context, so a redLine above 64535 comes out small.
            redLine += 1000;
            // Rounds up to the next multiple of 1000 and leaves exact multiples alone: 7500 gains
            // 500 to become 8000, while a redLine of 7000 gives 8000 after the addition and skips
            // this step.
            if (redLine % 1000 != 0)
            {
                redLine += (ushort)(1000 - (redLine % 1000));
            }

            RPM_annularRed.StopValue = (double)redLine / 1000.0;
            // The scale end and both tick ends follow the end of the red band, so the red band
            // always fills the top of the dial, where RefreshDash puts the needle at rpm / 1000.
            RPM_angularScale1.MaxValue = RPM_annularRed.StopValue;
            RPM_angularTick1.StopValue = RPM_annularRed.StopValue;
            RPM_angularTick2.StopValue = RPM_annularRed.StopValue;
        }


        /// <summary>
        /// Lays out the first mixture gauge for a gauge type code: 0 for oxygen volts, 1 for AFR
        /// with a range picked by fuel type, 2 for lambda, and any other code for the volt layout.
        /// Each case puts the caption, LED decimals, scale range, band edges and tick steps into
        /// locals, and the shared tail copies them to the controls. bFuelType is read only for type
        /// 1. RefreshDash writes values of the kind named by Lambda1_Gauge_Type onto this scale, so
        /// the two codes have to agree.
        /// </summary>
        public void UpdateAFRBandsAndTicks1(byte bFuelType, byte bGaugetype)
        {
            // Every branch of the switch below sets all eight locals, so none of them keeps its
            // zero default.
            double from_vol = 0;
            double to_vol = 0;
            double middle_vol = 0;
            double to_middle_vol = 0;
            double from_middle_vol = 0;
            double actual_zero_vol = 0;
            float majortick = 0;
            float minortick = 0;

            switch (bGaugetype)
            {
                // For volts the band edges do not run in scale order: band1 gets start 1.0 and
                // stop 0, band2 covers 0.65 to 1.0 and band3 covers 0 to 0.35, on a 0 to 1 scale
                // with ticks every 0.1 and 0.05. This case leaves the caption position unchanged,
                // so the caption keeps whatever position a previous call or the designer gave it.
                case 0: // OxyV
                    this.AFR_caption1.Text = "OXY1-V";
                    AFR_numericLed1.Decimals = 2;
                    from_vol = 0.0f;
                    to_vol = 1;
                    middle_vol = 0;
                    to_middle_vol = 0.35;
                    from_middle_vol = 0.65;
                    actual_zero_vol = 1.0f;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;

                case 1: // AFR
                    this.AFR_caption1.Text = "AFR1";
                    this.AFR_caption1.Position.X = 0.3076923f;
                    AFR_numericLed1.Decimals = 2;
                    // Each fuel gives a scale from from_vol to to_vol, with band edges at
                    // actual_zero_vol and middle_vol inside it. For gasoline the scale is 10 to 18
                    // with edges at 12 and 16, so band2 covers 10 to 12, band1 covers 12 to 16 and
                    // band3 covers 16 to 18 once the assignments after this switch run.
                    // Nitromethane is the only fuel with a wider scale, 12 to 40, and ticks every
                    // 4 and 2.
                    switch (bFuelType)
                    {
                        case (byte)frmMain.eFUEL_TYPE.GASOLINE:
                            from_vol = 10;
                            to_vol = 18;
                            middle_vol = 16;
                            actual_zero_vol = 12;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.METHANOL:
                            from_vol = 12;
                            to_vol = 20;
                            middle_vol = 18;
                            actual_zero_vol = 14;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.E85:
                            from_vol = 13;
                            to_vol = 21;
                            middle_vol = 19;
                            actual_zero_vol = 15;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.NITROMETHANE:
                            from_vol = 12;
                            to_vol = 40;
                            middle_vol = 28;
                            actual_zero_vol = 18;
                            majortick = 4;
                            minortick = 2;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.PROPANE:
                            from_vol = 4;
                            to_vol = 10;
                            middle_vol = 8;
                            actual_zero_vol = 6;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.HYDROGEN:
                            from_vol = 6;
                            to_vol = 12;
                            middle_vol = 10;
                            actual_zero_vol = 8;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        // An unknown fuel code falls back to the gasoline numbers.
                        default:
                            from_vol = 10;
                            to_vol = 18;
                            middle_vol = 16;
                            actual_zero_vol = 12;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                    }
                    // For AFR the outer bands reach the ends of the scale, so the three bands
                    // together cover the whole scale.
                    to_middle_vol = to_vol;
                    from_middle_vol = from_vol;
                    break;

                // Lambda uses a 0.5 to 1.5 scale, with band2 from 0.5 to 0.8, band1 from 0.8 to
                // 1.2 and band3 from 1.2 to 1.5. RefreshDash overwrites Decimals and FixedDecimal
                // each time it shows a lambda value.
                case 2: // LambdaBit
                    this.AFR_caption1.Text = "LBA1";
                    this.AFR_caption1.Position.X = 0.3076923f;
                    AFR_numericLed1.FixedDecimal = false;
                    AFR_numericLed1.Decimals = 1;
                    from_vol = 0.5;
                    to_vol = 1.5;
                    middle_vol = 1.2;
                    to_middle_vol = 1.5;
                    from_middle_vol = 0.5;
                    actual_zero_vol = 0.8;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;
                // Uses the same values as case 0, but also moves the caption to a fixed position.
                default:
                    this.AFR_caption1.Text = "OXY1-V";
                    this.AFR_caption1.Position.X = 0.2076923f;
                    AFR_numericLed1.Decimals = 2;
                    from_vol = 0.0f;
                    to_vol = 1;
                    middle_vol = 0;
                    to_middle_vol = 0.35;
                    from_middle_vol = 0.65;
                    actual_zero_vol = 1.0f;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;
            }

            // The shared tail writes the chosen range to the scale and to both tick sets; the
            // first tick set gets majortick spacing and the second gets minortick.
            this.AFR_linearScale1.MinValue = from_vol;
            this.AFR_linearScale1.MaxValue = to_vol;
            this.AFR_linearTick1.StartValue = from_vol;
            this.AFR_linearTick1.StopValue = to_vol;
            this.AFR_linearTick1.Delta = majortick;
            this.AFR_linearTick2.StartValue = from_vol;
            this.AFR_linearTick2.StopValue = to_vol;
            this.AFR_linearTick2.Delta = minortick;
            // Band1 runs from actual_zero_vol to middle_vol, band2 from from_middle_vol to
            // actual_zero_vol, and band3 from middle_vol to to_middle_vol.
            this.AFR_background_band1.StartValue = actual_zero_vol;
            this.AFR_background_band1.StopValue = middle_vol;
            this.AFR_background_band2.StartValue = from_middle_vol;
            this.AFR_background_band2.StopValue = actual_zero_vol;
            this.AFR_background_band3.StartValue = middle_vol;
            this.AFR_background_band3.StopValue = to_middle_vol;
            // Parks the needle at the bottom of the new range until RefreshDash writes a reading.
            this.AFR_linearNeedle1.Value = from_vol;
        }


        /// <summary>
        /// Does the same job as UpdateAFRBandsAndTicks1 for the second mixture gauge, writing to
        /// the OxyV_ controls with the same ranges, band edges and tick steps for each gauge type
        /// and fuel. It never moves the caption, keeps two decimals for lambda and leaves
        /// FixedDecimal untouched. The type code here has to agree with Lambda2_Gauge_Type in
        /// RefreshDash.
        /// </summary>
        public void UpdateAFRBandsAndTicks2(byte bFuelType, byte bGaugetype)
        {
            // As in the first gauge, every branch sets all eight locals before the tail uses them.
            double from_vol = 0;
            double to_vol = 0;
            double middle_vol = 0;
            double to_middle_vol = 0;
            double from_middle_vol = 0;
            double actual_zero_vol = 0;
            float majortick = 0;
            float minortick = 0;

            switch (bGaugetype)
            {
                case 0: // OxyV
                    this.OxyV_caption1.Text = "OXY2-V";
                    OxyV_numericLed1.Decimals = 2;
                    from_vol = 0.0f;
                    to_vol = 1;
                    middle_vol = 0;
                    to_middle_vol = 0.35;
                    from_middle_vol = 0.65;
                    actual_zero_vol = 1.0f;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;

                // The AFR ranges for each fuel are the same as for the first gauge, and unknown
                // fuel codes again fall back to gasoline.
                case 1: // AFR
                    this.OxyV_caption1.Text = "AFR2";
                    OxyV_numericLed1.Decimals = 2;
                    switch (bFuelType)
                    {
                        case (byte)frmMain.eFUEL_TYPE.GASOLINE:
                            from_vol = 10;
                            to_vol = 18;
                            middle_vol = 16;
                            actual_zero_vol = 12;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.METHANOL:
                            from_vol = 12;
                            to_vol = 20;
                            middle_vol = 18;
                            actual_zero_vol = 14;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.E85:
                            from_vol = 13;
                            to_vol = 21;
                            middle_vol = 19;
                            actual_zero_vol = 15;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.NITROMETHANE:
                            from_vol = 12;
                            to_vol = 40;
                            middle_vol = 28;
                            actual_zero_vol = 18;
                            majortick = 4;
                            minortick = 2;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.PROPANE:
                            from_vol = 4;
                            to_vol = 10;
                            middle_vol = 8;
                            actual_zero_vol = 6;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        case (byte)frmMain.eFUEL_TYPE.HYDROGEN:
                            from_vol = 6;
                            to_vol = 12;
                            middle_vol = 10;
                            actual_zero_vol = 8;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                        default:
                            from_vol = 10;
                            to_vol = 18;
                            middle_vol = 16;
                            actual_zero_vol = 12;
                            majortick = 1;
                            minortick = (float)0.5;
                            break;
                    }
                    to_middle_vol = to_vol;
                    from_middle_vol = from_vol;
                    break;

                // Lambda here keeps two decimals and does not touch FixedDecimal; RefreshDash sets
                // both again on each lambda refresh.
                case 2: // LambdaBit
                    this.OxyV_caption1.Text = "LBA2";
                    OxyV_numericLed1.Decimals = 2;
                    from_vol = 0.5;
                    to_vol = 1.5;
                    middle_vol = 1.2;
                    to_middle_vol = 1.5;
                    from_middle_vol = 0.5;
                    actual_zero_vol = 0.8;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;

                // Any other type code gets the volt layout, which here is identical to case 0.
                default:
                    this.OxyV_caption1.Text = "OXY2-V";
                    OxyV_numericLed1.Decimals = 2;
                    from_vol = 0.0f;
                    to_vol = 1;
                    middle_vol = 0;
                    to_middle_vol = 0.35;
                    from_middle_vol = 0.65;
                    actual_zero_vol = 1.0f;
                    majortick = (float)0.1;
                    minortick = (float)0.05;
                    break;
            }

            // Band edges are copied exactly as for the first gauge, so in the volt layout band1
            // again gets start 1.0 and stop 0.
            this.OxyV_linearScale1.MinValue = from_vol;
            this.OxyV_linearScale1.MaxValue = to_vol;
            this.OxyV_linearTick1.StartValue = from_vol;
            this.OxyV_linearTick1.StopValue = to_vol;
            this.OxyV_linearTick1.Delta = majortick;
            this.OxyV_linearTick2.StartValue = from_vol;
            this.OxyV_linearTick2.StopValue = to_vol;
            this.OxyV_linearTick2.Delta = minortick;
            this.OxyV_band1.StartValue = actual_zero_vol;
            this.OxyV_band1.StopValue = middle_vol;
            this.OxyV_band2.StartValue = from_middle_vol;
            this.OxyV_band2.StopValue = actual_zero_vol;
            this.OxyV_band3.StartValue = middle_vol;
            this.OxyV_band3.StopValue = to_middle_vol;
            // Parks the needle at the low end of the new range.
            this.OxyV_linearNeedle1.Value = from_vol;
        }


        /// <summary>
        /// Pushes one set of runtime values onto the dashboard controls. Fast readings are compared
        /// against the last shown value held in fields such as rpm, load and tpos, so an unchanged
        /// value causes no control writes. Both mixture gauges are recomputed on every call.
        /// Battery, temperatures, output LEDs and status flags are written only when refreshCounts
        /// is a multiple of 20. The gauge type arguments use 0 for volts, 1 for AFR and 2 for
        /// lambda; for any other code the matching mixture gauge is not written.
        /// </summary>
        public void RefreshDash(PribeRa.RuntimeDataValues rtd, uint Lambda1_Gauge_Type, uint Lambda2_Gauge_Type)
        {
            // The whole refresh holds objLock, so it does not interleave with other code that
            // locks the same object. The lock is released even if a conversion below throws.
            lock (objLock)
            {
                byte val;
                double dval1;
                double dval;
                int i;
                double from_vol;
                double to_vol;
                double afr;
                double correct_val;
                double fTemp;

                val = (byte)0;
                // The cache field is updated before the controls, so the next call with the same
                // RPM skips this block. RPM is the only reading here that forces an immediate
                // repaint of its LED and gauge with Refresh.
                if (this.rpm != rtd.RPM)
                {
                    this.rpm = rtd.RPM;
                    this.RPM_numericLed1.Value = rpm;
                    // The needle works in thousands to match the scale set by UpdateTach, so 6500
                    // rpm puts it at 6.5.
                    this.RPM_needle1.Value = rpm / (double)1000;
                    this.RPM_numericLed1.Refresh();
                    this.RPM_aGauge1.Refresh();
                }
                if (this.load != rtd.Load)
                {
                    this.load = rtd.Load;
                    this.Load_numericLed1.Value = load;
                    this.Load_needle1.Value = load;
                    // The max indicator appears only above 102, so a load of exactly 102 leaves it
                    // hidden.
                    this.Load_MaxIndicator_button1.Visible = load > (double)102 ? true : false;
                }

                if (this.tpos != rtd.TPOS)
                {
                    this.tpos = rtd.TPOS;
                    this.TPos_linearNeedle1.Value = tpos;
                    this.TPos_foreground_band1.StopValue = tpos;
                    this.TPos_numericLed1.Value = tpos;
                    // Below 101 the band is lime and the LED silver; at 101 and above both turn
                    // red.
                    this.TPos_foreground_band1.BackColor = tpos < (double)101 ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                    this.TPos_numericLed1.OnColor = tpos < (double)101 ? System.Drawing.Color.Silver : System.Drawing.Color.Red;
                }

                if (this.boost != rtd.Boost)
                {
                    this.boost = rtd.Boost;
                    this.VacBoost_linearNeedle1.Value = boost;
                    this.VacBoost_foreground_band1.StopValue = boost;
                    this.VacBoost_numericLed1.Value = boost;
                    // max_recorded_boost only grows during refreshes, and it is checked only when
                    // boost has changed. Because the test is >=, a new value equal to the peak
                    // still calls UpdatePsiBoostMax.
                    if (this.boost >= this.max_recorded_boost)
                    {
                        this.max_recorded_boost = this.boost;
                        this.UpdatePsiBoostMax(max_recorded_boost);
                    }
                }

                if (this.duty != rtd.Duty)
                {
                    this.duty = rtd.Duty;
                    this.Duty_linearNeedle1.Value = duty;
                    this.Duty_foreground_band1.StopValue = duty;

                    // There are three color ranges: below 80 is lime with a silver LED, 80 up to
                    // but not including 90 is orange, and 90 or more is red with DutyMax_label1
                    // shown. The LED value is written after the color, so both change in the same
                    // pass.
                    if (this.duty < (double)80) // < 80%
                    {
                        DutyMax_label1.Visible = false;

                        this.Duty_foreground_band1.BackColor = System.Drawing.Color.Lime;
                        this.Duty_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else if (this.duty < (double)90) // 80-89.9%
                    {
                        DutyMax_label1.Visible = false;

                        Duty_foreground_band1.BackColor = System.Drawing.Color.Orange;
                        this.Duty_numericLed1.OnColor = System.Drawing.Color.Orange;
                    }
                    else // 90% up
                    {
                        DutyMax_label1.Visible = true;

                        this.Duty_foreground_band1.BackColor = System.Drawing.Color.Red;
                        this.Duty_numericLed1.OnColor = System.Drawing.Color.Red;
                    }
                    this.Duty_numericLed1.Value = duty;
                }
                // Rounding to one decimal before the comparison means changes that round to the
                // same value do not redraw: 12.34 and 12.31 both become 12.3, so the second call
                // skips the block.
                dval1 = System.Math.Round(rtd.Ignition, 1);
                if (this.ign != dval1)
                {
                    this.ign = dval1;
                    this.Ign_linearNeedle1.Value = ign;
                    this.Ign_foreground_band1.StopValue = ign;
                    this.Ign_numericLed1.Value = ign;
                    // Ignition values of 50 or more turn the band and the LED orange.
                    if (this.ign < (double)50)
                    {
                        this.Ign_foreground_band1.BackColor = System.Drawing.Color.Lime;
                        this.Ign_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else
                    {
                        this.Ign_foreground_band1.BackColor = System.Drawing.Color.Orange;
                        this.Ign_numericLed1.OnColor = System.Drawing.Color.Orange;
                    }
                }

                // AFR 1
                // Remap ox volts to EngineVSO2mV_END history to determine AFR Ratio
                // Min Ox Volts and Max Ox Volts in AFR Ratio
                from_vol = frmMain.To_Vol_Global - frmMain.From_Vol_Global; // Volts Range (Max-Min)
                // The mixture is derived by scaling the volts above From_Vol with the ratio of the
                // AFR span to the volts span, offset by From_AFR. For example, with From_AFR 0.5,
                // To_AFR 1.5 and 0 to 5 volts, the scale factor is 0.2. A reading of 2.5 then
                // gives 1.0, which shows as 14.7.
                to_vol = frmMain.To_AFR_Global - frmMain.From_AFR_Global; // AFR Ratio Range (Max-Min)

                // afr stays 0 when either span is zero, which keeps the division below away from a
                // zero volts span; the multiply by 14.7 then also gives 0. There is no lower
                // bound, so with positive spans a reading below From_Vol_Global gives a negative
                // value.
                afr = 0;
                if ((to_vol != 0) && (from_vol != 0)) afr = frmMain.From_AFR_Global + ((to_vol / from_vol) * (rtd.Oxygen - frmMain.From_Vol_Global));

                // Anything larger than 2 is useless
                if (afr > 2) afr = 2;

                // correct_val is the AFR figure used for gauge type 1; the cap of 2 above limits
                // it to 29.4.
                correct_val = afr * 14.7;


                // For volts the needle is held at 1, the top of the volt scale, while the LED
                // still shows the raw reading; 1.3 V gives a needle at 1 and an LED showing 1.3.
                if (Lambda1_Gauge_Type == 0u) // Volt Measurement
                {
                    if (rtd.Oxygen > (double)1) val = (byte)1;
                    else val = (byte)0;

                    if (val == 1)
                    {
                        this.AFR_linearNeedle1.Value = (double)1;
                        this.AFR_numericLed1.Value = rtd.Oxygen;
                    }
                    else
                    {
                        this.AFR_linearNeedle1.Value = rtd.Oxygen;
                        this.AFR_numericLed1.Value = rtd.Oxygen;
                    }
                }
                else if (Lambda1_Gauge_Type == 1u) // AFR
                {
                    this.AFR_linearNeedle1.Value = correct_val;
                    this.AFR_numericLed1.Value = correct_val;

                    // Readings of 10 or more switch to one decimal with FixedDecimal set; smaller
                    // readings switch to two decimals with FixedDecimal cleared.
                    if (correct_val >= 10)
                    {
                        this.AFR_numericLed1.Decimals = 1;
                        this.AFR_numericLed1.FixedDecimal = true;
                    }
                    else
                    {
                        this.AFR_numericLed1.Decimals = 2;
                        this.AFR_numericLed1.FixedDecimal = false;
                    }
                }
                else if (Lambda1_Gauge_Type == 2u) // LambdaBit
                {
                    // Lambda shows afr directly, so the cap of 2 applies here as well.
                    this.AFR_linearNeedle1.Value = afr;
                    this.AFR_numericLed1.Value = afr;
                    this.AFR_numericLed1.Decimals = 2;
                    this.AFR_numericLed1.FixedDecimal = true;
                }


                // AFR 2
                // Remap ox volts to EngineVSO2mV_END history to determine AFR Ratio
                // Min Ox Volts and Max Ox Volts in AFR Ratio
                from_vol = frmMain.Lambda2_To_Vol_Global - frmMain.Lambda2_From_Vol_Global; // Volts Range (Max-Min)
                // Uses the same mapping as the first sensor, but with the Lambda2_ calibration and
                // Oxygen2; a zero span again leaves afr at 0.
                to_vol = frmMain.Lambda2_To_AFR_Global - frmMain.Lambda2_From_AFR_Global; // AFR Ratio Range (Max-Min)
                afr = 0;
                if ((to_vol != 0) && (from_vol != 0)) afr = frmMain.Lambda2_From_AFR_Global + ((to_vol / from_vol) * (rtd.Oxygen2 - frmMain.Lambda2_From_Vol_Global));

                // Anything larger than 2 is useless
                if (afr > 2) afr = 2;

                correct_val = afr * 14.7;


                // Above 1 V the needle is held at 1, while the LED shows the raw Oxygen2 reading.
                if (Lambda2_Gauge_Type == 0u) // Volt Measurement
                {
                    if (rtd.Oxygen2 > (double)1) val = (byte)1;
                    else val = (byte)0;

                    if (val == 1)
                    {
                        this.OxyV_linearNeedle1.Value = (double)1;
                        this.OxyV_numericLed1.Value = rtd.Oxygen2;
                    }
                    else
                    {
                        this.OxyV_linearNeedle1.Value = rtd.Oxygen2;
                        this.OxyV_numericLed1.Value = rtd.Oxygen2;
                    }
                }
                else if (Lambda2_Gauge_Type == 1u) // AFR
                {
                    // correct_val here comes from the second sensor's mapping, and the decimals
                    // switch at 10 as on the first gauge.
                    this.OxyV_linearNeedle1.Value = correct_val;
                    this.OxyV_numericLed1.Value = correct_val;

                    if (correct_val >= 10)
                    {
                        this.OxyV_numericLed1.Decimals = 1;
                        this.OxyV_numericLed1.FixedDecimal = true;
                    }
                    else
                    {
                        this.OxyV_numericLed1.Decimals = 2;
                        this.OxyV_numericLed1.FixedDecimal = false;
                    }
                }
                else if (Lambda2_Gauge_Type == 2u) // LambdaBit
                {
                    // Lambda shows afr directly with two fixed decimals, so readings top out at 2.
                    this.OxyV_linearNeedle1.Value = afr;
                    this.OxyV_numericLed1.Value = afr;

                    this.OxyV_numericLed1.Decimals = 2;
                    this.OxyV_numericLed1.FixedDecimal = true;
                }


                if (this.inj != rtd.Injection)
                {
                    this.inj = rtd.Injection;
                    // Both the displayed injection value and the cached one are capped at 32.
                    if (inj > (double)32)
                        inj = (double)32;

                    this.Inj_linearNeedle1.Value = inj;
                    this.Inj_foreground_band1.StopValue = inj;
                    this.Inj_numericLed1.Value = inj;
                }

                if (this.idle != rtd.Idle)
                {
                    this.idle = rtd.Idle;
                    if (idle > (double)255)
                        idle = (double)255;

                    // Converts the 0 to 255 reading to a percentage. For example, 128 gives
                    // 50.196; the needle and band get the whole number 50 through the uint cast,
                    // and the LED shows 50.2 after rounding.
                    idle = ((double)idle * 100.0f) / 255.0f;
                    this.Idle_linearNeedle1.Value = (uint)idle;
                    this.Idle_foreground_band1.StopValue = (uint)idle;
                    // Only a raw reading of 255 or more reaches 100, and at that point
                    // FixedDecimal is cleared.
                    if (idle >= (double)100)
                        this.Idle_numericLed1.FixedDecimal = false;
                    else
                        this.Idle_numericLed1.FixedDecimal = true;
                    this.Idle_numericLed1.Value = System.Math.Round(idle, 1);
                }

                if (this.real_enrich != rtd.Enrichment)
                {
                    this.real_enrich = rtd.Enrichment;
                    dval = real_enrich;
                    // The needle and band stop at 64, while the LED shows the unclamped
                    // enrichment.
                    if (dval > 64)
                        dval = 64.0;
                    this.Enrich_linearNeedle1.Value = dval;
                    this.Enrich_foreground_band1.StopValue = dval;
                    this.Enrich_numericLed1.Value = real_enrich;
                }


                // Injector Outputs
                i = 0;
                // Bit 7 of the byte drives Injector8 and bit 0 drives Injector1. injectorLedValues
                // holds the last value for each bit, index 0 for bit 7 through index 7 for bit 0,
                // so a LED is written only when its bit changes. Each LED gets the masked value,
                // which is 0 or the bit's weight such as 0x80, not 0 or 1. If Convert.ToByte gets
                // a value outside 0 to 255, it throws OverflowException and the refresh ends
                // there.
                val = System.Convert.ToByte(rtd.InjectorOutputs1);
                i = (val & 0x80);
                if (i != injectorLedValues[0])
                {
                    injectorLedValues[0] = i;
                    this.Injector8_led.Value = i;
                }
                this.Injector7_led.Value = val & 0x40;
                i = (val & 0x40);
                if (i != injectorLedValues[1])
                {
                    injectorLedValues[1] = i;
                    this.Injector7_led.Value = i;
                }
                i = (val & 0x20);
                if (i != injectorLedValues[2])
                {
                    injectorLedValues[2] = i;
                    this.Injector6_led.Value = i;
                }
                i = (val & 0x10);
                if (i != injectorLedValues[3])
                {
                    injectorLedValues[3] = i;
                    this.Injector5_led.Value = i;
                }
                i = (val & 0x8);
                if (i != injectorLedValues[4])
                {
                    injectorLedValues[4] = i;
                    this.Injector4_led.Value = i;
                }
                i = (val & 0x4);
                if (i != injectorLedValues[5])
                {
                    injectorLedValues[5] = i;
                    this.Injector3_led.Value = i;
                }
                i = (val & 0x2);
                if (i != injectorLedValues[6])
                {
                    injectorLedValues[6] = i;
                    this.Injector2_led.Value = i;
                }
                i = (val & 0x1);
                if (i != injectorLedValues[7])
                {
                    injectorLedValues[7] = i;
                    this.Injector1_led.Value = i;
                }


                // Ignition Outputs
                val = System.Convert.ToByte(rtd.IgnitionOutputs1);
                // Uses the same bit layout as the injector outputs, with ignitionLedValues caching
                // each bit: bit 7 drives Ignition8 and bit 0 drives Ignition1.
                i = (val & 0x80);
                if (i != ignitionLedValues[0])
                {
                    ignitionLedValues[0] = i;
                    this.Ignition8_led.Value = i;
                }
                i = (val & 0x40);
                if (i != ignitionLedValues[1])
                {
                    ignitionLedValues[1] = i;
                    this.Ignition7_led.Value = i;
                }
                i = (val & 0x20);
                if (i != ignitionLedValues[2])
                {
                    ignitionLedValues[2] = i;
                    this.Ignition6_led.Value = i;
                }
                i = (val & 0x10);
                if (i != ignitionLedValues[3])
                {
                    ignitionLedValues[3] = i;
                    this.Ignition5_led.Value = i;
                }
                i = (val & 0x8);
                if (i != ignitionLedValues[4])
                {
                    ignitionLedValues[4] = i;
                    this.Ignition4_led.Value = i;
                }
                i = (val & 0x4);
                if (i != ignitionLedValues[5])
                {
                    ignitionLedValues[5] = i;
                    this.Ignition3_led.Value = i;
                }
                i = (val & 0x2);
                if (i != ignitionLedValues[6])
                {
                    ignitionLedValues[6] = i;
                    this.Ignition2_led.Value = i;
                }
                i = (val & 0x1);
                if (i != ignitionLedValues[7])
                {
                    ignitionLedValues[7] = i;
                    this.Ignition1_led.Value = i;
                }


                // Boost PWM
                dval = rtd.BoostPWM * (double)100;
                // Scales the 0 to 255 duty to a percentage before comparing, so the cache holds
                // the percentage: a raw 51 gives 20.0 and 255 gives 100.
                dval = dval / (double)255;
                if (this.boostpwm != dval)
                {
                    this.boostpwm = dval;
                    // At 100 FixedDecimal is cleared and below 100 it is set, as for the idle LED.
                    if (this.boostpwm >= (double)100)
                        this.BoostPWM_numericLed1.FixedDecimal = false;
                    else
                        this.BoostPWM_numericLed1.FixedDecimal = true;
                    this.BoostPWM_numericLed1.Value = boostpwm;
                }

                // Vehicle Speed
                if (this.vehiclespeed != rtd.VehicleSpeed)
                {
                    this.vehiclespeed = rtd.VehicleSpeed;
                    // Vehicle speed feeds only the LED, with no needle or color change.
                    this.VehicleSpeed_numericLed1.Value = vehiclespeed;
                }

                // Noise Counter
                if (this.counter != rtd.NoiseCounter)
                {
                    this.counter = rtd.NoiseCounter;
                    // Counts above 4 show in red.
                    if (counter > (double)4)
                        this.Noise_numericLed1.OnColor = System.Drawing.Color.Red;
                    else
                        this.Noise_numericLed1.OnColor = System.Drawing.Color.Silver;
                    this.Noise_numericLed1.Value = counter;
                }


                // This slow group runs when refreshCounts is a multiple of 20, so one call in
                // every 20 updates battery, temperatures, output LEDs and flags. These values are
                // not compared with earlier ones and are written each time the group runs.
                if (refreshCounts % 20 == 0)
                {
                    dval1 = rtd.Battery;
                    dval = dval1;
                    // The needle and band are capped at 18, but the color and LED use the raw
                    // voltage.
                    if (dval > (double)18)
                        dval = 18.0;
                    this.BattV_linearNeedle1.Value = dval;
                    this.BattV_foreground_band1.StopValue = dval;
                    // Battery colors are red below 10, lime with a silver LED from 10 up to but
                    // not including 15, and red again from 15 up; 14.2 shows lime and 16.0 shows
                    // red.
                    if (dval1 < (double)10)
                    {
                        this.BattV_foreground_band1.BackColor = System.Drawing.Color.Red;
                        this.BattV_numericLed1.OnColor = System.Drawing.Color.Red;
                    }
                    else if (dval1 < (double)15)
                    {
                        this.BattV_foreground_band1.BackColor = System.Drawing.Color.Lime;
                        this.BattV_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else
                    {
                        this.BattV_foreground_band1.BackColor = System.Drawing.Color.Red;
                        this.BattV_numericLed1.OnColor = System.Drawing.Color.Red;
                    }
                    this.BattV_numericLed1.Value = dval1;


                    dval1 = rtd.EngTemp;
                    dval = dval1;
                    // The needle range is held between -20 and 150, while the color and LED use
                    // the raw reading.
                    if (dval > (double)150)
                        dval = 150.0;
                    if (dval < (double)-20)
                        dval = -20.0;
                    this.EngineTemp_linearNeedle1.Value = dval;
                    this.EngineTemp_foreground_band1.StopValue = dval;
                    // Below 65 is blue, 65 up to but not including 100 is lime, and 100 and above
                    // is red.
                    if (dval1 < (double)65)
                    {
                        this.EngineTemp_foreground_band1.BackColor = System.Drawing.Color.DeepSkyBlue;
                        this.EngineTemp_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else if (dval1 < (double)100)
                    {
                        this.EngineTemp_foreground_band1.BackColor = System.Drawing.Color.Lime;
                        this.EngineTemp_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else
                    {
                        this.EngineTemp_foreground_band1.BackColor = System.Drawing.Color.Red;
                        this.EngineTemp_numericLed1.OnColor = System.Drawing.Color.Red;
                    }
                    this.EngineTemp_numericLed1.Value = dval1;


                    dval1 = rtd.AirTemp;
                    dval = dval1;
                    // Air temperature uses the same -20 to 150 cap as engine temperature, but has
                    // no color change.
                    if (dval > (double)150)
                        dval = 150.0;
                    if (dval < (double)-20)
                        dval = -20.0;
                    this.AirTemp_linearNeedle1.Value = dval;
                    this.AirTemp_foreground_band1.StopValue = dval;
                    this.AirTemp_numericLed1.Value = dval1;


                    // Low Side Switch Outputs
                    val = System.Convert.ToByte(rtd.Outputs1);
                    // Bits 7 down to 0 map to AuxLS8 down to AuxLS1; each LED gets the masked
                    // weight and is written without a change check.
                    this.AuxLS8_led.Value = (val & 0x80);
                    this.AuxLS7_led.Value = (val & 0x40);
                    this.AuxLS6_led.Value = (val & 0x20);
                    this.AuxLS5_led.Value = (val & 0x10);
                    this.AuxLS4_led.Value = (val & 0x8);
                    this.AuxLS3_led.Value = (val & 0x4);
                    this.AuxLS2_led.Value = (val & 0x2);
                    this.AuxLS1_led.Value = (val & 0x1);

                    // Vnh5019 High Outputs
                    val = System.Convert.ToByte(rtd.AuxHLOutputsHigh);
                    // Only the low six bits are shown, bits 0 to 5 mapping to AuxHL1 through
                    // AuxHL6; bits 6 and 7 are not read.
                    this.AuxHL6_high_led.Value = (val & 0x20);
                    this.AuxHL5_high_led.Value = (val & 0x10);
                    this.AuxHL4_high_led.Value = (val & 0x8);
                    this.AuxHL3_high_led.Value = (val & 0x4);
                    this.AuxHL2_high_led.Value = (val & 0x2);
                    this.AuxHL1_high_led.Value = (val & 0x1);

                    // Vnh5019 Low Outputs
                    val = System.Convert.ToByte(rtd.AuxHLOutputsLow);
                    // The low side uses the same six-bit layout as the high side.
                    this.AuxHL6_low_led.Value = (val & 0x20);
                    this.AuxHL5_low_led.Value = (val & 0x10);
                    this.AuxHL4_low_led.Value = (val & 0x8);
                    this.AuxHL3_low_led.Value = (val & 0x4);
                    this.AuxHL2_low_led.Value = (val & 0x2);
                    this.AuxHL1_low_led.Value = (val & 0x1);


                    // In bFlags1, bit 0x04 shows the secondary label, 0x20 shows the case
                    // temperature label, and 0x08 turns the ignition input label red instead of
                    // silver.
                    val = System.Convert.ToByte(rtd.bFlags1);

                    if ((val & 0x04) != 0)
                        SecondaryActive_label1.Visible = true;
                    else
                        SecondaryActive_label1.Visible = false;

                    if ((val & 0x20) != 0)
                        CaseTemperature_label1.Visible = true;
                    else
                        CaseTemperature_label1.Visible = false;

                    if ((val & 0x08) != 0)
                        IgnitionInputActive_label1.ForeColor = System.Drawing.Color.Red;
                    else
                        IgnitionInputActive_label1.ForeColor = System.Drawing.Color.Silver;

                    // The tuning label follows frmMain.ST_Flag, which is read from the frmMain
                    // type rather than from the runtime values.
                    if (frmMain.ST_Flag != 0)
                        Tuning_label1.Visible = true;
                    else
                        Tuning_label1.Visible = false;

                    // bFlags8 uses its top four bits: 0x10, 0x20, 0x40 and 0x80 show IdleLock,
                    // FloodClear, IgnLock and ECULock in that order.
                    val = System.Convert.ToByte(rtd.bFlags8);

                    if ((val & 0x10) != 0)
                        IdleLock_label1.Visible = true;
                    else
                        IdleLock_label1.Visible = false;

                    if ((val & 0x20) != 0)
                        FloodClear_label1.Visible = true;
                    else
                        FloodClear_label1.Visible = false;

                    if ((val & 0x40) != 0)
                        IgnLock_label1.Visible = true;
                    else
                        IgnLock_label1.Visible = false;

                    if ((val & 0x80) != 0)
                        ECULock_label1.Visible = true;
                    else
                        ECULock_label1.Visible = false;

                    val = System.Convert.ToByte(rtd.bFlags3);

                    if ((val & 0x08) != 0)
                        Overrun_label1.Visible = true;
                    else
                        Overrun_label1.Visible = false;

                    // Outputs2 bit 0 lights the fuel pump label and bit 1 the fan label in lime; a
                    // cleared bit shows dim gray.
                    val = System.Convert.ToByte(rtd.Outputs2);
                    if ((val & 0x01) != 0)
                        FuelPumpIndicator_label.ForeColor = System.Drawing.Color.Lime;
                    else
                        FuelPumpIndicator_label.ForeColor = System.Drawing.Color.DimGray;

                    if ((val & 0x02) != 0)
                        FanIndicator_label.ForeColor = System.Drawing.Color.Lime;
                    else
                        FanIndicator_label.ForeColor = System.Drawing.Color.DimGray;

                    val = System.Convert.ToByte(rtd.Inputs1);
                    // Inputs1 bits 4 and 5 feed the two LEDs as the masked weights 0x10 and 0x20.
                    AirConRequest_led1.Value = (val & 0x10);
                    IgnitionInputActive_led1.Value = (val & 0x20);

                    val = System.Convert.ToByte(rtd.ClosedLoopFlags1);
                    // Closed loop shows ON only for 0xFF and OFF only for 0; any other byte is
                    // shown as its decimal number in orange, so 0x0F reads 15.
                    if (val == (byte)0xFF)
                    {
                        this.ClosedLoopMode_numericLed1.Text = "ON";
                        this.ClosedLoopMode_numericLed1.OnColor = System.Drawing.Color.Lime;
                    }
                    else if (val == (byte)0x00)
                    {
                        this.ClosedLoopMode_numericLed1.Text = "OFF";
                        this.ClosedLoopMode_numericLed1.OnColor = System.Drawing.Color.Silver;
                    }
                    else
                    {
                        this.ClosedLoopMode_numericLed1.Text = val.ToString();
                        this.ClosedLoopMode_numericLed1.OnColor = System.Drawing.Color.Orange;
                    }

                    // SyncX and SyncE turn red above 4, like the noise counter.
                    fTemp = rtd.SyncX;
                    if (fTemp > (double)4)
                        SyncX_numericLed1.OnColor = System.Drawing.Color.Red;
                    else
                        SyncX_numericLed1.OnColor = System.Drawing.Color.Silver;
                    SyncX_numericLed1.Value = fTemp;

                    fTemp = rtd.SyncE;
                    if (fTemp > (double)4)
                        SyncE_numericLed1.OnColor = System.Drawing.Color.Red;
                    else
                        SyncE_numericLed1.OnColor = System.Drawing.Color.Silver;
                    SyncE_numericLed1.Value = fTemp;
                }

                // The counter advances after every call, whether or not the slow group ran, so the
                // slow group runs on calls 20 apart.
                refreshCounts++;
            }
        }

        #endregion Public Methods

        #endregion Methods
    }
}
