using System.Timers;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using GALDALOR.Instruments;
using PribeRa;

namespace CalroRen
{
	/// <summary>
	/// The main form where everything magical takes place.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
	

        /* Dashboards need these variables */

		public static uint Lambda1_Gauge_Type;
		/// <summary>
		/// Display type per lambda sensor, read by LambdaGaugeModifier: 0 shows sensor volts, 1
		/// AFR, 2 lambda; any other value shows 0.
		/// </summary>
		public static uint Lambda2_Gauge_Type; 

		// Values of the Lambda folders' Fuel Type adjustable (bFuelType); the last two have no entry there.
		public enum eFUEL_TYPE : byte { GASOLINE = 0, PROPANE = 1, METHANOL = 4, E85 = 5, NITROMETHANE = 7, HYDROGEN = 8 }


	}
}
