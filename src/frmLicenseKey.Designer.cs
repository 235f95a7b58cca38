namespace WelreRel.Client.GUI
{
    public partial class frmLicenseKey
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLicenseName;
        private System.Windows.Forms.TextBox txtLicenseName;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.TextBox txtLicenseKey;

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
            this.lblLicenseName = new System.Windows.Forms.Label();
            this.txtLicenseName = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.txtLicenseKey = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblLicenseName);
            this.pnlMain.Controls.Add(this.txtLicenseName);
            this.pnlMain.Controls.Add(this.lblLicenseKey);
            this.pnlMain.Controls.Add(this.txtLicenseKey);
            // 
            // lblLicenseName
            // 
            this.lblLicenseName.AutoSize = true;
            this.lblLicenseName.Location = new System.Drawing.Point(10, 12);
            this.lblLicenseName.Name = "lblLicenseName";
            this.lblLicenseName.TabIndex = 0;
            this.lblLicenseName.Text = "Name";
            // 
            // txtLicenseName
            // 
            this.txtLicenseName.Location = new System.Drawing.Point(10, 30);
            this.txtLicenseName.MaxLength = 200;
            this.txtLicenseName.Name = "txtLicenseName";
            this.txtLicenseName.Size = new System.Drawing.Size(440, 20);
            this.txtLicenseName.TabIndex = 1;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(10, 62);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.TabIndex = 2;
            this.lblLicenseKey.Text = "Key";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtLicenseKey.Location = new System.Drawing.Point(10, 80);
            this.txtLicenseKey.MaxLength = 200;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(440, 20);
            this.txtLicenseKey.TabIndex = 3;
            // 
            // frmLicenseKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 210);
            this.Name = "frmLicenseKey";
            this.Text = "frmLicenseKey";
            this.Load += new System.EventHandler(this.frmLicenseKey_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
