using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Base of every instrument. The static layer (background, scales, captions) is drawn into a
	/// cached bitmap and redrawn only after StaticUpdate; the dynamic layer (dials, needles) is
	/// drawn over it on every paint. Repaints are limited to RefreshRate per second.
	/// Both layers draw in the control's frame: origin at the centre, Y upward, and one unit is
	/// min(width, height) / 2.5, so a radius of 1.25 touches the nearer edge.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class BaseControl : UserControl, IBaseControl, ISupportInitialize
	{
		protected Background _background;
		protected CaptionCollection _captions;
		protected bool _dirty;

		bool _initializing;
		bool _transparent;
		bool _staticValid;
		bool _pending;
		int _refreshRate;
		Bitmap _static;
		SmoothingMode _smoothingMode = SmoothingMode.Default;
		Timer _timer = new Timer();

		protected BaseControl(BackgroundScale scale, bool transparent)
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
			_transparent = transparent;
			if (transparent)
				base.BackColor = Color.Transparent;
			_background = new Background(this, scale);
			_captions = new CaptionCollection(this);
			_timer.Tick += new EventHandler(OnTimer);
			RefreshRate = 30;
			InitializeComponent();
		}

		public abstract Type GetBaseControlType();

		protected virtual void InitializeComponent()
		{
		}

		[Category("Behavior")]
		[DefaultValue(30)]
		[Description("The most repaints per second; 0 repaints at once on every change.")]
		public int RefreshRate
		{
			get { return _refreshRate; }
			set
			{
				_refreshRate = Math.Max(0, value);
				if (_refreshRate > 0)
					_timer.Interval = Math.Max(1, 1000 / _refreshRate);
			}
		}

		[Category("Appearance")]
		[DefaultValue(SmoothingMode.Default)]
		public SmoothingMode SmoothingMode
		{
			get { return _smoothingMode; }
			set { _smoothingMode = value; StaticUpdate(); }
		}

		public void BeginInit()
		{
			_initializing = true;
		}

		public void EndInit()
		{
			_initializing = false;
			StaticUpdate();
		}

		public bool IsInitializing()
		{
			return _initializing;
		}

		public void SetDirty(bool dirty)
		{
			_dirty = dirty;
		}

		public void StaticUpdate()
		{
			_staticValid = false;
			_dirty = true;
			RequestPaint();
		}

		public void DynamicUpdate()
		{
			RequestPaint();
		}

		void RequestPaint()
		{
			if (_initializing)
				return;
			if (_refreshRate == 0 || !_timer.Enabled)
				Invalidate();
			else
				_pending = true;
		}

		void OnTimer(object sender, EventArgs e)
		{
			if (_pending)
			{
				_pending = false;
				Invalidate();
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			_timer.Enabled = _refreshRate > 0;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			_timer.Enabled = false;
			base.OnHandleDestroyed(e);
		}

		protected override void OnResize(EventArgs e)
		{
			_staticValid = false;
			base.OnResize(e);
		}

		/// <summary>
		/// Sets g to the control's frame (see the class summary).
		/// </summary>
		protected void SetFrame(Graphics g)
		{
			Size s = ClientSize;
			float unit = Math.Min(s.Width, s.Height) / 2.5f;
			g.TranslateTransform(s.Width / 2f, s.Height / 2f);
			g.ScaleTransform(unit, -unit);
		}

		protected virtual void OnPaintStatic(Graphics g)
		{
		}

		protected virtual void OnPaintDynamic(Graphics g)
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (_transparent)
				base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Size s = ClientSize;
			if (_initializing || s.Width <= 0 || s.Height <= 0)
				return;
			if (!_staticValid || _static == null || _static.Size != s)
			{
				if (_static != null)
					_static.Dispose();
				_static = new Bitmap(s.Width, s.Height);
				using (Graphics g = Graphics.FromImage(_static))
				{
					g.SmoothingMode = _smoothingMode;
					SetFrame(g);
					OnPaintStatic(g);
				}
				_staticValid = true;
			}
			e.Graphics.DrawImage(_static, 0, 0, s.Width, s.Height);
			GraphicsState state = e.Graphics.Save();
			e.Graphics.SmoothingMode = _smoothingMode;
			SetFrame(e.Graphics);
			OnPaintDynamic(e.Graphics);
			e.Graphics.Restore(state);
			base.OnPaint(e);
		}

		protected virtual void WriteXML(XMLPersist info)
		{
		}

		protected virtual void ReadXML(XMLPersist info)
		{
		}

		protected virtual void ConfigureDialog(UIConfigDialog dlg)
		{
			dlg.AddObject(this, "Control");
		}

		/// <summary>
		/// Opens the configuration dialog; Cancel puts back the settings the control had before.
		/// </summary>
		public DialogResult ShowConfigDialog()
		{
			XMLPersist before = XMLPersist.Create("Control");
			WriteXML(before);
			using (UIConfigDialog dlg = new UIConfigDialog())
			{
				dlg.Text = GetBaseControlType().Name;
				ConfigureDialog(dlg);
				DialogResult r = dlg.ShowDialog();
				if (r != DialogResult.OK)
					ReadXML(before);
				StaticUpdate();
				return r;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_timer.Dispose();
				if (_static != null)
					_static.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The licence provider the instruments name. It holds no key and grants no licence.
	/// </summary>
	public class BaseLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			return null;
		}
	}
}
