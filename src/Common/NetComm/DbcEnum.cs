/*
 * Maps each DBC join item type to its resource display text and back, so a stored value can be
 * shown and a chosen text turned into a value again.
 */
using System;

namespace Common
{
    /// <summary>
    /// DBC 用到的枚举及其显示文字
    /// </summary>
    public static class DbcEnum
    {
        /// <summary>
        /// 拼接项的类型
        /// </summary>
        public enum JoinTypes
        {
            None,
            Signal,
            Constant,
        }

        /// <summary>
        /// 类型的显示文字，未知的值为空串
        /// </summary>
        public static string Text(JoinTypes type)
        {
            // Only the three declared members have a text.
            switch (type)
            {
                case JoinTypes.None:
                    return Common.Resource.Resource.JoinTypeNone;
                case JoinTypes.Signal:
                    return Common.Resource.Resource.JoinTypeSignal;
                case JoinTypes.Constant:
                    return Common.Resource.Resource.JoinTypeConstant;
                // A value outside the declared members, such as an integer cast to JoinTypes, gets
                // an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 按显示文字取类型，不认识的文字为 None
        /// </summary>
        public static JoinTypes GetJoinTypes(string text)
        {
            // Tries the values in declaration order and returns the first whose text equals the
            // input exactly, compared ordinally and case-sensitively.
            foreach (JoinTypes type in Enum.GetValues(typeof(JoinTypes)))
            {
                if (Text(type) == text)
                {
                    return type;
                }
            }

            // Null or unknown text ends here, so no exception reaches the caller.
            return JoinTypes.None;
        }
    }
}
