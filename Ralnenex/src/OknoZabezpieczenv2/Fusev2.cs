/*
 * Holds one protective device's settings, mostly as display strings that default to "-", plus RCD
 * and lock flags and database ids that start at -1. Read-only properties build display text: most
 * append a unit, Idn1000 and Ta1000 parse and scale by 1000, and Selective checks the type string.
 * Equality compares four of the fields.
 */
using System;


namespace OknoZabezpieczenv2
{
    public class Fusev2 : IEquatable<Fusev2>
    {
        public string Name;

        public string Typ;

        public string In = "-";

        public string RangeIn;

        public string Ido = "-";

        public string Idn = "-";

        public string Tidn_min = "-";

        public string T2idn_min = "-";

        public string Ta = "-";

        public string Ia = "-";

        public bool RCD;

        public bool GlobalMode;

        public bool PreventMultimod = true;

        public int DB_FuseId = -1;

        public int DB_NameId = -1;

        public bool LockFuse = true;

        public bool LockName = true;

        public Fusev2(string FuseName, string Fuse_Typ, string FuseIn,
            string Fuse_Idn, bool fuseRCD, bool fuseLock, string FuseTa)
        {
            this.Name = FuseName;
            this.Typ = Fuse_Typ;
            this.In = FuseIn;
            this.Idn = Fuse_Idn;
            this.RCD = fuseRCD;
            this.PreventMultimod = fuseLock;
            this.Ta = FuseTa;
        }

        public Fusev2()
        {
        }

        /// <summary>
        /// Copies only the seven fields the main constructor takes, so RangeIn, Ido, Tidn_min,
        /// T2idn_min, Ia, GlobalMode, the DB ids and the Lock flags keep their defaults.
        /// </summary>
        public Fusev2(Fusev2 fuse) : this(fuse.Name, fuse.Typ, fuse.In,
            fuse.Idn, fuse.RCD, fuse.PreventMultimod, fuse.Ta)
        {
        }

        public bool Selective
        {
            get
            {
                return this.isSelective();
            }
        }

        private bool isSelective()
        {
            try
            {
                // Needs the RCD flag, at least one '/' in Typ, and a Typ ending in 's' in either
                // case. For example, "B/S" splits into two parts and ends in "s", giving true,
                // while "S" alone has no slash and gives false.
                if (this.RCD && this.Typ.Split('/').Length > 1 && this.Typ.Trim().ToLower().EndsWith("s"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A null Typ throws here, and the error is logged and treated as not selective.
                Logger.WriteError("Problem z ustaleniem selektywności charakterystyki:\n" + ex.Message);
                return false;
            }
        }

        public string IaUnit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // A missing Ia ("-" or "") has no unit.
                return this.Ia == "-" || this.Ia == "" ? this.Ia : this.Ia + " A";
            }
        }

        public string Idn1000
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                double num;
                // A failed parse leaves num at 0, so "-" shows as "0". Parsing uses the current
                // culture: "0.03" gives "30" where '.' is the decimal separator.
                double.TryParse(this.Idn, out num);
                num *= 1000.0;
                return num.ToString();
            }
        }

        public string IdnUnit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.Idn + " A";
            }
        }

        public string Idn1000Unit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
               return this.Idn1000+ " mA";
            }
        }

        public string InUnit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.In + " A ";
            }
        }

        public string Ta1000
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                double num;
                // As with Idn1000, an unparsable Ta such as "-" gives "0", so Ta1000Unit then
                // shows "0 ms".
                double.TryParse(this.Ta, out num);
                num *= 1000.0;
                return num.ToString();
            }
        }

        public string Ta1000Unit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return this.Ta1000 + " ms";
            }
        }

        public bool Equals(Fusev2 other)
        {
            // Only Name, In, Typ and Ta are compared, so fuses that differ only in Idn or RCD
            // count as equal.
            return this.Name == other.Name && this.In == other.In && this.Typ == other.Typ && this.Ta == other.Ta;
        }
    }
}
