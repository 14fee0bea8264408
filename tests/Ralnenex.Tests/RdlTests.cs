/*
 * Builds a meter-memory report with PaMiecMiernika.Tworz, after giving the meter-data window a
 * language set with an empty Settings element. It then checks the returned stream twice: once
 * deserialised as an Rdl.Report that contains a Body element, and once as raw text that holds the
 * meter, file and group values passed in, the combined field expression, the data-set name and a
 * field.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Xunit;

namespace Ralnenex.Tests
{
    /// <summary>
    /// Definicje raportow (RDL) budowane przez klasy wydruku i zapisane przez klasy Rdl.
    /// </summary>
    public class RdlTests
    {
        [Fact]
        public void WydrukPamieciMiernikaNiesieDanePodaneDoBudowy()
        {
            MeterDataWindow.OknoDanych.napisy = new Lang(new MemoryStream(Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Settings/>")));

            MemoryStream strumien = PaMiecMiernika.PaMiecMiernika.Tworz(false, "MPI-530", "pomiary.val4", "Wszystkie",
                new List<string> { "U", "R" }, new List<string> { "Napiecie", "Rezystancja" });

            Assert.NotNull(strumien);
            // The stream is rewound before the serializer reads it. ToArray below takes the whole
            // buffer whatever the Position is.
            strumien.Position = 0;
            Rdl.Report raport = (Rdl.Report)new XmlSerializer(typeof(Rdl.Report)).Deserialize(strumien);
            Assert.Contains(Rdl.ItemsChoiceType37.Body, raport.ItemsElementName);
            string rdl = Encoding.UTF8.GetString(strumien.ToArray());
            Assert.Contains("MPI-530</Value>", rdl);
            Assert.Contains("pomiary.val4</Value>", rdl);
            Assert.Contains("Wszystkie</Value>", rdl);
            Assert.Contains("=\" [Napiecie] \"+CStr(Fields!U.Value)+\"  \"+\" [Rezystancja] \"+CStr(Fields!R.Value)", rdl);
            Assert.Contains("<DataSetName>DataSet_PaMiecMiernika</DataSetName>", rdl);
            Assert.Contains("<Field Name=\"R\">", rdl);
        }
    }
}
