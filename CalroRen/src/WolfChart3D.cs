/*
 * Draws a node's table as a 3D surface; mouse drag and keys turn or scale the view, which is saved
 * to the registry. Initialize must run first: it loads the saved view, hooks move and up, and adds
 * the position label. Chart3DMouseDown and OnKeyDown act only once wired to events.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart3D;
using PribeRa;

namespace CalroRen
{
	/// <summary>
	/// The 3D graph of a table. Dragging with the left button or the arrow keys turn the view,
	/// + and - scale it; the view is kept in the registry (WolfRegistry.Load3DParams/Save3DParams).
	/// </summary>
	public class WolfChart3D : C1Chart3D
	{
		private WolfGrid grid;
		private WolfRegistry registry;
		private WolfTreeNode currentNode;
		private Point dragStart;
		private bool dragging;
		private Label posLabel = new Label();

		public void Initialize(WolfGrid grid, WolfRegistry registry)
		{
			this.grid = grid;
			this.registry = registry;
			registry.Load3DParams(ChartArea.View);
			posLabel.AutoSize = true;
			posLabel.Visible = false;
			Controls.Add(posLabel);
			MouseMove += new MouseEventHandler(OnChart3DMouseMove);
			MouseUp += new MouseEventHandler(OnChart3DMouseUp);
			SetColours(false);
		}

		public void Change3DGraph(WolfTreeNode wtn)
		{
			currentNode = wtn;
			if (wtn.DataTable != null)
				ChartGroups[0].ChartData.SetGrid = wtn.DataTable.DataSet3D;
		}

		public void SetColours(bool light)
		{
			BackColor = light ? Color.White : Color.Black;
			ForeColor = light ? Color.Black : Color.White;
			posLabel.BackColor = BackColor;
			posLabel.ForeColor = ForeColor;
		}

		/// <summary>
		/// Shows where the engine runs now on the table and the grid's value there.
		/// </summary>
		public void ShowCurrentPos(RuntimeDataValues rtd, float zValue)
		{
			posLabel.Text = "RPM " + rtd.RPM.ToString("0") + "  Load " + rtd.Load.ToString("0.#") + "  Value " + zValue.ToString();
			// Placed 4 pixels in from the bottom-left corner, recomputed on each call so it
			// follows the chart's height.
			posLabel.Location = new Point(4, Height - posLabel.Height - 4);
			posLabel.Visible = true;
		}

		public void ClearLabel()
		{
			posLabel.Visible = false;
		}

		public void Chart3DMouseDown(object sender, MouseEventArgs e)
		{
			dragging = e.Button == MouseButtons.Left;
			dragStart = e.Location;
		}

		public void OnKeyDown(object sender, KeyEventArgs e)
		{
			Chart3DView view = ChartArea.View;
			switch (e.KeyCode)
			{
				case Keys.Left: view.RotationZ -= 5; break;
				case Keys.Right: view.RotationZ += 5; break;
				case Keys.Up: view.RotationX -= 5; break;
				case Keys.Down: view.RotationX += 5; break;
				// Each press scales by 10 percent either way.
				case Keys.Add: case Keys.Oemplus: view.ViewportScale *= 1.1f; break;
				case Keys.Subtract: case Keys.OemMinus: view.ViewportScale /= 1.1f; break;
				// For any other key the method returns before Handled is set, so nothing is saved
				// or redrawn.
				default: return;
			}
			e.Handled = true;
			registry.Save3DParams(view);
			Invalidate();
		}

		private void OnChart3DMouseMove(object sender, MouseEventArgs e)
		{
			if (!dragging)
				return;
			// Each pixel of drag turns the view by one unit: horizontal motion turns about Z,
			// vertical motion about X. Moving dragStart makes the next event add only new motion.
			ChartArea.View.RotationZ += e.X - dragStart.X;
			ChartArea.View.RotationX += e.Y - dragStart.Y;
			dragStart = e.Location;
			Invalidate();
		}

		private void OnChart3DMouseUp(object sender, MouseEventArgs e)
		{
			// The view is saved once when the drag ends, not on every move.
			if (dragging)
				registry.Save3DParams(ChartArea.View);
			dragging = false;
		}
	}
}
