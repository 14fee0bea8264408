namespace MeterDataWindow.Druk
{
    internal partial class FrmDaneZMiernikaPreview
    {
        private System.ComponentModel.IContainer components = null;
        private mRibbon.RibbonButton rBDrukujPDF;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
        private mRibbon.RibbonButton rBDrukuj;
        private mRibbon.RibbonPanel ribbonPanel2;
        private mRibbon.RibbonButton rBZamknij;
        private System.Windows.Forms.SaveFileDialog saveFilePDF;
        private mRibbon.RibbonButton rBTrybEkonomiczny;
        private mRibbon.RibbonLine ribbonLine2;
        private mRibbon.RibbonLine ribbonLine1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDaneZMiernikaPreview));
            this.rBDrukujPDF = new mRibbon.RibbonButton();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.rBDrukuj = new mRibbon.RibbonButton();
            this.ribbonPanel2 = new mRibbon.RibbonPanel(this.components);
            this.rBZamknij = new mRibbon.RibbonButton();
            this.saveFilePDF = new System.Windows.Forms.SaveFileDialog();
            this.rBTrybEkonomiczny = new mRibbon.RibbonButton();
            this.ribbonLine1 = new mRibbon.RibbonLine();
            this.ribbonLine2 = new mRibbon.RibbonLine();
            this.ribbonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rBDrukujPDF
            // 
            this.rBDrukujPDF.BackColor = System.Drawing.Color.Transparent;
            this.rBDrukujPDF.Dock = System.Windows.Forms.DockStyle.Left;
            this.rBDrukujPDF.Image = ((System.Drawing.Image)(resources.GetObject("rBDrukujPDF.Image")));
            this.rBDrukujPDF.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBDrukujPDF.IsFlat = true;
            this.rBDrukujPDF.IsHover = false;
            this.rBDrukujPDF.IsPressed = false;
            this.rBDrukujPDF.Location = new System.Drawing.Point(104, 1);
            this.rBDrukujPDF.Margin = new System.Windows.Forms.Padding(1);
            this.rBDrukujPDF.Name = "rBDrukujPDF";
            this.rBDrukujPDF.Size = new System.Drawing.Size(110, 68);
            this.rBDrukujPDF.TabIndex = 4;
            this.rBDrukujPDF.Text = "PrzyciskDrukujPDF";
            this.rBDrukujPDF.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBDrukujPDF.Click += new System.EventHandler(this.rBDrukujPDF_Click);
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Location = new System.Drawing.Point(0, 70);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowExportButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowPrintButton = false;
            this.reportViewer.Size = new System.Drawing.Size(686, 397);
            this.reportViewer.TabIndex = 4;
            // 
            // rBDrukuj
            // 
            this.rBDrukuj.BackColor = System.Drawing.Color.Transparent;
            this.rBDrukuj.Dock = System.Windows.Forms.DockStyle.Left;
            this.rBDrukuj.Image = ((System.Drawing.Image)(resources.GetObject("rBDrukuj.Image")));
            this.rBDrukuj.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBDrukuj.IsFlat = true;
            this.rBDrukuj.IsHover = false;
            this.rBDrukuj.IsPressed = false;
            this.rBDrukuj.Location = new System.Drawing.Point(1, 1);
            this.rBDrukuj.Margin = new System.Windows.Forms.Padding(1);
            this.rBDrukuj.Name = "rBDrukuj";
            this.rBDrukuj.Size = new System.Drawing.Size(103, 68);
            this.rBDrukuj.TabIndex = 3;
            this.rBDrukuj.Text = "PrzyciskDrukuj";
            this.rBDrukuj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBDrukuj.Click += new System.EventHandler(this.rBDrukuj_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Controls.Add(this.rBTrybEkonomiczny);
            this.ribbonPanel2.Controls.Add(this.ribbonLine2);
            this.ribbonPanel2.Controls.Add(this.rBZamknij);
            this.ribbonPanel2.Controls.Add(this.ribbonLine1);
            this.ribbonPanel2.Controls.Add(this.rBDrukujPDF);
            this.ribbonPanel2.Controls.Add(this.rBDrukuj);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.ribbonPanel2.Size = new System.Drawing.Size(686, 70);
            this.ribbonPanel2.TabIndex = 3;
            // 
            // rBZamknij
            // 
            this.rBZamknij.BackColor = System.Drawing.Color.Transparent;
            this.rBZamknij.Dock = System.Windows.Forms.DockStyle.Left;
            this.rBZamknij.Image = ((System.Drawing.Image)(resources.GetObject("rBZamknij.Image")));
            this.rBZamknij.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBZamknij.IsFlat = true;
            this.rBZamknij.IsHover = false;
            this.rBZamknij.IsPressed = false;
            this.rBZamknij.Location = new System.Drawing.Point(225, 1);
            this.rBZamknij.Margin = new System.Windows.Forms.Padding(1);
            this.rBZamknij.Name = "rBZamknij";
            this.rBZamknij.Size = new System.Drawing.Size(106, 68);
            this.rBZamknij.TabIndex = 2;
            this.rBZamknij.Text = "PrzyciskZamknij";
            this.rBZamknij.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBZamknij.Click += new System.EventHandler(this.rBZamknij_Click);
            // 
            // rBTrybEkonomiczny
            // 
            this.rBTrybEkonomiczny.BackColor = System.Drawing.Color.Transparent;
            this.rBTrybEkonomiczny.Dock = System.Windows.Forms.DockStyle.Left;
            this.rBTrybEkonomiczny.Image = ((System.Drawing.Image)(resources.GetObject("rBTrybEkonomiczny.Image")));
            this.rBTrybEkonomiczny.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.rBTrybEkonomiczny.IsFlat = true;
            this.rBTrybEkonomiczny.IsHover = false;
            this.rBTrybEkonomiczny.IsPressed = false;
            this.rBTrybEkonomiczny.Location = new System.Drawing.Point(342, 1);
            this.rBTrybEkonomiczny.Margin = new System.Windows.Forms.Padding(0);
            this.rBTrybEkonomiczny.Name = "rBTrybEkonomiczny";
            this.rBTrybEkonomiczny.Size = new System.Drawing.Size(123, 68);
            this.rBTrybEkonomiczny.TabIndex = 0;
            this.rBTrybEkonomiczny.Text = "PrzyciskTrybEkono";
            this.rBTrybEkonomiczny.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rBTrybEkonomiczny.Click += new System.EventHandler(this.rBTrybEkonomiczny_Click);
            // 
            // ribbonLine1
            // 
            this.ribbonLine1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonLine1.Location = new System.Drawing.Point(214, 1);
            this.ribbonLine1.Name = "ribbonLine1";
            this.ribbonLine1.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine1.Size = new System.Drawing.Size(11, 68);
            this.ribbonLine1.TabIndex = 5;
            this.ribbonLine1.Text = "ribbonLine1";
            // 
            // ribbonLine2
            // 
            this.ribbonLine2.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLine2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonLine2.Location = new System.Drawing.Point(331, 1);
            this.ribbonLine2.Name = "ribbonLine2";
            this.ribbonLine2.Polozenie = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.ribbonLine2.Size = new System.Drawing.Size(11, 68);
            this.ribbonLine2.TabIndex = 6;
            this.ribbonLine2.Text = "ribbonLine2";
            // 
            // FrmDaneZMiernikaPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(686, 467);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.ribbonPanel2);
            this.Name = "FrmDaneZMiernikaPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmDaneZMiernikaPreview";
            this.Shown += new System.EventHandler(this.FrmDaneZMiernikaPreview_Shown);
            this.ribbonPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
