/*
 * Converts setting values between their raw byte, ushort, uint or float form and the text shown
 * for editing, with one subclass per kind of setting. WolfDataType is a Hashtable: a subclass
 * whose constructor fills it with name-to-index entries acts as a pulldown, and any other subclass
 * is numeric, shaped by MinValue, MaxValue, BytesNeeded and SpecificNumberInfo. FormatValue turns
 * a raw value into text, VerifyValue parses text into a clamped or quantised raw value and returns
 * its display text, and Increment and Decrement step by 1, or 16 with shift. Base methods act only
 * when BytesNeeded matches their width, otherwise returning null or a fixed message.
 */
using System.Collections;
using System.Globalization;
using System;
namespace CalroRen
{
	/// <summary>
	/// Summary description for WolfDataType.
	/// </summary>
	public abstract class WolfDataType : Hashtable
	{
		/// <summary>
		/// Caption text for the type, set by each subclass constructor.
		/// </summary>
		protected string t;
		/// <summary>
		/// Both bounds default to 0. ZeroToUpper scaling and the clamps in some subclasses read
		/// them, so a numeric subclass that relies on them must set them in its constructor.
		/// </summary>
		protected int maxValue;
		protected int minValue;

		public string Text 
		{
			get{ return t; }
			set{ t = value; }
		}

		/// <summary>
		/// Stores an entry only when idx is an int. The entry is a HashData carrying that index
		/// plus either a GridAxis or a nested WolfDataType; if obj is neither, nothing is added and
		/// no error is raised.
		/// </summary>
		public void Add(object key, object idx, object obj)
		{
			if (idx is int)
			{
				HashData hd=null;

				GridAxis ga = obj as GridAxis;
				if (ga!=null)
				{
					hd = new HashData((int)idx, ga, null);
				}

				WolfDataType dt = obj as WolfDataType;
				if (dt !=null)
				{
					hd = new HashData((int)idx, null, dt);
				}

				if (hd != null)
					base.Add(key, hd);
			}
		}
		/// <summary>
		/// Overrides Hashtable.Add, so every entry added by the pulldown constructors is stored as
		/// a HashData rather than the bare int, and this[key] returns that wrapper. A non-int idx
		/// is silently ignored, and a duplicate key throws as with any Hashtable.
		/// </summary>
		public override void Add(object key, object idx)
		{
			if (idx is int)
			{
				HashData hd = new HashData((int)idx, null, null);
				base.Add(key, hd);
			}
		}

		/// <summary>
		/// Any stored entry makes the type a pulldown; Count alone decides this throughout the
		/// class.
		/// </summary>
		public bool IsPulldown
		{
			get{ if (this.Count > 0) return true; return false; }
		}

		/// <summary>
		/// Reads the inc field, which is true by default and is not changed anywhere in this file.
		/// </summary>
		public bool Incrementable
		{
			get{ return inc; }
		}

		public int MaxValue
		{
			get{ return maxValue; }
			set{ maxValue = value; }
		}

		public int MinValue
		{
			get{ return minValue; }
			set{ minValue = value; }
		}

		/// <summary>
		/// Defaults to 1, so a subclass that does not set it gets the byte-width behaviour of every
		/// base method.
		/// </summary>
		ushort bytesNeeded = 1;
		public ushort BytesNeeded
		{
			get{ return bytesNeeded; }
			set{ bytesNeeded = value; }
		}

		/// <summary>
		/// Quantises d onto 256 steps of MaxValue/256 and returns the chosen step as a double, with
		/// its index in obj. The loop finds the first step at or above d, then picks the nearer of
		/// it and the step below, with ties going to the lower one. Example with MaxValue 256 (step
		/// 1.0) and d 10.4: the loop stops at 11, and since 0.6 is not below 0.4 the result is 10.
		/// A d at or below 0 yields 0. A d past the top leaves i at 256 and tryLower at 0, so the
		/// upper step wins and the byte is 255.
		/// </summary>
		public double ZeroToUpperOneByte(double d, out byte obj)
		{
			byte retByte=0;
			int i=0;
			double tryUpper=0;
			double tryLower=0;
			double ddd=0;

			for (i=1;i<256;i++)
			{
				retByte = (byte) i;
				tryUpper = i * (MaxValue / 256.0);
				if (tryUpper >= d)
				{
					tryLower = (double)(i-1) * (MaxValue / 256.0);
					break;
				}
			}
			if ((tryUpper - d)<(d - tryLower))
			{
				ddd = tryUpper;
			}
			else
			{
				ddd = tryLower;
				retByte = (byte) (i-1);
			}

			obj = retByte;
			return ddd;
		}

