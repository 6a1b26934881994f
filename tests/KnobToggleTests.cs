/*
 * Drives the knob and toggle instrument controls with no window, through small subclasses that
 * expose their protected paint, mouse, key and click handlers. TrimKnob builds a knob and paints
 * it once. The knob tests then move its dial by mouse, keyboard or direct assignment and check the
 * result against the arc arithmetic of its scale. The toggle tests build a two-state switch and
 * check how clicks and assignments step through its states and when Change is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.Common;
using GALDALOR.Instruments.Knob;
using GALDALOR.Instruments.Toggle;
using Xunit;

namespace CalroRen.Tests
{
    public class KnobToggleTests
    {
        /// <summary>
        /// Subclassing is the only way to reach the knob's protected OnPaint, OnMouse and OnKeyDown
        /// handlers without a real window.
        /// </summary>
        class TestKnob : Knob
        {
            public Bitmap PaintNow()
            {
                // The bitmap has the control's own size, so pixel coordinates match mouse
                // coordinates; the caller disposes it.
                var bmp = new Bitmap(Width, Height);
                using (var g = Graphics.FromImage(bmp))
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                return bmp;
            }
            public void Mouse(string what, int x, int y)
            {
                var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
                // Only "down" and "move" are matched; any other string is taken as a mouse up.
                // Each event is a single left-button click with no wheel movement.
                if (what == "down") OnMouseDown(e);
                else if (what == "move") OnMouseMove(e);
                else OnMouseUp(e);
            }
            /// <summary>
            /// The key arrives with no modifiers.
            /// </summary>
            public void Key(Keys k) => OnKeyDown(new KeyEventArgs(k));
        }

        class TestToggle : Toggle
        {
            public void Click() => OnClick(EventArgs.Empty);
        }

        // Built as the trim forms build their knobs: a -10..10 scale, a clipped dial, a red annular
        // and ticks, 72 pixels square (one frame unit is 72 / 2.5 pixels, Y upward).
        static TestKnob TrimKnob(out Dial dial, out Annular annular)
        {
            // At 72 pixels square the centre is at (36, 36), which the mouse tests aim around.
            var knob = new TestKnob { Size = new Size(72, 72), BackColor = Color.Black };
            var scale = new KnobScale();
            knob.Scales.Add(scale);
            scale.IsMinValueNegative = true;
            scale.MinValue = -10D;
            annular = new Annular { BackColor = Color.Red, InnerRadius = 0.83F, OuterRadius = 0.95F, StopValue = 0D };
            scale.Annulars.Add(annular);
            dial = new Dial();
            scale.Dials.Add(dial);   // the designer code adds a dial before it sets it
            dial.Clip = true;
            dial.SnapIncrement = 0.5D;
            dial.Radius = 0.77F;
            scale.Ticks.Add(new AngularTick { BackColor = Color.Blue, StartValue = -10D, Width = 0.1F, InnerRadius = 0.8F, OuterRadius = 0.97F });
            // Paints once and throws the bitmap away, so every test starts from a knob that has
            // already been drawn.
            knob.PaintNow().Dispose();
            return knob;
        }

        [Fact]
        public void KnobDraggedByTheMouseFollowsTheScaleAndRaisesTurnAndChange()
        {
            var knob = TrimKnob(out Dial dial, out _);
            int turns = 0, changes = 0;
            knob.Turn += (s, e) => turns++;
            knob.Change += (s, e) => changes++;

            // Left of centre is 270 degrees on a 220..500 degree arc of 20 units: -10 + 50 / 14.
            knob.Mouse("down", 10, 36);
            // 280 degrees of arc over 20 units is 14 degrees per unit, so 50 degrees past the
            // start gives about -6.43.
            Assert.Equal(-10 + 50 / 14.0, dial.Value, 3);
            // Dragging to the top turns 90 degrees more, to the middle of the scale.
            knob.Mouse("move", 36, 10);
            // The top is 360 degrees: 140 degrees past the start, or 10 units, gives -10 + 10 = 0.
            Assert.Equal(0, dial.Value, 3);
            // The press and the drag both moved the dial, yet Turn has been raised only once
            // between them.
            Assert.Equal(1, turns);
            knob.Mouse("up", 36, 10);
            Assert.Equal(0, dial.Value, 3);
            // By the end of press, drag and release, Change has been raised once.
            Assert.Equal(1, changes);
        }

        [Fact]
        public void KnobClickTurnsTheNearestDialByItsOwnScale()
        {
            var knob = TrimKnob(out Dial dial, out _);
            // A second scale with its own range and dial, so the press has two dials to choose
            // between.
            var other = new KnobScale { MaxValue = 100D };
            knob.Scales.Add(other);
            var far = new Dial();
            other.Dials.Add(far);
            far.Value = 100;                     // at the arc's end, lower right
            knob.PaintNow().Dispose();
            knob.Mouse("down", 10, 36);          // left: nearer the first scale's dial at the top
            Assert.Equal(-10 + 50 / 14.0, dial.Value, 3);
            // The farther dial keeps its value: only the nearest dial is turned.
            Assert.Equal(100, far.Value);
        }

        [Fact]
        public void KnobTurnedByTheKeyboardStepsAndStopsAtTheEndOfTheScale()
        {
            var knob = TrimKnob(out Dial dial, out _);
            // Keyboard input is turned on for this dial only.
            dial.KeyboardInput = true;
            int turns = 0;
            knob.Turn += (s, e) => turns++;

            // From 0, Page Up gives 1 and Left then gives 0.9, so the two step sizes are 1 and
            // 0.1.
            knob.Key(Keys.Prior);
            Assert.Equal(1, dial.Value, 6);
            knob.Key(Keys.Left);
            Assert.Equal(0.9, dial.Value, 6);
            knob.Key(Keys.End);
            knob.Key(Keys.Right);
            Assert.Equal(10, dial.Value, 6);
            knob.Key(Keys.Home);
            knob.Key(Keys.Down);
            Assert.Equal(-10, dial.Value, 6);
            // Six key presses give six Turn events, so the Right and Down presses made at the ends
            // of the scale are counted too.
            Assert.Equal(6, turns);
        }

        [Fact]
        public void KnobDraggedPastTheEndOfTheArcStopsAtTheScaleLimit()
        {
            var knob = TrimKnob(out Dial dial, out _);
            knob.Mouse("down", 36, 10);          // top: 360 degrees, the middle of the scale
            knob.Mouse("move", 62, 36);          // right: 450 degrees
            // 450 degrees is 230 degrees past the start, 230 / 14 units, so -10 + 230 / 14 = 90 /
            // 14, about 6.43.
            Assert.Equal(90 / 14.0, dial.Value, 3);
            knob.Mouse("move", 62, 70);          // lower right: about 503 degrees, past the arc's end at 500
            // The angle maps past the scale's end, and the value is held at its maximum of 10.
            Assert.Equal(10, dial.Value, 3);
        }

        [Fact]
        public void DialValueIsSnappedThenClippedToTheScale()
        {
            TrimKnob(out Dial dial, out _);
            // With the TrimKnob's SnapIncrement of 0.5, 2.7 goes to the nearest step, 2.5. Then 12
            // snaps to itself and is clipped to 10.
            dial.Snap = true;
            dial.Value = 2.7;
            Assert.Equal(2.5, dial.Value);
            dial.Value = 12;
            Assert.Equal(10, dial.Value);
            dial.Clip = false;
            dial.Value = 12;
            Assert.Equal(12, dial.Value);
        }

        [Fact]
        public void AnnularIsDrawnFromItsStartToItsStopValue()
        {
            var knob = TrimKnob(out Dial dial, out Annular annular);
            annular.StopValue = 10;   // 0..10 runs from the top (360 degrees) round the right side
            using (var bmp = knob.PaintNow())
            {
                // radius 0.89 units = 25.6 px; right of centre is value 6.4, left is -6.4.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(36 + 25, 36).ToArgb());
                // The same radius on the left is at value -6.4, outside 0..10, so no red is drawn
                // there.
                Assert.NotEqual(Color.Red.ToArgb(), bmp.GetPixel(36 - 25, 36).ToArgb());
            }
        }

        // Built as frmTrims builds its Off/On switch.
        static TestToggle Switch()
        {
            // A 40 by 16 switch whose states are created in order, OffState first, so a click
            // moves from Off to On.
            var t = new TestToggle { Size = new Size(40, 16), BackColor = Color.Black };
            var font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold);
            t.States.Create("OffState", "[none]", Color.Navy, Color.Black, BevelTypeEnum.Flat, 2, "OFF", Color.White, 0.5, 0.5D, 0D, font);
            t.States.Create("OnState", "[none]", Color.Red, Color.Black, BevelTypeEnum.None, 2, "ON", Color.White, 0.5, 0.5D, 0D, font);
            return t;
        }

        [Fact]
        public void ToggleClickedMovesToTheNextStateAndRaisesChange()
        {
            var t = Switch();
            int changes = 0;
            t.Change += (s, e) => changes++;
            t.Click();
            // Value is the index of the state in creation order, so 1 is OnState.
            Assert.Equal(1, t.Value);
            Assert.Equal("OnState", t.State);
            Assert.Equal("ON", t.CurrentItem.Text);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ToggleWrapsAfterTheLastStateAndIgnoresNoChange()
        {
            var t = Switch();
            int changes = 0;
            t.Change += (s, e) => changes++;
            // Assigning State counts as a change. Together with the click that wraps back to index
            // 0, that makes the two Change events asserted below.
            t.State = "OnState";
            t.Click();
            Assert.Equal(0, t.Value);
            Assert.Equal(2, changes);
            // Setting the current value again, or setting a value of -1, raises no Change.
            t.Value = 0;
            t.Value = -1;
            Assert.Equal(2, changes);
            // An unknown state name throws, and Assert.Throws requires the thrown type to be
            // exactly Exception.
            Assert.Throws<Exception>(() => t.State = "Nowhere");
        }
    }
}
