using System;
using System.IO;

namespace NorlaDor
{
    /// <summary>
    /// Conversions of the values read from DataRows (null and DBNull give 0, "", false or
    /// 1900-01-01; a value that does not convert gives the same) and the console's error log.
    /// </summary>
    static class CommonFun
    {
        public static int ConvertToInt(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
            }
            catch
            {
                return 0;
            }
        }

        public static long ConvertToInt64(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? 0 : Convert.ToInt64(obj);
            }
            catch
            {
                return 0;
            }
        }

        public static decimal ConvertToDecimal(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? 0 : Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }

        public static double ConvertToDouble(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? 0 : Convert.ToDouble(obj);
            }
            catch
            {
                return 0;
            }
        }

        public static string ConvertToString(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? "" : Convert.ToString(obj);
            }
            catch
            {
                return "";
            }
        }

        public static bool ConvertToBoolean(object obj)
        {
            try
            {
                return obj != null && obj != DBNull.Value && Convert.ToBoolean(obj);
            }
            catch
            {
                return false;
            }
        }

        public static DateTime ConvertToDateTime(object obj)
        {
            try
            {
                return obj == null || obj == DBNull.Value ? new DateTime(1900, 1, 1) : Convert.ToDateTime(obj);
            }
            catch
            {
                return new DateTime(1900, 1, 1);
            }
        }

        /// <summary>
        /// Appends a line to the log file of this second under Log, named like the window's log
        /// dumps so that the start-up cleanup removes it after 30 days.
        /// </summary>
        public static void WriteTxtLog(string input)
        {
            try
            {
                string sPath = Directory.GetCurrentDirectory() + "\\Log";
                if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
                File.AppendAllText(sPath + "\\" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + input + "\r\n");
            }
            catch
            {
            }
        }
    }
}
