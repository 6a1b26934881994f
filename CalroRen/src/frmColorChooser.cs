/*
 * Lets the user pick which runtime data item drives the left and right axes of four charts, and
 * the colour and summary check of each item. The choices are stored under HKEY_CURRENT_USER
 * beneath frmMain.RegPath. Each item is keyed by the regString prefix plus its zero-based offset:
 * htRTDAxis maps a ChartPos name to such a key, and htRTDColor maps the key to its colour and
 * check. The caller builds the form with the file flavour, which sets the default offsets, then
 * calls SetRTDList, which filters the items and runs LoadChartOptions to merge registry values and
 * write them back. The Load handler fills the combos and grid from this state; OK rejects a chart
 * with one item on both axes, then saves and sets UpdateCharts.
 */
namespace CalroRen
{
	using System;
	using System.Drawing;
	using C1.Win.C1FlexGrid;
	using System.Windows.Forms;
	using System.Data;
	using System.ComponentModel;
	using System.Collections;
    using Microsoft.Win32;
    using PribeRa;

	public class frmColorChooser : System.Windows.Forms.Form
	{
        /// <summary>
        /// Prefix for every item key and registry subkey name; an offset is appended to it, and the
        /// parsing code strips it with Replace.
        /// </summary>
        const string regString = "GALRILOR";

		private System.ComponentModel.Container components;
		private C1.Win.C1FlexGrid.C1FlexGrid fg;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Backing field for UpdateCharts; OK sets it true and Cancel sets it false, so the caller
		/// can tell whether to redraw.
		/// </summary>
		private bool b;
		/// <summary>
		/// Display name to Color, used for the grid's colour editor, the colour combo's painting
		/// and the per-colour cell styles.
		/// </summary>
		private Hashtable htColors = new Hashtable();
		/// <summary>
		/// Items kept by SetRTDList; they fill the combos and grid rows, and name-to-offset lookups
		/// scan them in this order.
		/// </summary>
		private ArrayList rtdItems = new ArrayList();
		private System.Windows.Forms.ComboBox cbChart1Left;
		private System.Windows.Forms.ComboBox cbChart2Left;
		private System.Windows.Forms.ComboBox cbChart3Left;
		private System.Windows.Forms.ComboBox cbChart4Left;
		private System.Windows.Forms.ComboBox cbChart1Right;
		private System.Windows.Forms.ComboBox cbChart2Right;
		private System.Windows.Forms.ComboBox cbChart3Right;
		private System.Windows.Forms.ComboBox cbChart4Right;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chkAll;
		private System.Windows.Forms.ComboBox colorCombo;
		/// <summary>
		/// ChartPos name (for example "C2Left") to item key; changed by the axis combos and
		/// SwapAxis, and saved as each position's "Name" value.
		/// </summary>
		private Hashtable htRTDAxis = new Hashtable();
		/// <summary>
		/// Snapshot of htRTDAxis taken in the constructor before any registry read, so it always
		/// holds the flavour's built-in defaults.
		/// </summary>
		private Hashtable htDefaults = new Hashtable();
		/// <summary>
		/// Item key to RTDAttributes; rebuilt by LoadChartOptions and changed in place by grid
		/// edits.
		/// </summary>
		private Hashtable htRTDColor = new Hashtable(); 
		/// <summary>
		/// Axis combo to the ChartPos it edits, letting one handler serve all eight combos.
		/// </summary>
		private Hashtable htCombo = new Hashtable();
		/// <summary>
		/// Default offsets for the constructor's flavours; the constructor overwrites them, and
		/// LoadChartOptions uses them to seed htRTDColor.
		/// </summary>
		private int rpm = 0;
		private int load = 2;
		private int afr = 18;
		private int engTemp = 15;
		private int boost = 4;
		private int tpos = 3;

		/// <summary>
		/// Mutable colour and summary flag for one item; grid edits change the instance inside
		/// htRTDColor directly.
		/// </summary>
		internal sealed class RTDAttributes
		{
			private Color c;
			private bool b;

			public RTDAttributes(Color clr, bool bChecked)
			{
				c = clr;
				b = bChecked;
			}

			public Color Colour
			{
				get
				{
					return c;
				}
				set
				{
					c = value;
				}
			}
			public bool Checked
			{
				get
				{
					return b;
				}
				set
				{
					b = value;
				}
			}
		}

		/// <summary>
		/// Chart slots in left/right pairs; the member names, through ToString, are both the
		/// htRTDAxis keys and the registry subkey names.
		/// </summary>
		public enum ChartPos
		{
			None,
			C1Left,
			C1Right,
			C2Left,
			C2Right,
			C3Left,
			C3Right,
			C4Left,
			C4Right
		}

		public bool UpdateCharts
		{
			get
			{
				return b;
			}
			set
			{
				b = value;
			}
		}
		/// <summary>
		/// Keeps only items whose ContextText and Routing are non-null, then runs LoadChartOptions;
		/// it must run before the form loads, since the Load handler fills everything from rtdItems
		/// and htRTDColor.
		/// </summary>
		public bool SetRTDList(ArrayList al)
		{
			bool b = true;
			rtdItems.Clear();
			for(int i=0; b && i < al.Count; i++)
			{
				RuntimeDataItem rdi = al[i] as RuntimeDataItem;
				if(rdi.ContextText != null && rdi.Routing != null)
				{
					rtdItems.Add(rdi);
				}
			}

			return LoadChartOptions();
		}

		/// <summary>
		/// Looks up the item key assigned to the position and resolves its colour; throws if the
		/// position has no entry, which is the case for None.
		/// </summary>
		public Color GetAxisAttrsColour(ChartPos cp)
		{
			string strItem = htRTDAxis[cp.ToString()].ToString();
			return GetAxisAttrsColour(strItem);
		}

