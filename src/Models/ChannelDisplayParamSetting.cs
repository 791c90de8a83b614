/*
 * Holds one shared set of channel display options: flags for which channel values to show, and a
 * unit label for each kind of measured value. The single instance is created lazily under a lock
 * on the first read of Instance. Its constructor fills the unit labels from
 * RuntimeData.SysConfig.SysUnit, so that configuration must be loaded before first access.
 * LoadParamUnits can be called again later to refresh the labels from another SystemUnit, and the
 * weaving attribute makes those changes raise property change notifications.
 */
using Common;
using PropertyChanged;

namespace WpfCommon.Models
{
  [AddINotifyPropertyChangedInterface]
  public class ChannelDisplayParamSetting
  {
    /// <summary>
    /// Guards creation of the single instance; Instance takes this lock on every read, not only the
    /// first one.
    /// </summary>
    public static object _syncLock = new object();

    private static ChannelDisplayParamSetting _instance;

    /// <summary>
    /// 构造  ChannelDisplayParamSetting 类的实例
    /// </summary>
    private ChannelDisplayParamSetting()
    {
      // The unit labels are filled once here from the global system configuration, while every
      // IsShow flag starts as false.
      LoadParamUnits(RuntimeData.SysConfig.SysUnit);
    }

    #region 属性

    public static ChannelDisplayParamSetting Instance
    {
      get
      {
        // Checking and creating inside the lock means two threads reading Instance at the same
        // time cannot each construct an instance.
        lock (_syncLock)
        {
          if (_instance == null)
          {
            _instance = new ChannelDisplayParamSetting();
          }
          return _instance;
        }
      }
    }

    public bool IsShowVolt { get; set; }
    public bool IsShowCurr { get; set; }
    public bool IsShowCap { get; set; }
    public bool IsShowEng { get; set; }
    public bool IsShowStepTime { get; set; }
    public bool IsShowTotalTime { get; set; }
    public bool IsShowModeSwitch { get; set; }
    public bool IsShowStartDate { get; set; }
    public bool IsShowEndVolt { get; set; }
    public bool IsShowEndTime { get; set; }
    public bool IsShowCurve { get; set; }
    /// <summary>
    /// 电压单位
    /// </summary>
    public string VoltUnit { get; set; }
    /// <summary>
    /// 电流单位
    /// </summary>
    public string CurrUnit { get; set; }
    /// <summary>
    /// 容量单位
    /// </summary>
    public string CapUnit { get; set; }
    /// <summary>
    /// 容量比单位
    /// </summary>
    public string CapRateUnit { get; set; }
    /// <summary>
    /// 能量单位
    /// </summary>
    public string EngUnit { get; set; }
    /// <summary>
    /// 功率单位
    /// </summary>
    public string PowUnit { get; set; }
    /// <summary>
    /// 时间单位，大于天的时间单位为天
    /// </summary>
    public string TimeUnit { get; set; }
    /// <summary>
    /// 温度单位
    /// </summary>
    public string TempUnit { get; set; }

    #endregion

    #region 功能函数

    /// <summary>
    /// Each unit string comes from sysUnit.GetUnitStr for its Unit.type, and all eight are
    /// overwritten on every call; TimeUnit alone is chosen by comparing the time unit's index with
    /// TIME_hms.
    /// </summary>
    public void LoadParamUnits(SystemUnit sysUnit)
    {
      this.VoltUnit = sysUnit.GetUnitStr(Unit.type.Vol);
      this.CurrUnit = sysUnit.GetUnitStr(Unit.type.Cur);
      this.CapUnit = sysUnit.GetUnitStr(Unit.type.Cap);
      this.CapRateUnit = sysUnit.GetUnitStr(Unit.type.CapRate);
      this.EngUnit = sysUnit.GetUnitStr(Unit.type.Eng);
      this.PowUnit = sysUnit.GetUnitStr(Unit.type.Pow);
      this.TempUnit = sysUnit.GetUnitStr(Unit.type.Tmp);
      // Time units from TIME_hms on (clock formats) leave TimeUnit empty instead of giving a label.
      if (sysUnit.GetUnitIndex(Unit.type.Time) < Unit.UnitIndex.TIME_hms)
      {
        this.TimeUnit = sysUnit.GetUnitStr(Unit.type.Time);
      }
      else
      {
        // Set explicitly so that a time label from an earlier call does not remain once the unit
        // changes to a clock format.
        this.TimeUnit = string.Empty;
      }
    }

    #endregion
  }
}
