namespace WelreRel.Client.GUI.UserControls
{
    partial class ValueMappingContainer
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueMappingContainer));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lnkLinearMappingWizard = new System.Windows.Forms.LinkLabel();
            this.helpIconValueMappingType = new HelpIcon();
            this.rbtnValueMappingTypeCalibration = new System.Windows.Forms.RadioButton();
            this.rbtnValueMappingTypeDirect = new System.Windows.Forms.RadioButton();
            this.lblValueMappingType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.pnlControls = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lnkLinearMappingWizard);
            this.pnlTop.Controls.Add(this.helpIconValueMappingType);
            this.pnlTop.Controls.Add(this.rbtnValueMappingTypeCalibration);
            this.pnlTop.Controls.Add(this.rbtnValueMappingTypeDirect);
            this.pnlTop.Controls.Add(this.lblValueMappingType);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.label8);
            this.pnlTop.Controls.Add(this.label7);
            this.pnlTop.Controls.Add(this.btnAddRow);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // lnkLinearMappingWizard
            // 
            this.lnkLinearMappingWizard.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnkLinearMappingWizard.AutoEllipsis = true;
            resources.ApplyResources(this.lnkLinearMappingWizard, "lnkLinearMappingWizard");
            this.lnkLinearMappingWizard.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkLinearMappingWizard.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkLinearMappingWizard.Name = "lnkLinearMappingWizard";
            this.lnkLinearMappingWizard.TabStop = true;
            this.lnkLinearMappingWizard.UseMnemonic = false;
            this.lnkLinearMappingWizard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLinearMappingWizard_LinkClicked);
            // 
            // helpIconValueMappingType
            // 
            this.helpIconValueMappingType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpIconValueMappingType.HelpBody = "";
            this.helpIconValueMappingType.HelpHeader = "Help";
            resources.ApplyResources(this.helpIconValueMappingType, "helpIconValueMappingType");
            this.helpIconValueMappingType.Name = "helpIconValueMappingType";
            this.helpIconValueMappingType.TabStop = false;
            // 
            // rbtnValueMappingTypeCalibration
            // 
            resources.ApplyResources(this.rbtnValueMappingTypeCalibration, "rbtnValueMappingTypeCalibration");
            this.rbtnValueMappingTypeCalibration.Name = "rbtnValueMappingTypeCalibration";
            this.rbtnValueMappingTypeCalibration.UseVisualStyleBackColor = true;
            this.rbtnValueMappingTypeCalibration.Click += new System.EventHandler(this.rbtnValueMappingType_Click);
            // 
            // rbtnValueMappingTypeDirect
            // 
            resources.ApplyResources(this.rbtnValueMappingTypeDirect, "rbtnValueMappingTypeDirect");
            this.rbtnValueMappingTypeDirect.Checked = true;
            this.rbtnValueMappingTypeDirect.Name = "rbtnValueMappingTypeDirect";
            this.rbtnValueMappingTypeDirect.TabStop = true;
            this.rbtnValueMappingTypeDirect.UseVisualStyleBackColor = true;
            this.rbtnValueMappingTypeDirect.Click += new System.EventHandler(this.rbtnValueMappingType_Click);
            // 
            // lblValueMappingType
            // 
            resources.ApplyResources(this.lblValueMappingType, "lblValueMappingType");
            this.lblValueMappingType.Name = "lblValueMappingType";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnAddRow
            // 
            this.btnAddRow.Image = global::WelreRel.Client.GUI.Properties.Resources.AddButton_16;
            resources.ApplyResources(this.btnAddRow, "btnAddRow");
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.UseVisualStyleBackColor = true;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // pnlControls
            // 
            resources.ApplyResources(this.pnlControls, "pnlControls");
            this.pnlControls.Name = "pnlControls";
            // 
            // ValueMappingContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlTop);
            this.Name = "ValueMappingContainer";
            this.Load += new System.EventHandler(this.ValueMappingContainer_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnAddRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel pnlControls;
        private System.Windows.Forms.RadioButton rbtnValueMappingTypeCalibration;
        private System.Windows.Forms.RadioButton rbtnValueMappingTypeDirect;
        private System.Windows.Forms.Label lblValueMappingType;
        private HelpIcon helpIconValueMappingType;
        private System.Windows.Forms.LinkLabel lnkLinearMappingWizard;
    }
}
