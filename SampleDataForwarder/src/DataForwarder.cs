/*
 * Forwards ECU read data to a serial port. The Forwarder constructor supplies its DataForwarder
 * base with three parts. A Listener reports interest only in ReadEEPROM. An Interpreter packs a
 * DataStream into one byte packet. A Broadcaster writes packets to a port opened by Start from the
 * "Com" and "Baud" settings. Start must run before SendData, because serialPort stays null until
 * then.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using ECUDataForwarder;

namespace SampleDataForwarder
{
    class Broadcaster : IBroadcaster
    {
        SerialPort serialPort;

        /// <summary>
        /// Returns true when the port is closed and nothing is written; it returns false only when
        /// Write throws, or when Start has not run and serialPort is null.
        /// </summary>
        public bool SendData(Byte[] data)
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Write(data, 0, data.Length);
                }
            }catch(Exception e)
            {
                return false;
            }
            return true;
        }

        public bool Start(Dictionary<string,object>settings)
        {
            string baudRate = "";
            string comPort = "";
            // Both values are cast to string, so they must be stored as strings. A missing key
            // leaves an empty string.
            if (settings.ContainsKey("Baud"))
            {
                baudRate = (string)settings["Baud"];
            }
            if (settings.ContainsKey("Com"))
            {
                comPort = (string)settings["Com"];
            }
            // This runs outside the try, so a missing or non-numeric "Baud" makes Int32.Parse
            // throw instead of returning false.
            serialPort = new SerialPort(comPort, Int32.Parse(baudRate));
            try
            {
                serialPort.Open();
            }
            catch(Exception e)
            {
                return false;
            }
            return true;
        }

        public bool Stop()
        {
            // The field is cleared only when the port was open. Stop returns true either way.
            if (serialPort != null && serialPort.IsOpen)
            {
                serialPort.Close();
                serialPort = null;
            }
            return true;
        }
    }

    public class Interpreter : IInterpreter
    {
        public bool ProcessData(DataStream stream, out byte[] outputData)
        {
            // With three command parameters and a 10-byte body, the packet is 1 + 3 + 2 + 10 = 16
            // bytes. The fixed offsets below match this size only when commandParams holds exactly
            // three bytes.
            int packetSize = 1 + stream.commandParams.Length + 2 + stream.responseBody.Length;
            outputData = new byte[packetSize];
            outputData[0] = (byte)stream.ecuCommand.commandByte;
            byte[] dataSizeBytes = new byte[2];
            // Both branches store the length big-endian. A length of 300 (0x012C) becomes 0x01
            // then 0x2C. The UInt16 cast wraps body lengths above 65535.
            if (!BitConverter.IsLittleEndian)
            {
                byte[] responseLength = BitConverter.GetBytes((UInt16)stream.responseBody.Length);
                dataSizeBytes[0] = responseLength[0];
                dataSizeBytes[1] = responseLength[1];
            }
            else
            {
                byte[] responseLength = BitConverter.GetBytes((UInt16)stream.responseBody.Length);
                dataSizeBytes[1] = responseLength[0];
                dataSizeBytes[0] = responseLength[1];
            }
            outputData[1] = stream.commandParams[0];
            outputData[2] = stream.commandParams[1];
            outputData[3] = stream.commandParams[2];
            outputData[4] = dataSizeBytes[0];
            outputData[5] = dataSizeBytes[1];
            int dataLength = stream.responseBody.Length;
            int offset = 6;
            // The body follows the six-byte header of command byte, three parameters and length.
            System.Buffer.BlockCopy(stream.responseBody, 0, outputData, offset, dataLength);
            return true;
        }
    }

    public class Listener : IListener
    {
        private List<ECUCommand> commandList;
        public Listener()
        {
            commandList = new List<ECUCommand>();
            commandList.Add(ECUCommand.ReadEEPROM);
        }

        public List<ECUCommand> GetListeningCommands()
        {
            // Returns the internal list itself, so a caller's changes also change what
            // IsListeningFor matches.
            return commandList;
        }

        public bool IsListeningFor(ECUCommand command)
        {
            foreach (ECUCommand comm in commandList)
            {
                if (comm == command)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public class Forwarder : DataForwarder
    {
        public Forwarder()
        {
            dataBroadcaster = new Broadcaster();
            dataListener = new Listener();
            dataInterpreter = new Interpreter();
        }

        override
        public string GetName()
        {
            return "Serial Port Read Forwarder";
        }

        override
        public string GetDescription()
        {
            return "This forwarder intercepts the read data from the ECU and sends it to a specified serial port";
        }

        override
        public string GetVersion()
        {
            return "1.0";
        }
    }
}
