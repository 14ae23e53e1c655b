using System;

namespace ALNORA
{
    /// <summary>
    /// 将小写金额转换为大写金额
    /// </summary>
    public class MoneyConvert
    {
        private static readonly string[] digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] units = { "", "拾", "佰", "仟" };
        private static readonly string[] sections = { "", "万", "亿" };

        /// <summary>
        /// 将金额转换为大写金额，例如1005转换为壹仟零伍元整
        /// </summary>
        /// <param name="money">金额</param>
        /// <returns>大写金额</returns>
        public string GetUpper(decimal money)
        {
            // 金额按分四舍五入
            money = Math.Round(money, 2);
            string sign = "";
            if (money < 0)
            {
                sign = "负";
                money = -money;
            }
            decimal yuan = decimal.Truncate(money);
            // 整数部分最多到仟亿位
            if (yuan >= 1000000000000M)
            {
                return "溢出";
            }
            int jiao = (int)(money * 10 % 10);
            int fen = (int)(money * 100 % 10);
            if (yuan == 0 && jiao == 0 && fen == 0)
            {
                return "零元整";
            }
            string yuanString = yuan.ToString("0");
            string result = "";
            if (yuan > 0)
            {
                bool isZero = false;//前面有未写出的零
                for (int i = 0; i < yuanString.Length; i++)
                {
                    int position = yuanString.Length - 1 - i;//从个位起的位数
                    int digit = yuanString[i] - '0';
                    if (digit == 0)
                    {
                        isZero = true;
                    }
                    else
                    {
                        // 中间连续的零只写一个零
                        if (isZero)
                        {
                            result += "零";
                            isZero = false;
                        }
                        result += digits[digit] + units[position % 4];
                    }
                    // 万位、亿位：该节不全为零时写上万、亿
                    if (position % 4 == 0 && position > 0 && Convert.ToInt64(yuanString.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1))) != 0)
                    {
                        result += sections[position / 4];
                    }
                }
                result += "元";
            }
            if (jiao == 0 && fen == 0)
            {
                return sign + result + "整";
            }
            if (jiao > 0)
            {
                result += digits[jiao] + "角";
            }
            else if (yuan > 0)
            {
                // 元后角位为零而分位不为零时写零
                result += "零";
            }
            if (fen > 0)
            {
                result += digits[fen] + "分";
            }
            else
            {
                // 到角为止时在角后写整
                result += "整";
            }
            return sign + result;
        }

        /// <summary>
        /// 将金额文本转换为大写金额
        /// </summary>
        /// <param name="money">金额文本</param>
        /// <returns>大写金额；文本为空时返回空，不是数字时返回“非数字形式！”</returns>
        public string GetUpper(string money)
        {
            if (money == "")
            {
                return "";
            }
            decimal value;
            if (!decimal.TryParse(money, out value))
            {
                return "非数字形式！";
            }
            return GetUpper(value);
        }
    }
}
