using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace WpfCommon.Models.NetComm
{
    public class DBCModel : INotifyPropertyChanged
    {
        private Common.DBC _dbc = new Common.DBC();
        public Common.DBC DBC
        {
            get { return _dbc; }
        }

        public string SendType
        {
            get
            {
                if (_dbc.sendType == Common.DBC.Type.RS485)
                {
                    return "RS485";
                }
                else
                {
                    return "CAN";
                }
            }
        }
        public string CanID
        {
            get
            {
                return _dbc.CanID.ToString();
            }
            set
            {
                if (CanID !=  value)
                {
                    uint newCanID;

                    if (uint.TryParse(value.ToString(), out newCanID) && _dbc.CanID != newCanID)
                    {
                        _dbc.CanID = newCanID;
                    }
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanID)));
                }
            }
        }
        public string Path
        {
            get
            {
                return _dbc.DBCFilePath;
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

        private bool _RefreshTag;
        public bool RefreshTag
        {
            get { return _RefreshTag; }
            set
            {
                if (_RefreshTag != value)
                {
                    _RefreshTag = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(SendType)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanID)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Path)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RefreshTag)));
                }
            }
        }
        public DBCModel(Common.DBC dbc)
        {
            _dbc = dbc;
        }

        public void Refresh()
        {
            RefreshTag = !RefreshTag;
        }

        public void SetItem(Common.DBC dbc)
        {
            _dbc = dbc;
            Refresh();
        }
    }
}
