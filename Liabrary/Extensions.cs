using System;

namespace Liabrary
{
    public static class Extensions
    {
        /// <summary>
        /// Reads the text as a date in the current culture. Empty or unreadable text, such as an
        /// unfilled date mask, gives DateTime.MinValue, whose year 1 the reports take as "no date".
        /// </summary>
        public static DateTime ToDateTime(this string value)
        {
            DateTime result;
            return DateTime.TryParse(value, out result) ? result : DateTime.MinValue;
        }

        /// <summary>The value's text, or "" for null.</summary>
        public static string Tostring(this object value)
        {
            return value == null ? "" : value.ToString();
        }
    }
}
