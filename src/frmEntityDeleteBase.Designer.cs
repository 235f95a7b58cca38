namespace WelreRel.Client.GUI
{
    partial class frmEntityDeleteBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picEntity = new System.Windows.Forms.PictureBox();
            this.lstItems = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lstItems);
            this.pnlMain.Controls.Add(this.picEntity);
            // 
            // picEntity
            // 
            this.picEntity.Location = new System.Drawing.Point(12, 12);
            this.picEntity.Name = "picEntity";
            this.picEntity.Size = new System.Drawing.Size(48, 48);
            this.picEntity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picEntity.TabIndex = 1;
            this.picEntity.TabStop = false;
            // 
            // lstItems
            // 
            this.lstItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstItems.CheckOnClick = true;
            this.lstItems.IntegralHeight = false;
            this.lstItems.Location = new System.Drawing.Point(72, 12);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new System.Drawing.Size(360, 217);
            this.lstItems.Sorted = false;
            this.lstItems.TabIndex = 0;
            // 
            // frmEntityDeleteBase
            // 
            this.Name = "frmEntityDeleteBase";
            ((System.ComponentModel.ISupportInitialize)(this.picEntity)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.PictureBox picEntity;
        private System.Windows.Forms.CheckedListBox lstItems;
    }
}
