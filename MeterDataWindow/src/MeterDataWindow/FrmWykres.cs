/*
 * Shows a modal chart of the selected rows of a DataGridView, with one date/time column on the X
 * axis against one or more numeric columns, drawn with ZedGraph. Show fills the form's fields and
 * opens it as a dialog. When the form appears, okno_Shown shows a progress panel and calls
 * ZrobListyDanych, which turns the selected rows into one point list per Y column and adds the
 * toggle buttons, then calls SformatujWykres, which builds the curves and axes. The graph and
 * ribbon stay disabled until that finishes. Each toggle button calls SformatujWykres again, and it
 * rebuilds the pane from the stored point lists.
 */
using System;
using System.Windows.Forms;
using mRibbon;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Drawing.Imaging;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using SelroVo;
using Microsoft.Reporting.WinForms;

using ZedGraph;

namespace MeterDataWindow
{
    internal class FrmWykres : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Holds one point list per entry of _kolumnyY, at the same index, so listaDanych[a] always
        /// holds the data of column _kolumnyY[a].
        /// </summary>
        List<PointPairList> listaDanych = new List<PointPairList>();
        DataGridView _datagridview;
        string _kolumnaX;
        string[] _kolumnyY;
        string _title;
        /// <summary>
        /// The progress display is refreshed only after more than this many rows, so DoEvents and
        /// repainting do not run on every row.
        /// </summary>
        const Int32 interval = 200;

        private System.ComponentModel.IContainer components;
        private ZedGraphControl zedGraph;
        private RibbonPanel ribbonPanel1;
        private KryptonPanel progressPanel;
        private VistaStyleProgressBar.ProgressBar progressBar1;
        private KryptonLabel labelProgress;
        private KryptonLabel labelProcent;
        private RibbonGroup groupZawartosc;
        private RibbonGallery galeryZawartosc;
        private RibbonGroup groupExport;
        private RibbonGroup groupWykres;
        private RibbonButton buttonUnZoom;
        private RibbonButton buttonZapisz;
        private RibbonButton buttonDrukuj;
        private RibbonButton buttonCopy;
        private RibbonButton buttonClose;

