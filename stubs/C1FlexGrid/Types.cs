// Stand-in for ComponentOne's C1.Win.C1FlexGrid (a grid control that no registry serves): the
// enums, event arguments, styles, rows, columns and ranges that this project's files use.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// Stands in for the grid's supporting types. Each cell style looks up an unset colour, font or
	/// alignment in the style it is based on, ending at system colours or the grid's font, and
	/// setting a colour, font or alignment invalidates the grid. Rows and columns lay the grid out
	/// again when they are sized, hidden or recounted, and a range sets a style cell by cell. The
	/// enums carry only a few of the members that C1FlexGrid's own enums define.
	/// </summary>
	public enum TextAlignEnum { LeftCenter, CenterCenter, RightCenter, GeneralCenter }
	public enum TextEffectEnum { Flat, Raised, Inset }
	public enum FocusRectEnum { None, Light }
	public enum DrawModeEnum { Normal, OwnerDraw }
	public enum AllowDraggingEnum { None, Columns }
	public enum AllowSortingEnum { None, SingleColumn }
	public enum AllowResizingEnum { None, Columns }
	public enum SelectionModeEnum { Default, Row }
	public enum CheckEnum { None, Checked, Unchecked }
	[Flags] public enum AutoSizeFlags { None = 0, IgnoreHidden = 1 }
	[Flags] public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }

	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col) { Row = row; Col = col; }
		public int Row { get; }
		public int Col { get; }
		public bool Cancel { get; set; }
	}
	public class ValidateEditEventArgs : RowColEventArgs
	{
		public ValidateEditEventArgs(int row, int col) : base(row, col) { }
	}
	public class RangeEventArgs : EventArgs
	{
		public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
		public CellRange OldRange { get; }
		public CellRange NewRange { get; }
		public bool Cancel { get; set; }
	}
	public class OwnerDrawCellEventArgs : EventArgs
	{
		private C1FlexGrid g;
		private bool lit;
		internal OwnerDrawCellEventArgs(C1FlexGrid grid, Graphics gr, int row, int col, Rectangle bounds, CellStyle style, string text, bool highlight)
		{
			g = grid; Graphics = gr; Row = row; Col = col; Bounds = bounds; Style = style; Text = text; lit = highlight;
		}
		public Graphics Graphics { get; }
		public int Row { get; }
		public int Col { get; }
		public Rectangle Bounds { get; }
		public CellStyle Style { get; set; }
		public string Text { get; set; }
		public bool Handled { get; set; }
		public void DrawCell(DrawCellFlags flags) { g.DrawCellParts(Graphics, Row, Col, Bounds, Style, Text, flags, lit); }
	}
	public delegate void RowColEventHandler(object sender, RowColEventArgs e);
	public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

	public class CellBorder
	{
		internal CellBorder parent;
		internal Action changed;
		private Color? color;
		public Color Color
		{
			get { return color ?? (parent != null ? parent.Color : SystemColors.ControlDark); }
			set { color = value; changed?.Invoke(); }
		}
	}

	// A named style; what it leaves unset comes from the style it is based on.
	public class CellStyle
	{
		private CellStyle parent;
		private C1FlexGrid grid;
		private Color? back, fore;
		private Font font;
		private TextAlignEnum? align;
		private string combo;

		internal CellStyle(C1FlexGrid g, string name, CellStyle basedOn)
		{
			grid = g; Name = name; parent = basedOn;
			Border = new CellBorder { parent = basedOn?.Border, changed = Changed };
		}
		private void Changed() { grid.Invalidate(); }
		public string Name { get; }
		public CellBorder Border { get; }
		public TextEffectEnum TextEffect { get; set; }
		public Type DataType { get; set; }
		public Color BackColor
		{
			get { return back ?? (parent != null ? parent.BackColor : SystemColors.Window); }
			set { back = value; Changed(); }
		}
		public Color ForeColor
		{
			get { return fore ?? (parent != null ? parent.ForeColor : SystemColors.WindowText); }
			set { fore = value; Changed(); }
		}
		public Font Font
		{
			get { return font ?? (parent != null ? parent.Font : grid.Font); }
			set { font = value; Changed(); }
		}
		public TextAlignEnum TextAlign
		{
			get { return align ?? (parent != null ? parent.TextAlign : TextAlignEnum.GeneralCenter); }
			set { align = value; Changed(); }
		}
		public string ComboList
		{
			get { return combo ?? parent?.ComboList; }
			set { combo = value; }
		}

		/// <summary>
		/// The image argument is ignored in this stub, unlike C1FlexGrid, whose CellStyle.Render
		/// draws the image along with the text.
		/// </summary>
		public void Render(Graphics g, Rectangle r, string text, Image img, DrawCellFlags flags)
		{
			Render(g, r, text, flags, BackColor, ForeColor);
		}
		internal void Render(Graphics g, Rectangle r, string text, DrawCellFlags flags, Color backColor, Color foreColor)
		{
			if ((flags & DrawCellFlags.Background) != 0)
				using (Brush b = new SolidBrush(backColor))
					g.FillRectangle(b, r);
			if ((flags & DrawCellFlags.Border) != 0)
				using (Pen p = new Pen(Border.Color))
				{
					g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
					g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
				}
			if ((flags & DrawCellFlags.Content) != 0 && !string.IsNullOrEmpty(text))
			{
				TextFormatFlags tf = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
				TextAlignEnum a = TextAlign;
				if (a == TextAlignEnum.GeneralCenter)
					a = double.TryParse(text, out double d) ? TextAlignEnum.RightCenter : TextAlignEnum.LeftCenter;
				if (a == TextAlignEnum.CenterCenter) tf |= TextFormatFlags.HorizontalCenter;
				else if (a == TextAlignEnum.RightCenter) tf |= TextFormatFlags.Right;
				Rectangle tr = Rectangle.Inflate(r, -2, 0);
				if (TextEffect != TextEffectEnum.Flat)
					TextRenderer.DrawText(g, text, Font, new Rectangle(tr.X + 1, tr.Y + 1, tr.Width, tr.Height), TextEffect == TextEffectEnum.Raised ? Color.White : Color.Gray, tf);
				TextRenderer.DrawText(g, text, Font, tr, foreColor, tf);
			}
		}
	}

	public class CellStyleCollection
	{
		private C1FlexGrid grid;
		private Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

		internal CellStyleCollection(C1FlexGrid g)
		{
			grid = g;
			Normal = Add("Normal");
			Fixed = Add("Fixed");
			Fixed.BackColor = SystemColors.Control;
			Fixed.Border.Color = SystemColors.ControlDark;
			Highlight = Add("Highlight");
			Highlight.BackColor = SystemColors.Highlight;
			Highlight.ForeColor = SystemColors.HighlightText;
		}
		public CellStyle Normal { get; }
		public CellStyle Fixed { get; }
		public CellStyle Highlight { get; }
		public CellStyle this[string name] { get { return styles.TryGetValue(name, out CellStyle s) ? s : null; } }
		public bool Contains(string name) { return styles.ContainsKey(name); }
		// Adding a name that exists returns the style already kept under it.
		public CellStyle Add(string name) { return Add(name, Normal); }
		public CellStyle Add(string name, string basedOn) { return Add(name, this[basedOn]); }
		private CellStyle Add(string name, CellStyle basedOn)
		{
			if (!styles.TryGetValue(name, out CellStyle s))
				styles[name] = s = new CellStyle(grid, name, basedOn);
			return s;
		}
	}

	public struct CellRange
	{
		private C1FlexGrid grid;
		public int r1, c1, r2, c2;

		internal CellRange(C1FlexGrid g, int row1, int col1, int row2, int col2)
		{
			grid = g;
			r1 = Math.Min(row1, row2); r2 = Math.Max(row1, row2);
			c1 = Math.Min(col1, col2); c2 = Math.Max(col1, col2);
		}
		internal bool Contains(int r, int c) { return r >= r1 && r <= r2 && c >= c1 && c <= c2; }
		// Reading gives the style of the top left cell; setting gives it to every cell.
		public CellStyle Style
		{
			get { return grid.GetCellStyle(r1, c1); }
			set
			{
				for (int r = r1; r <= r2; r++)
					for (int c = c1; c <= c2; c++)
						grid.SetCellStyle(r, c, value);
			}
		}
	}

	public abstract class RowCol
	{
		internal C1FlexGrid grid;
		private bool visible = true;
		public bool Visible
		{
			get { return visible; }
			set { visible = value; grid.LayoutGrid(); }
		}
		public object UserData { get; set; }
		public bool AllowEditing { get; set; } = true;
		public Type DataType { get; set; }
	}

	public class Row : RowCol
	{
		private int height = -1;
		public int Index { get { return grid.Rows.IndexOf(this); } }
		public int Height
		{
			get { return height; }
			set { height = value; grid.LayoutGrid(); }
		}
		public int HeightDisplay
		{
			get { return height < 0 ? grid.Rows.DefaultSize : height; }
			set { Height = value; }
		}
		public bool Selected
		{
			get { return grid.Selection.Contains(Index, grid.Selection.c1); }
			set { if (value) grid.Select(Index, grid.Cols.Fixed, Index, grid.Cols.Count - 1); }
		}
	}

	public class Column : RowCol
	{
		private int width = -1;
		public int Index { get { return grid.Cols.IndexOf(this); } }
		public string Name { get; set; }
		public Control Editor { get; set; }
		public int Width
		{
			get { return width; }
			set { width = value; grid.LayoutGrid(); }
		}
		public int WidthDisplay
		{
			get { return width < 0 ? grid.Cols.DefaultSize : width; }
			set { Width = value; }
		}
	}

	public abstract class RowColCollection<T> where T : RowCol, new()
	{
		internal C1FlexGrid grid;
		internal List<T> items = new List<T>();
		private int fix, size;

		internal RowColCollection(C1FlexGrid g, int count, int fixedCount, int defaultSize)
		{
			grid = g; fix = fixedCount; size = defaultSize;
			Resize(count);
		}
		internal void Resize(int count)
		{
			if (items.Count > count) grid.shrunk = true;
			while (items.Count > count) items.RemoveAt(items.Count - 1);
			while (items.Count < count) items.Add(new T { grid = grid });
		}
		public T this[int index] { get { return items[index]; } }
		public int IndexOf(T item) { return items.IndexOf(item); }
		public int Count
		{
			get { return items.Count; }
			set { Resize(value); grid.LayoutGrid(); }
		}
		// In a bound grid the data rows and columns follow the fixed ones.
		public int Fixed
		{
			get { return fix; }
			set { fix = value; grid.Bind(); grid.LayoutGrid(); }
		}
		public int DefaultSize
		{
			get { return size; }
			set { size = value; grid.LayoutGrid(); }
		}
	}
	public class RowCollection : RowColCollection<Row>
	{
		internal RowCollection(C1FlexGrid g) : base(g, 50, 1, 17) { }
	}
	public class ColumnCollection : RowColCollection<Column>
	{
		internal ColumnCollection(C1FlexGrid g) : base(g, 10, 1, 75) { }
	}
}
