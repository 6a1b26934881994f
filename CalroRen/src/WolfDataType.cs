/*
 * Converts stored controller values of one, two or four bytes, and fixed-length text fields, to
 * and from the strings a user sees and types, with one WolfDataType subclass per encoding. The
 * constructors set the inherited Text label, MinValue/MaxValue, BytesNeeded and the decimal digits
 * in SpecificNumberInfo, which every "f" format call here reads. Typed input goes to VerifyValue,
 * which parses it and snaps it to a raw value by one of three means: a bracketing scan over the
 * raw steps, rounding and clamping, or the inherited ZeroToUpperOneByte. VerifyValue returns both
 * that raw value and its display string. FormatValue turns a raw value back into text, and
 * Increment/Decrement move a raw value by 1, or 16 when shift is held, then clamp it. Enumerated
 * types instead register label/code pairs through Add.
 */
using System;

namespace CalroRen
{
    /// <summary>
    /// Stores a signed angle in one byte as a two's-complement count of 45/128 (0.3515625) degrees,
    /// so raw -128..127 spans -45.0 to about 44.65 degrees.
    /// </summary>
    public class bsIgnDeg : WolfDataType
    {
       public bsIgnDeg()
        {
            Text = "+/- 45 Degrees";
            MinValue = -45;
            MaxValue = 45;
            BytesNeeded = 1;
            // "f" with no precision takes its digit count from NumberDecimalDigits of the
            // NumberFormatInfo passed in, so the methods of this class print one decimal place.
            this.SpecificNumberInfo.NumberDecimalDigits = 1;
         }

        public override string VerifyValue(string strVal, out byte obj)
        {
            // vReturnLow starts at 0 so the distance test has a value even when the scan finds no
            // step at or above d.
            double vReturn=0, vReturnLow=0;
            int i;
            byte bVal=0;
            // double.Parse throws on text that is not a number, so the caller gets an exception
            // rather than a clamped value.
            double d = double.Parse(strVal);
            if (d < MinValue)
                d =MinValue;
            if (d > MaxValue)
                d = MaxValue;

            // Walks the signed steps in ascending order and stops at the first one at or above d;
            // that step and the one below it bracket the input. Example: d = 10 stops at j = 29
            // (10.195...), with j = 28 (9.84375) as the lower neighbour.
            for (i = -128; i < 128; i++)
            {
                bVal = (byte) i;
                // The same counter is kept as sbyte for the arithmetic and as byte for the result,
                // so j = -1 is returned as raw 0xFF.
                sbyte j = (sbyte)i;

                vReturn = ((double) j) * 45.0/128.0;
                if (vReturn >= d ) 
                {
                    // For d = -45 the very first step matches, and this lower neighbour is
                    // computed from j = -129 (-45.35); it only feeds the distance test, and -45
                    // wins at distance 0.
                    vReturnLow = ((double)(j-1)) * 45.0 / 128.0;                
                    break;
                }
            }

            // Picks the nearer bracket, and an exact tie goes to the lower step. Continuing d =
            // 10: 0.195 above against 0.156 below, so raw 28 is returned as "9.8". If d lies above
            // the top step 44.65, the loop never breaks: bVal is left at 127 and the negative
            // distance selects the top step.
            if ((vReturn - d) < ( d - vReturnLow ))
            {
                d = vReturn;
            }
            else
            {
                d = vReturnLow;
                // i still indexes the upper step, so i - 1 is the raw value of the lower one.
                bVal =(byte) (i-1);
            }
            obj = bVal;
            // Returns the snapped value d, not the typed text, so the caller sees what will
            // actually be stored.
            return d.ToString("f",SpecificNumberInfo); 
        }

