using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
	/// <summary>
	/// Summary description for frmDataSourceDelete.
	/// </summary>
    public partial class frmDataSourceDelete : frmEntityDeleteBase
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

            this.Text = "frmDataSourceDelete";
        }
        #endregion
    }
}
