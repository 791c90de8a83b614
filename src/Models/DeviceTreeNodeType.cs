/*
 * Kinds of node in the device tree, from server down to channel, and the status each node can
 * show.
 */
namespace WpfCommon.Models
{
    /// <summary>
    /// 设备树节点类型
    /// </summary>
    public enum DeviceTreeNodeType
    {
        Server,
        Dev,
        Unit,
        Chl,
    }

    /// <summary>
    /// 设备树节点状态
    /// </summary>
    public enum DeviceTreeNodeStatusType
    {
        None,
        Idle,
        Running,
        Completed,
        Protected,
        Stoped,
        Offline,
    }
}
