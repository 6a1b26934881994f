/*
 * Decodes runtime values from an ECU RAM snapshot into numbers and display text for graphs and
 * readouts. Each subclass of the abstract base is built with a byte offset and a width. It reads
 * its bytes through the shared RawValue, scales them in its own ConvertedValue, and FormattedValue
 * turns the result into text, either with a fixed number of decimals or through a lookup in the
 * base's hashtable. ScaleRawValue lets a few types return the converted value while shrinking the
 * raw count passed back through the ref parameter. GetMaxY picks a graph axis ceiling from Min,
 * Max and the current series maximum. The launch control ignition type reads status bits from
 * RuntimeData and keeps one static flag shared by all instances, so its result can depend on
 * earlier calls.
 */
using System;
using System.Collections;
using System.Text;

namespace PribeRa
{
    /// <summary>
    /// Base for the runtime value decoders. The offset and width fixed at construction locate the
    /// value inside each snapshot. Max takes a default from the width, so a subclass that sets no
    /// range still gets an axis ceiling, except for widths other than 1 and 2, where Max stays -1.
    /// </summary>
    public abstract class PribeRaRTDType
    {
        /// <summary>
        /// Whether the last ignition reading used the regular offset (1) or the launch control offset (0)
        /// </summary>
        public static byte Previous_Was = 1;
        /// <summary>
        /// To which byte offset in the ECU ram the particular value I'm representing is located
        /// </summary>
        private ushort bo;
        /// <summary>
        /// How many bytes wide ata location is (eg 1, 2, 4 etc)
        /// </summary>
        private ushort s;
        /// <summary>
        /// Minimum value that could be represented
        /// </summary>
        private double min;
        /// <summary>
        /// Maximum value that could be represented
        /// </summary>
        private double max = -1;

        /// <summary>
        /// Lower bound of the displayed range. It stays 0 unless a subclass constructor sets it,
        /// and the stepped GetMaxY overrides start counting from it.
        /// </summary>
        public double Min
        {
            get { return this.min; }
            set { this.min = value; }
        }
        /// <summary>
        /// Hashtable which is used for decodes like SynStatus and ErrorTable
        /// </summary>
        protected Hashtable ht = new Hashtable();

        private RuntimeDataValues rtdVals = new RuntimeDataValues();

        private PribeRaRTDType()
        {

        }
        /// <summary>
        /// Width in bytes as given to the constructor; rtBitfield reads it to choose how many bit
        /// characters to print.
        /// </summary>
        protected ushort Size
        {
            get { return s; }
        }

        /// <summary>
        /// The protected setter lets subclass constructors replace the width-based default, and
        /// rtPSI raises it at run time as larger readings arrive.
        /// </summary>
        protected double Max
        {
            get { return max; }
            set { this.max = value; }
        }

        /// <summary>
        /// Width 1 gives Max 255 and width 2 gives 65535, the largest unsigned values those widths
        /// hold. Any other width, including 4, leaves Max at -1 until a subclass sets it. The table
        /// is cleared here, before any subclass constructor body adds decode entries to it.
        /// </summary>
        public PribeRaRTDType(ushort baseOffset, ushort size)
        {
            ht.Clear();
            bo = baseOffset;
            s = size;

            switch (s)
            {
                case 1:
                    max = 255;
                    break;
                case 2:
                    max = 65535;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads Size bytes starting at the base offset and stores them in reverse order, so the
        /// first byte in the snapshot becomes the most significant. Example: snapshot bytes 0x12,
        /// 0x34 become buffer {0x34, 0x12}, which BitConverter on a little-endian machine reads as
        /// 0x1234 = 4660. A readArea shorter than offset plus width throws
        /// IndexOutOfRangeException.
        /// </summary>
        public virtual UInt32 RawValue(byte[] readArea)
        {
            UInt32 raw = 0;
            byte[] buffer = new byte[s];
            for (UInt16 j = 0; j < s; j++)
                buffer[s - j - 1] = readArea[bo + j];
            // Only widths 1, 2 and 4 are decoded; any other width falls through every case and
            // returns 0.
            switch (s)
            {
                case 1:
                    raw = Convert.ToUInt16(buffer[0]);
                    break;
                case 2:
                    raw = BitConverter.ToUInt16(buffer, 0);
                    break;
                case 4:
                    raw = BitConverter.ToUInt32(buffer, 0);
                    break;
            }
            return raw;
        }
        /// <summary>
        /// Unscaled default: it stores the raw count in rawValue and returns the same number as a
        /// double, so a subclass that doesn't override this shows the plain integer.
        /// </summary>
        virtual public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);

            return (double)System.Convert.ToDouble(rawValue);
        }

