namespace WelreRel.Client.GUI.UserControls
{
    partial class DeviceShortControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblLabel = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.tmrMouse = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLabel.AutoEllipsis = true;
            this.lblLabel.Location = new System.Drawing.Point(18, 2);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(129, 13);
            this.lblLabel.TabIndex = 5;
            this.lblLabel.Text = "Label";
            this.lblLabel.Click += new System.EventHandler(this.DeviceShortControl_Click);
            this.lblLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DeviceShortControl_MouseMove);
            // 
            // picStatus
            // 
            this.picStatus.Location = new System.Drawing.Point(1, 1);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.TabIndex = 4;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            this.picStatus.Click += new System.EventHandler(this.DeviceShortControl_Click);
            // 
            // tmrMouse
            // 
            this.tmrMouse.Interval = 25;
            this.tmrMouse.Tick += new System.EventHandler(this.tmrMouse_Tick);
            // 
            // DeviceShortControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLabel);
            this.Controls.Add(this.picStatus);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "DeviceShortControl";
            this.Size = new System.Drawing.Size(150, 18);
            this.Load += new System.EventHandler(this.DeviceShortControl_Load);
            this.Click += new System.EventHandler(this.DeviceShortControl_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeviceShortControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DeviceShortControl_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Timer tmrMouse;
    }
}
