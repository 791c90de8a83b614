using System;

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

        private static string[] SendTypeTexts
        {
            get { return new[] { Common.Resource.Resource.SendTypeCycle, Common.Resource.Resource.SendTypeSingle }; }
        }

        private static string[] DataTypeTexts
        {
            get { return new[] { Common.Resource.Resource.DataTypeUnsigned, Common.Resource.Resource.DataTypeSigned, Common.Resource.Resource.DataTypeFloat }; }
        }

        private static string[] InputTypeTexts
        {
            get { return new[] { Common.Resource.Resource.InputTypeHex, Common.Resource.Resource.InputTypeAscii }; }
        }

        /// <summary>
        /// 下标对应的文字，越界为空串
        /// </summary>
        private static string TextAt(string[] texts, byte index)
        {
            return index < texts.Length ? texts[index] : string.Empty;
        }

        /// <summary>
        /// 按文字查下标，不认识的文字返回原值
        /// </summary>
        private static byte IndexOf(string[] texts, string text, byte current)
        {
            int index = Array.IndexOf(texts, text);
            return index >= 0 ? (byte)index : current;
        }

        public string GetSendType()
        {
            return TextAt(SendTypeTexts, _sendType);
        }

        public void SetSendType(string text)
        {
            _sendType = IndexOf(SendTypeTexts, text, _sendType);
        }

        public string GetDataType()
        {
            return TextAt(DataTypeTexts, _dataType);
        }

        public void SetDataType(string text)
        {
            _dataType = IndexOf(DataTypeTexts, text, _dataType);
        }

        public string GetInputType()
        {
            return TextAt(InputTypeTexts, _inputType);
        }

        public void SetInputType(string text)
        {
            _inputType = IndexOf(InputTypeTexts, text, _inputType);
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
