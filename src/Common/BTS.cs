using System;

namespace Common
{
    /// <summary>
    /// 数值公共方法
    /// </summary>
    public static class BTS
    {
        /// <summary>
        /// 浮点数是否为零
        /// </summary>
        public static bool IsZero(double dValue)
        {
            return Math.Abs(dValue) < 1e-9;
        }
    }
}
