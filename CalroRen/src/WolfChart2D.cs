/*
 * Draws a tree node's one-row table as a single curve and keeps it in step with the grid.
 * Change2DGraph rebuilds the series from the node's DataTable. Grid selection and interpolation
 * flags restyle points through ShowPoints, while a click goes the other way and selects a grid
 * column. Initialize must run before clicks can reach the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace CalroRen
{
	/// <summary>
	/// The 2D graph of a one-row table. Point i is grid column i + 1; the grid's selected point is
	/// kept in CurrentNode.PointIdx and drawn red, the points InterPoints flags get a marker.
	/// </summary>
	public class WolfChart2D : C1Chart
	{
		private WolfGrid grid;
		private WolfTreeNode currentNode;
		private string xAxisName = "";
		private string yAxisName = "";
		private bool[] pointsShown;
		private ChartDataSeries curve;
		private Color lineColour = Color.Yellow;

		public WolfTreeNode CurrentNode
		{
			get { return currentNode; }
			set { currentNode = value; }
		}

		public string XAxisName
		{
			get { return xAxisName; }
		}

		public string YAxisName
		{
			get { return yAxisName; }
		}

		public void Initialize(WolfGrid grid)
		{
			this.grid = grid;
			SetColours(false);
		}

		public void Change2DGraph(WolfTreeNode wtn)
		{
			currentNode = wtn;
			AdjustableDataItem adi = wtn.FirstAdjustable;
			// A multi-input-axis item uses its chosen axis when one is set. Without a y axis, the
			// item's name labels the y axis.
			GridAxis xAxis = (adi.IsMulti2DInputAxis && adi.xAxisToUse != null) ? adi.xAxisToUse : adi.xAxis;
			GridAxis yAxis = (adi.IsMulti2DInputAxis && adi.yAxisToUse != null) ? adi.yAxisToUse : adi.yAxis;
			ChartArea.AxisX.Text = xAxisName = xAxis.Text;
			ChartArea.AxisY.Text = yAxisName = (yAxis != null ? yAxis.Text : adi.Name);

			DataTable dt = wtn.DataTable;
			ChartDataSeriesCollection csc = ChartGroups[0].ChartData.SeriesList;
			csc.Clear();
			ChartDataSeries cds = curve = csc.AddNewSeries();
			cds.LineStyle.Pattern = LinePatternEnum.Solid;
			cds.LineStyle.Thickness = 2;
			cds.SymbolStyle.Shape = SymbolShapeEnum.Box;
			// Size 0 hides the series' own markers, so only the points ShowPoints picks get one.
			cds.SymbolStyle.Size = 0;
			if (dt != null && dt.Rows.Count > 0)
			{
				// Custom columns come ahead of the axis columns, whose names are the x values.
				int first = dt.Columns.Count - xAxis.Count;
				// For example, 6 columns and 4 axis points give first = 2, so points 0 to 3 come
				// from columns 2 to 5 of row 0. Names and cells must parse as doubles, or Parse
				// throws.
				cds.PointData.Length = xAxis.Count;
				for (int i = 0; i < xAxis.Count; i++)
				{
					cds.X[i] = double.Parse(dt.Columns[first + i].ColumnName);
					cds.Y[i] = double.Parse(dt.Rows[0][first + i].ToString());
				}
			}
			// Old interpolation flags belong to the previous table, so they are dropped.
			// SetColours then recolours the new curve in the current light or dark scheme.
			pointsShown = null;
			SetColours(BackColor == Color.White);
		}

		public void AfterGridSelChanged(int col)
		{
			if (currentNode == null)
				return;
			// Grid column 0 is not a point, so column 3 stores index 2, and column 0 stores -1,
			// which matches no point.
			currentNode.PointIdx = col - 1;
			ShowPoints();
		}

		public void InterPoints(bool[] colsToItp)
		{
			pointsShown = colsToItp;
			ShowPoints();
		}

		public void SetColours(bool light)
		{
			BackColor = light ? Color.White : Color.Black;
			ForeColor = light ? Color.Black : Color.White;
			ChartArea.AxisX.ForeColor = ChartArea.AxisY.ForeColor = ForeColor;
			lineColour = light ? Color.Blue : Color.Yellow;
			if (curve != null)
				curve.LineStyle.Color = lineColour;
			ShowPoints();
		}

		/// <summary>
		/// A click selects, in the grid, the column of the point nearest across.
		/// </summary>
		public void Chart2DMouseDown(object sender, MouseEventArgs e)
		{
			if (grid == null || curve == null)
				return;
			ChartDataSeries cds = curve;
			int nearest = -1, best = int.MaxValue;
			for (int i = 0; i < cds.PointData.Length; i++)
			{
				int px = 0, py = 0;
				// Only horizontal pixel distance counts, and a tie keeps the earlier point.
				ChartGroups[0].DataCoordToCoord(Convert.ToDouble(cds.X[i]), Convert.ToDouble(cds.Y[i]), ref px, ref py);
				if (Math.Abs(px - e.X) < best)
				{
					best = Math.Abs(px - e.X);
					nearest = i;
				}
			}
			if (nearest >= 0)
				grid.Select(Math.Max(grid.Row, 1), nearest + 1);
		}

		private void ShowPoints()
		{
			PointStylesCollection psc = ChartGroups[0].ChartData.PointStylesList;
			psc.Clear();
			if (curve == null)
				return;
			int count = curve.PointData.Length;
			int selected = currentNode != null ? currentNode.PointIdx : -1;
			for (int i = 0; i < count; i++)
			{
				// Flags past the end of the array count as not set.
				bool shown = pointsShown != null && i < pointsShown.Length && pointsShown[i];
				if (i != selected && !shown)
					continue;
				PointStyle ps = psc.AddNewPointStyle();
				ps.Selection = PointStyleSelectionEnum.UserDefined;
				ps.SeriesIndex = 0;
				ps.PointIndex = i;
				ps.SymbolStyle.Size = i == selected ? 9 : 5;
				ps.SymbolStyle.Color = i == selected ? Color.Red : lineColour;
				ps.SymbolStyle.OutlineColor = ps.SymbolStyle.Color;
			}
		}
	}
}
