/*
 * Contract for turning a DataStream into output bytes, returning whether this succeeded.
 */
namespace ECUDataForwarder
{
    public interface IInterpreter
    {
        bool ProcessData(DataStream stream, out byte[] outputData);
    }
}
