using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace WelreRel.Client.GUI
{
    public partial class frmScenarioSelect : frmDialogBase
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScenarioSelect));
            this.label1 = new System.Windows.Forms.Label();
            this.lstScenarios = new System.Windows.Forms.ListBox();
            this.picScenario = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScenario)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.picScenario);
            this.pnlMain.Controls.Add(this.lstScenarios);
            this.pnlMain.Controls.Add(this.label1);
            // 
            // infoControl1
            // 
            resources.ApplyResources(this.infoControl1, "infoControl1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lstScenarios
            // 
            resources.ApplyResources(this.lstScenarios, "lstScenarios");
            this.lstScenarios.FormattingEnabled = true;
            this.lstScenarios.Name = "lstScenarios";
            this.lstScenarios.DoubleClick += new System.EventHandler(this.lstScenarios_DoubleClick);
            // 
            // picScenario
            // 
            resources.ApplyResources(this.picScenario, "picScenario");
            this.picScenario.Image = global::WelreRel.Client.GUI.Properties.Resources.SystemMode_48;
            this.picScenario.Name = "picScenario";
            this.picScenario.TabStop = false;
            // 
            // frmScenarioSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "frmScenarioSelect";
            this.Load += new System.EventHandler(this.frmScenarioSelect_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picScenario)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components;
        private Label label1;
        private ListBox lstScenarios;
        private PictureBox picScenario;
    }
}
