namespace WelreRel.Client.GUI.UserControls
{
    partial class DataSourceOverview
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceOverview));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lstDataSourceHistory = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.pnlStats = new System.Windows.Forms.Panel();
            this.lnkExport = new System.Windows.Forms.LinkLabel();
            this.lblStatAvgVal = new System.Windows.Forms.Label();
            this.lblStatMaxVal = new System.Windows.Forms.Label();
            this.lblStatMinVal = new System.Windows.Forms.Label();
            this.lblStatAvgValLabel = new System.Windows.Forms.Label();
            this.lblStatMaxValLabel = new System.Windows.Forms.Label();
            this.lblStatMinValLabel = new System.Windows.Forms.Label();
            this.lblStatToTime = new System.Windows.Forms.Label();
            this.lblStatToTimeLabel = new System.Windows.Forms.Label();
            this.lblStatFromTime = new System.Windows.Forms.Label();
            this.lblStatNumValues = new System.Windows.Forms.Label();
            this.lblStatFromTimeLabel = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lnkChangeValueRange = new System.Windows.Forms.LinkLabel();
            this.lblValueRangeDesc = new System.Windows.Forms.Label();
            this.lblValueRange = new System.Windows.Forms.Label();
            this.lnkChangeScaling = new System.Windows.Forms.LinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbTimeSpan = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTimestamp = new System.Windows.Forms.Label();
            this.lnkDataSourceName = new System.Windows.Forms.LinkLabel();
            this.picDeviceOptions = new System.Windows.Forms.PictureBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.picDataSourceValueStatus = new System.Windows.Forms.PictureBox();
            this.tmrInit = new System.Windows.Forms.Timer(this.components);
            this.graphControl1 = new GraphControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlStats.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataSourceValueStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.graphControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lstDataSourceHistory);
            this.splitContainer1.Panel2.Controls.Add(this.pnlStats);
            // 
            // lstDataSourceHistory
            // 
            this.lstDataSourceHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18});
            resources.ApplyResources(this.lstDataSourceHistory, "lstDataSourceHistory");
            this.lstDataSourceHistory.FullRowSelect = true;
            this.lstDataSourceHistory.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lstDataSourceHistory.Items")))});
            this.lstDataSourceHistory.Name = "lstDataSourceHistory";
            this.lstDataSourceHistory.UseCompatibleStateImageBehavior = false;
            this.lstDataSourceHistory.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // pnlStats
            // 
            this.pnlStats.Controls.Add(this.lnkExport);
            this.pnlStats.Controls.Add(this.lblStatAvgVal);
            this.pnlStats.Controls.Add(this.lblStatMaxVal);
            this.pnlStats.Controls.Add(this.lblStatMinVal);
            this.pnlStats.Controls.Add(this.lblStatAvgValLabel);
            this.pnlStats.Controls.Add(this.lblStatMaxValLabel);
            this.pnlStats.Controls.Add(this.lblStatMinValLabel);
            this.pnlStats.Controls.Add(this.lblStatToTime);
            this.pnlStats.Controls.Add(this.lblStatToTimeLabel);
            this.pnlStats.Controls.Add(this.lblStatFromTime);
            this.pnlStats.Controls.Add(this.lblStatNumValues);
            this.pnlStats.Controls.Add(this.lblStatFromTimeLabel);
            resources.ApplyResources(this.pnlStats, "pnlStats");
            this.pnlStats.Name = "pnlStats";
            // 
            // lnkExport
            // 
            this.lnkExport.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnkExport.AutoEllipsis = true;
            resources.ApplyResources(this.lnkExport, "lnkExport");
            this.lnkExport.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkExport.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkExport.Name = "lnkExport";
            this.lnkExport.TabStop = true;
            this.lnkExport.UseMnemonic = false;
            this.lnkExport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkExport_LinkClicked);
            // 
            // lblStatAvgVal
            // 
            resources.ApplyResources(this.lblStatAvgVal, "lblStatAvgVal");
            this.lblStatAvgVal.Name = "lblStatAvgVal";
            // 
            // lblStatMaxVal
            // 
            resources.ApplyResources(this.lblStatMaxVal, "lblStatMaxVal");
            this.lblStatMaxVal.Name = "lblStatMaxVal";
            // 
            // lblStatMinVal
            // 
            resources.ApplyResources(this.lblStatMinVal, "lblStatMinVal");
            this.lblStatMinVal.Name = "lblStatMinVal";
            // 
            // lblStatAvgValLabel
            // 
            resources.ApplyResources(this.lblStatAvgValLabel, "lblStatAvgValLabel");
            this.lblStatAvgValLabel.Name = "lblStatAvgValLabel";
            // 
            // lblStatMaxValLabel
            // 
            resources.ApplyResources(this.lblStatMaxValLabel, "lblStatMaxValLabel");
            this.lblStatMaxValLabel.Name = "lblStatMaxValLabel";
            // 
            // lblStatMinValLabel
            // 
            resources.ApplyResources(this.lblStatMinValLabel, "lblStatMinValLabel");
            this.lblStatMinValLabel.Name = "lblStatMinValLabel";
            // 
            // lblStatToTime
            // 
            resources.ApplyResources(this.lblStatToTime, "lblStatToTime");
            this.lblStatToTime.Name = "lblStatToTime";
            // 
            // lblStatToTimeLabel
            // 
            resources.ApplyResources(this.lblStatToTimeLabel, "lblStatToTimeLabel");
            this.lblStatToTimeLabel.Name = "lblStatToTimeLabel";
            // 
            // lblStatFromTime
            // 
            resources.ApplyResources(this.lblStatFromTime, "lblStatFromTime");
            this.lblStatFromTime.Name = "lblStatFromTime";
            // 
            // lblStatNumValues
            // 
            resources.ApplyResources(this.lblStatNumValues, "lblStatNumValues");
            this.lblStatNumValues.Name = "lblStatNumValues";
            // 
            // lblStatFromTimeLabel
            // 
            resources.ApplyResources(this.lblStatFromTimeLabel, "lblStatFromTimeLabel");
            this.lblStatFromTimeLabel.Name = "lblStatFromTimeLabel";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lnkChangeValueRange);
            this.pnlTop.Controls.Add(this.lblValueRangeDesc);
            this.pnlTop.Controls.Add(this.lblValueRange);
            this.pnlTop.Controls.Add(this.lnkChangeScaling);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.cmbTimeSpan);
            this.pnlTop.Controls.Add(this.lblStatus);
            this.pnlTop.Controls.Add(this.lblTimestamp);
            this.pnlTop.Controls.Add(this.lnkDataSourceName);
            this.pnlTop.Controls.Add(this.picDeviceOptions);
            this.pnlTop.Controls.Add(this.lblValue);
            this.pnlTop.Controls.Add(this.lblDescription);
            this.pnlTop.Controls.Add(this.picDataSourceValueStatus);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // lnkChangeValueRange
            // 
            this.lnkChangeValueRange.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            resources.ApplyResources(this.lnkChangeValueRange, "lnkChangeValueRange");
            this.lnkChangeValueRange.AutoEllipsis = true;
            this.lnkChangeValueRange.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkChangeValueRange.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkChangeValueRange.Name = "lnkChangeValueRange";
            this.lnkChangeValueRange.TabStop = true;
            this.lnkChangeValueRange.UseMnemonic = false;
            this.lnkChangeValueRange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeValueRange_LinkClicked);
            // 
            // lblValueRangeDesc
            // 
            resources.ApplyResources(this.lblValueRangeDesc, "lblValueRangeDesc");
            this.lblValueRangeDesc.AutoEllipsis = true;
            this.lblValueRangeDesc.Name = "lblValueRangeDesc";
            // 
            // lblValueRange
            // 
            resources.ApplyResources(this.lblValueRange, "lblValueRange");
            this.lblValueRange.Name = "lblValueRange";
            // 
            // lnkChangeScaling
            // 
            this.lnkChangeScaling.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnkChangeScaling.AutoEllipsis = true;
            resources.ApplyResources(this.lnkChangeScaling, "lnkChangeScaling");
            this.lnkChangeScaling.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkChangeScaling.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkChangeScaling.Name = "lnkChangeScaling";
            this.lnkChangeScaling.TabStop = true;
            this.lnkChangeScaling.UseMnemonic = false;
            this.lnkChangeScaling.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkChangeScaling_LinkClicked);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbTimeSpan
            // 
            this.cmbTimeSpan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeSpan.FormattingEnabled = true;
            this.cmbTimeSpan.Items.AddRange(new object[] {
            resources.GetString("cmbTimeSpan.Items"),
            resources.GetString("cmbTimeSpan.Items1"),
            resources.GetString("cmbTimeSpan.Items2"),
            resources.GetString("cmbTimeSpan.Items3"),
            resources.GetString("cmbTimeSpan.Items4"),
            resources.GetString("cmbTimeSpan.Items5"),
            resources.GetString("cmbTimeSpan.Items6"),
            resources.GetString("cmbTimeSpan.Items7"),
            resources.GetString("cmbTimeSpan.Items8")});
            resources.ApplyResources(this.cmbTimeSpan, "cmbTimeSpan");
            this.cmbTimeSpan.Name = "cmbTimeSpan";
            this.cmbTimeSpan.SelectedIndexChanged += new System.EventHandler(this.cmbTimeSpan_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblTimestamp
            // 
            resources.ApplyResources(this.lblTimestamp, "lblTimestamp");
            this.lblTimestamp.Name = "lblTimestamp";
            // 
            // lnkDataSourceName
            // 
            this.lnkDataSourceName.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnkDataSourceName.AutoEllipsis = true;
            resources.ApplyResources(this.lnkDataSourceName, "lnkDataSourceName");
            this.lnkDataSourceName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkDataSourceName.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkDataSourceName.Name = "lnkDataSourceName";
            this.lnkDataSourceName.TabStop = true;
            this.lnkDataSourceName.UseMnemonic = false;
            this.lnkDataSourceName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDataSourceName_LinkClicked);
            // 
            // picDeviceOptions
            // 
            this.picDeviceOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picDeviceOptions.Image = global::WelreRel.Client.GUI.Properties.Resources.ConfigButton_16;
            resources.ApplyResources(this.picDeviceOptions, "picDeviceOptions");
            this.picDeviceOptions.Name = "picDeviceOptions";
            this.picDeviceOptions.TabStop = false;
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // picDataSourceValueStatus
            // 
            resources.ApplyResources(this.picDataSourceValueStatus, "picDataSourceValueStatus");
            this.picDataSourceValueStatus.Name = "picDataSourceValueStatus";
            this.picDataSourceValueStatus.TabStop = false;
            // 
            // tmrInit
            // 
            this.tmrInit.Tick += new System.EventHandler(this.tmrInit_Tick);
            // 
            // graphControl1
            // 
            this.graphControl1.DataSourceID = -1;
            resources.ApplyResources(this.graphControl1, "graphControl1");
            this.graphControl1.EndTime = new System.DateTime(2012, 2, 24, 0, 0, 0, 0);
            this.graphControl1.FilterValues = false;
            this.graphControl1.MaxValue = 100D;
            this.graphControl1.MinValue = 0D;
            this.graphControl1.Name = "graphControl1";
            this.graphControl1.StartTime = new System.DateTime(2012, 2, 23, 0, 0, 0, 0);
            // 
            // DataSourceOverview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlTop);
            this.DoubleBuffered = true;
            this.Name = "DataSourceOverview";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlStats.ResumeLayout(false);
            this.pnlStats.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDataSourceValueStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private GraphControl graphControl1;
        private System.Windows.Forms.ListView lstDataSourceHistory;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.PictureBox picDataSourceValueStatus;
        private System.Windows.Forms.Panel pnlStats;
        private System.Windows.Forms.Label lblStatToTime;
        private System.Windows.Forms.Label lblStatToTimeLabel;
        private System.Windows.Forms.Label lblStatFromTime;
        private System.Windows.Forms.Label lblStatNumValues;
        private System.Windows.Forms.Label lblStatFromTimeLabel;
        private System.Windows.Forms.Label lblStatAvgVal;
        private System.Windows.Forms.Label lblStatMaxVal;
        private System.Windows.Forms.Label lblStatMinVal;
        private System.Windows.Forms.Label lblStatAvgValLabel;
        private System.Windows.Forms.Label lblStatMaxValLabel;
        private System.Windows.Forms.Label lblStatMinValLabel;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.PictureBox picDeviceOptions;
        private System.Windows.Forms.LinkLabel lnkDataSourceName;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTimestamp;
        private System.Windows.Forms.ComboBox cmbTimeSpan;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Timer tmrInit;
        private System.Windows.Forms.LinkLabel lnkChangeScaling;
        private System.Windows.Forms.Label lblValueRangeDesc;
        private System.Windows.Forms.Label lblValueRange;
        private System.Windows.Forms.LinkLabel lnkChangeValueRange;
        private System.Windows.Forms.LinkLabel lnkExport;
    }
}
