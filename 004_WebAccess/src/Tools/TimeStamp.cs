/*
 * Converts Unix seconds to local time from a locally converted 1970 origin, and reports
 * milliseconds since 1970 from local Now as a possibly fractional string.
 */
using System;

namespace Tools
{
    static class TimeStamp
    {
        public static DateTime ToDataTimeSeconds(string jsTimeStamp)
        {
            return TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(long.Parse(jsTimeStamp));
        }
        public static string NowTimeStamp()
        {
         return ((DateTime.Now-DateTime.Parse("1970-1-1 00:00:00")).TotalMilliseconds).ToString();
        
        }
    }
}
