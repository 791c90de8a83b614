/*
 * Names the states a channel can be in and gives each a display text through Text, which looks the
 * state up in _texts.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道工作状态
    /// </summary>
    public static class WorkType
    {
        public enum type
        {
            Idle,
            Working,
            Pause,
            Error,
            End,
            CapBreak,
            ReservePause,
            OpenVoc,
        }

        private static readonly Dictionary<type, string> _texts = new Dictionary<type, string>
        {
            { type.Idle, "Idle" },
            { type.Working, "Working" },
            { type.Pause, "Paused" },
            { type.Error, "Error" },
            { type.End, "Finished" },
            { type.CapBreak, "Capacity break" },
            { type.ReservePause, "Reserved pause" },
            { type.OpenVoc, "Open-circuit voltage" },
        };

        /// <summary>
        /// 状态显示文字
        /// </summary>
        public static string Text(type t)
        {
            string strText;
            // A value that is not in the table, such as a cast integer, falls back to its enum
            // name or number, so Text never returns null.
            return _texts.TryGetValue(t, out strText) ? strText : t.ToString();
        }
    }
}
