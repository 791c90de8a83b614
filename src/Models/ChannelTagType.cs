namespace WpfCommon.Models
{
    /// <summary>
    /// 通道标签类型
    /// </summary>
    public enum ChannelTagType
    {
        /// <summary>
        /// 普通标签
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 分组标签（可带子标签）
        /// </summary>
        Group = 1,
    }
}
