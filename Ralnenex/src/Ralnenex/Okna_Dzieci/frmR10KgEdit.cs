/*
 * Popup editor for a value with one decimal place and a text name: callers fill it with SetValue
 * and SetName, read the edits back with GetValue and GetName, and attach their own confirm
 * handling to buttonOK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.Okna_Dzieci
{
    public partial class frmR10KgEdit : mRibbon.RibbonPopup
    {
        public frmR10KgEdit()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since it walks this.Controls, which is empty before
            // then.
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        public void SetValue(double value)
        {
            // The designer sets no Minimum or Maximum, so the NumericUpDown defaults of 0 to 100
            // apply, and a value outside them throws ArgumentOutOfRangeException.
            this.numericUpDown1.Value = Convert.ToDecimal(value);
        }

        public void SetName(string name)
        {
            // A null name leaves the current text unchanged.
            if (name == null) return;
            this.textBox1.Text = name;
        }

        public double GetValue()
        {
            return Convert.ToDouble(this.numericUpDown1.Value);
        }

        public string GetName()
        {
            return this.textBox1.Text;
        }

        public void SetIcon(Image ikona)
        {
            this.ribbonButton1.Image = ikona;
        }

        public mRibbon.RibbonButton buttonOK
        {
            get
            {
                return this.ribbonButton1;
            }
        }
    }
}
