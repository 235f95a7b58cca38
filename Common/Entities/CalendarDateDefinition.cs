using System;
using WelreRel.Common.Entities.Abstract;

namespace WelreRel.Common.Entities
{
    /// <summary>
    /// A named day, such as a holiday: either a single date (static, with a year) or the same
    /// month and day every year (Year is null).
    /// </summary>
    [Serializable]
    public class CalendarDateDefinition : DescribableEntity<int>
    {
        public CalendarDateDefinition()
        {
        }

        /// <summary>A null year makes a definition that recurs every year.</summary>
        public CalendarDateDefinition(int? year, int month, int day, TypeOfDay typeOfDay, string name)
        {
            this.Year = year;
            this.Month = month;
            this.Day = day;
            this.IsStaticDate = year.HasValue;
            this.TypeOfDay = typeOfDay;
            this.Name = name;
        }

        public int? Year { get; set; }

        public int Month { get; set; }

        public int Day { get; set; }

        /// <summary>True for a single date in Year; false for a date recurring every year.</summary>
        public bool IsStaticDate { get; set; }

        public TypeOfDay TypeOfDay { get; set; }

        /// <summary>The date of a static definition; null when it has no valid date.</summary>
        public DateTime? GetDateTime()
        {
            if (!this.Year.HasValue || !Validate())
                return null;
            return new DateTime(this.Year.Value, this.Month, this.Day);
        }

        /// <summary>
        /// The month and day in the given year. A 29 February falls on the 28th in other years.
        /// </summary>
        public DateTime GetDateTime(int year)
        {
            int day = Math.Min(this.Day, DateTime.DaysInMonth(year, this.Month));
            return new DateTime(year, this.Month, day);
        }

        /// <summary>
        /// True when month and day make a date (in Year for a static date, in some year for a
        /// recurring one) and a static date has a year.
        /// </summary>
        public bool Validate()
        {
            if (this.IsStaticDate && !this.Year.HasValue)
                return false;
            if (this.Year.HasValue && (this.Year.Value < 1 || this.Year.Value > 9999))
                return false;
            if (this.Month < 1 || this.Month > 12)
                return false;
            // 2000 is a leap year, so a recurring 29 February is valid.
            int year = this.IsStaticDate ? this.Year.Value : 2000;
            return this.Day >= 1 && this.Day <= DateTime.DaysInMonth(year, this.Month);
        }
    }
}