		/// <summary>
		/// Uses the same nearest-step search over a ushort index, but with steps of MaxValue/255.0.
		/// It starts at 0, so a d of 0 stops immediately: the candidate below is -step, and the
		/// result is 0.
		/// </summary>
		public double ZeroToUpperTwoBytes(double d, out ushort obj)
		{
			ushort retUshort=0;
			ushort i=0;
			double tryUpper=0;
			double tryLower=0;
			double ddd=0;

			for (i=0;i<65535;i++)
			{
				retUshort = i;
				tryUpper = i * (MaxValue / 255.0);
				if (tryUpper >= d)
				{
					tryLower = (double)(i-1) * (MaxValue / 255.0);
					break;
				}
			}
			if ((tryUpper - d)<(d - tryLower))
			{
				ddd = tryUpper;
			}
			else
			{
				ddd = tryLower;
				retUshort = (ushort) (i-1);
			}

			obj = retUshort;
			return ddd;
		}
		/// <summary>
		/// For a pulldown, b is valid only if it is at most Count-1. On failure, max is set to
		/// Count-1, and on success max is left unchanged. The check compares against Count, not
		/// against the stored indices, so it relies on indices running 0..Count-1, as they do in
		/// every pulldown here. Example with 5 entries: b 5 fails and max becomes 4. A numeric type
		/// accepts any byte and reports 255.
		/// </summary>
		public virtual bool TestValue(byte b, ref uint max)
		{
			bool ret = true;

			if (Count>0)
			{
				if (b > Count-1)
				{
					max = (uint) Count-1;
					ret = false;
				}
			}
			else
				max = 255;

			return ret;
		}

		/// <summary>
		/// The wider overloads accept every value and report the full range of their type. iMSec64
		/// overrides the ushort form.
		/// </summary>
		public virtual bool TestValue(ushort u16, ref uint max)
		{
			max = 65535;
			return true;
		}

		public virtual bool TestValue(uint u32, ref uint max)
		{
			max = 4294967295;
			return true;
		}

		public virtual bool TestValue(float f32, ref uint max)
		{
			max = 4294967295;
			return true;
		}

		/// <summary>
		/// Created culture-independent, so "f" output always uses '.' and, until a subclass sets
		/// NumberDecimalDigits, two decimals. Each instance owns its own copy.
		/// </summary>
		protected NumberFormatInfo SpecificNumberInfo = new NumberFormatInfo();
		protected bool inc = true;

		/// <summary>
		/// A byte step takes effect only when BytesNeeded is 1. A short or ushort temporary is used
		/// so the sum cannot wrap before it is checked.
		/// </summary>
		public virtual string Increment(ref byte val, bool bShift)
		{
			if (BytesNeeded == 1)
			{
				// Pulldown has restrictions on max value - not min value.

				if (Count > 0)
				{
					short tbyte = (byte) val;
					tbyte += (short) (bShift == true ? 16 : 1);
					// For a pulldown, a single step past the last entry wraps to index 0, while a
					// shift step stops at the last entry. Example with 5 entries: 4+1 gives 0, and
					// 2+16 gives 4.
					if (tbyte > Count -1 )
					{
						if (bShift == true)
							tbyte = (short) (Count -1);
						else
							tbyte = 0;
					}
					val = (byte) tbyte;
					// For a pulldown, FormatValue returns the entry name and also updates
					// AssociatedAxis and AssociatedDataType.
					return this.FormatValue((byte) tbyte);
				}
				else
				{
					ushort tbyte =  (byte) val;
					tbyte +=  (ushort) (bShift == true ? 16 : 1);
					if (tbyte > 255 )
					{
						// A numeric byte saturates at 255 instead of wrapping.
						tbyte = 255;
					}
					val = (byte) tbyte;
					return this.FormatValue((byte) val);
				}
			}
			return null;
		}

		public virtual string Increment(ref ushort val, bool bShift)
		{
			if (BytesNeeded == 2)
			{
				long tushort;
				string ret;	
				tushort = val;
				// The sum is held in a long so that 65535+1 can be detected and clamped back to
				// 65535.
				tushort += (uint) (bShift == true ? 16 : 1);
				if (tushort > 65535)
				{
					tushort = 65535;
				}
				val = (ushort) tushort;
				ret = this.FormatValue((ushort) val);
				return ret;
			}
			return null;
		}

		public virtual string Increment(ref uint val, bool bShift)
		{
			if (BytesNeeded == 4)
			{
				ulong tuint;
				string ret;	
				tuint = val;
				// The sum is held in a ulong for the same reason, saturating at uint.MaxValue.
				tuint += (uint) (bShift == true ? 16 : 1);
				if (tuint > 4294967295)
				{
					tuint = 4294967295;
				}
				val = (uint) tuint;
				ret = this.FormatValue((uint) val);
				return ret;
			}
			return null;
		}

		/// <summary>
		/// This shares BytesNeeded 4 with the uint overload, so the caller's choice of overload
		/// decides whether a 4-byte value steps as an integer or as a float.
		/// </summary>
		public virtual string Increment(ref float val, bool bShift)
		{
			if (BytesNeeded == 4)
			{
				double tdouble;
				tdouble = val;
				// Steps by 1.0 with shift and 0.001 without, then rounds to three decimals so
				// repeated steps do not collect float noise.
				tdouble += bShift == true ? 1.0 : 0.001;
				if (tdouble > float.MaxValue)
				{
					tdouble = float.MaxValue;
				}
				val = (float) Math.Round(tdouble, 3);
				return this.FormatValue((float) val);
			}
			return null;
		}

		public virtual string Decrement(ref byte val, bool bShift)
		{
			if (BytesNeeded == 1)
			{
				if (this.Count > 0)
				{
					short tbyte = (byte) val;
					tbyte -= (short) (bShift == true ? 16 : 1);
					// This mirrors Increment: a single step below 0 wraps to the last entry, while
					// a shift step stops at 0.
					if ((tbyte < 0) )
					{
						if (bShift == true)
							tbyte = (short) 0;
						else
							tbyte = (short) (Count-1);
					}

					val = (byte) tbyte;
					return this.FormatValue((byte) tbyte);
				}
				else
				{
					short shift;
					if (bShift == true)
						shift = 16;
					else 
						shift = 1;

					// A numeric byte decrement floors at 0 instead of wrapping to 255.
					short bigByte =System.Convert.ToInt16(val);
					bigByte -= shift;
					if (bigByte < 0)
					{
						val = 0;
					}
					else
						val = (byte) bigByte;

					return this.FormatValue(val);
				}
			}
			return null;
		}

