using System.Collections;
using System.IO;
using System.Linq;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    public class DataFilesTests
    {
        // The shipped settings and data files (CalroRen/data), found from the test's folder upward.
        internal static string DataDir()
        {
            var d = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "CalroRen", "data"))) d = d.Parent;
            return Path.Combine(d.FullName, "CalroRen", "data");
        }

        // A shipped file encrypted as the program keeps it, in a temporary file.
        internal static string Enc(string name)
        {
            string enc = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            new IxdeLio().EncryptFile(Path.Combine(DataDir(), name), enc);
            return enc;
        }

        internal static ArrayList LoadShippedRTD(RuntimeData rtd, out double ver, out ushort areas)
        {
            string enc = Enc("trtdata.csv");
            Assert.True(rtd.LoadRTD(enc));
            File.Delete(enc);
            // The program starts InitRTDList from the tapp.cfg version; the file must hold that version.
            ver = double.Parse(File.ReadAllLines(Path.Combine(DataDir(), "tapp.cfg")).First(l => l.StartsWith("VERSION=")).Substring(8));
            Assert.True(rtd.VerifyRTDVersion(ver));
            return rtd.InitRTDList(ref ver, out areas);
        }

        [Fact]
        public void DatalogDefaultChartOffsetsHaveItemsWithContextText()
        {
            ArrayList items = LoadShippedRTD(new RuntimeData(), out double ver, out ushort areas);
            // Default chart channels of a Version 5 unit (frmColorChooser): rpm, load, afr, engine temp, boost, throttle.
            foreach (int offset in new[] { 0, 4, 726, 20, 6, 18 })
            {
                Assert.Contains(items.Cast<RuntimeDataItem>(), i => i.ZeroBasedOffset == offset && i.ContextText != null && i.Routing != null);
            }
        }
    }
}