        /// <summary>
        /// Hook for types whose raw count must be reduced for plotting. The base just forwards to
        /// ConvertedValue, so both the result and rawValue come back unchanged.
        /// </summary>
        virtual public double ScaleRawValue(byte[] readArea, ref UInt32 rawValue)
        {
            return ConvertedValue(readArea, ref rawValue);
        }
        /// <summary>
        /// Gets the formatted runtime data value
        /// </summary>
        /// <param name="readArea">Byte array of runtime data</param>
        /// <param name="rawValue">the actual RAM contents that needed to be formatted</param>
        /// <returns>a string which represents the formatted RAM contents</returns>
        virtual public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            // Fallback text, returned when a decode table exists but has no entry for the raw
            // value read.
            string rs = "Invalid Value for " + ToString();
            //Some datatypes use decode tables to do what formatting they do
            //See WECDefs for which RTD areas use the decodes, some of them may or may not exist.
            //The decodes should map and match what they say they represent.
            if (ht.Count > 0)
            {
                // Table path: it takes the raw count directly and never calls ConvertedValue, so
                // no scaling override affects a type that uses a decode table.
                rawValue = RawValue(readArea);
                // Keys were added as int literals, and a boxed uint never equals a boxed int, so
                // the cast is what lets the lookup hit. Counts above int.MaxValue cast to
                // negatives and miss.
                if (ht.ContainsKey((int)rawValue))  //Hashtables are not indexed 
                    rs = ht[((int)rawValue)].ToString();
            }
            else
                rs = ConvertedValue(readArea, ref rawValue).ToString();
            return rs;
        }
        /// <summary>
        /// Gets the correct Y Axis maximum value, so the Graph makes sense.  Only really needed of 1 series has a maximum of 65k and zooming selects a min/max
        /// value which is much smaller
        /// </summary>
        /// <param name="maxDataSeries">a double containing the current max of the data which we are to relate this call to</param>
        /// <returns>a double containing the maximum value for a given data type</returns>
        virtual public double GetMaxY(double maxDataSeries)
        {
            // The default ignores the series maximum and always answers with the fixed upper
            // bound.
            return Max;
        }
    }

    #region Open/Closed Loop Mode
    /// <summary>
    /// Shows the direction of movement from a signed count: 1, -1 or anything else.
    /// </summary>
    public class rtCloseOpen : PribeRaRTDType
    {
        public rtCloseOpen(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {

        }
        public override string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // The cast keeps the low 16 bits as signed, so only a two-byte 0xFFFF becomes -1 and
            // shows CLOSING. A one-byte 0xFF stays 255 and shows STATIC, as does every value other
            // than 1 and -1.
            Int16 v = (short)rawValue;
            string rs = "STATIC";
            if (v == 1)
                rs = "OPENING";
            else if (v == -1)
                rs = "CLOSING";
            return rs;
        }
    }
    #endregion

    #region Part Throttle Vavle Position
    /// <summary>
    /// Signed percentage in which 256 counts make 100%, with the range set to -100..100.
    /// </summary>
    public class rtPcPM100Full : PribeRaRTDType
    {
        public rtPcPM100Full(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = -100;
            this.Max = 100;
        }

        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Example: raw 0xFF80 casts to -128, and -128 * 100 / 256.0 = -50.0. Raw 0x0040 gives
            // 25.0.
            Int16 v = (short)rawValue;
            return Math.Round((v * 100 / 256.0), 1);
        }
        /// <summary>
        /// One decimal place, matching the rounding in ConvertedValue.
        /// </summary>
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Part Throttle Vavle Position (10bit range)
    /// <summary>
    /// Signed percentage in which 1024 counts make 100%.
    /// </summary>
    public class rtPcPM100_10bit : PribeRaRTDType
    {
        public rtPcPM100_10bit(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = -100;
            this.Max = 100;
        }

        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            Int16 v = (short)rawValue;
            // Raw 512 gives 50.0, and raw 0xFE00 casts to -512 and gives -50.0.
            return Math.Round((v * 100 / 1024.0), 1);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region 0-100%
    /// <summary>
    /// Unsigned percentage in which 256 counts make 100%.
    /// </summary>
    public class rtPc100 : PribeRaRTDType
    {
        public rtPc100(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 100;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 128 gives 12800 / 256.0 = 50.0, and raw 255 gives 99.6.
            return Math.Round((rawValue * 100 / 256.0), 1);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Boost

    /// <summary>
    /// Tenths of a unit.
    /// </summary>
    public class rtBoost : PribeRaRTDType
    {
        public rtBoost(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            // 6553 is the largest two-byte count, 65535, divided by 10 with the fraction dropped.
            this.Max = 6553;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 153 gives 15.3, printed with one decimal.
            return rawValue / 10.0;
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Direct with units / Lamda - could be used for anything unsigned with at least 2 integer digits - MAP, AFR, lambda
    /// <summary>
    /// Keeps the base conversion, which is the plain count, and only changes how the axis ceiling
    /// is chosen.
    /// </summary>
    public class rtDirect : PribeRaRTDType
    {
        public rtDirect(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }


        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            // Steps from Min in tens and returns the first step strictly above the series maximum.
            // With Min 0, maxY 47 gives 50 and maxY 50 gives 60. If no step is above it, Max is
            // the result; with a four-byte width Max is -1, so the loop never runs and -1 is
            // returned.
            for (int i = (int)Min; i <= this.Max; i += 10)
            {
                if (i > maxY)
                {
                    rd = i;
                    break;
                }
            }

            return rd;
        }
    }
    #endregion

    #region Direct RPM
    /// <summary>
    /// Plain count plotted against a ceiling that moves in thousands.
    /// </summary>
    public class rtDirectRPM : rtDirect
    {
        //MsRPM is off by a factor of 40, so scale it.
        public rtDirectRPM(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 10000;
        }
        /// <summary>
        /// Returns the unscaled converted value but divides the count passed back through rawValue
        /// by 40, using integer division. Example: raw 4000 returns 4000.0 and leaves rawValue at
        /// 100.
        /// </summary>
        override public double ScaleRawValue(byte[] readArea, ref UInt32 rawValue)
        {
            double rs;
            rs = ConvertedValue(readArea, ref rawValue);
            rawValue = (rawValue / 40);
            return rs;
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            // A zero series maximum skips the search and uses the full 10000 ceiling.
            if (maxY != 0)
            {
                // Thousand-step ceiling: maxY 3500 gives 4000, and maxY 4000 gives 5000 because
                // the test is strictly greater.
                for (int i = (int)Min; i <= this.Max; i += 1000)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region ByteFlags - a placeholder
    /// <summary>
    /// Adds nothing to the base, so it shows the plain count and uses the width-based Max.
    /// </summary>
    public class rtByteFlags : PribeRaRTDType
    {
        //Just a Place HOlder
        public rtByteFlags(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {

        }
    }
    #endregion

    #region Miliseconds in TICS
    /// <summary>
    /// Tick count shown with three decimals, plotted against a ceiling in even steps up to 32.
    /// </summary>
    public class rtMsTICS : PribeRaRTDType
    {
        public rtMsTICS(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 32;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Each count is 8/1000 of a unit: raw 1000 gives 8.000, and raw 4000 reaches the 32
            // set as Max.
            return Convert.ToDouble(rawValue) * 8 / 1000;
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
        }
        override public double GetMaxY(double maxDataSeries)
        {
            double r = maxDataSeries;
            // A series maximum above 32, or exactly zero, uses 32 itself.
            if (maxDataSeries > this.Max || maxDataSeries == 0)
                r = Max;
            else
            {
                int i = 0;
                // Otherwise returns the first even number at or above the series maximum: 5.3
                // gives 6, 4 gives 4, and a negative maximum stops at once and gives 0.
                for (; i <= Max; i = i + 2)
                {
                    if (i >= maxDataSeries)
                    {
                        break;
                    }
                }
                return i;
            }
            return r;
        }
    }
    #endregion

    #region Miliseconds in TICS32
    /// <summary>
    /// Same conversion and ceiling as rtMsTICS, with a smaller raw count handed back for plotting.
    /// </summary>
    public class rtMsTICS32 : rtMsTICS
    {
        public rtMsTICS32(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 32;
        }
        override public double ScaleRawValue(byte[] readArea, ref UInt32 rawValue)
        {
            double rs;
            rs = ConvertedValue(readArea, ref rawValue);
            // The converted value stays unscaled while the count passed back shrinks by 32 with
            // integer division. Example: raw 640 returns 5.12 and leaves rawValue at 20.
            rawValue = rawValue / 32;
            return rs;
        }
    }
    #endregion

    #region Summed Miliseconds in TICS
    /// <summary>
    /// Behaves exactly like rtMsTICS: the same conversion, three-decimal text and even-step
    /// ceiling.
    /// </summary>
    public class rtSMsTICS : rtMsTICS
    {
        public rtSMsTICS(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {

        }
    }
    #endregion

    #region 32bit Float - The vr_teeth presently uses this
    /// <summary>
    /// Reinterprets the stored bits as a single-precision float instead of scaling a count.
    /// </summary>
    public class rt32Float : PribeRaRTDType
    {
        public rt32Float(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 32;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            // The assembled integer is turned back into machine-order bytes so that ToSingle reads
            // its bits as an IEEE 754 float; the bit pattern 0x3F800000 gives 1.0. A width below 4
            // supplies only the low bits of that pattern.
            byte[] buffer = BitConverter.GetBytes(RawValue(readArea));

            // rawValue is not assigned in this method, so the caller's ref argument keeps whatever
            // it held before the call.
            return (float)System.BitConverter.ToSingle(buffer, 0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Throttle Position in 10 bit precision
    /// <summary>
    /// Unsigned percentage in which 1024 counts make 100%.
    /// </summary>
    public class rtPc100_10bit : PribeRaRTDType
    {
        public rtPc100_10bit(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 100;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 1023 gives 99.9, and raw 256 gives 25.0.
            return Math.Round((rawValue * 100 / 1024.0), 1);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Main IGN DEG
    /// <summary>
    /// Ignition angle in which 256 counts span 90 degrees, shifted down by a fixed offset.
    /// </summary>
    public class rtIgnDeg : PribeRaRTDType
    {
        //Accounts for the +90 degree roll over from TPIO which incorporates it
        public rtIgnDeg(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {
            this.Min = -11.25F;
            this.Max = 78.50F;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 0 gives -11.25, raw 128 gives 45 - 11.25 = 33.75, and raw 255 gives about 78.40.
            return (double)((rawValue * 90 / 256.0) - 11.25);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Main IGN DEG - Launch Control / Anti-lag
    /// <summary>
    /// Same 90-per-256 scale as rtIgnDeg, but the offset switches between -11.25 and -67.25
    /// according to status bits.
    /// </summary>
    public class rtIgnDeg_LaunchControl_Antilag : PribeRaRTDType
    {
        //Accounts for the +90 degree roll over from TPIO which incorporates it
        public rtIgnDeg_LaunchControl_Antilag(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {
            this.Min = -67.25F;
            this.Max = 78.50F;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            // Each mask tests a single bit. The status values come from static members of
            // RuntimeData, not from readArea, so they must already hold the state for this
            // snapshot when this method runs.
            byte launchControlStatus = 0x20;
            byte saveMainIgnCondition = 0x01;
            rawValue = RawValue(readArea);
            // A set launch control bit takes priority: the offset is -67.25, so raw 128 gives 45 -
            // 67.25 = -22.25, and the choice is remembered in Previous_Was.
            if (Convert.ToBoolean(RuntimeData.RTDValues_Data & launchControlStatus))
            {
                Previous_Was = 0;
                return (double)((rawValue * 90 / 256.0) - 67.25);
            }
            else if (Convert.ToBoolean(RuntimeData.RTDValues_Data_MainIGN & saveMainIgnCondition))
            {
                // The main ignition bit is set and the launch bit is clear: normal -11.25 offset,
                // remembered as 1.
                Previous_Was = 1;
                return (double)((rawValue * 90 / 256.0) - 11.25);
            }
            else
            {
                // Neither bit is set: reuse the last remembered offset. Previous_Was is static, so
                // every instance shares it, and until a bit has been seen it starts at 1, the
                // normal offset.
                if (Previous_Was == 1)
                    return (double)((rawValue * 90 / 256.0) - 11.25);
                else
                    return (double)((rawValue * 90 / 256.0) - 67.25);
            }
        }

        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Decivolts
    /// <summary>
    /// Tenths of a volt, plotted against ceilings in steps of 2 up to 26.
    /// </summary>
    public class rtDecVolts : PribeRaRTDType
    {
        public rtDecVolts(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 26;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 125 gives 12.5, printed as 12.50.
            return (rawValue / 10.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            if (maxY != 0)
            {
                // Two-volt steps from 0: maxY 12.5 gives 14, maxY 14 gives 16, and anything at or
                // above 26 keeps 26. A zero series maximum skips the search.
                for (int i = (int)Min; i <= this.Max; i += 2)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region Hundreth Lambda
    /// <summary>
    /// Hundredths, plotted against the same two-unit ceiling steps as rtDecVolts.
    /// </summary>
    public class rtDecLambda : PribeRaRTDType
    {
        public rtDecLambda(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 26;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 98 gives 0.98, printed as 0.98.
            return (rawValue / 100.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            if (maxY != 0)
            {
                // A value near 1 gets a ceiling of 2: maxY 0.98 gives 2, and maxY 2 gives 4.
                for (int i = (int)Min; i <= this.Max; i += 2)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region Oxygen Sensor Voltage
    /// <summary>
    /// Scales to volts but keeps the base formatting and the width-based Max.
    /// </summary>
    public class rtOxyVolts : PribeRaRTDType
    {
        public rtOxyVolts(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // 256 counts span 5 volts, so raw 128 gives 2.5. FormattedValue isn't overridden here,
            // so the base prints the double's default ToString with no fixed decimals.
            return (rawValue * 5 / 256.0);
        }
    }
    #endregion

    #region PSI
    /// <summary>
    /// Tenths, with a ceiling that can rise as readings come in.
    /// </summary>
    public class rtPSI : PribeRaRTDType
    {
        /// <summary>
        /// Set only here and never changed within the class, so the growth in ConvertedValue is
        /// always on.
        /// </summary>
        private bool scaleMax = true;
        //Allows the maximum to grow with the values read
        public rtPSI(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 30;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Integer division compares whole units: raw 355 gives 35, which is above 30, so Max
            // becomes 35 while 35.5 is returned. Max only ever grows and stays raised for the life
            // of this instance, which also changes later GetMaxY results.
            if (scaleMax && ((rawValue / 10) > this.Max))
                this.Max = rawValue / 10;
            return (rawValue / 10.0);
        }

        override public double GetMaxY(double maxDataSeries)
        {
            double r = maxDataSeries;
            // A series maximum above the current Max, or zero, uses Max itself.
            if (maxDataSeries > this.Max || maxDataSeries == 0)
                r = Max;
            else
            {
                int i = 0;
                // Otherwise returns even steps from 0 up to the current, possibly grown, Max: a
                // series maximum of 21.3 gives 22.
                for (; i <= Max; i = i + 2)
                {
                    if (i >= maxDataSeries)
                    {
                        break;
                    }
                }
                return i;
            }
            return r;
        }
    }
    #endregion

    #region AFR
    /// <summary>
    /// Reuses rtPSI completely: tenths, a growing Max and the even-step ceiling.
    /// </summary>
    public class rtAFR : rtPSI
    {
        public rtAFR(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
    }
    #endregion

    #region -64 to 192 - Really an 8bit 1/tres, see WECDefs file for further details

    /// <summary>
    /// Signed value stored with an offset of 64, range -64..192.
    /// </summary>
    public class rtCP64 : PribeRaRTDType
    {
        public rtCP64(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = -64;
            this.Max = 192;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Offset by 64 so raw 0..255 maps to -64..191.
            return ((double)rawValue - 64);
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            if (maxY != 0)
            {
                // Steps start at -64, so they land on -64, -54, ..., 26, 36: maxY 20 gives 26, not
                // 20 or 30. At 186 or above no step qualifies and Max 192 is used.
                for (int i = (int)Min; i <= Max; i += 10)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region rtCP64New
    /// <summary>
    /// Small signed values within the -64..64 range.
    /// </summary>
    public class rtCP64_New : PribeRaRTDType
    {
        public rtCP64_New(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = -64;
            this.Max = 64;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Values of 1000 and above are treated as wrapped negatives of a 16-bit counter.
            // Example: 65531 gives -5, and 0xFFFF gives -1.
            if (rawValue < 1000)
            {
                return rawValue;
            }
            else
            {
                return ((double)rawValue - 65536);
            }
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            if (maxY != 0)
            {
                // Steps run from -64 to 56 in tens: maxY 20 gives 26, and maxY at or above 56
                // gives Max 64.
                for (int i = (int)Min; i <= Max; i += 10)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region rtFalseTrue
    /// <summary>
    /// Boolean shown as text.
    /// </summary>
    public class rtFalseTrue : PribeRaRTDType
    {
        public rtFalseTrue(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            string rs = "TRUE";
            // Any nonzero raw count reads as TRUE; only 0 gives FALSE.
            if (ConvertedValue(readArea, ref rawValue) == 0)
                rs = "FALSE";
            return rs;
        }
    }
    #endregion

    #region ETCOperationMode
    /// <summary>
    /// Decoded through the base table: codes 0 to 6 map to a mode name, and any other raw value
    /// shows the base's invalid-value text.
    /// </summary>
    public class rtETCOperationMode : PribeRaRTDType
    {
        public rtETCOperationMode(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            ht.Add(0, "Driving");
            ht.Add(1, "Idle Speed Control");
            ht.Add(2, "Cruise Control");
            ht.Add(3, "Rev Limiter");
            ht.Add(4, "Traction Control");
            ht.Add(5, "Engine Start");
            ht.Add(6, "Vehicle Speed Limiter");
        }
    }
    #endregion

    #region ErrorTable
    /// <summary>
    /// Maps error codes 0 to 59 to text through the base table; codes from 60 up show the
    /// invalid-value text.
    /// </summary>
    public class rtErrorTable : PribeRaRTDType
    {

        public rtErrorTable(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            ht.Add(0, "No Error");
            ht.Add(1, "Error 1 undefined");
            ht.Add(2, "Error 2 undefined");
            ht.Add(3, "Error 3 undefined");
            ht.Add(4, "Error 4 undefined");
            ht.Add(5, "Error 5 undefined");
            ht.Add(6, "Error 6 undefined");
            ht.Add(7, "Error 7 undefined");
            ht.Add(8, "Error 8 undefined");
            ht.Add(9, "Error 9 undefined");
            ht.Add(10, "Error 10 undefined");
            ht.Add(11, "SYNC/REF Noise Error");
            ht.Add(12, "Closed Loop Error (Trim Limit)");
            ht.Add(13, "Idle Speed Control Error");
            ht.Add(14, "Error 14 undefined");
            ht.Add(15, "Error 15 undefined");
            ht.Add(16, "Error 16 undefined");
            ht.Add(17, "Error 17 undefined");
            ht.Add(18, "Error 18 undefined");
            ht.Add(19, "Error 19 undefined");
            ht.Add(20, "Error 20 undefined");
            ht.Add(21, "Throttle Position Voltage Low Error");
            ht.Add(22, "Throttle Position Voltage High Error");
            ht.Add(23, "Internal MAF/MAP Voltage Low Error");
            ht.Add(24, "Internal MAF/MAP Voltage High Error");
            ht.Add(25, "Air Temperature Voltage Low Error");
            ht.Add(26, "Air Temperature Voltage High Error");
            ht.Add(27, "Engine Temperature Voltage Low Error");
            ht.Add(28, "Engine Temperature Voltage High Error");
            ht.Add(29, "Error 29 undefined");
            ht.Add(30, "Error 30 undefined");
            ht.Add(31, "Lambda 1 Sensor Voltage Low Error");
            ht.Add(32, "Lambda 1 Sensor Voltage High Error");
            ht.Add(33, "Battery Voltage Low Error");
            ht.Add(34, "Battery Voltage High Error");
            ht.Add(35, "LPG Temperature Voltage Low Error");
            ht.Add(36, "LPG Temperature Voltage High Error");
            ht.Add(37, "Rack Position Voltage Low Error");
            ht.Add(38, "Rack Position Voltage High Error");
            ht.Add(39, "Error 39 undefined");
            ht.Add(40, "Error 40 undefined");
            ht.Add(41, "External MAF/MAP Voltage Low Error");
            ht.Add(42, "External MAF/MAP Voltage High Error");
            ht.Add(43, "Vehicle Speed Low Error");
            ht.Add(44, "Vehicle Speed High Error");
            ht.Add(45, "Load Frequency 1 Low Error");
            ht.Add(46, "Load Frequency 1 High Error");
            ht.Add(47, "Load Frequency 2 Low Error");
            ht.Add(48, "Load Frequency 2 High Error");
            ht.Add(49, "Error 49 undefined");
            ht.Add(50, "Error 50 undefined");
            ht.Add(51, "Error 51 undefined");
            ht.Add(52, "Error 52 undefined");
            ht.Add(53, "Error 53 undefined");
            ht.Add(54, "Error 54 undefined");
            ht.Add(55, "Error 55 undefined");
            ht.Add(56, "Error 56 undefined");
            ht.Add(57, "Error 57 undefined");
            ht.Add(58, "Error 58 undefined");
            ht.Add(59, "Error 59 undefined");
        }
    }
    #endregion

    #region ErrorTableV500
    /// <summary>
    /// Same code range 0 to 59 as rtErrorTable. Codes 39 and 49 name a second lambda sensor, 45 to
    /// 48 and 50 to 53 name speed/frequency inputs, and 54 to 59 stay placeholders.
    /// </summary>
    public class rtErrorTableV500 : PribeRaRTDType
    {
        public rtErrorTableV500(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            ht.Add(0, "No Error");
            ht.Add(1, "Error 1 undefined");
            ht.Add(2, "Error 2 undefined");
            ht.Add(3, "Error 3 undefined");
            ht.Add(4, "Error 4 undefined");
            ht.Add(5, "Error 5 undefined");
            ht.Add(6, "Error 6 undefined");
            ht.Add(7, "Error 7 undefined");
            ht.Add(8, "Error 8 undefined");
            ht.Add(9, "Error 9 undefined");
            ht.Add(10, "Error 10 undefined");
            ht.Add(11, "SYNC/REF Noise Error");
            ht.Add(12, "Closed Loop Error (Trim Limit)");
            ht.Add(13, "Idle Speed Control Error");
            ht.Add(14, "Error 14 undefined");
            ht.Add(15, "Error 15 undefined");
            ht.Add(16, "Error 16 undefined");
            ht.Add(17, "Error 17 undefined");
            ht.Add(18, "Error 18 undefined");
            ht.Add(19, "Error 19 undefined");
            ht.Add(20, "Error 20 undefined");
            ht.Add(21, "Throttle Position Voltage Low Error");
            ht.Add(22, "Throttle Position Voltage High Error");
            ht.Add(23, "Internal MAF/MAP Voltage Low Error");
            ht.Add(24, "Internal MAF/MAP Voltage High Error");
            ht.Add(25, "Air Temperature Voltage Low Error");
            ht.Add(26, "Air Temperature Voltage High Error");
            ht.Add(27, "Engine Temperature Voltage Low Error");
            ht.Add(28, "Engine Temperature Voltage High Error");
            ht.Add(29, "Error 29 undefined");
            ht.Add(30, "Error 30 undefined");
            ht.Add(31, "Lambda 1 Sensor Voltage Low Error");
            ht.Add(32, "Lambda 1 Sensor Voltage High Error");
            ht.Add(33, "Battery Voltage Low Error");
            ht.Add(34, "Battery Voltage High Error");
            ht.Add(35, "LPG Temperature Voltage Low Error");
            ht.Add(36, "LPG Temperature Voltage High Error");
            ht.Add(37, "Rack Position Voltage Low Error");
            ht.Add(38, "Rack Position Voltage High Error");
            ht.Add(39, "Lambda 2 Sensor Voltage Low Error");
            ht.Add(40, "Error 40 undefined");
            ht.Add(41, "External MAF/MAP Voltage Low Error");
            ht.Add(42, "External MAF/MAP Voltage High Error");
            ht.Add(43, "Vehicle Speed Low Error");
            ht.Add(44, "Vehicle Speed High Error");
            ht.Add(45, "Speed/Frequency 1 Low Error");
            ht.Add(46, "Speed/Frequency 1 High Error");
            ht.Add(47, "Speed/Frequency 2 Low Error");
            ht.Add(48, "Speed/Frequency 2 High Error");
            ht.Add(49, "Lambda 2 Sensor Voltage High Error");
            ht.Add(50, "Speed/Frequency 3 Low Error");
            ht.Add(51, "Speed/Frequency 3 High Error");
            ht.Add(52, "Speed/Frequency 4 Low Error");
            ht.Add(53, "Speed/Frequency 4 High Error");
            ht.Add(54, "Error 54 undefined");
            ht.Add(55, "Error 55 undefined");
            ht.Add(56, "Error 56 undefined");
            ht.Add(57, "Error 57 undefined");
            ht.Add(58, "Error 58 undefined");
            ht.Add(59, "Error 59 undefined");
        }
    }
    #endregion

    #region 0 -110% scaling - not used anywhere at the moment
    /// <summary>
    /// Unsigned percentage in which 256 counts span 107%.
    /// </summary>
    public class rtPc107 : PribeRaRTDType
    {
        public rtPc107(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = 0;
            this.Max = 110;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 255 gives about 106.6, and raw 128 gives 13696 / 256.0 = 53.5.
            return (rawValue * 107 / 256.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
        }
        override public double GetMaxY(double maxY)
        {
            double rd = Max;

            if (maxY != 0)
            {
                // Ten-step ceiling from 0: maxY 53.5 gives 60, and the last step is 110.
                for (int i = (int)Min; i <= Max; i += 10)
                {
                    if (i > maxY)
                    {
                        rd = i;
                        break;
                    }
                }
            }

            return rd;
        }
    }
    #endregion

    #region Signed Direct with no units - Signed Cold Start Pulse Width placeholder
    /// <summary>
    /// Signed 16-bit count shown as a whole number.
    /// </summary>
    public class rtSDirect : PribeRaRTDType
    {
        //Currently used for the cold start pulsewidth
        public rtSDirect(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // The low 16 bits are taken as signed: raw 0xFFF6 gives -10, printed with no decimals.
            Int16 v = (Int16)rawValue;
            return Convert.ToDouble(v);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region Signed Integer 10bit Precison with PointMove - this is if there is a real int16 somewhere (apex waste etc)

    /// <summary>
    /// One 16-bit word holds both a decimal point position and a signed value.
    /// </summary>
    public class rtSIntPM1024DP : PribeRaRTDType
    {
        public rtSIntPM1024DP(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Min = -1024;
            this.Max = 1023;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            byte pointMove = 0;
            rawValue = RawValue(readArea);
            // Bits 13 and 14 give how many places to shift the decimal point; raw 0x2064 has
            // pointMove 1.
            pointMove = (byte)((rawValue >> 13) & 0x03);
            ushort s = (ushort)rawValue;
            Int16 i = (short)s;
            // Bit 15 is the sign. For negatives, bits 13 and 14 are forced to 1, and for
            // positives, to 0, so the point bits are replaced by sign extension and the short
            // holds only the value. Example: 0x2064 becomes 0x0064 = 100, and 0xBFF6 becomes
            // 0xFFF6 = -10.
            if ((i & 0x8000) != 0)
            {
                s = (ushort)(s | 0x6000);
                i = (short)s;
            }
            else
            {
                s = (ushort)(s & 0x9FFF);
                i = (short)s;
            }

            // Divides by 10 raised to pointMove: 100 with pointMove 1 gives 10.0, and 0xBFF6,
            // which also has pointMove 1, gives -1.0.
            switch (pointMove)
            {
                case 0:
                    return (i / 1.0);
                case 1:
                    return (i / 10.0);
                case 2:
                    return (i / 100.0);
                case 3:
                    return (i / 1000.0);
                default:
                    return (i / 1.0);
            }
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            byte pointMove = 0;
            rawValue = RawValue(readArea);
            // Reads the point position again so the printed decimals match it; pointMove 2 prints
            // two places. RawValue runs twice, here and again inside ConvertedValue.
            pointMove = (byte)((rawValue >> 13) & 0x03);

            switch (pointMove)
            {
                case 0:
                    return string.Format("{0:0}", ConvertedValue(readArea, ref rawValue));
                case 1:
                    return string.Format("{0:0.0}", ConvertedValue(readArea, ref rawValue));
                case 2:
                    return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
                case 3:
                    return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
                default:
                    return string.Format("{0:0}", ConvertedValue(readArea, ref rawValue));
            }
        }
    }
    #endregion

    #region For ETC setpoint frequency
    /// <summary>
    /// Multiplies the count by four and keeps the base formatting.
    /// </summary>
    public class rtFreq1020 : PribeRaRTDType
    {
        public rtFreq1020(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }

        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 255 gives 1020.
            return (double)(rawValue * 4);
        }
    }
    #endregion

    #region Degree which is in Ms related units from the ECU
    /// <summary>
    /// Degrees scaled from a millisecond-based count, with three decimals.
    /// </summary>
    public class rtMsDeg : PribeRaRTDType
    {

        //Needs another MSpwm 1 bit in from liveGraphs to get the 180 if it's needed
        public rtMsDeg(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Multiplies by 2.88, using an integer multiply followed by a double divide: raw 100
            // gives 288000 / 1000.0 = 288.000.
            return (rawValue * 2880 / 1000.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region 16uSec0 * Ms - a bit like TICS
    /// <summary>
    /// Count in 0.016 steps, shown with three decimals.
    /// </summary>
    public class rt16uSmS : PribeRaRTDType
    {
        public rt16uSmS(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 1000 gives 16.000.
            return (double)(rawValue * 0.016);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region 10bit range 0-5 volt

    /// <summary>
    /// 10-bit converter reading over 0 to 5 volts.
    /// </summary>
    public class rtAD5Volts10bit : PribeRaRTDType
    {
        public rtAD5Volts10bit(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Max = 5;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // 1024 counts span 5 volts, so raw 512 gives 2.500.
            return (double)(rawValue * 5 / 1024.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.000}", ConvertedValue(readArea, ref rawValue));
        }
        /// <summary>
        /// The axis ceiling is always 5, whatever the series maximum is.
        /// </summary>
        override public double GetMaxY(double maxDataSeries)
        {
            return Max;
        }
    }
    #endregion

    #region 0 - 5 volt - Oxygen Sensor (obsolete), Digital IDLE? us

    /// <summary>
    /// 8-bit converter reading over 0 to 5 volts.
    /// </summary>
    public class rtAD5Volts : PribeRaRTDType
    {
        public rtAD5Volts(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
            this.Max = 5;
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // 256 counts span 5 volts, so raw 128 gives 2.50.
            return (double)(rawValue * 5 / 256.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
        override public double GetMaxY(double maxDataSeries)
        {
            double r = maxDataSeries;
            // A series maximum between 0 and 5 is returned unchanged, so the axis fits the data
            // exactly; a maximum above 5, or zero, uses 5.
            if (maxDataSeries > this.Max || maxDataSeries == 0)
                r = Max;
            return r;
        }
    }
    #endregion

    #region Bit Field (1-8, 9-16)
    /// <summary>
    /// Shows each bit of the value as a 0 or 1 character.
    /// </summary>
    public class rtBitfield : PribeRaRTDType
    {
        public rtBitfield(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            string rs = "";
            // Uses the base conversion, so r is the plain count.
            double r = ConvertedValue(readArea, ref rawValue);

            // Width 1 prints 8 characters with the most significant bit first: 0xA5 gives
            // 10100101.
            if (Size == 1)
            {
                byte i = Convert.ToByte(r);
                for (int j = 7; j >= 0; j--)
                {
                    if (((1 << j) & i) != 0)
                        rs = rs + "1";
                    else
                        rs = rs + "0";
                }
            }
            // Width 2 prints 16 characters in the same order; any other width returns an empty
            // string.
            if (Size == 2)
            {
                ushort i = Convert.ToUInt16(r);
                for (int j = 15; j >= 0; j--)
                {
                    if (((1 << j) & i) != 0)
                        rs = rs + "1";
                    else
                        rs = rs + "0";
                }
            }
            return rs;
        }
    }
    #endregion

    #region 0-10 volts
    /// <summary>
    /// 8-bit converter reading over 0 to 10 volts.
    /// </summary>
    public class rtAD10Volts : PribeRaRTDType
    {
        public rtAD10Volts(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // 256 counts span 10 volts, so raw 128 gives 5.00.
            return (double)(rawValue * 10 / 256.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region 0-4 - S12 TPIO
    /// <summary>
    /// Count divided by 256 and shown with two decimals.
    /// </summary>
    public class rtMilliS : PribeRaRTDType
    {
        public rtMilliS(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);
            // 16/4096 equals 1/256: raw 1024 gives 4.00, and raw 256 gives 1.00.
            return (double)(rawValue * 16 / 4096.0);
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0.00}", ConvertedValue(readArea, ref rawValue));
        }
    }
    #endregion

    #region MC9S12 Time Of Flight - not really used
    /// <summary>
    /// Time value in which each count is a large fixed step, shown as a whole number.
    /// </summary>
    public class rtTOFs : PribeRaRTDType
    {
        //Inputs are 10Mhz.  See the TPIO defines in MC9S12DP512.h
        public rtTOFs(UInt16 baseOffset, UInt16 size)
            : base(baseOffset, size)
        {
        }
        override public double ConvertedValue(byte[] readArea, ref UInt32 rawValue)
        {
            rawValue = RawValue(readArea);

            // Each count is 65536 * 8 / 1,000,000 = 0.524288: raw 10 gives 5.24288, which prints
            // as 5.
            return (double)rawValue * 65536 * 8 / 1000000.0;
        }
        override public string FormattedValue(byte[] readArea, ref UInt32 rawValue)
        {
            return string.Format("{0:0}", ConvertedValue(readArea, ref rawValue)); ;
        }
    }


    #endregion
}