		public virtual string Decrement(ref ushort val, bool bShift)
		{
			if (BytesNeeded == 2)
			{
				short shift;
				if (bShift == true)
					shift = 16;
				else 
					shift = 1;

				// Subtracts in int so that a result below 0 can be detected and floored at 0.
				int t = (int) val;
				t -= (int) shift;
				if (t < 0)
				{
					val = 0;
				}
				else
					val = (ushort) t;

				return this.FormatValue((ushort) val);
			}
			return null;
		}

		public virtual string Decrement(ref uint val, bool bShift)
		{
			if (BytesNeeded == 4)
			{
				short shift;
				if (bShift == true)
					shift = 16;
				else 
					shift = 1;
				// The uint is widened to long before subtracting, so 0-1 is seen as negative and
				// floored at 0.
				long t = (uint) val;
				t -= (int)shift;
				if (t < 0)
				{
					val = 0;
				}
				else
					val = (uint) t;

				return this.FormatValue((uint) val);
			}
			return null;
		}

		public virtual string Decrement(ref float val, bool bShift)
		{
			if (BytesNeeded == 4)
			{
				float shift;
				if (bShift == true)
					shift = 1;
				else
					shift = 0.001f;

				// Floors at float.MinValue. The stored val keeps its unrounded value; only the
				// returned text is rounded to three decimals.
				double d = (float) val;
				d -= (double) shift;
				if (d < float.MinValue)
				{
					val = float.MinValue;
				}
				else
					val = (float) d;

				return this.FormatValue((float) Math.Round(val, 3));
			}
			return null;
		}

		/// <summary>
		/// For a pulldown, scans the entries for one whose Index equals val and returns its key.
		/// The match's GridAxis and nested type are recorded in aa and ecuDT as a side effect. If
		/// no entry matches, a fixed message with the value is returned and aa and ecuDT keep their
		/// earlier values. If two keys shared an index, the one returned would depend on Hashtable
		/// enumeration order.
		/// </summary>
		public virtual string FormatValue(byte val)
		{
			bool found=false;
			string retVal = "Call GALRILOR, v =" + val.ToString();
			if (Count>0)
			{
				IDictionaryEnumerator i = GetEnumerator();
				while (i.MoveNext())
				{
					HashData hd = (HashData) i.Value;
					if (val == hd.Index)
					{
						aa = hd.AxisType;
						ecuDT = hd.DataType;
						retVal = i.Key.ToString();
						found=true;
						break;
					}
				}
				return retVal;
			}
			// A numeric byte is printed as a number using the instance's decimal digits, for
			// example "12.00" at the default two.
			return ((int) val).ToString("f", SpecificNumberInfo);
		}

		/// <summary>
		/// Set only by FormatValue(byte) on a pulldown match, so read it after formatting the
		/// current value.
		/// </summary>
		private GridAxis aa;
		public GridAxis AssociatedAxis
		{
			get{return aa;}
		}

		private WolfDataType ecuDT;
		public WolfDataType AssociatedDataType
		{
			get{return ecuDT;}
		}

		// All these have to do the same thing..
		public virtual string FormatValue(ushort val)
		{
			// Uses "f" with the instance's NumberDecimalDigits.
			return val.ToString("f", SpecificNumberInfo);
		}

		// All these have to do the same thing..
		public virtual string FormatValue(uint val)
		{
			return val.ToString("f", SpecificNumberInfo);
		}

		// All these have to do the same thing..
		public virtual string   FormatValue(float val)
		{
				// "g" ignores NumberDecimalDigits, so float text shows as many digits as the value
				// needs.
				return val.ToString("g", SpecificNumberInfo);
		}

		/// <summary>
		/// Only a byte-wide pulldown is handled here: the text is looked up as an exact key and val
		/// gets that entry's index. Unknown text leaves val at 255 but is still returned unchanged.
		/// Numeric byte types must override this method, or they get the fixed message and 255.
		/// </summary>
		public virtual string VerifyValue(string strVal, out byte val)
		{
			val = 255;
			if ((BytesNeeded == 1) && (Count > 0))
			{
				if (ContainsKey(strVal))
				{
					HashData hd = this[strVal] as HashData;
					if (hd != null)
						val = Convert.ToByte(hd.Index);
				}
				return strVal;
			}
			return "Call GALRILOR 3";
		}

		public virtual string VerifyValue(string strVal, out ushort val)
		{
			val = 0;
			if (BytesNeeded == 2)
			{
				// double.Parse throws on text that is not a number.
				double d = double.Parse(strVal);
				if (d < 0)
					d = 0;
				if (d > ushort.MaxValue)
					d = ushort.MaxValue;
				// The cast truncates, but the returned text is built from d, not u. With the
				// default digits, "12.7" gives val 12 and the text "12.70".
				ushort u = (ushort) d;
				val = u;
				return d.ToString("f", SpecificNumberInfo);
			}
			return "Call GALRILOR 2";
		}

