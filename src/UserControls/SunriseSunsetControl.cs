using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Shows today's sunrise and sunset at the server's location, each with its sun symbol. The
    /// times are taken again when the server's date or location changes.
    /// </summary>
    public class SunriseSunsetControl : UserControl
    {
        private ClientSettings _clientSettings = ClientSettings.Instance;
        private Image _imgSunrise = Properties.Resources.sun_up_16;
        private Image _imgSunset = Properties.Resources.sun_down_16;
        private string _sunriseText = "";
        private string _sunsetText = "";
        /// <summary>
        /// Server date the shown times belong to; MinValue until the first refresh.
        /// </summary>
        private DateTime _shownDate = DateTime.MinValue;
        private Timer _dayTimer;
        /// <summary>
        /// The server whose location changes are followed; null until InitAndRefresh.
        /// </summary>
        private Server _server;
        private IContainer components;

        public SunriseSunsetControl()
        {
            this.components = new Container();
            this._dayTimer = new Timer(this.components);
            // Checked once a minute, so the new day's times appear at most a minute after
            // midnight.
            this._dayTimer.Interval = 60000;
            this._dayTimer.Tick += new EventHandler(_dayTimer_Tick);

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            this.Size = new Size(150, 22);
        }

        /// <summary>
        /// Reads today's times from the server and keeps them current from then on.
        /// </summary>
        public void InitAndRefresh()
        {
            RefreshTimes();
            _dayTimer.Enabled = true;
            // A new location (saved in Options) gives other times at once.
            _server = Server.Instance;
            _server.OnLocationChange += new ServerGeneralHandler(_server_OnLocationChange);
        }

        void _server_OnLocationChange()
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new ServerGeneralHandler(RefreshTimes));
            else
                RefreshTimes();
        }

        private void RefreshTimes()
        {
            try
            {
                Server server = Server.Instance;
                DateTime today = server.ServerNow.Date;

                _sunriseText = _clientSettings.GetTimeString(server.GetSunrise(today, 0));
                _sunsetText = _clientSettings.GetTimeString(server.GetSunset(today, 0));
                _shownDate = today;
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when calculating sunrise and sunset", ex);
            }
            this.Invalidate();
        }

        void _dayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Server.Instance.ServerNow.Date != _shownDate)
                    RefreshTimes();
            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when refreshing sunrise and sunset", ex);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Two halves: sunrise on the left, sunset on the right, each an icon and its time.
            int half = this.Width / 2;
            DrawTime(e.Graphics, _imgSunrise, _sunriseText, 0);
            DrawTime(e.Graphics, _imgSunset, _sunsetText, half);
        }

        private void DrawTime(Graphics g, Image img, string text, int left)
        {
            int imgTop = (this.Height - img.Height) / 2;
            g.DrawImage(img, left + 2, imgTop, img.Width, img.Height);

            Rectangle rc = new Rectangle(left + img.Width + 5, 0, this.Width / 2 - img.Width - 5, this.Height);
            TextRenderer.DrawText(g, text, this.Font, rc, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _server != null)
                _server.OnLocationChange -= new ServerGeneralHandler(_server_OnLocationChange);
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
