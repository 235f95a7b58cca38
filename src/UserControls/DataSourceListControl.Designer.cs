namespace WelreRel.Client.GUI.UserControls
{
    partial class DataSourceListControl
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
            this.SuspendLayout();
            // 
            // DataSourceListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DataSourceListControl";
            this.Load += new System.EventHandler(this.DataSourceListControl_Load);
            this.ResumeLayout(false);
        }
    }
}
