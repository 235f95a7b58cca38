namespace WelreRel.Client.GUI.UserControls
{
    partial class TimeLineControl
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
            this.components = new System.ComponentModel.Container();
            this.tmrRefreshControl = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrRefreshControl
            // 
            this.tmrRefreshControl.Interval = 60000;
            this.tmrRefreshControl.Tick += new System.EventHandler(this.tmrRefreshControl_Tick);
            // 
            // TimeLineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "TimeLineControl";
            this.Size = new System.Drawing.Size(29, 29);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeLineControl_Paint);
            this.Resize += new System.EventHandler(this.TimeLineControl_Resize);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer tmrRefreshControl;
    }
}
