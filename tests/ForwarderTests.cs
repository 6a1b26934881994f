/*
 * Checks how ECU commands map to and from their wire bytes, how many parameter bytes each command
 * carries, the packet the interpreter builds from a data stream, and the sample read forwarder's
 * listener and activation state. Each test builds its own objects, so the tests share no state.
 */
using System;
using ECUDataForwarder;
using SampleDataForwarder;
using Xunit;

namespace CalroRen.Tests
{
    public class ForwarderTests
    {
        [Fact]
        public void EveryCommandRoundTripsThroughItsByte()
        {
            // Every enum value, Invalid included, must map to a byte and back to itself, so two
            // commands sharing one byte would fail here.
            foreach (ECUCommand c in Enum.GetValues(typeof(ECUCommand)))
                Assert.Equal(c, CommandUtil.MapByteToCommand(CommandUtil.MapCommandToByte(c)));
            // The two read commands differ only in case: RAM reads use 'Q' and EEPROM reads use
            // 'q'.
            Assert.Equal((byte)'Q', CommandUtil.MapCommandToByte(ECUCommand.ReadRam));
            Assert.Equal((byte)'q', CommandUtil.MapCommandToByte(ECUCommand.ReadEEPROM));
        }

        [Fact]
        public void UnknownByteIsInvalidWithNoParameters()
        {
            Assert.Equal(ECUCommand.Invalid, CommandUtil.MapByteToCommand((byte)'z'));
            // Zero is not a command byte either, so a cleared buffer decodes as Invalid.
            Assert.Equal(ECUCommand.Invalid, CommandUtil.MapByteToCommand(0));
            Assert.Equal(0, CommandUtil.CommandParamSize(ECUCommand.Invalid));
        }

        [Fact]
        public void ParameterSizesFollowTheWireFormat()
        {
            Assert.Equal(3, CommandUtil.CommandParamSize(ECUCommand.ReadEEPROM));
            Assert.Equal(3, CommandUtil.CommandParamSize(ECUCommand.WriteEEPROM));
            Assert.Equal(4, CommandUtil.CommandParamSize(ECUCommand.Negotiate));
            Assert.Equal(0, CommandUtil.CommandParamSize(ECUCommand.Ping));
            // Negotiate carries four parameter bytes, but its command itself takes one byte.
            Assert.Equal(1, CommandUtil.CommandSizeInBytes(ECUCommand.Negotiate));
        }

        [Fact]
        public void InterpreterPacketHasCommandParamsBigEndianLengthAndBody()
        {
            var stream = new DataStream();
            stream.ecuCommand.commandID = ECUCommand.ReadEEPROM;
            stream.ecuCommand.commandByte = (byte)'q';
            stream.commandParams = new byte[] { 0x01, 0x20, 0x1F };
            // A 300-byte body is too long for one byte to count, so the length field needs both of
            // its bytes.
            stream.responseBody = new byte[300];
            stream.responseBody[0] = 0xAA;
            stream.responseBody[299] = 0x55;

            Assert.True(new Interpreter().ProcessData(stream, out byte[] packet));

            Assert.Equal(1 + 3 + 2 + 300, packet.Length);
            // 300 is 0x012C, written high byte first as 0x01, 0x2C, and the body's first byte
            // follows.
            Assert.Equal(new byte[] { (byte)'q', 0x01, 0x20, 0x1F, 0x01, 0x2C, 0xAA }, new System.ArraySegment<byte>(packet, 0, 7));
            // Index 305 is 1 + 3 + 2 + 299, the body's last byte.
            Assert.Equal(0x55, packet[305]);
        }

        [Fact]
        public void SampleForwarderListensForTheMapReadOnly()
        {
            var forwarder = new Forwarder();
            Assert.Equal("Serial Port Read Forwarder", forwarder.GetName());
            // It listens for EEPROM reads but not writes, and stays inactive until Activate is
            // called.
            Assert.True(forwarder.Listener.IsListeningFor(ECUCommand.ReadEEPROM));
            Assert.False(forwarder.Listener.IsListeningFor(ECUCommand.WriteEEPROM));
            Assert.False(forwarder.Active);
            forwarder.Activate();
            Assert.True(forwarder.Active);
            forwarder.Deactivate();
            Assert.False(forwarder.Active);
        }
    }
}
