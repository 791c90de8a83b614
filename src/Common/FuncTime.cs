/*
 * Times a block of code. The stopwatch starts when the object is created and Dispose stops it, so
 * the measured span runs from construction to the end of the using block. Only a run over the
 * limit writes a log line, as an error or as debug output depending on the flag.
 */
using System;
using System.Diagnostics;

namespace Common
{
    /// <summary>
    /// 代码块计时：using 块结束时，耗时超过限值则记录日志
    /// </summary>
    public class FuncTime : IDisposable
    {
        private readonly string _name;
        private readonly int _limitMs;
        private readonly bool _bLogErr;
        private readonly Stopwatch _watch = Stopwatch.StartNew();

        /// <summary>
        /// 开始计时
        /// </summary>
        /// <param name="strName">代码块名称</param>
        /// <param name="nLimitMs">耗时限值（毫秒）</param>
        /// <param name="bLogErr">超时记为错误（否则记为调试信息）</param>
        public FuncTime(string strName, int nLimitMs, bool bLogErr)
        {
            _name = strName;
            _limitMs = nLimitMs;
            _bLogErr = bLogErr;
        }

        public void Dispose()
        {
            _watch.Stop();
            // A run exactly at the limit is silent: with a 100 ms limit, 100 ms logs nothing and
            // 101 ms logs.
            if (_watch.ElapsedMilliseconds <= _limitMs)
            {
                return;
            }
            string strMsg = string.Format("{0} took {1} ms (limit {2} ms)", _name, _watch.ElapsedMilliseconds, _limitMs);
            if (_bLogErr)
            {
                LogFile.LogErr(strMsg);
            }
            else
            {
                LogFile.LogDebug(strMsg);
            }
        }
    }
}
