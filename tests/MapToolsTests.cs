/*
 * Exercises the main window's map tools and their helper forms against small settings files and
 * hand-built maps, reaching private fields and handlers by reflection. Load encrypts a settings
 * CSV and its memory file into a temp folder and loads them into a control view's tree. Main
 * builds a main form without running its constructor, fills in its component fields, and joins
 * tree, grid, chart, map and boost fields by hand so the trim and folder handlers can run. Folder
 * then selects a folder as a tree click would. Message and the dialog timers close the modal boxes
 * that handlers raise, so a test never waits on a user.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using GALDALOR.Instruments.Knob;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    public class MapToolsTests
    {
        /// <summary>
        /// Instance members, public or not, for every reflective field and method lookup here.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Encrypts a settings pair as the program keeps it and loads it into the form's tree.
        static bool Load(frmControlView cv, string csv, string mem, string csvText = null)
        {
            // One temp folder is shared by all tests; each Load overwrites the files of the names
            // it is given.
            string dir = Path.Combine(Path.GetTempPath(), "maptools");
            Directory.CreateDirectory(dir);
            string c = Path.Combine(dir, csv), m = Path.Combine(dir, mem);
            // When csvText is given it replaces the data folder's CSV, so a test can load an
            // edited copy.
            File.WriteAllText(c + ".plain", csvText ?? File.ReadAllText(Path.Combine(DataFilesTests.DataDir(), csv)));
            new IxdeLio().EncryptFile(c + ".plain", c + ".enc");
            new IxdeLio().EncryptFile(Path.Combine(DataFilesTests.DataDir(), mem), m + ".enc");
            // Returns the loader's own success flag; the tree is built into cv.Root.
            return cv.LoadPersonalityFile(c + ".enc", m + ".enc", cv.Root);
        }

        static WolfTree LoadTree(frmControlView cv, string csv, string mem, string csvText = null)
        {
            Assert.True(Load(cv, csv, mem, csvText));
            return cv.Root;
        }

        static void Handler(object f, string name)
        {
            // Handlers are found by their (object, EventArgs) signature and called with null for
            // both arguments.
            f.GetType().GetMethod(name, Any, null, new[] { typeof(object), typeof(System.EventArgs) }, null).Invoke(f, new object[] { null, null });
        }

        /// <summary>
        /// Looks the field up on frmMain only, so it serves just the main form.
        /// </summary>
        static void Set(object o, string f, object v) { typeof(frmMain).GetField(f, Any).SetValue(o, v); }

        // The main window's own fields that the trim, folder and view handlers read, without its
        // start-up (which reads and encrypts the settings beside the running executable).
        internal static frmMain Main(byte[] map, string csvText = null)
        {
            // No constructor or field initialiser runs, so every field starts as null or zero.
            var m = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            // Each null field of a component type that has a parameterless constructor gets a
            // fresh instance, which gives the grid, chart, status panels and text boxes read
            // below. Other fields stay null unless set later.
            foreach (FieldInfo f in typeof(frmMain).GetFields(Any))
                if (f.GetValue(m) == null && typeof(System.ComponentModel.Component).IsAssignableFrom(f.FieldType) && f.FieldType.GetConstructor(System.Type.EmptyTypes) != null)
                    f.SetValue(m, System.Activator.CreateInstance(f.FieldType));
            var cv = new frmControlView("tfolder.enc");
            LoadTree(cv, "tfolder.csv", "tfolder.mem", csvText);
            Set(m, "ControlViewForm", cv);
            Set(m, "mainMap", map);
            // The first top-level node becomes the current node of both the form and the grid.
            Set(m, "wtn", cv.Root.Nodes[0]);
            var grid = (WolfGrid)typeof(frmMain).GetField("wolfGrid", Any).GetValue(m);
            grid.CurrentNode = (WolfTreeNode)cv.Root.Nodes[0];
            Set(m, "tappFileParser", new TAppFileParser(null, null));
            Set(m, "DashboardViewForm", new frmDashboard(PribeRaFile.FileVersion.V5, false, false));
            // The graph and grid joined as its constructor and start-up join them, and the boost
            // fields as its field initialisers set them.
            var chart = (WolfChart2D)typeof(frmMain).GetField("wolf2D", Any).GetValue(m);
            chart.Initialize(grid);
            grid.Initialize((RichTextBox)typeof(frmMain).GetField("helpText", Any).GetValue(m), chart, m, null);
            FieldInfo boost = typeof(frmMain).GetField("boostCalculator", Any);
            // Passing true lets CreateInstance use a non-public parameterless constructor.
            boost.SetValue(m, System.Activator.CreateInstance(boost.FieldType, true));
            // Sixteen boost values, from 107 down to 0.
            Set(m, "boostRanges", new System.Collections.Generic.List<int> { 107, 100, 93, 86, 78, 71, 64, 57, 50, 43, 36, 29, 21, 14, 7, 0 });
            return m;
        }

        // Shows the folder of an item as a click in the tree does (AfterSelect): the node to the
        // form, grid and graph, then the main form's RefreshFolder.
        internal static WolfTreeNode Folder(frmMain m, string item)
        {
            // The named item is found in the loaded tree, and its parent folder is what gets
            // shown.
            var n = ((frmControlView)typeof(frmMain).GetField("ControlViewForm", Any).GetValue(m)).Root.FindAdjustableNasty(item).ParentFolder;
            Set(m, "wtn", n);
            ((WolfGrid)typeof(frmMain).GetField("wolfGrid", Any).GetValue(m)).CurrentNode = n;
            ((WolfChart2D)typeof(frmMain).GetField("wolf2D", Any).GetValue(m)).CurrentNode = n;
            typeof(frmMain).GetMethod("RefreshFolder", Any).Invoke(m, new object[] { false });
            return n;
        }

        // Closes the message box that the action raises and returns its text.
        static string Message(System.Action a)
        {
            // A WinForms Timer ticks on the UI thread, so its ticks still run while the action
            // sits in a modal message box's loop. Every 300 ms it closes any open box and keeps
            // that box's text. If no box appears, null is returned, and if several appear, the
            // last one's text is kept.
            string text = null;
            var t = new Timer { Interval = 300 };
            t.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        text = (string)f.GetType().GetField("msgbox_text", Any).GetValue(f);
                        f.Close();
                    }
            };
            t.Start();
            a();
            // Stopped once the action returns, so a later box in another test is not closed by
            // this timer.
            t.Stop();
            return text;
        }

        static byte[] Map()
        {
            // A V5-sized map, zero except for three big-endian words at byte offsets 6192, 6194
            // and 6196 holding 7500, 8000 and 7000, high byte first.
            var map = new byte[PribeRaFile.sizeV5];
            foreach (int[] p in new[] { new[] { 6192, 7500 }, new[] { 6194, 8000 }, new[] { 6196, 7000 } }) { map[p[0]] = (byte)(p[1] >> 8); map[p[0] + 1] = (byte)p[1]; }
            return map;
        }

        /// <summary>
        /// Reads the i-th 16-bit big-endian word. For example, 1100 is stored as bytes 0x04 and
        /// 0x4C at 2i and 2i + 1.
        /// </summary>
        static ushort Cell(byte[] map, int i) { return (ushort)(map[2 * i] << 8 | map[2 * i + 1]); }

        [Fact]
        public void OverallFuelTrimScalesEveryCellAndCapsAt8191()
        {
            var map = Map();
            // Words 0 and 1 hold 1000 and 8000.
            map[0] = 1000 >> 8; map[1] = 1000 & 255; map[2] = 8000 >> 8; map[3] = 8000 & 255;
            frmMain m = Main(map);
            typeof(frmMain).GetMethod("OnFuelMapOverallTrim", Any).Invoke(m, new object[] { 10.0 });
            // A 10% trim takes 1000 to 1100.
            Assert.Equal(1100, Cell(m.MAP, 0));
            // 8000 would become 8800, so it is held at 8191.
            Assert.Equal(8191, Cell(m.MAP, 1));
        }

        [Fact]
        public void MapTrimPeaksAtItsSetPoint()
        {
            // Only 4000 rpm (column 32) at 50% load (row 7) is trimmed; 0 rpm and 0% load stay.
            var map = Map();
            // Word indices 7 * 128 + 32 = 928 (the set point), 912 (row 7, column 16) and 32 (row
            // 0, column 32) each get 1000.
            foreach (int i in new[] { 7 * 128 + 32, 7 * 128 + 16, 32 }) { map[2 * i] = 1000 >> 8; map[2 * i + 1] = 1000 & 255; }
            frmMain m = Main(map);
            // Only the fifth trim value is set, to 10.
            typeof(frmMain).GetMethod("OnMapTrimmed", Any).Invoke(m, new object[] { new TrimVals(0, 0, 0, 0, 10, 0, 0, 0, 0), true });
            Assert.Equal(1100, Cell(m.MAP, 7 * 128 + 32));
            // Column 16 lies halfway from column 0 to the set point and gets half the trim: 1000
            // to 1050.
            Assert.Equal(1050, Cell(m.MAP, 7 * 128 + 16));
            // At row 0 the same column is left untouched.
            Assert.Equal(1000, Cell(m.MAP, 32));
        }

        [Fact]
        public void MapTrimNeedsThe4000RpmBreakpoint()
        {
            // Renaming the Fuel Map's x axis type removes the rpm breakpoints the trim needs.
            string csv = File.ReadAllText(Path.Combine(DataFilesTests.DataDir(), "tfolder.csv")).Replace("2048,xRPM,yLoad", "2048,xVac128,yLoad");
            var map = Map();
            map[2 * 32] = 1000 >> 8; map[2 * 32 + 1] = 1000 & 255;
            frmMain m = Main(map, csv);
            string text = Message(() => typeof(frmMain).GetMethod("OnMapTrimmed", Any).Invoke(m, new object[] { new TrimVals(10, 10, 10, 10, 10, 10, 10, 10, 10), true }));
            Assert.Equal("Missing either 0, 4000, or 8000 rpm on Axis. Cannot trim map", text);
            // Even with every trim value at 10, the map is unchanged after the refusal.
            Assert.Equal(1000, Cell(m.MAP, 32));
        }

        [Fact]
        public void ImportCopiesAVersion4MapThroughTheAlternateNames()
        {
            string dir = Path.Combine(Path.GetTempPath(), "maptools");
            WolfTree v4 = LoadTree(new frmControlView("a"), "tfolderimport.csv", "tfolderimport.mem");
            WolfTree v5 = LoadTree(new frmControlView("b"), "tfolder.csv", "tfolder.mem");
            new IxdeLio().EncryptFile(Path.Combine(DataFilesTests.DataDir(), "taltnames.csv"), Path.Combine(dir, "taltnames.enc"));
            var old = new byte[PribeRaFile.sizeV4];
            // Old map: word 0 holds 2000; byte 6145, the low byte of the word at 6144, holds 250;
            // and the word at 6146 holds 6800.
            old[0] = 2000 >> 8; old[1] = 2000 & 255; old[6145] = 250; old[6146] = 6800 >> 8; old[6147] = 6800 & 255;
            using (var f = new frmImport(v4, v5, "5.1", Path.Combine(dir, "taltnames.enc")))
            {
                typeof(frmImport).GetField("v4Map", Any).SetValue(f, old);
                // The number of V4 adjustables, set by hand because the form's own browse is not
                // run here.
                typeof(frmImport).GetField("maxV4", Any).SetValue(f, v4.CountAdjustables());
                // The middle argument is passed by reference; Invoke copies its new value back
                // into args, here a count of 4.
                object[] args = { v4.Nodes, 0, null };
                typeof(frmImport).GetMethod("CrossReferenceAdjustableNames", Any).Invoke(f, args);
                Assert.Equal(4, args[1]);
                Handler(f, "OnImport");
                Assert.Equal(2000, Cell(f.ImportedMap, 0));
                // The V4 word at 6146 lands at V5 offset 6192 through the alternate names, while
                // words 0 and 6144 keep their offsets.
                Assert.Equal(6800, Cell(f.ImportedMap, 6192 / 2));
                Assert.Equal(250, Cell(f.ImportedMap, 6144 / 2));

                // A browse that is cancelled leaves no map to import.
                var import = (Button)typeof(frmImport).GetField("btnImport", Any).GetValue(f);
                import.Enabled = true;
                var t = new Timer { Interval = 300 };
                t.Tick += (o, e) =>
                {
                    // Searches every open form, nested controls included, for a Cancel button. The
                    // timer is stopped before the click, so only one click is made.
                    foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
                        if (RuntimeDataTests.Flatten(d).OfType<Button>().FirstOrDefault(b => b.Text == "Cancel") is Button cancel)
                        {
                            t.Stop();
                            cancel.PerformClick();
                        }
                };
                t.Start();
                Handler(f, "OnBrowse");
                t.Stop();
                Assert.False(import.Enabled);
            }
        }

        [Fact]
        public void SettingsThatFailToParseAreNotTakenAsLoaded()
        {
            // A type name the loader does not know, placed in one settings row.
            string csv = File.ReadAllText(Path.Combine(DataFilesTests.DataDir(), "tfolder.csv")).Replace(",iMilliSecond,2048", ",iNoSuchType,2048");
            bool loaded = true;
            // Any box raised by the failed load is closed. Because loaded starts as true, the
            // assert proves that Load returned false.
            Message(() => loaded = Load(new frmControlView("bad"), "bad.csv", "tfolder.mem", csv));
            Assert.False(loaded);
        }

        [Fact]
        public void TableWithoutAYAxisIsReportedAndShowsOnlyItsXRatio()
        {
            // Inserts a Sensor Table folder whose single table has an xAD5Volt x axis and no y
            // axis fields.
            string csv = File.ReadAllText(Path.Combine(DataFilesTests.DataDir(), "tfolder.csv")).Replace("FOLDER,,,,Calibration Table,", "FOLDER,,,,Sensor Table,,,30,TRUE,Sensor\nADJUSTABLE_TABLE,,,,,,Sensor Table,30,TRUE,0,aiIM_CalTable,bPercent100,32,xAD5Volt,,,,\nFOLDER,,,,Calibration Table,");
            frmMain m = Main(new byte[PribeRaFile.sizeV5], csv);
            // The program reports that it cannot build the table, then shows the axis ratios.
            Assert.StartsWith("Error Creating DataTable", Message(() => Folder(m, "aiIM_CalTable")));
            m.setAxisStatusText();
            Assert.Equal(" X Axis: 1:1", ((StatusBarPanel)typeof(frmMain).GetField("sbpXAxis", Any).GetValue(m)).Text);
            Assert.Equal("", ((StatusBarPanel)typeof(frmMain).GetField("sbpYAxis", Any).GetValue(m)).Text);
        }

        [Fact]
        public void VerifyMapListsAnOutOfRangeValue()
        {
            var cv = new frmControlView("v");
            AdjustableDataItem item = LoadTree(cv, "tfolder.csv", "tfolder.mem").FindAdjustableNasty("aiST_Enable");
            var map = Map();
            // Byte 6288, the Self Tune Enable value, gets 7, outside its range of 0 to 1.
            map[6288] = 7;
            uint x = 0, y = 0;
            // TestValue fails and fills x and y by reference, and these go into the BadItem.
            Assert.False(item.TestValue(map, ref x, ref y));
            using (var f = new frmVerifyMap(new System.Collections.ArrayList { new BadItem(item, x, y, "Configuration >> Self Tuning") }, cv))
            {
                Handler(f, "OnLoad");
                var lv = (ListView)typeof(frmVerifyMap).GetField("lv", Any).GetValue(f);
                // The row's columns are the folder path, display name, byte offset, value and
                // allowed range.
                Assert.Equal(new[] { "Configuration >> Self Tuning", "Self Tune Enable", "6288", "7", "0-1" },
                    lv.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void VerifyMapChecksTheFirstTableToo()
        {
            var cv = new frmControlView("v");
            LoadTree(cv, "tfolder.csv", "tfolder.mem");
            // The folder id map is built after loading and before DataCheck runs.
            typeof(frmControlView).GetMethod("BuildFolderIDMap", Any).Invoke(cv, null);
            var map = Map();
            map[0] = 0xFF; map[1] = 0xFF;   // the Fuel Map's first cell, above its 8191
            FieldInfo dontShow = typeof(frmControlView).GetField("Dont_Show_BadList", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            const string corrupt = "This ECU contains some corrupt values. Would you like to see Specific Details";
            // A static flag shared by every view; it is cleared before each check so the
            // corrupt-values prompt is shown.
            dontShow.SetValue(null, (byte)0);
            Assert.Equal(corrupt, Message(() => cv.DataCheck(map)));

            // An output pin past the last counter slot is listed as a bad value, not counted.
            var pwm = new frmControlView("p");
            // The item's type becomes an output pin so that its value is checked as a pin.
            LoadTree(pwm, "tfolder.csv", "tfolder.mem", File.ReadAllText(Path.Combine(DataFilesTests.DataDir(), "tfolder.csv")).Replace("aiST_Enable,bOffOn", "aiST_Enable,bOutputPinPWM"));
            typeof(frmControlView).GetMethod("BuildFolderIDMap", Any).Invoke(pwm, null);
            map = Map();
            map[6288] = 11;
            // Cleared again, so the second check starts from the same flag value whatever the
            // first check left in it.
            dontShow.SetValue(null, (byte)0);
            Assert.Equal(corrupt, Message(() => pwm.DataCheck(map)));
        }

        [Fact]
        public void MemoryDiffListsATableCellAtItsOwnOffset()
        {
            WolfTree tree = LoadTree(new frmControlView("d"), "tfolder.csv", "tfolder.mem");
            byte[] a = Map(), b = Map();
            // Byte 3332 lies inside the Fuel Map.
            b[3332] = 5;   // a Fuel Map cell
            using (var f = new frmMemDiff(PribeRaFile.FileVersion.V5))
            {
                ((ProgressBar)typeof(frmMemDiff).GetField("pbProcessing", Any).GetValue(f)).Maximum = tree.CountAdjustables();
                f.RecurseCompare(tree.Nodes, a, b);
                ListViewItem row = ((ListView)typeof(frmMemDiff).GetField("lvDiff", Any).GetValue(f)).Items.Cast<ListViewItem>().Single();
                // Column 1 is the item name and column 2 the offset of the changed cell itself,
                // not the table's start.
                Assert.Equal(new[] { "Fuel Map", "3332" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text });
            }
        }

        [Fact]
        public void MemoryViewWritesAtTheSelectedAddress()
        {
            ushort at = 0; byte[] sent = null;
            // Each queued write replaces the captured offset and bytes, so the asserts see the
            // latest one.
            WolfGrid.addToQueue q = (o, d) => { at = o; sent = d; };
            WolfGrid.sendRefresh r = () => { };
            WolfGrid.OnAddToQueue += q; WolfGrid.SendRefresh += r;
            try
            {
                // Address 3592 with a two-byte width, as the two bytes written below show.
                using (var f = new frmMemory(null, 3592, 2, 1))
                {
                    Handler(f, "OnLoad");
                    Assert.Equal("3592", ((TextBox)typeof(frmMemory).GetField("txtEnd", Any).GetValue(f)).Text);
                    ((TextBox)typeof(frmMemory).GetField("txtValue", Any).GetValue(f)).Text = "1200";
                    Handler(f, "OnWrite");
                    // 1200 is 0x04B0, sent high byte first.
                    Assert.Equal(new byte[] { 0x04, 0xB0 }, sent);
                }
                using (var f = new frmMemory(null, 3592, 4, 1))
                {
                    Handler(f, "OnLoad");
                    ((TextBox)typeof(frmMemory).GetField("txtValue", Any).GetValue(f)).Text = "70000";
                    Handler(f, "OnWrite");
                    // With four bytes, 70000 is 0x00011170, big-endian.
                    Assert.Equal(new byte[] { 0x00, 0x01, 0x11, 0x70 }, sent);
                }
                // With the start cleared, a new value or increment leaves Write off.
                using (var f = new frmMemory(null, 3592, 2, 1))
                {
                    Handler(f, "OnLoad");
                    var write = (Button)typeof(frmMemory).GetField("btnWrite", Any).GetValue(f);
                    ((TextBox)typeof(frmMemory).GetField("txtStart", Any).GetValue(f)).Text = "";
                    ((TextBox)typeof(frmMemory).GetField("txtValue", Any).GetValue(f)).Text = "5";
                    Assert.False(write.Enabled);
                    ((TextBox)typeof(frmMemory).GetField("txtInc", Any).GetValue(f)).Text = "1";
                    Assert.False(write.Enabled);
                }
            }
            finally { WolfGrid.OnAddToQueue -= q; WolfGrid.SendRefresh -= r; }
            // Both writes went to 3592, and the form with the cleared start queued nothing after
            // them.
            Assert.Equal(3592, at);
        }

        [Fact]
        public void IgnitionTrimsFormHasAKnobForEveryDataRow()
        {
            // The shared handlers find a trim's control by the Control field of its tfolder.csv row.
            string[] names = File.ReadAllLines(Path.Combine(DataFilesTests.DataDir(), "tfolder.csv"))
                .Select(l => l.Split(',')).Where(f => f[0] == "ADJUSTABLE_ITEM" && f[7] == "6").Select(f => f[16]).ToArray();
            // Ten such rows, each naming a field of the ignition trims form.
            Assert.Equal(10, names.Length);
            using (var f = new frmIgnTrims())
                foreach (string n in names)
                    Assert.IsType<Knob>(typeof(frmIgnTrims).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase).GetValue(f));
        }

        [Fact]
        public void SlopeWizardDrawsStraightLinesBetweenItsPointsIntoTheTable()
        {
            frmMain m = Main(new byte[PribeRaFile.sizeV5]);
            WolfTreeNode cal = Folder(m, "aiIM_CalTable");
            // Points on whole steps of the table's 100/255 %: each column's value is then within
            // half a step, and the rounding to the shown place, of the straight line.
            int[] at = { 0, 9, 21, 31 };
            // The four points sit at columns 0, 9, 21 and 31 with values 20, 80, 40 and 60.
            double[] y = { 20, 80, 40, 60 };
            var t = new Timer { Interval = 300 };
            t.Tick += (o, e) =>
            {
                var f = Application.OpenForms.OfType<frmSlopeWizard>().FirstOrDefault();
                if (f == null) return;
                t.Stop();
                // Finds a control by name anywhere inside the wizard and takes the first match.
                System.Func<string, Control> c = n => f.Controls.Find(n, true)[0];
                try
                {
                    ((CheckBox)c("chkPoint2")).Checked = ((CheckBox)c("chkPoint3")).Checked = true;
                    for (int i = 0; i < 4; i++)
                    {
                        // The x boxes take the table's own x axis values at the chosen columns.
                        c("xp" + (i + 1)).Text = cal.FirstAdjustable.xAxis.Data[at[i]].ToString();
                        c("yp" + (i + 1)).Text = y[i].ToString();
                    }
                    ((Button)c("btnCalculate")).PerformClick();
                    ((Button)c("btnApply")).PerformClick();
                }
                finally { if (f.DialogResult == DialogResult.None) f.Close(); }
            };
            // The main form's start-up joins the grid's queue and refresh to its map and view.
            WolfGrid.addToQueue q = m.UpdateMap;
            WolfGrid.sendRefresh r = m.UpdateView;
            WolfGrid.OnAddToQueue += q; WolfGrid.SendRefresh += r;
            try
            {
                t.Start();
                // The slope run must raise no message box.
                Assert.Null(Message(() => Handler(m, "OnClickSlope")));
            }
            finally { t.Stop(); WolfGrid.OnAddToQueue -= q; WolfGrid.SendRefresh -= r; }
            // Each column between two points must lie on their straight line. For example, column
            // 4 of the first segment should be 20 + 60 * 4 / 9, about 46.67, within 0.25.
            for (int s = 0; s < 3; s++)
                for (int i = at[s]; i <= at[s + 1]; i++)
                    Assert.Equal(y[s] + (y[s + 1] - y[s]) * (i - at[s]) / (at[s + 1] - at[s]), double.Parse(cal.FirstAdjustable.GetValue(i, 0, m.MAP)), 0.25);
        }
    }
}
