/*
 * Linear gauge control. Its static layer is the background, then each scale's static part, then
 * the captions. The captions are drawn in a frame scaled to the client size, so their coordinates
 * are fractions of it. The dynamic layer calls each scale's OnPaint. A left press tries SlideTo
 * and records in _sliding whether a needle took it; later moves with the left button held keep
 * sliding only while that flag is set, and any button release clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LGauge
{
	/// <summary>
	/// Linear gauge: one or more straight scales with bands, ticks and needles, and captions
	/// placed in fractions of the control (0,0 top left, 1,1 bottom right). Dragging with the
	/// left button moves the first needle that takes the mouse and raises Slide.
	/// </summary>
	[LicenseProvider(typeof(BaseLicenseProvider))]
	[DefaultEvent("Slide")]
	[Description("Linear Gauge .NET Component")]
	public class LGauge : BaseControl, IUsesImages, ISupportInitialize
	{
		private bool _sliding;
		private ImageCollection _images;
		private PartCollection<LinearScale> _scales;
		private DisplayOrientation _orientation = DisplayOrientation.Vertical_Y_Positive;

		public LGauge() : base(BackgroundScale.Form, false)
		{
			_scales = new PartCollection<LinearScale>(this, null, this, "Scales", "Scale");
		}

		public override Type GetBaseControlType()
		{
			return typeof(LGauge);
		}

		[Category("Action")]
		[Description("Occurs every time the mouse moves a needle.")]
		public event EventHandler Slide;

		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Control")]
		public Color BackColor
		{
			get { return _background.BackColor; }
			set { _background.BackColor = value; }
		}

		[Category("Appearance")]
		[DefaultValue(BevelTypeEnum.None)]
		public BevelTypeEnum BorderType
		{
			get { return _background.BorderType; }
			set { _background.BorderType = value; }
		}

		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		public Color BorderColor
		{
			get { return _background.BorderColor; }
			set { _background.BorderColor = value; }
		}

		[Category("Appearance")]
		[DefaultValue(DisplayOrientation.Vertical_Y_Positive)]
		public DisplayOrientation Orientation
		{
			get { return _orientation; }
			set { _orientation = value; StaticUpdate(); }
		}

		[Category("Collections")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CaptionCollection Captions
		{
			get { return _captions; }
		}

		[Category("Collections")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<LinearScale> Scales
		{
			get { return _scales; }
		}

		[Category("Collections")]
		public ImageCollection Images
		{
			get { return _images; }
			set { _images = value; StaticUpdate(); }
		}

		protected override void OnPaintStatic(Graphics g)
		{
			_background.OnPaint(g, base.Bounds);
			foreach (LinearScale scale in _scales)
			{
				scale.OnPaintStatic(g);
			}
			// The transform is reset after the scales have drawn. Captions therefore get only the
			// client-size scaling: (0.5, 0.5) lands at the centre.
			g.ResetTransform();
			g.ScaleTransform(ClientSize.Width, ClientSize.Height);
			((IBaseObject)_captions).OnPaint(g);
		}

		protected override void OnPaintDynamic(Graphics g)
		{
			foreach (IBaseObject scale in _scales)
			{
				scale.OnPaint(g);
			}
		}

		protected override void InitializeComponent()
		{
			Name = "LGauge";
			Size = new Size(40, 120);
		}

		/// <summary>
		/// Moves the first needle that takes the mouse to the value under the point.
		/// </summary>
		private bool SlideTo(Point point)
		{
			// Scales and needles are scanned in collection order, and the first needle with
			// MouseControl set wins.
			foreach (LinearScale scale in _scales)
			{
				foreach (LinearNeedle needle in scale.Needles)
				{
					if (needle.MouseControl)
					{
						// The scale turns the pixel point into a value, and the needle's Limit is
						// applied before the value is stored. Slide is raised even when the value
						// has not changed.
						needle.Value = needle.Limit(scale.GetValue(point));
						if (Slide != null)
						{
							Slide(this, EventArgs.Empty);
						}
						// Returning here means later needles never move during the same drag.
						return true;
					}
				}
			}
			return false;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// A press with any other button leaves _sliding unchanged. A left press that no
				// needle takes sets it false, so later moves do nothing.
				_sliding = SlideTo(e.Location);
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (_sliding && e.Button == MouseButtons.Left)
			{
				SlideTo(e.Location);
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Releasing any button ends the drag.
			_sliding = false;
			base.OnMouseUp(e);
		}

		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			EndInit();
		}
	}
}
