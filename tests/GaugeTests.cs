/*
 * Renders instrument controls into bitmaps and drives their mouse and designer hooks by
 * reflection, then checks what they draw and how they respond. The cases are linear bar and
 * triangle needles, an angular needle, an LED row, the numeric LED's text and the odometer
 * designer's property filter. Draw calls the protected OnPaint with a Graphics over a bitmap of
 * the control's size, and Count tallies one pixel column by colour, so each pixel assertion
 * depends on the sizes its test sets. Call invokes any protected Control handler by name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALDALOR.Instruments.AGauge;
using GALDALOR.Instruments.Common;
using GALDALOR.Instruments.LGauge;
using GALDALOR.Instruments.NumericLed;
using GALDALOR.Instruments.Odometer;
using Xunit;

namespace CalroRen.Tests
{
    public class GaugeTests
    {
        /// <summary>
        /// The bitmap is returned after the Graphics is disposed, so its pixels hold everything
        /// OnPaint drew.
        /// </summary>
        static Bitmap Draw(Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                Call(c, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, c.Size)));
            return bmp;
        }

        static void Call(Control c, string method, EventArgs e)
        {
            // The method is looked up on Control, but Invoke dispatches virtually, so the
            // control's own override runs.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static int Count(Bitmap bmp, int x, Color c)
        {
            int n = 0;
            for (int y = 0; y < bmp.Height; y++)
                if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb())
                    n++;
            return n;
        }

        static LGauge Linear(double min, double max, LinearNeedle needle)
        {
            // Count samples column 20, the middle of the 40-pixel width, so a bar's lit height
            // there is measured against the 120-pixel height.
            LGauge gauge = new LGauge { Size = new Size(40, 120), BackColor = Color.Black };
            LinearScale scale = new LinearScale { Bounds = new RectangleFF(0, 0, 1, 1), MinValue = min, MaxValue = max };
            gauge.Scales.Add(scale);
            scale.Needles.Add(needle);
            return gauge;
        }

        [Fact]
        public void LinearBarNeedleGrowsWithItsValueAndStopsAtTheScaleEnd()
        {
            LinearNeedle bar = new LinearNeedle { Style = LinearNeedleStyle.Bar, BackColor = Color.Lime, Inner = 0, Outer = 1, MouseControl = false };
            LGauge gauge = Linear(0, 100, bar);

            bar.Value = 50;
            // 50 on a 0 to 100 scale lights about half of 120 pixels, that is 60, with two pixels
            // of slack for edges and rounding.
            Assert.InRange(Count(Draw(gauge), 20, Color.Lime), 58, 62);
            bar.Value = 25;
            Assert.InRange(Count(Draw(gauge), 20, Color.Lime), 28, 32);
            bar.Value = 150;
            // A value past MaxValue draws a full-height bar and goes no further.
            Assert.InRange(Count(Draw(gauge), 20, Color.Lime), 118, 120);
        }

        [Fact]
        public void DraggingATrimGaugeMovesItsNeedleWithinItsLimitsAndRaisesSlide()
        {
            LinearNeedle needle = new LinearNeedle { Style = LinearNeedleStyle.Triangle };
            LGauge gauge = Linear(-10, 10, needle);
            int slides = 0;
            gauge.Slide += delegate { slides++; };

            // The press alone moves the needle: y = 30 is a quarter of the way down, and 10 - 20 *
            // 30 / 120 = 5.
            Call(gauge, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));
            Assert.Equal(5, needle.Value, 6);
            // Dragging to y = 500, below the control, holds the needle at MinValue, -10.
            Call(gauge, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 500, 0));
            Assert.Equal(-10, needle.Value, 6);
            Call(gauge, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 500, 0));
            // Over the press, drag and release, Slide fired twice.
            Assert.Equal(2, slides);

            // With StartValue and StopValue set, the same press that gave 5 is held to StopValue,
            // 2.
            needle.StartValue = 0;
            needle.StopValue = 2;
            Call(gauge, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));
            Assert.Equal(2, needle.Value, 6);
        }

        [Fact]
        public void DesignerNegativeFlagNegatesOnlyTheFirstValue()
        {
            // The initializer sets IsMinValueNegative before MinValue, so the first MinValue of 10
            // is stored as -10, and the later value of 5 stays positive.
            LinearScale scale = new LinearScale { IsMinValueNegative = true, MinValue = 10 };
            Assert.Equal(-10, scale.MinValue);
            scale.MinValue = 5;
            Assert.Equal(5, scale.MinValue);
        }

        [Fact]
        public void AngularNeedleTurnsToTheAngleOfItsValue()
        {
            AGauge gauge = new AGauge { Size = new Size(100, 100), BackColor = Color.Black };
            // The scale wraps from 230 through 360 to 130 degrees, a 260-degree sweep, so 4 of 8
            // falls halfway: 230 + 130 = 360.
            AngularScale scale = new AngularScale { MaxValue = 8, StartAngle = 230, StopAngle = 130 };
            Needle needle = new Needle { BackColor = Color.Red, BorderColor = Color.Red, Length = 1 };
            gauge.Scales.Add(scale);
            scale.Needles.Add(needle);

            needle.Value = 4;
            Assert.Equal(360f, ((IScale)scale).GetPosition(needle.Value), 3);
            Bitmap up = Draw(gauge);
            // At 360 the needle points up from the centre (50, 50), so (50, 25) is red and the
            // lower-left point (31, 65) is not.
            Assert.Equal(Color.Red.ToArgb(), up.GetPixel(50, 25).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), up.GetPixel(31, 65).ToArgb());

            needle.Value = 0;
            Assert.Equal(230f, ((IScale)scale).GetPosition(needle.Value), 3);
            Bitmap low = Draw(gauge);
            // At 230 the needle lies toward the lower left, so it covers (31, 65) and leaves (50,
            // 25).
            Assert.Equal(Color.Red.ToArgb(), low.GetPixel(31, 65).ToArgb());
            Assert.NotEqual(Color.Red.ToArgb(), low.GetPixel(50, 25).ToArgb());
        }

        static GALDALOR.Instruments.LED.LED Lamps(int count, DisplayDirection direction)
        {
            // The width fits count lamps of 10 pixels with 3-pixel gaps and no border, so lamp i
            // spans x = 13i to 13i + 9.
            var led = new GALDALOR.Instruments.LED.LED { Size = new Size(10 * count + 3 * (count - 1), 10), BorderWidth = 0, Spacing = 3, Direction = direction };
            led.Styles.Create("Style1", "[none]", "[none]", Color.Lime, Color.DimGray, LEDShapeStyle.Rectangle);
            for (int i = 0; i < count; i++)
                led.LEDs.UpdateItem(i, "Style1");
            return led;
        }

        [Fact]
        public void LedRowLightsOneLampPerUnitOfValueFromItsDirectionsStart()
        {
            var led = Lamps(3, DisplayDirection.East_West);
            led.Value = 2;
            Bitmap bmp = Draw(led);
            // East_West fills from the east end, so a value of 2 lights the two right lamps
            // (around x = 18 and 31) and the left lamp (around x = 5) shows the off colour.
            Assert.Equal(Color.DimGray.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(18, 5).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), bmp.GetPixel(31, 5).ToArgb());
        }

        [Fact]
        public void NumericLedShowsItsDecimalsAndDashesOnePastItsDigits()
        {
            NumericLed led = new NumericLed { Digits = 3, Decimals = 1, FixedDecimal = true };
            led.Value = 12.34;
            // Three digits with one fixed decimal: 12.34 rounds to 12.3.
            Assert.Equal("12.3", led.Text);
            led.Value = 123.4;
            // 123.4 needs four digits with its decimal, so the display shows dashes instead.
            Assert.Equal("---", led.Text);
        }

        [Fact]
        public void NumericLedWithoutFixedDecimalDropsPlacesToFit()
        {
            NumericLed led = new NumericLed { Digits = 3, Decimals = 2, FixedDecimal = false };
            led.Value = 9.876;
            // Without a fixed decimal, places are dropped until the value fits: 9.876 keeps two
            // and rounds to 9.88, and 100.2 keeps none.
            Assert.Equal("9.88", led.Text);
            led.Value = 100.2;
            Assert.Equal("100", led.Text);
            led.Value = -1234;
            // -1234 does not fit three digits even with no decimals, so it shows dashes.
            Assert.Equal("---", led.Text);
        }

        [Fact]
        public void OdometerDesignerHidesTheAppearanceAndFocusPropertiesItNames()
        {
            string[] hidden = { "BackgroundImage", "ForeColor", "RightToLeft", "TabStop", "TabIndex", "CausesValidation", "AutoScrollMargin", "AutoScrollMinSize", "BackColor" };
            var props = new Hashtable();
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(typeof(ScrollableControl)))
                props[p.Name] = p;
            string[] others = props.Keys.Cast<string>().Except(hidden).OrderBy(n => n).ToArray();
            // Every name in hidden must be a real ScrollableControl property, so that removing it
            // can be seen.
            Assert.Equal(hidden.Length + others.Length, props.Count);
            var counter = new Control();
            new Container().Add(counter, "counter1"); // the designer names the control after its site
            using (var designer = new CounterDesigner())
            {
                // Initialize comes before the filter, as it would under a designer host.
                designer.Initialize(counter);
                ((IDesignerFilter)designer).PostFilterProperties(props);
            }
            // The filter removed exactly the named properties and kept every other one.
            Assert.Equal(others, props.Keys.Cast<string>().OrderBy(n => n));
        }
    }
}
