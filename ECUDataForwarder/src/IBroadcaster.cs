/*
 * Contract for an output sink that is started with named settings, sends bytes and stops.
 */
using System.Collections.Generic;

namespace ECUDataForwarder
{
    public interface IBroadcaster
    {
        bool SendData(byte[] data);
        bool Start(Dictionary<string, object> settings);
        bool Stop();
    }
}
