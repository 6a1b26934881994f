/*
 * Tests feed runtime data parsed from the shipped settings file into the dashboard, digital
 * gauges, gauge modifiers, datalog manager, datalog charts, playback control and colour chooser.
 * The helpers build a 32-byte raw block with known values, find controls by name anywhere in a
 * form, and answer file dialogs with a polling timer so that Stop and OpenDatalogFile can run
 * unattended. Tests that write to the registry use a random key under the tests' path and delete
 * it in finally. Several tests set static frmMain fields, which stay set for later tests.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;
using CalroRen.ElbeTra;
using GALDALOR.Instruments.AGauge;
using GALDALOR.Instruments.LGauge;
using GALDALOR.Instruments.NumericLed;
using Microsoft.Win32;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    public class RuntimeDataTests
    {
        /// <summary>
        /// Loads the shipped settings file through the shared data-file helper and drops the
        /// version and area count it returns.
        /// </summary>
        static RuntimeData LoadRTD()
        {
            var rtd = new RuntimeData();
            DataFilesTests.LoadShippedRTD(rtd, out double ver, out ushort areas);
            return rtd;
        }

        /// <summary>
        /// First throws if no item in the loaded list has that name.
        /// </summary>
        static int Offset(RuntimeData rtd, string name) =>
            rtd.RTDList.Cast<RuntimeDataItem>().First(i => i.Name == name).ZeroBasedOffset;

        // RPM 4000, ignition byte 89, air temperature byte 89, load 57.5 %, battery 13.8 V.
        static byte[] Block(RuntimeData rtd, byte injectors)
        {
            // Bytes 0 and 1 hold 0x0FA0, which reads big-endian as 4000.
            byte[] b = new byte[32];
            b[0] = 0x0F; b[1] = 0xA0; b[2] = 89; b[3] = 89; b[4] = 128; b[5] = 138;
            // The injector byte goes wherever the loaded list places that item, so the block
            // follows the shipped settings file.
            b[Offset(rtd, "Injector Outputs")] = injectors;
            return b;
        }

        /// <summary>
        /// Find searches all descendants, and indexing [0] throws when no control has that name.
        /// </summary>
        static T Part<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        // Fills in and confirms the next file dialog (Mono draws it as a form of its own).
        static void AnswerFileDialog(string path)
        {
            // The timer must be started before the code that shows the dialog, because that call
            // blocks; its ticks run inside the dialog's message loop and look for it every 100 ms.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    var all = Flatten(f).ToList();
                    // The editable drop-down combo box is taken as the file name box, and a button
                    // labelled Save or Open as the confirm button; the first open form that has
                    // both is used.
                    var box = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    var ok = all.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Save") || b.Text.Contains("Open"));
                    if (box != null && ok != null)
                    {
                        // Stopping before the click keeps this handler from also answering a later
                        // dialog.
                        t.Stop();
                        box.Text = path;
                        ok.PerformClick();
                        return;
                    }
                }
            };
            t.Start();
        }

        /// <summary>
        /// Lists each child and then its descendants, depth first, without the control itself.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> Flatten(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Flatten(x)));

        [Fact]
        public void RuntimeValuesReachTheDashboardGaugesAndLeds()
        {
            RuntimeData rtd = LoadRTD();
            var dash = new frmDashboard(PribeRaFile.FileVersion.V5, false, false);
            dash.RefreshDash(rtd.ConvertValues(new RuntimeDataReadState(0, Block(rtd, 0x81))), 0, 0);
            Assert.Equal(4000, Part<NumericLed>(dash, "RPM_numericLed1").Value);
            Assert.Equal(57.5, Part<NumericLed>(dash, "Load_numericLed1").Value);
            Assert.Equal(13.8, Part<NumericLed>(dash, "BattV_numericLed1").Value);
            // Injector outputs: bit 0x80 lights injector 8, bit 0x01 injector 1.
            Assert.NotEqual(0, Part<GALDALOR.Instruments.LED.LED>(dash, "Injector8_led").Value);
            // The byte 0x81 has bit 0x40 clear, so injector 7 must stay dark.
            Assert.Equal(0, Part<GALDALOR.Instruments.LED.LED>(dash, "Injector7_led").Value);
            Assert.NotEqual(0, Part<GALDALOR.Instruments.LED.LED>(dash, "Injector1_led").Value);
        }

        [Fact]
        public void TachBandsFollowTheRedAndOrangeLines()
        {
            var dash = new frmDashboard(PribeRaFile.FileVersion.V5, false, false);
            var scale = Part<AGauge>(dash, "RPM_aGauge1").Scales[0];
            // The scale is in thousands: a red line of 6500 and an orange line of 5500 give orange
            // from 5.5 to 6.5 and red from 6.5 to 7.5, rounded up to 8.0, which also becomes the
            // maximum.
            dash.UpdateTach(6500, 5500);
            Assert.Equal(new[] { 5.5, 6.5, 6.5, 8.0, 8.0 }, new[] { scale.Annulars[0].StartValue, scale.Annulars[0].StopValue,
                scale.Annulars[1].StartValue, scale.Annulars[1].StopValue, scale.MaxValue });
            // The red band ends a thousand above the red line, on a whole thousand.
            dash.UpdateTach(7000, 6000);
            // 7000 plus a thousand is 8000, already a whole thousand, so the band still stops at
            // 8.0.
            Assert.Equal(8.0, scale.Annulars[1].StopValue);
        }

        [Fact]
        public void LightAndDarkColoursReachTheGauges()
        {
            var dash = new frmDashboard(PribeRaFile.FileVersion.V5, false, false);
            // True gives the light scheme (white LED backgrounds, black captions), and false gives
            // black backgrounds with silver captions.
            dash.SetColours(true);
            Assert.Equal(System.Drawing.Color.White, Part<NumericLed>(dash, "RPM_numericLed1").BackColor);
            Assert.Equal(System.Drawing.Color.Black, Part<LGauge>(dash, "TPos_lGauge1").Captions[0].Color);
            dash.SetColours(false);
            Assert.Equal(System.Drawing.Color.Black, Part<NumericLed>(dash, "RPM_numericLed1").BackColor);
            Assert.Equal(System.Drawing.Color.Silver, Part<LGauge>(dash, "TPos_lGauge1").Captions[0].Color);
        }

        [Fact]
        public void GaugeBindingsShowTheirItemThroughItsModifier()
        {
            RuntimeData rtd = LoadRTD();
            // A new GUID for each run keeps the test's registry values apart from other runs.
            string path = @"Software\CalroRen.Tests\" + Guid.NewGuid();
            try
            {
                var dm = new DisplayManager();
                dm.Initialize(new WolfRegistry(path, new SortedList(), new SortedList()));
                // The manager gets the item list, then the data source, then converted values, the
                // same order it is fed in the program.
                dm.SetRuntimeDataItems(rtd.RTDList, null);
                dm.SetRuntimeDataSource(rtd);
                dm.UpdateRTDValues(rtd.ConvertValues(new RuntimeDataReadState(0, Block(rtd, 0))));
                // The six gauges start on the first six items: RPM, ignition, air temp, load, battery, boost.
                var gauges = dm.GaugeCollection.Controls[0].Controls.Cast<Control>()
                    .Select(p => p.Controls.OfType<DigitalGauge>().First().GaugeLED).ToArray();
                // Gauge 0 shows RPM as 4000 with no decimals, and gauge 4 shows battery voltage as
                // 13.8 with one decimal.
                Assert.Equal(4000, gauges[0].Value);
                Assert.Equal(0, gauges[0].Decimals);
                Assert.Equal(13.8, gauges[4].Value);
                Assert.Equal(1, gauges[4].Decimals);
                // The choice is kept for the next session.
                Assert.Equal("4", new WolfRegistry(path).GetRegistryString("DigitalGauge4", ""));
            }
            finally
            {
                // Passing false means no exception if the key was never created.
                Registry.CurrentUser.DeleteSubKeyTree(path, false);
            }
        }

        [Fact]
        public void GaugeModifiersPickTheFirstThatTakesTheItem()
        {
            var g = new DigitalGauge();
            // The lambda modifier reads these static frmMain settings, so they are set before it
            // is asked for a value.
            frmMain.Lambda1_Gauge_Type = 1;
            frmMain.From_Vol_Global = 0; frmMain.To_Vol_Global = 5;
            frmMain.From_AFR_Global = 0.5; frmMain.To_AFR_Global = 1.5;
            var m = new GaugeModifierManager();
            m.AddModifier(new LambdaGaugeModifier());
            m.AddModifier(new AFRGaugeModifier());
            // GetMatchingModifier returns the first added modifier that takes the item, so the
            // lambda modifier is asked before the AFR one.
            IGaugeModifier lambda = m.GetMatchingModifier("Lambda 1 AFR", 0);
            Assert.IsType<LambdaGaugeModifier>(lambda);
            // 2.5 V on a 0-5 V sensor reading lambda 0.5-1.5 is lambda 1.0, an AFR of 14.7.
            Assert.Equal(14.7, lambda.ApplyModifier("Lambda 1 AFR", 0, g, null, null, new RuntimeDataValues { Oxygen = 2.5 }), 2);
            Assert.Equal(29.4, lambda.ApplyModifier("Lambda 1 AFR", 0, g, null, null, new RuntimeDataValues { Oxygen = 10 }), 2);
            // On a 1-5 V sensor, 3 V is halfway, so again lambda 1.0.
            frmMain.From_Vol_Global = 1;
            Assert.Equal(14.7, lambda.ApplyModifier("Lambda 1 AFR", 0, g, null, null, new RuntimeDataValues { Oxygen = 3 }), 2);
            // Statics outlive the test, so the range start goes back to 0.
            frmMain.From_Vol_Global = 0;
            // An item that no added modifier takes falls back to DefaultGaugeModifier.
            Assert.IsType<DefaultGaugeModifier>(m.GetMatchingModifier("Oxygen Sensor 1 Volts", 6));
        }

        [Fact]
        public void RecordingKeepsEverySampleTheBufferOnlyThirtySecondsAndFlushEmptiesIt()
        {
            var dlc = new DatalogManager();
            long now = DateTime.Now.Ticks;
            // Before Record only a rolling thirty-second buffer is kept, so the sample at +40 s
            // pushes out the one at now and leaves one.
            dlc.Add(new RuntimeDataReadState(0, new byte[32], now));
            dlc.Add(new RuntimeDataReadState(0, new byte[32], now + TimeSpan.FromSeconds(40).Ticks));
            Assert.Equal(1, dlc.LogCount);
            // Once recording, samples are kept without the time limit, so the one at +50 s makes
            // two.
            dlc.Record();
            dlc.Add(new RuntimeDataReadState(0, new byte[32], now + TimeSpan.FromSeconds(50).Ticks));
            Assert.Equal(2, dlc.LogCount);
            dlc.Flush();
            Assert.Equal(0, dlc.LogCount);
        }

        [Fact]
        public void DatalogSavedOnStopOpensWithTheSameSamples()
        {
            RuntimeData rtd = LoadRTD();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            frmMain.RegPath = @"Software\CalroRen.Tests\" + Guid.NewGuid();
            try
            {
                var dlc = new DatalogManager { FirmwareVersion = 5.1 };
                long t = DateTime.Now.Ticks;
                dlc.Record();
                dlc.Add(new RuntimeDataReadState(0, Block(rtd, 0x81), t));
                dlc.Add(new RuntimeDataReadState(0, Block(rtd, 0x02), t + TimeSpan.FromMilliseconds(50).Ticks));
                // The dialog answerer is armed before Stop, which shows the save dialog and writes
                // the file.
                AnswerFileDialog(file);
                dlc.Stop(rtd);
                Assert.Equal(0, dlc.LogCount);
                // The RPM of 4000 from the block must appear as its own comma-separated field.
                Assert.Contains(File.ReadAllLines(file), l => l.Contains(",4000,"));

                AnswerFileDialog(file);
                Assert.True(new DatalogManager().OpenDatalogFile(out string name, out int n, out ushort ras));
                Assert.Equal(file, name);
                Assert.Equal(2, n);
                // The read area size comes back as 32, the length of each block.
                Assert.Equal(32, ras);
                var back = dlc.SamplesList.Cast<RuntimeDataReadState>().ToArray();
                Assert.Equal(Block(rtd, 0x02), back[1].Data);
                Assert.Equal(new[] { t, t + TimeSpan.FromMilliseconds(50).Ticks }, back.Select(r => r.startTICS));
            }
            finally
            {
                File.Delete(file);
                Registry.CurrentUser.DeleteSubKeyTree(frmMain.RegPath, false);
            }
        }
        [Fact]
        public void DatalogChartsFollowTheSamplesAndTheChosenChannel()
        {
            RuntimeData rtd = LoadRTD();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            long t = DateTime.Now.Ticks;
            // Each log row is four hex zeros followed by the 32 block bytes as hex pairs.
            string raw = "0000" + string.Concat(Block(rtd, 0).Select(b => b.ToString("X2")));
            // The second row, two seconds later, replaces the RPM bytes 0x0FA0 with 0x07D0, which
            // is 2000.
            File.WriteAllLines(file, new[] { "[HEADER]", "TIMESTAMP", t.ToString(), "FIRMWAREVER", "5.1", "[LOG]", "TIMESTAMP,Raw Data",
                t + "," + raw, (t + TimeSpan.FromSeconds(2).Ticks) + "," + raw.Substring(0, 4) + "07D0" + raw.Substring(8) });
            frmMain.RegPath = @"Software\CalroRen.Tests\" + Guid.NewGuid();
            try
            {
                var dlc = new DatalogManager();
                AnswerFileDialog(file);
                Assert.True(dlc.OpenDatalogFile(out string name, out int n, out ushort ras));
                // The read area size from the file is applied before the charts convert samples.
                rtd.InitReadAreaSize(ras);
                var fcc = new frmColorChooser(PribeRaFile.FileVersion.V5, false, false);
                fcc.SetRTDList(rtd.RTDList);
                C1Chart[] c = Enumerable.Range(0, 4).Select(i => new C1Chart()).ToArray();
                var dlt = new DatalogTab();
                dlt.InitDatalogTab(c[0], c[1], c[2], c[3], rtd, dlc, new Label(), fcc);
                dlt.InitDLTabData(false);
                ChartDataSeries rpm = c[0].ChartGroups[0].ChartData.SeriesList[0];
                // X is seconds from the first sample (0 and 2), and Y follows the RPM change from
                // 4000 to 2000.
                Assert.Equal(new object[] { 0d, 2d }, rpm.X);
                Assert.Equal(new object[] { 4000d, 2000d }, rpm.Y);
                Assert.Equal(2d, dlt.PlaybackEndTime);

                // Putting battery voltage on the first chart's left axis and redrawing must change
                // both the axis title and the plotted values.
                fcc.SwapAxis(frmColorChooser.ChartPos.C1Left, Offset(rtd, "Battery Voltage"));
                dlt.RefreshCharts(false);
                Assert.Equal("Battery", c[0].ChartArea.AxisY.Text);
                Assert.Equal(new object[] { 13.8, 13.8 }, c[0].ChartGroups[0].ChartData.SeriesList[0].Y);
            }
            finally
            {
                File.Delete(file);
                Registry.CurrentUser.DeleteSubKeyTree(frmMain.RegPath, false);
            }
        }

        [Fact]
        public void ChangingSpeedWhilePlayingRestartsThePlaybackClock()
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // The form is built without running its constructor, and its finalizer is suppressed;
            // only the fields the speed handler uses are set by reflection.
            var fm = (frmMain)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmMain));
            GC.SuppressFinalize(fm);
            typeof(frmMain).GetField("htSpeeds", any).SetValue(fm, new Hashtable { { "Quarter Speed", 0.25 } });
            typeof(frmMain).GetField("wolfGrid", any).SetValue(fm, new WolfGrid());
            FieldInfo ps = typeof(frmMain).GetField("ps", any);
            // The playback state is set by name, parsed from the field's own enum type.
            ps.SetValue(fm, Enum.Parse(ps.FieldType, "Playing"));
            var cb = new ComboBox();
            cb.Items.Add("Quarter Speed");
            cb.SelectedIndex = 0;
            typeof(frmMain).GetMethod("OnPlaybackSpeedChanged", any).Invoke(fm, new object[] { cb, EventArgs.Empty });
            Assert.Equal(0.25, (double)typeof(frmMain).GetProperty("PlaybackSpeed", any).GetValue(fm));
            // Changing speed while playing must store the new speed and move the state to
            // UnPaused.
            Assert.Equal("UnPaused", ps.GetValue(fm).ToString());
        }
        [Fact]
        public void RecolouringAChannelKeepsWhatEachChartShows()
        {
            RuntimeData rtd = LoadRTD();
            frmMain.RegPath = @"Software\CalroRen.Tests\" + Guid.NewGuid();
            try
            {
                var fcc = new frmColorChooser(PribeRaFile.FileVersion.V5, false, false);
                fcc.SetRTDList(rtd.RTDList);
                fcc.Show();
                // Skip(1) leaves out the first ChartPos value.
                var pos = Enum.GetValues(typeof(frmColorChooser.ChartPos)).Cast<frmColorChooser.ChartPos>().Skip(1).ToArray();
                // Each chart position's channel offset is recorded before the edit, so the
                // comparison below can show nothing moved.
                int[] before = pos.Select(fcc.GetRTDOffsetForChartPos).ToArray();
                var fg = (C1.Win.C1FlexGrid.C1FlexGrid)fcc.Controls["fg"];
                // Row 0 is skipped in the search, and First throws if no row reads Battery.
                int row = Enumerable.Range(1, fg.Rows.Count - 1).First(r => (string)fg[r, 0] == "Battery");
                fg[row, 1] = "Violet";
                // The edit handler is invoked by reflection with the edited row and column 1.
                typeof(frmColorChooser).GetMethod("OnAfterEdit", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(fcc, new object[] { fg, new C1.Win.C1FlexGrid.RowColEventArgs(row, 1) });
                Assert.Equal(System.Drawing.Color.Violet, fcc.GetAxisAttrsColour("Battery"));
                // Battery takes the new colour, while every chart position keeps the channel
                // offset it had.
                Assert.Equal(before, pos.Select(fcc.GetRTDOffsetForChartPos));
                fcc.Close();
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(frmMain.RegPath, false);
            }
        }
    }
}
