/*
 * Displays one sensor: a read-only description built from the protocol and sensor type, plus
 * editable model and native ID boxes. Setting either Protocol or Type rebuilds the description
 * from both current values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelreRel.Common;
using WelreRel.Common.Entities;
using WelreRel.Common.Entities.Monitoring;

namespace WelreRel.Client.GUI.UserControls
{
    public class SensorEventControl : UserControl
    {
        private IContainer components;
        private Label lblProtocol;
        private TextBox txtDescription;
        private TextBox txtModel;
        private Label lblModel;
        private TextBox txtNativeID;
        private Label lblId;
        private Label label1;

        /// <summary>
        /// These defaults appear in the description when only one of Protocol or Type has been set.
        /// </summary>
        private string _protocol = "";
        private SensorType _type = SensorType.Unknown;
        private ClientSettings _clientSettings = ClientSettings.Instance;

        public SensorEventControl()
        {
            InitializeComponent();
        }

        private void SensorEventControl_Load(object sender, EventArgs e)
        {
        }

        public string Protocol
        {
            get { return _protocol; }
            set
            {
                _protocol = value;
                UpdateDescription();
            }
        }

        public SensorType Type
        {
            get { return _type; }
            set
            {
                _type = value;
                UpdateDescription();
            }
        }

        /// <summary>
        /// Reads return trimmed text, so leading and trailing spaces the user typed are dropped;
        /// writes store the value as given.
        /// </summary>
        public string Model
        {
            get { return txtModel.Text.Trim(); }
            set { txtModel.Text = value; }
        }

        public string NativeID
        {
            get { return txtNativeID.Text.Trim(); }
            set { txtNativeID.Text = value; }
        }

        /// <summary>
        /// Joins Helper.ToFirstUpper's form of the protocol and Helper's formatted type string with
        /// a comma and a space.
        /// </summary>
        private void UpdateDescription()
        {
            txtDescription.Text = Helper.ToFirstUpper(this.Protocol)
                + ", " + Helper.GetFormattedSensorEventTypeString(this.Type);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SensorEventControl));
            this.lblProtocol = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtNativeID = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProtocol
            // 
            this.lblProtocol.AccessibleDescription = null;
            this.lblProtocol.AccessibleName = null;
            resources.ApplyResources(this.lblProtocol, "lblProtocol");
            this.lblProtocol.Font = null;
            this.lblProtocol.Name = "lblProtocol";
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleDescription = null;
            this.txtDescription.AccessibleName = null;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.Font = null;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            // 
            // txtModel
            // 
            this.txtModel.AccessibleDescription = null;
            this.txtModel.AccessibleName = null;
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.BackgroundImage = null;
            this.txtModel.Font = null;
            this.txtModel.Name = "txtModel";
            // 
            // lblModel
            // 
            this.lblModel.AccessibleDescription = null;
            this.lblModel.AccessibleName = null;
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Font = null;
            this.lblModel.Name = "lblModel";
            // 
            // txtNativeID
            // 
            this.txtNativeID.AccessibleDescription = null;
            this.txtNativeID.AccessibleName = null;
            resources.ApplyResources(this.txtNativeID, "txtNativeID");
            this.txtNativeID.BackgroundImage = null;
            this.txtNativeID.Font = null;
            this.txtNativeID.Name = "txtNativeID";
            // 
            // lblId
            // 
            this.lblId.AccessibleDescription = null;
            this.lblId.AccessibleName = null;
            resources.ApplyResources(this.lblId, "lblId");
            this.lblId.Font = null;
            this.lblId.Name = "lblId";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SensorEventControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNativeID);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblProtocol);
            this.Name = "SensorEventControl";
            this.Load += new System.EventHandler(this.SensorEventControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
