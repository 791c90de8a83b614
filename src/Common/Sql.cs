/*
 * Reads typed values from one DataView cell, chosen by row index and column name. A database NULL
 * becomes a fixed default: an empty string, zero, or DateTime.MinValue. All public methods go
 * through one generic helper, which checks for NULL and then calls the matching Convert method.
 */
using System;
using System.Data;

namespace Common
{
    /// <summary>
    /// 查询结果取值，空值（NULL）取默认值
    /// </summary>
    public static class Sql
    {
        private static T Parse<T>(DataView dv, int iRow, string strColumn, Func<object, T> convert, T empty)
        {
            // The row indexer throws when iRow is out of range, and the column lookup throws when
            // strColumn is not a column.
            object value = dv[iRow][strColumn];
            // Only DBNull counts as empty. Any other value is handed to convert, which throws if
            // it cannot convert; for example, the text "abc" in an int column throws.
            return value == DBNull.Value ? empty : convert(value);
        }

        public static string ParseStr(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToString, string.Empty);
        }

        public static int ParseInt32(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToInt32, 0);
        }

        public static uint ParseUInt32(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToUInt32, 0u);
        }

        public static long ParseInt64(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToInt64, 0L);
        }

        public static double ParseDouble(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToDouble, 0.0);
        }

        public static DateTime ParseDateTime(DataView dv, int iRow, string strColumn)
        {
            return Parse(dv, iRow, strColumn, Convert.ToDateTime, DateTime.MinValue);
        }
    }
}
