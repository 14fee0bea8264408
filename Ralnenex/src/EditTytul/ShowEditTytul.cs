/*
 * Shows a modal title-editing dialog filled from the "ListaTytulow" dictionary, then copies the
 * chosen text, style index, checkbox state and optional date back to the caller; only an OK result
 * adds the chosen text to that dictionary.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalneNex.Harmonogram;

namespace EditTytul
{
    public static class ShowEditTytul
    {
        public static DialogResult ShowEditDialog(String _caption, Image _img, String setText, ref DateTime? dataKolejnegoBadania, ref int styl, ref bool showConst, out String SelectText, ref Harmonogram harmonogram)           //zwraca wybrany Text
        {
            EditTytul _edittytul = new EditTytul(_caption, _img, Program.slowniki.DajSlownik("ListaTytulow"), ref dataKolejnegoBadania, ref styl, ref showConst, setText, ref harmonogram);
            DialogResult _dr = _edittytul.ShowDialog();
            // These values are written back whatever button closed the dialog, so Cancel still
            // overwrites the caller's ref arguments.
            SelectText = _edittytul.GlassComboBox.Text;
            styl = _edittytul.comboBox1.SelectedIndex;
            showConst = _edittytul.checkBoxShowConst.Checked;
            // An unchecked date box clears the date to null.
            if (_edittytul.checkBoxDataBadania.Checked)
                dataKolejnegoBadania = _edittytul.dateTimePicker1.Value;
            else
                dataKolejnegoBadania = null;

            if (_dr == DialogResult.OK)
            {
                Program.slowniki.DodajDoSlownika("ListaTytulow", SelectText);
            }
            return _dr;
        }

    }
}
