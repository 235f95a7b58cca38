namespace WelreRel.Client.GUI
{
	partial class frmDataSourceExport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSourceExport));
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.dateFrom = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dateTo = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.rbtnNumFormatRegional = new System.Windows.Forms.RadioButton();
			this.rbtnNumFormatDot = new System.Windows.Forms.RadioButton();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFilename = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lineLabelControl1 = new WelreRel.Client.GUI.UserControls.LineLabelControl();
			this.lblFileType = new System.Windows.Forms.Label();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.lblFileType);
			this.pnlMain.Controls.Add(this.lineLabelControl1);
			this.pnlMain.Controls.Add(this.btnBrowse);
			this.pnlMain.Controls.Add(this.txtFilename);
			this.pnlMain.Controls.Add(this.label6);
			this.pnlMain.Controls.Add(this.rbtnNumFormatDot);
			this.pnlMain.Controls.Add(this.rbtnNumFormatRegional);
			this.pnlMain.Controls.Add(this.label4);
			this.pnlMain.Controls.Add(this.label3);
			this.pnlMain.Controls.Add(this.label2);
			this.pnlMain.Controls.Add(this.dateTo);
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Controls.Add(this.dateFrom);
			// 
			// infoControl1
			// 
			resources.ApplyResources(this.infoControl1, "infoControl1");
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// dateFrom
			// 
			resources.ApplyResources(this.dateFrom, "dateFrom");
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateFrom.Name = "dateFrom";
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
			// dateTo
			// 
			resources.ApplyResources(this.dateTo, "dateTo");
			this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTo.Name = "dateTo";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// rbtnNumFormatRegional
			// 
			resources.ApplyResources(this.rbtnNumFormatRegional, "rbtnNumFormatRegional");
			this.rbtnNumFormatRegional.Checked = true;
			this.rbtnNumFormatRegional.Name = "rbtnNumFormatRegional";
			this.rbtnNumFormatRegional.TabStop = true;
			this.rbtnNumFormatRegional.UseVisualStyleBackColor = true;
			// 
			// rbtnNumFormatDot
			// 
			resources.ApplyResources(this.rbtnNumFormatDot, "rbtnNumFormatDot");
			this.rbtnNumFormatDot.Name = "rbtnNumFormatDot";
			this.rbtnNumFormatDot.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtFilename
			// 
			resources.ApplyResources(this.txtFilename, "txtFilename");
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.ReadOnly = true;
			// 
			// btnBrowse
			// 
			resources.ApplyResources(this.btnBrowse, "btnBrowse");
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lineLabelControl1
			// 
			resources.ApplyResources(this.lineLabelControl1, "lineLabelControl1");
			this.lineLabelControl1.Name = "lineLabelControl1";
			// 
			// lblFileType
			// 
			resources.ApplyResources(this.lblFileType, "lblFileType");
			this.lblFileType.Name = "lblFileType";
			// 
			// frmDataSourceExport
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "frmDataSourceExport";
			this.Load += new System.EventHandler(this.frmDataSourceExport_Load);
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.DateTimePicker dateFrom;
		private System.Windows.Forms.RadioButton rbtnNumFormatDot;
		private System.Windows.Forms.RadioButton rbtnNumFormatRegional;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dateTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtFilename;
		private System.Windows.Forms.Label label6;
		private WelreRel.Client.GUI.UserControls.LineLabelControl lineLabelControl1;
		private System.Windows.Forms.Label lblFileType;
	}
}
