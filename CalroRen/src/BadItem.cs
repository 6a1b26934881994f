/*
 * Pairs an AdjustableDataItem with a reported value, an upper bound and a location string, and
 * exposes them as display strings, with Offset and FolderID read from the wrapped item on each
 * access.
 */
using System;

namespace CalroRen
{
    public class BadItem
    {
        AdjustableDataItem m_wa;
        /// <summary>
        /// w keeps the value passed as wrong and m the upper bound; both are read only through the
        /// string properties.
        /// </summary>
        uint w,m;
        string s;
        public BadItem(AdjustableDataItem wa, uint wrong, uint max, string location)
        {
            m_wa = wa;
            w = wrong;
            m = max;
            s = location;
           
        }
        public string strLoc
        {
            get { return s.ToString(); }
        }
        public string strName
        {
            get { return m_wa.Name; }
        }
        public string strValue
        {
            get { return w.ToString(); }
        }
        public string strOffset
        {
            get { return m_wa.Offset.ToString(); }
        }
        public string strRange
        {
            // The range always starts at zero, so a max of 255 yields "0-255".
            get { return "0-" + m.ToString(); }
        }

        public UInt16 Offset
        {
            get { return m_wa.Offset; }
        }

        public UInt16 FolderID
        {
            get { return m_wa.FolderID; }
        }
    }
}
