/*
 * Connects the ribbon buttons, the main-menu popup and the side tree menu to the open protocol
 * object and to whichever MDI child window is active. Undo suspends layout, calls the protocol's
 * Cofnij, rebuilds the side tree with its AfterSelect handler detached, finds the previous
 * selection again by name and reloads the child window. The row-adding handlers register one
 * labelled save point and run DodajPomiar between ZablokujNoweCofniecie and OdblokujNoweCofniecie.
 * Opening a file records it in the settings, closes the current protocol and then rebuilds both
 * menus. The side panel is either docked left on the form or hosted in a popup, and its docked
 * width is kept in its Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Windows.Forms;
using Ascend.Windows.Forms;
using mRibbon;
using Nini.Config;
using System.IO;
using System.Threading;
using RalneNex.Okna_Dzieci;

namespace RalneNex
{
    public partial class FrmMain : Form
    {
    

        #region INTERFEJS

     

        /// <summary>
        /// Before the undo, any cell edit in progress in the active child's grid is discarded with
        /// CancelEdit, and the tree and child layouts are suspended.
        /// </summary>
        private void toolStripButtonCofnij_Click(object sender, EventArgs e)
        {
            this.treeViewMenu.SuspendLayout();
            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild is classFrmR3Czesciowy)
                {
                    ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.CancelEdit();
                    ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.SuspendLayout();
                    ((classFrmR3Czesciowy)ActiveMdiChild).SuspendLayout();
                }
                if (ActiveMdiChild is classFrmOgledziny)
                {
                    ((classFrmOgledziny)ActiveMdiChild).dataGridView1.CancelEdit();
                    ((classFrmOgledziny)ActiveMdiChild).dataGridView1.SuspendLayout();
                    ((classFrmOgledziny)ActiveMdiChild).SuspendLayout();

                }
                if (ActiveMdiChild is classFrmTitle)
                {
                    ((classFrmTitle)ActiveMdiChild).SuspendLayout();
                }
            }
            // The rollback happens here, after the child windows have dropped their pending edits
            // and before the tree and the child views are rebuilt from the restored protocol.
            this.protokol.Cofnij();

            // The handler is detached so that clearing the tree and setting SelectedNode during
            // the rebuild do not run treeViewMenu_AfterSelect. It is attached again near the end
            // of this method.
            treeViewMenu.AfterSelect -= new TreeViewEventHandler(this.treeViewMenu_AfterSelect);
            // Only the node's Name is kept, because BudujBoczneMenu clears every node and creates
            // new ones. The selection is then found again by name at any depth.
            string _nazwaZaznaczonejStrony= treeViewMenu.SelectedNode != null ? treeViewMenu.SelectedNode.Name : null;
            BudujBoczneMenu();

            // If the undo removed the selected report, Find returns an empty array and the
            // selection left by BudujBoczneMenu stays. If the name still exists, the first match
            // is selected.
            TreeNode[] szukane = string.IsNullOrEmpty(_nazwaZaznaczonejStrony) ? new TreeNode[0] : treeViewMenu.Nodes.Find(_nazwaZaznaczonejStrony, true);
            if (szukane.Length>0)
            {
                treeViewMenu.SelectedNode = szukane[0];
            }
            // Each child type reloads its view from the protocol after the rollback. Children of
            // other types are not refreshed here.
            if (ActiveMdiChild != null)
            {
                if (ActiveMdiChild is classFrmR3Czesciowy)
                {
                    ((classFrmR3Czesciowy)ActiveMdiChild).ReloadOkno(); 
                }
                if (ActiveMdiChild is classFrmOgledziny)
                {
                    ((classFrmOgledziny)ActiveMdiChild).ReloadOkno(true);
                }
                if (ActiveMdiChild is classFrmTitle)
                {
                    ((classFrmTitle)ActiveMdiChild).Reroad(true);
                }
            }
            treeViewMenu.AfterSelect += new TreeViewEventHandler(this.treeViewMenu_AfterSelect);
            treeViewMenu.ResumeLayout();
            this.Refresh();
        }

        #region RIBBON PASEK_GORNY

        #region ZAKLADKA_Tabela
        #region PRZYCISK_DodajPusteSWierszSQL




        /// <summary>
        /// The localized undo label is stored first. DodajPomiar catches and logs its own
        /// exceptions, so OdblokujNoweCofniecie is still reached when adding fails, and the save
        /// point label covers the whole batch.
        /// </summary>
        public void ribbonButtonDodajPomiar_Click(object sender, EventArgs e)
        {
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "Add1Row", "Add1Row"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            DodajPomiar(sender, e, 1);
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.Focus();

        }

        /// <summary>
        /// Same sequence as the single-row handler, with a count of 2 and its own label key.
        /// </summary>
        void ribbonButtonDodajPomiar2_Click(object sender, EventArgs e)
        {
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "Add2Row", "Add2Row"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            DodajPomiar(sender, e, 2);
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.Focus();
        }
        /// <summary>
        /// Same sequence with a count of 5.
        /// </summary>
        void ribbonButtonDodajPomiar5_Click(object sender, EventArgs e)
        {
            Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "Add5Row", "Add5Row"));
            Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
            DodajPomiar(sender, e, 5);
            Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.Focus();
        }
        /// <summary>
        /// The row count comes from a dialog. Only a positive number creates a save point and adds
        /// rows, and the number is appended to the label. For example, 7 gives the AddNRow text
        /// followed by "7".
        /// </summary>
        void ribbonButtonDodajPomiarN_Click(object sender, EventArgs e)
        {

            int ile = RalneNex.OknaDialogowe.frmNumberElements.DajLiczbeElementow(Program.lang.ReadString("Other", "_LiczbaWierszyDowstawienia", "_LiczbaWierszyDowstawienia"));

            if (ile > 0)
            {

                Program.MainForm.protokol.SavePoint.DodajSavePoint(Program.lang.ReadString("UndoString", "AddNRow", "AddNRow") + ile.ToString());
                Program.MainForm.protokol.SavePoint.ZablokujNoweCofniecie();
                DodajPomiar(sender, e, ile);
                Program.MainForm.protokol.SavePoint.OdblokujNoweCofniecie();
            }
            ((classFrmR3Czesciowy)ActiveMdiChild).dataGridView1.Focus();
        }
        #endregion
        #region PRZYCISK_WstawPusteSWierszSQL




        /// <summary>
        /// The insert handlers pass fixed counts of 1, 2 and 5 straight to WstawPomiar, without the
        /// save-point calls used by the add handlers.
        /// </summary>
        void ribbonButtonWstawPomiar_Click(object sender, EventArgs e)
        {
            WstawPomiar(sender, e, 1);
        }
        void ribbonButtonWstawPomiar2_Click(object sender, EventArgs e)
        {
            WstawPomiar(sender, e, 2);
        }
        void ribbonButtonWstawPomiar5_Click(object sender, EventArgs e)
        {
            WstawPomiar(sender, e, 5);
        }
        void ribbonButtonWstawPomiarN_Click(object sender, EventArgs e)
        {

            // A zero or negative answer from the dialog inserts nothing.
            int ile = RalneNex.OknaDialogowe.frmNumberElements.DajLiczbeElementow(Program.lang.ReadString("Other", "_LiczbaWierszyDowstawienia", "_LiczbaWierszyDowstawienia"));
            if (ile > 0)
            {

                WstawPomiar(sender, e, ile);
            }

        }

        /// <summary>
        /// Acts only when the active child is a classFrmR3Czesciowy. If it has no group yet, the
        /// add-title handler is run with GlassButtonWstawTytul as the sender. The group check is
        /// then repeated, so rows are added only if a group exists afterwards. Exceptions are
        /// logged and not rethrown.
        /// </summary>
        private void DodajPomiar(object sender, EventArgs e, int ilosc)
        {

            try
            {
                if (ActiveMdiChild is classFrmR3Czesciowy)
                {
                    if ((((classFrmR3Czesciowy)ActiveMdiChild).CzyJestGrupa()) == false)
                        GlassButtonDodajTytul_Click(GlassButtonWstawTytul, new EventArgs());
                    if ((((classFrmR3Czesciowy)ActiveMdiChild).CzyJestGrupa()))
                    {
                        ((classFrmR3Czesciowy)ActiveMdiChild).DodajPomiarManualnieSQL(ilosc);
                    }
                }

            }
            catch (Exception problem)
            {
                Logger.WriteError("Problem z dodaniem pomiaru:" + problem.Message);
            }
        }

        #endregion
        #region Dubluj
        /// <summary>
        /// Each of these row actions does nothing unless the active child is a classFrmR3Czesciowy.
        /// </summary>
        private void ribbonButtonDubluj_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is classFrmR3Czesciowy)
                ((classFrmR3Czesciowy)ActiveMdiChild).DublujWiersz();
        }
        private void ribbonButtonDublujEx_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is classFrmR3Czesciowy)
                ((classFrmR3Czesciowy)ActiveMdiChild).DublujWierszEx();
        }

        private void ribbonButtonWypelnij_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is classFrmR3Czesciowy)
                ((classFrmR3Czesciowy)ActiveMdiChild).Wypelnij();
        }
        #endregion

        #endregion

        #region RibbonButtonComboButton

        /// <summary>
        /// The main button adds a title and the single drop-down item inserts one. Texts are read
        /// from the language file under this form's Name, with the key itself as the fallback text.
        /// </summary>
        void BubujribbonComboButtonDodajObiekt(RibbonComboButton button)
        {
            button.MainButton.Text = Program.lang.ReadString(this.Name, "GlassButtonDodajTytul", "GlassButtonDodajTytul");
            button.MainButton.Image = imageList42.Images["AddTitle"];
            button.MainButton.Click += new EventHandler(GlassButtonDodajTytul_Click);

            ToolStripMenuItem b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "GlassButtonWstawTytul", "GlassButtonWstawTytul");
            b1.Name = "GlassButtonWstawTytul";
            b1.Image = imageList42.Images["InsertTitle"];
            b1.Click += new EventHandler(GlassButtonWstawTytul_Click);
            button.ContexMenu.Items.Add((ToolStripItem)b1);
        }


        /// <summary>
        /// Builds three drop-down items with shortcuts F5, F4 and F6. The fill item is kept in the
        /// ribbonButtonWypelnij field instead of a local, so the form can reach it later.
        /// </summary>
        void BubujRibbonComboButtonAutomatyzacjeWierszy(RibbonComboButton button)
        {
            ToolStripMenuItem b = new ToolStripMenuItem();
            b.Text = Program.lang.ReadString(this.Name, "ribbonButtonDubluj", "ribbonButtonDubluj");
            b.Name = "ribbonButtonDubluj";
            b.ShortcutKeys = System.Windows.Forms.Keys.F5;
            b.Image = imageList32.Images["Dubluj"];
            b.Click += new EventHandler(ribbonButtonDubluj_Click);
            button.ContexMenu.Items.Add((ToolStripItem)b);

            b = new ToolStripMenuItem();
            b.Text = Program.lang.ReadString(this.Name, "ribbonButtonDublujEx", "ribbonButtonDublujEx");
            b.Name = "ribbonButtonDublujEx";
            b.ShortcutKeys = System.Windows.Forms.Keys.F4;
            b.Image = imageList32.Images["DublujEx"];
            b.Click += new EventHandler(ribbonButtonDublujEx_Click);
            button.ContexMenu.Items.Add((ToolStripItem)b);

            ribbonButtonWypelnij = new ToolStripMenuItem();
            ribbonButtonWypelnij.Text = Program.lang.ReadString(this.Name, "ribbonButtonEypelnij", "ribbonButtonWypelnij");
            ribbonButtonWypelnij.Name = "ribbonButtonWypelnij";
            ribbonButtonWypelnij.ShortcutKeys = System.Windows.Forms.Keys.F6;
            ribbonButtonWypelnij.Image = imageList32.Images["Wypelnij"];
            ribbonButtonWypelnij.Click += new EventHandler(ribbonButtonWypelnij_Click);
            button.ContexMenu.Items.Add((ToolStripItem)ribbonButtonWypelnij);

        }




        /// <summary>
        /// The main button adds one row. The drop-down items add 2 or 5 rows, or ask for a count,
        /// and reuse the same label with " x 2", " x 5" or "..." appended. "!!!" is shown when the
        /// language key is missing.
        /// </summary>
        void BubujRibbonComboButtonDodajPomiar(RibbonComboButton button)
        {

            button.MainButton.Text = Program.lang.ReadString(this.Name, "ribbonButtonDodajPomiar", "!!!");
            button.MainButton.Image = imageList42.Images["DodajPomiar"];
            button.MainButton.Click += new EventHandler(ribbonButtonDodajPomiar_Click);
            ToolStripMenuItem b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonDodajPomiar", "!!!") + " x 2";
            b1.Name = "ribbonButtonDodajPomiar1";
            b1.Image = imageList42.Images["DodajPomiar"];
            b1.Click += new EventHandler(ribbonButtonDodajPomiar2_Click);
            button.ContexMenu.Items.Add(b1);

            b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonDodajPomiar", "!!!") + " x 5";
            b1.Name = "ribbonButtonDodajPomiar5";
            b1.Image = imageList42.Images["DodajPomiar"];
            b1.Click += new EventHandler(ribbonButtonDodajPomiar5_Click);
            button.ContexMenu.Items.Add(b1);


            b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonDodajPomiar", "!!!") + "...";
            b1.Name = "ribbonButtonDodajPomiarN";
            b1.Image = imageList42.Images["DodajPomiar"];
            b1.Click += new EventHandler(ribbonButtonDodajPomiarN_Click);
            button.ContexMenu.Items.Add(b1);

        }


        /// <summary>
        /// Same layout as the add-row button, but each item calls the insert handlers instead.
        /// </summary>
        void BubujRibbonComboButtonWstawPomiar(RibbonComboButton button)
        {

            button.MainButton.Text = Program.lang.ReadString(this.Name, "ribbonButtonWstawPomiar", "!!!");
            button.MainButton.Image = imageList42.Images["WstawPomiar"];
            button.MainButton.Click += new EventHandler(ribbonButtonWstawPomiar_Click);
            ToolStripMenuItem b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonWstawPomiar", "!!!") + " x 2";
            b1.Name = "ribbonButtonWstawPomiar1";
            b1.Image = imageList42.Images["WstawPomiar"];
            b1.Click += new EventHandler(ribbonButtonWstawPomiar2_Click);
            button.ContexMenu.Items.Add(b1);

            b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonWstawPomiar", "!!!") + " x 5";
            b1.Name = "ribbonButtonWstawPomiar5";
            b1.Image = imageList42.Images["WstawPomiar"];
            b1.Click += new EventHandler(ribbonButtonWstawPomiar5_Click);
            button.ContexMenu.Items.Add(b1);


            b1 = new ToolStripMenuItem();
            b1.Text = Program.lang.ReadString(this.Name, "ribbonButtonWstawPomiar", "!!!") + "...";
            b1.Name = "ribbonButtonWstawPomiarN";
            b1.Image = imageList42.Images["WstawPomiar"];
            b1.Click += new EventHandler(ribbonButtonWstawPomiarN_Click);
            button.ContexMenu.Items.Add(b1);

        }




        #endregion

        #endregion

        #region RIBBON MAIN_MENU


        /// <summary>
        /// Attaches the New, Open and Save As buttons of the main-menu popup to this form's
        /// handlers. Calling it a second time would attach each handler twice, so each click would
        /// run its action twice.
        /// </summary>
        void PodepnijDoMainMenu()
        {

            oknoMainMenu.GlassButtonNew.Click += new EventHandler(GlassButtonNew_Click);
            oknoMainMenu.GlassButtonOpen.Click += new EventHandler(GlassButtonOpen_Click);
            oknoMainMenu.ribbonButtonSaveAs.Click += new EventHandler(ribbonButtonSaveAs_Click);
        }


        void ribbonButtonSaveAs_Click(object sender, EventArgs e)
        {
            this.Focus();
            SaveAs();
        }


        #region TWORZENIE_Nowy
        public void GlassButtonNew_Click(object sender, EventArgs e)
        {
            this.Focus();
            Nowy();
        }
        #endregion
        #region TWORZENIE_Otworz
        /// <summary>
        /// LastOpen holds paths separated by newlines. The path is converted to forward slashes and
        /// inserted at the front only if it is not already listed, so an existing entry keeps its
        /// position. The list is then cut to 10 entries from the end. For example, with 10 entries
        /// a new path goes to index 0 and the former tenth entry is dropped.
        /// </summary>
        public void DodajDoListyOstatnioOtwartychPlików(string plik)
        {
            List<string> nowaLista = new List<string>();


            nowaLista.AddRange(Program.defaultSetting.LastOpen.Split('\n'));
            if (nowaLista.IndexOf(plik.Replace("\\", ("/"))) == -1)
                nowaLista.Insert(0, plik.Replace('\\', '/'));

            while (nowaLista.Count > 10)
                nowaLista.RemoveAt(nowaLista.Count - 1);

            // Rejoins the entries with newline separators and saves the settings at once.
            string temp = "";
            for (int i = 0; i < nowaLista.Count; i++)
            {
                if (temp.Length > 0)
                    temp += ("\n");
                temp += nowaLista[i];
            }
            Program.defaultSetting.LastOpen = temp;
            Program.defaultSetting.Save();
        }
        /// <summary>
        /// The order matters: the path is saved as the last opened file, the child window closes,
        /// pending messages are processed and then the protocol is closed. The menus are rebuilt
        /// and the start page is closed only if opening produced a protocol. The path is added to
        /// the recent list in every case where the method reaches that call.
        /// </summary>
        public void Otworz(string plik, bool nowy)
        {
            Program.defaultSetting.OstatnioOtwartyPlik = plik;
            Program.defaultSetting.Save();
            ZamknijOkno();
            Application.DoEvents();
            ZamknijProtokul();
            // A protocol that is still set means closing did not complete, so nothing new is
            // opened. The settings were already updated above.
            if (protokol != null) return;
            Thread.Sleep(100);
            OtworzProtokul(plik, nowy);
            if (protokol != null)
            {
                BudujBoczneMenu();
                PrzebudujGorneMenu();
                ZamknijStroneStartowa();
            }
            DodajDoListyOstatnioOtwartychPlików(plik);

        }
        public void GlassButtonOpen_Click(object sender, EventArgs e)
        {
            this.Focus();

            oFDOtworzPlik.Filter = Program.lang.ReadString("Other", "_FiltrOpen", "*.dsl4|*.dsl4");
            oFDOtworzPlik.FilterIndex = 0;
            // Path.GetDirectoryName throws on a path with invalid characters. The empty catch then
            // leaves InitialDirectory unchanged.
            try
            {
                if (Directory.Exists(Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik)))
                    oFDOtworzPlik.InitialDirectory = Path.GetDirectoryName(Program.defaultSetting.OstatnioZapisanyPlik);

            }
            catch
            {

            }
            oFDOtworzPlik.InitialDirectory = Program.defaultSetting.OstatnioOtwartyPlik;
            if (oFDOtworzPlik.ShowDialog() == DialogResult.OK)
            {
                Otworz(oFDOtworzPlik.FileName.ToString(), false);


            }
        }
        #endregion

        #region INNE
        public void UpdateRalneNex()
        {
            Cursor = Cursors.WaitCursor;
            // The cursor shows waiting while the update form runs. A true result from RunFrmUpdate
            // closes the main form.
            if (About.About.RunFrmUpdate(Program.jezyk, About.About.Programs.RalneNex, Program.wersja))
            {
                Close();
            }
            Cursor = Cursors.Default;
        }

        #endregion

        #endregion

        #region PASEK BOCZNY
        /// <summary>
        /// A null selection name means only the previous selection is restored.
        /// </summary>
        public void BudujBoczneMenu()
        {
            BudujBoczneMenu(null);
        }
        /// <summary>
        /// Rebuilds the tree with one root, "raporty", whose Tag is the file name. Under it is one
        /// child per entry in ListaRaportow, named after the enum value with its display text from
        /// the column options, and a final "dodajNowyRaport" entry. The Tag holds the text that the
        /// owner-draw handler paints.
        /// </summary>
        public void BudujBoczneMenu(string select)
        {

            treeViewMenu.SuspendLayout();
            treeViewMenu.Enabled = false;
            TreeNode tempSelectedNode = this.treeViewMenu.SelectedNode;
            this.treeViewMenu.Nodes.Clear();
            // With no protocol, the method returns with the tree empty, still disabled and with
            // its layout suspended.
            if (this.protokol == null)
                return;
            TreeNode node;

            TreeNode nodeR = new TreeNode();
            nodeR.Name = "raporty";
            nodeR.Tag = Path.GetFileName(this.protokol.Plik);
            nodeR.ImageKey = "GropaRaporty";
            foreach (EnumRaportow e in this.protokol.ListaRaportow)
            {

                node = new TreeNode();
                node.Name = Enum.GetName(typeof(EnumRaportow), e);
                node.Tag = Program.OpcjeKolumn.ReadString(StaleRaportu.SekcjaNazwyRaportow, node.Name, "!!!");
                node.ImageKey = PrzydzielIkoneBocznemuMenu(e);
                nodeR.Nodes.Add(node);
            }
            node = new TreeNode();
            node.Name = "dodajNowyRaport";
            node.Tag = Program.lang.ReadString(this.Name, node.Name, "!!!");
            node.ImageKey = "DodajNowyRaport";
            nodeR.Nodes.Add(node);
            this.treeViewMenu.Nodes.Add(nodeR);
            treeViewMenu.ResumeLayout();
            treeViewMenu.Enabled = true;
            // If the old selection was the add-new-report entry, the report root is selected and
            // expanded instead. Otherwise the node object from before the Clear is assigned again.
            if (tempSelectedNode != null)
            {
                if (tempSelectedNode.Name == "dodajNowyRaport")
                {
                    this.treeViewMenu.SelectedNode = nodeR;
                    nodeR.ExpandAll();
                }
                else
                {

                    this.treeViewMenu.SelectedNode = tempSelectedNode;
                }
            }
            this.treeViewMenu.ExpandAll();
            Refresh();
            // An explicit name is applied last, and only when exactly one node at any depth
            // matches it.
            if (select != null)
            {
                TreeNode[] wybrany = this.treeViewMenu.Nodes.Find((string)select, true);
                if (wybrany.Length == 1)
                    treeViewMenu.SelectedNode = wybrany[0];
            }


            // ribbonButton1 is set unpressed and then toggled by SchowajPasekBoczny_Click. When
            // the panel is docked this gives pressed = true and shows the panel. When it is
            // undocked, the panel opens in a new popup.
            ribbonButton1.IsPressed = false;
            SchowajPasekBoczny_Click(ribbonButton1, new EventArgs());
        }

        /// <summary>
        /// Owner-draws the tree and paints each node's Tag, not its Text. A root node gets the
        /// pressed look when expanded, the hover look when hot, and otherwise a rounded gradient
        /// box with outer and inner borders. Child nodes use the selection state instead of the
        /// expanded state.
        /// </summary>
        [DebuggerStepThrough]
        private void treeViewMenu_MyDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            var sf = new System.Drawing.StringFormat(StringFormatFlags.LineLimit);
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            if (e.Node != null && e.Node.Level == 0)
            {
                try
                {
                    var bounds = e.Bounds;
                    bounds.Height -= 2;
                    bounds.Width -= 2;
                    e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
                    if (e.Node.IsExpanded)
                        RibbonControl.RenderSelection(e.Graphics, bounds, 5.0f, true);
                    else if (((int)e.State & (int)TreeNodeStates.Hot) > 0)
                    {
                        RibbonControl.RenderSelection(e.Graphics, bounds, 5.0f, false);
                    }
                    else
                    {
                        var colors = RibbonColors.ReturnBacgroundGradientColors();
                        // ColorBlend needs as many colors as positions, starting at 0 and ending
                        // at 1. The repeated 0.2 gives a sharp color change at one fifth of the
                        // height.
                        var colorPositions = new float[] { 0.0f, 0.2f, 0.2f, 1.0f };

                        ColorBlend blend = new ColorBlend();
                        blend.Colors = colors;
                        blend.Positions = colorPositions;

                        LinearGradientBrush gradientBrush = new LinearGradientBrush(bounds,
                            System.Drawing.Color.Transparent,
                            System.Drawing.Color.Transparent,
                            LinearGradientMode.Vertical);
                        gradientBrush.InterpolationColors = blend;

                        RibbonControl.FillRoundRectangle(e.Graphics, gradientBrush, bounds, 2);
                        RibbonControl.DrawRoundRectangle(
                            e.Graphics,
                            new Pen(RibbonColors.ReturnOuterRectangleColor()),
                            bounds,
                            2);

                        // The inner border sits one pixel inside the outer one: the box moves by
                        // 1,1 and loses 2 pixels in width and height.
                        bounds.Offset(1, 1);
                        bounds.Width -= 2;
                        bounds.Height -= 2;

                        RibbonControl.DrawRoundRectangle(
                            e.Graphics,
                            new Pen(
                                new LinearGradientBrush(
                                    bounds,
                                    RibbonColors.ReturnInnerRectangleColor(),
                                    System.Drawing.Color.Transparent,
                                    LinearGradientMode.ForwardDiagonal)),
                            bounds,
                            2);
                    }
                    var font = ((TreeView)sender).Font;
                    // The icon is drawn 5 pixels in, and the text area starts after the icon's
                    // width. If there is no image list or key, the error is logged and only the
                    // text is drawn.
                    if (e.Node.ImageKey != null && e.Node.TreeView.ImageList != null)
                    {
                        var icon = e.Node.TreeView.ImageList.Images[e.Node.ImageKey];
                        e.Graphics.DrawImage(icon, e.Bounds.Location.X + 5, e.Bounds.Location.Y + 1);
                        bounds.X += icon.Width;
                        bounds.Width -= icon.Width;
                    }
                    else
                    {
                        Logger.WriteError("Zdjecie z formatek pliku jest puste.Jeden z obiektów do utworzenia zdjęcia ma wartość NULL\n");
                    }
                    e.Graphics.DrawString(
                        (string)e.Node.Tag,
                        font,
                        System.Drawing.Brushes.Black,
                        bounds, sf);
                }
                catch (Exception e1)
                {
                    Logger.WriteError(":\n" + e1.Message);
                }
            }
            else
            {

                var bounds = e.Bounds;
                bounds.Height -= 2;
                bounds.Width -= 2;

                var font = ((TreeView)sender).Font;
                var icon = e.Node.TreeView.ImageList.Images[e.Node.ImageKey];


                // Example: an icon 16 wide, e.Bounds.Left = 20 and e.Bounds.Width = 200 give X =
                // 21 and Width = 200 - 21 - 20 - 3 = 156. The icon is drawn at X, and the text
                // starts at 37 with 140 pixels of width.
                bounds.X = icon.Width + 5;
                bounds.Width = e.Bounds.Width - (icon.Width + 5) - e.Bounds.Left - 3;

                if (e.Node.IsSelected)
                    RibbonControl.RenderSelection(e.Graphics, bounds, 5.0f, true);
                else if (((int)e.State & (int)TreeNodeStates.Hot) > 0)
                {
                    RibbonControl.RenderSelection(e.Graphics, bounds, 5.0f, false);
                }
                else
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
                }


                e.Graphics.DrawImage(icon, bounds.X, e.Bounds.Location.Y);
                bounds.X += icon.Width;
                bounds.Width -= icon.Width;

                e.Graphics.DrawString((string)e.Node.Tag,
                    font,
                    System.Drawing.Brushes.Black,
                    bounds, sf);



                e.Graphics.Flush();
            }
        }
        #region SchowajMenuBoczne
        /// <summary>
        /// Toggles docking. Docking acts only when the panel is currently hosted in a popup. It
        /// hides the popup, moves the panel to the form docked left and brings the panel, then the
        /// splitter, to the front, so the splitter lies beside the panel. The saved width is then
        /// restored from the Tag.
        /// </summary>
        private void ribbonButtonZakotwicz_Click(object sender, EventArgs e)
        {
            ribbonButtonZakotwicz.IsPressed = !ribbonButtonZakotwicz.IsPressed;
            if (ribbonButtonZakotwicz.IsPressed)
            {//zakotwicz


                if (ribbonPanelBoczny.Parent is RibbonPopup)
                {
                    oknoPoP.Hide();
                    ribbonPanelBoczny.Visible = false;
                    ribbonPanelBoczny.Dock = DockStyle.Left;
                    ribbonPanelBoczny.Parent = this;
                    ribbonPanelBoczny.BringToFront();
                    splitter.BringToFront();
                    // int.Parse(Tag.ToString()) accepts both the boxed int stored on undocking and
                    // a numeric string. It throws if the Tag is null or not numeric.
                    ribbonPanelBoczny.Width = int.Parse(ribbonPanelBoczny.Tag.ToString());
                    ribbonPanelBoczny.Visible = true;
                }

            }
            else
            {//Odkotwicz
                // The docked width is saved before the panel moves into a popup, so docking again
                // can restore it.
                ribbonPanelBoczny.Tag = ribbonPanelBoczny.Width;
                SchowajPasekBoczny_Click(ribbonButton1, new EventArgs());
            }
            Refresh();
        }

        /// <summary>
        /// When docked, each call flips ribbonButton1 and the panel's visibility, and restores the
        /// width from the Tag when the panel is shown. When undocked, every call creates a new
        /// popup whose height is two thirds of the form. For example, 900 gives 600 with integer
        /// division. The panel fills the popup, which opens at ribbonButton1.
        /// </summary>
        private void SchowajPasekBoczny_Click(object sender, EventArgs e)
        {
            if (ribbonButtonZakotwicz.IsPressed)
            {

                ribbonButton1.IsPressed = !ribbonButton1.IsPressed;


                ribbonPanelBoczny.Visible = ribbonButton1.IsPressed;
                if (ribbonPanelBoczny.Visible)
                {
                    ribbonPanelBoczny.Width = int.Parse(ribbonPanelBoczny.Tag.ToString());
                    treeViewMenu.Refresh();
                }
                ribbonButton1.Refresh();
            }
            else
            {
                oknoPoP = new frmPopUp();
                oknoPoP.Height = (Height * 2 / 3);
                ribbonPanelBoczny.Parent = oknoPoP;
                ribbonPanelBoczny.Dock = DockStyle.Fill;

                ribbonPanelBoczny.Width = 20;
                ribbonPanelBoczny.ResumeLayout();
                oknoPoP.Popup(ribbonButton1, true);
            }
        }
        #endregion

        /// <summary>
        /// The splitter's Tag is the drag flag: "True" from MouseDown until MouseUp writes "False".
        /// MouseMove resizes only while the flag is "True".
        /// </summary>
        private void splitter_MouseDown(object sender, MouseEventArgs e)
        {
            splitter.Tag = true.ToString();
            this.treeViewMenu.SuspendLayout();
        }

        private void splitter_MouseUp(object sender, MouseEventArgs e)
        {
            splitter.Tag = false.ToString();
            this.treeViewMenu.ResumeLayout();

        }
        /// <summary>
        /// A double-click on the node's own bounds, widened left by the icon width, returns at
        /// once. Otherwise, a double-click within the bounds widened for the Tag text, or anywhere
        /// across the row for a root, expands a collapsed node or collapses an expanded one.
        /// </summary>
        private void treeViewMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Rectangle bounds = treeViewMenu.SelectedNode.Bounds;
            bounds.X = bounds.X - treeViewMenu.ImageList.Images[treeViewMenu.SelectedNode.ImageKey].Width;
            bounds.Width = bounds.Width + treeViewMenu.ImageList.Images[treeViewMenu.SelectedNode.ImageKey].Width;
            if (e.X >= bounds.X && e.X <= bounds.Right && e.Y >= bounds.Y && e.Y <= bounds.Bottom)
                return;
            bounds = this.NodeBounds(treeViewMenu.SelectedNode);
            if (treeViewMenu.SelectedNode.Level == 0)
            {
                bounds.X = 0;
                bounds.Width = treeViewMenu.Width;
            }
            if (e.X >= bounds.X && e.X <= bounds.Right && e.Y >= bounds.Y && e.Y <= bounds.Bottom)
            {
                if (treeViewMenu.SelectedNode.IsExpanded)
                    treeViewMenu.SelectedNode.Toggle();
                else
                    treeViewMenu.SelectedNode.Expand();
            }

        }
        [DebuggerStepThrough]
        private void splitter_MouseMove(object sender, MouseEventArgs e)
        {
            if (splitter.Tag != null)
                if (splitter.Tag.ToString() == true.ToString())
                {
                    // e.X is relative to the splitter, so the width changes by the pointer's
                    // distance from the splitter's centre. For example, a splitter 6 wide and e.X
                    // = 10 make the panel 7 pixels wider.
                    ribbonPanelBoczny.Width = ribbonPanelBoczny.Width + (e.X - splitter.Width / 2);
                    ribbonPanelBoczny.Refresh();
                }
        }
        [DebuggerStepThrough]
        private void treeViewMenu_MouseDown(object sender, MouseEventArgs e)
        {

            // Selects a node only when the point lies within NodeBounds, so the measured Tag text
            // decides the clickable area.
            TreeNode node = ((TreeView)sender).GetNodeAt(e.X, e.Y);
            if (this.NodeBounds(node).Contains(e.X, e.Y))
            {
                ((TreeView)sender).SelectedNode = node;
            }
        }
        /// <summary>
        /// node.Bounds is sized for Text, but the tree paints Tag, so the width is extended by the
        /// measured Tag width plus 6. Shifting by half and then inflating by half on both sides
        /// keeps the left edge and moves the right edge. Example: X = 20, W = 10, tagWidth = 51
        /// give a half of 25, then X = 20 and W = 60. A null node yields an empty rectangle.
        /// </summary>
        private Rectangle NodeBounds(TreeNode node)
        {
            if (node == null)
                return new Rectangle();
            Rectangle bounds = node.Bounds;
            if (node.Tag != null)
            {
                Graphics g = node.TreeView.CreateGraphics();
                int tagWidth = (int)g.MeasureString(node.Tag.ToString(), node.TreeView.Font).Width + 6;
                bounds.Offset(tagWidth / 2, 0);
                bounds = Rectangle.Inflate(bounds, tagWidth / 2, 0);
                g.Dispose();
            }
            return bounds;

        }

        /// <summary>
        /// Otwiera  okno menuGłówge okienka popupowego
        /// </summary>
        /// <param name="sender">Przycicsk otwierający okienko popupowe</param>
        private void ribbonControl_OnPopup(object sender)
        {
            // The sender must be a RibbonControl, or the cast throws. The menu opens at point 5,25
            // of that control, converted to screen coordinates.
            RibbonControl popUp = (RibbonControl)sender;

            oknoMainMenu.Popup(popUp.PointToScreen(new Point(5, 25)), true);
        }
        #endregion

        private void treeViewMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click makes the clicked node the SelectedNode, which the other handlers here
            // read.
            if (e.Button == MouseButtons.Right)
            {
                treeViewMenu.SelectedNode = e.Node;
            }
        }

        #endregion
    }
}
