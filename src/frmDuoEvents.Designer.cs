namespace WelreRel.Client.GUI
{
    public partial class frmDuoEvents
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private WelreRel.Client.GUI.UserControls.DuoEventList duoEventList1;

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
            this.duoEventList1 = new WelreRel.Client.GUI.UserControls.DuoEventList();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Controls.Add(this.duoEventList1);
            // 
            // duoEventList1
            // 
            this.duoEventList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.duoEventList1.Name = "duoEventList1";
            this.duoEventList1.TabIndex = 0;
            // 
            // frmDuoEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 480);
            this.Name = "frmDuoEvents";
            this.Text = "frmDuoEvents";
            this.Shown += new System.EventHandler(this.frmDuoEvents_Shown);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
