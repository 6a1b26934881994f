/*
 * A black user control holding one six-digit red NumericLed. The owner sizes it with ResizeLED and
 * pushes each reading through UpdateGauge.
 */
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.NumericLed;

namespace CalroRen.ElbeTra
{
    /// <summary>
    /// A red LED number read-out of one GaugeBinding.
    /// </summary>
    public class DigitalGauge : UserControl
    {
        private NumericLed gaugeLED = new NumericLed();

        public NumericLed GaugeLED
        {
            get { return gaugeLED; }
        }

        public DigitalGauge()
        {
            this.BackColor = Color.Black;
            gaugeLED.BackColor = Color.Black;
            gaugeLED.OnColor = Color.Red;
            gaugeLED.OffColor = Color.FromArgb(48, 0, 0);
            gaugeLED.Digits = 6;
            gaugeLED.ItalicsOffset = 2;
            this.Controls.Add(gaugeLED);
        }

        public void UpdateGauge(double value)
        {
            gaugeLED.Value = value;
            // Refresh repaints the LED at once rather than only invalidating it.
            gaugeLED.Refresh();
        }

        public void ResizeLED(Size size)
        {
            // The LED sits at the control's top-left corner and fills the given size.
            gaugeLED.Location = new Point(0, 0);
            gaugeLED.Size = size;
        }
    }
}
