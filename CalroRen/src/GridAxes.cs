/*
 * Declares a catalogue of preset table axes, each a subclass of GridAxis whose constructor only
 * assigns values to inherited members: the label in Text, the range in Min and Max, the point
 * count in Steps, and sometimes stepisint, AxisRatio, gridType, yEmpty or Data. Classes that leave
 * gridType alone keep whatever GridAxis sets. Most Y presets set GridType.Y and give only a label
 * and a yEmpty caption, with no range. A few presets derive from another preset. Since the base
 * constructor runs first, their own assignments overwrite the inherited ones and anything they
 * skip is kept. No preset holds shared state, so each instance is defined entirely by its
 * constructor chain.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using GALDALOR.Instruments;
using WolfECUEmulator;

namespace CalroRen
{
    /// <summary>
    /// With Min 0, Max 31 and 32 Steps, evenly spaced points would sit exactly one unit apart: (31
    /// − 0) / (32 − 1) = 1.
    /// </summary>
    public class xVac32 : GridAxis
    {
        public xVac32() 

        {
            this.Text = "xVac32";

            this.Min = 0;
            this.Max = 31;

            this.Steps = 32;
        }
    }
    /// <summary>
    /// The same one-unit spacing holds here: 127 / (128 − 1) = 1.
    /// </summary>
    public class xVac128 : GridAxis
    {
        public xVac128()
            
        {
            this.Text = "xVac128";

            this.Min = 0;
            this.Max = 127;

            this.Steps = 128;
        }
    }

    /// <summary>
    /// Over 32 points the span 310 divides as 310 / 31 = 10, a whole step. xVSpeed128 spreads the
    /// same span over 128 points (310 / 127 ≈ 2.44) and also clears stepisint.
    /// </summary>
    public class xVSpeed32 : GridAxis
    {
        public xVSpeed32()
        {
            this.Text = "Vehicle Speed";

            this.Min = 0;
            this.Max = 310;
            this.Steps = 32;
        }
    }

    public class xVSpeed128 : GridAxis
    {
        public xVSpeed128()
        {
            this.Text = "Vehicle Speed";

            this.Min = 0;
            this.Max = 310;
            this.Steps = 128;

            this.stepisint = false;
        }
    }

    /// <summary>
    /// Same range as xPM1024_128 and xPM1024_32; the three differ only in Steps (256, 128, 32).
    /// Even spacing therefore widens as the count falls, e.g. 2047 / 255 ≈ 8.03 here.
    /// </summary>
    public class xPM1024 : GridAxis
    {
        public xPM1024()
        {
            this.Text = "Aux Input Converted";

            this.Min = -1024;
            this.Max = 1023;
            this.Steps = 256;
        }
    }
    public class xPM1024_128 : GridAxis
    {
        public xPM1024_128()
        {
            this.Text = "Aux Input Converted";

            this.Min = -1024;
            this.Max = 1023;
            this.Steps = 128;
        }
    }
    public class xPM1024_32 : GridAxis
    {
        public xPM1024_32()
        {
            this.Text = "Aux Input Converted";

            this.Min = -1024;
            this.Max = 1023;
            this.Steps = 32;
        }
    }

    /// <summary>
    /// Only marks the axis as a Y axis and sets the yEmpty caption; Text, Min, Max and Steps keep
    /// whatever GridAxis gives them.
    /// </summary>
    public class ySignedInt : GridAxis
    {
        public ySignedInt()
        {
            this.gridType = GridType.Y;
            this.yEmpty = "Doss-Crow"; 
        }
    }

    /// <summary>
    /// Sets no label, range or step count; its only setting is the three headings placed in Data.
    /// </summary>
    public class xSimple : GridAxis
    {
        public xSimple()
        {
            string[] myData = { "Name", "Value", "Description" };
            this.Data = myData;
        }

    }

    /// <summary>
    /// The trim presets use 128 points over 0 to 5 and 0 to 10, where xAD5Volt and xAD10Volt use
    /// 256. Neither span divides into whole steps, e.g. 5 / 127 ≈ 0.039.
    /// </summary>
    public class xAD5VoltTrim : GridAxis
    {
        public xAD5VoltTrim()
        {
            this.Text = "AD 5 Volts";

            this.Min = 0;
            this.Max = 5;

            this.Steps = 128;

            this.stepisint = false;

            this.AxisRatio = 1;
        }
    }

    public class xAD10VoltTrim : GridAxis
    {
        public xAD10VoltTrim()
        {
            this.Text = "AD 10 Volts";

            this.Min = 0;
            this.Max = 10;

            this.Steps = 128;

            this.stepisint = false;

            this.AxisRatio = 1;
        }
    }




    /// <summary>
    /// 4.98046875 is 5 × 255 / 256, so 256 points spread evenly from 0 sit 5 / 256 = 0.01953125
    /// apart, ending one step short of 5.
    /// </summary>
    public class xAD5Volt : GridAxis
    {
        public xAD5Volt()
        {
            this.Text = "AD 5 Volts";

            this.Min = 0;
            this.Max = 4.98046875;

            this.Steps = 256;

            this.stepisint = false;

            this.AxisRatio = 1;

        }
    }

    /// <summary>
    /// Keeps Text, Min, Max and stepisint from xAD5Volt because its base constructor runs first.
    /// Only Steps and AxisRatio are replaced, leaving 32 points over 0 to 4.98046875.
    /// </summary>
    public class xAD5Volt32 : xAD5Volt
    {
        public xAD5Volt32()
        {

            this.Steps = 32;

            this.AxisRatio = 0;
        }
    }






    public class xAD10Volt : GridAxis
    {
        public xAD10Volt()
        {
            this.Text = "AD 10 Volts";

            this.Min = 0;
            this.Max = 10;
            this.Steps = 256;

            this.stepisint = false;

            this.AxisRatio = 1;

        }
    }


    /// <summary>
    /// 15875 / 127 = 125, so 128 evenly spread points step by 125 RPM from 0.
    /// </summary>
    public class xRPM : GridAxis
    {
        public xRPM()
        {
            this.Text = "RPM";

            this.Min = 0;
            this.Max = 15875;

            this.Steps = 128;

            this.AxisRatio = 1;
        }
    }

    /// <summary>
    /// Keeps Text and Min from xRPM but lowers Max as well as Steps, giving 15500 / 31 = 500 per
    /// step over 32 points. AxisRatio goes back to 0 after the base constructor set it to 1.
    /// </summary>
    public class xRPM32 : xRPM
    {
        public xRPM32()
        {
            this.Steps = 32;
            this.Max = 15500;

            this.AxisRatio = 0;
        }
    }

    /// <summary>
    /// 15750 / 63 = 250, so the 64 points fall every 250 RPM.
    /// </summary>
    public class xRPM64Point : GridAxis
    {
        public xRPM64Point()
        {
            this.Text = "RPM";

            this.Min = 0;
            this.Max = 15750;

            this.Steps = 64;

            this.AxisRatio = 1;

        }
    }

    public class xMultiInput32 : GridAxis
    {
        public xMultiInput32()
        {
            this.Text = "Choose Axis for this Table (xM32)";

            this.Min = 0;
            this.Max = 31;
            this.Steps = 32;
        }
    }

    /// <summary>
    /// Adds nothing of its own, so it carries every value from xMultiInput32, including that
    /// class's Text caption.
    /// </summary>
    public class xAxis32 : xMultiInput32
    {
        public xAxis32()
        {
        }
    }

    public class xAxis128 : GridAxis
    {
        public xAxis128()
        {
            this.Text = "Choose Axis for this Table (x128)";

            this.Min = 0;
            this.Max = 127;
            this.Steps = 128;
        }
    }

    public class xMultiInput128 : GridAxis
    {
        public xMultiInput128()
        {
            this.Text = "Choose Axis for this Table (xM128)";

            this.Min = 0;
            this.Max = 128;
            this.Steps = 128;

            this.AxisRatio = 1;
        }
    }

    /// <summary>
    /// The explicit base() call changes nothing, since the parameterless GridAxis constructor would
    /// run first anyway.
    /// </summary>
    public class yMultiInput32 : GridAxis
    {
        public yMultiInput32(): base()
        {
            this.Text = "Choose Axis for this Table (y32)";

            this.gridType = GridType.Y;

            this.Min = 0;
            this.Max = 32;
            this.Steps = 32;
        }
    }


    public class xRSpeed : GridAxis
    {
        public xRSpeed()
        {
            this.Text = "Wheel Speed";

            this.Min = 0;
            this.Max = 128;
            this.Steps = 128;

            this.AxisRatio = 1;
        }
    }





    /// <summary>
    /// Same 0 to 107 range and 16 points as xLoad, but marked as a Y axis.
    /// </summary>
    public class yLoad : GridAxis
    {
        public yLoad()
        {
            this.Text = "Load %";

            this.gridType = GridType.Y;

            this.Steps = 16;

            this.Min = 0;
            this.Max = 107;

            this.AxisRatio = 1;

        }

    }

    public class xLoad : GridAxis
    {
        public xLoad()
        {
            this.Text = "Load";

            this.Min = 0;
            this.Max = 107;
            this.Steps = 16;

            this.AxisRatio = 1;
        }
    }

    public class xLoad32 : GridAxis
    {
        public xLoad32()
        {
            this.Text = "Load";

            this.Min = 0;
            this.Max = 107;
            this.Steps = 32;
        }
    }

    /// <summary>
    /// 254 / 127 = 2, so 128 points over −64 to 190 fall every 2 degrees. xATemp, xETemp and xLTemp
    /// repeat these exact values with other labels, while xTemp32 spreads the same span over 32
    /// points.
    /// </summary>
    public class xTempM64P191 : GridAxis
    {
        public xTempM64P191()
        {
            this.Text = "Temp °C";

            this.Min = -64;
            this.Max = 190;
            this.Steps = 128;

            this.AxisRatio = 1;
        }

    }

    public class xTemp32 : GridAxis
    {
        public xTemp32()
        {
            this.Text = "Temp °C";

            this.Min = -64;
            this.Max = 190;
            this.Steps = 32;
        }

    }

    /// <summary>
    /// 2 / 31 ≈ 0.065 between points here, against 2 / 127 ≈ 0.016 for the 128-point xLambda128.
    /// </summary>
    public class xLambda32 : GridAxis
    {
        public xLambda32()
        {
            this.Text = "xLambda32";

            this.Min = 0;
            this.Max = 2;
            this.Steps = 32;

            this.stepisint = false;
        }
    }

    public class xLambda128 : GridAxis
    {
        public xLambda128()
        {
            this.Text = "xLambda128";

            this.Min = 0;
            this.Max = 2;
            this.Steps = 128;

            this.stepisint = false;
        }
    }

    /// <summary>
    /// 1024 / 255 ≈ 4.02 Hz between evenly spread points, so steps are not whole numbers.
    /// </summary>
    public class xFreq : GridAxis
    {
        public xFreq()
        {
            this.Text = "Freq Hz";

            this.Min = 0;
            this.Max = 1024;
            this.Steps = 256;

            this.AxisRatio = 1;
        }
    }

    public class xATemp : GridAxis
    {
        public xATemp()
        {
            this.Text = "Air Temp °C";

            this.Min = -64;
            this.Max = 190;
            this.Steps = 128;

            this.AxisRatio = 1;

        }

    }

    public class xETemp : GridAxis
    {
        public xETemp()
        {

            this.Text = "Eng Temp °C";

            this.Min = -64;
            this.Max = 190;
            this.Steps = 128;

            this.AxisRatio = 1;
        }

    }

    public class xLTemp : GridAxis
    {
        public xLTemp()
        {
            this.Text = "LPG Temp °C";

            this.Min = -64;
            this.Max = 190;
            this.Steps = 128;

            this.AxisRatio = 1;
        }

    }

    /// <summary>
    /// 107 / 127 ≈ 0.84 per point, compared with 107 / 15 ≈ 7.13 for the 16-point xLoad.
    /// </summary>
    public class xLoad128 : GridAxis
    {
        public xLoad128()
        {
            this.Text = "Load";

            this.Min = 0;
            this.Max = 107;
            this.Steps = 128;

            this.stepisint = false;
            this.AxisRatio = 1;
        }
    }

    public class yPMIgnDeg : GridAxis
    {
        public yPMIgnDeg()
        {
            this.gridType = GridType.Y;

            this.Text = "Degrees";
            this.yEmpty = "+/- Degrees";
        }
    }

    public class yPM50 : GridAxis
    {
        public yPM50()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "+/- 50 %";
        }
    }

    public class yPMMS : GridAxis
    {
        public yPMMS()
        {
            this.gridType = GridType.Y;

            this.Text = "mS";
            this.yEmpty = "+/- mS";
        }
    }



    /// <summary>
    /// Y presets of this kind set no Min, Max or Steps. The range they state exists only as text in
    /// yEmpty and is not backed by Min or Max here.
    /// </summary>
    public class y100pc : GridAxis
    {
        public y100pc()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "0 to 100 %";
        }
    }

    public class yFloat10 : GridAxis
    {
        public yFloat10()
        {
            this.Text = "Floating Point";
            this.yEmpty = "0 to 10";
            this.gridType = GridType.Y;
        }
    }

    /// <summary>
    /// One of the few Y presets with a numeric range: −100 to 100 over 32 points, about 200 / 31 ≈
    /// 6.45 apart if spread evenly.
    /// </summary>
    public class yPM100Int32:GridAxis
    {
        public yPM100Int32()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "+/- 100%";

            this.Min = -100;
            this.Max = 100;
            this.Steps = 32;

            this.AxisRatio = 1;
        }
    }

    /// <summary>
    /// Sets a yEmpty caption although the axis is not marked as Y.
    /// </summary>
    public class x100pc : GridAxis
    {
        public x100pc()
        {
            this.Text = "Percentage";
            this.yEmpty = "100%";


            this.Min = 0;
            this.Max = 100;
            this.Steps = 256;

            this.AxisRatio = 1;
            this.stepisint = false;
        }
    }

    /// <summary>
    /// Repeats the Min, Max, Steps, AxisRatio and stepisint of x100pc with the same values, so only
    /// the new Text and yEmpty change anything.
    /// </summary>
    public class xBPS100 : x100pc
    {
        public xBPS100()
        {
            this.Text = "Butterfly Position";
            this.yEmpty = "0 to 100 %";

            this.Min = 0;
            this.Max = 100;
            this.Steps = 256;

            this.AxisRatio = 1;
            this.stepisint = false;
        }
    }

    public class yMilliSecond : GridAxis
    {
        public yMilliSecond()
        {
            this.gridType = GridType.Y;

            this.Text = "milliSeconds";
            this.yEmpty = "mS";
        }
    }

    public class y500pc : GridAxis
    {
        public y500pc()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "0 to 800 %";
        }

    }
    public class y800pc : GridAxis
    {
        public y800pc()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "-100 to 800 %";
        }

    }
    public class yPM100 : GridAxis
    {
        public yPM100()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "+/- 100 %";
        }

    }
    public class yCamDegreeOffset : GridAxis
    {
        public yCamDegreeOffset()
        {
            this.gridType = GridType.Y;

            this.Text = "Degree Offset from 3D Table";
            this.yEmpty = "+/- 64 Degrees";
        }

    }
    public class yIgnDeg : GridAxis
    {
        public yIgnDeg()
        {
            this.gridType = GridType.Y;

            this.Text = "Degrees BTDC";
            this.yEmpty = "Degrees BTDC";
        }

    }
    public class yRPM : GridAxis
    {
        public yRPM()
        {
            this.gridType = GridType.Y;

            this.Text = "RPM";
            this.yEmpty = "RPM";
        }
    }

    /// <summary>
    /// Gives a 0 to 4000 range but no Steps, which keeps whatever GridAxis assigns.
    /// </summary>
    public class yRPM4000 : GridAxis
    {
        public yRPM4000()
        {
            this.gridType = GridType.Y;

            this.Text = "RPM";
            this.yEmpty = "RPM";

            this.Max = 4000;
            this.Min = 0;
        }
    }

    /// <summary>
    /// Max is 1023 rather than 1024, the same bounds as the xPM1024 X presets; like yRPM4000 it
    /// leaves Steps to GridAxis.
    /// </summary>
    public class ySIntegerPM1024 : GridAxis
    {
        public ySIntegerPM1024()
        {
            this.gridType = GridType.Y;

            this.Text = "+/- 1024";
            this.yEmpty = "+/- 1024";

            this.Max = 1023;
            this.Min = -1024;
        }
    }


    public class yInt : GridAxis
    {
        public yInt()
        {
            this.gridType = GridType.Y;

            this.Text = "Value";
            this.yEmpty = "Value";
        }
    }
    public class yCP64 : GridAxis
    {
        public yCP64()
        {
            this.gridType = GridType.Y;

            this.Text = "Degrees";
            this.yEmpty = "-64 to 190°C";
        }

    }
    public class y107pc : GridAxis
    {
        public y107pc()
        {
            this.gridType = GridType.Y;

            this.Text = "Percentage";
            this.yEmpty = "0 to 107 %";
        }
    }
    public class yBattV : GridAxis
    {
        public yBattV()
        {
            this.gridType = GridType.Y;

            this.Text = "Volts";
            this.yEmpty = "Batt Volts";
        }
    }
    /// <summary>
    /// 25.4 / 127 = 0.2, so 128 points step by 0.2 volts from 0.
    /// </summary>
    public class xBattV : GridAxis
    {
        public xBattV()
        {
            this.Text = "Batt Volts";

            this.Min = 0;
            this.Max = 25.4;
            this.Steps = 128;

            this.stepisint = false;
            this.AxisRatio = 1;
        }
    }

    /// <summary>
    /// 32 points over 0 to 32 would be 32 / 31 ≈ 1.03 apart; stepisint and AxisRatio keep the
    /// GridAxis values.
    /// </summary>
    public class xBattVolt32:GridAxis
    {
        public xBattVolt32()
        {
            this.Text = "xBatt Volts";

            this.Min = 0;
            this.Max = 32;
            this.Steps = 32;
        }

    }

    /// <summary>
    /// 1500 / 127 ≈ 11.8 degrees between evenly spread points.
    /// </summary>
    public class xCANEGT128: GridAxis
    {
        public xCANEGT128()
        {
            this.Text = "CAN EGT °C";

            this.Min = 0;
            this.Max = 1500;
            this.Steps = 128;
        }
    }

    /// <summary>
    /// The span 1.67 − 0.4 = 1.27 over 128 points gives 1.27 / 127 = 0.01 lambda per step.
    /// </summary>
    public class xCANEGO128 : GridAxis
    {
        public xCANEGO128()
        {
            this.Text = "CAN EGO Lambda";

            this.Min = 0.4;
            this.Max = 1.67;
            this.Steps = 128;
            this.stepisint = false;
        }
    }
}
