/*
 * Holds the data for one schedule entry: its date, file path, id, owner, place, group, warning,
 * report kind and description, and an add flag. Each property only reads or writes its private
 * field, with no checks.
 */
using System;

namespace RalneNex.Harmonogram
{
    public class Harmonogram
    {
        private System.DateTime harmonogramDate;
        public string FilePath = "";
        public string harmonogram_id;
        public string OwnerName;
        public string PlaceName;
        private string raportDescription;
        public string Group = "";
        public string Warning = "";
        private bool toAdd;
        private EnumRaportow? enumRaport = null;
        public string RaportName
        {
            get
            {
                // When EnumRaport has no value this returns an empty string, because ToString on
                // an empty Nullable gives "".
                return enumRaport.ToString();
            }
        }
        public string RaportDescription
        {
            set { raportDescription = value; }
            get { return raportDescription; }
        }
        public bool ToAdd
        {
            set { toAdd = value; }
            get { return toAdd; }
        }
        public System.DateTime Date
        {
            set { harmonogramDate = value; }
            get { return harmonogramDate; }
        }
        public EnumRaportow? EnumRaport
        {
            set { enumRaport = value; }
            get { return enumRaport; }
        }

    }
}
