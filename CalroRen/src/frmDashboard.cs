/*
 * A Windows Forms dashboard that shows engine readings on angular gauges, linear gauges, numeric
 * LED readouts, LED lights and text labels, all held in the private fields below. The public
 * constructor builds the controls through InitializeComponent. It then passes the starting maximum
 * boost to UpdatePsiBoostMax and hides groups of controls according to the file version and the
 * Calmetro flag. The byte constants are single-bit masks, one per named flag in a status byte, and
 * the double fields and int arrays hold per-readout values. Dispose releases the component
 * container before handing off to the base form.
 */
namespace CalroRen
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using GALDALOR.Instruments.AGauge;
    using GALDALOR.Instruments.Common;
    using GALDALOR.Instruments.LGauge;
    using GALDALOR.Instruments.NumericLed;
    using PribeRa;

    public partial class frmDashboard : Form
    {
        /// <summary>
        /// Parts of the first angular gauge: the gauge, two captions, an image collection, orange,
        /// red and grey annular bands, a needle, two tick sets and a scale.
        /// </summary>
        private AGauge RPM_aGauge1;
        private GroupBox groupBox1;
        private Caption RPM_caption1;
        private Caption RPM_caption2;
        private ImageCollection RPM_ImageCollection1;
        private Annular RPM_annularOrange;
        private Annular RPM_annularRed;
        private Needle RPM_needle1;
        private AngularTick RPM_angularTick1;
        private AngularTick RPM_angularTick2;
        private AngularScale RPM_angularScale1;
        /// <summary>
        /// Each linear readout below repeats one pattern: an LGauge with a scale, a needle, two
        /// tick sets, usually a background and a foreground band, a caption, and a NumericLed
        /// showing the same quantity as a number.
        /// </summary>
        private LGauge Duty_lGauge1;
        private LinearScale Duty_linearScale1;
        private LinearNeedle Duty_linearNeedle1;
        private LinearTick Duty_linearTick1;
        private LinearTick Duty_linearTick2;
        private Band Duty_background_band1;
        private Band Duty_foreground_band1;
        private NumericLed Duty_numericLed1;
        private NumericLed Load_numericLed1;
        private AGauge Load_aGauge1;
        private Caption Load_caption1;
        private Caption Load_caption2;
        private AngularScale Load_angularScale1;
        private Annular Load_annular1;
        private Annular Load_annular2;
        private Needle Load_needle1;
        private AngularTick Load_angularTick1;
        private AngularTick Load_angularTick2;
        private NumericLed Ign_numericLed1;
        private LGauge Ign_lGauge1;
        private LinearScale Ign_linearScale1;
        private Band Ign_background_band1;
        private Band Ign_foreground_band1;
        private LinearNeedle Ign_linearNeedle1;
        private LinearTick Ign_linearTick1;
        private LinearTick Ign_linearTick2;
        private Button RPM_RevLimitIndicator_button1;
        private NumericLed AFR_numericLed1;
        private LGauge AFR_lGauge1;
        private LinearScale AFR_linearScale1;
        private LinearNeedle AFR_linearNeedle1;
        private LinearTick AFR_linearTick1;
        private LinearTick AFR_linearTick2;
        private Band AFR_background_band1;
        private Band AFR_background_band2;
        private LGauge TPos_lGauge1;
        private Band AFR_background_band3;
        private LinearScale TPos_linearScale1;
        private LinearNeedle TPos_linearNeedle1;
        private LinearTick TPos_linearTick1;
        private LinearTick TPos_linearTick2;
        private NumericLed TPos_numericLed1;
        private Band TPos_background_band1;
        private Band TPos_foreground_band1;
        private NumericLed EngineTemp_numericLed1;
        private LGauge EngineTemp_lGauge1;
        private LinearScale EngineTemp_linearScale1;
        private Band EngineTemp_background_band1;
        private Band EngineTemp_foreground_band1;
        private LinearNeedle EngineTemp_linearNeedle1;
        private LinearTick EngineTemp_linearTick1;
        private LinearTick EngineTemp_linearTick2;
        private NumericLed Enrich_numericLed1;
        private Caption Enrich_caption1;
        private LinearScale Enrich_linearScale1;
        private Band Enrich_background_band1;
        private Band Enrich_foreground_band1;
        private LinearNeedle Enrich_linearNeedle1;
        private LinearTick Enrich_linearTick1;
        private LinearTick Enrich_linearTick2;
        private NumericLed Inj_numericLed1;
        private LGauge Inj_lGauge1;
        private LinearScale Inj_linearScale1;
        private Band Inj_background_band1;
        private Band Inj_foreground_band1;
        private LinearNeedle Inj_linearNeedle1;
        private LinearTick Inj_linearTick1;
        private LinearTick Inj_linearTick2;
        private Label Demo_label1;
        private Button Load_MaxIndicator_button1;
        private GroupBox groupBox2;
        private Button RPM_ShiftIndicator_button1;
        private NumericLed AirTemp_numericLed1;
        private LGauge AirTemp_lGauge1;
        private LinearScale AirTemp_linearScale1;
        private LinearNeedle AirTemp_linearNeedle1;
        private LinearTick AirTemp_linearTick1;
        private LinearTick AirTemp_linearTick2;
        private NumericLed BattV_numericLed1;
        private LGauge BattV_lGauge1;
        private LinearScale BattV_linearScale1;
        private LinearNeedle BattV_linearNeedle1;
        private LinearTick BattV_linearTick1;
        private LinearTick BattV_linearTick2;
        private NumericLed VacBoost_numericLed1;
        private NumericLed OxyV_numericLed1;
        private NumericLed Idle_numericLed1;
        private LGauge Idle_lGauge1;
        private LinearScale Idle_linearScale1;
        private LinearNeedle Idle_linearNeedle1;
        private LinearTick Idle_linearTick1;
        private LinearTick Idle_linearTick2;
        private LGauge OxyV_lGauge1;
        private LinearScale OxyV_linearScale1;
        private Band OxyV_band1;
        private Band OxyV_band2;
        private LinearNeedle OxyV_linearNeedle1;
        private LinearTick OxyV_linearTick1;
        private LinearTick OxyV_linearTick2;
        private Band AirTemp_background_band1;
        private Band AirTemp_foreground_band1;
        private Band BattV_background_band1;
        private Band BattV_foreground_band1;
        private Band Idle_background_band1;
        private Band Idle_foreground_band1;
        private Band OxyV_band3;
        private Label Noise_label1;
        private Label SyncX_label1;
        private Label SyncE_label1;
        private Label BoostPWM_label1;
        private Label CLoop_label1;
        private NumericLed Noise_numericLed1;
        private NumericLed SyncX_numericLed1;
        private NumericLed SyncE_numericLed1;
        private NumericLed BoostPWM_numericLed1;
        private GALDALOR.Instruments.LED.LED AirConRequest_led1;
        private Label AirConRequest_label1;
        private Label Aux1LED_label1;
        private Label Aux3LED_label1;
        private Label Aux4LED_label1;
        private Label Aux5LED_label1;
        private NumericLed ClosedLoopMode_numericLed1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// Output byte one masks, one bit each from 1 up to 0x80, so all eight can be on at once
        /// and each is tested with (value &amp; mask) != 0; for example 0x05 has Aux1 and Aux3 on
        /// and the rest off.
        /// </summary>
        private const byte FO1_Aux1OutputOn = 1;
        private const byte FO1_Aux2OutputOn = 2;
        private const byte FO1_Aux3OutputOn = 4;
        private const byte FO1_Aux4OutputOn = 8;
        private const byte FO1_Aux5OutputOn = 0x10;
        private const byte FO1_Aux6OutputOn = 0x20;
        private const byte FO1_Aux7OutputOn = 0x40;
        private const byte FO1_Aux8OutputOn = 0x80;
        /// <summary>
        /// Output byte two masks follow the same one-bit scheme. Bits 0x20 and 0x40 report the
        /// sensor as open or shorted rather than driving an output, and 0x80 is named NotUsed4.
        /// </summary>
        private const byte FO2_FuelPumpOn = 1;
        private const byte FO2_ThermoFanOn = 2;
        private const byte FO2_BoostCtrlValveOn = 4;
        private const byte FO2_IdleSpeedValveOn = 8;
        private const byte FO2_AFRCompResistorsOn = 0x10;
        private const byte FO2_AFRSensorOpen = 0x20;
        private const byte FO2_AFRSensorShort = 0x40;
        private const byte FO2_NotUsed4 = 0x80;
        /// <summary>
        /// Input byte one masks: bits 1 to 0x20 are named inputs and 0x40 and 0x80 are named not
        /// used; for example 0x30 means both the air conditioning request and the ignition sense
        /// inputs are on.
        /// </summary>
        private const byte FI1_Aux1InputOn = 1;
        private const byte FI1_Aux2InputOn = 2;
        private const byte FI1_Aux3InputOn = 4;
        private const byte FI1_Aux4InputOn = 8;
        private const byte FI1_AirConReqInputOn = 0x10;
        private const byte FI1_IgnitionSenseInputOn = 0x20;
        private const byte FI1_NotUsed2 = 0x40;
        private const byte FI1_NotUsed3 = 0x80;
        /// <summary>
        /// Status byte one masks. Bit 0x10 has no constant, so a set 0x10 is not named here; 0xC0
        /// means both FuelOn and IgnitionOn.
        /// </summary>
        private const byte F1_m_FuelPumpBootDone = 1;
        private const byte F1_m_DiagLightBootDone = 2;
        private const byte F1_m_SecondarySetupIsActive = 4;
        private const byte F1_m_IgnitionSenseFail = 8;
        private const byte F1_m_CaseTemperatureWarning = 0x20;
        private const byte F1_m_FuelOn = 0x40;
        private const byte F1_m_IgnitionOn = 0x80;
        /// <summary>
        /// Only two bits of status byte three are named, 8 for overrun fuel cut and 0x20 for closed
        /// loop; the other six bits have no constant.
        /// </summary>
        private const byte F3_m_OverrunFuelCutOn = 8;
        private const byte F3_m_ClosedLoopOn = 0x20;
        /// <summary>
        /// Status byte eight masks start at 2, so bit 1 has no name. Bits 2 and 4 pick voltage or
        /// AFR display for the two AFR channels, and bits 8 through 0x80 name active modes and
        /// locks.
        /// </summary>
        private const byte F8_m_AFR1DisplayVoltageOrAFR = 2;
        private const byte F8_m_AFR2DisplayVoltageOrAFR = 4;
        private const byte F8_m_TPosAutoSetupActive = 8;
        private const byte F8_m_IdleLockActive = 0x10;
        private const byte F8_m_FloodClearActive = 0x20;
        private const byte F8_m_IgnitionLockActive = 0x40;
        private const byte F8_m_SecurityLockActive = 0x80;
        /// <summary>
        /// Grey centre bands for the two angular gauges.
        /// </summary>
        private Annular RPM_annularCentreGrey;
        private Annular Load_annularCentreGrey;
        private Label Aux2LED_label1;
        private Label Aux6LED_label1;
        private Label Aux7LED_label1;
        private Label Aux8LED_label1;
        private NumericLed VehicleSpeed_numericLed1;
        private Label Overrun_label1;
        private Label IdleLock_label1;
        private Label IgnLock_label1;
        private Label FloodClear_label1;
        private Label FuelPumpIndicator_label;
        private Label FanIndicator_label;
        /// <summary>
        /// Eight injector lights and eight ignition lights, one per numbered channel; both rows are
        /// hidden for any file version other than V5.
        /// </summary>
        private GALDALOR.Instruments.LED.LED Injector8_led;
        private GALDALOR.Instruments.LED.LED Injector7_led;
        private GALDALOR.Instruments.LED.LED Injector6_led;
        private GALDALOR.Instruments.LED.LED Injector5_led;
        private GALDALOR.Instruments.LED.LED Injector4_led;
        private GALDALOR.Instruments.LED.LED Injector3_led;
        private GALDALOR.Instruments.LED.LED Injector2_led;
        private GALDALOR.Instruments.LED.LED Injector1_led;
        private GALDALOR.Instruments.LED.LED Ignition1_led;
        private GALDALOR.Instruments.LED.LED Ignition2_led;
        private GALDALOR.Instruments.LED.LED Ignition3_led;
        private GALDALOR.Instruments.LED.LED Ignition4_led;
        private GALDALOR.Instruments.LED.LED Ignition5_led;
        private GALDALOR.Instruments.LED.LED Ignition6_led;
        private GALDALOR.Instruments.LED.LED Ignition7_led;
        private GALDALOR.Instruments.LED.LED Ignition8_led;
        /// <summary>
        /// Eight aux low-side lights and six pairs of aux high and low lights; which of them stay
        /// visible depends on the file version and the Calmetro flag.
        /// </summary>
        private GALDALOR.Instruments.LED.LED AuxLS8_led;
        private GALDALOR.Instruments.LED.LED AuxLS7_led;
        private GALDALOR.Instruments.LED.LED AuxLS6_led;
        private GALDALOR.Instruments.LED.LED AuxLS5_led;
        private GALDALOR.Instruments.LED.LED AuxLS4_led;
        private GALDALOR.Instruments.LED.LED AuxLS3_led;
        private GALDALOR.Instruments.LED.LED AuxLS2_led;
        private GALDALOR.Instruments.LED.LED AuxLS1_led;
        private GALDALOR.Instruments.LED.LED AuxHL6_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL6_low_led;
        private GALDALOR.Instruments.LED.LED AuxHL5_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL4_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL3_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL2_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL1_high_led;
        private GALDALOR.Instruments.LED.LED AuxHL5_low_led;
        private GALDALOR.Instruments.LED.LED AuxHL4_low_led;
        private GALDALOR.Instruments.LED.LED AuxHL3_low_led;
        private GALDALOR.Instruments.LED.LED AuxHL2_low_led;
        private GALDALOR.Instruments.LED.LED AuxHL1_low_led;
        private Label DutyMax_label1;
        private Label labelSpeed;
        private Label labelEnrich;
        private Label labelInj;
        private Label labelIgn;
        private Label labelAuxLS;
        private Label labelAuxHL;
        private NumericLed RPM_numericLed1;
        private Label SecondaryActive_label1;
        private Label CaseTemperature_label1;
        private GALDALOR.Instruments.LED.LED IgnitionInputActive_led1;
        private Label ECULock_label1;
        private Label Tuning_label1;
        private Caption Duty_caption1;
        private Caption EngineTemp_caption1;
        private Caption AirTemp_caption1;
        private Caption TPos_caption1;
        private Caption AFR_caption1;
        private Caption BattV_caption1;
        private Caption Ign_caption1;
        private Caption Inj_caption1;
        private LinearTick VacBoost_linearTick2;
        private LinearTick VacBoost_linearTick1;
        private Band VacBoost_foreground_band1;
        private Band VacBoost_background_band1;
        private LinearNeedle VacBoost_linearNeedle1;
        private LinearScale VacBoost_linearScale1;
        private LGauge VacBoost_lGauge1;
        private Caption VacBoost_caption1;
        private Caption OxyV_caption1;
        private Caption Idle_caption1;
        private Label IgnitionInputActive_label1;
        /// <summary>
        /// Refresh counter, unsigned 64-bit, so it cannot go negative.
        /// </summary>
        private ulong refreshCounts;
        /// <summary>
        /// One double per displayed quantity, named after the readout it belongs to.
        /// </summary>
        private double rpm;
        private double load;
        private double tpos;
        private double boost;
        private double duty;
        private double ign;
        private double inj;
        private double idle;
        private double real_enrich;
        private double boostpwm;
        private double vehiclespeed;
        private double counter;
        /// <summary>
        /// Starts at 30.0 and is handed to UpdatePsiBoostMax in the constructor, so that value is
        /// the boost maximum before any reading arrives.
        /// </summary>
        private double max_recorded_boost = 30.0;
        /// <summary>
        /// A private object to lock on; because no outside code holds a reference to it, no other
        /// code can take the same lock, which would not be true when locking on the form itself.
        /// </summary>
        private object objLock = new object();
        /// <summary>
        /// Five arrays of eight ints each, zero-filled when the form is created. The high and low
        /// aux arrays have eight slots even though six high and six low lights are declared.
        /// </summary>
        private int[] injectorLedValues = new int[8];
        private int[] ignitionLedValues = new int[8];
        private int[] auxOutputsLeds = new int[8];
        private int[] auxHLOutputsHighLeds = new int[8];
        private int[] auxHLOutputsLowLeds = new int[8];

        /// <summary>
        /// Does nothing and never calls InitializeComponent, so every control field stays null on a
        /// form built this way. Being private, it leaves the three-argument constructor as the only
        /// way for outside code to create the form.
        /// </summary>
        private frmDashboard()
        {
        }

        /// <summary>
        /// Builds the dashboard and trims it to the file version. With V5 nothing is hidden
        /// whatever Calmetro holds. Any other version hides 36 controls, and Calmetro set on a
        /// non-V5 version hides 18 more. DieselGas is not read in this body.
        /// </summary>
        public frmDashboard(PribeRaFile.FileVersion fv, bool Calmetro, bool DieselGas)
        {
            // Must come first: the calls below set properties on controls that this call creates,
            // and before it those fields are null, so any of them would throw a
            // NullReferenceException.
            this.InitializeComponent();
            // Runs after the controls exist, so the boost maximum is applied to built controls;
            // with the field's initial value this passes 30.0.
            this.UpdatePsiBoostMax(this.max_recorded_boost);
            // Only the V5 file version keeps the vehicle speed readout, the high/low aux
            // outputs, aux low-side outputs 6 to 8 and the per-cylinder injector and ignition
            // lights. Any other version hides them all.
            if (fv != PribeRaFile.FileVersion.V5)
            {
                // Setting Visible to false leaves each control on the form in its place, so it
                // still exists and could be shown again; it is only not drawn.
                this.VehicleSpeed_numericLed1.Visible = false;
                this.labelSpeed.Visible = false;
                this.labelAuxHL.Visible = false;
                this.AuxHL6_low_led.Visible = false;
                this.AuxHL5_low_led.Visible = false;
                this.AuxHL4_low_led.Visible = false;
                this.AuxHL3_low_led.Visible = false;
                this.AuxHL2_low_led.Visible = false;
                this.AuxHL1_low_led.Visible = false;
                this.AuxHL6_high_led.Visible = false;
                this.AuxHL5_high_led.Visible = false;
                this.AuxHL4_high_led.Visible = false;
                this.AuxHL3_high_led.Visible = false;
                this.AuxHL2_high_led.Visible = false;
                this.AuxHL1_high_led.Visible = false;
                // Only aux low-side lights 6 to 8 are hidden here. A non-V5 form without Calmetro
                // shows lights 1 to 5 and their label, and V5 shows all eight.
                this.AuxLS8_led.Visible = false;
                this.AuxLS7_led.Visible = false;
                this.AuxLS6_led.Visible = false;
                // The injector row label is hidden along with all eight of its lights, so no label
                // is left over an empty row.
                this.labelInj.Visible = false;
                this.Injector8_led.Visible = false;
                this.Injector7_led.Visible = false;
                this.Injector6_led.Visible = false;
                this.Injector5_led.Visible = false;
                this.Injector4_led.Visible = false;
                this.Injector3_led.Visible = false;
                this.Injector2_led.Visible = false;
                this.Injector1_led.Visible = false;
                // The ignition row label and its eight lights are hidden together, in the same way
                // as the injector row.
                this.labelIgn.Visible = false;
                this.Ignition8_led.Visible = false;
                this.Ignition7_led.Visible = false;
                this.Ignition6_led.Visible = false;
                this.Ignition5_led.Visible = false;
                this.Ignition4_led.Visible = false;
                this.Ignition3_led.Visible = false;
                this.Ignition2_led.Visible = false;
                this.Ignition1_led.Visible = false;
                // Calmetro is checked only inside the non-V5 branch, so on V5 it
                // changes nothing. When it is set, the remaining aux low-side lights, the boost
                // PWM readout, the AFR gauge and readout, and the eight aux labels are hidden as
                // well.
                if (Calmetro)
                {
                    // These five lights and the low-side label are hidden only when Calmetro is
                    // set, which together with the lights above leaves no aux low-side light on
                    // screen.
                    this.labelAuxLS.Visible = false;
                    this.AuxLS5_led.Visible = false;
                    this.AuxLS4_led.Visible = false;
                    this.AuxLS3_led.Visible = false;
                    this.AuxLS2_led.Visible = false;
                    this.AuxLS1_led.Visible = false;
                    // The boost PWM label and its readout are hidden as a pair, so no caption
                    // remains without a value.
                    this.BoostPWM_label1.Visible = false;
                    this.BoostPWM_numericLed1.Visible = false;
                    // Only the AFR gauge and its numeric readout are hidden here. Its scale,
                    // bands, needle, ticks and caption are separate fields with no setting of
                    // their own in this block.
                    this.AFR_lGauge1.Visible = false;
                    this.AFR_numericLed1.Visible = false;
                    // All eight aux labels are hidden, including those for lights 6 to 8 that the
                    // outer branch already hid.
                    this.Aux1LED_label1.Visible = false;
                    this.Aux2LED_label1.Visible = false;
                    this.Aux3LED_label1.Visible = false;
                    this.Aux4LED_label1.Visible = false;
                    this.Aux5LED_label1.Visible = false;
                    this.Aux6LED_label1.Visible = false;
                    this.Aux7LED_label1.Visible = false;
                    this.Aux8LED_label1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Standard Windows Forms dispose pattern. The disposing flag is true when called through
        /// Dispose() and false from the finalizer, where managed objects must not be touched, so
        /// the container is disposed only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components field starts as null and the null check keeps a form whose container
            // was never created from throwing here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs whether or not the container existed, so the base form still releases its own
            // window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
