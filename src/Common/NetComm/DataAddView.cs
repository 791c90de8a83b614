namespace Common
{
    /// <summary>
    /// 数据递增设置：从起始字节起若干字节按步长递增或递减，到最大值为止
    /// </summary>
    public class DataAddView
    {
        /// <summary>
        /// 使能
        /// </summary>
        private bool _enable;

        /// <summary>
        /// 序列方式：true 递减，false 递增
        /// </summary>
        private bool _decrement;

        /// <summary>
        /// 数据格式：true Motorola，false Intel
        /// </summary>
        private bool _motorola;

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

        public string GetEnable()
        {
            return _enable ? Common.Resource.Resource.Enabled : Common.Resource.Resource.Disabled;
        }

        public void SetEnable(string text)
        {
            _enable = Pick(text, Common.Resource.Resource.Disabled, Common.Resource.Resource.Enabled, _enable);
        }

        public string GetOrder()
        {
            return _decrement ? Common.Resource.Resource.OrderDecrement : Common.Resource.Resource.OrderIncrement;
        }

        public void SetOrder(string text)
        {
            _decrement = Pick(text, Common.Resource.Resource.OrderIncrement, Common.Resource.Resource.OrderDecrement, _decrement);
        }

        public string GetDataFormat()
        {
            return _motorola ? Common.Resource.Resource.DataFormatMotorola : Common.Resource.Resource.DataFormatIntel;
        }

        public void SetDataFormat(string text)
        {
            _motorola = Pick(text, Common.Resource.Resource.DataFormatIntel, Common.Resource.Resource.DataFormatMotorola, _motorola);
        }

        /// <summary>
        /// 文字为 falseText 得 false，为 trueText 得 true，否则保持原值
        /// </summary>
        private static bool Pick(string text, string falseText, string trueText, bool current)
        {
            if (text == trueText)
            {
                return true;
            }

            if (text == falseText)
            {
                return false;
            }

            return current;
        }

        /// <summary>
        /// 复制一份独立的设置
        /// </summary>
        public DataAddView Clone()
        {
            return (DataAddView)MemberwiseClone();
        }
    }
}
