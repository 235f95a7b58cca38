using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDataSourceSelect.
	/// </summary>
    public partial class frmDataSourceSelect : frmEntitySelectBase
    {
        #region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // frmDataSourceSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 281);
            this.Name = "frmDataSourceSelect";
            this.Text = "frmDataSourceSelect";
            this.Load += new System.EventHandler(this.frmDataSourceSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
