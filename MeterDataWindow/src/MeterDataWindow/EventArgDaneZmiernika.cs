/*
 * Bundles a TypyMiernikow value, a list of string-to-string records and a test-function name into
 * one object whose constructor stores each argument unchanged.
 */
namespace MeterDataWindow
{
    using System.Collections.Generic;

    public class EventArgDaneZmiernika
    {
        public TypyMiernikow miernik;
        public List<Dictionary<string, string>> dane;
        public string functionOnTest;

        public EventArgDaneZmiernika(TypyMiernikow _miernik, List<Dictionary<string, string>> _dane, string _functionTest)
        {
            this.miernik = _miernik;
            this.dane = _dane;
            this.functionOnTest = _functionTest;
        }
    }
}
