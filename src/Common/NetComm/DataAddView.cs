/*
 * Holds the settings for stepping bytes of message data as editable values. Start byte, byte
 * length, step and maximum are kept as strings. Enable, order and data format are stored as small
 * indexes into the MsgTexts display tables. Each Get turns the stored index into its display text.
 * Each Set looks the text up and keeps the previous index when the text is not in the table.
 */
namespace Common
{
    /// <summary>
    /// 数据递增设置：从起始字节起若干字节按步长递增或递减，到最大值为止
    /// </summary>
    public class DataAddView
    {
        /// <summary>
        /// 使能：0 禁用，1 启用
        /// </summary>
        private byte _enable;

        /// <summary>
        /// 序列方式：0 递增，1 递减
        /// </summary>
        private byte _order;

        /// <summary>
        /// 数据格式：0 Intel，1 Motorola
        /// </summary>
        private byte _dataFormat;

        /// <summary>
        /// 起始字节
        /// </summary>
        public string StartByte { get; set; } = string.Empty;

        /// <summary>
        /// 字节长度
        /// </summary>
        public string Len { get; set; } = string.Empty;

        /// <summary>
        /// 步进长度
        /// </summary>
        public string StepLen { get; set; } = string.Empty;

        /// <summary>
        /// 最大值
        /// </summary>
        public string Max { get; set; } = string.Empty;

        /// <summary>
        /// Index 0 gives the disabled text and 1 gives the enabled text. An index outside the table
        /// gives an empty string.
        /// </summary>
        public string GetEnable()
        {
            return MsgTexts.TextAt(MsgTexts.Enable, _enable);
        }

        public void SetEnable(string text)
        {
            // An unknown text keeps the current value: "Enabled" stores 1, while "On" leaves
            // _enable as it was.
            _enable = MsgTexts.IndexOf(MsgTexts.Enable, text, _enable);
        }

        public string GetOrder()
        {
            return MsgTexts.TextAt(MsgTexts.Order, _order);
        }

        public void SetOrder(string text)
        {
            _order = MsgTexts.IndexOf(MsgTexts.Order, text, _order);
        }

        public string GetDataFormat()
        {
            return MsgTexts.TextAt(MsgTexts.DataFormat, _dataFormat);
        }

        public void SetDataFormat(string text)
        {
            _dataFormat = MsgTexts.IndexOf(MsgTexts.DataFormat, text, _dataFormat);
        }

        /// <summary>
        /// 复制一份独立的设置
        /// </summary>
        public DataAddView Clone()
        {
            // Copies the three byte fields and the string references. Strings cannot change in
            // place, so assigning a property on the copy leaves the original untouched.
            return (DataAddView)MemberwiseClone();
        }
    }
}
