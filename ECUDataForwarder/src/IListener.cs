/*
 * Contract for reporting which ECU commands a listener handles, singly or as a list.
 */
using System.Collections.Generic;

namespace ECUDataForwarder
{
    public interface IListener
    {
        bool IsListeningFor(ECUCommand command);
        List<ECUCommand> GetListeningCommands();
    }
}
