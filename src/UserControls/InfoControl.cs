/*
 * Shows a header-and-body message panel with an icon, growing or shrinking its own height to fit
 * the text, either at once or in small animated steps. New text first goes into a set of hidden
 * labels, which are measured to find the target height. The visible labels are refreshed only when
 * the resize finishes, or immediately in forced mode. A 25 ms timer drives the animation, and a
 * second one-shot timer hides the message after a set duration. Host code can follow size changes
 * through OnHeightChanged, raised per step, and OnResizeDone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    public class InfoControl : System.Windows.Forms.UserControl
    {
        #region Events
        public delegate void InfoControlResizeHandler();
        public event InfoControlResizeHandler OnHeightChanged;
        public event InfoControlResizeHandler OnResizeDone;
        #endregion

        #region Initialization
        public InfoControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The minimum height and border allowance are overwritten with display-scaled values,
            // so each instance holds scaled numbers from here on.
            ClientSettings c = ClientSettings.Instance;
            MINHEIGHT = c.ScaledPixels(MINHEIGHT);
            BORDEROFFSET = c.ScaledPixels(BORDEROFFSET);

            _targetHeight = MINHEIGHT;

            // prepare collapse/expand timer
            picIcon.Image = _icon.ToBitmap();
            _collapseExpandTimer.Enabled = false;
            // A short interval keeps the animation smooth. One step of 1 or 3 pixels is taken per
            // tick.
            _collapseExpandTimer.Interval = 25;
            _collapseExpandTimer.Tick += new EventHandler(_collapseExpandTimer_Tick);

            _durationTimer.Enabled = false;
            _durationTimer.Interval = _duration;
            _durationTimer.Tick += new EventHandler(_durationTimer_Tick);
        }
        #endregion

        #region Properties
        public string TextHeader
        {
            get { return _header; }
            set
            {
                _header = value;
                lblHeaderHidden.Text = _header;
                DoSizeControls();
            }
        }

        public string TextBody
        {
            get { return _body; }
            set
            {
                _body = value;
                lblBodyHidden.Text = _body;
                DoSizeControls();
            }
        }

        public Icon IconToShow
        {
            get { return _icon; }
            set
            {
                // ignore nulls
                if (value != null)
                    _icon = value;
            }
        }
        #endregion

        #region Public Methods
        /// <param name="iconToShow">Defines which icon to show: Error/Info/None</param>
        public void ShowMsg(string header, string body, Icon iconToShow, 
                            bool forceShow, int duration)
        {
            // This overload is the only one that lets the caller choose forced mode and a duration
            // together. The other two each fix one of these values.
            DoShowMsg(header, body, iconToShow, forceShow, true, duration);
        }

        /// <param name="iconToShow">Defines which icon to show: Error/Info</param>
        public void ShowMsg(string header, string body, Icon iconToShow,
                            int duration)
        {
            DoShowMsg(header, body, iconToShow, false, true, duration);
        }

        /// <param name="iconToShow">Defines which icon to show: Error/Info</param>
        public void ShowMsg(string header, string body, Icon iconToShow,
                            bool forceShow)
        {
            // useDuration is false here, so the 5000 value is stored but never starts the hide
            // timer, and the message stays until HideMsg is called.
            DoShowMsg(header, body, iconToShow, forceShow, false, 5000);
        }

        private void DoShowMsg(string header, string body, Icon iconToShow,
                            bool forceShow, bool useDuration, int duration)
        {
            // Any pending auto-hide from an earlier message is stopped, so it cannot hide the new
            // one.
            _durationTimer.Enabled = false;

            _useDuration = useDuration;
            _duration = duration;
            // The mode must be set before the text properties, because each text setter already
            // calls DoSizeControls, which reads it.
            _forceShowHide = forceShow;
            // A null icon is ignored by the property, so the previous icon stays.
            IconToShow = iconToShow;
            TextHeader = header;
            TextBody = body;

            DoSetLabels();
            DoSizeControls();
        }

        public void HideMsg() { HideMsg(false); }
        public void HideMsg(bool forceHide)
        {
            _forceShowHide = forceHide;
            // Empty header and body give a target height of 0, so the control collapses, animated
            // or at once depending on forceHide.
            TextHeader = "";
            TextBody = "";
        }
        #endregion

        #region Private Methods
        private void DoSizeControls()
        {
            // The size is taken from the hidden labels, which already hold the new text, while the
            // visible labels may still show the old text. For example, with both labels 13 pixels
            // tall, 13 + 13 + a border allowance of 15 gives 41. With only a header, 28 is raised
            // to the minimum of 32, using unscaled values.
            int height = 0;

            if (lblHeaderHidden.Text.Length > 0) { height += lblHeaderHidden.Height; }
            if (lblBodyHidden.Text.Length > 0) { height += lblBodyHidden.Height; }

            flowLayoutPanelHidden.Height = height;
            flowLayoutPanelOut.Height = height;

            height += BORDEROFFSET;

            if (height < MINHEIGHT) { height = MINHEIGHT; }

            _targetHeight = height;

            if (lblHeaderHidden.Text.Length == 0 &&
                lblBodyHidden.Text.Length == 0)
            {
                // With no text at all the control collapses fully instead of keeping the minimum
                // height.
                _targetHeight = 0;
            }

            if (_forceShowHide)
            {
                this.Height = _targetHeight;
                DoSetLabels();

                // The auto-hide starts only when something is shown. A collapse to 0 never
                // schedules another hide.
                if (_useDuration && _targetHeight > 0)
                {
                    _durationTimer.Interval = _duration;
                    _durationTimer.Enabled = true;
                }
                else { _durationTimer.Enabled = false; }
                
                if (OnHeightChanged != null) { OnHeightChanged(); }
                if (OnResizeDone != null) { OnResizeDone(); }
            }
            else
            {
                // A running animation simply picks up the new _targetHeight, so it is never
                // restarted.
                if (!_collapseExpandTimer.Enabled)
                    _collapseExpandTimer.Enabled = true;
            }
        }

        private void DoSetLabels()
        {
            picIcon.Image = _icon.ToBitmap();
            lblHeaderOut.Text = _header;
            lblBodyOut.Text = _body;
        }
        #endregion

        #region Events
        void _collapseExpandTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped at the start of each tick and restarted only while the height
            // still differs from the target, so it stops itself when done.
            _collapseExpandTimer.Enabled = false;
            int offset = 1;

            // Steps are 3 pixels while more than 5 remain and 1 pixel after that, so the height
            // lands exactly on the target without overshooting. For example, growing from 0 to 41
            // takes 12 steps to reach 36, then 5 single steps, which is 17 ticks of about 25 ms.
            if (Math.Abs(_targetHeight - Height) > 5) { offset = 3; }
            if (_targetHeight <= Height) { offset *= -1; }

            if (_targetHeight == Height)
            {
                // The visible labels get the new text only now, once the height fits it.
                DoSetLabels();
                if (_useDuration && _targetHeight > 0) 
                {
                    _durationTimer.Interval = _duration;
                    _durationTimer.Enabled = true;
                }
                else { _durationTimer.Enabled = false;  }

                if (OnResizeDone != null) { OnResizeDone(); }
            }
            else
            {
                // A height change raises Resize, but the Resize handler ignores it because the
                // width is unchanged.
                Height += offset;
                _collapseExpandTimer.Enabled = true;

                if (OnHeightChanged != null) { OnHeightChanged(); }

                this.Refresh(); // smoother animation
            }
        }

        void _durationTimer_Tick(object sender, EventArgs e)
        {
            _durationTimer.Enabled = false;
            // The hide uses the same mode, forced or animated, as the message that was shown.
            if (_useDuration) { HideMsg(_forceShowHide); }
        }

        private void InfoControl_Resize(object sender, System.EventArgs e)
        {
            // Only width changes re-measure the text. Reacting to height changes would fire on
            // every animation step.
            if (Width != _lastUsedWidth) 
            {
                _lastUsedWidth = Width;
                DoSizeControls();
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            DoDrawBorder(e);
        }

        private void flowLayoutPanelOut_Paint(object sender, PaintEventArgs e)
        {
            DoDrawBorder(e);
        }

        private void DoDrawBorder(PaintEventArgs e)
        {
            // Draw bottom border
            int y = this.Height - 2;
            // The pen's colour is set on every draw, and this shared pen is used by both paint
            // handlers.
            _p.Color = System.Drawing.SystemColors.ControlDark;
            e.Graphics.DrawLine(_p, 0, y, panel1.Width, y);
        }
        #endregion

        #region Private Member Variables
        int MINHEIGHT = 32;
        int BORDEROFFSET = 15;
        private bool _useDuration;

        private Icon _icon = SystemIcons.Information;
        private string _header = "Header";
        private string _body = "Body";
        private bool _forceShowHide = true;
        private int _targetHeight;

        private Pen _p = new Pen(System.Drawing.SystemColors.ActiveBorder);

        private int _lastUsedWidth;
        private System.Windows.Forms.Timer _collapseExpandTimer = new Timer();

        /// <summary>
        /// Defines how long to show the info control
        /// </summary>
        private int _duration = 5000;
        /// <summary>
        /// Used to define the length of time to show the info control
        /// </summary>
        private System.Windows.Forms.Timer _durationTimer = new Timer();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblHeaderHidden;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelHidden;
        private System.Windows.Forms.Label lblBodyHidden;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelOut;
        private System.Windows.Forms.Label lblHeaderOut;
        private System.Windows.Forms.Label lblBodyOut;

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.panel1 = new System.Windows.Forms.Panel();
			this.flowLayoutPanelOut = new System.Windows.Forms.FlowLayoutPanel();
			this.lblHeaderOut = new System.Windows.Forms.Label();
			this.lblBodyOut = new System.Windows.Forms.Label();
			this.flowLayoutPanelHidden = new System.Windows.Forms.FlowLayoutPanel();
			this.lblHeaderHidden = new System.Windows.Forms.Label();
			this.lblBodyHidden = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.flowLayoutPanelOut.SuspendLayout();
			this.flowLayoutPanelHidden.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.Controls.Add(this.flowLayoutPanelOut);
			this.panel1.Controls.Add(this.flowLayoutPanelHidden);
			this.panel1.Controls.Add(this.picIcon);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(422, 232);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// flowLayoutPanelOut
			// 
			this.flowLayoutPanelOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanelOut.Controls.Add(this.lblHeaderOut);
			this.flowLayoutPanelOut.Controls.Add(this.lblBodyOut);
			this.flowLayoutPanelOut.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flowLayoutPanelOut.Location = new System.Drawing.Point(33, 6);
			this.flowLayoutPanelOut.Name = "flowLayoutPanelOut";
			this.flowLayoutPanelOut.Size = new System.Drawing.Size(386, 89);
			this.flowLayoutPanelOut.TabIndex = 3;
			this.flowLayoutPanelOut.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanelOut_Paint);
			// 
			// lblHeaderOut
			// 
			this.lblHeaderOut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeaderOut.AutoSize = true;
			this.lblHeaderOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeaderOut.Location = new System.Drawing.Point(3, 0);
			this.lblHeaderOut.Name = "lblHeaderOut";
			this.lblHeaderOut.Size = new System.Drawing.Size(86, 13);
			this.lblHeaderOut.TabIndex = 1;
			this.lblHeaderOut.Text = "Header";
			// 
			// lblBodyOut
			// 
			this.lblBodyOut.AutoSize = true;
			this.lblBodyOut.Location = new System.Drawing.Point(3, 13);
			this.lblBodyOut.Name = "lblBodyOut";
			this.lblBodyOut.Size = new System.Drawing.Size(86, 13);
			this.lblBodyOut.TabIndex = 2;
			this.lblBodyOut.Text = "InfoControlBody";
			// 
			// flowLayoutPanelHidden
			// 
			this.flowLayoutPanelHidden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanelHidden.Controls.Add(this.lblHeaderHidden);
			this.flowLayoutPanelHidden.Controls.Add(this.lblBodyHidden);
			this.flowLayoutPanelHidden.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanelHidden.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.flowLayoutPanelHidden.Location = new System.Drawing.Point(33, 6);
			this.flowLayoutPanelHidden.Name = "flowLayoutPanelHidden";
			this.flowLayoutPanelHidden.Size = new System.Drawing.Size(386, 89);
			this.flowLayoutPanelHidden.TabIndex = 2;
			this.flowLayoutPanelHidden.Visible = false;
			// 
			// lblHeaderHidden
			// 
			this.lblHeaderHidden.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblHeaderHidden.AutoSize = true;
			this.lblHeaderHidden.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHeaderHidden.Location = new System.Drawing.Point(3, 0);
			this.lblHeaderHidden.Name = "lblHeaderHidden";
			this.lblHeaderHidden.Size = new System.Drawing.Size(86, 13);
			this.lblHeaderHidden.TabIndex = 1;
			this.lblHeaderHidden.Text = "Header";
			// 
			// lblBodyHidden
			// 
			this.lblBodyHidden.AutoSize = true;
			this.lblBodyHidden.Location = new System.Drawing.Point(3, 13);
			this.lblBodyHidden.Name = "lblBodyHidden";
			this.lblBodyHidden.Size = new System.Drawing.Size(86, 13);
			this.lblBodyHidden.TabIndex = 2;
			this.lblBodyHidden.Text = "InfoControlBody";
			// 
			// picIcon
			// 
			this.picIcon.Location = new System.Drawing.Point(7, 4);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(24, 24);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picIcon.TabIndex = 0;
			this.picIcon.TabStop = false;
			// 
			// InfoControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "InfoControl";
			this.Size = new System.Drawing.Size(422, 232);
			this.Resize += new System.EventHandler(this.InfoControl_Resize);
			this.panel1.ResumeLayout(false);
			this.flowLayoutPanelOut.ResumeLayout(false);
			this.flowLayoutPanelOut.PerformLayout();
			this.flowLayoutPanelHidden.ResumeLayout(false);
			this.flowLayoutPanelHidden.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
