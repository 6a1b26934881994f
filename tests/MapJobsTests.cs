/*
 * xUnit makes a new instance for each test, so each test gets its own zeroed map and a folder tree
 * loaded from the personality files that DataFilesTests.Enc supplies. The constructor joins
 * WolfGrid's static queue and refresh events to Queue and Refresh. Any value a grid then queues is
 * logged in sent and copied into map at its offset. Dispose unhooks both events, so no later
 * test's grids write into this map. Show builds a folder's table and grid from map, so bytes set
 * before Show appear as cell text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using C1.Win.C1Chart;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    // Map jobs: the map file, the grid's tables and edits, undo, copy, axis, rescaler and graphs.
    public class MapJobsTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// A zeroed map of the full V5 size. Tests set bytes in it before Show, and Queue's writes
        /// land in it.
        /// </summary>
        readonly byte[] map = new byte[PribeRaFile.sizeV5];
        /// <summary>
        /// Each (offset, bytes) pair a grid queued, in the order queued.
        /// </summary>
        readonly List<(ushort, byte[])> sent = new List<(ushort, byte[])>();
        int refreshes;
        readonly WolfTree tree = new WolfTree();

        public MapJobsTests()
        {
            // The main form joins these events to its map (UpdateMap) and view (UpdateView).
            WolfGrid.OnAddToQueue += Queue;
            WolfGrid.SendRefresh += Refresh;
            string csv = DataFilesTests.Enc("tfolder.csv"), mem = DataFilesTests.Enc("tfolder.mem");
            // The form is used only to load the csv and mem files into tree.
            Assert.True(new frmControlView(csv).LoadPersonalityFile(csv, mem, tree));
            // The files are deleted once loaded, and tree keeps everything the tests need.
            File.Delete(csv); File.Delete(mem);
        }

        public void Dispose()
        {
            WolfGrid.OnAddToQueue -= Queue;
            WolfGrid.SendRefresh -= Refresh;
        }

        /// <summary>
        /// Copying the queued bytes into map lets a following Show or byte assertion see the edit.
        /// </summary>
        void Queue(ushort o, byte[] d) { sent.Add((o, d)); Array.Copy(d, 0, map, o, d.Length); }
        void Refresh() { refreshes++; }

        WolfTreeNode Node(string text) => Find(tree.Nodes, text);
        /// <summary>
        /// Searches depth-first and returns the first node with this text that holds an adjustable
        /// item. A node with the same text but no item is passed over, and its children are still
        /// searched.
        /// </summary>
        static WolfTreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (WolfTreeNode n in nodes)
                if (n.Text == text && n.FirstAdjustable != null) return n;
                else if (Find(n.Nodes, text) is WolfTreeNode f) return f;
            return null;
        }

        // As the main form's RefreshFolder shows a folder: its data table, then the grid.
        WolfGrid Show(WolfTreeNode wtn)
        {
            var wdt = new WolfDataTable(wtn.Text);
            if (wtn.FirstAdjustable.IsTable) wdt.CreateDataTable(wtn, map); else wdt.CreateSimpleTable(wtn, map);
            wtn.DataTable = wdt;
            var grid = new WolfGrid { Size = new System.Drawing.Size(600, 400), CurrentNode = wtn, Folder = "  " + wtn.Parent.Text + " >> " + wtn.Text };
            // Initialize is called before ChangeGrid lays out the folder's table.
            grid.Initialize(new RichTextBox(), new WolfChart2D(), null, null);
            grid.ChangeGrid(wtn, wtn.FirstAdjustable.IsTable);
            return grid;
        }

        [Fact]
        public void MapSavedToAFileOpensAgainWithItsValues()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".e55");
            // Setting the map's last byte, at 0xFFFF, makes the round trip cover the map's full
            // length.
            map[0xF02] = 0x05; map[0xFFFF] = 0xA5;
            string err = null;
            Assert.True(PribeRaFile.SaveFile(PribeRaFile.FileVersion.V5, file, map, ref err));
            Assert.Equal("", err);
            // The saved file starts with the ASCII tag 5ECU.
            Assert.Equal("5ECU", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(file), 0, 4));

            // cancelled starts true, so the assertion below shows that OpenFile cleared it.
            bool cancelled = true;
            Assert.Equal(map, PribeRaFile.OpenFile(PribeRaFile.FileVersion.V5, file, ref cancelled));
            Assert.False(cancelled);
            // OpenFile records the path it opened in the static Name.
            Assert.Equal(file, PribeRaFile.Name);
            File.Delete(file);
        }

        [Fact]
        public void TablesShowTheirAxesAndTheValuesTheirDataTypesGive()
        {
            // 1280 counts of 3.9 us at the fuel map's top load row (stored last), 125 rpm.
            map[0xF02] = 0x05;
            WolfGrid fuel = Show(Node("Fuel Map"));
            // One header column plus 128 rpm columns.
            Assert.Equal(128 + 1, fuel.Cols.Count);
            Assert.Equal("125", fuel.Cols[2].Name);
            // Cell (1, 2) reads 0xF02 as the high byte and 0xF03 as the low byte: 0x0500 is 1280
            // counts, and 1280 / 256 = 5.00.
            Assert.Equal("5.00", fuel[1, 2]);
            Assert.Equal("0.00", fuel[1, 1]);

            WolfGrid ign = Show(Node("Ignition Map"));
            // Row 16 is the first stored row, still zero, and a raw 0 shows as -11.3.
            Assert.Equal("-11.3", ign[16, 1]);

            // Ignition rows are 128 one-byte cells starting at 0x1000, and the top row is stored
            // 15th, so this byte is cell (1, 1). A raw 32 reads as 0.0.
            map[0x1000 + 15 * 128] = 32;
            Assert.Equal("0.0", Show(Node("Ignition Map"))[1, 1]);
        }

        [Fact]
        public void DataTypesConvertAndKeepValuesInTheirRange()
        {
            var ms = new iMilliSecond();
            // 5 ms is 5 * 256 = 1280 counts.
            Assert.Equal("5.00", ms.VerifyValue("5", out ushort raw));
            Assert.Equal(1280, raw);
            // 99 is past the ceiling, so it is clamped to 8191 counts, the 13-bit maximum, which
            // shows as 32.00.
            Assert.Equal("32.00", ms.VerifyValue("99", out raw));
            Assert.Equal(8191, raw);
            // Negative input is clamped to zero.
            Assert.Equal("0.00", ms.VerifyValue("-3", out raw));

            var deg = new bIgnDegrees();
            // 10 snaps to the nearest raw step, 60, which reads back as 9.8.
            Assert.Equal("9.8", deg.VerifyValue("10", out byte b));
            Assert.Equal(60, b);
            Assert.Equal("-11.3", deg.FormatValue(0));

            Assert.Equal("0.008", new iMsTICS().FormatValue((ushort)1));
            Assert.Equal("10.0", new bCrankDegrees().VerifyValue("10", out b));
            Assert.Equal(10, b);
            // 32 becomes 2048 counts, 64 counts per unit.
            Assert.Equal("32.0", new iMSec64().VerifyValue("32", out raw));
            Assert.Equal(2048, raw);
        }

        [Fact]
        public void CellEditWritesItsBytesAtItsOffsetAndUndoRestoresThem()
        {
            WolfTreeNode wtn = Node("Fuel Map");
            WolfGrid grid = Show(wtn);
            grid.Select(1, 2);
            grid.AdjustItems(wtn.FirstAdjustable, "5");
            Assert.Equal((ushort)0xF02, sent.Single().Item1);
            // The two bytes go out high byte first, since 1280 = 0x0500.
            Assert.Equal(new byte[] { 0x05, 0x00 }, sent.Single().Item2);
            Assert.Equal("5.00", grid[1, 2]);

            sent.Clear(); refreshes = 0;
            // Ctrl+Z queues the old bytes back at the same offset and sends one refresh.
            grid.OnKeyDown(grid, new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal((ushort)0xF02, sent.Single().Item1);
            Assert.Equal(new byte[] { 0, 0 }, sent.Single().Item2);
            Assert.Equal(0, map[0xF02]);
            Assert.Equal(1, refreshes);

            // A two-row edit is one undo step, and Ctrl+Z takes both rows back.
            var undo = (System.Collections.Stack)typeof(WolfGrid).GetField("undoStack", Any).GetValue(grid);
            // Undo steps are counted directly on the grid's private stack.
            int steps = undo.Count;
            // Rows 1 and 2 of column 2 are offsets 0xF02 and 0xE02, because the top row is stored
            // last.
            grid.Select(1, 2, 2, 2);
            grid.AdjustItems(wtn.FirstAdjustable, "7");
            Assert.Equal(steps + 1, undo.Count);
            grid.OnKeyDown(grid, new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal(steps, undo.Count);
            // One undo also restored the second row's byte.
            Assert.Equal(0, map[0xE02]);
        }

        [Fact]
        public void ListValueIsClampedToItsRangeAndTextIsRefused()
        {
            WolfTreeNode wtn = Node("Injectors");
            WolfGrid grid = Show(wtn);
            grid.Select(1, 1);
            // 99 is clamped to the item's ceiling, 8191 = 0x1FFF, and sent high byte first.
            Assert.Equal("32.00", grid.AdjustItem(wtn.FirstAdjustable, "99", false));
            Assert.Equal(new byte[] { 0x1F, 0xFF }, sent.Single().Item2);

            sent.Clear();
            Assert.True(grid.StartEditing(1, 1));
            grid.Editor.Text = "abc";
            // Non-numeric text makes FinishEditing return false, queues nothing and keeps the old
            // cell text.
            Assert.False(grid.FinishEditing(false));
            Assert.Empty(sent);
            Assert.Equal("32.00", grid[1, 1]);
        }

        [Fact]
        public void ChangeValuesBoxTakesOnlyWhatTheGridApplies()
        {
            using (var f = new frmGridMultiChange(null))
            {
                var box = (TextBox)typeof(frmGridMultiChange).GetField("txtEdit", Any).GetValue(f);
                MethodInfo press = typeof(Control).GetMethod("OnKeyPress", Any);
                // Only the letter is marked handled, so the box drops it; '=', the signs, the
                // point, the digit and backspace all reach the box.
                foreach (char c in "a=+-.5\b")
                {
                    var e = new KeyPressEventArgs(c);
                    press.Invoke(box, new object[] { e });
                    Assert.Equal(c == 'a', e.Handled);
                }
            }
        }

        [Fact]
        public void CopyTextCopiesTheFolderAndTheRightClickedItem()
        {
            WolfTreeNode wtn = Node("Injectors");
            WolfGrid grid = Show(wtn);
            // The right-click at (5, 25) picks the item under the pointer, and that item is what
            // Copy Text copies.
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 25, 0) });
            Clipboard.SetText("old"); // Mono gives no data object for an empty clipboard, and Copy Text then copies nothing.
            grid.ContextMenu.MenuItems[0].PerformClick();
            // Parent, folder and item, joined by ' >> '.
            Assert.Equal("Fuel >> Injectors >> Injector Dead Time", Clipboard.GetText());
        }

        [Fact]
        public void AxisResolutionHidesColumnsAndAnEditFillsThemBetweenTheShownOnes()
        {
            WolfTreeNode wtn = Node("Fuel Map");
            WolfGrid grid = Show(wtn);
            // View > Axis Resolution (HandleAxisResolution) sets the ratio, then the grid's.
            wtn.FirstAdjustable.xAxis.AxisRatio = 2;
            // With a ratio of 2, only every other rpm column stays visible.
            grid.ChangeXAxisRatio(2);
            Assert.True(grid.Cols[1].Visible);
            Assert.False(grid.Cols[2].Visible);
            Assert.True(grid.Cols[3].Visible);

            grid.Select(1, 3);
            // Setting shown column 3 to 4 fills the hidden columns on each side between 4 and
            // their shown neighbours, which are 0 here, giving 2.00.
            grid.AdjustItems(wtn.FirstAdjustable, "4");
            Assert.Equal("2.00", grid[1, 2]);
            Assert.Equal("4.00", grid[1, 3]);
            Assert.Equal("2.00", grid[1, 4]);
            // Column 2 at 0xF02 now holds 2 ms, that is 512 counts or 0x0200.
            Assert.Equal(new byte[] { 0x02, 0x00 }, map.Skip(0xF02).Take(2));
        }

        [Fact]
        public void InjectorRescalerScalesTheTimeAboveTheDeadTime()
        {
            map[0xF02] = 0x05;
            // The form is created without running its constructor, so only the fields set by
            // reflection are filled in. Its finalizer is suppressed so it never runs on the
            // unbuilt object.
            var main = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            GC.SuppressFinalize(main);
            // AdjustInjectorSize reads and writes the map through mainMap.
            typeof(frmMain).GetField("mainMap", Any).SetValue(main, map);
            typeof(frmMain).GetMethod("AdjustInjectorSize", Any, null, new[] { typeof(TreeNodeCollection), typeof(double), typeof(double) }, null)
                .Invoke(main, new object[] { tree.Nodes, 1.0, 0.5 });
            // 5 ms with 1 ms dead time at half the flow: (5 - 1) * 0.5 + 1 = 3 ms.
            Assert.Equal("3.00", Node("Fuel Map").FirstAdjustable.GetValue(1, 0, map));
            // Cell (0, 0) was 0 ms and becomes (0 - 1) * 0.5 + 1 = 0.50.
            Assert.Equal("0.50", Node("Fuel Map").FirstAdjustable.GetValue(0, 0, map));
        }

        [Fact]
        public void GraphsFollowTheTableAndAGridEdit()
        {
            // MapToolsTests.Main builds a main form over this map.
            frmMain m = MapToolsTests.Main(map);
            var grid = (WolfGrid)typeof(frmMain).GetField("wolfGrid", Any).GetValue(m);
            // The main form's start-up joins the grid's queue and refresh to its map and view.
            WolfGrid.addToQueue q = m.UpdateMap;
            WolfGrid.sendRefresh r = m.UpdateView;
            // The delegates are kept in q and r so that the finally block removes the same
            // instances.
            WolfGrid.OnAddToQueue += q; WolfGrid.SendRefresh += r;
            try
            {
                WolfTreeNode fuel = MapToolsTests.Folder(m, "aiFC_FuelMap");
                grid.Select(1, 2);
                grid.AdjustItems(fuel.FirstAdjustable, "5");
                // The 3D graph is given the grid that the refresh rebuilds from the map.
                var z = ((WolfChart3D)typeof(frmMain).GetField("ixtaRio", Any).GetValue(m)).ChartGroups[0].ChartData.SetGrid;
                // The 3D chart holds the folder table's own data set, not a copy.
                Assert.Same(fuel.DataTable.DataSet3D, z);
                // Grid row 1 is stored row 15 and grid column 2 is index 1, so the edit appears at
                // Z[1, 15].
                Assert.Equal(5.0, z.Z[1, 15], 2);
                // DX is the 125 rpm step between breakpoints.
                Assert.Equal(125.0, z.DX);

                WolfTreeNode cal = MapToolsTests.Folder(m, "aiIM_CalTable");
                ChartDataSeries cds = ((WolfChart2D)typeof(frmMain).GetField("wolf2D", Any).GetValue(m)).ChartGroups[0].ChartData.SeriesList[0];
                // The calibration table plots 32 points.
                Assert.Equal(32, cds.PointData.Length);
                grid.Select(1, 4);
                grid.AdjustItems(cal.FirstAdjustable, "50");
                // Grid row 4 is point index 3, and 50 is stored as its nearest step, which reads
                // 50.2.
                Assert.Equal(50.2, (double)cds.Y[3], 2);
            }
            finally { WolfGrid.OnAddToQueue -= q; WolfGrid.SendRefresh -= r; }
        }

        [Fact]
        public void ShippedSettingsGiveFuelAndIgnitionMapsWithTheTrimBreakpoints()
        {
            // The settings registry uses a key kept for the tests, with empty sorted lists.
            var tapp = new TAppFileParser(DataFilesTests.Enc("tapp.cfg"), new WolfRegistry("Software\\CalroRenTests\\MapJobs", new System.Collections.SortedList(), new System.Collections.SortedList()));
            Assert.True(tapp.Load());
            Assert.Equal("CalroRen", tapp.Title);
            foreach (string name in new[] { "Fuel Map", "Ignition Map" })
            {
                AdjustableDataItem a = Node(name).FirstAdjustable;
                Assert.True(a.IsTable);
                foreach (double rpm in new[] { 0.0, 4000, 8000 })
                    Assert.NotEqual(-1, a.FindCol(rpm));
                foreach (double load in new[] { 0.0, 50, 100 })
                    Assert.NotEqual(-1, a.FindRow(load));
                // 4000 rpm is column 32: 32 * 125 from 0.
                Assert.Equal(32, a.FindCol(4000));
            }
        }
    }
}
