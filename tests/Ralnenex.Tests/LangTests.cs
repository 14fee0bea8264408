/*
 * Writes a small translation XML to a randomly named temp file, loads it through Lang, and checks
 * two things: string lookup, and the translation of a form together with a control nested in a
 * panel. The second test checks that a file with no Lang section gives an empty language code.
 * Each test deletes its file at the end.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Ralnenex.Tests
{
    // Lang: the program's translation file Data\lang.xml (BelsaRen's Lang.cs).
    public class LangTests
    {
        /// <summary>
        /// Under a section named after the form, each element is keyed by a control name. Its value
        /// attribute gives the text and its tooltip attribute gives the tooltip, and the element
        /// named like the form translates the form's caption.
        /// </summary>
        private const string PlikJezyka =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<Settings>\n" +
            "  <Lang><Lang value=\"PL\" /></Lang>\n" +
            "  <Other><_Filtr value=\"Protokół|*.dsl4\" /></Other>\n" +
            "  <frmTest>\n" +
            "    <frmTest value=\"Okno testowe\" />\n" +
            "    <buttonOK value=\"Zapisz\" tooltip=\"Zapisuje zmiany\" />\n" +
            "    <labelOpis value=\"a#47b\" />\n" +
            "  </frmTest>\n" +
            "</Settings>\n";

        [Fact]
        public void ReadsLanguageStringsAndTranslatesAFormWithItsNestedControls()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(plik, PlikJezyka);
            Lang lang = new Lang(plik);

            Assert.Equal("PL", lang.WczytajJezyk());
            lang.LadujStringi();
            Assert.Equal("Protokół|*.dsl4", lang._Filtr);
            Assert.Equal("a/b", lang.ReadString("frmTest", "labelOpis", ""));
            // With no default argument and no entry, the key itself comes back, here brak.
            Assert.Equal("brak", lang.ReadString("frmTest", "brak"));

            Form form = new Form { Name = "frmTest", Text = "frmTest" };
            Panel panel = new Panel { Name = "panel1" };
            Button button = new Button { Name = "buttonOK", Text = "buttonOK" };
            Label label = new Label { Name = "labelBezWpisu", Text = "bez zmian" };
            panel.Controls.Add(button);
            form.Controls.Add(panel);
            form.Controls.Add(label);
            ToolTip toolTip = new ToolTip();

            // Given the form's Controls, the form name as section and a ToolTip, it reaches
            // buttonOK inside panel1 and sets the form caption. It leaves labelBezWpisu, which has
            // no entry, as it was.
            lang.WczytajAutoDlaKontenera(form.Controls, true, form.Name, toolTip);

            Assert.Equal("Okno testowe", form.Text);
            Assert.Equal("Zapisz", button.Text);
            Assert.Equal("bez zmian", label.Text);
            Assert.Equal("Zapisuje zmiany", toolTip.GetToolTip(button));
            form.Dispose();
            File.Delete(plik);
        }

        [Fact]
        public void AFileWithoutLanguageEntryGivesEmptyLanguage()
        {
            string plik = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(plik, "<Settings><Other /></Settings>");
            Assert.Equal("", new Lang(plik).WczytajJezyk());
            File.Delete(plik);
        }
    }
}
