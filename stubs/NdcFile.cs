// Stand-in for the product's data-file engine (NDC files), which is not rebuilt here. It reads a plain
// text file of one record a line, each line starting with the record's absolute time
// ("yyyy-MM-dd HH:mm:ss", then a comma and the rest of the record).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Common.Ndc
{
    /// <summary>
    /// 数据文件（替身：一行一条记录的文本文件，每行以绝对时间开头）
    /// </summary>
    public class NdcFile
    {
        private List<string> _records = new List<string>();
        private int _position;

        /// <summary>
        /// 主数据文件路径
        /// </summary>
        public string FilePathMain { get; set; }

        /// <summary>
        /// 打开文件并读入记录；文件不存在或读不出时返回false
        /// </summary>
        public bool OpenFile(bool bOnlyReadHead = false)
        {
            try
            {
                _records = new List<string>();
                foreach (string strLine in File.ReadAllLines(FilePathMain))
                {
                    if (!string.IsNullOrWhiteSpace(strLine))
                    {
                        _records.Add(strLine);
                    }
                }
                _position = 0;
                return true;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        public void CloseFile()
        {
            _records = new List<string>();
            _position = 0;
        }

        /// <summary>
        /// 数据段中的记录数（替身只有一个数据段0）
        /// </summary>
        public long DataCount(int nSection)
        {
            return nSection == 0 ? _records.Count : 0;
        }

        /// <summary>
        /// 定位到数据段中的第 nIndex 条记录（从1开始）
        /// </summary>
        public void Seek(int nSection, long nIndex)
        {
            _position = (int)nIndex;
        }

        /// <summary>
        /// 当前记录的绝对时间
        /// </summary>
        public DateTime ATime()
        {
            string strTime = _records[_position - 1].Split(',')[0].Trim();
            return DateTime.ParseExact(strTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
