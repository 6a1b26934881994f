/*
 * Mutable holder for one command exchange: the command, its parameter bytes, body and response.
 */
namespace ECUDataForwarder
{
    public class DataStream
    {
        public struct Command
        {
            public ECUCommand commandID;
            public byte commandByte;
        }

        public Command ecuCommand;
        public byte[] commandParams;
        public byte[] commandBody;
        public byte[] responseBody;
    }
}
