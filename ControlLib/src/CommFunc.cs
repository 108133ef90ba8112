/*
 * Static helpers for a Windows Forms program: string checks for dates, times, numbers and quote
 * characters; converters that turn database values, null or DBNull, into typed values with fixed
 * defaults; decimal-to-fraction and stepwise rounding math; a SELECT text builder fed by
 * dictionaries; KeyPress handlers that filter numeric entry; DataTable join and column-trimming
 * helpers; grid column setup; and small file and process launchers. Many methods parse through
 * ConvertDBNullToInt32 or ConvertDBNullToDecimal, so IsDate, checkDatePart, the fraction methods
 * and Round share their rule that unparsable text becomes 0. The grid helpers share four
 * dictionaries keyed by column name: SetDataGridViewColumn fills them and
 * DataColumnToGridViewColumn reads them, so each column must be registered first. The class holds
 * no fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace ControlLib
{
    public class CommFunc
    {
        /// <summary>
        /// Returns true for null or empty text, and otherwise false as soon as a single or double
        /// quote appears anywhere in it; every other character passes, so "A-12" gives true and
        /// "A'12" gives false.
        /// </summary>
        public static bool IsNo(string str_no)
        {
            if (string.IsNullOrEmpty(str_no))
            {
                return true;
            }
            string seq = "'\"";
            string l_str_no = str_no.Trim();
            for (int i = 0; i < l_str_no.Length; i++)
            {
                char l_chr = l_str_no[i];
                if (seq.Contains<char>(l_chr))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取文本框中文本是否满足yyyy-MM-dd,如果返回false，参数则的值不需要考虑
        /// </summary>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <param name="dateString"></param>
        /// <returns></returns>
        public static bool GetDateString(char c, string text, int index, out string dateString)
        {
            // Builds the text as it would read if c overwrote the character at index, then tests
            // only that result. For "2024-05-17" with index 3 and c '5', the prefix "202", the '5'
            // and the tail "-05-17" give "2025-05-17".
            dateString = string.Empty;
            // At index 0 everything after the first character is kept; an empty text falls through
            // to the else and returns false with dateString left empty.
            if (index == 0 && text.Length > 0)
            {
                dateString = c + text.Substring(index + 1, text.Length - index - 1);
            }
            else if (index < text.Length)
            {
                // An index from 1 to Length-1 replaces one character in place, so the length never
                // changes; an index at or past the end returns false, and a negative index makes
                // Substring throw.
                dateString = text.Substring(0, index) + c + text.Substring(index + 1, text.Length - index - 1);
            }
            else
                return false;

            // Checks only the layout of four, two and two characters joined by dashes, limiting
            // the first character of each part by a character class; values are not range-checked,
            // so "1999-19-39" matches and the calendar check is left to IsDate.
            Regex regex = new Regex(@"^[1|2][\d+]{3}-[0-1][\d+]-[0-3][\d+]$");

            return regex.IsMatch(dateString);

        }
        /// <summary>
        /// 判断是否是日期格式
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsDate(string strInput)
        {
            String strDate = strInput;

            // Stays empty when no separator is found after position 0, and then the method returns
            // false.
            string firstSplitString = "";

            //取得第一个分隔符
            string[] splitStrings = new string[3];
            splitStrings[0] = "/";
            splitStrings[1] = "-";
            splitStrings[2] = ".";
            // Separators are tried in the order slash, dash, dot, and the first one present is
            // used for every split, so "2024/05-17" picks the slash and then fails for lack of a
            // second slash.
            foreach (string tempValue in splitStrings)
            {
                // Greater than 0 rather than at least 0, so a separator in the first position is
                // ignored; the year must come before it.
                if (strDate.IndexOf(tempValue) > 0)
                {
                    firstSplitString = tempValue;
                    break;
                }
            }


            if (firstSplitString != "")                                                 //判断日期分隔符是否存在
            {
                // The year is everything before the first separator and must be exactly four
                // characters; its numeric range is checked in checkDatePart.
                string year = strDate.Substring(0, strDate.IndexOf(firstSplitString));
                if (year.Length != 4)                                                   //判断输入的年份是否是 1999 或 0001 
                    return false;
                strDate = strDate.Substring(strDate.IndexOf(firstSplitString) + 1);
                // Year and month alone, such as "2024-05", have no second separator.
                if (strDate.IndexOf(firstSplitString) < 0)
                    return false;
                string month = strDate.Substring(0, strDate.IndexOf(firstSplitString));
                // The month must be exactly two characters, so "2024-5-17" fails.
                // ConvertDBNullToInt32 turns non-numeric text such as "ab" into 0, which passes
                // here and is rejected by the 1 to 12 range in checkDatePart.
                if (month.Length !=2 || ConvertDBNullToInt32(month) > 12)               //判断输入的月份是否大于12
                    return false;
                strDate = strDate.Substring(strDate.IndexOf(firstSplitString) + 1);
                // The day is all text after the second separator, so "2024-05-17-01" leaves
                // "17-01", which fails the two-character test.
                string day = strDate;
                if (day.Length != 2 || ConvertDBNullToInt32(day) > 31)                  //判断输入的天份是否大于本月的总天数
                    return false;
                // The length checks only bound the text; the real calendar is applied here, so a
                // February day 30 passes the tests above and is rejected there.
                return checkDatePart(year , month , day);

            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Parses each part with ConvertDBNullToInt32, so unparsable text becomes 0 and fails the
        /// lower bounds. Years outside 1900 to 2099 are rejected. The month range test must run
        /// before DateTime.DaysInMonth, which throws for a month outside 1 to 12; in this order a
        /// month of 00 returns false instead of throwing.
        /// </summary>
        private static bool checkDatePart(string year , string month , string day)
        {
            Int32 intYear = CommFunc.ConvertDBNullToInt32(year);
            Int32 intMonth = CommFunc.ConvertDBNullToInt32(month);
            Int32 intDay = CommFunc.ConvertDBNullToInt32(day);

            if (intYear > 2099 || intYear < 1900)                                       //判断输入的年份是否是 1999 或 0001 
                return false;
            if (intMonth > 12 || intMonth < 1)                                          //判断输入的月份是否大于12
                return false;
            // Uses the real month length, so day 29 of February passes only in leap years:
            // DaysInMonth gives 29 for 2024 and 28 for 2023.
            if (intDay > DateTime.DaysInMonth(intYear, intMonth) || intDay < 1)         //判断输入的天份是否大于本月的总天数
                return false;

            return true;
        }

        /// <summary>
        /// 获取文本框中文本是否满足HH:mm
        /// </summary>
        /// <param name="c"></param>
        /// <param name="text"></param>
        /// <param name="index"></param>
        /// <param name="dateString"></param>
        /// <returns></returns>
        private static bool GetTimeString(char c, string text, int index, out string dateString)
        {
            dateString = string.Empty;

            // Same overwrite construction as GetDateString: c replaces the character at index, and
            // an index at or past the end returns false.
            if (index == 0 && text.Length > 0)
            {
                dateString = c + text.Substring(index + 1, text.Length - index - 1);
            }
            else if (index < text.Length)
            {
                dateString = text.Substring(0, index) + c + text.Substring(index + 1, text.Length - index - 1);
            }
            else
                return false;

            // Checks the HH:mm layout by the first character of each pair only, so "29:59"
            // matches; IsTime is the method that checks the values.
            Regex regex = new Regex(@"^[0-2][\d+]:[0-5][\d+]$");

            return regex.IsMatch(dateString);
        }
        /// <summary>
        /// 判断是否是时间格式
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns></returns>
        public static bool IsTime(string strInput)
        {
            // Null or empty text is rejected before Split is reached.
            if (string.IsNullOrEmpty(strInput)) return false;

            string[] value = strInput.Split(':');

            // Exactly one colon is required; "12:30:00" splits into three parts and fails.
            if (value.Length != 2) return false;
            int hour = 0;
            int min = 0;
            // int.TryParse accepts one-digit parts and surrounding white space, so "9:5" and "
            // 9:05" both pass, while a part such as "9a" fails.
            if (!int.TryParse(value[0], out hour)) return false;
            if (!int.TryParse(value[1], out min)) return false;
            // The hour must be 0 to 23 and the minute 0 to 59, so "24:00" is rejected.
            if ((min >= 0 && min < 60 && hour >= 0) && hour < 24)
            {
                return true;
            }
            else
                return false;
        }


        /// <summary>  
        /// 判断是否为数字  
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static bool IsNum(string str)
        {
            // A null str throws here. White-space-only text returns false, but the loop checks the
            // untrimmed text, so " 12" also returns false because the space is not a number.
            if (str.Trim().Equals(""))
                return false;
            for (int index = 0; index < str.Length; index++)
            {
                // Char.IsNumber accepts Unicode numeric characters beyond 0 to 9, such as
                // full-width digits and '½'; a sign or decimal point is not a number, so "-1" and
                // "1.5" give false.
                if (!Char.IsNumber(str, index)) return false;
            }
            return true;
        }

        /// <summary>
        /// 左修足几位（含几位）
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <param name="rpl"></param>
        /// <returns></returns>
        public static string Fill_strL(string str, int len, string rpl)
        {
            string rStr;
            int strLen;

            // Length is measured after trimming, so surrounding spaces do not count toward len.
            strLen = str.Trim().Length;
            rStr = "";

            // Adds one copy of rpl for each missing position: Fill_strL("5", 2, "0") runs once,
            // with i from 2 to 2, and returns "05". When str already has len characters or more
            // nothing is added and nothing is cut. A multi-character rpl is added whole each time,
            // so the result can exceed len, and an rpl of only spaces adds nothing after trimming.
            for (int i = strLen + 1; i <= len; i++)
            {
                rStr = rStr.Trim() + rpl.Trim();
            }
            return rStr.Trim() + str.Trim();
        }

        /// <summary>
        /// 得到当前月份的第一天
        /// </summary>
        /// <returns></returns>
        public static string GetFirstDay()
        {
            string year = DateTime.Now.Year.ToString();
            string month = DateTime.Now.Month.ToString();
            // Pads the month to two digits, so month 5 gives "05" and the result reads like
            // "2024-05-01".
            month = CommFunc.Fill_strL(month, 2, "0");
            return (year + "-" + month + "-01");

        }


        /// <summary>
        /// 是否是时间格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isDateTime(string str)
        {
            // Succeeds for any text that Convert.ToDateTime parses under the current culture,
            // including date-only and date-with-time strings, so it accepts more than IsDate.
            try
            {
                Convert.ToDateTime(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 是否是Decimal类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isDecimal(string str)
        {
            try
            {
                ConvertDBNullToDecimal(str);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 空值转换成String类型
        /// </summary>
        /// <param name="str1"></param>
        /// <returns></returns>
        public static string ConvertNullString(string str1)
        {
            // Takes only strings and does not test for DBNull; non-null text comes back trimmed.
            if (str1 == null) return "";
            else return str1.Trim();
        }


        /// <summary>
        /// 由字符串格式转换成字符串值
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static string ConvertDBNullToString(Object obj1)
        {
            // Any other value goes through its own ToString and is trimmed, so the number 5 gives
            // "5" and " a " gives "a".
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                return "";   //返回空值               
            }
            else
            {
                return obj1.ToString().Trim(); //返回字符型字符串
            }
        }

        /// <summary>
        /// 由字符串格式转换成字符串值
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static string ConvertDBNullToStrValue(Object obj1)
        {
            // The catch turns any exception from the value's ToString into an empty string.
            try
            {
                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    return ""; //返回空值
                }
                // Removes only the two-character pair CR LF, not a lone CR or LF, and removes
                // every single quote.
                string str = Convert.ToString(obj1).Trim().Replace("\r\n", "").Replace("'", "");
                // The second Trim is needed because removing quotes can expose spaces: "' a'"
                // survives the first Trim, becomes " a" without its quotes, and ends as "a".
                return str.ToString().Trim(); //返回字符型字符串
            }
            catch
            {
                return "";   //返回空值
            }
        }


        /// <summary>
        /// 整型转换，空返回0
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static int ConvertDBNullToInt32(Object obj1)
        {
            // Returns 0 for null, DBNull, blank text and anything int.TryParse rejects, because
            // TryParse sets its result to 0 on failure. So "42" gives 42, while "4.5", "abc" and
            // "99999999999" (past the int range) all give 0, and a caller cannot tell a real 0
            // from a failure.
            int intDefaultValue = 0;
            try
            {
                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    intDefaultValue = 0;
                }
                else
                {
                    if (obj1.ToString().Trim().Length > 0)
                    {
                        // Parses the untrimmed text, which int.TryParse allows since it skips
                        // surrounding white space. A double or float argument is parsed from its
                        // text, so 3.0 gives 3 but 2.5 gives 0, which is what the fraction methods
                        // use to detect a fractional part.
                        int.TryParse(obj1.ToString(), out intDefaultValue);
                    }
                }
                return intDefaultValue;
            }
            catch
            {
                return intDefaultValue;
            }
        }

        /// <summary>
        /// Maps a value to 1 or 0 through Convert.ToBoolean: true, "True" in any case, or a
        /// non-zero number gives 1; false, zero, null, DBNull and anything Convert.ToBoolean
        /// rejects, such as "yes", give 0.
        /// </summary>
        public static Int16 ConvertBoolToInt16(object obj1)
        {
            Int16 intDefaultValue = 0;
            try
            {
                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    intDefaultValue = 0;
                }
                else
                {
                    try
                    {
                        bool val = Convert.ToBoolean(obj1);
                        if (val == true)
                        {
                            intDefaultValue = 1;
                        }
                        else
                        {
                            intDefaultValue = 0;
                        }
                    }
                    catch
                    {
                        intDefaultValue = 0;
                    }
                }
                return intDefaultValue;
            }
            catch
            {
                return intDefaultValue;
            }
        }

        /// <summary>
        /// 获取BigInt
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static long ConvertToBigInt(Object obj)
        {
            // Null and DBNull give 0. Other values go through Convert.ToInt64: text must be a
            // whole number ("12.5" throws and is caught, giving 0), a double is rounded to the
            // nearest integer with halves going to the even one (12.5 gives 12, 13.5 gives 14),
            // and values out of range give 0.
            try
            {
                if (obj == null)
                {
                    return 0;
                }
                if (obj == System.DBNull.Value)
                {
                    return 0;
                }
                return Convert.ToInt64(obj);
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Null, DBNull and blank text give false. Other values go through Convert.ToBoolean, and a
        /// value it rejects, such as the string "1" or "yes", throws before the assignment, so the
        /// empty catch leaves false.
        /// </summary>
        public static bool ConvertDBNullToBooten(Object obj1)
        {
            bool defaultValue = false;
            try
            {
                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    defaultValue = false;
                }
                else
                {
                    if (obj1.ToString().Trim().Length > 0)
                    {
                        defaultValue = Convert.ToBoolean(obj1);
                    }
                }
            }
            catch
            {
            }
            return defaultValue;
        }

        /// <summary>
        /// 整型转换，空返回0
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static int ConvertDBNullToBtInt(Object obj1)
        {
            // Gives the same result as ConvertDBNullToInt32 for every input: null, DBNull, blank
            // and unparsable text all give 0.
            int intDefaultValue = 0;
            try
            {

                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    intDefaultValue = 0;
                }
                else
                {
                    if (obj1.ToString().Trim().Length > 0)
                    {
                        int.TryParse(obj1.ToString(), out intDefaultValue);
                    }
                }

            }
            catch
            {
            }
            return intDefaultValue;
        }

        /// <summary>
        /// Same rules as ConvertDBNullToInt32 but with long.TryParse, so a value such as
        /// "99999999999" parses instead of giving 0.
        /// </summary>
        public static long ConvertDBNullToInt64(Object obj1)
        {
            long intDefaultValue = 0;
            try
            {

                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    intDefaultValue = 0;
                }
                else
                {
                    if (obj1.ToString().Trim().Length > 0)
                    {
                        long.TryParse(obj1.ToString(), out intDefaultValue);
                    }
                }

            }
            catch
            {
            }
            return intDefaultValue;
        }

        /// <summary>
        /// Like ConvertBoolToInt16 but returns int and has no blank-text test; an empty string
        /// makes Convert.ToBoolean throw, and the empty catch turns that into 0.
        /// </summary>
        public static int ConvertDBNullToBitValue(Object obj1)
        {
            int intDefaultValue = 0;
            try
            {
                if (Convert.IsDBNull(obj1) || obj1 == null)
                {
                    intDefaultValue = 0;
                }
                else
                {
                    bool val = Convert.ToBoolean(obj1);

                    if (val == true)
                    {
                        intDefaultValue = 1;
                    }
                    else
                    {
                        intDefaultValue = 0;
                    }
                }

            }
            catch
            {
            }
            return intDefaultValue;
        }

        /// <summary>
        /// Decimal转换，空返回0
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static decimal ConvertDBNullToDecimal(Object obj1)
        {
            // Needs no try block because decimal.TryParse does not throw: null, DBNull, blank and
            // unparsable text all give 0. Parsing follows the current culture's number format.
            decimal intDefaultValue = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                intDefaultValue = 0;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    // decimal.TryParse uses a number style without exponents, so "1e3" gives 0
                    // here while ConvertDBNullToDouble gives 1000 for it.
                    decimal.TryParse(obj1.ToString(), out intDefaultValue);

                }
            }

            return intDefaultValue;
        }

        /// <summary>
        /// Double转换，空返回0
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static double ConvertDBNullToDouble(Object obj1)
        {
            // Same pattern with double.TryParse, whose default style accepts exponent notation and
            // thousands separators; unparsable text gives 0.
            double intDefaultValue = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                intDefaultValue = 0;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    double.TryParse(obj1.ToString(), out intDefaultValue);

                }
            }

            return intDefaultValue;
        }

        /// <summary>
        /// Float转换，空返回0
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static float ConvertDBNullToFloat(Object obj1)
        {
            // Same as ConvertDBNullToDouble at float precision of about seven significant digits,
            // so "123456789" comes back as 123456792.
            float intDefaultValue = 0;
            if (Convert.IsDBNull(obj1) || obj1 == null)
            {
                intDefaultValue = 0;
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    float.TryParse(obj1.ToString(), out intDefaultValue);

                }
            }

            return intDefaultValue;
        }

        /// <summary>
        /// 转换日期类型，为空返回1900-01-01
        /// </summary>
        /// <param name="obj1"></param>
        /// <returns></returns>
        public static DateTime ConvertDBNullToDateTime(Object obj1)
        {
            // Null, DBNull and blank text give 1900-01-01, while non-blank text that
            // DateTime.TryParse rejects gives DateTime.MinValue, 0001-01-01, because TryParse
            // overwrites the default on failure; callers can tell the two cases apart by the year.
            DateTime defaultValue;
            defaultValue = default(DateTime);

            if (Convert.IsDBNull(obj1) || obj1 == null || CommFunc.ConvertDBNullToString(obj1) == "")
            {
                defaultValue = new DateTime(1900, 1, 1);
            }
            else
            {
                if (obj1.ToString().Trim().Length > 0)
                {
                    DateTime.TryParse(obj1.ToString(), out defaultValue);
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// 小数转分数 - 分母
        /// 转后结果 = 4/5
        /// fNum = 0.8
        /// 返回 5
        /// </summary>
        /// <param name="fNum">小数的浮点数</param>
        /// <returns></returns>
        public static int ConvertToFractionParent(float fNum)
        {
            float tempFNum = fNum;

            // Always a power of ten, multiplied in step with fNum, so it is the denominator before
            // reduction.
            int parentNum = 1;

            // The loop ends when the value prints as a whole number, or at seven decimal places
            // (a float's digits), which a non-terminating decimal such as 1/3 never gets past.
            // ConvertDBNullToInt32 parses the float's text, and text with a fractional part fails
            // to parse and gives 0. So 0.8 becomes 8 with parentNum 10, and 2.5 becomes 25 with
            // parentNum 10.
            while (ControlLib.CommFunc.ConvertDBNullToInt32(fNum) != fNum && parentNum < 10000000)
            {
                fNum *= 10;
                parentNum *= 10;
            }

            // Rounded, so a value stopped at seven places still parses. An input of 0 skips the
            // loop and ends as 0 over 1.
            int num = ControlLib.CommFunc.ConvertDBNullToInt32(Math.Round(fNum));

            //最大公约数
            int maxDivisor = MaxCommonDivisor(num, parentNum);

            //结果 分母 5
            int result = parentNum / maxDivisor;

            // The denominator divided by the greatest common divisor: 0.8 gives 8 over 10, the
            // divisor is 2, and 10 / 2 is 5. For -0.8, MaxCommonDivisor(-8, 10) returns 2, so the
            // denominator stays positive.
            return result;
        }

        /// <summary>
        /// 小数转分数 - 分子
        /// </summary>
        /// <param name="fNum"></param>
        /// <returns></returns>
        public static int ConvertToFractionSon(float fNum)
        {
            float tempFNum = fNum;

            // Scaling and reduction match ConvertToFractionParent, so the two results form the
            // numerator and denominator of the same fraction.
            int parentNum = 1;

            // Same scaling as ConvertToFractionParent: multiply by 10 until the text has no
            // fractional part, at most seven times.
            while (ControlLib.CommFunc.ConvertDBNullToInt32(fNum) != fNum && parentNum < 10000000)
            {
                fNum *= 10;
                parentNum *= 10;
            }

            int num = ControlLib.CommFunc.ConvertDBNullToInt32(Math.Round(fNum));

            //最大公约数
            int maxDivisor = MaxCommonDivisor(num, parentNum);

            //结果 分子 4
            int result = num / maxDivisor;

            // The numerator over the shared divisor: 0.8 gives 8 / 2 = 4, and -0.8 gives -8 / 2 =
            // -4, so the sign stays on the numerator.
            return result;
        }

        /// <summary>
        /// 小数转分数
        /// </summary>
        /// <param name="fNum"></param>
        /// <returns></returns>
        public static string ConvertToFraction(float fNum)
        {
            float tempFNum = fNum;

            int parentNum = 1;

            // Same scaling as the two methods above, done once so both parts come from one pass.
            while (ControlLib.CommFunc.ConvertDBNullToInt32(fNum) != fNum && parentNum < 10000000)
            {
                fNum *= 10;
                parentNum *= 10;
            }

            // For 2.5 the loop stops at 25 over 10, the divisor is 5, and the text is "5/2";
            // values above 1 stay improper fractions, and a whole number such as 3 skips the loop
            // and gives "3/1".
            int num = ControlLib.CommFunc.ConvertDBNullToInt32(Math.Round(fNum));

            //最大公约数
            int maxDivisor = MaxCommonDivisor(num, parentNum);

            //结果 分子 4
            string result1 = (num / maxDivisor).ToString();

            //结果 分母 5
            string result2 = (parentNum / maxDivisor).ToString();

            //最终的2个数值结果
            return result1 + "/" + result2;
        }

        /// <summary>
        /// 最大公约数
        /// </summary>
        /// <param name="iNum1"></param>
        /// <param name="iNum2"></param>
        /// <returns></returns>
        private static int MaxCommonDivisor(int iNum1, int iNum2)
        {
            // Euclid's method: the pair becomes (second, first mod second) until the second is 0.
            // For (8, 10): 8 mod 10 is 8, giving (10, 8); then 2, giving (8, 2); then 0, giving
            // (2, 0), so 2 is returned. With a first value of 0 the second is returned, so 0 over
            // 1 reduces by 1.
            int Num1 = iNum1;
            int Num2 = iNum2;
            while (Num2 != 0)
            {
                int temp = Num1 % Num2;
                Num1 = Num2;
                Num2 = temp;
            }
            return Num1;
        }
        /// <summary>
        /// Increments a string like an odometer from the right: the last character is raised by one
        /// character code, and a '9', 'Z' or 'z' becomes '0' and carries into the character on its
        /// left. "A9" gives "B0", "1Z9" gives "200", and "99" gives "00", because the length is
        /// kept and a carry past the first character is dropped.
        /// </summary>
        public static string IncString(string NumberStr)
        {
            // An empty string returns empty; a null one passes this test and throws at
            // ToCharArray.
            if (NumberStr == "")
                return "";

            char[] NumberArr = NumberStr.ToCharArray();
            // Carry flag: true means the current character still has to be incremented; once one
            // character takes the increment it stays false and the characters to its left are
            // copied unchanged.
            Boolean IsIncUp = true;
            int index = NumberStr.Length - 1;
            string temp = "";
            while (index >= 0)
            {
                if (IsIncUp == true)
                {
                    IsIncUp = false;

                    if (NumberStr[index] == '9' || NumberStr[index] == 'Z' || NumberStr[index] == 'z')
                    {
                        // Letters wrap to '0' as well, so 'Z' and 'z' become '0' and pass the
                        // carry left.
                        temp = "0" + temp;
                        IsIncUp = true;

                    }
                    else
                    {
                        // Adds one to the UTF-16 code, so '8' gives '9', 'F' gives 'G', and any
                        // other character, such as '-', gives the next code, here '.'.
                        int vv = NumberStr[index];
                        vv++;
                        char ccc = (char)vv;
                        temp = ccc + temp;
                    }

                }
                else
                {

                    temp = NumberStr[index] + temp;
                }
                index--;
            }
            return temp;
        }

        /// <summary>
        /// 得到DataTable的Join语句
        /// </summary>
        /// <param name="columns_Dict"></param>
        /// <param name="List_Join_Dict"></param>
        /// <param name="Where_Dict"></param>
        /// <param name="Order_str"></param>
        /// <returns></returns>
        public static string get_DataTable_Join_String(Dictionary<string, string> columns_Dict, List<Dictionary<string, string>> List_Join_Dict, Dictionary<string, string> Where_Dict, string Order_str)
        {


            // Builds a SELECT text from dictionaries, pasting keys and values in as given, so
            // string literals in Where_Dict values must already carry their quotes. Columns {id:
            // "", nm: "b.name"}, one join dictionary {A: "left join B b", id: "aid"}, where
            // {A.flag: "1"} and an empty order give "Select id, b.name as nm\r\nfrom A\r\nleft
            // join B b on\r\nA.id= b.aid \r\nWhere A.flag=1".
            string str = "";
            // Set once, from the first key of the first join dictionary, and used as the FROM
            // table; once it is non-empty, later dictionaries are treated as further joins.
            string tableName = "";
            string tableName_2 = "";
            string tableName_3 = "";
            string tableName_4 = "";
            string joinstr = "";
            string wherestr = "";
            string joinStr2 = "";
            int tempConut = 0;

            foreach (Dictionary<string, string> joinDict in List_Join_Dict)
            {
                // Reset for each join dictionary, so that dictionary's first entry names the join
                // and its other entries become its ON conditions.
                tableName_2 = "";
                tableName_4 = "";
                joinStr2 = "";
                tempConut = 0;
                foreach (KeyValuePair<string, string> kvp in joinDict)
                {
                    if (tableName == "")
                    {
                        tableName = kvp.Key;
                        tableName_2 = kvp.Key;
                        tableName_3 = kvp.Value.Trim();
                        // The text from the last space of the join clause to its end, including
                        // that space, so "left join B b" gives " b", the alias on the right of
                        // each condition. A join clause with no space makes LastIndexOf return -1
                        // and Substring throw.
                        tableName_4 = tableName_3.Substring(tableName_3.LastIndexOf(" "));

                        joinstr = string.Format("\r\nfrom {0}\r\n{1} ", tableName, tableName_3);

                    }
                    else
                    {
                        // First entry of a later dictionary: the key becomes the left-side
                        // qualifier for this join's conditions, and the value is the join clause
                        // placed on its own line.
                        if (tableName_2 == "")
                        {
                            tableName_2 = kvp.Key;
                            tableName_3 = kvp.Value.Trim();
                            tableName_4 = tableName_3.Substring(tableName_3.LastIndexOf(" "));

                            joinstr += string.Format("\r\n{0} ", tableName_3);
                        }
                        else
                        {
                            // Starts a new line before the sixth condition of a join and before
                            // every fifth one after that.
                            if (tempConut == 5)
                            {
                                tempConut = 0;
                                joinStr2 += "\r\n";
                            }
                            // Each further entry adds qualifier.key=alias.value, joined by And;
                            // with qualifier "A", alias " b" and entry (id, aid) it adds "A.id=
                            // b.aid".
                            joinStr2 += (joinStr2 == "" ? "" : " And ") + tableName_2 + "." + kvp.Key + "=" + tableName_4 + "." + kvp.Value;
                            tempConut++;
                        }
                    }
                }
                // Closes the join with "on" and its conditions, so the order of dictionaries in
                // List_Join_Dict is the order of the joins in the text.
                joinstr = joinstr + "on\r\n" + joinStr2;
            }

            //处理列
            tempConut = 0;
            // wherestr collects the select list here: an entry with an empty value adds its key as
            // a column, otherwise "value as key", separated by commas with a line break every five
            // columns.
            foreach (KeyValuePair<string, string> kvp in columns_Dict)
            {
                if (tempConut == 5)
                {
                    tempConut = 0;
                    wherestr += "\r\n";
                }
                if (kvp.Value == "")
                {
                    wherestr += (wherestr == "" ? "" : ", ") + kvp.Key;
                }
                else
                {
                    wherestr += (wherestr == "" ? "" : ", ") + kvp.Value + " as " + kvp.Key;
                }
                tempConut++;
            }



            tempConut = 0;
            //处理Where
            foreach (KeyValuePair<string, string> kvp in Where_Dict)
            {
                if (tempConut == 5)
                {
                    tempConut = 0;
                    wherestr += "\r\n";
                }
                // An empty value adds the key as a whole condition, such as "A.x is null";
                // otherwise the condition is key=value, and conditions are joined with And.
                if (kvp.Value == "")
                {
                    str += (str == "" ? "" : " And ") + kvp.Key;
                }
                else
                {
                    str += (str == "" ? "" : " And ") + kvp.Key + "=" + kvp.Value;
                }
                tempConut++;
            }


            // Order_str is appended directly after the last clause, so it must bring its own
            // leading space or line break and its own ORDER BY keywords.
            joinstr = "Select " + wherestr + joinstr + (str == "" ? "" : " \r\nWhere " + str) + Order_str;

            return joinstr;
        }

        /// <summary>
        /// 数值文本框事件：过滤非数值和小数点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //只允许输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                // Blocks every character outside 0–9; the checks below reopen backspace and one decimal point.
                e.Handled = true;
            }

            //允许输入退格键
            if (e.KeyChar == 8 || e.KeyChar == 46)
            {
                // Code 8 is backspace and 46 is '.'; both are allowed again after the digit test
                // blocked them, while every other non-digit, including '-', stays blocked, so a
                // negative number cannot be typed.
                e.Handled = false;
            }

            //只允许录入一个小数点
            if ((e.KeyChar == 46) && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                // The sender is cast to TextBox, so this handler may only be attached to TextBox
                // controls or the cast throws; the test reads the current text, so a second '.' is
                // refused wherever the caret is.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filtering as textBox_KeyPress, digits, backspace and at most one '.', with the same
        /// need for a TextBox sender.
        /// </summary>
        public static void decimalBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //只允许输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

            //允许输入退格键
            if (e.KeyChar == 8 || e.KeyChar == 46)
            {
                e.Handled = false;
            }

            //只允许录入一个小数点
            if ((e.KeyChar == 46) && (((TextBox)sender).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Digits and backspace only, so only unsigned whole numbers can be typed; nothing is cast,
        /// so any control's KeyPress can use it.
        /// </summary>
        public static void intBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //只允许输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

            //允许输入退格键
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Decimal filter for grid cells: the sender must be the DataGridViewTextBoxEditingControl
        /// shown while a text cell is edited, so the handler belongs on that control, not on the
        /// grid.
        /// </summary>
        public static void decimalCell_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //只允许输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

            //允许输入退格键
            if (e.KeyChar == 8 || e.KeyChar == 46)
            {
                e.Handled = false;
            }

            //只允许录入一个小数点
            if ((e.KeyChar == 46) && (((System.Windows.Forms.DataGridViewTextBoxEditingControl)sender).Text.ToString().IndexOf('.') > -1))
            {
                // Refuses a second '.' by reading the editing control's current text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Whole-number filter for grid cells, like intBox_KeyPress; it reads nothing from sender.
        /// </summary>
        public static void intCell_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //只允许输入数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

            //允许输入退格键
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 合并DataTable
        /// </summary>
        /// <param name="First"></param>
        /// <param name="Second"></param>
        /// <param name="FJC"></param>
        /// <param name="SJC"></param>
        /// <returns></returns>
        public static DataTable JoinDataTable(DataTable First, DataTable Second, DataColumn[] FJC, DataColumn[] SJC)
        {
            // Performs an inner join on the key columns: each First row is paired with every
            // Second row whose key values match, and First rows with no match are left out. For
            // First (id, name) and Second (id, qty) the result columns are id, name, id_Second,
            // qty.
            DataTable table = new DataTable("Join");

            using (DataSet ds = new DataSet())
            {
                // The relation needs both tables in one DataSet and a DataTable can belong to only
                // one DataSet, so copies are added and the caller's tables are not changed.
                ds.Tables.AddRange(new DataTable[] { First.Copy(), Second.Copy() });

                // Key columns are looked up by name in the copies, because the relation must use
                // the copies' own columns; FJC and SJC supply only names, for example from
                // Get_Columns, and must have the same count and matching types or the DataRelation
                // constructor throws.
                DataColumn[] First_TableKeyColumn = new DataColumn[FJC.Length];

                for (int i = 0; i < First_TableKeyColumn.Length; i++)
                {
                    First_TableKeyColumn[i] = ds.Tables[0].Columns[FJC[i].ColumnName];
                }

                DataColumn[] Second_TableKeyColumn = new DataColumn[SJC.Length];

                for (int i = 0; i < Second_TableKeyColumn.Length; i++)
                {
                    Second_TableKeyColumn[i] = ds.Tables[1].Columns[SJC[i].ColumnName];
                }

                // Create DataRelation.

                DataRelation relation = new DataRelation(string.Empty, First_TableKeyColumn, Second_TableKeyColumn, false);
                // The relation is built without constraints, so First's key columns need not be
                // unique and each duplicate parent row gets its own matches.
                ds.Relations.Add(relation);

                // Result columns are First's in order, then Second's, which matches the row arrays
                // built below that put First's values before Second's.
                for (int i = 0; i < First.Columns.Count; i++)
                {
                    table.Columns.Add(First.Columns[i].ColumnName, First.Columns[i].DataType);
                }

                // A Second column whose name is already taken gets "_Second" appended, so none of
                // Second's values is dropped.
                for (int i = 0; i < Second.Columns.Count; i++)
                {

                    //重复的就不需要了
                    if (!table.Columns.Contains(Second.Columns[i].ColumnName))
                        table.Columns.Add(Second.Columns[i].ColumnName, Second.Columns[i].DataType);
                    else
                        table.Columns.Add(Second.Columns[i].ColumnName + "_Second", Second.Columns[i].DataType);
                }

                // BeginLoadData turns off notifications, index upkeep and constraints while rows
                // are loaded, and EndLoadData restores them.
                table.BeginLoadData();

                foreach (DataRow firstRow in ds.Tables[0].Rows)
                {
                    DataRow[] childRows = firstRow.GetChildRows(relation);
                    if (childRows != null && childRows.Length > 0)
                    {
                        object[] parentArray = firstRow.ItemArray;

                        foreach (DataRow childRow in childRows)
                        {
                            object[] childArray = childRow.ItemArray;
                            object[] joinArray = new object[parentArray.Length + childArray.Length];
                            Array.Copy(parentArray, 0, joinArray, 0, parentArray.Length);
                            Array.Copy(childArray, 0, joinArray, parentArray.Length, childArray.Length);
                            // The result has no primary key, so LoadDataRow always adds a new row,
                            // and true accepts it, leaving the row Unchanged instead of Added.
                            table.LoadDataRow(joinArray, true);
                        }
                    }
                }
                table.EndLoadData();
            }
            return table;
        }

        /// <summary>
        /// 复制部分列的表
        /// </summary>
        /// <param name="sDataTable">源表格</param>
        /// <param name="fDataTable">成品表格</param>
        /// <returns>目标表格：需要的结果</returns>
        public static DataTable CopyColumnsTable(DataTable sDataTable, DataTable fDataTable)
        {
            // Works on a copy, so sDataTable keeps everything; the result has sDataTable's rows
            // with only the columns whose names also exist in fDataTable, whose own rows are
            // ignored.
            DataTable tDataTable = sDataTable.Copy();

            bool removed = true;
            while (removed)
            {
                removed = false;
                // Removing a column during the foreach would invalidate the enumerator, so after
                // each removal the loop breaks and the scan starts again; it ends after a full
                // pass removes nothing.
                foreach (DataColumn item in tDataTable.Columns)
                {

                    if (!fDataTable.Columns.Contains(item.ColumnName))
                    {
                        tDataTable.Columns.Remove(item);
                        removed = true;
                        break;
                    }

                }
            }

            return tDataTable;
        }


        /// <summary>
        /// Same as the overload above, with the kept names given as a comma-separated string. A
        /// column stays when its name followed by a comma, or a comma followed by its name, occurs
        /// in the string, so for "id,name" both id and name stay; this is a plain substring search
        /// and each name needs a comma beside it to be found.
        /// </summary>
        public static DataTable CopyColumnsTable(DataTable sDataTable, string columns)
        {
            DataTable tDataTable = sDataTable.Copy();

            bool removed = true;
            while (removed)
            {
                removed = false;
                foreach (DataColumn item in tDataTable.Columns)
                {

                    //columns不存在这个列
                    if ((columns.IndexOf(item.ColumnName + ",") == -1) && (columns.IndexOf("," + item.ColumnName) == -1))
                    {
                        tDataTable.Columns.Remove(item);
                        removed = true;
                        break;
                    }

                }
            }

            return tDataTable;
        }

        /// <summary>
        /// Gives the nearest step at or above target and at or below it, with the step chosen by
        /// deci_ind: 0 for whole numbers, 1 for tenths, 2 for hundredths, 3 for halves. Both
        /// outputs start as target, so a value already on a step, or any other deci_ind, returns
        /// target for both.
        /// </summary>
        public static void Round(decimal target, int deci_ind, out decimal roundUp, out decimal roundDown)
        {
            roundUp = target;
            roundDown = target;

            decimal sRnum = 0;
            decimal tRnum = 0;

            switch (deci_ind)
            {
                case 0:
                    // On a whole number Ceiling and Floor both return it, so 5 gives 5 and 5; 5.2
                    // gives 6 and 5; -5.2 gives -5 and -6.
                    roundUp = Math.Ceiling(target);
                    roundDown = Math.Floor(target);
                    break;
                case 1:
                    // 精确到小数点后1位
                    sRnum = target - Math.Floor(target);
                    // sRnum is the fractional part, from 0 up to below 1 even for negative targets
                    // because Floor is used. Formatting with eight places and keeping three
                    // characters truncates to tenths: 0.37 becomes "0.37000000", then "0.3". So
                    // 5.37 gives 5.4 and 5.3, and -5.37 (floor -6, fraction 0.63) gives -5.3 and
                    // -5.4.
                    tRnum = CommFunc.ConvertDBNullToDecimal(sRnum.ToString("f8").Substring(0, 3));
                    // Decimal equality ignores trailing zeros, so for 5.30 the fraction 0.30
                    // equals 0.3 and both outputs keep target.
                    if (sRnum != tRnum)
                    {
                        roundUp = Math.Floor(target) + tRnum + ConvertDBNullToDecimal("0.1");
                        roundDown = Math.Floor(target) + tRnum;
                    }

                    break;
                case 2:
                    // 精确到小数点后2位
                    sRnum = target - Math.Floor(target);
                    // Four characters keep two places: 5.376 has fraction 0.376, truncated to
                    // "0.37", giving 5.38 and 5.37.
                    tRnum = CommFunc.ConvertDBNullToDecimal(sRnum.ToString("f8").Substring(0, 4));
                    if (sRnum != tRnum)
                    {
                        roundUp = Math.Floor(target) + tRnum + ConvertDBNullToDecimal("0.01");
                        roundDown = Math.Floor(target) + tRnum;
                    }
                    break;
                case 3:
                    //精确到0.5 - 不足0.5去1,大于0.5取0.5
                    sRnum = target - Math.Floor(target);
                    tRnum = sRnum;
                    // Fractions of exactly 0 or 0.5 are already on a step and leave both outputs
                    // at target.
                    if (sRnum != 0 && sRnum != ConvertDBNullToDecimal("0.5"))
                    {
                        // From 0.5 up the pair is the next whole number and the half below it, so
                        // 5.7 gives 6 and 5.5; below 0.5 it is the half and the whole number, so
                        // 5.2 gives 5.5 and 5.
                        if (tRnum >= ConvertDBNullToDecimal("0.5"))
                        {
                            roundUp = Math.Floor(target) + 1;
                            roundDown = Math.Floor(target) + ConvertDBNullToDecimal("0.5");
                        }
                        else
                        {
                            roundUp = Math.Floor(target) + ConvertDBNullToDecimal("0.5");
                            roundDown = Math.Floor(target);
                        }
                    }
                    break;
                default:
                    break;

            }


        }


        /// <summary>
        /// Writes the byte array to path as the whole file, replacing any file already there,
        /// whatever the bytes contain; any failure, such as a missing folder, denied access, a file
        /// in use or a null array, is caught and returned as false.
        /// </summary>
        public static bool SaveExcelFile(string path, byte[] bytes)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                // The Delete above has already removed an old file; if that file is read-only or
                // in use, Delete throws and the method returns false before this point.
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取表的列集合
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="col_names">gcmmpis_s_ip,gcmmpis_s_model</param>
        /// <returns></returns>
        public static DataColumn[] Get_Columns(DataTable dt, string col_names)
        {
            // Splits on commas without trimming, so "a, b" looks for a column named " b"; a name
            // not in dt yields a null entry, since the column collection's string indexer returns
            // null for unknown names.
            List<DataColumn> list = new List<DataColumn>();

            foreach (string item in col_names.Split(','))
            {
                list.Add(dt.Columns[item]);
            }

            return list.ToArray();

        }


        /// <summary>
        /// Builds a bound grid column for a DataColumn from the four dictionaries filled by
        /// SetDataGridViewColumn; each dictionary must hold the column's name or its indexer throws
        /// KeyNotFoundException, so every column has to be registered first.
        /// </summary>
        public static DataGridViewColumn DataColumnToGridViewColumn(DataColumn item,
                                                       
                                                            Dictionary<string, CommFunc.DataGridViewColumnEnum> ct,

                                                            Dictionary<string, string> cn,

                                                            Dictionary<string, int> cw,

                                                            Dictionary<string, bool> cr)
        {
            DataGridViewColumn viewColumn;

            // Any enum value without its own case falls to the default and becomes a text box
            // column.
            switch (ct[item.ColumnName])
            {
                case CommFunc.DataGridViewColumnEnum.DataGridViewTextBoxColumn: viewColumn = new DataGridViewTextBoxColumn(); break;
                case CommFunc.DataGridViewColumnEnum.DataGridViewCheckBoxColumn: viewColumn = new DataGridViewCheckBoxColumn(); break;
                default: viewColumn = new DataGridViewTextBoxColumn(); break;
            }

            viewColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            viewColumn.HeaderText = cn[item.ColumnName];
            viewColumn.Name = item.ColumnName;
            // DataPropertyName ties the column to the data source field of the same name, and Name
            // lets code find the column by that name.
            viewColumn.DataPropertyName = item.ColumnName;
            viewColumn.Width = cw[item.ColumnName];
            viewColumn.ReadOnly = cr[item.ColumnName];
            return viewColumn;
        }

        /// <param name="name"></param>
        /// <param name="weight"></param>
        /// <param name="dataGridViewColumnEnum"></param>
        /// <param name="hideText"></param>
        /// <param name="isReadOnly"></param>
        /// <param name="cw">ColumnWeight</param>
        /// <param name="ct">ColumnType</param>
        /// <param name="cn">ColumnName</param>
        /// <param name="cr">ColumnReadOnly</param>
        public static void SetDataGridViewColumn(string name,
                                                  int weight,
                                                  CommFunc.DataGridViewColumnEnum dataGridViewColumnEnum,
                                                  string hideText,
                                                  bool isReadOnly,
                                                  Dictionary<string, int> cw,
                                                  Dictionary<string, CommFunc.DataGridViewColumnEnum> ct,
                                                  Dictionary<string, string> cn,
                                                  Dictionary<string, bool> cr)


        {
            // Adds the name to all four dictionaries read by DataColumnToGridViewColumn, with
            // hideText becoming the header text; Dictionary.Add throws for a name already present,
            // so registering the same name twice throws at the first Add.
            cw.Add(name, weight);
            ct.Add(name, dataGridViewColumnEnum);
            cn.Add(name, hideText);
            cr.Add(name, isReadOnly);
        }

        /// <summary>
        /// Appends one line, the current local time in the culture's default format followed by the
        /// millisecond count, to a fixed file in the root of drive C.
        /// </summary>
        public static void write_datetime()
        {
            //判断文件是否存在
            string filePath = @"C:\DateTime.txt";
            // Creates the file empty when it is missing and closes the stream at once, so
            // AppendText below can open it.
            if (!System.IO.File.Exists(filePath))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                System.IO.FileStream factoryFile = fi.Create();
                factoryFile.Close();
            }

            //文件
            //获取事件日志路径
            System.IO.StreamWriter itemLog = System.IO.File.AppendText(filePath);

            //写入项目对应日志路径任务
            itemLog.WriteLine(DateTime.Now.ToString() + " " + DateTime.Now.Millisecond.ToString());

            //刷新日志1
            itemLog.Flush();

            //刷新日志2
            itemLog.Close();
        }

        /// <summary>
        /// Same as the overload above, with two spaces and writeStr added after the timestamp.
        /// </summary>
        public static void write_datetime(string writeStr)
        {
            //判断文件是否存在
            string filePath = @"C:\DateTime.txt";
            if (!System.IO.File.Exists(filePath))
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                System.IO.FileStream factoryFile = fi.Create();
                factoryFile.Close();
            }

            //文件
            //获取事件日志路径
            System.IO.StreamWriter itemLog = System.IO.File.AppendText(filePath);

            //写入项目对应日志路径任务
            itemLog.WriteLine(DateTime.Now.ToString() + " " + DateTime.Now.Millisecond.ToString() + "  " + writeStr);

            //刷新日志1
            itemLog.Flush();

            //刷新日志2
            itemLog.Close();
        }

        /// <summary>
        /// Returns an empty string when there is no value; otherwise formats with the given
        /// pattern, such as "yyyy-MM-dd", and an invalid pattern makes ToString throw
        /// FormatException.
        /// </summary>
        public static string ConvertDBNullToDateString(DateTime? dateTime, string style)
        {
            if (dateTime.HasValue)
            {
                return dateTime.Value.ToString(style);
            }
            else
                return "";
        }

        /// <summary>
        /// Imports a registry file silently through regedit's /s switch when the file exists; a
        /// missing file does nothing and reports nothing. Process.Start returns without waiting, so
        /// the import may still be running when this method returns.
        /// </summary>
        public static void SetExecuteReg(string regPath)
        {
            if (System.IO.File.Exists(regPath))
            {
                // Quotes the path so a path with spaces reaches regedit as one argument.
                regPath = "\"" + regPath + "\"";
                System.Diagnostics.Process.Start("regedit", string.Format(" /s {0}", regPath));
            }
        }

        /// <summary>
        /// 根据文件名启动进程。支持urls，返回是否启动成功。
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool StartProcess(string filename, string[] args)
        {

            // Returns true once the process has started and false after showing the error in a
            // message box; a null args array also ends in the catch.
            try
            {
                // Joins args with single spaces and no quoting, so an argument that contains a
                // space reaches the program as two.
                string arg = "";
                foreach (var item in args)
                {
                    arg += item + " ";
                }
                arg = arg.Trim();

                System.Diagnostics.Process adds = new System.Diagnostics.Process();
                // With UseShellExecute set to true just below, filename can be a document or a URL
                // that opens in its associated program, not only an executable.
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(filename, arg);
                adds.StartInfo = psi;
                //是否使用操作系统shell启动 
                adds.StartInfo.UseShellExecute = true;
                // Start does not wait for the started program to exit.
                adds.Start();//启动程序     
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("启动应用程序时出错！原因：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Kinds of grid column DataColumnToGridViewColumn can create, stored per column name by
        /// SetDataGridViewColumn.
        /// </summary>
        public enum DataGridViewColumnEnum : int
        {
            DataGridViewTextBoxColumn = 0,
            DataGridViewCheckBoxColumn = 1,
        }
    }
}
