using System;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDeviceDeleteAsk.
	/// </summary>
    public partial class frmDeviceDeleteAsk : frmDialogBase
    {
        #region Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Label label1;
        private ListBox lstDeletedDevices;
        private RadioButton rbtnDelete;
        private RadioButton rbtnKeep;
        private Label label2;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceDeleteAsk));
            this.label1 = new System.Windows.Forms.Label();
            this.lstDeletedDevices = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbtnKeep = new System.Windows.Forms.RadioButton();
            this.rbtnDelete = new System.Windows.Forms.RadioButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.rbtnDelete);
            this.pnlMain.Controls.Add(this.rbtnKeep);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.lstDeletedDevices);
            this.pnlMain.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lstDeletedDevices
            // 
            resources.ApplyResources(this.lstDeletedDevices, "lstDeletedDevices");
            this.lstDeletedDevices.BackColor = System.Drawing.SystemColors.Control;
            this.lstDeletedDevices.FormattingEnabled = true;
            this.lstDeletedDevices.Name = "lstDeletedDevices";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // rbtnKeep
            // 
            resources.ApplyResources(this.rbtnKeep, "rbtnKeep");
            this.rbtnKeep.Checked = true;
            this.rbtnKeep.Name = "rbtnKeep";
            this.rbtnKeep.TabStop = true;
            this.rbtnKeep.UseVisualStyleBackColor = true;
            // 
            // rbtnDelete
            // 
            resources.ApplyResources(this.rbtnDelete, "rbtnDelete");
            this.rbtnDelete.Name = "rbtnDelete";
            this.rbtnDelete.UseVisualStyleBackColor = true;
            // 
            // frmDeviceDeleteAsk
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDeviceDeleteAsk";
            this.Load += new System.EventHandler(this.frmDeviceDeleteAsk_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
