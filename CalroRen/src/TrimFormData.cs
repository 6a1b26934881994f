/*
 * Carries the WolfGrid and saveState flag that a trim form keeps in its Tag. RefreshForm saves the
 * grid once when the flag is set, then clears it.
 */
using System.Windows.Forms;
using GALDALOR.Instruments.LGauge;
using GALDALOR.Instruments.Toggle;

namespace CalroRen
{
	public class TrimFormData
	{
		
		public WolfGrid wolfGrid;
		private bool ss;

		private TrimFormData()
		{
		}
		public TrimFormData(WolfGrid wolfGrid, bool saveState)
		{
			this.wolfGrid = wolfGrid;
			this.saveState = saveState;
		}
		public bool saveState 
		{
			get{return ss;} set{ss=value;}}
	}
}
