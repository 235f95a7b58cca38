/*
 * Draws a list entry from three values: the label text, the Active flag, and a hover flag kept by
 * the mouse enter and leave handlers. Each change to any of them invalidates the control, and
 * OnPaint redraws it from scratch: first the background, then the optional frame, then the text.
 * Setting Active to its current value queues no repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// A clickable entry of a list showing LabelText. The Active entry is drawn highlighted and
    /// bold; the entry under the pointer gets a light frame.
    /// </summary>
    public class HighlightControl : UserControl
    {
        private string _labelText = "";
        private bool _active = false;
        private bool _hover = false;

        public HighlightControl()
        {
            // ResizeRedraw repaints the whole control on resize, because the frame and the text
            // rectangle depend on Width and Height.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Cursor = Cursors.Hand;
            this.BackColor = SystemColors.Window;
            this.Size = new Size(200, 22);
            this.Margin = new Padding(3, 1, 3, 1);
        }

        public string LabelText
        {
            get { return _labelText; }
            set
            {
                // Null becomes empty, so OnPaint has a string to draw.
                _labelText = value ?? "";
                this.Invalidate();
            }
        }

        public bool Active
        {
            get { return _active; }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // One pixel smaller than the control because DrawRectangle draws its outline inside
            // Width+1 by Height+1; a 200x22 control gets a frame from 0,0 to 199,21.
            Rectangle rc = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            Color textColor = this.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            Font font = this.Font;

            if (_active)
            {
                using (Brush b = new SolidBrush(SystemColors.Highlight))
                    e.Graphics.FillRectangle(b, rc);
                textColor = SystemColors.HighlightText;
                // This bold copy is made anew on each paint and is disposed at the end of OnPaint.
                font = new Font(this.Font, FontStyle.Bold);
            }
            else
            {
                // Uses the full size, not rc, so the last row and column are filled too.
                using (Brush b = new SolidBrush(this.BackColor))
                    e.Graphics.FillRectangle(b, new Rectangle(0, 0, this.Width, this.Height));
            }

            if (_hover)
            {
                using (Pen p = new Pen(SystemColors.HotTrack))
                    e.Graphics.DrawRectangle(p, rc);
            }

            // The text starts 6 px from the left and is clipped 2 px before the right edge; in a
            // 200 px control it runs from x 6 to x 198.
            Rectangle textRect = new Rectangle(6, 0, this.Width - 8, this.Height);
            // NoPrefix draws an ampersand as itself rather than as an underline marker, and
            // EndEllipsis cuts long labels with an ellipsis.
            TextRenderer.DrawText(e.Graphics, _labelText, font, textRect, textColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            // Only the bold copy is disposed; this.Font belongs to the control.
            if (font != this.Font)
                font.Dispose();

            base.OnPaint(e);
        }
    }
}
