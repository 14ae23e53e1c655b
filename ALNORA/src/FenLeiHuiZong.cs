using System;

namespace ALNORA
{
    /// <summary>
    /// 分类汇总：求和、平均值、最大值、最小值、乘积、方差、标准偏差
    /// </summary>
    public class FenLeiHuiZong
    {
        /// <summary>
        /// 求和
        /// </summary>
        public static decimal Sum(decimal[] values)
        {
            // An empty array sums to 0. A null array throws when foreach starts.
            decimal sum = 0;
            foreach (decimal value in values)
            {
                // Decimal addition throws OverflowException instead of wrapping when the total
                // leaves decimal's range.
                sum += value;
            }
            return sum;
        }
        /// <summary>
        /// 平均值，没有数据时为0
        /// </summary>
        public static decimal Avage(decimal[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }
            // {2, 4, 9} gives 15 / 3 = 5. The empty check above keeps this from dividing by zero.
            return Sum(values) / values.Length;
        }
        /// <summary>
        /// 最大值，没有数据时为0
        /// </summary>
        public static decimal Max(decimal[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }
            // Seeding from the first element keeps an all-negative array correct. A seed of 0
            // would report 0 for {-3, -1}.
            decimal max = values[0];
            foreach (decimal value in values)
            {
                if (value > max)
                {
                    max = value;
                }
            }
            return max;
        }
        /// <summary>
        /// 最小值，没有数据时为0
        /// </summary>
        public static decimal Min(decimal[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }
            // Seeded from the first element for the same reason as Max, so {1, 5} gives 1, not 0.
            decimal min = values[0];
            foreach (decimal value in values)
            {
                if (value < min)
                {
                    min = value;
                }
            }
            return min;
        }
        /// <summary>
        /// 乘积，没有数据时为0
        /// </summary>
        public static decimal Product(decimal[] values)
        {
            if (values.Length == 0)
            {
                return 0;
            }
            // Starts at 1, the neutral value for multiplication. The empty case returns 0 above,
            // not 1.
            decimal product = 1;
            foreach (decimal value in values)
            {
                product *= value;
            }
            return product;
        }
        /// <summary>
        /// 方差（样本方差，除以n-1），少于两个数据时为0
        /// </summary>
        public static decimal Variance(decimal[] values)
        {
            if (values.Length < 2)
            {
                return 0;
            }
            // For {2, 4, 6} the mean is 4, the squared deviations sum to 4 + 0 + 4 = 8, and 8 / 2
            // gives 4.
            decimal avage = Avage(values);
            decimal sum = 0;
            foreach (decimal value in values)
            {
                sum += (value - avage) * (value - avage);
            }
            return sum / (values.Length - 1);
        }
        /// <summary>
        /// 标准偏差（样本标准偏差），即方差的平方根
        /// </summary>
        public static decimal StandardDeviation(decimal[] values)
        {
            // Math.Sqrt works in double, so the result has double precision, about 15 to 17
            // significant digits, before it is turned back into decimal. {2, 4, 6} gives 2.
            return (decimal)Math.Sqrt((double)Variance(values));
        }
    }
}
