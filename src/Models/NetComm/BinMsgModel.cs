namespace WpfCommon.Models.NetComm
{
    public class BinMsgModel : System.ComponentModel.INotifyPropertyChanged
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

        private Common.BinMsgView _binMsgView = new Common.BinMsgView(false);

        public Common.BinMsgView BinMsgView
        {
            get
            {
                return _binMsgView;
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        public bool IsSelect
        {
            get
            {
                return _binMsgView.Select;
            }
            set
            {
                if (IsSelect == value)
                {
                    return;
                }

                _binMsgView.Select = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IsSelect)));
            }
        }

        /// <summary>
        /// 消息名称
        /// </summary>
        public string Name
        {
            get
            {
                return _binMsgView.Name;
            }
            set
            {
                if (string.Equals(Name, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                string pattern = "^[一-龥A-Za-z0-9+_-]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(value, pattern))
                {
                    ModelNoticeEvent?.Invoke(this, new MsgBoxEvent(Common.Resource.Resource.TheInputFormatIsWrongOnlyChineseLettersNumbersAndUnderscoresCanBeInput, Common.Resource.Resource.warning, MsgBoxEvent.MsgType.Warning, System.Windows.MessageBoxButton.OK));
                }
                else
                {
                    _binMsgView.Name = value;
                }

                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public static event System.EventHandler<MsgBoxEvent> ModelNoticeEvent;

        /// <summary>
        /// 消息ID
        /// </summary>
        public string ID
        {
            get
            {
                return _binMsgView.ID.ToString("X");
            }
            set
            {
                if (string.Equals(ID, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                string pattern = "^[0-9A-Fa-f]{1,8}$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(value, pattern))
                {
                    ModelNoticeEvent?.Invoke(this, new MsgBoxEvent(Common.Resource.Resource.OnlyInputHexStr, Common.Resource.Resource.warning, MsgBoxEvent.MsgType.Warning, System.Windows.MessageBoxButton.OK));
                }
                else
                {
                    uint id = System.Convert.ToUInt32(value, 16);
                    if (id > 0x7FF && _binMsgView.FrameType == 0)
                    {
                        _binMsgView.FrameType = 1;
                    }
                    _binMsgView.ID = id;
                }

                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(FrameType)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ID)));
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public string Data
        {
            get
            {
                return _binMsgView.strData;
            }
            set
            {
                if (string.Equals(Data, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _binMsgView.strData = value;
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
                return _binMsgView.GetFrameType();
            }
            set
            {
                if (string.Equals(FrameType, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                bool apply = true;
                uint uiId = _binMsgView.ID;
                if (value.Equals(Common.Resource.Resource.StandardFrame))
                {
                    if (uiId > 0x7FF)
                    {
                        MsgBoxEvent msg = new MsgBoxEvent(Common.Resource.Resource1.MessageIDInvalid, Common.Resource.Resource.ask, MsgBoxEvent.MsgType.Question, System.Windows.MessageBoxButton.YesNo);
                        ModelNoticeEvent?.Invoke(this, msg);
                        if (msg.Result == System.Windows.MessageBoxResult.Yes)
                        {
                            _binMsgView.ID = 0x7FF;
                            OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ID)));
                        }
                        else
                        {
                            apply = false;
                        }
                    }
                }

                if (apply)
                {
                    _binMsgView.SetFrameType(value);
                }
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
                return _binMsgView.GetSendType();
            }
            set
            {
                if (string.Equals(SendType, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _binMsgView.SetSendType(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SendType)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(FrameSendReadOnly)));
            }
        }

        /// <summary>
        /// 发送次数
        /// </summary> 
        public string SendNum
        {
            get
            {
                return _binMsgView.SendNum;
            }
            set
            {
                if (string.Equals(SendNum, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _binMsgView.SendNum = value;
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
                return _binMsgView.Interval;
            }
            set
            {
                if (string.Equals(Interval, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _binMsgView.Interval = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Interval)));
            }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool FrameSendReadOnly
        {
            get
            {
                return _binMsgView.SendType == 1;
            }
        }

        public BinMsgModel(Common.BinMsgView binMsgView)
        {
            this._binMsgView = binMsgView;
        }

        public BinMsgModel Clone()
        {
            return new BinMsgModel(_binMsgView.Clone());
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
