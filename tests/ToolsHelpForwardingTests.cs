/*
 * xUnit tests that exercise module loading, grid write queueing, data forwarding, settings
 * parsing, section help and folder loading, mostly by reaching private fields and methods through
 * reflection. LoadTree and Call are the shared helpers: LoadTree builds a WolfTree from the test
 * folder files with the static admin flag set, and Call invokes an instance method by name.
 * Several tests change process-wide state (frmMain.Admin, WolfGrid's static events, the current
 * directory) and put it back in finally blocks so later tests see the defaults. The forwarding
 * tests plug a Recorder into DataForwardingManager so each packet it would broadcast can be
 * checked byte by byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ECUDataForwarder;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    public class ToolsHelpForwardingTests
    {
        /// <summary>
        /// Instance members of any visibility; static members are not matched, so every reflected
        /// field and method below is an instance one.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The admin flag is read during Load, so it must be set before Load runs; the finally puts
        /// it back to false even when the assert fails.
        /// </summary>
        static WolfTree LoadTree(bool admin, out FolderPersonality fp)
        {
            var tree = new WolfTree();
            frmMain.Admin = admin;
            try
            {
                fp = new FolderPersonality(DataFilesTests.Enc("tfolder.csv"), DataFilesTests.Enc("tfolder.mem"));
                Assert.True(fp.Load(tree));
            }
            finally { frmMain.Admin = false; }
            return tree;
        }

        /// <summary>
        /// Returns the method's boxed result, or null for a void method; exceptions thrown inside
        /// arrive wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethod(method, Any).Invoke(o, args);

        [Fact]
        public void ModuleFileLoadsAndMatchesTheMapOnceItsValuesAreThere()
        {
            // Only the folder's memory offsets are needed here; the tree is discarded.
            LoadTree(false, out FolderPersonality fp);
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The quoted name keeps its inner comma. The data rows give 4 values: 7000 for the rev
            // limit plus 10, 11 and 12 for the fuel row.
            File.WriteAllLines(Path.Combine(dir, "rev.csv"), new[] {
                "# test module", "[NAME]", "\"Rev Limit 7000, trims\",,", "[NOTES]", "Sets the rev limit.", "[BEGIN]",
                "aiRL_RevLimitRPM,2,7000", "aiFT_R0L0,1,10,11,12,," });
            // Creating the form without running its constructor avoids building a window; only the
            // three fields the module code reads are set below.
            var fm = (frmModules)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(frmModules));
            // Keeps the finalizer from running on a form whose constructor never ran.
            GC.SuppressFinalize(fm);
            byte[] map = new byte[0x4000];
            typeof(frmModules).GetField("md", Any).SetValue(fm, dir);
            typeof(frmModules).GetField("wmo", Any).SetValue(fm, fp.WolfMemoryOffsets);
            typeof(frmModules).GetField("mainMap", Any).SetValue(fm, map);

            var p = (Patch)Call(fm, "LoadModuleFile", "rev.csv");
            Assert.Equal("Rev Limit 7000, trims", p.Name);
            Assert.False(p.IsEngine);
            Assert.Contains("Sets the rev limit.", p.Rtf);
            Assert.Equal(4, p.DataCount);
            // The map is all zeros, so none of the 4 values match.
            Assert.Equal(0.0, (double)Call(fm, "GetMatchPercentage", p));

            // The apply thread sends the high byte first; values of one row take consecutive bytes.
            map[6192] = 0x1B; map[6193] = 0x58;
            // 0x1B58 is 7000, so the rev limit now matches, and two of the three fuel values do: 3
            // of 4 is 75%.
            map[6160] = 10; map[6161] = 11;
            Assert.Equal(75.0, (double)Call(fm, "GetMatchPercentage", p));
            map[6162] = 12;
            // The third fuel value matches too, giving 4 of 4, which is 100%.
            Assert.Equal(100.0, (double)Call(fm, "GetMatchPercentage", p));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void QueuedWritesReachTheWorkerIn32ByteBlocksAndRefreshTheView()
        {
            var rww = new ReadWriteWorker();
            // Cleared so that only the blocks queued by this test are counted.
            var stack = (Stack)typeof(ReadWriteWorker).GetField("todoStack", Any).GetValue(rww);
            stack.Clear();
            int refreshed = 0;
            WolfGrid.addToQueue q = rww.AddToQueue;
            WolfGrid.sendRefresh r = () => refreshed++;
            // These are static events, so the handlers are removed in the finally to keep them
            // from firing in other tests.
            WolfGrid.OnAddToQueue += q;
            WolfGrid.SendRefresh += r;
            try
            {
                byte[] data = new byte[70];
                data[69] = 0x55;
                // 70 bytes at offset 100 split into blocks of 32, 32 and 6 at offsets 100, 132 and
                // 164; byte 69 lands at index 5 of the last block.
                WolfGrid.OnAddToQueueWrapper(100, data);
                // Clearing the source after the call lets the last assert show that the queued
                // block holds its own copy of the bytes.
                data[69] = 0;
            }
            finally
            {
                WolfGrid.OnAddToQueue -= q;
                WolfGrid.SendRefresh -= r;
            }
            Assert.Equal(1, refreshed);
            // Popping yields offset 100 first, so the block with the lowest offset was pushed
            // last.
            Assert.Equal(100, ((ECUUpdate)stack.Pop()).Offset);
            Assert.Equal(132, ((ECUUpdate)stack.Pop()).Offset);
            var last = (ECUUpdate)stack.Pop();
            Assert.Equal(164, last.Offset);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0x55 }, last.Data);
            Assert.Empty(stack);
        }

        /// <summary>
        /// Fake broadcaster that keeps every packet it is given; Ok sets what SendData returns, and
        /// Started records whether Start or Stop was called last.
        /// </summary>
        class Recorder : IBroadcaster
        {
            public List<byte[]> Sent = new List<byte[]>();
            public bool Ok = true, Started;
            public bool SendData(byte[] data) { Sent.Add(data); return Ok; }
            public bool Start(Dictionary<string, object> settings) => Started = true;
            /// <summary>
            /// Sets Started to false and returns true.
            /// </summary>
            public bool Stop() => !(Started = false);
        }

        class RecordingForwarder : DataForwarder
        {
            /// <summary>
            /// Uses the sample listener and interpreter, so command matching and packet layout are
            /// the real ones; only the broadcaster is replaced.
            /// </summary>
            public RecordingForwarder(Recorder r)
            {
                dataListener = new SampleDataForwarder.Listener();
                dataInterpreter = new SampleDataForwarder.Interpreter();
                dataBroadcaster = r;
            }
            public override string GetName() => "rec";
            public override string GetDescription() => "";
            public override string GetVersion() => "";
        }

        static DataForwardingManager Manager(Recorder r)
        {
            // The forwarder is added straight to the private list instead of calling Initialize,
            // so it is the only one registered.
            var m = new DataForwardingManager();
            ((List<DataForwarder>)typeof(DataForwardingManager).GetField("dataForwarders", Any).GetValue(m)).Add(new RecordingForwarder(r));
            return m;
        }

        [Fact]
        public void ActiveForwarderGetsTheMapReadPacketAndAStoppedOneNothing()
        {
            var r = new Recorder();
            var m = Manager(r);
            byte[] read = { (byte)'q', 0x00, 0x10, 0x1F };
            // Nothing is running yet, so no stream is created even for a read command.
            Assert.Null(m.CreateStream(read));

            m.StartForwarder("rec", new Dictionary<string, object>());
            Assert.True(r.Started && m.IsForwarderRunning("rec"));
            DataStream s = m.CreateStream(read);
            Assert.Equal(ECUCommand.ReadEEPROM, s.ecuCommand.commandID);
            Assert.Equal(new byte[] { 0x00, 0x10, 0x1F }, s.commandParams);
            // The sample listener does not listen for the 'e' command, so no stream is created.
            Assert.Null(m.CreateStream(new byte[] { (byte)'e', 0, 0, 1 }));
            s.responseBody = new byte[] { 0xDE, 0xAD };
            m.ProcessStream(s);
            // The packet is the command byte, the three parameters, a two-byte big-endian body
            // length (0x0002) and then the body.
            Assert.Equal(new byte[] { (byte)'q', 0x00, 0x10, 0x1F, 0x00, 0x02, 0xDE, 0xAD }, Assert.Single(r.Sent));

            m.StopForwarder("rec");
            Assert.False(r.Started || m.IsForwarderRunning("rec"));
            Assert.Null(m.CreateStream(read));
            // After the forwarder stops, processing a stream sends nothing more.
            m.ProcessStream(s);
            Assert.Single(r.Sent);
        }

        [Fact]
        public void FailedSendStopsTheForwarder()
        {
            var r = new Recorder { Ok = false };
            var m = Manager(r);
            m.StartForwarder("rec", new Dictionary<string, object>());
            DataStream s = m.CreateStream(new byte[] { (byte)'q', 0, 0, 1 });
            s.responseBody = new byte[2];
            // SendData returns false here, which makes the manager stop the forwarder and call the
            // broadcaster's Stop.
            m.ProcessStream(s);
            Assert.False(m.IsForwarderRunning("rec"));
            Assert.False(r.Started);
        }

        [Fact]
        public void SampleSerialForwarderIsTheOneThePassThroughFormDrives()
        {
            var m = new DataForwardingManager();
            // Initialize registers exactly one forwarder, the serial one, and does not start it.
            m.Initialize();
            Assert.Equal(new List<string> { m.SerialPortForwaderName }, m.GetForwaderNames());
            Assert.False(m.IsForwarderRunning(m.SerialPortForwaderName));
        }

        [Fact]
        public void ShippedSettingsGiveTheAboutLinesAndTheReadCommandTheForwarderHears()
        {
            // The registry key is kept under a test path so the test doesn't touch the
            // application's own settings.
            var p = new TAppFileParser(DataFilesTests.Enc("tapp.cfg"), new WolfRegistry("Software\\CalroRenTests\\ToolsHelp"));
            Assert.True(p.Load());
            Assert.Equal("CalroRen", p.Title);
            Assert.Equal("CalroRen Engine Calibration", p.Line1);
            Assert.Equal("For Version 5 engine control units", p.Line2);
            Assert.Equal("Support: Fabrikam", p.Line4);
            Assert.Null(p.Line3);
            Assert.Equal("5.1", p.Version);
            ECUCommand read = CommandUtil.MapByteToCommand(p.Params.cmdReadEEPROM);
            Assert.Equal(ECUCommand.ReadEEPROM, read);
            // The read command byte from the settings maps to a command the sample listener hears.
            Assert.True(new SampleDataForwarder.Listener().IsListeningFor(read));
            Assert.Equal(ECUCommand.ReadRam, CommandUtil.MapByteToCommand(p.Params.cmdReadRAM));
        }

        [Fact]
        public void SectionHelpOpensTheFolderPageOrFallsBackToTheIndex()
        {
            string cwd = Environment.CurrentDirectory;
            // Help paths are relative, so the data folder holding help\html must be the current
            // directory while this test runs.
            Environment.CurrentDirectory = DataFilesTests.DataDir();
            try
            {
                var help = new ElbeTra.HtmlHelpDisplayBrowser();
                var fuel = new TreeNode("Fuel") { Tag = "Fuel" };
                var inj = new TreeNode("Injectors");
                fuel.Nodes.Add(inj);
                FieldInfo uri = typeof(ElbeTra.HtmlHelpDisplayBrowser).GetField("currentHelpUri", Any);
                Assert.True(help.SetHelpDisplay(fuel));
                Assert.EndsWith("help\\html\\Fuel\\index.html", (string)uri.GetValue(help));
                // This node has no Tag, so the help falls back to the index page.
                Assert.True(help.SetHelpDisplay(inj));
                Assert.EndsWith("help\\html\\index.html", (string)uri.GetValue(help));
                Assert.True(File.Exists(Path.Combine("help", "html", "Front page", "index.html")));
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void TreeBuiltWithoutTheMainFormOpensNoHelpOnARightClick()
        {
            // Placing the form at the screen origin keeps its tree where the cursor can be moved
            // onto the node.
            using (var cv = new frmControlView("r") { StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) })
            {
                TreeNode node = cv.Root.Nodes.Add("Fuel");
                cv.Show();
                // Lets the form show so the node gets real bounds before the cursor is placed over
                // it.
                Application.DoEvents();
                Cursor.Position = cv.PointToScreen(new System.Drawing.Point(node.Bounds.X + 2, node.Bounds.Y + 2));
                Call(cv, "Root_MouseClick", cv.Root, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                // Confirms the right click landed on the node, so the null help window below is
                // not caused by a missed click.
                Assert.Same(node, cv.Root.GetNodeAt(cv.PointToClient(Cursor.Position)));
                Assert.Null(typeof(frmControlView).GetField("helpWindow", Any).GetValue(cv));
            }
        }

        [Fact]
        public void AdminFolderIsLoadedOnlyInAdminMode()
        {
            // "Runtime Data" appears only when the tree is loaded in admin mode.
            Assert.DoesNotContain(Names(LoadTree(false, out _).Nodes), n => n == "Runtime Data");
            Assert.Contains(Names(LoadTree(true, out _).Nodes), n => n == "Runtime Data");
        }

        /// <summary>
        /// Collects the top-level node texts only; child nodes are not visited.
        /// </summary>
        static List<string> Names(TreeNodeCollection nodes)
        {
            var l = new List<string>();
            foreach (TreeNode n in nodes) l.Add(n.Text);
            return l;
        }
    }
}