        public override String Increment(ref byte val, bool bShift)
        {
            sbyte j = (sbyte)val;
            // Shift moves 16 steps (5.625 degrees) instead of one.
            short temp = bShift ? (short)16 : (short)1;
            // The sum is formed in a short so that passing 127 is caught before the sbyte wraps;
            // raw 120 plus 16 is 136, which clamps to 127 (44.6 degrees).
            short test = j;
            test += temp;
            if (test > 127)
                j = 127;
            else
                j += (sbyte)temp;

            val =(byte)j;
            return ((double)j * 45.0 / 128.0).ToString("f", SpecificNumberInfo);
        }
        public override String Decrement(ref byte val, bool bShift)
        {
            sbyte j = (sbyte)val;
            short temp = bShift ? (short)16 : (short)1;
            short test = j;
            test -= temp;
            // Mirrors Increment: raw -120 minus 16 is -136 in the short and clamps to -128 (-45.0
            // degrees).
            if (test < -128)
                j = -128;
            else
                j -= (sbyte)temp;

            val = (byte)j;
            return ((double)j * 45.0 / 128.0).ToString("f", SpecificNumberInfo);
        }
        public override String FormatValue(byte val)
        {
            // Reinterprets the stored byte as signed, so raw 0xFF shows as "-0.4" and raw 0x80 as
            // "-45.0".
            sbyte j = (sbyte)val;
            return ((double)j * 45.0 / 128.0).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// Holds a time as a two-byte count in units of 65536 × 8 / 1,000,000 = 0.524288 seconds, so
    /// counts 0..1908 cover 0 to about 1000.34 seconds.
    /// </summary>
    public class iTOFEvents : WolfDataType
    {
        /// <summary>
        /// 0 to 1000 sec
        /// </summary>
        public iTOFEvents()
        {
            Text = "0 to 1000 seconds";
            this.MinValue = 0;
            this.MaxValue = 1000;
            this.BytesNeeded = 2;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;
        }

        public override string VerifyValue(string strVal, out ushort obj)
        {
            int i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            // No explicit clamp is applied; the scan limits act as one. Any input at or below zero
            // ends at count 0, and anything above the top count ends at count 1908.
            double t = double.Parse(strVal);
            ushort us = 0;
            // The scan starts at count 1 and stops below 1909. Count 1908 is about 1000.34 s, just
            // past MaxValue. Each candidate is compared with the entry at its exact value in
            // seconds.
            for (i = 1; i < 1909; i++)
            {
                us = (ushort)i;
                vReturn = (i * 65536.0 * 8.0)/ 1E6;
                if (vReturn >= t)
                {
                    vReturnLow = ((i - 1) * 65536.0 * 8.0) / 1E6;
                    break;
                }
            }
            // Distances to the step above and the step below. Example: t = 10 stops at count 20
            // (10.48576 s) with count 19 (9.961472 s) below; 0.48576 against 0.038528 picks count
            // 19, shown as "10.0".
            double  d1 = vReturn - t;
            double d2 = t - vReturnLow;

            // Ties go to the lower count. If the scan ran out without a break, us already holds
            // 1908 and d1 is negative, so that top count is kept.
            if ((d1 < d2))
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                us = (ushort) (i-1);
            }
            obj = us;
            // Formats the chosen count rather than t, so the text matches the stored value.
            return this.FormatValue(us);
        }
        public override string FormatValue(ushort val)
        {
            // Count 1 displays as "0.5" and count 1908 as "1000.3".
            return ((double)val  * 65536.0 * 8.0 / 1E6).ToString("f", SpecificNumberInfo); ;
        }

    }

    /// <summary>
    /// Two-byte signed integer from -1024 to 1023, kept in a ushort as a 16-bit two's-complement
    /// pattern, with no scaling and no decimals.
    /// </summary>
    public class iSIntegerPM1024 : WolfDataType
    {
        public iSIntegerPM1024()
        {
            Text = "+/-1024";
            this.MinValue = -1024;
            this.MaxValue = 1023;
            this.BytesNeeded = 2;
            this.SpecificNumberInfo.NumberDecimalDigits = 0;
        }

        public override string VerifyValue(string strVal, out ushort obj)
        {
            double d = double.Parse(strVal);
            if (d < this.MinValue)
                d = this.MinValue;
            else if (d > this.MaxValue)
                d = this.MaxValue;

            // Math.Round with no mode rounds halves to the even neighbour, so "2.5" stores 2 and
            // "3.5" stores 4.
            double returnValue = Math.Round(d);
            // Casting through short keeps the two's-complement bits: -1 is stored as 0xFFFF and
            // -1024 as 0xFC00.
            obj = (ushort)(short)returnValue;
            return returnValue.ToString("f", SpecificNumberInfo); 
        }

        public override String Increment(ref ushort val, bool bShift)
        {
            // The raw ushort is reinterpreted as signed so stepping works on the real value. Only
            // the upper bound is clamped here: 1020 plus 16 is 1036, which becomes 1023.
            Int16 value = (Int16)val;
            if (bShift)
                value += (Int16)16;
            else
                value++ ;

            if (value > 1023)
                value = 1023;
            
            val = (ushort)value;
            return this.FormatValue(val);
        }

