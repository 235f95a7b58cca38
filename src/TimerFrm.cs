/*
 * A fixed-size dialog that asks how long a device is to be switched on. The caller reads klick and
 * dateTimePicker1 after the form has closed, and the two buttons set klick before closing. Enter
 * and Escape go through the same buttons via AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Asks for how long a device is to be switched on: the time of day of dateTimePicker1 is the
    /// duration (00:01:30 means 90 seconds). klick is true when the dialog was confirmed with OK;
    /// timerActive is kept by the caller while its timer runs.
    /// </summary>
    public class TimerFrm : Form
    {
        public DateTimePicker dateTimePicker1;
        public bool klick = false;
        public bool timerActive = false;

        private Label lblDuration;
        private Button btnOK;
        private Button btnCancel;
        private ClientSettings _clientSettings = ClientSettings.Instance;

        public TimerFrm()
        {
            InitializeComponent();

            // Midnight of today makes the picker start at 00:00:00, a zero duration, and only its
            // time of day matters to the caller.
            dateTimePicker1.Value = DateTime.Today;
            btnOK.Text = _clientSettings.GetLanguageString("btnOK");
            btnCancel.Text = _clientSettings.GetLanguageString("btnCancel");
            // Only the label depends on the language here, and every language but Swedish gets the
            // English text.
            if (_clientSettings.Language == eLanguage.Swedish)
                lblDuration.Text = "Slå på under (tt:mm:ss):";
            else
                lblDuration.Text = "Turn on for (hh:mm:ss):";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            klick = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            klick = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDuration = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 15);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(120, 13);
            this.lblDuration.TabIndex = 0;
            this.lblDuration.Text = "Turn on for (hh:mm:ss):";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(15, 35);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(100, 20);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(66, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(147, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TimerFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 105);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.lblDuration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
