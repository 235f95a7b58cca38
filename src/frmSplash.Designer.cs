namespace WelreRel.Client.GUI
{
    public partial class frmSplash
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblInitMessage;
        private System.Windows.Forms.ProgressBar prgBusy;
        private System.Windows.Forms.Label lblClientVersion;
        private System.Windows.Forms.Label lblServerVersion;
        private System.Windows.Forms.Label lblLicenseName;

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
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblInitMessage = new System.Windows.Forms.Label();
            this.prgBusy = new System.Windows.Forms.ProgressBar();
            this.lblClientVersion = new System.Windows.Forms.Label();
            this.lblServerVersion = new System.Windows.Forms.Label();
            this.lblLicenseName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(1, 1);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(458, 180);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lblInitMessage
            // 
            this.lblInitMessage.Location = new System.Drawing.Point(12, 190);
            this.lblInitMessage.Name = "lblInitMessage";
            this.lblInitMessage.Size = new System.Drawing.Size(436, 18);
            this.lblInitMessage.TabIndex = 1;
            // 
            // prgBusy
            // 
            this.prgBusy.Location = new System.Drawing.Point(12, 212);
            this.prgBusy.MarqueeAnimationSpeed = 50;
            this.prgBusy.Name = "prgBusy";
            this.prgBusy.Size = new System.Drawing.Size(436, 10);
            this.prgBusy.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgBusy.TabIndex = 2;
            this.prgBusy.Visible = false;
            // 
            // lblClientVersion
            // 
            this.lblClientVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblClientVersion.Location = new System.Drawing.Point(12, 232);
            this.lblClientVersion.Name = "lblClientVersion";
            this.lblClientVersion.Size = new System.Drawing.Size(436, 16);
            this.lblClientVersion.TabIndex = 3;
            // 
            // lblServerVersion
            // 
            this.lblServerVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblServerVersion.Location = new System.Drawing.Point(12, 250);
            this.lblServerVersion.Name = "lblServerVersion";
            this.lblServerVersion.Size = new System.Drawing.Size(436, 16);
            this.lblServerVersion.TabIndex = 4;
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblLicenseName.Location = new System.Drawing.Point(12, 268);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.Size = new System.Drawing.Size(436, 16);
            this.lblLicenseName.TabIndex = 5;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(460, 294);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblInitMessage);
            this.Controls.Add(this.prgBusy);
            this.Controls.Add(this.lblClientVersion);
            this.Controls.Add(this.lblServerVersion);
            this.Controls.Add(this.lblLicenseName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSplash";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
