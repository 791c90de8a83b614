/*
 * Checks that ChannelDisplayParamSetting turns a SystemUnit's chosen indices into the unit labels
 * it exposes. Each test works on the shared singleton through WithUnits, whose finally block
 * reloads the configured system units. This way no test leaves changed labels behind for the next
 * one, even when an assertion fails.
 */
using Common;
using WpfCommon.Models;
using Xunit;

namespace WpfCommon.Tests
{
    public class ChannelDisplayParamSettingTests
    {
        private static void WithUnits(System.Action<ChannelDisplayParamSetting, SystemUnit> test)
        {
            try
            {
                test(ChannelDisplayParamSetting.Instance, new SystemUnit());
            }
            finally
            {
                ChannelDisplayParamSetting.Instance.LoadParamUnits(RuntimeData.SysConfig.SysUnit);
            }
        }

        [Fact]
        public void Job15_LoadParamUnits_GivesTheLabelOfEachChangedUnit()
        {
            WithUnits((setting, units) =>
            {
                // Confirms the singleton starts from the configured units before the test changes
                // them.
                Assert.Equal(RuntimeData.SysConfig.SysUnit.GetUnitStr(Unit.type.Volt), setting.VoltUnit);
                units.UnitIndexes[Unit.type.Volt] = Unit.UnitIndex.VOL_mV;
                units.UnitIndexes[Unit.type.Curr] = Unit.UnitIndex.CUR_mA;
                units.UnitIndexes[Unit.type.CAP] = Unit.UnitIndex.CAP_3;
                units.UnitIndexes[Unit.type.TEST_CAP_RATE] = Unit.UnitIndex.Ah_gE;
                units.UnitIndexes[Unit.type.ENERGY] = Unit.UnitIndex.ENG_kWh;
                units.UnitIndexes[Unit.type.Pow] = Unit.UnitIndex.POW_mW;
                units.UnitIndexes[Unit.type.Time] = Unit.UnitIndex.TIME_s;

                setting.LoadParamUnits(units);

                // TempUnit is expected to read ℃ even though the test set no temperature index.
                Assert.Equal(new[] { "mV", "mA", "mAh", "Ah/g", "kWh", "mW", "s", "℃" },
                    new[] { setting.VoltUnit, setting.CurrUnit, setting.CapUnit, setting.CapRateUnit, setting.EngUnit, setting.PowUnit, setting.TimeUnit, setting.TempUnit });
            });
        }

        [Fact]
        public void LoadParamUnits_TimeIndexFromEight_EmptiesTimeUnit()
        {
            WithUnits((setting, units) =>
            {
                // A named time unit is loaded first, so the empty result shows that the hms index
                // clears TimeUnit rather than TimeUnit never having been set.
                units.UnitIndexes[Unit.type.Time] = Unit.UnitIndex.TIME_s;
                setting.LoadParamUnits(units);
                units.UnitIndexes[Unit.type.Time] = Unit.UnitIndex.TIME_hms;

                setting.LoadParamUnits(units);

                Assert.Equal(string.Empty, setting.TimeUnit);
            });
        }
    }
}
