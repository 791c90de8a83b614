/*
 * Checks how DataTitleRightMenuItem builds menu entries from a plain axis type, an aux data type
 * item, or an axis with name parts, and what Header and Key() each return. The key depends on
 * which range the axis number falls in, and the curve text is used outside those ranges.
 * NewMenuItemDfParam also packs an aux ID into AuxKey.
 */
using Common;
using Common.Ndc;
using WpfCommon.Models;
using Xunit;
using static Common.Nda.Curve;

namespace WpfCommon.Tests
{
    public class DataTitleRightMenuItemTests
    {
        [Fact]
        public void Job17_MenuItems_GiveHeadersAndKeys()
        {
            var typeItem = new AuxDataTypeItem { AuxDataTypee = AuxDataType.type.Temp, AuxKey = AuxKey.GetKey(5, 2, 7), MapAuxID = 9 };

            DataTitleRightMenuItem volt = DataTitleRightMenuItem.NewMenuItem(AxisType.Volt);
            DataTitleRightMenuItem aux = DataTitleRightMenuItem.NewMenuItem(typeItem);
            // For an axis built from name parts, the header is the last part, while the key joins
            // a range prefix with every part.
            DataTitleRightMenuItem dbc = DataTitleRightMenuItem.NewMenuItem(AxisType.c_dbc_start, 3, new[] { "BMS", "SOC" });

            Assert.Equal(new[] { Text(AxisType.Volt), AuxDataType.Text(typeItem, true), "SOC" }, new[] { volt.Header, aux.Header, dbc.Header });
            Assert.Equal(new[] { Text(AxisType.Volt), "Aux-Temp-5-2-7", "DBC-BMS-SOC" }, new[] { volt.Key(), aux.Key(), dbc.Key() });
            Assert.Equal(new[] { 5, 2, 7, 9 }, new[] { aux.AuxID, aux.AuxType, aux.TypeID, aux.MapAuxID });
        }

        /// <summary>
        /// By these cases, 0 gives the fixed text "undefine", 1000 to 1999 gives DBC, 2000 starts
        /// SMBUS, 3500 gives Var and 4999 gives VarParam. The values 999 and 5000 fall outside
        /// every range, so their key is Text(axis).
        /// </summary>
        [Theory]
        [InlineData(0, "undefine")]
        [InlineData(999, null)]
        [InlineData(1000, "DBC-a-b")]
        [InlineData(1999, "DBC-a-b")]
        [InlineData(2000, "SMBUS-a-b")]
        [InlineData(3500, "Var-a-b")]
        [InlineData(4999, "VarParam-a-b")]
        [InlineData(5000, null)]
        public void Key_FollowsTheAxisTypeRange_ElseTheCurveText(int axis, string expected)
        {
            var item = DataTitleRightMenuItem.NewMenuItem((AxisType)axis, 0, new[] { "a", "b" });

            Assert.Equal(expected ?? Text((AxisType)axis), item.Key());
        }

        [Fact]
        public void NewMenuItemDfParam_PacksTheAuxIdIntoAuxKey()
        {
            var item = DataTitleRightMenuItem.NewMenuItemDfParam((AxisType)4200, 12, new[] { "P", "Q" }, "shown");

            // AuxKey.GetKey(12, 0, 0) is the packed value, and unpacking it gives AuxID 12 with
            // AuxType and TypeID both 0.
            Assert.Equal(new long[] { AuxKey.GetKey(12, 0, 0), 12, 0, 0 }, new long[] { item.AuxKey, item.AuxID, item.AuxType, item.TypeID });
            Assert.Equal(new[] { "Q", "VarParam-P-Q" }, new[] { item.Header, item.Key() });
        }
    }
}
