namespace WelreRel.Client.GUI.UserControls
{
    partial class DeviceGroupControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceGroupControl));
            this.lblGroupName = new System.Windows.Forms.Label();
            this.picExpandCollapse = new System.Windows.Forms.PictureBox();
            this.picBySchedule = new System.Windows.Forms.PictureBox();
            this.picOn = new System.Windows.Forms.PictureBox();
            this.picDim = new System.Windows.Forms.PictureBox();
            this.picOff = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.picSync = new System.Windows.Forms.PictureBox();
            this.lblNumDevices = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBySchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSync)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGroupName
            // 
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Click += new System.EventHandler(this.picExpandCollapse_Click);
            // 
            // picExpandCollapse
            // 
            this.picExpandCollapse.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picExpandCollapse, "picExpandCollapse");
            this.picExpandCollapse.Name = "picExpandCollapse";
            this.picExpandCollapse.TabStop = false;
            this.picExpandCollapse.Click += new System.EventHandler(this.picExpandCollapse_Click);
            // 
            // picBySchedule
            // 
            resources.ApplyResources(this.picBySchedule, "picBySchedule");
            this.picBySchedule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBySchedule.Image = global::WelreRel.Client.GUI.Properties.Resources.AutoButton_16;
            this.picBySchedule.Name = "picBySchedule";
            this.picBySchedule.TabStop = false;
            this.toolTip1.SetToolTip(this.picBySchedule, resources.GetString("picBySchedule.ToolTip"));
            this.picBySchedule.Click += new System.EventHandler(this.picBySchedule_Click);
            // 
            // picOn
            // 
            resources.ApplyResources(this.picOn, "picOn");
            this.picOn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOn.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceOn_16;
            this.picOn.Name = "picOn";
            this.picOn.TabStop = false;
            this.toolTip1.SetToolTip(this.picOn, resources.GetString("picOn.ToolTip"));
            this.picOn.Click += new System.EventHandler(this.picOn_Click);
            // 
            // picDim
            // 
            resources.ApplyResources(this.picDim, "picDim");
            this.picDim.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDim.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceDim_16;
            this.picDim.Name = "picDim";
            this.picDim.TabStop = false;
            this.toolTip1.SetToolTip(this.picDim, resources.GetString("picDim.ToolTip"));
            this.picDim.Click += new System.EventHandler(this.picDim_Click);
            // 
            // picOff
            // 
            resources.ApplyResources(this.picOff, "picOff");
            this.picOff.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOff.Image = global::WelreRel.Client.GUI.Properties.Resources.DeviceOff_16;
            this.picOff.Name = "picOff";
            this.picOff.TabStop = false;
            this.toolTip1.SetToolTip(this.picOff, resources.GetString("picOff.ToolTip"));
            this.picOff.Click += new System.EventHandler(this.picOff_Click);
            // 
            // picSync
            // 
            resources.ApplyResources(this.picSync, "picSync");
            this.picSync.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSync.Image = global::WelreRel.Client.GUI.Properties.Resources.Synchronize_16;
            this.picSync.Name = "picSync";
            this.picSync.TabStop = false;
            this.toolTip1.SetToolTip(this.picSync, resources.GetString("picSync.ToolTip"));
            this.picSync.Click += new System.EventHandler(this.picSync_Click);
            // 
            // lblNumDevices
            // 
            resources.ApplyResources(this.lblNumDevices, "lblNumDevices");
            this.lblNumDevices.Name = "lblNumDevices";
            // 
            // DeviceGroupControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.picSync);
            this.Controls.Add(this.picExpandCollapse);
            this.Controls.Add(this.picOff);
            this.Controls.Add(this.picDim);
            this.Controls.Add(this.picOn);
            this.Controls.Add(this.picBySchedule);
            this.Controls.Add(this.lblNumDevices);
            this.Controls.Add(this.lblGroupName);
            this.DoubleBuffered = true;
            this.Name = "DeviceGroupControl";
            this.Load += new System.EventHandler(this.DeviceGroupControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeviceGroupControl_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picExpandCollapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBySchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSync)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.PictureBox picExpandCollapse;
        private System.Windows.Forms.PictureBox picBySchedule;
        private System.Windows.Forms.PictureBox picOn;
        private System.Windows.Forms.PictureBox picDim;
        private System.Windows.Forms.PictureBox picOff;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblNumDevices;
        private System.Windows.Forms.PictureBox picSync;
    }
}