		/// <summary>
		/// Accepts either an item key or a context name. It first tries strItem as a key; if that
		/// fails, it treats it as a name, maps it to an offset and tries prefix plus offset.
		/// Transparent is returned when both miss.
		/// </summary>
		public Color GetAxisAttrsColour(string strItem)
		{
			Color c = Color.Transparent;
			if(htRTDColor.ContainsKey(strItem))
			{
				RTDAttributes rtd = (RTDAttributes)htRTDColor[strItem];
				c = rtd.Colour;
			}
			else
			{
				int offset = GetOffsetFromContextName(strItem);
				string strItemDefault = regString + offset.ToString();
				if(htRTDColor.ContainsKey(strItemDefault))
				{
					RTDAttributes rtd = (RTDAttributes)htRTDColor[strItemDefault];
					c = rtd.Colour;
				}
			}
			return c;
		}

		/// <summary>
		/// Takes a context name, not a key; an unknown name gives offset -1, and the lookup then
		/// returns null.
		/// </summary>
		public bool GetCheck(string strItem)
		{
			int offset = GetOffsetFromContextName(strItem);
			string regStr = regString + offset.ToString();
			RTDAttributes rtd = (RTDAttributes)htRTDColor[regStr];
			return rtd.Checked;
		}

		/// <summary>
		/// Strips the prefix from the position's key and parses the rest, so prefix+"18" gives 18.
		/// If the lookup or parse throws, the built-in default for the position is parsed instead.
		/// </summary>
		public int GetRTDOffsetForChartPos(ChartPos cp)
		{
			int offset = -1;
			string strName = "";
			try
			{
				strName = htRTDAxis[cp.ToString()].ToString();
				strName = strName.Replace(regString, ""); 
				offset = Int32.Parse(strName);
			}
			catch
			{
				strName = htDefaults[cp.ToString()].ToString();
				strName = strName.Replace(regString, ""); 
				offset = Int32.Parse(strName);
			}
			return offset;
		}

		/// <summary>
		/// Kept private so the form is only built through the flavour-aware constructor.
		/// </summary>
		private frmColorChooser()
		{
		}
        /// <summary>
        /// InitializeComponent must run first: the combos it creates become htCombo keys below, and
        /// a null Hashtable key would throw.
        /// </summary>
        public frmColorChooser(PribeRa.PribeRaFile.FileVersion fv, bool Calmetro, bool DieselGas)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // DieselGas is tested before the file version, so it wins when both apply. The last
            // branch differs from the DieselGas and Calmetro sets only in afr.
            if (DieselGas)
            {
                // In each branch the six offsets are distinct, which LoadChartOptions needs
                // because it Adds one htRTDColor entry per offset.
                rpm = 0;
                load = 4;
                afr = 19;
                engTemp = 20;
                boost = 6;
                tpos = 18;
            }
            else if (fv == PribeRaFile.FileVersion.V4)
            {
                rpm = 0;
                load = 2;
                afr = 18;
                engTemp = 15;
                boost = 4;
                tpos = 3;
            }
            else if (Calmetro)
            {
                rpm = 0;
                load = 4;
                afr = 19;
                engTemp = 20;
                boost = 6;
                tpos = 18;
            }
            else
            {
                rpm = 0;
                load = 4;
                afr = 726;
                engTemp = 20;
                boost = 6;
                tpos = 18;
            }
            // Chart 4 repeats chart 1's pair; with the V4 set, C1Left and C4Left both get
            // prefix+"0", and C1Right and C4Right both get prefix+"2".
            htRTDAxis.Clear();
            htRTDAxis.Add(ChartPos.C1Left.ToString(), regString + rpm.ToString());
            htRTDAxis.Add(ChartPos.C1Right.ToString(), regString + load.ToString());
            htRTDAxis.Add(ChartPos.C2Left.ToString(), regString + afr.ToString());
            htRTDAxis.Add(ChartPos.C2Right.ToString(), regString + engTemp.ToString());
            htRTDAxis.Add(ChartPos.C3Left.ToString(), regString + boost.ToString());
            htRTDAxis.Add(ChartPos.C3Right.ToString(), regString + tpos.ToString());
            htRTDAxis.Add(ChartPos.C4Left.ToString(), regString + rpm.ToString());
            htRTDAxis.Add(ChartPos.C4Right.ToString(), regString + load.ToString());
			// The values are immutable strings, so the shallow Clone gives defaults that later
			// axis edits cannot alter.
			htDefaults = (Hashtable)htRTDAxis.Clone();

