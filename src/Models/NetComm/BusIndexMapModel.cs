namespace WpfCommon.Models.NetComm
{
    public class BusIndexMapModel : System.ComponentModel.INotifyPropertyChanged
    {
        private Common.BusIndexMap _busIndexMap;

        public Common.BusIndexMap BusIndexMap
        {
            get
            {
                return _busIndexMap;
            }
        }

        public string DevID
        {
            get
            {
                return _busIndexMap?.DevID.ToString();
            }
        }

        public string UintID
        {
            get
            {
                if (_busIndexMap == null)
                {
                    return null; 
                }
                else
                {
                    return _busIndexMap.UnitIDDisplay.ToString();
                }
            }
        }

        public string ChlID
        {
            get
            {
                if (_busIndexMap == null)
                {
                    return null;
                }
                else
                {
                    return _busIndexMap.ChlIDDisplay.ToString();
                }
            }
        }

        public string Can
        {
            get
            {
                if (_busIndexMap != null)
                {
                    return string.Join(",", _busIndexMap.ListCanBusIndex);
                }
                else
                {
                    return "";
                }
            }
        }

        public string Rs485
        {
            get
            {
                if (_busIndexMap != null)
                {
                    return string.Join(",", _busIndexMap.ListRs485BusIndex);
                }
                else
                {
                    return "";
                }
            }
        }

        public string MsgChl
        {
            get
            {
                if (_busIndexMap != null)
                {
                    return string.Join(",", _busIndexMap.ListMsgChl);
                }
                else
                {
                    return "";
                }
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
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Can)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Rs485)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(MsgChl)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RefreshTag)));
            }
        }

        public BusIndexMapModel(Common.BusIndexMap busIndexMap)
        {
            this._busIndexMap = busIndexMap;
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
