using System.IO;
using System.Linq;
using System.Reflection;
using GALDALOR.Instruments.Knob;
using PribeRa;
using Xunit;

namespace CalroRen.Tests
{
    public class MapToolsTests
    {
        static string DataDir()
        {
            var d = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "007_CalroRen", "data"))) d = d.Parent;
            return Path.Combine(d.FullName, "007_CalroRen", "data");
        }

        [Fact]
        public void IgnitionTrimsFormHasAKnobForEveryDataRow()
        {
            // The shared handlers find a trim's control by the Control field of its tfolder.csv row.
            string[] names = File.ReadAllLines(Path.Combine(DataDir(), "tfolder.csv"))
                .Select(l => l.Split(',')).Where(f => f[0] == "ADJUSTABLE_ITEM" && f[7] == "6").Select(f => f[16]).ToArray();
            Assert.Equal(10, names.Length);
            using (var f = new frmIgnTrims())
                foreach (string n in names)
                    Assert.IsType<Knob>(typeof(frmIgnTrims).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase).GetValue(f));
        }

        [Fact]
        public void SlopeWizardOpensOnATable()
        {
            using (var f = new frmSlopeWizard(new WolfTreeNode("Calibration Table")))
                Assert.NotNull(f);
        }

        [Fact]
        public void MemoryDiffShowsTheChosenFileName()
        {
            using (var f = new frmMemDiff(PribeRaFile.FileVersion.V5))
            {
                string s = (string)typeof(frmMemDiff).GetMethod("GetShortName", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { "/maps/a.e55", 50 });
                Assert.Equal("/maps/a.e55", s);
            }
        }
    }
}
