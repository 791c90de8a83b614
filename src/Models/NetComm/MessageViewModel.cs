using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace WpfCommon.Models.NetComm
{
    public class MessageViewModel : INotifyPropertyChanged
    {
        // 公共变量
        private int _Index;
        public int Index
        {
            get { return _Index; }
            set
            {
                if (
                    _Index != value
                    )
                {
                    _Index = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Index)));
                }
            }
        }
        private bool _IsSelected;
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (
                    _IsSelected != value
                    )
                {
                    _IsSelected = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }

        private Common.MessaegView _item = new Common.MessaegView();
        public Common.MessaegView Item { get { return _item; } }
        public string Name
        {
            get
            {
                return _item.Name;
            }
            set
            {
                if (Name != value)
                {
                    _item.Name = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }

        public string DataType
        {
            get
            {

                return _item.GetDataType();
            }
            set
            {
                if (DataType != value)
                {
                    _item.SetDataType(value);
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataType)));
                }
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DebuggerNonUserCode]
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        // 视图刷新，报文的全部属性值显示变化，才作出相应的触发刷新
        private bool _RefreshTag;
        public bool RefreshTag
        {
            get { return _RefreshTag; }
            set
            {
                if (_RefreshTag != value)
                {
                    _RefreshTag = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataType)));

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RefreshTag)));
                }
            }
        }

        // 构造函数
        public MessageViewModel(Common.MessaegView messaegView)
        {
            _item = messaegView;
        }

        // 视图刷新，所有属性重刷，建议鼠标点击触发
        public void Refresh()
        {
            RefreshTag = !RefreshTag;
        }

        // 对所有属性赋新值，并且刷新，如果点击一行消息去填充，可用此函数
        public void SetItem(Common.MessaegView item)
        {
            _item = item;
            Refresh();
        }
    }
}
