/*
 * Keeps, for each physical quantity, the chosen display unit and number of decimals, and converts
 * between base values and display values or text. GetUnitIndex and GetRadio read the two
 * dictionaries, and ToDisplayValueStr combines their results. It scales through the static
 * ToDisplayValue or hands time values to ToTimeStr. The static methods need only a unit index;
 * they multiply or divide by Unit.GetFactor, so conversion works in both directions. Both
 * dictionaries are get-only, but their entries can be changed in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// 系统显示单位：每个物理量选用的单位和小数位数，以及基本值与显示值的换算
    /// </summary>
    public class SystemUnit
    {
        /// <summary>
        /// 各物理量的显示单位
        /// </summary>
        public Dictionary<Unit.type, Unit.UnitIndex> UnitIndexes { get; } = new Dictionary<Unit.type, Unit.UnitIndex>
        {
            { Unit.type.Volt, Unit.UnitIndex.VOL_V },
            { Unit.type.Curr, Unit.UnitIndex.CUR_A },
            { Unit.type.CAP, Unit.UnitIndex.CAP_0 },
            { Unit.type.ENERGY, Unit.UnitIndex.ENG_Wh },
            { Unit.type.Pow, Unit.UnitIndex.POW_W },
            { Unit.type.Time, Unit.UnitIndex.TIME_hms },
            { Unit.type.TEMP, Unit.UnitIndex.TEMP_C },
            { Unit.type.TEST_CAP_RATE, Unit.UnitIndex.mAh_gE },
        };

        /// <summary>
        /// 各物理量的小数位数（1A及以上量程）
        /// </summary>
        public Dictionary<Unit.type, int> Radios { get; } = new Dictionary<Unit.type, int>
        {
            { Unit.type.Volt, 4 },
            { Unit.type.Curr, 4 },
            { Unit.type.CAP, 4 },
            { Unit.type.ENERGY, 4 },
            { Unit.type.Pow, 4 },
            { Unit.type.Time, 3 },
            { Unit.type.TEMP, 1 },
            { Unit.type.TEST_CAP_RATE, 1 },
        };

        /// <summary>
        /// 物理量的显示单位；没有单位的物理量取毫秒（倍数为1）
        /// </summary>
        public Unit.UnitIndex GetUnitIndex(Unit.type t)
        {
            Unit.UnitIndex index;
            return UnitIndexes.TryGetValue(t, out index) ? index : Unit.UnitIndex.TIME_ms;
        }

        /// <summary>
        /// 物理量的显示单位名
        /// </summary>
        public string GetUnitStr(Unit.type t)
        {
            // Checks the key first, so a quantity with no unit gets an empty name rather than the
            // millisecond name from GetUnitIndex's fallback.
            return UnitIndexes.ContainsKey(t) ? Unit.GetUnit(GetUnitIndex(t)) : string.Empty;
        }

        /// <summary>
        /// 小数位数：电流、容量、能量、功率在小量程下按量程倍率增加位数
        /// </summary>
        public int GetRadio(Unit.type t, float currRange)
        {
            int iRadio;
            if (!Radios.TryGetValue(t, out iRadio))
            {
                // Quantities with no entry in Radios default to 2 decimals.
                iRadio = 2;
            }
            if (t == Unit.type.Curr || t == Unit.type.CAP || t == Unit.type.ENERGY || t == Unit.type.Pow)
            {
                // Adds the rounded base-10 log of the current scale. A scale of 1000 adds 3
                // decimals, and a scale of 1 adds none.
                iRadio += (int)Math.Round(Math.Log10(Unit.GetCurrScale(currRange, DevType.type.undefine)));
            }
            return iRadio;
        }

        /// <summary>
        /// 基本值转为显示文字（不带单位名）
        /// </summary>
        /// <param name="dValue">基本值</param>
        /// <param name="t">物理量</param>
        /// <param name="currRange">量程（mA），决定默认小数位数</param>
        /// <param name="bAbs">取绝对值</param>
        /// <param name="iRadio">小数位数，小于0时取 GetRadio</param>
        public string ToDisplayValueStr(double dValue, Unit.type t, float currRange, bool bAbs, int iRadio = -1)
        {
            if (bAbs)
            {
                // Taken before the time branch, so a time shown in absolute form also loses its
                // minus sign.
                dValue = Math.Abs(dValue);
            }
            Unit.UnitIndex index = GetUnitIndex(t);
            // Time units whose enum value is 8 or above skip scaling and decimals. The value then
            // goes to ToTimeStr and is read as milliseconds.
            if (t == Unit.type.Time && (int)index >= 8)
            {
                return ToTimeStr(dValue, index);
            }
            if (iRadio < 0)
            {
                iRadio = GetRadio(t, currRange);
            }
            // Scales by the unit factor and formats with fixed decimals in the current culture.
            // With a factor of 1 and 4 decimals, 1.23456 gives "1.2346".
            return ToDisplayValue(dValue, index).ToString("F" + iRadio);
        }

        /// <summary>
        /// 电流基本值文字转为显示文字
        /// </summary>
        public string ToDisplayCurrStr(string strValue, float currRange)
        {
            double dValue;
            // Parses with the current culture. Text that is not a number is returned unchanged.
            if (!double.TryParse(strValue, out dValue))
            {
                return strValue;
            }
            return ToDisplayValueStr(dValue, Unit.type.Curr, currRange, false);
        }

        /// <summary>
        /// 电压基本值文字转为显示文字
        /// </summary>
        public string ToDisplayVoltStr(string strValue)
        {
            double dValue;
            if (!double.TryParse(strValue, out dValue))
            {
                return strValue;
            }
            // A range of 0 does not matter here, because GetRadio only adjusts current, capacity,
            // energy and power.
            return ToDisplayValueStr(dValue, Unit.type.Volt, 0, false);
        }

        /// <summary>
        /// 绝对时间文字：NoType 到秒，其他到毫秒
        /// </summary>
        public string ToAbsTimeStr(DateTime time, Unit.type t)
        {
            // NoType drops the milliseconds. Both patterns use a 24-hour clock and dots between
            // the date parts.
            return time.ToString(t == Unit.type.NoType ? "yyyy.MM.dd HH:mm:ss" : "yyyy.MM.dd HH:mm:ss.fff");
        }

        /// <summary>
        /// 基本值换算为指定单位的值
        /// </summary>
        public static double ToDisplayValue(double dValue, Unit.UnitIndex index)
        {
            // Multiplies by the factor; ToBaseValue divides by it, so the two undo each other for
            // a nonzero factor.
            return dValue * Unit.GetFactor(index);
        }

        /// <summary>
        /// 基本值文字（数据库中的数值文字）换算为指定单位的值，不是数值时为0
        /// </summary>
        public static double ToDisplayValue(string strValue, Unit.UnitIndex index)
        {
            double dValue;
            // The invariant culture keeps the dot as the decimal separator whatever the user's
            // locale. Text like "abc" or an empty string gives 0.
            if (!double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                return 0;
            }
            return ToDisplayValue(dValue, index);
        }

        /// <summary>
        /// 基本值文字换算为指定单位的显示文字（最多三位小数）
        /// </summary>
        public static string ToDisplayValueStr(string strValue, Unit.UnitIndex index)
        {
            // The 0.### pattern rounds to three decimals and drops trailing zeros: 2.5 gives
            // "2.5", and 1.23456 gives "1.235".
            return ToDisplayValue(strValue, index).ToString("0.###");
        }

        /// <summary>
        /// 指定单位的值换算为基本值
        /// </summary>
        public static double ToBaseValue(double dValue, Unit.UnitIndex index)
        {
            // Dividing undoes ToDisplayValue's multiply, so a value converted to display and back
            // returns to the same base value.
            return dValue / Unit.GetFactor(index);
        }

        private static string ToTimeStr(double dMilliseconds, Unit.UnitIndex index)
        {
            // Formats the absolute span and adds the sign separately, because every part of a
            // negative TimeSpan would itself be negative.
            TimeSpan span = TimeSpan.FromMilliseconds(Math.Abs(dMilliseconds));
            string strSign = dMilliseconds < 0 ? "-" : string.Empty;
            if (index == Unit.UnitIndex.TIME_dhms)
            {
                // Days, then hours from 0 to 23, minutes and seconds. 90061000 ms gives "1d
                // 01:01:01".
                return string.Format("{0}{1}d {2:D2}:{3:D2}:{4:D2}", strSign, span.Days, span.Hours, span.Minutes, span.Seconds);
            }
            // Hours are total hours with no cap at 24, so 90061000 ms gives "25:01:01". The
            // seconds part is truncated, not rounded.
            string strTime = string.Format("{0}{1:D2}:{2:D2}:{3:D2}", strSign, (long)span.TotalHours, span.Minutes, span.Seconds);
            if (index == Unit.UnitIndex.TIME_hms_ms)
            {
                // Only TIME_hms_ms appends milliseconds; other time units leave them out.
                strTime += string.Format(".{0:D3}", span.Milliseconds);
            }
            return strTime;
        }
    }
}
