/*
 * Accumulates running statistics over data source values: the count, the minimum and maximum with
 * the time each was seen, a sum for the average, and the earliest and latest timestamps. Values
 * are fed in one at a time through AddValue, which skips failure values and text that does not
 * parse as a number. The string properties format results with the configured unit and decimal
 * places, and show n/a until at least one value has been counted.
 */
using System;
using WelreRel.Common.Entities;

namespace WelreRel.Client.GUI
{
    public class DataSourceHistoryStat
    {
        private double _sumVal = 0;
        private long _count = 0;

        /// <summary>
        /// These starting extremes make the first counted value both the minimum and the maximum,
        /// and its timestamp both the from and the to time.
        /// </summary>
        private double _minVal = double.MaxValue;
        private DateTime _minValTime = DateTime.MinValue;
        private double _maxVal = double.MinValue;
        private DateTime _maxValTime = DateTime.MinValue;
        private DateTime _fromTime = DateTime.MaxValue;
        private DateTime _toTime = DateTime.MinValue;

        private string _unit = "";
        private int _decimalPlaces = 0;

        public DataSourceHistoryStat()
        {
        
        }

        public DataSourceHistoryStat(string unit, int decimalPlaces)
        {
            this._unit = unit;
            this._decimalPlaces = decimalPlaces;
        }

        public string EngineeringUnit { get { return this._unit; } set { this._unit = value; } }
        public int DecimalPlaces { get { return this._decimalPlaces; } set { this._decimalPlaces = value; } }


        /// <summary>
        /// Becomes true once any value has been counted; every result property checks it first.
        /// </summary>
        public bool IsStatAvailable { get { return (this._count > 0); } }

        public string CountString
        {
            get
            {
                return Helper.GetFormattedValue(this._count.ToString(), 0);
            }
        }

        public string MinValueString
        {
            get
            {
                string minStr = "n/a";
                if (this.IsStatAvailable)
                {
                    // Produces the value and unit, then @, then the short date and time when the
                    // minimum was first reached.
                    minStr = Helper.GetFormattedValue(this._minVal.ToString(), this._decimalPlaces) + " " + this._unit + " @ " + this._minValTime.ToShortDateString() + " " + this._minValTime.ToShortTimeString();
                }

                return minStr;
            }
        }

        public string MaxValueString
        {
            get
            {
                string maxStr = "n/a";
                if (this.IsStatAvailable)
                {
                    maxStr = Helper.GetFormattedValue(this._maxVal.ToString(), this._decimalPlaces) + " " + this._unit + " @ " + this._maxValTime.ToShortDateString() + " " + this._maxValTime.ToShortTimeString();
                }

                return maxStr;
            }
        }

        public string AvgValueString
        {
            get
            {
                string avgStr = "n/a";
                if (this.IsStatAvailable)
                {
                    // The average is the sum divided by the count, e.g. values 2, 4 and 9 give 15
                    // / 3 = 5, formatted to DecimalPlaces. The count cannot be zero here because
                    // of the IsStatAvailable check.
                    avgStr = Helper.GetFormattedValue((this._sumVal / (double)this._count).ToString(), this._decimalPlaces) + " " + this._unit;
                }

                return avgStr;
            }
        }

        public string FromTimeString
        {
            get
            {
                string fromTimeStr = "n/a";
                if (this.IsStatAvailable)
                {
                    fromTimeStr = this._fromTime.ToShortDateString() + " " + this._fromTime.ToShortTimeString();
                }

                return fromTimeStr;
            }
        }

        public DateTime FromTime
        {
            get
            {
                // With no counted value this returns MaxValue, and ToTime returns MinValue, the
                // same sentinels the fields start with.
                if (this.IsStatAvailable)
                {
                    return this._fromTime;
                }
                else
                {
                    return DateTime.MaxValue;
                }

            }
        }

        public string ToTimeString
        {
            get
            {
                string toTimeStr = "n/a";
                if (this.IsStatAvailable)
                {
                    toTimeStr = this._toTime.ToShortDateString() + " " + this._toTime.ToShortTimeString();
                }

                return toTimeStr;
            }
        }

        public DateTime ToTime
        {
            get
            {
                if (this.IsStatAvailable)
                {
                    return this._toTime;
                }
                else
                {
                    return DateTime.MinValue;
                }                
            }
        }

        public void AddValue(DataSourceValue dsv)
        {
            DateTime timestamp = dsv.Timestamp;

            // Failure values are dropped before parsing, so they affect neither the count nor the
            // extremes.
            if (dsv.IsFailureValue)
            {
                return;
            }

            double val = 0;

            // Text that does not parse is skipped as well; only successfully parsed values raise
            // the count.
            if (Helper.DoubleTryParseMultiCulture(dsv.Value, out val))
            {
                this._count++;

                // The strict comparisons keep the time of the first occurrence when a later value
                // equals the current minimum or maximum.
                if (val < this._minVal)
                {
                    this._minVal = val;
                    this._minValTime = dsv.Timestamp;
                }

                if (val > this._maxVal)
                {
                    this._maxVal = val;
                    this._maxValTime = dsv.Timestamp;
                }

                this._sumVal += val;

                // The from and to times come from the timestamps themselves, so values may arrive
                // in any order.
                if (dsv.Timestamp < this._fromTime)
                {
                    this._fromTime = dsv.Timestamp;
                }

                if (dsv.Timestamp > this._toTime)
                {
                    this._toTime = dsv.Timestamp;
                }
                
            }
        }
    }
}
