/*
 * Groups named PatchItem entries in a Hashtable and counts the values they hold. Items are
 * registered with AddPatchItem and then filled with AddPatchValue.
 */
using System.Collections;
namespace CalroRen
{
	/// <summary>
	/// Summary description for Patch.
	/// </summary>
	public class Patch : Hashtable
	{
		private string n;
		private string rtf;
		private bool bEngine;

		public string Name{get{return n;}set{n = value;}}
		public string Rtf{get{return rtf;}set{rtf=value;}}
        public bool IsEngine{get{return bEngine;}}
        /// <summary>
        /// Adds up the value counts of all items, so items holding 3 and 2 values give 5. Every
        /// entry must be a PatchItem, or the cast fails.
        /// </summary>
        public int DataCount
        {
            get
            {
                int iCount = 0;
                IDictionaryEnumerator e = this.GetEnumerator();
                while (e.MoveNext())
                {
                    PatchItem pi = (PatchItem)e.Value;
                    iCount += pi.Count;
                }
                return (iCount);
            }
        }
        protected Patch()
		{
		}
		public Patch(bool bEngine)
		{
			this.bEngine = bEngine;
		}
		public bool PatchItemExists(string strName)
		{
			if (this.ContainsKey(strName))
				return(true);
			return(false);
		}
		public void AddPatchItem(string strName, ushort valueSize, ushort baseMemLoc)
		{
			PatchItem pi = new PatchItem(valueSize, baseMemLoc);
			// Hashtable.Add throws if the name is already present, so check PatchItemExists first
			// for names that may repeat.
			this.Add(strName, pi);
		}
		public void AddPatchValue(string strItem, uint u)
		{
			// Values for a name with no registered item are dropped without error, so AddPatchItem
			// must come first.
			if (this.ContainsKey(strItem))
			{
				PatchItem pi = (PatchItem)this[strItem];
				pi.AddValue(u);
			}
		}
	}
}
