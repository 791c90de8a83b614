namespace WpfCommon.Models.NetComm
{
    public class DBCJoinItemModel : System.ComponentModel.INotifyPropertyChanged
    {
        private int _index;
        /// <summary>
        /// 索引，用于列表序列号显示
        /// </summary>
        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                if (_index == value)
                {
                    return;
                }

                _index = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Index)));
            }
        }

        private Common.DbcJoinItem _item = new Common.DbcJoinItem();

        public Common.DbcJoinItem Item
        {
            get
            {
                return _item;
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public string JoinType
        {
            get
            {
                return Common.DbcEnum.Text(_item.JoinType);
            }
            set
            {
                if (string.Equals(JoinType, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.JoinType = Common.DbcEnum.GetJoinTypes(value);
                _item.JoinContent = string.Empty;

                Refresh();

                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsJoinTypeSignal)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(JoinContent)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(JoinType)));
            }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string JoinContent
        {
            get
            {
                return _item.JoinContent;
            }
            set
            {
                if (string.Equals(JoinContent, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.JoinContent = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(JoinContent)));
            }
        }

        public bool IsJoinTypeSignal
        {
            get
            {
                return _item.JoinType == Common.DbcEnum.JoinTypes.Signal;
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private bool _refreshTag;
        public bool RefreshTag
        {
            get
            {
                return _refreshTag;
            }
            set
            {
                if (_refreshTag == value)
                {
                    return;
                }

                _refreshTag = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(JoinType)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(JoinContent)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsJoinTypeSignal)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RefreshTag)));
            }
        }

        public DBCJoinItemModel(Common.DbcJoinItem item)
        {
            this._item = item;
        }

        public void Refresh()
        {
            RefreshTag = !RefreshTag;
        }

        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler _propertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler current = _propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combined, original);
                }
                while (current != original);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler current = _propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    System.ComponentModel.PropertyChangedEventHandler reduced = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, reduced, original);
                }
                while (current != original);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "3.4.0.0"), System.Diagnostics.DebuggerNonUserCode]
        protected void OnProptertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            _propertyChanged?.Invoke(this, eventArgs);
        }
    }
}
