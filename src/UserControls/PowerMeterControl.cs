/*
 * Shows a power reading as a horizontal bar with a text label beneath it reading "N W [P%]".
 * Setting either property stores the value only if it is in range, then calls UpdateControls.
 * UpdateControls corrects both values, recomputes the filled fraction, rewrites the label and
 * forces a repaint. The Paint handler, wired up in InitializeComponent, draws the frame, the green
 * fill and a light top-half overlay from that stored fraction.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WelreRel.Client.GUI.UserControls
{
    public class PowerMeterControl : UserControl
    {
        /// <summary>
        /// Full-scale value. UpdateControls raises it to match CurrentPowerWatt whenever the
        /// reading is larger.
        /// </summary>
        private double _maxPowerWatt = 100;
        private double _currentPowerWatt = 0;
        /// <summary>
        /// Filled fraction of full scale, set by UpdateControls and read when painting; for
        /// example, 25 W on a 100 W scale gives 0.25.
        /// </summary>
        private double _percentPower = 0;

        private System.ComponentModel.IContainer components;
        private Label lblPower;

        /// <summary>
        /// Constructor
        /// </summary>
        public PowerMeterControl()
        {
            InitializeComponent();
        }

        public double MaxPowerWatt
        {
            get { return _maxPowerWatt; }
            set
            {
                // A value of zero or less is dropped, but the label and the bar are still
                // refreshed.
                if (value > 0)
                {
                    _maxPowerWatt = value;
                }
                UpdateControls();
            }
        }

        public double CurrentPowerWatt {
            get { return _currentPowerWatt; }
            set
            {
                // A negative reading keeps the previous value, and the display is still refreshed.
                if (value >= 0)
                {
                    _currentPowerWatt = value;
                }
                UpdateControls();
            }
        }

        /// <summary>
        /// Update the controls
        /// </summary>
        private void UpdateControls()
        {
            if (_maxPowerWatt <= 0d)
            {
                _maxPowerWatt = 100d;
            }
            // Raising the maximum to the reading caps the fraction at 1, and the new maximum is
            // kept; for example, 150 W on a 100 W scale sets the maximum to 150 and shows "150 W
            // [100%]".
            if (_maxPowerWatt < _currentPowerWatt)
            {
                _maxPowerWatt = _currentPowerWatt;
            }
            if (_currentPowerWatt < 0)
            {
                _currentPowerWatt = 0;
            }
            // The divisor is positive because of the first check in this method.
            _percentPower = _currentPowerWatt/_maxPowerWatt;
            lblPower.Text = _currentPowerWatt.ToString("#,##0") + " W [" +
                            (_percentPower*100).ToString("0") + "%]";
            // Refresh repaints at once, so the bar matches the new label.
            this.Refresh();
        }

        /// <summary>
        /// Paint the meter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PowerMeterControl_Paint(object sender, PaintEventArgs e)
        {
            SolidBrush blackBrush = null;
            
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            int controlWidth = this.Width - 1;
            // Leaves space for the label plus a 7-pixel gap; the designer size of 200x43 with a
            // 13-pixel label gives a 199x23 bar area.
            int controlHeight = this.Height - lblPower.Height - 7;
            // Nothing is drawn when the control is too small for a bar.
            if (controlWidth < 1 || controlHeight < 1) return;
            
            Rectangle drawRect = new Rectangle(0, 0, controlWidth, controlHeight);
            blackBrush = new SolidBrush(Color.FromArgb(16, Color.Black));
            e.Graphics.FillRectangle(blackBrush, drawRect);
            blackBrush = new SolidBrush(SystemColors.ControlDark);
            e.Graphics.DrawRectangle(new Pen(blackBrush), drawRect);

            int padding = 2;
            // Inner width scaled by the fraction and truncated; with width 199, padding 2 and
            // 0.25, (199 - 4) * 0.25 = 48.75 becomes 48.
            int meterFillSize = (int)((controlWidth - (padding*2))*_percentPower);
            // A zero reading or a tiny fraction gives 0 pixels, and the fill is skipped.
            if (meterFillSize > 0)
            {
                drawRect = new Rectangle(padding, padding, meterFillSize, controlHeight - (2 * padding));
                blackBrush = new SolidBrush(Color.FromArgb(224, Color.LimeGreen));
                e.Graphics.FillRectangle(blackBrush, drawRect);
            }

            // Translucent white over the top half of the frame and fill gives a highlight band.
            drawRect = new Rectangle(0, 0, controlWidth, (controlHeight / 2));
            blackBrush = new SolidBrush(Color.FromArgb(100, Color.White));
            e.Graphics.FillRectangle(blackBrush, drawRect);

            blackBrush.Dispose();

        }

        #region Component Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPower = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPower
            // 
            this.lblPower.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblPower.Location = new System.Drawing.Point(3, 30);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(197, 13);
            this.lblPower.TabIndex = 1;
            this.lblPower.Text = "... W (...%)";
            this.lblPower.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PowerMeterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPower);
            this.DoubleBuffered = true;
            this.Name = "PowerMeterControl";
            this.Size = new System.Drawing.Size(200, 43);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PowerMeterControl_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