			// The keys are the texts shown in the colour editor and are also used as cell style
			// names; GetColourText maps a Color back to its key.
			htColors.Add("Alice Blue", Color.AliceBlue);
			htColors.Add("Antique White", Color.AntiqueWhite);
			htColors.Add("Aqua", Color.Aqua);
			htColors.Add("Aquamarine", Color.Aquamarine);
			htColors.Add("Azure", Color.Azure);
			htColors.Add("Biege", Color.Beige);
			htColors.Add("Bisque", Color.Bisque);
			htColors.Add("Blanched Almond", Color.BlanchedAlmond);
			htColors.Add("Blue", Color.Blue);
			htColors.Add("Blue Violet", Color.BlueViolet);
			htColors.Add("Brown", Color.Brown);
			htColors.Add("Burly Wood", Color.BurlyWood);
			htColors.Add("Cadet Blue", Color.CadetBlue);
			htColors.Add("Chartreuse", Color.Chartreuse);
			htColors.Add("Chocolate", Color.Chocolate);
			htColors.Add("Coral", Color.Coral);
			htColors.Add("Cornflower Blue", Color.CornflowerBlue);
			htColors.Add("Cornsilk", Color.Cornsilk);
			htColors.Add("Crimson", Color.Crimson);
			htColors.Add("Cyan", Color.Cyan);
			htColors.Add("Dark Blue", Color.DarkBlue);
			htColors.Add("Dark Cyan", Color.DarkCyan);
			htColors.Add("Dark Goldenrod", Color.DarkGoldenrod);
			htColors.Add("Dark Gray", Color.DarkGray);
			htColors.Add("Dark Green", Color.DarkGreen);
			htColors.Add("Dark Khaki", Color.DarkKhaki);
			htColors.Add("Dark Magenta", Color.DarkMagenta);
			htColors.Add("Dark Olive Green", Color.DarkOliveGreen);
			htColors.Add("Dark Orange", Color.DarkOrange);
			htColors.Add("Dark Orchid", Color.DarkOrchid);
			htColors.Add("Dark Red", Color.DarkRed);
			htColors.Add("Dark Salmon", Color.DarkSalmon);
			htColors.Add("Dark Sea Green", Color.DarkSeaGreen);
			htColors.Add("Dark Slate Blue", Color.DarkSlateBlue);
			htColors.Add("Dark Slate Gray", Color.DarkSlateGray);
			htColors.Add("Dark Turquoise", Color.DarkTurquoise);
			htColors.Add("Dark Violet", Color.DarkViolet);
			htColors.Add("Deep Pink", Color.DeepPink);
			htColors.Add("Deep Sky Blue", Color.DeepSkyBlue);
			htColors.Add("Dim Gray", Color.DimGray);
			htColors.Add("Dodger Blue", Color.DodgerBlue);
			htColors.Add("Fire Brick", Color.Firebrick);
			htColors.Add("Floral White", Color.FloralWhite);
			htColors.Add("Forest Green", Color.ForestGreen);
			htColors.Add("Fuschia", Color.Fuchsia);
			htColors.Add("Gainsboro", Color.Gainsboro);
			htColors.Add("Ghost White", Color.GhostWhite);
			htColors.Add("Gold", Color.Gold);
			htColors.Add("Goldenrod", Color.Goldenrod);
			htColors.Add("Gray", Color.Gray);
			htColors.Add("Green", Color.Green);
			htColors.Add("Green Yellow", Color.GreenYellow);
			htColors.Add("Honeydew", Color.Honeydew);
			htColors.Add("Hot Pink", Color.HotPink);
			htColors.Add("Indian Red", Color.IndianRed);
			htColors.Add("Indigo", Color.Indigo);
			htColors.Add("Ivory", Color.Ivory);
			htColors.Add("Khaki", Color.Khaki);
			htColors.Add("Lavender", Color.Lavender);
			htColors.Add("Lavender Blush", Color.LavenderBlush);
			htColors.Add("Lawn Green", Color.LawnGreen);
			htColors.Add("Lemon Chiffon", Color.LemonChiffon);
			htColors.Add("Light Blue", Color.LightBlue);
			htColors.Add("Light Coral", Color.LightCoral);
			htColors.Add("Light Cyan", Color.LightCyan);
			htColors.Add("Light Goldenrod Yellow", Color.LightGoldenrodYellow);
			htColors.Add("Light Gray", Color.LightGray);
			htColors.Add("Light Green", Color.LightGreen);
			htColors.Add("Light Pink", Color.LightPink);
			htColors.Add("Light Salmon", Color.LightSalmon);
			htColors.Add("Light Sea Green", Color.LightSeaGreen);
			htColors.Add("Light Sky Blue", Color.LightSkyBlue);
			htColors.Add("Light Slate Gray", Color.LightSlateGray);
			htColors.Add("Light Steel Blue", Color.LightSteelBlue);
			htColors.Add("Light Yellow", Color.LightYellow);
			htColors.Add("Lime", Color.Lime);
			htColors.Add("Lime Green", Color.LimeGreen);
			htColors.Add("Linen", Color.Linen);
			htColors.Add("Magenta", Color.Magenta);
			htColors.Add("Maroon", Color.Maroon);
			htColors.Add("Medium Aquamarine", Color.MediumAquamarine);
			htColors.Add("Medium Blue", Color.MediumBlue);
			htColors.Add("Medium Orchid", Color.MediumOrchid);
			htColors.Add("Medium Purple", Color.MediumPurple);
			htColors.Add("Medium Sea Green", Color.MediumSeaGreen);
			htColors.Add("Medium Slate Blue", Color.MediumSlateBlue);
			htColors.Add("Medium Spring Green", Color.MediumSpringGreen);
			htColors.Add("Medium Turquoise", Color.MediumTurquoise);
			htColors.Add("Medium Violet Red", Color.MediumVioletRed);
			htColors.Add("Midnight Blue", Color.MidnightBlue);
			htColors.Add("Mint Cream", Color.MintCream);
			htColors.Add("Misty Rose", Color.MistyRose);
			htColors.Add("Moccasin", Color.Moccasin);
			htColors.Add("Navajo White", Color.NavajoWhite);
			htColors.Add("Navy", Color.Navy);
			htColors.Add("Old Lace", Color.OldLace);
			htColors.Add("Olive", Color.Olive);
			htColors.Add("Olive Drab", Color.OliveDrab);
			htColors.Add("Orange", Color.Orange);
			htColors.Add("Orange Red", Color.OrangeRed);
			htColors.Add("Orchid", Color.Orchid);
			htColors.Add("Pale Goldenrod", Color.PaleGoldenrod);
			htColors.Add("Pale Green", Color.PaleGreen);
			htColors.Add("Pale Turquoise", Color.PaleTurquoise);
			htColors.Add("Pale Violet Red", Color.PaleVioletRed);
			htColors.Add("Papaya Whip", Color.PapayaWhip);
			htColors.Add("Peach Puff", Color.PeachPuff);
			htColors.Add("Peru", Color.Peru);
			htColors.Add("Pink", Color.Pink);
			htColors.Add("Plum", Color.Plum);
			htColors.Add("Powder Blue", Color.PowderBlue);
			htColors.Add("Purple", Color.Purple);
			htColors.Add("Red", Color.Red);
			htColors.Add("Rosy Brown", Color.RosyBrown);
			htColors.Add("Royal Blue", Color.RoyalBlue);
			htColors.Add("Saddle Brown", Color.SaddleBrown);
			htColors.Add("Salmon", Color.Salmon);
			htColors.Add("Sandy Brown", Color.SandyBrown);
			htColors.Add("Sea Green", Color.SeaGreen);
			htColors.Add("Sea Shell", Color.SeaShell);
			htColors.Add("Sienna", Color.Sienna);
			htColors.Add("Silver", Color.Silver);
			htColors.Add("Sky Blue", Color.SkyBlue);
			htColors.Add("Slate Blue", Color.SlateBlue);
			htColors.Add("Slate Gray", Color.SlateGray);
			htColors.Add("Snow", Color.Snow);
			htColors.Add("Spring Green", Color.SpringGreen);
			htColors.Add("Steel Blue", Color.SteelBlue);
			htColors.Add("Tan", Color.Tan);
			htColors.Add("Teal", Color.Teal);
			htColors.Add("Thistle", Color.Thistle);
			htColors.Add("Tomato", Color.Tomato);
			htColors.Add("Transparent", Color.Transparent);
			htColors.Add("Turquoise", Color.Turquoise);
			htColors.Add("Violet", Color.Violet);
			htColors.Add("Wheat", Color.Wheat);
			htColors.Add("White", Color.White);
			htColors.Add("White Smoke", Color.WhiteSmoke);
			htColors.Add("Yellow", Color.Yellow);
			htColors.Add("Yellow Green", Color.YellowGreen);

