namespace Common
{
    /// <summary>
    /// DBC 文件的绑定：总线类型、CAN ID 和文件路径
    /// </summary>
    public class DBC
    {
        /// <summary>
        /// 总线类型
        /// </summary>
        public enum Type
        {
            CAN,
            RS485,
        }

        /// <summary>
        /// 总线类型
        /// </summary>
        public Type sendType;

        /// <summary>
        /// CAN ID
        /// </summary>
        public uint CanID { get; set; }

        /// <summary>
        /// DBC 文件路径
        /// </summary>
        public string DBCFilePath { get; set; } = string.Empty;
    }
}
