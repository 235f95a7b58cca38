namespace WelreRel.Client.GUI
{
    public partial class frmSelectLanguage
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picLanguage;
        private System.Windows.Forms.RadioButton rbtnEnglish;
        private System.Windows.Forms.RadioButton rbtnSwedish;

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
            this.picLanguage = new System.Windows.Forms.PictureBox();
            this.rbtnEnglish = new System.Windows.Forms.RadioButton();
            this.rbtnSwedish = new System.Windows.Forms.RadioButton();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.picLanguage);
            this.pnlMain.Controls.Add(this.rbtnEnglish);
            this.pnlMain.Controls.Add(this.rbtnSwedish);
            // 
            // picLanguage
            // 
            this.picLanguage.Image = global::WelreRel.Client.GUI.Properties.Resources.Earth_48;
            this.picLanguage.Location = new System.Drawing.Point(10, 10);
            this.picLanguage.Name = "picLanguage";
            this.picLanguage.Size = new System.Drawing.Size(48, 48);
            this.picLanguage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLanguage.TabIndex = 0;
            this.picLanguage.TabStop = false;
            // 
            // rbtnEnglish
            // 
            this.rbtnEnglish.AutoSize = true;
            this.rbtnEnglish.Location = new System.Drawing.Point(74, 14);
            this.rbtnEnglish.Name = "rbtnEnglish";
            this.rbtnEnglish.TabIndex = 1;
            this.rbtnEnglish.TabStop = true;
            this.rbtnEnglish.Text = "English";
            this.rbtnEnglish.UseVisualStyleBackColor = true;
            // 
            // rbtnSwedish
            // 
            this.rbtnSwedish.AutoSize = true;
            this.rbtnSwedish.Location = new System.Drawing.Point(74, 38);
            this.rbtnSwedish.Name = "rbtnSwedish";
            this.rbtnSwedish.TabIndex = 2;
            this.rbtnSwedish.Text = "Svenska";
            this.rbtnSwedish.UseVisualStyleBackColor = true;
            // 
            // frmSelectLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 140);
            this.Name = "frmSelectLanguage";
            // Shown at start-up before the main window is visible.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSelectLanguage";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
