/*
 * Defines the data types that turn raw one- or two-byte setting values into text and back, each as
 * a WolfDataType subclass. Option types only fill a list of label and code pairs in their
 * constructor. Numeric types set Text, a range, a byte count and a decimal digit count, then
 * override FormatValue to scale a raw code into text, VerifyValue to parse typed text and search
 * for the nearest raw code, and Increment/Decrement to step a code by 1 or by a larger shift step,
 * clamping at the ends. All numeric text uses the "f" format with SpecificNumberInfo, so the
 * NumberDecimalDigits set in each constructor decides how many decimals appear. Types without
 * overrides rely entirely on WolfDataType for parsing, formatting and stepping.
 */
using System;

namespace CalroRen
{
    //This file contains all the special dataypes required for DrabeNor

    //bit values  for Averages bit4-7
    public class bAver : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bAver()
        {
            // Each Add pairs a shown label with the code stored for it; codes 1 to 15 lower the
            // percentage by one sixteenth each, so code n shows (16 - n) / 16, e.g. code 8 gives
            // 8/16 = 50%.
            Text = "Percentage";
            Add("Off",0);
            Add("93.75% (Fastest)",1);
            Add("87.50%",2);
            Add("81.25%",3);
            Add("75.00%",4);
            Add("68.75%", 5);
            Add("62.50%", 6);
            Add("56.25%", 7);
            Add("50.00% (Medium)", 8);
            Add("43.75%", 9);
            Add("37.50%", 10);
            Add("31.25%", 11);
            Add("25.00%", 12);
            Add("18.75%", 13);
            Add("12.50%", 14);
            Add(" 6.25% (Slowest)", 15);
        }
    }
    /// <summary>
    /// Same codes and labels as bAver for 0 to 14, then continues past 15 so slower settings can be
    /// chosen; code 15 is labelled Slow here because code 19 becomes the slowest.
    /// </summary>
    public class bAverExtra : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bAverExtra()
        {
            Text = "Percentage";
            Add("Off", 0);
            Add("93.75% (Fastest)", 1);
            Add("87.50%", 2);
            Add("81.25%", 3);
            Add("75.00%", 4);
            Add("68.75%", 5);
            Add("62.50%", 6);
            Add("56.25%", 7);
            Add("50.00% (Medium)", 8);
            Add("43.75%", 9);
            Add("37.50%", 10);
            Add("31.25%", 11);
            Add("25.00%", 12);
            Add("18.75%", 13);
            Add("12.50%", 14);
            Add(" 6.25% (Slow)", 15);
            // From code 16 on, each label halves the previous percentage instead of subtracting
            // 6.25, and the labels drop digits past the second decimal: 3.125 appears as 3.12 and
            // 1.5625 as 1.56.
            Add(" 3.12%", 16);
            Add(" 1.56%", 17);
            Add(" 0.78%", 18);
            Add(" 0.39% (Slowest)", 19);
        }
    }

    /// <summary>
    /// Three-state option; the choices appear in Text in the same order as their codes 0, 1, 2.
    /// </summary>
    public class bHCBLMode : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bHCBLMode()
        {
            Text = "Off, On, Timeout";
            Add("Off", 0);
            Add("On", 1);
            Add("Timeout", 2);
        }
    }
    /// <summary>
    /// Two-state option where code 0 is Forward and code 1 is Reverse.
    /// </summary>
    public class bFwdRev : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bFwdRev()
        {
            Text = "Forward, Reverse";
            Add("Forward", 0);
            Add("Reverse", 1);
        }
    }

    /// <summary>
    /// Code 0 means High and code 1 means Low, the reverse of a plain on/off order.
    /// </summary>
    public class bHighLow : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bHighLow()
        {
            Text = "High, Low";
            Add("High", 0);
            Add("Low", 1);
        }
    }


    /// <summary>
    /// Two-state load source selector: code 0 is MAF, code 1 is MAP.
    /// </summary>
    public class bMafMap : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bMafMap()
        {
            Text = "MAF, MAP";
            Add("MAF", 0);
            Add("MAP", 1);
        }
    }

    /// <summary>
    /// MAF and MAP keep the same codes as bMafMap and TPos is added as code 2, so a value of 0 or 1
    /// reads the same under either type.
    /// </summary>
    public class bMafMapTPos : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bMafMapTPos()
        {
            Text = "MAF, MAP, TPos";
            Add("MAF", 0);
            Add("MAP", 1);
            Add("TPos", 2);
        }
    }


    /// <summary>
    /// The four labels combine two choices: the low bit of the code picks linear versus percentage,
    /// and the next bit picks Inj1 versus 0.5sec, e.g. code 3 is 0.5sec with percentage.
    /// </summary>
    public class bLinPercent : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bLinPercent()
        {
            Text = "Linear, Percentage";
            Add("Inj1 Linear", 0);
            Add("Inj1 %", 1);
            Add("0.5sec Linear", 2);
            Add("0.5sec %", 3);
        }
    }
    /// <summary>
    /// Uses the same three labels as bMafMapTPos but with different codes (here TPos is 0 and MAF
    /// is 1), so the two types must not be swapped for the same stored byte.
    /// </summary>
    public class bTPosMafMap : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bTPosMafMap()
        {
            Text = "TPos, MAF, MAP";
            Add("TPos", 0);
            Add("MAF", 1);
            Add("MAP", 2);
        }
    }
    /// <summary>
    /// Four levels with the lowest, Very Low, at code 0 and High at code 3.
    /// </summary>
    public class bLowMedHigh : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bLowMedHigh()
        {
            Text = "Very Low, Low, Medium, High";
            Add("Very Low", 0);
            Add("Low", 1);
            Add("Medium", 2);
            Add("High", 3);
        }
    }

    /// <summary>
    /// Trigger mode codes: 0 single pulse, 1 dual pulse, 2 reference plus sync.
    /// </summary>
    public class bTrigMode : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bTrigMode()
        {
            Text = "Trig. Mode";
            Add("Single Pulse", 0);
            Add("Dual Pulse", 1);
            Add("Reference+Sync", 2);
        }
    }

    /// <summary>
    /// Selects which input is used: code 0 is Input 1, code 1 is Input 2.
    /// </summary>
    public class bIn1In2 : WolfDataType
    {
        //the constructor initializes the text and fills the drop down
        public bIn1In2()
        {
            Text = "Input 1, Input 2";
            Add("Input 1", 0);
            Add("Input 2", 1);
        }
    }

    /// <summary>
    /// One byte covering 0 to 5 volts in steps of 5/256 volt, shown with two decimals.
    /// </summary>
    public class bAD5Volt : WolfDataType
    {
        public bAD5Volt()
        {
            Text = "AD 5 Volts";
            MinValue = 0;
            MaxValue = 5;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 2;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            // Double.Parse reads the text with the current culture and throws on text that is not
            // a number; the WolfDataType helper then sets the raw byte through obj and gives back
            // the value that is formatted.
            double Val = Double.Parse(strVal);

            Val = ZeroToUpperOneByte(Val, out obj);;
            return Val.ToString("f", SpecificNumberInfo);
        } 

        public override string FormatValue(byte val)
        {
            // Raw code times 5/256: code 128 gives 640/256 = 2.50, and the top code 255 gives
            // 4.98, so exactly 5 V is never shown.
            return ((double)val * 5 / 256).ToString("f", SpecificNumberInfo);
        }
    }
    /// <summary>
    /// Adds nothing of its own; it uses the same scaling, range and text as bAD5Volt.
    /// </summary>
    public class bLambda : bAD5Volt
    {
    }


    /// <summary>
    /// Maps codes 0 to 255 onto 0 to 100 percent in steps of 100/255, so code 255 is the full 100
    /// percent; BytesNeeded is not set here.
    /// </summary>
    public class bPercent100 : WolfDataType
    {

        public bPercent100()
        {
            Text = "0 to 100%";
            MinValue = 0;
            MaxValue = 100;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            byte retByte = 0;
            double bestDiff = 0, val, upperVal = 0;

            val = Double.Parse(strVal);

            // Clamping first keeps the search below within the range that the codes cover.
            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            // Linear search for the first code whose value reaches the input; on break, i and
            // retByte are that code, bestDiff its value, and upperVal the value of code i - 1, the
            // neighbour below despite its name.
            for (i = 1; i < 256; i++)
            {
                bestDiff = (double)i * (100.0 / 255.0);
                retByte = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (double)(i - 1) * (100.0 / 255.0);
                    break;
                }
            }
            // Falls back to the lower code only when it is strictly closer, so ties keep the upper
            // code. Example: input 33 stops at code 85 (33.33), below is code 84 (32.94); 0.33
            // exceeds 0.06, so 84 is chosen and "32.9" is returned. Input 0 ends on code 0 the
            // same way.
            if ((bestDiff - val) > (val - upperVal))
                retByte = (byte)(i - 1);
            obj = retByte;

            return FormatValue(retByte);
        }
        /// <summary>
        /// The sum is worked out in a ushort so that adding 16 to 250 gives 266 and is held at 255
        /// instead of wrapping round to 10.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu =  (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        /// <summary>
        /// Works in a signed short so that 5 - 16 = -11 can be seen and held at 0 instead of
        /// wrapping round to 245.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            short step = (bShift) ? (short)16 : (short)1;
            short ts = Convert.ToInt16(val);
            ts -= step;
            if (ts < 0) val = 0;
            else val = (byte)ts;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Code times 100/255: code 51 gives 20.0, code 255 gives 100.0.
            return ((double)val * (100.0 / 255.0)).ToString("f",SpecificNumberInfo);
        }
    }
    /// <summary>
    /// Current in steps of 0.04 A per code, so codes 0 to 255 cover 0 to 10.20 A even though
    /// MaxValue is 11.
    /// </summary>
    public class bSIDCurrent : WolfDataType
    {

        public bSIDCurrent()
        {
            Text = "Amps";
            MinValue = 0;
            MaxValue = 11;
            SpecificNumberInfo.NumberDecimalDigits = 2;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            byte retByte = 0;
            double bestDiff = 0, val, upperVal = 0;

            val = Double.Parse(strVal);

            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            // After clamping, inputs above 10.2 never meet the break condition; the loop then ends
            // with i = 256, retByte left at 255 and upperVal still 0, so the test below keeps code
            // 255.
            for (i = 1; i < 256; i++)
            {
                bestDiff = (double)i * 0.04;
                retByte = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (double)(i - 1) * 0.04;
                    break;
                }
            }
            // Ties keep the upper code, as in bPercent100. Example: input 1.01 stops at code 26
            // (1.04); code 25 (1.00) is closer, 0.01 against 0.03, so code 25 gives "1.00".
            if ((bestDiff - val) > (val - upperVal))
                retByte = (byte)(i - 1);
            obj = retByte;

            return FormatValue(retByte);
        }
        /// <summary>
        /// Same saturating step as bPercent100: plus 1, or plus 16 with shift, held at 255.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu = (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        /// <summary>
        /// Minus 1, or minus 16 with shift, held at 0 through the signed short.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            short step = (bShift) ? (short)16 : (short)1;
            short ts = Convert.ToInt16(val);
            ts -= step;
            if (ts < 0) val = 0;
            else val = (byte)ts;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Code 100 gives 4.00 A and code 255 gives 10.20 A.
            return (val * 0.04).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// One byte covering 0 to 107 percent in steps of 107/256, about 0.418 percent per code.
    /// </summary>
    public class bPercent107 : WolfDataType
    {

        public bPercent107()
        {
            Text = "0 to 107%";
            MinValue = 0;
            MaxValue = 107;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            byte retByte= 0;
            int i;
            double bestDiff = 0, val, upperVal = 0;

            // No clamp is applied here; inputs at or below 0 end on code 0, and inputs above
            // 106.58 run the loop to its end with upperVal 0, so the test below keeps code 255.
            val = Double.Parse(strVal);
            for (i = 1; i < 256; i++)
            {
                bestDiff = (double)i * (MaxValue / 256.0);
                retByte = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (double)(i - 1) * (MaxValue / 256.0);
                    break;
                }
            }
            // The empty statement keeps retByte as code i when it is strictly closer; a tie, or a
            // closer lower value, takes code i - 1.
            if ((bestDiff - val) < (val - upperVal))
                 ; //returned value is already the one used                 
            else retByte = (byte)(i - 1);  // Set to lower Val;
            obj = retByte;
            return FormatValue(retByte);
        }
        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu = (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short step = (bShift) ? (short)16 : (short)1;
            short ts = Convert.ToInt16(val);
            ts -= step;
            if (ts < 0) val = 0;
            else val = (byte)ts;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Integer math cuts the percentage to hundredths before the display rounds it to one
            // decimal: code 128 gives 1369600 / 256 = 5350, so "53.5"; code 255 gives 10658, so
            // 106.58 and "106.6".
            int temp = val * 10700 / 256;
            
            return ((double)(temp/100.00)).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Percent with an offset: each code adds 800/256 = 3.125 to -100, so code 0 is -100, code 32
    /// is 0 and code 255 is 696.875.
    /// </summary>
    public class bPercent500 : WolfDataType
    {
        public bPercent500()
        {
            Text = "-100 to 700%";
            MinValue = -100;
            MaxValue = 800;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }

        /// <summary>
        /// Only Increment is overridden in this class; decrementing uses WolfDataType's Decrement.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu = (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            byte retByte = 0;
            int i;
            double bestDiff = 0, val, upperVal = 0, lBestDiff=0;

            val = Double.Parse(strVal);
            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            for (i = 1; i < 256; i++)
            {
                // Same code-to-value formula as FormatValue but without truncation, so the search
                // compares the input against exact values.
                bestDiff = (double)i * (MaxValue / 256.0) - 100;
                retByte = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (double)(i - 1) * (MaxValue / 256.0) - 100;
                    // lBestDiff keeps the lower neighbour's value for the else branch below,
                    // because upperVal is reused to hold the value that is returned.
                    lBestDiff = upperVal;
                    break;
                }
            }
            // Ties go to the lower code. Example: input 0 stops at code 32, value exactly 0,
            // against -3.125 below, so code 32 and "0" are returned.
            if ((bestDiff - val) < (val - upperVal))
                upperVal = bestDiff;// returned value is already the one used                 
            else
            {
                upperVal = lBestDiff;
                retByte = (byte)(i - 1);  // Set to lower Val;
            }
            obj = retByte;
            // Returns the chosen value itself, rounded to whole numbers, instead of calling
            // FormatValue: code 255 returns "697" here, while FormatValue truncates it to "696".
            return upperVal.ToString("f", SpecificNumberInfo);
        }

        public override string FormatValue(byte val)
        {
            double tv = ((double)val * (MaxValue / 256.0) - 100);
            // The short cast drops the fraction toward zero: code 1 gives -96.875 and shows -96,
            // code 255 gives 696.875 and shows 696.
            tv = (short)tv;
            return tv.ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Inherits everything from bPercent500, including the -100 offset and its Text.
    /// </summary>
    public class bPercent800 : bPercent500
    {
    }

    /// <summary>
    /// Zero-based percent in steps of 800/255 (about 3.137 per code), with no offset, so code 0 is
    /// 0 percent.
    /// </summary>
    public class bPercent800_New : WolfDataType
    {

        public bPercent800_New()
        {
            Text = "0 to 800%";
            MinValue = 0;
            MaxValue = 800;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }

        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu = (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            byte retByte = 0;
            int i;
            double bestDiff = 0, val, upperVal = 0, lBestDiff = 0;

            val = Double.Parse(strVal);
            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            for (i = 1; i < 256; i++)
            {
                // Uses 255 as the divisor, matching FormatValue, so the top code lands on
                // MaxValue.
                bestDiff = (double)i * (MaxValue / 255.0);
                retByte = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (double)(i - 1) * (MaxValue / 255.0);
                    lBestDiff = upperVal;
                    break;
                }
            }
            // Same choice as bPercent500: the upper value is returned only when strictly closer,
            // otherwise lBestDiff and code i - 1.
            if ((bestDiff - val) < (val - upperVal))
                upperVal = bestDiff;// returned value is already the one used                 
            else
            {
                 upperVal = lBestDiff;
                 retByte = (byte)(i - 1);  // Set to lower Val;
            }
            obj = retByte;
            return upperVal.ToString("f", SpecificNumberInfo);
        }

        public override string FormatValue(byte val)
        {
            // The short cast truncates: code 10 gives 31.37, shown as 31.
            double tv = ((double)val * (MaxValue / 255.0));
            tv = (short)tv;
            return tv.ToString("f", SpecificNumberInfo);
        }
    }



    /// <summary>
    /// Temperature at one degree per code with code 0 at -64, so code 64 is 0 °C and code 255 is
    /// 191 °C; MinValue and MaxValue are slightly wider than this range.
    /// </summary>
    public class bCPoint64 : WolfDataType
    {

        public bCPoint64()
        {
            Text = "-64 to 191°C";
            MinValue = -70;
            MaxValue = 195;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val;
            byte bVal = 0;
            UInt16 i;
            double  bestDiff = 0, bestVal = 0;

            val = Double.Parse(strVal);
            // After these clamps, input 195 runs the loop to its end: i ends at 256, bestDiff at
            // 191 and bestVal still 0, so 191 and code 255 are returned. Input -70 stops at code 1
            // and falls to code 0, -64.
            if (val < MinValue) val = MinValue;
            if (val > MaxValue) val = MaxValue;


            for (i = 1; i < 256; i++)
            {
                bVal = (byte)i;
                // Code i stands for i - 64 degrees, and bestVal = bestDiff - 1 below is the value
                // of code i - 1.
                bestDiff = i - 64;
                if (bestDiff >= val)
                {
                    bestVal = bestDiff - 1;
                    break;
                }
            }
            // Ties go to the lower code: input 20.5 stops at code 85 (21) with code 84 (20)
            // equally close, so code 84 and "20" are returned.
            if ((bestDiff - val) < (val - bestVal))
            {
                val = bestDiff;
            }
            else
            {
                val = bestVal;
                bVal = (byte)(i - 1);               
            }

            obj = bVal;
            return val.ToString("f", SpecificNumberInfo);
        }
        public override string Increment(ref byte val, bool bShift)
        {
            ushort tu = (ushort)val;
            tu += (ushort)((bShift) ? 16 : 1);
            if (tu > 255) tu = 255;
            val = (byte)tu;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short step = (bShift) ? (short)16 : (short)1;
            short ts = Convert.ToInt16(val);
            ts -= step;
            if (ts < 0) val = 0;
            else val = (byte)ts;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Works in a short so that subtracting 64 can go negative: code 0 shows -64 and code
            // 255 shows 191.
            short ts = Convert.ToInt16(val);
            if (ts < 0) ts = 0;
            if (ts > 255) ts = 255;
            ts -= 64;

            return (ts).ToString("f", SpecificNumberInfo);
        }
    }
    //Numerics
    public class iRPMActual : WolfDataType
    {
        /// <summary>
        /// Two bytes covering the whole unsigned 16-bit range with no decimals; no conversion is
        /// overridden, so WolfDataType does all parsing, formatting and stepping.
        /// </summary>
        public iRPMActual()
        {
            Text = "RPM";
            MinValue = 0;
            MaxValue = 65535;
            BytesNeeded = 2;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }
    }

    public class iRPM4000 : WolfDataType
    {
        /// <summary>
        /// Same two-byte whole-number layout as iRPMActual, but with MaxValue at 4000.
        /// </summary>
        public iRPM4000()
        {
            Text = "RPM";
            MinValue = 0;
            MaxValue = 4000;
            BytesNeeded = 2;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }
    }

    public class iInteger : WolfDataType
    {
        /// <summary>
        /// A plain two-byte whole number from 0 to 65535, with behaviour left to WolfDataType.
        /// </summary>
        public iInteger()
        {
            Text = "Integer";
            MinValue = 0;
            MaxValue = 65535;
            BytesNeeded = 2;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }
    }

    /// <summary>
    /// Frequency at 4 Hz per code, so code 255 is the 1020 Hz maximum; BytesNeeded is not set here.
    /// </summary>
    public class bFreq1020 : WolfDataType
    {
        public bFreq1020()
        {
            Text = "Frequency Hz";
            MinValue = 0;
            MaxValue = 1020;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            double val;
            byte bval = 0;
            int i;
            double bestDiff = 0, upperVal = 0;

            val = double.Parse(strVal);
            if (val < MinValue) val = MinValue;
            if (val > MaxValue) val = MaxValue;

            for (i = 1; i < 256; i++)
            {
                // The value of code i is i * 4, and upperVal below is the value of code i - 1.
                bestDiff = i * 4;
                bval = (byte)i;
                if (bestDiff >= val)
                {
                    upperVal = (i - 1) * 4;
                    break;
                }
            }
            // Ties go to the lower code. Example: input 1001 stops at code 251 (1004); code 250
            // (1000) is closer, 1 against 3, so "1000" is returned with code 250.
            if ((bestDiff - val) < (val - upperVal))
            {
                val = bestDiff;
            }
            else
            {
                val = upperVal;
                bval = (byte)(i - 1);
            }

            obj = bval;
            return val.ToString("f", SpecificNumberInfo);
        }
        public override string FormatValue(byte val)
        {
            short ts = Convert.ToInt16(val);
            if (ts < 0) ts = 0;
            if (ts > 255) ts = 255;
            // A short holds the largest product, 255 * 4 = 1020, with room to spare.
            ts *= 4;
            return ts.ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Time in 0.008 ms counts stored as a UInt16, so this type overrides the UInt16 forms of the
    /// methods; count 65535 is 524.28 ms.
    /// </summary>
    public class iMsTICS : WolfDataType
    {
        public iMsTICS()
        {
            Text = "milliSecond TICs";
            MinValue = 0;
            MaxValue = 525;
            BytesNeeded = 2;
            SpecificNumberInfo.NumberDecimalDigits = 3;
        }

        public override string VerifyValue(string strVal, out UInt16 obj)
        {
            int i;
            UInt16 retUInt = 0;
            double bestDiff = 0, val, bestVal = 0;

            val = Double.Parse(strVal);

            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            // The search starts at count 0, so input 0 matches at once; bestVal is then -0.008 and
            // loses the comparison below. Inputs above 524.28 run all 65536 steps, leaving count
            // 65535 and a bestVal of 0, so 524.28 is kept.
            for (i = 0; i < 65536; i++)
            {
                retUInt = (UInt16)i;
                bestDiff = (double)i * (8.0 / 1000);
                if (bestDiff >= val)
                {
                    bestVal = (double)(i - 1) * (8.0 / 1000);
                    break;
                }
            }
            // Ties take the lower count. Example: input 0.01 stops at count 2 (0.016); count 1
            // (0.008) is closer, 0.002 against 0.006, so "0.008" is returned with count 1.
            if ((bestDiff - val) < (val - bestVal))
                val = bestDiff; //returned value is already the one used                 
            else
            {
                val = bestVal;
                retUInt = (UInt16)(i - 1);  // Set to lower Val;
            }
            obj = retUInt;
            return val.ToString("f", SpecificNumberInfo);
        }
        public override string Increment(ref UInt16 val, bool bShift)
        {
            // Summing in a UInt32 lets 65530 + 16 = 65546 be seen and held at 65535.
            UInt32 temp = val;
            if (bShift) temp += 16;
            else temp++;
            if (temp > 65535) temp = 65535;

            val = (UInt16)temp;

            return FormatValue(val);

        }

        public override string Decrement(ref UInt16 val, bool bShift)
        {
            // An int lets 10 - 16 = -6 be seen and held at 0.
            int temp = val;
            if (bShift) temp -= 16;
            else temp--;
            if (temp < 0) val = 0;
            else val = (UInt16)temp;
            return FormatValue(val);
        }

        public override string FormatValue(UInt16 val)
        {
            if (val > 65535) val = 65535;
            if (val < 0) val = 0;
            // The value is kept in thousandths of a millisecond. Example: raw 125 gives 125 * 8 =
            // 1000, which shows as "1.000".
            int temp = val * 8;

            return ((double)(temp / 1000.0)).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Signed time offset: the byte holds an sbyte in two's complement, and each count is 0.008 ms,
    /// so -128 to 127 cover -1.024 to 1.016 ms.
    /// </summary>
    public class bsMsTICS : WolfDataType
    {
        public bsMsTICS()
        {
            Text = "bMsTICS";
            MinValue = -2;
            MaxValue = 2;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 3;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val = 0, bestDiff = 0, tempVal = 0;
            int i;
            byte retByte = 0;

            val = Double.Parse(strVal);

            // In the default unchecked context, (byte)i keeps the low eight bits, so -1 becomes
            // 255 and -64 becomes 192, matching the (sbyte) read in FormatValue.
            for (i = -127; i < 128; i++)
            {
                retByte = (byte)i;
                sbyte sbi;
                sbi = (sbyte) i;
                bestDiff = (double)sbi * 8 / 1000;
                if (bestDiff >= val)
                {
                    // sbi - 1 is worked out as an int, so the first step, -127 - 1, does not wrap.
                    tempVal = (double)(sbi - 1) * 8 / 1000;
                    break;
                }
            }
            // Example: input -0.51 stops at -63 (-0.504); -64 (-0.512) is closer, 0.002 against
            // 0.006, so byte 192 and "-0.512" are returned. Input 0.03 keeps count 4, giving
            // "0.032". Ties take the lower count.
            if ((bestDiff - val) < (val - tempVal))
            {
                 ; //returned value is already the one used                 
            }
            else 
                retByte = (byte)(i - 1);  // Set to lower Val;
            obj = retByte;
            return FormatValue(retByte);
        }
        public override string Increment(ref byte val, bool bShift)
        {


            // Reads the stored byte as signed, so 200 becomes -56.
            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            // The test is done in a short, so 120 + 16 = 136 is caught and held at 127 instead of
            // wrapping round to a negative value.
            if ((ts + step) > 127) temp = 127;
            else temp += (sbyte)step;

            val = (byte)temp;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {

            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            // Likewise, -120 - 16 is held at -128.
            if ((ts - step) < -128) temp = -128;
            else temp -= (sbyte)step;

            val = (byte)temp;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Byte 255 reads as -1, giving "-0.008".
            sbyte temp = (sbyte)val;
            return ((double)temp * 8 / 1000).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Advance in steps of 90/256 = 0.3515625 degrees with code 0 at -11.25, so code 32 is 0
    /// degrees; MinValue and MaxValue are not applied in VerifyValue.
    /// </summary>
    public class bIgnDegrees : WolfDataType
    {
        public bIgnDegrees()
        {
            Text = "Degrees BTDC";
            MinValue = -12;
            MaxValue = 80;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            val = Double.Parse(strVal);
            byte bVal = 0;
            int i;

            for (i = 1; i < 256; i++)
            {
                bVal = (byte)i;
                // Uses the same hundredths truncation as FormatValue, so the search compares the
                // input against the values that are shown; the result also passes through float.
                int temp = (int)((double)i * 9000 / 256 - 1125);
                bestDiff = (float)(temp / 100.0);
                if (bestDiff >= val)
                {
                    temp = (int)((double)(i-1) * 9000 / 256 - 1125);
                    bestVal = (float)(temp / 100.0);
                    break;
                }
            }
            // Example: input 24 stops at code 101 (24.25); code 100 (23.90) is closer, 0.10
            // against 0.25, so "23.9" and code 100 are returned. Ties take the lower code.
            if ((bestDiff - val) < (val - bestVal))
                val = bestDiff; // returned value is already the one used                 
            else
            {
                val = bestVal;
                bVal = (byte)(i - 1);  // Set to lower Val;
            }
            obj = bVal;
            return val.ToString("f", SpecificNumberInfo);
        }


        public override string Increment(ref byte val, bool bShift)
        {
            int temp = val;
            // With shift, a step of 16 codes moves 16 * 0.3515625 = 5.625 degrees.
            if (bShift) temp += 16;
            else temp++;
            if (temp > 255) temp = 255;
            val = (byte)temp;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short temp = Convert.ToInt16(val);
            if (bShift) temp -= 16;
            else temp--;

            if (temp < 0) val = 0;
            else val = (byte)temp;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Code 100 gives 3515.625 - 1125 = 2390.625, cut to 2390, so 23.90 and "23.9".
            int temp = (int)((double)val * 9000 / 256 - 1125);
            return ((double)(float)(temp / 100.0)).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Half a degree per code with code 0 at -64, so code 128 is 0 and code 255 is 63.5.
    /// </summary>
    public class bCamDegrees : WolfDataType
    {
        public bCamDegrees()
        {
            Text = "Degree Offset For Cam";
            MinValue = -64;
            MaxValue = 64;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            val = Double.Parse(strVal);
            byte bVal = 0;
            int i;

            for (i = 1; i < 256; i++)
            {
                bVal = (byte)i;
                int temp = (int)((double)i * 12800 / 256 - 6400);
                bestDiff = (float)(temp / 100.0);
                if (bestDiff >= val)
                {
                    temp = (int)((double)(i - 1) * 12800 / 256 - 6400);
                    bestVal = (float)(temp / 100.0);
                    break;
                }
            }
            // Example: input 10.2 stops at code 149 (10.5); code 148 (10.0) is closer, 0.2 against
            // 0.3, so "10.0" and code 148 are returned.
            if ((bestDiff - val) < (val - bestVal))
                val = bestDiff; // returned value is already the one used                 
            else
            {
                val = bestVal;
                bVal = (byte)(i - 1);  // Set to lower Val;
            }
            obj = bVal;
            return val.ToString("f", SpecificNumberInfo);
        }


        public override string Increment(ref byte val, bool bShift)
        {
            int temp = val;
            // With shift, a step of 9 codes moves 4.5 degrees.
            if (bShift) temp += 9;
            else temp++;
            if (temp > 255) temp = 255;
            val = (byte)temp;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short temp = Convert.ToInt16(val);
            if (bShift) temp -= 9;
            else temp--;

            if (temp < 0) val = 0;
            else val = (byte)temp;
            return FormatValue(val);
        }
        public override string FormatValue(byte val)
        {
            // Code 129 gives 6450 - 6400 = 50 hundredths, so 0.5.
            int temp = (int)((double)val * 12800 / 256 - 6400);
            return ((double)(float)(temp / 100.0)).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Gain from 0 to 1 in steps of 1/255, cut to four decimals, so code 255 is exactly 1.0000.
    /// </summary>
    public class bPID_0_1 : WolfDataType
    {
        public bPID_0_1()
        {
            Text = "PID Constant Gain";
            MinValue = 0;
            MaxValue = 1;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 4;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            val = Double.Parse(strVal);
            byte bVal = 0;
            int i;

            for (i = 1; i < 256; i++)
            {
                bVal = (byte)i;
                int temp = (int)((double)i * 10000 / 255 );
                bestDiff = (float)(temp / 10000.0);
                if (bestDiff >= val)
                {
                    temp = (int)((double)(i - 1) * 10000 / 255);
                    bestVal = (float)(temp / 10000.0);
                    break;
                }
            }
            // Example: input 0.5 stops at code 128 (0.5019); code 127 (0.4980) is 0.0020 away
            // against 0.0019, so code 128 is kept and "0.5019" is returned.
            if ((bestDiff - val) < (val - bestVal))
                val = bestDiff; // returned value is already the one used                 
            else
            {
                val = bestVal;
                bVal = (byte)(i - 1);  // Set to lower Val;
            }
            obj = bVal;
            return val.ToString("f", SpecificNumberInfo);
        }


        public override string Increment(ref byte val, bool bShift)
        {
            int temp = val;
            // With shift, a step of 26 codes moves about 26/255, roughly 0.1 of gain.
            if (bShift) temp += 26;
            else temp++;
            if (temp > 255) temp = 255;
            val = (byte)temp;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short temp = Convert.ToInt16(val);
            if (bShift) temp -= 26;
            else temp--;

            if (temp < 0) val = 0;
            else val = (byte)temp;
            return FormatValue(val);
        }
        public override string FormatValue(byte val)
        {
            // Code 1 gives 10000/255 = 39.2, cut to 39, so 0.0039.
            int temp = (int)((double)val * 10000 / 255 );
            return ((double)(float)(temp / 10000.0)).ToString("f", SpecificNumberInfo);
        }
    }
    /// <summary>
    /// Same -11.25 offset as bIgnDegrees but twice the step, 180/256 = 0.703125 degrees per code,
    /// so code 16 is 0 and code 255 is 168.04.
    /// </summary>
    public class bIgnDegreesExtended : WolfDataType
    {
        public bIgnDegreesExtended()
        {
            Text = "Degrees BTDC";
            MinValue = -12;
            MaxValue = 170;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            val = Double.Parse(strVal);
            byte bVal = 0;
            int i;

            for (i = 1; i < 256; i++)
            {
                bVal = (byte)i;
                // Same hundredths truncation as FormatValue, so the search compares against the
                // values that are shown; ties take the lower code.
                int temp = (int)((double)i * 18000 / 256 - 1125);
                bestDiff = (float)(temp / 100.0);
                if (bestDiff >= val)
                {
                    temp = (int)((double)(i - 1) * 18000 / 256 - 1125);
                    bestVal = (float)(temp / 100.0);
                    break;
                }
            }
            if ((bestDiff - val) < (val - bestVal))
                val = bestDiff; // returned value is already the one used                 
            else
            {
                val = bestVal;
                bVal = (byte)(i - 1);  // Set to lower Val;
            }
            obj = bVal;
            return val.ToString("f", SpecificNumberInfo);
        }


        public override string Increment(ref byte val, bool bShift)
        {
            int temp = val;
            if (bShift) temp += 16;
            else temp++;
            if (temp > 255) temp = 255;
            val = (byte)temp;
            return FormatValue(val);

        }

        public override string Decrement(ref byte val, bool bShift)
        {
            short temp = Convert.ToInt16(val);
            if (bShift) temp -= 16;
            else temp--;

            if (temp < 0) val = 0;
            else val = (byte)temp;
            return FormatValue(val);
        }

        public override string FormatValue(byte val)
        {
            // Code 255 gives 17929.6875 - 1125 = 16804.6875, cut to 16804, so 168.04 and "168.0".
            int temp = (int)((double)val * 18000 / 256 - 1125);
            return ((double)(float)(temp / 100.0)).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Signed angle stored as an sbyte in two's complement, 30/128 = 0.234375 degrees per code, so
    /// -128 is -30 and 127 is about 29.77.
    /// </summary>
    public class bPM30Degrees : WolfDataType
    {
        public bPM30Degrees()
        {
            Text = "+/- 30 Degrees";
            MinValue = -30;
            MaxValue = 30;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            int i;
            byte retByte = 0;

            val = Double.Parse(strVal);

            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            // Starting at -128 lets input -30 match the lowest code at once; (byte)(-128) stores
            // it as 128.
            for (i = -128; i < 128; i++)
            {
                retByte = (byte)i;
                sbyte sbi;
                sbi = (sbyte)i;
                bestDiff = (double)sbi * 30 / 128;
                if (bestDiff >= val)
                {
                    bestVal = (double)(sbi - 1) * 30 / 128;
                    break;
                }
            }
            // Input 30 is beyond every code value, so the loop ends with i = 128, retByte 127 and
            // bestVal still 0; the negative difference makes the test true, keeping 127 and
            // returning "29.8". Ties take the lower code.
            if ((bestDiff - val) < (val - bestVal))
            {
                val = bestDiff; //returned value is already the one used                 
            }
            else 
            {
                val = bestVal;
                retByte = (byte)(i - 1);  // Set to lower Val;
            }

            obj = retByte;
            return val.ToString("f", SpecificNumberInfo);
        }

        public override string Increment(ref byte val, bool bShift)
        {
            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            // The bound is tested in a short so 120 + 16 is held at 127 instead of wrapping.
            if ((ts + step) > 127) temp = 127;
            else temp += (sbyte)step;

            val = (byte)temp;
            // Formats inline with the same scaling as FormatValue rather than calling it.
            return ((double)temp * 30 / 128).ToString("f", SpecificNumberInfo);
        }

        public override string Decrement(ref byte val, bool bShift)
        {

            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            // Likewise, -120 - 16 is held at -128.
            if ((ts - step) < -128) temp = -128;
            else temp -= (sbyte)step;

            val = (byte)temp;
            return ((double)temp * 30 / 128).ToString("f", SpecificNumberInfo);            
        }

        public override string FormatValue(byte val)
        {
            sbyte temp = (sbyte)val;
            return ((double)temp * 30 / 128).ToString("f", SpecificNumberInfo);            
        }
    }

    /// <summary>
    /// Same signed layout as bPM30Degrees, at 10/128 = 0.078125 degrees per code, covering -10 to
    /// about 9.92.
    /// </summary>
    public class bPM10Degrees : WolfDataType
    {
        public bPM10Degrees()
        {
            Text = "+/- 10 Degrees";
            MinValue = -10;
            MaxValue = 10;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out byte obj)
        {
            double val, bestVal = 0, bestDiff = 0;
            int i;
            byte retByte = 0;

            val = Double.Parse(strVal);

            if (val < MinValue) val = MinValue;
            else if (val > MaxValue) val = MaxValue;

            for (i = -128; i < 128; i++)
            {
                retByte = (byte)i;
                sbyte sbi;
                sbi = (sbyte)i;
                bestDiff = (double)sbi * 10 / 128;
                if (bestDiff >= val)
                {
                    bestVal = (double)(sbi - 1) * 10 / 128;
                    break;
                }
            }
            // Example: input 5 matches code 64 exactly (640 / 128 = 5), so the zero difference
            // keeps it and "5.0" is returned.
            if ((bestDiff - val) < (val - bestVal))
            {
                val = bestDiff; //returned value is already the one used                 
            }
            else
            {
                val = bestVal;
                retByte = (byte)(i - 1);  // Set to lower Val;
            }

            obj = retByte;
            return val.ToString("f", SpecificNumberInfo);
        }

        public override string Increment(ref byte val, bool bShift)
        {
            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            // Clamped in a short, as in bPM30Degrees, so the stored code stays between -128 and
            // 127.
            if ((ts + step) > 127) temp = 127;
            else temp += (sbyte)step;

            val = (byte)temp;
            return ((double)temp * 10 / 128).ToString("f", SpecificNumberInfo);
        }

        public override string Decrement(ref byte val, bool bShift)
        {

            sbyte temp = (sbyte)val;
            short step = (bShift) ? (short)16 : (short)1;

            short ts = temp;
            if ((ts - step) < -128) temp = -128;
            else temp -= (sbyte)step;

            val = (byte)temp;
            return ((double)temp * 10 / 128).ToString("f", SpecificNumberInfo);
        }

        public override string FormatValue(byte val)
        {
            sbyte temp = (sbyte)val;
            // Byte 192 reads as -64, giving -5.0.
            return ((double)temp * 10 / 128).ToString("f", SpecificNumberInfo);
        }
    }
}
