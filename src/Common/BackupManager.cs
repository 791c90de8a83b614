/*
 * Looks up one row in the server's test table by device type, device, unit, channel and test
 * number, and turns it into a BackupParam holding only the custom file name. A failed query and a
 * missing row both give null, so callers can't tell the two apart.
 */
using System.Data;

namespace Common
{
    /// <summary>
    /// 测试数据备份参数
    /// </summary>
    public class BackupParam
    {
        /// <summary>
        /// 用户自定义的数据文件名（测试名称）
        /// </summary>
        public string CustomFileName { get; set; } = string.Empty;
    }

    /// <summary>
    /// 测试数据备份参数查询
    /// </summary>
    public static class BackupManager
    {
        /// <summary>
        /// 测试的备份参数，没有该测试时为null
        /// </summary>
        public static BackupParam GetParam(string svrIp, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            DataView dv = MySql.GetTest(svrIp, (byte)devType, nDevID, nUnitID, nChlID, nTestID);
            if (dv == null || dv.Count == 0)
            {
                return null;
            }
            // Only the first row is read.
            return new BackupParam { CustomFileName = Sql.ParseStr(dv, 0, "custom_file_name") };
        }
    }
}
