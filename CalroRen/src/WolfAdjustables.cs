/*
 * Keeps AdjustableDataItem objects in a typed list that can be reached by position or by a
 * case-insensitive lookup on control name.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace CalroRen
{
	public class WolfAdjustables : CollectionBase 
	{
		public AdjustableDataItem this[int index]  
		{
			get  
			{
				return (AdjustableDataItem)List[index];
			}
			set 
			{
				List[index] = value;
			}
		}

		public AdjustableDataItem this[string strName]
		{
			get 
			{
				AdjustableDataItem wa = null;

				for(int i=0;i < List.Count ; i++)
				{
					AdjustableDataItem wa2 = (AdjustableDataItem)List[i];
					// Both sides are upper-cased, so "fuel" matches "FUEL". The first match in
					// list order wins, no match returns null, and a null strName throws on
					// ToUpper.
					if ( strName.ToUpper() == wa2.ControlName.ToUpper())
					{
						wa = wa2;
						break;
					}
				}
				return wa;
			}
		}
		public int Add(AdjustableDataItem wa) 
		{
			return List.Add(wa);
		}

		public void Remove(AdjustableDataItem wa) 
		{
			List.Remove(wa);
		}
	}
}
