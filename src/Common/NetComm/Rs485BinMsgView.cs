namespace Common
{
    /// <summary>
    /// RS485 报文：请求数据、应答的头、尾和长度，发送方式、次数、周期、数据类型和输入方式
    /// </summary>
    public class Rs485BinMsgView
    {
        /// <summary>
        /// 发送方式：0 周期发送，1 单次发送
        /// </summary>
        private byte _sendType;

        /// <summary>
        /// 数据类型：0 无符号整数，1 有符号整数，2 浮点数
        /// </summary>
        private byte _dataType;

        /// <summary>
        /// 输入方式：0 十六进制，1 ASCII
        /// </summary>
        private byte _inputType;

        /// <summary>
        /// 选中
        /// </summary>
        public bool Select { get; set; }

        /// <summary>
        /// 报文名称
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 请求数据
        /// </summary>
        public string strReqData { get; set; } = string.Empty;

        /// <summary>
        /// 应答头
        /// </summary>
        public string strResHead { get; set; } = string.Empty;

        /// <summary>
        /// 应答尾
        /// </summary>
        public string strResTail { get; set; } = string.Empty;

        /// <summary>
        /// 应答长度
        /// </summary>
        public string strResLen { get; set; } = string.Empty;

        /// <summary>
        /// 发送次数
        /// </summary>
        public string SendNum { get; set; } = string.Empty;

        /// <summary>
        /// 周期
        /// </summary>
        public string Interval { get; set; } = string.Empty;

        public Rs485BinMsgView(bool select)
        {
            Select = select;
        }

        public string GetSendType()
        {
            return MsgTexts.TextAt(MsgTexts.SendType, _sendType);
        }

        public void SetSendType(string text)
        {
            _sendType = MsgTexts.IndexOf(MsgTexts.SendType, text, _sendType);
        }

        public string GetDataType()
        {
            return MsgTexts.TextAt(MsgTexts.DataType, _dataType);
        }

        public void SetDataType(string text)
        {
            _dataType = MsgTexts.IndexOf(MsgTexts.DataType, text, _dataType);
        }

        public string GetInputType()
        {
            return MsgTexts.TextAt(MsgTexts.InputType, _inputType);
        }

        public void SetInputType(string text)
        {
            _inputType = MsgTexts.IndexOf(MsgTexts.InputType, text, _inputType);
        }

        /// <summary>
        /// 复制一份独立的报文
        /// </summary>
        public Rs485BinMsgView Clone()
        {
            return (Rs485BinMsgView)MemberwiseClone();
        }
    }
}
