namespace Common
{
    /// <summary>
    /// CAN 报文：名称、ID、数据、帧类型、发送方式、次数和周期
    /// </summary>
    public class BinMsgView
    {
        /// <summary>
        /// 选中
        /// </summary>
        public bool Select { get; set; }

        /// <summary>
        /// 报文名称
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 报文ID
        /// </summary>
        public uint ID { get; set; }

        /// <summary>
        /// 帧类型：0 标准帧，1 扩展帧
        /// </summary>
        public byte FrameType { get; set; }

        /// <summary>
        /// 数据（十六进制文本）
        /// </summary>
        public string strData { get; set; } = string.Empty;

        /// <summary>
        /// 发送方式：0 周期发送，1 单次发送
        /// </summary>
        public byte SendType { get; set; }

        /// <summary>
        /// 发送次数
        /// </summary>
        public string SendNum { get; set; } = string.Empty;

        /// <summary>
        /// 周期
        /// </summary>
        public string Interval { get; set; } = string.Empty;

        public BinMsgView(bool select)
        {
            Select = select;
        }

        /// <summary>
        /// 帧类型的显示文字，未知的值为空串
        /// </summary>
        public string GetFrameType()
        {
            return MsgTexts.TextAt(MsgTexts.FrameType, FrameType);
        }

        /// <summary>
        /// 按显示文字设置帧类型，不认识的文字不改变
        /// </summary>
        public void SetFrameType(string text)
        {
            FrameType = MsgTexts.IndexOf(MsgTexts.FrameType, text, FrameType);
        }

        /// <summary>
        /// 发送方式的显示文字，未知的值为空串
        /// </summary>
        public string GetSendType()
        {
            return MsgTexts.TextAt(MsgTexts.SendType, SendType);
        }

        /// <summary>
        /// 按显示文字设置发送方式，不认识的文字不改变
        /// </summary>
        public void SetSendType(string text)
        {
            SendType = MsgTexts.IndexOf(MsgTexts.SendType, text, SendType);
        }

        /// <summary>
        /// 复制一份独立的报文
        /// </summary>
        public BinMsgView Clone()
        {
            return (BinMsgView)MemberwiseClone();
        }
    }
}
