namespace WpfCommon.Models.Step9
{
    public class VarItem9sModel : System.ComponentModel.INotifyPropertyChanged
    {
        private Common.VarItem _varItem;

        private bool _canEdit = true;
        /// <summary>
        /// 是否能编辑
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return _canEdit;
            }
            set
            {
                if (_canEdit == value)
                {
                    return;
                }

                _canEdit = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(CanEdit)));
            }
        }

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

        /// <summary>
        /// 变量名，只可读，因为已经有了描述信息，变量名字改动对用户不是很友好，而且模块化不应该改变名字
        /// </summary>
        public string VarName
        {
            get
            {
                if (_varItem == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _varItem.Name;
                }
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                if (_varItem == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _varItem.Description;
                }
            }
            set
            {
                if (string.Equals(Description, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                if (_varItem != null)
                {
                    _varItem.Description = value;
                }
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Description)));
            }
        }

        /// <summary>
        /// 内置类型
        /// </summary>
        public Common.VarBuildIn.Type VarBuildInType
        {
            get
            {
                if (_varItem == null)
                {
                    return default(Common.VarBuildIn.Type);
                }
                else
                {
                    return _varItem.VarBuildInType;
                }
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        public Common.VarItem.Types T
        {
            get
            {
                if (_varItem == null)
                {
                    return default(Common.VarItem.Types);
                }
                else
                {
                    return _varItem.T;
                }
            }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        public double Default
        {
            get
            {
                if (_varItem == null)
                {
                    return default(double);
                }
                else
                {
                    return _varItem.Default;
                }
            }
        }

        /// <summary>
        /// 值类型
        /// </summary>
        public Common.ValueType.Type ValueType
        {
            get
            {
                if (_varItem == null)
                {
                    return default(Common.ValueType.Type);
                }
                else
                {
                    return _varItem.ValueType;
                }
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public Common.Unit.UnitIndex Unit
        {
            get
            {
                if (_varItem == null)
                {
                    return default(Common.Unit.UnitIndex);
                }
                else
                {
                    return _varItem.Unit;
                }
            }
        }

        public VarItem9sModel(Common.VarItem varItem)
        {
            this._varItem = varItem;
        }

        public void SetVar(Common.VarItem varItem)
        {
            this._varItem = varItem;
        }

        public Common.VarItem GetVar()
        {
            return this._varItem;
        }

        private bool _refreshNoticeFlag;
        /// <summary>
        /// 强制刷新
        /// </summary>
        public bool RefreshNoticeFlag
        {
            get
            {
                return _refreshNoticeFlag;
            }
            set
            {
                if (_refreshNoticeFlag == value)
                {
                    return;
                }

                _refreshNoticeFlag = value;
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Description)));
                OnProptertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RefreshNoticeFlag)));
            }
        }

        public void RefreshDisplay()
        {
            RefreshNoticeFlag = !RefreshNoticeFlag;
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
