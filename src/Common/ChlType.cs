/*
 * Lists the channel types and groups the aux types by the readings they carry. AuxVoltTemp is in
 * both groups, so a channel of that type counts as having both voltage and temperature.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道类型
    /// </summary>
    public static class ChlType
    {
        public enum type
        {
            Main,
            AuxVolt,
            AuxTemp,
            AuxVoltTemp,
        }

        /// <summary>
        /// 带电压读数的辅助通道类型
        /// </summary>
        public static readonly List<type> VoltAuxType = new List<type> { type.AuxVolt, type.AuxVoltTemp };

        /// <summary>
        /// 带温度读数的辅助通道类型
        /// </summary>
        public static readonly List<type> TempAuxType = new List<type> { type.AuxTemp, type.AuxVoltTemp };
    }
}
