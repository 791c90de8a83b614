/*
 * Menu entries that pick a data series for a chart axis: each carries an AxisType, a header and,
 * for auxiliary data, a packed AuxKey from which AuxID, AuxType and TypeID are decoded on every
 * read. The factory methods build items from an axis type, an auxiliary type entry or a name path,
 * and Key() turns an item into a text identity chosen by the range its type falls in.
 */
using Common;
using Common.Ndc;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static Common.Nda.Curve;

namespace WpfCommon.Models
{
    public class DataTitleRightMenuItem : INotifyPropertyChanged
    {
        private AxisType _t;
        private Common.AuxDataType.type _auxDataType;

        public event PropertyChangedEventHandler PropertyChanged;

        public AxisType T
        {
            get { return _t; }
            set { _t = value; }
        }
        public string Header { get; set; }
        public bool Checked { get; set; } = false;
        public Common.AuxDataType.type AuxDataType
        {
            get { return _auxDataType; }
            set { _auxDataType = value; }
        }
        public long AuxKey { get; set; } = 0;
        public int AuxID
        {
            get { return Common.Ndc.AuxKey.GetAuxID(AuxKey); }
        }
        public int AuxType
        {
            get { return Common.Ndc.AuxKey.GetAuxType(AuxKey); }
        }
        public int TypeID
        {
            get { return Common.Ndc.AuxKey.GetAuxTypeID(AuxKey); }
        }
        public int MapAuxID { get; set; } = 0;
        public List<string> ListDataName { get; set; } = new List<string>();

        public static DataTitleRightMenuItem NewMenuItem(AxisType tt)
        {
            return new DataTitleRightMenuItem { T = tt, Header = Common.Nda.Curve.Text(tt) };
        }

        public static DataTitleRightMenuItem NewMenuItem(AuxDataTypeItem typeItem)
        {
            return new DataTitleRightMenuItem { T = AxisType.Aux, AuxDataType = typeItem.AuxDataTypee, AuxKey = typeItem.AuxKey, MapAuxID = typeItem.MapAuxID, Header = Common.AuxDataType.Text(typeItem, true) };
        }
        /// <summary>
        /// nAuxID becomes the key unchanged. The header is the last name in strName, so an empty
        /// array makes Last() throw.
        /// </summary>
        public static DataTitleRightMenuItem NewMenuItem(AxisType t, int nAuxID, string[] strName)
        {
            var item = new DataTitleRightMenuItem { T = t, AuxKey = nAuxID, ListDataName = strName.ToList() };
            item.Header = item.ListDataName.Last();
            return item;
        }

        /// <summary>
        /// Unlike the overload above, the ID is packed through GetKey with the other two parts
        /// zero.
        /// </summary>
        public static DataTitleRightMenuItem NewMenuItemDfParam(AxisType t, int nAuxID, string[] strName, string strDaDisplayName)
        {
            var item = new DataTitleRightMenuItem { T = t, AuxKey = Common.Ndc.AuxKey.GetKey(nAuxID, 0, 0), ListDataName = strName.ToList() };
            item.Header = item.ListDataName.Last();
            return item;
        }

        public string Key()
        {
            // The checks run in order and each range is inclusive; names ["A","B"] on a type
            // inside the DBC range give "DBC-A-B".
            if (_t == AxisType.undefine) return "undefine";
            if (_t == AxisType.Aux) return $"Aux-{_auxDataType}-{AuxID}-{AuxType}-{TypeID}";
            if (_t >= AxisType.c_dbc_start && _t <= AxisType.c_dbc_end) return $"DBC-{string.Join("-", ListDataName)}";
            if (_t >= AxisType.c_smbus_start && _t <= AxisType.c_smbus_end) return $"SMBUS-{string.Join("-", ListDataName)}";
            if (_t >= AxisType.c_var_start && _t <= AxisType.c_var_end) return $"Var-{string.Join("-", ListDataName)}";
            if (_t >= AxisType.c_var_param_start && _t <= AxisType.c_var_param_end) return $"VarParam-{string.Join("-", ListDataName)}";
            // Types outside every listed range use their display text as the key.
            return Common.Nda.Curve.Text(_t);
        }
    }

}
