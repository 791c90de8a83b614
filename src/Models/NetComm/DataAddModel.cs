namespace WpfCommon.Models.NetComm
{
    public class DataAddModel : System.ComponentModel.INotifyPropertyChanged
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

        private Common.DataAddView _dataAddView = new Common.DataAddView();

        public Common.DataAddView DataAddView
        {
            get
            {
                return _dataAddView;
            }
        }

        public static byte DataAddIndexMax = 8;

        /// <summary>
        /// 起始字节
        /// </summary>
        public string StartByte
        {
            get
            {
                return _dataAddView.StartByte;
            }
            set
            {
                if (string.Equals(StartByte, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                // 判断Len，是否超过8
                if (!string.IsNullOrWhiteSpace(this.Len))
                {
                    byte len = 0;
                    byte.TryParse(this.Len, out len);
                    byte start = 0;
                    byte.TryParse(value, out start);

                    if (start + len > DataAddIndexMax)
                    {
                        this.Len = System.Math.Max(DataAddIndexMax - start, 0).ToString();
                    }
                }

                _dataAddView.StartByte = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(StartByte)));
            }
        }

        /// <summary>
        /// 字节长度
        /// </summary>
        public string Len
        {
            get
            {
                return _dataAddView.Len;
            }
            set
            {
                if (string.Equals(Len, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _dataAddView.Len = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Len)));
            }
        }

        /// <summary>
        /// 步进长度
        /// </summary>
        public string StepLen
        {
            get
            {
                return _dataAddView.StepLen;
            }
            set
            {
                if (string.Equals(StepLen, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                long v = 0;
                if (!long.TryParse(value, out v))
                {
                    ModelNoticeEvent?.Invoke(this, new MsgBoxEvent(string.Format(Common.Resource.Resource2.InputRange, long.MinValue, long.MaxValue), Common.Resource.Resource.warning, MsgBoxEvent.MsgType.Warning, System.Windows.MessageBoxButton.OK));
                }
                else
                {
                    _dataAddView.StepLen = value;
                }
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(StepLen)));
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public string Max
        {
            get
            {
                return _dataAddView.Max;
            }
            set
            {
                if (string.Equals(Max, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                long v = 0;
                if (!long.TryParse(value, out v))
                {
                    ModelNoticeEvent?.Invoke(this, new MsgBoxEvent(string.Format(Common.Resource.Resource2.InputRange, long.MinValue, long.MaxValue), Common.Resource.Resource.warning, MsgBoxEvent.MsgType.Warning, System.Windows.MessageBoxButton.OK));
                }
                else
                {
                    _dataAddView.Max = value;
                }
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Max)));
            }
        }

        /// <summary>
        /// 使能
        /// </summary>
        public string Enable
        {
            get
            {
                return _dataAddView.GetEnable();
            }
            set
            {
                if (string.Equals(Enable, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _dataAddView.SetEnable(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Enable)));
            }
        }

        /// <summary>
        /// 序列方式 递增或递减
        /// </summary>
        public string Order
        {
            get
            {
                return _dataAddView.GetOrder();
            }
            set
            {
                if (string.Equals(Order, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _dataAddView.SetOrder(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Order)));
            }
        }

        /// <summary>
        /// 数据格式
        /// </summary>
        public string DataFormat
        {
            get
            {
                return _dataAddView.GetDataFormat();
            }
            set
            {
                if (string.Equals(DataFormat, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _dataAddView.SetDataFormat(value);
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataFormat)));
            }
        }

        public static event System.EventHandler<MsgBoxEvent> ModelNoticeEvent;

        public DataAddModel(Common.DataAddView dataAddView)
        {
            this._dataAddView = dataAddView;
        }

        public DataAddModel Clone()
        {
            return new DataAddModel(_dataAddView.Clone());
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
