// Stand-in for ComponentOne's C1.Win.C1Chart.C1Chart (a 2D chart that no registry serves): it keeps
// the series and settings it is given and draws them plainly as lines on axes with a grid; group
// 0 is drawn against AxisY, group 1 against AxisY2. No chart engine.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
	public class C1Chart : Control, System.ComponentModel.ISupportInitialize
	{
		private ToolTip tip = new ToolTip();
		private string tipText;
		private bool scrolling;

		public event EventHandler Changed;
		public event ShowTooltipEventHandler ShowTooltip;

		public C1Chart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			ChartArea = new ChartArea(this);
			ChartGroups = new ChartGroupsCollection(new ChartGroup(this, ChartArea.AxisY), new ChartGroup(this, ChartArea.AxisY2));
			DataChanged += OnDataChanged;
		}

		private static event EventHandler DataChanged;
		// A data value or style changed: every chart repaints, on its own thread.
		internal static void Touch()
		{
			DataChanged?.Invoke(null, EventArgs.Empty);
		}
		private void OnDataChanged(object sender, EventArgs e)
		{
			if (!IsHandleCreated || IsDisposed) return;
			if (InvokeRequired) BeginInvoke(new MethodInvoker(Invalidate));
			else Invalidate();
		}
		protected override void Dispose(bool disposing)
		{
			DataChanged -= OnDataChanged;
			base.Dispose(disposing);
		}

		public void BeginInit() { }
		public void EndInit() { }
		public ChartArea ChartArea { get; }
		public ChartGroupsCollection ChartGroups { get; }
		public Title Header { get; } = new Title();
		public ChartToolTip ToolTip { get; } = new ChartToolTip();
		public Interaction Interaction { get; } = new Interaction();
		/// <summary>
		/// Only stored here; in C1Chart this string holds the chart's settings as XML and is read
		/// back into them.
		/// </summary>
		public string PropBag { get; set; }
		/// <summary>
		/// Only stored here and never read, so no series is built from it, unlike C1Chart's data
		/// binding.
		/// </summary>
		public object DataSource { get; set; }
		/// <summary>
		/// The getter always gives true and setting false is ignored here, whereas in C1Chart
		/// setting Repaint to false holds back redrawing until it is set to true again.
		/// </summary>
		public bool Repaint
		{
			get { return true; }
			set { if (value) Invalidate(); }
		}

		internal void OnChanged()
		{
			Invalidate();
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public ChartRegionEnum ChartRegionFromCoord(int x, int y)
		{
			PlaceAreas();
			if (ChartArea.PlotArea.rect.Contains(x, y)) return ChartRegionEnum.ChartArea;
			return Header.Visible && y < Header.Size.Height ? ChartRegionEnum.Header : ChartRegionEnum.Nowhere;
		}

		public Image GetImage()
		{
			Bitmap b = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(b))
				Draw(g);
			return b;
		}

		#region Layout and scale
		private Rectangle Area
		{
			get
			{
				Rectangle r = ChartArea.Size.IsEmpty ? ClientRectangle : new Rectangle(ChartArea.Location, ChartArea.Size);
				return Rectangle.Intersect(r, ClientRectangle);
			}
		}
		private bool Shows(int group) { return ChartGroups[group].ChartData.SeriesList.Count > 0; }
		private Rectangle ScrollStrip
		{
			get { Rectangle a = Area; int h = Math.Max(10, ChartArea.AxisX.ScrollBar.Size); return new Rectangle(a.Left, a.Bottom - h, a.Width, h); }
		}
		// Places the plot area inside the chart area, leaving room for the header, the axis
		// labels, the margins and the X scroll bar.
		internal void PlaceAreas()
		{
			ChartArea ca = ChartArea;
			Rectangle a = Area;
			int top = a.Top + ca.Margins.Top + (Header.Visible && !string.IsNullOrEmpty(Header.Text) ? Header.Size.Height : 8);
			int left = a.Left + ca.Margins.Left + (ca.AxisY.Visible ? 50 : 8);
			int right = a.Right - ca.Margins.Right - (ca.AxisY2.Visible || Shows(1) ? 50 : 12);
			int bottom = a.Bottom - ca.Margins.Bottom - (ca.AxisX.Visible ? 32 : 8) - (ca.AxisX.ScrollBar.Visible ? ScrollStrip.Height : 0);
			ca.PlotArea.rect = new Rectangle(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
			ca.AxisX.rect = new Rectangle(left, bottom, right - left, 32);
			ca.AxisY.rect = new Rectangle(left - 50, top, 50, bottom - top);
			ca.AxisY2.rect = new Rectangle(right, top, 50, bottom - top);
		}

		// Range of the data drawn against an axis, for axes whose Min or Max is not set.
		internal Tuple<double, double> AutoRange(Axis axis)
		{
			double lo = double.MaxValue, hi = double.MinValue;
			for (int g = 0; g < ChartGroups.Count; g++)
			{
				if (axis != ChartArea.AxisX && axis != ChartGroups[g].y) continue;
				foreach (ChartDataSeries s in ChartGroups[g].ChartData.SeriesList)
				{
					ChartDataArray d = axis == ChartArea.AxisX ? s.X : s.Y;
					for (int i = 0; i < d.Count; i++)
					{
						double v = d.Value(i);
						lo = Math.Min(lo, v); hi = Math.Max(hi, v);
					}
				}
			}
			if (lo > hi) { lo = 0; hi = 1; }
			if (lo == hi) { lo -= 1; hi += 1; }
			return Tuple.Create(lo, hi);
		}
		// The part of an axis in view: the whole of it, or the scrolled window on a scrolled X axis.
		internal void View(Axis axis, out double lo, out double hi)
		{
			lo = axis.Min; hi = axis.Max;
			AxisScrollBar sb = axis.ScrollBar;
			if (axis == ChartArea.AxisX && sb.Visible)
			{
				double min = sb.minSet ? sb.Min : lo, max = sb.maxSet ? sb.Max : hi;
				double w = (max - min) * Math.Max(0.001, Math.Min(1, sb.Scale));
				lo = min + sb.Value * (max - min - w);
				hi = lo + w;
			}
			if (hi <= lo) hi = lo + 1;
		}
		internal PointF ToPixel(ChartGroup g, double x, double y)
		{
			PlaceAreas();
			Rectangle r = ChartArea.PlotArea.rect;
			View(ChartArea.AxisX, out double x0, out double x1);
			View(g.y, out double y0, out double y1);
			return new PointF((float)(r.Left + (x - x0) * r.Width / (x1 - x0)), (float)(r.Bottom - (y - y0) * r.Height / (y1 - y0)));
		}
		private static double Unit(double range)
		{
			double raw = range / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double n = raw / mag;
			return (n < 1.5 ? 1 : n < 3.5 ? 2 : n < 7.5 ? 5 : 10) * mag;
		}
		#endregion

		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics);
			base.OnPaint(e);
		}
		private void Draw(Graphics g)
		{
			g.Clear(BackColor);
			PlaceAreas();
			Rectangle plot = ChartArea.PlotArea.rect;
			if (Header.Visible && !string.IsNullOrEmpty(Header.Text))
				TextRenderer.DrawText(g, Header.Text, Font, new Rectangle(Area.Left, Area.Top + Header.Location.Y, Area.Width, Header.Size.Height), ForeColor, TextFormatFlags.HorizontalCenter);
			DrawAxis(g, ChartArea.AxisX, plot, true, ChartArea.AxisX.Visible);
			DrawAxis(g, ChartArea.AxisY, plot, false, ChartArea.AxisY.Visible);
			DrawAxis(g, ChartArea.AxisY2, plot, false, ChartArea.AxisY2.Visible || Shows(1));
			if (ChartArea.PlotArea.Boxed)
				using (Pen p = new Pen(ForeColor)) g.DrawRectangle(p, plot);
			Region clip = g.Clip;
			g.SetClip(Rectangle.Inflate(plot, 6, 6));
			g.SmoothingMode = SmoothingMode.AntiAlias;
			for (int gi = ChartGroups.Count - 1; gi >= 0; gi--)
			{
				ChartGroup cg = ChartGroups[gi];
				ChartDataSeriesCollection list = cg.ChartData.SeriesList;
				for (int si = list.Count - 1; si >= 0; si--)
				{
					ChartDataSeries s = list[si];
					int n = s.PointData.Length;
					PointF[] pts = new PointF[n];
					for (int i = 0; i < n; i++)
						pts[i] = ToPixel(cg, s.X.Value(i), s.Y.Value(i));
					if (n > 1 && s.LineStyle.Thickness > 0)
						using (Pen p = MakePen(s.LineStyle.Color, s.LineStyle.Pattern, s.LineStyle.Thickness)) g.DrawLines(p, pts);
					foreach (PointF pt in pts)
						DrawSymbol(g, s.SymbolStyle, pt);
					foreach (PointStyle ps in cg.ChartData.PointStylesList)
						if (ps.SeriesIndex == si && ps.PointIndex >= 0 && ps.PointIndex < n)
							DrawSymbol(g, ps.SymbolStyle, pts[ps.PointIndex]);
				}
			}
			g.SmoothingMode = SmoothingMode.None;
			g.Clip = clip;
			if (ChartArea.AxisX.ScrollBar.Visible)
				DrawScrollBar(g);
		}
		private static Pen MakePen(Color color, LinePatternEnum pattern, int thickness)
		{
			Pen p = new Pen(color, Math.Max(1, thickness));
			if (pattern == LinePatternEnum.Dash) p.DashStyle = DashStyle.Dash;
			return p;
		}
		private static void DrawSymbol(Graphics g, SymbolStyle ss, PointF c)
		{
			if (ss.Shape == SymbolShapeEnum.None || ss.Size <= 0)
				return;
			float h = ss.Size / 2f;
			using (GraphicsPath path = new GraphicsPath())
			{
				if (ss.Shape == SymbolShapeEnum.Tri)
					path.AddPolygon(new[] { new PointF(c.X, c.Y - h), new PointF(c.X + h, c.Y + h), new PointF(c.X - h, c.Y + h) });
				else if (ss.Shape == SymbolShapeEnum.Dot)
					path.AddEllipse(c.X - h, c.Y - h, ss.Size, ss.Size);
				else
					path.AddRectangle(new RectangleF(c.X - h, c.Y - h, ss.Size, ss.Size));
				using (Brush b = new SolidBrush(ss.Color)) g.FillPath(b, path);
				using (Pen p = new Pen(ss.OutlineColor)) g.DrawPath(p, path);
			}
		}
		// Draws an axis line, its grid lines, its labels in AnnoFormatString and its title.
		private void DrawAxis(Graphics g, Axis axis, Rectangle plot, bool horizontal, bool shown)
		{
			if (!shown)
				return;
			Color fc = axis.ForeColor.IsEmpty ? ForeColor : axis.ForeColor;
			Font font = axis.Font ?? Font;
			View(axis, out double lo, out double hi);
			double unit = Unit(hi - lo);
			string fmt = axis.AnnoFormatString ?? (axis.AnnoFormat == FormatEnum.DecimalPoints ? "0.##" : "0.###");
			bool right = axis == ChartArea.AxisY2;
			using (Pen p = new Pen(fc, Math.Max(1, axis.Thickness)))
			using (Pen gp = MakePen(axis.GridMajor.Color, axis.GridMajor.Pattern, 1))
			{
				if (horizontal) g.DrawLine(p, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				else g.DrawLine(p, right ? plot.Right : plot.Left, plot.Top, right ? plot.Right : plot.Left, plot.Bottom);
				for (double v = Math.Ceiling(lo / unit) * unit; v <= hi + unit * 1e-9; v += unit)
				{
					float f = (float)((v - lo) / (hi - lo));
					string label = v.ToString(fmt);
					if (horizontal)
					{
						int x = plot.Left + (int)(f * plot.Width);
						if (axis.GridMajor.Visible) g.DrawLine(gp, x, plot.Top, x, plot.Bottom);
						TextRenderer.DrawText(g, label, font, new Rectangle(x - 40, plot.Bottom + 2, 80, 14), fc, TextFormatFlags.HorizontalCenter);
					}
					else
					{
						int y = plot.Bottom - (int)(f * plot.Height);
						if (axis.GridMajor.Visible) g.DrawLine(gp, plot.Left, y, plot.Right, y);
						Rectangle lr = right ? new Rectangle(plot.Right + 3, y - 7, 46, 14) : new Rectangle(plot.Left - 49, y - 7, 46, 14);
						TextRenderer.DrawText(g, label, font, lr, fc, right ? TextFormatFlags.Left : TextFormatFlags.Right);
					}
				}
			}
			if (string.IsNullOrEmpty(axis.Text))
				return;
			if (horizontal)
				TextRenderer.DrawText(g, axis.Text, font, new Rectangle(plot.Left, plot.Bottom + 16, plot.Width, 16), fc, TextFormatFlags.HorizontalCenter);
			else
				using (Brush b = new SolidBrush(fc))
				{
					GraphicsState st = g.Save();
					g.TranslateTransform(right ? plot.Right + 48 : plot.Left - 48, plot.Top + plot.Height / 2);
					g.RotateTransform(right ? 90 : -90);
					g.DrawString(axis.Text, font, b, 0, 0, new StringFormat { Alignment = StringAlignment.Center });
					g.Restore(st);
				}
		}
		private void DrawScrollBar(Graphics g)
		{
			Rectangle r = ScrollStrip;
			AxisScrollBar sb = ChartArea.AxisX.ScrollBar;
			int w = Math.Max(8, (int)(r.Width * Math.Min(1, sb.Scale)));
			g.FillRectangle(SystemBrushes.ControlDark, r);
			g.FillRectangle(SystemBrushes.Control, r.Left + (int)(sb.Value * (r.Width - w)), r.Top + 1, w, r.Height - 2);
		}
		#endregion

		#region Mouse
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			scrolling = e.Button == MouseButtons.Left && ChartArea.AxisX.ScrollBar.Visible && ScrollStrip.Contains(e.Location);
			if (scrolling) ScrollTo(e.X);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			scrolling = false;
			base.OnMouseUp(e);
		}
		private void ScrollTo(int x)
		{
			Rectangle r = ScrollStrip;
			AxisScrollBar sb = ChartArea.AxisX.ScrollBar;
			int w = Math.Max(8, (int)(r.Width * Math.Min(1, sb.Scale)));
			sb.Value = (double)(x - r.Left - w / 2) / Math.Max(1, r.Width - w);
		}
		// Over a point, the tooltip shows the text that the ShowTooltip handlers give it.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (scrolling)
			{
				ScrollTo(e.X);
				return;
			}
			if (!ToolTip.Enabled)
				return;
			string text = null;
			for (int gi = 0; gi < ChartGroups.Count && text == null; gi++)
			{
				ChartDataSeriesCollection list = ChartGroups[gi].ChartData.SeriesList;
				for (int si = 0; si < list.Count && text == null; si++)
					for (int i = 0; i < list[si].PointData.Length; i++)
					{
						PointF p = ToPixel(ChartGroups[gi], list[si].X.Value(i), list[si].Y.Value(i));
						if (Math.Abs(p.X - e.X) <= 4 && Math.Abs(p.Y - e.Y) <= 4)
						{
							ShowTooltipEventArgs a = new ShowTooltipEventArgs(gi, si, i) { TooltipText = list[si].Y[i].ToString() };
							ShowTooltip?.Invoke(this, a);
							text = a.TooltipText;
							break;
						}
					}
			}
			if (text == tipText)
				return;
			tipText = text;
			if (text == null) tip.Hide(this);
			else tip.Show(text, this, e.X + 12, e.Y + 12);
		}
		#endregion
	}
}
