// Stand-in for the mRibbon library's RibbonPopup: a borderless form shown under (or at) the
// control that opens it, hiding itself when it loses focus (after a dialog of its own, when its
// owner is clicked); a popup menu (one without fields to type into) hides also once a command in
// it is clicked.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace mRibbon
{
    public class RibbonPopup : Form, IMessageFilter
    {
        /// <summary>
        /// The control the popup was opened from (null when opened at a point).
        /// </summary>
        protected Control kontrolkaKotwiczaca;

        private bool _ukrywajPoUtracieFokusu;

        public RibbonPopup()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// While true the popup stays shown when it loses focus (for example to a file dialog).
        /// </summary>
        public bool LockHide { get; set; }

        /// <summary>
        /// Shows the popup just below the given control.
        /// </summary>
        /// <param name="kontrolka">Control the popup hangs from.</param>
        /// <param name="ukrywajPoUtracieFokusu">True hides the popup when it loses focus.</param>
        public void Popup(Control kontrolka, bool ukrywajPoUtracieFokusu)
        {
            kontrolkaKotwiczaca = kontrolka;
            Form wlasciciel = kontrolka.FindForm();
            if (wlasciciel != null && wlasciciel != this && wlasciciel.TopLevel && !wlasciciel.IsMdiChild)
                Owner = wlasciciel;
            Pokaz(kontrolka.PointToScreen(new Point(0, kontrolka.Height)), ukrywajPoUtracieFokusu);
        }

        /// <summary>
        /// Shows the popup with its top-left corner at the given screen point.
        /// </summary>
        public void Popup(Point punkt, bool ukrywajPoUtracieFokusu)
        {
            kontrolkaKotwiczaca = null;
            Pokaz(punkt, ukrywajPoUtracieFokusu);
        }

        private void Pokaz(Point punkt, bool ukrywajPoUtracieFokusu)
        {
            _ukrywajPoUtracieFokusu = ukrywajPoUtracieFokusu;
            // Kept on the screen the point is on.
            Rectangle ekran = Screen.FromPoint(punkt).WorkingArea;
            punkt.X = Math.Max(ekran.Left, Math.Min(punkt.X, ekran.Right - Width));
            punkt.Y = Math.Max(ekran.Top, Math.Min(punkt.Y, ekran.Bottom - Height));
            Location = punkt;
            // Mono: after a dialog inside a modal window both that window's ApplicationContext and
            // the popup's are null, and Mono then gives the focus back to the modal window (the popup
            // hides at once). A context of its own keeps the popup apart; .NET has no such field.
            FieldInfo kontekst = typeof(Form).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance);
            if (kontekst != null && kontekst.FieldType == typeof(ApplicationContext) && kontekst.GetValue(this) == null)
                kontekst.SetValue(this, new ApplicationContext());
            Show();
            Activate();
        }

        /// <summary>
        /// Called by a RibbonButton of the popup before its Click runs: a popup menu closes once a
        /// command in it is clicked, also one that opens no window. A popup with fields (Add, Edit)
        /// stays shown for its own buttons ("...", remove) and hides itself on OK.
        /// </summary>
        internal void PoKliknieciuPolecenia()
        {
            if (_ukrywajPoUtracieFokusu && !LockHide && !IsDisposed && Visible && !MaPola(this))
                Hide();
        }

        /// <summary>
        /// True when the control holds a field the user types into.
        /// </summary>
        private static bool MaPola(Control kontrolka)
        {
            foreach (Control c in kontrolka.Controls)
                if (c is TextBoxBase || c is ComboBox || c is UpDownBase || MaPola(c))
                    return true;
            return false;
        }

        /// <summary>
        /// Registered while the popup's deactivation was lost to a dialog of its own: a click in
        /// the owner then hides the popup as losing focus would.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x0201, WM_RBUTTONDOWN = 0x0204, WM_MBUTTONDOWN = 0x0207;
            if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN)
                && Visible && !LockHide && Owner != null)
            {
                Control kontrolka = Control.FromChildHandle(m.HWnd);
                if (kontrolka != null && kontrolka.TopLevelControl == Owner)
                    OnDeactivate(EventArgs.Empty);
            }
            return false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!Visible)
                Application.RemoveMessageFilter(this);
            base.OnVisibleChanged(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (_ukrywajPoUtracieFokusu && !LockHide && !IsDisposed)
                Hide();
        }

        protected override void WndProc(ref Message m)
        {
            // Mono drops the deactivation of a window it has disabled for a dialog: the popup would
            // stay shown, and raise no Activated when shown again. Enabled, it takes the deactivation.
            const int WM_ACTIVATE = 0x0006;
            if (m.Msg == WM_ACTIVATE && m.WParam == IntPtr.Zero && !Enabled && _ukrywajPoUtracieFokusu)
            {
                if (!LockHide)
                    Enabled = true;
                else
                {
                    // Kept shown for its own dialog (LockHide), it loses that deactivation, and no
                    // other comes when the user goes on in the owner after the dialog: clicks there
                    // are watched instead.
                    Application.RemoveMessageFilter(this);
                    Application.AddMessageFilter(this);
                }
            }
            base.WndProc(ref m);
        }
    }
}
