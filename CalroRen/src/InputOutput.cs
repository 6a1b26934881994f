/*
 * Describes configuration settings as WolfDataType subclasses, each of which sets a caption in
 * Text and then either builds a list of choices or defines a numeric scaling. Choice types call
 * Add with a label and a numeric code, and the multi-input lists also attach a further data type
 * object to each code. Numeric types declare MinValue, MaxValue, BytesNeeded and the decimal
 * digits shown. Their VerifyValue parses the typed text, picks the nearest stored step and returns
 * the text of that step, while FormatValue, Increment and Decrement work directly on the stored
 * raw value.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1Chart;
using ExtendedDotNET.Controls;

namespace CalroRen
{
	/// <summary>
	/// Multi-input source list for the 32-family axis types: codes 0 to 63, each paired with the
	/// data type used for that source's axis.
	/// </summary>
	public class bMultiInputAxis : WolfDataType
	{
		public bMultiInputAxis()
		{
			Text = "Multi Input";						   
			// Code 0 ("None") still carries an axis type, so every code in 0–63 has a paired type
			// object.
			Add ("None", 0, new xAxis32());
			Add ("Aux LS1", 1, new xPM1024_32());
			Add ("Aux LS2", 2, new xPM1024_32());
			Add ("Aux LS3", 3, new xPM1024_32());
			Add ("Aux LS4", 4, new xPM1024_32());
			Add ("Aux LS5", 5, new xPM1024_32());
			Add ("Aux LS6", 6, new xPM1024_32());
			Add ("Aux LS7", 7, new xPM1024_32());
			Add ("Aux HL1", 8, new xPM1024_32());
			Add ("Aux HL2", 9, new xPM1024_32());
			Add ("Aux HL3", 10, new xPM1024_32());
			Add ("Aux HL4", 11, new xPM1024_32());
			Add ("Aux HL5", 12, new xPM1024_32());
			Add ("Aux HL6", 13, new xPM1024_32());
			Add ("RPM", 14, new xRPM32());
			Add ("Load", 15, new xLoad32());
			Add ("Boost", 16, new xPsi32());
			Add ("Vacuum", 17, new xVac32());
			Add ("Internal MAP", 18, new xLoad32());
			Add ("External MAP/MAF", 19, new xLoad32());
			Add ("Vehicle Speed", 20, new xVSpeed32());
			Add ("Throttle Position", 21, new xLoad32());
			Add ("Engine Temperature", 22, new xTemp32());
			Add ("Air Temperature", 23, new xTemp32());
			Add ("Lambda 1 Voltage", 24, new xAD5Volt32());
			Add ("Lambda 1", 25, new xLambda32());
			Add ("Lambda 2 Voltage", 26, new xAD5Volt32());
			Add ("Lambda 2", 27, new xLambda32());
			Add ("Battery Voltage", 28, new xBattVolt32());
			Add ("Injector 1 mS Delivered (No Transient)", 29, new x32mS32());
			Add ("Ignition Degrees Delivered", 30, new xIgn32());
			Add ("Injector 1 Duty Cycle", 31, new x100Int32());
			Add ("Trigger Noise Count", 32, new x64Int32());
			Add ("Engine Revolutions", 33, new x320Int32());
			Add ("Engine Running Time", 34, new x320Int32());
			Add ("Idle Speed Output", 35, new x100Int32());
			Add ("Boost Control Output", 36, new x100Int32());
			Add ("MultiController 1 Output", 37, new x100Int32());
			Add ("MultiController 2 Output", 38, new x100Int32());
			Add ("MultiController 3 Output", 39, new x100Int32());
			Add ("MultiController 4 Output", 40, new x100Int32());
			Add ("MultiController 5 Output", 41, new x100Int32());
			Add ("MultiController 6 Output", 42, new x100Int32());
			// The GPO outputs are paired with bPercent100 rather than a 32-family type; the other
			// two multi-input lists do the same.
			Add ("GPO 1 Output", 43, new bPercent100());
			Add ("GPO 2 Output", 44, new bPercent100());
			Add ("GPO 3 Output", 45, new bPercent100());
			Add ("GPO 4 Output", 46, new bPercent100());
			Add ("GPO 5 Output", 47, new bPercent100());
			Add ("GPO 6 Output", 48, new bPercent100());
			Add ("GPO 7 Output", 49, new bPercent100());
			Add ("GPO 8 Output", 50, new bPercent100());
			Add ("GPO 9 Output", 51, new bPercent100());
			Add ("GPO 10 Output", 52, new bPercent100());
			Add ("GPO 11 Output", 53, new bPercent100());
			Add ("GPO 12 Output", 54, new bPercent100());
			Add ("GPO 13 Output", 55, new bPercent100());
			Add ("GPO 14 Output", 56, new bPercent100());
			Add ("GPO 15 Output", 57, new bPercent100());
			Add ("GPO 16 Output", 58, new bPercent100());
			Add ("MultiController 7 Output", 59, new x100Int32());
			Add ("MultiController 8 Output", 60, new x100Int32());
			// Codes 61–63 come after the MultiController 7 and 8 entries, and all three use the
			// same type as the aux inputs at codes 1–13.
			Add ("Aux LS8", 61, new xPM1024_32());
			Add ("Aux LS9", 62, new xPM1024_32());
			Add ("A/C Request Active", 63, new xPM1024_32());
		}
	}

	/// <summary>
	/// Carries the same codes 0–63 as bMultiInputAxis, paired with 128-family axis types, and adds
	/// CAN codes 64–95, for 96 entries in total.
	/// </summary>
	public class bMultiInputAxis128 : WolfDataType
	{
		public bMultiInputAxis128()
		{
			Text = "Multi Input";						   
			Add ("None", 0, new xAxis128());
			Add ("Aux LS1", 1, new xPM1024_128());
			Add ("Aux LS2", 2, new xPM1024_128());
			Add ("Aux LS3", 3, new xPM1024_128());
			Add ("Aux LS4", 4, new xPM1024_128());
			Add ("Aux LS5", 5, new xPM1024_128());
			Add ("Aux LS6", 6, new xPM1024_128());
			Add ("Aux LS7", 7, new xPM1024_128());
			Add ("Aux HL1", 8, new xPM1024_128());
			Add ("Aux HL2", 9, new xPM1024_128());
			Add ("Aux HL3", 10, new xPM1024_128());
			Add ("Aux HL4", 11, new xPM1024_128());
			Add ("Aux HL5", 12, new xPM1024_128());
			Add ("Aux HL6", 13, new xPM1024_128());
			// RPM, the two temperatures and battery voltage are paired with types that have no 128
			// suffix, unlike their neighbours in this list.
			Add ("RPM", 14, new xRPM());
			Add ("Load", 15, new xLoad128());
			Add ("Boost", 16, new xPsi128());
			Add ("Vacuum", 17, new xVac128());
			Add ("Internal MAP", 18, new xLoad128());
			Add ("External MAP/MAF", 19, new xLoad128());
			Add ("Vehicle Speed", 20, new xVSpeed128());
			Add ("Throttle Position", 21, new xLoad128());
			Add ("Engine Temperature", 22, new xETemp());
			Add ("Air Temperature", 23, new xATemp());
			Add ("Lambda 1 Voltage", 24, new xAD5VoltTrim());
			Add ("Lambda 1", 25, new xLambda128());
			Add ("Lambda 2 Voltage", 26, new xAD5VoltTrim());
			Add ("Lambda 2", 27, new xLambda128());
			Add ("Battery Voltage", 28, new xBattV());
			Add ("Injector 1 mS Delivered (No Transient)", 29, new x32mS128());
			Add ("Ignition Degrees Delivered", 30, new xIgn128());
			Add ("Injector 1 Duty Cycle", 31, new x100Int128());
			Add ("Trigger Noise Count", 32, new x64Int128());
			Add ("Engine Revolutions", 33, new x320Int128());
			Add ("Engine Running Time", 34, new x320Int128());
			Add ("Idle Speed Output", 35, new x100Int128());
			Add ("Boost Control Output", 36, new x100Int128());
			Add ("MultiController 1 Output", 37, new x100Int128());
			Add ("MultiController 2 Output", 38, new x100Int128());
			Add ("MultiController 3 Output", 39, new x100Int128());
			Add ("MultiController 4 Output", 40, new x100Int128());
			Add ("MultiController 5 Output", 41, new x100Int128());
			Add ("MultiController 6 Output", 42, new x100Int128());
			Add ("GPO 1 Output", 43, new bPercent100());
			Add ("GPO 2 Output", 44, new bPercent100());
			Add ("GPO 3 Output", 45, new bPercent100());
			Add ("GPO 4 Output", 46, new bPercent100());
			Add ("GPO 5 Output", 47, new bPercent100());
			Add ("GPO 6 Output", 48, new bPercent100());
			Add ("GPO 7 Output", 49, new bPercent100());
			Add ("GPO 8 Output", 50, new bPercent100());
			Add ("GPO 9 Output", 51, new bPercent100());
			Add ("GPO 10 Output", 52, new bPercent100());
			Add ("GPO 11 Output", 53, new bPercent100());
			Add ("GPO 12 Output", 54, new bPercent100());
			Add ("GPO 13 Output", 55, new bPercent100());
			Add ("GPO 14 Output", 56, new bPercent100());
			Add ("GPO 15 Output", 57, new bPercent100());
			Add ("GPO 16 Output", 58, new bPercent100());
			Add ("MultiController 7 Output", 59, new x100Int128());
			Add ("MultiController 8 Output", 60, new x100Int128());
			Add ("Aux LS8", 61, new xPM1024_128());
			Add ("Aux LS9", 62, new xPM1024_128());
			Add ("A/C Request Active", 63, new xPM1024_128());
			// Codes 64–79 are sixteen CAN EGT channels, numbered as four devices of four channels
			// each, in device-major order.
			Add ("CAN EGT1 Channel 1", 64, new xCANEGT128());
			Add ("CAN EGT1 Channel 2", 65, new xCANEGT128());
			Add ("CAN EGT1 Channel 3", 66, new xCANEGT128());
			Add ("CAN EGT1 Channel 4", 67, new xCANEGT128());
			Add ("CAN EGT2 Channel 1", 68, new xCANEGT128());
			Add ("CAN EGT2 Channel 2", 69, new xCANEGT128());
			Add ("CAN EGT2 Channel 3", 70, new xCANEGT128());
			Add ("CAN EGT2 Channel 4", 71, new xCANEGT128());
			Add ("CAN EGT3 Channel 1", 72, new xCANEGT128());
			Add ("CAN EGT3 Channel 2", 73, new xCANEGT128());
			Add ("CAN EGT3 Channel 3", 74, new xCANEGT128());
			Add ("CAN EGT3 Channel 4", 75, new xCANEGT128());
			Add ("CAN EGT4 Channel 1", 76, new xCANEGT128());
			Add ("CAN EGT4 Channel 2", 77, new xCANEGT128());
			Add ("CAN EGT4 Channel 3", 78, new xCANEGT128());
			Add ("CAN EGT4 Channel 4", 79, new xCANEGT128());
			// Codes 80–95 follow the same four-by-four layout for the CAN EGO channels, so code =
			// 80 + (device − 1) × 4 + (channel − 1).
			Add ("CAN EGO1 Channel 1", 80, new xCANEGO128());
			Add ("CAN EGO1 Channel 2", 81, new xCANEGO128());
			Add ("CAN EGO1 Channel 3", 82, new xCANEGO128());
			Add ("CAN EGO1 Channel 4", 83, new xCANEGO128());
			Add ("CAN EGO2 Channel 1", 84, new xCANEGO128());
			Add ("CAN EGO2 Channel 2", 85, new xCANEGO128());
			Add ("CAN EGO2 Channel 3", 86, new xCANEGO128());
			Add ("CAN EGO2 Channel 4", 87, new xCANEGO128());
			Add ("CAN EGO3 Channel 1", 88, new xCANEGO128());
			Add ("CAN EGO3 Channel 2", 89, new xCANEGO128());
			Add ("CAN EGO3 Channel 3", 90, new xCANEGO128());
			Add ("CAN EGO3 Channel 4", 91, new xCANEGO128());
			Add ("CAN EGO4 Channel 1", 92, new xCANEGO128());
			Add ("CAN EGO4 Channel 2", 93, new xCANEGO128());
			Add ("CAN EGO4 Channel 3", 94, new xCANEGO128());
			Add ("CAN EGO4 Channel 4", 95, new xCANEGO128());
		}
	}

	/// <summary>
	/// Uses the same codes 0–63 as bMultiInputAxis, but pairs each one with a single-value b-family
	/// type instead of an axis type, and has no CAN codes.
	/// </summary>
	public class bMultiInputVariable : WolfDataType
	{
		public bMultiInputVariable()
		{
			Text = "Multi Input";						   
			Add ("None", 0, new bInteger());
			Add ("Aux LS1", 1, new bPM1024());
			Add ("Aux LS2", 2, new bPM1024());
			Add ("Aux LS3", 3, new bPM1024());
			Add ("Aux LS4", 4, new bPM1024());
			Add ("Aux LS5", 5, new bPM1024());
			Add ("Aux LS6", 6, new bPM1024());
			Add ("Aux LS7", 7, new bPM1024());
			Add ("Aux HL1", 8, new bPM1024());
			Add ("Aux HL2", 9, new bPM1024());
			Add ("Aux HL3", 10, new bPM1024());
			Add ("Aux HL4", 11, new bPM1024());
			Add ("Aux HL5", 12, new bPM1024());
			Add ("Aux HL6", 13, new bPM1024());
			Add ("RPM", 14, new b25500RPM());
			Add ("Load", 15, new bPercent107());
			Add ("Boost", 16, new bInt10psix2());
			Add ("Vacuum", 17, new bkPa());
			Add ("Internal MAP", 18, new bPercent107());
			Add ("External MAP/MAF", 19, new bPercent107());
			Add ("Vehicle Speed", 20, new b255VSpeed());
			Add ("Throttle Position", 21, new bPercent107());
			// Both temperature sources share bCPoint64, and the counters at codes 32–34 fall back
			// to plain bInteger.
			Add ("Engine Temperature", 22, new bCPoint64());
			Add ("Air Temperature", 23, new bCPoint64());
			Add ("Lambda 1 Voltage", 24, new bAD5Volt());
			Add ("Lambda 1", 25, new bLambda());
			Add ("Lambda 2 Voltage", 26, new bAD5Volt());
			Add ("Lambda 2", 27, new bLambda());
			Add ("Battery Voltage", 28, new bBatteryV());
			Add ("Injector 1 mS Delivered (No Transient)", 29, new b32mS());
			Add ("Ignition Degrees Delivered", 30, new bIgnDegrees());
			Add ("Injector 1 Duty Cycle", 31, new bPercent100());
			Add ("Trigger Noise Count", 32, new bInteger());
			Add ("Engine Revolutions", 33, new bInteger());
			Add ("Engine Running Time", 34, new bInteger());
			Add ("Idle Speed Output", 35, new bPercent100());
			Add ("Boost Control Output", 36, new bPercent100());
			Add ("MultiController 1 Output", 37, new bPercent100());
			Add ("MultiController 2 Output", 38, new bPercent100());
			Add ("MultiController 3 Output", 39, new bPercent100());
			Add ("MultiController 4 Output", 40, new bPercent100());
			Add ("MultiController 5 Output", 41, new bPercent100());
			Add ("MultiController 6 Output", 42, new bPercent100());
			Add ("GPO 1 Output", 43, new bPercent100());
			Add ("GPO 2 Output", 44, new bPercent100());
			Add ("GPO 3 Output", 45, new bPercent100());
			Add ("GPO 4 Output", 46, new bPercent100());
			Add ("GPO 5 Output", 47, new bPercent100());
			Add ("GPO 6 Output", 48, new bPercent100());
			Add ("GPO 7 Output", 49, new bPercent100());
			Add ("GPO 8 Output", 50, new bPercent100());
			Add ("GPO 9 Output", 51, new bPercent100());
			Add ("GPO 10 Output", 52, new bPercent100());
			Add ("GPO 11 Output", 53, new bPercent100());
			Add ("GPO 12 Output", 54, new bPercent100());
			Add ("GPO 13 Output", 55, new bPercent100());
			Add ("GPO 14 Output", 56, new bPercent100());
			Add ("GPO 15 Output", 57, new bPercent100());
			Add ("GPO 16 Output", 58, new bPercent100());
			Add ("MultiController 7 Output", 59, new bPercent100());
			Add ("MultiController 8 Output", 60, new bPercent100());
			Add ("Aux LS8", 61, new bPM1024());
			Add ("Aux LS9", 62, new bPM1024());
			Add ("A/C Request Active", 63, new bPM1024());
		}
	}

	/// <summary>
	/// Adds nothing to bInteger, so the switch point is edited exactly as a plain integer and is
	/// kept apart only by its type.
	/// </summary>
	public class bMultiInputSwitchPoint : bInteger
	{
		public bMultiInputSwitchPoint()
		{
        }
    }

	/// <summary>
	/// Like the switch point, this only gives the hysteresis setting its own bInteger-derived type.
	/// </summary>
	public class bMultiInputHysteresis : bInteger
	{
		public bMultiInputHysteresis()
		{
        }
    }

    /// <summary>
    /// Stores RPM in one byte at 100 RPM per count, so raw 0–255 shows as 0–25500.
    /// </summary>
    public class b25500RPM : WolfDataType
    {
        public b25500RPM()
		{
			Text 						= "RPM";
			MinValue					= 0;
			MaxValue 					= 25500;
			BytesNeeded 				= 1;
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}

		/// <summary>
		/// Searches x = 1..255 for the first step x × 100 that is at or above the typed value, then
		/// keeps whichever of x and x − 1 is closer, with a tie going to the lower step. For
		/// example, "3449" gives 3400 (raw 34), "3451" gives 3500 (raw 35) and "3450" gives 3400.
		/// Values of zero or below give raw 0. Values above 25500 never break the loop, so entry
		/// stays at 255, the last step tried. Double.Parse throws FormatException on text that is
		/// not a number.
		/// </summary>
		override public string VerifyValue(string strVal, out byte obj)
		{
			double	temp, lower, actual = 0;
			byte entry = 0;
			double dVal 	= System.Double.Parse(strVal);
            for (int x = 1; x < 256; x++)
            {
                entry = (byte)x;
                temp = x * 100;
                if (temp >= dVal)
                {
                    lower = (x - 1) * 100;
                    if ((temp - dVal) < (dVal - lower))
                    {
                        actual = temp;
                    }
                    else
                    {
                        actual = lower;
                        entry = (byte)(x - 1);
                    }
                    break;
                }
            }
            // The returned text comes from FormatValue(entry), so it always shows the stored step
            // and not the typed value.
            dVal = actual;
			obj = entry;
			return FormatValue(entry);
		}
		override public string FormatValue(byte val)
		{
			// Integer multiplication peaks at 255 × 100 = 25500, and the "f" format uses
			// NumberDecimalDigits (0 here), so no decimals are shown.
			return ((double)(val*100)).ToString("f", SpecificNumberInfo);
		}
    }

    /// <summary>
    /// Pure bInteger subtype; bMultiInputVariable pairs it with the vacuum source.
    /// </summary>
    public class bkPa : bInteger
    {
        public bkPa()
        {
        }
    }

    /// <summary>
    /// Pure bInteger subtype; bMultiInputVariable pairs it with the vehicle speed source.
    /// </summary>
    public class b255VSpeed : bInteger
    {
        public b255VSpeed()
        {
        }
    }

    /// <summary>
    /// Codes 0–28 map to drive frequencies in uneven steps (5 Hz apart at the low end, thousands of
    /// Hz apart at the top), so the frequency can only be looked up from the code and never
    /// calculated from it.
    /// </summary>
    public class bETC_PWMDriveFreq : WolfDataType
    {
        public bETC_PWMDriveFreq()
        {
			Text = "Frequency";
			Add ("5 Hz", 0);
			Add ("10 Hz", 1);
			Add ("15 Hz", 2);
			Add ("20 Hz", 3);
			Add ("25 Hz", 4);
			Add ("30 Hz", 5);
			Add ("35 Hz", 6);
			Add ("40 Hz", 7);
			Add ("50 Hz", 8);
			Add ("60 Hz", 9);
			Add ("70 Hz", 10);
			Add ("80 Hz", 11);
			Add ("90 Hz", 12);
			Add ("100 Hz", 13);
			Add ("120 Hz", 14);
			Add ("150 Hz", 15);
			Add ("200 Hz", 16);
			Add ("300 Hz", 17);
			Add ("400 Hz", 18);
			Add ("600 Hz", 19);
			Add ("1200 Hz", 20);
			Add ("2000 Hz", 21);
			Add ("3000 Hz", 22);
			Add ("4000 Hz", 23);
			Add ("5000 Hz", 24);
			Add ("8000 Hz", 25);
			Add ("10000 Hz", 26);
			Add ("15000 Hz", 27);
			Add ("20000 Hz", 28);
        }
    }

    public class bETC_PSInputMode : WolfDataType
    {
        public bETC_PSInputMode()
        {
			// Four modes with codes 0–3, covering whether position sensor A is used alone or
			// together with a second input.
			Text = "Position Sensor Input Mode";
			Add ("Single (A Only)", 0);
			Add ("Dual Matching", 1);
			Add ("Dual Differential", 2);
			Add ("Dual Proportional", 3);
        }
    }

    /// <summary>
    /// Code 0 is the dedicated throttle input, and codes 1–13 match the aux input numbering of the
    /// multi-input lists (LS1–LS7 at 1–7, HL1–HL6 at 8–13).
    /// </summary>
    public class bETC_PSInputSource : WolfDataType
    {
        public bETC_PSInputSource()
        {
			Text = "Position Sensor Input Source";
			Add ("Throttle Position (Dedicated)", 0);
			Add ("Aux LS1", 1);
			Add ("Aux LS2", 2);
			Add ("Aux LS3", 3);
			Add ("Aux LS4", 4);
			Add ("Aux LS5", 5);
			Add ("Aux LS6", 6);
			Add ("Aux LS7", 7);

			Add ("Aux HL1", 8);
			Add ("Aux HL2", 9);
			Add ("Aux HL3", 10);
			Add ("Aux HL4", 11);
			Add ("Aux HL5", 12);
			Add ("Aux HL6", 13);
        }
    }

    /// <summary>
    /// Plain bInteger subtype; filtering is edited as an integer with no scaling of its own.
    /// </summary>
    public class bETC_PSInputFiltering : bInteger
    {
        public bETC_PSInputFiltering()
        {
        }
    }

    public class bETC_PSCalibrationMode : WolfDataType
    {
        public bETC_PSCalibrationMode()
        {
			// Codes 0–3; code 3 is the only one named as an automatic setting of the open/closed
			// range.
			Text = "Position Sensor Calibration";
			Add ("Open/Closed Range", 0);
			Add ("Open/Closed + Calibration Table", 1);
			Add ("Calibration Table Only", 2);
			Add ("AutoSet Open/Closed Range", 3);
        }
    }

    public class bETC_TPSvsBPS_Rule : WolfDataType
    {
        public bETC_TPSvsBPS_Rule()
        {
			// Two-choice rule with code 0 forbidding BPS above TPS in driving mode and code 1
			// allowing it.
			Text = "TPS vs. BPS Rule";
			Add ("BPS Never > TPS in Driving Mode", 0);
			Add ("BPS Allowed > TPS", 1);
        }
    }

    /// <summary>
    /// One byte at 0.125 ms per count. Raw 0–255 therefore shows as 0–31.875 ms, so MaxValue 32 is
    /// never reached by a stored value.
    /// </summary>
    public class b32mS : WolfDataType
    {
        public b32mS()
		{
			Text 						= "mS";
			MinValue					= 0;
			MaxValue 					= 32;
			BytesNeeded 				= 1;
			SpecificNumberInfo.NumberDecimalDigits = 1;
		}

		/// <summary>
		/// Uses the same nearest-step search as b25500RPM with 0.125 ms steps, and a tie again goes
		/// to the lower step. For example, "2.45" lies between 2.375 (raw 19) and 2.5 (raw 20), and
		/// since 0.05 &lt; 0.075 the result is raw 20, shown as "2.5". "2.4" gives raw 19, shown as
		/// "2.4". Input above 31.875 ends the loop with raw 255.
		/// </summary>
		override public string VerifyValue(string strVal, out byte obj)
		{
			double	temp, lower, actual = 0;
			byte entry = 0;
			double dVal 	= System.Double.Parse(strVal);
            for (int x = 1; x < 256; x++)
            {
                entry = (byte)x;
                temp = x * 0.125;
                if (temp >= dVal)
                {
                    lower = (x - 1) * 0.125;
                    if ((temp - dVal) < (dVal - lower))
                    {
                        actual = temp;
                    }
                    else
                    {
                        actual = lower;
                        entry = (byte)(x - 1);
                    }
                    break;
                }
            }
            dVal = actual;
			obj = entry;
			return FormatValue(entry);
		}
		override public string FormatValue(byte val)
		{
			// The multiplication by 0.125 is exact in binary floating point, and the display is
			// rounded to the single decimal set in the constructor.
			return ((double)(val*0.125)).ToString("f", SpecificNumberInfo);
		}
    }

    /// <summary>
    /// Two sensor types with codes 0 and 1.
    /// </summary>
    public class bReluctorHall : WolfDataType
    {
        public bReluctorHall()
        {
            Text = "Reluctor, Hall";
            Add("Reluctor", 0);
            Add("Hall", 1);
        }
    }

    /// <summary>
    /// Three reluctor sensing methods with codes 0–2.
    /// </summary>
    public class bAdaptiveFixedZeroV : WolfDataType
    {
        public bAdaptiveFixedZeroV()
        {
            Text = "Reluctor Sensing";
            Add("Adaptive", 0);
            Add("Fixed", 1);
            Add("Zero Crossing", 2);
        }
    }

    /// <summary>
    /// Codes 0 and 1 select linear or switch behaviour.
    /// </summary>
    public class bLinSw : WolfDataType
    {
		public bLinSw()
		{				  
			Text = "Linear, Switch";
			Add ("Linear", 0);
			Add ("Switch", 1);
		}
	}

    /// <summary>
    /// Same two codes and labels as bReluctorHall, under a different caption.
    /// </summary>
    public class bRelHall : WolfDataType
    {
        public bRelHall()
        {
            Text = "Sensor Type";
            Add("Reluctor", 0);
            Add("Hall", 1);
        }
    }

    /// <summary>
    /// Code 2 applies both fuel and ignition cuts; codes 0 and 1 apply only one of them.
    /// </summary>
    public class bRevMode : WolfDataType
    {
        public bRevMode()
        {
            Text = "Rev Limit Mode";
            Add("Fuel Only", 0);
            Add("Ignition Only", 1);
            Add("Fuel & Ignition", 2);
        }
    }

    /// <summary>
    /// Adds no choices and no range; it only declares a one-byte value and a caption.
    /// </summary>
    public class bAuxInputType : WolfDataType
    {
        public bAuxInputType()
        {
            Text = "bAuxInputType";
            BytesNeeded = 1;
        }
    }

    public class bIgnOutMode : WolfDataType
    {
        public bIgnOutMode()
        {
            // Four ignition output modes with codes 0–3.
            Text = "Ignition Out Mode";
            Add("Distributor", 0);
            Add("Multicoil Wasted Spark", 1);
            Add("Multicoil Sequential Spark", 2);
            Add("Fixed Sparc", 3);
        }
    }

    /// <summary>
    /// Like bAuxInputType, this adds no choices and only sets one byte and a caption.
    /// </summary>
    public class bMultiInput : WolfDataType
    {
        public bMultiInput()
        {
            Text = "bMultiInput";
            BytesNeeded = 1;
        }
    }

    public class bRotaryMode : WolfDataType
    {
        public bRotaryMode()
        {
            // Code 0 turns rotary handling off; codes 1–3 choose a rotor layout.
            Text = "Rotary Mode";
            Add("Off", 0);
            Add("Twin Rotor Std", 1);
            Add("Twin Rotor OEM", 2);
            Add("Triple Rotor Std", 3);
        }
    }

    public class b5V10V : WolfDataType
    {
        public b5V10V()
        {
            // Two output voltage choices with codes 0 and 1.
            Text = "Output Voltage";
            Add("5 Volts", 0);
            Add("10 Volts", 1);
        }
    }

    public class bRackFreqDiff : WolfDataType
    {
        public bRackFreqDiff()
        {
            // Four sensor options with codes 0–3.
            Text = "Sensor Option";
            Add("Rack Position", 0);
            Add("Frequency", 1);
            Add("Differential Frequency", 2);
            Add("Throttle Position", 3);
        }
    }

    /// <summary>
    /// Stores end of injection in two bytes at one count per degree, limited to 0–720 and shown
    /// with no decimals.
    /// </summary>
    public class iEndOfInjection_720Degrees : WolfDataType
    {
        public iEndOfInjection_720Degrees()
        {
            Text = "0 to 720 Degrees";
			MaxValue = 720;                                   
            MinValue = 0;
			BytesNeeded = 2;
			SpecificNumberInfo.NumberDecimalDigits = 0;
		}

        /// <summary>
        /// Clamps the typed value to 0–720 first, so the loop over 1–720 always finds a step at or
        /// above it and lower is always set. It then rounds to the nearer whole degree, with a half
        /// going down: "359.5" gives 359 and "359.6" gives 360. An input of 0 gives raw 0 because 1
        /// − 0 &lt; 0 − 0 is false.
        /// </summary>
        public override string VerifyValue(string strVal, out ushort obj)
        {
            ushort entry = 0;

            int x = 0;

            double temp = 0, lower = 0, actual;
            double dVal = System.Double.Parse(strVal);
            if (dVal < MinValue)
            {
                dVal = MinValue;
            }
            else if (dVal > MaxValue)
            {
                dVal = MaxValue;
            }

            for (x = 1; x < 721; x++)
            {
                temp = x;
                entry = (ushort)x;
                if (temp >= dVal)
                {
                    lower = x - 1;
                    break;
                }
            }

            if ((temp - dVal) < (dVal - lower))
            {
                actual = temp;
            }
            else
            {
                actual = lower;
                entry = (ushort)(x - 1);
            }

            dVal = actual;

            obj = entry;
            // Formats the chosen degree value directly instead of calling FormatValue; since raw
            // equals degrees, the text is the same.
            return dVal.ToString("f", SpecificNumberInfo);
        }

		override public string Increment(ref ushort val, bool bShift)
		{
            // Shift steps 10 degrees, otherwise 1, and the result is held at 720.
            val += (ushort)(bShift ? 10 : 1);
            if (val > MaxValue)
				val = (ushort)MaxValue;
            return ((double)val).ToString("f", SpecificNumberInfo);
        }

		override public string Decrement(ref ushort val, bool bShift)
		{
            // Converting to a signed 16-bit value lets the subtraction go below zero so it can be
            // clamped to 0, for example 5 − 10 = −5 becomes 0. Convert.ToInt16 throws
            // OverflowException for raw values above 32767, so val is expected to be within the
            // 0–720 range.
            Int16 dVal = Convert.ToInt16(val);
			if(bShift)
                dVal -= 10;
			else 
                dVal -= 1;
            if (dVal < 0)
                val = 0;
            else
                val = Convert.ToUInt16(dVal);
            return FormatValue(val);
        }

		override public string FormatValue(ushort val)
		{
            // Raw values above 720 are shown as 720 but are not changed in storage, because val is
            // a local copy here.
            if (val > MaxValue)
                val = (ushort)MaxValue;
            if (val < 0)
                val = 0;
            return ((double)val).ToString("f", SpecificNumberInfo);
        }


    }

    /// <summary>
    /// Stores a millisecond time as a 13-bit count (0–0x1FFF) in two bytes. Each count is
    /// 0.00390672689537297 ms, so 8191 counts come to 32 ms, matching MaxValue, and values are
    /// shown with two decimals.
    /// </summary>
    public class iMilliSecond : WolfDataType
    {
        public iMilliSecond()
        {
            Text = "milliSecond";
            MaxValue = 32;                                   
            MinValue = 0;
			BytesNeeded = 2;
			SpecificNumberInfo.NumberDecimalDigits = 2;
		}

        /// <summary>
        /// Always writes 8191 into u32, and returns true only for raw values from 0 to 8191.
        /// </summary>
        public override bool TestValue(ushort u16, ref uint u32)
        {
            u32 = 8191;
            if (u16 > 8191)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Clamps the input to 0–32 ms, then finds the first count of 1–8191 whose time is at or
        /// above it and keeps the nearer of that count and the one below, with a tie going down.
        /// For example, "1" falls between 255 counts (about 0.9962 ms) and 256 counts (about 1.0001
        /// ms); 256 is nearer, so raw 256 is stored and "1.00" is returned.
        /// </summary>
        public override string VerifyValue(string strVal, out ushort obj)
        {
            ushort entry = 0;

            int x = 0;

            double temp = 0, lower = 0, actual;
            double dVal = System.Double.Parse(strVal);
            if (dVal < MinValue)
            {
                dVal = MinValue;
            }
            else if (dVal > MaxValue)
            {
                dVal = MaxValue;
            }

            // The loop bound 0x2000 makes 0x1FFF (8191) the last count tried, which is the same
            // ceiling that TestValue, Increment and FormatValue use.
            for (x = 1; x < (0x2000); x++)
            {
                temp = (x * 0.00390672689537297);
                entry = (ushort)x;
                if (temp >= dVal)
                {
                    lower = ((x-1) * 0.00390672689537297);
                    break;
                }
            }

            if ((temp - dVal) < (dVal - lower))
            {
                actual = temp;
            }
            else
            {
                actual = lower;
                entry = (ushort)(x - 1);
            }

            dVal = actual;

            obj = entry;
            return dVal.ToString("f", SpecificNumberInfo);
        }

		override public string Increment(ref ushort val, bool bShift)
		{
            // Shift steps 16 counts (about 0.0625 ms), otherwise 1 count, and the result is held
            // at 0x1FFF. The text is scaled directly from the clamped raw value.
            val += (ushort)(bShift ? 16 : 1);
            if (val > (0x1FFF))
                val = (ushort)(0x1FFF);
            return ((double)(val*0.00390672689537297)).ToString("f", SpecificNumberInfo);
        }

		override public string Decrement(ref ushort val, bool bShift)
		{
            // Goes through a signed value for the same reason as the degree type: a result below
            // zero is clamped to raw 0 instead of wrapping around.
            Int16 dVal = Convert.ToInt16(val);
			if(bShift)
                dVal -= 16;
			else 
                dVal -= 1;
            if (dVal < 0)
                val = 0;
            else
                val = Convert.ToUInt16(dVal);
            return FormatValue(val);
        }

		override public string FormatValue(ushort val)
		{
            // Raw values over 0x1FFF are shown as 32 ms, the scaled maximum, without changing the
            // stored value.
            if (val > 0x1FFF) //held at max value
                val = (0x1FFF);
            if (val < 0)
                val = 0;
            return ((double)(val*0.00390672689537297)).ToString("f", SpecificNumberInfo);
        }


    }
}
