/*
 * Declares two delegate signatures for sending a query over an ISerialPort and getting the reply
 * bytes; the advanced form adds a timeout, a delay and a double-byte protocol flag.
 */
namespace Telbetor
{
    public class Query
    {

        public delegate byte[] SimpleQueryDelegate(ISerialPort serialPort, byte[] query, int[] replyBytesExpected, bool checkAndTrimCRC);

        public delegate byte[] AdvancedQueryDelegate(ISerialPort serialPort, byte[] query, int[] replyBytesExpected, int timeout, int delay, bool checkAndTrimCRC, bool doubleByteProtocol );
    }
}
