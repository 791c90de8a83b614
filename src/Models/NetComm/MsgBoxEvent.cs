/*
 * Carries a request from model code for the view to show a message box. The message, caption, icon
 * type and buttons are fixed at construction and read-only. Result is the only writable member,
 * and through it the handler passes back the user's choice. A raiser can read Result after raising
 * the event; it stays None if no handler set it.
 */
using System;
using System.Windows;

namespace WpfCommon.Models.NetComm
{
    /// <summary>
    /// 模型请求界面弹出的消息框：内容、标题、类型和按钮在构造时给定，处理者把用户的选择写入 Result
    /// </summary>
    public class MsgBoxEvent : EventArgs
    {
        private readonly string _message;
        private readonly string _caption;
        private readonly MsgType _messageType;
        private readonly MessageBoxButton _button;

        public MsgBoxEvent(string message, string caption, MsgType messageType, MessageBoxButton button)
        {
            _message = message;
            _caption = caption;
            _messageType = messageType;
            _button = button;
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// 消息类型（决定图标）
        /// </summary>
        public MsgType MessageType
        {
            get { return _messageType; }
        }

        /// <summary>
        /// 显示的按钮
        /// </summary>
        public MessageBoxButton Button
        {
            get { return _button; }
        }

        /// <summary>
        /// 用户的选择，由处理者设置，未处理时为 None
        /// </summary>
        public MessageBoxResult Result { get; set; } = MessageBoxResult.None;

        /// <summary>
        /// None is the first member, so a MsgType left at its default value means no type.
        /// </summary>
        public enum MsgType
        {
            None,
            Information,
            Warning,
            Error,
            Question,
        }
    }
}
