/*
 * Each instance takes its Number from one static counter shared by all instances, starting at 1.
 */
namespace RalneNex.Wydruk
{
    class ReportGroupingObject
    {
        static int _Count = 0;
        public int Number = ++_Count;
        public int Count { get { return _Count; } }

        public string Expression = "";
        public string Value = "";
    }
}
