/*
 * Converters for runtime values. Each one turns the raw number that the base class extracts from a
 * read block into an engineering value using a fixed scale.
 */
namespace PribeRa
{
    public class rtRPM15: PribeRaRTDType
    {
        public rtRPM15(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {

        }

        public override double ConvertedValue(byte[] readArea, ref uint rawValue)
        {
            rawValue = RawValue(readArea);
            // The scale is 15.625: raw 64 gives 1000.0, which is shown as "1000.000".
            return ((double)rawValue) * 15.625;
        }

        public override string  FormattedValue(byte[] readArea, ref uint rawValue)
        {
            return string.Format("{0:0.000}", this.ConvertedValue(readArea, ref rawValue));
        }


    }

    public class rtLoad : PribeRaRTDType
    {
        public rtLoad(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {

        }

        public override double ConvertedValue(byte[] readArea, ref uint rawValue)
        {
            rawValue = RawValue(readArea);
            // The product is formed as a uint and then divided as a double, so nothing is
            // truncated: raw 128 gives 14720 / 256 = 57.5.
            return ((double)(rawValue * 115) / 256);
        }

        public override string  FormattedValue(byte[] readArea, ref uint rawValue)
        {
            return string.Format("{0:0.0}", this.ConvertedValue(readArea, ref rawValue));
        }
    }

    public class rtRPM500 : PribeRaRTDType
    {


        public rtRPM500(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {

        }

        public override double ConvertedValue(byte[] readArea, ref uint rawValue)
        {
            rawValue = RawValue(readArea);
            // Raw 6 gives 3000. This class has no FormattedValue override, so formatting comes
            // from the base class.
            return ((double)(rawValue * 500));

        }
    }

    /// <summary>
    /// Adds nothing to the base type, so every conversion uses the base behaviour.
    /// </summary>
    public class rtDummy: PribeRaRTDType
    {
        public rtDummy(ushort baseOffset, ushort size)
            : base(baseOffset, size)
        {

        }
    }
}
