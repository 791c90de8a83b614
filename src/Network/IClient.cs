using Common;

namespace Network
{
    /// <summary>
    /// 与服务器的会话
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        string SvrIP { get; }

        /// <summary>
        /// 是否已连接
        /// </summary>
        bool Connected { get; }

        /// <summary>
        /// 服务器版本
        /// </summary>
        SvrVersionType SvrVersion { get; }
    }
}
