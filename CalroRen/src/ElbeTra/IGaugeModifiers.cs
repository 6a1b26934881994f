/*
 * Turns a raw runtime reading into the number a dashboard digital gauge shows, and sets that
 * gauge's decimal format along the way. Each modifier pairs a test on the gauge's display item
 * text with an ApplyModifier. ApplyModifier sets FixedDecimal and Decimals, reads the item through
 * RTDValueReadHelper and rounds to match. The lambda modifier instead converts the two oxygen
 * sensor voltages using linear calibration ranges held in frmMain's static fields, then picks one
 * by the selected item name. The default modifier accepts any item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PribeRa;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// Read the value of an RTD Item
    /// </summary>
    public class RTDValueReadHelper
    {
        /// <summary>
        /// Reads the value of an RTDItem from a buffer
        /// </summary>
        /// <param name="rtd">instance of the current Engine RuntimeData</param>
        /// <param name="rtdItem">the Engine RuntimaData Item to read</param>
        /// <returns></returns>
        public static double ReadValue(RuntimeData rtd, RuntimeDataItem rtdItem)
        {
            double value = 0;
            uint Mmask = 0;
            // ScaleRawValue receives the main read area and a mask passed by ref. The mask that
            // comes back is discarded, so only the scaled number leaves this method.
            value = rtdItem.RTDataType.ScaleRawValue(rtd.MainReadArea, ref Mmask);

            return value;
        }
        
    }

    /// <summary>
    /// Applies modifications to the RunTiemData Readings for the gauge based on the currently selected RTDItem in the combobox
    /// </summary>
    public class DefaultGaugeModifier : IGaugeModifier
    {
        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            return true;
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            gauge.GaugeLED.Decimals = 2;
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            // The cast through decimal makes rounding work on the decimal value. So 1.005 rounds
            // to 1.01 here, where Math.Round on the double gives 1.0 because its binary value sits
            // just below the midpoint. A NaN, an infinity or a value beyond decimal range makes
            // the cast throw OverflowException.
            value = (double)Decimal.Round((decimal)value, 2, MidpointRounding.AwayFromZero);

            return value;
        }
    }

    /// <summary>
    /// Multi Controller gauge modifications 
    /// </summary>
    public class MultiControllerGaugeModifier : IGaugeModifier
    {
        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            // The single | evaluates both Contains calls but gives the same result as ||: true
            // when either substring appears anywhere in the item, for example in "MCO 2".
            return gaugeDisplayItem.Contains("MCO") | gaugeDisplayItem.Contains("MultiController Output");
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            // Decimals is set to 1, but the value is returned unrounded, unlike the other
            // modifiers, which round to their own Decimals.
            gauge.GaugeLED.Decimals = 1;
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            
            return value;
        }
    }

    /// <summary>
    /// Lambda Gauge modifications
    /// </summary>
    public class LambdaGaugeModifier : IGaugeModifier
    {
        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            // Both words must appear, so "Lambda 1 AFR" and "Lambda 2 AFR" match, while an item
            // containing only "Lambda" does not.
            return gaugeDisplayItem.Contains("Lambda") && gaugeDisplayItem.Contains("AFR");
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            double value = 0;
            // Both display modes are read from static fields on frmMain rather than from the
            // gauge, so each call sees the same mode settings.
            uint l1 = frmMain.Lambda1_Gauge_Type;
            uint l2 = frmMain.Lambda2_Gauge_Type;
            double valuel1 = 0;
            double valuel2 = 0;
            double MyRange = frmMain.To_Vol_Global - frmMain.From_Vol_Global;//To_Vol_Global is the max volts for the lambda
            double NewRange = frmMain.To_AFR_Global - frmMain.From_AFR_Global; //To_AFR_Global is the max afr for the lambda
            double lambda = 0;

            // The guard skips the mapping when either calibration range is zero, leaving lambda
            // and afr at 0. Example: volts 0 to 5 mapped to 0.5 to 1.5, with Oxygen 2.5, gives
            // lambda 0.5 + 1/5 × 2.5 = 1.0 and afr 14.7.
            if (NewRange != 0 && MyRange != 0)
            {
                lambda = frmMain.From_AFR_Global + NewRange / MyRange * (rtdValues.Oxygen - frmMain.From_Vol_Global);
            }
            // Only the upper end is clamped. A reading above the calibrated span stops at 2.0 (AFR
            // 29.4). A reading below From_Vol_Global can give a lambda under From_AFR_Global, or
            // even a negative one.
            if (lambda > 2.0)
            {
                lambda = 2.0;
            }
            double afr = lambda * 14.7; //Quick calculation to get the AFR
            int decimal1 = 0;
            // Mode 0 shows the raw sensor value, 1 the AFR and 2 lambda; any other code leaves
            // valuel1 and decimal1 at 0. Decimal.Round without a mode rounds midpoints to even, so
            // 0.125 becomes 0.12, not 0.13 as in the other modifiers.
            switch (l1) //Switch for the first lambda
            {
                case 0:

                    valuel1 = (double)Decimal.Round((decimal)rtdValues.Oxygen, 2);
                    decimal1 = 2;
                    break;
                case 1: //AFR
                    valuel1 = (double)Decimal.Round((decimal)afr, 2);
                    decimal1 = 2; //Gauge decimal place is assigned .01
                    break;
                case 2:
                    valuel1 = (double)Decimal.Round((decimal)lambda, 2);
                    decimal1 = 2;
                    break;
            }

            //Second lambda calculations are identical to the first, except with unique variables.  
            MyRange = frmMain.Lambda2_To_Vol_Global - frmMain.Lambda2_From_Vol_Global;
            NewRange = frmMain.Lambda2_To_AFR_Global - frmMain.Lambda2_From_AFR_Global;
            lambda = 0;
            if (NewRange != 0 && MyRange != 0)
            {
                lambda = frmMain.Lambda2_From_AFR_Global + NewRange / MyRange * (rtdValues.Oxygen2 - frmMain.Lambda2_From_Vol_Global);
            }
            if (lambda > 2.0)
            {
                lambda = 2.0;
            }
            afr = lambda * 14.7;
            int decimal2 = 0;
            switch (l2)
            {
                case 0:
                    valuel2 = (double)Decimal.Round((decimal)rtdValues.Oxygen2, 2);
                    decimal2 = 2;
                    break;
                case 1:
                    valuel2 = (double)Decimal.Round((decimal)afr, 2);
                    decimal2 = 2;
                    break;
                case 2:
                    valuel2 = (double)Decimal.Round((decimal)lambda, 2);
                    decimal2 = 2;
                    break;
            }

            // Only these two exact names produce a value. Any other selectedItem returns 0 and
            // leaves Decimals as it was. Both sensors are still computed on every call.
            switch ((string)selectedItem)
            {
                case "Lambda 1 AFR":
                    value = valuel1; //Lambda 1 in the combo box setup to check the settings from the first lambda
                    gauge.GaugeLED.Decimals = decimal1; //Sets the precision of the gauge
                    break;
                case "Lambda 2 AFR":
                    value = valuel2; //Lambda 2 in the combobox checks the second lambda settings
                    gauge.GaugeLED.Decimals = decimal2;
                    break;
            }
            return value;
        }
    }

    /// <summary>
    /// Dashboard Gauge modifications
    /// </summary>
    public class SingleDecimalGaugeModifier : IGaugeModifier
    {
        string[] matchList = new string[] {
                                    "Ignition 1 Degrees Delivered"
                                    , "Injector 1 Delivered"
                                    ,"Battery Voltage"
                                    , "GPO Channel States"
                                    };
        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {

            foreach (string item in matchList)
            {
                // The == comparison is ordinal and case-sensitive, so a display item with extra
                // text or different casing does not match.
                if (item == gaugeDisplayItem)
                return true;
            }
            return false;
            
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            gauge.GaugeLED.Decimals = 1;
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            value = (double)Decimal.Round((decimal)value, 1, MidpointRounding.AwayFromZero);
            
            return value;
        }
    }

    /// <summary>
    /// Dashboard Aux gauge modifications
    /// </summary>
    public class AuxFieldDecimalPlaceModifier : IGaugeModifier
    {
        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            // Non-short-circuit & and | still give ordinary logic: true for an item containing
            // "Aux" together with either "HL" or "LS", such as "Aux HL 1".
            return gaugeDisplayItem.Contains("Aux") & (gaugeDisplayItem.Contains("HL") | gaugeDisplayItem.Contains("LS"));
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            gauge.GaugeLED.Decimals = 1;
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            value = (double)Decimal.Round((decimal)value, 1, MidpointRounding.AwayFromZero);
            
            return value;
        }
    }

    /// <summary>
    /// Dashboard gauges that have no decimal places
    /// </summary>
    public class NoDecimalPlaceGaugeModifier : IGaugeModifier
    {
        string[] matchList = new string[] {
                                        "RPM Decimal"
                                        ,"Load Decimal"
                                        ,"Throttle Position"
                                        ,"PSI Boost"
                                        ,"Internal MAP Sensor"
                                        ,"External MAP Sensor"
                                        ,"Air Temperature"
                                        ,"Engine Temperature"
                                        ,"Vehicle Speed"
                                        ,"Delivered Intake Cam1 Timing"
                                        ,"Intake Cam1 Error"
                                        ,"Delivered Intake Cam2 Timing"
                                        ,"Intake Cam2 Error"
                                        ,"Delivered Exhaust Cam1 Timing"
                                        ,"Exhaust Cam1 Error"
                                        ,"Delivered Exhaust Cam2 Timing"
                                        ,"Exhaust Cam2 Error"
                                        };

        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            foreach (string item in matchList)
            {
                if (item == gaugeDisplayItem)
                    return true;
            }
            return false;

        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            gauge.GaugeLED.FixedDecimal = true;
            // Zero decimals with away-from-zero rounding means 2499.5 displays as 2500 and -0.5 as
            // -1.
            gauge.GaugeLED.Decimals = 0;
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            value = (double)Decimal.Round((decimal)value, 0, MidpointRounding.AwayFromZero);
            
            return value;
        }
    }

    /// <summary>
    /// Dashboard gauge modifications for AFR
    /// </summary>
    public class AFRGaugeModifier : IGaugeModifier
    {
        string[] matchList = new string[] {
                                    "Lambda 1 AFR"
                                    , "Lambda 2 AFR"
                                    };

        public bool ShouldApplyToItem(string gaugeDisplayItem, int gaugeDisplayIndex)
        {
            foreach (string item in matchList)
            {
                if (item == gaugeDisplayItem)
                    return true;
            }
            return false;
        }

        public double ApplyModifier(string selectedItem, int selectedIndex, DigitalGauge gauge, RuntimeData rtd, RuntimeDataItem rtdItem, RuntimeDataValues rtdValues)
        {
            // Unlike the others, this modifier leaves FixedDecimal and Decimals as the gauge
            // already has them and only rounds to two places. Its two names also pass
            // LambdaGaugeModifier's test.
            double value = RTDValueReadHelper.ReadValue(rtd, rtdItem);
            value = (double)Decimal.Round((decimal)value, 2, MidpointRounding.AwayFromZero);

            return value;
        }
    }

}
