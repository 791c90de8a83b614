/*
 * Event arguments that pair a message kind from the nested enum with any source object; both are
 * set once in the constructor and are read-only afterwards.
 */
using System;

namespace WpfCommon.Models
{
    public class ChlViewPanelEvent : EventArgs
    {
        private type _msgType;
        private object _srcObj;

        public ChlViewPanelEvent(type t, object obj)
        {
            _msgType = t;
            _srcObj = obj;
        }
        public type MsgType
        {
            get { return _msgType; }
        }

        public object SrcObj
        {
            get { return _srcObj; }
        }

        public enum type
        {
            /// <summary>
            /// As the first member, undefine has the value 0, so it is the enum's default.
            /// </summary>
            undefine,
            InitView,
            TimerRefresh,
            ChlDisplayTypeChanged,
            ChlDisplaySetting,
            DevChanged,
            UpdateChlMap,
            UpdateParall,
            UpdateTempBoxMap,
            SpecialContinue,
            StartTestID,
            RefreshSkin,
            ResetStepResult,
            DelOfflineDev,
        }
    }
}
