/*
 * Shows a 16x16 help symbol whose tip text is held by a ToolTip in the control's own components
 * container. Setting HelpHeader or HelpBody stores the text, with null turned into empty, and
 * registers it again with the tip through UpdateToolTip. A click shows the body below the icon on
 * demand, leaving the control hides it, and painting centers the image. Disposing the control
 * disposes the container, and the tip with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// A small help symbol next to a field. Pointing at it or clicking it shows HelpHeader as the
    /// title and HelpBody as the text of a tip.
    /// </summary>
    public class HelpIcon : UserControl
    {
        private string _helpHeader = "";
        private string _helpBody = "";
        private ToolTip _toolTip;
        private Image _image = Properties.Resources.Help_16;
        private IContainer components;

        public HelpIcon()
        {
            this.components = new Container();
            // Created in the container so that Dispose(bool) releases the tip along with the
            // control.
            this._toolTip = new ToolTip(this.components);
            // A tip stays up for up to 30 seconds; OnClick reuses this value as the duration of
            // the tip it shows.
            this._toolTip.AutoPopDelay = 30000;
            this._toolTip.InitialDelay = 300;
            // Lets the tip appear even when the form holding the icon is not the active window.
            this._toolTip.ShowAlways = true;

            // The transparency style is needed for the Color.Transparent background set next.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            this.BackColor = Color.Transparent;
            this.Size = new Size(16, 16);
        }

        public string HelpHeader
        {
            get { return _helpHeader; }
            set
            {
                _helpHeader = value ?? "";
                UpdateToolTip();
            }
        }

        public string HelpBody
        {
            get { return _helpBody; }
            set
            {
                _helpBody = value ?? "";
                UpdateToolTip();
            }
        }

        private void UpdateToolTip()
        {
            // ToolTipTitle is a property of the whole ToolTip, not of one control, so it is set on
            // every update.
            _toolTip.ToolTipTitle = _helpHeader;
            _toolTip.SetToolTip(this, _helpBody);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Shown below the icon until the pointer leaves it.
            _toolTip.Show(_helpBody, this, 0, this.Height, _toolTip.AutoPopDelay);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _toolTip.Hide(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image img = _image;
            // Centered; a 20x20 control draws the 16x16 image at 2,2.
            e.Graphics.DrawImage(img, (this.Width - img.Width) / 2, (this.Height - img.Height) / 2, img.Width, img.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
