/*
 * Switches the dashboard between a light and a dark scheme and rescales the boost gauge.
 * SetColours derives four colours from one flag and assigns them to a long list of labels, meters,
 * LED readouts, tick sets and captions, in one fixed block per meter. UpdatePsiBoostMax moves the
 * upper end of the boost scale and repaints that gauge. The file also declares the delegate
 * signature that hands a runtime sample and two lambda display mode codes to a dashboard refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
using C1.Win.C1FlexGrid;
using PribeRa;
using GALDALOR.Instruments;

namespace CalroRen
{
	public partial class frmDashboard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only colours change, so calling this repeatedly with the same flag gives the same
		/// result. Like any WinForms property change, it belongs on the UI thread.
		/// </summary>
		public void SetColours(bool light)
		{
			// The form's own colours are set first because most controls below copy BackColor and
			// ForeColor. Light gives black text on white, and dark gives white text on black.
			BackColor = light ? Color.White : Color.Black;
			ForeColor = light ? Color.Black : Color.White;
			// Markup colour is used for static captions and small labels, so in dark mode they
			// show silver rather than the white used for readings.
			Color gaugeMarkupColor = light ? Color.Black : Color.Silver;
			// offColor is the colour of unlit LED segments: white, the same as the background, in
			// light mode, and dark navy, RGB 0,0,64, in dark mode.
			Color offColor = light ? Color.White : Color.FromArgb(0, 0, 64);

			// digital readouts

			FanIndicator_label.BackColor = BackColor;
			// Each label gets both colours. Setting only one would leave, for instance, black text
			// on a black background after switching to dark.
			FanIndicator_label.ForeColor = ForeColor;
			FuelPumpIndicator_label.BackColor = BackColor;
			FuelPumpIndicator_label.ForeColor = ForeColor;
			labelSpeed.BackColor = BackColor;
			labelSpeed.ForeColor = ForeColor;
			labelEnrich.BackColor = BackColor;
			labelEnrich.ForeColor = ForeColor;
			Aux1LED_label1.BackColor = BackColor;
			Aux1LED_label1.ForeColor = ForeColor;
			Aux2LED_label1.BackColor = BackColor;
			Aux2LED_label1.ForeColor = ForeColor;
			Aux3LED_label1.BackColor = BackColor;
			Aux3LED_label1.ForeColor = ForeColor;
			Aux4LED_label1.BackColor = BackColor;
			Aux4LED_label1.ForeColor = ForeColor;
			Aux5LED_label1.BackColor = BackColor;
			Aux5LED_label1.ForeColor = ForeColor;
			Aux6LED_label1.BackColor = BackColor;
			Aux6LED_label1.ForeColor = ForeColor;
			Aux7LED_label1.BackColor = BackColor;
			Aux7LED_label1.ForeColor = ForeColor;
			Aux8LED_label1.BackColor = BackColor;
			Aux8LED_label1.ForeColor = ForeColor;
			labelInj.BackColor = BackColor;
			labelInj.ForeColor = ForeColor;
			labelIgn.BackColor = BackColor;
			labelIgn.ForeColor = ForeColor;
			labelAuxLS.BackColor = BackColor;
			labelAuxLS.ForeColor = ForeColor;
			labelAuxHL.BackColor = BackColor;
			labelAuxHL.ForeColor = ForeColor;

			// RPM meter

			RPM_aGauge1.BackColor = BackColor;
			// The angular RPM and Load meters colour their captions with ForeColor, whereas the
			// linear meters further down use gaugeMarkupColor.
			RPM_aGauge1.ForeColor = ForeColor;
			RPM_numericLed1.BackColor = BackColor;
			RPM_numericLed1.ForeColor = ForeColor;
			// Each numeric LED also gets offColor so that its unlit segments follow the scheme.
			RPM_numericLed1.OffColor = offColor;
			// Tick BackColor receives ForeColor, not BackColor, so the tick marks and their labels
			// contrast with the dial face in both schemes.
			RPM_angularTick1.BackColor = ForeColor;
			RPM_angularTick1.LabelColor = ForeColor;
			RPM_angularTick2.BackColor = ForeColor;
			RPM_angularTick2.LabelColor = ForeColor;
			RPM_caption1.Color = ForeColor;
			RPM_caption2.Color = ForeColor;

			// Load meter

			Load_aGauge1.BackColor = BackColor;
			Load_aGauge1.ForeColor = ForeColor;
			Load_numericLed1.BackColor = BackColor;
			Load_numericLed1.ForeColor = ForeColor;
			Load_numericLed1.OffColor = offColor;
			Load_angularTick1.BackColor = ForeColor;
			Load_angularTick1.LabelColor = ForeColor;
			Load_angularTick2.BackColor = ForeColor;
			Load_angularTick2.LabelColor = ForeColor;
			Load_caption1.Color = ForeColor;
			Load_caption2.Color = ForeColor;

			// Injector pulse width meter

			Inj_lGauge1.BackColor = BackColor;
			Inj_lGauge1.ForeColor = ForeColor;
			Inj_numericLed1.BackColor = BackColor;
			Inj_numericLed1.ForeColor = ForeColor;
			Inj_numericLed1.OffColor = offColor;
			// Linear meters colour the caption with gaugeMarkupColor but both tick sets with
			// ForeColor, so in dark mode captions are silver while ticks are white.
			Inj_caption1.Color = gaugeMarkupColor;
			Inj_linearTick1.BackColor = ForeColor;
			Inj_linearTick2.BackColor = ForeColor;
			Inj_linearTick1.Color = ForeColor;
			Inj_linearTick2.Color = ForeColor;

			// ignition meter

			Ign_lGauge1.BackColor = BackColor;
			Ign_lGauge1.ForeColor = ForeColor;
			Ign_numericLed1.BackColor = BackColor;
			Ign_numericLed1.ForeColor = ForeColor;
			Ign_numericLed1.OffColor = offColor;
			Ign_caption1.Color = gaugeMarkupColor;
			Ign_linearTick1.BackColor = ForeColor;
			Ign_linearTick2.BackColor = ForeColor;
			Ign_linearTick1.Color = ForeColor;
			Ign_linearTick2.Color = ForeColor;

			// oxygen voltage meter

			OxyV_lGauge1.BackColor = BackColor;
			OxyV_lGauge1.ForeColor = ForeColor;
			OxyV_numericLed1.BackColor = BackColor;
			OxyV_numericLed1.ForeColor = ForeColor;
			OxyV_numericLed1.OffColor = offColor;
			OxyV_caption1.Color = gaugeMarkupColor;
			OxyV_linearTick1.BackColor = ForeColor;
			OxyV_linearTick2.BackColor = ForeColor;
			OxyV_linearTick1.Color = ForeColor;
			OxyV_linearTick2.Color = ForeColor;

			// Idle angle meter

			Idle_lGauge1.BackColor = BackColor;
			Idle_lGauge1.ForeColor = ForeColor;
			Idle_numericLed1.BackColor = BackColor;
			Idle_numericLed1.ForeColor = ForeColor;
			Idle_numericLed1.OffColor = offColor;
			Idle_caption1.Color = gaugeMarkupColor;
			Idle_linearTick1.BackColor = ForeColor;
			Idle_linearTick2.BackColor = ForeColor;
			Idle_linearTick1.Color = ForeColor;
			Idle_linearTick2.Color = ForeColor;

			// air temperature meter

			AirTemp_lGauge1.BackColor = BackColor;
			AirTemp_lGauge1.ForeColor = ForeColor;
			AirTemp_numericLed1.BackColor = BackColor;
			AirTemp_numericLed1.ForeColor = ForeColor;
			AirTemp_numericLed1.OffColor = offColor;
			AirTemp_caption1.Color = gaugeMarkupColor;
			AirTemp_linearTick1.BackColor = ForeColor;
			AirTemp_linearTick2.BackColor = ForeColor;
			AirTemp_linearTick1.Color = ForeColor;
			AirTemp_linearTick2.Color = ForeColor;

			// battery voltage meter

			BattV_lGauge1.BackColor = BackColor;
			BattV_lGauge1.ForeColor = ForeColor;
			BattV_numericLed1.BackColor = BackColor;
			BattV_numericLed1.ForeColor = ForeColor;
			BattV_numericLed1.OffColor = offColor;
			BattV_caption1.Color = gaugeMarkupColor;
			BattV_linearTick1.BackColor = ForeColor;
			BattV_linearTick2.BackColor = ForeColor;
			BattV_linearTick1.Color = ForeColor;
			BattV_linearTick2.Color = ForeColor;

			// PSI boost meter

			VacBoost_lGauge1.BackColor = BackColor;
			VacBoost_lGauge1.ForeColor = ForeColor;
			VacBoost_numericLed1.BackColor = BackColor;
			VacBoost_numericLed1.ForeColor = ForeColor;
			VacBoost_numericLed1.OffColor = offColor;
			VacBoost_caption1.Color = gaugeMarkupColor;
			VacBoost_linearTick1.BackColor = ForeColor;
			VacBoost_linearTick2.BackColor = ForeColor;
			VacBoost_linearTick1.Color = ForeColor;
			VacBoost_linearTick2.Color = ForeColor;

			// AFR meter

			AFR_lGauge1.BackColor = BackColor;
			AFR_lGauge1.ForeColor = ForeColor;
			AFR_numericLed1.BackColor = BackColor;
			AFR_numericLed1.ForeColor = ForeColor;
			AFR_numericLed1.OffColor = offColor;
			AFR_caption1.Color = gaugeMarkupColor;
			AFR_linearTick1.BackColor = ForeColor;
			AFR_linearTick2.BackColor = ForeColor;
			AFR_linearTick1.Color = ForeColor;
			AFR_linearTick2.Color = ForeColor;

			// throttle position meter

			TPos_lGauge1.BackColor = BackColor;
			TPos_lGauge1.ForeColor = ForeColor;
			TPos_numericLed1.BackColor = BackColor;
			TPos_numericLed1.ForeColor = ForeColor;
			TPos_numericLed1.OffColor = offColor;
			TPos_caption1.Color = gaugeMarkupColor;
			TPos_linearTick1.BackColor = ForeColor;
			TPos_linearTick2.BackColor = ForeColor;
			TPos_linearTick1.Color = ForeColor;
			TPos_linearTick2.Color = ForeColor;

			// Engine meter

			EngineTemp_lGauge1.BackColor = BackColor;
			EngineTemp_lGauge1.ForeColor = ForeColor;
			EngineTemp_numericLed1.BackColor = BackColor;
			EngineTemp_numericLed1.ForeColor = ForeColor;
			EngineTemp_numericLed1.OffColor = offColor;
			EngineTemp_caption1.Color = gaugeMarkupColor;
			EngineTemp_linearTick1.BackColor = ForeColor;
			EngineTemp_linearTick2.BackColor = ForeColor;
			EngineTemp_linearTick1.Color = ForeColor;
			EngineTemp_linearTick2.Color = ForeColor;

			// enrichment percentage

			Enrich_numericLed1.BackColor = BackColor;
			// Enrichment has only an LED readout here, so no gauge, caption or tick colours are
			// set for it.
			Enrich_numericLed1.ForeColor = ForeColor;
			Enrich_numericLed1.OffColor = offColor;

			// boost PWM duty

			Duty_lGauge1.BackColor = BackColor;
			Duty_lGauge1.ForeColor = ForeColor;
			Duty_numericLed1.BackColor = BackColor;
			Duty_numericLed1.ForeColor = ForeColor;
			Duty_numericLed1.OffColor = offColor;
			Duty_caption1.Color = gaugeMarkupColor;
			Duty_linearTick1.BackColor = ForeColor;
			Duty_linearTick2.BackColor = ForeColor;
			Duty_linearTick1.Color = ForeColor;
			Duty_linearTick2.Color = ForeColor;

			// closed loop area

			AirConRequest_led1.BackColor = BackColor;
			// In this block the text labels take gaugeMarkupColor, while the LED values take
			// ForeColor and offColor like the meters above.
			AirConRequest_led1.ForeColor = ForeColor;
			AirConRequest_label1.BackColor = BackColor;
			AirConRequest_label1.ForeColor = gaugeMarkupColor;
			Noise_label1.BackColor = BackColor;
			Noise_label1.ForeColor = gaugeMarkupColor;
			SyncX_label1.BackColor = BackColor;
			SyncX_label1.ForeColor = gaugeMarkupColor;
			SyncE_label1.BackColor = BackColor;
			SyncE_label1.ForeColor = gaugeMarkupColor;
			BoostPWM_label1.BackColor = BackColor;
			BoostPWM_label1.ForeColor = gaugeMarkupColor;
			CLoop_label1.BackColor = BackColor;
			CLoop_label1.ForeColor = gaugeMarkupColor;
			Noise_numericLed1.BackColor = BackColor;
			Noise_numericLed1.ForeColor = ForeColor;
			Noise_numericLed1.OffColor = offColor;
			SyncX_numericLed1.BackColor = BackColor;
			SyncX_numericLed1.ForeColor = ForeColor;
			SyncX_numericLed1.OffColor = offColor;
			SyncE_numericLed1.BackColor = BackColor;
			SyncE_numericLed1.ForeColor = ForeColor;
			SyncE_numericLed1.OffColor = offColor;
			BoostPWM_numericLed1.BackColor = BackColor;
			BoostPWM_numericLed1.ForeColor = ForeColor;
			BoostPWM_numericLed1.OffColor = offColor;
			ClosedLoopMode_numericLed1.BackColor = BackColor;
			ClosedLoopMode_numericLed1.ForeColor = ForeColor;
			ClosedLoopMode_numericLed1.OffColor = offColor;
		}

        private void UpdatePsiBoostMax(double boost)
		{
			// All four end values take the same boost, so the scale, the background band and both
			// tick sets stop together. Leaving one behind would draw ticks or band past, or short
			// of, the new maximum.
			VacBoost_linearScale1.MaxValue = boost;
			VacBoost_background_band1.StopValue = boost;
			VacBoost_linearTick1.StopValue = boost;
			VacBoost_linearTick2.StopValue = boost;
			// Major tick spacing is the maximum divided by six, rounded down. Boost 30 gives Delta
			// 5, boost 20 gives 3, so the last tick falls at 18. Any boost below 6 gives Delta 0.
			VacBoost_linearTick1.Delta = (float) Math.Floor(boost / 6.0);
			// Update asks the gauge to repaint once all the scale properties have been set.
			VacBoost_lGauge1.Update();
		}

		/// <summary>
		/// A refresh through this delegate carries the runtime values plus two lambda display mode
		/// codes. In LambdaGaugeModifier, such codes select 0 for raw voltage, 1 for AFR and 2 for
		/// lambda.
		/// </summary>
		public delegate void RefreshDashDelegate(RuntimeDataValues rtd, uint Lambda1_Gauge_Type, uint Lambda2_Gauge_Type);
    }
}
