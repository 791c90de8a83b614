/*
 * Models one entry of a channel context menu for WPF binding: its menu type, optional hotkey,
 * enable and visibility flags, tooltip, icon, separator flag and nested sub-items. Header is not
 * stored but rebuilt on every read from the menu type, the tag name and the hotkey.
 */
using Common;
using PropertyChanged;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using WpfCommon.Models.Config;

namespace WpfCommon.Models
{
    /// <summary>
    /// WPF中右键菜单上下文菜单(ContextMenu)中绑定MenuItem命令
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ChlRightMenuItem
    {
        private SysConfigParam.RightMenuType _type;
        private HotkeyModel _hotkey;
        private long _channelTagID;
        private string _tagName;

        public SysConfigParam.RightMenuType Type {
            get => _type;
            set {
                if (_type == value)
                {
                    return;
                }
                _type = value;
            }
        }
        /// <summary>
        /// The type's text is used unless ChannelTagID is non-zero and TagName has visible text.
        /// For example, with ChannelTagID 5, TagName "A" and a hotkey whose Key renders as F, the
        /// result is "A(_F)", where the underscore marks F as the access key. With ChannelTagID 0,
        /// the type text is used even if TagName is set.
        /// </summary>
        public string Header {
            get {
                string header = SysConfigParam.Text(Type);
                if (ChannelTagID != 0 && !string.IsNullOrWhiteSpace(TagName))
                {
                    header = TagName;
                }
                if (Hotkey != null)
                {
                    return $"{header}(_{Hotkey.Key})";
                }
                return header;
            }
        }
        public HotkeyModel Hotkey {
            get => _hotkey;
            set {
                // The static Equals treats two nulls as equal and otherwise defers to
                // HotkeyModel's own Equals.
                if (Equals(_hotkey, value))
                {
                    return;
                }
                _hotkey = value;
            }
        }
        public bool IsEnabled { get; set; } = true;
        public bool IsVisible { get; set; } = true;
        public string ToolTip { get; set; }
        public FrameworkElement Icon { get; set; }
        public bool IsSeparator { get; set; }
        /// <summary>
        /// This has no initializer, so it stays null unless a caller assigns a list.
        /// </summary>
        public List<ChlRightMenuItem> SubItems { get; set; }
        public long ChannelTagID {
            get => _channelTagID; set
            {
                if (_channelTagID == value)
                {
                    return;
                }
                _channelTagID = value;
            }
        }
        public string TagName {
            get => _tagName; set
            {
                if (_tagName == value)
                {
                    return;
                }
                _tagName = value;
            }
        }
    }
}
