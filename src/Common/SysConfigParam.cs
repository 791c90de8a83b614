/*
 * Holds the system configuration: display units, general settings, and the default texts for the
 * channel right-click menu. RuntimeData creates one instance as the shared configuration. SysUnit
 * and sysSet start as new objects, so they are not null unless a caller assigns null.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class SysConfigParam
    {
        /// <summary>
        /// 通道右键菜单项
        /// </summary>
        public enum RightMenuType
        {
            Start,
            Stop,
            Pause,
            Continue,
            Jump,
            Lock,
            Unlock,
            ViewData,
            ChannelTag,
        }

        /// <summary>
        /// Static and shared by all instances, so these texts do not depend on the loaded
        /// configuration.
        /// </summary>
        private static readonly Dictionary<RightMenuType, string> _menuTexts = new Dictionary<RightMenuType, string>
        {
            { RightMenuType.Start, "Start" },
            { RightMenuType.Stop, "Stop" },
            { RightMenuType.Pause, "Pause" },
            { RightMenuType.Continue, "Continue" },
            { RightMenuType.Jump, "Jump" },
            { RightMenuType.Lock, "Lock" },
            { RightMenuType.Unlock, "Unlock" },
            { RightMenuType.ViewData, "View data" },
            { RightMenuType.ChannelTag, "Channel tag" },
        };

        /// <summary>
        /// 显示单位
        /// </summary>
        public SystemUnit SysUnit { get; set; } = new SystemUnit();

        /// <summary>
        /// 系统设置
        /// </summary>
        public SysSet sysSet { get; set; } = new SysSet();

        /// <summary>
        /// 右键菜单项的默认文字
        /// </summary>
        public static string Text(RightMenuType t)
        {
            // TryGetValue needs an out variable declared beforehand.
            string strText;
            // A value with no entry falls back to ToString, which gives its enum name or, for an
            // undeclared number, the number.
            return _menuTexts.TryGetValue(t, out strText) ? strText : t.ToString();
        }
    }

    /// <summary>
    /// 系统设置项
    /// </summary>
    public class SysSet
    {
        /// <summary>
        /// 隐藏控制工步的工步号
        /// </summary>
        public bool HideCtrlStepID { get; set; }
    }
}
