namespace WelreRel.Client.GUI
{
    public partial class frmScheduleMode
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picScheduleMode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;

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
            this.picScheduleMode = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScheduleMode)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.picScheduleMode);
            this.pnlMain.Controls.Add(this.lblName);
            this.pnlMain.Controls.Add(this.txtName);
            // 
            // picScheduleMode
            // 
            this.picScheduleMode.Image = global::WelreRel.Client.GUI.Properties.Resources.ScheduleMode_48;
            this.picScheduleMode.Location = new System.Drawing.Point(10, 10);
            this.picScheduleMode.Name = "picScheduleMode";
            this.picScheduleMode.Size = new System.Drawing.Size(48, 48);
            this.picScheduleMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picScheduleMode.TabIndex = 0;
            this.picScheduleMode.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(70, 14);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 32);
            this.txtName.MaxLength = 100;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(340, 20);
            this.txtName.TabIndex = 2;
            // 
            // frmScheduleMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 200);
            this.Name = "frmScheduleMode";
            this.Text = "frmScheduleMode";
            this.Load += new System.EventHandler(this.frmScheduleMode_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScheduleMode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
