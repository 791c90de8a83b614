/*
 * A node in a tree of configuration entries: it holds a header, a configuration kind and an
 * optional UI element, and links down to Children and up to ParentNode. The parent link is a plain
 * property, so it is not filled in when a node is added to Children.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace WpfCommon.Models
{
    public class ConfigTreeNode : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public SysConfigType ConfigType { get; set; }
        public string Header { get; set; }
        public bool IsGroup { get; set; } = false;
        public bool IsExpanded { get; set; } = false;
        public bool IsSelected { get; set; } = false;
        public bool IsCollapsed { get; set; } = false;
        public int FoundCount { get; set; } = 0;
        public ConfigTreeNode ParentNode { get; set; }
        public List<ConfigTreeNode> Children
        {
            get { return _children; }
            set { _children = value; }
        }
        public bool IsShowChildren
        {
            get { return _isShowChildren; }
            set { _isShowChildren = value; }
        }
        public FrameworkElement ConfigElement { get; set; }
        
        /// <summary>
        /// Children starts as an empty list rather than null, so a new node can be iterated or
        /// extended at once.
        /// </summary>
        private List<ConfigTreeNode> _children = new List<ConfigTreeNode>();
        /// <summary>
        /// Children are shown by default.
        /// </summary>
        private bool _isShowChildren = true;
    }
}
