/*
 * Static helpers convert strings to numbers and dates and return the current time. The numeric
 * parsers never throw: they fall back to -1, which callers such as the admin service store
 * directly.
 */
using System;
using System.Data.Entity.Migrations;

namespace Army_Management_System.Utils
{
    public class App_Utils
    {
        public static int strToInt(string str)
        {
            int value;
            // Null, empty or non-numeric input gives -1 instead of an exception; for example "12"
            // gives 12 and "abc" gives -1.
            if (!int.TryParse(str, out value)) value = -1;

            return value;
        }

        public static double strToDouble(string str)
        {
            double value;
            if (!double.TryParse(str, out value)) value = -1;

            return value;
        }

        public static decimal strToDecimal(string str)
        {
            decimal value;
            if (!decimal.TryParse(str, out value)) value = -1;

            return value;
        }

        public static DateTime strToDateTime(string str)
        {
            // Unlike the numeric helpers, DateTime.Parse throws on null or malformed input and
            // reads the text using the current culture.
            return DateTime.Parse(str);
        }

        public static string intTostr(int value)
        {
            return value.ToString();
        }

        public static Boolean isNullorEmpty(string str)
        {
            if (str == null || str == "")
            {
                return true;
            }
            return false;
        }

        public static Boolean isNullObject(object obj)
        {
            if (obj == null)
            {
                return true;
            }
            return false;
        }

        public static DateTime getCurrentUtcTime()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Returns the server's local time, unlike getCurrentUtcTime; the admin service stamps
        /// Created_At and Updated_At with this value.
        /// </summary>
        public static DateTime getCurrentTime()
        {
            return DateTime.Now;
        }

        public static DateTime getDateWithoutTime() {
            // The time part is zeroed, so any moment today gives today at midnight, local time.
            return DateTime.Now.Date;
        }
    }
}
