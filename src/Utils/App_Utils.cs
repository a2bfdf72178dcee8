using System;
using System.Data.Entity.Migrations;

namespace Army_Management_System.Utils
{
    public class App_Utils
    {
        public static int strToInt(string str)
        {
            int value;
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
            return DateTime.Parse(str);
        }

        public static string intTostr(int value)
        {
            string result = "";
            result += value;
            return result;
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

        public static DateTime getCurrentTime()
        {
            DateTime d = DateTime.Now;
            return d;
        }

        public static DateTime getDateWithoutTime() {
            DateTime d = DateTime.Now;
            DateTime d2 = d.Date;
            return d2;
        }
    }
}
