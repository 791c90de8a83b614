using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace WpfCommon.Models.NetComm
{
    public class Rs485BinMsgModel : INotifyPropertyChanged
    {
        public static event EventHandler<MsgBoxEvent> ModelNoticeEvent;

        private Common.Rs485BinMsgView _rs485BinMsgView = new Common.Rs485BinMsgView(false);
        public Common.Rs485BinMsgView Rs485BinMsgView { get { return _rs485BinMsgView; } }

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

        public bool IsSelect
        {
            get { return _rs485BinMsgView.Select; }
            set
            {
                if (IsSelect != value)
                {
                    _rs485BinMsgView.Select = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsSelect)));
                }
            }
        }

        public string Name
        {
            get
            {
                return _rs485BinMsgView.Name;
            }
            set
            {
                if (Name != value)
                {
                    string strPattern = @"^[一-龥A-Za-z0-9+_-]+$";
                    if (Regex.IsMatch(value, strPattern) == false)
                    {
                        ModelNoticeEvent?.Invoke(this, new MsgBoxEvent(Common.Resource.Resource.TheInputFormatIsWrongOnlyChineseLettersNumbersAndUnderscoresCanBeInput, Common.Resource.Resource.warning, MsgBoxEvent.MsgType.Warning, System.Windows.MessageBoxButton.OK));
                    }
                    else
                    {
                        _rs485BinMsgView.Name = value;
                    }
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }

        public string Data
        {
            get
            {
                return _rs485BinMsgView.strReqData;
            }
            set
            {
                if (Data != value)
                {
                    _rs485BinMsgView.strReqData = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
                }
            }
        }

        public string ResHead
        {
            get
            {
                return _rs485BinMsgView.strResHead;
            }
            set
            {
                if (ResHead != value)
                {
                    _rs485BinMsgView.strResHead = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ResHead)));
                }
            }
        }

        public string ResTail
        {
            get
            {
                return _rs485BinMsgView.strResTail;
            }
            set
            {
                if (ResTail != value)
                {
                    _rs485BinMsgView.strResTail = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ResTail)));
                }
            }
        }

        public string ResLen
        {
            get
            {
                return _rs485BinMsgView.strResLen;
            }
            set
            {
                if (ResLen != value)
                {
                    _rs485BinMsgView.strResLen = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ResLen)));
                }
            }
        }

        public string SendType
        {
            get
            {
                return _rs485BinMsgView.GetSendType();
            }
            set
            {
                if (SendType != value)
                {
                    _rs485BinMsgView.SetSendType(value);
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SendType)));
                }
            }
        }
        public string SendNum
        {
            get
            {
                return _rs485BinMsgView.SendNum;
            }
            set
            {
                if (SendNum != value)
                {
                    _rs485BinMsgView.SendNum = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SendNum)));
                }
            }
        }

        public string Interval
        {
            get
            {
                return _rs485BinMsgView.Interval;
            }
            set
            {
                if (Interval != value)
                {
                    _rs485BinMsgView.Interval = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Interval)));
                }
            }
        }

        public string DataType
        {
            get
            {

                return _rs485BinMsgView.GetDataType();
            }
            set
            {
                if (DataType != value)
                {
                    _rs485BinMsgView.SetDataType(value);
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataType)));
                }
            }
        }

        public string InputType
        {
            get
            {
                return _rs485BinMsgView.GetInputType();
            }
            set
            {
                if (InputType != value)
                {
                    _rs485BinMsgView.SetInputType(value);
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(InputType)));
                }
            }
        }

        // 构造函数
        public Rs485BinMsgModel(Common.Rs485BinMsgView rs485BinMsgView)
        {
            _rs485BinMsgView = rs485BinMsgView;
        }

        public Rs485BinMsgModel Clone()
        {
            return new Rs485BinMsgModel(_rs485BinMsgView.Clone());
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DebuggerNonUserCode]
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
