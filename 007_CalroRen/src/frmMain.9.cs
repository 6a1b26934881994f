using System.Timers;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;
using GALDALOR.Instruments;
using PribeRa;
using CalroRen.WolfDashboards;
using WolfFile;
using CalroRen.DistListForm;
using System.Deployment.Application;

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


	}
}
