/*
 * Checks VarItem9sModel, a row that shows a VarItem. Its properties read from the wrapped item,
 * and Description writes through to it with one change event. A null item yields empty strings and
 * default values, and SetVar followed by RefreshDisplay raises a fixed sequence of events.
 */
using System.Collections.Generic;
using Common;
using WpfCommon.Models.Step9;
using Xunit;

namespace WpfCommon.Tests
{
    public class VarItem9sModelTests
    {
        [Fact]
        public void Job23_Row_ShowsTheVariableAndWritesDescriptionThrough()
        {
            var item = new VarItem { Name = "V1", Description = "cell", VarBuildInType = VarBuildIn.Type.Curr, T = VarItem.Types.Constant, Default = 2.5, ValueType = Common.ValueType.Type.Int32, Unit = Unit.UnitIndex.CUR_mA };
            var row = new VarItem9sModel(item);

            // The second, identical Description write must raise nothing, so only one name is
            // recorded.
            List<string> names = PropertyChangedTests.Record(row, () =>
            {
                row.Description = "pack";
                row.Description = "pack";
            });

            // The test reads item.Description rather than row.Description to prove the write
            // reached the wrapped VarItem. VarName shows the item's Name.
            Assert.Equal(new object[] { "V1", "pack", VarBuildIn.Type.Curr, VarItem.Types.Constant, 2.5, Common.ValueType.Type.Int32, Unit.UnitIndex.CUR_mA },
                new object[] { row.VarName, item.Description, row.VarBuildInType, row.T, row.Default, row.ValueType, row.Unit });
            Assert.Equal(new[] { "Description" }, names);
        }

        [Fact]
        public void WithoutItem_GivesDefaults()
        {
            var row = new VarItem9sModel(null);

            Assert.Equal(new object[] { "", "", default(VarBuildIn.Type), default(VarItem.Types), 0.0, default(Common.ValueType.Type), default(Unit.UnitIndex) },
                new object[] { row.VarName, row.Description, row.VarBuildInType, row.T, row.Default, row.ValueType, row.Unit });
        }

        [Fact]
        public void SetVarThenRefreshDisplay_RaisesDescriptionEachTime()
        {
            var row = new VarItem9sModel(null);

            // The three calls must raise exactly these four names in this order. The assertion
            // fixes the combined sequence, not which call raises which name.
            List<string> names = PropertyChangedTests.Record(row, () =>
            {
                row.SetVar(new VarItem { Description = "d" });
                row.RefreshDisplay();
                row.RefreshDisplay();
            });

            Assert.Equal("d", row.Description);
            Assert.Equal(new[] { "Description", "RefreshNoticeFlag", "Description", "RefreshNoticeFlag" }, names);
        }
    }
}
