/*
 * Holds the general English interface texts as static read-only properties of the partial Resource
 * class. They cover device and channel states, server resource warnings, input validation messages
 * and version labels. Each value is set once by its initializer, so every read returns the same
 * string. Callers reach the texts through the property names, so the texts can change freely while
 * the names must stay as they are.
 */
namespace Common.Resource
{
    /// <summary>
    /// 界面文字资源（英文）
    /// </summary>
    public static partial class Resource
    {
        public static string ask { get; } = "Question";
        public static string beep { get; } = "Beep";
        public static string chlPrt { get; } = "Channel protection";
        public static string CpuRate { get; } = "CPU usage";
        public static string currDataRoot { get; } = "Data root";
        public static string device { get; } = "Device";
        public static string devID { get; } = "Device ID";
        public static string devType { get; } = "Device type";
        public static string DiskInfo { get; } = "Disk";
        public static string diskFree { get; } = "Free";
        public static string diskTotal { get; } = "Total";
        public static string finish { get; } = "Finished";
        public static string free { get; } = "Idle";
        public static string IPAddress { get; } = "IP address";
        public static string MemoryInfo { get; } = "Memory";
        public static string offline { get; } = "Offline";
        public static string onlinee { get; } = "Online";
        public static string OnlineStatus { get; } = "Online status";
        /// <summary>
        /// A fixed message with no format placeholders, so it is shown as is.
        /// </summary>
        public static string OnlyInputHexStr { get; } = "Only hexadecimal digits can be entered.";
        public static string protect { get; } = "Protected";
        public static string reservePauseOverTime { get; } = "Reserved pause timed out";
        public static string running { get; } = "Running";
        public static string ServerVersion { get; } = "Server version";
        /// <summary>
        /// This is index 0 of MsgTexts.FrameType. It sits in this part of the class, while the
        /// extended-frame text is in the NetComm part.
        /// </summary>
        public static string StandardFrame { get; } = "Standard frame";
        /// <summary>
        /// Starts with a space, so when it is appended after another text the two read as separate
        /// words.
        /// </summary>
        public static string status { get; } = " status";
        public static string stop { get; } = "Stopped";
        public static string svrDiskWarn { get; } = "The server disk is nearly full.";
        public static string svrMemoryWarn { get; } = "The server is short of memory.";
        public static string svrMysqlWarn { get; } = "The server database reports a fault.";
        public static string svrThreadWarn { get; } = "A server thread reports a fault.";
        /// <summary>
        /// Callers use this long property name directly; only the text on the right can be reworded
        /// without touching them.
        /// </summary>
        public static string TheInputFormatIsWrongOnlyChineseLettersNumbersAndUnderscoresCanBeInput { get; } = "The input format is wrong: only Chinese characters, letters, digits and underscores can be entered.";
        public static string warning { get; } = "Warning";
        public static string ZwjVersion { get; } = "Host firmware version";
    }
}