			// Combo to slot, used by OnSelChanged and by the refresh loop in OnAfterEdit.
			htCombo.Add(cbChart1Left, ChartPos.C1Left);
			htCombo.Add(cbChart1Right, ChartPos.C1Right);
			htCombo.Add(cbChart2Left, ChartPos.C2Left);
			htCombo.Add(cbChart2Right, ChartPos.C2Right);
			htCombo.Add(cbChart3Left, ChartPos.C3Left);
			htCombo.Add(cbChart3Right, ChartPos.C3Right);
			htCombo.Add(cbChart4Left, ChartPos.C4Left);
			htCombo.Add(cbChart4Right, ChartPos.C4Right);
		}

		/// <summary>
		/// Reverse lookup by Color equality, returning the first matching key in Hashtable order;
		/// null tells the Load handler the colour is not offered.
		/// </summary>
		private string GetColourText(Color c)
		{
			IDictionaryEnumerator ide = htColors.GetEnumerator();
			while(ide.MoveNext())
			{
				Color tmp = (Color)ide.Value;
				if(tmp == c)
				{
					return ide.Key.ToString();
				}
			}

			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.fg = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.cbChart1Left = new System.Windows.Forms.ComboBox();
			this.cbChart2Left = new System.Windows.Forms.ComboBox();
			this.cbChart3Left = new System.Windows.Forms.ComboBox();
			this.cbChart4Left = new System.Windows.Forms.ComboBox();
			this.cbChart1Right = new System.Windows.Forms.ComboBox();
			this.cbChart2Right = new System.Windows.Forms.ComboBox();
			this.cbChart3Right = new System.Windows.Forms.ComboBox();
			this.cbChart4Right = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.colorCombo = new System.Windows.Forms.ComboBox();
			this.chkAll = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.fg)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(456, 360);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(536, 360);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// fg
			// 
			this.fg.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.fg.Location = new System.Drawing.Point(288, 24);
			this.fg.Name = "fg";
			this.fg.Rows.DefaultSize = 17;
			this.fg.Size = new System.Drawing.Size(320, 320);
			this.fg.TabIndex = 6;
			this.fg.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnAfterEdit);
			// 
			// cbChart1Left
			// 
			this.cbChart1Left.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart1Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart1Left.Location = new System.Drawing.Point(8, 56);
			this.cbChart1Left.Name = "cbChart1Left";
			this.cbChart1Left.Size = new System.Drawing.Size(128, 21);
			this.cbChart1Left.TabIndex = 7;
			this.cbChart1Left.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart1Left.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart2Left
			// 
			this.cbChart2Left.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart2Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart2Left.Location = new System.Drawing.Point(8, 96);
			this.cbChart2Left.Name = "cbChart2Left";
			this.cbChart2Left.Size = new System.Drawing.Size(128, 21);
			this.cbChart2Left.TabIndex = 8;
			this.cbChart2Left.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart2Left.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart3Left
			// 
			this.cbChart3Left.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart3Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart3Left.Location = new System.Drawing.Point(8, 136);
			this.cbChart3Left.Name = "cbChart3Left";
			this.cbChart3Left.Size = new System.Drawing.Size(128, 21);
			this.cbChart3Left.TabIndex = 9;
			this.cbChart3Left.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart3Left.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart4Left
			// 
			this.cbChart4Left.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart4Left.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart4Left.Location = new System.Drawing.Point(8, 176);
			this.cbChart4Left.Name = "cbChart4Left";
			this.cbChart4Left.Size = new System.Drawing.Size(128, 21);
			this.cbChart4Left.TabIndex = 10;
			this.cbChart4Left.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart4Left.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart1Right
			// 
			this.cbChart1Right.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart1Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart1Right.Location = new System.Drawing.Point(152, 56);
			this.cbChart1Right.Name = "cbChart1Right";
			this.cbChart1Right.Size = new System.Drawing.Size(128, 21);
			this.cbChart1Right.TabIndex = 11;
			this.cbChart1Right.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart1Right.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart2Right
			// 
			this.cbChart2Right.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart2Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart2Right.Location = new System.Drawing.Point(152, 96);
			this.cbChart2Right.Name = "cbChart2Right";
			this.cbChart2Right.Size = new System.Drawing.Size(128, 21);
			this.cbChart2Right.TabIndex = 12;
			this.cbChart2Right.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart2Right.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart3Right
			// 
			this.cbChart3Right.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart3Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart3Right.Location = new System.Drawing.Point(152, 136);
			this.cbChart3Right.Name = "cbChart3Right";
			this.cbChart3Right.Size = new System.Drawing.Size(128, 21);
			this.cbChart3Right.TabIndex = 13;
			this.cbChart3Right.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart3Right.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// cbChart4Right
			// 
			this.cbChart4Right.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cbChart4Right.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChart4Right.Location = new System.Drawing.Point(152, 176);
			this.cbChart4Right.Name = "cbChart4Right";
			this.cbChart4Right.Size = new System.Drawing.Size(128, 21);
			this.cbChart4Right.TabIndex = 14;
			this.cbChart4Right.SelectedIndexChanged += new System.EventHandler(this.OnSelChanged);
			this.cbChart4Right.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawItem);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(80, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "Axis Selection";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "Chart 1 Left";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 16);
			this.label3.TabIndex = 17;
			this.label3.Text = "Chart 2 Left";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 120);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 16);
			this.label4.TabIndex = 18;
			this.label4.Text = "Chart 3 Left";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 16);
			this.label5.TabIndex = 19;
			this.label5.Text = "Chart 4 Left";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(160, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 20;
			this.label6.Text = "Chart 1 Right";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(160, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 21;
			this.label7.Text = "Chart 2 Right";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(160, 120);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 16);
			this.label8.TabIndex = 22;
			this.label8.Text = "Chart 3 Right";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(160, 160);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(72, 16);
			this.label9.TabIndex = 23;
			this.label9.Text = "Chart 4 Right";
			// 
			// colorCombo
			// 
			this.colorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.colorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.colorCombo.Location = new System.Drawing.Point(8, 360);
			this.colorCombo.Name = "colorCombo";
			this.colorCombo.Size = new System.Drawing.Size(24, 21);
			this.colorCombo.Sorted = true;
			this.colorCombo.TabIndex = 24;
			this.colorCombo.Visible = false;
			this.colorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnDrawComboItem);
			// 
			// chkAll
			// 
			this.chkAll.Location = new System.Drawing.Point(40, 360);
			this.chkAll.Name = "chkAll";
			this.chkAll.Size = new System.Drawing.Size(24, 24);
			this.chkAll.TabIndex = 25;
			this.chkAll.Visible = false;
			// 
			// frmColorChooser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(618, 392);
			this.Controls.Add(this.chkAll);
			this.Controls.Add(this.colorCombo);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbChart4Right);
			this.Controls.Add(this.cbChart3Right);
			this.Controls.Add(this.cbChart2Right);
			this.Controls.Add(this.cbChart1Right);
			this.Controls.Add(this.cbChart4Left);
			this.Controls.Add(this.cbChart3Left);
			this.Controls.Add(this.cbChart2Left);
			this.Controls.Add(this.cbChart1Left);
			this.Controls.Add(this.fg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmColorChooser";
			this.Text = "Datalog Axis Configuration";
			this.Load += new System.EventHandler(this.frmColorChooser_Load);
			((System.ComponentModel.ISupportInitialize)(this.fg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads each position's saved "Name", accepting it only if it carries the prefix; a
		/// missing subkey or value keeps the current entry. Colours are then rebuilt from fixed
		/// defaults plus each item's saved values. Everything is written back, so after a first run
		/// every key exists in the registry. It always returns true.
		/// </summary>
		public bool LoadChartOptions()
		{
			bool b = true;

			IDictionaryEnumerator ide = htCombo.GetEnumerator();
			string val, subkey;
			RegistryKey rk;
			string strVal;
			while(ide.MoveNext())
			{
				val = ide.Value.ToString();
				subkey = frmMain.RegPath + "\\" + val;
				// OpenSubKey opens read-only and returns null for an absent key, which simply
				// leaves the position unchanged.
				rk = Registry.CurrentUser.OpenSubKey(subkey);
				if(rk != null)
				{
					try
					{
						strVal = rk.GetValue("Name").ToString();
						if(strVal.StartsWith(regString))
						{
							htRTDAxis[val] = strVal;
						}
					}
					catch
					{
					}
				}
			}

			// Seeds six default colours; the first two offsets start checked and the others
			// unchecked.
			htRTDColor.Clear();
			htRTDColor.Add(regString + rpm.ToString(), new RTDAttributes(Color.LawnGreen, true));
			htRTDColor.Add(regString + load.ToString(), new RTDAttributes(Color.Blue, true));
			htRTDColor.Add(regString + afr.ToString(), new RTDAttributes(Color.HotPink, false));
			htRTDColor.Add(regString + engTemp.ToString(), new RTDAttributes(Color.Purple, false));
			htRTDColor.Add(regString + boost.ToString(), new RTDAttributes(Color.Aqua, false));
			htRTDColor.Add(regString + tpos.ToString(), new RTDAttributes(Color.Orange, false));
			Color clr = Color.Pink;
			bool bChecked = false;
			string value, subkey1;
			RegistryKey rk1;
			string strVal1;
			// A missing or unreadable "Colour" gives White and a missing or unparsable "Checked"
			// gives false. Both only apply when the item's subkey exists; otherwise an existing
			// default is kept or White/unchecked is added.
			foreach(RuntimeDataItem rdi in rtdItems)
			{
				// For example, an item at offset 18 reads subkey RegPath\ + prefix + "18".
				value = regString + rdi.ZeroBasedOffset;
				subkey1 = frmMain.RegPath + "\\" + value;
				rk1 = Registry.CurrentUser.OpenSubKey(subkey1);
				if(rk1 != null)
				{
					try
					{
						strVal1 = rk1.GetValue("Colour").ToString();
						// The colour is stored by Color.Name (for example "HotPink"), and FromName
						// turns that name back into the known colour.
						clr = Color.FromName(strVal1);
					}
					catch
					{
						clr = Color.White;
					}
					try
					{
						bChecked = bool.Parse(rk1.GetValue("Checked").ToString());
					}
					catch
					{
						bChecked = false;
					}
					htRTDColor[value] = new RTDAttributes(clr, bChecked);
				}
				else
				{
					if(!htRTDColor.ContainsKey(value))
					{
						htRTDColor.Add(value, new RTDAttributes(Color.White, false));
					}
				}
			}
			
			// Writes back both tables, including defaults for offsets with no matching item, so a
			// new install gets every subkey created.
			SaveChartOptions();

			return b;
		}
		/// <summary>
		/// Saves every position first and then every item's attributes; each write goes through its
		/// own subkey.
		/// </summary>
		public void SaveChartOptions()
		{
			IDictionaryEnumerator ide = htRTDAxis.GetEnumerator();
			while(ide.MoveNext())
			{
				SaveRTDItem(ide.Key.ToString());
			}
			ide = htRTDColor.GetEnumerator();
			while(ide.MoveNext())
			{
				SaveRTDAttributes(ide.Key.ToString());
			}
		}
		/// <summary>
		/// CreateSubKey opens the key, or creates it when absent. A missing table entry makes the
		/// cast give null, so reading Colour throws and the message box is shown.
		/// </summary>
		public void SaveRTDAttributes(string strItem)
		{
			string subkey = frmMain.RegPath + "\\" + strItem;
			RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey);
			if(rk != null)
			{
				try
				{
					RTDAttributes rtd = (RTDAttributes)htRTDColor[strItem];
					rk.SetValue("Colour", rtd.Colour.Name);
					rk.SetValue("Checked", rtd.Checked.ToString());
				}
				catch
				{
					MessageBox.Show("Attributes for " + strItem + " could not be saved. Contact GALRILOR");
				}
			}
			else
			{
				MessageBox.Show("Failed creating Registry Entry " + subkey);
			}
		}
		/// <summary>
		/// Writes the position's key string as its "Name" value; a None key is ignored.
		/// </summary>
		public void SaveRTDItem(string strChartPos)
		{
			if(strChartPos != ChartPos.None.ToString())
			{
				string strItem = htRTDAxis[strChartPos].ToString();
				string subkey = frmMain.RegPath + "\\" + strChartPos;
				RegistryKey rk = Registry.CurrentUser.CreateSubKey(subkey);
				if(rk != null)
				{
					try
					{
						rk.SetValue("Name", strItem);
					}
					catch
					{
						MessageBox.Show("Axis Attributes for a Chart Position of " + strChartPos.ToString() + " were not found. Contact GALRILOR");
					}
				}
				else
				{
					MessageBox.Show("Failed creating Registry Entry " + subkey);
				}
			}
		}

		/// <summary>
		/// A non-negative offset assigns that item to the slot; any negative offset restores the
		/// flavour default. Either way the slot is saved at once.
		/// </summary>
		public void SwapAxis(ChartPos cp, int offset)
		{
			if(offset >= 0)
			{
				try
				{
					htRTDAxis[cp.ToString()] = regString + offset.ToString();
					SaveRTDItem(cp.ToString());
				}
				catch
				{
					MessageBox.Show("Axis Attributes for a Chart Position of " + cp.ToString() + " were not found. Contact GALRILOR");
				}
			}
			else
			{
				htRTDAxis[cp.ToString()] = htDefaults[cp.ToString()];
				SaveRTDItem(cp.ToString());
			}
		}

		/// <summary>
		/// Builds a three-column grid with no fixed columns. Column 0 is the read-only item name,
		/// column 1 the colour picked through the hidden colorCombo, and column 2 the summary check
		/// box. Row 0 holds the headings, and the row count is the item count plus one.
		/// </summary>
		private void frmColorChooser_Load(object sender, System.EventArgs e)
		{
			fg.Cols.Count = 3;
			fg.Cols.Fixed = 0;
			fg[0, 0] = "Runtime Data";
			fg[0, 1] = "Axis Colour";
			fg[0, 2] = "Summary";
			fg.Cols[0].AllowEditing = false;
			fg.Cols[1].Width = 90;
			fg.Cols[2].Width = 65;
			
			// colorCombo is Sorted, so the names appear alphabetically whatever the Hashtable
			// order.
			colorCombo.Items.Clear();
			ICollection ic = htColors.Keys;
			foreach(string key in ic)
			{
				colorCombo.Items.Add(key);
			}

			cbChart1Left.Items.Clear();
			cbChart2Left.Items.Clear();
			cbChart3Left.Items.Clear();
			cbChart4Left.Items.Clear();
			cbChart1Right.Items.Clear();
			cbChart2Right.Items.Clear();
			cbChart3Right.Items.Clear();
			cbChart4Right.Items.Clear();
			string contextText;
			foreach(RuntimeDataItem rdi in rtdItems)
			{
				contextText = rdi.ContextText;
				cbChart1Left.Items.Add(contextText);
				cbChart2Left.Items.Add(contextText);
				cbChart3Left.Items.Add(contextText);
				cbChart4Left.Items.Add(contextText);
				cbChart1Right.Items.Add(contextText);
				cbChart2Right.Items.Add(contextText);
				cbChart3Right.Items.Add(contextText);
				cbChart4Right.Items.Add(contextText);
			}

			// In a DropDownList, setting Text selects the matching item and raises
			// SelectedIndexChanged, which stores that item's key back into htRTDAxis through
			// OnSelChanged.
			cbChart1Left.Text = GetContextNameFromChartPos(ChartPos.C1Left);
			cbChart1Right.Text = GetContextNameFromChartPos(ChartPos.C1Right);
			cbChart2Left.Text = GetContextNameFromChartPos(ChartPos.C2Left);
			cbChart2Right.Text = GetContextNameFromChartPos(ChartPos.C2Right);
			cbChart3Left.Text = GetContextNameFromChartPos(ChartPos.C3Left);
			cbChart3Right.Text = GetContextNameFromChartPos(ChartPos.C3Right);
			cbChart4Left.Text = GetContextNameFromChartPos(ChartPos.C4Left);
			cbChart4Right.Text = GetContextNameFromChartPos(ChartPos.C4Right);
			
			fg.Rows.Count = rtdItems.Count + 1;
			fg.Cols[1].Editor = colorCombo;
			int i = 1;
			string strWKey;
			foreach(RuntimeDataItem rdi in rtdItems)
			{
				strWKey = regString + rdi.ZeroBasedOffset;
				fg[i, 0] = rdi.ContextText;

				// Every rtdItem got a key in LoadChartOptions, so this lookup is expected to find
				// one.
				RTDAttributes rtd = (RTDAttributes)htRTDColor[strWKey];
				string strItem = GetColourText(rtd.Colour);
				if(strItem != null)
				{
					fg[i, 1] = strItem;
				}
				else
				{
					// A colour not offered in htColors is replaced by Hot Pink; the change stays
					// in memory until the next save.
					fg[i, 1] = "Hot Pink";
					rtd.Colour = Color.HotPink;
				}
				SetCellColour(i, 1);

				fg.SetCellCheck(i, 2, rtd.Checked ? CheckEnum.Checked : CheckEnum.Unchecked);
				i++;
			}
			// For example, 20 rows at 17 pixels is 340, more than the 320-pixel grid, so room for
			// a vertical scroll bar is added; the 4 allows for the border.
			int vert = 0;
			if((fg.Rows.Count * fg.Rows[0].HeightDisplay) > fg.Height)
			{
				vert = SystemInformation.VerticalScrollBarWidth;
			}
			fg.AutoSizeCols();
			fg.Width = fg.Cols[0].Width + fg.Cols[1].Width + fg.Cols[2].Width + vert + 4;
			fg.AllowResizing = AllowResizingEnum.None;
		}

		/// <summary>
		/// Maps a slot's key to the display name of the item at that offset. If the key cannot be
		/// read or parsed, or no item has that offset, the flavour default is used.
		/// </summary>
		private string GetContextNameFromChartPos(ChartPos cp)
		{
			string strName = "";
			try
			{
				bool bFnd = false;
				strName = htRTDAxis[cp.ToString()].ToString();
				strName = strName.Replace(regString, ""); 
				int offset = Int32.Parse(strName);
				foreach(RuntimeDataItem rdi in rtdItems)
				{
					if(rdi.ZeroBasedOffset == offset)
					{
						bFnd = true;
						strName = rdi.ContextText;
						break;
					}
				}
				if(!bFnd)
				{
					strName = GetDefaultNameForChartPos(cp);
				}
			}
			catch
			{
				strName = GetDefaultNameForChartPos(cp);
			}
			return strName;
		}

		/// <summary>
		/// If no item has the default offset either, the bare offset digits are returned; that text
		/// matches no combo item.
		/// </summary>
		private string GetDefaultNameForChartPos(ChartPos cp)
		{
			string strName = htDefaults[cp.ToString()].ToString();
			strName = strName.Replace(regString, ""); 
			int offset = Int32.Parse(strName);
			foreach(RuntimeDataItem rdi in rtdItems)
			{
				if(rdi.ZeroBasedOffset == offset)
				{
					strName = rdi.ContextText;
					break;
				}
			}
			return strName;
		}

		/// <summary>
		/// Paints each colour name on its own colour in the hidden editor combo. Dark colours use a
		/// grid style named "WhiteText", derived from "Normal" and created once, for white text.
		/// </summary>
		private void OnDrawComboItem(object sender, DrawItemEventArgs e)
		{
			if(e.Index >= 0)
			{
				ComboBox cb = sender as ComboBox;
                string strItem =(string)cb.Items[e.Index];
				Color c = (Color)htColors[strItem];
				SolidBrush ab = new SolidBrush(c);
				if(ab != null)
				{
					if(DrawWhite(c))
					{
						CellStyle cs = null;
						if(!fg.Styles.Contains("WhiteText"))
						{
							cs = fg.Styles.Add("WhiteText", "Normal");
							cs.ForeColor = Color.White;
						}
						else
						{
							cs = fg.Styles["WhiteText"];
						}
						e.Graphics.FillRectangle(ab, e.Bounds);
						cs.Render(e.Graphics, e.Bounds, strItem, null, DrawCellFlags.Content);
					}
					else
					{
						e.Graphics.FillRectangle(ab, e.Bounds);
						fg.Styles.Normal.Render(e.Graphics, e.Bounds, strItem, null, DrawCellFlags.Content);
					}
				}
			}
		}

		/// <summary>
		/// Each chart pair is compared by item key. A clash shows the key and returns with nothing
		/// saved and the form left open; otherwise both tables are saved before UpdateCharts is set
		/// and the form closes.
		/// </summary>
		private void OnOK(object sender, System.EventArgs ev)
		{
			string strAxis = htRTDAxis[ChartPos.C1Left.ToString()].ToString();
			string chk = htRTDAxis[ChartPos.C1Right.ToString()].ToString();
			if(strAxis == chk)
			{
				MessageBox.Show(strAxis + " Cannot appear on both Axes of Chart 1");
				return;
			}
			strAxis = htRTDAxis[ChartPos.C2Left.ToString()].ToString();
			chk = htRTDAxis[ChartPos.C2Right.ToString()].ToString();
			if(strAxis == chk)
			{
				MessageBox.Show(strAxis + " Cannot appear on both Axes of Chart 2");
				return;
			}
			strAxis = htRTDAxis[ChartPos.C3Left.ToString()].ToString();
			chk = htRTDAxis[ChartPos.C3Right.ToString()].ToString();
			if(strAxis == chk)
			{
				MessageBox.Show(strAxis + " Cannot appear on both Axes of Chart 3");
				return;
			}
			strAxis = htRTDAxis[ChartPos.C4Left.ToString()].ToString();
			chk = htRTDAxis[ChartPos.C4Right.ToString()].ToString();
			if(strAxis == chk)
			{
				MessageBox.Show(strAxis + " Cannot appear on both Axes of Chart 4");
				return;
			}
			SaveChartOptions();
			UpdateCharts = true;
			this.Close();
		}
		/// <summary>
		/// The button's DialogResult is Cancel, which closes the form when shown modally; this only
		/// records that the charts need no update.
		/// </summary>
		private void OnCancel(object sender, System.EventArgs e)
		{
			UpdateCharts = false;
		}
		/// <summary>
		/// Turns the selected name into a key; a name with no matching item gives prefix+"-1",
		/// which GetRTDOffsetForChartPos then parses as -1.
		/// </summary>
		private void OnSelChanged(object sender, System.EventArgs e)
		{
			ComboBox cb = (ComboBox)sender;
			ChartPos cp = (ChartPos)htCombo[cb];
			htRTDAxis[cp.ToString()] = regString + GetOffsetFromContextName(cb.Text).ToString();
		}

		/// <summary>
		/// One grid style per colour name is created on first use, centred, with that back colour
		/// and white text when DrawWhite says so; later cells of the same colour share it.
		/// </summary>
		private void SetCellColour(int row, int col)
		{
			if(col == 1)
			{
				string strText = fg[row,col].ToString();
				Color c = (Color)htColors[strText];
				CellRange cr = fg.GetCellRange(row, col);
				CellStyle cs = null;
				if(!fg.Styles.Contains(strText))
				{
					cs = fg.Styles.Add(strText);
					cs.TextAlign = TextAlignEnum.CenterCenter;
					cs.BackColor = c;
					if(DrawWhite(cs.BackColor))
					{
						cs.ForeColor = Color.White;
					}
				}
				else
				{
					cs = fg.Styles[strText];
				}
				cr.Style = cs;
			}
		}

		/// <summary>
		/// Finds the edited row's attributes through its item name, offset and key, then updates
		/// the colour (column 1) or the summary flag (column 2) in place.
		/// </summary>
		private void OnAfterEdit(object sender, RowColEventArgs e)
		{
			string strContext = fg[e.Row, 0].ToString();
			int offset = GetOffsetFromContextName(strContext);
			string strRegEntry = regString + offset.ToString();
			RTDAttributes rtd = (RTDAttributes)htRTDColor[strRegEntry];
			if(e.Col == 1)
			{
				SetCellColour(e.Row, e.Col);
				// The cell already holds the chosen name, so the Color is read back through
				// htColors.
				rtd.Colour = (Color)htColors[fg[e.Row, 1].ToString()];
				IDictionaryEnumerator ide = htCombo.GetEnumerator();
				while(ide.MoveNext())
				{
					ComboBox cb = ide.Key as ComboBox;
					string strText = cb.Text;
					// Removing and re-adding the item makes each combo redraw it in the new
					// colour, and it moves the item to the end. The removal can report a stale
					// selection (Mono), so the previous one is restored by text and stored again.
					cb.Items.Remove(strContext);
					cb.Items.Add(strContext);
					cb.Text = strText;
					// Calling the handler directly makes sure htRTDAxis matches the restored text
					// even when no selection event fires.
					OnSelChanged(cb, EventArgs.Empty);
				}
			}
			if(e.Col == 2)
			{
				rtd.Checked = (fg.GetCellCheck(e.Row, 2) == CheckEnum.Checked) ? true : false;
			}
		}

		/// <summary>
		/// Only these seven dark colours get white text; every other colour gets black or the style
		/// default.
		/// </summary>
		private bool DrawWhite(Color c)
		{
			bool b = false;
			if(c == Color.Black 
				|| c == Color.DarkSlateBlue 
				|| c == Color.Blue 
				|| c == Color.MidnightBlue 
				|| c == Color.Navy 
				|| c == Color.DarkBlue 
				|| c == Color.Indigo)
			{
				b = true;
			}
			return b;
		}

		/// <summary>
		/// Case-insensitive match on ContextText, returning the first item's offset, or -1 when
		/// none matches.
		/// </summary>
		public int GetOffsetFromContextName(string strContext)
		{
			int offset = -1;
			foreach(RuntimeDataItem rdi in rtdItems)
			{
				if(rdi.ContextText.ToUpper() == strContext.ToUpper())
				{
					offset = rdi.ZeroBasedOffset;
					break;
				}
			}
			return offset;
		}

		/// <summary>
		/// Paints each axis combo item on its item's colour. A name or key with no entry makes the
		/// lookup give null, the Colour read throws, and the catch falls back to Transparent. The
		/// focused item also gets a 4-pixel black border.
		/// </summary>
		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			if(e.Index >= 0)
			{
				ComboBox cb = sender as ComboBox;
                string strItem =(string)cb.Items[e.Index];
				string strOffset = regString + GetOffsetFromContextName(strItem).ToString();
				Color c = Color.Transparent;
				RTDAttributes rtd;
				try
				{
					rtd =(RTDAttributes)htRTDColor[strOffset];
					c = rtd.Colour;
				}
				catch
				{
					c = Color.Transparent;
				}
				SolidBrush itemBrush = new SolidBrush(c);
				if(itemBrush != null)
				{
					StringFormat format = new StringFormat();
					format.Alignment = StringAlignment.Center;
					// Both branches fill and draw the text the same way; only the focused branch
					// adds the border.
					if ((e.State & DrawItemState.Focus) == 0)
					{
						e.Graphics.FillRectangle(new SolidBrush(c), e.Bounds);
						e.Graphics.DrawString(strItem, new Font("Ariel", 8), DrawWhite(c) ? new SolidBrush(Color.White) : new SolidBrush(Color.Black), e.Bounds, format);
					}
					else
					{
						e.Graphics.FillRectangle(new SolidBrush(c), e.Bounds);
						e.Graphics.DrawString(strItem, new Font("Ariel", 8), DrawWhite(c) ? new SolidBrush(Color.White) : new SolidBrush(Color.Black), e.Bounds, format);
						Pen p = new Pen(new SolidBrush(Color.Black), 4);
						e.Graphics.DrawRectangle(p, e.Bounds);
					}
				}
			}
		}
	}
}
