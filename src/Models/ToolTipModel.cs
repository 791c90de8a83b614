/*
 * Models a tooltip as an ordered list of label and text rows, each row with at most one style
 * value per style kind. The tooltip shows only when it has at least one row.
 */
using System.Collections.Generic;

namespace WpfCommon.Models
{
    /// <summary>
    /// 提示信息：若干行“标签：文字”
    /// </summary>
    public class ToolTipModel
    {
        public List<ToolTipItemModel> ListText { get; } = new List<ToolTipItemModel>();

        /// <summary>
        /// 有内容时才显示
        /// </summary>
        public bool GetTipVisibility()
        {
            // An empty list hides the tip, so adding rows to ListText is all that is needed to
            // make it show.
            return ListText.Count > 0;
        }
    }

    /// <summary>
    /// 提示信息的一行
    /// </summary>
    public class ToolTipItemModel
    {
        public ToolTipItemModel(string strLabel, string strText)
        {
            Label = strLabel;
            Text = strText;
        }

        public string Label { get; }
        public string Text { get; }

        /// <summary>
        /// 该行的显示样式（如前景画刷）
        /// </summary>
        public Dictionary<ToolTipStyleType, object> Styles { get; } = new Dictionary<ToolTipStyleType, object>();

        public void AddToolTipStyle(ToolTipStyleType styleType, object value)
        {
            // The indexer replaces a style already set for that kind instead of throwing, as Add
            // would.
            Styles[styleType] = value;
        }
    }

    /// <summary>
    /// 提示行样式
    /// </summary>
    public enum ToolTipStyleType
    {
        Foreground,
        Background,
    }
}
