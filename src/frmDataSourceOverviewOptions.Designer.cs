namespace WelreRel.Client.GUI
{
    partial class frmDataSourceOverviewOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSourceOverviewOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtMaxVal = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMinVal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAutoScale = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblHistoricValueDatabaseSize = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbHistTimeBase = new System.Windows.Forms.ComboBox();
            this.txtHistNum = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHistNum)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtMaxVal);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtMinVal);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.chkAutoScale);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // txtMaxVal
            // 
            resources.ApplyResources(this.txtMaxVal, "txtMaxVal");
            this.txtMaxVal.Name = "txtMaxVal";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtMinVal
            // 
            resources.ApplyResources(this.txtMinVal, "txtMinVal");
            this.txtMinVal.Name = "txtMinVal";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkAutoScale
            // 
            resources.ApplyResources(this.chkAutoScale, "chkAutoScale");
            this.chkAutoScale.Name = "chkAutoScale";
            this.chkAutoScale.UseVisualStyleBackColor = true;
            this.chkAutoScale.Click += new System.EventHandler(this.chkAutoScale_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblHistoricValueDatabaseSize);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.cmbHistTimeBase);
            this.tabPage2.Controls.Add(this.txtHistNum);
            this.tabPage2.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblHistoricValueDatabaseSize
            // 
            resources.ApplyResources(this.lblHistoricValueDatabaseSize, "lblHistoricValueDatabaseSize");
            this.lblHistoricValueDatabaseSize.Name = "lblHistoricValueDatabaseSize";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbHistTimeBase
            // 
            this.cmbHistTimeBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHistTimeBase.FormattingEnabled = true;
            this.cmbHistTimeBase.Items.AddRange(new object[] {
            resources.GetString("cmbHistTimeBase.Items"),
            resources.GetString("cmbHistTimeBase.Items1"),
            resources.GetString("cmbHistTimeBase.Items2"),
            resources.GetString("cmbHistTimeBase.Items3")});
            resources.ApplyResources(this.cmbHistTimeBase, "cmbHistTimeBase");
            this.cmbHistTimeBase.Name = "cmbHistTimeBase";
            this.cmbHistTimeBase.SelectedIndexChanged += new System.EventHandler(this.cmbHistTimeBase_SelectedIndexChanged);
            // 
            // txtHistNum
            // 
            resources.ApplyResources(this.txtHistNum, "txtHistNum");
            this.txtHistNum.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtHistNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtHistNum.Name = "txtHistNum";
            this.txtHistNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // frmDataSourceOverviewOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmDataSourceOverviewOptions";
            this.Load += new System.EventHandler(this.frmDataSourceOverviewOptions_Load);
            this.pnlMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHistNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtMaxVal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMinVal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAutoScale;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHistoricValueDatabaseSize;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbHistTimeBase;
        private System.Windows.Forms.NumericUpDown txtHistNum;
    }
}
