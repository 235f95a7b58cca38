namespace WelreRel.Client.GUI
{
	partial class frmAbout
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblClientVersion = new System.Windows.Forms.Label();
			this.lblLicensedTo = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnLicenseKey = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblServerVersion = new System.Windows.Forms.Label();
			this.picTempNu = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lnkWelreRelSe = new System.Windows.Forms.LinkLabel();
			this.lblLicenseInfo = new System.Windows.Forms.Label();
			this.lblServerUptime = new System.Windows.Forms.Label();
			this.lblTelldusCenterVersion = new System.Windows.Forms.Label();
			this.lnkShowLicenseKey = new System.Windows.Forms.LinkLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblConnectedHardware = new System.Windows.Forms.Label();
			this.lnkServicesRunning = new System.Windows.Forms.LinkLabel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTempNu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLicenseKey
			// 
			resources.ApplyResources(this.lblLicenseKey, "lblLicenseKey");
			this.lblLicenseKey.Name = "lblLicenseKey";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// lblClientVersion
			// 
			resources.ApplyResources(this.lblClientVersion, "lblClientVersion");
			this.lblClientVersion.Name = "lblClientVersion";
			// 
			// lblLicensedTo
			// 
			resources.ApplyResources(this.lblLicensedTo, "lblLicensedTo");
			this.lblLicensedTo.Name = "lblLicensedTo";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Controls.Add(this.btnLicenseKey);
			this.panel1.Controls.Add(this.btnClose);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// btnLicenseKey
			// 
			resources.ApplyResources(this.btnLicenseKey, "btnLicenseKey");
			this.btnLicenseKey.Name = "btnLicenseKey";
			this.btnLicenseKey.UseVisualStyleBackColor = true;
			this.btnLicenseKey.Click += new System.EventHandler(this.btnLicenseKey_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// lblServerVersion
			// 
			resources.ApplyResources(this.lblServerVersion, "lblServerVersion");
			this.lblServerVersion.Name = "lblServerVersion";
			// 
			// picTempNu
			// 
			resources.ApplyResources(this.picTempNu, "picTempNu");
			this.picTempNu.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picTempNu.Image = global::WelreRel.Client.GUI.Properties.Resources.TempNuLogoSmall;
			this.picTempNu.Name = "picTempNu";
			this.picTempNu.TabStop = false;
			this.picTempNu.Click += new System.EventHandler(this.picTempNu_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// lnkWelreRelSe
			// 
			this.lnkWelreRelSe.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkWelreRelSe, "lnkWelreRelSe");
			this.lnkWelreRelSe.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkWelreRelSe.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkWelreRelSe.Name = "lnkWelreRelSe";
			this.lnkWelreRelSe.TabStop = true;
			this.lnkWelreRelSe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWelreRelSe_LinkClicked);
			// 
			// lblLicenseInfo
			// 
			resources.ApplyResources(this.lblLicenseInfo, "lblLicenseInfo");
			this.lblLicenseInfo.ForeColor = System.Drawing.Color.Red;
			this.lblLicenseInfo.Name = "lblLicenseInfo";
			// 
			// lblServerUptime
			// 
			resources.ApplyResources(this.lblServerUptime, "lblServerUptime");
			this.lblServerUptime.Name = "lblServerUptime";
			// 
			// lblTelldusCenterVersion
			// 
			resources.ApplyResources(this.lblTelldusCenterVersion, "lblTelldusCenterVersion");
			this.lblTelldusCenterVersion.Name = "lblTelldusCenterVersion";
			// 
			// lnkShowLicenseKey
			// 
			this.lnkShowLicenseKey.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkShowLicenseKey, "lnkShowLicenseKey");
			this.lnkShowLicenseKey.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkShowLicenseKey.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkShowLicenseKey.Name = "lnkShowLicenseKey";
			this.lnkShowLicenseKey.TabStop = true;
			this.lnkShowLicenseKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowLicenseKey_LinkClicked);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::WelreRel.Client.GUI.Properties.Resources.SKLogoWithText;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// lblConnectedHardware
			// 
			resources.ApplyResources(this.lblConnectedHardware, "lblConnectedHardware");
			this.lblConnectedHardware.Name = "lblConnectedHardware";
			// 
			// lnkServicesRunning
			// 
			this.lnkServicesRunning.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
			resources.ApplyResources(this.lnkServicesRunning, "lnkServicesRunning");
			this.lnkServicesRunning.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.lnkServicesRunning.LinkColor = System.Drawing.SystemColors.Highlight;
			this.lnkServicesRunning.Name = "lnkServicesRunning";
			this.lnkServicesRunning.TabStop = true;
			this.lnkServicesRunning.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkServicesRunning_LinkClicked);
			// 
			// frmAbout
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.lnkServicesRunning);
			this.Controls.Add(this.lblConnectedHardware);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.lnkShowLicenseKey);
			this.Controls.Add(this.lblTelldusCenterVersion);
			this.Controls.Add(this.lblServerUptime);
			this.Controls.Add(this.lblLicenseInfo);
			this.Controls.Add(this.lnkWelreRelSe);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.picTempNu);
			this.Controls.Add(this.lblServerVersion);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblLicenseKey);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblClientVersion);
			this.Controls.Add(this.lblLicensedTo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmAbout_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTempNu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblClientVersion;
		private System.Windows.Forms.Label lblLicensedTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnLicenseKey;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblServerVersion;
		private System.Windows.Forms.PictureBox picTempNu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel lnkWelreRelSe;
		private System.Windows.Forms.Label lblLicenseInfo;
		private System.Windows.Forms.Label lblServerUptime;
		private System.Windows.Forms.Label lblTelldusCenterVersion;
		private System.Windows.Forms.LinkLabel lnkShowLicenseKey;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblConnectedHardware;
		private System.Windows.Forms.LinkLabel lnkServicesRunning;
	}
}
