/*
 * Owner-draws each item of a checked list box, painting its checkbox, background, text and focus
 * rectangle. It chooses between visual-style and classic checkbox drawing, and between GDI+ and
 * GDI text. OnDrawItem measures the glyph into idealCheckSize and lays out the check and text
 * rectangles, mirrored for right-to-left. It then picks colours from selection and enabled state.
 * ConvertFromButtonState turns the ButtonState flags built there into the CheckBoxState that
 * CheckBoxRenderer needs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace RalneNex.OknaDialogowe.OknoPunktyPomiarowe
{
    class CheckedListBoxDraw : System.Windows.Forms.CheckedListBox
    {
        public event DrawItemEventHandler DrawItemOverride;
        /// <summary>
        /// Draws the whole item without calling the base drawing; the glyph size is measured on
        /// every call before any layout uses it.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative font height falls back to the default control font before any size is
            // derived from it.
            if (this.Font.Height < 0)
            {
               Font = Control.DefaultFont;
            }

            // A negative index means there is no item to draw, so nothing is painted.
            if (e.Index < 0)
            {
                return;
            }

            object item;

            // An index past the item count leaves item null and the box unchecked.
            if (e.Index < Items.Count)
            {
                item = Items[e.Index];
            }
            else
            {
                item = null;
            }

            Rectangle bounds = e.Bounds;
            int dy = 1;
            // Row height used to centre the checkbox: the font height plus 1 px above and below.
            int itemHeight = this.Font.Height + 2 * dy;

            ButtonState buttonState = ButtonState.Normal;
            if (this.flat == true)
            {
                buttonState |= ButtonState.Flat;
            }

            int index = e.Index;
            int count = this.Items.Count;

            if (index < count && this.GetItemChecked(index))
            {
                buttonState |= ButtonState.Checked;
            }

            // With visual styles the glyph size depends on the state, so it is measured for the
            // same state that is later drawn.
            if (Application.RenderWithVisualStyles)
            {
                System.Windows.Forms.VisualStyles.CheckBoxState state
                = this.ConvertFromButtonState(buttonState, false, (e.State & DrawItemState.HotLight)
                == DrawItemState.HotLight);

                this.idealCheckSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, state).Width;
            }
            else
            {
                // Without visual styles the renderer reports the classic glyph size instead.
                this.idealCheckSize = System.Windows.Forms.CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal).Width;
            }

            // Centres the glyph in the row and clamps it to the item bounds. Font height 15 gives
            // a 17 px row, so a 13 px glyph sits 2 px down; in a 12 px high item it moves to 12 −
            // 13 = −1.
            int dCheckY = Math.Max((itemHeight - this.idealCheckSize) / 2, 0);
            if (dCheckY + idealCheckSize > bounds.Height)
            {
                dCheckY = bounds.Height - idealCheckSize;
            }

            // Checkbox

            Rectangle checkRectangle
                = new Rectangle(bounds.X + dy,
                                bounds.Y + dCheckY,
                                this.idealCheckSize,
                                this.idealCheckSize);

            if (this.RightToLeft == RightToLeft.Yes)
            {
                checkRectangle.X = bounds.X + bounds.Width - this.idealCheckSize - dy;
            }

            if (Application.RenderWithVisualStyles)
            {
                System.Windows.Forms.VisualStyles.CheckBoxState state
                    = this.ConvertFromButtonState(buttonState, false, (e.State & DrawItemState.HotLight)
                    == DrawItemState.HotLight);

                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(e.Graphics,
                                                                   new Point(checkRectangle.X, checkRectangle.Y),
                                                                   state);
            }
            else
            {
                ControlPaint.DrawCheckBox(e.Graphics, checkRectangle, buttonState);
            }

            // The text takes the width left after the glyph and 2 px; in right-to-left the same
            // width starts at the left edge, so it ends just before the checkbox.
            Rectangle textRectangle = new Rectangle(bounds.X + this.idealCheckSize + dy * 2,
                                                    bounds.Y,
                                                    bounds.Width - (this.idealCheckSize + dy * 2),
                                                    bounds.Height);

            if (this.RightToLeft == RightToLeft.Yes)
            {
                textRectangle.X = bounds.X;
            }
            // Text
            string drawText = "";

            // textColor is the colour that fills the item rectangle, and textBackground is the
            // colour of the text; with SelectionMode.None the control's own colours replace the
            // event's.
            Color textColor = (this.SelectionMode != SelectionMode.None) ? e.BackColor : this.BackColor;
            Color textBackground = (this.SelectionMode != SelectionMode.None) ? e.ForeColor : this.ForeColor;

            if (!this.Enabled)
            {
                textBackground = SystemColors.GrayText;
            }

            Font drawFontToUse = this.Font;

            drawText = this.GetItemText(item);

            // Selection changes colours only when selection is possible: enabled gives a Highlight
            // fill with HighlightText text, and disabled gives an InactiveBorder fill with
            // GrayText text.
            if ((this.SelectionMode != SelectionMode.None) && ((e.State & DrawItemState.Selected) == DrawItemState.Selected))
            {
                if (this.Enabled)
                {
                    textColor = SystemColors.Highlight;
                    textBackground = SystemColors.HighlightText;
                }
                else
                {
                    textColor = SystemColors.InactiveBorder;
                    textBackground = SystemColors.GrayText;
                }
            }

            using (Brush brush = new SolidBrush(textColor))
            {
                e.Graphics.FillRectangle(brush, textRectangle);
            }

            // The text is inset 1 px from the left, and its height is 2 px shorter than the text
            // area.
            Rectangle stringBounds
                = new Rectangle(textRectangle.X + 1,
                                textRectangle.Y,
                                textRectangle.Width - 1,
                                textRectangle.Height - (dy) * 2);

            if (this.UseCompatibleTextRendering)
            {
                using (StringFormat stringFormat = new StringFormat())
                {
                    if (this.UseTabStops)
                    {
                        // Tab stops fall every 3.6 font heights. When the checkbox indent is
                        // smaller than one step, the first stop is shortened by it, so tabs line
                        // up as if measured from the item's left edge. Font height 15 gives 54 px
                        // steps, and a 13 px glyph gives a first stop of 54 − 15 = 39.
                        float charWidth = 3.6f * this.Font.Height;
                        float[] tabs = new float[15];
                        float first = -(this.idealCheckSize + dy * 2);
                        for (int i = 0; i < tabs.Length; i++)
                        {
                            tabs[i] = charWidth;
                        }
                        if (Math.Abs(first) < charWidth)
                        {
                            tabs[0] = charWidth + first;
                        }
                        else
                        {
                            tabs[0] = charWidth;
                        }

                        stringFormat.SetTabStops(0.0f, tabs);
                    }

                    else if (this.UseCustomTabOffsets)
                    {
                        float[] ints = new float[this.CustomTabOffsets.Count];
                        this.CustomTabOffsets.CopyTo(ints, 0);
                        stringFormat.SetTabStops(0.0f, ints);
                    }

                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    }
                    // The text stays on one line with no ellipsis, so text wider than the
                    // rectangle is cut.
                    stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
                    stringFormat.Trimming = StringTrimming.None;

                    using (SolidBrush textBrush = new SolidBrush(textBackground))
                    {
                        e.Graphics.DrawString(drawText, drawFontToUse, textBrush, stringBounds, stringFormat);
                    }
                }
            }
            else
            {
                TextFormatFlags flags = TextFormatFlags.Default;
                // NoPrefix keeps an ampersand as plain text instead of underlining the next
                // character.
                flags |= TextFormatFlags.NoPrefix;

                // No stop positions are passed on this path, so either tab option only turns on
                // tab expansion.
                if (this.UseTabStops || this.UseCustomTabOffsets)
                {
                    flags |= TextFormatFlags.ExpandTabs;
                }

                if (this.RightToLeft == RightToLeft.Yes)
                {
                    flags |= TextFormatFlags.RightToLeft;
                    flags |= TextFormatFlags.Right;
                }

                TextRenderer.DrawText(e.Graphics, drawText, drawFontToUse, stringBounds, textBackground, flags);
            }

            //Focus rect

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus
                && ((e.State & DrawItemState.NoFocusRect) != DrawItemState.NoFocusRect)
                )
            {
                // Drawn only when the item has focus and focus rectangles are not suppressed, and
                // only over the text area.
                ControlPaint.DrawFocusRectangle(e.Graphics, textRectangle, textBackground, textColor);
            }
        }

        /// <summary>
        /// Glyph width from the latest measurement in OnDrawItem.
        /// </summary>
        int idealCheckSize;
        bool flat = false;

        /// <summary>
        /// The group comes from mixed first, then checked, then unchecked; within a group Pushed
        /// wins over Inactive, and Inactive wins over hot. For example, Checked | Inactive with
        /// isHot true gives CheckedDisabled.
        /// </summary>
        internal System.Windows.Forms.VisualStyles.CheckBoxState ConvertFromButtonState(ButtonState state, bool isMixed, bool isHot)
        {
            if (isMixed)
            {
                if ((state & ButtonState.Pushed) == ButtonState.Pushed)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed;
                }
                else if ((state & ButtonState.Inactive) == ButtonState.Inactive)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.MixedDisabled;
                }
                else if (isHot)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot;
                }
                else
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal;
                }
            }
            else if ((state & ButtonState.Checked) == ButtonState.Checked)
            {
                if ((state & ButtonState.Pushed) == ButtonState.Pushed)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed;
                }
                else if ((state & ButtonState.Inactive) == ButtonState.Inactive)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled;
                }
                else if (isHot)
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot;
                }
                else
                {
                    return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                }
            }
            else if ((state & ButtonState.Pushed) == ButtonState.Pushed)
            {
                return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed;
            }
            else if ((state & ButtonState.Inactive) == ButtonState.Inactive)
            {
                return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled;

            }
            else if (isHot)
            {
                return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot;
            }
            else
            {
                return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            }
        }
    }
}