        public override String Decrement(ref ushort val, bool bShift)
        {
            Int16 value = (Int16)val;
            if (bShift)
                value -= (Int16)16;
            else
                --value;

            // Only the lower bound is checked: -1020 minus 16 is -1036 and clamps to -1024.
            if (value < -1024)
                value = -1024;

            val = (ushort)value;
            return this.FormatValue(val);
        }

        public override string FormatValue(ushort val)
        {
            // Reinterpreting as signed makes raw 0xFC00 display as "-1024" rather than 64512.
            Int16 value = (Int16)val;

            return ((double)value).ToString("f", SpecificNumberInfo);
        }

    }

    /// <summary>
    /// One-byte time in steps of 131/256 = 0.51171875 seconds, with raw 255 at about 130.49 s.
    /// </summary>
    public class bTOFEvents : WolfDataType
    {
        public bTOFEvents()
        {
            Text = "Seconds";
            MinValue = 0;
            MaxValue = 131;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            double t;
            byte us = 0;
            t = double.Parse(strVal);
            // Uses the same bracket-and-compare scheme as the angle type, with ties going to the
            // lower step. Example: t = 10 stops at raw 20 (10.234375) with raw 19 (9.72265625)
            // below; 0.234 is nearer than 0.277, so raw 20 is kept and shown as "10.2".
            for (i = 1; i < 256; i++)
            {
                us = (byte)i;
               vReturn = ((double)i) * 131.0 / 256.0;
               if (vReturn >= t)
                {
                    vReturnLow = ((double)(i-1)) * 131.0 / 256.0;
                    break;
                }
            }
            double d1 = vReturn - t;
            double d2 = t - vReturnLow;

            // Inputs above 130.49 never break the loop, which leaves us at 255 with a negative d1,
            // so raw 255 is chosen. Inputs at or below zero end at raw 0.
            if (d1 < d2)
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                us = (byte) (i-1);
            }
			obj = us;
        	return   FormatValue(us);
        }
        public override string FormatValue(byte val)
        {
    
            return ((double)val * 131.0 / 256.0).ToString("f", SpecificNumberInfo); ;
        }

    }

    /// <summary>
    /// One-byte unsigned angle where raw i shows as 4500·i/256 truncated to hundredths of a degree;
    /// raw 1 is 0.17 and raw 255 is 44.82. VerifyValue and FormatValue use the same truncation and
    /// float round trip, so a chosen raw value redisplays as the value it was compared by.
    /// </summary>
    public class bIgnDeg45 : WolfDataType
    {
        public bIgnDeg45()
        {
            Text = "bsIgnDeg45";
            MinValue = 0;
            MaxValue = 45;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            double d;
            double t;
            byte b = 0;
            t = double.Parse(strVal);
            for (i = 1; i < 256; i++)
            {
                b = (byte)i;
                // The integer cast truncates toward zero: raw 57 gives 4500·57/256 = 1001.95, kept
                // as 1001, which is 10.01 degrees.
                int mult100 = (int)(4500.0 * ((double)i) / 256.0);
                // Narrowing to float and widening back keeps only float precision (10.01 becomes
                // about 10.0100002), and the comparisons below work on those values.
                vReturn = (float)(((double)mult100) * 1.0 / 100.0);
                if (vReturn >= t)
                {
                    mult100 = (int)(4500.0 * (((double)i) - 1.0) / 256.0);
                    vReturnLow = (float)(((double)mult100) * 1.0 / 100.0);
                    break;
                }
            }
            d = vReturn - t;
            double e = t - vReturnLow;

            // Example: t = 10 stops at raw 57 (10.01) with raw 56 (9.84) below; the upper step is
            // nearer, so raw 57 is stored and shown as "10.0". Inputs above 44.82 run off the end
            // and keep raw 255.
            if (d < e)
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                b = (byte)(i - 1);
            }

            obj =b;
            return  FormatValue(b);
        }

        public override String Increment(ref byte val, bool bShift)
        {
            // Widened to int so that 250 + 16 = 266 is seen and clamped to 255 instead of
            // wrapping.
            Int32 value = ((Int32)val); 
            if (bShift)
                value += (Int32)16;
            else
                value++;

            if (value > 255)
                value = 255;

            val = (byte)value;
            return FormatValue(val);
        }

