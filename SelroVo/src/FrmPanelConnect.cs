/*
 * Builds a bordered panel that asks the user to connect the meter, with Send and Break buttons
 * whose captions come from SelroVo.napisy.ReadString, keyed by the panel's Name. The buttons
 * follow a fixed sequence: at first only Send is enabled; pressing it disables Send, enables Break
 * and raises the Send event, and pressing Break disables Break, shows the break text and raises
 * the Break event. The owner subscribes to both events and reports progress by setting InfoText.
 * Nothing here re-enables Send.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo
{
    /// <summary>
    /// Panel tymczasowy nad panelem szukania: prosi o podłączenie miernika, po "Send" pokazuje
    /// postęp (InfoText), "Break" zgłasza przerwanie.
    /// </summary>
    public class FrmPanelConnect : UserControl
    {
        public delegate void SendEvent();
        public delegate void BrakEvent();

        /// <summary>
        /// Użytkownik potwierdził podłączenie miernika.
        /// </summary>
        public event SendEvent Send;
        /// <summary>
        /// Użytkownik przerwał analizę.
        /// </summary>
        public event BrakEvent Break;

        private Label labelInfo;
        private Button buttonSend;
        private Button buttonBreak;

        public FrmPanelConnect(Form owner)
        {
            Name = "FrmPanelConnect";
            Size = new Size(360, 130);
            BorderStyle = BorderStyle.FixedSingle;
            // Only the owner's background colour is copied, once at construction; the form
            // reference is not kept.
            BackColor = owner.BackColor;

            labelInfo = new Label();
            labelInfo.Name = "labelInfo";
            labelInfo.SetBounds(10, 10, 340, 70);
            buttonSend = new Button();
            buttonSend.Name = "buttonSend";
            buttonSend.SetBounds(150, 90, 95, 28);
            buttonSend.Click += new EventHandler(buttonSend_Click);
            buttonBreak = new Button();
            buttonBreak.Name = "buttonBreak";
            buttonBreak.SetBounds(255, 90, 95, 28);
            buttonBreak.Enabled = false;
            buttonBreak.Click += new EventHandler(buttonBreak_Click);
            Controls.Add(labelInfo);
            Controls.Add(buttonSend);
            Controls.Add(buttonBreak);

            labelInfo.Text = SelroVo.napisy.ReadString(Name, "labelInfo", "Connect the meter and press Send.");
            buttonSend.Text = SelroVo.napisy.ReadString(Name, "buttonSend", "Send");
            buttonBreak.Text = SelroVo.napisy.ReadString(Name, "buttonBreak", "Break");
        }

        /// <summary>
        /// Tekst informacyjny panelu.
        /// </summary>
        public string InfoText
        {
            get { return labelInfo.Text; }
            // Refresh repaints the label at once, so the new text shows before the message loop
            // runs again.
            set { labelInfo.Text = value; labelInfo.Refresh(); }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Przerwać można dopiero wysłane zapytanie.
            buttonSend.Enabled = false;
            buttonBreak.Enabled = true;
            // With no subscriber the event is skipped, but the buttons have still changed state.
            if (Send != null) Send();
        }

        private void buttonBreak_Click(object sender, EventArgs e)
        {
            buttonBreak.Enabled = false;
            // The break text is set before subscribers run, so a handler that sets InfoText
            // replaces it.
            InfoText = SelroVo.napisy.ReadString(Name, "Break", "Break");
            if (Break != null) Break();
        }
    }
}
