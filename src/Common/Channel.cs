/*
 * Holds one channel's state as reported by the server, plus the small types it refers to: unit,
 * device, lock details and aux readings. Most members are plain settable values. UnitIDDisplay,
 * DevUid and IsRunning are computed on each read from other members, so they follow whatever was
 * set last. Lists and nested objects start out empty instead of null, so code can add to them at
 * once, as the example does with ListChannelTagID. The 9-series members pair ChlRtParam9 with
 * ListRtValue9, whose entries are read by each parameter's Index.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道：服务器上报的通道状态和实时数据，由连接服务器的程序填写
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string SvrIP { get; set; }
        public DevType.type DevType { get; set; }
        public ushort DevID { get; set; }
        public uint UnitID { get; set; }
        public int ChlID { get; set; }

        /// <summary>
        /// 显示用单元号（从1开始）
        /// </summary>
        public uint UnitIDDisplay
        {
            // UnitID is 0-based; e.g. unit 0 shows as 1.
            get { return UnitID + 1; }
        }

        /// <summary>
        /// 设备UID
        /// </summary>
        public uint DevUid
        {
            // Computed on each read from the device type, cast to a byte, and the device ID, so it
            // changes when either of them is set.
            get { return ValueValidate.MakeDevUid((byte)DevType, DevID); }
        }

        /// <summary>
        /// 9系列：主机（单元）信息
        /// </summary>
        public Zwj Zwj { get; set; } = new Zwj();

        /// <summary>
        /// 9系列：单元内的真实通道号
        /// </summary>
        public int RealChlID { get; set; }

        /// <summary>
        /// 辅助通道所对应的主通道号
        /// </summary>
        public int AuxMapChlID { get; set; }

        /// <summary>
        /// 所属设备，未知时为null
        /// </summary>
        public Dev Dev { get; set; }

        public uint TestID { get; set; }
        public bool IsOnline { get; set; }
        public bool IsXwjOnline { get; set; }
        public bool IsAuxOnline { get; set; }
        public bool Locked { get; set; }
        public LockInfo LockInfo { get; set; } = new LockInfo();
        public WorkType.type WorkTypee { get; set; }

        /// <summary>
        /// 工作中（其他工作状态都不算运行）
        /// </summary>
        public bool IsRunning
        {
            // Only Working counts; every other WorkType value reads as not running.
            get { return WorkTypee == WorkType.type.Working; }
        }

        public StepType.type StepType { get; set; }
        public uint Cycle { get; set; }
        public uint StepID { get; set; }

        /// <summary>
        /// 线路状态，非空时代替工作状态显示
        /// </summary>
        public string AutoLineStatus { get; set; } = string.Empty;
        public int VoiceLightState { get; set; }

        /// <summary>
        /// 预约暂停时刻（1970-01-01起的秒数），0表示没有
        /// </summary>
        public uint ReservePauseTime { get; set; }
        public int ReservePauseTimeOut { get; set; }

        /// <summary>
        /// 量程（mA）
        /// </summary>
        public float CurrStepRange { get; set; }
        public float ChgParalRange { get; set; }
        public List<float> ListStepRange { get; set; } = new List<float>();

        /// <summary>
        /// 实时值：电压为基本单位，电流、容量、能量、功率为基本单位乘以量程倍率，时间为毫秒
        /// </summary>
        public double Volt { get; set; }
        public double Curr { get; set; }
        public double Cap { get; set; }
        public double CCap { get; set; }
        public double DCap { get; set; }
        public double Eng { get; set; }
        public double CEng { get; set; }
        public double DEng { get; set; }
        public double Pow { get; set; }
        public double TestTime { get; set; }
        /// <summary>
        /// Whole milliseconds. For 9-series channels, ChlRtParam9.GetChlTotalTime yields a value of
        /// this type, with negative readings clamped to 0.
        /// </summary>
        public ulong TotalTime { get; set; }

        public string Remark { get; set; } = string.Empty;
        public List<AuxChl> ListAuxChl { get; set; } = new List<AuxChl>();
        public List<long> ListChannelTagID { get; set; } = new List<long>();

        /// <summary>
        /// 9系列：运行参数及其实时值（与参数的 Index 对应）
        /// </summary>
        public ChlRtParam9 ChlRtParam9 { get; set; }
        /// <summary>
        /// Values are found by RtParam.Index, not by the order of the parameters.
        /// ChlRtParam9.GetValueFloatBase returns 0 for an index outside this list.
        /// </summary>
        public List<double> ListRtValue9 { get; set; } = new List<double>();

        /// <summary>
        /// 9系列：需要重新读取运行参数
        /// </summary>
        public bool bRequery { get; set; }

        /// <summary>
        /// 9系列：测试号已变化
        /// </summary>
        public bool bTestIDChange { get; set; }

        public override string ToString()
        {
            // Uses the raw 0-based UnitID, not UnitIDDisplay. E.g. server localhost, device 12,
            // unit 0 and channel 3 give localhost-12-0-3.
            return string.Format("{0}-{1}-{2}-{3}", SvrIP, DevID, UnitID, ChlID);
        }
    }

    /// <summary>
    /// 9系列主机（单元）
    /// </summary>
    public class Zwj
    {
        public ulong Nuid { get; set; }
    }

    /// <summary>
    /// 设备
    /// </summary>
    public class Dev
    {
        /// <summary>
        /// 是否启用空闲时间（保存预约暂停时刻）
        /// </summary>
        public bool EnableFreeTime { get; set; }
    }

    /// <summary>
    /// 通道锁定信息
    /// </summary>
    public class LockInfo
    {
        public string UserName { get; set; } = string.Empty;
        public string LockReason { get; set; } = string.Empty;
    }

    /// <summary>
    /// 辅助通道读数
    /// </summary>
    public class AuxChl
    {
        public int AuxID { get; set; }
        public ChlType.type ChlType { get; set; }

        /// <summary>
        /// 电压（基本单位）
        /// </summary>
        public double VoltF { get; set; }

        /// <summary>
        /// 温度（基本单位）
        /// </summary>
        public double Temp { get; set; }
    }
}
