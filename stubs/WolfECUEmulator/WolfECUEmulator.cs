// Stands in for the ECU emulator that CalroRen talks to in emulation mode (ReadWriteWorker):
// a simulated unit served over .NET Remoting at http://localhost:65100/foyoec.
// Usage: WolfECUEmulator.exe [version [name]]
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Threading;

using PribeRa;

namespace WolfECUEmulator
{
	public interface IWolfECUEmulator
	{
		void SetRTDList(ArrayList rtdList);
		bool Ping();
		bool RetrieveECUInformation(ref string ecuVersion, ref string ecuText);
		byte[] RetrieveNewData(out uint total);
		byte[] ReadECUData(uint mapSize, out uint total);
		long SendECUData(ushort offset, byte[] data);
		bool ReadArea(byte areaNum, out byte[] chunk);
		bool ReadAbsolute(ushort offset, ushort length, out byte[] chunk);
	}

	public class Emulator : MarshalByRefObject, IWolfECUEmulator
	{
		private byte[] map = new byte[65536];
		private byte[] ram = new byte[65536];
		private ArrayList items = new ArrayList();
		private Stopwatch clock = Stopwatch.StartNew();
		private string version, name;

		public Emulator(string version, string name)
		{
			this.version = version;
			this.name = name;
			// Tacho red (8000) and yellow (7000) lines of the shipped memory map, high byte first;
			// the program asks about them when they read zero.
			map[6194] = 0x1F; map[6195] = 0x40; map[6196] = 0x1B; map[6197] = 0x58;
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void SetRTDList(ArrayList rtdList)
		{
			lock (this)
				items = rtdList ?? new ArrayList();
		}

		public bool Ping()
		{
			return true;
		}

		public bool RetrieveECUInformation(ref string ecuVersion, ref string ecuText)
		{
			ecuVersion = version;
			ecuText = name;
			return true;
		}

		// The simulated unit carries no new data items.
		public byte[] RetrieveNewData(out uint total)
		{
			total = 0;
			return new byte[0];
		}

		public byte[] ReadECUData(uint mapSize, out uint total)
		{
			byte[] data = new byte[Math.Min(mapSize, (uint)map.Length)];
			lock (this)
				Array.Copy(map, data, data.Length);
			total = (uint)data.Length;
			return data;
		}

		public long SendECUData(ushort offset, byte[] data)
		{
			lock (this)
				Array.Copy(data, 0, map, offset, data.Length);
			return 0;
		}

		public bool ReadArea(byte areaNum, out byte[] chunk)
		{
			// A serial unit takes about this long to answer an area read.
			Thread.Sleep(50);
			return ReadAbsolute((ushort)(areaNum * 32), 32, out chunk);
		}

		public bool ReadAbsolute(ushort offset, ushort length, out byte[] chunk)
		{
			chunk = new byte[length];
			lock (this)
			{
				// Every item sweeps up and down over ten seconds, each from its own phase; one-byte
				// items over 0-255, wider ones over 0-511 (e.g. 0-8000 rpm at 15.625 a count).
				foreach (RuntimeDataItem rdi in items)
				{
					double t = (clock.ElapsedMilliseconds + rdi.ZeroBasedOffset * 333) % 10000 / 5000.0;
					uint v = (uint)((t > 1 ? 2 - t : t) * (rdi.Size == 1 ? 255 : 511));
					for (int i = rdi.Size - 1; i >= 0 && rdi.ZeroBasedOffset + i < ram.Length; i--, v >>= 8)
						ram[rdi.ZeroBasedOffset + i] = (byte)v;
				}
				Array.Copy(ram, offset, chunk, 0, length);
			}
			return true;
		}

		public static void Main(string[] args)
		{
			ChannelServices.RegisterChannel(new HttpChannel(65100), false);
			RemotingServices.Marshal(new Emulator(args.Length > 0 ? args[0] : "5.1", args.Length > 1 ? args[1] : "V51 Emulated ECU"), "foyoec");
			Console.WriteLine("ECU emulator serving http://localhost:65100/foyoec");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
