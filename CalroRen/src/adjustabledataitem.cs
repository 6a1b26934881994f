/*
 * Holds one adjustable entry, either a single value or a grid of cells, that sits at Offset inside
 * a byte map, and converts between those map bytes, display text and write-back buffers. Setup
 * runs through strOffset, strSize, strType, setECUDataType and SetXAxis/SetYAxis, which build the
 * WolfDataType and GridAxis objects from class names. For tables, InitECUValues must run after the
 * axes are set. Reads reverse each multi-byte value before BitConverter, cache it in the scalar
 * fields or the [x, y] arrays, and format it through the data type. Edits change those caches
 * through Increment, Decrement and VerifyValue, and GetBuffer turns them back into bytes in map
 * order.
 */
using System;
using System.Windows.Forms;

namespace CalroRen
{
    public class AdjustableDataItem
    {

        /// <summary>
        /// Only the iMilliSecond branch of the table Increment uses this. Raw cell values are
        /// capped at this number, which is also the divisor in the display scale u * 32 /
        /// rawFuelMax, so a capped cell shows as 32.00.
        /// </summary>
        public const double rawFuelMax = 8191;

        public object Tag
        {
            get { return obj; }
            set { obj = value; }
        }
        public string SavedValue
        {
            get
            {
                return sv;
            }
            set
            {
                sv = value;
            }
        }

        private object obj = null;
        private string m_strName = "";
        private string m_strVisibility = "";
        private string m_strVersionFrom = "";

        /// <summary>
        /// Per-cell caches for table items, indexed [x, y], with the first dimension sized by
        /// xAxis.Count. Which array is used follows ECUDataType.BytesNeeded (1, 2 or 4, with
        /// l32Float choosing the float array). They stay null until InitECUValues allocates them.
        /// </summary>
        private byte[,] ecuValues8 = null;
        // For the MAP or other things that have X depndent on Y
        private ushort[,] ecuValues16 = null;
        private uint[,] ecuValues32 = null;
        private float[,] ecuValuesFloat = null;


        /// <summary>
        /// Scalar counterparts for single-value items. SetValue(byte[]), VerifyValue and the
        /// parameterless Increment/Decrement update whichever field matches the active data type's
        /// width, and GetBuffer() and LastECUValue read it back. ecuString holds the text for types
        /// wider than four bytes.
        /// </summary>
        private uint ecuValue32;
        private ushort ecuValue16;
        private byte ecuValue8;
        private float ecuValueFloat;
        private string ecuString = "";

        private string sv = "";// saved value is in our base units for display
        private string lv = "";// last value is the formatted format value
        private int fw = 0;
        private WolfTreeNode p;//parent tree nodes or null
        public string LastValue
        {
            get
            {
                return lv;
            }
        }
        public string Text
        {
            get
            {
                // Switch-point and hysteresis types take their text from the auxiliary
                // ECUDataTypeToUse. If that has not been assigned, dt is null and reading Text
                // throws NullReferenceException; SetValue(byte[]) checks for this case and shows a
                // message instead.
                WolfDataType dt = ((ecuDT is bMultiInputSwitchPoint) || (ecuDT is bMultiInputHysteresis)) ? ecuDTToUse : ecuDT;
                return dt.Text;
            }
        }
        private string cn = null;
        public string HelpText
        {
            get
            {
                return ht;
            }
            set
            {
                ht = value;
            }
        }
        private string ht = "";
        private string nn = "";

        private string m_strECUDataType = "";
        private string m_strAxisX = "";
        private string m_strAxisY = "";

        public int ECUFirmwareVersion
        {
            get
            {
                return fw;
            }
            set
            {
                fw = value;
            }
        }
        public string Visibility
        {
            get
            {
                return m_strVisibility;
            }
            set
            {
                m_strVisibility = value;
            }
        }

        /// <summary>
        /// Stores only the name, visibility and version-from text. The type, axes, offset and size
        /// are set afterwards through setECUDataType, SetXAxis, SetYAxis, strOffset and strSize.
        /// </summary>
        public AdjustableDataItem(string n, string v, string vf)
        {
            m_strName = n;
            m_strVisibility = v;
            m_strVersionFrom = vf;

        }
        public WolfTreeNode ParentFolder
        {
            get
            {
                return p;
            }
            set
            {
                p = value;
            }
        }
        public bool IsMulti3DInputAxis
        {
            get
            {
                // True when either axis is an xMultiInput32 or a yMultiInput32 instance;
                // IsMulti2DInputAxis checks only the x axis, for xMultiInput128.
                return (xAxis is xMultiInput32) || (yAxis is yMultiInput32);
            }

        }

        public bool IsMulti2DInputAxis
        {
            get
            {
                return (xAxis is xMultiInput128);
            }
        }

        public string FormName
        {
            get
            {
                String str = null;
                // Only the immediate parent folder is consulted. With no parent, or a parent whose
                // FormName is null, the result is null. The local p shadows the field of the same
                // name but reads it through ParentFolder.
                WolfTreeNode p = this.ParentFolder;
                if ((p != null) && (p.FormName != null))
                {
                    str = p.FormName;
                }
                return str;
            }
        }

        public int FindCol(double d)
        {
            for (int i = 0; i < this.xAxis.Count; i++)
            {
                if (Convert.ToDouble(this.xAxis.Data[i]) == d)
                {
                    return i;
                }
            }
            return -1;
        }

        public int FindRow(double d)
        {
            for (int i = 0; i < this.yAxis.Count; i++)
            {
                if (Convert.ToDouble(this.yAxis.Data[i]) == d)
                {
                    return i;
                }
            }
            return -1;
        }

