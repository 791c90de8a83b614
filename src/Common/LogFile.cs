/*
 * Appends timestamped, leveled lines to a log file named after the current date inside LogDir.
 * Both public methods go through Write, which holds one lock across creating the folder and
 * appending. That lock keeps lines from threads in this process from interleaving. Write also
 * swallows any exception, so logging never throws to the caller.
 */
using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// 日志文件：每条记录带时间戳，追加写入程序目录下 Log 文件夹中当天的日志文件
    /// </summary>
    public static class LogFile
    {
        private static readonly object _syncLock = new object();

        /// <summary>
        /// 日志目录，默认在程序目录下的 Log 文件夹
        /// </summary>
        public static string LogDir { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        /// <summary>
        /// 当天的日志文件路径
        /// </summary>
        public static string LogPath
        {
            // The date is read on each call, so writes after midnight go into a new file.
            get { return Path.Combine(LogDir, DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        /// <summary>
        /// 记录错误
        /// </summary>
        /// <param name="strMsg"></param>
        public static void LogErr(string strMsg)
        {
            Write("ERR", strMsg);
        }

        /// <summary>
        /// 记录调试信息
        /// </summary>
        /// <param name="strMsg"></param>
        public static void LogDebug(string strMsg)
        {
            Write("DBG", strMsg);
        }

        private static void Write(string strLevel, string strMsg)
        {
            try
            {
                lock (_syncLock)
                {
                    // Created on every write, so a LogDir changed at run time, or a folder removed
                    // in the meantime, still works.
                    Directory.CreateDirectory(LogDir);
                    File.AppendAllText(LogPath, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, strLevel, strMsg, Environment.NewLine));
                }
            }
            catch
            {
                // 日志写入失败不影响调用方
            }
        }
    }
}
