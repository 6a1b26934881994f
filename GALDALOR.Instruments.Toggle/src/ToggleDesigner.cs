using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Toggle
{
	public class ToggleDesigner : GALDALOR.Instruments.Common.BaseDesigner
	{
		/// <summary>
		/// Font and ForeColor are hidden because each state sets its own TextFont and TextColor.
		/// </summary>
		protected override void PostFilterProperties (IDictionary Properties)
		{
			// can always call the base class method if necessary
			base.PostFilterProperties (Properties);

			// To eliminate a property, just use the properties.Remove method.
			string[] removelist = new string[]
				{
					"BackgroundImage",
					"Font",
					"ForeColor",
					"AutoScroll",
					"AutoScrollMargin",
					"AutoScrollMinSize",
				};
			
			foreach (string s in removelist)
				Properties.Remove(s);
		}
	}
}