        public FrmWykres()
        {
            InitializeComponent();
            // The chart and ribbon stay disabled until okno_Shown has built the data, so the user
            // cannot zoom, export or toggle curves on an empty pane.
            zedGraph.Enabled = false;
            ribbonPanel1.Enabled = false;
            OknoDanych.napisy.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        public static void Show(Form owner, ref DataGridView dane, string kolumnaX, string[] kolumnyY, string title)
        {
            // A null grid returns before any form is created. The form is shown only when there is
            // at least one Y column and a non-empty X column name.
            if (dane == null)return;

            FrmWykres okno = new FrmWykres();
            okno._datagridview = dane;
            okno._kolumnaX = kolumnaX;
            okno._kolumnyY = kolumnyY;
            okno._title = title;

            if (okno._kolumnyY.Length > 0 && !String.IsNullOrEmpty(okno._kolumnaX) && okno._datagridview != null)
            {
                okno.Shown += new EventHandler(okno_Shown);
                okno.ShowDialog(owner);
            }

            // ShowDialog blocks until the form closes, so disposing here also runs after a normal
            // close through buttonClose.
            okno.Dispose();
        }

        #region Generacja Wykresu

        /// <summary>
        /// Colours are picked by Y column index and shared by a curve and its axis, so column 0 is
        /// red, column 1 is green, and so on.
        /// </summary>
        static Color[] listaKolorow = { Color.Red, Color.Green, Color.Blue, Color.Chocolate, Color.Black, Color.Gold, Color.SkyBlue };

        /// <summary>
        /// Orders two XDate values chronologically through XDate.CompareTo.
        /// </summary>
        static private int SortujPunkty(XDate data1, XDate data2)
        {
            return data1.CompareTo(data2);
        }

        private void ZrobListyDanych()
        {
            listaDanych.Clear();
            Int32 iCounter = 0;

            for (Int32 z = 0; z < _kolumnyY.Length; z++)
            {
                listaDanych.Add(new PointPairList());
            }

            //od - doo to indeksy pierwszego i ostatniego zaznaczonego rekordu
            Int32 od = _datagridview.Rows.Count - 1;
            Int32 doo = 0;
            List<Int32> listarows = new List<Int32>();
            // The progress bar maximum was set to SelectedRows.Count in okno_Shown. The display
            // updates when iCounter reaches 201. For example, at z = 200 with 1000 selected rows,
            // 200/1000 = 0.2 is shown as 20%. DoEvents lets the label and bar repaint during the
            // loop.
            for (Int32 z = 0; z < _datagridview.SelectedRows.Count; z++)
            {
                listarows.Add(_datagridview.SelectedRows[z].Index);
                iCounter++;
                if (iCounter > interval)
                {
                    labelProcent.Text = (Math.Round((float)z / (float)progressBar1.MaxValue, 2) * 100).ToString() + "%";
                    labelProcent.Refresh();
                    progressBar1.Value = z;
                    iCounter = 0;
                    Application.DoEvents();
                }
            }
            // SelectedRows does not come in grid order, so the indexes are sorted to add points in
            // row order.
            listarows.Sort();

            for (Int32 z = 0; z < listarows.Count; z++)
            {
                Int32 nr = listarows[z];
                if (nr < od) od = nr;
                if (nr > doo) doo = nr;

                // The X cell is cast straight to DateTime, so the X column must hold DateTime
                // values.
                DateTime sl_xDateTime = (DateTime)_datagridview.Rows[nr].Cells[_kolumnaX].Value;

                for (Int32 a = 0; a < _kolumnyY.Length; a++)
                {
                    // DBNull cells are skipped for that column only, so the point lists can end up
                    // with different lengths for the same rows.
                    if (_datagridview.Rows[nr].Cells[_kolumnyY[a]].Value != DBNull.Value)
                    {
                        double sl_yValue = Convert.ToDouble(_datagridview.Rows[nr].Cells[_kolumnyY[a]].Value);
                        listaDanych[a].Add(new XDate(sl_xDateTime), sl_yValue);
                    }
                }
            }

            // Appends to the title the LOG_TIME_SAMPLE values of the lowest and highest selected
            // row indexes, on a second line.
            _title += "\n"+_datagridview.Rows[od].Cells["LOG_TIME_SAMPLE"].Value.ToString() + " - " + _datagridview.Rows[doo].Cells["LOG_TIME_SAMPLE"].Value.ToString();

            #region Zrob przyciski wyboru krzywej na Wykresie

            // Toggle buttons appear only for two or more Y columns. With one column the gallery is
            // hidden, and ZdefiniujListeKrzywych always plots index 0.
            if (_kolumnyY.Length > 1)
            {
                for (Int32 z = 0; z < _kolumnyY.Length; z ++ )
                {
                    RibbonButton bt = new RibbonButton();
                    // This name is the key ZdefiniujListeKrzywych uses to find the button again.
                    // Tag keeps the column index.
                    bt.Name = "Button_" + _kolumnyY[z];
                    bt.Text = _datagridview.Columns[_kolumnyY[z]].HeaderText.Replace('\n', ' ');
                    bt.IsFlat = true;
                    // Half the gallery height minus 2, so the buttons stack two per column.
                    bt.Height = galeryZawartosc.DisplayRectangle.Height/2-2;
                    bt.Width = 50;
                    bt.Tag = z;
                    bt.Click += new EventHandler(button_Click);
                    bt.IsPressed = true;
                    
                    galeryZawartosc.Controls.Add(bt);
                    // Grows the group by 54 pixels per column of two buttons. With 4 buttons, 4/2
                    // = 2 gives 108 pixels.
                    groupZawartosc.Width = Convert.ToInt32(Math.Round((double)galeryZawartosc.Controls.Count / 2, MidpointRounding.ToEven) * 54);
                }
                groupZawartosc.Visible = true;
            }
            else
            {
                groupZawartosc.Visible = false;
            }
            #endregion
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Flips the pressed state and redraws the whole chart, so a pressed button means its
            // curve is plotted.
            if (sender.GetType() == typeof(RibbonButton))
            {
                RibbonButton rb = (RibbonButton)sender;
                rb.IsPressed = !rb.IsPressed;
                rb.Refresh();
                SformatujWykres();
            }
        }

        /// <summary>
        /// Returns ascending column indexes to plot. For several columns, each index is included
        /// only when its button is found in the gallery and is pressed.
        /// </summary>
        private List<Int32> ZdefiniujListeKrzywych()
        {
            List<Int32> listKrzywychDoWykresu = new List<int>();
            if (_kolumnyY.Length == 1)
            {
                listKrzywychDoWykresu.Add(0);
            }
            else
            {
                for (Int32 z = 0; z < _kolumnyY.Length; z++)
                {
                    Control _button = galeryZawartosc.Controls["Button_" + _kolumnyY[z]];
                    if (_button != null)
                    {
                        if (_button.GetType() == typeof(RibbonButton) && ((RibbonButton)_button).IsPressed)
                        {
                            listKrzywychDoWykresu.Add(z);
                        }
                    }
                }
            }
            return listKrzywychDoWykresu;
        }

        /// <summary>
        /// Rebuilds the pane each call. Curves and both axis lists are cleared first, then refilled
        /// from listaDanych and the current button states.
        /// </summary>
        private void SformatujWykres()
        {
            List<Int32> listKrzywychDoWykresu = ZdefiniujListeKrzywych();
            GraphPane WykresPane = zedGraph.GraphPane;
            WykresPane.IsFontsScaled = false;            
            WykresPane.IsIgnoreInitial = true;
            WykresPane.IsPenWidthScaled = true;
            WykresPane.Title.Text = _title;
            WykresPane.XAxis.Title.Text = _datagridview.Columns[_kolumnaX].HeaderText.Replace("\n", " ");
            WykresPane.XAxis.Type = ZedGraph.AxisType.Date;
            WykresPane.XAxis.Title.FontSpec.Size = 14;
            // Dates show as date over time, and the labels are turned 90 degrees. Step sizes start
            // at one minute and one second but are then left to automatic scaling.
            WykresPane.XAxis.Scale.Format = "yyyy.MM.dd\nHH:mm:ss";
            WykresPane.XAxis.Scale.FontSpec.Angle = 90;
            WykresPane.XAxis.MinSpace = 1f;
            WykresPane.XAxis.Scale.MajorStep = 1;
            WykresPane.XAxis.Scale.MajorUnit = ZedGraph.DateUnit.Minute;
            WykresPane.XAxis.Scale.MinorStep = 1;
            WykresPane.XAxis.Scale.MinorUnit = ZedGraph.DateUnit.Second;
            WykresPane.XAxis.Scale.MajorStepAuto = true;
            WykresPane.XAxis.Scale.MinorStepAuto = true;

            WykresPane.CurveList.Clear();
            WykresPane.Y2AxisList.Clear();
            WykresPane.YAxisList.Clear();
            // Dodaj krzywe do wykresu        
            Int32 iY_Axis = 0;
            Int32 iY2_Axis = 0;
            for (Int32 z = 0; z < listKrzywychDoWykresu.Count; z++)
                    {
                        Int32 a = listKrzywychDoWykresu[z];
                        string _colName = _kolumnyY[a];
                        LineItem _myCurve = WykresPane.AddCurve(_datagridview.Columns[_kolumnyY[a]].HeaderText.Replace('\n', ' '), (IPointList)listaDanych[a], listaKolorow[a], SymbolType.None);
                        // LOG_U, LOG_I, LOG_FREQUENCY and the first plotted curve go on left axes
                        // with indexes 0, 1, 2 and so on. Every other curve gets its own
                        // right-hand axis index.
                        if (_colName == "LOG_U" || _colName == "LOG_I" || _colName == "LOG_FREQUENCY" || iY_Axis == 0)
                        {
                            _myCurve.YAxisIndex = iY_Axis;
                            iY_Axis++;
                        }
                        else
                        {
                            _myCurve.IsY2Axis = true;
                            _myCurve.YAxisIndex = iY2_Axis;
                            iY2_Axis++;
                        }
                    }
            if (listKrzywychDoWykresu.Count >= 1)
            {
                // Each plotted curve gets its own axis, coloured like its curve and appended to
                // the left or right list in curve order. The YAxisIndex values set above refer to
                // positions in these lists.
                for (Int32 z = 0; z < listKrzywychDoWykresu.Count; z++)
                {
                    Int32 a = listKrzywychDoWykresu[z];
                    string _colName = _kolumnyY[a];
                    if (_colName == "LOG_U" || _colName == "LOG_I" || _colName == "LOG_FREQUENCY" || WykresPane.YAxis == null)
                    {
                        // Dodaj oś y
                        YAxis yAxis1 = new YAxis(_datagridview.Columns[_kolumnyY[a]].HeaderText.Replace('\n', ' '));
                        WykresPane.YAxisList.Add(yAxis1);
                        yAxis1.Color = listaKolorow[a];
                        yAxis1.Scale.FontSpec.FontColor = listaKolorow[a];
                        yAxis1.Title.FontSpec.FontColor = listaKolorow[a];
                        yAxis1.MajorTic.Color = listaKolorow[a];
                        yAxis1.MinorTic.Color = listaKolorow[a];                        
                        yAxis1.MajorTic.IsInside = false;
                        yAxis1.MinorTic.IsInside = false;                        
                        yAxis1.MajorTic.IsOpposite = false;
                        yAxis1.MinorTic.IsOpposite = false;
                        yAxis1.Scale.Align = AlignP.Inside;
                    }
                    else
                    {
                        // Dodaj oś y2
                        Y2Axis yAxis2 = new Y2Axis(_datagridview.Columns[_kolumnyY[a]].HeaderText.Replace('\n', ' '));
                        yAxis2.IsVisible = true;
                        WykresPane.Y2AxisList.Add(yAxis2);
                        yAxis2.Color = listaKolorow[a];
                        yAxis2.Scale.FontSpec.FontColor = listaKolorow[a];
                        yAxis2.Title.FontSpec.FontColor = listaKolorow[a];
                        yAxis2.MajorTic.Color = listaKolorow[a];
                        yAxis2.MinorTic.Color = listaKolorow[a];                        
                        yAxis2.MajorTic.IsInside = false;
                        yAxis2.MinorTic.IsInside = false;                        
                        yAxis2.MajorTic.IsOpposite = false;
                        yAxis2.MinorTic.IsOpposite = false;
                        yAxis2.Scale.Align = AlignP.Inside;
                    }
                }
            }            
            // AxisChange recomputes the scales from the new curves before the control repaints.
            zedGraph.AxisChange();

            this.zedGraph.Refresh();
        }

        /// <summary>
        /// Runs once the dialog is visible, so the progress panel can be seen while the data is
        /// built. The panel is centred on the form and given a black background at alpha 100.
        /// </summary>
        static void okno_Shown(object sender, EventArgs e)
        {
            FrmWykres okno = (FrmWykres)sender;
            okno.progressPanel.Top = (okno.Height-okno.progressPanel.Height)/2;
            okno.progressPanel.Left = (okno.Width - okno.progressPanel.Width) / 2;
            okno.labelProgress.Text = OknoDanych.napisy.ReadString(okno.Name, "progresTextGenerateChart", "progresTextGenerateChart");
            okno.labelProcent.Text = "0%";
            okno.progressBar1.MinValue = 0;
            okno.progressBar1.MaxValue = okno._datagridview.SelectedRows.Count;
            okno.progressPanel.BackColor = Color.FromArgb(100, 0, 0, 0);
            okno.progressPanel.Visible = true;
            okno.Refresh();
            // The order matters: SformatujWykres reads the point lists and buttons that
            // ZrobListyDanych creates.
            okno.ZrobListyDanych();
            okno.SformatujWykres();
            okno.progressBar1.Value = okno.progressBar1.MaxValue;
            okno.labelProcent.Text = "100%";
            okno.Refresh();
            okno.progressPanel.Visible = false;
            okno.zedGraph.Enabled = true;
            okno.ribbonPanel1.Enabled = true;
        }

        #endregion

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            GraphPane WykresPane = zedGraph.GraphPane;
            // Flips the visibility of the first curve in the pane, then rescales and repaints.
            WykresPane.CurveList[0].IsVisible = !WykresPane.CurveList[0].IsVisible;
            zedGraph.AxisChange();
            zedGraph.Update();
            zedGraph.Refresh();
        }

