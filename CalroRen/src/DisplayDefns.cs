/*
 * Provides a tree view that hands counting and lookup of adjustable items over its nodes to
 * NodeUtils, and a read-only holder pairing an index with a grid axis and data type.
 */
using System;
using System.Windows.Forms;
using CalroRen.Util;

namespace CalroRen
{
	public class WolfTree : TreeView
	{
		public WolfTree()
			: base()
		{
		}

		public int CountAdjustables()
		{
			int count = 0;

			NodeUtils.CountAdjustables(Nodes, ref count);

			return count;
		}

		public AdjustableDataItem FindAdjustableNasty(string strNastyName)
		{
			AdjustableDataItem item = NodeUtils.FindAdjustableNasty(Nodes, strNastyName);
			return item;
		}
	}

	class HashData
	{
		private GridAxis ga;
		private WolfDataType ecuDT;
		/// <summary>
		/// The -1 default is always overwritten by the only constructor.
		/// </summary>
		private int idx = -1;

		public HashData(int idx, GridAxis ga, WolfDataType ecuDT)
		{
			this.idx = idx;
			this.ga = ga;
			this.ecuDT = ecuDT;
		}

		public int Index 
		{
			get
			{
				return idx;
			}
		}

		public GridAxis AxisType
		{
			get
			{
				return ga;
			}
		}

		public WolfDataType DataType
		{
			get
			{
				return ecuDT;
			}
		}
	}
}
