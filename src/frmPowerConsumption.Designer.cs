namespace WelreRel.Client.GUI
{
    public partial class frmPowerConsumption
    {
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private WelreRel.Client.GUI.UserControls.PowerMeterControl powerMeterControl1;
        private System.Windows.Forms.ListView lstDevices;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colState;
        private System.Windows.Forms.ColumnHeader colPower;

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
            this.powerMeterControl1 = new WelreRel.Client.GUI.UserControls.PowerMeterControl();
            this.lstDevices = new System.Windows.Forms.ListView();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colState = new System.Windows.Forms.ColumnHeader();
            this.colPower = new System.Windows.Forms.ColumnHeader();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMain.Controls.Add(this.lstDevices);
            this.pnlMain.Controls.Add(this.powerMeterControl1);
            // 
            // powerMeterControl1
            // 
            this.powerMeterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.powerMeterControl1.Name = "powerMeterControl1";
            this.powerMeterControl1.Size = new System.Drawing.Size(400, 56);
            this.powerMeterControl1.TabIndex = 0;
            // 
            // lstDevices
            // 
            this.lstDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDevice,
            this.colState,
            this.colPower});
            this.lstDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDevices.FullRowSelect = true;
            this.lstDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.TabIndex = 1;
            this.lstDevices.UseCompatibleStateImageBehavior = false;
            this.lstDevices.View = System.Windows.Forms.View.Details;
            // 
            // colDevice
            // 
            this.colDevice.Width = 220;
            // 
            // colState
            // 
            this.colState.Width = 90;
            // 
            // colPower
            // 
            this.colPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colPower.Width = 90;
            // 
            // frmPowerConsumption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 400);
            this.Name = "frmPowerConsumption";
            this.Text = "frmPowerConsumption";
            this.Load += new System.EventHandler(this.frmPowerConsumption_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPowerConsumption_FormClosed);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
