/*
 * Builds nine map knobs in a 3x3 grid plus an overall knob in code, and hands turning, loading,
 * sizing and refreshing to a WolfGenericHandlers instance. Grid changes refresh the matching knob
 * while the form is visible. Apply reads each knob, zeroes it and raises a static event with the
 * old values: OnMapTrimmed with a TrimVals of the nine, OnAfterIgnitionMapOverallChanged with the
 * overall degrees. Restore asks the WolfGrid in the form's Tag to restore its state.
 */
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.Common;
using GALDALOR.Instruments.Knob;

namespace CalroRen
{
	/// <summary>
	/// Ignition trims in degrees: nine knobs (0, 4000 and 8000 rpm by 100, 50 and 0% load) that
	/// frmMain spreads over the ignition map, and one overall knob added to every cell. Applying
	/// zeroes the trims.
	/// </summary>
	public class frmIgnTrims : System.Windows.Forms.Form
	{
		// Named as the data rows' controls, so the shared handlers bind each knob to its trim.
		private Knob knobITLL, knobITLM, knobITLH, knobITML, knobITMM, knobITMH, knobITHL, knobITHM, knobITHH, knobITOverall;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnOverall;
		private System.Windows.Forms.Button btnRestore;
		private WolfGenericHandlers wgh = new WolfGenericHandlers();

		public delegate void IgnitionMapChanged(TrimVals tv, bool bFuel);
		/// <summary>
		/// Static, so handlers hear every trim form; here the second argument is always false.
		/// </summary>
		public static event IgnitionMapChanged OnMapTrimmed;

		public delegate void IgnitionMapOverallChanged(double d);
		public static event IgnitionMapOverallChanged OnAfterIgnitionMapOverallChanged;

		public frmIgnTrims()
		{
			// Every change raised by any WolfGrid reaches AfterGridChanged through this static
			// event.
			WolfGrid.OnAfterGridChange += new WolfGrid.GridDataChanged(AfterGridChanged);
			InitializeComponent();
		}

		private void TurnKnob(object sender, System.EventArgs e)
		{
			wgh.TurnKnob(this, sender, e);
		}

		public override void Refresh()
		{
			base.Refresh();
			// A null name has the handlers refresh every knob.
			wgh.RefreshForm(this, null);
		}

		public void AfterGridChanged(AdjustableDataItem wa, bool refreshAll)
		{
			// Hidden forms skip the refresh; otherwise refreshAll refreshes all knobs, and without
			// it only the control the changed item names is refreshed.
			if (Visible)
				wgh.RefreshForm(this, refreshAll ? null : wa.ControlName);
		}

		private void OnRestore(object sender, System.EventArgs e)
		{
			// Tag must hold a TrimFormData or the cast throws; a null grid does nothing.
			WolfGrid wg = ((TrimFormData)Tag).wolfGrid;
			if (wg != null) wg.RestoreState();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			wgh.OnLoad(this);
		}

		private void OnSize(object sender, System.EventArgs e)
		{
			wgh.OnSize(this);
		}

		private double Zero(Knob k)
		{
			// Reads the dial, zeroes it and runs TurnKnob so the handlers see 0, then returns the
			// old value.
			double d = k.Scales[0].Dials[0].Value;
			k.Scales[0].Dials[0].Value = 0;
			TurnKnob(k, null);
			return d;
		}

