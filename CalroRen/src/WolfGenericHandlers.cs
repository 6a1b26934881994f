/*
 * Shared event logic for trim forms whose Tag holds a TrimFormData. OnLoad records each control's
 * size and location against the form's starting size, and OnSize rescales them. Knob, linear
 * gauge, toggle and combo box events push values to the WolfGrid. For knobs and gauges, the text
 * the grid returns is shown back on the control. RefreshForm goes the other way: it copies each
 * AdjustableDataItem's last value into the form field whose name matches. Two flags stop echoes:
 * bInhibitClickEvent blocks OnClick during a refresh, and bNotifyGrid makes OnSelection skip the
 * selection change raised by setting a combo box's text.
 */
using System;
using GALDALOR.Instruments.Common;
using GALDALOR.Instruments.Knob;
using GALDALOR.Instruments.LGauge;
using GALDALOR.Instruments.Toggle;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CalroRen
{
	public class WolfGenericHandlers
	{
		/// <summary>
		/// True while RefreshForm pushes values into controls, so OnClick ignores clicks those
		/// updates raise.
		/// </summary>
		bool bInhibitClickEvent = false;
		/// <summary>
		/// Form size captured by OnLoad. OnSize divides by it, so OnLoad must run first.
		/// </summary>
		Size newSize = new System.Drawing.Size(0,0);
		/// <summary>
		/// Maps each control to its SizeLocation at load. OnSize always scales from these
		/// originals, so repeated resizes don't build up rounding.
		/// </summary>
		Hashtable htSizeLocation = new Hashtable();
		public WolfGenericHandlers()
		{
		}
		/// <summary>
		/// Cleared just before ProcessAdjustable sets a combo box's text. OnSelection then skips
		/// one call and sets it back to true.
		/// </summary>
		bool bNotifyGrid = true;

		public void OnLoad(Form f)
		{
			// Custom handling for form size change.
			newSize = new Size(f.Width, f.Height);
			RecurseControls(f);
		}
		/// <summary>
		/// Walks nested containers depth first. Hashtable.Add throws on a control already recorded,
		/// so each set of controls may be captured only once.
		/// </summary>
		public void RecurseControls(Control f)
		{
			SizeLocation sl;

			foreach(Control c in f.Controls)
			{
				sl = new SizeLocation(c.Size, c.Location);
				htSizeLocation.Add(c, sl);

				if(c.Controls.Count > 0)
				{
					RecurseControls(c);
				}
			}
		}
		/// <summary>
		/// Example: a form 400 wide at load and 600 wide now gives krWidth 1.5. A control at X 100
		/// with width 80 moves to X 150 with width 120. Results are truncated to int.
		/// </summary>
		public void OnSize(Form f)
		{
			// Get the resize 'aspect ratio' so that all controls
			// are scaled accordingly.
			double krHeight = ((double)f.Height/(double)newSize.Height);
			double krWidth = ((double)f.Width/(double)newSize.Width);
			IDictionaryEnumerator ide = htSizeLocation.GetEnumerator();
			while(ide.MoveNext())
			{
				Control c = (Control)ide.Key;
				SizeLocation sl = (SizeLocation)ide.Value;
				c.Size = new Size((int)(sl.Size.Width * krWidth),	(int)(sl.Size.Height * krHeight));
				c.Location = new Point((int)(sl.Location.X * krWidth), (int)(sl.Location.Y * krHeight));
			}
		}
		/// <summary>
		/// The arc and caption colour follow the dial at once: CadetBlue at zero, red otherwise.
		/// The value is then sent as text, so 2.34 becomes "=2.3".
		/// </summary>
		public void TurnKnob(Form f, object sender, System.EventArgs e)
		{
			TrimFormData tfd = (TrimFormData)f.Tag;
			WolfGrid wolfGrid = tfd.wolfGrid;

			GALDALOR.Instruments.Knob.Knob k 
				= (GALDALOR.Instruments.Knob.Knob)sender;
			KnobScale scale = k.Scales[0];

			Dial d = scale.Dials[0];
			double dbl = (double)d.Value;

			scale.Annulars[0].StopValue = dbl;

			k.Captions[0].Color = ((dbl == 0.0) ? Color.CadetBlue : Color.Red);
			string strVal = string.Format("={0:0.0}", dbl);

			// The grid's reply must parse as a number. The dial, arc and colour are reset to it,
			// so the knob shows the value the grid returned.
			if(wolfGrid!=null)
			{
				string str = wolfGrid.AdjustItemWithName(k.Name, strVal);
				k.Captions[0].Text = str;
				dbl = double.Parse(str);

				d.Value = dbl;
				scale.Annulars[0].StopValue = dbl;
				k.Captions[0].Color = ((dbl == 0.0) ? Color.CadetBlue : Color.Red);
			}
		}
		/// <summary>
		/// Same exchange as TurnKnob, but only the band, caption and colour take the returned
		/// value. The needle stays where it was dragged.
		/// </summary>
		public void TrimSlide(Form f, object sender, System.EventArgs e)
		{
			TrimFormData tfd = (TrimFormData)f.Tag;
			WolfGrid wolfGrid = tfd.wolfGrid;

			GALDALOR.Instruments.LGauge.LGauge lgg 
				= (GALDALOR.Instruments.LGauge.LGauge)sender;
			LinearScale scale = lgg.Scales[0];
			LinearNeedle n = scale.Needles[0];

			double dbl = n.Value;

			string strVal = string.Format("={0:0.0}", dbl);

			if(wolfGrid!=null)
			{
				string str = wolfGrid.AdjustItemWithName(lgg.Name, strVal);
				lgg.Captions[0].Text = str;
				dbl = double.Parse(str);

				scale.Bands[0].StopValue = dbl;
				lgg.Captions[0].Color = ((dbl == 0.0) ? Color.CadetBlue : Color.Red);
			}
		}
		/// <summary>
		/// Copies one item's state into the form field named by ControlName. The as casts pick the
		/// branch by control type. A name with no matching field does nothing.
		/// </summary>
		private void ProcessAdjustable(Form f, AdjustableDataItem wa)
		{
			if(wa == null) return;

			if(wa.ControlName!=null)
			{
				object o = GetControlByName(f, wa.ControlName);
				if(o!=null)
				{
					GALDALOR.Instruments.Knob.Knob k
						= o as GALDALOR.Instruments.Knob.Knob;
					if(k!=null)
					{
						KnobScale scale = k.Scales[0];
						AngularTick tick= scale.Ticks[0];
						Dial d = scale.Dials[0];

						// The scale and tick ranges come from the data type's MinValue and
						// MaxValue, and are set before the dial value.
						tick.StopValue = scale.MaxValue = wa.ECUDataType.MaxValue;
						tick.StartValue = scale.MinValue = wa.ECUDataType.MinValue;

						k.Captions[0].Text = wa.LastValue;

						// LastValue is both shown as the caption and parsed as the value, so it
						// must be numeric text here.
						double dbl = double.Parse(wa.LastValue);
						
						d.Value = dbl;
						scale.Annulars[0].StopValue = dbl;
						
						k.Captions[0].Color = ((dbl == 0.0) ? Color.CadetBlue : Color.Red);

						double diff = scale.MaxValue - scale.MinValue;

						// Aims for about ten tick steps. Example: range 0 to 250 gives a delta of
						// 25; a range under 10 gives 1.
						tick.Delta = Math.Max(1, (int)(diff/10));
					}
					GALDALOR.Instruments.LGauge.LGauge lg 
						= o as GALDALOR.Instruments.LGauge.LGauge;
					if(lg!=null)
					{
						LinearScale scale = lg.Scales[0];

						double dbl = double.Parse(wa.LastValue);
						
						lg.Captions[0].Color = ((dbl == 0.0) ? Color.CadetBlue : Color.Red);

						scale.Needles[0].Value = dbl;
						scale.Bands[0].StopValue = dbl;
						lg.Captions[0].Text = wa.LastValue;
						
					}
					GALDALOR.Instruments.Toggle.Toggle t 
						= o as GALDALOR.Instruments.Toggle.Toggle;
					if(t!=null)
					{
						// Toggles use LastECUValue rather than the text LastValue.
						t.Value = (int)wa.LastECUValue;
					}

					System.Windows.Forms.ComboBox cbx = o as System.Windows.Forms.ComboBox;
					
					if(cbx!=null)
					{
						// The list is rebuilt from the keys of entries whose value is HashData.
						// Other entries are left out, and with no entries the text is not set.
						cbx.Items.Clear();

						if(wa.ECUDataType.Count>0)
						{
							IDictionaryEnumerator ide = wa.ECUDataType.GetEnumerator();
							while(ide.MoveNext())		
						{
							HashData hd = ide.Value as HashData;
							if(hd!=null)
							{
								cbx.Items.Add(ide.Key.ToString());
							}
						}
						// Setting Text can raise the selection event. Clearing bNotifyGrid stops
						// OnSelection from sending that change back to the grid.
						bNotifyGrid = false;
						cbx.Text = wa.LastValue;
					}
					}
				}
			}
		}
		/// <summary>
		/// With a null name every item is processed. Otherwise only the first item whose
		/// ControlName matches (case-sensitive) is processed, then the loop stops.
		/// </summary>
		public void RefreshForm(Form f, string strControlName)
		{
			TrimFormData tfd = (TrimFormData)f.Tag;

			// A pending save runs once, before any control is refreshed. The flag is cleared so
			// the next refresh skips it.
			if (tfd.saveState)
			{
			tfd.saveState = false;
			tfd.wolfGrid.SaveState();
			}
			// Blocks OnClick while controls change; reset after the loop.
			bInhibitClickEvent = true;
			IEnumerator en = tfd.wolfGrid.GetEnumerator();
			while(en.MoveNext())
			{
				AdjustableDataItem ad = (AdjustableDataItem)en.Current;
				if(strControlName==ad.ControlName || strControlName==null)
				{
					ProcessAdjustable(f, ad);

					if(strControlName!=null)
					{
						break;
					}
					
				}
			}
			bInhibitClickEvent = false;
		}

		/// <summary>
		/// Finds the form's instance field with this name, public or not and ignoring case, and
		/// returns its value. Returns null when no field matches.
		/// </summary>
		private object GetControlByName(Form f, string strName)
		{
			object o = null;
			FieldInfo fi = f.GetType().GetField(strName, 
				BindingFlags.Instance |
				BindingFlags.Public|
				BindingFlags.NonPublic|
				BindingFlags.IgnoreCase);
			if(fi!=null)
			{
				o = fi.GetValue(f);
			}
			return o;
		}

		/// <summary>
		/// Only toggles are handled, and the grid receives the name in upper case.
		/// </summary>
		public void OnClick(Form f, object sender, EventArgs e)
		{
			if(bInhibitClickEvent)return;

			TrimFormData tfd = (TrimFormData)f.Tag;

			WolfGrid wolfGrid = tfd.wolfGrid;

			if (sender is GALDALOR.Instruments.Toggle.Toggle)
			{
			GALDALOR.Instruments.Toggle.Toggle tog 
				= (GALDALOR.Instruments.Toggle.Toggle)sender;

			if(wolfGrid!=null)
			{
				wolfGrid.SimulateIncrementOnAdjustable(tog.Name.ToUpper());
			}
			}
		}

		public void OnSelection(Form f, object sender, EventArgs e)
		{
			TrimFormData tfd = (TrimFormData)f.Tag;
			WolfGrid wolfGrid = tfd.wolfGrid;
			// This check comes before any grid call, so the one change raised by ProcessAdjustable
			// is swallowed.
			if(!bNotifyGrid)
			{
				bNotifyGrid = true;
				return;
			}

			if (sender is GALDALOR.Instruments.Toggle.Toggle)
			{
				GALDALOR.Instruments.Toggle.Toggle tog = (GALDALOR.Instruments.Toggle.Toggle)sender;

				if(wolfGrid!=null)
				{
					wolfGrid.SimulateIncrementOnAdjustable(tog.Name.ToUpper());
				}
			}
			// Combo boxes send their name and current text as the selection.
			ComboBox cb = sender as ComboBox;
			if(cb!=null)
			{
				if(wolfGrid!=null)
				{
				wolfGrid.SimulateDropdownSelection(cb.Name, cb.Text);
				}
			}
		}
		/// <summary>
		/// Snapshot of a control's size and location taken at load, used as the base for scaling.
		/// </summary>
		internal class SizeLocation
		{
			Size sz;
			Point loc;

			public Point Location
			{
				get{return loc;}
			}
			public Size Size
			{
				get{return sz;}
			}

			public SizeLocation(Size sz, Point loc)
			{
				this.sz = sz;
				this.loc = loc;
			}
		}
	}
}
