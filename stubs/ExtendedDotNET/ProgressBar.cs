// Stand-in for ExtendedDotNET.Controls.Progress.ProgressBar (a drawn progress bar that no
// registry serves), on WinForms' ProgressBar: the look settings the designers give it are kept,
// the bar and main colour are WinForms' own and Caption is its Text.
using System.Drawing;

namespace ExtendedDotNET.Controls.Progress
{
	public enum ProgressCaptionMode { Custom, PercentageAndCurval }
	public enum ProgressBarEdge { Flat, Rounded }
	public enum ProgressFloodStyle { Standard, Center }
	public enum ProgressBarDirection { Horizontal }
	public enum ProgressStyle { Default, Dashed }

	public class ProgressBar : System.Windows.Forms.ProgressBar
	{
		public string Caption { get { return Text; } set { Text = value; } }
		public Color MainColor { get { return ForeColor; } set { ForeColor = value; } }
		public Color ProgressBackColor { get { return BackColor; } set { BackColor = value; } }
		public int BarOffset { get; set; }
		public Color CaptionColor { get; set; }
		public ProgressCaptionMode CaptionMode { get; set; }
		public Color CaptionShadowColor { get; set; }
		public bool ChangeByMouse { get; set; }
		public int DashSpace { get; set; }
		public int DashWidth { get; set; }
		public ProgressBarEdge Edge { get; set; }
		public Color EdgeColor { get; set; }
		public Color EdgeLightColor { get; set; }
		public int EdgeWidth { get; set; }
		public float FloodPercentage { get; set; }
		public ProgressFloodStyle FloodStyle { get; set; }
		public bool Invert { get; set; }
		public ProgressBarDirection Orientation { get; set; }
		public ProgressStyle ProgressBarStyle { get; set; }
		public Color SecondColor { get; set; }
		public bool Shadow { get; set; }
		public int ShadowOffset { get; set; }
		public bool TextAntialias { get; set; }
	}
}
