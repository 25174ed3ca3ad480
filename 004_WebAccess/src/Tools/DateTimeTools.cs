/*
 * Rebuilds a 14-character yyyyMMddHHmmss string as yyyy-MM-dd HH:mm:ss and parses it; shorter
 * input throws IndexOutOfRangeException.
 */
using System;


namespace Tools
{
    static class DateTimeTools
    {
        public static DateTime ToDateTime(string yyyyMMddHHmmss)
        {
            char[] a = yyyyMMddHHmmss.ToCharArray();
            return DateTime.Parse(new string(a, 0, 4) + "-" + a[4] + a[5] + "-" + a[6] + a[7] + " " + a[8] + a[9] + ":" + a[10] + a[11] + ":" + a[12] + a[13]);
        }
    }
}
