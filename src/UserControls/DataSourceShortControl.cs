/*
 * Displays one data source, looked up by ID, as a single row with its name, a status icon and its
 * formatted current value. Load attaches to the server's modify event and fills the row, and later
 * modify events for this ID refill it on the UI thread. Hovering highlights the row, and clicks on
 * the inner labels or the icon are re-raised as the row's own Click. DisposeControl detaches the
 * server handler before disposing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelreRel.Common.Entities;
using WelreRel.Common;

namespace WelreRel.Client.GUI.UserControls
{
    public partial class DataSourceShortControl : UserControl
    {
        private bool _eventHandlersWired = false;
        private DataSource _dataSource;
        /// <summary>
        /// Stays -1 until the constructor stores the ID; the row never changes which data source it
        /// shows.
        /// </summary>
        private int _dataSourceID = -1;
        private Server _server;

        public DataSourceShortControl(int dataSourceID)
        {
            InitializeComponent();
            _dataSourceID = dataSourceID;
        }

        private void DataSourceShortControl_Load(object sender, EventArgs e)
        {
            _server = Server.Instance;
            // Every row subscribes separately and filters by ID in DataSourceModified.
            _server.OnDataSourceModified += new ServerIDHandler(_server_OnDataSourceModified);
            _eventHandlersWired = true;
            RefreshDataSource();
        }

        public int DataSourceID
        {
            get
            {
                return _dataSourceID;
            }
        }

        //DataSource Status Change
        private void _server_OnDataSourceModified(object sender, ServerIDEventArgs ea)
        {
            if (InvokeRequired)
            {
                Invoke(new ServerIDHandler(DataSourceModified), new object[] { sender, ea });
            }
            else
            {
                DataSourceModified(sender, ea);
            }
        }

        private void DataSourceModified(object sender, ServerIDEventArgs ea)
        {
            if (ea.ID == _dataSourceID)
            {
                RefreshDataSource();
            }
        }

        private void RefreshDataSource()
        {
            _dataSource = _server.GetDataSourceByID(_dataSourceID);
            // When the server doesn't know the ID, the row keeps whatever it showed before.
            if (_dataSource == null)
            {
                return;
            }
            lblLabel.Text = _dataSource.Name;

            DataSourceValue v = _dataSource.UsedValue;
            eDataSourceValueType vt = eDataSourceValueType.Bad;
            string tt;
            string ti;

            // The returned status type picks the icon below.
            vt = Helper.GetDataSourceStatus(_dataSource, out tt, out ti);

            //Item status
            picStatus.Visible = false;
            // Bad shows the error icon and Good shows no icon. Unknown, Disabled or any other
            // value shows the warning icon.
            switch (vt)
            {

                case eDataSourceValueType.Bad:
                    picStatus.Image = Properties.Resources.StatusError_16;
                    picStatus.Visible = true;
                    break;
                case eDataSourceValueType.Good:
                    break;
                case eDataSourceValueType.Unknown:
                case eDataSourceValueType.Disabled:
                default:
                    picStatus.Image = Properties.Resources.StatusWarning_16;
                    picStatus.Visible = true;
                    break;
            }

            lblValue.Text = Helper.GetFormattedValueAndUnit(_dataSource, v);     
        }

        private void UpdateControl()
        {
            if (_mouseOver)
            {
                BackColor = SystemColors.GradientInactiveCaption;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }

        private void lblLabel_Click(object sender, EventArgs e)
        {
            // Raises this control's own Click, so a subscriber to the row, such as the data source
            // list, also sees clicks that land on lblLabel, lblValue or picStatus.
            InvokeOnClick(this, e);
        }

        //MOUSE ON AND OFF
        private bool _mouseOver = false;
        private void DataSourceShortControl_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove from the labels, the icon and the split container all lands here; only the
            // first one highlights the row and starts the polling timer.
            if (!_mouseOver)
            {
                _mouseOver = true;
                tmrMouse.Enabled = true;
                UpdateControl();
            }
        }

        private void tmrMouse_Tick(object sender, EventArgs e)
        {
            // On each 25 ms tick the screen cursor position is converted to client coordinates;
            // once it falls outside the row, the highlight is removed and polling stops.
            bool mouseOver = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (!mouseOver)
            {
                _mouseOver = false;
                tmrMouse.Enabled = false;
                UpdateControl();
            }
        }

        private void DataSourceShortControl_Paint(object sender, PaintEventArgs e)
        {

        }

        public void DisposeControl()
        {
            try
            {
                if (_eventHandlersWired)
                {
                    // Without this, the server's event would still reference the disposed row and
                    // keep calling into it.
                    _server.OnDataSourceModified -= new ServerIDHandler(_server_OnDataSourceModified);
                    _eventHandlersWired = false;
                }
            }
            finally
            {
                base.Dispose();
            }
        }
    }
}
