using System;

namespace WpfCommon.Management
{
    /// <summary>
    /// 主机固件版本
    /// </summary>
    [Serializable]
    public class ZwjVersion : VersionBase
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID { get; set; }
    }
}
