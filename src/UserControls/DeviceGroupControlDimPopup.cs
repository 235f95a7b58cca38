/*
 * Small borderless dialog for picking a dim level: the track bar value times ten gives a
 * percentage, Send closes with OK, and the caller then reads DimLevel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DeviceGroupControlDimPopup : Form
    {
        /// <summary>
        /// Starts at 50 to match the track bar's starting value of 5, for when the user never
        /// scrolls.
        /// </summary>
        private int _dimLevel = 50;

        public DeviceGroupControlDimPopup()
        {
            InitializeComponent();
        }

        public int DimLevel
        {
            get
            {
                return _dimLevel;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // A track bar value of 7 gives 70 and shows "70%".
            _dimLevel = trackBar1.Value * 10;
            lblDimPercent.Text = _dimLevel.ToString() + "%";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Hiding ends ShowDialog with the OK result set above.
            this.Visible = false;
        }

        private void DeviceGroupControlDimPopup_Paint(object sender, PaintEventArgs e)
        {
            Rectangle borderRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawRectangle(new Pen(SystemColors.ControlLight), borderRect);
        }
    }
}
