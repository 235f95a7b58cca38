using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace WelreRel.Client.GUI
{
    public partial class frmScenarioSelect2 : frmEntitySelectBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmScenarioSelect2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 281);
            this.Name = "frmScenarioSelect2";
            this.Text = "frmScenarioSelect2";
            this.Load += new System.EventHandler(this.frmScenarioSelect2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;
    }
}
