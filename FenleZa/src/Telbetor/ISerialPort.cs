/*
 * Declares the line settings, the modem status flags (CTS, DSR, RI, DCD), open and close, and
 * buffer-based Read and Write, so callers can drive a port without depending on one concrete
 * class. Parity and StopBits reuse the System.IO.Ports enums.
 */
using System.IO.Ports;

namespace Telbetor
{
    /// <summary>
    /// Provides an interface to SerialPort functionality for both Compact Framework and .NET serial port implementions
    /// </summary>
    public interface ISerialPort
    {
        int BaudRate { get; set; }
        int BytesToRead { get; }
        int DataBits { get; set; }
        bool DtrEnable { get; set; }
        bool IsOpen { get; }
        Parity Parity { get; set; }
        string PortName { get; set; }
        int ReadTimeout { get; set; }
        bool RtsEnable { get; set; }
        StopBits StopBits { get; set; }
        bool CtsStatus { get; }
        bool DsrStatus { get; }
        bool RiStatus { get; }
        bool DcdStatus { get; }
        void Open();
        void Close();
        void Write(byte[] buffer, int offset, int count);
        int Read(byte[] buffer, int offset, int count);
        void DiscardInBuffer();
        void DiscardOutBuffer();
    }
}
