using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.Helpers;
using DevExpress.Xpo.Metadata;
using System;
using System.ComponentModel.DataAnnotations;

namespace lit.Module.Utils
{
    public static class DateAndTime
    {
        ///<summary>
        ///Returns DateTime, rouded to the closest TimeSpan. Suppose you have 16.11.2019 13:09:07 mm and want to chop it down to the minut - DateTime.Trim(TimeSpan.TicksPerMinute);
        ///</summary>
        ///<param name="date">The date object, to be shortened, in whatever precission desired</param>
        ///<param name="roundTicks">How long should the new shortened time be. Suppose you have 16.11.2019 13:09:07 mm and want to chop it down to the minut - DateTime.Trim(TimeSpan.TicksPerMinute)</param>
        public static DateTime Trim(this DateTime date, long roundTicks)
        {
            // Drops the remainder and never rounds up, e.g. 13:09:07 with TicksPerMinute gives
            // 13:09:00. Kind is kept, and roundTicks of zero throws DivideByZeroException.
            return new DateTime(date.Ticks - date.Ticks % roundTicks, date.Kind);
        }
    }
}
