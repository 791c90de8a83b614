/*
 * Reads 9-series test data from its own database, named by DataBase here; the server address, port
 * and login come from MySqlHelper. Tests are keyed by unit NUID, channel and test number, and test
 * number 0 picks the channel's test with the highest test_id. Each getter runs its own query and
 * reads one column from the first row, so reading several fields queries several times. A failed
 * query or a missing row gives DateTime.MinValue or an empty string. GetStepInfo builds a Step9
 * from the test's step_var rows.
 */
using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;

namespace Common
{
    /// <summary>
    /// 9系列服务器数据库访问（独立的库，连接设置同 MySqlHelper）
    /// </summary>
    public static class MySqlHelper9
    {
        /// <summary>
        /// 9系列数据库名
        /// </summary>
        public static string DataBase { get; set; } = "bts9";

        public static DataView Execute(string svrIp, string strSql)
        {
            return MySqlHelper.Query(svrIp, DataBase, strSql, true);
        }

        public static int ExecuteNonQuery(string svrIp, string strSql)
        {
            return MySqlHelper.NonQuery(svrIp, DataBase, strSql);
        }

        /// <summary>
        /// 9系列库中表是否存在
        /// </summary>
        public static bool ExistTableSchema(string svrIp, string strTableName)
        {
            return MySqlHelper.TableExists(svrIp, DataBase, strTableName);
        }

        /// <summary>
        /// 测试的开始时间，没有时为 DateTime.MinValue；nTestID 为0时取该通道最近的测试
        /// </summary>
        public static DateTime GetStartTime(string svrIp, ulong nuid, int nChlID, uint nTestID)
        {
            DataView dv = GetTest(svrIp, nuid, nChlID, nTestID);
            // DateTime.MinValue stands for a missing test as well as for a failed query.
            return dv == null || dv.Count == 0 ? DateTime.MinValue : Sql.ParseDateTime(dv, 0, "start_time");
        }

        /// <summary>
        /// 测试的结束时间，没有时为 DateTime.MinValue
        /// </summary>
        public static DateTime GetEndTime(string svrIp, ulong nuid, int nChlID, uint nTestID)
        {
            DataView dv = GetTest(svrIp, nuid, nChlID, nTestID);
            return dv == null || dv.Count == 0 ? DateTime.MinValue : Sql.ParseDateTime(dv, 0, "end_time");
        }

        /// <summary>
        /// 测试的条码，没有时为空；9系列库按原样保存条码，与设备类型无关
        /// </summary>
        public static string GetBarcode(string svrIp, byte devType, ulong nuid, int nChlID, uint nTestID)
        {
            DataView dv = GetTest(svrIp, nuid, nChlID, nTestID);
            return dv == null || dv.Count == 0 ? string.Empty : Sql.ParseStr(dv, 0, "barcode");
        }

        /// <summary>
        /// 测试的工步文件名，没有时为空
        /// </summary>
        public static string GetStepFileName(string svrIp, ulong nuid, int nChlID, uint nTestID)
        {
            DataView dv = GetTest(svrIp, nuid, nChlID, nTestID);
            return dv == null || dv.Count == 0 ? string.Empty : Sql.ParseStr(dv, 0, "step_name");
        }

        /// <summary>
        /// 测试所用工步的变量，没有时为null
        /// </summary>
        public static Step9 GetStepInfo(string svrIp, ulong nuid, int nChlID, uint nTestID)
        {
            // Rows are sorted by var_index so that ListVar keeps the server's variable order. No
            // rows or a failed query give null.
            DataView dv = MySqlHelper.Query(svrIp, DataBase,
                "SELECT * FROM step_var WHERE nuid=@nuid AND chl_id=@chl AND test_id=@test ORDER BY var_index", true,
                new MySqlParameter("@nuid", nuid), new MySqlParameter("@chl", nChlID), new MySqlParameter("@test", nTestID));
            if (dv == null || dv.Count == 0)
            {
                return null;
            }
            Step9 step = new Step9();
            for (int i = 0; i < dv.Count; i++)
            {
                // Integer columns are cast to the enum types as they are, so a number with no
                // named member stays an unnamed enum value.
                step.ListVar.Add(new VarItem
                {
                    Name = Sql.ParseStr(dv, i, "name"),
                    Description = Sql.ParseStr(dv, i, "description"),
                    T = (VarItem.Types)Sql.ParseInt32(dv, i, "var_type"),
                    VarBuildInType = (VarBuildIn.Type)Sql.ParseInt32(dv, i, "buildin_type"),
                    ValueType = (Common.ValueType.Type)Sql.ParseInt32(dv, i, "value_type"),
                    Unit = (Unit.UnitIndex)Sql.ParseInt32(dv, i, "unit"),
                    AuxID = Sql.ParseInt32(dv, i, "aux_id"),
                    Default = Sql.ParseDouble(dv, i, "default_value"),
                });
            }
            return step;
        }

        private static DataView GetTest(string svrIp, ulong nuid, int nChlID, uint nTestID)
        {
            // For test 0 the SQL ends in ORDER BY test_id DESC LIMIT 1 and never refers to @test,
            // though the parameter is still supplied. For any other test number it matches that
            // exact test_id.
            string strSql = "SELECT * FROM test WHERE nuid=@nuid AND chl_id=@chl" +
                (nTestID == 0 ? " ORDER BY test_id DESC LIMIT 1" : " AND test_id=@test");
            return MySqlHelper.Query(svrIp, DataBase, strSql, true,
                new MySqlParameter("@nuid", nuid), new MySqlParameter("@chl", nChlID), new MySqlParameter("@test", nTestID));
        }
    }
}
