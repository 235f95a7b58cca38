namespace WelreRel.Client.GUI.UserControls
{
    partial class DatabaseStorageInputControl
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseStorageInputControl));
            this.pnlNumValues = new System.Windows.Forms.Panel();
            this.txtNumValues = new System.Windows.Forms.NumericUpDown();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDays = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtYears = new System.Windows.Forms.NumericUpDown();
            this.pnlNumValues.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumValues)).BeginInit();
            this.pnlTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYears)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlNumValues
            // 
            resources.ApplyResources(this.pnlNumValues, "pnlNumValues");
            this.pnlNumValues.Controls.Add(this.txtNumValues);
            this.pnlNumValues.Name = "pnlNumValues";
            // 
            // txtNumValues
            // 
            resources.ApplyResources(this.txtNumValues, "txtNumValues");
            this.txtNumValues.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.txtNumValues.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtNumValues.Name = "txtNumValues";
            this.txtNumValues.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlTime
            // 
            resources.ApplyResources(this.pnlTime, "pnlTime");
            this.pnlTime.Controls.Add(this.label2);
            this.pnlTime.Controls.Add(this.txtDays);
            this.pnlTime.Controls.Add(this.label1);
            this.pnlTime.Controls.Add(this.txtYears);
            this.pnlTime.Name = "pnlTime";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtDays
            // 
            resources.ApplyResources(this.txtDays, "txtDays");
            this.txtDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txtDays.Name = "txtDays";
            this.txtDays.ValueChanged += new System.EventHandler(this.txtYearsDays_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtYears
            // 
            resources.ApplyResources(this.txtYears, "txtYears");
            this.txtYears.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.txtYears.Name = "txtYears";
            this.txtYears.ValueChanged += new System.EventHandler(this.txtYearsDays_ValueChanged);
            // 
            // DatabaseStorageInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.pnlNumValues);
            this.Name = "DatabaseStorageInputControl";
            this.pnlNumValues.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumValues)).EndInit();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtYears)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Common.Entities.StorageLimitType _type = Common.Entities.StorageLimitType.MaxCount;
        private System.Windows.Forms.Panel pnlNumValues;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.NumericUpDown txtNumValues;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtDays;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown txtYears;
    }
}