        public override String Decrement(ref byte val, bool bShift)
        {
            // The signed value lets 5 - 16 = -11 be seen and clamped to raw 0 instead of wrapping
            // to 245.
            Int16 value = Convert.ToInt16(val);
            if (bShift)
                value -= (Int16)16;
            else
                value--;

            if (value < 0)
                val = 0;
            else
                val = (byte)value;
 
            return FormatValue(val);
        }
        public override string FormatValue(byte val)
        {
            int mult100 =(int)(4500.0 * ((double)val) / 256.0);
            return ((double)((float) (((double)mult100) * 1.0 / 100.0))).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// One-byte percentage at 50/256 ≈ 0.195% per count, so raw 128 shows as "25.0" and raw 255 as
    /// "49.8".
    /// </summary>
    public class bPercent50 : WolfDataType
    {
        public bPercent50()
        {
            Text = "0 to 50%";
            MinValue = 0;
            MaxValue = 50;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            double  d =  double.Parse(strVal);
            // The snapping to a raw byte is left to the inherited ZeroToUpperOneByte, which must
            // assign obj; its returned double is what gets formatted.
            d = this.ZeroToUpperOneByte(d, out obj);
            return d.ToString("f", SpecificNumberInfo);
        }
        public override string FormatValue(byte val)
        {
            return ((double)val  * 50.0 / 256.0).ToString("f", SpecificNumberInfo);
        }
    }

    /// <summary>
    /// One-byte value in tenths (raw = value × 10), so the reachable display range is 0.0 to 25.5.
    /// The subclasses that follow reuse this scaling.
    /// </summary>
    public class bInt10 :   WolfDataType
    {
        public bInt10()
        {
            Text = "PSI";
            MinValue = 0;
            MaxValue = 30;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            double t;
            byte b = 0;
            t = double.Parse(strVal);
            // Example: t = 12.34 stops at raw 124 (12.4) with raw 123 (12.3) below; 0.06 against
            // 0.04 keeps raw 123, shown as "12.3". Inputs past 25.5 end at raw 255, and inputs at
            // or below zero end at raw 0.
            for (i = 1; i < 256; i++)
            {
                b =(byte)i;
                vReturn = ((double)i) / 10.0;
                if (vReturn >= t)
                {
                    vReturnLow = (((double)i)-1.0) / 10.0;
                    break;
                }
            }
            double d1 = (vReturn - t);
            double d2 =  ( t- vReturnLow);


            if (d1 < d2)
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                b =(byte) (i-1);
            }

            obj =b;
            return FormatValue(b); 
        }
        public override string FormatValue(byte val)
        {
            
            // Raw 138 prints as "13.8" here; subclasses that change only the digit count print the
            // same tenths with trailing zeros.
            return  ((double)val / 10.0).ToString("f",SpecificNumberInfo); ;
        }
    }

    /// <summary>
    /// Same tenths encoding as bInt10; only the label differs.
    /// </summary>
    public class bInt10psi : bInt10
    {
        public bInt10psi()
        {
            Text = "bInt10";
        }
    }

   /// <summary>
   /// One-byte value in fifths (0.2 per raw step, raw = value × 5), reaching 0.0 to 51.0.
   /// </summary>
   public class bInt10psix2 :  WolfDataType
    {
        public bInt10psix2()
        {
            Text = "PSI";
            MinValue = 0;
            MaxValue = 60;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 1;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            int i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            double t;
            byte b = 0;
            t = double.Parse(strVal);
            for (i = 1; i < 256; i++)
            {
                b = (byte)i;
                vReturn = ((double)i) / 5.0;
                if (vReturn >= t)
                {
                    vReturnLow = (((double)i) - 1.0) / 5.0;
                    break;
                }
            }
            // Example: t = 7.25 stops at raw 37 (7.4) with raw 36 (7.2) below; 0.15 against 0.05
            // keeps raw 36, shown as "7.2". Inputs past 51.0 keep raw 255.
            double d1 = (vReturn - t);
            double d2 = (t - vReturnLow);


            if (d1 < d2)
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                b = (byte) (i-1);
            }

			obj = b;
			return FormatValue(b);
		}

