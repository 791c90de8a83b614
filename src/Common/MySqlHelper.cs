/*
 * Runs SQL against a MySQL server whose address each call passes in, using the port, user,
 * password and database set here. MySqlHelper9 and MySql reuse the internal methods with another
 * database name. Every call builds a connection string, opens its own connection and disposes of
 * it afterwards, so nothing is kept between calls. Queries return a DataView over a new DataTable,
 * and commands return the affected row count. Any exception is logged with the server and SQL and
 * turned into null or -1, so callers test for those values instead of catching.
 */
using MySqlConnector;
using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// 服务器数据库访问。服务器地址来自会话或通道，端口、用户、密码和库名为设置
    /// </summary>
    public static class MySqlHelper
    {
        /// <summary>
        /// 数据库端口
        /// </summary>
        public static int Port { get; set; } = 3306;

        /// <summary>
        /// 数据库用户
        /// </summary>
        public static string User { get; set; } = "root";

        /// <summary>
        /// 数据库密码
        /// </summary>
        public static string Password { get; set; } = string.Empty;

        /// <summary>
        /// 服务器数据库名
        /// </summary>
        public static string DataBase { get; set; } = "bts";

        /// <summary>
        /// 执行查询
        /// </summary>
        /// <param name="svrIp">服务器地址</param>
        /// <param name="strSql">SQL</param>
        /// <param name="bLogErr">失败时是否记录日志</param>
        /// <returns>结果，失败时为null</returns>
        public static DataView Execute(string svrIp, string strSql, bool bLogErr = true)
        {
            // The SQL text is sent as given, with no parameters.
            return Query(svrIp, DataBase, strSql, bLogErr);
        }

        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <returns>影响的行数，失败时为-1</returns>
        public static int ExecuteNonQuery(string svrIp, string strSql)
        {
            return NonQuery(svrIp, DataBase, strSql);
        }

        /// <summary>
        /// Fill opens and closes the connection itself when the connection is closed, so no Open
        /// call is needed here, unlike in NonQuery.
        /// </summary>
        internal static DataView Query(string svrIp, string strDataBase, string strSql, bool bLogErr, params MySqlParameter[] parameters)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnStr(svrIp, strDataBase)))
                using (MySqlCommand cmd = new MySqlCommand(strSql, conn))
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                {
                    cmd.Parameters.AddRange(parameters);
                    DataTable table = new DataTable();
                    adapter.Fill(table);
                    // The view stays usable after the connection is disposed of, because the rows
                    // are already copied into the table.
                    return table.DefaultView;
                }
            }
            catch (Exception exp)
            {
                // With bLogErr false, a failure gives null without any log entry.
                if (bLogErr)
                {
                    LogFile.LogErr(string.Format("{0} {1}: {2}", svrIp, strSql, exp));
                }
                return null;
            }
        }

        internal static int NonQuery(string svrIp, string strDataBase, string strSql)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnStr(svrIp, strDataBase)))
                using (MySqlCommand cmd = new MySqlCommand(strSql, conn))
                {
                    conn.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("{0} {1}: {2}", svrIp, strSql, exp));
                return -1;
            }
        }

        internal static bool TableExists(string svrIp, string strDataBase, string strTableName)
        {
            DataView dv = Query(svrIp, strDataBase, "SELECT COUNT(*) AS n FROM information_schema.tables WHERE table_schema=@db AND table_name=@name", true,
                new MySqlParameter("@db", strDataBase), new MySqlParameter("@name", strTableName));
            // True only for a successful query with a row whose count is above 0; a failed query
            // reads as a missing table.
            return dv != null && dv.Count > 0 && Sql.ParseInt32(dv, 0, "n") > 0;
        }

        private static string ConnStr(string svrIp, string strDataBase)
        {
            // ConnectionTimeout is in seconds, so an unreachable server fails after about 5
            // seconds; utf8mb4 keeps four-byte characters intact.
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
            {
                Server = svrIp,
                Port = (uint)Port,
                UserID = User,
                Password = Password,
                Database = strDataBase,
                CharacterSet = "utf8mb4",
                ConnectionTimeout = 5,
            };
            return builder.ConnectionString;
        }
    }
}
