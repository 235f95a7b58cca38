namespace WelreRel.Client.GUI
{
    partial class frmDeviceGroup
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeviceGroup));
            this.lstDeviceGroups = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.btnAddGroup = new System.Windows.Forms.Button();
            this.btnDeleteGroup = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = null;
            this.pnlMain.AccessibleName = null;
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackgroundImage = null;
            this.pnlMain.Controls.Add(this.btnDeleteGroup);
            this.pnlMain.Controls.Add(this.btnAddGroup);
            this.pnlMain.Controls.Add(this.picDevice);
            this.pnlMain.Controls.Add(this.btnDelete);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.txtName);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.lstDeviceGroups);
            this.pnlMain.Font = null;
            this.toolTip1.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
            // 
            // infoControl1
            // 
            this.infoControl1.AccessibleDescription = null;
            this.infoControl1.AccessibleName = null;
            resources.ApplyResources(this.infoControl1, "infoControl1");
            this.infoControl1.BackgroundImage = null;
            this.infoControl1.Font = null;
            this.toolTip1.SetToolTip(this.infoControl1, resources.GetString("infoControl1.ToolTip"));
            // 
            // lstDeviceGroups
            // 
            this.lstDeviceGroups.AccessibleDescription = null;
            this.lstDeviceGroups.AccessibleName = null;
            resources.ApplyResources(this.lstDeviceGroups, "lstDeviceGroups");
            this.lstDeviceGroups.BackgroundImage = null;
            this.lstDeviceGroups.Font = null;
            this.lstDeviceGroups.FormattingEnabled = true;
            this.lstDeviceGroups.Items.AddRange(new object[] {
            resources.GetString("lstDeviceGroups.Items")});
            this.lstDeviceGroups.Name = "lstDeviceGroups";
            this.toolTip1.SetToolTip(this.lstDeviceGroups, resources.GetString("lstDeviceGroups.ToolTip"));
            this.lstDeviceGroups.SelectedIndexChanged += new System.EventHandler(this.lstDeviceGroups_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.Name = "txtName";
            this.toolTip1.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
            this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = null;
            this.btnDelete.AccessibleName = null;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.Font = null;
            this.btnDelete.Image = global::WelreRel.Client.GUI.Properties.Resources.DeleteButton_16;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDelete, resources.GetString("btnDelete.ToolTip"));
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // picDevice
            // 
            this.picDevice.AccessibleDescription = null;
            this.picDevice.AccessibleName = null;
            resources.ApplyResources(this.picDevice, "picDevice");
            this.picDevice.BackgroundImage = null;
            this.picDevice.Font = null;
            this.picDevice.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceGroup_48;
            this.picDevice.ImageLocation = null;
            this.picDevice.Name = "picDevice";
            this.picDevice.TabStop = false;
            this.toolTip1.SetToolTip(this.picDevice, resources.GetString("picDevice.ToolTip"));
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.AccessibleDescription = null;
            this.btnAddGroup.AccessibleName = null;
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.BackgroundImage = null;
            this.btnAddGroup.Font = null;
            this.btnAddGroup.Image = global::WelreRel.Client.GUI.Properties.Resources.AddButton_16;
            this.btnAddGroup.Name = "btnAddGroup";
            this.toolTip1.SetToolTip(this.btnAddGroup, resources.GetString("btnAddGroup.ToolTip"));
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnDeleteGroup
            // 
            this.btnDeleteGroup.AccessibleDescription = null;
            this.btnDeleteGroup.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteGroup, "btnDeleteGroup");
            this.btnDeleteGroup.BackgroundImage = null;
            this.btnDeleteGroup.Font = null;
            this.btnDeleteGroup.Image = global::WelreRel.Client.GUI.Properties.Resources.DeleteButton_16;
            this.btnDeleteGroup.Name = "btnDeleteGroup";
            this.btnDeleteGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.btnDeleteGroup, resources.GetString("btnDeleteGroup.ToolTip"));
            this.btnDeleteGroup.UseVisualStyleBackColor = true;
            this.btnDeleteGroup.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmDeviceGroup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "frmDeviceGroup";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.frmDeviceGroup_Load);
            this.Activated += new System.EventHandler(this.frmDeviceGroup_Activated);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstDeviceGroups;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox picDevice;
        private System.Windows.Forms.Button btnDeleteGroup;
        private System.Windows.Forms.Button btnAddGroup;
    }
}
