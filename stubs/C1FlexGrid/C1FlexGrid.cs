// Stand-in for ComponentOne's C1.Win.C1FlexGrid.C1FlexGrid (a grid control that no registry
// serves): only the members that this project's files call. It holds cells or shows a bound
// DataTable, paints them with their styles, edits them in a TextBox or ComboBox and raises the
// grid's events when these things happen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : Control, ISupportInitialize
	{
		private Dictionary<(Row, Column), object> data = new Dictionary<(Row, Column), object>();
		private Dictionary<(Row, Column), CellStyle> cellStyles = new Dictionary<(Row, Column), CellStyle>();
		private Dictionary<(Row, Column), CheckEnum> checks = new Dictionary<(Row, Column), CheckEnum>();
		private VScrollBar vs = new VScrollBar();
		private HScrollBar hs = new HScrollBar();
		private TextBox textEditor = new TextBox { BorderStyle = BorderStyle.None, Visible = false };
		private ComboBox comboEditor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
		private Control editor;
		private int editRow, editCol;
		private bool validating, redraw = true;
		internal bool shrunk;
		private int row = 1, col = 1, rowSel = 1, colSel = 1;
		private object dataSource;
		private DataTable table;

		public event RangeEventHandler BeforeRowColChange;
		public event RangeEventHandler AfterSelChange;
		public event RowColEventHandler StartEdit;
		public event RowColEventHandler SetupEditor;
		public event ValidateEditEventHandler ValidateEdit;
		public event RowColEventHandler AfterEdit;
		public event OwnerDrawCellEventHandler OwnerDrawCell;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
			BackColor = SystemColors.AppWorkspace;
			Styles = new CellStyleCollection(this);
			Rows = new RowCollection(this);
			Cols = new ColumnCollection(this);
			vs.Dock = DockStyle.Right;
			hs.Dock = DockStyle.Bottom;
			vs.ValueChanged += Scrolled;
			hs.ValueChanged += Scrolled;
			Controls.AddRange(new Control[] { vs, hs });
			Adopt(textEditor);
			Adopt(comboEditor);
			LayoutGrid();
		}

		public void BeginInit() { }
		public void EndInit() { LayoutGrid(); }

		public RowCollection Rows { get; }
		public ColumnCollection Cols { get; }
		public CellStyleCollection Styles { get; }
		public FocusRectEnum FocusRect { get; set; } = FocusRectEnum.Light;
		public DrawModeEnum DrawMode { get; set; }
		/// <summary>
		/// AllowDragging, AllowSorting and AllowResizing are only stored in this stub. No mouse
		/// action moves, sorts or resizes rows or columns, unlike C1FlexGrid, which does these when
		/// the settings allow them.
		/// </summary>
		public AllowDraggingEnum AllowDragging { get; set; }
		public AllowSortingEnum AllowSorting { get; set; }
		public AllowResizingEnum AllowResizing { get; set; }
		public SelectionModeEnum SelectionMode { get; set; }
		public Control Editor { get { return editor; } }

		// Designer text "count,fixed,...,default width,...": the first two and the sixth are read.
		public string ColumnInfo
		{
			// This stub has only a setter and ignores the per-column part of the string.
			// C1FlexGrid can also read the string back, and it restores each column's saved
			// settings from it.
			set
			{
				string[] p = value.Split(',');
				Cols.Count = int.Parse(p[0]);
				Cols.Fixed = int.Parse(p[1]);
				Cols.DefaultSize = int.Parse(p[5]);
			}
		}

		public bool Redraw
		{
			get { return redraw; }
			set { redraw = value; if (value) LayoutGrid(); }
		}

		#region Data
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (table != null)
				{
					table.RowChanged -= TableChanged;
					table.RowDeleted -= TableChanged;
					table.ColumnChanged -= TableColumnChanged;
					table.TableCleared -= TableCleared;
				}
				dataSource = value;
				// A DataView is reduced to its underlying table here, so the grid shows and edits
				// the table's rows in table order and ignores the view's sort and filter. Standard
				// binding to a DataView follows them.
				table = value as DataTable ?? (value as DataView)?.Table;
				if (table != null)
				{
					table.RowChanged += TableChanged;
					table.RowDeleted += TableChanged;
					table.ColumnChanged += TableColumnChanged;
					table.TableCleared += TableCleared;
				}
				Bind();
				LayoutGrid();
			}
		}
		private void TableChanged(object sender, DataRowChangeEventArgs e) { if (BindRows()) LayoutGrid(); else Invalidate(); }
		private void TableCleared(object sender, DataTableClearEventArgs e) { if (BindRows()) LayoutGrid(); else Invalidate(); }
		private void TableColumnChanged(object sender, DataColumnChangeEventArgs e) { Invalidate(); }

		// The data rows and columns of a bound grid follow its fixed ones, made anew unless they
		// already match the table's (so their sizes and cell styles stay), and the last fixed row
		// shows the column names.
		internal void Bind()
		{
			if (table == null || Cols == null)
				return;
			bool keep = Cols.Count == Cols.Fixed + table.Columns.Count;
			for (int i = 0; keep && i < table.Columns.Count; i++)
				keep = Cols[Cols.Fixed + i].Name == table.Columns[i].ColumnName && Cols[Cols.Fixed + i].DataType == table.Columns[i].DataType;
			if (!keep)
				Cols.Resize(Cols.Fixed);
			int c = Cols.Fixed;
			foreach (DataColumn dc in table.Columns)
			{
				if (!keep)
					Cols.items.Add(new Column { grid = this, Name = dc.ColumnName, DataType = dc.DataType });
				if (Rows.Fixed > 0 && Rows.Count >= Rows.Fixed)
					data[(Rows[Rows.Fixed - 1], Cols[c])] = dc.ColumnName;
				c++;
			}
			BindRows();
		}
		// True when the rows were made anew.
		private bool BindRows()
		{
			if (Rows.Count < Rows.Fixed)
				Rows.Resize(Rows.Fixed);
			if (Rows.Count == Rows.Fixed + table.Rows.Count)
				return false;
			Rows.Resize(Rows.Fixed);
			Rows.Resize(Rows.Fixed + table.Rows.Count);
			return true;
		}
		// Drops the cells of rows and columns that are gone.
		internal void Prune()
		{
			if (!shrunk)
				return;
			shrunk = false;
			HashSet<Row> rs = new HashSet<Row>(Rows.items);
			HashSet<Column> cs = new HashSet<Column>(Cols.items);
			Prune(data, rs, cs); Prune(cellStyles, rs, cs); Prune(checks, rs, cs);
		}
		private static void Prune<T>(Dictionary<(Row, Column), T> d, HashSet<Row> rs, HashSet<Column> cs)
		{
			foreach ((Row, Column) k in new List<(Row, Column)>(d.Keys))
				if (!rs.Contains(k.Item1) || !cs.Contains(k.Item2)) d.Remove(k);
		}
		private bool IsBound(int r, int c) { return table != null && r >= Rows.Fixed && c >= Cols.Fixed; }

		public object this[int r, int c]
		{
			get { return GetData(r, c); }
			set { SetData(r, c, value); }
		}
		public object GetData(int r, int c)
		{
			if (IsBound(r, c))
				return table.Rows[r - Rows.Fixed][c - Cols.Fixed];
			return data.TryGetValue((Rows[r], Cols[c]), out object v) ? v : null;
		}
		/// <summary>
		/// The value is stored as given and the result is always true in this stub. C1FlexGrid
		/// converts the value to the column's DataType and returns false when it cannot, so editor
		/// text also stays a string here.
		/// </summary>
		public bool SetData(int r, int c, object value)
		{
			if (IsBound(r, c))
				table.Rows[r - Rows.Fixed][c - Cols.Fixed] = value ?? DBNull.Value;
			else
				data[(Rows[r], Cols[c])] = value;
			Invalidate();
			return true;
		}
		public string GetDataDisplay(int r, int c) { return GetData(r, c)?.ToString() ?? ""; }

		public void SetCellCheck(int r, int c, CheckEnum check) { checks[(Rows[r], Cols[c])] = check; Invalidate(); }
		public CheckEnum GetCellCheck(int r, int c) { return checks.TryGetValue((Rows[r], Cols[c]), out CheckEnum v) ? v : CheckEnum.None; }

		public CellRange GetCellRange(int r, int c) { return new CellRange(this, r, c, r, c); }
		public CellRange GetCellRange(int r1, int c1, int r2, int c2) { return new CellRange(this, r1, c1, r2, c2); }
		public CellStyle GetCellStyle(int r, int c) { return cellStyles.TryGetValue((Rows[r], Cols[c]), out CellStyle s) ? s : null; }
		internal void SetCellStyle(int r, int c, CellStyle s)
		{
			if (s == null) cellStyles.Remove((Rows[r], Cols[c]));
			else cellStyles[(Rows[r], Cols[c])] = s;
			Invalidate();
		}
		private CellStyle StyleDisplay(int r, int c)
		{
			return GetCellStyle(r, c) ?? (r < Rows.Fixed || c < Cols.Fixed ? Styles.Fixed : Styles.Normal);
		}
		#endregion

		#region Selection
		public int Row { get { return row; } set { Select(value, col); } }
		public int Col { get { return col; } set { Select(row, value); } }
		public int RowSel { get { return rowSel; } set { rowSel = value; Invalidate(); } }
		public int ColSel { get { return colSel; } set { colSel = value; Invalidate(); } }
		public CellRange Selection { get { return new CellRange(this, row, col, rowSel, colSel); } }

		public void Select(int r, int c) { Select(r, c, r, c); }
		public void Select(int r1, int c1, int r2, int c2)
		{
			if (SelectionMode == SelectionModeEnum.Row)
			{
				c1 = Cols.Fixed; c2 = Cols.Count - 1;
			}
			if (r1 != row || c1 != col)
			{
				RangeEventArgs e = new RangeEventArgs(GetCellRange(row, col), GetCellRange(r1, c1));
				BeforeRowColChange?.Invoke(this, e);
				if (e.Cancel)
					return;
				FinishEditing(false);
			}
			CellRange old = Selection;
			row = r1; col = c1; rowSel = r2; colSel = c2;
			Invalidate();
			ShowCell(r2, c2);
			if (!old.Equals(Selection))
				AfterSelChange?.Invoke(this, new RangeEventArgs(old, Selection));
		}
		#endregion

		#region Layout and scrolling
		private int TopRow { get { return vs.Visible ? vs.Value : Rows.Fixed; } }
		public int LeftCol
		{
			get { return hs.Visible ? hs.Value : Cols.Fixed; }
			set { if (hs.Visible) hs.Value = Math.Max(hs.Minimum, Math.Min(value, LastPage(hs))); }
		}
		public int RightCol { get { return LastShown(Cols.items, LeftCol, Cols.Fixed, DataWidth); } }
		public int MouseRow { get; private set; } = -1;
		public int MouseCol { get; private set; } = -1;
		private int DataWidth { get { return ClientSize.Width - (vs.Visible ? vs.Width : 0); } }
		private int DataHeight { get { return ClientSize.Height - (hs.Visible ? hs.Height : 0); } }
		private static int Extent(RowCol rc) { return rc is Row r ? r.HeightDisplay : ((Column)rc).WidthDisplay; }

		private static int LastShown<T>(List<T> items, int first, int fix, int room) where T : RowCol
		{
			int pos = 0, last = -1;
			for (int i = 0; i < items.Count; i++)
			{
				if (i == fix) i = Math.Max(first, fix);
				if (i >= items.Count) break;
				if (!items[i].Visible) continue;
				if (pos >= room) break;
				pos += Extent(items[i]);
				last = i;
			}
			return last;
		}
		// A scroll bar shows while the scrolling rows or columns do not all fit; its value is the
		// first one in view, at most the first of the last page.
		private static void Fit<T>(ScrollBar sb, List<T> items, int fix, int room) where T : RowCol
		{
			int tail = 0, lastPage = items.Count - 1;
			for (int i = 0; i < fix && i < items.Count; i++)
				if (items[i].Visible) room -= Extent(items[i]);
			for (int i = items.Count - 1; i >= fix; i--)
			{
				if (items[i].Visible) tail += Extent(items[i]);
				if (tail > room) break;
				lastPage = i;
			}
			sb.Visible = lastPage > fix;
			if (!sb.Visible)
				return;
			sb.Minimum = fix;
			sb.LargeChange = Math.Max(1, items.Count - lastPage);
			sb.Maximum = lastPage + sb.LargeChange - 1;
			if (sb.Value > lastPage) sb.Value = lastPage;
		}
		private static int LastPage(ScrollBar sb) { return sb.Maximum - sb.LargeChange + 1; }
		private void Scrolled(object sender, EventArgs e)
		{
			if (editor != null)
				editor.Bounds = CellBounds(editRow, editCol);
			Invalidate();
		}
		internal void LayoutGrid()
		{
			if (Cols == null)
				return;
			Prune();
			if (row >= Rows.Count) row = rowSel = Rows.Count - 1;
			if (col >= Cols.Count) col = colSel = Cols.Count - 1;
			if (!redraw)
				return;
			Fit(vs, Rows.items, Rows.Fixed, DataHeight);
			Fit(hs, Cols.items, Cols.Fixed, DataWidth);
			Fit(vs, Rows.items, Rows.Fixed, DataHeight);
			Invalidate();
		}
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutGrid();
		}

		private int Start<T>(List<T> items, int first, int fix, int index) where T : RowCol
		{
			int pos = 0;
			for (int i = 0; i < index; i++)
			{
				if (i >= fix && i < first) continue;
				if (items[i].Visible) pos += Extent(items[i]);
			}
			return index >= fix && index < first ? -10000 : pos;
		}
		private Rectangle CellBounds(int r, int c)
		{
			return new Rectangle(Start(Cols.items, LeftCol, Cols.Fixed, c), Start(Rows.items, TopRow, Rows.Fixed, r), Cols[c].WidthDisplay, Rows[r].HeightDisplay);
		}
		private int Hit<T>(List<T> items, int first, int fix, int at) where T : RowCol
		{
			for (int i = 0, pos = 0; i < items.Count; i++)
			{
				if ((i >= fix && i < first) || !items[i].Visible) continue;
				pos += Extent(items[i]);
				if (at < pos) return i;
			}
			return -1;
		}
		private void ShowCell(int r, int c)
		{
			if (vs.Visible && r >= Rows.Fixed && r < Rows.Count)
			{
				if (r < vs.Value) vs.Value = r;
				while (vs.Value < r && LastShown(Rows.items, vs.Value, Rows.Fixed, DataHeight - Rows[r].HeightDisplay + 1) < r && vs.Value < LastPage(vs))
					vs.Value++;
			}
			if (hs.Visible && c >= Cols.Fixed && c < Cols.Count)
			{
				if (c < hs.Value) hs.Value = c;
				while (hs.Value < c && LastShown(Cols.items, hs.Value, Cols.Fixed, DataWidth - Cols[c].WidthDisplay + 1) < c && hs.Value < LastPage(hs))
					hs.Value++;
			}
		}

		public void AutoSizeCols() { AutoSizeCols(0, 0, Rows.Count - 1, Cols.Count - 1, 0, AutoSizeFlags.None); }
		public void AutoSizeCols(int c1, int c2, int extraSpace) { AutoSizeCols(0, c1, Rows.Count - 1, c2, extraSpace, AutoSizeFlags.None); }
		// Each column gets the width of its widest text in the rows given, plus extraSpace.
		public void AutoSizeCols(int r1, int c1, int r2, int c2, int extraSpace, AutoSizeFlags flags)
		{
			using (Graphics g = CreateGraphics())
				for (int c = c1; c <= c2 && c < Cols.Count; c++)
				{
					if ((flags & AutoSizeFlags.IgnoreHidden) != 0 && !Cols[c].Visible) continue;
					int w = 0;
					for (int r = Math.Max(0, r1); r <= r2 && r < Rows.Count; r++)
					{
						if ((flags & AutoSizeFlags.IgnoreHidden) != 0 && !Rows[r].Visible) continue;
						int tw = TextRenderer.MeasureText(g, GetDataDisplay(r, c), StyleDisplay(r, c).Font, Size.Empty, TextFormatFlags.NoPadding).Width;
						if (GetCellCheck(r, c) != CheckEnum.None) tw += 16;
						w = Math.Max(w, tw);
					}
					Cols[c].Width = Math.Max(8, w + 6 + extraSpace);
				}
		}
		#endregion

		#region Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!redraw)
				return;
			CellRange sel = Selection;
			foreach (int r in Shown(Rows.items, TopRow, Rows.Fixed, DataHeight))
				foreach (int c in Shown(Cols.items, LeftCol, Cols.Fixed, DataWidth))
				{
					Rectangle b = CellBounds(r, c);
					CellStyle s = StyleDisplay(r, c);
					string text = GetDataDisplay(r, c);
					bool fixedCell = r < Rows.Fixed || c < Cols.Fixed;
					bool lit = !fixedCell && sel.r1 >= 0 && sel.c1 >= 0 && sel.Contains(r, c) && (SelectionMode == SelectionModeEnum.Row || r != row || c != col);
					if (DrawMode == DrawModeEnum.OwnerDraw)
					{
						OwnerDrawCellEventArgs o = new OwnerDrawCellEventArgs(this, e.Graphics, r, c, b, s, text, lit);
						OwnerDrawCell?.Invoke(this, o);
						if (o.Handled) continue;
						s = o.Style; text = o.Text;
					}
					DrawCellParts(e.Graphics, r, c, b, s, text, DrawCellFlags.All, lit);
					if (r == row && c == col && FocusRect != FocusRectEnum.None && !fixedCell && Focused)
						ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(b, -1, -1));
				}
		}
		private IEnumerable<int> Shown<T>(List<T> items, int first, int fix, int room) where T : RowCol
		{
			int last = LastShown(items, first, fix, room);
			for (int i = 0; i <= last; i++)
				if ((i < fix || i >= first) && items[i].Visible) yield return i;
		}
		internal void DrawCellParts(Graphics g, int r, int c, Rectangle b, CellStyle s, string text, DrawCellFlags flags, bool lit)
		{
			Color back = lit ? Styles.Highlight.BackColor : s.BackColor, fore = lit ? Styles.Highlight.ForeColor : s.ForeColor;
			CheckEnum chk = GetCellCheck(r, c);
			s.Render(g, b, chk == CheckEnum.None ? text : null, flags, back, fore);
			if (chk != CheckEnum.None && (flags & DrawCellFlags.Content) != 0)
				ControlPaint.DrawCheckBox(g, new Rectangle(b.X + (b.Width - 13) / 2, b.Y + (b.Height - 13) / 2, 13, 13), chk == CheckEnum.Checked ? ButtonState.Checked : ButtonState.Normal);
		}
		#endregion

		#region Mouse and keys
		private void Track(MouseEventArgs e)
		{
			MouseRow = e.Y < DataHeight ? Hit(Rows.items, TopRow, Rows.Fixed, e.Y) : -1;
			MouseCol = e.X < DataWidth ? Hit(Cols.items, LeftCol, Cols.Fixed, e.X) : -1;
		}
		private bool InData(int r, int c) { return r >= Rows.Fixed && c >= Cols.Fixed; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Track(e);
			Focus();
			if (e.Button == MouseButtons.Left && InData(MouseRow, MouseCol))
			{
				if ((ModifierKeys & Keys.Shift) != 0)
					Select(row, col, MouseRow, MouseCol);
				else
					Select(MouseRow, MouseCol);
				if (Selection.Contains(MouseRow, MouseCol) && GetCellCheck(MouseRow, MouseCol) != CheckEnum.None)
					ToggleCheck(MouseRow, MouseCol);
			}
			base.OnMouseDown(e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Track(e);
			if (e.Button == MouseButtons.Left && InData(MouseRow, MouseCol) && (MouseRow != rowSel || MouseCol != colSel) && row >= Rows.Fixed && SelectionMode != SelectionModeEnum.Row)
				Select(row, col, MouseRow, MouseCol);
			base.OnMouseMove(e);
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (vs.Visible)
				vs.Value = Math.Max(vs.Minimum, Math.Min(vs.Value - e.Delta / 120 * 3, LastPage(vs)));
			base.OnMouseWheel(e);
		}
		protected override void OnDoubleClick(EventArgs e)
		{
			if (MouseRow == row && MouseCol == col)
				Edit(row, col, null);
			base.OnDoubleClick(e);
		}
		private void ToggleCheck(int r, int c)
		{
			if (!CanEdit(r, c))
				return;
			SetCellCheck(r, c, GetCellCheck(r, c) == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
			AfterEdit?.Invoke(this, new RowColEventArgs(r, c));
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.Tab:
					return true;
			}
			return base.IsInputKey(keyData);
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled)
				Navigate(e);
		}
		private void Navigate(KeyEventArgs e)
		{
			if (row < 0 || col < 0)
				return;
			int r = row, c = col;
			if (e.Shift && e.KeyCode != Keys.Tab) { r = rowSel; c = colSel; }
			switch (e.KeyCode)
			{
				case Keys.Up: r = Step(Rows.items, r, -1, Rows.Fixed); break;
				case Keys.Down: case Keys.Enter: r = Step(Rows.items, r, 1, Rows.Fixed); break;
				case Keys.Left: c = Step(Cols.items, c, -1, Cols.Fixed); break;
				case Keys.Right: case Keys.Tab: c = Step(Cols.items, c, e.Shift ? -1 : 1, Cols.Fixed); break;
				// PageUp and PageDown move a fixed ten rows here, and Home and End fall through to
				// the default case and do nothing. C1FlexGrid pages by the rows in view and moves
				// to the first or last column with Home and End.
				case Keys.PageUp: r = Math.Max(Rows.Fixed, r - 10); break;
				case Keys.PageDown: r = Math.Min(Rows.Count - 1, r + 10); break;
				case Keys.F2: Edit(row, col, null); return;
				default: return;
			}
			e.Handled = true;
			if (e.Shift && e.KeyCode != Keys.Tab && SelectionMode != SelectionModeEnum.Row)
				Select(row, col, r, c);
			else
				Select(r, c);
		}
		private static int Step<T>(List<T> items, int i, int by, int fix) where T : RowCol
		{
			for (int j = i + by; j >= fix && j < items.Count; j += by)
				if (items[j].Visible) return j;
			return i;
		}
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || row < 0 || col < 0)
				return;
			if (e.KeyChar == ' ' && GetCellCheck(row, col) != CheckEnum.None)
				ToggleCheck(row, col);
			else if (!char.IsControl(e.KeyChar))
				Edit(row, col, e.KeyChar);
			e.Handled = true;
		}
		#endregion

		#region Editing
		public bool AllowEditing { get; set; } = true;
		private bool CanEdit(int r, int c)
		{
			return AllowEditing && InData(r, c) && r < Rows.Count && c < Cols.Count && Cols[c].AllowEditing && Rows[r].AllowEditing;
		}
		public bool StartEditing() { return Edit(row, col, null); }
		public bool StartEditing(int r, int c) { return Edit(r, c, null); }

		// A typed character replaces the cell's text; otherwise the editor opens on it.
		private bool Edit(int r, int c, char? typed)
		{
			FinishEditing(false);
			if (editor != null || !CanEdit(r, c) || GetCellCheck(r, c) != CheckEnum.None)
				return false;
			RowColEventArgs e = new RowColEventArgs(r, c);
			StartEdit?.Invoke(this, e);
			if (e.Cancel)
				return false;
			CellStyle s = StyleDisplay(r, c);
			string text = GetDataDisplay(r, c);
			Control ed = Cols[c].Editor;
			if (ed == null && !string.IsNullOrEmpty(s.ComboList))
			{
				comboEditor.Items.Clear();
				comboEditor.Items.AddRange(s.ComboList.Split('|'));
				ed = comboEditor;
			}
			else if (ed == null)
			{
				textEditor.MaxLength = 32767;
				ed = textEditor;
			}
			if (ed.Parent != this)
				Adopt(ed);
			ed.Text = typed.HasValue ? typed.ToString() : text;
			ed.Font = s.Font;
			ed.Bounds = CellBounds(r, c);
			editor = ed; editRow = r; editCol = c;
			SetupEditor?.Invoke(this, new RowColEventArgs(r, c));
			ed.Visible = true;
			ed.BringToFront();
			ed.Focus();
			if (ed is TextBox tb)
			{
				if (typed.HasValue) tb.Select(tb.TextLength, 0);
				else tb.SelectAll();
			}
			ed.Leave += EditorLeave;
			return true;
		}
		// An editor becomes a child of the grid; a pick from a list ends the edit.
		private void Adopt(Control ed)
		{
			Controls.Add(ed);
			ed.KeyDown += EditorKeyDown;
			if (ed is ComboBox cb)
				cb.SelectionChangeCommitted += delegate { if (editor == cb) FinishEditing(false); };
		}
		private void EditorLeave(object sender, EventArgs e) { FinishEditing(false); }
		private void EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (sender != editor)
				return;
			if (e.KeyCode == Keys.Escape)
			{
				FinishEditing(true);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || (editor is TextBox && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)))
			{
				e.Handled = true;
				if (FinishEditing(false))
					Navigate(e.KeyCode == Keys.Enter ? new KeyEventArgs(Keys.Down) : e);
			}
		}

		// cancel true drops what was typed; false validates it, writes it to the cell and raises
		// AfterEdit. A cancelled validation keeps the editor open.
		public bool FinishEditing(bool cancel)
		{
			if (editor == null)
				return true;
			if (!cancel)
			{
				if (validating)
					return false;
				ValidateEditEventArgs v = new ValidateEditEventArgs(editRow, editCol);
				validating = true;
				try { ValidateEdit?.Invoke(this, v); }
				finally { validating = false; }
				if (editor == null || v.Cancel)
					return false;
				SetData(editRow, editCol, editor.Text);
			}
			Control ed = editor;
			editor = null;
			ed.Leave -= EditorLeave;
			bool hadFocus = ed.ContainsFocus;
			ed.Visible = false;
			if (hadFocus) Focus();
			if (!cancel)
				AfterEdit?.Invoke(this, new RowColEventArgs(editRow, editCol));
			return true;
		}
		#endregion
	}
}
