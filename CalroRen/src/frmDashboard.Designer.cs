namespace CalroRen
{
        using System.Drawing;
        using System.Windows.Forms;
        using GALDALOR.Instruments;
	public partial class frmDashboard : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
		      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDashboard));
		      this.RPM_aGauge1 = new GALDALOR.Instruments.AGauge.AGauge();
		      this.RPM_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.RPM_caption2 = new GALDALOR.Instruments.Common.Caption();
		      this.RPM_angularScale1 = new GALDALOR.Instruments.AGauge.AngularScale();
		      this.RPM_annularOrange = new GALDALOR.Instruments.Common.Annular();
		      this.RPM_annularRed = new GALDALOR.Instruments.Common.Annular();
		      this.RPM_annularCentreGrey = new GALDALOR.Instruments.Common.Annular();
		      this.RPM_needle1 = new GALDALOR.Instruments.AGauge.Needle();
		      this.RPM_angularTick1 = new GALDALOR.Instruments.Common.AngularTick();
		      this.RPM_angularTick2 = new GALDALOR.Instruments.Common.AngularTick();
		      this.RPM_ImageCollection1 = new GALDALOR.Instruments.Common.ImageCollection();
		      this.groupBox1 = new System.Windows.Forms.GroupBox();
		      this.Duty_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.Duty_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Duty_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.Duty_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Duty_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Duty_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.Duty_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Duty_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Duty_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Load_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Load_aGauge1 = new GALDALOR.Instruments.AGauge.AGauge();
		      this.Load_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Load_caption2 = new GALDALOR.Instruments.Common.Caption();
		      this.Load_angularScale1 = new GALDALOR.Instruments.AGauge.AngularScale();
		      this.Load_annular1 = new GALDALOR.Instruments.Common.Annular();
		      this.Load_annular2 = new GALDALOR.Instruments.Common.Annular();
		      this.Load_annularCentreGrey = new GALDALOR.Instruments.Common.Annular();
		      this.Load_needle1 = new GALDALOR.Instruments.AGauge.Needle();
		      this.Load_angularTick1 = new GALDALOR.Instruments.Common.AngularTick();
		      this.Load_angularTick2 = new GALDALOR.Instruments.Common.AngularTick();
		      this.Ign_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Ign_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.Ign_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Ign_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.Ign_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Ign_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Ign_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.Ign_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Ign_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.RPM_RevLimitIndicator_button1 = new System.Windows.Forms.Button();
		      this.AFR_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.AFR_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.AFR_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.AFR_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.AFR_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.AFR_background_band2 = new GALDALOR.Instruments.LGauge.Band();
		      this.AFR_background_band3 = new GALDALOR.Instruments.LGauge.Band();
		      this.AFR_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.AFR_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.AFR_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.TPos_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.TPos_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.TPos_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.TPos_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.TPos_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.TPos_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.TPos_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.TPos_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.TPos_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.EngineTemp_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.EngineTemp_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.EngineTemp_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.EngineTemp_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.EngineTemp_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.EngineTemp_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.EngineTemp_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.EngineTemp_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.EngineTemp_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Enrich_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Enrich_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Enrich_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.Enrich_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Enrich_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Enrich_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.Enrich_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Enrich_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Inj_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Inj_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.Inj_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Inj_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.Inj_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Inj_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Inj_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.Inj_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Inj_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Demo_label1 = new System.Windows.Forms.Label();
		      this.Load_MaxIndicator_button1 = new System.Windows.Forms.Button();
		      this.groupBox2 = new System.Windows.Forms.GroupBox();
		      this.RPM_ShiftIndicator_button1 = new System.Windows.Forms.Button();
		      this.AirTemp_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.AirTemp_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.AirTemp_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.AirTemp_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.AirTemp_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.AirTemp_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.AirTemp_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.AirTemp_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.AirTemp_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.BattV_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.BattV_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.BattV_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.BattV_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.BattV_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.BattV_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.BattV_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.BattV_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.BattV_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.VacBoost_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.OxyV_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Idle_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.Idle_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.Idle_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.Idle_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.Idle_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Idle_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.Idle_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.Idle_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Idle_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.OxyV_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.OxyV_caption1 = new GALDALOR.Instruments.Common.Caption();
		      this.OxyV_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.OxyV_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.OxyV_band2 = new GALDALOR.Instruments.LGauge.Band();
		      this.OxyV_band3 = new GALDALOR.Instruments.LGauge.Band();
		      this.OxyV_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.OxyV_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.OxyV_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.Aux1LED_label1 = new System.Windows.Forms.Label();
		      this.Aux3LED_label1 = new System.Windows.Forms.Label();
		      this.Aux4LED_label1 = new System.Windows.Forms.Label();
		      this.Aux5LED_label1 = new System.Windows.Forms.Label();
		      this.Noise_label1 = new System.Windows.Forms.Label();
		      this.SyncX_label1 = new System.Windows.Forms.Label();
		      this.SyncE_label1 = new System.Windows.Forms.Label();
		      this.BoostPWM_label1 = new System.Windows.Forms.Label();
		      this.CLoop_label1 = new System.Windows.Forms.Label();
		      this.Noise_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.SyncX_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.SyncE_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.BoostPWM_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.ClosedLoopMode_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.AirConRequest_led1 = new GALDALOR.Instruments.LED.LED();
		      this.AirConRequest_label1 = new System.Windows.Forms.Label();
		      this.Aux2LED_label1 = new System.Windows.Forms.Label();
		      this.Aux6LED_label1 = new System.Windows.Forms.Label();
		      this.Aux7LED_label1 = new System.Windows.Forms.Label();
		      this.Aux8LED_label1 = new System.Windows.Forms.Label();
		      this.labelAuxLS = new System.Windows.Forms.Label();
		      this.VehicleSpeed_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.labelSpeed = new System.Windows.Forms.Label();
		      this.Overrun_label1 = new System.Windows.Forms.Label();
		      this.IdleLock_label1 = new System.Windows.Forms.Label();
		      this.IgnLock_label1 = new System.Windows.Forms.Label();
		      this.FloodClear_label1 = new System.Windows.Forms.Label();
		      this.AuxLS8_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector8_led = new GALDALOR.Instruments.LED.LED();
		      this.labelInj = new System.Windows.Forms.Label();
		      this.labelIgn = new System.Windows.Forms.Label();
		      this.AuxHL6_high_led = new GALDALOR.Instruments.LED.LED();
		      this.labelAuxHL = new System.Windows.Forms.Label();
		      this.FuelPumpIndicator_label = new System.Windows.Forms.Label();
		      this.FanIndicator_label = new System.Windows.Forms.Label();
		      this.labelEnrich = new System.Windows.Forms.Label();
		      this.AuxHL6_low_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector7_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector6_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector5_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector4_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector3_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector2_led = new GALDALOR.Instruments.LED.LED();
		      this.Injector1_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition1_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition2_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition3_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition4_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition5_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition6_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition7_led = new GALDALOR.Instruments.LED.LED();
		      this.Ignition8_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS7_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS6_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS5_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS4_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS3_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS2_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxLS1_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL5_high_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL4_high_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL3_high_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL2_high_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL1_high_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL5_low_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL4_low_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL3_low_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL2_low_led = new GALDALOR.Instruments.LED.LED();
		      this.AuxHL1_low_led = new GALDALOR.Instruments.LED.LED();
		      this.DutyMax_label1 = new System.Windows.Forms.Label();
		      this.RPM_numericLed1 = new GALDALOR.Instruments.NumericLed.NumericLed();
		      this.SecondaryActive_label1 = new System.Windows.Forms.Label();
		      this.CaseTemperature_label1 = new System.Windows.Forms.Label();
		      this.IgnitionInputActive_led1 = new GALDALOR.Instruments.LED.LED();
		      this.IgnitionInputActive_label1 = new System.Windows.Forms.Label();
		      this.ECULock_label1 = new System.Windows.Forms.Label();
		      this.Tuning_label1 = new System.Windows.Forms.Label();
		      this.VacBoost_linearTick2 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.VacBoost_linearTick1 = new GALDALOR.Instruments.LGauge.LinearTick();
		      this.VacBoost_foreground_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.VacBoost_background_band1 = new GALDALOR.Instruments.LGauge.Band();
		      this.VacBoost_linearNeedle1 = new GALDALOR.Instruments.LGauge.LinearNeedle();
		      this.VacBoost_linearScale1 = new GALDALOR.Instruments.LGauge.LinearScale();
		      this.VacBoost_lGauge1 = new GALDALOR.Instruments.LGauge.LGauge();
		      this.VacBoost_caption1 = new GALDALOR.Instruments.Common.Caption();
		      (( System.ComponentModel.ISupportInitialize)( this.RPM_aGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Duty_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Load_aGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ign_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AFR_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.TPos_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.EngineTemp_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Inj_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AirTemp_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.BattV_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Idle_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.OxyV_lGauge1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AirConRequest_led1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS8_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector8_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL6_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL6_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector7_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector6_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector5_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector4_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector3_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector2_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector1_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition1_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition2_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition3_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition4_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition5_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition6_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition7_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition8_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS7_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS6_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS5_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS4_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS3_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS2_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS1_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL5_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL4_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL3_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL2_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL1_high_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL5_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL4_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL3_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL2_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL1_low_led )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.IgnitionInputActive_led1 )).BeginInit();
		      (( System.ComponentModel.ISupportInitialize)( this.VacBoost_lGauge1 )).BeginInit();
		      this.SuspendLayout();
		      // 
		      // RPM_aGauge1
		      // 
		      this.RPM_aGauge1.BackColor = System.Drawing.Color.Black;
		      this.RPM_aGauge1.Captions.Add( this.RPM_caption1 );
		      this.RPM_aGauge1.Captions.Add( this.RPM_caption2 );
		      this.RPM_aGauge1.Location = new System.Drawing.Point( 0, 4 );
		      this.RPM_aGauge1.Name = "RPM_aGauge1";
		      this.RPM_aGauge1.RefreshRate = 60;
		      this.RPM_aGauge1.Scales.Add( this.RPM_angularScale1 );
		      this.RPM_aGauge1.Size = new System.Drawing.Size( 150, 150 );
		      this.RPM_aGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.RPM_aGauge1.TabIndex = 1;
		      // 
		      // RPM_caption1
		      // 
		      this.RPM_caption1.Color = System.Drawing.Color.White;
		      this.RPM_caption1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.RPM_caption1.MultilineSpacing = 0F;
		      this.RPM_caption1.Position.X = 0.05F;
		      this.RPM_caption1.Position.Y = 0.25F;
		      this.RPM_caption1.Text = "RPM";
		      // 
		      // RPM_caption2
		      // 
		      this.RPM_caption2.Color = System.Drawing.Color.White;
		      this.RPM_caption2.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.RPM_caption2.MultilineSpacing = 0F;
		      this.RPM_caption2.Position.X = 0F;
		      this.RPM_caption2.Position.Y = -0.3F;
		      this.RPM_caption2.Text = "x 1000";
		      // 
		      // RPM_angularScale1
		      // 
		      this.RPM_angularScale1.Annulars.Add( this.RPM_annularOrange );
		      this.RPM_angularScale1.Annulars.Add( this.RPM_annularRed );
		      this.RPM_angularScale1.Annulars.Add( this.RPM_annularCentreGrey );
		      this.RPM_angularScale1.MaxValue = 8;
		      this.RPM_angularScale1.Needles.Add( this.RPM_needle1 );
		      this.RPM_angularScale1.Position.X = 0F;
		      this.RPM_angularScale1.Position.Y = 0F;
		      this.RPM_angularScale1.StartAngle = 230F;
		      this.RPM_angularScale1.StopAngle = 130F;
		      this.RPM_angularScale1.Ticks.Add( this.RPM_angularTick1 );
		      this.RPM_angularScale1.Ticks.Add( this.RPM_angularTick2 );
		      // 
		      // RPM_annularOrange
		      // 
		      this.RPM_annularOrange.BackColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 255 )))), ((int)( ((byte)( 128 )))), ((int)( ((byte)( 0 )))));
		      this.RPM_annularOrange.InnerRadius = 1.076F;
		      this.RPM_annularOrange.OuterRadius = 1.205F;
		      this.RPM_annularOrange.StartValue = 6;
		      this.RPM_annularOrange.StopValue = 7;
		      // 
		      // RPM_annularRed
		      // 
		      this.RPM_annularRed.BackColor = System.Drawing.Color.Red;
		      this.RPM_annularRed.InnerRadius = 1.076F;
		      this.RPM_annularRed.OuterRadius = 1.205F;
		      this.RPM_annularRed.StartValue = 7;
		      this.RPM_annularRed.StopValue = 8;
		      // 
		      // RPM_annularCentreGrey
		      // 
		      this.RPM_annularCentreGrey.InnerRadius = 0F;
		      this.RPM_annularCentreGrey.OuterRadius = 0.1F;
		      this.RPM_annularCentreGrey.StopValue = 50;
		      // 
		      // RPM_needle1
		      // 
		      this.RPM_needle1.BackColor = System.Drawing.Color.Red;
		      this.RPM_needle1.BorderColor = System.Drawing.Color.Red;
		      this.RPM_needle1.LargeStep = 1;
		      this.RPM_needle1.SnapIncrement = 1;
		      this.RPM_needle1.Style = GALDALOR.Instruments.Common.NeedleStyle.Mirage;
		      this.RPM_needle1.Length = 0.864F;
		      // 
		      // RPM_angularTick1
		      // 
		      this.RPM_angularTick1.BackColor = System.Drawing.Color.White;
		      this.RPM_angularTick1.Delta = 1F;
		      this.RPM_angularTick1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.RPM_angularTick1.LabelColor = System.Drawing.Color.White;
		      this.RPM_angularTick1.InnerRadius = 1.073F;
		      this.RPM_angularTick1.OuterRadius = 1.212F;
		      this.RPM_angularTick1.Width = 0.1F;
		      this.RPM_angularTick1.StopValue = 8;
		      this.RPM_angularTick1.LabelRadius = 0.921F;
		      // 
		      // RPM_angularTick2
		      // 
		      this.RPM_angularTick2.BackColor = System.Drawing.Color.White;
		      this.RPM_angularTick2.Delta = 0.2F;
		      this.RPM_angularTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.RPM_angularTick2.LabelColor = System.Drawing.Color.Black;
		      this.RPM_angularTick2.LabelVisible = false;
		      this.RPM_angularTick2.InnerRadius = 1.123F;
		      this.RPM_angularTick2.OuterRadius = 1.212F;
		      this.RPM_angularTick2.Width = 0.092F;
		      this.RPM_angularTick2.StopValue = 8;
		      this.RPM_angularTick2.LabelRadius = 1F;
		      // 
		      // RPM_ImageCollection1
		      // 
		      this.RPM_ImageCollection1.DataStream = ((GALDALOR.Instruments.Common.XMLDataType)(resources.GetObject("RPM_ImageCollection1.DataStream")));
		      // 
		      // groupBox1
		      // 
		      this.groupBox1.Location = new System.Drawing.Point( 360, 16 );
		      this.groupBox1.Name = "groupBox1";
		      this.groupBox1.Size = new System.Drawing.Size( 200, 700 );
		      this.groupBox1.TabIndex = 2;
		      this.groupBox1.TabStop = false;
		      this.groupBox1.Text = "groupBox1";
		      // 
		      // Duty_lGauge1
		      // 
		      this.Duty_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.Duty_lGauge1.Captions.Add( this.Duty_caption1 );
		      this.Duty_lGauge1.Images = this.RPM_ImageCollection1;
		      this.Duty_lGauge1.Location = new System.Drawing.Point( 160, 304 );
		      this.Duty_lGauge1.Name = "Duty_lGauge1";
		      this.Duty_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.Duty_lGauge1.Scales.Add( this.Duty_linearScale1 );
		      this.Duty_lGauge1.Scales.Add( this.Duty_linearScale1 );
		      this.Duty_lGauge1.Scales.Add( this.Duty_linearScale1 );
		      this.Duty_lGauge1.Size = new System.Drawing.Size( 40, 104 );
		      this.Duty_lGauge1.TabIndex = 4;
		      // 
		      // Duty_caption1
		      // 
		      this.Duty_caption1.Color = System.Drawing.Color.Silver;
		      this.Duty_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Duty_caption1.MultilineSpacing = 0F;
		      this.Duty_caption1.Position.X = 0.2788461F;
		      this.Duty_caption1.Position.Y = 0.02999997F;
		      this.Duty_caption1.Text = "DUTY";
		      this.Duty_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // Duty_linearScale1
		      // 
		      this.Duty_linearScale1.Bands.Add( this.Duty_background_band1 );
		      this.Duty_linearScale1.Bands.Add( this.Duty_foreground_band1 );
		      this.Duty_linearScale1.Bounds.Height = 0.8F;
		      this.Duty_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location")));
		      this.Duty_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.Duty_linearScale1.Bounds.Width = 0.8F;
		      this.Duty_linearScale1.Bounds.X = 0.1F;
		      this.Duty_linearScale1.Bounds.Y = 0.12F;
		      this.Duty_linearScale1.MaxValue = 100;
		      this.Duty_linearScale1.Needles.Add( this.Duty_linearNeedle1 );
		      this.Duty_linearScale1.Ticks.Add( this.Duty_linearTick1 );
		      this.Duty_linearScale1.Ticks.Add( this.Duty_linearTick2 );
		      // 
		      // Duty_background_band1
		      // 
		      this.Duty_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.Duty_background_band1.Inner = 0.55F;
		      this.Duty_background_band1.Outer = 0.99F;
		      this.Duty_background_band1.StartValue = 0;
		      this.Duty_background_band1.StopValue = 100;
		      // 
		      // Duty_foreground_band1
		      // 
		      this.Duty_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.Duty_foreground_band1.Inner = 0.55F;
		      this.Duty_foreground_band1.Outer = 0.99F;
		      this.Duty_foreground_band1.StartValue = 0;
		      this.Duty_foreground_band1.StopValue = 0;
		      // 
		      // Duty_linearNeedle1
		      // 
		      this.Duty_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.Duty_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.Duty_linearNeedle1.MouseControl = false;
		      this.Duty_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.Duty_linearNeedle1.Inner = 0.55F;
		      this.Duty_linearNeedle1.Outer = 0.99F;
		      this.Duty_linearNeedle1.Width = 0.05F;
		      // 
		      // Duty_linearTick1
		      // 
		      this.Duty_linearTick1.AutoCount = 0;
		      this.Duty_linearTick1.BackColor = System.Drawing.Color.White;
		      this.Duty_linearTick1.Color = System.Drawing.Color.White;
		      this.Duty_linearTick1.Delta = 10F;
		      this.Duty_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Duty_linearTick1.Inner = 0.336F;
		      this.Duty_linearTick1.Outer = 0.491F;
		      this.Duty_linearTick1.LabelPosition = 0.155F;
		      this.Duty_linearTick1.StopValue = 100;
		      // 
		      // Duty_linearTick2
		      // 
		      this.Duty_linearTick2.AutoSubCount = 3;
		      this.Duty_linearTick2.BackColor = System.Drawing.Color.White;
		      this.Duty_linearTick2.Color = System.Drawing.Color.White;
		      this.Duty_linearTick2.Delta = 5F;
		      this.Duty_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Duty_linearTick2.LabelVisible = false;
		      this.Duty_linearTick2.Inner = 0.407F;
		      this.Duty_linearTick2.Outer = 0.491F;
		      this.Duty_linearTick2.StopValue = 100;
		      // 
		      // Duty_numericLed1
		      // 
		      this.Duty_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Duty_numericLed1.BackPicture = null;
		      this.Duty_numericLed1.Digits = 3;
		      this.Duty_numericLed1.FixedDecimal = true;
		      this.Duty_numericLed1.ItalicsOffset = 2;
		      this.Duty_numericLed1.Location = new System.Drawing.Point( 160, 408 );
		      this.Duty_numericLed1.Name = "Duty_numericLed1";
		      this.Duty_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Duty_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Duty_numericLed1.SegmentWidth = 2;
		      this.Duty_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.Duty_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Duty_numericLed1.Text = "";
		      // 
		      // Load_numericLed1
		      // 
		      this.Load_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Load_numericLed1.BackPicture = null;
		      this.Load_numericLed1.BorderColor = System.Drawing.Color.Silver;
		      this.Load_numericLed1.BorderWidth = 1;
		      this.Load_numericLed1.Decimals = 0;
		      this.Load_numericLed1.Digits = 3;
		      this.Load_numericLed1.ItalicsOffset = 2;
		      this.Load_numericLed1.Location = new System.Drawing.Point( 56, 242 );
		      this.Load_numericLed1.Name = "Load_numericLed1";
		      this.Load_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Load_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Load_numericLed1.SegmentWidth = 2;
		      this.Load_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.Load_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Load_numericLed1.Text = "";
		      // 
		      // Load_aGauge1
		      // 
		      this.Load_aGauge1.BackColor = System.Drawing.Color.Black;
		      this.Load_aGauge1.Captions.Add( this.Load_caption1 );
		      this.Load_aGauge1.Captions.Add( this.Load_caption2 );
		      this.Load_aGauge1.Images = this.RPM_ImageCollection1;
		      this.Load_aGauge1.Location = new System.Drawing.Point( 0, 148 );
		      this.Load_aGauge1.Name = "Load_aGauge1";
		      this.Load_aGauge1.Scales.Add( this.Load_angularScale1 );
		      this.Load_aGauge1.Size = new System.Drawing.Size( 150, 150 );
		      this.Load_aGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Load_aGauge1.TabIndex = 7;
		      // 
		      // Load_caption1
		      // 
		      this.Load_caption1.Color = System.Drawing.Color.White;
		      this.Load_caption1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Load_caption1.MultilineSpacing = 0F;
		      this.Load_caption1.Position.X = 0F;
		      this.Load_caption1.Position.Y = 0.25F;
		      this.Load_caption1.Text = "Load";
		      // 
		      // Load_caption2
		      // 
		      this.Load_caption2.Color = System.Drawing.Color.White;
		      this.Load_caption2.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Load_caption2.MultilineSpacing = 0F;
		      this.Load_caption2.Position.X = 0F;
		      this.Load_caption2.Position.Y = -0.25F;
		      this.Load_caption2.Text = "%";
		      // 
		      // Load_angularScale1
		      // 
		      this.Load_angularScale1.Annulars.Add( this.Load_annular1 );
		      this.Load_angularScale1.Annulars.Add( this.Load_annular2 );
		      this.Load_angularScale1.Annulars.Add( this.Load_annularCentreGrey );
		      this.Load_angularScale1.MaxValue = 107;
		      this.Load_angularScale1.Needles.Add( this.Load_needle1 );
		      this.Load_angularScale1.Position.X = 0F;
		      this.Load_angularScale1.Position.Y = 0F;
		      this.Load_angularScale1.StartAngle = 230F;
		      this.Load_angularScale1.StopAngle = 130F;
		      this.Load_angularScale1.Ticks.Add( this.Load_angularTick1 );
		      this.Load_angularScale1.Ticks.Add( this.Load_angularTick2 );
		      // 
		      // Load_annular1
		      // 
		      this.Load_annular1.BackColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 255 )))), ((int)( ((byte)( 128 )))), ((int)( ((byte)( 0 )))));
		      this.Load_annular1.InnerRadius = 1.076F;
		      this.Load_annular1.OuterRadius = 1.205F;
		      this.Load_annular1.StartValue = 100;
		      this.Load_annular1.StopValue = 102;
		      // 
		      // Load_annular2
		      // 
		      this.Load_annular2.BackColor = System.Drawing.Color.Red;
		      this.Load_annular2.InnerRadius = 1.076F;
		      this.Load_annular2.OuterRadius = 1.205F;
		      this.Load_annular2.StartValue = 102;
		      this.Load_annular2.StopValue = 107;
		      // 
		      // Load_annularCentreGrey
		      // 
		      this.Load_annularCentreGrey.InnerRadius = 0F;
		      this.Load_annularCentreGrey.OuterRadius = 0.1F;
		      this.Load_annularCentreGrey.StopValue = 200;
		      // 
		      // Load_needle1
		      // 
		      this.Load_needle1.BackColor = System.Drawing.Color.Red;
		      this.Load_needle1.BorderColor = System.Drawing.Color.Red;
		      this.Load_needle1.LargeStep = 1;
		      this.Load_needle1.SnapIncrement = 1;
		      this.Load_needle1.Style = GALDALOR.Instruments.Common.NeedleStyle.Mirage;
		      this.Load_needle1.Length = 0.864F;
		      // 
		      // Load_angularTick1
		      // 
		      this.Load_angularTick1.BackColor = System.Drawing.Color.White;
		      this.Load_angularTick1.Delta = 14F;
		      this.Load_angularTick1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Load_angularTick1.LabelColor = System.Drawing.Color.White;
		      this.Load_angularTick1.InnerRadius = 1.073F;
		      this.Load_angularTick1.OuterRadius = 1.212F;
		      this.Load_angularTick1.Width = 0.1F;
		      this.Load_angularTick1.StopValue = 100;
		      this.Load_angularTick1.LabelRadius = 0.921F;
		      // 
		      // Load_angularTick2
		      // 
		      this.Load_angularTick2.BackColor = System.Drawing.Color.White;
		      this.Load_angularTick2.Delta = 7F;
		      this.Load_angularTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Load_angularTick2.LabelColor = System.Drawing.Color.Black;
		      this.Load_angularTick2.LabelVisible = false;
		      this.Load_angularTick2.InnerRadius = 1.123F;
		      this.Load_angularTick2.OuterRadius = 1.212F;
		      this.Load_angularTick2.Width = 0.092F;
		      this.Load_angularTick2.StopValue = 107;
		      this.Load_angularTick2.LabelRadius = 1F;
		      // 
		      // Ign_numericLed1
		      // 
		      this.Ign_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Ign_numericLed1.BackPicture = null;
		      this.Ign_numericLed1.Digits = 4;
		      this.Ign_numericLed1.FixedDecimal = true;
		      this.Ign_numericLed1.ItalicsOffset = 2;
		      this.Ign_numericLed1.Location = new System.Drawing.Point( 136, 284 );
		      this.Ign_numericLed1.Name = "Ign_numericLed1";
		      this.Ign_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Ign_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Ign_numericLed1.Size = new System.Drawing.Size( 64, 24 );
		      this.Ign_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Ign_numericLed1.Text = "";
		      // 
		      // Ign_lGauge1
		      // 
		      this.Ign_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.Ign_lGauge1.Captions.Add( this.Ign_caption1 );
		      this.Ign_lGauge1.Images = this.RPM_ImageCollection1;
		      this.Ign_lGauge1.Location = new System.Drawing.Point( 160, 148 );
		      this.Ign_lGauge1.Name = "Ign_lGauge1";
		      this.Ign_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.Ign_lGauge1.Scales.Add( this.Ign_linearScale1 );
		      this.Ign_lGauge1.Size = new System.Drawing.Size( 40, 132 );
		      this.Ign_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Ign_lGauge1.TabIndex = 8;
		      // 
		      // Ign_caption1
		      // 
		      this.Ign_caption1.Color = System.Drawing.Color.Silver;
		      this.Ign_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Ign_caption1.MultilineSpacing = 0F;
		      this.Ign_caption1.Position.X = 0.4519231F;
		      this.Ign_caption1.Position.Y = 0.02999997F;
		      this.Ign_caption1.Text = "IGN";
		      this.Ign_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // Ign_linearScale1
		      // 
		      this.Ign_linearScale1.Bands.Add( this.Ign_background_band1 );
		      this.Ign_linearScale1.Bands.Add( this.Ign_foreground_band1 );
		      this.Ign_linearScale1.Bounds.Height = 0.8F;
		      this.Ign_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location1")));
		      this.Ign_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.Ign_linearScale1.Bounds.Width = 0.8F;
		      this.Ign_linearScale1.Bounds.X = 0.1F;
		      this.Ign_linearScale1.Bounds.Y = 0.1F;
		      this.Ign_linearScale1.IsMinValueNegative = true;
		      this.Ign_linearScale1.MaxValue = 80;
		      this.Ign_linearScale1.MinValue = -10;
		      this.Ign_linearScale1.Needles.Add( this.Ign_linearNeedle1 );
		      this.Ign_linearScale1.Ticks.Add( this.Ign_linearTick1 );
		      this.Ign_linearScale1.Ticks.Add( this.Ign_linearTick2 );
		      // 
		      // Ign_background_band1
		      // 
		      this.Ign_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.Ign_background_band1.IsStartValueNegative = true;
		      this.Ign_background_band1.Inner = 0.55F;
		      this.Ign_background_band1.Outer = 0.99F;
		      this.Ign_background_band1.StartValue = -10;
		      this.Ign_background_band1.StopValue = 80;
		      // 
		      // Ign_foreground_band1
		      // 
		      this.Ign_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.Ign_foreground_band1.IsStartValueNegative = true;
		      this.Ign_foreground_band1.IsStopValueNegative = true;
		      this.Ign_foreground_band1.Inner = 0.55F;
		      this.Ign_foreground_band1.Outer = 0.99F;
		      this.Ign_foreground_band1.StartValue = -10;
		      this.Ign_foreground_band1.StopValue = -10;
		      // 
		      // Ign_linearNeedle1
		      // 
		      this.Ign_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.Ign_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.Ign_linearNeedle1.IsValueNegative = true;
		      this.Ign_linearNeedle1.MouseControl = false;
		      this.Ign_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.Ign_linearNeedle1.Inner = 0.55F;
		      this.Ign_linearNeedle1.Outer = 0.99F;
		      this.Ign_linearNeedle1.Value = -10;
		      this.Ign_linearNeedle1.Width = 0.05F;
		      // 
		      // Ign_linearTick1
		      // 
		      this.Ign_linearTick1.AutoCount = 0;
		      this.Ign_linearTick1.BackColor = System.Drawing.Color.White;
		      this.Ign_linearTick1.Color = System.Drawing.Color.White;
		      this.Ign_linearTick1.Delta = 10F;
		      this.Ign_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Ign_linearTick1.IsStartValueNegative = true;
		      this.Ign_linearTick1.Inner = 0.336F;
		      this.Ign_linearTick1.Outer = 0.491F;
		      this.Ign_linearTick1.LabelPosition = 0.155F;
		      this.Ign_linearTick1.StartValue = -10;
		      this.Ign_linearTick1.StopValue = 80;
		      // 
		      // Ign_linearTick2
		      // 
		      this.Ign_linearTick2.AutoSubCount = 3;
		      this.Ign_linearTick2.BackColor = System.Drawing.Color.White;
		      this.Ign_linearTick2.Color = System.Drawing.Color.White;
		      this.Ign_linearTick2.Delta = 5F;
		      this.Ign_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Ign_linearTick2.IsStartValueNegative = true;
		      this.Ign_linearTick2.LabelVisible = false;
		      this.Ign_linearTick2.Inner = 0.407F;
		      this.Ign_linearTick2.Outer = 0.491F;
		      this.Ign_linearTick2.StartValue = -10;
		      this.Ign_linearTick2.StopValue = 80;
		      // 
		      // RPM_RevLimitIndicator_button1
		      // 
		      this.RPM_RevLimitIndicator_button1.BackColor = System.Drawing.Color.Red;
		      this.RPM_RevLimitIndicator_button1.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel,  ((byte)( 0 )));
		      this.RPM_RevLimitIndicator_button1.ForeColor = System.Drawing.Color.Black;
		      this.RPM_RevLimitIndicator_button1.Location = new System.Drawing.Point( 48, 36 );
		      this.RPM_RevLimitIndicator_button1.Name = "RPM_RevLimitIndicator_button1";
		      this.RPM_RevLimitIndicator_button1.Size = new System.Drawing.Size( 56, 20 );
		      this.RPM_RevLimitIndicator_button1.TabIndex = 11;
		      this.RPM_RevLimitIndicator_button1.Text = "REVLIMIT";
		      this.RPM_RevLimitIndicator_button1.UseVisualStyleBackColor = false;
		      this.RPM_RevLimitIndicator_button1.Visible = false;
		      // 
		      // AFR_numericLed1
		      // 
		      this.AFR_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.AFR_numericLed1.BackPicture = null;
		      this.AFR_numericLed1.Decimals = 2;
		      this.AFR_numericLed1.Digits = 3;
		      this.AFR_numericLed1.FixedDecimal = false;
		      this.AFR_numericLed1.ItalicsOffset = 2;
		      this.AFR_numericLed1.Location = new System.Drawing.Point( 0, 532 );
		      this.AFR_numericLed1.Name = "AFR_numericLed1";
		      this.AFR_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.AFR_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.AFR_numericLed1.SegmentWidth = 2;
		      this.AFR_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.AFR_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.AFR_numericLed1.Text = "";
		      // 
		      // AFR_lGauge1
		      // 
		      this.AFR_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.AFR_lGauge1.Captions.Add( this.AFR_caption1 );
		      this.AFR_lGauge1.Images = this.RPM_ImageCollection1;
		      this.AFR_lGauge1.Location = new System.Drawing.Point( 0, 432 );
		      this.AFR_lGauge1.Name = "AFR_lGauge1";
		      this.AFR_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.AFR_lGauge1.Scales.Add( this.AFR_linearScale1 );
		      this.AFR_lGauge1.Size = new System.Drawing.Size( 40, 98 );
		      this.AFR_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.AFR_lGauge1.TabIndex = 18;
		      // 
		      // AFR_caption1
		      // 
		      this.AFR_caption1.Color = System.Drawing.Color.Silver;
		      this.AFR_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.AFR_caption1.MultilineSpacing = 0F;
		      this.AFR_caption1.Position.X = 0.3076923F;
		      this.AFR_caption1.Position.Y = 0.06F;
		      this.AFR_caption1.Text = "AFR1";
		      this.AFR_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // AFR_linearScale1
		      // 
		      this.AFR_linearScale1.Bands.Add( this.AFR_background_band1 );
		      this.AFR_linearScale1.Bands.Add( this.AFR_background_band2 );
		      this.AFR_linearScale1.Bands.Add( this.AFR_background_band3 );
		      this.AFR_linearScale1.Bounds.Height = 0.8F;
		      this.AFR_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location2")));
		      this.AFR_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.AFR_linearScale1.Bounds.Width = 0.8F;
		      this.AFR_linearScale1.Bounds.X = 0.1F;
		      this.AFR_linearScale1.Bounds.Y = 0.16F;
		      this.AFR_linearScale1.MaxValue = 18;
		      this.AFR_linearScale1.MinValue = 10;
		      this.AFR_linearScale1.Needles.Add( this.AFR_linearNeedle1 );
		      this.AFR_linearScale1.Ticks.Add( this.AFR_linearTick1 );
		      this.AFR_linearScale1.Ticks.Add( this.AFR_linearTick2 );
		      // 
		      // AFR_background_band1
		      // 
		      this.AFR_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.AFR_background_band1.Inner = 0.55F;
		      this.AFR_background_band1.Outer = 0.99F;
		      this.AFR_background_band1.StartValue = 12;
		      this.AFR_background_band1.StopValue = 16;
		      // 
		      // AFR_background_band2
		      // 
		      this.AFR_background_band2.BackColor = System.Drawing.Color.Green;
		      this.AFR_background_band2.Inner = 0.55F;
		      this.AFR_background_band2.Outer = 0.99F;
		      this.AFR_background_band2.StartValue = 10;
		      this.AFR_background_band2.StopValue = 12;
		      // 
		      // AFR_background_band3
		      // 
		      this.AFR_background_band3.BackColor = System.Drawing.Color.Crimson;
		      this.AFR_background_band3.Inner = 0.55F;
		      this.AFR_background_band3.Outer = 0.99F;
		      this.AFR_background_band3.StartValue = 16;
		      this.AFR_background_band3.StopValue = 18;
		      // 
		      // AFR_linearNeedle1
		      // 
		      this.AFR_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.AFR_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.AFR_linearNeedle1.MouseControl = false;
		      this.AFR_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar;
		      this.AFR_linearNeedle1.Inner = 0.97F;
		      this.AFR_linearNeedle1.Outer = 0.55F;
		      this.AFR_linearNeedle1.Value = 10;
		      this.AFR_linearNeedle1.Width = 0.3F;
		      // 
		      // AFR_linearTick1
		      // 
		      this.AFR_linearTick1.AutoCount = 0;
		      this.AFR_linearTick1.BackColor = System.Drawing.Color.White;
		      this.AFR_linearTick1.Color = System.Drawing.Color.White;
		      this.AFR_linearTick1.Delta = 2F;
		      this.AFR_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.AFR_linearTick1.Inner = 0.336F;
		      this.AFR_linearTick1.Outer = 0.491F;
		      this.AFR_linearTick1.LabelPosition = 0.155F;
		      this.AFR_linearTick1.StartValue = 10;
		      this.AFR_linearTick1.StopValue = 18;
		      // 
		      // AFR_linearTick2
		      // 
		      this.AFR_linearTick2.AutoCount = 0;
		      this.AFR_linearTick2.BackColor = System.Drawing.Color.White;
		      this.AFR_linearTick2.Color = System.Drawing.Color.White;
		      this.AFR_linearTick2.Delta = 0.5F;
		      this.AFR_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.AFR_linearTick2.LabelVisible = false;
		      this.AFR_linearTick2.Inner = 0.407F;
		      this.AFR_linearTick2.Outer = 0.491F;
		      this.AFR_linearTick2.StartValue = 10;
		      this.AFR_linearTick2.StopValue = 18;
		      // 
		      // TPos_numericLed1
		      // 
		      this.TPos_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.TPos_numericLed1.BackPicture = null;
		      this.TPos_numericLed1.Decimals = 0;
		      this.TPos_numericLed1.Digits = 3;
		      this.TPos_numericLed1.FixedDecimal = true;
		      this.TPos_numericLed1.ItalicsOffset = 2;
		      this.TPos_numericLed1.Location = new System.Drawing.Point( 40, 408 );
		      this.TPos_numericLed1.Name = "TPos_numericLed1";
		      this.TPos_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.TPos_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.TPos_numericLed1.SegmentWidth = 2;
		      this.TPos_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.TPos_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.TPos_numericLed1.Text = "";
		      // 
		      // TPos_lGauge1
		      // 
		      this.TPos_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.TPos_lGauge1.Captions.Add( this.TPos_caption1 );
		      this.TPos_lGauge1.Images = this.RPM_ImageCollection1;
		      this.TPos_lGauge1.Location = new System.Drawing.Point( 40, 304 );
		      this.TPos_lGauge1.Name = "TPos_lGauge1";
		      this.TPos_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.TPos_lGauge1.Scales.Add( this.TPos_linearScale1 );
		      this.TPos_lGauge1.Size = new System.Drawing.Size( 40, 104 );
		      this.TPos_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.TPos_lGauge1.TabIndex = 21;
		      // 
		      // TPos_caption1
		      // 
		      this.TPos_caption1.Color = System.Drawing.Color.Silver;
		      this.TPos_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.TPos_caption1.MultilineSpacing = 0F;
		      this.TPos_caption1.Position.X = 0.3461539F;
		      this.TPos_caption1.Position.Y = 0.02999997F;
		      this.TPos_caption1.Text = "TPOS";
		      this.TPos_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // TPos_linearScale1
		      // 
		      this.TPos_linearScale1.Bands.Add( this.TPos_background_band1 );
		      this.TPos_linearScale1.Bands.Add( this.TPos_foreground_band1 );
		      this.TPos_linearScale1.Bounds.Height = 0.8F;
		      this.TPos_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location3")));
		      this.TPos_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.TPos_linearScale1.Bounds.Width = 0.8F;
		      this.TPos_linearScale1.Bounds.X = 0.1F;
		      this.TPos_linearScale1.Bounds.Y = 0.12F;
		      this.TPos_linearScale1.MaxValue = 107;
		      this.TPos_linearScale1.Needles.Add( this.TPos_linearNeedle1 );
		      this.TPos_linearScale1.Ticks.Add( this.TPos_linearTick1 );
		      this.TPos_linearScale1.Ticks.Add( this.TPos_linearTick2 );
		      // 
		      // TPos_background_band1
		      // 
		      this.TPos_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.TPos_background_band1.Inner = 0.55F;
		      this.TPos_background_band1.Outer = 0.99F;
		      this.TPos_background_band1.StartValue = 0;
		      this.TPos_background_band1.StopValue = 107;
		      // 
		      // TPos_foreground_band1
		      // 
		      this.TPos_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.TPos_foreground_band1.Inner = 0.55F;
		      this.TPos_foreground_band1.Outer = 0.99F;
		      this.TPos_foreground_band1.StartValue = 0;
		      this.TPos_foreground_band1.StopValue = 0;
		      // 
		      // TPos_linearNeedle1
		      // 
		      this.TPos_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.TPos_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.TPos_linearNeedle1.MouseControl = false;
		      this.TPos_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.TPos_linearNeedle1.Inner = 0.55F;
		      this.TPos_linearNeedle1.Outer = 0.99F;
		      this.TPos_linearNeedle1.Width = 0.05F;
		      // 
		      // TPos_linearTick1
		      // 
		      this.TPos_linearTick1.AutoCount = 0;
		      this.TPos_linearTick1.AutoTick = false;
		      this.TPos_linearTick1.BackColor = System.Drawing.Color.White;
		      this.TPos_linearTick1.Color = System.Drawing.Color.White;
		      this.TPos_linearTick1.Delta = 10F;
		      this.TPos_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.TPos_linearTick1.Inner = 0.336F;
		      this.TPos_linearTick1.Outer = 0.491F;
		      this.TPos_linearTick1.LabelPosition = 0.155F;
		      this.TPos_linearTick1.StopValue = 100;
		      // 
		      // TPos_linearTick2
		      // 
		      this.TPos_linearTick2.AutoSubCount = 3;
		      this.TPos_linearTick2.AutoTick = false;
		      this.TPos_linearTick2.BackColor = System.Drawing.Color.White;
		      this.TPos_linearTick2.Color = System.Drawing.Color.White;
		      this.TPos_linearTick2.Delta = 5F;
		      this.TPos_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.TPos_linearTick2.LabelVisible = false;
		      this.TPos_linearTick2.Inner = 0.407F;
		      this.TPos_linearTick2.Outer = 0.491F;
		      this.TPos_linearTick2.StopValue = 105;
		      // 
		      // EngineTemp_numericLed1
		      // 
		      this.EngineTemp_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.EngineTemp_numericLed1.BackPicture = null;
		      this.EngineTemp_numericLed1.Decimals = 0;
		      this.EngineTemp_numericLed1.Digits = 3;
		      this.EngineTemp_numericLed1.FixedDecimal = true;
		      this.EngineTemp_numericLed1.ItalicsOffset = 2;
		      this.EngineTemp_numericLed1.Location = new System.Drawing.Point( 80, 408 );
		      this.EngineTemp_numericLed1.Name = "EngineTemp_numericLed1";
		      this.EngineTemp_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.EngineTemp_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.EngineTemp_numericLed1.SegmentWidth = 2;
		      this.EngineTemp_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.EngineTemp_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.EngineTemp_numericLed1.Text = "";
		      // 
		      // EngineTemp_lGauge1
		      // 
		      this.EngineTemp_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.EngineTemp_lGauge1.Captions.Add( this.EngineTemp_caption1 );
		      this.EngineTemp_lGauge1.Images = this.RPM_ImageCollection1;
		      this.EngineTemp_lGauge1.Location = new System.Drawing.Point( 80, 304 );
		      this.EngineTemp_lGauge1.Name = "EngineTemp_lGauge1";
		      this.EngineTemp_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.EngineTemp_lGauge1.Scales.Add( this.EngineTemp_linearScale1 );
		      this.EngineTemp_lGauge1.Size = new System.Drawing.Size( 40, 104 );
		      this.EngineTemp_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.EngineTemp_lGauge1.TabIndex = 23;
		      // 
		      // EngineTemp_caption1
		      // 
		      this.EngineTemp_caption1.Color = System.Drawing.Color.Silver;
		      this.EngineTemp_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.EngineTemp_caption1.MultilineSpacing = 0F;
		      this.EngineTemp_caption1.Position.X = 0.25F;
		      this.EngineTemp_caption1.Position.Y = 0.02999997F;
		      this.EngineTemp_caption1.Text = "ENG-T";
		      this.EngineTemp_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // EngineTemp_linearScale1
		      // 
		      this.EngineTemp_linearScale1.Bands.Add( this.EngineTemp_background_band1 );
		      this.EngineTemp_linearScale1.Bands.Add( this.EngineTemp_foreground_band1 );
		      this.EngineTemp_linearScale1.Bounds.Height = 0.8F;
		      this.EngineTemp_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location4")));
		      this.EngineTemp_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.EngineTemp_linearScale1.Bounds.Width = 0.8F;
		      this.EngineTemp_linearScale1.Bounds.X = 0.1F;
		      this.EngineTemp_linearScale1.Bounds.Y = 0.12F;
		      this.EngineTemp_linearScale1.IsMinValueNegative = true;
		      this.EngineTemp_linearScale1.MaxValue = 150;
		      this.EngineTemp_linearScale1.MinValue = -20;
		      this.EngineTemp_linearScale1.Needles.Add( this.EngineTemp_linearNeedle1 );
		      this.EngineTemp_linearScale1.Ticks.Add( this.EngineTemp_linearTick1 );
		      this.EngineTemp_linearScale1.Ticks.Add( this.EngineTemp_linearTick2 );
		      // 
		      // EngineTemp_background_band1
		      // 
		      this.EngineTemp_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.EngineTemp_background_band1.IsStartValueNegative = true;
		      this.EngineTemp_background_band1.Inner = 0.55F;
		      this.EngineTemp_background_band1.Outer = 0.99F;
		      this.EngineTemp_background_band1.StartValue = -20;
		      this.EngineTemp_background_band1.StopValue = 150;
		      // 
		      // EngineTemp_foreground_band1
		      // 
		      this.EngineTemp_foreground_band1.BackColor = System.Drawing.Color.DeepSkyBlue;
		      this.EngineTemp_foreground_band1.IsStartValueNegative = true;
		      this.EngineTemp_foreground_band1.IsStopValueNegative = true;
		      this.EngineTemp_foreground_band1.Inner = 0.55F;
		      this.EngineTemp_foreground_band1.Outer = 0.99F;
		      this.EngineTemp_foreground_band1.StartValue = -20;
		      this.EngineTemp_foreground_band1.StopValue = -20;
		      // 
		      // EngineTemp_linearNeedle1
		      // 
		      this.EngineTemp_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.EngineTemp_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.EngineTemp_linearNeedle1.IsValueNegative = true;
		      this.EngineTemp_linearNeedle1.MouseControl = false;
		      this.EngineTemp_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.EngineTemp_linearNeedle1.Inner = 0.55F;
		      this.EngineTemp_linearNeedle1.Outer = 0.99F;
		      this.EngineTemp_linearNeedle1.Value = -20;
		      this.EngineTemp_linearNeedle1.Width = 0.05F;
		      // 
		      // EngineTemp_linearTick1
		      // 
		      this.EngineTemp_linearTick1.AutoCount = 0;
		      this.EngineTemp_linearTick1.AutoTick = false;
		      this.EngineTemp_linearTick1.BackColor = System.Drawing.Color.White;
		      this.EngineTemp_linearTick1.Color = System.Drawing.Color.White;
		      this.EngineTemp_linearTick1.Delta = 20F;
		      this.EngineTemp_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.EngineTemp_linearTick1.IsStartValueNegative = true;
		      this.EngineTemp_linearTick1.Inner = 0.336F;
		      this.EngineTemp_linearTick1.Outer = 0.491F;
		      this.EngineTemp_linearTick1.LabelPosition = 0.155F;
		      this.EngineTemp_linearTick1.StartValue = -20;
		      this.EngineTemp_linearTick1.StopValue = 140;
		      // 
		      // EngineTemp_linearTick2
		      // 
		      this.EngineTemp_linearTick2.AutoSubCount = 3;
		      this.EngineTemp_linearTick2.AutoTick = false;
		      this.EngineTemp_linearTick2.BackColor = System.Drawing.Color.White;
		      this.EngineTemp_linearTick2.Color = System.Drawing.Color.White;
		      this.EngineTemp_linearTick2.Delta = 10F;
		      this.EngineTemp_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.EngineTemp_linearTick2.IsStartValueNegative = true;
		      this.EngineTemp_linearTick2.LabelVisible = false;
		      this.EngineTemp_linearTick2.Inner = 0.407F;
		      this.EngineTemp_linearTick2.Outer = 0.491F;
		      this.EngineTemp_linearTick2.StartValue = -20;
		      this.EngineTemp_linearTick2.StopValue = 150;
		      // 
		      // Enrich_numericLed1
		      // 
		      this.Enrich_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Enrich_numericLed1.BackPicture = null;
		      this.Enrich_numericLed1.Digits = 3;
		      this.Enrich_numericLed1.FixedDecimal = true;
		      this.Enrich_numericLed1.ItalicsOffset = 2;
		      this.Enrich_numericLed1.Location = new System.Drawing.Point( 160, 440 );
		      this.Enrich_numericLed1.Name = "Enrich_numericLed1";
		      this.Enrich_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Enrich_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Enrich_numericLed1.SegmentWidth = 2;
		      this.Enrich_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.Enrich_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Enrich_numericLed1.Text = "";
		      // 
		      // Enrich_caption1
		      // 
		      this.Enrich_caption1.Color = System.Drawing.Color.Silver;
		      this.Enrich_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Enrich_caption1.MultilineSpacing = 0F;
		      this.Enrich_caption1.Position.X = 0F;
		      this.Enrich_caption1.Position.Y = 0F;
		      this.Enrich_caption1.Text = "ENRICH";
		      // 
		      // Enrich_linearScale1
		      // 
		      this.Enrich_linearScale1.Bands.Add( this.Enrich_background_band1 );
		      this.Enrich_linearScale1.Bands.Add( this.Enrich_foreground_band1 );
		      this.Enrich_linearScale1.Bounds.Height = 0.8F;
		      this.Enrich_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location5")));
		      this.Enrich_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.Enrich_linearScale1.Bounds.Width = 0.8F;
		      this.Enrich_linearScale1.Bounds.X = 0.1F;
		      this.Enrich_linearScale1.Bounds.Y = 0.1F;
		      this.Enrich_linearScale1.MaxValue = 64;
		      this.Enrich_linearScale1.Needles.Add( this.Enrich_linearNeedle1 );
		      this.Enrich_linearScale1.Ticks.Add( this.Enrich_linearTick1 );
		      this.Enrich_linearScale1.Ticks.Add( this.Enrich_linearTick2 );
		      // 
		      // Enrich_background_band1
		      // 
		      this.Enrich_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.Enrich_background_band1.Inner = 0.55F;
		      this.Enrich_background_band1.Outer = 0.99F;
		      this.Enrich_background_band1.StartValue = 0;
		      this.Enrich_background_band1.StopValue = 64;
		      // 
		      // Enrich_foreground_band1
		      // 
		      this.Enrich_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.Enrich_foreground_band1.Inner = 0.55F;
		      this.Enrich_foreground_band1.Outer = 0.99F;
		      this.Enrich_foreground_band1.StartValue = 0;
		      this.Enrich_foreground_band1.StopValue = 0;
		      // 
		      // Enrich_linearNeedle1
		      // 
		      this.Enrich_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.Enrich_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.Enrich_linearNeedle1.MouseControl = false;
		      this.Enrich_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.Enrich_linearNeedle1.Inner = 0.55F;
		      this.Enrich_linearNeedle1.Outer = 0.99F;
		      this.Enrich_linearNeedle1.Width = 0.05F;
		      // 
		      // Enrich_linearTick1
		      // 
		      this.Enrich_linearTick1.AutoCount = 0;
		      this.Enrich_linearTick1.AutoTick = false;
		      this.Enrich_linearTick1.BackColor = System.Drawing.Color.White;
		      this.Enrich_linearTick1.Color = System.Drawing.Color.White;
		      this.Enrich_linearTick1.Delta = 10F;
		      this.Enrich_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Enrich_linearTick1.Inner = 0.336F;
		      this.Enrich_linearTick1.Outer = 0.491F;
		      this.Enrich_linearTick1.LabelPosition = 0.155F;
		      this.Enrich_linearTick1.StopValue = 60;
		      // 
		      // Enrich_linearTick2
		      // 
		      this.Enrich_linearTick2.AutoSubCount = 3;
		      this.Enrich_linearTick2.AutoTick = false;
		      this.Enrich_linearTick2.BackColor = System.Drawing.Color.White;
		      this.Enrich_linearTick2.Color = System.Drawing.Color.White;
		      this.Enrich_linearTick2.Delta = 5F;
		      this.Enrich_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Enrich_linearTick2.LabelVisible = false;
		      this.Enrich_linearTick2.Inner = 0.407F;
		      this.Enrich_linearTick2.Outer = 0.491F;
		      this.Enrich_linearTick2.StopValue = 64;
		      // 
		      // Inj_numericLed1
		      // 
		      this.Inj_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Inj_numericLed1.BackPicture = null;
		      this.Inj_numericLed1.Digits = 3;
		      this.Inj_numericLed1.FixedDecimal = true;
		      this.Inj_numericLed1.ItalicsOffset = 2;
		      this.Inj_numericLed1.Location = new System.Drawing.Point( 152, 128 );
		      this.Inj_numericLed1.Name = "Inj_numericLed1";
		      this.Inj_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Inj_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Inj_numericLed1.Size = new System.Drawing.Size( 48, 26 );
		      this.Inj_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Inj_numericLed1.Text = "";
		      // 
		      // Inj_lGauge1
		      // 
		      this.Inj_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.Inj_lGauge1.Captions.Add( this.Inj_caption1 );
		      this.Inj_lGauge1.Images = this.RPM_ImageCollection1;
		      this.Inj_lGauge1.Location = new System.Drawing.Point( 160, 0 );
		      this.Inj_lGauge1.Name = "Inj_lGauge1";
		      this.Inj_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.Inj_lGauge1.Scales.Add( this.Inj_linearScale1 );
		      this.Inj_lGauge1.Size = new System.Drawing.Size( 40, 129 );
		      this.Inj_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Inj_lGauge1.TabIndex = 29;
		      // 
		      // Inj_caption1
		      // 
		      this.Inj_caption1.Color = System.Drawing.Color.Silver;
		      this.Inj_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Inj_caption1.MultilineSpacing = 0F;
		      this.Inj_caption1.Position.X = 0.3076923F;
		      this.Inj_caption1.Position.Y = 0.06F;
		      this.Inj_caption1.Text = "INJ 1";
		      this.Inj_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // Inj_linearScale1
		      // 
		      this.Inj_linearScale1.Bands.Add( this.Inj_background_band1 );
		      this.Inj_linearScale1.Bands.Add( this.Inj_foreground_band1 );
		      this.Inj_linearScale1.Bounds.Height = 0.8F;
		      this.Inj_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location6")));
		      this.Inj_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.Inj_linearScale1.Bounds.Width = 0.8F;
		      this.Inj_linearScale1.Bounds.X = 0.1F;
		      this.Inj_linearScale1.Bounds.Y = 0.12F;
		      this.Inj_linearScale1.MaxValue = 32;
		      this.Inj_linearScale1.Needles.Add( this.Inj_linearNeedle1 );
		      this.Inj_linearScale1.Ticks.Add( this.Inj_linearTick1 );
		      this.Inj_linearScale1.Ticks.Add( this.Inj_linearTick2 );
		      // 
		      // Inj_background_band1
		      // 
		      this.Inj_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.Inj_background_band1.Inner = 0.55F;
		      this.Inj_background_band1.Outer = 0.99F;
		      this.Inj_background_band1.StartValue = 0;
		      this.Inj_background_band1.StopValue = 32;
		      // 
		      // Inj_foreground_band1
		      // 
		      this.Inj_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.Inj_foreground_band1.Inner = 0.55F;
		      this.Inj_foreground_band1.Outer = 0.99F;
		      this.Inj_foreground_band1.StartValue = 0;
		      this.Inj_foreground_band1.StopValue = 0;
		      // 
		      // Inj_linearNeedle1
		      // 
		      this.Inj_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.Inj_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.Inj_linearNeedle1.MouseControl = false;
		      this.Inj_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.Inj_linearNeedle1.Inner = 0.55F;
		      this.Inj_linearNeedle1.Outer = 0.99F;
		      this.Inj_linearNeedle1.Width = 0.05F;
		      // 
		      // Inj_linearTick1
		      // 
		      this.Inj_linearTick1.AutoCount = 0;
		      this.Inj_linearTick1.AutoTick = false;
		      this.Inj_linearTick1.BackColor = System.Drawing.Color.White;
		      this.Inj_linearTick1.Color = System.Drawing.Color.White;
		      this.Inj_linearTick1.Delta = 5F;
		      this.Inj_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Inj_linearTick1.Inner = 0.336F;
		      this.Inj_linearTick1.Outer = 0.491F;
		      this.Inj_linearTick1.LabelPosition = 0.155F;
		      this.Inj_linearTick1.StopValue = 32;
		      // 
		      // Inj_linearTick2
		      // 
		      this.Inj_linearTick2.AutoSubCount = 3;
		      this.Inj_linearTick2.AutoTick = false;
		      this.Inj_linearTick2.BackColor = System.Drawing.Color.White;
		      this.Inj_linearTick2.Color = System.Drawing.Color.White;
		      this.Inj_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Inj_linearTick2.LabelVisible = false;
		      this.Inj_linearTick2.Inner = 0.407F;
		      this.Inj_linearTick2.Outer = 0.491F;
		      this.Inj_linearTick2.StopValue = 32;
		      // 
		      // Demo_label1
		      // 
		      this.Demo_label1.Location = new System.Drawing.Point( 244, 20 );
		      this.Demo_label1.Name = "Demo_label1";
		      this.Demo_label1.Size = new System.Drawing.Size( 76, 24 );
		      this.Demo_label1.TabIndex = 31;
		      this.Demo_label1.Text = "Demo Slider";
		      // 
		      // Load_MaxIndicator_button1
		      // 
		      this.Load_MaxIndicator_button1.BackColor = System.Drawing.Color.Red;
		      this.Load_MaxIndicator_button1.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel,  ((byte)( 0 )));
		      this.Load_MaxIndicator_button1.Location = new System.Drawing.Point( 49, 182 );
		      this.Load_MaxIndicator_button1.Name = "Load_MaxIndicator_button1";
		      this.Load_MaxIndicator_button1.Size = new System.Drawing.Size( 56, 20 );
		      this.Load_MaxIndicator_button1.TabIndex = 32;
		      this.Load_MaxIndicator_button1.Text = "> 102 %";
		      this.Load_MaxIndicator_button1.UseVisualStyleBackColor = false;
		      this.Load_MaxIndicator_button1.Visible = false;
		      // 
		      // groupBox2
		      // 
		      this.groupBox2.Location = new System.Drawing.Point( 360, 16 );
		      this.groupBox2.Name = "groupBox2";
		      this.groupBox2.Size = new System.Drawing.Size( 200, 460 );
		      this.groupBox2.TabIndex = 3;
		      this.groupBox2.TabStop = false;
		      this.groupBox2.Text = "groupBox2";
		      // 
		      // RPM_ShiftIndicator_button1
		      // 
		      this.RPM_ShiftIndicator_button1.BackColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 255 )))), ((int)( ((byte)( 128 )))), ((int)( ((byte)( 0 )))));
		      this.RPM_ShiftIndicator_button1.Font = new System.Drawing.Font( "Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel,  ((byte)( 0 )));
		      this.RPM_ShiftIndicator_button1.Location = new System.Drawing.Point( 48, 36 );
		      this.RPM_ShiftIndicator_button1.Name = "RPM_ShiftIndicator_button1";
		      this.RPM_ShiftIndicator_button1.Size = new System.Drawing.Size( 56, 20 );
		      this.RPM_ShiftIndicator_button1.TabIndex = 32;
		      this.RPM_ShiftIndicator_button1.Text = "SHIFT";
		      this.RPM_ShiftIndicator_button1.UseVisualStyleBackColor = false;
		      this.RPM_ShiftIndicator_button1.Visible = false;
		      // 
		      // AirTemp_numericLed1
		      // 
		      this.AirTemp_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.AirTemp_numericLed1.BackPicture = null;
		      this.AirTemp_numericLed1.Decimals = 0;
		      this.AirTemp_numericLed1.Digits = 3;
		      this.AirTemp_numericLed1.FixedDecimal = true;
		      this.AirTemp_numericLed1.ItalicsOffset = 2;
		      this.AirTemp_numericLed1.Location = new System.Drawing.Point( 120, 408 );
		      this.AirTemp_numericLed1.Name = "AirTemp_numericLed1";
		      this.AirTemp_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.AirTemp_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.AirTemp_numericLed1.SegmentWidth = 2;
		      this.AirTemp_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.AirTemp_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.AirTemp_numericLed1.Text = "";
		      // 
		      // AirTemp_lGauge1
		      // 
		      this.AirTemp_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.AirTemp_lGauge1.Captions.Add( this.AirTemp_caption1 );
		      this.AirTemp_lGauge1.Images = this.RPM_ImageCollection1;
		      this.AirTemp_lGauge1.Location = new System.Drawing.Point( 120, 304 );
		      this.AirTemp_lGauge1.Name = "AirTemp_lGauge1";
		      this.AirTemp_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.AirTemp_lGauge1.Scales.Add( this.AirTemp_linearScale1 );
		      this.AirTemp_lGauge1.Size = new System.Drawing.Size( 40, 104 );
		      this.AirTemp_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.AirTemp_lGauge1.TabIndex = 44;
		      // 
		      // AirTemp_caption1
		      // 
		      this.AirTemp_caption1.Color = System.Drawing.Color.Silver;
		      this.AirTemp_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.AirTemp_caption1.MultilineSpacing = 0F;
		      this.AirTemp_caption1.Position.X = 0.3076923F;
		      this.AirTemp_caption1.Position.Y = 0.02999997F;
		      this.AirTemp_caption1.Text = "AIR-T";
		      this.AirTemp_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // AirTemp_linearScale1
		      // 
		      this.AirTemp_linearScale1.Bands.Add( this.AirTemp_background_band1 );
		      this.AirTemp_linearScale1.Bands.Add( this.AirTemp_foreground_band1 );
		      this.AirTemp_linearScale1.Bounds.Height = 0.8F;
		      this.AirTemp_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location7")));
		      this.AirTemp_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.AirTemp_linearScale1.Bounds.Width = 0.8F;
		      this.AirTemp_linearScale1.Bounds.X = 0.1F;
		      this.AirTemp_linearScale1.Bounds.Y = 0.12F;
		      this.AirTemp_linearScale1.IsMinValueNegative = true;
		      this.AirTemp_linearScale1.MaxValue = 150;
		      this.AirTemp_linearScale1.MinValue = -20;
		      this.AirTemp_linearScale1.Needles.Add( this.AirTemp_linearNeedle1 );
		      this.AirTemp_linearScale1.Ticks.Add( this.AirTemp_linearTick1 );
		      this.AirTemp_linearScale1.Ticks.Add( this.AirTemp_linearTick2 );
		      // 
		      // AirTemp_background_band1
		      // 
		      this.AirTemp_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.AirTemp_background_band1.IsStartValueNegative = true;
		      this.AirTemp_background_band1.Inner = 0.55F;
		      this.AirTemp_background_band1.Outer = 0.99F;
		      this.AirTemp_background_band1.StartValue = -20;
		      this.AirTemp_background_band1.StopValue = 150;
		      // 
		      // AirTemp_foreground_band1
		      // 
		      this.AirTemp_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.AirTemp_foreground_band1.IsStartValueNegative = true;
		      this.AirTemp_foreground_band1.IsStopValueNegative = true;
		      this.AirTemp_foreground_band1.Inner = 0.55F;
		      this.AirTemp_foreground_band1.Outer = 0.99F;
		      this.AirTemp_foreground_band1.StartValue = -20;
		      this.AirTemp_foreground_band1.StopValue = -20;
		      // 
		      // AirTemp_linearNeedle1
		      // 
		      this.AirTemp_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.AirTemp_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.AirTemp_linearNeedle1.IsValueNegative = true;
		      this.AirTemp_linearNeedle1.MouseControl = false;
		      this.AirTemp_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.AirTemp_linearNeedle1.Inner = 0.55F;
		      this.AirTemp_linearNeedle1.Outer = 0.99F;
		      this.AirTemp_linearNeedle1.Value = -20;
		      this.AirTemp_linearNeedle1.Width = 0.05F;
		      // 
		      // AirTemp_linearTick1
		      // 
		      this.AirTemp_linearTick1.AutoCount = 0;
		      this.AirTemp_linearTick1.AutoTick = false;
		      this.AirTemp_linearTick1.BackColor = System.Drawing.Color.White;
		      this.AirTemp_linearTick1.Color = System.Drawing.Color.White;
		      this.AirTemp_linearTick1.Delta = 20F;
		      this.AirTemp_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.AirTemp_linearTick1.IsStartValueNegative = true;
		      this.AirTemp_linearTick1.Inner = 0.336F;
		      this.AirTemp_linearTick1.Outer = 0.491F;
		      this.AirTemp_linearTick1.LabelPosition = 0.155F;
		      this.AirTemp_linearTick1.StartValue = -20;
		      this.AirTemp_linearTick1.StopValue = 140;
		      // 
		      // AirTemp_linearTick2
		      // 
		      this.AirTemp_linearTick2.AutoSubCount = 3;
		      this.AirTemp_linearTick2.AutoTick = false;
		      this.AirTemp_linearTick2.BackColor = System.Drawing.Color.White;
		      this.AirTemp_linearTick2.Color = System.Drawing.Color.White;
		      this.AirTemp_linearTick2.Delta = 10F;
		      this.AirTemp_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.AirTemp_linearTick2.IsStartValueNegative = true;
		      this.AirTemp_linearTick2.LabelVisible = false;
		      this.AirTemp_linearTick2.Inner = 0.407F;
		      this.AirTemp_linearTick2.Outer = 0.491F;
		      this.AirTemp_linearTick2.StartValue = -20;
		      this.AirTemp_linearTick2.StopValue = 150;
		      // 
		      // BattV_numericLed1
		      // 
		      this.BattV_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.BattV_numericLed1.BackPicture = null;
		      this.BattV_numericLed1.Digits = 3;
		      this.BattV_numericLed1.FixedDecimal = true;
		      this.BattV_numericLed1.ItalicsOffset = 2;
		      this.BattV_numericLed1.Location = new System.Drawing.Point( 120, 532 );
		      this.BattV_numericLed1.Name = "BattV_numericLed1";
		      this.BattV_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.BattV_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.BattV_numericLed1.SegmentWidth = 2;
		      this.BattV_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.BattV_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.BattV_numericLed1.Text = "";
		      // 
		      // BattV_lGauge1
		      // 
		      this.BattV_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.BattV_lGauge1.Captions.Add( this.BattV_caption1 );
		      this.BattV_lGauge1.Images = this.RPM_ImageCollection1;
		      this.BattV_lGauge1.Location = new System.Drawing.Point( 120, 432 );
		      this.BattV_lGauge1.Name = "BattV_lGauge1";
		      this.BattV_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.BattV_lGauge1.Scales.Add( this.BattV_linearScale1 );
		      this.BattV_lGauge1.Size = new System.Drawing.Size( 40, 98 );
		      this.BattV_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.BattV_lGauge1.TabIndex = 47;
		      // 
		      // BattV_caption1
		      // 
		      this.BattV_caption1.Color = System.Drawing.Color.Silver;
		      this.BattV_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.BattV_caption1.MultilineSpacing = 0F;
		      this.BattV_caption1.Position.X = 0.07692308F;
		      this.BattV_caption1.Position.Y = 0.05000001F;
		      this.BattV_caption1.Text = "BATT-V";
		      this.BattV_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // BattV_linearScale1
		      // 
		      this.BattV_linearScale1.Bands.Add( this.BattV_background_band1 );
		      this.BattV_linearScale1.Bands.Add( this.BattV_foreground_band1 );
		      this.BattV_linearScale1.Bounds.Height = 0.8F;
		      this.BattV_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location8")));
		      this.BattV_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.BattV_linearScale1.Bounds.Width = 0.8F;
		      this.BattV_linearScale1.Bounds.X = 0.1F;
		      this.BattV_linearScale1.Bounds.Y = 0.16F;
		      this.BattV_linearScale1.MaxValue = 18;
		      this.BattV_linearScale1.Needles.Add( this.BattV_linearNeedle1 );
		      this.BattV_linearScale1.Ticks.Add( this.BattV_linearTick1 );
		      this.BattV_linearScale1.Ticks.Add( this.BattV_linearTick2 );
		      // 
		      // BattV_background_band1
		      // 
		      this.BattV_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.BattV_background_band1.Inner = 0.55F;
		      this.BattV_background_band1.Outer = 0.99F;
		      this.BattV_background_band1.StartValue = 0;
		      this.BattV_background_band1.StopValue = 18;
		      // 
		      // BattV_foreground_band1
		      // 
		      this.BattV_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.BattV_foreground_band1.Inner = 0.55F;
		      this.BattV_foreground_band1.Outer = 0.99F;
		      this.BattV_foreground_band1.StartValue = 0;
		      this.BattV_foreground_band1.StopValue = 0;
		      // 
		      // BattV_linearNeedle1
		      // 
		      this.BattV_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.BattV_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.BattV_linearNeedle1.MouseControl = false;
		      this.BattV_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.BattV_linearNeedle1.Inner = 0.55F;
		      this.BattV_linearNeedle1.Outer = 0.99F;
		      this.BattV_linearNeedle1.Width = 0.05F;
		      // 
		      // BattV_linearTick1
		      // 
		      this.BattV_linearTick1.AutoCount = 0;
		      this.BattV_linearTick1.AutoTick = false;
		      this.BattV_linearTick1.BackColor = System.Drawing.Color.White;
		      this.BattV_linearTick1.Color = System.Drawing.Color.White;
		      this.BattV_linearTick1.Delta = 2F;
		      this.BattV_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.BattV_linearTick1.Inner = 0.336F;
		      this.BattV_linearTick1.Outer = 0.491F;
		      this.BattV_linearTick1.LabelPosition = 0.155F;
		      this.BattV_linearTick1.StopValue = 18;
		      // 
		      // BattV_linearTick2
		      // 
		      this.BattV_linearTick2.AutoSubCount = 3;
		      this.BattV_linearTick2.AutoTick = false;
		      this.BattV_linearTick2.BackColor = System.Drawing.Color.White;
		      this.BattV_linearTick2.Color = System.Drawing.Color.White;
		      this.BattV_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.BattV_linearTick2.LabelVisible = false;
		      this.BattV_linearTick2.Inner = 0.407F;
		      this.BattV_linearTick2.Outer = 0.491F;
		      this.BattV_linearTick2.StopValue = 18;
		      // 
		      // VacBoost_numericLed1
		      // 
		      this.VacBoost_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.VacBoost_numericLed1.BackPicture = null;
		      this.VacBoost_numericLed1.Digits = 3;
		      this.VacBoost_numericLed1.FixedDecimal = true;
		      this.VacBoost_numericLed1.ItalicsOffset = 2;
		      this.VacBoost_numericLed1.Location = new System.Drawing.Point( 0, 408 );
		      this.VacBoost_numericLed1.Name = "VacBoost_numericLed1";
		      this.VacBoost_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.VacBoost_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.VacBoost_numericLed1.SegmentWidth = 2;
		      this.VacBoost_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.VacBoost_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.VacBoost_numericLed1.Text = "";
		      // 
		      // OxyV_numericLed1
		      // 
		      this.OxyV_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.OxyV_numericLed1.BackPicture = null;
		      this.OxyV_numericLed1.Decimals = 2;
		      this.OxyV_numericLed1.Digits = 3;
		      this.OxyV_numericLed1.FixedDecimal = false;
		      this.OxyV_numericLed1.ItalicsOffset = 2;
		      this.OxyV_numericLed1.Location = new System.Drawing.Point( 40, 532 );
		      this.OxyV_numericLed1.Name = "OxyV_numericLed1";
		      this.OxyV_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.OxyV_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.OxyV_numericLed1.SegmentWidth = 2;
		      this.OxyV_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.OxyV_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.OxyV_numericLed1.Text = "";
		      // 
		      // Idle_numericLed1
		      // 
		      this.Idle_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Idle_numericLed1.BackPicture = null;
		      this.Idle_numericLed1.Digits = 3;
		      this.Idle_numericLed1.FixedDecimal = true;
		      this.Idle_numericLed1.ItalicsOffset = 2;
		      this.Idle_numericLed1.Location = new System.Drawing.Point( 80, 532 );
		      this.Idle_numericLed1.Name = "Idle_numericLed1";
		      this.Idle_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Idle_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Idle_numericLed1.SegmentWidth = 2;
		      this.Idle_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.Idle_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Idle_numericLed1.Text = "";
		      // 
		      // Idle_lGauge1
		      // 
		      this.Idle_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.Idle_lGauge1.Captions.Add( this.Idle_caption1 );
		      this.Idle_lGauge1.Images = this.RPM_ImageCollection1;
		      this.Idle_lGauge1.Location = new System.Drawing.Point( 80, 432 );
		      this.Idle_lGauge1.Name = "Idle_lGauge1";
		      this.Idle_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.Idle_lGauge1.Scales.Add( this.Idle_linearScale1 );
		      this.Idle_lGauge1.Size = new System.Drawing.Size( 40, 98 );
		      this.Idle_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Idle_lGauge1.TabIndex = 56;
		      // 
		      // Idle_caption1
		      // 
		      this.Idle_caption1.Color = System.Drawing.Color.Silver;
		      this.Idle_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Idle_caption1.MultilineSpacing = 0F;
		      this.Idle_caption1.Position.X = 0.3365385F;
		      this.Idle_caption1.Position.Y = 0.05000001F;
		      this.Idle_caption1.Text = "IDLE";
		      this.Idle_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // Idle_linearScale1
		      // 
		      this.Idle_linearScale1.Bands.Add( this.Idle_background_band1 );
		      this.Idle_linearScale1.Bands.Add( this.Idle_foreground_band1 );
		      this.Idle_linearScale1.Bounds.Height = 0.8F;
		      this.Idle_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location9")));
		      this.Idle_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.Idle_linearScale1.Bounds.Width = 0.8F;
		      this.Idle_linearScale1.Bounds.X = 0.1F;
		      this.Idle_linearScale1.Bounds.Y = 0.16F;
		      this.Idle_linearScale1.MaxValue = 100;
		      this.Idle_linearScale1.Needles.Add( this.Idle_linearNeedle1 );
		      this.Idle_linearScale1.Ticks.Add( this.Idle_linearTick1 );
		      this.Idle_linearScale1.Ticks.Add( this.Idle_linearTick2 );
		      // 
		      // Idle_background_band1
		      // 
		      this.Idle_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.Idle_background_band1.Inner = 0.55F;
		      this.Idle_background_band1.Outer = 0.99F;
		      this.Idle_background_band1.StartValue = 0;
		      this.Idle_background_band1.StopValue = 100;
		      // 
		      // Idle_foreground_band1
		      // 
		      this.Idle_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.Idle_foreground_band1.Inner = 0.55F;
		      this.Idle_foreground_band1.Outer = 0.99F;
		      this.Idle_foreground_band1.StartValue = 0;
		      this.Idle_foreground_band1.StopValue = 0;
		      // 
		      // Idle_linearNeedle1
		      // 
		      this.Idle_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.Idle_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.Idle_linearNeedle1.MouseControl = false;
		      this.Idle_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.Idle_linearNeedle1.Inner = 0.55F;
		      this.Idle_linearNeedle1.Outer = 0.99F;
		      this.Idle_linearNeedle1.Width = 0.05F;
		      // 
		      // Idle_linearTick1
		      // 
		      this.Idle_linearTick1.AutoCount = 0;
		      this.Idle_linearTick1.AutoTick = false;
		      this.Idle_linearTick1.BackColor = System.Drawing.Color.White;
		      this.Idle_linearTick1.Color = System.Drawing.Color.White;
		      this.Idle_linearTick1.Delta = 10F;
		      this.Idle_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Idle_linearTick1.Inner = 0.336F;
		      this.Idle_linearTick1.Outer = 0.491F;
		      this.Idle_linearTick1.LabelPosition = 0.155F;
		      this.Idle_linearTick1.StopValue = 100;
		      // 
		      // Idle_linearTick2
		      // 
		      this.Idle_linearTick2.AutoSubCount = 3;
		      this.Idle_linearTick2.AutoTick = false;
		      this.Idle_linearTick2.BackColor = System.Drawing.Color.White;
		      this.Idle_linearTick2.Color = System.Drawing.Color.White;
		      this.Idle_linearTick2.Delta = 5F;
		      this.Idle_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.Idle_linearTick2.LabelVisible = false;
		      this.Idle_linearTick2.Inner = 0.407F;
		      this.Idle_linearTick2.Outer = 0.491F;
		      this.Idle_linearTick2.StopValue = 100;
		      // 
		      // OxyV_lGauge1
		      // 
		      this.OxyV_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.OxyV_lGauge1.Captions.Add( this.OxyV_caption1 );
		      this.OxyV_lGauge1.Images = this.RPM_ImageCollection1;
		      this.OxyV_lGauge1.Location = new System.Drawing.Point( 40, 432 );
		      this.OxyV_lGauge1.Name = "OxyV_lGauge1";
		      this.OxyV_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.OxyV_lGauge1.Scales.Add( this.OxyV_linearScale1 );
		      this.OxyV_lGauge1.Size = new System.Drawing.Size( 40, 98 );
		      this.OxyV_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.OxyV_lGauge1.TabIndex = 74;
		      // 
		      // OxyV_caption1
		      // 
		      this.OxyV_caption1.Color = System.Drawing.Color.Silver;
		      this.OxyV_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.OxyV_caption1.MultilineSpacing = 0F;
		      this.OxyV_caption1.Position.X = 0.04807692F;
		      this.OxyV_caption1.Position.Y = 0.06F;
		      this.OxyV_caption1.Text = "OXY1-V";
		      this.OxyV_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // OxyV_linearScale1
		      // 
		      this.OxyV_linearScale1.Bands.Add( this.OxyV_band1 );
		      this.OxyV_linearScale1.Bands.Add( this.OxyV_band2 );
		      this.OxyV_linearScale1.Bands.Add( this.OxyV_band3 );
		      this.OxyV_linearScale1.Bounds.Height = 0.8F;
		      this.OxyV_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location10")));
		      this.OxyV_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.OxyV_linearScale1.Bounds.Width = 0.8F;
		      this.OxyV_linearScale1.Bounds.X = 0.1F;
		      this.OxyV_linearScale1.Bounds.Y = 0.16F;
		      this.OxyV_linearScale1.MaxValue = 1;
		      this.OxyV_linearScale1.Needles.Add( this.OxyV_linearNeedle1 );
		      this.OxyV_linearScale1.Ticks.Add( this.OxyV_linearTick1 );
		      this.OxyV_linearScale1.Ticks.Add( this.OxyV_linearTick2 );
		      // 
		      // OxyV_band1
		      // 
		      this.OxyV_band1.BackColor = System.Drawing.Color.DimGray;
		      this.OxyV_band1.Inner = 0.55F;
		      this.OxyV_band1.Outer = 0.99F;
		      this.OxyV_band1.StartValue = 0.35;
		      this.OxyV_band1.StopValue = 0.65;
		      // 
		      // OxyV_band2
		      // 
		      this.OxyV_band2.BackColor = System.Drawing.Color.Green;
		      this.OxyV_band2.Inner = 0.55F;
		      this.OxyV_band2.Outer = 0.99F;
		      this.OxyV_band2.StartValue = 0.65;
		      this.OxyV_band2.StopValue = 1F;
		      // 
		      // OxyV_band3
		      // 
		      this.OxyV_band3.BackColor = System.Drawing.Color.Crimson;
		      this.OxyV_band3.Inner = 0.55F;
		      this.OxyV_band3.Outer = 0.99F;
		      this.OxyV_band3.StartValue = 0F;
		      this.OxyV_band3.StopValue = 0.35;
		      // 
		      // OxyV_linearNeedle1
		      // 
		      this.OxyV_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.OxyV_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.OxyV_linearNeedle1.MouseControl = false;
		      this.OxyV_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar;
		      this.OxyV_linearNeedle1.Inner = 0.97F;
		      this.OxyV_linearNeedle1.Outer = 0.55F;
		      this.OxyV_linearNeedle1.Width = 0.3F;
		      // 
		      // OxyV_linearTick1
		      // 
		      this.OxyV_linearTick1.AutoCount = 0;
		      this.OxyV_linearTick1.BackColor = System.Drawing.Color.White;
		      this.OxyV_linearTick1.Color = System.Drawing.Color.White;
		      this.OxyV_linearTick1.Delta = 0.1F;
		      this.OxyV_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.OxyV_linearTick1.Inner = 0.336F;
		      this.OxyV_linearTick1.Outer = 0.491F;
		      this.OxyV_linearTick1.LabelPosition = 0.155F;
		      this.OxyV_linearTick1.StopValue = 1;
		      // 
		      // OxyV_linearTick2
		      // 
		      this.OxyV_linearTick2.AutoSubCount = 3;
		      this.OxyV_linearTick2.BackColor = System.Drawing.Color.White;
		      this.OxyV_linearTick2.Color = System.Drawing.Color.White;
		      this.OxyV_linearTick2.Delta = 0.05F;
		      this.OxyV_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.OxyV_linearTick2.LabelVisible = false;
		      this.OxyV_linearTick2.Inner = 0.407F;
		      this.OxyV_linearTick2.Outer = 0.491F;
		      this.OxyV_linearTick2.StopValue = 0.9500000141561031;
		      // 
		      // Aux1LED_label1
		      // 
		      this.Aux1LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux1LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Aux1LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux1LED_label1.Location = new System.Drawing.Point( 34, 556 );
		      this.Aux1LED_label1.Name = "Aux1LED_label1";
		      this.Aux1LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux1LED_label1.TabIndex = 76;
		      this.Aux1LED_label1.Text = "8";
		      this.Aux1LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux3LED_label1
		      // 
		      this.Aux3LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux3LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux3LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux3LED_label1.Location = new System.Drawing.Point( 60, 556 );
		      this.Aux3LED_label1.Name = "Aux3LED_label1";
		      this.Aux3LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux3LED_label1.TabIndex = 78;
		      this.Aux3LED_label1.Text = "6";
		      this.Aux3LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux4LED_label1
		      // 
		      this.Aux4LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux4LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux4LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux4LED_label1.Location = new System.Drawing.Point( 73, 556 );
		      this.Aux4LED_label1.Name = "Aux4LED_label1";
		      this.Aux4LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux4LED_label1.TabIndex = 79;
		      this.Aux4LED_label1.Text = "5";
		      this.Aux4LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux5LED_label1
		      // 
		      this.Aux5LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux5LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux5LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux5LED_label1.Location = new System.Drawing.Point( 85, 556 );
		      this.Aux5LED_label1.Name = "Aux5LED_label1";
		      this.Aux5LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux5LED_label1.TabIndex = 80;
		      this.Aux5LED_label1.Text = "4";
		      this.Aux5LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Noise_label1
		      // 
		      this.Noise_label1.BackColor = System.Drawing.Color.Black;
		      this.Noise_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.Noise_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Noise_label1.Location = new System.Drawing.Point( 160, 527 );
		      this.Noise_label1.Name = "Noise_label1";
		      this.Noise_label1.Size = new System.Drawing.Size( 40, 10 );
		      this.Noise_label1.TabIndex = 81;
		      this.Noise_label1.Text = "NOISE";
		      this.Noise_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // SyncX_label1
		      // 
		      this.SyncX_label1.BackColor = System.Drawing.Color.Black;
		      this.SyncX_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.SyncX_label1.ForeColor = System.Drawing.Color.Silver;
		      this.SyncX_label1.Location = new System.Drawing.Point( 160, 558 );
		      this.SyncX_label1.Name = "SyncX_label1";
		      this.SyncX_label1.Size = new System.Drawing.Size( 40, 10 );
		      this.SyncX_label1.TabIndex = 82;
		      this.SyncX_label1.Text = "SYNCX";
		      this.SyncX_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // SyncE_label1
		      // 
		      this.SyncE_label1.BackColor = System.Drawing.Color.Black;
		      this.SyncE_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.SyncE_label1.ForeColor = System.Drawing.Color.Silver;
		      this.SyncE_label1.Location = new System.Drawing.Point( 160, 591 );
		      this.SyncE_label1.Name = "SyncE_label1";
		      this.SyncE_label1.Size = new System.Drawing.Size( 40, 10 );
		      this.SyncE_label1.TabIndex = 83;
		      this.SyncE_label1.Text = "SYNCE";
		      this.SyncE_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // BoostPWM_label1
		      // 
		      this.BoostPWM_label1.BackColor = System.Drawing.Color.Black;
		      this.BoostPWM_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.BoostPWM_label1.ForeColor = System.Drawing.Color.Silver;
		      this.BoostPWM_label1.Location = new System.Drawing.Point( 160, 463 );
		      this.BoostPWM_label1.Name = "BoostPWM_label1";
		      this.BoostPWM_label1.Size = new System.Drawing.Size( 40, 12 );
		      this.BoostPWM_label1.TabIndex = 84;
		      this.BoostPWM_label1.Text = "BST-V";
		      this.BoostPWM_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // CLoop_label1
		      // 
		      this.CLoop_label1.BackColor = System.Drawing.Color.Black;
		      this.CLoop_label1.Font = new System.Drawing.Font( "Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.CLoop_label1.ForeColor = System.Drawing.Color.Silver;
		      this.CLoop_label1.Location = new System.Drawing.Point( 160, 495 );
		      this.CLoop_label1.Name = "CLoop_label1";
		      this.CLoop_label1.Size = new System.Drawing.Size( 40, 10 );
		      this.CLoop_label1.TabIndex = 85;
		      this.CLoop_label1.Text = "CLOOP";
		      this.CLoop_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Noise_numericLed1
		      // 
		      this.Noise_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.Noise_numericLed1.BackPicture = null;
		      this.Noise_numericLed1.Decimals = 0;
		      this.Noise_numericLed1.Digits = 3;
		      this.Noise_numericLed1.FixedDecimal = true;
		      this.Noise_numericLed1.ItalicsOffset = 2;
		      this.Noise_numericLed1.Location = new System.Drawing.Point( 160, 535 );
		      this.Noise_numericLed1.Name = "Noise_numericLed1";
		      this.Noise_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.Noise_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.Noise_numericLed1.SegmentWidth = 2;
		      this.Noise_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.Noise_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.Noise_numericLed1.Text = "";
		      // 
		      // SyncX_numericLed1
		      // 
		      this.SyncX_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.SyncX_numericLed1.BackPicture = null;
		      this.SyncX_numericLed1.Decimals = 0;
		      this.SyncX_numericLed1.Digits = 3;
		      this.SyncX_numericLed1.FixedDecimal = true;
		      this.SyncX_numericLed1.ItalicsOffset = 2;
		      this.SyncX_numericLed1.Location = new System.Drawing.Point( 160, 568 );
		      this.SyncX_numericLed1.Name = "SyncX_numericLed1";
		      this.SyncX_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.SyncX_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.SyncX_numericLed1.SegmentWidth = 2;
		      this.SyncX_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.SyncX_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.SyncX_numericLed1.Text = "";
		      // 
		      // SyncE_numericLed1
		      // 
		      this.SyncE_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.SyncE_numericLed1.BackPicture = null;
		      this.SyncE_numericLed1.Decimals = 0;
		      this.SyncE_numericLed1.Digits = 3;
		      this.SyncE_numericLed1.FixedDecimal = true;
		      this.SyncE_numericLed1.ItalicsOffset = 2;
		      this.SyncE_numericLed1.Location = new System.Drawing.Point( 160, 600 );
		      this.SyncE_numericLed1.Name = "SyncE_numericLed1";
		      this.SyncE_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.SyncE_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.SyncE_numericLed1.SegmentWidth = 2;
		      this.SyncE_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.SyncE_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.SyncE_numericLed1.Text = "";
		      // 
		      // BoostPWM_numericLed1
		      // 
		      this.BoostPWM_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.BoostPWM_numericLed1.BackPicture = null;
		      this.BoostPWM_numericLed1.Digits = 3;
		      this.BoostPWM_numericLed1.FixedDecimal = true;
		      this.BoostPWM_numericLed1.ItalicsOffset = 2;
		      this.BoostPWM_numericLed1.Location = new System.Drawing.Point( 160, 472 );
		      this.BoostPWM_numericLed1.Name = "BoostPWM_numericLed1";
		      this.BoostPWM_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.BoostPWM_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.BoostPWM_numericLed1.SegmentWidth = 2;
		      this.BoostPWM_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.BoostPWM_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.BoostPWM_numericLed1.Text = "";
		      // 
		      // ClosedLoopMode_numericLed1
		      // 
		      this.ClosedLoopMode_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.ClosedLoopMode_numericLed1.BackPicture = null;
		      this.ClosedLoopMode_numericLed1.Decimals = 0;
		      this.ClosedLoopMode_numericLed1.Digits = 3;
		      this.ClosedLoopMode_numericLed1.DisplayMode = GALDALOR.Instruments.Common.NumericLedDisplayMode.Number;
		      this.ClosedLoopMode_numericLed1.FixedDecimal = true;
		      this.ClosedLoopMode_numericLed1.ItalicsOffset = 2;
		      this.ClosedLoopMode_numericLed1.Location = new System.Drawing.Point( 160, 504 );
		      this.ClosedLoopMode_numericLed1.Name = "ClosedLoopMode_numericLed1";
		      this.ClosedLoopMode_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.ClosedLoopMode_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.ClosedLoopMode_numericLed1.SegmentWidth = 2;
		      this.ClosedLoopMode_numericLed1.Size = new System.Drawing.Size( 40, 24 );
		      this.ClosedLoopMode_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.ClosedLoopMode_numericLed1.Text = "OFF";
		      // 
		      // AirConRequest_led1
		      // 
		      this.AirConRequest_led1.BackColor = System.Drawing.Color.Black;
		      this.AirConRequest_led1.Images = this.RPM_ImageCollection1;
		      this.AirConRequest_led1.Location = new System.Drawing.Point( 144, 580 );
		      this.AirConRequest_led1.Name = "AirConRequest_led1";
		      this.AirConRequest_led1.Size = new System.Drawing.Size( 10, 10 );
		      this.AirConRequest_led1.TabIndex = 101;
		      this.AirConRequest_led1.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AirConRequest_led1.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AirConRequest_label1
		      // 
		      this.AirConRequest_label1.BackColor = System.Drawing.Color.Black;
		      this.AirConRequest_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.AirConRequest_label1.ForeColor = System.Drawing.Color.Silver;
		      this.AirConRequest_label1.Location = new System.Drawing.Point( 136, 567 );
		      this.AirConRequest_label1.Name = "AirConRequest_label1";
		      this.AirConRequest_label1.Size = new System.Drawing.Size( 33, 15 );
		      this.AirConRequest_label1.TabIndex = 100;
		      this.AirConRequest_label1.Text = "A/CIN";
		      this.AirConRequest_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux2LED_label1
		      // 
		      this.Aux2LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux2LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux2LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux2LED_label1.Location = new System.Drawing.Point( 47, 556 );
		      this.Aux2LED_label1.Name = "Aux2LED_label1";
		      this.Aux2LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux2LED_label1.TabIndex = 77;
		      this.Aux2LED_label1.Text = "7";
		      this.Aux2LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux6LED_label1
		      // 
		      this.Aux6LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux6LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux6LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux6LED_label1.Location = new System.Drawing.Point( 99, 556 );
		      this.Aux6LED_label1.Name = "Aux6LED_label1";
		      this.Aux6LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux6LED_label1.TabIndex = 126;
		      this.Aux6LED_label1.Text = "3";
		      this.Aux6LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux7LED_label1
		      // 
		      this.Aux7LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux7LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux7LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux7LED_label1.Location = new System.Drawing.Point( 112, 556 );
		      this.Aux7LED_label1.Name = "Aux7LED_label1";
		      this.Aux7LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux7LED_label1.TabIndex = 127;
		      this.Aux7LED_label1.Text = "2";
		      this.Aux7LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Aux8LED_label1
		      // 
		      this.Aux8LED_label1.BackColor = System.Drawing.Color.Black;
		      this.Aux8LED_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Aux8LED_label1.ForeColor = System.Drawing.Color.Silver;
		      this.Aux8LED_label1.Location = new System.Drawing.Point( 125, 556 );
		      this.Aux8LED_label1.Name = "Aux8LED_label1";
		      this.Aux8LED_label1.Size = new System.Drawing.Size( 16, 12 );
		      this.Aux8LED_label1.TabIndex = 128;
		      this.Aux8LED_label1.Text = "1";
		      this.Aux8LED_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // labelAuxLS
		      // 
		      this.labelAuxLS.BackColor = System.Drawing.Color.Black;
		      this.labelAuxLS.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.labelAuxLS.ForeColor = System.Drawing.Color.Silver;
		      this.labelAuxLS.Location = new System.Drawing.Point( 4, 592 );
		      this.labelAuxLS.Name = "labelAuxLS";
		      this.labelAuxLS.Size = new System.Drawing.Size( 32, 12 );
		      this.labelAuxLS.TabIndex = 129;
		      this.labelAuxLS.Text = "AuxLS";
		      this.labelAuxLS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // VehicleSpeed_numericLed1
		      // 
		      this.VehicleSpeed_numericLed1.BackColor = System.Drawing.Color.DarkGray;
		      this.VehicleSpeed_numericLed1.BackPicture = null;
		      this.VehicleSpeed_numericLed1.BorderColor = System.Drawing.Color.Silver;
		      this.VehicleSpeed_numericLed1.BorderType = GALDALOR.Instruments.Common.BevelTypeEnum.Button;
		      this.VehicleSpeed_numericLed1.Decimals = 0;
		      this.VehicleSpeed_numericLed1.Digits = 3;
		      this.VehicleSpeed_numericLed1.ItalicsOffset = 3;
		      this.VehicleSpeed_numericLed1.Location = new System.Drawing.Point( 40, 281 );
		      this.VehicleSpeed_numericLed1.Name = "VehicleSpeed_numericLed1";
		      this.VehicleSpeed_numericLed1.OffColor = System.Drawing.Color.DarkGray;
		      this.VehicleSpeed_numericLed1.OnColor = System.Drawing.Color.Black;
		      this.VehicleSpeed_numericLed1.SegmentWidth = 4;
		      this.VehicleSpeed_numericLed1.Size = new System.Drawing.Size( 76, 27 );
		      this.VehicleSpeed_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.VehicleSpeed_numericLed1.Spacing = 3;
		      this.VehicleSpeed_numericLed1.Text = "";
		      // 
		      // labelSpeed
		      // 
		      this.labelSpeed.BackColor = System.Drawing.Color.Black;
		      this.labelSpeed.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.labelSpeed.ForeColor = System.Drawing.Color.Silver;
		      this.labelSpeed.Location = new System.Drawing.Point( 56, 268 );
		      this.labelSpeed.Name = "labelSpeed";
		      this.labelSpeed.Size = new System.Drawing.Size( 44, 12 );
		      this.labelSpeed.TabIndex = 152;
		      this.labelSpeed.Text = "SPEED";
		      this.labelSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // Overrun_label1
		      // 
		      this.Overrun_label1.BackColor = System.Drawing.Color.Black;
		      this.Overrun_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.Overrun_label1.ForeColor = System.Drawing.Color.Red;
		      this.Overrun_label1.Location = new System.Drawing.Point( 100, 132 );
		      this.Overrun_label1.Name = "Overrun_label1";
		      this.Overrun_label1.Size = new System.Drawing.Size( 52, 12 );
		      this.Overrun_label1.TabIndex = 172;
		      this.Overrun_label1.Text = "OVERRUN";
		      this.Overrun_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.Overrun_label1.Visible = false;
		      // 
		      // IdleLock_label1
		      // 
		      this.IdleLock_label1.BackColor = System.Drawing.Color.Black;
		      this.IdleLock_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.IdleLock_label1.ForeColor = System.Drawing.Color.Red;
		      this.IdleLock_label1.Location = new System.Drawing.Point( 0, 132 );
		      this.IdleLock_label1.Name = "IdleLock_label1";
		      this.IdleLock_label1.Size = new System.Drawing.Size( 52, 12 );
		      this.IdleLock_label1.TabIndex = 173;
		      this.IdleLock_label1.Text = "IDLELOCK";
		      this.IdleLock_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.IdleLock_label1.Visible = false;
		      // 
		      // IgnLock_label1
		      // 
		      this.IgnLock_label1.BackColor = System.Drawing.Color.Black;
		      this.IgnLock_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.IgnLock_label1.ForeColor = System.Drawing.Color.Red;
		      this.IgnLock_label1.Location = new System.Drawing.Point( 116, 272 );
		      this.IgnLock_label1.Name = "IgnLock_label1";
		      this.IgnLock_label1.Size = new System.Drawing.Size( 50, 16 );
		      this.IgnLock_label1.TabIndex = 174;
		      this.IgnLock_label1.Text = "IGNLOCK";
		      this.IgnLock_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.IgnLock_label1.Visible = false;
		      // 
		      // FloodClear_label1
		      // 
		      this.FloodClear_label1.BackColor = System.Drawing.Color.Black;
		      this.FloodClear_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.FloodClear_label1.ForeColor = System.Drawing.Color.Red;
		      this.FloodClear_label1.Location = new System.Drawing.Point( 0, 144 );
		      this.FloodClear_label1.Name = "FloodClear_label1";
		      this.FloodClear_label1.Size = new System.Drawing.Size( 68, 12 );
		      this.FloodClear_label1.TabIndex = 175;
		      this.FloodClear_label1.Text = "FLOODCLEAR";
		      this.FloodClear_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.FloodClear_label1.Visible = false;
		      // 
		      // AuxLS8_led
		      // 
		      this.AuxLS8_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS8_led.BorderWidth = 0;
		      this.AuxLS8_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS8_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS8_led.Location = new System.Drawing.Point( 36, 592 );
		      this.AuxLS8_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS8_led.Name = "AuxLS8_led";
		      this.AuxLS8_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS8_led.Spacing = 3;
		      this.AuxLS8_led.TabIndex = 176;
		      this.AuxLS8_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS8_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector8_led
		      // 
		      this.Injector8_led.BackColor = System.Drawing.Color.Black;
		      this.Injector8_led.BorderWidth = 0;
		      this.Injector8_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector8_led.Images = this.RPM_ImageCollection1;
		      this.Injector8_led.Location = new System.Drawing.Point( 36, 568 );
		      this.Injector8_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector8_led.Name = "Injector8_led";
		      this.Injector8_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector8_led.Spacing = 3;
		      this.Injector8_led.TabIndex = 177;
		      this.Injector8_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector8_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // labelInj
		      // 
		      this.labelInj.BackColor = System.Drawing.Color.Black;
		      this.labelInj.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.labelInj.ForeColor = System.Drawing.Color.Silver;
		      this.labelInj.Location = new System.Drawing.Point( 4, 568 );
		      this.labelInj.Name = "labelInj";
		      this.labelInj.Size = new System.Drawing.Size( 28, 12 );
		      this.labelInj.TabIndex = 178;
		      this.labelInj.Text = "INJ";
		      this.labelInj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // labelIgn
		      // 
		      this.labelIgn.BackColor = System.Drawing.Color.Black;
		      this.labelIgn.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.labelIgn.ForeColor = System.Drawing.Color.Silver;
		      this.labelIgn.Location = new System.Drawing.Point( 4, 580 );
		      this.labelIgn.Name = "labelIgn";
		      this.labelIgn.Size = new System.Drawing.Size( 28, 12 );
		      this.labelIgn.TabIndex = 180;
		      this.labelIgn.Text = "IGN";
		      this.labelIgn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // AuxHL6_high_led
		      // 
		      this.AuxHL6_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL6_high_led.BorderWidth = 0;
		      this.AuxHL6_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL6_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL6_high_led.Location = new System.Drawing.Point( 62, 604 );
		      this.AuxHL6_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL6_high_led.Name = "AuxHL6_high_led";
		      this.AuxHL6_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL6_high_led.Spacing = 3;
		      this.AuxHL6_high_led.TabIndex = 181;
		      this.AuxHL6_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL6_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // labelAuxHL
		      // 
		      this.labelAuxHL.BackColor = System.Drawing.Color.Black;
		      this.labelAuxHL.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.labelAuxHL.ForeColor = System.Drawing.Color.Silver;
		      this.labelAuxHL.Location = new System.Drawing.Point( 4, 604 );
		      this.labelAuxHL.Name = "labelAuxHL";
		      this.labelAuxHL.Size = new System.Drawing.Size( 32, 12 );
		      this.labelAuxHL.TabIndex = 182;
		      this.labelAuxHL.Text = "AuxHL";
		      this.labelAuxHL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // FuelPumpIndicator_label
		      // 
		      this.FuelPumpIndicator_label.BackColor = System.Drawing.Color.Black;
		      this.FuelPumpIndicator_label.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.FuelPumpIndicator_label.ForeColor = System.Drawing.Color.DimGray;
		      this.FuelPumpIndicator_label.Location = new System.Drawing.Point( 128, 0 );
		      this.FuelPumpIndicator_label.Name = "FuelPumpIndicator_label";
		      this.FuelPumpIndicator_label.Size = new System.Drawing.Size( 32, 28 );
		      this.FuelPumpIndicator_label.TabIndex = 183;
		      this.FuelPumpIndicator_label.Text = "FUELPUMP";
		      this.FuelPumpIndicator_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // FanIndicator_label
		      // 
		      this.FanIndicator_label.BackColor = System.Drawing.Color.Black;
		      this.FanIndicator_label.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.FanIndicator_label.ForeColor = System.Drawing.Color.DimGray;
		      this.FanIndicator_label.Location = new System.Drawing.Point( 0, 4 );
		      this.FanIndicator_label.Name = "FanIndicator_label";
		      this.FanIndicator_label.Size = new System.Drawing.Size( 32, 12 );
		      this.FanIndicator_label.TabIndex = 184;
		      this.FanIndicator_label.Text = "FAN";
		      this.FanIndicator_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // labelEnrich
		      // 
		      this.labelEnrich.BackColor = System.Drawing.Color.Black;
		      this.labelEnrich.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.labelEnrich.ForeColor = System.Drawing.Color.Silver;
		      this.labelEnrich.Location = new System.Drawing.Point( 158, 432 );
		      this.labelEnrich.Name = "labelEnrich";
		      this.labelEnrich.Size = new System.Drawing.Size( 45, 11 );
		      this.labelEnrich.TabIndex = 205;
		      this.labelEnrich.Text = "ENRICH";
		      this.labelEnrich.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // AuxHL6_low_led
		      // 
		      this.AuxHL6_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL6_low_led.BorderWidth = 0;
		      this.AuxHL6_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL6_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL6_low_led.Location = new System.Drawing.Point( 62, 609 );
		      this.AuxHL6_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL6_low_led.Name = "AuxHL6_low_led";
		      this.AuxHL6_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL6_low_led.Spacing = 3;
		      this.AuxHL6_low_led.TabIndex = 226;
		      this.AuxHL6_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL6_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector7_led
		      // 
		      this.Injector7_led.BackColor = System.Drawing.Color.Black;
		      this.Injector7_led.BorderWidth = 0;
		      this.Injector7_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector7_led.Images = this.RPM_ImageCollection1;
		      this.Injector7_led.Location = new System.Drawing.Point( 49, 568 );
		      this.Injector7_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector7_led.Name = "Injector7_led";
		      this.Injector7_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector7_led.Spacing = 3;
		      this.Injector7_led.TabIndex = 247;
		      this.Injector7_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector7_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector6_led
		      // 
		      this.Injector6_led.BackColor = System.Drawing.Color.Black;
		      this.Injector6_led.BorderWidth = 0;
		      this.Injector6_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector6_led.Images = this.RPM_ImageCollection1;
		      this.Injector6_led.Location = new System.Drawing.Point( 62, 568 );
		      this.Injector6_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector6_led.Name = "Injector6_led";
		      this.Injector6_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector6_led.Spacing = 3;
		      this.Injector6_led.TabIndex = 248;
		      this.Injector6_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector6_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector5_led
		      // 
		      this.Injector5_led.BackColor = System.Drawing.Color.Black;
		      this.Injector5_led.BorderWidth = 0;
		      this.Injector5_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector5_led.Images = this.RPM_ImageCollection1;
		      this.Injector5_led.Location = new System.Drawing.Point( 75, 568 );
		      this.Injector5_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector5_led.Name = "Injector5_led";
		      this.Injector5_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector5_led.Spacing = 3;
		      this.Injector5_led.TabIndex = 249;
		      this.Injector5_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector5_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector4_led
		      // 
		      this.Injector4_led.BackColor = System.Drawing.Color.Black;
		      this.Injector4_led.BorderWidth = 0;
		      this.Injector4_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector4_led.Images = this.RPM_ImageCollection1;
		      this.Injector4_led.Location = new System.Drawing.Point( 88, 568 );
		      this.Injector4_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector4_led.Name = "Injector4_led";
		      this.Injector4_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector4_led.Spacing = 3;
		      this.Injector4_led.TabIndex = 250;
		      this.Injector4_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector4_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector3_led
		      // 
		      this.Injector3_led.BackColor = System.Drawing.Color.Black;
		      this.Injector3_led.BorderWidth = 0;
		      this.Injector3_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector3_led.Images = this.RPM_ImageCollection1;
		      this.Injector3_led.Location = new System.Drawing.Point( 101, 568 );
		      this.Injector3_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector3_led.Name = "Injector3_led";
		      this.Injector3_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector3_led.Spacing = 3;
		      this.Injector3_led.TabIndex = 251;
		      this.Injector3_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector3_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector2_led
		      // 
		      this.Injector2_led.BackColor = System.Drawing.Color.Black;
		      this.Injector2_led.BorderWidth = 0;
		      this.Injector2_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector2_led.Images = this.RPM_ImageCollection1;
		      this.Injector2_led.Location = new System.Drawing.Point( 114, 568 );
		      this.Injector2_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector2_led.Name = "Injector2_led";
		      this.Injector2_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector2_led.Spacing = 3;
		      this.Injector2_led.TabIndex = 252;
		      this.Injector2_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector2_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Injector1_led
		      // 
		      this.Injector1_led.BackColor = System.Drawing.Color.Black;
		      this.Injector1_led.BorderWidth = 0;
		      this.Injector1_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Injector1_led.Images = this.RPM_ImageCollection1;
		      this.Injector1_led.Location = new System.Drawing.Point( 127, 568 );
		      this.Injector1_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Injector1_led.Name = "Injector1_led";
		      this.Injector1_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Injector1_led.Spacing = 3;
		      this.Injector1_led.TabIndex = 253;
		      this.Injector1_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Injector1_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition1_led
		      // 
		      this.Ignition1_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition1_led.BorderWidth = 0;
		      this.Ignition1_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition1_led.Images = this.RPM_ImageCollection1;
		      this.Ignition1_led.Location = new System.Drawing.Point( 127, 580 );
		      this.Ignition1_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition1_led.Name = "Ignition1_led";
		      this.Ignition1_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition1_led.Spacing = 3;
		      this.Ignition1_led.TabIndex = 261;
		      this.Ignition1_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition1_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition2_led
		      // 
		      this.Ignition2_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition2_led.BorderWidth = 0;
		      this.Ignition2_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition2_led.Images = this.RPM_ImageCollection1;
		      this.Ignition2_led.Location = new System.Drawing.Point( 114, 580 );
		      this.Ignition2_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition2_led.Name = "Ignition2_led";
		      this.Ignition2_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition2_led.Spacing = 3;
		      this.Ignition2_led.TabIndex = 260;
		      this.Ignition2_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition2_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition3_led
		      // 
		      this.Ignition3_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition3_led.BorderWidth = 0;
		      this.Ignition3_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition3_led.Images = this.RPM_ImageCollection1;
		      this.Ignition3_led.Location = new System.Drawing.Point( 101, 580 );
		      this.Ignition3_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition3_led.Name = "Ignition3_led";
		      this.Ignition3_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition3_led.Spacing = 3;
		      this.Ignition3_led.TabIndex = 259;
		      this.Ignition3_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition3_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition4_led
		      // 
		      this.Ignition4_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition4_led.BorderWidth = 0;
		      this.Ignition4_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition4_led.Images = this.RPM_ImageCollection1;
		      this.Ignition4_led.Location = new System.Drawing.Point( 88, 580 );
		      this.Ignition4_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition4_led.Name = "Ignition4_led";
		      this.Ignition4_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition4_led.Spacing = 3;
		      this.Ignition4_led.TabIndex = 258;
		      this.Ignition4_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition4_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition5_led
		      // 
		      this.Ignition5_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition5_led.BorderWidth = 0;
		      this.Ignition5_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition5_led.Images = this.RPM_ImageCollection1;
		      this.Ignition5_led.Location = new System.Drawing.Point( 75, 580 );
		      this.Ignition5_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition5_led.Name = "Ignition5_led";
		      this.Ignition5_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition5_led.Spacing = 3;
		      this.Ignition5_led.TabIndex = 257;
		      this.Ignition5_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition5_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition6_led
		      // 
		      this.Ignition6_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition6_led.BorderWidth = 0;
		      this.Ignition6_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition6_led.Images = this.RPM_ImageCollection1;
		      this.Ignition6_led.Location = new System.Drawing.Point( 62, 580 );
		      this.Ignition6_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition6_led.Name = "Ignition6_led";
		      this.Ignition6_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition6_led.Spacing = 3;
		      this.Ignition6_led.TabIndex = 256;
		      this.Ignition6_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition6_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition7_led
		      // 
		      this.Ignition7_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition7_led.BorderWidth = 0;
		      this.Ignition7_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition7_led.Images = this.RPM_ImageCollection1;
		      this.Ignition7_led.Location = new System.Drawing.Point( 49, 580 );
		      this.Ignition7_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition7_led.Name = "Ignition7_led";
		      this.Ignition7_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition7_led.Spacing = 3;
		      this.Ignition7_led.TabIndex = 255;
		      this.Ignition7_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition7_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // Ignition8_led
		      // 
		      this.Ignition8_led.BackColor = System.Drawing.Color.Black;
		      this.Ignition8_led.BorderWidth = 0;
		      this.Ignition8_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.Ignition8_led.Images = this.RPM_ImageCollection1;
		      this.Ignition8_led.Location = new System.Drawing.Point( 36, 580 );
		      this.Ignition8_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.Ignition8_led.Name = "Ignition8_led";
		      this.Ignition8_led.Size = new System.Drawing.Size( 10, 10 );
		      this.Ignition8_led.Spacing = 3;
		      this.Ignition8_led.TabIndex = 254;
		      this.Ignition8_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.Ignition8_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS7_led
		      // 
		      this.AuxLS7_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS7_led.BorderWidth = 0;
		      this.AuxLS7_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS7_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS7_led.Location = new System.Drawing.Point( 49, 592 );
		      this.AuxLS7_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS7_led.Name = "AuxLS7_led";
		      this.AuxLS7_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS7_led.Spacing = 3;
		      this.AuxLS7_led.TabIndex = 262;
		      this.AuxLS7_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS7_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS6_led
		      // 
		      this.AuxLS6_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS6_led.BorderWidth = 0;
		      this.AuxLS6_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS6_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS6_led.Location = new System.Drawing.Point( 62, 592 );
		      this.AuxLS6_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS6_led.Name = "AuxLS6_led";
		      this.AuxLS6_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS6_led.Spacing = 3;
		      this.AuxLS6_led.TabIndex = 263;
		      this.AuxLS6_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS6_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS5_led
		      // 
		      this.AuxLS5_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS5_led.BorderWidth = 0;
		      this.AuxLS5_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS5_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS5_led.Location = new System.Drawing.Point( 75, 592 );
		      this.AuxLS5_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS5_led.Name = "AuxLS5_led";
		      this.AuxLS5_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS5_led.Spacing = 3;
		      this.AuxLS5_led.TabIndex = 264;
		      this.AuxLS5_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS5_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS4_led
		      // 
		      this.AuxLS4_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS4_led.BorderWidth = 0;
		      this.AuxLS4_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS4_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS4_led.Location = new System.Drawing.Point( 88, 592 );
		      this.AuxLS4_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS4_led.Name = "AuxLS4_led";
		      this.AuxLS4_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS4_led.Spacing = 3;
		      this.AuxLS4_led.TabIndex = 265;
		      this.AuxLS4_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS4_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS3_led
		      // 
		      this.AuxLS3_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS3_led.BorderWidth = 0;
		      this.AuxLS3_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS3_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS3_led.Location = new System.Drawing.Point( 101, 592 );
		      this.AuxLS3_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS3_led.Name = "AuxLS3_led";
		      this.AuxLS3_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS3_led.Spacing = 3;
		      this.AuxLS3_led.TabIndex = 266;
		      this.AuxLS3_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS3_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS2_led
		      // 
		      this.AuxLS2_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS2_led.BorderWidth = 0;
		      this.AuxLS2_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS2_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS2_led.Location = new System.Drawing.Point( 114, 592 );
		      this.AuxLS2_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS2_led.Name = "AuxLS2_led";
		      this.AuxLS2_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS2_led.Spacing = 3;
		      this.AuxLS2_led.TabIndex = 267;
		      this.AuxLS2_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS2_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxLS1_led
		      // 
		      this.AuxLS1_led.BackColor = System.Drawing.Color.Black;
		      this.AuxLS1_led.BorderWidth = 0;
		      this.AuxLS1_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxLS1_led.Images = this.RPM_ImageCollection1;
		      this.AuxLS1_led.Location = new System.Drawing.Point( 127, 592 );
		      this.AuxLS1_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxLS1_led.Name = "AuxLS1_led";
		      this.AuxLS1_led.Size = new System.Drawing.Size( 10, 10 );
		      this.AuxLS1_led.Spacing = 3;
		      this.AuxLS1_led.TabIndex = 268;
		      this.AuxLS1_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxLS1_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL5_high_led
		      // 
		      this.AuxHL5_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL5_high_led.BorderWidth = 0;
		      this.AuxHL5_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL5_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL5_high_led.Location = new System.Drawing.Point( 75, 604 );
		      this.AuxHL5_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL5_high_led.Name = "AuxHL5_high_led";
		      this.AuxHL5_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL5_high_led.Spacing = 3;
		      this.AuxHL5_high_led.TabIndex = 269;
		      this.AuxHL5_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL5_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL4_high_led
		      // 
		      this.AuxHL4_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL4_high_led.BorderWidth = 0;
		      this.AuxHL4_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL4_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL4_high_led.Location = new System.Drawing.Point( 88, 604 );
		      this.AuxHL4_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL4_high_led.Name = "AuxHL4_high_led";
		      this.AuxHL4_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL4_high_led.Spacing = 3;
		      this.AuxHL4_high_led.TabIndex = 270;
		      this.AuxHL4_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL4_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL3_high_led
		      // 
		      this.AuxHL3_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL3_high_led.BorderWidth = 0;
		      this.AuxHL3_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL3_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL3_high_led.Location = new System.Drawing.Point( 101, 604 );
		      this.AuxHL3_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL3_high_led.Name = "AuxHL3_high_led";
		      this.AuxHL3_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL3_high_led.Spacing = 3;
		      this.AuxHL3_high_led.TabIndex = 271;
		      this.AuxHL3_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL3_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL2_high_led
		      // 
		      this.AuxHL2_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL2_high_led.BorderWidth = 0;
		      this.AuxHL2_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL2_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL2_high_led.Location = new System.Drawing.Point( 114, 604 );
		      this.AuxHL2_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL2_high_led.Name = "AuxHL2_high_led";
		      this.AuxHL2_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL2_high_led.Spacing = 3;
		      this.AuxHL2_high_led.TabIndex = 272;
		      this.AuxHL2_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL2_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL1_high_led
		      // 
		      this.AuxHL1_high_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL1_high_led.BorderWidth = 0;
		      this.AuxHL1_high_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL1_high_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL1_high_led.Location = new System.Drawing.Point( 127, 604 );
		      this.AuxHL1_high_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL1_high_led.Name = "AuxHL1_high_led";
		      this.AuxHL1_high_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL1_high_led.Spacing = 3;
		      this.AuxHL1_high_led.TabIndex = 273;
		      this.AuxHL1_high_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.OrangeRed, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL1_high_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL5_low_led
		      // 
		      this.AuxHL5_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL5_low_led.BorderWidth = 0;
		      this.AuxHL5_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL5_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL5_low_led.Location = new System.Drawing.Point( 75, 609 );
		      this.AuxHL5_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL5_low_led.Name = "AuxHL5_low_led";
		      this.AuxHL5_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL5_low_led.Spacing = 3;
		      this.AuxHL5_low_led.TabIndex = 274;
		      this.AuxHL5_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL5_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL4_low_led
		      // 
		      this.AuxHL4_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL4_low_led.BorderWidth = 0;
		      this.AuxHL4_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL4_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL4_low_led.Location = new System.Drawing.Point( 88, 609 );
		      this.AuxHL4_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL4_low_led.Name = "AuxHL4_low_led";
		      this.AuxHL4_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL4_low_led.Spacing = 3;
		      this.AuxHL4_low_led.TabIndex = 275;
		      this.AuxHL4_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL4_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL3_low_led
		      // 
		      this.AuxHL3_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL3_low_led.BorderWidth = 0;
		      this.AuxHL3_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL3_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL3_low_led.Location = new System.Drawing.Point( 101, 609 );
		      this.AuxHL3_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL3_low_led.Name = "AuxHL3_low_led";
		      this.AuxHL3_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL3_low_led.Spacing = 3;
		      this.AuxHL3_low_led.TabIndex = 276;
		      this.AuxHL3_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL3_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL2_low_led
		      // 
		      this.AuxHL2_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL2_low_led.BorderWidth = 0;
		      this.AuxHL2_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL2_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL2_low_led.Location = new System.Drawing.Point( 114, 609 );
		      this.AuxHL2_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL2_low_led.Name = "AuxHL2_low_led";
		      this.AuxHL2_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL2_low_led.Spacing = 3;
		      this.AuxHL2_low_led.TabIndex = 277;
		      this.AuxHL2_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL2_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // AuxHL1_low_led
		      // 
		      this.AuxHL1_low_led.BackColor = System.Drawing.Color.Black;
		      this.AuxHL1_low_led.BorderWidth = 0;
		      this.AuxHL1_low_led.Direction = GALDALOR.Instruments.Common.DisplayDirection.East_West;
		      this.AuxHL1_low_led.Images = this.RPM_ImageCollection1;
		      this.AuxHL1_low_led.Location = new System.Drawing.Point( 127, 609 );
		      this.AuxHL1_low_led.Mode = GALDALOR.Instruments.Common.LEDMode.HighIntensityBlink;
		      this.AuxHL1_low_led.Name = "AuxHL1_low_led";
		      this.AuxHL1_low_led.Size = new System.Drawing.Size( 10, 5 );
		      this.AuxHL1_low_led.Spacing = 3;
		      this.AuxHL1_low_led.TabIndex = 278;
		      this.AuxHL1_low_led.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.AuxHL1_low_led.LEDs.UpdateItem(0, "Style1");
		      // 
		      // DutyMax_label1
		      // 
		      this.DutyMax_label1.BackColor = System.Drawing.Color.Black;
		      this.DutyMax_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.DutyMax_label1.ForeColor = System.Drawing.Color.Red;
		      this.DutyMax_label1.Location = new System.Drawing.Point( 100, 144 );
		      this.DutyMax_label1.Name = "DutyMax_label1";
		      this.DutyMax_label1.Size = new System.Drawing.Size( 52, 12 );
		      this.DutyMax_label1.TabIndex = 279;
		      this.DutyMax_label1.Text = "DUTYMAX";
		      this.DutyMax_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.DutyMax_label1.Visible = false;
		      // 
		      // RPM_numericLed1
		      // 
		      this.RPM_numericLed1.BackColor = System.Drawing.Color.Black;
		      this.RPM_numericLed1.BackPicture = null;
		      this.RPM_numericLed1.BorderWidth = 1;
		      this.RPM_numericLed1.Decimals = 0;
		      this.RPM_numericLed1.Digits = 5;
		      this.RPM_numericLed1.ItalicsOffset = 2;
		      this.RPM_numericLed1.Location = new System.Drawing.Point( 40, 110 );
		      this.RPM_numericLed1.Name = "RPM_numericLed1";
		      this.RPM_numericLed1.OffColor = System.Drawing.Color.FromArgb( ((int)( ((byte)( 0 )))), ((int)( ((byte)( 0 )))), ((int)( ((byte)( 64 )))));
		      this.RPM_numericLed1.OnColor = System.Drawing.Color.Silver;
		      this.RPM_numericLed1.SegmentWidth = 2;
		      this.RPM_numericLed1.Size = new System.Drawing.Size( 66, 24 );
		      this.RPM_numericLed1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.RPM_numericLed1.Text = "";
		      // 
		      // SecondaryActive_label1
		      // 
		      this.SecondaryActive_label1.BackColor = System.Drawing.Color.Black;
		      this.SecondaryActive_label1.Font = new System.Drawing.Font( "Arial", 6.5F);
		      this.SecondaryActive_label1.ForeColor = System.Drawing.Color.Red;
		      this.SecondaryActive_label1.Location = new System.Drawing.Point( 0, 272 );
		      this.SecondaryActive_label1.Name = "SecondaryActive_label1";
		      this.SecondaryActive_label1.Size = new System.Drawing.Size( 44, 24 );
		      this.SecondaryActive_label1.TabIndex = 299;
		      this.SecondaryActive_label1.Text = "SEC ACTIVE";
		      this.SecondaryActive_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.SecondaryActive_label1.Visible = false;
		      // 
		      // CaseTemperature_label1
		      // 
		      this.CaseTemperature_label1.BackColor = System.Drawing.Color.Black;
		      this.CaseTemperature_label1.Font = new System.Drawing.Font( "Arial", 6F);
		      this.CaseTemperature_label1.ForeColor = System.Drawing.Color.Red;
		      this.CaseTemperature_label1.Location = new System.Drawing.Point( 0, 296 );
		      this.CaseTemperature_label1.Name = "CaseTemperature_label1";
		      this.CaseTemperature_label1.Size = new System.Drawing.Size( 44, 12 );
		      this.CaseTemperature_label1.TabIndex = 319;
		      this.CaseTemperature_label1.Text = "CASE TEMP";
		      this.CaseTemperature_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.CaseTemperature_label1.Visible = false;
		      // 
		      // IgnitionInputActive_led1
		      // 
		      this.IgnitionInputActive_led1.BackColor = System.Drawing.Color.Black;
		      this.IgnitionInputActive_led1.Images = this.RPM_ImageCollection1;
		      this.IgnitionInputActive_led1.Location = new System.Drawing.Point( 144, 604 );
		      this.IgnitionInputActive_led1.Name = "IgnitionInputActive_led1";
		      this.IgnitionInputActive_led1.Size = new System.Drawing.Size( 10, 10 );
		      this.IgnitionInputActive_led1.TabIndex = 339;
		      this.IgnitionInputActive_led1.Styles.Create("Style1", 
		        "[none]", 
		        "[none]", 
		        System.Drawing.Color.Lime, 
		        System.Drawing.Color.DimGray, 
		        GALDALOR.Instruments.Common.LEDShapeStyle.Rectangle);
		      this.IgnitionInputActive_led1.LEDs.UpdateItem(0, "Style1");
		      // 
		      // IgnitionInputActive_label1
		      // 
		      this.IgnitionInputActive_label1.BackColor = System.Drawing.Color.Black;
		      this.IgnitionInputActive_label1.Font = new System.Drawing.Font( "Arial", 6.25F);
		      this.IgnitionInputActive_label1.ForeColor = System.Drawing.Color.Silver;
		      this.IgnitionInputActive_label1.Location = new System.Drawing.Point( 136, 592 );
		      this.IgnitionInputActive_label1.Name = "IgnitionInputActive_label1";
		      this.IgnitionInputActive_label1.Size = new System.Drawing.Size( 24, 12 );
		      this.IgnitionInputActive_label1.TabIndex = 340;
		      this.IgnitionInputActive_label1.Text = "PWR";
		      this.IgnitionInputActive_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      // 
		      // ECULock_label1
		      // 
		      this.ECULock_label1.BackColor = System.Drawing.Color.Black;
		      this.ECULock_label1.Font = new System.Drawing.Font( "Arial", 6.75F);
		      this.ECULock_label1.ForeColor = System.Drawing.Color.Red;
		      this.ECULock_label1.Location = new System.Drawing.Point( 52, 132 );
		      this.ECULock_label1.Name = "ECULock_label1";
		      this.ECULock_label1.Size = new System.Drawing.Size( 64, 12 );
		      this.ECULock_label1.TabIndex = 361;
		      this.ECULock_label1.Text = "ECU LOCKED";
		      this.ECULock_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.ECULock_label1.Visible = false;
		      // 
		      // Tuning_label1
		      // 
		      this.Tuning_label1.BackColor = System.Drawing.Color.Black;
		      this.Tuning_label1.Font = new System.Drawing.Font( "Arial", 8F, System.Drawing.FontStyle.Bold);
		      this.Tuning_label1.ForeColor = System.Drawing.Color.Gold;
		      this.Tuning_label1.Location = new System.Drawing.Point( 33, 39 );
		      this.Tuning_label1.Name = "Tuning_label1";
		      this.Tuning_label1.Size = new System.Drawing.Size( 83, 17 );
		      this.Tuning_label1.TabIndex = 382;
		      this.Tuning_label1.Text = "SELF TUNING";
		      this.Tuning_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		      this.Tuning_label1.Visible = false;
		      // 
		      // VacBoost_linearTick2
		      // 
		      this.VacBoost_linearTick2.AutoSubCount = 3;
		      this.VacBoost_linearTick2.AutoTick = false;
		      this.VacBoost_linearTick2.BackColor = System.Drawing.Color.White;
		      this.VacBoost_linearTick2.Color = System.Drawing.Color.White;
		      this.VacBoost_linearTick2.Delta = 2.5F;
		      this.VacBoost_linearTick2.Font = new System.Drawing.Font( "Arial", 10F);
		      this.VacBoost_linearTick2.LabelVisible = false;
		      this.VacBoost_linearTick2.Inner = 0.407F;
		      this.VacBoost_linearTick2.Outer = 0.491F;
		      this.VacBoost_linearTick2.StopValue = 30;
		      // 
		      // VacBoost_linearTick1
		      // 
		      this.VacBoost_linearTick1.AutoCount = 0;
		      this.VacBoost_linearTick1.AutoTick = false;
		      this.VacBoost_linearTick1.BackColor = System.Drawing.Color.White;
		      this.VacBoost_linearTick1.Color = System.Drawing.Color.White;
		      this.VacBoost_linearTick1.Delta = 10F;
		      this.VacBoost_linearTick1.Font = new System.Drawing.Font( "Arial", 10F);
		      this.VacBoost_linearTick1.Inner = 0.336F;
		      this.VacBoost_linearTick1.Outer = 0.491F;
		      this.VacBoost_linearTick1.LabelPosition = 0.155F;
		      this.VacBoost_linearTick1.StopValue = 30;
		      // 
		      // VacBoost_foreground_band1
		      // 
		      this.VacBoost_foreground_band1.BackColor = System.Drawing.Color.Lime;
		      this.VacBoost_foreground_band1.Inner = 0.55F;
		      this.VacBoost_foreground_band1.Outer = 0.99F;
		      this.VacBoost_foreground_band1.StartValue = 0;
		      this.VacBoost_foreground_band1.StopValue = 0;
		      // 
		      // VacBoost_background_band1
		      // 
		      this.VacBoost_background_band1.BackColor = System.Drawing.Color.DimGray;
		      this.VacBoost_background_band1.Inner = 0.55F;
		      this.VacBoost_background_band1.Outer = 0.99F;
		      this.VacBoost_background_band1.StartValue = 0;
		      this.VacBoost_background_band1.StopValue = 30;
		      // 
		      // VacBoost_linearNeedle1
		      // 
		      this.VacBoost_linearNeedle1.BackColor = System.Drawing.Color.Aqua;
		      this.VacBoost_linearNeedle1.BorderType = GALDALOR.Instruments.Common.BorderType.None;
		      this.VacBoost_linearNeedle1.MouseControl = false;
		      this.VacBoost_linearNeedle1.Style = GALDALOR.Instruments.Common.LinearNeedleStyle.Bar2;
		      this.VacBoost_linearNeedle1.Inner = 0.55F;
		      this.VacBoost_linearNeedle1.Outer = 0.99F;
		      this.VacBoost_linearNeedle1.Width = 0.05F;
		      // 
		      // VacBoost_linearScale1
		      // 
		      this.VacBoost_linearScale1.Bands.Add( this.VacBoost_background_band1 );
		      this.VacBoost_linearScale1.Bands.Add( this.VacBoost_foreground_band1 );
		      this.VacBoost_linearScale1.Bounds.Height = 0.8F;
		      this.VacBoost_linearScale1.Bounds.Location = ((System.Drawing.PointF)(resources.GetObject("resource.Location11")));
		      this.VacBoost_linearScale1.Bounds.Size = new System.Drawing.SizeF( 0.8F, 0.8F);
		      this.VacBoost_linearScale1.Bounds.Width = 0.8F;
		      this.VacBoost_linearScale1.Bounds.X = 0.1F;
		      this.VacBoost_linearScale1.Bounds.Y = 0.12F;
		      this.VacBoost_linearScale1.MaxValue = 30;
		      this.VacBoost_linearScale1.Needles.Add( this.VacBoost_linearNeedle1 );
		      this.VacBoost_linearScale1.Needles.Add( this.VacBoost_linearNeedle1 );
		      this.VacBoost_linearScale1.Ticks.Add( this.VacBoost_linearTick1 );
		      this.VacBoost_linearScale1.Ticks.Add( this.VacBoost_linearTick2 );
		      // 
		      // VacBoost_lGauge1
		      // 
		      this.VacBoost_lGauge1.BackColor = System.Drawing.Color.Black;
		      this.VacBoost_lGauge1.Captions.Add( this.VacBoost_caption1 );
		      this.VacBoost_lGauge1.Images = this.RPM_ImageCollection1;
		      this.VacBoost_lGauge1.Location = new System.Drawing.Point( 0, 304 );
		      this.VacBoost_lGauge1.Name = "VacBoost_lGauge1";
		      this.VacBoost_lGauge1.Orientation = GALDALOR.Instruments.Common.DisplayOrientation.Vertical_Y_Positive;
		      this.VacBoost_lGauge1.Scales.Add( this.VacBoost_linearScale1 );
		      this.VacBoost_lGauge1.Size = new System.Drawing.Size( 40, 104 );
		      this.VacBoost_lGauge1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		      this.VacBoost_lGauge1.TabIndex = 50;
		      // 
		      // VacBoost_caption1
		      // 
		      this.VacBoost_caption1.Color = System.Drawing.Color.Silver;
		      this.VacBoost_caption1.Font = new System.Drawing.Font( "Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)( 0 )));
		      this.VacBoost_caption1.MultilineSpacing = 0F;
		      this.VacBoost_caption1.Position.X = 0.5096154F;
		      this.VacBoost_caption1.Position.Y = 0.02999997F;
		      this.VacBoost_caption1.Text = "PSI";
		      this.VacBoost_caption1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		      // 
		      // frmDashboard
		      // 
		      this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
		      this.BackColor = System.Drawing.Color.Black;
		      this.ClientSize = new System.Drawing.Size( 200, 692 );
		      this.Controls.Add( this.Tuning_label1 );
		      this.Controls.Add( this.ECULock_label1 );
		      this.Controls.Add( this.AuxLS1_led );
		      this.Controls.Add( this.IgnitionInputActive_label1 );
		      this.Controls.Add( this.IgnitionInputActive_led1 );
		      this.Controls.Add( this.VehicleSpeed_numericLed1 );
		      this.Controls.Add( this.CaseTemperature_label1 );
		      this.Controls.Add( this.SecondaryActive_label1 );
		      this.Controls.Add( this.RPM_numericLed1 );
		      this.Controls.Add( this.DutyMax_label1 );
		      this.Controls.Add( this.AuxHL1_low_led );
		      this.Controls.Add( this.AuxHL2_low_led );
		      this.Controls.Add( this.AuxHL3_low_led );
		      this.Controls.Add( this.AuxHL4_low_led );
		      this.Controls.Add( this.AuxHL5_low_led );
		      this.Controls.Add( this.AuxHL1_high_led );
		      this.Controls.Add( this.AuxHL2_high_led );
		      this.Controls.Add( this.AuxHL3_high_led );
		      this.Controls.Add( this.AuxHL4_high_led );
		      this.Controls.Add( this.AuxHL5_high_led );
		      this.Controls.Add( this.AuxLS2_led );
		      this.Controls.Add( this.AuxLS3_led );
		      this.Controls.Add( this.AuxLS4_led );
		      this.Controls.Add( this.AuxLS5_led );
		      this.Controls.Add( this.AuxLS6_led );
		      this.Controls.Add( this.AuxLS7_led );
		      this.Controls.Add( this.Ignition1_led );
		      this.Controls.Add( this.Ignition2_led );
		      this.Controls.Add( this.Ignition3_led );
		      this.Controls.Add( this.Ignition4_led );
		      this.Controls.Add( this.Ignition5_led );
		      this.Controls.Add( this.Ignition6_led );
		      this.Controls.Add( this.Ignition7_led );
		      this.Controls.Add( this.Ignition8_led );
		      this.Controls.Add( this.Injector1_led );
		      this.Controls.Add( this.Injector2_led );
		      this.Controls.Add( this.Injector3_led );
		      this.Controls.Add( this.Injector4_led );
		      this.Controls.Add( this.Injector5_led );
		      this.Controls.Add( this.Injector6_led );
		      this.Controls.Add( this.Injector7_led );
		      this.Controls.Add( this.AuxHL6_low_led );
		      this.Controls.Add( this.labelEnrich );
		      this.Controls.Add( this.FanIndicator_label );
		      this.Controls.Add( this.FuelPumpIndicator_label );
		      this.Controls.Add( this.labelAuxHL );
		      this.Controls.Add( this.AuxHL6_high_led );
		      this.Controls.Add( this.labelIgn );
		      this.Controls.Add( this.labelInj );
		      this.Controls.Add( this.Injector8_led );
		      this.Controls.Add( this.AuxLS8_led );
		      this.Controls.Add( this.FloodClear_label1 );
		      this.Controls.Add( this.IgnLock_label1 );
		      this.Controls.Add( this.IdleLock_label1 );
		      this.Controls.Add( this.Overrun_label1 );
		      this.Controls.Add( this.labelSpeed );
		      this.Controls.Add( this.labelAuxLS );
		      this.Controls.Add( this.Aux8LED_label1 );
		      this.Controls.Add( this.Aux7LED_label1 );
		      this.Controls.Add( this.Aux6LED_label1 );
		      this.Controls.Add( this.Ign_numericLed1 );
		      this.Controls.Add( this.Duty_numericLed1 );
		      this.Controls.Add( this.Inj_numericLed1 );
		      this.Controls.Add( this.AirConRequest_led1 );
		      this.Controls.Add( this.AirConRequest_label1 );
		      this.Controls.Add( this.ClosedLoopMode_numericLed1 );
		      this.Controls.Add( this.BoostPWM_numericLed1 );
		      this.Controls.Add( this.SyncE_numericLed1 );
		      this.Controls.Add( this.SyncX_numericLed1 );
		      this.Controls.Add( this.Noise_numericLed1 );
		      this.Controls.Add( this.CLoop_label1 );
		      this.Controls.Add( this.BoostPWM_label1 );
		      this.Controls.Add( this.SyncE_label1 );
		      this.Controls.Add( this.SyncX_label1 );
		      this.Controls.Add( this.Noise_label1 );
		      this.Controls.Add( this.Aux5LED_label1 );
		      this.Controls.Add( this.Aux4LED_label1 );
		      this.Controls.Add( this.Aux3LED_label1 );
		      this.Controls.Add( this.Aux2LED_label1 );
		      this.Controls.Add( this.Aux1LED_label1 );
		      this.Controls.Add( this.RPM_ShiftIndicator_button1 );
		      this.Controls.Add( this.Load_MaxIndicator_button1 );
		      this.Controls.Add( this.Demo_label1 );
		      this.Controls.Add( this.RPM_RevLimitIndicator_button1 );
		      this.Controls.Add( this.Load_numericLed1 );
		      this.Controls.Add( this.Load_aGauge1 );
		      this.Controls.Add( this.Ign_lGauge1 );
		      this.Controls.Add( this.AFR_numericLed1 );
		      this.Controls.Add( this.AFR_lGauge1 );
		      this.Controls.Add( this.TPos_numericLed1 );
		      this.Controls.Add( this.TPos_lGauge1 );
		      this.Controls.Add( this.EngineTemp_numericLed1 );
		      this.Controls.Add( this.EngineTemp_lGauge1 );
		      this.Controls.Add( this.Enrich_numericLed1 );
		      this.Controls.Add( this.Inj_lGauge1 );
		      this.Controls.Add( this.groupBox2 );
		      this.Controls.Add( this.groupBox1 );
		      this.Controls.Add( this.AirTemp_numericLed1 );
		      this.Controls.Add( this.AirTemp_lGauge1 );
		      this.Controls.Add( this.BattV_numericLed1 );
		      this.Controls.Add( this.BattV_lGauge1 );
		      this.Controls.Add( this.VacBoost_numericLed1 );
		      this.Controls.Add( this.VacBoost_lGauge1 );
		      this.Controls.Add( this.OxyV_numericLed1 );
		      this.Controls.Add( this.Idle_numericLed1 );
		      this.Controls.Add( this.Idle_lGauge1 );
		      this.Controls.Add( this.OxyV_lGauge1 );
		      this.Controls.Add( this.Duty_lGauge1 );
		      this.Controls.Add( this.RPM_aGauge1 );
		      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		      this.Name = "frmDashboard";
		      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		      this.Text = "dash";
		      (( System.ComponentModel.ISupportInitialize)( this.RPM_aGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Duty_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Load_aGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ign_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AFR_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.TPos_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.EngineTemp_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Inj_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AirTemp_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.BattV_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Idle_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.OxyV_lGauge1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AirConRequest_led1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS8_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector8_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL6_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL6_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector7_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector6_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector5_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector4_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector3_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector2_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Injector1_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition1_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition2_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition3_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition4_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition5_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition6_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition7_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.Ignition8_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS7_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS6_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS5_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS4_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS3_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS2_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxLS1_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL5_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL4_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL3_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL2_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL1_high_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL5_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL4_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL3_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL2_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.AuxHL1_low_led )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.IgnitionInputActive_led1 )).EndInit();
		      (( System.ComponentModel.ISupportInitialize)( this.VacBoost_lGauge1 )).EndInit();
		      this.ResumeLayout( false );

		}
	}
}
