/*
 * Spinner control whose text has the form prefix/number/suffix, where only the middle number is
 * stepped. The Value getter joins the stored prefix, number and suffix with slashes. The Value
 * setter splits text on slashes, clamps the number into Minimum..Maximum and redraws. Each button
 * press first reparses the current Text through Value, so a number typed into the box is picked up
 * before stepping.
 */
using System;
using System.Windows.Forms;

namespace RaportUpDownControl
{
    class RaportUpDown : UpDownBase
    {
        public RaportUpDown()
        {
            string poczatek = "RAP";
            string koniec = "2007";
            // With ivalue still 0, the first UpdateEditText shows "RAP/0/2007".
            this.Poczatek = poczatek;
            this.Koniec = koniec;
            // Initialize the Text to the value of the spinner
            this.UpdateEditText();
        }
        /// <summary>
        /// Step added or subtracted by the buttons; the setter does not check its sign or size.
        /// </summary>
        public decimal Increment
        {
            get
            {
                return increment;
            }

            set
            {
                increment = value;
            }
        }

        private decimal ivalue;
        private decimal minimum;
        private decimal maximum = decimal.MaxValue;
        private decimal increment = decimal.One;
        string Poczatek;
        string Koniec;
        /// <summary>
        /// Returns without calling the base handler, so the base lost-focus handling does not run.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            return;
        }
        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            return;
        }
        protected virtual void OnValueChanged(EventArgs eventargs)
        {
            return;
        }
        public string Value
        {
            get
            {
                return Poczatek + "/" + ivalue + "/" + Koniec;
            }
            set
            {
                string[] array = value.Split('/');
                // Text with fewer than three parts, such as "RAP/5", changes nothing; parts beyond
                // the third are dropped, so "A/1/B/C" keeps "B" as suffix.
                if (array.Length > 2)
                {
                    decimal result;
                    // If parsing fails, result is 0 and is clamped like any number; with the
                    // default Minimum of 0, "RAP/x/2007" becomes "RAP/0/2007".
                    decimal.TryParse(array[1], out result);                   
                    if (result < this.Minimum)
                    {
                        ivalue = this.Minimum;
                    }
                    else if (result > this.Maximum)
                    {
                        ivalue = this.Maximum;
                    }
                    else
                    {
                        ivalue = result;
                    }
                    Poczatek = array[0];
                    Koniec = array[2];
                    this.UpdateEditText();
                }
            }
        }
        public decimal Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
                // After Maximum is raised to minimum, the two are equal, so Maximum's own check is
                // false and the setters stop calling each other.
                if (minimum > Maximum)
                {
                    Maximum = minimum;
                }
            }
        }
        public decimal Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
                if (maximum < Minimum)
                {
                    Minimum = maximum;
                }
            }
        }
        public override void UpButton()
        {
            // For example, "RAP/5/2007" with Increment 1 becomes "RAP/6/2007"; at Maximum the
            // number stays at Maximum.
            Value = this.Text;

            ivalue += Increment;
            if (ivalue > Maximum)
                ivalue = Maximum;
            UpdateEditText();
        }
        public override void DownButton()
        {
            Value = this.Text;

            ivalue -= Increment;
            if (ivalue < Minimum)
                ivalue = Minimum;
            UpdateEditText();
        }
        protected override void UpdateEditText()
        {            
            this.Text = Convert.ToString(Value); 
        }

    }
}
