/*
 * Holds a block of bytes with a 16-bit offset. The constructor copies the caller's array, so later
 * changes to that array don't reach Data.
 */
using System;

namespace CalroRen
{
    public class ECUUpdate
    {
        private byte[] d;
        private ushort o;

        public byte[] Data
        {
            get { return d; }
        }

        public ushort Offset
        {
            get { return o; }
        }

        public ECUUpdate(ushort offset, byte[] data)
        {
            this.o = offset;
            this.d = new byte[data.Length];
            Array.Copy(data, 0, d, 0, d.Length);
        }
    }
}
