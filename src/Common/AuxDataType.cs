namespace Common
{
    /// <summary>
    /// 辅助数据类型
    /// </summary>
    public static class AuxDataType
    {
        public enum type
        {
            Volt,
            Temp,
        }

        /// <summary>
        /// 辅助数据显示文字
        /// </summary>
        /// <param name="item">辅助数据</param>
        /// <param name="bWithID">带辅助通道号</param>
        public static string Text(AuxDataTypeItem item, bool bWithID)
        {
            string strText = item.AuxDataTypee == type.Volt ? "Aux voltage" : "Aux temperature";
            if (bWithID)
            {
                strText += " " + Ndc.AuxKey.GetAuxID(item.AuxKey);
            }
            return strText;
        }
    }

    /// <summary>
    /// 一项辅助数据
    /// </summary>
    public class AuxDataTypeItem
    {
        public AuxDataType.type AuxDataTypee { get; set; }

        /// <summary>
        /// 由 Ndc.AuxKey.GetKey 合成的键
        /// </summary>
        public long AuxKey { get; set; }

        /// <summary>
        /// 映射到的辅助通道号
        /// </summary>
        public int MapAuxID { get; set; }
    }
}
