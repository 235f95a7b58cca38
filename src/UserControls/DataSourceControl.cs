using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Client.GUI.Properties;
using WelreRel.Common;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI.UserControls
{
	/// <summary>
	/// Shows the value and status of a data source.
	/// </summary>
	public class DataSourceControl : UserControl
	{
		bool _eventHandlersWired = false;

		int _dataSourceID = -1;
		DataSource _dataSource;
		DataSourceValue _dataSourceValue;
		Server _server;
		ClientSettings _clientSettings = ClientSettings.Instance;

		int _timeLeftBarHeight;

		string _toolTipText = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDataSourceName;
		private System.Windows.Forms.Label lblDataSourceValue;
		private System.Windows.Forms.PictureBox imgDataSourceStatus;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Timer tmrTimeLeft;

		public DataSourceControl(int dataSourceID)
		{
			InitializeComponent();

			_dataSourceID = dataSourceID;
			_server = Server.Instance;
			_dataSource = _server.GetDataSourceByID(_dataSourceID);

			// These subscriptions keep the control reachable from the server singleton.
			// DisposeControl must be called to detach them; plain Dispose leaves them attached.
			_server.OnDataSourceDeleted += new ServerIDHandler(_server_OnDataSourceDeleted);
			_server.OnDataSourceModified += new ServerIDHandler(_server_OnDataSourceModified);
			_eventHandlersWired = true;

			UpdateControl();
		}

		/// <summary>
		/// Catches the server event OnDataSourceModified.
		/// Invokes when (de-)activated to change data source state.
		/// </summary>
		private void _server_OnDataSourceModified(object sender, ServerIDEventArgs ea)
		{
			// (De)activating the data source changes the NextRun time and thus the time bar
			if (this.InvokeRequired)
			{
				// Server events may arrive on a worker thread. The controls may only be touched on
				// the UI thread, so the work is marshalled there before the ID is checked.
				this.Invoke(new ServerIDHandler(DataSourceModified), new object[] {sender, ea});
				return;
			}
			DataSourceModified(sender, ea);
		}

		/// <summary>
		/// Catches the server event OnDataSourceModified.
		/// Internal method to update the control with new data.
		/// </summary>
		private void DataSourceModified(object sender, ServerIDEventArgs ea)
		{
			if (ea.ID == _dataSourceID)
			{
				_dataSource = _server.GetDataSourceByID(_dataSourceID);
				UpdateControl();
			}
		}

		/// <summary>
		/// Catches the server event OnDataSourceDeleted.
		/// </summary>
		private void _server_OnDataSourceDeleted(object sender, ServerIDEventArgs ea)
		{
			// Deletion is marshalled to the UI thread, so DisposeControl runs where the
			// controls were created.
			if (this.InvokeRequired)
			{
				this.Invoke(new ServerIDHandler(_server_OnDataSourceDeleted), new object[] {sender, ea});
				return;
			}
			if (ea.ID == _dataSourceID)
			{
				DisposeControl();
			}
		}

		public int DataSourceID
		{
			get { return _dataSourceID; }
		}

		/// <summary>
		/// Updates the view data from the data source name, data source value, 
		/// metering (assigned dimension, unit...) and data source time to assigned controls.
		/// </summary>
		private void UpdateControl()
		{
			// Set label text
			// Find used value
			_dataSourceValue = _dataSource.UsedValue;
			Image img = null;
			string timeString = "(n/a)";
			eDataSourceValueType valueType = eDataSourceValueType.Bad;

			lblDataSourceName.Text = _dataSource.Name + ":";
			// Format value + unit
			lblDataSourceValue.Text = Helper.GetFormattedValueAndUnit(_dataSource, _dataSourceValue);
			if (_dataSourceValue != null)
			{
				if (Helper.IsSameDay(_server.ServerNow, _dataSourceValue.Timestamp))
				{
					timeString = _clientSettings.GetTimeString(_dataSourceValue.Timestamp);
				}
				else
				{
					timeString = _clientSettings.GetDateTimeString(_dataSourceValue.Timestamp);
				}
			}

			// Get data source status type and messages
			string statusMessages = "";
			// This call overwrites the whole tooltip text, so the appended lines below always
			// start again from the status text.
			valueType = Helper.GetDataSourceStatus(_dataSource, out _toolTipText, out statusMessages);

			if (statusMessages.Length > 0)
			{
				_toolTipText = _toolTipText + "\n" + statusMessages;
			}
			// Tooltip: Update time / date
			_toolTipText = _toolTipText + "\n" + 
				_clientSettings.GetLanguageString("lblValueWasLastUpdated") + " " 
				+ timeString + ". "; 

			// Tooltip: Next scan time
			DateTime nextRun = (_dataSource.NextRun != null) ? _dataSource.NextRun.Value : DateTime.MinValue;
			// The next update line is only added when a real next run exists, polling is not on
			// demand, and the source is enabled.
			if (nextRun != DateTime.MinValue 
				&& _dataSource.Polling.Type != DataSourcePollScheduleType.OnDemand
				&& _dataSource.Enabled)
			{
				_toolTipText = _toolTipText + _clientSettings.GetLanguageString("lblNextUpdate") + " ";
				if (Helper.IsSameDay(_server.ServerNow, nextRun))
				{
					_toolTipText += _clientSettings.GetTimeString(nextRun);
				}
				else
				{
					_toolTipText += _clientSettings.GetDateTimeString(nextRun);
				}
				_toolTipText += ".";
			}

			// A disabled source always shows as Disabled, whatever status was reported for it.
			if (_dataSource.Enabled == false)
			{
				valueType = eDataSourceValueType.Disabled;
			}

			switch(valueType)
			{	
				// Status indicator
				// OK is drawn without an icon
				case eDataSourceValueType.Good:
					// Good clears no image, so the icon is hidden. The tooltip title and icon are
					// left as they were, but the tooltip is only shown by hovering over the hidden
					// picture box.
					lblDataSourceValue.ForeColor = SystemColors.ControlText;
					break;

				// Degraded is drawn with warning
				case eDataSourceValueType.Degraded:
					img = Properties.Resources.StatusWarning_16;
					lblDataSourceValue.ForeColor = SystemColors.ControlText;
					toolTip1.ToolTipIcon = ToolTipIcon.Warning;
					toolTip1.ToolTipTitle = _clientSettings.GetLanguageString("lblDataSourceStatusWarning");
					break;

				// Bad is drawn with error
				case eDataSourceValueType.Bad:
					img = Properties.Resources.StatusError_16;
					lblDataSourceValue.ForeColor = SystemColors.ControlDark;
					toolTip1.ToolTipIcon = ToolTipIcon.Error;
					toolTip1.ToolTipTitle = _clientSettings.GetLanguageString("lblDataSourceStatusBad");
					break;

				// Disabled is drawn greyed with warning
				case eDataSourceValueType.Disabled:
					img = Properties.Resources.StatusWarning_16;
					lblDataSourceValue.ForeColor = SystemColors.ControlDark;
					toolTip1.ToolTipIcon = ToolTipIcon.Warning;
					toolTip1.ToolTipTitle = _clientSettings.GetLanguageString("lblDataSourceStatusDisabled");
					break;

				// Unknown value type is drawn with warning
				default:
					img = Properties.Resources.StatusWarning_16;
					lblDataSourceValue.ForeColor = SystemColors.ControlText;
					toolTip1.ToolTipIcon = ToolTipIcon.Warning;
					toolTip1.ToolTipTitle = _clientSettings.GetLanguageString("lblDataSourceStatusUnknown");
					break;
			}

			// Set image status icon
			if (img != null)
			{
				imgDataSourceStatus.Image = img;
				imgDataSourceStatus.Visible = true;
				// Leaves room for the 16-pixel icon at x = 6 and keeps the value's right edge
				// aligned with the name label.
				lblDataSourceValue.Location = new Point(24, lblDataSourceValue.Location.Y);
				lblDataSourceValue.Width = lblDataSourceName.Width - lblDataSourceValue.Location.X;
			}
			else
			{
				imgDataSourceStatus.Visible = false;
				// With no icon, the value label moves left to line up with the name label.
				lblDataSourceValue.Location = new Point(lblDataSourceName.Location.X, lblDataSourceValue.Location.Y);
				lblDataSourceValue.Width = lblDataSourceName.Width;
			}

			UpdateTimeLeftToNextUpdate();
		}

		/// <summary>
		/// Updates the time bar on the right side which shows
		/// the progress in working up to the next data source update.
		/// </summary>
		private void UpdateTimeLeftToNextUpdate()
		{
			try
			{
				// Stop the timer (we don't want do process the tick event again if we're already here
				tmrTimeLeft.Enabled = false;

				if ((_dataSource == null) 
					|| (_dataSource.NextRun == null) 
					|| (_dataSource.Polling.Type == DataSourcePollScheduleType.OnDemand))
				{
					// Reset variables and hide bar
					_timeLeftBarHeight = 0;
					// With no next run, or with on-demand polling, there is no countdown to show.
					// The timer still restarts so that a later NextRun is picked up on the next
					// tick.
					tmrTimeLeft.Enabled = true;
					return;
				}
			
				// Calculate remaining time and waiting interval							
				DateTime nextRun = _dataSource.NextRun.Value;
				TimeSpan time = nextRun - _server.ServerNow;
				TimeSpan interval = new TimeSpan(0, 0, 0);
				if (_dataSource.Polling.Type == DataSourcePollScheduleType.Interval)
				{
					if (_dataSource.Polling.Value != null)
					{
						interval = _dataSource.Polling.Value.Value;
					}
				}
				if (_dataSource.Polling.Type == DataSourcePollScheduleType.TimeAndInterval)
				{
					if (_dataSource.Polling.Rate != null)
					{
						interval = _dataSource.Polling.Rate.Value;
					}
				}

				// Calculate the time rectangle
				if (interval.TotalSeconds > 30)
				{
					// Relation between seconds left and poll rate (in %)
					double valueLeftRatio = time.TotalSeconds / interval.TotalSeconds;
					if (valueLeftRatio < 0)
					{
						valueLeftRatio = 0;
					}
					if (valueLeftRatio > 1)
					{
						valueLeftRatio = 1;
					}

					// Calculate height of rectangle, at most 34 pixels
					_timeLeftBarHeight = Convert.ToInt32(34 * valueLeftRatio);
				}
				else
				{
					_timeLeftBarHeight = 0;
				}

				Refresh();

				tmrTimeLeft.Enabled = true;
			}
			catch (Exception e)
			{
				ErrHandler err = ErrHandler.Instance;
				err.LogError("An error occured when calculating time until next update", e);
			}
		}

		/// <summary>
		/// Draws my borders and the time until next update bar.
		/// </summary>
		private void DataSourceControl_Paint(object sender, PaintEventArgs e)
		{
			Pen penBorder = new Pen(SystemColors.ControlDark);
			SolidBrush brushBar = new SolidBrush(SystemColors.ControlDark);
			try
			{
				e.Graphics.DrawRectangle(penBorder, new Rectangle(0, 0, this.Width - 1, this.Height - 1));

				// Do we have a time bar?
				if (_timeLeftBarHeight > 0)
				{
					// The bar grows upward from y = 36 and is at most 34 pixels tall, so it stays
					// inside the 38-pixel fixed height and clear of the one-pixel border. It sits
					// 4 pixels from the right edge and is 2 pixels wide.
					Rectangle timeBar = new Rectangle(this.Width - 4, 36 - _timeLeftBarHeight, 2, _timeLeftBarHeight);
					e.Graphics.FillRectangle(brushBar, timeBar);
				}
			}
			finally
			{
				brushBar.Dispose();
				penBorder.Dispose();
			}
		}

		/// <summary>
		/// Show tooltip on mouse hover
		/// </summary>
		private void imgDataSourceStatus_MouseHover(object sender, EventArgs e)
		{
			// The tooltip text is set on hover so that it reflects the latest UpdateControl
			// without re-registering on every refresh.
			toolTip1.SetToolTip(imgDataSourceStatus, _toolTipText);
		}

		private void DataSourceControl_Resize(object sender, EventArgs e)
		{
			// Fixed height
			this.Height = 38;
		}

		private void tmrTimeLeft_Tick(object sender, EventArgs e)
		{
			UpdateTimeLeftToNextUpdate();
		}

		/// <summary>
		/// Disposes control and all assigned objects.
		/// Stop timer => we don't issue any events any longer.
		/// </summary>
		public void DisposeControl()
		{
			try
			{
				// Unwire server events
				if (_eventHandlersWired)
				{
					// A new delegate over the same target and method is equal to the one added
					// earlier, so this removes the original subscription.
					_server.OnDataSourceDeleted -= new ServerIDHandler(_server_OnDataSourceDeleted);
					_server.OnDataSourceModified -= new ServerIDHandler(_server_OnDataSourceModified);
					// The flag is cleared so that a second DisposeControl call does not try to
					// unsubscribe again.
					_eventHandlersWired = false;
				}

				// Clear up my timer
				tmrTimeLeft.Enabled = false;
			}
			finally
			{
				// Forward standard disposing
				Dispose(true);
			}
		}


		#region Code from WinForms Designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lblDataSourceName = new System.Windows.Forms.Label();
            this.lblDataSourceValue = new System.Windows.Forms.Label();
            this.imgDataSourceStatus = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmrTimeLeft = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgDataSourceStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataSourceName
            // 
            this.lblDataSourceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataSourceName.AutoEllipsis = true;
            this.lblDataSourceName.Location = new System.Drawing.Point(3, 2);
            this.lblDataSourceName.Name = "lblDataSourceName";
            this.lblDataSourceName.Size = new System.Drawing.Size(192, 13);
            this.lblDataSourceName.TabIndex = 0;
            this.lblDataSourceName.Text = "Data source name:";
            this.lblDataSourceName.UseMnemonic = false;
            // 
            // lblDataSourceValue
            // 
            this.lblDataSourceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataSourceValue.AutoEllipsis = true;
            this.lblDataSourceValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataSourceValue.Location = new System.Drawing.Point(24, 18);
            this.lblDataSourceValue.Name = "lblDataSourceValue";
            this.lblDataSourceValue.Size = new System.Drawing.Size(173, 16);
            this.lblDataSourceValue.TabIndex = 1;
            this.lblDataSourceValue.Text = "20,0 °C";
            // 
            // imgDataSourceStatus
            // 
            this.imgDataSourceStatus.Location = new System.Drawing.Point(6, 17);
            this.imgDataSourceStatus.Name = "imgDataSourceStatus";
            this.imgDataSourceStatus.Size = new System.Drawing.Size(16, 16);
            this.imgDataSourceStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgDataSourceStatus.TabIndex = 2;
            this.imgDataSourceStatus.TabStop = false;
            this.imgDataSourceStatus.MouseHover += new System.EventHandler(this.imgDataSourceStatus_MouseHover);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 20;
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTip1.ToolTipTitle = "Value is old";
            // 
            // tmrTimeLeft
            // 
            this.tmrTimeLeft.Interval = 2000;
            this.tmrTimeLeft.Tick += new System.EventHandler(this.tmrTimeLeft_Tick);
            // 
            // DataSourceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.imgDataSourceStatus);
            this.Controls.Add(this.lblDataSourceValue);
            this.Controls.Add(this.lblDataSourceName);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DataSourceControl";
            this.Size = new System.Drawing.Size(200, 38);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DataSourceControl_Paint);
            this.Resize += new System.EventHandler(this.DataSourceControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.imgDataSourceStatus)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
