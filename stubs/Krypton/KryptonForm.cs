// Stand-in for ComponentFactory.Krypton.Toolkit (Krypton Toolkit): KryptonForm and its
// ButtonSpecs. The frame is the system one; each button spec shows as a small button at the
// top right of the client area and raises Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>An extra button of a form's caption.</summary>
    public class ButtonSpecAny : Component
    {
        private ButtonEnabled enabled = ButtonEnabled.Container;
        private PaletteButtonSpecStyle type = PaletteButtonSpecStyle.Generic;

        internal Button Przycisk;

        public ButtonEnabled Enabled { get { return this.enabled; } set { this.enabled = value; Odswiez(); } }
        public PaletteButtonStyle Style { get; set; }
        public PaletteButtonSpecStyle Type { get { return this.type; } set { this.type = value; Odswiez(); } }
        public object Tag { get; set; }
        public string UniqueName { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click as a press of the button does.</summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        /// <summary>Glyph shown for the spec's type.</summary>
        internal string Napis()
        {
            switch (this.type)
            {
                case PaletteButtonSpecStyle.FormMin: return "_";
                case PaletteButtonSpecStyle.FormMax: return "□";
                case PaletteButtonSpecStyle.FormRestore: return "❐";
                case PaletteButtonSpecStyle.Close:
                case PaletteButtonSpecStyle.FormClose: return "×";
                default: return "";
            }
        }

        internal void Odswiez()
        {
            if (Przycisk != null)
            {
                Przycisk.Text = Napis();
                Przycisk.Enabled = this.enabled != ButtonEnabled.False;
            }
        }
    }

    /// <summary>The button specs of a form.</summary>
    public class ButtonSpecAnyCollection : List<ButtonSpecAny>
    {
        private readonly KryptonForm forma;

        internal ButtonSpecAnyCollection(KryptonForm forma)
        {
            this.forma = forma;
        }

        public new void Add(ButtonSpecAny spec)
        {
            base.Add(spec);
            this.forma.DodajPrzycisk(spec);
        }

        public new void AddRange(IEnumerable<ButtonSpecAny> specs)
        {
            foreach (ButtonSpecAny s in specs)
            {
                Add(s);
            }
        }
    }

    /// <summary>Form with the Krypton members the program calls.</summary>
    public class KryptonForm : Form
    {
        private int wstrzymaneMalowanie;

        public KryptonForm()
        {
            ButtonSpecs = new ButtonSpecAnyCollection(this);
            AllowFormChrome = true;
        }

        /// <summary>Whether Krypton draws the frame; here the system frame is always used.</summary>
        public bool AllowFormChrome { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonSpecAnyCollection ButtonSpecs { get; private set; }

        internal void DodajPrzycisk(ButtonSpecAny spec)
        {
            Button b = new Button();
            b.Size = new Size(26, 22);
            b.Padding = Padding.Empty;
            b.Font = new Font(FontFamily.GenericSansSerif, 7f);
            b.TabStop = false;
            b.Click += delegate { spec.PerformClick(); };
            spec.Przycisk = b;
            spec.Odswiez();
            Controls.Add(b);
            b.BringToFront();
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = ClientSize.Width - 2;
            foreach (ButtonSpecAny s in ButtonSpecs)
            {
                if (s.Przycisk != null)
                {
                    x -= s.Przycisk.Width;
                    s.Przycisk.Location = new Point(x, 2);
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Under Mono the native z-order follows handle creation, so the spec buttons are moved
            // back and to the front again once all handles exist, to show above the other controls.
            foreach (ButtonSpecAny s in ButtonSpecs)
            {
                if (s.Przycisk != null)
                {
                    s.Przycisk.SendToBack();
                    s.Przycisk.BringToFront();
                }
            }
        }

        /// <summary>Asks for a repaint of the form.</summary>
        public void PerformNeedPaint(bool needLayout)
        {
            if (needLayout)
            {
                PerformLayout();
            }
            Invalidate(true);
        }

        /// <summary>Recalculates the frame: the system frame needs a layout pass only.</summary>
        public void RecalcNonClient()
        {
            PerformLayout();
        }

        /// <summary>Redraws the frame and the client area.</summary>
        public void RedrawNonClient()
        {
            Invalidate(true);
        }

        /// <summary>Holds layout until the matching ResumePaint.</summary>
        public void SuspendPaint()
        {
            if (this.wstrzymaneMalowanie++ == 0)
            {
                SuspendLayout();
            }
        }

        /// <summary>Ends a SuspendPaint and repaints.</summary>
        public void ResumePaint()
        {
            if (this.wstrzymaneMalowanie > 0 && --this.wstrzymaneMalowanie == 0)
            {
                ResumeLayout(true);
                Invalidate(true);
            }
        }
    }
}
