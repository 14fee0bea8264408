/*
 * Modal Yes/No prompt for converting an old-format protocol file. Each button sets its own
 * DialogResult, and Enter and Esc are mapped to those buttons. The constructor builds the controls
 * first, so localisation and styling find them in Controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneNex.Convertion
{
    /// <summary>
    /// Pytanie o konwersję protokołu w starym formacie (.dsl) do nowego (.dsl4). Tak (Yes) -
    /// wołający uruchamia ConvertionFromPe3; Nie (No) - plik zostaje nieotwarty.
    /// </summary>
    public class frmConvertFromPe3 : Form
    {
        private Label labelInfo;
        private Button buttonYes;
        private Button buttonNo;

        public frmConvertFromPe3()
        {
            InitializeComponent();
            Program.lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ProgramVisualStyle.SetStyleWindows(this);
        }

        private void InitializeComponent()
        {
            this.labelInfo = new Label();
            this.buttonYes = new Button();
            this.buttonNo = new Button();
            this.SuspendLayout();
            this.labelInfo.BackColor = Color.Transparent;
            this.labelInfo.Location = new Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(376, 70);
            this.labelInfo.Text = "The file is in the old format. Convert it to the new format (.dsl4)?";
            this.buttonYes.DialogResult = DialogResult.Yes;
            this.buttonYes.Location = new Point(232, 92);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new Size(75, 23);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "Yes";
            this.buttonNo.DialogResult = DialogResult.No;
            this.buttonNo.Location = new Point(313, 92);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new Size(75, 23);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "No";
            this.AcceptButton = this.buttonYes;
            this.CancelButton = this.buttonNo;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 127);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.buttonNo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertFromPe3";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmConvertFromPe3";
            this.ResumeLayout(false);
        }
    }
}