        public string ControlName
        {
            get
            {
                return cn;
            }
            set
            {
                cn = value;
            }
        }
        public void InitECUValues()
        {
            // Allocates the per-cell cache sized [xAxis.Count, yAxis.Count] for the data type's
            // width. Both axes must already exist, or reading Count throws. Arrays that already
            // exist are kept as they are, so a second call does not clear cached values. Types
            // wider than four bytes match no case and allocate nothing.
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;

            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    if (ecuValues8 == null)
                        ecuValues8 = new byte[iXSize, iYSize];
                    break;
                case 2:
                    if (ecuValues16 == null)
                        ecuValues16 = new ushort[iXSize, iYSize];
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        if (ecuValuesFloat == null)
                        {
                            ecuValuesFloat = new float[iXSize, iYSize];
                        }
                        else
                        {
                            if (ecuValues32 == null)
                            {
                                ecuValues32 = new uint[iXSize, iYSize];
                            }
                        }
                    }
                    break;

            }

        }

        public bool TextType
        {
            get
            {
                bool text = false;
                // Types wider than four bytes count as text. SetValue, VerifyValue and GetBuffer()
                // route them through ecuString instead of a numeric field and skip the byte
                // reversal.
                if (ECUDataType.BytesNeeded > 4)
                {
                    text = true;
                }
                return text;
            }
        }

        public WolfDataType GetAssociatedDataType(byte[] map)
        {
            // Only bMultiInputVariable reads its selector byte at Offset. The string FormatValue
            // returns is discarded, so the call matters only for whatever FormatValue does to the
            // data type before AssociatedDataType is read. Other types return AssociatedDataType
            // without touching map.
            if ((ECUDataType is bMultiInputVariable))
            {
                ecuValue8 = Convert.ToByte(map[Offset]);
                ECUDataType.FormatValue(ecuValue8);
            }
            return ECUDataType.AssociatedDataType;
        }

        public GridAxis GetXAxis(byte[] map)
        {
            // Same pattern as GetAssociatedDataType, accepting both bMultiInputAxis and
            // bMultiInputAxis128, then returning the type's AssociatedAxis. The overload
            // SetYAxis(byte[]) below accepts only bMultiInputAxis.
            if ((ECUDataType is bMultiInputAxis) || (ECUDataType is bMultiInputAxis128))
            {
                ecuValue8 = Convert.ToByte(map[Offset]);
                ECUDataType.FormatValue(ecuValue8);
            }
            return ECUDataType.AssociatedAxis;
        }
        public GridAxis SetYAxis(byte[] map)
        {
            if (ECUDataType is bMultiInputAxis)
            {
                ecuValue8 = Convert.ToByte(map[Offset]);
                ECUDataType.FormatValue(ecuValue8);
            }
            return ECUDataType.AssociatedAxis;
        }

        public string SetValue(byte[] map)
        {
            // Reads the single value at Offset into the matching scalar field, formats it and
            // records the text in lv. Switch-point and hysteresis items format with
            // ECUDataTypeToUse; the two checks below stop with a message and return placeholder
            // text when it is missing.
            WolfDataType dt = ((ecuDT is bMultiInputSwitchPoint) || (ecuDT is bMultiInputHysteresis)) ? ecuDTToUse : ecuDT;
            byte[] ecuBytes = null;
            string strText = "";
            int iErrOffset = 0;
            if ((ecuDT is bMultiInputSwitchPoint) && (this.ecuDTToUse == null))
            {
                MessageBox.Show("A bMultiInputSwitchPoint type has been referenced but not Setup. Please Call GALRILOR.");
                strText = "Call GALRILOR";
                return strText;
            }
            if ((ecuDT is bMultiInputHysteresis) && (this.ecuDTToUse == null))
            {
                MessageBox.Show("A bMultiInputHysteresis type has been referenced but not Setup. Please Call GALRILOR.");
                strText = "Call GALRILOR";
                return strText;
            }
            
            try
            {
                int i; // this is only for limited types such as decimal offset
                // Multi-byte numeric values are copied in reverse so that BitConverter, on a
                // little-endian host, reads the map's most significant byte first. For example,
                // map bytes 0x12, 0x34 become ecuBytes {0x34, 0x12}, and ToUInt16 gives 0x1234.
                // iErrOffset follows the index being read so the catch can report it.
                if ((TextType == false) && (dt.BytesNeeded != 1))
                {
                    ecuBytes = new byte[dt.BytesNeeded];
                    for (i = 0; i < ecuBytes.Length; i++)
                    {
                        iErrOffset = Offset + i;
                        ecuBytes[ecuBytes.Length - i - 1] = map[Offset + i];
                    }
                }
                switch (dt.BytesNeeded)
                {
                    case 1:
                        ecuValue8 = Convert.ToByte(map[Offset]);
                        strText = dt.FormatValue(ecuValue8);
                        break;
                    case 2:
                        ecuValue16 = BitConverter.ToUInt16(ecuBytes, 0);
                        strText = dt.FormatValue(ecuValue16);
                        break;
                    case 4:
                        if (dt is l32Float)
                        {
                            ecuValueFloat = BitConverter.ToSingle(ecuBytes, 0);
                            strText = dt.FormatValue(ecuValueFloat);
                        }
                        else
                        {
                            ecuValue32 = BitConverter.ToUInt32(ecuBytes, 0);
                            strText = dt.FormatValue(ecuValue32);
                        }
                        break;
                    default:
                        // Text path: control characters, NUL included, are dropped, and the rest
                        // are packed to the front of a fresh zero-filled buffer whose trailing
                        // zeros TrimEnd then removes. For map bytes 'A', 'B', 0x00, 'C' the buffer
                        // becomes 'A', 'B', 'C', 0 and the result is "ABC". The text is also kept
                        // in ecuString for GetBuffer().
                        ecuBytes = new byte[dt.BytesNeeded];
                        char[] ch = { (char)0 };
                        int k = 0;
                        for (i = 0; i < dt.BytesNeeded; i++)
                        {
                            if (!Char.IsControl(Convert.ToChar(map[Offset + i])))
                            {
                                ecuBytes[k++] = map[Offset + i];
                            }
                        }
                        strText = System.Text.Encoding.ASCII.GetString(ecuBytes);
                        strText = strText.TrimEnd(ch);
                        ecuString = strText;
                        break;
                }

            }
            catch
            {
                // Any exception in the try, such as an index past the end of map, shows the offset
                // and map length. strText keeps whatever it held at that point, usually empty, and
                // that value is still stored in lv and returned.
                MessageBox.Show("Invalid Map Location " + iErrOffset.ToString() + " The map is only " + map.Length.ToString() + " bytes long. Please Contact GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            lv = strText;
            return strText;
            
        }

        /// <summary>
        /// Reads one table cell and returns the data type's TestValue verdict. wv receives the raw
        /// value on the integer paths and is left unchanged for l32Float; max is filled by the data
        /// type. The offset here is row * xSize * bytes + col * bytes from index 0 of map, with no
        /// Offset added and no row flip, unlike GetValue(j, i, map). For 16 columns of 2 bytes, row
        /// 1, col 3 gives 32 + 6 = 38. There is no try block, so an out-of-range index throws to
        /// the caller.
        /// </summary>
        public bool TestValue(byte[] map, int col, int row, ref uint wv, ref uint max)
        {
            bool bRet = true;
            byte[] ecuBytes = new byte[ECUDataType.BytesNeeded];
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            int i;
            ushort bytes = ECUDataType.BytesNeeded;

            int iOffset = row * iXSize * bytes + col * bytes;
            for (i = 0; i < ecuBytes.Length; i++)
            {
                ecuBytes[ecuBytes.Length - i - 1] = map[iOffset + i];
            }

            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    ecuValue8 = Convert.ToByte(ecuBytes[0]);
                    wv = ecuValue8;
                    bRet = ECUDataType.TestValue(ecuValue8, ref max);
                    break;
                case 2:
                    ecuValue16 = BitConverter.ToUInt16(ecuBytes, 0);
                    wv = ecuValue16;
                    bRet = ecuDT.TestValue(ecuValue16, ref max);
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        ecuValueFloat = BitConverter.ToSingle(ecuBytes, 0);
                        bRet = ECUDataType.TestValue(ecuValueFloat, ref max);
                    }
                    else
                    {
                        wv = ecuValue32 = BitConverter.ToUInt32(ecuBytes, 0);
                        bRet = ECUDataType.TestValue(ecuValue32, ref max);
                    }
                    break;

            }
            return bRet;
        }

        /// <summary>
        /// Single-value form of TestValue. It reads at Offset with the same byte reversal, the same
        /// wv rule for l32Float and the same lack of exception handling as the table form.
        /// </summary>
        public bool TestValue(byte[] map, ref uint wv, ref uint max)
        {
            bool bRet = true;
            byte[] ecuBytes = new byte[ECUDataType.BytesNeeded];
            int i;
            for (i = 0; i < ecuBytes.Length; i++)
            {
                ecuBytes[ecuBytes.Length - i - 1] = map[this.Offset + i];
            }

            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    ecuValue8 = Convert.ToByte(ecuBytes[0]);
                    wv = ecuValue8;
                    bRet = ECUDataType.TestValue(ecuValue8, ref max);
                    break;
                case 2:
                    ecuValue16 = BitConverter.ToUInt16(ecuBytes, 0);
                    wv = ecuValue16;
                    bRet = ECUDataType.TestValue(ecuValue16, ref max);
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        ecuValueFloat = BitConverter.ToSingle(ecuBytes, 0);
                        bRet = ECUDataType.TestValue(ecuValueFloat, ref max);
                    }
                    else
                    {
                        wv = ecuValue32 = BitConverter.ToUInt32(ecuBytes, 0);
                        bRet = ECUDataType.TestValue(ecuValue32, ref max);
                    }
                    break;

            }
            return bRet;
        }
        public string GetValue(byte[] map)
        {
            // Formats the single value at Offset without storing it in any field or in lv, unlike
            // SetValue(byte[]). Widths other than 1, 2 and 4 return empty text. A read past the
            // end of map is reported in a message box and also returns empty text.
            ushort iSize = ECUDataType.BytesNeeded;
            byte[] ecuBytes = new byte[iSize];
            string strText = "";
            int i;
            int iErrOffset = 0;
            try
            {
                // we need to reverse the bytes for the wolf
                for (i = 0; i < ecuBytes.Length; i++)
                {
                    iErrOffset = Offset + i;
                    ecuBytes[ecuBytes.Length - i - 1] = map[iErrOffset];
                }
                switch (iSize)
                {
                    case 1:
                        byte b1 = Convert.ToByte(ecuBytes[0]);
                        strText = ECUDataType.FormatValue(b1);
                        break;
                    case 2:
                        UInt16 s2 = BitConverter.ToUInt16(ecuBytes, 0);
                        strText = ECUDataType.FormatValue(s2);
                        break;
                    case 4:
                        if (ECUDataType is l32Float)
                        {
                            strText = ECUDataType.FormatValue(BitConverter.ToSingle(ecuBytes, 0));
                        }
                        else
                        {
                            strText = ECUDataType.FormatValue(BitConverter.ToUInt32(ecuBytes, 0));
                        }
                        break;
                }

            }
            catch
            {
                MessageBox.Show("An Offset of " + iErrOffset.ToString() + " has been accessed. The map file is only " + map.Length.ToString() + " Long. Please call GALRILOR ", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return strText;




        }
        /// <summary>
        /// Converts a 1-based row and column into an absolute map offset, where row 1 is the last
        /// row stored. For 10 rows of 16 two-byte cells, row 1, col 1 gives 9 * 16 * 2 + 0 + Offset
        /// = 288 + Offset, and row 10, col 1 gives Offset. The int result is cast to ushort, so
        /// offsets past 65535 wrap.
        /// </summary>
        public ushort GetOffset(int row, int col)
        {
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort bytes = ECUDataType.BytesNeeded;
            int limit = Offset; // aadjust this for the header
            int iOffset = (iYSize - 1 - (row - 1)) * iXSize * bytes + (col - 1) * bytes + limit;

            return (UInt16)iOffset;

        }

        /// <summary>
        /// Returns the raw unsigned cell at row i, column j, using the same bottom-up row layout as
        /// GetValue(j, i, map). The 4-byte path does not treat l32Float separately, so a float cell
        /// comes back as its bit pattern. On a read past the end a message is shown and 0 is
        /// returned.
        /// </summary>
        public uint GetECUValue(int i, int j, byte[] map)
        {
            uint u = 0;
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort bytes = ECUDataType.BytesNeeded;

            int iOffset = (iYSize - 1 - i) * iXSize * bytes + j * bytes + Offset;
            int iErrOffset = 0;
            try
            {
                byte[] buf = new byte[bytes];
                int k;
                // we need to reverse the bytes for the wolf
                for (k = 0; k < buf.Length; k++)
                {
                    iErrOffset = iOffset + k;
                    buf[buf.Length - k - 1] = map[iErrOffset];
                }

                switch (ECUDataType.BytesNeeded)
                {
                    case 1:
                        u = Convert.ToByte(buf[0]);
                        break;
                    case 2:
                        u = BitConverter.ToUInt16(buf, 0);
                        break;
                    case 4:
                        u = BitConverter.ToUInt32(buf, 0);
                        break;
                }
            }
            catch
            {
                MessageBox.Show("Error Accessing map location " + iErrOffset.ToString() + " Map is only " + map.Length.ToString() + " bytes long. Call GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return u;
        }

        /// <summary>
        /// Raw value of a single item at Offset, reversed like the other readers and widened to
        /// uint. Widths other than 1, 2 and 4 return 0.
        /// </summary>
        public uint GetECUValue(byte[] map)
        {
            uint retVal = 0;
            byte[] ecuBytes = new byte[ECUDataType.BytesNeeded];
            int errOffset = 0;
            try
            {
                // we need to reverse the bytes for the wolf
                for (int i = 0; i < ecuBytes.Length; i++)
                {
                    ecuBytes[ecuBytes.Length - i - 1] = map[Offset + i];
                }
                switch (ECUDataType.BytesNeeded)
                {
                    case 1:
                        retVal = Convert.ToByte(ecuBytes[0]);
                        break;
                    case 2:
                        retVal = BitConverter.ToUInt16(ecuBytes, 0);
                        break;
                    case 4:
                        retVal = BitConverter.ToUInt32(ecuBytes, 0);
                        break;
                }

            }
            catch
            {
                MessageBox.Show("Error Accessing map location " + errOffset.ToString() + " Map is only " + map.Length.ToString() + " bytes long. Call GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return retVal;

        }
        /// <summary>
        /// Stores an already-parsed value into the cell cache only; map is not modified, and
        /// GetBuffer(x, y) later turns the cell into bytes. obj is unboxed with a cast, so it must
        /// hold exactly a byte, UInt16, float or uint to match the data type, as
        /// VerifyValue(string, ref object) produces. A boxed int, for example, throws
        /// InvalidCastException. The argument order (j, i) is column then row, matching the [x, y]
        /// arrays.
        /// </summary>
        public void SetValue(int j, int i, object obj)
        {
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort bytes = ECUDataType.BytesNeeded;

            int limit = Offset + 2; // aadjust this for the header
            int iOffset = (iYSize - 1 - i) * iXSize * bytes + j * bytes + limit;

            
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    ecuValues8[j, i] = (byte)obj;
                    break;
                case 2:
                    ecuValues16[j, i] = (UInt16)obj;
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        ecuValuesFloat[j, i] = (float)obj;
                    }
                    else
                    {
                        ecuValues32[j, i] = (uint)obj;
                    }
                    break;
            }
            

        }
        /// <summary>
        /// Reads cell (column j, row i) from map and, when InitECUValues has allocated the matching
        /// array, copies the raw value into the cache before formatting it. This is the step that
        /// fills the cache used by the table Increment, Decrement and GetBuffer(x, y). Rows count
        /// up from the last one stored: with 10 rows of 16 one-byte cells, i = 0, j = 2 reads map[9
        /// * 16 + 2 + Offset] = map[146 + Offset].
        /// </summary>
        public string SetValue(int j, int i, byte[] map)
        {
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort bytes = ECUDataType.BytesNeeded;
            string strText = "";
            int limit = Offset; // aadjust this for the header
            int iOffset = (iYSize - 1 - i) * iXSize * bytes + j * bytes + limit;
            int errOffset = 0;
            try
            {
                byte[] buf = new byte[bytes];
                int k;
                // we need to reverse the bytes for the wolf
                for (k = 0; k < buf.Length; k++)
                {
                    errOffset = iOffset + k;
                    buf[buf.Length - k - 1] = map[errOffset];
                }
                switch (bytes)
                {
                    case 1:
                        byte b1 = Convert.ToByte(buf[0]);
                        if (ecuValues8 != null)
                            ecuValues8[j, i] = b1;
                        strText = ECUDataType.FormatValue(b1);
                        break;
                    case 2:
                        UInt16 s2 = BitConverter.ToUInt16(buf, 0);
                        if (ecuValues16 != null)
                            ecuValues16[j, i] = s2;
                        strText = ECUDataType.FormatValue(s2);
                        break;
                    case 4:
                        if (ECUDataType is l32Float)
                        {
                            float f2 = BitConverter.ToSingle(buf, 0);
                            if (ecuValuesFloat != null)
                                ecuValuesFloat[j, i] = f2;
                            strText = ECUDataType.FormatValue(f2);
                        }
                        else
                        {
                            UInt32 i2 = BitConverter.ToUInt32(buf, 0);
                            if (ecuValues32 != null)
                                ecuValues32[j, i] = i2;
                            strText = ECUDataType.FormatValue(i2);
                        }
                        break;
                }

            }
            catch
            {
                MessageBox.Show("Invalid Map Location " + errOffset.ToString() + " The map is only " + map.Length.ToString() + " bytes long. Please Contact GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return strText;
        }
        /// <summary>
        /// Same read and offset rule as SetValue(int, int, byte[]), but it leaves the cache
        /// untouched, so it only formats what map currently holds.
        /// </summary>
        public string GetValue(int j, int i,byte[] map)
        {
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort bytes = ECUDataType.BytesNeeded;
            string strText = "";
            int limit = Offset; // aadjust this for the header
            int iOffset = (iYSize - 1 - i) * iXSize * bytes + j * bytes + limit;
            int errOffset = 0;
            try
            {
                byte[] buf = new byte[bytes];
                int k;
                // we need to reverse the bytes for the wolf
                for (k = 0; k < buf.Length; k++)
                {
                    errOffset = iOffset + k;
                    buf[buf.Length - k - 1] = map[errOffset];
                }
                switch (bytes)
                {
                    case 1:
                        byte b1 = Convert.ToByte(buf[0]);
                        strText = ECUDataType.FormatValue(b1);
                        break;
                    case 2:
                        UInt16 s2 = BitConverter.ToUInt16(buf, 0);
                        strText = ECUDataType.FormatValue(s2);
                        break;
                    case 4:
                        if (ECUDataType is l32Float)
                        {
                            float f2 = BitConverter.ToSingle(buf, 0);
                            strText = ECUDataType.FormatValue(f2);
                        }
                        else
                        {
                            UInt32 i2 = BitConverter.ToUInt32(buf, 0);
                            strText = ECUDataType.FormatValue(i2);
                        }
                        break;
                }

            }
            catch
            {
                MessageBox.Show("Invalid Map Location " + errOffset.ToString() + " The map is only " + map.Length.ToString() + " bytes long. Please Contact GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return strText;

        }
        /// <summary>
        /// Steps one cached cell and returns the new display text. x is the column and y the row,
        /// matching the [x, y] cache layout. changed is false when the step leaves the value where
        /// it was.
        /// </summary>
        public string Increment(int x, int y, ref bool changed,bool bShift)
        {
            string strText = "";
            changed = false;
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    // Reads the cache made by InitECUValues and filled by SetValue; calling before
                    // that throws on the null array. changed is set only on the 1-byte and 2-byte
                    // paths.
                    byte b1 = ecuValues8[x, y];
                    byte b2 = ecuValues8[x, y];
                    strText = ECUDataType.Increment(ref b2, (bool)bShift);
                    // The data type adjusts the copy b2 through ref, and the cache is written only
                    // when b2 differs from the original b1.
                    if (b1 != b2)
                    {
                        changed = true;
                        ecuValues8[x, y] = b2;
                    }
                    break;
                case 2:
                    // Millisecond tables are stepped here in raw counts instead of by the data
                    // type, and changed is not set on the 4-byte paths below.
                    if (ECUDataType is iMilliSecond)
                    {
                        // The step is done on a uint so it cannot wrap: shift adds 16, otherwise 1
                        // is added, and anything above rawFuelMax is clamped. From 8185, a shifted
                        // step gives 8201, which is clamped to 8191 and shown as "32.00". From
                        // 4096, an unshifted step gives 4097, shown as "16.01" (4097 * 32 / 8191 =
                        // 16.006).
                        uint u16 = ecuValues16[x, y];
                        if (bShift)
                        {
                            u16 += 16;
                        }
                        else
                        {
                            u16++;
                        }
                        if (u16 > rawFuelMax)
                        {
                            u16 = (UInt16)rawFuelMax;
                        }
                        changed = (ecuValues16[x, y] != (UInt16)u16);
                        ecuValues16[x, y] = (UInt16)u16;
                        double d = u16 * (32 / rawFuelMax);
                        strText = String.Format("{0:0.00}", d);
                    }
                    else
                    {
                        ushort ecuVal = ecuValues16[x, y];
                        strText = ECUDataType.Increment(ref ecuVal, (bool)bShift);
                        changed = (ecuValues16[x, y] != ecuVal);
                        ecuValues16[x, y] = ecuVal;
                    }
                    break;
                case 4:
                    // Float cells are stepped by the data type. The 32-bit integer case only shows
                    // a message and returns empty text.
                    if (ECUDataType is l32Float)
                    {
                        float ecuVal = ecuValuesFloat[x, y];
                        strText = ECUDataType.Increment(ref ecuVal, (bool)bShift);
                        ecuValuesFloat[x, y] = ecuVal;
                    }
                    else
                    {
                        MessageBox.Show("32 Bit Tabular Values are not enabled yet");
                    }
                    break;
                
            }
            return strText;


        }

        /// <summary>
        /// Mirror of the table Increment with no iMilliSecond special case: every 2-byte type,
        /// millisecond tables included, is stepped by the data type. changed is set only on the
        /// 1-byte and 2-byte paths.
        /// </summary>
        public string Decrement(int x, int y, ref bool changed,bool bShift)
        {
            string strText = "";
            changed = false;
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    byte b1 = ecuValues8[x, y];
                    byte b2 = ecuValues8[x, y];
                    strText = ECUDataType.Decrement(ref b2, (bool)bShift);
                    if (b1 != b2)
                    {
                        changed = true;
                        ecuValues8[x, y] = b2;
                    }
                    break;
                case 2:
                    ushort ecuVal1 = ecuValues16[x, y];
                    ushort ecuVal2 = ecuValues16[x, y];
                    strText = ECUDataType.Decrement(ref ecuVal2, (bool)bShift);
                    if (ecuVal1 != ecuVal2)
                    {
                        changed = true;
                        ecuValues16[x, y] = ecuVal2;
                    }
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        float f = ecuValuesFloat[x, y];
                        strText = ECUDataType.Decrement(ref f, (bool)bShift);
                        ecuValuesFloat[x, y] = f;
                    }
                    else
                    {
                        MessageBox.Show("32 Bit Tabular Values are not enabled yet");
                    }
                    break;
            }
            return strText;
        }
        /// <summary>
        /// Parses user text through ECUDataType directly, not ECUDataTypeToUse. It boxes the parsed
        /// value in obj with the exact type that SetValue(int, int, object) unboxes: byte for 1
        /// byte, ushort for 2, float for l32Float and uint otherwise. The value is also kept in the
        /// matching scalar field, and the returned text in lv. Text types return the text unchanged
        /// and leave obj as it was passed in.
        /// </summary>
        public string VerifyValue(string strText, ref object obj)
        {
            string strVal;
            byte bVal = 0;
            ushort sVal = 0;
            uint lVal = 0;
            float fVal = 0f;
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    strVal = ECUDataType.VerifyValue(strText, out bVal);
                    obj = bVal;
                    ecuValue8 = bVal;
                    break;
                case 2:
                    strVal = ECUDataType.VerifyValue(strText, out sVal);
                    obj = sVal;
                    ecuValue16 = sVal;
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        strVal = ECUDataType.VerifyValue(strText, out fVal);
                        obj = fVal;
                        ecuValueFloat = fVal;
                    }
                    else
                    {
                        strVal = ECUDataType.VerifyValue(strText, out lVal);
                        obj = lVal;
                        ecuValue32 = lVal;
                    }
                    break;
                default:
                    strVal = strText;
                    break;
            }
            lv = strVal;
            return strVal;

        }
        /** verify the value and set the ECU buffer we are only supporting 1 byte or 2
         * byte items in tables 
         * */
        public string VerifyValue(string strText)
        {
            // Unlike the ref-object overload, this writes the parsed value straight into the
            // scalar field that GetBuffer() later serialises, and text types keep the unchanged
            // text in ecuString.
            string strVal = "";
            // added so if we are verifying a setting we use the auxiliary data type if provided.
            WolfDataType dt = ((ecuDT is bMultiInputSwitchPoint) || (ecuDT is bMultiInputHysteresis)) ? ecuDTToUse : ecuDT;
            switch (dt.BytesNeeded)
            {
                case 1:
                    strVal = dt.VerifyValue(strText, out ecuValue8);
                    break;
                case 2:
                    strVal = dt.VerifyValue(strText, out ecuValue16);
                    break;
                case 4:
                    if (dt is l32Float)
                    {
                        strVal = dt.VerifyValue(strText, out ecuValueFloat);
                    }
                    else
                    {
                        strVal = dt.VerifyValue(strText, out ecuValue32);
                    }
                    break;
                default:
                    strVal = strText;
                    ecuString = strVal;
                    break;
            }
            lv = strVal;
            return strVal;
        }

        /// <summary>
        /// Turns one cached cell into bytes in map order, reversing what the read path did. On a
        /// little-endian host a ushort 0x1234 gives GetBytes {0x34, 0x12}, which is reversed to
        /// {0x12, 0x34}. The cache array for the type's width must already be allocated, and only
        /// widths 1, 2 and 4 are handled.
        /// </summary>
        public byte[] GetBuffer(int x, int y)
        {
            byte[] arBuf = null;
            byte[] arDataBuffer = new byte[ECUDataType.BytesNeeded];
            int i;
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    arBuf = new byte[1] { ecuValues8[x, y] };
                    break;
                case 2:
                    arBuf = BitConverter.GetBytes(ecuValues16[x, y]);
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        arBuf = BitConverter.GetBytes(ecuValuesFloat[x, y]);
                    }
                    else
                    {
                        arBuf = BitConverter.GetBytes(ecuValues32[x, y]);
                    }
                    break;
            }
            for (i = 0; i < ECUDataType.BytesNeeded; i++)
            {
                arDataBuffer[(ECUDataType.BytesNeeded - i - 1)] = arBuf[i];
            }

            return arDataBuffer;



        }
        /**
         * get the single value in a returned form suitable for writing in an ECU buffer
         * this is for adjustable data items
         */
        public byte[] GetBuffer()
        {
            // Serialises the scalar value left by SetValue(byte[]), VerifyValue or the
            // parameterless Increment/Decrement. Text types are zero-filled to BytesNeeded, then
            // ecuString's characters are copied in as bytes. A string longer than BytesNeeded
            // throws IndexOutOfRangeException, and a character above 255 makes Convert.ToByte
            // throw OverflowException.
            byte[] arBuf = null;
            byte[] arDataBuffer = new byte[ECUDataType.BytesNeeded];
            switch (ECUDataType.BytesNeeded)
            {
                case 1:
                    arDataBuffer[0] = ecuValue8;
                    break;
                case 2:
                    arBuf = BitConverter.GetBytes(ecuValue16);
                    break;
                case 4:
                    if (ECUDataType is l32Float)
                    {
                        arBuf = BitConverter.GetBytes(ecuValueFloat);
                    }
                    else
                    {
                        arBuf = BitConverter.GetBytes(ecuValue32);
                    }
                    break;
                default:
                    int i;
                    for (i = 0; i < ecuDT.BytesNeeded; i++)
                    {
                        arDataBuffer[i] = 0;
                    }
                    char[] strChar = ecuString.ToCharArray();
                    for (i = 0; i < strChar.Length; i++)
                    {
                        arDataBuffer[i] = Convert.ToByte(strChar[i]);
                    }
                    break;

            }

            // The 1-byte and text paths already wrote arDataBuffer directly and leave arBuf null,
            // so only the 2-byte and 4-byte results are copied back here in reversed order.
            if ((TextType == false) && (ECUDataType.BytesNeeded != 1))
            {
                for (int i = 0; i < ECUDataType.BytesNeeded; i++)
                {
                    arDataBuffer[(ECUDataType.BytesNeeded - i - 1)] = arBuf[i];
                }
            }
            return arDataBuffer;

        }

        /// <summary>
        /// Reads BytesNeeded bytes starting at the absolute index idx (Offset is not added),
        /// reverses them and returns buf[0], which is the last byte read. For a 1-byte type that is
        /// map[idx]; for a 2-byte type it is map[idx + 1]. A read past the end shows a message and
        /// returns 0.
        /// </summary>
        public byte GetLambdaValue_ECU(int idx, byte[] map)
        {
            byte retVal = 0;
            int iXSize = xAxis.Count;
            int iYSize = yAxis.Count;
            ushort iSize = ECUDataType.BytesNeeded;
            int iErr = 0;
            try
            {
                byte[] buf = new byte[iSize];
                int i;
                // we need to reverse the bytes for the wolf
                for (i = 0; i < buf.Length; i++)
                {
                    iErr = idx + i;
                    buf[buf.Length - i - 1] = map[iErr];
                }

                retVal = Convert.ToByte(buf[0]);
            }
            catch
            {
                MessageBox.Show("Error Accessing map location " + iErr.ToString() + " Map is only " + map.Length.ToString() + " bytes long. Call GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;

        }
        /// <summary>
        /// Reads a value of caller-chosen width dataSize at the absolute index idx, regardless of
        /// ECUDataType. Bytes are reversed as elsewhere. A width other than 1, 2 or 4 yields 0, as
        /// does a read past the end once its message has been shown.
        /// </summary>
        public uint GetECUValue_Offset(int idx, ushort dataSize, byte[] map)
        {
            uint u = 0;

            ushort iSize = ECUDataType.BytesNeeded;
            int iErr = 0;
            try
            {
                byte[] buf = new byte[dataSize];
                int i;
                // we need to reverse the bytes for the wolf
                for (i = 0; i < buf.Length; i++)
                {
                    iErr = idx + i;
                    buf[buf.Length - i - 1] = map[iErr];
                }

                switch (dataSize)
                {
                    case 1:
                        u = Convert.ToByte(buf[0]);
                        break;
                    case 2:
                        u = BitConverter.ToUInt16(buf, 0);
                        break;
                    case 4:
                        u = BitConverter.ToUInt32(buf, 0);
                        break;
                }
            }
            catch
            {
                MessageBox.Show("Error Accessing map location " + iErr.ToString() + " Map is only " + map.Length.ToString() + " bytes long. Call GALRILOR.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return u;
        }
        /// <summary>
        /// Returns the raw scalar left by the last read, parse or step, widened to uint. l32Float
        /// items and text types give 0.
        /// </summary>
        public uint LastECUValue  // this only works for non sizeable entries
        {
            get
            {

                uint retVal = 0;
                switch (ECUDataType.BytesNeeded)
                {
                    case 1:
                        retVal = ecuValue8;
                        break;
                    case 2:
                        retVal = ecuValue16;
                        break;
                    case 4:
                        if (!(ECUDataType is l32Float))
                        {
                            retVal = ecuValue32;
                        }
                        break;
                }
                return retVal;
            }
        }
        /// <summary>
        /// Steps the single value in place by passing the scalar field itself by ref, so the field
        /// already holds the new value when changed is compared against the saved copy.
        /// Switch-point and hysteresis items use ECUDataTypeToUse, as in Text and SetValue. The
        /// returned text is recorded in lv, and text types return empty text.
        /// </summary>
        public string Increment(out bool changed,bool bShift)
        {
            string text = "";
            changed = false;
            WolfDataType dt = ((ecuDT is bMultiInputSwitchPoint) || (ecuDT is bMultiInputHysteresis)) ? ecuDTToUse : ecuDT;

            switch (dt.BytesNeeded)
            {
                case 1:
                    byte b = ecuValue8;
                    text = dt.Increment(ref ecuValue8, bShift);
                    changed = (b != ecuValue8);
                    break;
                case 2:
                    ushort s = ecuValue16;
                    text = dt.Increment(ref ecuValue16, bShift);
                    changed = (s != ecuValue16);
                    break;
                case 4:
                    if (dt is l32Float)
                    {
                        float f = ecuValueFloat;
                        text = dt.Increment(ref ecuValueFloat, bShift);
                        changed = (f != ecuValueFloat);
                    }
                    else
                    {
                        uint i = ecuValue32;
                        text = dt.Increment(ref ecuValue32, bShift);
                        changed = (i != ecuValue32);
                    }
                    break;
            }
            lv = text;
            return text;
        }

        /// <summary>
        /// Counterpart of Increment(out bool, bool), with the same handling of the scalar field,
        /// changed and lv.
        /// </summary>
        public string Decrement(out bool changed,bool bShift)
        {
            string text = "";
            changed = false;
            WolfDataType dt = ((ecuDT is bMultiInputSwitchPoint) || (ecuDT is bMultiInputHysteresis)) ? ecuDTToUse : ecuDT;

            switch (dt.BytesNeeded)
            {
                
                case 1:
                    byte b = ecuValue8;
                    text = dt.Decrement(ref ecuValue8, bShift);
                    changed = (b != ecuValue8);
                    break;
                case 2:
                    ushort s = ecuValue16;
                    text = dt.Decrement(ref ecuValue16, bShift);
                    changed = (s != ecuValue16);
                    break;
                case 4:
                    if (dt is l32Float)
                    {
                        float f = ecuValueFloat;
                        text = dt.Decrement(ref ecuValueFloat, bShift);
                        changed = (f != ecuValueFloat);
                    }
                    else
                    {
                        uint i = ecuValue32;
                        text = dt.Decrement(ref ecuValue32, bShift);
                        changed = (i != ecuValue32);
                    }
                    break;
            }
            lv = text;
            return text;
        }
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string NastyName
        {
            get { return nn; }
            set { nn = value; }
        }
        WolfDataType ecuDT = null; // type of data the ECU will send us
        /// <summary>
        /// Only an uppercase 0X prefix selects base 16, which Convert.ToUInt16 accepts with the
        /// prefix; all other text is parsed as base 10. Invalid text and values over 65535 throw to
        /// the caller.
        /// </summary>
        public string strOffset
        {
            set { o = Convert.ToUInt16(value.ToString(), (value.IndexOf("0X") == -1) ? 10 : 16); }
        }
        public string strFolderID
        {
            set
            {
                // The text is upper-cased first, so both 0x and 0X select base 16: "0x10" sets
                // FolderID to 16, and "10" sets it to 10.
                String s = value.ToString().ToUpper();
                id = Convert.ToUInt16(s, (s.IndexOf("0X") == -1) ? 10 : 16);
            }
        }
        /// <summary>
        /// Read-only. setECUDataType is the only way to set it, and it stays null until a lookup
        /// succeeds, so members that use it throw NullReferenceException before then.
        /// </summary>
        public WolfDataType ECUDataType
         {
            get
            {
                return ecuDT;
            }
         }
        // Sometimes we have a bMultiInput type that has links to multiple other items and the 
        // number of bytes they have may be different so we need to use an auxillarger
        // data type to make sure we get the right text output for display and internal formatting.
        public WolfDataType ECUDataTypeToUse
        {
            get
            {
                return ecuDTToUse;
            }
            set
            {
                ecuDTToUse = value;
            }
        }
        WolfDataType ecuDTToUse = null; // type of data to use To set from
        // Used when we have a multi input data type
        public string strECUDataType
        {
            get { return m_strECUDataType; }

        }
        /// <summary>
        /// Builds ecuDT by reflection from a class name. It must run before any member that reads
        /// ECUDataType.
        /// </summary>
        public bool setECUDataType(string strDataType)
        {
            bool bRet = true;
            // The name is stored even when the lookup fails, so strECUDataType can report a name
            // that ecuDT does not match.
            m_strECUDataType = strDataType;
            // The type name must match a class in the CalroRen namespace exactly; an unknown name
            // leaves ecuDT unchanged and returns false.
            string tname = "CalroRen." + strDataType;
            Type t = Type.GetType(tname);
            if (t != null)
            {
                ecuDT = (WolfDataType)Activator.CreateInstance(t);
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        ushort s = 0;
        ushort id = 0;
        ushort o = 0;
        public ushort Size
        {
            get { return s; }
        }
        public ushort FolderID
        {
            get { return id; }
            set { id = value; }
        }
        public ushort Offset
        {
            get { return o; }
            set { o = value; }
        }
        /// <summary>
        /// Trims the text, then uses base 16 only when an uppercase 0X prefix is present. Any parse
        /// failure is swallowed, and Size keeps its previous value, 0 by default.
        /// </summary>
        public string strSize
        {
            set
            {
                try
                {
                    string s = value.ToString();
                    s = s.Trim();

                    if (s.IndexOf("0X") != -1)
                    {
                        this.s = Convert.ToUInt16(s, 16);
                    }
                    else
                    {
                        this.s = Convert.ToUInt16(s, 10);
                    }

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// gax and gay are the item's own axes. gaxuse and gayuse are optional substitutes that,
        /// when set, take priority in RowDelta and ColDelta.
        /// </summary>
        GridAxis gax = null;
        GridAxis gay = null;
        GridAxis gaxuse = null;
        GridAxis gayuse = null;
        /// <summary>
        /// Creates the x axis by class name in the CalroRen namespace. An unknown name falls back
        /// to an xSimple axis, so gax is assigned on both paths. The result is false only when a
        /// non-empty name fails to resolve, so an empty name counts as success with xSimple.
        /// </summary>
        public bool SetXAxis(string strType)
        {
            bool bRet = true;
            m_strAxisX = strType;
            string tname = "CalroRen." + m_strAxisX;
            Type t = Type.GetType(tname);
            if (t != null)
            {
                gax = (GridAxis)Activator.CreateInstance(t);
            }
            else
            {
                if (m_strAxisX.Length != 0)
                {
                    bRet = false;
                }
                gax = new xSimple();
            }
            return bRet;
        }
        public string strAxisX
        {
            get { return m_strAxisX; }
        }
        /// <summary>
        /// Unlike SetXAxis, a failed lookup leaves gay as it was, which is null if it was never
        /// set. Is3DGraph and Is2DGraph allow for that null, but InitECUValues and the table
        /// readers read yAxis.Count directly, so a y axis must be set before them.
        /// </summary>
        public bool SetYAxis(string strType)
        {
            bool bRet = true;
            m_strAxisY = strType;
            string tname = "CalroRen." + m_strAxisY;
            Type t = Type.GetType(tname);
            if (t != null)
            {
                gay = (GridAxis)Activator.CreateInstance(t);
            }
            else
            {
                if (m_strAxisY.Length != 0)
                {
                    bRet = false;
                }
            }
            return bRet;
        }
        public string strAxisY
        {
            get { return m_strAxisY; }
        }
        /* ------------------ Types of Adjustment Items ---------------------------*/
        enum AdjustableType
        {
            AT_TABLE = 0,
            AT_ITEM = 1,
            AT_RTD = 2,
            AT_INVALID = 3

        }
        /// <summary>
        /// Defaults to AT_ITEM, so IsAdjustable is true until strType is assigned. IsTable,
        /// IsAdjustable and IsRTD each test for one value, and AT_INVALID makes all three false.
        /// </summary>
        AdjustableType at = AdjustableType.AT_ITEM;
        public bool IsTable
        {
            get
            {
                return (at == AdjustableType.AT_TABLE);
            }
        }
        
        public bool IsAdjustable
        {
            get
            {
                return (at == AdjustableType.AT_ITEM);
            }
        }

        public bool IsRTD
        {
            get
            {
                return (at == AdjustableType.AT_RTD);
            }
        }

        public string strType
        {
            set
            {
                // Matching is case-insensitive through ToUpper. Any unrecognised string, such as
                // "TABLE", sets AT_INVALID rather than keeping the previous kind.
                switch (value.ToUpper().ToString())
                {
                    case "ADJUSTABLE_TABLE":
                        at = AdjustableType.AT_TABLE;
                        break;
                    case "ADJUSTABLE_ITEM":
                        at = AdjustableType.AT_ITEM;
                        break;
                    case "RTD_TYPE":
                        at = AdjustableType.AT_RTD;
                        break;
                    default:
                        at = AdjustableType.AT_INVALID;
                        break;
                }
            }

        }

        /// <summary>
        /// Needs at least one column and more than one row. A missing y axis makes it false, while
        /// a null x axis throws. With 16 columns and 10 rows, Is3DGraph is true and Is2DGraph
        /// false; with 16 columns and 1 row, only Is2DGraph is true; with 1 column and 1 row,
        /// neither is true.
        /// </summary>
        public bool Is3DGraph
        {
            get { return ((gax.Data.Length > 0 && gay != null && gay.Data.Length > 1)); }
        }

        public bool Is2DGraph
        {
            get { return ((gax.Data.Length > 1) && (gay != null) && (gay.Data.Length == 1)); }
        }

        /// <summary>
        /// Combines the 3D shape with an xRPM x axis, a yLoad y axis and a bIgnDegrees or
        /// iMilliSecond data type. IsIgnitionMap and IsFuelMap split the same test by data type, so
        /// this equals IsIgnitionMap || IsFuelMap.
        /// </summary>
        public bool FuelOrIgnitionMap
        {
            get {
                return Is3DGraph && 
                    (xAxis is xRPM) && 
                    (yAxis is yLoad) && 
                    ((ECUDataType is bIgnDegrees) || (ECUDataType is iMilliSecond));
            }
        }

        public bool IsIgnitionMap
        {
            get
            {
                return Is3DGraph &&
                    (ECUDataType is bIgnDegrees) &&
                    (xAxis is xRPM) &&
                    (yAxis is yLoad);
            }
        }

        public bool IsFuelMap
        {
            get
            {
                return Is3DGraph &&
                    (ECUDataType is iMilliSecond) &&
                    (xAxis is xRPM) &&
                    (yAxis is yLoad);
            }
        }

        public GridAxis xAxis
        {
            get
            {
                return gax;
            }
            set
            {
                gax = value;
            }
        }

        public GridAxis yAxis
        {
            get
            {
                return gay;
            }
            set
            {
                gay = value;
            }
        }

        public GridAxis xAxisToUse
        {
            get
            {
                return gaxuse;
            }
            set
            {
                gaxuse = value;
            }
        }

        public GridAxis yAxisToUse
        {
            get
            {
                return gayuse;
            }
            set
            {
                gayuse = value;
            }
        }
        /// <summary>
        /// Uses yAxisToUse's Delta first, then yAxis, and returns -1 when neither axis exists.
        /// ColDelta applies the same order to the x axes.
        /// </summary>
        public double RowDelta
        {
            get
            {
                double retVal = -1;
                if (gayuse != null)
                    retVal = gayuse.Delta;
                else if (gay != null)
                    retVal = gay.Delta;
                return retVal;
            }
        }
        public double ColDelta
        {
            get
            {
                double retVal = -1;
                if (gaxuse != null)
                    retVal = gaxuse.Delta;
                else if (gax != null)
                    retVal = gax.Delta;
                return retVal;
            }
        }

    }
}
