using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;

namespace WpfCommon.Models.NetComm
{

    public class DbcSigLayoutModel : INotifyPropertyChanged
    {
        private DbcSigLayoutItemModel _Item1 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item2 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item3 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item4 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item5 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item6 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item7 = new DbcSigLayoutItemModel();
        private DbcSigLayoutItemModel _Item8 = new DbcSigLayoutItemModel();
        private ObservableCollection<DbcSigLayoutItemModel> _ListItem = new ObservableCollection<DbcSigLayoutItemModel>();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DebuggerNonUserCode]
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

        private int _RowIndex;
        public int RowIndex
        {
            get { return _RowIndex; }
            set
            {
                if (
                    _RowIndex != value
                    )
                {
                    _RowIndex = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(RowIndex)));
                }
            }
        }

        public DbcSigLayoutItemModel Item1
        {
            get { return _Item1; }
            set
            {
                if (_Item1 != value)
                {
                    _Item1 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item1)));
                }
            }
        }
        public DbcSigLayoutItemModel Item2
        {
            get { return _Item2; }
            set
            {
                if (_Item2 != value)
                {
                    _Item2 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item2)));
                }
            }
        }
        public DbcSigLayoutItemModel Item3
        {
            get { return _Item3; }
            set
            {
                if (_Item3 != value)
                {
                    _Item3 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item3)));
                }
            }
        }
        public DbcSigLayoutItemModel Item4
        {
            get { return _Item4; }
            set
            {
                if (_Item4 != value)
                {
                    _Item4 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item4)));
                }
            }
        }
        public DbcSigLayoutItemModel Item5
        {
            get { return _Item5; }
            set
            {
                if (_Item5 != value)
                {
                    _Item5 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item5)));
                }
            }
        }
        public DbcSigLayoutItemModel Item6
        {
            get { return _Item6; }
            set
            {
                if (_Item6 != value)
                {
                    _Item6 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item6)));
                }
            }
        }
        public DbcSigLayoutItemModel Item7
        {
            get { return _Item7; }
            set
            {
                if (_Item7 != value)
                {
                    _Item7 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item7)));
                }
            }
        }
        public DbcSigLayoutItemModel Item8
        {
            get { return _Item8; }
            set
            {
                if (_Item8 != value)
                {
                    _Item8 = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Item8)));
                }
            }
        }
        public ObservableCollection<DbcSigLayoutItemModel> ListItem
        {
            get { return _ListItem; }
            set
            {
                if (ListItem != value)
                {
                    _ListItem = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListItem)));
                }
            }
        }

        public DbcSigLayoutModel()
        {
            ListItem.Add(Item1);
            ListItem.Add(Item2);
            ListItem.Add(Item3);
            ListItem.Add(Item4);
            ListItem.Add(Item5);
            ListItem.Add(Item6);
            ListItem.Add(Item7);
            ListItem.Add(Item8);
        }
        public void Reset()
        {
            foreach (DbcSigLayoutItemModel dbcItem in ListItem)
            {
                dbcItem.Reset();
            }
        }
    }
}
