using System.Windows.Forms;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDeviceDelete.
	/// </summary>
    public partial class frmDeviceDelete : frmEntityDeleteBase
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Text = "frmDeviceDelete";
        }
        #endregion
    }
}
