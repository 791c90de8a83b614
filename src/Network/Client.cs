/*
 * Plain session record whose address, connection flag and server version are set by the code that
 * connects it.
 */
using Common;

namespace Network
{
    /// <summary>
    /// 普通服务器的会话，连接状态由建立连接的程序设置
    /// </summary>
    public class Client : IClient
    {
        public string SvrIP { get; set; }

        public bool Connected { get; set; }

        public SvrVersionType SvrVersion { get; set; }
    }
}
