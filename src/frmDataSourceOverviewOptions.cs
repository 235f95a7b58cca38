/*
 * Lets the user edit one data source's first graph configuration (auto-scaling, min/max values and
 * how much history is shown), and shows its storage limit read-only. The constructor stores the
 * data source ID and start tab. Load fetches the data source from the shared Server and fills the
 * controls. OK runs SaveInput, which validates the fields, writes them back into a freshly fetched
 * data source and saves it through the server. ValueRangeChanged reports afterwards whether the
 * history limitation's type or amount changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WelreRel.Common.Entities;


namespace WelreRel.Client.GUI
{
    /// <summary>
    /// Dialog for setting options of a Graph or Data Source Overview View
    /// </summary>
    public partial class frmDataSourceOverviewOptions : frmDialogBase
    {
        /// <summary>
        /// Placeholder until the constructor stores the caller's ID; Load and SaveInput both look
        /// up the data source by this value.
        /// </summary>
        private int _dataSourceID = -1;
        /// <summary>
        /// Assigned only in Load, so SaveInput relies on Load having reached that line.
        /// </summary>
        private Server _server;
        private DataSource _dataSource;
        /// <summary>
        /// Set only by SaveInput, and only when the history limitation's type or data differs from
        /// the stored one; scaling changes never set it.
        /// </summary>
        private bool _valueRangeChanged;
        /// <summary>
        /// Index into tabControl1's two pages, applied when the form loads.
        /// </summary>
        private int _startTab;
        #region constructor & init

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataSourceID"></param>
        /// <param name="startTab"></param>
        public frmDataSourceOverviewOptions(int dataSourceID, int startTab)
        {
            InitializeComponent();

            _dataSourceID = dataSourceID;
            _startTab = startTab;
            // The dialog offers only OK, so saving happens solely through OKButtonClicked.
            HasApplyButton = false;
        }

        #endregion

        #region events

        /// <summary>
        /// Called when form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDataSourceOverviewOptions_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                tabControl1.SelectedIndex = _startTab;
                _server = Server.Instance;
                // The data source ID is looked up here rather than the object being passed in, so
                // the form edits whatever the server currently holds.
                _dataSource = _server.GetDataSourceByID(_dataSourceID);

                if (_dataSource == null)
                {
                    // Thrown into the catch below, which logs the error and closes the form
                    // instead of showing empty fields.
                    throw new Exception("Data source with ID = " + _dataSourceID + " does not exist");
                }

                GraphConfiguration graphConfig = _dataSource.GraphConfigurations[0];

                // Set Scaling Options

                chkAutoScale.Checked = graphConfig.AutoScale;
                // Click does not fire when Checked is set in code, so the handler is called
                // directly to enable or disable the min/max boxes.
                this.chkAutoScale_Click(this, null); // To update min/max enbaled/disabled
                this.txtMinVal.Text = Helper.GetFormattedValue(_dataSource, graphConfig.MinValue.ToString());
                this.txtMaxVal.Text = Helper.GetFormattedValue(_dataSource, graphConfig.MaxValue.ToString());


                // Set Limitation

                DataLimitation limitation = graphConfig.Limitation;

                switch (limitation.LimitationType)
                {
                    case DataLimitationType.ByCount:

                        int count = (int)limitation.LimitationData;
                        // Setting SelectedIndex raises cmbHistTimeBase_SelectedIndexChanged, which
                        // resets Maximum and writes a default Value, so the stored amount must be
                        // assigned after it. The amount must not exceed that Maximum, or
                        // NumericUpDown throws and the catch closes the form.
                        cmbHistTimeBase.SelectedIndex = 3;
                        txtHistNum.Value = count;
                        break;

                    case DataLimitationType.ByTime:
                        TimeSpan interval = (TimeSpan)limitation.LimitationData;

                        int num = 1;

                        // The largest fitting unit is chosen and the amount is truncated. For
                        // example, 400 days gives 1 year, 72 hours gives 3 days, and 30 hours
                        // stays 30 hours.
                        if (interval.TotalDays >= 365)
                        {
                            num = (int)(interval.TotalDays / 365);
                            cmbHistTimeBase.SelectedIndex = 2;
                        }
                        else if (interval.TotalHours >= 48)
                        {
                            num = (int)interval.TotalDays;
                            cmbHistTimeBase.SelectedIndex = 1;
                        }
                        else
                        {
                            num = (int)interval.TotalHours;
                            cmbHistTimeBase.SelectedIndex = 0;
                        }

                        txtHistNum.Value = num;
                        break;

                    // Any other limitation type is shown as 48 hours, which is exactly the hours
                    // Maximum. Nothing is written back unless OK is pressed.
                    default: // Default 48 hours

                        cmbHistTimeBase.SelectedIndex = 0;
                        txtHistNum.Value = 48;
                        break;
                }


                // Storage Limitation

                switch (_dataSource.StorageLimitType)
                {
                    case StorageLimitType.MaxCount:

                        // The storage limit is only displayed, never edited. A count is shown with
                        // the localized "values" word, a time span through the localized
                        // formatter, and any other type by its enum name.
                        int count = (int)_dataSource.StorageLimitData;
                        lblHistoricValueDatabaseSize.Text = count.ToString() + " " + _clientSettings.GetLanguageString("lblValues");
                        break;

                    case StorageLimitType.MaxTime:

                        TimeSpan limit = (TimeSpan)_dataSource.StorageLimitData;
                        lblHistoricValueDatabaseSize.Text = Helper.GetTimeSpanAsLocalizedString(limit);
                        break;

                    default:

                        lblHistoricValueDatabaseSize.Text = _dataSource.StorageLimitType.ToString();
                        break;
                }

            }
            catch (Exception ex)
            {
                ErrHandler.Instance.LogError("An error occured when loading Scaling Options window", ex);
                this.Close();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public bool ValueRangeChanged
        {
            get { return _valueRangeChanged; }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Validate input fields in form
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private bool ValidateInput(out string errMsg)
        {
            bool valid = true;
            errMsg = "";
            // The defaults keep the range check below from failing when TryParse is not reached.
            // If the min text fails, the max text is not parsed, so 0 is compared with
            // double.MaxValue.
            double minValue = double.MinValue;
            double maxValue = double.MaxValue;


            // Validate Scaling Options

            if (!chkAutoScale.Checked)
            {
                if (!double.TryParse(txtMinVal.Text, out minValue) ||
                    !double.TryParse(txtMaxVal.Text, out maxValue))
                {
                    // The messages are concatenated with no separator. For example, a valid min of
                    // 5 with an unparsable max leaves maxValue at 0, so both the invalid-value and
                    // max-must-exceed-min texts are appended.
                    errMsg += _clientSettings.GetLanguageString("infoErrDataSourceMinMaxValueInvalid");
                    valid = false;
                }

                if (minValue >= maxValue)
                {
                    errMsg += _clientSettings.GetLanguageString("infoErrScalingOptionsMaxMustBeGreaterThanMin");
                    valid = false;
                }
            }


            return valid;
        }

        /// <summary>
        /// Save in datbase
        /// </summary>
        /// <returns></returns>
        private bool SaveInput()
        {
            // Exceptions are not caught here; they reach OKButtonClicked after the finally block
            // restores the cursor.
            string errMsg = "";
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Input validation
                if (!ValidateInput(out errMsg))
                {
                    // Invalid input is shown in the info control for 10000 ms, and the dialog
                    // stays open.
                    infoControl1.ShowMsg(_clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg,
                        SystemIcons.Exclamation, 10000);
                    return false;
                }

                infoControl1.HideMsg();

                
                // The data source is fetched again so the edits go onto the server's current
                // object rather than the one read at load time.
                _dataSource = _server.GetDataSourceByID(_dataSourceID);


                // Save Scaling Options

                GraphConfiguration graphConfig = _dataSource.GraphConfigurations[0];
                graphConfig.AutoScale = chkAutoScale.Checked;
                if (!chkAutoScale.Checked)
                {
                    // These Parse calls use the same current culture as ValidateInput's TryParse,
                    // so text that passed validation parses here too. When auto-scale is on, the
                    // stored min/max are left untouched.
                    graphConfig.MinValue = double.Parse(txtMinVal.Text);
                    graphConfig.MaxValue = double.Parse(txtMaxVal.Text);
                }


                // Save Limitation

                DataLimitation limitation = graphConfig.Limitation;

                int num = (int)txtHistNum.Value;

                // The old amount is captured before the type may change, so the comparison below
                // runs against the previously stored data. After switching from ByCount to ByTime,
                // histTime stays zero, so the new span always differs and is written.
                int histCount = 0;
                TimeSpan histTime = new TimeSpan(0);

                if (limitation.LimitationType == DataLimitationType.ByTime)
                    histTime = (TimeSpan)limitation.LimitationData;
                if (limitation.LimitationType == DataLimitationType.ByCount)
                    histCount = (int)limitation.LimitationData;

                // The first switch only sets the limitation type; the second sets its data. Cases
                // 0 to 2 all map to ByTime and differ only in how the amount is converted.
                switch (cmbHistTimeBase.SelectedIndex)
                {
                    case 0: // Hours
                        if (limitation.LimitationType != DataLimitationType.ByTime)
                        {
                            limitation.LimitationType = DataLimitationType.ByTime;
                            _valueRangeChanged = true;
                        }
                        break;


                    case 1: // Days
                        if (limitation.LimitationType != DataLimitationType.ByTime)
                        {
                            limitation.LimitationType = DataLimitationType.ByTime;
                            _valueRangeChanged = true;
                        }
                        break;

                    case 2: // Years
                        if (limitation.LimitationType != DataLimitationType.ByTime)
                        {
                            limitation.LimitationType = DataLimitationType.ByTime;
                            _valueRangeChanged = true;
                        }
                        break;

                    case 3: // Count
                        if (limitation.LimitationType != DataLimitationType.ByCount)
                        {
                            limitation.LimitationType = DataLimitationType.ByCount;
                            _valueRangeChanged = true;
                        }

                        break;

                    default:
                        // This shouldn't happen
                        break;
                }
                
                switch (cmbHistTimeBase.SelectedIndex)
                {
                    case 0: // Hours
                        // The three-argument TimeSpan constructor takes hours, minutes and
                        // seconds, so num is a count of hours.
                        TimeSpan newTimeSpan = new TimeSpan(num, 0, 0);
                        if (histTime != newTimeSpan)
                        {
                            limitation.LimitationData = newTimeSpan;
                            _valueRangeChanged = true;
                        }
                        break;


                    case 1: // Days
                        newTimeSpan = new TimeSpan(num, 0, 0, 0);
                        if (histTime != newTimeSpan)
                        {
                            limitation.LimitationData = newTimeSpan;
                            _valueRangeChanged = true;
                        }
                        break;

                    case 2: // Years
                        // A year is stored as 365 days, matching Load's division by 365. For
                        // example, 2 years becomes 730 days and reloads as 2 years.
                        newTimeSpan = new TimeSpan((num*365), 0, 0, 0);
                        if (histTime != newTimeSpan)
                        {
                            limitation.LimitationData = newTimeSpan;
                            _valueRangeChanged = true;
                        }
                        break;

                    case 3: // Count
                        // The count case compares against histCount, which is 0 when the old type
                        // was ByTime, so any count from the minimum of 1 upwards is written.
                        if (histCount != num)
                        {
                            limitation.LimitationData = num;
                            _valueRangeChanged = true;
                        }

                        break;

                    default:
                        // This shouldn't happen
                        break;
                }

                
                

                // The edited object is first handed to the client-side Server and then saved
                // through the service client. An exception from either call skips the return and
                // reaches the caller's catch.
                _server.AddUpdateDataSource(_dataSource);
                _server.ServiceClient.SaveDataSource(_dataSource);

                return true;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region UI events

        /// <summary>
        /// Logic when OK button is clicked
        /// </summary>
        protected override void OKButtonClicked()
        {
            try
            {
                // DialogResult and Hide are reached only on a successful save. After a validation
                // failure the dialog stays open with the message shown.
                if (SaveInput())
                {
                    this.DialogResult = DialogResult.OK;
                    this.Hide();
                }

            }
            catch (Exception ex)
            {
                // Save errors are logged only; the dialog stays open and DialogResult is left
                // unset.
                ErrHandler.Instance.LogError("An error occured when saving data", ex);
            }
        }

        /// <summary>
        /// Set min/max value textbox enabled/disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoScale_Click(object sender, EventArgs e)
        {
            // The min/max boxes are editable only while auto-scaling is off. This also runs from
            // Load, where sender and e are not real event data and are not used.
            bool val = !chkAutoScale.Checked;

            txtMinVal.Enabled = val;
            txtMaxVal.Enabled = val;
        }

        /// <summary>
        /// Update number box on selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbHistTimeBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each unit gets its own upper bound and a starting amount: 24 hours, 2 days, 1 year
            // or 100 values. The Value is first dropped to 1, which lies within every range,
            // before the Maximum changes and the new default is written. Load overwrites that
            // default with the stored amount afterwards.
            switch (cmbHistTimeBase.SelectedIndex)
            {
                case 0: // Hours
                    txtHistNum.Value = 1;
                    txtHistNum.Maximum = 48;
                    txtHistNum.Value = 24;
                    break;


                case 1: // Days
                    txtHistNum.Value = 1;
                    txtHistNum.Maximum = 365;
                    txtHistNum.Value = 2;
                    break;

                case 2: // Years
                    txtHistNum.Value = 1;
                    txtHistNum.Maximum = 5;
                    txtHistNum.Value = 1;
                    break;

                case 3: // Count
                    txtHistNum.Value = 1;
                    txtHistNum.Maximum = 100000;
                    txtHistNum.Value = 100;
                    break;
            }
        }
        #endregion
    }
}
