using System;

namespace Telbetor
{
    /// <summary>
    /// Class contains device description.
    /// Currently used to list available devices.
    /// </summary>
    public class DeviceID
    {
        //---------------- Public declarationss ----------------
        public int ID;                          // deviceID, as used in ini files
        public string SoftwareVersion = string.Empty;
        public string SerialNumber = string.Empty;
        public string SerialPortName = string.Empty;     // serial port to be used, empty if n/a
        public string SourcePath = string.Empty;         // pathname, empty if n/a
        public string PinCode = string.Empty;
        public ConnectionType Connection = ConnectionType.NOT_CONNECTED;

        /// <summary>
        /// NOT_CONNECTED is the default value of Connection.
        /// </summary>
        public enum ConnectionType
        {
            COM,
            OR1,
            PCFILESYSTEM,
            SDS,
            BLUETOOTH,
            NOT_CONNECTED
        }

        /// <summary>
        /// CTOR
        /// </summary>
        public DeviceID()
        {
        }

        /// <summary>
        /// Compares ID, port, serial number, PIN code and software version; SourcePath and
        /// Connection are ignored.
        /// </summary>
        public static bool operator ==(DeviceID a, DeviceID b)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(a, null) && object.ReferenceEquals(b, null))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
            {
                return false;
            }

            // Return true if the fields match:
            if (a.ID == b.ID &&
                a.SerialPortName == b.SerialPortName &&
                a.SerialNumber == b.SerialNumber &&
                a.PinCode == b.PinCode &&
                a.SoftwareVersion == b.SoftwareVersion)
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(DeviceID a, DeviceID b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Equals and GetHashCode keep reference semantics, so two instances that compare equal
        /// with == are still different keys in a dictionary or set.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    } // class DeviceID
} // namespace Telbetor
