namespace WelreRel.Client.GUI
{
    public partial class frmGettingStarted
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picGettingStarted;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Label lblStepTitle;
        private System.Windows.Forms.Label lblStepBody;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.CheckBox chkShowOnStartup;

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
            this.picGettingStarted = new System.Windows.Forms.PictureBox();
            this.lblStep = new System.Windows.Forms.Label();
            this.lblStepTitle = new System.Windows.Forms.Label();
            this.lblStepBody = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.chkShowOnStartup = new System.Windows.Forms.CheckBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGettingStarted)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.picGettingStarted);
            this.pnlMain.Controls.Add(this.lblStep);
            this.pnlMain.Controls.Add(this.lblStepTitle);
            this.pnlMain.Controls.Add(this.lblStepBody);
            this.pnlMain.Controls.Add(this.btnBack);
            this.pnlMain.Controls.Add(this.chkShowOnStartup);
            // 
            // picGettingStarted
            // 
            this.picGettingStarted.Image = global::WelreRel.Client.GUI.Properties.Resources.AppIconStar_48;
            this.picGettingStarted.Location = new System.Drawing.Point(10, 10);
            this.picGettingStarted.Name = "picGettingStarted";
            this.picGettingStarted.Size = new System.Drawing.Size(48, 48);
            this.picGettingStarted.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGettingStarted.TabIndex = 0;
            this.picGettingStarted.TabStop = false;
            // 
            // lblStep
            // 
            this.lblStep.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblStep.Location = new System.Drawing.Point(70, 10);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(410, 16);
            this.lblStep.TabIndex = 1;
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblStepTitle.Location = new System.Drawing.Point(70, 28);
            this.lblStepTitle.Name = "lblStepTitle";
            this.lblStepTitle.Size = new System.Drawing.Size(410, 22);
            this.lblStepTitle.TabIndex = 2;
            // 
            // lblStepBody
            // 
            this.lblStepBody.Location = new System.Drawing.Point(70, 56);
            this.lblStepBody.Name = "lblStepBody";
            this.lblStepBody.Size = new System.Drawing.Size(410, 170);
            this.lblStepBody.TabIndex = 3;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(70, 234);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(90, 23);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // chkShowOnStartup
            // 
            this.chkShowOnStartup.AutoSize = true;
            this.chkShowOnStartup.Location = new System.Drawing.Point(176, 238);
            this.chkShowOnStartup.Name = "chkShowOnStartup";
            this.chkShowOnStartup.TabIndex = 5;
            this.chkShowOnStartup.Text = "Show at start-up";
            this.chkShowOnStartup.UseVisualStyleBackColor = true;
            this.chkShowOnStartup.CheckedChanged += new System.EventHandler(this.chkShowOnStartup_CheckedChanged);
            // 
            // frmGettingStarted
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 320);
            this.Name = "frmGettingStarted";
            this.Text = "frmGettingStarted";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGettingStarted)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
