/*
 * Reads the objects of a schematic file through Importer's private DLL calls. The test writes a
 * small text file and loads schematicImport.dll from the folder of the assembly that holds
 * Importer. It then stores the handle in Importer's static myDll field before an Importer is
 * created. The test asks for the object count, then walks the objects one at a time, reading each
 * one's fields after moving to it.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using RalneNex.OknaDialogowe.ImportZSchematica;
using Xunit;

namespace Ralnenex.Tests
{
    // Import obiektów z pliku schematu: Importer czyta je przez bibliotekę schematicImport.dll (zastępczą),
    // załadowaną przez kernel32 (zastępczy); pola obiektu rozdziela znak U+0001.
    public class ImporterTests
    {
        private static object Wywolaj(Importer importer, string metoda)
        {
            return typeof(Importer).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(importer, null);
        }

        [Fact]
        public void ImporterCzytaObiektyPlikuSchematu()
        {
            string plik = JetTests.KatalogTestu() + "schemat.txt";
            // One comment line, one blank line and two tab-separated objects; the expected count
            // of 2 shows that the comment and blank lines are not counted.
            File.WriteAllText(plik, "# obiekty\nGniazda\tGN1\tGniazdo kuchnia\t230V\n\nWylaczniki\tB16\tObwod oswietlenia\t16A\n");

            // Biblioteka leży przy Ralnenex.exe; proces testów ma swój plik wykonywalny gdzie indziej.
            string biblioteka = Path.Combine(Path.GetDirectoryName(typeof(Importer).Assembly.Location), "schematicImport.dll");
            object uchwyt = typeof(Importer).GetMethod("LoadWin32Library", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { biblioteka });
            typeof(Importer).GetField("myDll", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, uchwyt);

            List<string[]> obiekty = new List<string[]>();
            using (Importer importer = new Importer(plik))
            {
                Assert.Equal(2, Wywolaj(importer, "ObjectCountDLL"));
                // ReadNextDLL moves to the next object and answers false past the last one, so
                // ReadInfoDLL is only called on a current object.
                while ((bool)Wywolaj(importer, "ReadNextDLL"))
                    obiekty.Add(((string)Wywolaj(importer, "ReadInfoDLL")).Split('\u0001'));
            }

            Assert.Equal(2, obiekty.Count);
            // The file's tab-separated fields come back in file order, four for each object.
            Assert.Equal(new[] { "Gniazda", "GN1", "Gniazdo kuchnia", "230V" }, obiekty[0]);
            Assert.Equal("16A", obiekty[1][3]);
        }
    }
}
