using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo
{
    /// <summary>
    /// Okno podania numeru PIN miernika podłączonego przez OR-1.
    /// </summary>
    class FrmSetPIN : Form
    {
        private TextBox textBoxPIN;

        public FrmSetPIN()
        {
            // Set before the texts, which are read under this name.
            Name = "FrmSetPIN";
            Text = SelroVo.napisy.ReadString(Name, Name, "PIN");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 100);

            Label label = new Label();
            label.SetBounds(10, 12, 240, 20);
            label.Text = SelroVo.napisy.ReadString(Name, "labelPIN", "PIN:");
            textBoxPIN = new TextBox();
            textBoxPIN.SetBounds(10, 35, 240, 22);
            textBoxPIN.UseSystemPasswordChar = true;
            Button buttonOK = new Button();
            buttonOK.SetBounds(90, 66, 75, 26);
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            Button buttonCancel = new Button();
            buttonCancel.SetBounds(175, 66, 75, 26);
            buttonCancel.Text = SelroVo.napisy.ReadString(Name, "buttonCancel", "Cancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            // Enter and Esc press OK and Cancel, which close the dialog with their DialogResult.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.Add(label);
            Controls.Add(textBoxPIN);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
        }

        /// <summary>
        /// Podany PIN.
        /// </summary>
        public string PIN
        {
            // The text as typed, possibly empty and untrimmed. It does not depend on how the
            // dialog was closed.
            get { return textBoxPIN.Text; }
        }
    }
}
