/*
 * Checks that models raise PropertyChanged with the changed property's name exactly once per real
 * change, and not at all when the same value is set again. Record is the shared tool, also used by
 * VarItem9sModelTests: it subscribes a collecting handler, runs one change and unsubscribes.
 * Changes supplies one model, property and value per theory row. The remaining tests cover a
 * shared singleton, a value that splits into other properties and an event message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Common;
using WpfCommon.Models;
using Xunit;

namespace WpfCommon.Tests
{
    public class PropertyChangedTests
    {
        /// <summary>
        /// Names come back in the order they were raised, with duplicates kept, so callers can
        /// assert both count and sequence. The cast throws if the model does not implement
        /// INotifyPropertyChanged.
        /// </summary>
        internal static List<string> Record(object model, Action change)
        {
            var names = new List<string>();
            PropertyChangedEventHandler handler = (s, e) => names.Add(e.PropertyName);
            var notifier = (INotifyPropertyChanged)model;
            notifier.PropertyChanged += handler;
            try
            {
                change();
            }
            finally
            {
                // Unsubscribing in finally stops the handler from collecting events from later
                // calls, even when change throws.
                notifier.PropertyChanged -= handler;
            }
            return names;
        }

        /// <summary>
        /// Each value must fit the property's type, because PropertyInfo.SetValue throws otherwise.
        /// It must also differ from the fresh model's value, or the first recording would be empty.
        /// </summary>
        public static IEnumerable<object[]> Changes()
        {
            yield return new object[] { new CommonItemModel(), "Item3", "x" };
            yield return new object[] { new ChannelTag(), "Name", "tag" };
            yield return new object[] { new TagChannel(), "ChlID", 4 };
            yield return new object[] { new DataTitleRightMenuItem(), "T", Common.Nda.Curve.AxisType.Curr };
            yield return new object[] { new MainChannelModel(new Channel()), "OpenVolt", "3.2" };
            yield return new object[] { new MainChannelModel(new Channel()), "Volt", "3.3" };
            yield return new object[] { new DeviceUnitModel(), "UnitID", 7 };
            yield return new object[] { new DeviceUnitModel(), "RangeList", new List<Tuple<string, string>>() };
            yield return new object[] { new DeviceUnitModel(), "Channls", new List<MainChannelModel>() };
        }

        [Theory]
        [MemberData(nameof(Changes))]
        public void Job18_Change_RaisesItsNameOnce_SameValueRaisesNothing(object model, string name, object value)
        {
            // GetProperty returns null when no public property has that name, and the test then
            // fails at SetValue.
            var property = model.GetType().GetProperty(name);

            List<string> first = Record(model, () => property.SetValue(model, value));
            List<string> again = Record(model, () => property.SetValue(model, value));

            Assert.Equal(new[] { name }, first);
            Assert.Empty(again);
        }

        [Fact]
        public void ChannelDisplayParamSetting_Change_RaisesOnce()
        {
            // Instance is shared across tests, so the flag is saved here and restored in finally.
            // Writing !saved twice changes the value only on the first write, which gives one
            // event.
            ChannelDisplayParamSetting setting = ChannelDisplayParamSetting.Instance;
            bool saved = setting.IsShowCurve;
            try
            {
                List<string> names = Record(setting, () =>
                {
                    setting.IsShowCurve = !saved;
                    setting.IsShowCurve = !saved;
                });

                Assert.Equal(new[] { "IsShowCurve" }, names);
            }
            finally
            {
                setting.IsShowCurve = saved;
            }
        }

        [Fact]
        public void TagChannel_DevUid_SplitsIntoDevTypeAndDevID()
        {
            var tag = new TagChannel();

            // 0x00090201 must give DevType BTS9S and DevID 0x201, which is the low 16 bits, while
            // DevUid keeps the whole value. Each derived name is raised once.
            List<string> names = Record(tag, () => tag.DevUid = 0x00090201);

            Assert.Equal(new object[] { DevType.type.BTS9S, (ushort)0x201, 0x00090201u }, new object[] { tag.DevType, tag.DevID, tag.DevUid });
            Assert.Equal(1, names.Count(n => n == "DevType"));
            Assert.Equal(1, names.Count(n => n == "DevID"));
        }

        [Fact]
        public void ChlViewPanelEvent_CarriesItsTypeAndObject()
        {
            var source = new object();

            var message = new ChlViewPanelEvent(ChlViewPanelEvent.type.DevChanged, source);

            Assert.Equal(ChlViewPanelEvent.type.DevChanged, message.MsgType);
            Assert.Same(source, message.SrcObj);
        }
    }
}
