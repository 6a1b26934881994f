/*
 * Checks three things: a settings file encrypted by IxdeLio decrypts back to its exact text and
 * parses through RuntimeData into items, an rtCP64 air temperature converts below zero, and the
 * two-byte count converters keep their sign and range. Each settings test writes plain text to
 * temporary files and encrypts it. It then calls LoadRTD on the encrypted copy and InitRTDList
 * before reading any values.
 */
using System.Collections;
using System.IO;
using PribeRa;
using Xunit;

// WinForms under Mono and the program's static grid events don't bear test classes running side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalroRen.Tests
{
    public class PribeRaTests
    {
        [Fact]
        public void EncryptedSettingsFileReadsBackThroughTheRuntimeDataParser()
        {
            // A fresh directory under the temp path holds both files, so the recursive Delete at
            // the end removes them together.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string plain = Path.Combine(dir, "trtdata.csv"), enc = Path.Combine(dir, "trtdata.enc");
            // Two absolute items side by side, and a line with a column past the context text.
            File.WriteAllText(plain, "# test\n[VERSION=1.0]\n\"RPM\", rtRPM15, 2, MAINRPM, DASH_RPM\n\"Load\", rtLoad, 1, LOAD, DASH_LOAD, Load, spare\n" +
                "AFR, rtDecLambda, 1, 40, DASH_AFR1\nSpeed, rtDirect, 2, 41, DASH_SPEED\n");

            new IxdeLio().EncryptFile(plain, enc);
            // The encrypted bytes must differ from the plain text and must decrypt to the same
            // text, so the parse below really runs on the encrypted file.
            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(enc));
            Assert.Equal(File.ReadAllText(plain), new IxdeLio().DecryptFile(enc).ReadToEnd());

            var rtd = new RuntimeData();
            Assert.True(rtd.LoadRTD(enc));
            Assert.True(rtd.VerifyRTDVersion(1.0));
            double ver = 1.0;
            ArrayList items = rtd.InitRTDList(ref ver, out ushort areas);
            Assert.Equal(4, items.Count);
            // Load is expected at offset 2, right after the two bytes of RPM, and takes its
            // context text from the sixth column even though a seventh follows.
            Assert.Equal(2, ((RuntimeDataItem)items[1]).ZeroBasedOffset);
            Assert.Equal("Load", ((RuntimeDataItem)items[1]).ContextText);
            Assert.Equal(1, areas);
            // Speed starts at offset 41 and is two bytes long, so it ends at byte 42 and the read
            // area must hold at least 43 bytes.
            Assert.True(rtd.MainReadArea.Length >= 43);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TemperaturesBelowZeroReadNegative()
        {
            string plain = Path.GetTempFileName(), enc = Path.GetTempFileName();
            File.WriteAllText(plain, "[VERSION=1.0]\nAir Temperature, rtCP64, 1, AIRTEMP, DASH_AIRTEMP\n");
            new IxdeLio().EncryptFile(plain, enc);
            var rtd = new RuntimeData();
            Assert.True(rtd.LoadRTD(enc));
            double ver = 1.0;
            rtd.InitRTDList(ref ver, out ushort areas);
            // A raw byte of 10 at the item's offset must come out as -54 in AirTemp.
            Assert.Equal(-54, rtd.ConvertValues(new RuntimeDataReadState(0, new byte[] { 10 })).AirTemp);
            File.Delete(plain); File.Delete(enc);
        }

        [Fact]
        public void WrappedCountsReadNegativeAndLargeCountsKeepTheirTime()
        {
            uint raw = 0;
            // The bytes 0xFF 0xFB and 0xFF 0xFF are expected to read as the signed 16-bit values
            // -5 and -1.
            Assert.Equal(-5, new rtCP64_New(0, 2).ConvertedValue(new byte[] { 0xFF, 0xFB }, ref raw));
            Assert.Equal(-1, new rtCP64_New(0, 2).ConvertedValue(new byte[] { 0xFF, 0xFF }, ref raw));
            // The bytes 0x20 0x00 are 8192 counts, and at 0.524288 each the result must stay about
            // 4295 to six places.
            Assert.Equal(8192 * 0.524288, new rtTOFs(0, 2).ConvertedValue(new byte[] { 0x20, 0x00 }, ref raw), 6);
        }
    }
}
