using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using mRibbon;
using MeterDataWindow;


    /// <summary>
    /// Print preview form with ribbon buttons for printing, PDF export and closing. Derived classes
    /// override FillPdfWithElements and SetXmlParagraphs to shape the PDF. Document must be
    /// assigned before printing.
    /// </summary>
    public class RibbonPrintPreviewDialog : Form
    {
        // liczba stron do wydruku
        private int number_of_pages = 0;
        private int min_page = 0;
        /// <summary>
        /// Zero-based index of the last page, used by navigation and by the page display.
        /// </summary>
        private int max_page = 0;
        /// <summary>
        /// While this is AllPages, BeginPrint and PrintPage recount the pages. Any other range
        /// leaves number_of_pages as the last full run counted it. EndPrint always sets it back to
        /// AllPages.
        /// </summary>
        public PrintRange zakres_wydruku;
        /// <summary>
        /// These are zero-based copies of the dialog's FromPage and ToPage, and they mean something
        /// only when zakres_wydruku is SomePages. Example: pages 2 to 4 in the dialog give 1 and 3.
        /// </summary>
        public int strona_od;
        public int strona_do;

        // dokument pdf i jego zapis
        protected iTextSharp.text.Document pdfDoc;
        protected PdfWriter pdfWriter;

        // dokumenty xml z właściwościami paragrafów i mapą tagów
        protected XmlDocument xmlPdfParagraphs;
        private XmlDocument xmlPdfTagMap;

        private System.ComponentModel.IContainer components;
        private mRibbon.RibbonButton rBDrukuj;
        private mRibbon.RibbonButton rBZamknij;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnMovePrevious;
        private System.Windows.Forms.ToolStripTextBox txtCurrentPage;
        private System.Windows.Forms.ToolStripButton btnMoveNext;
        private System.Windows.Forms.ToolStripButton btnMoveLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox cboZoom;
        protected System.Windows.Forms.PrintPreviewControl print_preview;
        protected mRibbon.RibbonPanel ribbonPanel2;
        protected System.Windows.Forms.ToolStrip toolStrip1;
        protected internal mRibbon.RibbonButton rbPdf;
        private VistaStyleProgressBar.ProgressBar progressBar1;
       
        public RibbonPrintPreviewDialog()
        {
            InitializeComponent();



            // Localized texts are loaded only at run time, not in the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                MeterDataWindow.OknoDanych.napisy.WczytajAutoDlaKontenera(Controls, true, "RibbonPrintPreviewDialog");
            }

            // inicjuję widok podglądu wydruku
            print_preview.Rows = 1;
            // With one page in view, StartPage is the page shown.
            print_preview.Columns = 1;
            // drukowanie tylko gdy w systemie jest drukarka
            rBDrukuj.Enabled = PrinterSettings.InstalledPrinters.Count > 0;


            // inicjuję zoom
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Order matters: in cboZoom_SelectedIndexChanged, indices 0 to 6 are fixed zooms
                // and 7 is Auto.
                cboZoom.Items.AddRange(new object[] {
                                  "25%", "50%",
                                  "75%", "100%",
                                  "150%", "200%", "500%",
                                  MeterDataWindow.OknoDanych.napisy.ReadString("RibbonPrintPreviewDialog", "Auto", "!!!")
                            });

                // Selecting index 7 raises SelectedIndexChanged, which turns on AutoZoom. In the
                // designer the list stays empty.
                this.cboZoom.SelectedIndex = 7;
            }


        }


        /// <summary>
        /// Odbiera publiczny dostęp do dokumentu użytego do wydruku i zastępuje go odwołaniem
        /// do wewnętrznej właściwości podglądu wydruków. Właściwość pozwala na dostęp do zdarzeń
        /// PrintPage i EndPrint dokumentu.
        /// </summary>
        [DefaultValue((string)null)]
        public PrintDocument Document
        {

            get
            {
                return this.print_preview.Document;
            }
            // Assigning null throws at the first += because the preview document is then null.
            // Each assignment attaches the three handlers again, and none are ever removed.
            set
            {
                this.print_preview.Document = value;
                this.print_preview.Document.BeginPrint += new PrintEventHandler(this.Document_BeginPrint);
                this.print_preview.Document.PrintPage += new PrintPageEventHandler(this.Document_PrintPage);
                this.print_preview.Document.EndPrint += new PrintEventHandler(this.Document_EndPrint);
            }

        }

        /// <summary>
        /// Zdarzenie występuje na początku podglądu wydruku/wydruku strony. W tym miejscu
        /// inicjalizowane są właściwości dotyczące numerów stron itp.
        /// </summary>
        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            if (zakres_wydruku == PrintRange.AllPages)
            {
                // inicjuję zmienne dotyczące liczby stron
                this.number_of_pages = 0;

            }

        }

        /// <summary>
        /// Zdarzenie występuje przy wydruku każdej strony w podglądzie wydruku i w trakcie prawdziwego wydruku
        /// Zliczam stony w trakcie wydruku
        /// </summary>
        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (zakres_wydruku == PrintRange.AllPages)
            {
                // PrintPreviewControl renders its pages through these same events, so building the
                // preview counts the pages that navigation relies on.
                this.number_of_pages++;
            }


        }

        /// <summary>
        /// Zdarzenie występuje na końcu podglądu wydruku/wydruku strony. W tym miejscu
        /// inicjalizowane lub uaktualniane są właściwości opisujące drukowane strony.
        /// </summary>
        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            
            // This is restored after every run, so the next preview rendering counts pages again,
            // even after a range print.
            zakres_wydruku = PrintRange.AllPages;

                this.min_page = this.number_of_pages > 0 ? 1 : 0;
                // Example: 5 pages give min_page 1 and max_page 4. One page or none both give
                // max_page 0.
                this.max_page = this.number_of_pages > 1 ? (this.number_of_pages - 1) : 0;

                // aktualizuję kontrolki
                displayCurrentPage();
                UstawEnable();
            
            
        }

        /// <summary>
        /// Wznawia drukowanie z podglądu wydruku po przyjęciu wewnętrzej liczby stron
        /// określającej wielkość wydruku
        /// </summary>
        private void rBDrukuj_Click(object sender, EventArgs e)
        {
      
           // This is reset before the dialog, so a cancelled dialog leaves the full range.
           zakres_wydruku = PrintRange.AllPages;
            

            
                PrintDialog dialog_print = new PrintDialog();

                // AllowSomePages enables the From/To fields read below, and print to file is
                // hidden.
                dialog_print.UseEXDialog = true;
                dialog_print.AllowSomePages = true;
                dialog_print.AllowPrintToFile = false;

                if (dialog_print.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
             // zmienne dotyczące drukowania

            zakres_wydruku = dialog_print.PrinterSettings.PrintRange;

            strona_od = dialog_print.PrinterSettings.FromPage - 1;

            strona_do = dialog_print.PrinterSettings.ToPage - 1;
            
            // The dialog's printer, copies and range are carried into the document before Print.
            this.Document.PrinterSettings = dialog_print.PrinterSettings;

            
                // Print raises BeginPrint, PrintPage and EndPrint here too. With a page range, the
                // count from the preview is kept, and EndPrint recomputes max_page from it.
                // The preview left its own print controller on the document (Mono); the printer gets a
                // standard one.
                this.print_preview.Document.PrintController = new StandardPrintController();
                this.print_preview.Document.Print();
            
        
        }

        /// <summary>
        /// zamyka formatkę podglądu wydruku
        /// </summary>
        private void rBZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Funkcja przechodzi o stronę w przód i uaktualnia informacje w kontrolkach
        /// na wskaźniku liczby stron, zawiera o mechanizm blokowania przy przekroczeniu aktualnej strony o
        /// 1 w96.1
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            // Move first, then refresh the button states and the text, since both read StartPage.
            this.nextPage();
            this.UstawEnable();
            this.displayCurrentPage();
        }

        /// <summary>
        /// Funkcja przechodzi o stronę wstecz i uaktualnia informacje w kontrolkach
        /// na wskaźniku liczby stron, zawiera o mechanizm blokowania przy przekroczeniu aktualnej strony o
        /// 1 w96.1
        /// </summary>
        private void btnMovePrevious_Click(object sender, EventArgs e)
        {
            this.previousPage();
            this.UstawEnable();
            this.displayCurrentPage();
        }

        /// <summary>
        /// Przechodzi do pierwszej strony i uaktualnia informacje w kontrolkach
        /// na wskaźniku liczby stron, zawiera o mechanizm blokowania przy przekroczeniu aktualnej strony o
        /// 1 w96.1
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            this.firstPage();
            this.UstawEnable();
            this.displayCurrentPage();
        }

        /// <summary>
        /// przechodzi do ostatniej strony dokumentu i uaktualnia informacje w kontrolkach
        /// na wskaźniku liczby stron, zawiera o mechanizm blokowania przy przekroczeniu aktualnej strony o
        /// 1 w96.1
        /// </summary>
        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            this.lastPage();
            this.UstawEnable();
            this.displayCurrentPage();
        }

        /// <summary>
        /// Przechodzi na pierwszą stronę dokumentu w trybie podglądu wydruku 
        /// </summary>
        private bool firstPage()
        {
            // ustawiam aktualny widok podglądu na stronę pierwsza
            this.print_preview.StartPage = 0;

            return true;
        }

        /// <summary>
        /// Przechodzi o stronę dalej ( z uwzględnieniem faktu, że nie może przejść do strony
        /// następującej po ostatniej) w trybie podglądu wydruku.
        /// </summary>
        private bool nextPage()
        {
            // przyjmujemy o jedną stronę więcej niz aktualna 
            int _tmpPage = this.print_preview.StartPage + 1;
            // jezeli zwiekszona strona jest większa niż ostatnia
            if (_tmpPage > this.max_page)
            {// to ustawiamy stronę podglądu na ostatnia (max_page)
                // This clamps at max_page. With max_page 0 the view stays on the first page.
                this.print_preview.StartPage = this.max_page;
            }
            else
            {
                this.print_preview.StartPage = _tmpPage;// w przeciwnym razie przechodzimy na następną stronę
            }

            return true;
        }

        /// <summary>
        /// przechodzi do ostatniej strony docelowego dokumentu w trybie podglądu wydruku
        /// </summary>
        private bool lastPage()
        {
            this.print_preview.StartPage = this.max_page;
            return true;
        }

        /// <summary>
        /// Przechodzi o jedną stronę do tyłu ( z uwzględnieniem faktu, że nie może przejść  przed
        /// pierwszą stronę) w trybie podglądu wydruku.
        /// </summary>
        private bool previousPage()
        {
            // At page 0 nothing moves. Both paths return true, and callers ignore the result.
            if (this.print_preview.StartPage > 0)
            {
                this.print_preview.StartPage--;
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Aktualizuje kontrolki z informacjami o aktualnej stronie podglądu wydruku w trybie 
        /// podglądu wydruku.
        /// </summary>
        private bool displayCurrentPage()
        {
            // The page is shown one-based as current/total. Example: StartPage 2 with max_page 4
            // shows "3/5". An empty document also shows "1/1".
            this.txtCurrentPage.Text = (this.print_preview.StartPage + 1).ToString().Trim() + "/" + (this.max_page + 1).ToString().Trim();
            return true;
        }

        /// <summary>
        /// Funkcja pomocnicza ustawiająca dostępność przycisków nawigacji na pasku narzędziowym
        /// </summary>
        private void UstawEnable()
        {

            // If StartPage is above max_page, no branch matches and the buttons keep their
            // previous state.
            if (this.print_preview.StartPage == 0  &&  this.max_page > 0)
            {
                this.btnFirst.Enabled = false;
                this.btnMovePrevious.Enabled = false;
                this.btnMoveLast.Enabled = true;
                this.btnMoveNext.Enabled = true;
            }
            else
                if (this.print_preview.StartPage == 0  &&  this.max_page == 0)
                {
                    this.btnFirst.Enabled = false;
                    this.btnMovePrevious.Enabled = false;
                    this.btnMoveLast.Enabled = false;
                    this.btnMoveNext.Enabled =false;
                }
            else
                    if (this.print_preview.StartPage < this.max_page)
                    {
                        this.btnFirst.Enabled = true;
                        this.btnMovePrevious.Enabled = true;
                        this.btnMoveLast.Enabled = true;
                        this.btnMoveNext.Enabled = true;
                    }
                    else
                        if (this.print_preview.StartPage == this.max_page)
                        {
                            this.btnFirst.Enabled = true;
                            this.btnMovePrevious.Enabled = true;
                            this.btnMoveLast.Enabled = false;
                            this.btnMoveNext.Enabled = false;
                        }
        }

        /// <summary>
        /// Zmiana ustawień skali preview
        /// </summary>
        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripComboBox cbo = (ToolStripComboBox)sender;

            // The cases follow the list order built in the constructor.
            switch (cbo.SelectedIndex)
            {
                case 0:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 0.25;
                    break;
                case 1:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 0.5;
                    break;
                case 2:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 0.75;
                    break;
                case 3:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 1;
                    break;
                case 4:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 1.5;
                    break;
                case 5:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 2;
                    break;
                case 6:
                    print_preview.AutoZoom = false;
                    print_preview.Zoom = 5;
                    break;
                case 7:
                    print_preview.AutoZoom = true;
                    break;
                // Index -1 (no selection) leaves the zoom as it is.
                default:
                    break;
            }
        }








        /// <summary>
        /// Eksport podglądu wydruku i ew. zaimplementowanego w wewnętrznym obiekcie tej klasy
        /// pliku pdf do pliku pdf.
        /// </summary>
        private void rbPdf_Click(object sender, EventArgs e)
        {
            // okienko zapisu pliku
            SaveFileDialog saveDialog = new SaveFileDialog();

            // konfiguracja okienka
            saveDialog.CheckFileExists = false;// nie sprawdza czy plik już istnieje
            saveDialog.CheckPathExists = true; // sprawdza ścieżkę
            saveDialog.DefaultExt = ".pdf";     // rozszerzenie domyślne
            saveDialog.Filter = MeterDataWindow.OknoDanych.napisy.ReadString("RibbonPrintPreviewDialog", "rbpdfdialogFilter", "rbpdfdialogFilter");   // możliwe pliki
            saveDialog.Title = MeterDataWindow.OknoDanych.napisy.ReadString("RibbonPrintPreviewDialog", "rbpdfdialog", "rbpdfdialog");    // tytuł

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string strPdfFileName = saveDialog.FileName;

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // jeżeli istnieje plik to kasuję
                    if (System.IO.File.Exists(strPdfFileName))
                    {
                        // The stream below opens with OpenOrCreate, which does not truncate.
                        // Deleting first means no bytes of a longer old file remain at the end.
                        System.IO.File.Delete(strPdfFileName);
                    }

                    // inicjuję zmienne pdf
                    iTextSharp.text.Rectangle pdfPageSize = iTextSharp.text.PageSize.A3;
                    // Page size is fixed at A3 and passed on to FillPdfWithElements.
                    pdfDoc = new iTextSharp.text.Document(pdfPageSize);
                    // The writer must be attached before pdfDoc.Open, and content can be added
                    // only between Open and Close.
                    pdfWriter = PdfWriter.GetInstance(pdfDoc, new FileStream(strPdfFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite));
                    pdfWriter.Open();
                    pdfDoc.Open();
                    // Content comes from the derived class, and it is added while the document is
                    // open.
                    FillPdfWithElements(pdfPageSize);

                    // tworzę dokument zawierajacy właściwości paragrafów
                    SetXmlParagraphs();

                    // tworzę xml zawierajacy nazwy dla właściwości paragrafów i ich przypisanie
                    MakeXmlPdfTagMap();

                    // nadaję paragrafom właściwości
                    SetPdfTags();

                    // zamykam dokument
                    pdfDoc.Close();
                    // The writer is closed after the document, which finishes writing the file.
                    pdfWriter.Close();
                    this.Cursor = Cursors.Default;

                    MessageBox.Show(MeterDataWindow.OknoDanych.napisy.ReadString("RibbonPrintPreviewDialog", "pdfExportDone", "pdfExportDone") + strPdfFileName,
                        "PDF Export", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    Logger.WriteError("Problem z exportem pliku \"" + strPdfFileName + "\":\n" + ex.Message);

                    MessageBox.Show(MeterDataWindow.OknoDanych.napisy.ReadString("RibbonPrintPreviewDialog", "pdfExportError", "pdfExportError") +
                        strPdfFileName, "PDF Export", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    // Cleanup runs after the error message. The IsOpen test skips a document that
                    // is already closed.
                    if (pdfDoc != null)
                    {
                        if (pdfDoc.IsOpen())
                            pdfDoc.Close();
                    }
                    if (pdfWriter != null)
                        pdfWriter.Close();
                }

            }
        }



        #region Implementacja paska postępu wewnątrz podglądu wydruku

        /// <summary>
        /// Metoda wlącza pasek postępu na podglądzie wydruku i ustawia właściwości fonta i paska postępu
        /// i jego pozycji na podglądzie wydruku.Wymagane jest, żeby operacje czasochłonne były wykonywane
        /// jako wątki w alokowanych thread-ach.
        /// </summary>
        /// <param name="maxValue">Maksymalna wartość dla ustawienia paska postępu. Czyli ilość paleczek 
        /// które maja się znaleźć na pasku postępu</param>
        protected void FormVisualProgressBartatusStart(int maxValue)
        {
            // The bar is centred horizontally on the form, with its top at mid-height of the
            // preview. Example: form width 600 and bar width 271 give Left = 300 - 135 = 165. A
            // preview at top 25 and 383 high gives Top = 25 + 191 = 216.
            progressBar1.Top = print_preview.Top + print_preview.Height / 2;
            progressBar1.Left = this.Width / 2 - progressBar1.Width / 2;
            progressBar1.Value = 1;
            // Value starts at 1 and MaxValue is maxValue + 1, so maxValue calls to
            // FormVisualProgressBarStatusChange fill the bar. Example: maxValue 10 runs from 1 to
            // 11.
            progressBar1.MaxValue = maxValue + 1;
            progressBar1.Visible = true;
        }

        /// <summary>
        /// Wyłączenie paska postępu.
        /// </summary>
        protected void FormVisualProgressBartatusStop()
        {
            progressBar1.Visible = false;
        }

        /// <summary>
        /// Uaktualnienie stanu paska postępu.
        /// </summary>
        protected void FormVisualProgressBarStatusChange()
        {
            progressBar1.Value++;
            // DoEvents repaints the bar while work runs on the UI thread. It also dispatches other
            // queued input in the meantime.
            Application.DoEvents();
        }

        #endregion


        /// <summary>
        /// Miejsce na ustawienie właściwości paragrafów zawartych w dokumencie pdf
        /// na podstawie towarzyszącego dokumentu xml; obecnie nie wykonuje żadnych operacji.
        /// </summary>
        private void SetPdfTags()
        {
        }

        /// <summary>
        /// Funkcja jest odpowiedzialna za tworzenie pliku xml z właściwościami paragrafów dokumentów pdf.
        /// Powinna być przedefiniwoana w klasie pochodzącej od tej wykorzystywana w danej możliwości
        /// programowej, dla uzyskania różnej postaci dokumentu pdf końcowego. Funkcja przechowuje wewnątrz
        /// zmienną zwaną xmlPdfParagraphs typu XmlDocument.
        /// </summary>
        protected virtual void SetXmlParagraphs()
        {
            // The base version leaves the document empty, and overrides build their own content
            // here.
            xmlPdfParagraphs = new XmlDocument();
 

        }

        /// <summary>
        /// Miejsce na przygotowanie dokumentu mapowania nazw AcroForm.tag dokumentu pdf do właściwości paragrafów
        /// (zmienna xmlPdfTagMap); obecnie nie wykonuje żadnych operacji.
        /// </summary>
        private void MakeXmlPdfTagMap()
        {

        }

        /// <summary>
        /// Metoda generuje zawartość dokumentu pdf. Powinna być przedefiniowana w klasie pochodnej;
        /// domyślnie wpisuje paragraf testowy.
        /// </summary>
        protected virtual void FillPdfWithElements(iTextSharp.text.Rectangle pageSize)
        {
            // This runs after pdfDoc.Open, so elements can be added directly.
            this.pdfDoc.Add(new Paragraph("test"));
        }

        /// <summary>
        /// Zwalnia zasoby używane przez formatkę.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicjalizacja kontrolek formatki.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RibbonPrintPreviewDialog));
            this.print_preview = new System.Windows.Forms.PrintPreviewControl();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.rbPdf = new mRibbon.RibbonButton();
            this.rBDrukuj = new mRibbon.RibbonButton();
            this.rBZamknij = new mRibbon.RibbonButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.btnMoveNext = new System.Windows.Forms.ToolStripButton();
            this.btnMoveLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cboZoom = new System.Windows.Forms.ToolStripComboBox();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.ribbonPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // print_preview
            // 
            this.print_preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.print_preview.Location = new System.Drawing.Point(0, 25);
            this.print_preview.Name = "print_preview";
            this.print_preview.Size = new System.Drawing.Size(588, 383);
            this.print_preview.TabIndex = 0;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.rbPdf);
            this.ribbonPanel2.Controls.Add(this.rBDrukuj);
            this.ribbonPanel2.Controls.Add(this.rBZamknij);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 408);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Size = new System.Drawing.Size(588, 82);
            this.ribbonPanel2.TabIndex = 2;
            // 
            // rbPdf
            // 
            this.rbPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbPdf.BackColor = System.Drawing.Color.Transparent;
            this.rbPdf.Image = ((System.Drawing.Image)(resources.GetObject("rbPdf.Image")));
            this.rbPdf.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rbPdf.IsFlat = false;
            this.rbPdf.IsHover = false;
            this.rbPdf.IsPressed = false;
            this.rbPdf.Location = new System.Drawing.Point(317, 5);
            this.rbPdf.Margin = new System.Windows.Forms.Padding(1);
            this.rbPdf.Name = "rbPdf";
            this.rbPdf.Padding = new System.Windows.Forms.Padding(2);
            this.rbPdf.Size = new System.Drawing.Size(87, 74);
            this.rbPdf.TabIndex = 6;
            this.rbPdf.Text = "ribbonButton1";
            this.rbPdf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rbPdf.Click += new System.EventHandler(this.rbPdf_Click);
            // 
            // rBDrukuj
            // 
            this.rBDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rBDrukuj.BackColor = System.Drawing.Color.Transparent;
            this.rBDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("rBDrukuj.Image")));
            this.rBDrukuj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBDrukuj.IsFlat = false;
            this.rBDrukuj.IsHover = false;
            this.rBDrukuj.IsPressed = false;
            this.rBDrukuj.Location = new System.Drawing.Point(406, 5);
            this.rBDrukuj.Margin = new System.Windows.Forms.Padding(1);
            this.rBDrukuj.Name = "rBDrukuj";
            this.rBDrukuj.Padding = new System.Windows.Forms.Padding(2);
            this.rBDrukuj.Size = new System.Drawing.Size(87, 74);
            this.rBDrukuj.TabIndex = 5;
            this.rBDrukuj.Text = "PrzyciskDrukuj";
            this.rBDrukuj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBDrukuj.Click += new System.EventHandler(this.rBDrukuj_Click);
            // 
            // rBZamknij
            // 
            this.rBZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rBZamknij.BackColor = System.Drawing.Color.Transparent;
            this.rBZamknij.Image = ((System.Drawing.Image)(resources.GetObject("rBZamknij.Image")));
            this.rBZamknij.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBZamknij.IsFlat = false;
            this.rBZamknij.IsHover = false;
            this.rBZamknij.IsPressed = false;
            this.rBZamknij.Location = new System.Drawing.Point(495, 5);
            this.rBZamknij.Margin = new System.Windows.Forms.Padding(1);
            this.rBZamknij.Name = "rBZamknij";
            this.rBZamknij.Padding = new System.Windows.Forms.Padding(2);
            this.rBZamknij.Size = new System.Drawing.Size(83, 74);
            this.rBZamknij.TabIndex = 4;
            this.rBZamknij.Text = "PrzyciskZamknij";
            this.rBZamknij.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBZamknij.Click += new System.EventHandler(this.rBZamknij_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirst,
            this.btnMovePrevious,
            this.txtCurrentPage,
            this.btnMoveNext,
            this.btnMoveLast,
            this.toolStripSeparator2,
            this.cboZoom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(588, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnFirst
            // 
            this.btnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnFirst.Image")));
            this.btnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(23, 22);
            this.btnFirst.Text = "«";
            this.btnFirst.ToolTipText = "First Page";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnMovePrevious
            // 
            this.btnMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnMovePrevious.Image")));
            this.btnMovePrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMovePrevious.Name = "btnMovePrevious";
            this.btnMovePrevious.Size = new System.Drawing.Size(23, 22);
            this.btnMovePrevious.Text = "‹";
            this.btnMovePrevious.ToolTipText = "Move Previous Page";
            this.btnMovePrevious.Click += new System.EventHandler(this.btnMovePrevious_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(100, 25);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveNext.Image")));
            this.btnMoveNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.Size = new System.Drawing.Size(23, 22);
            this.btnMoveNext.Text = "›";
            this.btnMoveNext.ToolTipText = "Move Next Page";
            this.btnMoveNext.Click += new System.EventHandler(this.btnMoveNext_Click);
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.btnMoveLast.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLast.Image")));
            this.btnMoveLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.Size = new System.Drawing.Size(23, 22);
            this.btnMoveLast.Text = "»";
            this.btnMoveLast.ToolTipText = "Move Last page";
            this.btnMoveLast.Click += new System.EventHandler(this.btnMoveLast_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // cboZoom
            // 
            this.cboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(121, 25);
            this.cboZoom.ToolTipText = "Zoom";
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.Location = new System.Drawing.Point(133, 267);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(271, 22);
            this.progressBar1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // RibbonPrintPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 490);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.print_preview);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ribbonPanel2);
            this.Name = "RibbonPrintPreviewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RibbonPrintPreviewDialog";
            this.ribbonPanel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
