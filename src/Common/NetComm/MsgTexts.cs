using System;
using Res = Common.Resource.Resource;

namespace Common
{
    /// <summary>
    /// 报文设置的显示文字：保存的序号即文字表中的下标
    /// </summary>
    internal static class MsgTexts
    {
        /// <summary>
        /// 帧类型：0 标准帧，1 扩展帧
        /// </summary>
        public static string[] FrameType
        {
            get { return new[] { Res.StandardFrame, Res.ExtendedFrame }; }
        }

        /// <summary>
        /// 发送方式：0 周期发送，1 单次发送
        /// </summary>
        public static string[] SendType
        {
            get { return new[] { Res.SendTypeCycle, Res.SendTypeSingle }; }
        }

        /// <summary>
        /// 数据类型：0 无符号整数，1 有符号整数，2 浮点数
        /// </summary>
        public static string[] DataType
        {
            get { return new[] { Res.DataTypeUnsigned, Res.DataTypeSigned, Res.DataTypeFloat }; }
        }

        /// <summary>
        /// 输入方式：0 十六进制，1 ASCII
        /// </summary>
        public static string[] InputType
        {
            get { return new[] { Res.InputTypeHex, Res.InputTypeAscii }; }
        }

        /// <summary>
        /// 使能：0 禁用，1 启用
        /// </summary>
        public static string[] Enable
        {
            get { return new[] { Res.Disabled, Res.Enabled }; }
        }

        /// <summary>
        /// 序列方式：0 递增，1 递减
        /// </summary>
        public static string[] Order
        {
            get { return new[] { Res.OrderIncrement, Res.OrderDecrement }; }
        }

        /// <summary>
        /// 数据格式：0 Intel，1 Motorola
        /// </summary>
        public static string[] DataFormat
        {
            get { return new[] { Res.DataFormatIntel, Res.DataFormatMotorola }; }
        }

        /// <summary>
        /// 序号对应的文字，未知的序号为空串
        /// </summary>
        public static string TextAt(string[] texts, byte index)
        {
            return index < texts.Length ? texts[index] : string.Empty;
        }

        /// <summary>
        /// 文字对应的序号，不认识的文字保持原序号
        /// </summary>
        public static byte IndexOf(string[] texts, string text, byte current)
        {
            int index = Array.IndexOf(texts, text);
            return index >= 0 ? (byte)index : current;
        }
    }
}
