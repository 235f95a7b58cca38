using System;
using System.Windows.Forms;

namespace WelreRel.Client.GUI.UserControls
{
    /// <summary>
    /// Control used for setting database storage limits.
    /// </summary>
    public partial class DatabaseStorageInputControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DatabaseStorageInputControl"/> class.
        /// </summary>
        public DatabaseStorageInputControl()
        {
            InitializeComponent();

            // Both panels fill the same area and start hidden; neither shows until InputType is
            // set, even though _type starts as MaxCount.
            this.pnlNumValues.Visible = false;
            this.pnlTime.Visible = false;
            this.pnlNumValues.Dock = DockStyle.Fill;
            this.pnlTime.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Gets or sets the type of data to gather and display.
        /// </summary>
        public Common.Entities.StorageLimitType InputType
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;

                switch (_type)
                {
                    case Common.Entities.StorageLimitType.MaxCount:
                        this.pnlTime.Visible = false;
                        this.pnlNumValues.Visible = true;
                        break;
                    case Common.Entities.StorageLimitType.MaxTime:
                    // Any value other than MaxCount shows the time inputs.
                    default:
                        this.pnlTime.Visible = true;
                        this.pnlNumValues.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of values that we'll keep around before discarding them.
        /// </summary>
        public int MaxCount
        {
            get
            {
                return (int)txtNumValues.Value;
            }
            set
            {
                int value2 = value;

                // Counts above the maximum of 1,000,000 are clamped; a value below the minimum of
                // 1 makes NumericUpDown throw.
                if ((decimal)value2 > txtNumValues.Maximum)
                    value2 = Convert.ToInt32(txtNumValues.Maximum);

                txtNumValues.Value = (decimal)value2;
            }
        }

        /// <summary>
        /// Gets or sets the amount of time that we'll keep values around before discarding them.
        /// </summary>
        public TimeSpan MaxTime
        {
            get
            {
                // A year counts as 365 days, e.g. 2 years and 10 days gives 740 days.
                return new TimeSpan((int)txtYears.Value * 365 + (int)txtDays.Value, 0, 0, 0);
            }
            set
            {
                // Fractional days are dropped. E.g. 800 days gives 2 years 70 days; 4000 days
                // gives 10 years, over the maximum of 9, so one year moves into days (715), which
                // clamps to 365.
                int years = Convert.ToInt32(Math.Floor(value.TotalDays / 365));
                int days = (int)value.TotalDays;
                days -= (years * 365);

                if ((decimal)years > txtYears.Maximum)
                {
                    int year = years - Convert.ToInt32(txtYears.Maximum);
                    years = Convert.ToInt32(txtYears.Maximum);
                    days += (year * 365);
                }

                if ((decimal)days > txtDays.Maximum)
                    days = Convert.ToInt32(txtDays.Maximum);

                txtYears.Value = (decimal)years;
                txtDays.Value = (decimal)days;
            }
        }

        private void txtYearsDays_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the duration at least one day, so a zero MaxTime reads back as 1 day. Setting
            // txtDays raises this again, but the check then fails.
            if (txtYears.Value == 0m && txtDays.Value == 0m)
                txtDays.Value = 1m;
        }
    }
}
