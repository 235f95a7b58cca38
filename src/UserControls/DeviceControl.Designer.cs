using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;

namespace WelreRel.Client.GUI.UserControls
{
    partial class DeviceControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControl));
            this.lblDeviceDisabledInfo = new System.Windows.Forms.Label();
            this.lnkDeviceNameAndOptions = new System.Windows.Forms.LinkLabel();
            this.toolTipDevice = new System.Windows.Forms.ToolTip(this.components);
            this.picDeviceOptions = new System.Windows.Forms.PictureBox();
            this.picSyncDevice = new System.Windows.Forms.PictureBox();
            this.cmbModeState = new WelreRel.Client.GUI.UserControls.ComboBoxImgModeAndState();
            this.lampControl1 = new WelreRel.Client.GUI.UserControls.LampControl();
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncDevice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeviceDisabledInfo
            // 
            resources.ApplyResources(this.lblDeviceDisabledInfo, "lblDeviceDisabledInfo");
            this.lblDeviceDisabledInfo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDeviceDisabledInfo.Name = "lblDeviceDisabledInfo";
            // 
            // lnkDeviceNameAndOptions
            // 
            this.lnkDeviceNameAndOptions.ActiveLinkColor = System.Drawing.SystemColors.HotTrack;
            this.lnkDeviceNameAndOptions.AutoEllipsis = true;
            resources.ApplyResources(this.lnkDeviceNameAndOptions, "lnkDeviceNameAndOptions");
            this.lnkDeviceNameAndOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkDeviceNameAndOptions.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkDeviceNameAndOptions.Name = "lnkDeviceNameAndOptions";
            this.lnkDeviceNameAndOptions.TabStop = true;
            this.lnkDeviceNameAndOptions.UseMnemonic = false;
            this.lnkDeviceNameAndOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDeviceOptions_LinkClicked);
            // 
            // toolTipDevice
            // 
            this.toolTipDevice.AutoPopDelay = 30000;
            this.toolTipDevice.InitialDelay = 500;
            this.toolTipDevice.ReshowDelay = 100;
            this.toolTipDevice.ShowAlways = true;
            // 
            // picDeviceOptions
            // 
            resources.ApplyResources(this.picDeviceOptions, "picDeviceOptions");
            this.picDeviceOptions.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            this.picDeviceOptions.Image = ((System.Drawing.Image)(Resources.ConfigButton_16));
            this.picDeviceOptions.Name = "picDeviceOptions";
            this.picDeviceOptions.TabStop = false;
            this.toolTipDevice.SetToolTip(this.picDeviceOptions, resources.GetString("picDeviceOptions.ToolTip"));
            this.picDeviceOptions.Click += new System.EventHandler(this.picDeviceOptions_Click);
            // 
            // picSyncDevice
            // 
            resources.ApplyResources(this.picSyncDevice, "picSyncDevice");
            this.picSyncDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            // 
            this.picSyncDevice.Image = ((System.Drawing.Image)(Resources.Synchronize_16));
            this.picSyncDevice.Name = "picSyncDevice";
            this.picSyncDevice.TabStop = false;
            this.toolTipDevice.SetToolTip(this.picSyncDevice, resources.GetString("picSyncDevice.ToolTip"));
            this.picSyncDevice.Click += new System.EventHandler(this.picSyncDevice_Click);
            // 
            // cmbModeState
            // 
            this.cmbModeState.DeviceMode = WelreRel.Client.GUI.eDeviceMode.Auto;
            this.cmbModeState.DeviceState = WelreRel.Client.GUI.eDeviceState.Off;
            this.cmbModeState.DimLevel = 100;
            this.cmbModeState.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbModeState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbModeState, "cmbModeState");
            this.cmbModeState.FormattingEnabled = true;
            this.cmbModeState.Name = "cmbModeState";
            this.cmbModeState.ShowNotDefinedOption = false;
            this.cmbModeState.SupportsAbsoluteDimmer = false;
            this.cmbModeState.UseFlatStyle = true;
            this.cmbModeState.SelectedIndexChanged += new System.EventHandler(this.cmbModeState_SelectedIndexChanged);
            this.cmbModeState.DropDownClosed += new System.EventHandler(this.cmbModeState_DropDownClosed);
            this.cmbModeState.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.cmbModeState_MouseWheel);
            //
            // lampControl1
            // 
            this.lampControl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lampControl1, "lampControl1");
            this.lampControl1.ControlSize = WelreRel.Client.GUI.eUserControlSize.Large;
            this.lampControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lampControl1.Mode = WelreRel.Client.GUI.eDeviceMode.Auto;
            this.lampControl1.ModeAutoType = WelreRel.Client.GUI.eDeviceAutoModeType.None;
            this.lampControl1.Name = "lampControl1";
            //
            // DeviceControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSyncDevice);
            this.Controls.Add(this.picDeviceOptions);
            this.Controls.Add(this.cmbModeState);
            this.Controls.Add(this.lnkDeviceNameAndOptions);
            this.Controls.Add(this.lblDeviceDisabledInfo);
            this.Controls.Add(this.lampControl1);
            this.DoubleBuffered = true;
            this.Name = "DeviceControl";
            this.Load += new System.EventHandler(this.DeviceControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picDeviceOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSyncDevice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LampControl lampControl1;
        private System.Windows.Forms.Label lblDeviceDisabledInfo;
        private System.Windows.Forms.LinkLabel lnkDeviceNameAndOptions;
        private System.Windows.Forms.ToolTip toolTipDevice;
        private ComboBoxImgModeAndState cmbModeState;
        private System.Windows.Forms.PictureBox picDeviceOptions;
        private System.Windows.Forms.PictureBox picSyncDevice;
    }
}
