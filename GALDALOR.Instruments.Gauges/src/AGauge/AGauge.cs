/*
 * Angular gauge control that draws in two layers through the static and dynamic paint hooks of its
 * base class. The static pass paints the background, then each scale, whose paint translates the
 * transform to the scale's position and stores it, and then the captions. The dynamic pass reuses
 * each scale's stored transform to draw only that scale's needles, so moving a needle does not
 * repaint the scale's annulars and ticks. A scale that has not been painted statically yet has no
 * stored transform, and its needles are skipped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// Angular gauge: circular scales with annulars, ticks and needles, and captions, drawn in
	/// the control's frame.
	/// </summary>
	[LicenseProvider(typeof(BaseLicenseProvider))]
	[Description("Angular Gauge .NET Component")]
	public class AGauge : BaseControl, IUsesImages, ISupportInitialize
	{
		private ImageCollection _images;
		private PartCollection<AngularScale> _scales;

		public AGauge() : base(BackgroundScale.Form, false)
		{
			_scales = new PartCollection<AngularScale>(this, null, this, "Scales", "Scale");
		}

		public override Type GetBaseControlType()
		{
			return typeof(AGauge);
		}

		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Control")]
		public Color BackColor
		{
			get { return _background.BackColor; }
			set { _background.BackColor = value; }
		}

		[Category("Collections")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CaptionCollection Captions
		{
			get { return _captions; }
		}

		[Category("Collections")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<AngularScale> Scales
		{
			get { return _scales; }
		}

		[Category("Collections")]
		public ImageCollection Images
		{
			get { return _images; }
			// Assigning the images redraws the static layer.
			set { _images = value; StaticUpdate(); }
		}

		protected override void OnPaintStatic(Graphics g)
		{
			_background.OnPaint(g, base.Bounds);
			// The transform is saved and restored around each scale because a scale's paint
			// translates it. Without the restore, each scale would be offset by the positions of
			// the scales before it.
			Matrix m = g.Transform;
			foreach (IBaseObject scale in _scales)
			{
				scale.OnPaint(g);
				g.Transform = m;
			}
			((IBaseObject)_captions).OnPaint(g);
		}

		protected override void OnPaintDynamic(Graphics g)
		{
			foreach (AngularScale scale in _scales)
			{
				// _transform stays null until this scale's static paint has run.
				if (scale._transform != null)
				{
					g.Transform = scale._transform;
					((IBaseObject)scale.Needles).OnPaint(g);
				}
			}
		}

		protected override void InitializeComponent()
		{
			Name = "AGauge";
			Size = new Size(150, 150);
		}

		/// <summary>
		/// The explicit interface members forward to the inherited BeginInit and EndInit.
		/// </summary>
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
