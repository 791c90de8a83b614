namespace Common
{
    /// <summary>
    /// 9系列变量的数值类型（与 System.ValueType 同名，使用时写全名 Common.ValueType）
    /// </summary>
    public static class ValueType
    {
        public enum Type
        {
            Double,
            Float,
            Int32,
            UInt32,
            Int64,
            UInt64,
        }
    }
}
