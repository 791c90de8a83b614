using Network;

namespace Common
{
    /// <summary>
    /// 程序运行时的共享数据，由程序在连接服务器和读取配置时设置
    /// </summary>
    public static class RuntimeData
    {
        /// <summary>
        /// 当前服务器会话
        /// </summary>
        public static IClient CurrClient { get; set; }

        /// <summary>
        /// 系统配置
        /// </summary>
        public static SysConfigParam SysConfig { get; set; } = new SysConfigParam();
    }
}
