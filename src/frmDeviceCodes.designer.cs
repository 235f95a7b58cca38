using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDeviceCodes.
	/// </summary>
    public partial class frmDeviceCodes : frmDialogBase
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lstDeviceCodes;
        private System.Windows.Forms.ColumnHeader colDeviceCodes;
        private System.Windows.Forms.ColumnHeader colDeviceName;
        private System.Windows.Forms.ColumnHeader colDeviceType;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceCodes));
            this.lstDeviceCodes = new System.Windows.Forms.ListView();
            this.colDeviceCodes = new System.Windows.Forms.ColumnHeader();
            this.colDeviceName = new System.Windows.Forms.ColumnHeader();
            this.colDeviceType = new System.Windows.Forms.ColumnHeader();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.lstDeviceCodes);
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // lstDeviceCodes
            // 
            resources.ApplyResources(this.lstDeviceCodes, "lstDeviceCodes");
            this.lstDeviceCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDeviceCodes,
            this.colDeviceName,
            this.colDeviceType});
            this.lstDeviceCodes.FullRowSelect = true;
            this.lstDeviceCodes.Name = "lstDeviceCodes";
            this.lstDeviceCodes.UseCompatibleStateImageBehavior = false;
            this.lstDeviceCodes.View = System.Windows.Forms.View.Details;
            this.lstDeviceCodes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstDeviceCodes_ColumnClick);
            // 
            // colDeviceCodes
            // 
            resources.ApplyResources(this.colDeviceCodes, "colDeviceCodes");
            // 
            // colDeviceName
            // 
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            // 
            // colDeviceType
            // 
            resources.ApplyResources(this.colDeviceType, "colDeviceType");
            // 
            // frmDeviceCodes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDeviceCodes";
            this.Shown += new System.EventHandler(this.frmDeviceCodes_Shown);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }


    
}