		public virtual string VerifyValue(string strVal, out uint val)
		{
			val = 0;
			if (BytesNeeded == 4)
			{
				// Clamps to 0..uint.MaxValue and truncates, the same way as the ushort overload.
				double d = double.Parse(strVal);
				if (d < 0)
					d = 0;
				if (d > 4294967295)
					d = 4294967295;
				uint u = (uint) d;
				val = u;
				return d.ToString("f", SpecificNumberInfo);
			}
			return "Call GALRILOR 1";
		}

		public virtual string VerifyValue(string strVal, out float val)
		{
			val = 0;
			float d = 0;
			if (BytesNeeded == 4)
			{
				// Input outside the float range is pinned to float.MinValue or float.MaxValue
				// before Convert.ToSingle, so the conversion never produces infinity.
				double dd = Double.Parse(strVal);
				if (dd < float.MinValue)
					d = float.MinValue;
				else if (dd > float.MaxValue)
					d = float.MaxValue;
                else
                {
                    d = Convert.ToSingle(dd);
                }
				val = d;
				return d.ToString("g", SpecificNumberInfo);
			}
			return "Call GALRILOR 1";
		}
	}

	/// <summary>
	/// Pulldown over raw values 0..23, so TestValue(byte) accepts 0 to 23.
	/// </summary>
	public class bInputPinVoltage : WolfDataType
	{
		public bInputPinVoltage()
		{
			Text = "Input Pin Voltage Source";
			Add("None"							, 0);
			Add("Aux LS1"						, 1);
			Add("Aux LS2"						, 2);
			Add("Aux LS3"						, 3);
			Add("Aux LS4"						, 4);
			Add("Aux LS5"						, 5);
			Add("Aux LS6"						, 6);
			Add("Aux LS7"						, 7);
			Add("Aux HL1"						, 8);
			Add("Aux HL2"						, 9);
			Add("Aux HL3"						, 10);
			Add("Aux HL4"						, 11);
			Add("Aux HL5"						, 12);
			Add("Aux HL6"						, 13);
            Add("Throttle Position (Dedicated Pin)",14);
			Add("Internal MAP Sensor"			, 15);
            Add("External MAP Sensor"	        , 16);
			Add("Air Temperature"				, 17);
			Add("Engine Temperature"			, 18);
			Add("Lambda 1"						, 19);
			Add("Lambda 2"						, 20);
			Add("Battery Voltage"				, 21);
            Add("Aux LS8"                       , 22);
            Add("Aux LS9"                       , 23);
		}
	}

    /// <summary>
    /// Holds the same names as bInputPinVoltage under different indices, for example "Lambda 1" is
    /// 1 here and 19 there. Raw values are therefore not interchangeable between the two types.
    /// </summary>
    public class bInputPinVoltageAuxLambda : WolfDataType
    {
        // Used in the Custom/UserDialogs (Here so that the Lambdas 
        // are at the front in the list.
        public bInputPinVoltageAuxLambda()
        {
            Text = "Input Pin Voltage Source";
            Add("None", 0);
            Add("Lambda 1", 1);
            Add("Lambda 2", 2);
            Add("Aux LS1", 3);
            Add("Aux LS2", 4);
            Add("Aux LS3", 5);
            Add("Aux LS4", 6);
            Add("Aux LS5", 7);
            Add("Aux LS6", 8);
            Add("Aux LS7", 9);
            Add("Aux HL1", 10);
            Add("Aux HL2", 11);
            Add("Aux HL3", 12);
            Add("Aux HL4", 13);
            Add("Aux HL5", 14);
            Add("Aux HL6", 15);
            Add("Aux LS8", 16);
            Add("Aux LS9", 17);
        }
    }

	/// <summary>
	/// Pulldown with raw values 0..6. The ratio is part of each display name, so VerifyValue must
	/// be given the full name text.
	/// </summary>
	public class bFuelType : WolfDataType
	{
		public bFuelType()
		{
			Text = "Fuel Type";
			Add("Petrol/Gasoline (14.7:1)",	0);
			Add("LPG/Propane (15.5:1)",		1);
			Add("Natural Gas/CNG (17.2:1)",	2);
			Add("Diesel (14.5:1)",			3);
			Add("Methanol (6.4:1)",			4);
			Add("Ethanol (9.0:1)",			5);
			Add("Other",					6);
			
		}
	}

	public class bSVC_PSInputMethod : WolfDataType
	{
		public bSVC_PSInputMethod()
		{
			Text = "Position Sense Method";
			Add("Linear (Input A)",0);
			Add("Switched (A and B)",1);
		}
	}

	public class bStepPwmInternal : WolfDataType
	{
		public bStepPwmInternal()
		{
			Text = "Stepper, PWM, Internal Value";
			Add("Stepper",	0);
			Add("PWM",		1);
			Add("Internal Value",		2);

		}
	}

	public class bCLOOP_InjectorType : WolfDataType
	{
		public bCLOOP_InjectorType()
		{
			Text = "Lambda1, Lambda2";
			Add("Lambda1",	0);
			Add("Lambda2",		1);
		}
	}

	public class bCLOOP_LambdaInput : WolfDataType
	{
		public bCLOOP_LambdaInput()
		{
			Text = "Lambda1, Lambda2, Lambda 1 & 2";
			Add("Lambda1",0);
			Add("Lambda2",1);
			Add("Lambda 1 & 2",2);
		}
	}