        public override string FormatValue(byte val)
        {
            
            return  ((double) val / 5.0).ToString("f",SpecificNumberInfo); ;
        }
    }

    /// <summary>
    /// Reuses the bInt10 tenths encoding under its own label, so raw 138 shows as "13.8".
    /// </summary>
    public class bBatteryV : bInt10
    {
        public bBatteryV()
        {
            Text = "bBatteryV";

        }
    }

    /// <summary>
    /// Prints the bInt10 tenths with three decimals, so raw 147 shows as "14.700"; the last two
    /// digits are always zero.
    /// </summary>
    public class bLambdaAFR8bit : bInt10
    {
        public bLambdaAFR8bit()
        {
            Text = "Air Fuel Ratio";
            this.SpecificNumberInfo.NumberDecimalDigits = 3;
        }


    }

    /// <summary>
    /// Ten-bit converter reading in a two-byte field: raw 0..1023 maps to volts as raw × 5/1024
    /// (0.0048828125 V per count), topping out at 4.995 V.
    /// </summary>
    public class iAD5Volt10bit : WolfDataType
    {
        public iAD5Volt10bit()
        {
            Text = "AD 5 Volts";
            MinValue = 0;
            MaxValue = 5;
            BytesNeeded = 2;
            this.SpecificNumberInfo.NumberDecimalDigits = 3;

        }
        public override String Increment(ref ushort val, bool bShift)
        {
            // The step is added to the ushort itself, then anything over 1023 is pulled back; 1020
            // plus 16 becomes 1023.
            val += (ushort) (bShift ? 16:1);
            if (val > 1023)
                val = 1023;
            return this.FormatValue(val);
        }
        public override String Decrement(ref ushort val, bool bShift)
        {
            // Convert.ToInt16 requires val to be at most 32767 (it throws OverflowException
            // otherwise). Within 0..1023 it lets 5 - 16 = -11 be seen and clamped to 0.
            Int16 value = Convert.ToInt16(val); 
            if (bShift)
                value -= (Int16)16;
            else
                value--;

            if (value < 0)
                val = 0;
            else
                val = Convert.ToUInt16(value);
            return this.FormatValue(val);
        }

        public override string VerifyValue(string strVal, out ushort obj)
        {
            ushort i;
            double vReturn = double.MaxValue;
            double vReturnLow=0;
            double t;
            ushort us = 0;
            t = double.Parse(strVal);
            // The input is clamped to 0..5 V before the scan, so out-of-range text still yields a
            // count.
            if (t < this.MinValue)
                t = (ushort)this.MinValue;
            else if (t > this.MaxValue)
                t = (ushort)this.MaxValue;
            // Example: t = 2.5 stops at raw 512, exactly 2.5 V, so d1 is 0 and raw 512 is kept as
            // "2.500". t = 5 never breaks the loop, leaving us at 1023 with a negative d1, so raw
            // 1023 (4.995 V) is chosen.
            for (i = 1; i < 1024; i++)
            {
                vReturn = ((double)i) * 5.0 / 1024.0;
                us = (ushort)i;
                if (vReturn >= t)
                {
                    vReturnLow = (((double)i) - 1.0) * 5.0 / 1024.0;
                    break;
                }
            }
            double d1 = (vReturn - t);
            double d2 = (t - vReturnLow);


            if (d1 < d2)
            {
                t = vReturn;

            }
            else
            {
                t = vReturnLow;
                us = (ushort)(i-1);
            }

			obj = us;
			// Formats the snapped t directly; it uses the same expression as FormatValue, so it
			// matches the chosen count.
			return  t.ToString("f", SpecificNumberInfo); ;
		}
            public override string FormatValue(ushort val)
            {
                return ((double)val * 5.0 / 1024.0).ToString("f", SpecificNumberInfo); ;
            }
     }


    /// <summary>
    /// One-byte reading at 10/256 V per count, so raw 255 shows as "9.96". Snapping is done by the
    /// inherited ZeroToUpperOneByte.
    /// </summary>
    public class bAD10Volt : WolfDataType
    {
        public bAD10Volt()
        {
            Text = "AD 10 Volts";
            MinValue = 0;
			MaxValue = 10;
			BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 2;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            double d = double.Parse(strVal);
            d = this.ZeroToUpperOneByte(d, out obj);
            return d.ToString("f", SpecificNumberInfo); 
        }
        public override string FormatValue(byte val)
        {
            return ((double)val * 10.0 / 256.0 ).ToString("f", SpecificNumberInfo);
        }
    }

     /// <summary>
     /// One-byte lambda at 2/256 per count, so raw 128 shows as "1.00" and raw 255 as "1.99".
     /// Snapping is done by the inherited ZeroToUpperOneByte.
     /// </summary>
     public class bLambdaTuningValue : WolfDataType
    {
        public bLambdaTuningValue()
        {
            Text = "Lambda";
            MinValue = 0;
            MaxValue = 2;
            BytesNeeded = 1;
            this.SpecificNumberInfo.NumberDecimalDigits = 2;

        }
        public override string VerifyValue(string strVal, out byte obj)
        {
            double d =  double.Parse(strVal); 
            d = this.ZeroToUpperOneByte(d, out obj);
            return d.ToString("f", SpecificNumberInfo);
        }
            public override string FormatValue(byte val)
            {
                return ((double)val * 2.0 / 256.0).ToString("f", SpecificNumberInfo);
            }
     }

     /// <summary>
     /// Four-byte value with full signed 32-bit bounds and no decimals; it overrides no conversion
     /// methods.
     /// </summary>
     public class uLong : WolfDataType
    {
        public uLong()
        {
            Text = "32 Bits";
            MinValue = int.MinValue;
            MaxValue = 0x7FFFFFFF;
            BytesNeeded = 4;
            this.SpecificNumberInfo.NumberDecimalDigits = 0;

        }
    }



    /// <summary>
    /// Fixed-length text field where BytesNeeded is both the byte size and the character limit.
    /// </summary>
    public class bText16 : WolfDataType
    {
        public bText16()
        {
            Text = "Text 16 chars Max";
            MinValue = 0;
            MaxValue = 16;
            BytesNeeded = 16;
            inc = false;
        }
        /// <summary>
        /// Text longer than BytesNeeded is cut to its first BytesNeeded characters, so 20
        /// characters become 16; shorter text passes unchanged, and the out byte is always 0.
        /// BytesNeeded is read at run time, so bText64 inherits a 64-character cut. A null string
        /// throws at the Length check.
        /// </summary>
        public override string VerifyValue(string strVal, out byte b)
        {
            b = 0;
            if (strVal.Length > BytesNeeded)
                strVal = strVal.Substring(0, (int)BytesNeeded);
            return strVal.ToString();
        }

    }

    /// <summary>
    /// Behaves exactly as bText16.
    /// </summary>
    public class nText16 : bText16
    {
        public nText16()
        {
        }
    }

    /// <summary>
    /// Inherits the bText16 truncation, which now cuts at 64 characters because BytesNeeded is 64.
    /// </summary>
    public class bText64 : bText16
    {
        public bText64()
        {
            Text = "Text 64 chars Max";
            MinValue = 0;
            MaxValue = 64;
            BytesNeeded = 64;
            inc = false;
        }
    }

    /// <summary>
    /// Behaves exactly as bText64.
    /// </summary>
    public class xText64 : bText64
    {
        public xText64()
        {
        }
    }

    /// <summary>
    /// Enumerated type: through the inherited Add, the label "No" is paired with code 0 and "Yes"
    /// with code 1.
    /// </summary>
    public class bNoYes : WolfDataType
    {
        public bNoYes()
        {
            Text= "No, Yes";
            this.Add((object) "No", (object) 0);
            this.Add((object)"Yes", (object)1);


        }
    }
    /// <summary>
    /// Adds nothing to its base type.
    /// </summary>
    public class bSpecialPushbutton : bOffOn
    {
        public bSpecialPushbutton()
        {
        }
    }

    /// <summary>
    /// Pairs logged error codes 0 to 59 with labels, one Add per code in ascending order. Codes
    /// with no meaning get an "Error N undefined" label, so no code in that range lacks a label.
    /// </summary>
    public class bErrorTable : WolfDataType
    {
        public bErrorTable()
        {
            Text = "Logged Error";
            this.Add((object)"No Error", (object)0);
            this.Add((object)"Error 1 undefined", (object)1);
            this.Add((object)"Error 2 undefined", (object)2);
            this.Add((object)"Error 3 undefined", (object)3);
            this.Add((object)"Error 4 undefined", (object)4);
            this.Add((object)"Error 5 undefined", (object)5);
            this.Add((object)"Error 6 undefined", (object)6);
            this.Add((object)"Error 7 undefined", (object)7);
            this.Add((object)"Error 8 undefined", (object)8);
            this.Add((object)"Error 9 undefined", (object)9);
            this.Add((object)"Error 10 undefined", (object)10);
            this.Add((object)"SYNC/REF Noise Error", (object)11);
            this.Add((object)"Closed Loop Error (Trim Limit)", (object)12);
            this.Add((object)"Idle Speed Control Error", (object)13);
            this.Add((object)"Error 14 undefined", (object)14);
            this.Add((object)"Error 15 undefined", (object)15);
            this.Add((object)"Error 16 undefined", (object)16);
            this.Add((object)"Error 17 undefined", (object)17);
            this.Add((object)"Error 18 undefined", (object)18);
            this.Add((object)"Error 19 undefined", (object)19);
            this.Add((object)"Error 20 undefined", (object)20);
            this.Add((object)"Throttle Position Voltage Low Error", (object)21);
            this.Add((object)"Throttle Position Voltage High Error", (object)22);
            this.Add((object)"Internal MAF/MAP Voltage Low Error", (object)23);
            this.Add((object)"Internal MAF/MAP Voltage High Error", (object)24);
            this.Add((object)"Air Temperature Voltage Low Error", (object)25);
            this.Add((object)"Air Temperature Voltage High Error", (object)26);
            this.Add((object)"Engine Temperature Voltage Low Error", (object)27);
            this.Add((object)"Engine Temperature Voltage High Error", (object)28);
            this.Add((object)"Error 29 undefined", (object)29);
            this.Add((object)"Error 30 undefined", (object)30);
            this.Add((object)"Oxygen Sensor Voltage Low Error", (object)31);
            this.Add((object)"Oxygen Sensor Voltage High Error", (object)32);
            this.Add((object)"Battery Voltage Low Error", (object)33);
            this.Add((object)"Battery Voltage High Error", (object)34);
            this.Add((object)"LPG Temperature Voltage Low Error", (object)35);
            this.Add((object)"LPG Temperature Voltage High Error", (object)36);
            this.Add((object)"Rack Position Voltage Low Error", (object)37);
            this.Add((object)"Rack Position Voltage High Error", (object)38);
            this.Add((object)"Error 39 undefined", (object)39);
            this.Add((object)"Error 40 undefined", (object)40);
            this.Add((object)"External MAF/MAP Voltage Low Error", (object)41);
            this.Add((object)"External MAF/MAP Voltage High Error", (object)42);
            this.Add((object)"Vehicle Speed Low Error", (object)43);
            this.Add((object)"Vehicle Speed High Error", (object)44);
            this.Add((object)"Load Frequency 1 Low Error", (object)45);
            this.Add((object)"Load Frequency 1 High Error", (object)46);
            this.Add((object)"Load Frequency 2 Low Error", (object)47);
            this.Add((object)"Load Frequency 2 High Error", (object)48);
            this.Add((object)"Error 49 undefined", (object)49);
            this.Add((object)"Error 50 undefined", (object)50);
            this.Add((object)"Error 51 undefined", (object)51);
            this.Add((object)"Error 52 undefined", (object)52);
            this.Add((object)"Error 53 undefined", (object)53);
            this.Add((object)"Error 54 undefined", (object)54);
            this.Add((object)"Error 55 undefined", (object)55);
            this.Add((object)"Error 56 undefined", (object)56);
            this.Add((object)"Error 57 undefined", (object)57);
            this.Add((object)"Error 58 undefined", (object)58);
            this.Add((object)"Error 59 undefined", (object)59);
        }
    }

    /// <summary>
    /// Uses the same 0..59 code list as bErrorTable, except where labels change: 31 and 32 name
    /// Lambda 1, 39 and 49 are Lambda 2 low and high, 45 to 48 become Speed/Frequency 1 and 2, and
    /// 50 to 53 add Speed/Frequency 3 and 4.
    /// </summary>
    public class bErrorTableV500 : WolfDataType
    {
        public bErrorTableV500()
        {
            Text = "Logged Error";
            this.Add((object)"No Error", (object)0);
            this.Add((object)"Error 1 undefined", (object)1);
            this.Add((object)"Error 2 undefined", (object)2);
            this.Add((object)"Error 3 undefined", (object)3);
            this.Add((object)"Error 4 undefined", (object)4);
            this.Add((object)"Error 5 undefined", (object)5);
            this.Add((object)"Error 6 undefined", (object)6);
            this.Add((object)"Error 7 undefined", (object)7);
            this.Add((object)"Error 8 undefined", (object)8);
            this.Add((object)"Error 9 undefined", (object)9);
            this.Add((object)"Error 10 undefined", (object)10);
            this.Add((object)"SYNC/REF Noise Error", (object)11);
            this.Add((object)"Closed Loop Error (Trim Limit)", (object)12);
            this.Add((object)"Idle Speed Control Error", (object)13);
            this.Add((object)"Error 14 undefined", (object)14);
            this.Add((object)"Error 15 undefined", (object)15);
            this.Add((object)"Error 16 undefined", (object)16);
            this.Add((object)"Error 17 undefined", (object)17);
            this.Add((object)"Error 18 undefined", (object)18);
            this.Add((object)"Error 19 undefined", (object)19);
            this.Add((object)"Error 20 undefined", (object)20);
            this.Add((object)"Throttle Position Voltage Low Error", (object)21);
            this.Add((object)"Throttle Position Voltage High Error", (object)22);
            this.Add((object)"Internal MAF/MAP Voltage Low Error", (object)23);
            this.Add((object)"Internal MAF/MAP Voltage High Error", (object)24);
            this.Add((object)"Air Temperature Voltage Low Error", (object)25);
            this.Add((object)"Air Temperature Voltage High Error", (object)26);
            this.Add((object)"Engine Temperature Voltage Low Error", (object)27);
            this.Add((object)"Engine Temperature Voltage High Error", (object)28);
            this.Add((object)"Error 29 undefined", (object)29);
            this.Add((object)"Error 30 undefined", (object)30);
            this.Add((object)"Lambda 1 Sensor Voltage Low Error", (object)31);
            this.Add((object)"Lambda 1 Sensor Voltage High Error", (object)32);
            this.Add((object)"Battery Voltage Low Error", (object)33);
            this.Add((object)"Battery Voltage High Error", (object)34);
            this.Add((object)"LPG Temperature Voltage Low Error", (object)35);
            this.Add((object)"LPG Temperature Voltage High Error", (object)36);
            this.Add((object)"Rack Position Voltage Low Error", (object)37);
            this.Add((object)"Rack Position Voltage High Error", (object)38);
            this.Add((object)"Lambda 2 Sensor Voltage Low Error", (object)39);
            this.Add((object)"Error 40 undefined", (object)40);
            this.Add((object)"External MAF/MAP Voltage Low Error", (object)41);
            this.Add((object)"External MAF/MAP Voltage High Error", (object)42);
            this.Add((object)"Vehicle Speed Low Error", (object)43);
            this.Add((object)"Vehicle Speed High Error", (object)44);
            this.Add((object)"Speed/Frequency 1 Low Error", (object)45);
            this.Add((object)"Speed/Frequency 1 High Error", (object)46);
            this.Add((object)"Speed/Frequency 2 Low Error", (object)47);
            this.Add((object)"Speed/Frequency 2 High Error", (object)48);
            this.Add((object)"Lambda 2 Sensor Voltage High Error", (object)49);
            this.Add((object)"Speed/Frequency 3 Low Error", (object)50);
            this.Add((object)"Speed/Frequency 3 High Error", (object)51);
            this.Add((object)"Speed/Frequency 4 Low Error", (object)52);
            this.Add((object)"Speed/Frequency 4 High Error", (object)53);
            this.Add((object)"Error 54 undefined", (object)54);
            this.Add((object)"Error 55 undefined", (object)55);
            this.Add((object)"Error 56 undefined", (object)56);
            this.Add((object)"Error 57 undefined", (object)57);
            this.Add((object)"Error 58 undefined", (object)58);
            this.Add((object)"Error 59 undefined", (object)59);
        }
    }








    /// <summary>
    /// One-byte type whose MinValue and MaxValue are both 0 and which overrides no conversion
    /// methods.
    /// </summary>
    public class DummyRTD : WolfDataType
    {
        public DummyRTD()
        {
            Text = "Dummy RTD";
            MinValue = 0;
            MaxValue = 0; 
            BytesNeeded = 1;
        }
    }
}
