/*
 * Base for the list controls: a header with text and image, a scrolling top-down panel of items
 * that subclasses fill, and separator lines drawn in Paint. Subclasses call pnlItems_Resize after
 * changing items so each item spans the panel width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class BaseListControl : UserControl
    {
        protected ClientSettings _clientSettings;

        #region Constructors and Destructors

        public BaseListControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _clientSettings = ClientSettings.Instance;
            }
        }

        #endregion Constructors and Destructors

        #region Properties

        protected string HeaderText
        {
            get
            {
                return lblHeader.Text;
            }

            set
            {
                lblHeader.Text = value;
            }
        }

        protected Image HeaderImage
        {
            get
            {
                return picHeader.Image;
            }

            set
            {
                picHeader.Image = value;
            }
        }

        #endregion Properties

        #region Methods

        protected void pnlItems_Resize(object sender, EventArgs e)
        {
            try
            {
                pnlItems.SuspendLayout();

                // Example: a panel 388 pixels wide gives each item 363 pixels. The 25 pixels left
                // over keep the items clear of the vertical scroll bar.
                foreach (Control c in pnlItems.Controls)
                    c.Width = pnlItems.Width - 25;
            }
            finally
            {
                pnlItems.ResumeLayout();
            }
        }

        private void BaseListControl_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(SystemColors.ControlDark);
            // Draws two separators, one 3 pixels above the bottom of the header and one 3 pixels
            // above the control's bottom edge. Both stop where the right margin panel begins, so
            // at the default size they run from 0 to 388.
            e.Graphics.DrawLine(p, 0, pnlTop.Height - 3, Width - pnlRight.Width, pnlTop.Height - 3);
            e.Graphics.DrawLine(p, 0, Height - 3, Width - pnlRight.Width, Height - 3);
        }

        #endregion Methods
    }
}
