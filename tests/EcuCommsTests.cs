using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using PribeRa;
using WolfECUEmulator;
using Xunit;

namespace CalroRen.Tests
{
    public class EcuCommsTests
    {
        // The worker talks to the main form through BeginInvoke. A bare frmMain placed in a panel
        // with a window takes those calls without running the whole program's start.
        static frmMain BareMain(Panel host)
        {
            var main = (frmMain)FormatterServices.GetUninitializedObject(typeof(frmMain));
            GC.SuppressFinalize(main);
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(main, null);
            main.TopLevel = false;
            IntPtr h = host.Handle;
            host.Controls.Add(main);
            return main;
        }

        // Hosts the emulator as the program finds it, runs a worker against it, then unregisters
        // both the emulator's channel and the worker's client channel.
        static void WithEmulator(Emulator emu, PribeRaFile.FileVersion fv, Action<ReadWriteWorker> run, int emulatorStartsAfterMs = 0)
        {
            Action serve = () =>
            {
                // HttpChannel by name: the tests reference no System.Runtime.Remoting.
                var ch = (IChannel)Activator.CreateInstance(Type.GetType("System.Runtime.Remoting.Channels.Http.HttpChannel, System.Runtime.Remoting, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                    new Hashtable { ["name"] = "emu", ["port"] = 65100 }, null, null);
                ChannelServices.RegisterChannel(ch, false);
                RemotingServices.Marshal(emu, "foyoec");
            };
            if (emulatorStartsAfterMs == 0) serve();
            var host = new Panel();
            var rww = new ReadWriteWorker();
            try
            {
                frmMain.One_Time_Static = 0;
                rww.Main = BareMain(host);
                rww.dataForwardManager = new DataForwardingManager();
                rww.SetEvent(new ManualResetEvent(true));
                rww.Version5 = fv;
                rww.Emulation = true;
                rww.RemainingWrites += n => { };
                rww.CommParams = new PribeRaComms { AutoLoad = true };
                rww.Start(CultureInfo.InvariantCulture);
                if (emulatorStartsAfterMs != 0)
                {
                    Thread.Sleep(emulatorStartsAfterMs);
                    serve();
                }
                run(rww);
            }
            finally
            {
                rww.Stop();
                WolfGrid.OnAddToQueue -= rww.AddToQueue;
                for (int i = 0; i < 100 && rww.IsAlive(); i++) Thread.Sleep(100);
                RemotingServices.Disconnect(emu);
                foreach (IChannel c in ChannelServices.RegisteredChannels.Where(c => c.ChannelName == "emu" || c.ChannelName == "http"))
                    ChannelServices.UnregisterChannel(c);
            }
        }

        static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        // The second case starts the emulator after the worker's first try to reach it.
        [Theory, InlineData(0), InlineData(1500)]
        public void WorkerReadsTheMapThenWritesQueuedEditsToTheUnit(int emulatorStartsAfterMs)
        {
            var emu = new Emulator("4.0", "V40 Test ECU");
            byte[] edit = Enumerable.Range(1, 40).Select(i => (byte)i).ToArray();
            uint total;
            WolfGrid.sendRefresh refresh = () => { };
            WolfGrid.SendRefresh += refresh;
            try
            {
                WithEmulator(emu, PribeRaFile.FileVersion.V4, rww =>
                {
                    // An edit as the program queues it: split into 32-byte blocks on the grid's queue.
                    WolfGrid.OnAddToQueueWrapper(3840, edit);
                    // Queued edits go out only once the map has been read in full.
                    // Both blocks, in whichever order the queue sends them.
                    Assert.True(WaitFor(() => emu.ReadECUData(65536, out total).Skip(3840).Take(40).SequenceEqual(edit)));
                }, emulatorStartsAfterMs);
            }
            finally
            {
                WolfGrid.SendRefresh -= refresh;
            }
        }

        [Fact]
        public void VersionFourUnitEndsTheWorkerForAVersionFiveMap()
        {
            var emu = new Emulator("4.0", "V40 Test ECU");
            WithEmulator(emu, PribeRaFile.FileVersion.V5, rww =>
                Assert.True(WaitFor(() => !rww.IsAlive())));
        }

        [Fact]
        public void SerialPortIsNotFoundWithoutTheWin32Calls()
        {
            var comms = new IxtaRioComms { dataForwardManager = new DataForwardingManager() };
            Assert.False(comms.OpenComms());
            // Error 2 is the one the worker turns into "<port> Cannot be found".
            Assert.Equal(2, comms.LastErr);
            // No fixed rates then: the Online state reads 0 as "no stepping up".
            Assert.Equal(0, comms.Negotiate(38400));
        }
    }
}
