/*
 * Holds one device unit's database ID, a list of string pairs for a combined chart's display
 * range, and its channel list, and raises PropertyChanged when a property is assigned a different
 * value. Both list setters compare references with object.Equals, so adding, removing or editing
 * items inside the current list raises nothing, and only assigning another list notifies bindings.
 * RangeList starts out null, while Channls starts as an empty list.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WpfCommon.Models
{
    /// <summary>
    /// 设备单元模型
    /// </summary>
    public class DeviceUnitModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性变化事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知属性变化
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 数据库中单元ID
        /// </summary>
        public int UnitID
        {
            get => _UnitID;
            set
            {
                if (_UnitID == value)
                {
                    return;
                }
                _UnitID = value;
                OnPropertyChanged(nameof(UnitID));
            }
        }
        private int _UnitID;


        /// <summary>
        /// 组合图时，显示范围
        /// </summary>
        public List<Tuple<string, string>> RangeList
        {
            get => _rangeList;
            set
            {
                // Assigning the same list instance again returns early, and assigning null over
                // null does too.
                if (object.Equals(RangeList, value))
                {
                    return;
                }
                _rangeList = value;
                OnPropertyChanged(nameof(RangeList));
            }
        }
        private List<Tuple<string, string>> _rangeList;

        /// <summary>
        /// 通道列表
        /// </summary>
        public List<MainChannelModel> Channls
        {
            get => _Channls;
            set
            {
                if (object.Equals(Channls, value))
                {
                    return;
                }
                _Channls = value;
                OnPropertyChanged(nameof(Channls));
            }
        }
        /// <summary>
        /// Starts empty, so readers can enumerate the channels before any list is assigned.
        /// </summary>
        private List<MainChannelModel> _Channls = new List<MainChannelModel>();
    }
}
