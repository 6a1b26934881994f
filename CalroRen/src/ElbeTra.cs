/*
 * Axis label generators for a table viewer: GridAxis holds a caption, a value range, a step count
 * and a direction, and lazily turns them into tick label strings through Data. Each subclass only
 * sets those values in its constructor. Axes with Min, Max and Steps get evenly spaced labels,
 * rounded to integers unless stepisint is cleared. Axes that leave Steps unset get the single
 * yEmpty caption instead, and reading Increment also advances AxisRatio.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace CalroRen
{
	#region Table Viewer classes
	public abstract class GridAxis
	{
		string t;
		/// <summary>
		/// Step count, -1 until a subclass sets it; Data only builds a range of labels when it is
		/// above zero.
		/// </summary>
		int s = -1;
		/// <summary>
		/// Min starts at double.MaxValue and Max at double.MinValue; the shown axes that leave them
		/// so also leave Steps at -1, so Data shows the yEmpty caption and never uses them.
		/// </summary>
		double mn = double.MaxValue;
		double mx = double.MinValue;
		bool r;
		byte ar;
		protected enum GridType
		{
			X, Y
		};
		protected GridType gridType;
		protected ushort limit;

		public string Text
		{
			get
			{
				return t;
			}
			set
			{
				t = value;
			}
		}
		protected int Steps
		{
			get
			{
				return s;
			}
			set
			{
				s = value;
			}
		}

		public double Max
		{
			get
			{
				return mx;
			}
			set
			{
				mx = value;
			}
		}
		public double Min
		{
			get
			{
				return mn;
			}
			set
			{
				mn = value;
			}
		}

		public double Delta
		{
			get
			{
				// Spreads the range over Steps - 1 gaps so the first label is Min and the last is
				// Max; e.g. xInt gives (255 - 0) / (256 - 1) = 1.
				return (mx - mn) / (Steps - 1);
			}
		}
		protected bool Reverse
		{
			get
			{
				return r;
			}
			set
			{
				r = value;
			}
		}
		public byte AxisRatio
		{
			get
			{
				return ar;
			}
			set
			{
				ar = value;
			}
		}

		public ushort Limit
		{
			get
			{
				return limit;
			}
			set
			{
				limit = value;
			}
		}

		/// <summary>
		/// Reading this advances AxisRatio before returning it: X axes go 1, 2, 4, 8, 1 and Y axes
		/// go 1, 2, 4, 1, while 0 and any other value stay put.
		/// </summary>
		public byte Increment
		{
			get
			{
				switch (ar)
				{
					case 1:
						ar = 2;
						break;
					case 2:
						ar = 4;
						break;
					case 4:
						ar = (gridType == GridType.Y) ? (byte)1 : (byte)8;
						break;
					case 8:
						ar = 1;
						break;
					case 0:
						break;
				}
				return ar;
			}
		}

		public int Count
		{
			get
			{
				// Reads Data, so it triggers the lazy build and relies on Data being non-null.
				return Data.Length;
			}
		}
		/// <summary>
		/// Single caption Data falls back to when the axis has no step range; left empty, Data
		/// stays null in that case.
		/// </summary>
		protected string yEmpty = "";
		protected bool stepisint = true;
		protected int doubleround = 2;
		private string[] data;
		protected ArrayList al = new ArrayList();

		public string[] Data
		{
			get
			{
				// Labels are built once and cached; later changes to Min, Max, Steps or Reverse
				// show only after Data is set back to null.
				if (data == null)
				{
					double del = Delta;
					if (del != 0 && Steps > 0)
					{
						al.Clear();
						for (int i = 0; i < Steps; i++)
						{
							if (stepisint)
							{
								int x = (int)Math.Round((double)((i * del) + Min), 0);
								al.Add(x.ToString());
							}
							else
							{
								double x = Math.Round((double)((i * del) + Min), doubleround);
								al.Add(x.ToString());
							}
						}

						data = new string[al.Count];
						for (int i = 0; i < al.Count; i++)
						{
							// Reverse fills the array from the back, so Min lands at the last
							// index and Max at the first.
							if (Reverse)
								data[(al.Count - i) - 1] = al[i].ToString();
							else
								data[i] = al[i].ToString();
						}
					}
					else if (yEmpty != "")
					{
						data = new string[1];
						data[0] = yEmpty;
					}
				}
				return data;
			}
			set
			{
				data = value;
			}
		}
	}

	public class xInt : GridAxis
	{
		public xInt()
		{
			Min = 0;
			Max = 255;
			Steps = 256;
			Text = "Int";
		}
	}

	public class y4_096mS : GridAxis
	{
		public y4_096mS()
			: base()
		{
			gridType = GridType.Y;
			Text = "milliSeconds";
			yEmpty = "mS";
		}
	}

	public class y50pc : GridAxis
	{
		public y50pc()
			: base()
		{
			Text = "Percentage";
			gridType = GridType.Y;
			yEmpty = "0 to 50 %";
		}
	}

	public class yInt10 : GridAxis
	{
		public yInt10()
			: base()
		{
			gridType = GridType.Y;
			yEmpty = "0 to 10";
		}
	}

	public class yAFRatio : GridAxis
	{
		public yAFRatio()
			: base()
		{
			gridType = GridType.Y;
			yEmpty = "AFR";
		}
	}


	public class yPSIPressure : GridAxis
	{
		public yPSIPressure()
			: base()
		{
			gridType = GridType.Y;
			yEmpty = "PSI";
		}
	}



	// *******************************************************************************

	public class xPsi32 : GridAxis
	{
		public xPsi32()
			: base()
		{
			Text = "xPSI32";
			Min = 0.0;
			Max = 64.0;
			Steps = 32;
		}
	}

	public class xPsi128 : GridAxis
	{
		public xPsi128()
			: base()
		{
			Text = "xPSI32";
			Min = 0.0;
			Max = 63.5;
			stepisint = false;
			Steps = 128;
		}
	}


	// *******************************************************************************

	public class x32mS32 : GridAxis
	{
		public x32mS32()
			: base()
		{
			Text = "x32mS32";
			Min = 0.0;
			Max = 32.0;
			Steps = 32;
		}
	}

	public class x32mS128 : GridAxis
	{
		public x32mS128()
			: base()
		{
			Text = "x32mS128";
			Min = 0.0;
			Max = 32.0;
			Steps = 128;
		}
	}





	// *******************************************************************************
	// *** This is the clipped ignition timing used for most engines
	// *******************************************************************************

	public class xIgn32 : GridAxis
	{
		public xIgn32()
			: base()
		{
			Text = "xIgn32";
			Min = 0.0;
			Max = 32.0;
			Steps = 32;
		}
	}

	// *******************************************************************************
	// *** This is the extended range ignition timing used on some engines
	// *******************************************************************************

	public class xIgn128 : GridAxis
	{
		public xIgn128()
			: base()
		{
			Text = "x32mS128";
			Min = 0.0;
			Max = 127.0;
			Steps = 128;
		}
	}

	public class x64Int32 : GridAxis
	{
		public x64Int32()
			: base()
		{
			Text = "x64Int32";
			Min = 0.0;
			Max = 64.0;
			Steps = 32;
		}
	}
	public class x64Int128 : GridAxis
	{
		public x64Int128()
			: base()
		{
			Text = "x64Int128";
			Min = 0.0;
			Max = 64.0;
			stepisint = false;
			Steps = 128;
		}
	}

	/// <summary>
	/// Delta is 310 / 31 = 10, so the labels run 0, 10, 20 up to 310.
	/// </summary>
	public class x320Int32 : GridAxis
	{
		public x320Int32()
			: base()
		{
			Text = "x320Int32";
			Min = 0.0;
			Max = 310.0;
			Steps = 32;
		}
	}
	public class x320Int128 : GridAxis
	{
		public x320Int128()
			: base()
		{
			Text = "x320Int128";
			Min = 0.0;
			Max = 310.0;
			Steps = 128;
		}
	}

	// fuel tolerance percentages
	public class x100Int32 : GridAxis
	{
		public x100Int32()
			: base()
		{
			Text = "x100Int32";
			Min = 0.0;
			Max = 100.0;
			Steps = 32;
		}
	}
	/// <summary>
	/// Unlike the other Y axes this one sets a range, so Data yields 32 integer labels about 3.23
	/// apart instead of a caption.
	/// </summary>
	public class y100Int32 : GridAxis
	{
		public y100Int32()
			: base()
		{
			gridType = GridType.Y;
			Text = "0 to 100%";
			Min = 0.0;
			Max = 100.0;
			Steps = 32;
		}
	}
	/// <summary>
	/// Delta is 100 / 127 ≈ 0.787 kept to two decimals, so i = 1 gives 0.79.
	/// </summary>
	public class x100Int128 : GridAxis
	{
		public x100Int128()
			: base()
		{
			Text = "x100Int128";
			Min = 0.0;
			Max = 100.0;
			stepisint = false;
			Steps = 128;
		}
	}
	#endregion

}
