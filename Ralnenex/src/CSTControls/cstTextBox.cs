/*
 * Wraps a borderless multiline WinForms TextBox inside a UserControl that paints its own solid
 * one-pixel border in a settable color. The inner box is inset three pixels on each side at
 * construction and on resize, which leaves room for the border. Text, selection, alignment, color,
 * undo and focus members read and write the inner box directly. The inner box's focus and key
 * events are re-raised as the wrapper's own events, and its text changes are reported through
 * OnTextChange with the wrapper as sender.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CSTControls
{
    [DebuggerStepThrough()]
    public class cstTextBox : UserControl
    {
        private IContainer components;
        private TextBox baseTextBox;

        /// <summary>
        /// UserPaint makes OnPaint draw the control, and DoubleBuffer draws it off screen first.
        /// The text is cleared after InitializeComponent because that method seeds the inner box
        /// with placeholder text. With the 78 by 17 size set there, the inner box becomes 72 by 11
        /// at position 3,3.
        /// </summary>
        public cstTextBox()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            baseTextBox.Text = "";
            baseTextBox.Left = 3;
            baseTextBox.Top = 3;
            baseTextBox.Height = this.Height - 6;
            baseTextBox.Width = this.Width - 6;
        }
        [DebuggerStepThrough()]
        protected override void OnPaint(PaintEventArgs e)
        {
            int wnd = 1 ;
            // Draws all four edges one pixel wide in the same color around the full client
            // rectangle, then lets the base class raise Paint.
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(0, 0, this.Width, this.Height), _BorderColor, wnd, ButtonBorderStyle.Solid, _BorderColor, wnd, ButtonBorderStyle.Solid, _BorderColor, wnd, ButtonBorderStyle.Solid, _BorderColor, wnd, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
        public int TextLength
        {
            get { return baseTextBox.TextLength; }
        }
        public int MaxLength
        {
            get { return baseTextBox.MaxLength; }
            set { baseTextBox.MaxLength = value; }
        }
        public HorizontalAlignment TextAlign
        {
            get { return baseTextBox.TextAlign; }
            set { baseTextBox.TextAlign = value; }
        }
        /// <summary>
        /// Setting Text fires the inner box's TextChanged and so OnTextChange. The base Control
        /// text is never set, so the wrapper's inherited TextChanged event does not fire from here.
        /// </summary>
        public override string Text
        {
            get { return baseTextBox.Text; }
            set { baseTextBox.Text = value; }
        }
        public bool Multiline
        {
            get { return baseTextBox.Multiline; }
            set { baseTextBox.Multiline = value; }
        }
        public string SelectedText
        {
            get { return baseTextBox.SelectedText; }
            set { baseTextBox.SelectedText = value; }
        }
        public int SelectionLength
        {
            get { return baseTextBox.SelectionLength; }
            set { baseTextBox.SelectionLength = value; }
        }
        public int SelectionStart
        {
            get { return baseTextBox.SelectionStart; }
            set { baseTextBox.SelectionStart = value; }
        }
        /// <summary>
        /// Reads and writes the inner box's color, so the SystemColors.Window assignment in
        /// InitializeComponent colors the text area.
        /// </summary>
        public override Color BackColor
        {
            [DebuggerStepThrough()]
            get { return baseTextBox.BackColor; }
            set { baseTextBox.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return baseTextBox.ForeColor; }
            set { baseTextBox.ForeColor = value; }
        }

        public void SelectAll()
        {
            baseTextBox.SelectAll();
        }

        public bool CanUndo
        {
            get { return baseTextBox.CanUndo; }
        }
        /// <summary>
        /// Reports whether the inner box holds focus, so callers see focus in the text area.
        /// </summary>
        public override bool Focused
        {
            get { return baseTextBox.Focused; }
        }

        public void Undo()
        {
            baseTextBox.Undo();
        }
        /// <summary>
        /// Stays red until a caller sets BorderColor. The setter does not invalidate, so a new
        /// color shows only on the next repaint.
        /// </summary>
        private Color _BorderColor = Color.Red;
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; }
        }

        private void cstTextBox_Paint(object sender, PaintEventArgs e)
        {
            baseTextBox.Font = this.Font;
            baseTextBox.Top = 1;
            baseTextBox.Left = 1;
            baseTextBox.Height = this.Height - 3;
            baseTextBox.Width = this.Width - 3;
        }

        private void cstTextBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Keeps a three-pixel margin on every side. Left and Top stay at 3, so subtracting 6
        /// leaves 3 pixels on the right and bottom too: a 100 by 20 control gives a 94 by 14 inner
        /// box.
        /// </summary>
        private void cstTextBox_Resize(object sender, EventArgs e)
        {
            baseTextBox.Width = this.Width - 6;
            baseTextBox.Height = this.Height - 6;
        }

        /// <summary>
        /// Re-raises the inner box's focus through the wrapper's OnGotFocus, so handlers on the
        /// wrapper's GotFocus see focus in the text area. The key and LostFocus handlers below pass
        /// the same event args on in the same way.
        /// </summary>
        private void baseTextBox_GotFocus(object sender, EventArgs e)
        {
            this.OnGotFocus(e);
        }

        private void baseTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPress(e);
        }

        private void baseTextBox_TextChanged(object sender, EventArgs e)
        {
            // The sender is the wrapper, not the inner TextBox. The null check skips raising the
            // event when nobody has subscribed.
            if (OnTextChange != null) { OnTextChange(this, e); } 
        }

        private void baseTextBox_LostFocus(object sender, EventArgs e)
        {
            this.OnLostFocus(e);
        }

        private void baseTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUp(e);
        }

        private void baseTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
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
        /// The inner box has no native border, so only the painted one shows. Multiline lets its
        /// height follow the control rather than the font.
        /// </summary>
        private void InitializeComponent()
        {
            this.baseTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // baseTextBox
            // 
            this.baseTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.baseTextBox.Location = new Point(0, 0);
            this.baseTextBox.Multiline = true;
            this.baseTextBox.Name = "baseTextBox";
            this.baseTextBox.Size = new Size(75, 15);
            this.baseTextBox.TabIndex = 0;
            this.baseTextBox.Text = "textBox1";
            this.baseTextBox.LostFocus += new EventHandler(this.baseTextBox_LostFocus);
            this.baseTextBox.GotFocus += new EventHandler(this.baseTextBox_GotFocus);
            this.baseTextBox.KeyUp += new KeyEventHandler(this.baseTextBox_KeyUp);
            this.baseTextBox.KeyPress += new KeyPressEventHandler(this.baseTextBox_KeyPress);
            this.baseTextBox.TextChanged += new EventHandler(this.baseTextBox_TextChanged);
            this.baseTextBox.KeyDown += new KeyEventHandler(this.baseTextBox_KeyDown);
            // 
            // cstTextBox
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.baseTextBox);
            this.Name = "cstTextBox";
            this.Size = new Size(78, 17);
            this.Resize += new EventHandler(this.cstTextBox_Resize);
            this.KeyUp += new KeyEventHandler(this.cstTextBox_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public delegate void TextChangedHandler(object cstTextBox, EventArgs e);
        /// <summary>
        /// Raised for every change of the inner box's text, including changes made through the Text
        /// property.
        /// </summary>
        public event TextChangedHandler OnTextChange;


        public string currentText = "";
    }
}
