/*
 * Asks the SDS layer how many meters it sees and builds an SDSDeviceID for each one whose
 * description call succeeds and whose type equals 6196. The SDS subtype becomes the ID. Only the
 * tail of the serial is kept. Software version and disc text are copied as returned. Any exception
 * is swallowed, so the caller always gets an array, possibly empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FenleZa.FileSystem.SDS
{
    public class SDSDeviceDetector
    {

        public static SDSDeviceID[] DetectSDSDevices()
        {
            List<SDSDeviceID> sdsDevList = new List<SDSDeviceID>();
            try
            {
                int devicesCount = SDS.getMeterCount();
                if (devicesCount > 0)
                {
                    for (int i = 0; i < devicesCount; i++)
                    {
                        StringBuilder name = new StringBuilder();
                        StringBuilder deviceClass = new StringBuilder();
                        StringBuilder typeVersionString = new StringBuilder();
                        StringBuilder serial = new StringBuilder();
                        short type = 0;
                        short subtype = 0;
                        byte discCount = 0;
                        StringBuilder discs = new StringBuilder();
                        
                        // Entries whose description call returns false, or whose type is not 6196,
                        // are skipped without notice.
                        if (SDS.getMeterDescription(i, name, deviceClass, typeVersionString, serial, out type, out subtype, out discCount, discs) &&
                            6196 == type)
                        {
                            SDSDeviceID deviceID = new SDSDeviceID();

                            deviceID.ID = subtype;

                            string tmpSerial = serial.ToString();
                            // Keeps only the last six characters, e.g. "AB1234567" becomes
                            // "234567"; serials shorter than six characters are kept whole.
                            if (tmpSerial.Length >= 6)
                            {
                                deviceID.SerialNumber = tmpSerial.Substring(tmpSerial.Length - 6, 6);
                            }
                            else
                            {
                                deviceID.SerialNumber = tmpSerial;
                            }
                            deviceID.SoftwareVersion = typeVersionString.ToString();
                            deviceID.Discs = discs.ToString();
                            sdsDevList.Add(deviceID);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Because exceptions are swallowed, a failure partway through returns the devices
            // gathered before it, or an empty array when there were none.
            return sdsDevList.ToArray();
        }

    }
}
