/*
 * Extends DeviceID with one settable Discs string. It is stored exactly as given, with no parsing
 * or checks, and is null until assigned.
 */
using FenleZa;
using FenleZa.FileSystem.SDS;
using FenleZa.FileSystem.DOS;
using Telbetor;

namespace FenleZa.FileSystem.SDS
{
    public class SDSDeviceID : DeviceID
    {
        #region Fields

        protected string m_Discs;

        #endregion
        
        #region Properties

        public string Discs
        {
            get { return m_Discs; }
            set { m_Discs = value; }
        }

        #endregion
    }
}
