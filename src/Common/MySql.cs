/*
 * Reads from the server's main database through MySqlHelper, whose query gives null on failure.
 * Test rows are found by a device UID built from device type and device ID, together with unit,
 * channel and test number. A failed query and a missing row are handled alike, giving an empty
 * string or false. Utf8ToUnicode re-decodes text only for servers before v8 and for v9S servers;
 * it returns other text unchanged.
 */
using MySqlConnector;
using System.Data;

namespace Common
{
    /// <summary>
    /// 服务器数据库的表和测试信息查询
    /// </summary>
    public static class MySql
    {
        /// <summary>
        /// 服务器库中表是否存在
        /// </summary>
        public static bool IsTableExist(string svrIp, string strTableName)
        {
            return MySqlHelper.TableExists(svrIp, MySqlHelper.DataBase, strTableName);
        }

        /// <summary>
        /// 查找测试的工步数据表名后缀（v10起工步数据分表保存），没有时为空
        /// </summary>
        public static string LookForTableName(string svrIp, DevType.type devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            DataView dv = GetTest(svrIp, (byte)devType, nDevID, nUnitID, nChlID, nTestID);
            // Only the first matching row is read.
            return dv == null || dv.Count == 0 ? string.Empty : Sql.ParseStr(dv, 0, "step_table_suffix");
        }

        /// <summary>
        /// 读取测试备注
        /// </summary>
        /// <returns>找到该测试时为true</returns>
        public static bool GetRemark(string svrIp, byte devType, int nDevID, int nUnitID, int nChlID, uint nTestID, out string strRemark)
        {
            DataView dv = GetTest(svrIp, devType, nDevID, nUnitID, nChlID, nTestID);
            if (dv == null || dv.Count == 0)
            {
                strRemark = string.Empty;
                return false;
            }
            strRemark = Sql.ParseStr(dv, 0, "remark");
            return true;
        }

        /// <summary>
        /// 服务器保存的文字转为Unicode：v8之前的服务器和9系列服务器按UTF-8字节串保存
        /// </summary>
        public static string Utf8ToUnicode(string strValue, SvrVersionType svrVersion)
        {
            // Versions are compared by their numeric enum values, and v9S is tested on its own.
            if ((int)svrVersion < (int)SvrVersionType.v8 || svrVersion == SvrVersionType.v9S)
            {
                return StrChg.ChangeBarcode(strValue);
            }
            return strValue;
        }

        internal static DataView GetTest(string svrIp, byte devType, int nDevID, int nUnitID, int nChlID, uint nTestID)
        {
            // Values go in as query parameters, and query errors are logged.
            return MySqlHelper.Query(svrIp, MySqlHelper.DataBase,
                "SELECT * FROM test WHERE dev_uid=@uid AND unit_id=@unit AND chl_id=@chl AND test_id=@test", true,
                new MySqlParameter("@uid", ValueValidate.MakeDevUid(devType, nDevID)), new MySqlParameter("@unit", nUnitID),
                new MySqlParameter("@chl", nChlID), new MySqlParameter("@test", nTestID));
        }
    }
}
