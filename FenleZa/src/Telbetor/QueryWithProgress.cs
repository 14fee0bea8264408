namespace Telbetor
{
    /// <summary>
    /// Implements methods and data structures for device querieng.
    /// </summary>
    public class QueryWithProgress : Query
    {
        /// <summary>
        /// Runs a query over serialPort; readProgress is handed the data received.
        /// </summary>
        public delegate void QueryDelegateWithProgress(ISerialPort serialPort, byte[] query, ReadProgressCallback readProgress, bool showReadProgress);

        /// <summary>
        /// The meaning of the returned integer is up to the query that uses it.
        /// </summary>
        public delegate int ReadProgressCallback(byte[] data);
    }
}
