/*
 * Lets the user reshape one row of table data as straight segments through up to four anchor
 * columns, then packs the result into bytes. OnLoad plots the first row of the node's table, using
 * the column names as X values, and flags four evenly spaced columns in selectedPoints. Each edit
 * (leaving a box, pressing Enter, clicking Calculate, or toggling point 2 or 3) runs OnGenerate.
 * OnGenerate calls SetClosestPoints to snap the typed X values to columns and replace the flags,
 * writes the typed Y values to those columns, and calls InterpolatePoints to redraw the segments
 * between the active anchors. OnApply converts every Y into the adjustable item's byte encoding
 * and stores the result in CurveData.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace CalroRen
{
	public class frmSlopeWizard : System.Windows.Forms.Form
	{
      private System.Windows.Forms.Button btnApply;
      private System.Windows.Forms.Button btnExit;
      private System.Windows.Forms.GroupBox groupBox1;
      private System.Windows.Forms.RadioButton rbtLine;
      private System.Windows.Forms.RadioButton rbtExponential;
      private System.ComponentModel.Container components = null;
      private C1.Win.C1Chart.C1Chart chart2D;
      private System.Windows.Forms.GroupBox groupBox2;
      private NumericTextBox xp1;
      private NumericTextBox yp1;
      private System.Windows.Forms.Label lblX1;
      private System.Windows.Forms.Label lblY1;
      /// <summary>
      /// Node whose DataTable supplies the plotted row and whose PointIdx column is drawn in
      /// yellow.
      /// </summary>
      private WolfTreeNode wtn;
      private C1.Win.C1Chart.PointStyle psInter;
      private System.Windows.Forms.GroupBox groupBox3;
      private NumericTextBox yp2;
      private NumericTextBox xp2;
      private System.Windows.Forms.Label lblY2;
      private System.Windows.Forms.Label lblX2;
      private System.Windows.Forms.GroupBox groupBox4;
      private NumericTextBox yp3;
      private NumericTextBox xp3;
      private System.Windows.Forms.Label lblY3;
      private System.Windows.Forms.Label lblX3;
      private System.Windows.Forms.GroupBox groupBox5;
      private NumericTextBox yp4;
      private NumericTextBox xp4;
      private System.Windows.Forms.Label lblY4;
      private System.Windows.Forms.Label lblX4;
      private System.Windows.Forms.CheckBox chkPoint2;
      private System.Windows.Forms.CheckBox chkPoint3;
      /// <summary>
      /// One flag per table column. Normally exactly four are true, and in index order they are the
      /// anchors for Point 1 to Point 4.
      /// </summary>
      private bool[] selectedPoints;
      /// <summary>
      /// The single chart series. X comes from the column names and Y from row 0, and every edit
      /// and the final OnApply read and write its Y values.
      /// </summary>
      private C1.Win.C1Chart.ChartDataSeries cds;
      private System.Windows.Forms.Button btnCalculate;
      /// <summary>
      /// Stays null until OnApply runs. After that it holds wa.Size values of
      /// wa.ECUDataType.BytesNeeded bytes each, packed back to back.
      /// </summary>
      private byte[] curveData;
      public byte[] CurveData { get { return curveData; } }
      private AdjustableDataItem wa;

		/// <summary>
		/// Left empty, it skips InitializeComponent and leaves wtn and wa null, so only the public
		/// constructor gives a usable form.
		/// </summary>
		private frmSlopeWizard()
		{}
		public frmSlopeWizard(WolfTreeNode wtn)
		{
			InitializeComponent();
         this.wtn = wtn;
         wa = wtn.FirstAdjustable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbtExponential = new System.Windows.Forms.RadioButton();
			this.rbtLine = new System.Windows.Forms.RadioButton();
			this.chart2D = new C1.Win.C1Chart.C1Chart();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.yp1 = new CalroRen.NumericTextBox();
			this.xp1 = new CalroRen.NumericTextBox();
			this.lblY1 = new System.Windows.Forms.Label();
			this.lblX1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.yp2 = new CalroRen.NumericTextBox();
			this.xp2 = new CalroRen.NumericTextBox();
			this.lblY2 = new System.Windows.Forms.Label();
			this.lblX2 = new System.Windows.Forms.Label();
			this.chkPoint2 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.yp3 = new CalroRen.NumericTextBox();
			this.xp3 = new CalroRen.NumericTextBox();
			this.lblY3 = new System.Windows.Forms.Label();
			this.lblX3 = new System.Windows.Forms.Label();
			this.chkPoint3 = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.yp4 = new CalroRen.NumericTextBox();
			this.xp4 = new CalroRen.NumericTextBox();
			this.lblY4 = new System.Windows.Forms.Label();
			this.lblX4 = new System.Windows.Forms.Label();
			this.btnCalculate = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chart2D)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(632, 568);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 0;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.OnApply);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(712, 568);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "Exit";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbtExponential);
			this.groupBox1.Controls.Add(this.rbtLine);
			this.groupBox1.Location = new System.Drawing.Point(8, 448);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(104, 112);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Curve Type";
			// 
			// rbtExponential
			// 
			this.rbtExponential.Enabled = false;
			this.rbtExponential.Location = new System.Drawing.Point(8, 64);
			this.rbtExponential.Name = "rbtExponential";
			this.rbtExponential.Size = new System.Drawing.Size(88, 24);
			this.rbtExponential.TabIndex = 1;
			this.rbtExponential.Text = "Exponential";
			// 
			// rbtLine
			// 
			this.rbtLine.Checked = true;
			this.rbtLine.Location = new System.Drawing.Point(8, 24);
			this.rbtLine.Name = "rbtLine";
			this.rbtLine.Size = new System.Drawing.Size(88, 24);
			this.rbtLine.TabIndex = 0;
			this.rbtLine.TabStop = true;
			this.rbtLine.Text = "Straight Line";
			// 
			// chart2D
			// 
			this.chart2D.BackColor = System.Drawing.Color.Black;
			this.chart2D.Location = new System.Drawing.Point(8, 8);
			this.chart2D.Name = "chart2D";
			this.chart2D.PropBag = "<?xml version=\"1.0\"?><Chart2DPropBag Version=\"1.0.20063.16228\"><StyleCollection" +
				"><NamedStyle Name=\"Area.default\" ParentName=\"Control\" StyleData=\"Border=None," +
				"Transparent,1;AlignVert=Top;\" /><NamedStyle Name=\"Control\" ParentName=\"Control." +
				"default\" StyleData=\"Border=Solid,ControlDark,1;BackColor=Black;\" /><NamedStyle" +
				" Name=\"AxisY2\" ParentName=\"Area\" StyleData=\"Rotation=Rotate90;AlignHorz=Far;Al" +
				"ignVert=Center;\" /><NamedStyle Name=\"Footer\" ParentName=\"Control\" StyleData=\"Bo" +
				"rder=None,Transparent,1;\" /><NamedStyle Name=\"Header\" ParentName=\"Control\" StyleD" +
				"ata=\"ForeColor=White;Border=None,Transparent,1;BackColor=Black;\" /><NamedStyle Na" +
				"me=\"Legend\" ParentName=\"Legend.default\" /><NamedStyle Name=\"Area\" ParentName=\"Ar" +
				"ea.default\" StyleData=\"Border=Solid,ControlDark,1;BackColor=Black;\" /><NamedStyle" +
				" Name=\"LabelStyleDefault\" ParentName=\"LabelStyleDefault.default\" /><NamedStyle N" +
				"ame=\"LabelStyleDefault.default\" ParentName=\"Control\" StyleData=\"Border=None,Tran" +
				"sparent,1;BackColor=Transparent;\" /><NamedStyle Name=\"PlotArea\" ParentName=\"Area" +
				"\" StyleData=\"ForeColor=White;Border=None,White,1;BackColor=Black;\" /><NamedStyle " +
				"Name=\"Control.default\" ParentName=\"\" StyleData=\"ForeColor=ControlText;Border=No" +
				"ne,Transparent,1;BackColor=Control;\" /><NamedStyle Name=\"Legend.default\" ParentNam" +
				"e=\"Control\" StyleData=\"Border=None,Transparent,1;Wrap=False;AlignVert=Top;\" /><N" +
				"amedStyle Name=\"AxisY\" ParentName=\"Area\" StyleData=\"ForeColor=White;AlignHorz=Ne" +
				"ar;Rotation=Rotate270;AlignVert=Center;\" /><NamedStyle Name=\"AxisX\" ParentName=\"Ar" +
				"ea\" StyleData=\"ForeColor=White;AlignHorz=Center;Rotation=Rotate0;AlignVert=Botto" +
				"m;\" /></StyleCollection><ChartGroupsCollection><ChartGroup Name=\"Group1\"><DataSer" +
				"ializer DefaultSet=\"True\"><DataSeriesCollection><DataSeriesSerializer><LineStyle " +
				"Color=\"LightPink\" /><SymbolStyle Color=\"LightPink\" OutlineColor=\"DeepPink\" Shape" +
				"=\"Box\" /><SeriesLabel>series 0</SeriesLabel><X>1;2;3;4;5</X><Y>20;22;19;24;25</Y" +
				"><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesSerializer><" +
				"DataSeriesSerializer><LineStyle Color=\"LightBlue\" /><SymbolStyle Color=\"LightBlue" +
				"\" OutlineColor=\"DarkBlue\" Shape=\"Dot\" /><SeriesLabel>series 1</SeriesLabel><X>1;" +
				"2;3;4;5</X><Y>8;12;10;12;15</Y><DataTypes>Single;Single;Double;Double;Double</Data" +
				"Types></DataSeriesSerializer><DataSeriesSerializer><LineStyle Color=\"LightGreen\" " +
				"/><SymbolStyle Color=\"LightGreen\" OutlineColor=\"DarkGreen\" Shape=\"Tri\" /><SeriesL" +
				"abel>series 2</SeriesLabel><X>1;2;3;4;5</X><Y>10;16;17;15;23</Y><DataTypes>Single;" +
				"Single;Double;Double;Double</DataTypes></DataSeriesSerializer><DataSeriesSerialize" +
				"r><LineStyle Color=\"Orchid\" /><SymbolStyle Color=\"Orchid\" OutlineColor=\"DarkOrchi" +
				"d\" Shape=\"Diamond\" /><SeriesLabel>series 3</SeriesLabel><X>1;2;3;4;5</X><Y>16;19;" +
				"15;22;18</Y><DataTypes>Single;Single;Double;Double;Double</DataTypes></DataSeriesS" +
				"erializer></DataSeriesCollection></DataSerializer></ChartGroup><ChartGroup Name=\"G" +
				"roup2\"><DataSerializer /></ChartGroup></ChartGroupsCollection><Header Compass=\"Nor" +
				"th\" Visible=\"False\"><Text>FYB and Double WMO</Text></Header><Footer Compass=\"South" +
				"\" Visible=\"False\" /><Legend Compass=\"East\" Visible=\"False\" /><ChartArea /><Axes>" +
				"<Axis Max=\"5\" Min=\"1\" UnitMajor=\"1\" UnitMinor=\"0.5\" AutoMajor=\"True\" AutoMinor=" +
				"\"True\" AutoMax=\"True\" AutoMin=\"True\" Compass=\"South\"><Text>Axis X</Text><GridMajo" +
				"r Visible=\"True\" Spacing=\"1\" /></Axis><Axis Max=\"26\" Min=\"8\" UnitMajor=\"2\" UnitM" +
				"inor=\"1\" AutoMajor=\"True\" AutoMinor=\"True\" AutoMax=\"True\" AutoMin=\"True\" Compas" +
				"s=\"West\"><Text>Axis Y</Text><GridMajor Visible=\"True\" Spacing=\"2\" /></Axis><Axis " +
				"Max=\"0\" Min=\"0\" UnitMajor=\"0\" UnitMinor=\"0\" AutoMajor=\"True\" AutoMinor=\"True\" " +
				"AutoMax=\"True\" AutoMin=\"True\" Compass=\"East\" /></Axes></Chart2DPropBag>";
			this.chart2D.Size = new System.Drawing.Size(776, 432);
			this.chart2D.TabIndex = 3;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.yp1);
			this.groupBox2.Controls.Add(this.xp1);
			this.groupBox2.Controls.Add(this.lblY1);
			this.groupBox2.Controls.Add(this.lblX1);
			this.groupBox2.Location = new System.Drawing.Point(120, 448);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(160, 112);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Point 1";
			// 
			// yp1
			// 
			this.yp1.AllowEquals = false;
			this.yp1.AllowSpace = false;
			this.yp1.Location = new System.Drawing.Point(104, 80);
			this.yp1.Name = "yp1";
			this.yp1.Size = new System.Drawing.Size(48, 20);
			this.yp1.TabIndex = 3;
			this.yp1.Text = "";
			this.yp1.Leave += new System.EventHandler(this.OnLeave);
			this.yp1.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.yp1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// xp1
			// 
			this.xp1.AllowEquals = false;
			this.xp1.AllowSpace = false;
			this.xp1.Enabled = false;
			this.xp1.Location = new System.Drawing.Point(104, 48);
			this.xp1.Name = "xp1";
			this.xp1.Size = new System.Drawing.Size(48, 20);
			this.xp1.TabIndex = 2;
			this.xp1.Text = "";
			this.xp1.Leave += new System.EventHandler(this.OnLeave);
			// 
			// lblY1
			// 
			this.lblY1.Location = new System.Drawing.Point(8, 80);
			this.lblY1.Name = "lblY1";
			this.lblY1.Size = new System.Drawing.Size(88, 16);
			this.lblY1.TabIndex = 1;
			this.lblY1.Text = "Y-Axis:";
			// 
			// lblX1
			// 
			this.lblX1.Location = new System.Drawing.Point(8, 48);
			this.lblX1.Name = "lblX1";
			this.lblX1.Size = new System.Drawing.Size(88, 16);
			this.lblX1.TabIndex = 0;
			this.lblX1.Text = "X-Axis:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.yp2);
			this.groupBox3.Controls.Add(this.xp2);
			this.groupBox3.Controls.Add(this.lblY2);
			this.groupBox3.Controls.Add(this.lblX2);
			this.groupBox3.Controls.Add(this.chkPoint2);
			this.groupBox3.Location = new System.Drawing.Point(288, 448);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(160, 112);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Point 2";
			// 
			// yp2
			// 
			this.yp2.AllowEquals = false;
			this.yp2.AllowSpace = false;
			this.yp2.Enabled = false;
			this.yp2.Location = new System.Drawing.Point(104, 80);
			this.yp2.Name = "yp2";
			this.yp2.Size = new System.Drawing.Size(48, 20);
			this.yp2.TabIndex = 3;
			this.yp2.Text = "";
			this.yp2.Leave += new System.EventHandler(this.OnLeave);
			this.yp2.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.yp2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// xp2
			// 
			this.xp2.AllowEquals = false;
			this.xp2.AllowSpace = false;
			this.xp2.Enabled = false;
			this.xp2.Location = new System.Drawing.Point(104, 48);
			this.xp2.Name = "xp2";
			this.xp2.Size = new System.Drawing.Size(48, 20);
			this.xp2.TabIndex = 2;
			this.xp2.Text = "";
			this.xp2.Leave += new System.EventHandler(this.OnLeave);
			this.xp2.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.xp2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// lblY2
			// 
			this.lblY2.Enabled = false;
			this.lblY2.Location = new System.Drawing.Point(8, 80);
			this.lblY2.Name = "lblY2";
			this.lblY2.Size = new System.Drawing.Size(88, 16);
			this.lblY2.TabIndex = 1;
			this.lblY2.Text = "Y-Axis:";
			// 
			// lblX2
			// 
			this.lblX2.Enabled = false;
			this.lblX2.Location = new System.Drawing.Point(8, 48);
			this.lblX2.Name = "lblX2";
			this.lblX2.Size = new System.Drawing.Size(88, 16);
			this.lblX2.TabIndex = 0;
			this.lblX2.Text = "X-Axis:";
			// 
			// chkPoint2
			// 
			this.chkPoint2.Location = new System.Drawing.Point(8, 16);
			this.chkPoint2.Name = "chkPoint2";
			this.chkPoint2.TabIndex = 8;
			this.chkPoint2.Text = "Enable Point 2";
			this.chkPoint2.CheckedChanged += new System.EventHandler(this.OnEnablePoint2);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.yp3);
			this.groupBox4.Controls.Add(this.xp3);
			this.groupBox4.Controls.Add(this.lblY3);
			this.groupBox4.Controls.Add(this.lblX3);
			this.groupBox4.Controls.Add(this.chkPoint3);
			this.groupBox4.Location = new System.Drawing.Point(456, 448);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(160, 112);
			this.groupBox4.TabIndex = 6;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Point 3";
			// 
			// yp3
			// 
			this.yp3.AllowEquals = false;
			this.yp3.AllowSpace = false;
			this.yp3.Enabled = false;
			this.yp3.Location = new System.Drawing.Point(104, 80);
			this.yp3.Name = "yp3";
			this.yp3.Size = new System.Drawing.Size(48, 20);
			this.yp3.TabIndex = 3;
			this.yp3.Text = "";
			this.yp3.Leave += new System.EventHandler(this.OnLeave);
			this.yp3.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.yp3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// xp3
			// 
			this.xp3.AllowEquals = false;
			this.xp3.AllowSpace = false;
			this.xp3.Enabled = false;
			this.xp3.Location = new System.Drawing.Point(104, 48);
			this.xp3.Name = "xp3";
			this.xp3.Size = new System.Drawing.Size(48, 20);
			this.xp3.TabIndex = 2;
			this.xp3.Text = "";
			this.xp3.Leave += new System.EventHandler(this.OnLeave);
			this.xp3.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.xp3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// lblY3
			// 
			this.lblY3.Enabled = false;
			this.lblY3.Location = new System.Drawing.Point(8, 80);
			this.lblY3.Name = "lblY3";
			this.lblY3.Size = new System.Drawing.Size(88, 16);
			this.lblY3.TabIndex = 1;
			this.lblY3.Text = "Y-Axis:";
			// 
			// lblX3
			// 
			this.lblX3.Enabled = false;
			this.lblX3.Location = new System.Drawing.Point(8, 48);
			this.lblX3.Name = "lblX3";
			this.lblX3.Size = new System.Drawing.Size(88, 16);
			this.lblX3.TabIndex = 0;
			this.lblX3.Text = "X-Axis:";
			// 
			// chkPoint3
			// 
			this.chkPoint3.Location = new System.Drawing.Point(8, 16);
			this.chkPoint3.Name = "chkPoint3";
			this.chkPoint3.TabIndex = 9;
			this.chkPoint3.Text = "Enable Point 3";
			this.chkPoint3.CheckedChanged += new System.EventHandler(this.OnEnablePoint3);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.yp4);
			this.groupBox5.Controls.Add(this.xp4);
			this.groupBox5.Controls.Add(this.lblY4);
			this.groupBox5.Controls.Add(this.lblX4);
			this.groupBox5.Location = new System.Drawing.Point(624, 448);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(160, 112);
			this.groupBox5.TabIndex = 7;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Point 4";
			// 
			// yp4
			// 
			this.yp4.AllowEquals = false;
			this.yp4.AllowSpace = false;
			this.yp4.Location = new System.Drawing.Point(104, 80);
			this.yp4.Name = "yp4";
			this.yp4.Size = new System.Drawing.Size(48, 20);
			this.yp4.TabIndex = 3;
			this.yp4.Text = "";
			this.yp4.Leave += new System.EventHandler(this.OnLeave);
			this.yp4.TextChanged += new System.EventHandler(this.OnTextChanged);
			this.yp4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			// 
			// xp4
			// 
			this.xp4.AllowEquals = false;
			this.xp4.AllowSpace = false;
			this.xp4.Enabled = false;
			this.xp4.Location = new System.Drawing.Point(104, 48);
			this.xp4.Name = "xp4";
			this.xp4.Size = new System.Drawing.Size(48, 20);
			this.xp4.TabIndex = 2;
			this.xp4.Text = "";
			// 
			// lblY4
			// 
			this.lblY4.Location = new System.Drawing.Point(8, 80);
			this.lblY4.Name = "lblY4";
			this.lblY4.Size = new System.Drawing.Size(88, 16);
			this.lblY4.TabIndex = 1;
			this.lblY4.Text = "Y-Axis:";
			// 
			// lblX4
			// 
			this.lblX4.Location = new System.Drawing.Point(8, 48);
			this.lblX4.Name = "lblX4";
			this.lblX4.Size = new System.Drawing.Size(88, 16);
			this.lblX4.TabIndex = 0;
			this.lblX4.Text = "X-Axis:";
			// 
			// btnCalculate
			// 
			this.btnCalculate.Location = new System.Drawing.Point(552, 568);
			this.btnCalculate.Name = "btnCalculate";
			this.btnCalculate.TabIndex = 8;
			this.btnCalculate.Text = "Calculate";
			this.btnCalculate.Click += new System.EventHandler(this.OnLeave);
			// 
			// frmSlopeWizard
			// 
			this.AcceptButton = this.btnCalculate;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(794, 600);
			this.Controls.Add(this.btnCalculate);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chart2D);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSlopeWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Curve Wizard";
			this.Load += new System.EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chart2D)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}

      private void OnLoad(object sender, EventArgs e)
      {
         // For multi-input-axis items, the xAxisToUse and yAxisToUse overrides replace the default
         // axes when they are set.
         GridAxis ax = wa.xAxis;
         GridAxis ay = wa.yAxis;
         if (wa.IsMulti3DInputAxis || wa.IsMulti2DInputAxis)
         {
            if (wa.xAxisToUse != null)
               ax = wa.xAxisToUse;
            if (wa.yAxisToUse != null)
               ay = wa.yAxisToUse;

         }

         chart2D.Header.Text = wtn.DataTable.TableName;
         chart2D.Header.Location = new Point(chart2D.Header.Location.X, 3);
         chart2D.Header.Size = new Size(chart2D.Header.Size.Width, 22);
         chart2D.Header.Visible = true;
         ChartArea cha = chart2D.ChartArea;
         // The plot area starts 25 pixels down so it sits below the 22-pixel header placed at y =
         // 3.
         cha.Size = new Size(chart2D.Size.Width, chart2D.Size.Height - 5);
         cha.Location = new Point(0, 25);

			Axis axx = chart2D.ChartArea.AxisX;
         axx.Min = (double)ax.Min;
			axx.Max = (double)ax.Max;
			axx.ForeColor = System.Drawing.Color.White;
			axx.Font = new System.Drawing.Font("Arial" , 12 , System.Drawing.FontStyle.Bold );
			lblX1.Text = lblX2.Text = lblX3.Text = lblX4.Text = axx.Text = ax.Text;
			ChartGridStyle g = axx.GridMajor;
			g.Color = System.Drawing.Color.LightGray;
			g.Visible = true;
			Axis axy = chart2D.ChartArea.AxisY;
         // The Y range comes from the data type's full value range, not from an axis, so every
         // storable value fits on the plot.
         axy.Min = (double)wa.ECUDataType.MinValue;
         axy.Max = (double)wa.ECUDataType.MaxValue;
			axy.ForeColor = System.Drawing.Color.White;
			axy.Font = new System.Drawing.Font("Arial" , 12 , System.Drawing.FontStyle.Bold );
			// The Y captions are taken from wa.yAxis, not from ay.
			lblY1.Text = lblY2.Text = lblY3.Text = lblY4.Text = axy.Text = wa.yAxis.Text;
			g = axy.GridMajor;
			g.Color = System.Drawing.Color.LightGray;
			g.Visible = true;

			chart2D.DataSource = wtn.DataTable;

			ChartDataSeriesCollection csc = chart2D.ChartGroups[0].ChartData.SeriesList;
			csc.Clear( );
         cds = csc.AddNewSeries();
			cds.SymbolStyle.Color = System.Drawing.Color.Lime;
			cds.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Tri;
			cds.SymbolStyle.Size = 5;
			cds.LineStyle.Color = System.Drawing.Color.Red;
			cds.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
			cds.LineStyle.Thickness = 2;
			cds.PointData.Length = wtn.DataTable.Columns.Count;
         // Each column name must parse as a double because it becomes the X value; the Y value is
         // row 0's cell in that column. For example, columns "0", "500" and "1000" give X values
         // of 0, 500 and 1000.
         for(int i = 0; i < wtn.DataTable.Columns.Count;i++)
         {
            string value = wtn.DataTable.Columns[i].ToString();
				cds.Y[i] = double.Parse(wtn.DataTable.Rows[0][value].ToString());
				cds.X[i] = double.Parse(value);
         }
         
			int dataLength = chart2D.ChartGroups[0].ChartData.SeriesList[0].PointData.Length;
			// Spaces the four starting anchors a third of the way apart. With 16 columns, offset =
			// 5 and the flags land on 0, 5, 10 and 15. With fewer than four columns some indices
			// coincide, and fewer than four flags are set.
			int offset = ( dataLength - 1 ) / 3;
			selectedPoints = new bool[ dataLength ];
         selectedPoints[0] = true;
         selectedPoints[offset] = true;
         selectedPoints[offset * 2] = true;
         selectedPoints[dataLength - 1] = true;

         ShowSelectedPoints( ); 
			InterpolatePoints();
         EnableXY();
         UpdateXY();
      }

      /// <summary>
      /// Only the Straight Line mode is handled: it keeps the X boxes of the two end points locked.
      /// </summary>
      private void EnableXY()
      {
         if(rbtLine.Checked)
         {
            xp1.Enabled = false;
            xp4.Enabled = false;
         }
      }

      /// <summary>
      /// Copies the X and Y of the four flagged columns into the boxes, so it expects four flags to
      /// be set.
      /// </summary>
      private void UpdateXY( )
      {
         xp1.Text = cds.X[FindSelectedPoint(0)].ToString( );
         yp1.Text = cds.Y[FindSelectedPoint(0)].ToString( );
         xp2.Text = cds.X[FindSelectedPoint(1)].ToString( );
         yp2.Text = cds.Y[FindSelectedPoint(1)].ToString( );
         xp3.Text = cds.X[FindSelectedPoint(2)].ToString( );
         yp3.Text = cds.Y[FindSelectedPoint(2)].ToString( );
         xp4.Text = cds.X[FindSelectedPoint(3)].ToString( );
         yp4.Text = cds.Y[FindSelectedPoint(3)].ToString( );
      }

      /// <summary>
      /// Rebuilds one point style per column each time, so the chart marks always match the current
      /// selectedPoints.
      /// </summary>
      public void ShowSelectedPoints( )
      {
         C1.Win.C1Chart.PointStylesCollection psc = chart2D.ChartGroups[0].ChartData.PointStylesList;
         psc.Clear();
         
         for(int i = 0; i < selectedPoints.Length; i++)
         {
            psInter = psc.AddNewPointStyle();
            psInter.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash; // Type of line
            psInter.SymbolStyle.Size = 5;
            psInter.Selection = C1.Win.C1Chart.PointStyleSelectionEnum.UserDefined; // User defined vertices 
            psInter.SeriesIndex = 0; // Vertices on series 0
            // The node's own PointIdx column is drawn in yellow whatever its flag, ahead of the
            // anchor colouring.
            if(i != wtn.PointIdx)
            {
               if(selectedPoints[i])
               {
                  bool grayed = true;
                  // When point 2 or point 3 is unchecked, its column gets a gray outline instead
                  // of lime, because that value is interpolated rather than typed.
                  if(i == FindSelectedPoint(1) && !chkPoint2.Checked)
                     grayed = false;
                  else if(i == FindSelectedPoint(2) && !chkPoint3.Checked)
                     grayed = false;

                  if(grayed)
                     psInter.SymbolStyle.OutlineColor = System.Drawing.Color.Lime;
                  else
                     psInter.SymbolStyle.OutlineColor = System.Drawing.Color.Gray;

                  psInter.SymbolStyle.Color = System.Drawing.Color.Black; 
                  psInter.PointIndex = i; // Points to be marked
               }
               else
               {
                  psInter.SymbolStyle.Color = System.Drawing.Color.Black; 
                  psInter.SymbolStyle.OutlineColor = System.Drawing.Color.Gray;
                  psInter.PointIndex = i;
               }
            }
            else
            {
               psInter.SymbolStyle.Color = System.Drawing.Color.Yellow;
               psInter.SymbolStyle.OutlineColor = System.Drawing.Color.Yellow;
               psInter.PointIndex = wtn.PointIdx;
            }
         }
      }

      /// <summary>
      /// Every caller passes xp1 as sender, so the blank-to-"0" step applies to xp1.
      /// </summary>
      private void OnGenerate(object sender, System.EventArgs e)
      {
         NumericTextBox tb = (NumericTextBox)sender;
         if(tb.Text.Length == 0)
            tb.Text = "0";

         // A lone "-" means a negative number is still being typed, so the method returns without
         // parsing anything.
         if((yp1.Text == "-" && yp1.Text.Length == 1) || (yp2.Text == "-" && yp2.Text.Length == 1) || 
            (yp3.Text == "-" && yp3.Text.Length == 1) || (yp4.Text == "-" && yp4.Text.Length == 1) ||
            (xp2.Text == "-" && xp2.Text.Length == 1) || (xp3.Text == "-" && xp3.Text.Length == 1))
            return;
         // A minus sign anywhere but the first character cannot parse, so this also returns
         // without changes.
         if((yp1.Text.IndexOf("-",0) != -1 && yp1.Text[0] != '-') || (yp2.Text.IndexOf("-",0) != -1 && yp2.Text[0] != '-') || 
            (yp3.Text.IndexOf("-",0) != -1 && yp3.Text[0] != '-') || (yp4.Text.IndexOf("-",0) != -1 && yp4.Text[0] != '-') ||
            (xp2.Text.IndexOf("-",0) != -1 && xp2.Text[0] != '-') || (xp3.Text.IndexOf("-",0) != -1 && xp3.Text[0] != '-'))
            return;

			// OnLoad cleared the series list before adding one series, so index 0 is the same
			// series the field holds.
			ChartDataSeries cds = chart2D.ChartGroups[0].ChartData.SeriesList[0];
         if(SetClosestPoints())
         {
            try
            {
               // An exception from parsing or VerifyValue jumps to the catch, so later points keep
               // their old Y.
               int val = FindSelectedPoint(0);
               if(val != -1)
                  cds.Y[val] = double.Parse(wa.VerifyValue(yp1.Text));
               else
                  MessageBox.Show("Missing Selection Point 1");

               val = FindSelectedPoint(1);
               if(val != -1)
                  cds.Y[val] = double.Parse(wa.VerifyValue(yp2.Text));
               else
                  MessageBox.Show("Missing Selection Point 2");



               cds.Y[FindSelectedPoint(2)] = double.Parse(wa.VerifyValue(yp3.Text));
               cds.Y[FindSelectedPoint(3)] = double.Parse(wa.VerifyValue(yp4.Text));
            }
            catch(Exception)
            {/* the textbox was blank, so the y it wont change send anything to it*/}
            // Rewriting the boxes from the series shows each value as it was stored after
            // VerifyValue.
            yp1.Text = cds.Y[FindSelectedPoint(0)].ToString( );
            yp2.Text = cds.Y[FindSelectedPoint(1)].ToString( );
            yp3.Text = cds.Y[FindSelectedPoint(2)].ToString( );
            yp4.Text = cds.Y[FindSelectedPoint(3)].ToString( );
            InterpolatePoints();
         }
         else
         {
            MessageBox.Show("There was an error Generating the Points Sequence, Contact GALRILOR");
         }
      }

		private void InterpolatePoints()
		{
			// POINTS counts the segments: 3 when both middle points are active, and one fewer for
			// each middle point that is off.
			int POINTS = 3;
			if(chkPoint2.Checked == false)
				POINTS--;
			if(chkPoint3.Checked == false)
				POINTS--;
			for(int i = 0; i < POINTS;i++)
			{
				int x1 = 0, x2 = 0;
				if(chkPoint2.Checked == false && chkPoint3.Checked == false)
				{
					x1 = FindSelectedPoint(0);
					x2 = FindSelectedPoint(3);
				}
				else if(chkPoint2.Checked == true && chkPoint3.Checked == false)
				{
					x1 = FindSelectedPoint(i);
					// i + (i + 1) gives anchor 1 and then anchor 3, so the segments are 0 to 1 and
					// 1 to 3.
					x2 = FindSelectedPoint(i+(i+1));
				}
				else if(chkPoint2.Checked == false && chkPoint3.Checked == true)
				{
					// i + i and i + 2 give the segments 0 to 2 and 2 to 3.
					x1 = FindSelectedPoint(i+i);
					x2 = FindSelectedPoint(i+2);
				}
				else
				{
					x1 = FindSelectedPoint(i);
					x2 = FindSelectedPoint(i+1);
				}
				double slope;
				double newY;
				int newX;
				// The slope is per column index, not per X unit. With Y[0] = 10 and Y[5] = 20,
				// slope = (10 - 20) / (0 - 5) = 2, so columns 0 to 5 become 10, 12, and so on up
				// to 20.
				slope = ((double)cds.Y[x1] - (double)cds.Y[x2]) / (x1 - x2);
				for(int j = 0; j <= (x2 - x1); j++)
				{
					newY = ((double)cds.Y[x1]) + (j * slope);
					newX = x1 + j;
					cds.Y[newX] = newY;
				}
			}
			// Disabled middle anchors have just been overwritten by interpolation, so their Y
			// boxes are refreshed here.
			yp2.Text = cds.Y[FindSelectedPoint(1)].ToString();
			yp3.Text = cds.Y[FindSelectedPoint(2)].ToString();
		}

      /// <summary>
      /// Returns the column index of the sp-th set flag, counting from 0, or -1 if fewer flags are
      /// set. With flags at 0, 5, 10 and 15, sp = 2 gives 10.
      /// </summary>
      private int FindSelectedPoint(int sp)
      {
         int j = 0, i = 0;
         bool found = false;
         for(i = 0; i < selectedPoints.Length; i++) 
         { 
            // Go through all points
            if (selectedPoints[i])
            { 
               // If selected then
               if(j == sp)
               {
                  found = true;
                  break;
               }
               j++;
            }
         }
         if(!found)
            return -1;
         else
            return i;
      }

      /// <summary>
      /// X values must be strictly ascending. Each one is snapped to a column, and two of them
      /// landing on the same column leave fewer than four flags. In that case it returns false
      /// without redrawing, and selectedPoints keeps its previous set.
      /// </summary>
      private bool SetClosestPoints()
      {
         bool pass = false;

         // When any X box is empty, the method returns false and the flags are left untouched.
         if(xp1.Text.Length != 0 && xp2.Text.Length != 0 && xp3.Text.Length != 0 && xp4.Text.Length != 0)
         {
            double[] xpoints = new double[4];
            xpoints[0] = double.Parse(xp1.Text);
            xpoints[1] = double.Parse(xp2.Text);
            xpoints[2] = double.Parse(xp3.Text);
            xpoints[3] = double.Parse(xp4.Text);
            // When the order check fails, this message is shown and false is returned, and then
            // OnGenerate shows its own error as well.
            if(xpoints[1] <= xpoints[0])
               MessageBox.Show("Point 1 " + lblX1.Text + " must be less than Point 2 " + lblX2.Text);
            else if(xpoints[2] <= xpoints[1])
               MessageBox.Show("Point 2 " + lblX2.Text + " must be less than Point 3 " + lblX3.Text);
            else if(xpoints[3] <= xpoints[2])
               MessageBox.Show("Point 3 " + lblX3.Text + " must be less than Point 4 " + lblX4.Text);
            else
            {
               // The copy lets a failed snap restore the anchors that were in use before.
               bool[] previous = (bool[])selectedPoints.Clone();
               for(int i = 0; i < selectedPoints.Length; i++)
                  selectedPoints[i] = false;
               for(int i = 0; i < 4; i++)
                  selectedPoints[GetClosestPoint(xpoints[i])] = true;
            
               // Check to make sure the duplicate points are not being used
               int found = 0;
               for(int i = 0; i < selectedPoints.Length; i++)
               {
                  if(selectedPoints[i])
                     found++;
               }

               if(found == 4)
               {
                  ShowSelectedPoints( );
                  pass = true;
               }
               else
                  selectedPoints = previous;
            }
         }
         return pass;
      }

		/// <summary>
		/// Returns the first index whose axis value is at least val; if there is none, it returns
		/// wa.xAxis.Count - 1. With axis values 0, 10, 20 and 30, val = 12 stops at index 2, where
		/// -8 &lt;= 18, so it returns 2; val = 35 returns 3.
		/// </summary>
		private int GetClosestPoint( double val )
		{
			int idx=0;
         GridAxis ax = ((wa.IsMulti3DInputAxis || wa.IsMulti2DInputAxis) && wa.xAxisToUse != null) ? wa.xAxisToUse : wa.xAxis;
            // The bound uses wa.xAxis.Count even when ax is the override axis.
            for (idx = 0; idx < wa.xAxis.Count - 1; idx++)
            {
               double xVal = double.Parse(ax.Data[idx]);
               double xVal2 = double.Parse(ax.Data[idx + 1]);
               if (xVal >= val)
               {
                  if ((val - xVal) <= (xVal2 - val))
                     return idx;
                  return idx + 1;
               }
            }
         return idx;
		}

      private void OnEnablePoint2(object sender, System.EventArgs e)
      {
         lblX2.Enabled = chkPoint2.Checked;
         lblY2.Enabled = chkPoint2.Checked;
         xp2.Enabled = chkPoint2.Checked;
         yp2.Enabled = chkPoint2.Checked;
         // UpdateXY refreshes the boxes before regenerating, so an anchor that was just enabled
         // starts from its current curve values.
         UpdateXY();
         OnGenerate(xp1 , null);
      }

      private void OnEnablePoint3(object sender, System.EventArgs e)
      {
         lblX3.Enabled = chkPoint3.Checked;
         lblY3.Enabled = chkPoint3.Checked;
         xp3.Enabled = chkPoint3.Checked;
         yp3.Enabled = chkPoint3.Checked;
         UpdateXY();
         OnGenerate(xp1 , null);
      }

      private void OnApply(object sender, System.EventArgs e)
      {
         // Each value takes BytesPerValue bytes at offset i * BytesPerValue. With 2 bytes per
         // value, value 3 occupies bytes 6 and 7.
         int BytesPerValue = wa.ECUDataType.BytesNeeded;
         curveData = new byte[wa.Size * BytesPerValue];
         for(int i = 0; i < wa.Size; i++)
         {
				byte[] buffer = null;

			   object value = null;
			
            // Each Y is passed through VerifyValue and SetValue, and then its encoded bytes are
            // read back with GetBuffer.
            wa.VerifyValue(cds.Y[i].ToString(), ref value);
            wa.SetValue(i, 0, value);
            buffer = wa.GetBuffer(i, 0);
            
            
            Array.Copy(buffer, 0, curveData, i * BytesPerValue, BytesPerValue );
         }
      }

      /// <summary>
      /// Also wired to the Calculate button. Calculate stays disabled until the next text change
      /// turns it back on.
      /// </summary>
      private void OnLeave(object sender, System.EventArgs e)
      {
         btnApply.Enabled = true;
         this.OnGenerate(xp1, null);
         btnCalculate.Enabled = false;
      }

      private void OnTextChanged(object sender, System.EventArgs e)
      {
         btnCalculate.Enabled = true;
      }

      private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         // Enter regenerates straight away, just like leaving the box.
         if(e.KeyCode == System.Windows.Forms.Keys.Enter)
         {
            this.OnGenerate(xp1, null);
            btnCalculate.Enabled = false;
         }
      }
   }
}
