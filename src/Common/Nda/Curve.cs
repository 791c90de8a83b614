/*
 * Names curve axis types. Fixed quantities have the numbers 1 to 8 and 100, and DBC, SMBUS,
 * variable and variable-parameter signals each own a block of 1000 numbers. Text tries the
 * dictionary of fixed names first, then the four blocks, and falls back to the enum's own text.
 */
using System.Collections.Generic;

namespace Common.Nda
{
    /// <summary>
    /// 曲线坐标轴
    /// </summary>
    public class Curve
    {
        /// <summary>
        /// 坐标轴类型。DBC、SMBUS、变量、变量参数各占一段取值（start 到 end）
        /// </summary>
        public enum AxisType
        {
            undefine = 0,
            Volt = 1,
            Curr = 2,
            Cap = 3,
            Eng = 4,
            Pow = 5,
            Temp = 6,
            StepTime = 7,
            TotalTime = 8,
            Aux = 100,
            c_dbc_start = 1000,
            c_dbc_end = 1999,
            c_smbus_start = 2000,
            c_smbus_end = 2999,
            c_var_start = 3000,
            c_var_end = 3999,
            c_var_param_start = 4000,
            c_var_param_end = 4999,
        }

        /// <summary>
        /// undefine maps to an empty string, so an unset axis shows no label.
        /// </summary>
        private static readonly Dictionary<AxisType, string> _texts = new Dictionary<AxisType, string>
        {
            { AxisType.undefine, string.Empty },
            { AxisType.Volt, "Voltage" },
            { AxisType.Curr, "Current" },
            { AxisType.Cap, "Capacity" },
            { AxisType.Eng, "Energy" },
            { AxisType.Pow, "Power" },
            { AxisType.Temp, "Temperature" },
            { AxisType.StepTime, "Step time" },
            { AxisType.TotalTime, "Total time" },
            { AxisType.Aux, "Aux" },
        };

        /// <summary>
        /// 坐标轴显示文字；分段取值显示所在段的名称
        /// </summary>
        public static string Text(AxisType t)
        {
            string strText;
            if (_texts.TryGetValue(t, out strText))
            {
                return strText;
            }
            // Bounds are inclusive: 1000, 1500 and 1999 all give DBC, 3999 gives Variable and 4000
            // gives Variable parameter.
            if (t >= AxisType.c_dbc_start && t <= AxisType.c_dbc_end) return "DBC";
            if (t >= AxisType.c_smbus_start && t <= AxisType.c_smbus_end) return "SMBUS";
            if (t >= AxisType.c_var_start && t <= AxisType.c_var_end) return "Variable";
            if (t >= AxisType.c_var_param_start && t <= AxisType.c_var_param_end) return "Variable parameter";
            // Any other number, e.g. 50 or 5000, has no member name, so ToString gives its digits.
            // Every named member is already caught above.
            return t.ToString();
        }
    }
}
