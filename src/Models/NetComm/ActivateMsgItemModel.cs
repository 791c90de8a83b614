namespace WpfCommon.Models.NetComm
{
    public class ActivateMsgItemModel : System.ComponentModel.INotifyPropertyChanged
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

        private bool _isSelected;
        /// <summary>
        /// 选中
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        private Common.ActivateMsgItem _item = new Common.ActivateMsgItem();

        public Common.ActivateMsgItem Item
        {
            get
            {
                return _item;
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public string MsgID
        {
            get
            {
                return _item.GetMsgIDHexStr();
            }
            set
            {
                if (string.Equals(MsgID, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.SetMsgID(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(MsgID)));
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public string Data
        {
            get
            {
                return _item.ActivateData;
            }
            set
            {
                if (string.Equals(Data, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.ActivateData = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Data)));
            }
        }

        /// <summary>
        /// 帧类型：扩展帧或者标准帧
        /// </summary> 
        public string FrameType
        {
            get
            {
                return _item.GetFrameTypeStr();
            }
            set
            {
                if (string.Equals(FrameType, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.SetFrameType(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(FrameType)));
            }
        }

        /// <summary>
        /// 发送方式
        /// </summary> 
        public string SendType
        {
            get
            {
                return _item.GetSendTypeStr();
            }
            set
            {
                if (string.Equals(SendType, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _item.SetSendType(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SendType)));
            }
        }

        /// <summary>
        /// 发送次数
        /// </summary> 
        public string SendNum
        {
            get
            {
                return _item.SendNum.ToString();
            }
            set
            {
                if (string.Equals(SendNum, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                uint valueU;
                if (uint.TryParse(value, out valueU))
                {
                    _item.SendNum = valueU;
                }

                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SendNum)));
            }
        }

        /// <summary>
        /// 周期
        /// </summary> 
        public string Interval
        {
            get
            {
                return _item.Interval.ToString();
            }
            set
            {
                if (string.Equals(Interval, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                uint valueU;
                if (uint.TryParse(value, out valueU))
                {
                    _item.Interval = valueU;
                }

                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Interval)));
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
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(MsgID)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Data)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(FrameType)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SendType)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SendNum)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Interval)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RefreshTag)));
            }
        }

        public ActivateMsgItemModel(Common.ActivateMsgItem item)
        {
            this._item = item;
        }

        public void Refresh()
        {
            RefreshTag = !RefreshTag;
        }

        public void SetItem(Common.ActivateMsgItem item)
        {
            this._item = item;

            Refresh();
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
