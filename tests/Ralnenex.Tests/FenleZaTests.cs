/*
 * Tests FenleZa's parts one at a time: the CRC frame helpers, DeviceID equality, permissions and
 * reads in the Windows file layer, and the SDS layer. The SDS test builds a throwaway device tree
 * in the temp folder and points SDS_DEVICE_DIR at it, so the detector finds one meter there and
 * the disc paths map onto its folders. In finally, the variable is cleared and the tree is
 * deleted, so later tests see no device.
 */
using System;
using System.IO;
using System.Text;
using FenleZa.FileSystem;
using FenleZa.FileSystem.SDS;
using Telbetor;
using Xunit;

namespace Ralnenex.Tests
{
    public class FenleZaTests
    {
        [Fact]
        public void Crc_IsCrc16WithPolynomial1021AndZeroStart()
        {
            // "123456789" is the usual CRC check string, and 0x31C3 is its check value for CRC-16
            // with polynomial 0x1021 and start value 0, so any change to the polynomial, seed or
            // bit order fails here.
            Assert.Equal(0x31C3, Crc.Calculate(Encoding.ASCII.GetBytes("123456789")));
        }

        [Fact]
        public void Crc_AddedFrameChecksAndTrims_CorruptedFrameIsRejected()
        {
            byte[] dane = { 0x01, 0x02, 0x03, 0x04 };
            byte[] ramka = Crc.Add(dane);

            // Add appends the checksum to the data, and CheckAndTrim over the whole frame gives
            // back exactly the four data bytes.
            Assert.Equal(dane, Crc.CheckAndTrim(ramka, 0, ramka.Length));
            // Flipping every bit of one data byte must break the checksum, and CheckAndTrim then
            // answers null instead of throwing.
            ramka[1] ^= 0xFF;
            Assert.Null(Crc.CheckAndTrim(ramka, 0, ramka.Length));
        }

        [Fact]
        public void DeviceID_EqualWhenIdPortSerialPinAndVersionMatch()
        {
            DeviceID a = new DeviceID { ID = 34, SerialNumber = "123456", SerialPortName = "COM1", PinCode = "123", SoftwareVersion = "1.0", SourcePath = "x" };
            DeviceID b = new DeviceID { ID = 34, SerialNumber = "123456", SerialPortName = "COM1", PinCode = "123", SoftwareVersion = "1.0", Connection = DeviceID.ConnectionType.SDS };

            // a and b differ in SourcePath and Connection yet compare equal, so == ignores those
            // two; changing the PIN alone makes them unequal.
            Assert.True(a == b);
            b.PinCode = "999";
            Assert.True(a != b);
        }

        [Fact]
        public void WindowsFile_WriteIsGivenBack_MissingFileReadsAsNull()
        {
            string plik = Path.GetTempFileName();
            FenleZa.FileSystem.Windows.WindowsFile pliki = new FenleZa.FileSystem.Windows.WindowsFile();
            pliki.SetPermission(plik, Permission.PERM_READ);
            // Setting read-only first and read-write second shows that the later call replaces the
            // permission and reads back in full.
            pliki.SetPermission(plik, Permission.PERM_READ | Permission.PERM_WRITE);
            Assert.Equal(Permission.PERM_READ | Permission.PERM_WRITE, pliki.GetPermission(plik));
            File.Delete(plik);

            // After the delete, reading the missing path gives null; the predicate passed returns
            // true for any argument.
            Assert.Null(pliki.ReadAllBytes(plik, p => true));
        }

        /// <summary>
        /// J45: a meter on the SDS device is detected and its disc is listed and read through
        /// FenleZa's own classes.
        /// </summary>
        [Fact]
        public void Sds_DetectsMeter_ListsAndReadsDisc()
        {
            string urzadzenie = Path.Combine(Path.GetTempPath(), "sds_" + Guid.NewGuid().ToString("N"));
            string miernik = Path.Combine(urzadzenie, "PAT800");
            Directory.CreateDirectory(Path.Combine(miernik, "A", "LOG"));
            // The asserts below expect ID 34, as in subtype, and serial 123456, the serial line
            // without its AB prefix.
            File.WriteAllLines(Path.Combine(miernik, "device.txt"), new[] { "name=PAT-800", "serial=AB123456", "version=1.02", "type=6196", "subtype=34" });
            File.WriteAllText(Path.Combine(miernik, "A", "LOG", "DANE.TXT"), "U=230V");
            // The detector takes the device root from this variable, and the variable is
            // process-wide, so it is reset in finally.
            Environment.SetEnvironmentVariable("SDS_DEVICE_DIR", urzadzenie);
            try
            {
                SDSDeviceID[] urzadzenia = SDSDeviceDetector.DetectSDSDevices();
                Assert.Single(urzadzenia);
                Assert.Equal(34, urzadzenia[0].ID);
                Assert.Equal("123456", urzadzenia[0].SerialNumber);
                // Discs holds the disc letters, here only A, the one folder under the meter.
                Assert.Equal("A", urzadzenia[0].Discs);

                SDSDirectory dysk = new SDSDirectory("A:");
                // Paths are a disc letter with a colon and forward slashes; the trailing slash
                // names the directory to list, and each entry's path comes back in the same form.
                Entry[] wpisy = dysk.GetFileSystemEntries("A:/LOG/");
                Assert.Single(wpisy);
                Assert.Equal("A:/LOG/DANE.TXT", wpisy[0].Path);
                Assert.Equal(EntryType.ENTRY_FILE, wpisy[0].Type);

                Assert.Equal("U=230V", Encoding.ASCII.GetString(new SDSFile().ReadAllBytes("A:/LOG/DANE.TXT")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SDS_DEVICE_DIR", null);
                Directory.Delete(urzadzenie, true);
            }
        }
    }
}
