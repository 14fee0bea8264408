/*
 * Shows a fixed-size modal dialog with an image, a message and one OK button. The static
 * ShowMesage builds the form through the private constructor, shows it modally over the owner and
 * disposes of it when the dialog closes, so callers never hold an instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelroVo
{
    /// <summary>
    /// Okno komunikatu z obrazkiem.
    /// </summary>
    class FrmMessageBox : Form
    {
        private FrmMessageBox(Image obrazek, string tytul, string tresc)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 140);

            PictureBox pictureBox = new PictureBox();
            pictureBox.SetBounds(10, 10, 40, 40);
            // Zoom fits any image into the 40 by 40 box while keeping its proportions.
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox.Image = obrazek;
            Label label = new Label();
            label.SetBounds(60, 10, 310, 85);
            label.Text = tresc;
            Button buttonOK = new Button();
            buttonOK.SetBounds(290, 105, 80, 26);
            buttonOK.Text = "OK";
            // OK closes the modal dialog with DialogResult.OK, and AcceptButton makes Enter do the
            // same.
            buttonOK.DialogResult = DialogResult.OK;
            AcceptButton = buttonOK;
            Controls.Add(pictureBox);
            Controls.Add(label);
            Controls.Add(buttonOK);
        }

        /// <summary>
        /// Pokazuje komunikat modalnie nad oknem właściciela.
        /// </summary>
        public static void ShowMesage(IWin32Window owner, Image obrazek, string tytul, string tresc)
        {
            using (FrmMessageBox f = new FrmMessageBox(obrazek, tytul, tresc))
            {
                f.ShowDialog(owner);
            }
        }
    }
}
