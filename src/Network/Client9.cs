using Common;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
    /// <summary>
    /// 9系列服务器的会话，数据在9系列数据库中
    /// </summary>
    public class Client9 : Client
    {
        /// <summary>
        /// 9系列服务器在设备树上显示的端口后缀
        /// </summary>
        public const string EndTag9s = ":8002";

        /// <summary>
        /// 服务器上报的辅助通道
        /// </summary>
        public List<Channel> ListAuxChl { get; set; } = new List<Channel>();

        /// <summary>
        /// 查找某个单元的辅助通道
        /// </summary>
        /// <param name="nuid">单元的NUID</param>
        /// <returns></returns>
        public List<Channel> LookForAuxChls(ulong nuid)
        {
            return ListAuxChl.Where(item => item.Zwj != null && item.Zwj.Nuid == nuid).ToList();
        }
    }
}
