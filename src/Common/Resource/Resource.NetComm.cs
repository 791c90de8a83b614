/*
 * Adds the English texts for bus message editing to the shared Resource class. MsgTexts builds its
 * index tables from these properties. The order of texts in those tables, not the order here,
 * fixes the stored index values.
 */
namespace Common.Resource
{
    /// <summary>
    /// 总线报文编辑用的界面文字（英文）
    /// </summary>
    public static partial class Resource
    {
        /// <summary>
        /// Each property is set once by its initializer and is read-only. StandardFrame, the
        /// index-0 partner of this text, is declared in the other part of the class.
        /// </summary>
        public static string ExtendedFrame { get; } = "Extended frame";
        public static string SendTypeCycle { get; } = "Cyclic send";
        public static string SendTypeSingle { get; } = "Single send";
        public static string DataTypeUnsigned { get; } = "Unsigned integer";
        public static string DataTypeSigned { get; } = "Signed integer";
        public static string DataTypeFloat { get; } = "Float";
        public static string InputTypeHex { get; } = "Hex";
        public static string InputTypeAscii { get; } = "ASCII";
        public static string Enabled { get; } = "Enabled";
        public static string Disabled { get; } = "Disabled";
        public static string OrderIncrement { get; } = "Increment";
        public static string OrderDecrement { get; } = "Decrement";
        public static string DataFormatIntel { get; } = "Intel";
        public static string DataFormatMotorola { get; } = "Motorola";
        /// <summary>
        /// DbcEnum.GetJoinTypes compares input against these three texts, so changing one changes
        /// which text turns back into that join type.
        /// </summary>
        public static string JoinTypeNone { get; } = "None";
        public static string JoinTypeSignal { get; } = "Signal";
        public static string JoinTypeConstant { get; } = "Constant";
    }
}
