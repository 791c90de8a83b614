/*
 * Holds one activation message for sending. ID, frame type and send type sit in private fields and
 * are set and read only as text: the ID as hexadecimal, the two types through the text tables in
 * MsgTexts. Data, send count and interval are plain properties.
 */
using System;

namespace Common
{
    /// <summary>
    /// 激活报文：ID、数据、帧类型、发送方式、次数和周期
    /// </summary>
    public class ActivateMsgItem
    {
        /// <summary>
        /// 报文ID
        /// </summary>
        private uint _msgID;

        /// <summary>
        /// 帧类型：0 标准帧，1 扩展帧
        /// </summary>
        private byte _frameType;

        /// <summary>
        /// 发送方式：0 周期发送，1 单次发送
        /// </summary>
        private byte _sendType;

        /// <summary>
        /// 激活数据（十六进制文本）
        /// </summary>
        public string ActivateData { get; set; } = string.Empty;

        /// <summary>
        /// 发送次数
        /// </summary>
        public uint SendNum { get; set; }

        /// <summary>
        /// 周期
        /// </summary>
        public uint Interval { get; set; }

        /// <summary>
        /// ID 的十六进制文字（大写）
        /// </summary>
        public string GetMsgIDHexStr()
        {
            // Uppercase with no leading zeros or prefix, e.g. 0x18FF50E5 gives 18FF50E5 and 0x1A
            // gives 1A.
            return _msgID.ToString("X");
        }

        /// <summary>
        /// 按十六进制文字设置 ID，不是十六进制数时不改变
        /// </summary>
        public void SetMsgID(string hexText)
        {
            // Empty or whitespace-only text leaves the ID as it is.
            if (string.IsNullOrWhiteSpace(hexText))
            {
                return;
            }

            try
            {
                // Text that is not hexadecimal, or that is too large for 32 bits, throws. The
                // exception is logged and the ID keeps its old value.
                _msgID = Convert.ToUInt32(hexText.Trim(), 16);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ActivateMsgItem.SetMsgID: " + ex.Message);
            }
        }

        public string GetFrameTypeStr()
        {
            return MsgTexts.TextAt(MsgTexts.FrameType, _frameType);
        }

        public void SetFrameType(string text)
        {
            _frameType = MsgTexts.IndexOf(MsgTexts.FrameType, text, _frameType);
        }

        public string GetSendTypeStr()
        {
            return MsgTexts.TextAt(MsgTexts.SendType, _sendType);
        }

        public void SetSendType(string text)
        {
            _sendType = MsgTexts.IndexOf(MsgTexts.SendType, text, _sendType);
        }
    }
}