	public class bCLOOP_LambdaInputNone : WolfDataType
	{
		public bCLOOP_LambdaInputNone()
		{
			Text = "None, Lambda1, Lambda2, Lambda 1 & 2";
			Add("None",0);
			Add("Lambda1",1);
			Add("Lambda2",2);
			Add("Lambda 1 & 2",3);
		}
	}

	public class bGPO_ActivationMode : WolfDataType
	{
		public bGPO_ActivationMode()
		{
			Text = "OFF, Primary Setup, Secondary Setup, Primary + Secondary Setup";
			Add("OFF",						0);
			Add("Primary Setup",			1);
			Add("Secondary Setup",			2);
			Add("Primary + Secondary Setup",3);
			
		}
	}

	/// <summary>
	/// A signed 16-bit value kept in a ushort as its two's-complement bit pattern, shown with no
	/// decimals and limited to -32767..32767.
	/// </summary>
	public class iSInteger : WolfDataType
	{
		public iSInteger()
		{
			Text = "+/-32767";
			MinValue = -32767;
			MaxValue = 32767;
			BytesNeeded = 2;
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}

		/// <summary>
		/// The value is cast through short so a negative entry keeps its two's-complement layout; a
		/// fraction is truncated.
		/// </summary>
		public override string VerifyValue(string strVal, out ushort obj)
		{
			// The clamp runs before the casts, so the short cast cannot overflow. Example: "-40"
			// gives obj 65496 and the text "-40".
			double d = 0;
			double max = double.Parse(strVal);
			if (max < MinValue)
				max = MinValue;
			else 
				if (max > MaxValue)
				max = MaxValue;
			d = max;
			obj = (ushort) (short) max;
			return d.ToString("f", SpecificNumberInfo);

		}

		/// <summary>
		/// Unlike the base version, this does not check BytesNeeded. It steps the signed value and
		/// clamps only the top. Example: val 65535 (-1) plus 1 stores 0.
		/// </summary>
		public override string Increment(ref ushort val, bool bShift)
		{
			// Cast val as a short - the UI is limited to +/- signed 16 bit.
			int tshort = (short) val;
			if (bShift== true)
				tshort +=16;
			else
				tshort++;
			if (tshort > MaxValue)
			{
				tshort = MaxValue;
			}
			val = (ushort)tshort;

			// and use the standard formatter.
			return FormatValue((ushort) val);
		}

		/// <summary>
		/// Clamps only at MinValue. Example: val 0 with shift gives -16, which is stored as 65520.
		/// </summary>
		public override string Decrement(ref ushort val, bool bShift)
		{
			// Cast val as a short - the UI is limited to +/- signed 16 bit.
			int tshort = (short) val;
			if (bShift== true)
				tshort -=16;
			else
				tshort--;
			if (tshort < MinValue)
			{
				tshort = MinValue;
			}
			val = (ushort) tshort;

			return FormatValue((ushort) val);
		}

		/// <summary>
		/// The bit pattern is reinterpreted as signed before printing, so 65535 shows as "-1".
		/// </summary>
		public override string FormatValue(ushort val)
		{
			short sh = (short) val;
			return ((double) sh).ToString("f", SpecificNumberInfo);
		}

	}

	public class bSoftRevLimitLevel : WolfDataType
	{
		public bSoftRevLimitLevel()
		{
			Text = "Soft Rev Limit Level";
			Add("Off",		0);
			Add("Cut 1 in 8",1);
			Add("Cut 2 in 8",2);
			Add("Cut 4 in 8",3);
			Add("Cut 6 in 8",4);
		}
	}

	/// <summary>
	/// Pulldown with raw values 0..18; names are matched as exact text by VerifyValue.
	/// </summary>
	public class bTriggerREFSYNCMode : WolfDataType
	{
		public bTriggerREFSYNCMode()
		{
			Text = "REF/SYNC Mode";
			Add("REF=MultiTooth, SYNC=Pulse",			 0);
			Add("REF=Subaru3,    SYNC=SubaruPattern",	 1);
			Add("REF=MultiTooth, SYNC=MissingTooth",	 2);
			Add("Harley 32-2",							 3);
            Add("REF=MultiTooth, SYNC=Pulse+MissingTooth", 4);
            Add("Harley/Buell 6-Cut", 5);
            Add("MultiSync Mitsubishi GTO", 6);
            Add("Ford AU 36 - 1 + Sync", 7);
            Add("Dual Sync LandCruiser 6 Cylinder FZJ105R", 8);
            Add("BMW M3 60 - 2 + Dual VANOS", 9);
            Add("Ford NL/EL 8 Cylinder - Narrow Tooth", 10);
            Add("Ford BA Falcon 6 Cylinder", 11);
            Add("Missing Tooth - Sync In Ref Window", 12);
            Add("REF=Subaru MissingTooth, SYNC=Subaru DualPulse", 13);
            Add("MX5-2001", 14);
            Add("EVO6", 15);
            Add("Hemi SrtaV8 5.7-6.1 to 2008", 16);
            Add("Ford NL 8cyl Narrow Pulse ICE", 17);
            Add("REF=Vitara MissingTooth, SYNC=Pulse In Window", 18);


		}
	}

	public class bBoostCutMode : WolfDataType
	{
		public bBoostCutMode()
		{
			Text = "Boost Cut Method";
			Add("Rev Limit",			0);
			Add("Rev Limit & Valve Position",	1);
			Add("Valve Position",		2);
		}
	}

