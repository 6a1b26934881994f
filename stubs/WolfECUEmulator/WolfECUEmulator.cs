// Stands in for the ECU emulator that CalroRen talks to in emulation mode (ReadWriteWorker):
// a simulated unit served over .NET Remoting at http://localhost:65100/foyoec.
// Usage: WolfECUEmulator.exe [version [name]]
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
		// Each runtime item the program reads, with the raw range it sweeps.
		private Hashtable sweeps = new Hashtable();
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
			ArrayList shipped = ShippedRuntimeData();
			Hashtable ranges = new Hashtable();
			foreach (RuntimeDataItem rdi in rtdList ?? new ArrayList())
				ranges[rdi] = Sweep(rdi, shipped);
			lock (this)
				sweeps = ranges;
		}

		// The runtime data of this unit's version as the program ships it (trtdata.enc beside
		// this program): the items come over without their data types.
		private ArrayList ShippedRuntimeData()
		{
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "trtdata.enc");
			RuntimeData rd = new RuntimeData();
			double ver;
			if (!File.Exists(file) || !double.TryParse(version, NumberStyles.Float, CultureInfo.InvariantCulture, out ver) || !rd.LoadRTD(file))
				return new ArrayList();
			return rd.InitRTDList(ref ver, out ushort areas) ?? new ArrayList();
		}

		// The raw counts from the item's type's Min to its Max (the types are linear), within
		// what its bytes hold; an item of no known type sweeps all its bytes hold.
		private static double[] Sweep(RuntimeDataItem rdi, ArrayList shipped)
		{
			double full = Math.Pow(256, rdi.Size) - 1;
			foreach (RuntimeDataItem s in shipped)
			{
				PribeRaRTDType t = s.RTDataType;
				if (t == null || s.ZeroBasedOffset != rdi.ZeroBasedOffset || s.Absolute != rdi.Absolute)
					continue;
				double max = t.GetMaxY(double.MaxValue), at0 = Converted(t, rdi, 0), slope = (Converted(t, rdi, full) - at0) / full;
				if (slope <= 0)
					break;
				return new[] { Math.Max(0, Math.Min(full, (t.Min - at0) / slope)), Math.Max(0, Math.Min(full, (max - at0) / slope)) };
			}
			return new[] { 0, full };
		}

		private static double Converted(PribeRaRTDType t, RuntimeDataItem rdi, double raw)
		{
			byte[] area = new byte[rdi.ZeroBasedOffset + rdi.Size];
			Store(area, rdi, (uint)raw);
			uint v = 0;
			return t.ConvertedValue(area, ref v);
		}

		// Puts an item's value at its offset, high byte first, as the unit holds it.
		private static void Store(byte[] area, RuntimeDataItem rdi, uint v)
		{
			for (int i = rdi.Size - 1; i >= 0 && rdi.ZeroBasedOffset + i < area.Length; i--, v >>= 8)
				area[rdi.ZeroBasedOffset + i] = (byte)v;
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
				// Every item sweeps up and down its range over ten seconds, each from its own phase
				// (e.g. RPM over 0-10000 rpm).
				foreach (DictionaryEntry e in sweeps)
				{
					RuntimeDataItem rdi = (RuntimeDataItem)e.Key;
					double[] r = (double[])e.Value;
					double t = (clock.ElapsedMilliseconds + rdi.ZeroBasedOffset * 333) % 10000 / 5000.0;
					Store(ram, rdi, (uint)Math.Round(r[0] + (t > 1 ? 2 - t : t) * (r[1] - r[0])));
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
