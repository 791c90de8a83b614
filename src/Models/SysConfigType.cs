/*
 * Pages of the system settings dialog: general, units, display and hotkeys.
 */
namespace WpfCommon.Models
{
    /// <summary>
    /// 系统设置页
    /// </summary>
    public enum SysConfigType
    {
        General,
        Unit,
        Display,
        Hotkey,
    }
}