	public class bCamControlMode : WolfDataType
	{
		public bCamControlMode()
		{
			Text = "Cam Control Method";
			Add("PWM",			0);
			Add("Switched",		1);
            Add("BMW - VANOS", 2);
		}
	}

	public class bSelfTuneMode : WolfDataType
	{
		public bSelfTuneMode()
		{
			Text = "Self Tune Mode";
			Add("Super Fine Tune",0);
			Add("Fine Tune",1);
			Add("Coarse Tune",2);
		}
	}

	public class bTimePulseType : WolfDataType
	{
		public bTimePulseType()
		{
			Text = " TimePulse Type ";
			Add("HL(1-2) Controlling HL(3-4)",0);
			Add("Generic Time Pulse",1);
			Add("TimePulse NOT Selected",2);
		}
	}

	public class bIgnitionDeliveryType : WolfDataType
	{
		public bIgnitionDeliveryType()
		{
			Text = "Ignition Delivery Type";
			Add("Retard From Map",0);
			Add("Retard From Zero",1);
		}
	}

	public class bRevLimitType : WolfDataType
	{
		public bRevLimitType()
		{
			Text = "Rev Limit Type";
			Add("Rev Limit - Main",0);
			Add("Rev Limit - 2",1);
			Add("Rev Limit - 3",2);
			Add("Rev Limit - Valet",3);
		}
	}

	/// <summary>
	/// Pulldown with raw values 0..10.
	/// </summary>
	public class bCommsType : WolfDataType
	{
		public bCommsType()
		{
			Text = "Communication Modes";
			Add("Holden VT/VY Comms",0);
			Add("Ford NL Comms",1);
			Add("Ford AU Comms",2);
            Add("UnSpecified1 Comms", 3);
            Add("UnSpecified2 Comms", 4);
            Add("UnSpecified3 Comms", 5);
            Add("UnSpecified4 Comms", 6);
            Add("UnSpecified5 Comms", 7);
            Add("UnSpecified6 Comms", 8);
            Add("UnSpecified7 Comms", 9);
            Add("UnSpecified8 Comms", 10);

		}
	}

	/// <summary>
	/// The byte holds whole degrees: a MaxValue of 256 makes each ZeroToUpperOneByte step exactly
	/// 1.0, and the value is shown with one decimal.
	/// </summary>
	public class bCrankDegrees : WolfDataType
	{
		public bCrankDegrees()
		{
			Text = "bCrankDegrees";
			MaxValue = 256;		// Step of 1.0 per byte, matching the unscaled display
			BytesNeeded = 1;	// Overriden explicitly
			SpecificNumberInfo.NumberDecimalDigits = 1;
		}

		/// <summary>
		/// Prints the raw byte unscaled, so 45 shows as "45.0".
		/// </summary>
		public override string FormatValue(byte val)
		{
			return ((double) val).ToString("f", SpecificNumberInfo);
		}

		/// <summary>
		/// Rounds the entered value to the nearest whole degree, with ties going down. Example:
		/// "10.6" stores 11 and returns "11.0". Entries above 255 store 255.
		/// </summary>
		public override string VerifyValue(string strVal, out byte obj)
		{
			double d = double.Parse(strVal);
			d = ZeroToUpperOneByte(d, out obj);
			return d.ToString("f", SpecificNumberInfo);
		}
	}

	/// <summary>
	/// Stores a 0..4095 count that is shown as 0..64 with one decimal, each count being 64/4095 of
	/// a unit.
	/// </summary>
	public class iMSec64 : WolfDataType
	{
		public iMSec64()
		{
			Text = "iMSec64";
			MaxValue = 4095;
			BytesNeeded = 2;	// Overriden explicitly
			SpecificNumberInfo.NumberDecimalDigits = 1;
		}

		/// <summary>
		/// Valid only up to 4095, which is always reported as the max, even when the value passes.
		/// </summary>
		public override bool TestValue(ushort u16, ref uint u32)
		{
			u32 = 4095;
			if (u16 <= 4095)
			{
				return true;
			}
			return false;
		}

		public override string VerifyValue(string strVal, out ushort obj)
		{
			// Scales the text to counts, clamps to 0..MaxValue and rounds. Example: "1" gives
			// 63.98, which rounds to 64 and is shown as 1.0002, so the text is "1.0".
			double d = double.Parse(strVal) * (4095.0 / 64.0);
			if (d < 0)
				d = 0;
			if (d > MaxValue)
				d = MaxValue;
			obj = (ushort) Math.Round(d);
			return FormatValue(obj);
		}
		/// <summary>
		/// Clamps any stored count above 4095 before scaling back to display units.
		/// </summary>
		public override string FormatValue(ushort val)
		{
			if (val > 4095)
				val = 4095;
            if (val < 0)
                val = 0;
			return ((double)val * (64.0/4095.0)).ToString("f", SpecificNumberInfo);
		}
	}

	/// <summary>
	/// A byte spanning 0..200%, each count worth 200/255, about 0.784%. BytesNeeded stays at its
	/// default of 1.
	/// </summary>
	public class bPercent200 : WolfDataType
	{
		public bPercent200()
		{
			Text = "0 to 200%";
			MinValue = 0;
			MaxValue = 200;
			SpecificNumberInfo.NumberDecimalDigits = 1;
		}

