namespace Common
{
    /// <summary>
    /// 报文：名称和数据类型
    /// </summary>
    public class MessaegView
    {
        /// <summary>
        /// 数据类型：0 无符号整数，1 有符号整数，2 浮点数
        /// </summary>
        private byte _dataType;

        /// <summary>
        /// 报文名称
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 数据类型的显示文字，未知的值为空串
        /// </summary>
        public string GetDataType()
        {
            return MsgTexts.TextAt(MsgTexts.DataType, _dataType);
        }

        /// <summary>
        /// 按显示文字设置数据类型，不认识的文字不改变
        /// </summary>
        public void SetDataType(string text)
        {
            _dataType = MsgTexts.IndexOf(MsgTexts.DataType, text, _dataType);
        }
    }
}
