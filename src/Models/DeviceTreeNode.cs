/*
 * Models one node of a WPF device tree, either a server, a device or another node type, and raises
 * PropertyChanged for every property a binding might read, including computed ones such as
 * DisplayName, SvrIPPort, Is9s, DevUid and RealDevType, which have no change events of their own.
 * Setters return early when the value is unchanged, then raise events for the properties derived
 * from them. Setters for address, online, storage and server-health data also call DataChanged,
 * which rebuilds the tooltip through RefreshTip and recomputes SvrIP32. Setters for other
 * properties leave the tooltip as it was until RefreshTip runs again.
 */
using Common;
using Network;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Media;

namespace WpfCommon.Models
{
    /// <summary>
    /// 用于设备树菜单的节点
    /// </summary>
    public class DeviceTreeNode : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性变化
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing, so property changes on a
            // node that is not bound are cheap and never throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 节点类型
        /// </summary>
        public DeviceTreeNodeType NodeType
        {
            get => _nodeType;
            set
            {
                // DisplayName is raised as well because the type chooses which value DisplayName
                // shows.
                if (_nodeType == value)
                {
                    return;
                }
                _nodeType = value;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(NodeType));
            }
        }
        private DeviceTreeNodeType _nodeType;

        /// <summary>
        /// 节点状态
        /// </summary>
        public DeviceTreeNodeStatusType StatusType
        {
            get => _statusType;
            set
            {
                if (_statusType == value)
                {
                    return;
                }
                _statusType = value;
                OnPropertyChanged(nameof(StatusType));
            }
        }
        private DeviceTreeNodeStatusType _statusType;

        /// <summary>
        /// 子设备列表
        /// </summary>
        public Infrastructure.Utils.ThreadSafeObservableCollection<DeviceTreeNode> Children
        {
            get => _children;
            set {
                // This compares collection references only, so adding or removing children raises
                // no Children event here; only assigning a different collection does.
                if (object.Equals(Children, value))
                {
                    return;
                }
                _children = value;
                OnPropertyChanged(nameof(Children));
            }
        }
        /// <summary>
        /// Starts as an empty collection, so callers can add children without a null check.
        /// </summary>
        private Infrastructure.Utils.ThreadSafeObservableCollection<DeviceTreeNode> _children = new Infrastructure.Utils.ThreadSafeObservableCollection<DeviceTreeNode>();

        /// <summary>
        /// 设备备注名
        /// </summary>
        public string RemarkName
        {
            get => _remarkName;
            set
            {
                // The ordinal comparison counts case differences and null versus empty as changes,
                // so going from null to "" still raises both events.
                if (string.Equals(_remarkName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _remarkName = value;
                // DisplayName is raised because a non-empty remark takes precedence over every
                // other display source.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(RemarkName));
            }
        }
        private string _remarkName;

        /// <summary>
        /// 根据类型得到显示名称
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Picks the first source that applies: a non-empty RemarkName, then SvrIP for
                // servers, then DevID for devices, else the enum name of NodeType. For example, a
                // Dev node with DevID 12 and no remark shows "12".
                string strdisp = string.Empty;
                //优先查看备注名
                if (!string.IsNullOrEmpty(RemarkName))
                {
                    strdisp = RemarkName;
                }
                else if (NodeType == DeviceTreeNodeType.Server)
                {
                    //IP地址
                    strdisp = SvrIP;
                }
                else if (NodeType == DeviceTreeNodeType.Dev)
                {
                    //设备ID
                    strdisp = DevID.ToString();
                }
                else
                {
                    //类型名称
                    strdisp = NodeType.ToString();
                }
                // The suffix is also added when a remark was used, so a server named "Main" whose
                // Is9s is true shows "Main" followed by Client9.EndTag9s.
                if (NodeType == DeviceTreeNodeType.Server && Is9s)
                {
                    //9s带端口
                    strdisp += Client9.EndTag9s;
                }
                return strdisp;
            }
        }

        /// <summary>
        /// 服务器ip
        /// </summary>
        public string SvrIP
        {
            get => _SvrIP;
            set
            {
                if (string.Equals(_SvrIP, value, StringComparison.Ordinal))
                {
                    return;
                }
                // The field is assigned before DataChanged runs, so the rebuilt tooltip and
                // SvrIP32 both see the new address.
                _SvrIP = value;
                OnPropertyChanged(nameof(DisplayName));
                // SvrIPPort is raised because it is built from this value and has no backing
                // field.
                OnPropertyChanged(nameof(SvrIPPort));
                DataChanged();
                OnPropertyChanged(nameof(SvrIP));
            }
        }
        private string _SvrIP;

        /// <summary>
        /// 服务器端口
        /// </summary>
        public string Port
        {
            get => _port;
            set
            {
                if (string.Equals(_port, value, StringComparison.Ordinal))
                {
                    return;
                }
                // Port raises Is9s and DisplayName but does not call DataChanged, so the tooltip's
                // NUID/GUID label is not rebuilt when only the port changes.
                _port = value;
                OnPropertyChanged(nameof(SvrIPPort));
                OnPropertyChanged(nameof(Is9s));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Port));
            }
        }
        private string _port;

        /// <summary>
        /// 服务器为IP:port组成
        /// </summary>
        public string SvrIPPort
        {
            get => SvrIP + ":" + Port;
        }

        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID
        {
            get => _devID;
            set
            {
                if (_devID == value)
                {
                    return;
                }
                // DevUid is raised because it is composed from DevType and this ID.
                _devID = value;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(DevUid));
                OnPropertyChanged(nameof(DevID));
            }
        }
        private ushort _devID;

        /// <summary>
        /// 设备ip
        /// </summary>
        public string DevIP
        {
            get => _devIP;
            set
            {
                if (string.Equals(_devIP, value, StringComparison.Ordinal))
                {
                    return;
                }
                _devIP = value;
                // DataChanged rebuilds the tooltip, which lists a non-blank DevIP on device nodes.
                DataChanged();
                OnPropertyChanged(nameof(DevIP));
            }
        }
        private string _devIP;

        /// <summary>
        /// 是否9s域名模式
        /// </summary>
        public bool Is9s
        {
            // True when Port is exactly the string "8002" (ordinal, untrimmed, so " 8002" does not
            // match) or when Common.DevType.Is9S accepts RealDevType. No backing field exists, so
            // Port, DevType and RealDevType each raise Is9s by name.
            get
            {
                // RealDevType falls back to DevType when no real type is set.
                if (Port == "8002" || Common.DevType.Is9S(RealDevType))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        public DevType.type DevType
        {
            get => _devType;
            set
            {
                if (_devType == value)
                {
                    return;
                }
                // RealDevType is raised because it falls back to this value when no override is
                // set.
                _devType = value;
                OnPropertyChanged(nameof(DevUid));
                OnPropertyChanged(nameof(RealDevType));
                OnPropertyChanged(nameof(Is9s));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(DevType));
            }
        }
        private DevType.type _devType;

        /// <summary>
        /// 获取或设置设备Uid
        /// </summary>
        public uint DevUid
        {
            // Only the value cast to byte goes into the uid, so DevType is combined with DevID by
            // ValueValidate.MakeDevUid.
            get => ValueValidate.MakeDevUid((byte)DevType, DevID);
            set
            {
                // The comparison uses the composed uid, so assigning a uid that splits into the
                // current DevType and DevID changes nothing and raises nothing.
                if (DevUid == value)
                {
                    return;
                }
                // The uid is split into type and ID, and both go through their own setters in that
                // order, so each raises its own events before DevUid is raised once more here.
                DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
                OnPropertyChanged(nameof(DevUid));
            }
        }

        /// <summary>
        /// 真实设备类型
        /// </summary>
        public DevType.type RealDevType
        {
            get
            {
                // The enum's default value means that no real type is set, so the getter falls
                // back to DevType.
                if (_realDevType == default(Common.DevType.type))
                {
                    return DevType;
                }
                return _realDevType;
            }
            set
            {
                // Assigning the default enum value clears the override, and RealDevType then
                // follows DevType again.
                if (_realDevType == value)
                {
                    return;
                }
                _realDevType = value;
                OnPropertyChanged(nameof(Is9s));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(RealDevType));
            }
        }
        private DevType.type _realDevType;

        /// <summary>
        /// 是否虚拟设备
        /// </summary>
        public bool IsVirturlDev
        {
            get => _IsVirturlDev;
            set
            {
                if (_IsVirturlDev == value)
                {
                    return;
                }
                _IsVirturlDev = value;
                OnPropertyChanged(nameof(IsVirturlDev));
            }
        }
        private bool _IsVirturlDev;

        /// <summary>
        /// 是否在线
        /// </summary>
        public bool IsOnline
        {
            get => _IsOnline;
            set
            {
                if (_IsOnline == value)
                {
                    return;
                }
                _IsOnline = value;
                // The tooltip shows online status only for server nodes, but DataChanged rebuilds
                // it for every node type.
                DataChanged();
                OnPropertyChanged(nameof(IsOnline));
            }
        }
        private bool _IsOnline;

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            get => _Version;
            set
            {
                if (string.Equals(_Version, value, StringComparison.Ordinal))
                {
                    return;
                }
                // Version, SnGuid and the Zwj* properties do not call DataChanged, so new values
                // reach the tooltip only on the next RefreshTip call.
                _Version = value;
                OnPropertyChanged(nameof(Version));
            }
        }
        private string _Version;

        /// <summary>
        /// 设备sn的guid形式
        /// </summary>
        public string SnGuid
        {
            get => _SnGuid;
            set
            {
                if (string.Equals(_SnGuid, value, StringComparison.Ordinal))
                {
                    return;
                }
                _SnGuid = value;
                OnPropertyChanged(nameof(SnGuid));
            }
        }
        private string _SnGuid;

        /// <summary>
        /// 子系统版本号
        /// </summary>
        public string ZwjVer
        {
            get => _ZwjVer;
            set
            {
                if (string.Equals(_ZwjVer, value, StringComparison.Ordinal))
                {
                    return;
                }
                _ZwjVer = value;
                OnPropertyChanged(nameof(ZwjVer));
            }
        }
        private string _ZwjVer;

        /// <summary>
        /// cpu状态
        /// </summary>
        public string ZwjCpuRate
        {
            get => _ZwjCpuRate;
            set
            {
                if (string.Equals(_ZwjCpuRate, value, StringComparison.Ordinal))
                {
                    return;
                }
                _ZwjCpuRate = value;
                OnPropertyChanged(nameof(ZwjCpuRate));
            }
        }
        private string _ZwjCpuRate;

        /// <summary>
        /// 内存状态
        /// </summary>
        public string ZwjMemoryInfo
        {
            get => _ZwjMemoryInfo;
            set
            {
                if (string.Equals(_ZwjMemoryInfo, value, StringComparison.Ordinal))
                {
                    return;
                }
                _ZwjMemoryInfo = value;
                OnPropertyChanged(nameof(ZwjMemoryInfo));
            }
        }
        private string _ZwjMemoryInfo;

        /// <summary>
        /// 磁盘使用情况
        /// </summary>
        public List<string> ZwjDiskInfo
        {
            get => _ZwjDiskInfo;
            set
            {
                // Compares list references, so changes made inside the same list raise nothing.
                // RefreshTip reads Count on device nodes, so a null list there makes RefreshTip
                // fail and leave the old tooltip in place.
                if (object.Equals(ZwjDiskInfo, value))
                {
                    return;
                }
                _ZwjDiskInfo = value;
                OnPropertyChanged(nameof(ZwjDiskInfo));
            }
        }
        /// <summary>
        /// Starts empty, so RefreshTip adds no disk rows until a list with entries is assigned.
        /// </summary>
        private List<string> _ZwjDiskInfo = new List<string>();

        /// <summary>
        /// 服务器存储根目录
        /// </summary>
        public string NdcRoot
        {
            get => _NdcRoot;
            set
            {
                if (string.Equals(_NdcRoot, value, StringComparison.Ordinal))
                {
                    return;
                }
                _NdcRoot = value;
                DataChanged();
                OnPropertyChanged(nameof(NdcRoot));
            }
        }
        private string _NdcRoot;

        /// <summary>
        /// ndc磁盘总大小
        /// </summary>
        public int NdcTotalDisk
        {
            get => _NdcTotalDisk;
            set
            {
                if (_NdcTotalDisk == value)
                {
                    return;
                }
                // RefreshTip formats this value through GetDiskSize, which treats it as megabytes.
                _NdcTotalDisk = value;
                DataChanged();
                OnPropertyChanged(nameof(NdcTotalDisk));
            }
        }
        private int _NdcTotalDisk;

        /// <summary>
        /// ndc磁盘剩余大小
        /// </summary>
        public int NdcFreeDisk
        {
            get => _NdcFreeDisk;
            set
            {
                if (_NdcFreeDisk == value)
                {
                    return;
                }
                _NdcFreeDisk = value;
                DataChanged();
                OnPropertyChanged(nameof(NdcFreeDisk));
            }
        }
        private int _NdcFreeDisk;

        /// <summary>
        /// 服务器磁盘状态 0 正常, 1 预警,2 磁盘已满
        /// </summary>
        public int SvrDisStatus
        {
            get => _SvrDisStatus;
            set
            {
                if (_SvrDisStatus == value)
                {
                    return;
                }
                // RefreshTip adds the same disk warning row for any non-zero value, so the tooltip
                // does not tell status 1 from status 2.
                _SvrDisStatus = value;
                DataChanged();
                OnPropertyChanged(nameof(SvrDisStatus));
            }
        }
        private int _SvrDisStatus;

        /// <summary>
        /// 服务器内存状态
        /// </summary>
        public int SvrMemoryStatus
        {
            get => _SvrMemoryStatus;
            set
            {
                if (_SvrMemoryStatus == value)
                {
                    return;
                }
                _SvrMemoryStatus = value;
                DataChanged();
                OnPropertyChanged(nameof(SvrMemoryStatus));
            }
        }
        private int _SvrMemoryStatus;

        /// <summary>
        /// 服务器线程状态
        /// </summary>
        public int SvrThreadStatus
        {
            get => _SvrThreadStatus;
            set
            {
                if (_SvrThreadStatus == value)
                {
                    return;
                }
                _SvrThreadStatus = value;
                DataChanged();
                OnPropertyChanged(nameof(SvrThreadStatus));
            }
        }
        private int _SvrThreadStatus;

        /// <summary>
        /// 服务器mysql状态
        /// </summary>
        public int SvrMysqlStatus
        {
            get => _SvrMysqlStatus;
            set
            {
                if (_SvrMysqlStatus == value)
                {
                    return;
                }
                _SvrMysqlStatus = value;
                DataChanged();
                OnPropertyChanged(nameof(SvrMysqlStatus));
            }
        }
        private int _SvrMysqlStatus;

        /// <summary>
        /// 节点标示信息
        /// </summary>
        public ToolTipModel NodeTip
        {
            get => _NodeTip;
            set
            {
                if (object.Equals(NodeTip, value))
                {
                    return;
                }
                // RefreshTip assigns a newly built model here each time it succeeds.
                _NodeTip = value;
                OnPropertyChanged(nameof(NodeTip));
            }
        }
        private ToolTipModel _NodeTip;

        /// <summary>
        /// 节点标示信息是否显示
        /// </summary>
        public bool NodeTipVisibility
        {
            get => _NodeTipVisibility;
            set
            {
                if (_NodeTipVisibility == value)
                {
                    return;
                }
                _NodeTipVisibility = value;
                OnPropertyChanged(nameof(NodeTipVisibility));
            }
        }
        private bool _NodeTipVisibility;

        /// <summary>
        /// 是否闪烁
        /// </summary>
        public bool Flickering
        {
            get => _IsFlickering;
            set
            {
                if (_IsFlickering == value)
                {
                    return;
                }
                _IsFlickering = value;
                OnPropertyChanged(nameof(Flickering));
            }
        }
        private bool _IsFlickering;

        /// <summary>
        /// 修障码图片
        /// </summary>
        public ImageSource RepairQR
        {
            get => _RepairQR;
            set
            {
                if (object.Equals(RepairQR, value))
                {
                    return;
                }
                _RepairQR = value;
                OnPropertyChanged(nameof(RepairQR));
            }
        }
        private ImageSource _RepairQR;

        /// <summary>
        /// 修障码图片大小
        /// </summary>
        public double RepairQRSize
        {
            get => _RepairQRSize;
            set
            {
                if (_RepairQRSize == value)
                {
                    return;
                }
                _RepairQRSize = value;
                OnPropertyChanged(nameof(RepairQRSize));
            }
        }
        private double _RepairQRSize = 138;

        /// <summary>
        /// Mac地址
        /// </summary>
        public string MacAddr
        {
            get => _MacAddr;
            set
            {
                if (string.Equals(_MacAddr, value, StringComparison.Ordinal))
                {
                    return;
                }
                _MacAddr = value;
                OnPropertyChanged(nameof(MacAddr));
            }
        }
        private string _MacAddr;

        /// <summary>
        /// int形式的服务器ip
        /// </summary>
        public int SvrIP32
        {
            get => _SvrIP32;
            set
            {
                if (_SvrIP32 == value)
                {
                    return;
                }
                // Written by DataChanged from SvrIP and not by SvrIP's setter directly, and this
                // setter does not call DataChanged itself.
                _SvrIP32 = value;
                OnPropertyChanged(nameof(SvrIP32));
            }
        }
        private int _SvrIP32;

        /// <summary>
        /// 获取动态存储bin文件大小
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        private string GetDiskSize(int nValue)
        {
            // Treats the value as megabytes and scales by 1024 per unit. 512 gives "512M", 1024
            // stays "1024M", 2048 gives "2.0G", and 1572864 gives 1536G, which is over 1024, so it
            // becomes "1.5T". The F1 format uses the current culture's decimal separator.
            if (nValue <= 1024)
                return nValue.ToString() + "M";
            double gvalue = nValue / 1024.0;
            if (gvalue <= 1024)
                return string.Format("{0:F1}G", gvalue);

            gvalue = gvalue / 1024;
            return string.Format("{0:F1}T", gvalue);
        }

        /// <summary>
        /// 获取状态描述
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private string GetStatusString(DeviceTreeNodeStatusType status)
        {
            // Any status not listed, including values outside the enum, maps to an empty string.
            string strStatus = string.Empty;
            switch (status)
            {
                case DeviceTreeNodeStatusType.Idle:
                    strStatus = Common.Resource.Resource.free;
                    break;
                case DeviceTreeNodeStatusType.Completed:
                    strStatus = Common.Resource.Resource.finish;
                    break;
                case DeviceTreeNodeStatusType.Protected:
                    strStatus = Common.Resource.Resource.protect;
                    break;
                case DeviceTreeNodeStatusType.Running:
                    strStatus = Common.Resource.Resource.running;
                    break;
                case DeviceTreeNodeStatusType.Stoped:
                    strStatus = Common.Resource.Resource.stop;
                    break;
                case DeviceTreeNodeStatusType.Offline:
                    strStatus = Common.Resource.Resource.offline;
                    break;
                default:
                    break;
            }
            return strStatus;
        }

        /// <summary>
        /// 刷新tip
        /// </summary>
        public void RefreshTip()
        {
            try
            {
                ToolTipModel tipModel = new ToolTipModel();
                // Application.Current is null outside a running WPF application, and the
                // "ProtectBrush" key may be absent. In either case objProtectBrush stays null and
                // is still passed to AddToolTipStyle for warning rows.
                var resources = System.Windows.Application.Current?.Resources;
                object objProtectBrush = null;
                if (resources != null && resources.Contains("ProtectBrush"))
                {
                    objProtectBrush = resources["ProtectBrush"];
                }
                // Only Server and Dev nodes get rows. Any other node type gets an empty model,
                // whose visibility is still taken from GetTipVisibility below.
                if (NodeType == DeviceTreeNodeType.Server)
                {
                    tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.IPAddress, this.SvrIP));
                    if (IsOnline)
                    {
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.OnlineStatus, Common.Resource.Resource.onlinee));
                    }
                    else
                    {
                        ToolTipItemModel tipItemModel = new ToolTipItemModel(Common.Resource.Resource.OnlineStatus, Common.Resource.Resource.offline);
                        tipItemModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipItemModel);
                    }
                    if (!string.IsNullOrWhiteSpace(Version))
                    {
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.ServerVersion, this.Version));
                    }
                    //根目录
                    if (!string.IsNullOrEmpty(NdcRoot))
                    {
                        // Builds one row such as "D:\data (<total label>:2.0G,<free label>:512M)",
                        // with both sizes formatted by GetDiskSize.
                        string strRoot = NdcRoot + " (" + Common.Resource.Resource.diskTotal + ":" + GetDiskSize(NdcTotalDisk) + "," + Common.Resource.Resource.diskFree + ":" + GetDiskSize(NdcFreeDisk) + ")";
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.currDataRoot, strRoot));
                    }
                    // Each of the four health values adds a warning row with an empty label
                    // whenever it is non-zero, drawn in the protect brush.
                    if (SvrDisStatus != 0)
                    {
                        ToolTipItemModel tipIModel = new ToolTipItemModel("", Common.Resource.Resource.svrDiskWarn);
                        tipIModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipIModel);
                    }
                    if (SvrMemoryStatus != 0)
                    {
                        ToolTipItemModel tipIModel = new ToolTipItemModel("", Common.Resource.Resource.svrMemoryWarn);
                        tipIModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipIModel);
                    }
                    if (SvrThreadStatus != 0)
                    {
                        ToolTipItemModel tipIModel = new ToolTipItemModel("", Common.Resource.Resource.svrThreadWarn);
                        tipIModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipIModel);
                    }
                    if (SvrMysqlStatus != 0)
                    {
                        ToolTipItemModel tipIModel = new ToolTipItemModel("", Common.Resource.Resource.svrMysqlWarn);
                        tipIModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipIModel);
                    }
                }
                else if (NodeType == DeviceTreeNodeType.Dev)
                {
                    tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.devID, this.DevID.ToString()));
                    // The Protected status gets its own text and the protect brush. Every other
                    // status goes through GetStatusString, which may give an empty value.
                    if (StatusType == DeviceTreeNodeStatusType.Protected)
                    {
                        ToolTipItemModel tipIModel = new ToolTipItemModel(Common.Resource.Resource.device + Common.Resource.Resource.status, Common.Resource.Resource.chlPrt);
                        tipIModel.AddToolTipStyle(ToolTipStyleType.Foreground, objProtectBrush);
                        tipModel.ListText.Add(tipIModel);
                    }
                    else
                    {
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.device + Common.Resource.Resource.status, GetStatusString(this.StatusType)));
                    }
                    tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.devType, this.DevType.ToString()));

                    if (!string.IsNullOrWhiteSpace(ZwjVer))
                    {
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.ZwjVersion, this.ZwjVer));
                    }
                    if (!string.IsNullOrWhiteSpace(SnGuid))
                    {
                        // The same SnGuid is labelled NUID when Is9s is true and GUID otherwise,
                        // so the label depends on Port and RealDevType.
                        if (Is9s)
                        {
                            tipModel.ListText.Add(new ToolTipItemModel("NUID", this.SnGuid));
                        }
                        else
                        {
                            tipModel.ListText.Add(new ToolTipItemModel("GUID", this.SnGuid));
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(DevIP))
                    {
                        tipModel.ListText.Add(new ToolTipItemModel("IP", this.DevIP));
                    }
                    if (!string.IsNullOrWhiteSpace(ZwjCpuRate))
                    {
                        // A percent sign is appended to the raw text, so "35" shows as "35%".
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.CpuRate, this.ZwjCpuRate + "%"));
                    }
                    if (!string.IsNullOrWhiteSpace(ZwjMemoryInfo))
                    {
                        tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.MemoryInfo, this.ZwjMemoryInfo));
                    }
                    if (ZwjDiskInfo.Count > 0)
                    {
                        // Adds one row per entry, each with the same DiskInfo label.
                        foreach (var item in ZwjDiskInfo)
                        {
                            tipModel.ListText.Add(new ToolTipItemModel(Common.Resource.Resource.DiskInfo, item));
                        }
                    }
                }

                //更新状态
                this.NodeTip = tipModel;
                // Visibility comes from the model's GetTipVisibility and is set after NodeTip, so
                // both reflect the same rebuilt model.
                this.NodeTipVisibility = tipModel.GetTipVisibility();
            }
            catch (Exception ex)
            {
                // Any exception while building is logged through LogFile.LogErr and swallowed, so
                // NodeTip and NodeTipVisibility keep their previous values.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据变化处理
        /// </summary>
        private void DataChanged()
        {
            //refresh tip
            RefreshTip();
            // The tooltip is rebuilt before SvrIP32, and SvrIP32 is recomputed on every call, not
            // only when SvrIP changes. An address that fails to parse, such as null, leaves
            // SvrIP32 as it was.
            IPAddress ip;
            if (IPAddress.TryParse(this.SvrIP, out ip))
            {
                byte[] address = ip.GetAddressBytes();
                SvrIP32 = address[3] + (address[2] << 8) + (address[1] << 16) + (address[0] << 24);
            }
        }
    }
}
