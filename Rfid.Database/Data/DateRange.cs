using System;

namespace Rfid.Data
{
    /// <summary>
    /// A search period. Both ends are kept as given; callers compare them and format them.
    /// </summary>
    public class DateRange
    {
        private DateTime fromDate;
        private DateTime toDate;

        public DateTime FromDate
        {
            get { return fromDate; }
        }

        public DateTime ToDate
        {
            get { return toDate; }
        }

        public DateRange(DateTime fromDate, DateTime toDate)
        {
            this.fromDate = fromDate;
            this.toDate = toDate;
        }
    }
}
