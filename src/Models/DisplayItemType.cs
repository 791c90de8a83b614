namespace WpfCommon.Models
{
    /// <summary>
    /// 通道显示方式
    /// </summary>
    public enum DisplayItemType
    {
        /// <summary>
        /// 列表
        /// </summary>
        List,

        /// <summary>
        /// 大图标
        /// </summary>
        Large,
    }
}
