/*
 * Paints a heading text at the top left and a two-pixel etched line from just after the text to
 * the right edge. Changes to the text or the font invalidate the control, so the text width and
 * the line position are measured again at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Section heading: the text followed by a horizontal line to the right edge of the control.
    /// </summary>
    public class LineLabelControl : UserControl
    {
        public LineLabelControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.TabStop = false;
            this.Size = new Size(200, 15);
        }

        /// <summary>
        /// These attributes make the designer show and save Text, which UserControl otherwise
        /// hides.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            string text = this.Text ?? "";
            int textWidth = 0;
            if (text.Length > 0)
            {
                TextRenderer.DrawText(e.Graphics, text, this.Font, new Point(0, 0), this.ForeColor);
                textWidth = TextRenderer.MeasureText(e.Graphics, text, this.Font).Width;
            }

            // The line sits at the middle of the text height; e.g. a 13 px font gives y = 7.
            int y = (this.Font.Height + 1) / 2;
            // The line starts 2 px after the text, or at x 0 when there is no text; if the text
            // fills the width, x reaches Width and no line is drawn.
            int x = textWidth > 0 ? textWidth + 2 : 0;
            if (x < this.Width)
            {
                using (Pen p = new Pen(SystemColors.ControlDark))
                {
                    // The dark line with the light one just below it gives an etched look.
                    e.Graphics.DrawLine(p, x, y, this.Width, y);
                }
                using (Pen p = new Pen(SystemColors.ControlLightLight))
                {
                    e.Graphics.DrawLine(p, x, y + 1, this.Width, y + 1);
                }
            }
        }
    }
}
