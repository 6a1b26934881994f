/*
 * Converts raw one- and two-byte configuration values to display text and back, and lists the
 * labelled codes for the choice-style settings. Each numeric type's constructor sets its label,
 * range, byte count and the decimal digits that the "f" format then prints. VerifyValue parses
 * typed text, clamps it, searches the raw codes for the nearest scaled value, and returns the code
 * through its out parameter along with that code's text. Increment and Decrement move a code by a
 * small or shifted step and stop at the ends of the range. Signed types keep two's-complement bit
 * patterns in byte or ushort and recover the sign by casting to sbyte or short; choice types only
 * call Add with a label and a code in their constructors.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalroRen
{
    /// <summary>
    /// Signed percentage kept in a ushort as a short bit pattern, scaled by 100/1023 per count, so
    /// codes -1023 to 1023 span -100 to +100.
    /// </summary>
    public class iPercentPM100_10bit : WolfDataType
    {
        public iPercentPM100_10bit()
        {
            Text = "+/- 100%";
            MinValue = -100;
            MaxValue = 100;
            BytesNeeded = 2;
            // One decimal digit, because the "f" format with no precision takes its digit count
            // from NumberDecimalDigits.
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }//iPercentPM100_10bit

        /// <summary>
        /// Turns typed text into the nearest code by scanning every code from -1023 upward and then
        /// choosing between the first code at or above the target and the code just below it.
        /// </summary>
        public override string VerifyValue(string strVal, out ushort obj)
        {
            short i = 0;
            ushort u = 0;
            double GoodVal = 0, PrevVal = 0;
            // double.Parse throws on text that is not a number, and nothing in this method catches
            // it, so the exception reaches the caller.
            double DblDesiredVal = double.Parse(strVal);

            // The target is clamped to the range before the scan, so the scan starts at a value
            // the codes can reach.
            if(DblDesiredVal < MinValue) DblDesiredVal = MinValue;
            else if (DblDesiredVal > MaxValue) DblDesiredVal = MaxValue;

            // GoodVal ends as the first scaled value at or above the target, and PrevVal as the
            // value one code lower.
            i = -1023;
            while (i < 1024)
            {
                GoodVal = i * 0.09775171065493646;
                // The unchecked cast keeps the two's-complement pattern, so -1 is stored as 65535
                // and -1023 as 64513.
                u = (ushort)i;
                if (GoodVal >= DblDesiredVal)
                {
                    PrevVal = (i - 1) * 0.09775171065493646;
                    break;
                }
                i += 1;
            }

            // The upper code wins unless the lower one is strictly closer, so ties go up. For
            // example, 10 is 102.3 counts: code 103 gives 10.068 and code 102 gives 9.971, so the
            // result is code 102, shown as "10.0".
            if (!(GoodVal - DblDesiredVal <= DblDesiredVal - PrevVal))
            {
                u = (ushort)(i - 1);
            }
            obj = u;
            return FormatValue(u);
        }

        /// <summary>
        /// Casting to short first makes a negative code step toward zero. For example, 65535 (-1)
        /// plus the shifted step of 16 becomes 15.
        /// </summary>
        public override string Increment(ref ushort val, bool bShift)
        {
            short valS = (short)val;
            if (bShift) valS += 16;
            else valS += 1;
            // Only the upper end is checked here; Decrement checks the lower end.
            if (valS > 1023) { valS = 1023; }
            val = (ushort)valS;
            return FormatValue(val);
        }//Increment

        /// <summary>
        /// Mirrors Increment and stops at -1023, so -1020 minus 16 gives -1023.
        /// </summary>
        public override string Decrement(ref ushort val, bool bShift)
        {
            short valS = (short)val;
            if (bShift) valS -= 16;
            else valS -= 1;
            if (valS < -1023) { valS = -1023; }
            val = (ushort)valS;
            return FormatValue(val);
        }//Decrement

        /// <summary>
        /// Reads the bits as a short before scaling, so 512 shows as "50.0" and 65024 (-512) shows
        /// as "-50.0".
        /// </summary>
        public override string FormatValue(ushort val)
        {
            short i = (short)val;
            return (i * 0.09775171065493646).ToString("f", SpecificNumberInfo);
        }//FormatValue

    }//class iPercentPM100_10bit



    /// <summary>
    /// An 8-bit value that the user enters and sees as binary digits, not as a scaled number.
    /// </summary>
    public class bBitfield : WolfDataType
    {
        public bBitfield()
        {
            Text = "8 Bit Field";
            MaxValue = 255;
            MinValue = 0;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }//bBitfield

        /// <summary>
        /// Parses the text in base 2; any exception from the parse, for example a digit other than
        /// 0 or 1, leaves the value at 0.
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            uint u = 0;
            try
            {
                u = Convert.ToUInt32(strVal, 2);
            }
            catch { u = 0; }
            // The cast keeps only the low 8 bits, so "100000001" (257) becomes 1 and is shown as
            // "00000001".
            obj = (byte)u;
            return FormatValue(obj);
        }//VerifyValue

        /// <summary>
        /// Builds exactly eight characters, most significant bit first, so 5 gives "00000101".
        /// </summary>
        public override string FormatValue(byte val)
        {
            string str = "";
            if (val > 255) { val = 255; }
            if (val < 0) { val = 0; }
            for (int i = 7; i >= 0; i--)
            {
                if ((1 << i & val) != 0) { str += "1"; }
                else { str += "0"; }
            }
            return str;
        }//FormatValue
    }//class bBitfield

    /// <summary>
    /// Inherits from bBitfield, whose constructor runs first; the settings below then replace its
    /// text, range and byte count, and the ushort overloads below handle the wider value.
    /// </summary>
    public class iBitfield : bBitfield
    {
        public iBitfield()
        {
            Text = "16 Bit Field";
            MaxValue = 65535;
            MinValue = 0;
            BytesNeeded = 2;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }//iBitfield

        /// <summary>
        /// Same base-2 parse as the 8-bit version, but the cast keeps the low 16 bits.
        /// </summary>
        public override string VerifyValue(string strVal, out ushort obj)
        {
            uint u = 0;
            try
            {
                u = Convert.ToUInt32(strVal, 2);
            }
            catch { u = 0; }
            obj = (ushort)u;
            return FormatValue(obj);
        }//VerifyValue

        /// <summary>
        /// Builds sixteen characters, most significant bit first, so 256 gives "0000000100000000".
        /// </summary>
        public override string FormatValue(ushort val)
        {
            string str = "";
            if (val > 65535) { val = 65535; }
            if (val < 0) { val = 0; }
            for (int i = 15; i >= 0; i--)
            {
                if ((1 << i & val) != 0) { str += "1"; }
                else { str += "0"; }
            }
            return str;
        }//FormatValue
    }//class iBitfield




    /// <summary>
    /// Unsigned byte counting 0.016 mS per step, so codes 0 to 255 span 0 to about 4.08 mS, shown
    /// with three decimals.
    /// </summary>
    public class b16uSmS : WolfDataType
    {
        public b16uSmS()
        {
            Text = "mS";
            MaxValue = 5;
            MinValue = 0;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 3;
        }//b16uSmS

        /// <summary>
        /// Finds the nearest code with the same upper/lower scan as the signed types, but starts at
        /// code 1 so the lower neighbour can be code 0.
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            ushort i = 0;
            byte b = 0;
            double GoodVal = 0, CurVal = 0, PrevVal = 0;
            double DblDesiredVal = double.Parse(strVal);

            if (DblDesiredVal < MinValue) DblDesiredVal = MinValue;
            else if (DblDesiredVal > MaxValue) DblDesiredVal = MaxValue;

            // Here PrevVal holds the upper candidate and CurVal the lower one.
            i = 1;
            while (i < 256)
            {
                PrevVal = i * 0.016;
                b = (byte)i;
                // For example, 0.5 stops at code 32 (0.512) with code 31 (0.496) below it.
                if (PrevVal >= DblDesiredVal)
                {
                    CurVal = (i - 1) * 0.016;
                    GoodVal = (i - 1) * 0.016;
                    break;
                }
                i += 1;
            }

            // Strict comparison, so ties go to the lower code; 0.5 is 0.012 from the upper value
            // and 0.004 from the lower, so it gives code 31 and "0.496". A target of 5 finishes
            // the loop without a match, leaving b at 255, PrevVal about 4.08 and CurVal 0, so the
            // upper branch keeps 255.
            if (PrevVal - DblDesiredVal < DblDesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// Adds in an int so 250 plus 16 is capped at 255 instead of wrapping the byte; the text
        /// matches what FormatValue returns.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            int n = val;
            if (bShift)
            {
                n += 16;
            }
            else
            {
                n += 1;
            }
            if (n > 255) { n = 255; }
            val = (byte)n;
            return (val * 0.016).ToString("f", SpecificNumberInfo);
        }//Increment

        /// <summary>
        /// Subtracts in a short so the result can drop below zero before the floor, for example 10
        /// minus 16 gives -6 and stores 0.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            short s = Convert.ToInt16(val);
            if (bShift)
            {
                s -= 16;
            }
            else
            {
                s -= 1;
            }
            if (s < 0) { val = 0; }
            else { val = (byte)s; }
            return FormatValue(val);
        }//Decrement

        /// <summary>
        /// Scales by 0.016 with three decimals, so 10 shows as "0.160".
        /// </summary>
        public override string FormatValue(byte val)
        {
            if (val > 255) { val = 255; }
            if (val < 0) { val = 0; }
            return (val * 0.016).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class b16uSmS





    /// <summary>
    /// Offers one choice, code 0.
    /// </summary>
    public class bQSSensorType : WolfDataType
    {
        public bQSSensorType()
        {
            Text = "Quick Shift Sensor Type";
            Add("Trigger Voltage", 0);
        }
    }//class bQSSensorType

    /// <summary>
    /// Codes 0 to 2 choose what the cut removes: fuel, ignition or both.
    /// </summary>
    public class bQSCutMethod : WolfDataType
    {
        public bQSCutMethod()
        {
            Text = "Quick Shift Cut Method";
            Add("Cut Fuel", 0);
            Add("Cut Ignition", 1);
            Add("Cut Both", 2);
        }
    }//class bQSCutMethod

    /// <summary>
    /// Code 0 ends at the cut time only; code 1 also ends at the trigger point.
    /// </summary>
    public class bQSEndMethod : WolfDataType
    {
        public bQSEndMethod()
        {
            Text = "Quick Shift End Method";
            Add("End at Cut Time", 0);
            Add("End at Trigger Point or Cut Time", 1);
        }
    }//bQSEndMethod



    /// <summary>
    /// Unsigned byte counting 4.08203125 mS per step (1045/256), so code 255 is about 1040.9 mS;
    /// MaxValue 1045 equals 256 steps.
    /// </summary>
    public class b4_096mS : WolfDataType
    {
        public b4_096mS()
        {
            Text = "mS";
            MinValue = 0;
            MaxValue = 1045;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        /// <summary>
        /// This VerifyValue does not clamp, but the scan still ends at a code. A negative target
        /// picks code 0, because the distance to code 1 is never smaller. A target above code 255
        /// leaves b at 255 with the upper branch chosen.
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, DesiredVal = double.Parse(strVal);
            byte b = 0;
            int i = 0;

            i = 1;
            while (i < 256)
            {
                b = (byte)i;
                PrevVal = i * 4.08203125;
                if (PrevVal >= DesiredVal)
                {
                    CurVal = (i - 1) * 4.08203125;
                    break;
                }
                i++;
            }

            // Ties go to the lower code. For example, 100 falls between code 24 (97.97) and code
            // 25 (102.05); the lower is 2.03 away and the upper 2.05, so the result is code 24,
            // "98.0".
            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                DesiredVal = PrevVal;
            }
            else
            {
                DesiredVal = CurVal;
                b = (byte)(i - 1);
            }

            obj = b;
            return DesiredVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// Code 10 shows as "40.8".
        /// </summary>
        public override string FormatValue(byte val)
        {
            return (val * 4.08203125).ToString("f", SpecificNumberInfo);
        }//FormatValue

    }//class b4_096mS


    /// <summary>
    /// Signed byte scaled by 50/128 per count, so -128 is -50 and 127 is about 49.6; the +50 limit
    /// cannot be reached exactly.
    /// </summary>
    public class bPM50Percent : WolfDataType
    {
        public bPM50Percent()
        {
            Text = "+/- 50 %";
            MaxValue = 50;
            MinValue = -50;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        /// <summary>
        /// Scans codes -128 to 127 for the first value at or above the clamped target. For example,
        /// 10 is 25.6 counts, so it picks code 26 (10.16) over code 25 (9.77) and returns "10.2".
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, GoodVal = 0, DesiredVal = double.Parse(strVal);
            int i = 0;
            byte b = 0;
            if (DesiredVal < MinValue) DesiredVal = MinValue;
            if (DesiredVal > MaxValue) DesiredVal = MaxValue;
            i = -128;
            while (i < 128)
            {
                // The byte keeps the two's-complement pattern, so -1 is 255 and -128 is 128.
                b = (byte)i;
                sbyte sb = (sbyte)i;
                PrevVal = sb * 50 / 128d;
                if (PrevVal >= DesiredVal)
                {
                    // sb - 1 is worked out in int, so the first pass gives -129 without wrapping.
                    // A target of 50 never matches; the loop leaves b at 127 and the upper branch
                    // keeps it, giving "49.6".
                    CurVal = (sb - 1) * 50 / 128d;
                    break;
                }
                i += 1;
            }

            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// The sum is tested in a short before it is stored in the sbyte, so 120 plus 16 (136)
        /// becomes 127 instead of wrapping to a negative value.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b + bMag > 127)
            {
                b = (sbyte)127;
            }
            else
            {
                b += (sbyte)bMag;
            }
            val = (byte)b;
            return FormatValue((byte)b);
        }//Increment

        /// <summary>
        /// The same test for the lower end, so -120 minus 16 becomes -128.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b - bMag < -128)
            {
                b = (sbyte)-128;
            }
            else
            {
                b -= (sbyte)bMag;
            }
            val = (byte)b;
            return FormatValue((byte)b);
        }//Decrement

        /// <summary>
        /// Reinterprets the byte as signed, so 128 shows as "-50.0" and 127 as "49.6".
        /// </summary>
        public override string FormatValue(byte val)
        {
            sbyte b = (sbyte)val;
            return (b * 50 / 128d).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class bPM50Percent

    /// <summary>
    /// Signed byte scaled by 10/128 per count; code 127 is about 9.92, so a target of 10 saturates
    /// at 127 and shows "9.9".
    /// </summary>
    public class bPM10Percent : WolfDataType
    {
        public bPM10Percent()
        {
            Text = "+/- 10 %";
            MaxValue = 10;
            MinValue = -10;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        /// <summary>
        /// For example, -5 is exactly -64 counts; code -64 matches at once with zero distance and
        /// is stored as 192, "-5.0".
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, GoodVal = 0, DesiredVal = double.Parse(strVal);
            int i = 0;
            byte b = 0;
            if (DesiredVal < MinValue) DesiredVal = MinValue;
            if (DesiredVal > MaxValue) DesiredVal = MaxValue;
            i = -128;
            while (i < 128)
            {
                b = (byte)i;
                sbyte sb = (sbyte)i;
                PrevVal = sb * 10 / 128d;
                if (PrevVal >= DesiredVal)
                {
                    CurVal = (sb - 1) * 10 / 128d;
                    break;
                }
                i += 1;
            }

            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// The shifted step is 16 counts (1.25 %), and the sum stops at 127 as in the other signed
        /// types.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b + bMag > 127)
            {
                b = (sbyte)127;
            }
            else
            {
                b += (sbyte)bMag;
            }
            val = (byte)b;
            return FormatValue((byte)b);
        }//Increment

        /// <summary>
        /// The shifted step is 16 counts, and the difference stops at -128.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b - bMag < -128)
            {
                b = (sbyte)-128;
            }
            else
            {
                b -= (sbyte)bMag;
            }
            val = (byte)b;
            return FormatValue((byte)b);
        }//Decrement

        /// <summary>
        /// Code 192 (-64) shows as "-5.0".
        /// </summary>
        public override string FormatValue(byte val)
        {
            sbyte b = (sbyte)val;
            return (b * 10 / 128d).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class bPM10Percent


    /// <summary>
    /// Signed byte scaled by 100/128 (0.78125) per count, so -128 is -100 and 127 is about 99.2.
    /// </summary>
    public class bPM100Percent : WolfDataType
    {
        public bPM100Percent()
        {
            Text = "+/- 100 %";
            MaxValue = 100;
            MinValue = -100;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        /// <summary>
        /// For example, 33 falls between code 42 (32.81) and code 43 (33.59); the lower is closer,
        /// so the result is code 42, "32.8".
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, GoodVal = 0, DesiredVal = double.Parse(strVal);
            int i = 0;
            byte b = 0;
            if (DesiredVal < MinValue) DesiredVal = MinValue;
            if (DesiredVal > MaxValue) DesiredVal = MaxValue;
            i = -128;
            while (i < 128)
            {
                b = (byte)i;
                sbyte sb = (sbyte)i;
                PrevVal = sb * 100 / 128d;
                if (PrevVal >= DesiredVal)
                {
                    CurVal = (sb - 1) * 100 / 128d;
                    break;
                }
                i += 1;
            }

            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// Formats inline with the same scale as FormatValue, so the returned text matches.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;

            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b + bMag > 127)
            {
                b = (sbyte)127;
            }
            else
            {
                b += (sbyte)bMag;
            }
            val = (byte)b;
            return (b * 100 / 128d).ToString("f", SpecificNumberInfo);
        }//Increment

        /// <summary>
        /// Stops at -128 and formats inline the same way as Increment.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b - bMag < -128)
            {
                b = (sbyte)-128;
            }
            else
            {
                b -= (sbyte)bMag;
            }
            val = (byte)b;
            return (b * 100 / 128d).ToString("f", SpecificNumberInfo);
        }//Decrement


        /// <summary>
        /// Code 128 (-128) shows as "-100.0".
        /// </summary>
        public override string FormatValue(byte val)
        {
            sbyte b = (sbyte)val;
            return (b * 100 / 128d).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class bPM100Percent



    /// <summary>
    /// Signed byte at one degree per count; 127 is the top code, so a target of 128 saturates
    /// there.
    /// </summary>
    public class bPM128Degrees : WolfDataType
    {
        public bPM128Degrees()
        {
            Text = "+/- 128 Degrees";
            MaxValue = 128;
            MinValue = -128;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        /// <summary>
        /// With one unit per count the scan finds the integer just above the target. 12.4 rounds to
        /// 12, and 12.5 is a tie that goes to the lower code, 12.
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, GoodVal = 0, DesiredVal = double.Parse(strVal);
            int i = 0;
            byte b = 0;
            if (DesiredVal < MinValue) DesiredVal = MinValue;
            if (DesiredVal > MaxValue) DesiredVal = MaxValue;
            i = -128;
            while (i < 128)
            {
                b = (byte)i;
                sbyte sb = (sbyte)i;
                PrevVal = sb * 128d / 128d;//don't really need this, but it's OK
                if (PrevVal >= DesiredVal)
                {
                    CurVal = (sb - 1) * 128d / 128d;
                    break;
                }
                i += 1;
            }

            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// Here the shifted step is 10 degrees, so 120 plus 10 stops at 127.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;

            short bMag = bShift ? (short)10 : (short)1;
            if ((short)b + bMag > 127)
            {
                b = (sbyte)127;
            }
            else
            {
                b += (sbyte)bMag;
            }
            val = (byte)b;
            return ((double)b).ToString("f", SpecificNumberInfo);
        }//Increment

        /// <summary>
        /// The shifted step is 10 degrees, so -125 minus 10 stops at -128.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)10 : (short)1;
            if ((short)b - bMag < -128)
            {
                b = (sbyte)-128;
            }
            else
            {
                b -= (sbyte)bMag;
            }
            val = (byte)b;
            return ((double)b).ToString("f", SpecificNumberInfo);
        }//Decrement


        /// <summary>
        /// The stored code is the angle itself, printed with one decimal.
        /// </summary>
        public override string FormatValue(byte val)
        {
            sbyte b = (sbyte)val;
            return ((double)b).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class bPM128Degrees

    /// <summary>
    /// Signed byte at 8 units per count; -128 gives -1024 and 127 gives 1016, which match MinValue
    /// and MaxValue.
    /// </summary>
    public class bPM1024 : WolfDataType
    {
        public bPM1024()
        {
            Text = "+/-1000";
            MaxValue = 1016;
            MinValue = -1024;
            BytesNeeded = 1;
            SpecificNumberInfo.NumberDecimalDigits = 0;
        }

        /// <summary>
        /// Ties go to the lower code: 100 sits exactly between 96 (code 12) and 104 (code 13) and
        /// gives 96, while 101 is closer to 104 and gives code 13.
        /// </summary>
        public override string VerifyValue(string strVal, out byte obj)
        {
            double PrevVal = 0, CurVal = 0, GoodVal = 0, DesiredVal = double.Parse(strVal);
            int i = 0;
            byte b = 0;
            if (DesiredVal < MinValue) DesiredVal = MinValue;
            if (DesiredVal > MaxValue) DesiredVal = MaxValue;
            i = -128;
            while (i < 128)
            {
                b = (byte)i;
                sbyte sb = (sbyte)i;
                PrevVal = sb * 8;
                if (PrevVal >= DesiredVal)
                {
                    CurVal = (sb - 1) * 8;
                    break;
                }
                i += 1;
            }

            if (PrevVal - DesiredVal < DesiredVal - CurVal)
            {
                GoodVal = PrevVal;
            }
            else
            {
                GoodVal = CurVal;
                b = (byte)(i - 1);
            }
            obj = b;
            return GoodVal.ToString("f", SpecificNumberInfo);
        }//VerifyValue

        /// <summary>
        /// Works in counts, not units: a plain step is 8 and a shifted step is 128.
        /// </summary>
        public override string Increment(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;

            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b + bMag > 127)
            {
                b = (sbyte)127;
            }
            else
            {
                b += (sbyte)bMag;
            }
            val = (byte)b;
            return ((double)(b * 8)).ToString("f", SpecificNumberInfo);
        }//Increment

        /// <summary>
        /// The lower end stops at code -128, which shows as -1024.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            sbyte b = (sbyte)val;
            short bMag = bShift ? (short)16 : (short)1;
            if ((short)b - bMag < -128)
            {
                b = (sbyte)-128;
            }
            else
            {
                b -= (sbyte)bMag;
            }
            val = (byte)b;
            return ((double)(b * 8)).ToString("f", SpecificNumberInfo);
        }//Decrement


        /// <summary>
        /// Prints whole numbers because NumberDecimalDigits is 0, so code 12 shows "96".
        /// </summary>
        public override string FormatValue(byte val)
        {
            sbyte b = (sbyte)val;
            return ((double)(b * 8)).ToString("f", SpecificNumberInfo);
        }//FormatValue
    }//class bPM1024



    /// <summary>
    /// Code 0 is Off and 1 is On.
    /// </summary>
    public class bOffOn : WolfDataType
    {
        public bOffOn()
        {
            Text = "Off, On";
            Add("Off", 0);
            Add("On", 1);
        }
    }//class bOffOn


    /// <summary>
    /// Code 2 adds a 2D Graph option to Off and On.
    /// </summary>
    public class bOffOn2d : WolfDataType
    {
        public bOffOn2d()
        {
            Text = "Off, On, 2D Graph";
            Add("Off", 0);
            Add("On", 1);
            Add("2D Graph", 2);
        }
    }

    /// <summary>
    /// The constructor sets no text and adds no choices.
    /// </summary>
    public class bMCStepperOffOn : WolfDataType
    {
        public bMCStepperOffOn()
        {

        }
    }//bMCStepperOffOn



    /// <summary>
    /// Code 0 is Stepper and 1 is PWM.
    /// </summary>
    public class bStepPwm : WolfDataType
    {
        public bStepPwm()
        {
            Text = "Stepper, PWM";
            Add("Stepper", 0);
            Add("PWM", 1);
        }
    }//class bStepPwm

    /// <summary>
    /// Adds nothing, so it offers the Stepper and PWM choices that the bStepPwm constructor adds.
    /// </summary>
    public class bIdleStepPwm : bStepPwm
    {
        public bIdleStepPwm()
        {
        }
    }//class bIdleStepPwm

    /// <summary>
    /// Code 0 selects the Bosch LSU4 sensor and 1 the NTK L1H1.
    /// </summary>
    public class bLSUNTK : WolfDataType
    {
        public bLSUNTK()
        {
            Text = "LSU, NTK";
            Add("Bosch LSU4", 0);
            Add("NTK L1H1", 1);
        }
    }//class bLSUNTK

    /// <summary>
    /// Codes 0 to 2 are Push-Pull, Low Side and High Side.
    /// </summary>
    public class bHLDriveType : WolfDataType
    {
        public bHLDriveType()
        {
            Text = "Pin Drive Method";
            Add("Push-Pull", 0);
            Add("Low Side", 1);
            Add("High Side", 2);
        }
    }//class bHLDriveType



    /// <summary>
    /// Adds nothing to bInteger.
    /// </summary>
    public class bTrigLibFunction : bInteger
    {
        public bTrigLibFunction()
        {
        }//bTrigLibFunction
    }//class bTrigLibFunction

    /// <summary>
    /// Code 0 keeps the pin as an injector; code 1 frees it for auxiliary use.
    /// </summary>
    public class bInjOutputUsed : WolfDataType
    {
        public bInjOutputUsed()
        {
            Text = "Injector or Auxiliary Output";
            Add("Injector", 0);
            Add("Auxiliary", 1);
        }
    }//class bInjOutputUsed

    /// <summary>
    /// Code 0 keeps the pin as ignition; code 1 frees it for auxiliary use.
    /// </summary>
    public class bIgnOutputUsed : WolfDataType
    {
        public bIgnOutputUsed()
        {
            Text = "Ignition or Auxiliary Output";
            Add("Ignition", 0);
            Add("Auxiliary", 1);
        }
    }//class bIgnOutputUsed

    /// <summary>
    /// Here code 1 means Rotary Leading, while bIgnOutputModeV5 uses code 1 for Rotary Trailing, so
    /// one stored value reads differently under each type.
    /// </summary>
    public class bIgnOutputMode : WolfDataType
    {
        public bIgnOutputMode()
        {
            Text = "Output Mode";
            Add("Normal", 0);
            Add("Rotary Leading", 1);
        }
    }//class bIgnOutputMode

    /// <summary>
    /// The same layout as bIgnOutputMode, but code 1 is Rotary Trailing.
    /// </summary>
    public class bIgnOutputModeV5 : WolfDataType
    {
        public bIgnOutputModeV5()
        {
            Text = "Output Mode";
            Add("Normal", 0);
            Add("Rotary Trailing", 1);
        }
    }//class bIgnOutputModeV5

    /// <summary>
    /// Only code 0, Normal, is offered.
    /// </summary>
    public class bIgnOutputModeV5_1 : WolfDataType
    {
        public bIgnOutputModeV5_1()
        {
            Text = "Output Mode";
            Add("Normal", 0);
        }
    }//class bIgnOutputModeV5_1

    /// <summary>
    /// Code 0 is Inductive and 1 is CDI.
    /// </summary>
    public class bIgnTypeInductiveCDI : WolfDataType
    {
        public bIgnTypeInductiveCDI()
        {
            Text = "Ignition Type";
            Add("Inductive", 0);
            Add("CDI (Pulse)", 1);
        }
    }//class bIgnTypeInductiveCDI

    /// <summary>
    /// Code 0 means an active-low output and 1 an active-high output.
    /// </summary>
    public class bLowOnHighOn : WolfDataType
    {
        public bLowOnHighOn()
        {
            Text = "Polarity";
            Add("Low = On", 0);
            Add("High = On", 1);
        }
    }//bLowOnHighOn

    /// <summary>
    /// Code 0 is no pin; codes 1 to 9 match Aux LS1 to LS9.
    /// </summary>
    public class bOutputPinPWM : WolfDataType
    {
        public bOutputPinPWM()
        {
            Text = "PWM Output Pin";
            Add("None", 0);
            Add("Aux LS1", 1);
            Add("Aux LS2", 2);
            Add("Aux LS3", 3);
            Add("Aux LS4", 4);
            Add("Aux LS5", 5);
            Add("Aux LS6", 6);
            Add("Aux LS7", 7);
            Add("Aux LS8", 8);
            Add("Aux LS9", 9);
        }
    }//class bOutputPinPWM


    /// <summary>
    /// Codes 0 to 3 pick how throttle position is calibrated, with 3 taking it from ETC BPS A.
    /// </summary>
    public class bTPosCalMode : WolfDataType
    {
        public bTPosCalMode()
        {
            Text = "TPos Mode";
            Add("Calibration Table", 0);
            Add("Min/Max", 1);
            Add("AutoSet Min/Max", 2);
            Add("TPos From ETC BPS A (Override)", 3);
        }
    }//class bTPosCalMode

    /// <summary>
    /// Code 0 is error-based; codes 1 and 2 use P drive tables.
    /// </summary>
    public class bETC_PMethod : WolfDataType
    {
        public bETC_PMethod()
        {
            Text = "P Method";
            Add("Error", 0);
            Add("P Drive Table - Opening/Master", 1);
            Add("P Drive Table - Opening & Closing", 2);
        }
    }//class bETC_PMethod

    /// <summary>
    /// Code 0 is plain error; code 1 adds feed forward.
    /// </summary>
    public class bETC_IMethod : WolfDataType
    {
        public bETC_IMethod()
        {
            Text = "I Method";
            Add("Error", 0);
            Add("Error Feed Forward", 1);
        }
    }//class bETC_IMethod

    /// <summary>
    /// Codes 0 to 2 choose what change the D term follows.
    /// </summary>
    public class bETC_DMethod : WolfDataType
    {
        public bETC_DMethod()
        {
            Text = "D Method";
            Add("Position Change", 0);
            Add("Error Change", 1);
            Add("Error Feed Forward Change", 2);
        }
    }//class bETC_DMethod


    /// <summary>
    /// Code 0 is Lambda 1 and 1 is Lambda 2.
    /// </summary>
    public class bInputPinLambda : WolfDataType
    {
        public bInputPinLambda()
        {
            Text = "Lambda Input Pin";
            Add("Lambda 1", 0);
            Add("Lambda 2", 1);
        }
    }//class bInputPinLambda



    /// <summary>
    /// Codes run 0 internal, 1 to 7 Aux LS1 to LS7, 8 to 13 Aux HL1 to HL6, 14 to 21 Ignition 1 to
    /// 8, and 22 to 29 Injector 1 to 8. Aux LS8 to LS10 come after the injectors at 30 to 32, so
    /// codes and pin numbers do not run in step.
    /// </summary>
    public class bOutputPinDigital : WolfDataType
    {
        public bOutputPinDigital()
        {
            Text = "Switched Output Pin";
            Add("Internal Value", 0);
            Add("Aux LS1", 1);
            Add("Aux LS2", 2);
            Add("Aux LS3", 3);
            Add("Aux LS4", 4);
            Add("Aux LS5", 5);
            Add("Aux LS6", 6);
            Add("Aux LS7", 7);

            Add("Aux HL1", 8);
            Add("Aux HL2", 9);
            Add("Aux HL3", 10);
            Add("Aux HL4", 11);
            Add("Aux HL5", 12);
            Add("Aux HL6", 13);

            Add("Ignition 1", 14);
            Add("Ignition 2", 15);
            Add("Ignition 3", 16);
            Add("Ignition 4", 17);
            Add("Ignition 5", 18);
            Add("Ignition 6", 19);
            Add("Ignition 7", 20);
            Add("Ignition 8", 21);

            Add("Injector 1", 22);
            Add("Injector 2", 23);
            Add("Injector 3", 24);
            Add("Injector 4", 25);
            Add("Injector 5", 26);
            Add("Injector 6", 27);
            Add("Injector 7", 28);
            Add("Injector 8", 29);
            Add("Aux LS8", 30);
            Add("Aux LS9", 31);
            Add("Aux LS10", 32);
        }
    }//class bOutputPinDigital


    /// <summary>
    /// Uses the same codes as bOutputPinDigital; only the labels differ, marking Aux LS1 to LS9 as
    /// PWM capable and leaving LS10 unmarked.
    /// </summary>
    public class bOutputSignalMC : WolfDataType
    {
        public bOutputSignalMC()
        {
            Text = "MultiController Output";
            Add("Internal Value", 0);
            Add("Aux LS1 (PWM capable)", 1);
            Add("Aux LS2 (PWM capable)", 2);
            Add("Aux LS3 (PWM capable)", 3);
            Add("Aux LS4 (PWM capable)", 4);
            Add("Aux LS5 (PWM capable)", 5);
            Add("Aux LS6 (PWM capable)", 6);
            Add("Aux LS7 (PWM capable)", 7);

            Add("Aux HL1", 8);
            Add("Aux HL2", 9);
            Add("Aux HL3", 10);
            Add("Aux HL4", 11);
            Add("Aux HL5", 12);
            Add("Aux HL6", 13);

            Add("Ignition 1", 14);
            Add("Ignition 2", 15);
            Add("Ignition 3", 16);
            Add("Ignition 4", 17);
            Add("Ignition 5", 18);
            Add("Ignition 6", 19);
            Add("Ignition 7", 20);
            Add("Ignition 8", 21);

            Add("Injector 1", 22);
            Add("Injector 2", 23);
            Add("Injector 3", 24);
            Add("Injector 4", 25);
            Add("Injector 5", 26);
            Add("Injector 6", 27);
            Add("Injector 7", 28);
            Add("Injector 8", 29);
            Add("Aux LS8 (PWM capable)", 30);
            Add("Aux LS9 (PWM capable)", 31);
            Add("Aux LS10", 32);
        }
    }//class bOutputSignalMC

    /// <summary>
    /// Adds nothing, so it offers exactly the bOutputSignalMC choices.
    /// </summary>
    public class bOutputSignalMCInverted : bOutputSignalMC
    {
        public bOutputSignalMCInverted()
        {
        }//bOutputSignalMCInverted
    }//class bOutputSignalMCInverted

    /// <summary>
    /// Codes 0 to 2 are hard cuts; code 3 is the only soft cut.
    /// </summary>
    public class bRevLimitMode : WolfDataType
    {
        public bRevLimitMode()
        {
            Text = "Rev Limit Mode";
            Add("Hard Cut Fuel", 0);
            Add("Hard Cut Ignition", 1);
            Add("Hard Cut Both", 2);
            Add("Soft Cut Ignition", 3);
        }
    }//class bRevLimitMode

    /// <summary>
    /// The same codes 0 to 2 as bRevLimitMode, without code 3.
    /// </summary>
    public class bRevLimitModeHardOnly : WolfDataType
    {
        public bRevLimitModeHardOnly()
        {
            Text = "Rev Limit Mode";
            Add("Hard Cut Fuel", 0);
            Add("Hard Cut Ignition", 1);
            Add("Hard Cut Both", 2);
        }
    }//class bRevLimitModeHardOnly

    /// <summary>
    /// Code 0 is no pin; codes 1 to 9 match Aux LS1 to LS9.
    /// </summary>
    public class bInputPinPeriod : WolfDataType
    {
        public bInputPinPeriod()
        {
            Text = "Input Pin";
            Add("None", 0);
            Add("Aux LS1", 1);
            Add("Aux LS2", 2);
            Add("Aux LS3", 3);
            Add("Aux LS4", 4);
            Add("Aux LS5", 5);
            Add("Aux LS6", 6);
            Add("Aux LS7", 7);
            Add("Aux LS8", 8);
            Add("Aux LS9", 9);
        }
    }//class bInputPinPeriod

    /// <summary>
    /// The same as bInputPinPeriod plus code 10 for Trigger Sync.
    /// </summary>
    public class bInputPinCamSensing : WolfDataType
    {
        public bInputPinCamSensing()
        {
            Text = "Input Pin";
            Add("None", 0);
            Add("Aux LS1", 1);
            Add("Aux LS2", 2);
            Add("Aux LS3", 3);
            Add("Aux LS4", 4);
            Add("Aux LS5", 5);
            Add("Aux LS6", 6);
            Add("Aux LS7", 7);
            Add("Aux LS8", 8);
            Add("Aux LS9", 9);
            Add("Trigger Sync", 10);
        }
    }//class bInputPinCamSensing


    /// <summary>
    /// Code 0 is Switched, 1 is PWM and 2 is Internal Value/Stepper.
    /// </summary>
    public class bSwitchedOrVariable : WolfDataType
    {
        public bSwitchedOrVariable()
        {
            Text = "Switched, PWM, Internal Value/Stepper";
            Add("Switched", 0);
            Add("PWM", 1);
            Add("Internal Value/Stepper", 2);
        }
    }//class bSwitchedOrVariable

    /// <summary>
    /// Code 0 is Normal and 1 is Reverse.
    /// </summary>
    public class bNormalReverse : WolfDataType
    {
        public bNormalReverse()
        {
            Text = "Normal, Reverse";
            Add("Normal", 0);
            Add("Reverse", 1);
        }
    }//class bNormalReverse

    /// <summary>
    /// Code 0 blocks writing only; code 1 blocks reading and writing.
    /// </summary>
    public class bSecurityLockLevel : WolfDataType
    {
        public bSecurityLockLevel()
        {
            Text = "Lock Level";
            Add("Reading Allowed, Writing Blocked", 0);
            Add("Reading and Writing Blocked", 1);
        }
    }//bSecurityLockLevel

    /// <summary>
    /// Codes 0 to 2 choose a voltage, AFR or lambda gauge.
    /// </summary>
    public class bPCSWDisplayVorAFR : WolfDataType
    {
        public bPCSWDisplayVorAFR()
        {
            Text = "Voltage or AFR";
            Add("Voltage Gauge", 0);
            Add("AFR Gauge", 1);
            Add("Lambda Gauge", 2);
        }
    }//class bPCSWDisplayVorAFR

    /// <summary>
    /// Code 0 is the falling edge and 1 the rising edge.
    /// </summary>
    public class bRisFal : WolfDataType
    {
        public bRisFal()
        {
            Text = "Falling Edge, Rising Edge";
            Add("Falling Edge", 0);
            Add("Rising Edge", 1);
        }
    }//class bRisFal

    /// <summary>
    /// The same codes as bRisFal plus 2 for both edges.
    /// </summary>
    public class bRisFalBoth : WolfDataType
    {
        public bRisFalBoth()
        {
            Text = "Falling Edge, Rising Edge, Both Edges";
            Add("Falling Edge", 0);
            Add("Rising Edge", 1);
            Add("Both Edges", 2);
        }
    }//class bRisFalBoth

    /// <summary>
    /// Code 0 is Negative and 1 is Positive.
    /// </summary>
    public class bNegPos : WolfDataType
    {
        public bNegPos()
        {
            Text = "Negative, Positive";
            Add("Negative", 0);
            Add("Positive", 1);
        }
    }//class bNegPos

    /// <summary>
    /// Code 0 is Oxy 1 and 1 is Oxy 2.
    /// </summary>
    public class bOxyInput : WolfDataType
    {
        public bOxyInput()
        {
            Text = "Oxy 1, Oxy 2";
            Add("Oxy 1", 0);
            Add("Oxy 2", 1);
        }
    }//class bOxyInput

    /// <summary>
    /// Code 0 is Internal, the reverse of bExtInt, so a stored 0 means the opposite under each
    /// type.
    /// </summary>
    public class bIntExt : WolfDataType
    {
        public bIntExt()
        {
            Text = "Internal, External";
            Add("Internal", 0);
            Add("External", 1);
        }
    }//class bIntExt

    /// <summary>
    /// Code 0 is External here.
    /// </summary>
    public class bExtInt : WolfDataType
    {
        public bExtInt()
        {
            Text = "External, Internal";
            Add("External", 0);
            Add("Internal", 1);
        }
    }//class bExtInt



    /// <summary>
    /// Codes 0 to 11 run from the fastest rate to the slowest, and each label gives both the rate
    /// and its period.
    /// </summary>
    public class bDatalogFrequency : WolfDataType
    {
        public bDatalogFrequency()
        {
            Text = "Frequency Hz";
            Add("200Hz   (5 mS)", 0);
            Add("125Hz   (8 mS)", 1);
            Add("100Hz  (10 mS)", 2);
            Add(" 50Hz  (20 mS)", 3);
            Add(" 20Hz  (50 mS)", 4);
            Add(" 10Hz (100 mS)", 5);
            Add("  5Hz (200 mS)", 6);
            Add("  2Hz (0.5 sec)", 7);
            Add("  1Hz (1 sec)", 8);
            Add("0.5Hz (2 sec)", 9);
            Add("0.2Hz (5 sec)", 10);
            Add("0.1Hz (10 sec)", 11);
        }
    }//class bDatalogFrequency


    /// <summary>
    /// Aux n is stored as code n - 1.
    /// </summary>
    public class bAux12345 : WolfDataType
    {
        public bAux12345()
        {
            Text = "Aux 1-5";
            Add("Aux 1", 0);
            Add("Aux 2", 1);
            Add("Aux 3", 2);
            Add("Aux 4", 3);
            Add("Aux 5", 4);
        }
    }//class bAux12345

    /// <summary>
    /// Aux 1 is stored as 0 and Aux 2 as 1.
    /// </summary>
    public class bAux12 : WolfDataType
    {
        public bAux12()
        {
            Text = "Aux 1-2";
            Add("Aux 1", 0);
            Add("Aux 2", 1);
        }
    }



    /// <summary>
    /// Code 0 is idle speed control; codes 1 to 8 match MultiController 1 to 8.
    /// </summary>
    public class bIdleMCO : WolfDataType
    {
        public bIdleMCO()
        {
            Text = "Stepper Motor Control Source";
            Add("Idle Speed Control", 0);
            Add("MultiController 1", 1);
            Add("MultiController 2", 2);
            Add("MultiController 3", 3);
            Add("MultiController 4", 4);
            Add("MultiController 5", 5);
            Add("MultiController 6", 6);
            Add("MultiController 7", 7);
            Add("MultiController 8", 8);
        }
    }//class bIdleMCO



    /// <summary>
    /// Codes 0 to 3 match Speed/Frequency 1 to 4, and code 4 selects CAN speed.
    /// </summary>
    public class bInputSourceSpeedFreq : WolfDataType
    {
        public bInputSourceSpeedFreq()
        {
            Text = "Speed/Frequency Source";
            Add("Speed/Frequency 1", 0);
            Add("Speed/Frequency 2", 1);
            Add("Speed/Frequency 3", 2);
            Add("Speed/Frequency 4", 3);
            Add("CAN Speed", 4);
        }
    }//class bInputSourceSpeedFreq 



}//namespace CalroRen
