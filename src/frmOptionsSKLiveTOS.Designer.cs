namespace WelreRel.Client.GUI
{
    public partial class frmOptionsSKLiveTOS
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtTOS;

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
            this.txtTOS = new System.Windows.Forms.TextBox();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Controls.Add(this.txtTOS);
            // 
            // txtTOS
            // 
            this.txtTOS.BackColor = System.Drawing.SystemColors.Window;
            this.txtTOS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTOS.Multiline = true;
            this.txtTOS.Name = "txtTOS";
            this.txtTOS.ReadOnly = true;
            this.txtTOS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTOS.TabIndex = 0;
            this.txtTOS.TabStop = false;
            // 
            // frmOptionsSKLiveTOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Name = "frmOptionsSKLiveTOS";
            this.Text = "frmOptionsSKLiveTOS";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
