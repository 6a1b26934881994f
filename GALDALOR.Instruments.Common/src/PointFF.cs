using System;
using System.ComponentModel;
using System.Drawing;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A float point that tells its owner when it changes. The two flags negate a positive
	/// coordinate, because designer code cannot keep a negative real.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PointFF
	{
		float _x;
		float _y;

		public event EventHandler Updated;

		public PointFF(float x, float y)
		{
			_x = x;
			_y = y;
		}

		public PointFF(float x, float y, bool isXNegative, bool isYNegative)
			: this(isXNegative && x > 0 ? -x : x, isYNegative && y > 0 ? -y : y)
		{
		}

		public float X
		{
			get { return _x; }
			set { _x = value; OnUpdated(); }
		}

		public float Y
		{
			get { return _y; }
			set { _y = value; OnUpdated(); }
		}

		void OnUpdated()
		{
			if (Updated != null)
				Updated(this, EventArgs.Empty);
		}

		public static explicit operator PointF(PointFF p)
		{
			return new PointF(p._x, p._y);
		}

		public override string ToString()
		{
			return _x + ", " + _y;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class RectangleFF
	{
		RectangleF _r;

		public event EventHandler Updated;

		public RectangleFF(float x, float y, float width, float height)
		{
			_r = new RectangleF(x, y, width, height);
		}

		public RectangleFF(float x, float y, float width, float height, bool isXNegative, bool isYNegative)
			: this(isXNegative && x > 0 ? -x : x, isYNegative && y > 0 ? -y : y, width, height)
		{
		}

		public float X { get { return _r.X; } set { _r.X = value; OnUpdated(); } }
		public float Y { get { return _r.Y; } set { _r.Y = value; OnUpdated(); } }
		public float Width { get { return _r.Width; } set { _r.Width = value; OnUpdated(); } }
		public float Height { get { return _r.Height; } set { _r.Height = value; OnUpdated(); } }

		[Browsable(false)]
		public PointF Location { get { return _r.Location; } set { _r.Location = value; OnUpdated(); } }

		[Browsable(false)]
		public SizeF Size { get { return _r.Size; } set { _r.Size = value; OnUpdated(); } }

		void OnUpdated()
		{
			if (Updated != null)
				Updated(this, EventArgs.Empty);
		}

		public static explicit operator RectangleF(RectangleFF r)
		{
			return r._r;
		}

		public override string ToString()
		{
			return _r.X + ", " + _r.Y + ", " + _r.Width + ", " + _r.Height;
		}
	}
}
