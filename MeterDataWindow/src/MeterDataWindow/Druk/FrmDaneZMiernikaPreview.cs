/*
 * Shows a meter's data table as a report in a viewer, from which it can be printed or saved as
 * PDF. The constructor stores the table and captions and builds two parallel lists, the column
 * names and their display labels. RefreshReport runs when the form is first shown and again each
 * time economic mode is toggled. Each run asks PaMiecMiernika.Tworz for a new report definition,
 * keeps it in m_rdl, and binds the stored table to it. Printing and PDF export both act on
 * whatever report the viewer last loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using WydrukDanychZMiernika;
using SelroVo;
using MeterDataWindow;
using PaMiecMiernika;
using Microsoft.Reporting.WinForms;

namespace MeterDataWindow.Druk
{
    internal partial class FrmDaneZMiernikaPreview : Form
    {
        private DataTable             m_dataTable;
        /// <summary>
        /// Definition stream owned by this form; each refresh disposes it and replaces it.
        /// </summary>
        private MemoryStream           m_rdl;
        private Napisy                 KolumnIni;
        /// <summary>
        /// Holds one label per column, in the same order as selectedFields, so the two lists can be
        /// matched by index.
        /// </summary>
        List<string>                   selectedFieldsNames;
        List<string>                   selectedFields;
        object                         nazwa_Miernika;
        string                         nazwapliku;
        string                         Co_wybrano;

        internal FrmDaneZMiernikaPreview(Napisy _KolumnIni, DataTable _dataTable, object _nazwaMiernika, string _nazwapliku, string _co_wybrano)
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the ribbon controls it receives already
            // exist.
            OknoDanych.napisy.WczytajAutoDlaKontenera(this.Controls, true, "FrmRaportPreview");
            this.KolumnIni            = _KolumnIni;
            this.nazwa_Miernika       = _nazwaMiernika;
            this.nazwapliku           = _nazwapliku;
            this.Co_wybrano           = _co_wybrano;
            this.m_dataTable          = _dataTable;
            // If either call throws, the error is shown and the constructor still finishes,
            // leaving both field lists unset.
            try
            {
                var allFields         = GetAvailableFields(m_dataTable);
                selectedFields        = allFields;
                selectedFieldsNames   = GenerujListeNazwPol(selectedFields, m_dataTable, nazwa_Miernika);
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void rBZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rBDrukuj_Click(object sender, EventArgs e)
        {
            reportViewer.PrintDialog();
        }

        private void rBDrukujPDF_Click(object sender, EventArgs e)
        {
            saveFilePDF.InitialDirectory  = OknoDanych.KatalogRoboczy;
            saveFilePDF.FileName          = "report.pdf";
            saveFilePDF.Filter            = "PDF(*.pdf)|*.pdf";

            try
            {
                // Cancelling the dialog skips the export; the finally block runs either way.
                if (saveFilePDF.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor                = Cursors.WaitCursor;
                    this.Enabled               = false;

                    ExportReport(saveFilePDF.FileName);
                }
            }
            finally
            {
                // Runs even when ExportReport throws, so the form is never left disabled; the
                // exception itself still propagates.
                this.Enabled                   = true;
                this.Cursor                    = Cursors.Default;
            }
        }

        private void ExportReport(string path)
        {
            Warning[]   warnings;
            string[]    streamIds;
            string      mimeType;
            string      encoding;
            string      filenameExtension;
            // Renders the report the viewer currently holds, so the PDF matches the mode last
            // displayed; the warnings array is not checked.
            byte[]      bytes = reportViewer.LocalReport.Render("PDF", null, out mimeType, out encoding, out filenameExtension, out streamIds, out warnings);
            // FileMode.Create overwrites any existing file at the chosen path.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                fs.Write(bytes, 0, bytes.Length);
            }
        }

        private List<string> GetAvailableFields(DataTable m_dataTable)
        {
            var dataTableFields                       = m_dataTable;
            var fields                                = new List<string>();
            // Keeps the table's column order, which GenerujListeNazwPol also uses, so names and
            // labels line up by index.
            for (int i                         = 0; i < dataTableFields.Columns.Count; i++)
            {
                fields.Add(dataTableFields.Columns[i].ColumnName);
            }
            return fields;
        }

        private List<string> GenerujListeNazwPol(List<string> selectedFields, DataTable m_dataTable, object nazwaMiernika)
        {
            var fieldsNames           = new List<string>();
            string NazwaMiernika      = null;
            // Unboxing cast: it throws InvalidCastException unless the object is a boxed
            // TypyMiernikow or its underlying integer type. Inside the constructor that error is
            // caught and shown.
            switch ((TypyMiernikow)nazwaMiernika)
            {
                // Some meter types read their labels from another type's section; for example, an
                // MRU105 looks up its columns under the MRU101 name.
                case TypyMiernikow.MPI508:
                    NazwaMiernika     = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MPI510_MPI511);
                    break;
                case TypyMiernikow.MRU105:
                    NazwaMiernika     = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU101);
                    break;
                case TypyMiernikow.MRU106:
                    NazwaMiernika     = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU103);
                    break;
                case TypyMiernikow.MRU120:
                    NazwaMiernika     = Enum.GetName(typeof(TypyMiernikow), TypyMiernikow.MRU200);
                    break;
                case TypyMiernikow.MZC305:
                    NazwaMiernika     = TabeleMiernikow.MZC305_306;
                    break;
                case TypyMiernikow.MZC306:
                    NazwaMiernika     = TabeleMiernikow.MZC305_306;
                    break;
                default:
                    NazwaMiernika     = Enum.GetName(typeof(TypyMiernikow), nazwaMiernika);
                    break;
            }
            foreach (DataColumn item in m_dataTable.Columns)
            {
                // Tries the exact lookup first and falls back to ReadString only on null, so a
                // column with no entry is labelled "-". A table with columns A and B therefore
                // always yields exactly two labels.
                var fieldName         = KolumnIni.ReadStringExactValue(NazwaMiernika, item.ColumnName.ToString(), "symbol", null);
                if (fieldName         == null)
                {
                    fieldName         = KolumnIni.ReadString(NazwaMiernika, item.ColumnName.ToString(), "-");
                }
                fieldsNames.Add(fieldName);
            }
            return fieldsNames;
        }

        private List<int> GenerujListeSzerokoscu(List<string> selectedFields)
        {
            // Every field gets the same width; for three fields the result is [100, 100, 100].
            var Widths                = new List<int>();
            foreach (var item in selectedFields)
            {
                Widths.Add(100);
            }
            return Widths;
        }

        private MemoryStream GenerateRdl(List<string> allFields, List<string> selectedFields, List<int> selectedFieldsWidth, List<string> selectedFieldsNames, bool Czy_dla_podgladu_danych, object nazwaMiernika, string datagenerowania, string nazwapliku, string nazwaprogramuiuzytkownika, string cowybrano)
        {
            var rdl                     = new MemoryStream();
            var generator               = new RdlGenerator();
            // Each header line is a localized prefix from the "Rap_Teksty_Uniwersalne" section
            // followed by the given value; an empty string is used when the prefix is missing.
            generator.Nazwa_Miernika    = OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Nazwa_Miernika", "") + nazwaMiernika;
            generator.Data_Generowania  = OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Data_Generowania", "") + datagenerowania;
            generator.Nazwa_Pliku       = OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Nazwa_Pliku", "") + nazwapliku;
            generator.Nazwa_Programu_i_Uzytkownika = OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Nazwa_Programu_i_Uzytkownika", "") + nazwaprogramuiuzytkownika;
            generator.Co_Wybrano        = OknoDanych.napisy.ReadString("Rap_Teksty_Uniwersalne", "Co_Wybrano", "") + cowybrano;
            generator.AllFields         = allFields;
            generator.SelectedFields    = selectedFields;
            generator.SelectedFieldsWidth = selectedFieldsWidth;
            generator.SelectedFieldsNames = selectedFieldsNames;
            generator.Dla_Podgladu_Danych = Czy_dla_podgladu_danych;
            generator.WriteXml(rdl);
            // Rewinds the stream so the caller reads the XML from the start rather than from the
            // end.
            rdl.Position                = 0;
            return rdl;
        }

        private void FrmDaneZMiernikaPreview_Shown(object sender, EventArgs e)
        {
            RefreshReport();
        }

        private void rBTrybEkonomiczny_Click(object sender, EventArgs e)
        {
            // The pressed state is the only record of economic mode; RefreshReport reads it back
            // when it builds the definition.
            rBTrybEkonomiczny.IsPressed   = !rBTrybEkonomiczny.IsPressed;
            RefreshReport();
        }

        private void RefreshReport()
        {
            // Clears the previously loaded definition and data sources, so the Add below does not
            // stack a second source on a report that has been refreshed.
            reportViewer.Reset();
            var NazwaMiernika             = _TelbetorMeter.DajStringNazwyMiernika((TypyMiernikow)nazwa_Miernika);
            if (m_rdl                    != null)
            {
                m_rdl.Dispose();
            }
            // Builds a new definition for the current mode from the labels computed in the
            // constructor.
            m_rdl                         = PaMiecMiernika.PaMiecMiernika.Tworz(rBTrybEkonomiczny.IsPressed, NazwaMiernika, nazwapliku, Co_wybrano, selectedFields, selectedFieldsNames);

            // Writes a copy of the definition to the temp folder, replacing any earlier copy; the
            // viewer itself loads from the in-memory stream.
            FileStream fs                 = new FileStream(Path.GetTempPath() + "\\paMiecMienrika.rdlc", FileMode.Create);
            // MemoryStream.WriteTo copies the whole buffer whatever the position, so this rewind
            // is what lets LoadReportDefinition read from the start.
            m_rdl.Position                = 0;
            m_rdl.WriteTo(fs);
            fs.Close();

            reportViewer.LocalReport.LoadReportDefinition(m_rdl);
            // The name must match the dataset declared in the generated definition, or the report
            // cannot bind the table.
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("DataSet_PaMiecMiernika", (DataTable)m_dataTable));
            reportViewer.ZoomMode         = ZoomMode.PageWidth;
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
        }
    }
}
