/*
 * Describes one 9-series step variable: its name, whether it is reported live or is constant,
 * which built-in quantity and numeric type it carries, the unit of its live value, its default
 * value, and the auxiliary channel it belongs to.
 */
namespace Common
{
    /// <summary>
    /// 9系列工步变量
    /// </summary>
    public class VarItem
    {
        /// <summary>
        /// 变量种类：运行中变化的变量上报实时值，常量不上报
        /// </summary>
        public enum Types
        {
            Variable,
            Constant,
        }

        public string Name { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public Types T { get; set; }
        public VarBuildIn.Type VarBuildInType { get; set; }
        public Common.ValueType.Type ValueType { get; set; }

        /// <summary>
        /// 实时值的单位
        /// </summary>
        public Unit.UnitIndex Unit { get; set; }
        public double Default { get; set; }

        /// <summary>
        /// 辅助通道变量所属的辅助通道号，其他变量为0
        /// </summary>
        public int AuxID { get; set; }
    }
}