		public override string VerifyValue(string strVal, out byte obj)
		{
			int i;
			byte retByte=0;
			double tryUpper=0;
			double tryLower=0;
			double target = double.Parse(strVal);

			if (target < MinValue)
				target = MinValue;
			else if (target > MaxValue)
				target = MaxValue;

			// This is the same nearest-step search as ZeroToUpperOneByte, but the <= test sends
			// ties to the upper step. Example: "50" stops at 64 (50.196); 0.196 is within 0.588,
			// so it stores 64 and returns "50.2". A target of 0 falls back to byte 0.
			for (i=1;i<256;i++)
			{
				tryUpper =(double) i * (200.0 / (double) 255.0);
				retByte = (byte) i;
				if (tryUpper >= target)
				{
					tryLower = (double)(i-1) * (200.0 / (double) 255.0);
					break;
				}
			}
			if (!((tryUpper - target)<=(target - tryLower)))
			{
				retByte = (byte) (i-1);
			}
			obj = retByte;
			return FormatValue((byte) retByte);
		}

		/// <summary>
		/// Skips the base BytesNeeded and pulldown checks and saturates at 255.
		/// </summary>
		public override string Increment(ref byte val, bool bShift)
		{

			ushort tbyte = (byte) val;
			tbyte += (ushort) (bShift == true ? 16 : 1);
			if (tbyte > 255 )
			{
				tbyte = 255;
			}
			val = (byte) tbyte;
			return FormatValue((byte) val);
			
		}

        /// <summary>
        /// Floors at 0 rather than wrapping.
        /// </summary>
        public override string Decrement(ref byte val, bool bShift)
        {
            short shift;
            if (bShift == true)
                shift = 16;
            else
                shift = 1;

            short bigByte = System.Convert.ToInt16(val);
            bigByte -= shift;
            if (bigByte < 0)
            {
                val = 0;
            }
            else
                val = (byte)bigByte;

            return FormatValue(val);
        }

		/// <summary>
		/// 255 shows as "200.0", and 128 shows as "100.4".
		/// </summary>
		public override string FormatValue(byte val)
		{
			double d = ((double) val *(200.0 / (double) 255.0));
			return d.ToString("f", SpecificNumberInfo);
		}
	}

	/// <summary>
	/// A plain byte 0..255 shown with no decimals.
	/// </summary>
	public class bInteger : WolfDataType
	{
		public bInteger()
		{
			Text = "0 to 255";
			MinValue = 0;
			MaxValue = 255;
			BytesNeeded = 1;	// Overriden explicitly
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}

		public override string VerifyValue(string strVal, out byte obj)
		{
			double d2 = double.Parse(strVal);
			byte retByte=0;
			int i=0;
			double tryUpper=0;
			double tryLower=0;

			if (d2 < MinValue)
				d2 = MinValue;
			if (d2 > MaxValue)
				d2 = MaxValue;

			// Rounds to the nearest integer, with an exact .5 going down. Example: "7.5" stores 7
			// and "7.6" stores 8; the returned text is the chosen integer.
			for (i=1;i<256;i++)
			{
				retByte = (byte) i;
				tryUpper = (double) i;
				if (tryUpper >= d2)
				{
					tryLower = (double) (i-1);
					break;
				}
			}
			if ((tryUpper - d2)<(d2 - tryLower))
			{
				d2 = tryUpper;
			}
			else
			{
				d2 = tryLower;
				retByte = (byte) (i-1);
			}

			obj = retByte;
			return d2.ToString("f", SpecificNumberInfo);
		}

		public override string FormatValue(byte val)
		{
			short sh = System.Convert.ToInt16(val);
			if (sh < 0)
				sh = 0;
			if (sh > 255)
				sh = 255;
			return sh.ToString("f", SpecificNumberInfo);

		}
	}

	/// <summary>
	/// Inherits every bInteger behaviour unchanged.
	/// </summary>
	public class bETC_LowPassFiltering :bInteger
	{
		public bETC_LowPassFiltering()
		{
		}
	}

	/// <summary>
	/// A 10-bit value 0..1023 in a ushort, shown as 0..100% with one decimal, each count worth
	/// about 0.0978%.
	/// </summary>
	public class iPercent100_10bit : WolfDataType
	{
		public iPercent100_10bit()
		{
			Text = "0 to 100%";
			MinValue = 0;
			MaxValue = 100;
			BytesNeeded = 2;	// Overriden explicitly
			SpecificNumberInfo.NumberDecimalDigits = 1;
		}

		public override string VerifyValue(string strVal, out ushort obj)
		{
			ushort i=0;
			ushort retU16=0;
			double tryUpper=0;
			double tryLower=0;
			double target = double.Parse(strVal);
			if (target < MinValue)
				target = MinValue;
			else if (target > MaxValue)
				target = MaxValue;

			// Ties go to the upper step, as in bPercent200. Example: "25" stops at 256 (25.024),
			// which is nearer than 255, so it stores 256 and returns "25.0".
			for (i=1;i<1024;i++)
			{
				tryUpper = i * (100.0/1023.0);
				retU16 = i;
				if (tryUpper >= target)
				{
					tryLower = (double)(i-1) * (100.0/1023.0);
					break;
				}
			}
			if (!((tryUpper - target)<=(target - tryLower)))
			{
				retU16 = (ushort) (i-1);
			}
			

			obj = retU16;
			return FormatValue((ushort)retU16);
		}

