/*
 * Holds one patch entry's value size and base memory location, along with the uint values appended
 * in order through AddValue, which ItemList exposes directly.
 */
using System.Collections;

namespace CalroRen
{
	/// <summary>
	/// Summary description for PatchItem.
	/// </summary>
	public class PatchItem
	{
		protected ushort vs;
		private ushort bml;
		public ushort ValueSize{get{return vs;}}
		public ushort BaseMemLoc{get{return bml;}}
		private ArrayList al = new ArrayList();

		protected PatchItem()
		{
		}
		public int Count{get{return al.Count;}}
		public ArrayList ItemList{get{return al;}}
		public PatchItem(ushort valueSize, ushort baseMemLoc)
		{
			vs = valueSize;
			bml = baseMemLoc;
			al.Clear();
		}
		public void AddValue(uint u)
		{
			al.Add(u);
		}
	}
}
