/*
 * Numbers each new instance from a static counter shared by all instances; Count returns the total
 * created so far, not a per-object value.
 */
using System;

namespace RalneNex.Wydruk
{
    public class ReportGroupingObject
    {
        private static int _Count = 0;

        public int Number = 0;
        public int Count
        {
            get
            {
                return _Count;
            }
        }

        public String Expression = "";
        public String Value = "";

        public ReportGroupingObject()
        {
            _Count++;
            Number = Count;
        }
    }
}
