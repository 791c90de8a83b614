/*
 * Converts quantities held in base units (V, A, Ah, Wh, W, ms, ℃, Ah/g, g, m²) into display units.
 * Each UnitIndex maps in _units to a name and a factor, and a display value is the base value
 * times that factor. GetUnit and GetFactor both read that table and fall back to an empty name or
 * a factor of 1 for an index it lacks. GetCurrScale and GetCurrRange work on current ranges given
 * in mA: the first gives the power-of-ten scale for that range, and the second gives the range in
 * amps.
 */
using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 物理量和单位。基本单位：电压V、电流A、容量Ah、能量Wh、功率W、时间ms、温度℃、容量比Ah/g、
    /// 质量g、面积m²；量程以mA计
    /// </summary>
    public static class Unit
    {
        /// <summary>
        /// 物理量
        /// </summary>
        public enum type
        {
            NoType,
            Volt,
            Curr,
            CAP,
            ENERGY,
            Pow,
            Time,
            TEMP,
            TEST_CAP_RATE,
            /// <summary>
            /// Each alias has the same value as the member it names, so Vol and Volt are one value
            /// and a switch cannot list both as separate cases.
            /// </summary>
            Vol = Volt,
            Cur = Curr,
            Cap = CAP,
            Eng = ENERGY,
            Tmp = TEMP,
            CapRate = TEST_CAP_RATE,
        }

        /// <summary>
        /// 单位。时间单位在最前：0-7 为带单位名的时间，8 起为时分秒格式
        /// </summary>
        public enum UnitIndex
        {
            TIME_ms = 0,
            TIME_s = 1,
            TIME_min = 2,
            TIME_h = 3,
            TIME_d = 4,
            /// <summary>
            /// Formatted time indices keep the base millisecond value (factor 1), and their name in
            /// _units is a format pattern, not a unit label.
            /// </summary>
            TIME_hms = 8,
            TIME_hms_ms = 9,
            TIME_dhms = 10,
            VOL_V = 20,
            VOL_mV = 21,
            VOL_uV = 22,
            CUR_A = 30,
            CUR_mA = 31,
            CUR_uA = 32,
            CUR_nA = 33,
            /// <summary>
            /// Capacity indices are numbered rather than named; in _units they map in order to Ah,
            /// As, mAs, mAh and µAh.
            /// </summary>
            CAP_0 = 40,
            CAP_1 = 41,
            CAP_2 = 42,
            CAP_3 = 43,
            CAP_4 = 44,
            ENG_kWh = 50,
            ENG_Wh = 51,
            ENG_mWh = 52,
            POW_kW = 60,
            POW_W = 61,
            POW_mW = 62,
            TEMP_C = 70,
            Ah_gE = 80,
            mAh_gE = 81,
            MASS_mg = 90,
            MASS_g = 91,
            MASS_kg = 92,
            SIZE_cm2 = 100,
            SIZE_m2 = 101,
            RADIO_J = 110,
            RADIO_Wh = 111,
        }

        /// <summary>
        /// 单位名和从基本单位换算的倍数（显示值 = 基本值 × 倍数）
        /// </summary>
        private static readonly Dictionary<UnitIndex, Tuple<string, double>> _units = new Dictionary<UnitIndex, Tuple<string, double>>
        {
            { UnitIndex.TIME_ms, Tuple.Create("ms", 1.0) },
            { UnitIndex.TIME_s, Tuple.Create("s", 1e-3) },
            { UnitIndex.TIME_min, Tuple.Create("min", 1 / 60000.0) },
            { UnitIndex.TIME_h, Tuple.Create("h", 1 / 3600000.0) },
            { UnitIndex.TIME_d, Tuple.Create("d", 1 / 86400000.0) },
            { UnitIndex.TIME_hms, Tuple.Create("hh:mm:ss", 1.0) },
            { UnitIndex.TIME_hms_ms, Tuple.Create("hh:mm:ss.fff", 1.0) },
            { UnitIndex.TIME_dhms, Tuple.Create("d hh:mm:ss", 1.0) },
            { UnitIndex.VOL_V, Tuple.Create("V", 1.0) },
            { UnitIndex.VOL_mV, Tuple.Create("mV", 1e3) },
            { UnitIndex.VOL_uV, Tuple.Create("µV", 1e6) },
            { UnitIndex.CUR_A, Tuple.Create("A", 1.0) },
            { UnitIndex.CUR_mA, Tuple.Create("mA", 1e3) },
            { UnitIndex.CUR_uA, Tuple.Create("µA", 1e6) },
            { UnitIndex.CUR_nA, Tuple.Create("nA", 1e9) },
            { UnitIndex.CAP_0, Tuple.Create("Ah", 1.0) },
            { UnitIndex.CAP_1, Tuple.Create("As", 3600.0) },
            { UnitIndex.CAP_2, Tuple.Create("mAs", 3.6e6) },
            { UnitIndex.CAP_3, Tuple.Create("mAh", 1e3) },
            { UnitIndex.CAP_4, Tuple.Create("µAh", 1e6) },
            { UnitIndex.ENG_kWh, Tuple.Create("kWh", 1e-3) },
            { UnitIndex.ENG_Wh, Tuple.Create("Wh", 1.0) },
            { UnitIndex.ENG_mWh, Tuple.Create("mWh", 1e3) },
            { UnitIndex.POW_kW, Tuple.Create("kW", 1e-3) },
            { UnitIndex.POW_W, Tuple.Create("W", 1.0) },
            { UnitIndex.POW_mW, Tuple.Create("mW", 1e3) },
            { UnitIndex.TEMP_C, Tuple.Create("℃", 1.0) },
            { UnitIndex.Ah_gE, Tuple.Create("Ah/g", 1.0) },
            { UnitIndex.mAh_gE, Tuple.Create("mAh/g", 1e3) },
            { UnitIndex.MASS_mg, Tuple.Create("mg", 1e3) },
            { UnitIndex.MASS_g, Tuple.Create("g", 1.0) },
            { UnitIndex.MASS_kg, Tuple.Create("kg", 1e-3) },
            { UnitIndex.SIZE_cm2, Tuple.Create("cm²", 1e4) },
            { UnitIndex.SIZE_m2, Tuple.Create("m²", 1.0) },
            { UnitIndex.RADIO_J, Tuple.Create("J", 1.0) },
            { UnitIndex.RADIO_Wh, Tuple.Create("Wh", 1.0) },
        };

        /// <summary>
        /// 单位名
        /// </summary>
        public static string GetUnit(UnitIndex index)
        {
            Tuple<string, double> unit;
            // An index missing from _units yields an empty name instead of throwing.
            return _units.TryGetValue(index, out unit) ? unit.Item1 : string.Empty;
        }

        /// <summary>
        /// 从基本单位换算到该单位的倍数
        /// </summary>
        internal static double GetFactor(UnitIndex index)
        {
            Tuple<string, double> unit;
            // A missing index gives factor 1, so the value is shown unscaled. Example: VOL_mV
            // gives 1e3, so 3.2 V displays as 3200.
            return _units.TryGetValue(index, out unit) ? unit.Item2 : 1.0;
        }

        /// <summary>
        /// 量程倍率：设备按量程分辨率上报电流类数值，1A以下的量程每小一个数量级多一位小数（倍率×10）；
        /// 9系列设备直接上报基本单位
        /// </summary>
        /// <param name="fRange">量程（mA）</param>
        /// <param name="devType">设备类型</param>
        public static double GetCurrScale(float fRange, DevType.type devType)
        {
            double dScale = 1;
            // Without the range check, a zero or negative range would never reach 1000 by
            // multiplying, so the loop would run to the 1e6 cap; this check returns 1 instead.
            if (devType.Is9S() || fRange <= 0)
            {
                return dScale;
            }
            // The scale gains a factor of 10 for each decade the range lies below 1000 mA, capped
            // at 1e6. For example, 100 mA gives 10, 1 mA gives 1000, and 2000 mA gives 1.
            for (double dRange = fRange; dRange < 1000 && dScale < 1e6; dRange *= 10)
            {
                dScale *= 10;
            }
            return dScale;
        }

        /// <summary>
        /// 量程的电流（基本单位A）
        /// </summary>
        /// <param name="fRange">量程（mA）</param>
        public static double GetCurrRange(float fRange)
        {
            // Example: 500 mA gives 0.5 A.
            return fRange / 1000.0;
        }
    }
}
