/*
 * Keeps a registry of data forwarders, turns raw ECU command bytes into DataStream objects and
 * hands each stream to every active forwarder whose listener accepts its command. Callers run
 * Initialize to fill the registry, start forwarders by name, then call CreateStream and pass any
 * non-null result to ProcessStream. The dataForwarders list is the state all methods share;
 * lookups by name take the first match.
 */
using System;
using System.Collections.Generic;
using ECUDataForwarder;

namespace CalroRen
{
    public class DataForwardingManager
    {
        /// <summary>
        /// Filled only by Initialize, so every lookup returns nothing until Initialize has run.
        /// </summary>
        List<DataForwarder> dataForwarders = new List<DataForwarder>();
        public string SerialPortForwaderName
        {
            get { return "Serial Port Read Forwarder"; }
        }
        public void Initialize()
        {
            dataForwarders.Add(new SampleDataForwarder.Forwarder());
        }

        /// <summary>
        /// An unknown name is ignored silently; the forwarder is marked active before its
        /// broadcaster is started with the given settings.
        /// </summary>
        public void StartForwarder(string name, Dictionary<string, object> settings)
        {
            DataForwarder forwarder = GetForwaderByName(name);
            if (forwarder != null)
            {
                forwarder.Activate();
                forwarder.Broadcaster.Start(settings);
            }
        }

        public void StopForwarder(string name)
        {
            DataForwarder forwarder = GetForwaderByName(name);
            if (forwarder != null)
            {
                forwarder.Deactivate();
                forwarder.Broadcaster.Stop();
            }
        }

        public List<string> GetForwaderNames()
        {
            List<string> retVal = new List<string>();
            foreach (DataForwarder df in dataForwarders)
            {
                retVal.Add(df.GetName());
            }
            return retVal;
        }

        public DataForwarder GetForwaderByName(string name)
        {
            foreach (DataForwarder df in dataForwarders)
            {
                // Plain string equality, so names must match exactly, including case.
                if (df.GetName() == name)
                {
                    return df;
                }
            }

            return null;
        }

        public bool HasListeningForwarders(ECUCommand command)
        {
            bool anyListning = false;
            foreach (DataForwarder forwader in dataForwarders)
            {
                // The non-short-circuit operators mean every forwarder's listener is queried even
                // after a match is found.
                anyListning |= forwader.Listener.IsListeningFor(command) & forwader.Active;
            }
            
            return anyListning;
        }

        /// <summary>
        /// Returns null when no active forwarder listens for the command, so callers must check the
        /// result before calling ProcessStream.
        /// </summary>
        public DataStream CreateStream(byte[] command)
        {
            ECUCommand commandID = CommandUtil.MapByteToCommand(command[0]);
            if (!HasListeningForwarders(commandID))
            {
                return null;
            }

            DataStream stream = new DataStream();
            stream.ecuCommand.commandID = commandID;
            stream.ecuCommand.commandByte = command[0];
            if (command.Length > 1)
            {
                // get command param and body bytes
                int overallSize = CommandUtil.CommandSizeInBytes(commandID);
                int paramSize = CommandUtil.CommandParamSize(commandID);
                if (paramSize > 0)
                {
                    // Caps the copy at the bytes actually present after the command byte.
                    int paramLength = Math.Min(paramSize, command.Length - 1);
                    stream.commandParams = new byte[paramLength];
                    Buffer.BlockCopy(command, 1, stream.commandParams, 0, paramLength);
                }
                
                // The body follows the command byte and the full parameter size; for a 5-byte
                // command with paramSize 2, params are bytes 1–2, bodyStart is 3 and bodySize is
                // 5-1-2 = 2.
                int bodyStart = paramSize + 1;
                int bodySize = command.Length - 1 - paramSize;
                if (bodySize > 0)
                {
                    stream.commandBody = new byte[bodySize];
                    Buffer.BlockCopy(command, bodyStart, stream.commandBody, 0, bodySize);
                }
            }

            return stream;
        }

        public void ProcessStream(DataStream stream)
        {
            foreach (DataForwarder forwarder in dataForwarders)
            {
                if(forwarder.Active && forwarder.Listener.IsListeningFor(stream.ecuCommand.commandID))
                {
                    byte[] data = null;
                    // The interpreter fills data through out.
                    forwarder.Interpreter.ProcessData(stream, out data);

                    // A failed send only marks the forwarder inactive, so later streams skip it
                    // until it is started again.
                    if (!forwarder.Broadcaster.SendData(data))
                    {
                        forwarder.Deactivate();
                    }
                }
            }
        }

        /// <summary>
        /// Gives the Active flag of the first forwarder with this name, and false for an unknown
        /// name.
        /// </summary>
        internal bool IsForwarderRunning(string name)
        {
            foreach (DataForwarder forwader in dataForwarders)
            {
                if (forwader.GetName() == name)
                {
                    return forwader.Active;
                }
            }
            return false;
        }
    }
}
