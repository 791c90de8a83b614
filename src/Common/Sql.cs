using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// 查询结果取值，空值（NULL）取默认值
    /// </summary>
    public static class Sql
    {
        private static object Value(DataView dv, int iRow, string strColumn)
        {
            object value = dv[iRow][strColumn];
            return value == DBNull.Value ? null : value;
        }

        public static string ParseStr(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? string.Empty : Convert.ToString(value);
        }

        public static int ParseInt32(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        public static uint ParseUInt32(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? 0 : Convert.ToUInt32(value);
        }

        public static long ParseInt64(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? 0 : Convert.ToInt64(value);
        }

        public static double ParseDouble(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? 0 : Convert.ToDouble(value);
        }

        public static DateTime ParseDateTime(DataView dv, int iRow, string strColumn)
        {
            object value = Value(dv, iRow, strColumn);
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }
    }
}
