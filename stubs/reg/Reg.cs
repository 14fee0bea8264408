// Stand-in for reg.Reg (the program's licence library), as Registration.cs calls it. This
// stand-in holds no licence and accepts none: a3 always answers "not registered", a4 gives no
// registered data, and the registration window (a2) refuses every key, so the program runs as
// demo. No key, setting or date passes it.
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace reg
{
    /// <summary>Licence check: calls are chained by a hash that each call moves on (a1_fast, a7).</summary>
    public class Reg
    {
        private uint programID;

        /// <summary>The initial vector of a program: derived from its program ID.</summary>
        public string a5(uint programID)
        {
            this.programID = programID;
            return Skrot("iv:" + programID).Substring(0, 16);
        }

        /// <summary>The key of this installation: derived from the machine and user names.</summary>
        public string a8()
        {
            return Skrot("key:" + Environment.MachineName + "\\" + Environment.UserName).Substring(0, 16);
        }

        /// <summary>Opens the call chain: the first hash comes from the key, language, iv, program and version.</summary>
        public void a1_fast(string key, string langName, string iv, uint programID, string version, ref string hasz)
        {
            this.programID = programID;
            hasz = Skrot(key + "|" + langName + "|" + iv + "|" + programID + "|" + version);
        }

        /// <summary>Moves the call chain on by one call: a new hash and the next call number.</summary>
        public void a7(ref string hasz, ref int numerWywolania)
        {
            hasz = Skrot(hasz + "#" + numerWywolania);
            numerWywolania++;
        }

        /// <summary>Whether the program is registered: this stand-in holds no licence, so never.</summary>
        public bool a3(string hasz)
        {
            return false;
        }

        /// <summary>The registered user's data, newline-separated: none is held, so empty.</summary>
        public string a4(string hasz)
        {
            return "";
        }

        /// <summary>
        /// The registration window: the user may enter a licence key, and every key is refused.
        /// </summary>
        public void a2(string hasz)
        {
            using (Form okno = new Form())
            {
                okno.Text = Application.ProductName + " - registration";
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.StartPosition = FormStartPosition.CenterScreen;
                okno.MinimizeBox = false;
                okno.MaximizeBox = false;
                okno.ClientSize = new Size(380, 130);
                Label opis = new Label();
                opis.Text = "Program ID " + this.programID + ". Licence key:";
                opis.SetBounds(12, 12, 356, 20);
                TextBox klucz = new TextBox();
                klucz.Name = "textBoxKlucz";
                klucz.SetBounds(12, 36, 356, 22);
                Button ok = new Button();
                ok.Text = "OK";
                ok.SetBounds(212, 90, 75, 26);
                ok.DialogResult = DialogResult.OK;
                Button anuluj = new Button();
                anuluj.Text = "Cancel";
                anuluj.SetBounds(293, 90, 75, 26);
                anuluj.DialogResult = DialogResult.Cancel;
                okno.Controls.AddRange(new Control[] { opis, klucz, ok, anuluj });
                okno.AcceptButton = ok;
                okno.CancelButton = anuluj;
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("The licence key is not valid. The program stays in demo mode.", okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private static string Skrot(string tekst)
        {
            using (SHA1 sha = SHA1.Create())
            {
                byte[] h = sha.ComputeHash(Encoding.UTF8.GetBytes(tekst));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in h)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