		/// <summary>
		/// Works in short arithmetic and saturates at the 10-bit maximum of 1023.
		/// </summary>
		public override string Increment(ref ushort val, bool bShift)
		{
			// Cast val as a short - the UI is limited to +/- signed 16 bit.
			short tshort = (short) val;
			if (bShift== true)
				tshort +=16;
			else
				tshort++;
			if (tshort > 1023)
			{
				tshort = (short) 1023;
			}
			val = (ushort)tshort;

			// and use the standard formatter.
			return FormatValue((ushort) val);
		}

		/// <summary>
		/// Floors at 0.
		/// </summary>
		public override string Decrement(ref ushort val, bool bShift)
		{
			// Cast val as a short - the UI is limited to +/- signed 16 bit.
			short tshort = (short) val;
			if (bShift== true)
				tshort -=16;
			else
				tshort--;
			if (tshort < 0)
			{
				tshort = (short) 0;
			}
			val = (ushort) tshort;

			return FormatValue((ushort) val);
		}

		public override string FormatValue(ushort val)
		{
			// 1023 shows as "100.0", and 512 shows as "50.0".
			return ((double)val * (100.0/1023.0)).ToString("f", SpecificNumberInfo);
		}
	}

	/// <summary>
	/// A 32-bit IEEE float carried in a uint: only FormatValue(uint) is overridden, and the other
	/// methods keep their base behaviour.
	/// </summary>
	public class l32Float : WolfDataType
	{
		public l32Float()
		{
			Text = "Floating Point";
			BytesNeeded = 4;	// Overriden explicitly
			MaxValue = 10;
			MinValue = -1;
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}

		public override string FormatValue(uint val)
		{
			byte[] temp;
			// BitConverter is used in both directions on the same machine, so the four bytes are
			// reinterpreted in place. Example: 0x3F800000 prints as "1.000". string.Format uses
			// the current culture rather than SpecificNumberInfo.
			temp = BitConverter.GetBytes(val);
			float ff = (float) BitConverter.ToSingle(temp,0);
			return string.Format("{0:0.000}",ff);
		}
	}

	/// <summary>
	/// Uses the base byte handling unchanged, printed with no decimals.
	/// </summary>
	public class bSignedInt : WolfDataType
	{
		public bSignedInt()
		{
			Text = "bSignedInt";
			BytesNeeded = 1;	// Overriden explicitly
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}
	}

    /// <summary>
    /// Sets only the caption and width, so its numeric text keeps the default two decimals, for
    /// example "12.00".
    /// </summary>
    public class bInjResync : WolfDataType
    {
        public bInjResync()
        {
            Text = "bInjResync";
            BytesNeeded = 1;	// Overriden explicitly
        }
    }

    public class bDwellPulse : WolfDataType
    {
        public bDwellPulse()
        {
            Text = "Dwell, Pulse";
            Add("Dwell", 0);
            Add("Pulse", 1);
        }
    }

    /// <summary>
    /// Pulldown with raw values 0..15. Each name carries its figure in the text, which VerifyValue
    /// needs as an exact match.
    /// </summary>
    public class bRPMCalibration:WolfDataType
    {
        public bRPMCalibration()
        {
            Text = "RPM Calibration";
            Add("Custom RPM Calibration",0);
            Add("1 Cyl, 1 REF/Rev (240000)", 1);
            Add("1 Cyl, 2 REF/Rev (120000)", 2);
            Add("2 Cyl, 1 REF/Rev (240000)", 3);
            Add("2 Cyl, 2 REF/Rev (120000)", 4);
            Add("3 Cyl, 1 REF/Rev (160000)", 5);
            Add("4 Cyl, 2 REF/Rev (120000)", 6);
            Add("5 Cyl, 2.5 REF/Rev (100000)", 7);
            Add("6 Cyl, 3 REF/Rev (80000)", 8);
            Add("8 Cyl, 4 REF/Rev (60000)", 9);
            Add("10 Cyl, 5 REF/Rev (50000)", 10);
            Add("12 Cyl, 6 REF/Rev (40000)", 11);
            Add("16 Cyl, 8 REF/Rev (30000)", 12);
            Add("2 Rotor, 2 REF/Rev (120000)", 13);
            Add("3 Rotor, 3 REF/Rev (80000)", 14);
            Add("4 Rotor, 4 REF/Rev (60000)", 15);
        }
    }

    /// <summary>
    /// Pulldown with raw values 0..20; the raw value is the list position, not the frequency.
    /// </summary>
    public class bPWMOutputFrequency : WolfDataType
    {
        public bPWMOutputFrequency()
        {
            Text = "Frequency";
            Add("5 Hz", 0);
            Add("10 Hz", 1);
            Add("15 Hz", 2);
            Add("20 Hz", 3);
            Add("25 Hz", 4);
            Add("30 Hz", 5);
            Add("35 Hz", 6);
            Add("40 Hz", 7);
            Add("50 Hz", 8);
            Add("60 Hz", 9);
            Add("70 Hz", 10);
            Add("80 Hz", 11);
            Add("90 Hz", 12);
            Add("100 Hz", 13);
            Add("120 Hz", 14);
            Add("150 Hz", 15);
            Add("200 Hz", 16);
            Add("300 Hz", 17);
            Add("400 Hz", 18);
            Add("600 Hz", 19);
            Add("1200 Hz", 20);
       }
    }
}
