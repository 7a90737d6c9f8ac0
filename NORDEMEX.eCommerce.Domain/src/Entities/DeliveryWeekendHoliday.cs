/*
 * Holds a holiday date, stored as a string, with one bool flag for each day from Sunday to
 * Saturday and a timestamp.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class DeliveryWeekendHoliday : Common.Domain.Entity
    {
        /// <summary>
        /// Because the date is a string, its format and any comparison are left to the code that
        /// reads and writes it.
        /// </summary>
        public virtual string HolidayDate
        {
            get;
            set;
        }

        public virtual bool SunFlag
        {
            get;
            set;
        }

        public virtual bool MonFlag
        {
            get;
            set;
        }

        public virtual bool TueFlag
        {
            get;
            set;
        }

        public virtual bool WedFlag
        {
            get;
            set;
        }

        public virtual bool ThuFlag
        {
            get;
            set;
        }

        public virtual bool FriFlag
        {
            get;
            set;
        }

        public virtual bool SatFlag
        {
            get;
            set;
        }

        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }
    }
}
