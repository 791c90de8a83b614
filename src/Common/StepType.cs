/*
 * Lists the step types and maps each to an English display text through a fixed dictionary.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 工步类型
    /// </summary>
    public static class StepType
    {
        public enum type
        {
            Rest,
            CC_Chg,
            CV_Chg,
            CCCV_Chg,
            CC_DChg,
            CV_DChg,
            CCCV_DChg,
            CP_Chg,
            CP_DChg,
            CR_DChg,
        }

        /// <summary>
        /// Static and read-only, built once when the class is first used. Every declared member has
        /// an entry.
        /// </summary>
        private static readonly Dictionary<type, string> _texts = new Dictionary<type, string>
        {
            { type.Rest, "Rest" },
            { type.CC_Chg, "CC charge" },
            { type.CV_Chg, "CV charge" },
            { type.CCCV_Chg, "CCCV charge" },
            { type.CC_DChg, "CC discharge" },
            { type.CV_DChg, "CV discharge" },
            { type.CCCV_DChg, "CCCV discharge" },
            { type.CP_Chg, "CP charge" },
            { type.CP_DChg, "CP discharge" },
            { type.CR_DChg, "CR discharge" },
        };

        /// <summary>
        /// 工步显示文字
        /// </summary>
        public static string Text(type t)
        {
            string strText;
            // A value with no entry, such as a number cast to type, falls back to ToString, which
            // gives the number itself: 12 gives "12".
            return _texts.TryGetValue(t, out strText) ? strText : t.ToString();
        }
    }
}
