/*
 * Lists device types with explicit numbers and adds two extension checks on them. IsPlus accepts
 * both PLUS generations; Is9S accepts only BTS9S.
 */
namespace Common
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public static class DevType
    {
        /// <summary>
        /// 设备类型，按代次排列，比较大小即比较代次
        /// </summary>
        public enum type
        {
            undefine = 0,
            BTS = 1,
            BTS2 = 2,
            BTS4000 = 3,
            PLUS = 4,
            PLUS2 = 5,
            /// <summary>
            /// The numbers 6 to 8 have no name, so casting one of them gives an unnamed value that
            /// neither check accepts.
            /// </summary>
            BTS9S = 9,
        }

        /// <summary>
        /// 是否9系列设备
        /// </summary>
        public static bool Is9S(this type t)
        {
            return t == type.BTS9S;
        }

        /// <summary>
        /// 是否PLUS系列设备
        /// </summary>
        public static bool IsPlus(this type t)
        {
            return t == type.PLUS || t == type.PLUS2;
        }
    }
}
