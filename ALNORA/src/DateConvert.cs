/*
 * Converts numbers and dates into uppercase Chinese numerals: numtoUpper maps digits one by one,
 * monthtoUpper and daytoUpper add the 零 prefix and the 拾 unit, and dateToUpper joins year, month
 * and day with 年, 月 and 日.
 */
using System;
using System.Windows.Forms;

namespace ALNORA
{
    class DateConvert
    {
        /// <summary>
        /// 将常规数字自动转换为大写数字
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public string numtoUpper(int num)
        {
            // Expects a non-negative number: a minus sign is not a digit, and Convert.ToInt16
            // would throw FormatException on it.
            string numStr = num.ToString();
            string nunUpper="";
            for (int i = 0; i < numStr.Length; i++)
            {
                // Each character is one digit, so place units are never added; 105 becomes three
                // numerals.
                int digit = Convert.ToInt16(numStr[i].ToString());
                switch (digit)
                {
                    case 0:
                        nunUpper+="零";
                        break;
                    case 1:
                        nunUpper+="壹";
                        break;
                    case 2:
                        nunUpper += "贰";
                        break;
                    case 3:
                        nunUpper += "叁";
                        break;
                    case 4:
                        nunUpper += "肆";
                        break;
                    case 5:
                        nunUpper += "伍";
                        break;
                    case 6:
                        nunUpper += "陆";
                        break;
                    case 7:
                        nunUpper += "柒";
                        break;
                    case 8:
                        nunUpper += "捌";
                        break;
                    // Only 9 is left to reach this case.
                    default:
                        nunUpper += "玖";
                        break;
                }
            }
            return nunUpper;
        }
        /// <summary>
        /// 对月份进行数字转换
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        public string monthtoUpper(int month)
        {
            // Months 1 to 9 get a leading 零: 3 gives "零叁".
            if(month<10)
            {
                return "零" + numtoUpper(month);
            }
            // Ten is a fixed string because numtoUpper(0) would give 零 instead of nothing.
            if (month == 10)
            {
                return "零壹拾";

            }
            // Months 11 and 12 become 壹拾 plus the units digit: 11 gives "壹拾壹".
            return "壹拾" + numtoUpper(month - 10);
        }
        /// <summary>
        /// 对日期进行数字转换
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public string daytoUpper(int day)
        {
            // Days below 10 get 零 like months; 10 to 19 reuse monthtoUpper, so 10 gives "零壹拾" and
            // 15 gives "壹拾伍".
            if (day < 20)
            {
                if (day < 10)
                {
                    return "零" + numtoUpper(day);
                }
                else
                {
                    return monthtoUpper(day);
                }
            }
            string str = day.ToString();
            // Round tens keep the 零 prefix and drop the units digit: 20 gives "零贰拾", 30 gives
            // "零叁拾".
            if(str[1]=='0')
            {
                return "零" + numtoUpper(Convert.ToInt16(str[0].ToString()))+"拾";
            }
            // Other days join tens digit, 拾 and units digit: 25 gives "贰拾伍".
            return numtoUpper(Convert.ToInt16(str[0].ToString()))+"拾"+numtoUpper(Convert.ToInt16(str[1].ToString()));
        }
        /// <summary>
        /// 将日期进行转换
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string dateToUpper(DateTime date)
        {
      
            // The year goes through numtoUpper, so each of its digits maps to one numeral with no
            // place units.
            return numtoUpper(date.Year)+"年"+monthtoUpper(date.Month)+"月"+daytoUpper(date.Day)+"日";
        }
    }
}
