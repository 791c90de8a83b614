namespace Common
{
    /// <summary>
    /// DBC 拼接项：类型和内容（信号名或常量）
    /// </summary>
    public class DbcJoinItem
    {
        /// <summary>
        /// 类型
        /// </summary>
        public DbcEnum.JoinTypes JoinType { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string JoinContent { get; set; } = string.Empty;
    }
}
