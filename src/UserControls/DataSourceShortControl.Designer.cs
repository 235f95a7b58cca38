namespace WelreRel.Client.GUI.UserControls
{
    partial class DataSourceShortControl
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
            this.components = new System.ComponentModel.Container();
            this.lblLabel = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblValue = new System.Windows.Forms.Label();
            this.tmrMouse = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLabel
            // 
            this.lblLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLabel.AutoEllipsis = true;
            this.lblLabel.Location = new System.Drawing.Point(18, 2);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(129, 13);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Text = "Label";
            this.lblLabel.Click += new System.EventHandler(this.lblLabel_Click);
            this.lblLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataSourceShortControl_MouseMove);
            // 
            // picStatus
            // 
            this.picStatus.Location = new System.Drawing.Point(1, 1);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(16, 16);
            this.picStatus.TabIndex = 2;
            this.picStatus.TabStop = false;
            this.picStatus.Visible = false;
            this.picStatus.Click += new System.EventHandler(this.lblLabel_Click);
            this.picStatus.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataSourceShortControl_MouseMove);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblLabel);
            this.splitContainer1.Panel1.Controls.Add(this.picStatus);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblValue);
            this.splitContainer1.Size = new System.Drawing.Size(250, 18);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataSourceShortControl_MouseMove);
            // 
            // lblValue
            // 
            this.lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblValue.AutoEllipsis = true;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(1, 2);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(95, 13);
            this.lblValue.TabIndex = 4;
            this.lblValue.Text = "Value";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblValue.Click += new System.EventHandler(this.lblLabel_Click);
            this.lblValue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataSourceShortControl_MouseMove);
            // 
            // tmrMouse
            // 
            this.tmrMouse.Interval = 25;
            this.tmrMouse.Tick += new System.EventHandler(this.tmrMouse_Tick);
            // 
            // DataSourceShortControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "DataSourceShortControl";
            this.Size = new System.Drawing.Size(250, 18);
            this.Load += new System.EventHandler(this.DataSourceShortControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DataSourceShortControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataSourceShortControl_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Timer tmrMouse;
    }
}
