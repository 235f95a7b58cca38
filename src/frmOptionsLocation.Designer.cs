namespace WelreRel.Client.GUI
{
    partial class frmOptionsLocation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptionsLocation));
            this.lstCountry = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstCity = new System.Windows.Forms.ListBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSelectedLocation = new System.Windows.Forms.Label();
            this.lblCoordinates = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblCoordinates);
            this.pnlMain.Controls.Add(this.lblSelectedLocation);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.pictureBox2);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.lstCity);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.lstCountry);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // lstCountry
            // 
            this.lstCountry.FormattingEnabled = true;
            resources.ApplyResources(this.lstCountry, "lstCountry");
            this.lstCountry.Name = "lstCountry";
            this.lstCountry.SelectedIndexChanged += new System.EventHandler(this.lstCountry_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lstCity
            // 
            this.lstCity.FormattingEnabled = true;
            resources.ApplyResources(this.lstCity, "lstCity");
            this.lstCity.Name = "lstCity";
            this.lstCity.SelectedIndexChanged += new System.EventHandler(this.lstCity_SelectedIndexChanged);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::WelreRel.Client.GUI.Properties.Resources.Earth_48;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblSelectedLocation
            // 
            resources.ApplyResources(this.lblSelectedLocation, "lblSelectedLocation");
            this.lblSelectedLocation.Name = "lblSelectedLocation";
            // 
            // lblCoordinates
            // 
            resources.ApplyResources(this.lblCoordinates, "lblCoordinates");
            this.lblCoordinates.Name = "lblCoordinates";
            // 
            // frmOptionsLocation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmOptionsLocation";
            this.Load += new System.EventHandler(this.frmOptionsLocation_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstCountry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lstCity;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblSelectedLocation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCoordinates;
    }
}