		private void OnApplyMap(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("This Function will modify the ignition map by the current settings and will Zero the trims. Are you sure you want to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// No leaves the knobs and the map untouched.
			if (dr == DialogResult.No) return;
			// Order is 0 rpm at 100, 50 and 0% load, then 4000 rpm, then 8000 rpm.
			TrimVals tv = new TrimVals(Zero(knobITLH), Zero(knobITLM), Zero(knobITLL), Zero(knobITMH), Zero(knobITMM),
				Zero(knobITML), Zero(knobITHH), Zero(knobITHM), Zero(knobITHL));
			// Without a subscriber the knobs are still zeroed and the values lost.
			if (OnMapTrimmed != null)
				OnMapTrimmed(tv, false);
		}

		private void OnApplyOverallMap(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("This Function will modify the ignition map by the current settings and will Zero the trims. Are you sure you want to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == DialogResult.No) return;
			double d = Zero(knobITOverall);
			if (OnAfterIgnitionMapOverallChanged != null)
				OnAfterIgnitionMapOverallChanged(d);
		}

		private Knob NewKnob(string name, int x, int y, int size, Control parent)
		{
			// BeginInit and EndInit bracket the setup so the knob takes its parts in together.
			Knob k = new Knob();
			((System.ComponentModel.ISupportInitialize)k).BeginInit();
			Caption c = new Caption();
			c.Color = Color.CadetBlue;
			c.Font = new Font("Arial", 11.25F, FontStyle.Bold);
			c.Position = new PointFF(0F, -1.05F, false, true);
			c.Text = "0.0";
			KnobScale sc = new KnobScale();
			Annular an = new Annular();
			an.BackColor = Color.Red;
			an.InnerRadius = 0.83F;
			an.OuterRadius = 0.95F;
			Dial d = new Dial();
			d.BackColor = Color.Black;
			d.BorderColor = Color.DimGray;
			d.BorderType = (BorderType)5;
			d.FillType = (FillType)2;
			d.Marker.MarkStyle = (MarkStyle)2;
			d.Marker.MarkInnerRadius = 0.7F;
			d.Marker.MarkOuterRadius = 0.95F;
			d.Radius = 0.77F;
			// The dial moves in steps of 0.5 degrees.
			d.SnapIncrement = 0.5D;
			d.Marker.BackColor = Color.RoyalBlue;
			AngularTick t = new AngularTick();
			t.BackColor = t.BorderColor = Color.Blue;
			t.LabelColor = Color.CadetBlue;
			t.InnerRadius = 0.8F;
			t.OuterRadius = 0.97F;
			t.LabelRadius = 1.1F;
			sc.Annulars.Add(an);
			sc.Dials.Add(d);
			sc.Ticks.Add(t);
			k.Captions.Add(c);
			k.Scales.Add(sc);
			k.BackColor = Color.Black;
			k.Name = name;
			k.Location = new Point(x, y);
			k.Size = new Size(size, size);
			// Both events go to TurnKnob, so either kind of movement updates the trim.
			k.Turn += new System.EventHandler(this.TurnKnob);
			k.Change += new System.EventHandler(this.TurnKnob);
			((System.ComponentModel.ISupportInitialize)k).EndInit();
			parent.Controls.Add(k);
			return k;
		}

		private void NewLabel(string text, int x, int y, int w, int h, Control parent)
		{
			Label l = new Label();
			l.Font = new Font("Arial", 9.75F, FontStyle.Bold);
			l.ForeColor = Color.Silver;
			l.Location = new Point(x, y);
			l.Size = new Size(w, h);
			l.Text = text;
			l.TextAlign = ContentAlignment.MiddleCenter;
			parent.Controls.Add(l);
		}

		private Button NewButton(string text, int x, int y, int w, System.EventHandler click, Control parent)
		{
			Button b = new Button();
			b.BackColor = Color.Navy;
			b.ForeColor = Color.White;
			b.Location = new Point(x, y);
			b.Size = new Size(w, 23);
			b.Text = text;
			b.Click += click;
			parent.Controls.Add(b);
			return b;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Knob names read rpm then load: a first letter of L, M or H picks the 0, 4000 or 8000 rpm
		/// column at x 56, 152 or 248, and a second of H, M or L the 100, 50 or 0% load row at y
		/// 32, 112 or 192.
		/// </summary>
		private void InitializeComponent()
		{
			GroupBox gbMap = new GroupBox(), gbOverall = new GroupBox();
			this.SuspendLayout();
			gbMap.ForeColor = gbOverall.ForeColor = Color.Silver;
			gbMap.Location = new Point(8, 32);
			gbMap.Size = new Size(344, 344);
			gbOverall.Location = new Point(360, 0);
			gbOverall.Size = new Size(200, 112);
			NewLabel("Ignition Map Trims", 96, 8, 184, 24, gbMap);
			knobITLH = NewKnob("knobITLH", 56, 32, 72, gbMap);
			knobITMH = NewKnob("knobITMH", 152, 32, 72, gbMap);
			knobITHH = NewKnob("knobITHH", 248, 32, 72, gbMap);
			knobITLM = NewKnob("knobITLM", 56, 112, 72, gbMap);
			knobITMM = NewKnob("knobITMM", 152, 112, 72, gbMap);
			knobITHM = NewKnob("knobITHM", 248, 112, 72, gbMap);
			knobITLL = NewKnob("knobITLL", 56, 192, 72, gbMap);
			knobITML = NewKnob("knobITML", 152, 192, 72, gbMap);
			knobITHL = NewKnob("knobITHL", 248, 192, 72, gbMap);
			NewLabel("100% Load", 8, 56, 40, 32, gbMap);
			NewLabel("50% Load", 8, 136, 40, 32, gbMap);
			NewLabel("0% Load", 8, 208, 40, 32, gbMap);
			NewLabel("0 RPM", 56, 272, 72, 16, gbMap);
			NewLabel("4000 RPM", 152, 272, 72, 16, gbMap);
			NewLabel("8000 RPM", 248, 272, 72, 16, gbMap);
			btnApply = NewButton("Apply to Map", 8, 312, 112, new System.EventHandler(this.OnApplyMap), gbMap);
			NewLabel("Overall Ignition Trim", 8, 8, 184, 24, gbOverall);
			knobITOverall = NewKnob("knobITOverall", 72, 32, 65, gbOverall);
			btnOverall = NewButton("Apply", 8, 80, 56, new System.EventHandler(this.OnApplyOverallMap), gbOverall);
			NewLabel("Degrees", 72, 94, 64, 16, gbOverall);
			btnRestore = NewButton("Restore", 8, 8, 56, new System.EventHandler(this.OnRestore), this);
			this.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = Color.Black;
			this.ClientSize = new Size(576, 400);
			this.Controls.Add(gbMap);
			this.Controls.Add(gbOverall);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "frmIgnTrims";
			this.Text = "Ignition Trims";
			this.SizeChanged += new System.EventHandler(this.OnSize);
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
