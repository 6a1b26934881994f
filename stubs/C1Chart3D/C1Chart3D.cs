// Stand-in for ComponentOne's C1.Win.C1Chart3D.C1Chart3D (a 3D chart that no registry serves): it
// keeps the grid of values that it is given and draws it plainly as a wire mesh, turned and
// scaled by ChartArea.View. No chart engine.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart3D
{
	// A grid of z values over x = x0 + i * dx and y = y0 + j * dy, z[i, j].
	public class Chart3DDataSetGrid
	{
		public Chart3DDataSetGrid(double x0, double y0, double dx, double dy, double[,] z)
		{
			X0 = x0; Y0 = y0; DX = dx; DY = dy; Z = z;
		}
		public double X0 { get; }
		public double Y0 { get; }
		public double DX { get; }
		public double DY { get; }
		public double[,] Z { get; }
	}

	public class Chart3DData
	{
		private C1Chart3D chart;
		private Chart3DDataSetGrid grid;
		internal Chart3DData(C1Chart3D c) { chart = c; }
		public Chart3DDataSetGrid SetGrid
		{
			get { return grid; }
			set { grid = value; chart.Invalidate(); }
		}
	}
	public class Chart3DGroup
	{
		internal Chart3DGroup(C1Chart3D c) { ChartData = new Chart3DData(c); }
		public Chart3DData ChartData { get; }
	}
	public class Chart3DGroups
	{
		private Chart3DGroup group;
		internal Chart3DGroups(C1Chart3D c) { group = new Chart3DGroup(c); }
		public Chart3DGroup this[int i] { get { if (i != 0) throw new ArgumentOutOfRangeException(nameof(i)); return group; } }
	}
	public class Chart3DArea
	{
		public Chart3DView View { get; } = new Chart3DView();
		public Size Size { get; set; }
	}

	public class C1Chart3D : Control
	{
		public C1Chart3D()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			ChartGroups = new Chart3DGroups(this);
		}
		public Chart3DGroups ChartGroups { get; }
		public Chart3DArea ChartArea { get; } = new Chart3DArea();

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		// The mesh is scaled into a unit cube, turned about Z and then X, and projected flat.
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			Chart3DDataSetGrid d = ChartGroups[0].ChartData.SetGrid;
			if (d != null && d.Z.GetLength(0) > 1 && d.Z.GetLength(1) > 1)
			{
				int nx = d.Z.GetLength(0), ny = d.Z.GetLength(1);
				double lo = double.MaxValue, hi = double.MinValue;
				foreach (double z in d.Z) { lo = Math.Min(lo, z); hi = Math.Max(hi, z); }
				if (hi <= lo) hi = lo + 1;
				Chart3DView v = ChartArea.View;
				double az = v.RotationZ * Math.PI / 180, ax = v.RotationX * Math.PI / 180;
				Size area = ChartArea.Size.IsEmpty ? ClientSize : ChartArea.Size;
				double scale = Math.Min(area.Width, area.Height) * 0.45 * v.ViewportScale;
				double cx = area.Width / 2.0 + v.ViewportHorizontalShift * area.Width, cy = area.Height / 2.0 + v.ViewportVerticalShift * area.Height;
				PointF[,] p = new PointF[nx, ny];
				for (int i = 0; i < nx; i++)
					for (int j = 0; j < ny; j++)
					{
						double x = (double)i / (nx - 1) - 0.5, y = (double)j / (ny - 1) - 0.5, z = (d.Z[i, j] - lo) / (hi - lo) - 0.5;
						double x1 = x * Math.Cos(az) - y * Math.Sin(az), y1 = x * Math.Sin(az) + y * Math.Cos(az);
						double y2 = y1 * Math.Cos(ax) - z * Math.Sin(ax);
						p[i, j] = new PointF((float)(cx + x1 * scale * v.XScale), (float)(cy + y2 * scale));
					}
				using (Pen pen = new Pen(ForeColor))
					for (int i = 0; i < nx; i++)
						for (int j = 0; j < ny; j++)
						{
							if (i + 1 < nx) e.Graphics.DrawLine(pen, p[i, j], p[i + 1, j]);
							if (j + 1 < ny) e.Graphics.DrawLine(pen, p[i, j], p[i, j + 1]);
						}
			}
			base.OnPaint(e);
		}
	}
}
