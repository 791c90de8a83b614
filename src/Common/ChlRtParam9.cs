/*
 * Interprets a 9-series channel's list of real-time values. Each RtParam gives the position and
 * unit of one value, and ChlRtParam9 is the channel's list of these parameters. Built-in
 * quantities are found by their VarBuildIn type, and the first matching parameter wins. The value
 * at that parameter's Index is converted to the base unit through SystemUnit.ToBaseValue. A
 * missing parameter, a null list or an index outside the list all give 0 instead of an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 9系列运行参数：实时值列表中一项的含义
    /// </summary>
    public class RtParam
    {
        /// <summary>
        /// 在实时值列表中的位置
        /// </summary>
        public int Index { get; set; }
        public string Name { get; set; } = string.Empty;
        public VarBuildIn.Type VarBuildInType { get; set; }

        /// <summary>
        /// 实时值的单位
        /// </summary>
        public Unit.UnitIndex Unit { get; set; }

        /// <summary>
        /// 辅助通道号，非辅助通道参数为0
        /// </summary>
        public long AuxID { get; set; }
    }

    /// <summary>
    /// 9系列通道的运行参数，用来解读通道的实时值列表
    /// </summary>
    public class ChlRtParam9 : List<RtParam>
    {
        /// <summary>
        /// 所有辅助通道参数（辅助电压、温度），带参数名
        /// </summary>
        public List<Tuple<string, RtParam>> GetAllAuxType()
        {
            // Keeps aux voltage and temperature parameters in list order, each paired with its own
            // name.
            return this.Where(item => item.VarBuildInType == VarBuildIn.Type.AuxV || item.VarBuildInType == VarBuildIn.Type.Temper)
                .Select(item => Tuple.Create(item.Name, item)).ToList();
        }

        /// <summary>
        /// 参数的实时值，换算为基本单位；没有该值时为0
        /// </summary>
        public double GetValueFloatBase(List<double> listValue, RtParam param)
        {
            if (listValue == null || param == null || param.Index < 0 || param.Index >= listValue.Count)
            {
                return 0;
            }
            return SystemUnit.ToBaseValue(listValue[param.Index], param.Unit);
        }

        /// <summary>
        /// 总时间（毫秒）
        /// </summary>
        public ulong GetChlTotalTime(List<double> listValue)
        {
            // Negative values are raised to 0 before the cast to ulong, e.g. -12.0 gives 0. The
            // cast drops fractions, e.g. 1500.7 gives 1500.
            return (ulong)Math.Max(0, GetBuildIn(listValue, VarBuildIn.Type.TotalTime));
        }

        /// <summary>
        /// 容量（基本单位）
        /// </summary>
        public double GetCap(List<double> listValue)
        {
            return GetBuildIn(listValue, VarBuildIn.Type.Cap);
        }

        /// <summary>
        /// 能量（基本单位）
        /// </summary>
        public double GetEng(List<double> listValue)
        {
            return GetBuildIn(listValue, VarBuildIn.Type.Eng);
        }

        private double GetBuildIn(List<double> listValue, VarBuildIn.Type buildInType)
        {
            // FirstOrDefault yields null when no parameter has this type, and GetValueFloatBase
            // turns that null into 0.
            return GetValueFloatBase(listValue, this.FirstOrDefault(item => item.VarBuildInType == buildInType));
        }
    }
}
