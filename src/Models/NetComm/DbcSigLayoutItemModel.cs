using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace WpfCommon.Models.NetComm
{
    public class DbcSigLayoutItemModel : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DebuggerNonUserCode]
        [GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }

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

        private bool _IsIntel;
        public bool IsIntel
        {
            get { return _IsIntel; }
            set
            {
                if (
                    _IsIntel != value
                )
                {
                    _IsIntel = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsIntel)));
                }
            }
        }

        private int _ColorIndex;
        public int ColorIndex
        {
            get { return _ColorIndex; }
            set
            {
                if (
                    _ColorIndex != value
                )
                {
                    _ColorIndex = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ColorIndex)));
                }
            }
        }

        private bool _HaveValue;
        public bool HaveValue
        {
            get { return _HaveValue; }
            set
            {
                if (
                    _HaveValue != value
                )
                {
                    _HaveValue = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(HaveValue)));
                }
            }
        }

        private bool _HaveBigger;
        public bool HaveBigger
        {
            get { return _HaveBigger; }
            set
            {
                if (
                    _HaveBigger != value
                )
                {
                    _HaveBigger = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(HaveBigger)));
                }
            }
        }

        private bool _HaveSmaller;
        public bool HaveSmaller
        {
            get { return _HaveSmaller; }
            set
            {
                if (
                    _HaveSmaller != value
                )
                {
                    _HaveSmaller = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(HaveSmaller)));
                }
            }
        }

        private bool _ShowLineArrow;
        public bool ShowLineArrow
        {
            get { return _ShowLineArrow; }
            set
            {
                if (
                    _ShowLineArrow != value
                )
                {
                    _ShowLineArrow = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineArrow)));
                }
            }
        }

        private bool _ShowLineRightBottomFold;
        public bool ShowLineRightBottomFold
        {
            get { return _ShowLineRightBottomFold; }
            set
            {
                if (
                    _ShowLineRightBottomFold != value
                )
                {
                    _ShowLineRightBottomFold = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineRightBottomFold)));
                }
            }
        }

        private bool _ShowLineRightTopFold;
        public bool ShowLineRightTopFold
        {
            get { return _ShowLineRightTopFold; }
            set
            {
                if (
                    _ShowLineRightTopFold != value
                )
                {
                    _ShowLineRightTopFold = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineRightTopFold)));
                }
            }
        }

        private bool _ShowLineLeftBottomFold;
        public bool ShowLineLeftBottomFold
        {
            get { return _ShowLineLeftBottomFold; }
            set
            {
                if (
                    _ShowLineLeftBottomFold != value
                )
                {
                    _ShowLineLeftBottomFold = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineLeftBottomFold)));
                }
            }
        }

        private bool _ShowLineLeftTopFold;
        public bool ShowLineLeftTopFold
        {
            get { return _ShowLineLeftTopFold; }
            set
            {
                if (
                    _ShowLineLeftTopFold != value
                )
                {
                    _ShowLineLeftTopFold = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineLeftTopFold)));
                }
            }
        }

        private bool _ShowLineLeftBottom;
        public bool ShowLineLeftBottom
        {
            get { return _ShowLineLeftBottom; }
            set
            {
                if (
                    _ShowLineLeftBottom != value
                )
                {
                    _ShowLineLeftBottom = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineLeftBottom)));
                }
            }
        }

        private bool _ShowLineLeftTop;
        public bool ShowLineLeftTop
        {
            get { return _ShowLineLeftTop; }
            set
            {
                if (
                    _ShowLineLeftTop != value
                )
                {
                    _ShowLineLeftTop = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineLeftTop)));
                }
            }
        }

        private bool _ShowLineCenter;
        public bool ShowLineCenter
        {
            get { return _ShowLineCenter; }
            set
            {
                if (
                    _ShowLineCenter != value
                )
                {
                    _ShowLineCenter = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineCenter)));
                }
            }
        }

        private bool _ShowLineTop;
        public bool ShowLineTop
        {
            get { return _ShowLineTop; }
            set
            {
                if (
                    _ShowLineTop != value
                )
                {
                    _ShowLineTop = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineTop)));
                }
            }
        }

        private bool _ShowLineBottom;
        public bool ShowLineBottom
        {
            get { return _ShowLineBottom; }
            set
            {
                if (
                    _ShowLineBottom != value
                )
                {
                    _ShowLineBottom = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowLineBottom)));
                }
            }
        }

        public void Reset()
        {
            IsIntel = false;
            ColorIndex = 0;
            HaveValue = false;
            HaveBigger = false;
            HaveSmaller = false;
            ShowLineArrow = false;
            ShowLineRightBottomFold = false;
            ShowLineRightTopFold = false;
            ShowLineLeftBottomFold = false;
            ShowLineLeftTopFold = false;
            ShowLineLeftBottom = false;
            ShowLineLeftTop = false;
            ShowLineCenter = false;
            ShowLineTop = false;
            ShowLineBottom = false;
        }
    }
}