        private void buttonUnZoom_Click(object sender, EventArgs e)
        {
            // Returns the pane to the scale it had before any mouse zoom or pan.
            zedGraph.RestoreScale(zedGraph.GraphPane);
        }

        private void buttonZapisz_Click(object sender, EventArgs e)
        {
            zedGraph.SaveAs();
        }

        private void buttonDrukuj_Click(object sender, EventArgs e)
        {
            PrintDialog PrintDialog1 = new PrintDialog();
            if(PrintDialog1.ShowDialog(this)==DialogResult.OK)
            {
                // The chosen printer settings are applied to the control's PrintDocument, and a
                // print preview opens instead of printing at once.
                zedGraph.PrintDocument.PrinterSettings = PrintDialog1.PrinterSettings;
                zedGraph.DoPrintPreview();
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            // Passing false copies the chart image to the clipboard without ZedGraph's
            // confirmation message.
            zedGraph.Copy(false);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it and returns control to Show.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon (export, chart and content groups) docked at the top, and the chart
        /// filling the rest. The progress panel is added first, so it sits above the chart, and the
        /// ribbon is added last, so it is docked before the chart fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWykres));
            this.zedGraph = new ZedGraphControl();
            this.ribbonPanel1 = new RibbonPanel(this.components);
            this.groupZawartosc = new RibbonGroup();
            this.galeryZawartosc = new RibbonGallery();
            this.groupWykres = new RibbonGroup();
            this.buttonClose = new RibbonButton();
            this.buttonUnZoom = new RibbonButton();
            this.groupExport = new RibbonGroup();
            this.buttonCopy = new RibbonButton();
            this.buttonDrukuj = new RibbonButton();
            this.buttonZapisz = new RibbonButton();
            this.progressPanel = new KryptonPanel();
            this.labelProcent = new KryptonLabel();
            this.labelProgress = new KryptonLabel();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.ribbonPanel1.SuspendLayout();
            this.groupZawartosc.SuspendLayout();
            this.groupWykres.SuspendLayout();
            this.groupExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressPanel)).BeginInit();
            this.progressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraph
            // 
            this.zedGraph.AutoSize = true;
            this.zedGraph.Dock = DockStyle.Fill;
            this.zedGraph.IsAutoScrollRange = true;
            this.zedGraph.IsEnableHEdit = true;
            this.zedGraph.IsEnableSelection = true;
            this.zedGraph.IsEnableVEdit = true;
            this.zedGraph.IsPrintKeepAspectRatio = false;
            this.zedGraph.IsPrintScaleAll = false;
            this.zedGraph.IsScrollY2 = true;
            this.zedGraph.IsShowContextMenu = false;
            this.zedGraph.IsSynchronizeXAxes = true;
            this.zedGraph.IsSynchronizeYAxes = true;
            this.zedGraph.LinkButtons = MouseButtons.None;
            this.zedGraph.LinkModifierKeys = Keys.None;
            this.zedGraph.Location = new System.Drawing.Point(0, 85);
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.PanButtons2 = MouseButtons.Right;
            this.zedGraph.ScrollGrace = 0D;
            this.zedGraph.ScrollMaxX = 0D;
            this.zedGraph.ScrollMaxY = 0D;
            this.zedGraph.ScrollMaxY2 = 0D;
            this.zedGraph.ScrollMinX = 0D;
            this.zedGraph.ScrollMinY = 0D;
            this.zedGraph.ScrollMinY2 = 0D;
            this.zedGraph.SelectButtons = MouseButtons.Right;
            this.zedGraph.Size = new System.Drawing.Size(884, 539);
            this.zedGraph.TabIndex = 0;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Controls.Add(this.groupZawartosc);
            this.ribbonPanel1.Controls.Add(this.groupWykres);
            this.ribbonPanel1.Controls.Add(this.groupExport);
            this.ribbonPanel1.Dock = DockStyle.Top;
            this.ribbonPanel1.Flat = false;
            this.ribbonPanel1.FlatBorder = false;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Size = new System.Drawing.Size(884, 85);
            this.ribbonPanel1.TabIndex = 1;
            // 
            // groupZawartosc
            // 
            this.groupZawartosc.BackColor = Color.Transparent;
            this.groupZawartosc.Controls.Add(this.galeryZawartosc);
            this.groupZawartosc.Dock = DockStyle.Left;
            this.groupZawartosc.Location = new System.Drawing.Point(402, 0);
            this.groupZawartosc.Margin = new Padding(1);
            this.groupZawartosc.Name = "groupZawartosc";
            this.groupZawartosc.Size = new System.Drawing.Size(248, 85);
            this.groupZawartosc.TabIndex = 0;
            this.groupZawartosc.TabStop = false;
            this.groupZawartosc.Text = "groupZawartosc";
            // 
            // galeryZawartosc
            // 
            this.galeryZawartosc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.galeryZawartosc.Location = new System.Drawing.Point(2, 2);
            this.galeryZawartosc.Margin = new Padding(1);
            this.galeryZawartosc.Name = "galeryZawartosc";
            this.galeryZawartosc.Padding = new Padding(1);
            this.galeryZawartosc.Size = new System.Drawing.Size(244, 65);
            this.galeryZawartosc.TabIndex = 0;
            // 
            // groupWykres
            // 
            this.groupWykres.BackColor = Color.Transparent;
            this.groupWykres.Controls.Add(this.buttonClose);
            this.groupWykres.Controls.Add(this.buttonUnZoom);
            this.groupWykres.Dock = DockStyle.Left;
            this.groupWykres.Location = new System.Drawing.Point(245, 0);
            this.groupWykres.Margin = new Padding(1);
            this.groupWykres.Name = "groupWykres";
            this.groupWykres.Size = new System.Drawing.Size(157, 85);
            this.groupWykres.TabIndex = 2;
            this.groupWykres.TabStop = false;
            this.groupWykres.Text = "groupWykres";
            // 
            // buttonClose
            // 
            this.buttonClose.Image = ((Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.ImageAlign = ContentAlignment.TopCenter;
            this.buttonClose.IsFlat = true;
            this.buttonClose.IsHover = false;
            this.buttonClose.IsPressed = false;
            this.buttonClose.Location = new System.Drawing.Point(79, 2);
            this.buttonClose.Margin = new Padding(1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Padding = new Padding(2);
            this.buttonClose.Size = new System.Drawing.Size(75, 65);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.TextAlign = ContentAlignment.BottomCenter;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // buttonUnZoom
            // 
            this.buttonUnZoom.Image = ((Image)(resources.GetObject("buttonUnZoom.Image")));
            this.buttonUnZoom.ImageAlign = ContentAlignment.TopCenter;
            this.buttonUnZoom.IsFlat = true;
            this.buttonUnZoom.IsHover = false;
            this.buttonUnZoom.IsPressed = false;
            this.buttonUnZoom.Location = new System.Drawing.Point(4, 2);
            this.buttonUnZoom.Margin = new Padding(1);
            this.buttonUnZoom.Name = "buttonUnZoom";
            this.buttonUnZoom.Padding = new Padding(2);
            this.buttonUnZoom.Size = new System.Drawing.Size(75, 65);
            this.buttonUnZoom.TabIndex = 0;
            this.buttonUnZoom.Text = "buttonUnZoom";
            this.buttonUnZoom.TextAlign = ContentAlignment.BottomCenter;
            this.buttonUnZoom.Click += new EventHandler(this.buttonUnZoom_Click);
            // 
            // groupExport
            // 
            this.groupExport.BackColor = Color.Transparent;
            this.groupExport.Controls.Add(this.buttonCopy);
            this.groupExport.Controls.Add(this.buttonDrukuj);
            this.groupExport.Controls.Add(this.buttonZapisz);
            this.groupExport.Dock = DockStyle.Left;
            this.groupExport.Location = new System.Drawing.Point(0, 0);
            this.groupExport.Margin = new Padding(1);
            this.groupExport.Name = "groupExport";
            this.groupExport.Size = new System.Drawing.Size(245, 85);
            this.groupExport.TabIndex = 1;
            this.groupExport.TabStop = false;
            this.groupExport.Text = "groupExport";
            // 
            // buttonCopy
            // 
            this.buttonCopy.Image = ((Image)(resources.GetObject("buttonCopy.Image")));
            this.buttonCopy.ImageAlign = ContentAlignment.TopCenter;
            this.buttonCopy.IsFlat = true;
            this.buttonCopy.IsHover = false;
            this.buttonCopy.IsPressed = false;
            this.buttonCopy.Location = new System.Drawing.Point(165, 2);
            this.buttonCopy.Margin = new Padding(0);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Padding = new Padding(2);
            this.buttonCopy.Size = new System.Drawing.Size(75, 65);
            this.buttonCopy.TabIndex = 3;
            this.buttonCopy.Text = "buttonCopy";
            this.buttonCopy.TextAlign = ContentAlignment.BottomCenter;
            this.buttonCopy.Click += new EventHandler(this.buttonCopy_Click);
            // 
            // buttonDrukuj
            // 
            this.buttonDrukuj.Image = ((Image)(resources.GetObject("buttonDrukuj.Image")));
            this.buttonDrukuj.ImageAlign = ContentAlignment.TopCenter;
            this.buttonDrukuj.IsFlat = true;
            this.buttonDrukuj.IsHover = false;
            this.buttonDrukuj.IsPressed = false;
            this.buttonDrukuj.Location = new System.Drawing.Point(88, 2);
            this.buttonDrukuj.Margin = new Padding(1);
            this.buttonDrukuj.Name = "buttonDrukuj";
            this.buttonDrukuj.Padding = new Padding(2);
            this.buttonDrukuj.Size = new System.Drawing.Size(77, 65);
            this.buttonDrukuj.TabIndex = 2;
            this.buttonDrukuj.Text = "buttonDrukuj";
            this.buttonDrukuj.TextAlign = ContentAlignment.BottomCenter;
            this.buttonDrukuj.Click += new EventHandler(this.buttonDrukuj_Click);
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Image = ((Image)(resources.GetObject("buttonZapisz.Image")));
            this.buttonZapisz.IsFlat = true;
            this.buttonZapisz.IsHover = false;
            this.buttonZapisz.IsPressed = false;
            this.buttonZapisz.Location = new System.Drawing.Point(4, 2);
            this.buttonZapisz.Margin = new Padding(1);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Padding = new Padding(2);
            this.buttonZapisz.Size = new System.Drawing.Size(84, 65);
            this.buttonZapisz.TabIndex = 1;
            this.buttonZapisz.Text = "buttonZapisz";
            this.buttonZapisz.TextAlign = ContentAlignment.BottomCenter;
            this.buttonZapisz.Click += new EventHandler(this.buttonZapisz_Click);
            // 
            // progressPanel
            // 
            this.progressPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressPanel.Controls.Add(this.labelProcent);
            this.progressPanel.Controls.Add(this.labelProgress);
            this.progressPanel.Controls.Add(this.progressBar1);
            this.progressPanel.Location = new System.Drawing.Point(77, 159);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Padding = new Padding(5);
            this.progressPanel.PanelBackStyle = PaletteBackStyle.PanelAlternate;
            this.progressPanel.Size = new System.Drawing.Size(751, 87);
            this.progressPanel.TabIndex = 2;
            // 
            // labelProcent
            // 
            this.labelProcent.Dock = DockStyle.Bottom;
            this.labelProcent.LabelStyle = LabelStyle.BoldPanel;
            this.labelProcent.Location = new System.Drawing.Point(5, 39);
            this.labelProcent.Name = "labelProcent";
            this.labelProcent.Size = new System.Drawing.Size(741, 20);
            this.labelProcent.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.labelProcent.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.labelProcent.TabIndex = 2;
            this.labelProcent.Values.Text = "labelProcent";
            // 
            // labelProgress
            // 
            this.labelProgress.Dock = DockStyle.Top;
            this.labelProgress.LabelStyle = LabelStyle.BoldPanel;
            this.labelProgress.Location = new System.Drawing.Point(5, 5);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(741, 20);
            this.labelProgress.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.labelProgress.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
            this.labelProgress.TabIndex = 1;
            this.labelProgress.Values.Text = "labelProgress";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = Color.Transparent;
            this.progressBar1.Dock = DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(5, 59);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(741, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // FrmWykres
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 624);
            this.Controls.Add(this.progressPanel);
            this.Controls.Add(this.zedGraph);
            this.Controls.Add(this.ribbonPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWykres";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmWykres";
            this.ribbonPanel1.ResumeLayout(false);
            this.groupZawartosc.ResumeLayout(false);
            this.groupWykres.ResumeLayout(false);
            this.groupExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressPanel)).EndInit();
            this.progressPanel.ResumeLayout(false);
            this.progressPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
   }
}
