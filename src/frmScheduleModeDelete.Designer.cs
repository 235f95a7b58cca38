namespace WelreRel.Client.GUI
{
    public partial class frmScheduleModeDelete
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmScheduleModeDelete";
            this.Text = "frmScheduleModeDelete";
        }

        #endregion
    }
}
