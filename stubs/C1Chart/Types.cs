// Stand-in for ComponentOne's C1.Win.C1Chart (a 2D chart that no registry serves): the series,
// point styles, axes and settings that this project's files give a chart, kept as given.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
	public enum FormatEnum { NumericAuto, Decimal, DecimalPoints }
	public enum LinePatternEnum { Solid, Dash }
	public enum CompassEnum { South, North, East, West }
	public enum ScrollBarAppearanceEnum { Normal }
	public enum AxisScrollBarButtonFlags { LessMore }
	public enum SymbolShapeEnum { None, Box, Tri, Dot }
	public enum PointStyleSelectionEnum { UserDefined }
	public enum ChartRegionEnum { Nowhere, Header, ChartArea }

	public class ShowTooltipEventArgs : EventArgs
	{
		internal ShowTooltipEventArgs(int group, int series, int point) { GroupIndex = group; SeriesIndex = series; PointIndex = point; }
		public int GroupIndex { get; }
		public int SeriesIndex { get; }
		public int PointIndex { get; }
		public string TooltipText { get; set; }
	}
	public delegate void ShowTooltipEventHandler(object sender, ShowTooltipEventArgs e);

	// A change to a style or a data value repaints the charts (C1Chart.Touch): a series may be
	// shown by more than one chart.
	public class LineStyle
	{
		private Color color = Color.Blue;
		private LinePatternEnum pattern;
		private int thickness = 1;
		public Color Color { get { return color; } set { color = value; C1Chart.Touch(); } }
		public LinePatternEnum Pattern { get { return pattern; } set { pattern = value; C1Chart.Touch(); } }
		public int Thickness { get { return thickness; } set { thickness = value; C1Chart.Touch(); } }
	}
	public class SymbolStyle
	{
		private SymbolShapeEnum shape = SymbolShapeEnum.Box;
		private Color color = Color.Blue, outline = Color.Black;
		private int size = 5;
		public SymbolShapeEnum Shape { get { return shape; } set { shape = value; C1Chart.Touch(); } }
		public Color Color { get { return color; } set { color = value; C1Chart.Touch(); } }
		public Color OutlineColor { get { return outline; } set { outline = value; C1Chart.Touch(); } }
		public int Size { get { return size; } set { size = value; C1Chart.Touch(); } }
	}

	public class ChartDataArray : List<object>
	{
		public new object this[int i] { get { return base[i]; } set { base[i] = value; C1Chart.Touch(); } }
		internal double Value(int i) { return Convert.ToDouble(base[i]); }
	}
	public class PointData
	{
		private ChartDataSeries s;
		internal PointData(ChartDataSeries series) { s = series; }
		// Setting the length makes X and Y that long, new points being 0.
		public int Length
		{
			get { return Math.Min(s.X.Count, s.Y.Count); }
			set
			{
				foreach (ChartDataArray a in new[] { s.X, s.Y })
				{
					if (a.Count > value) a.RemoveRange(value, a.Count - value);
					while (a.Count < value) a.Add(0d);
				}
				C1Chart.Touch();
			}
		}
	}
	public class ChartDataSeries
	{
		public ChartDataSeries() { PointData = new PointData(this); }
		public ChartDataArray X { get; } = new ChartDataArray();
		public ChartDataArray Y { get; } = new ChartDataArray();
		public PointData PointData { get; }
		public LineStyle LineStyle { get; } = new LineStyle();
		public SymbolStyle SymbolStyle { get; } = new SymbolStyle();
		public double MaxY
		{
			get
			{
				double m = double.MinValue;
				for (int i = 0; i < Y.Count; i++) m = Math.Max(m, Y.Value(i));
				return Y.Count == 0 ? 0 : m;
			}
		}
	}
	public class ChartDataSeriesCollection : List<ChartDataSeries>
	{
		public ChartDataSeries AddNewSeries()
		{
			ChartDataSeries s = new ChartDataSeries();
			Add(s);
			return s;
		}
		public void RemoveAll() { Clear(); }
	}
	public class PointStyle
	{
		public LineStyle LineStyle { get; } = new LineStyle();
		public SymbolStyle SymbolStyle { get; } = new SymbolStyle();
		public PointStyleSelectionEnum Selection { get; set; }
		public int SeriesIndex { get; set; }
		public int PointIndex { get; set; }
	}
	public class PointStylesCollection : List<PointStyle>
	{
		public PointStyle AddNewPointStyle()
		{
			PointStyle p = new PointStyle();
			Add(p);
			return p;
		}
	}
	public class ChartData
	{
		public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
		public PointStylesCollection PointStylesList { get; } = new PointStylesCollection();
	}

	public class ChartGridStyle
	{
		public Color Color { get; set; } = Color.Gray;
		public LinePatternEnum Pattern { get; set; }
		public bool Visible { get; set; }
	}
	// Value is the scroll position from 0 to 1; Scale is the part of Min..Max in view.
	public class AxisScrollBar
	{
		private C1Chart chart;
		private double value;
		internal bool minSet, maxSet;
		private double min, max;
		internal AxisScrollBar(C1Chart c) { chart = c; }
		public bool Visible { get; set; }
		public ScrollBarAppearanceEnum Appearance { get; set; }
		public AxisScrollBarButtonFlags Buttons { get; set; }
		public int Size { get; set; } = 10;
		public double Step { get; set; } = 0.1;
		public double Scale { get; set; } = 1;
		public double Min { get { return min; } set { min = value; minSet = true; } }
		public double Max { get { return max; } set { max = value; maxSet = true; } }
		public double Value
		{
			get { return value; }
			set
			{
				this.value = Math.Max(0, Math.Min(1, value));
				chart.OnChanged();
			}
		}
		/// <summary>
		/// Only First and Last move the view in this stub; every other scroll type is ignored and
		/// Step goes unused, unlike C1Chart, which also moves the view a step or a page for the
		/// increment and decrement types.
		/// </summary>
		public void Scroll(ScrollEventType type)
		{
			if (type == ScrollEventType.First) Value = 0;
			else if (type == ScrollEventType.Last) Value = 1;
		}
	}
	public class Axis
	{
		private C1Chart chart;
		private double min, max;
		internal bool autoMin = true, autoMax = true;
		internal Axis(C1Chart c, bool visible) { chart = c; Visible = visible; ScrollBar = new AxisScrollBar(c); }
		internal Rectangle rect;
		public double Min { get { return autoMin ? chart.AutoRange(this).Item1 : min; } set { min = value; autoMin = false; } }
		public double Max { get { return autoMax ? chart.AutoRange(this).Item2 : max; } set { max = value; autoMax = false; } }
		public int Thickness { get; set; } = 1;
		public string AnnoFormatString { get; set; }
		public FormatEnum AnnoFormat { get; set; }
		public ChartGridStyle GridMajor { get; } = new ChartGridStyle();
		public CompassEnum Compass { get; set; }
		public AxisScrollBar ScrollBar { get; }
		public string Text { get; set; } = "";
		public Color ForeColor { get; set; } = Color.Empty;
		public Font Font { get; set; }
		public bool Visible { get; set; }
		public Rectangle GetAxisRect() { chart.PlaceAreas(); return rect; }
	}
	public class Margins
	{
		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
	}
	public class PlotArea
	{
		internal Rectangle rect;
		public bool Boxed { get; set; }
		public Point Location { get { return rect.Location; } }
		public Size Size { get { return rect.Size; } }
	}
	public class ChartArea
	{
		internal ChartArea(C1Chart c)
		{
			AxisX = new Axis(c, true);
			AxisY = new Axis(c, true);
			AxisY2 = new Axis(c, false);
		}
		public Axis AxisX { get; }
		public Axis AxisY { get; }
		public Axis AxisY2 { get; }
		public Margins Margins { get; } = new Margins();
		public PlotArea PlotArea { get; } = new PlotArea();
		public Point Location { get; set; }
		public Size Size { get; set; } = Size.Empty;
	}
	public class Title
	{
		public string Text { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; } = new Size(0, 20);
		public bool Visible { get; set; }
	}
	public class ChartToolTip
	{
		public bool Enabled { get; set; }
		public int AutomaticDelay { get; set; }
		public int InitialDelay { get; set; }
		public int ReshowDelay { get; set; }
	}
	public class Interaction
	{
		public bool Enabled { get; set; }
	}
	public class ChartGroup
	{
		private C1Chart chart;
		internal Axis y;
		internal ChartGroup(C1Chart c, Axis axisY) { chart = c; y = axisY; }
		public ChartData ChartData { get; } = new ChartData();
		public bool DataCoordToCoord(double x, double yv, ref int px, ref int py)
		{
			PointF p = chart.ToPixel(this, x, yv);
			px = (int)Math.Round(p.X); py = (int)Math.Round(p.Y);
			return true;
		}
		// Gives the data point under a pixel of the plot area; false outside it.
		public bool CoordToDataCoord(int px, int py, ref double x, ref double yv)
		{
			chart.PlaceAreas();
			Rectangle r = chart.ChartArea.PlotArea.rect;
			chart.View(chart.ChartArea.AxisX, out double x0, out double x1);
			chart.View(y, out double y0, out double y1);
			x = x0 + (px - r.Left) * (x1 - x0) / Math.Max(1, r.Width);
			yv = y0 + (r.Bottom - py) * (y1 - y0) / Math.Max(1, r.Height);
			return r.Contains(px, py);
		}
	}
	public class ChartGroupsCollection
	{
		private ChartGroup[] groups;
		internal ChartGroupsCollection(ChartGroup g0, ChartGroup g1) { groups = new[] { g0, g1 }; }
		public ChartGroup this[int i] { get { return groups[i]; } }
		internal int Count { get { return groups.Length; } }
	}
}
