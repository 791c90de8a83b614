/*
 * Exercises the bus message editor models: CAN rows, RS485 rows, data increment rows, DBC items,
 * signal layouts, activate messages and bus index maps. Each wraps a plain view object, and its
 * setters write through to that object. Getters turn stored numbers and codes into hex or resource
 * text. Setters parse text back, keep the old value on text they cannot map or parse, and raise
 * PropertyChanged. Clone returns a row over a separate view object.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using WpfCommon.Models.NetComm;
using Xunit;
using Res = Common.Resource.Resource;

namespace WpfCommon.Tests
{
    /// <summary>
    /// Bus message editor rows (jobs 19-22), driven through the models the way the views bind them.
    /// Setters that raise MsgBoxEvent (WPF types) are not called here.
    /// </summary>
    public class NetCommModelTests
    {
        [Fact]
        public void Job19_CanMessageRow_ShowsEditsAndClones()
        {
            // ID 0x18FF50E5 shows as upper-case hex without a prefix, and FrameType 1 shows as the
            // extended-frame text.
            var row = new BinMsgModel(new BinMsgView(false) { Name = "Msg1", ID = 0x18FF50E5, FrameType = 1 });
            row.Data = "01 02 03";
            row.SendType = Res.SendTypeSingle;
            row.SendNum = "5";
            row.Interval = "100";

            Assert.Equal(new[] { "Msg1", "18FF50E5", Res.ExtendedFrame, "01 02 03", Res.SendTypeSingle, "5", "100" },
                new[] { row.Name, row.ID, row.FrameType, row.Data, row.SendType, row.SendNum, row.Interval });
            // A single send makes the frame-send fields read-only.
            Assert.True(row.FrameSendReadOnly);
            // The clone must match every displayed field of the original.
            BinMsgModel copy = row.Clone();
            Assert.Equal(new[] { row.Name, row.ID, row.FrameType, row.Data, row.SendType, row.SendNum, row.Interval },
                new[] { copy.Name, copy.ID, copy.FrameType, copy.Data, copy.SendType, copy.SendNum, copy.Interval });
        }

        [Fact]
        public void Job20_Rs485MessageRow_ShowsEditsAndClones()
        {
            // The constructor flag true is what IsSelect reports on the copy below.
            var row = new Rs485BinMsgModel(new Rs485BinMsgView(true) { Name = "Meter", strReqData = "01 03 00 00 00 02" });
            row.ResHead = "01 03";
            row.ResLen = "9";
            row.DataType = Res.DataTypeFloat;

            Rs485BinMsgModel copy = row.Clone();
            // Data on an RS485 row is the request bytes held in strReqData.
            Assert.Equal(new object[] { true, "Meter", "01 03 00 00 00 02", "01 03", "9", Res.DataTypeFloat },
                new object[] { copy.IsSelect, copy.Name, copy.Data, copy.ResHead, copy.ResLen, copy.DataType });
        }

        [Fact]
        public void Job21_DataIncrementRow_ClampsToEightBytesAndClones()
        {
            // The initializer sets Len 4 with StartByte 0, so no clamping happens yet. Moving
            // StartByte to 6 then cuts Len to 2, so the span ends at byte 8.
            var row = new DataAddModel(new DataAddView()) { Len = "4", StartByte = "0", Enable = Res.Enabled, Order = Res.OrderDecrement };
            row.StartByte = "6";

            Assert.Equal(new[] { "6", "2", Res.Enabled, Res.OrderDecrement }, new[] { row.StartByte, row.Len, row.Enable, row.Order });
            DataAddModel copy = row.Clone();
            Assert.Equal(new[] { "6", "2", Res.Enabled, Res.OrderDecrement }, new[] { copy.StartByte, copy.Len, copy.Enable, copy.Order });
        }

        [Fact]
        public void Job22_DbcAndBusRows_ShowTheirItems()
        {
            var dbc = new DBCModel(new DBC { sendType = DBC.Type.RS485, CanID = 256, DBCFilePath = "a.dbc" });
            var join = new DBCJoinItemModel(new DbcJoinItem()) { JoinType = Res.JoinTypeSignal, JoinContent = "Volt" };
            var layout = new DbcSigLayoutModel();
            var msg = new MessageViewModel(new MessaegView()) { Name = "BMS", DataType = Res.DataTypeSigned };
            var act = new ActivateMsgItemModel(new ActivateMsgItem()) { MsgID = "7e0", Data = "02 10 03", SendNum = "2" };
            var map = new BusIndexMapModel(new BusIndexMap { DevID = 3, ListCanBusIndex = new List<int> { 1, 2 } });

            // CanID shows the decimal text of 256, unlike BinMsgModel.ID, which is hex.
            Assert.Equal(new[] { "RS485", "256", "a.dbc" }, new[] { dbc.SendType, dbc.CanID, dbc.Path });
            Assert.True(join.IsJoinTypeSignal);
            // A new layout starts with eight items.
            Assert.Equal(8, layout.ListItem.Count);
            Assert.Equal(new[] { "BMS", Res.DataTypeSigned }, new[] { msg.Name, msg.DataType });
            // "7e0" is parsed as hex and shown in upper case.
            Assert.Equal(new[] { "7E0", "02 10 03", "2" }, new[] { act.MsgID, act.Data, act.SendNum });
            // The bus index list is joined with commas and no spaces.
            Assert.Equal(new[] { "3", "1,2" }, new[] { map.DevID, map.Can });
        }

        [Fact]
        public void BinMsgModel_Setters_WriteThroughToView()
        {
            var view = new BinMsgView(false);
            var row = new BinMsgModel(view) { Index = 4, IsSelect = true, Data = "AA", SendType = Res.SendTypeSingle, SendNum = "7", Interval = "50" };

            // SendTypeSingle is stored on the view as byte 1. Select, strData, SendNum and
            // Interval hold the row's values as given.
            Assert.Equal(new object[] { true, "AA", (byte)1, "7", "50" }, new object[] { view.Select, view.strData, view.SendType, view.SendNum, view.Interval });
            Assert.Equal(4, row.Index);
            Assert.True(row.IsSelect);
        }

        /// <summary>
        /// 0x7FF and 0x1ABCDEF print as 7FF and 1ABCDEF. Frame type 0 maps to the standard-frame
        /// text and 1 to the extended-frame text.
        /// </summary>
        [Theory]
        [InlineData((byte)0, 0x7FFu, "7FF")]
        [InlineData((byte)1, 0x1ABCDEFu, "1ABCDEF")]
        public void BinMsgModel_IdReadsAsHexAndFrameTypeAsText(byte frameType, uint id, string hex)
        {
            var row = new BinMsgModel(new BinMsgView(false) { ID = id, FrameType = frameType });

            Assert.Equal(hex, row.ID);
            Assert.Equal(frameType == 0 ? Res.StandardFrame : Res.ExtendedFrame, row.FrameType);
        }

        [Fact]
        public void BinMsgModel_FrameSendReadOnly_FollowsSendType()
        {
            var row = new BinMsgModel(new BinMsgView(false)) { SendType = Res.SendTypeSingle };
            Assert.True(row.FrameSendReadOnly);

            // A cyclic send unlocks the frame-send fields.
            row.SendType = Res.SendTypeCycle;
            Assert.False(row.FrameSendReadOnly);
            Assert.Equal(Res.SendTypeCycle, row.SendType);
        }

        [Fact]
        public void Clones_AreIndependentOfTheOriginal()
        {
            var can = new BinMsgModel(new BinMsgView(false) { strData = "01" });
            var rs485 = new Rs485BinMsgModel(new Rs485BinMsgView(false) { strReqData = "01" });
            var add = new DataAddModel(new DataAddView { Len = "1" });

            BinMsgModel canCopy = can.Clone();
            Rs485BinMsgModel rsCopy = rs485.Clone();
            DataAddModel addCopy = add.Clone();
            // The chained assignment edits only the copies, so the originals must keep "01" and
            // "1".
            canCopy.Data = rsCopy.Data = addCopy.Len = "2";

            // The CAN clone wraps a different view object, which is why edits to it do not reach
            // the original.
            Assert.NotSame(can.BinMsgView, canCopy.BinMsgView);
            Assert.Equal(new[] { "01", "01", "1" }, new[] { can.Data, rs485.Data, add.Len });
        }

        [Fact]
        public void Rs485BinMsgModel_EveryPropertyButName_WritesThrough()
        {
            var view = new Rs485BinMsgView(false);
            var row = new Rs485BinMsgModel(view)
            {
                Index = 2, IsSelect = true, Data = "01 03", ResHead = "01", ResTail = "FF", ResLen = "7",
                SendType = Res.SendTypeSingle, SendNum = "3", Interval = "200", DataType = Res.DataTypeFloat, InputType = Res.InputTypeAscii,
            };

            // Name is the one property left out of this write-through check.
            Assert.Equal(new object[] { true, "01 03", "01", "FF", "7", "3", "200" },
                new object[] { view.Select, view.strReqData, view.strResHead, view.strResTail, view.strResLen, view.SendNum, view.Interval });
            // SendType, DataType and InputType are stored on the view in coded form and read back
            // as text through its Get methods.
            Assert.Equal(new[] { Res.SendTypeSingle, Res.DataTypeFloat, Res.InputTypeAscii }, new[] { view.GetSendType(), view.GetDataType(), view.GetInputType() });
            Assert.Equal(2, row.Index);
        }

        /// <summary>
        /// StartByte plus Len may not go past 8. Start 6 allows at most 2, so Len 4 becomes 2, Len
        /// 2 stays 2, and an empty Len is left alone.
        /// </summary>
        [Theory]
        [InlineData("4", "6", "2")]
        [InlineData("2", "6", "2")]
        [InlineData("", "7", "")]
        public void DataAddModel_StartByte_ShortensLenPastEight(string len, string start, string expectedLen)
        {
            var row = new DataAddModel(new DataAddView { Len = len }) { StartByte = start };

            Assert.Equal(new[] { start, expectedLen }, new[] { row.DataAddView.StartByte, row.DataAddView.Len });
        }

        [Fact]
        public void DataAddModel_Setters_WriteThroughToView()
        {
            var view = new DataAddView();
            // The model is built only to run its setters, and every check reads the view.
            new DataAddModel(view) { Len = "3", Enable = Res.Enabled, Order = Res.OrderDecrement, DataFormat = Res.DataFormatMotorola };

            Assert.Equal(new[] { "3", Res.Enabled, Res.OrderDecrement, Res.DataFormatMotorola },
                new[] { view.Len, view.GetEnable(), view.GetOrder(), view.GetDataFormat() });
        }

        [Fact]
        public void UnknownTexts_LeaveValuesUnchanged()
        {
            var can = new BinMsgModel(new BinMsgView(false)) { SendType = Res.SendTypeSingle };
            var rs485 = new Rs485BinMsgModel(new Rs485BinMsgView(false)) { SendType = Res.SendTypeSingle, DataType = Res.DataTypeFloat, InputType = Res.InputTypeAscii };
            var add = new DataAddModel(new DataAddView()) { Enable = Res.Enabled, Order = Res.OrderDecrement, DataFormat = Res.DataFormatMotorola };
            var msg = new MessageViewModel(new MessaegView()) { DataType = Res.DataTypeFloat };
            var act = new ActivateMsgItemModel(new ActivateMsgItem()) { FrameType = Res.ExtendedFrame, SendType = Res.SendTypeSingle };

            // "?" matches none of the resource texts, so each setter keeps the value set in the
            // initializer.
            can.SendType = rs485.SendType = rs485.DataType = rs485.InputType = "?";
            add.Enable = add.Order = add.DataFormat = msg.DataType = act.FrameType = act.SendType = "?";

            Assert.Equal(new[] { Res.SendTypeSingle, Res.SendTypeSingle, Res.DataTypeFloat, Res.InputTypeAscii, Res.Enabled, Res.OrderDecrement, Res.DataFormatMotorola, Res.DataTypeFloat, Res.ExtendedFrame, Res.SendTypeSingle },
                new[] { can.SendType, rs485.SendType, rs485.DataType, rs485.InputType, add.Enable, add.Order, add.DataFormat, msg.DataType, act.FrameType, act.SendType });
        }

        [Theory]
        [InlineData(DBC.Type.CAN, "CAN")]
        [InlineData(DBC.Type.RS485, "RS485")]
        public void DBCModel_SendType_ReadsAsText(DBC.Type type, string text)
        {
            // The text shown is the enum name itself.
            Assert.Equal(text, new DBCModel(new DBC { sendType = type }).SendType);
        }

        [Theory]
        [InlineData("291", 291u)]
        [InlineData("12x", 5u)]
        public void DBCModel_CanId_ParsesTextAndBadTextKeepsTheID(string text, uint expected)
        {
            var dbc = new DBC { CanID = 5 };
            new DBCModel(dbc).CanID = text;

            // "291" parses to 291, while "12x" does not parse, so CanID keeps 5.
            Assert.Equal(expected, dbc.CanID);
        }

        [Fact]
        public void DBCModel_SetItem_RaisesRefresh()
        {
            var model = new DBCModel(new DBC());
            var names = new List<string>();
            model.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            // SetItem swaps the wrapped DBC and raises a change for each displayed property, then
            // RefreshTag, in that order.
            model.SetItem(new DBC { sendType = DBC.Type.RS485, CanID = 9, DBCFilePath = "b.dbc" });

            Assert.Equal(new[] { "SendType", "CanID", "Path", "RefreshTag" }, names);
            Assert.Equal(new[] { "RS485", "9", "b.dbc" }, new[] { model.SendType, model.CanID, model.Path });
        }

        [Fact]
        public void DBCJoinItemModel_JoinType_MapsTextClearsContentAndFlagsSignal()
        {
            var item = new DbcJoinItem { JoinType = DbcEnum.JoinTypes.Signal, JoinContent = "Volt" };
            var model = new DBCJoinItemModel(item);
            Assert.True(model.IsJoinTypeSignal);

            // Choosing a non-signal join type stores the enum on the item, clears JoinContent and
            // turns IsJoinTypeSignal off.
            model.JoinType = Res.JoinTypeConstant;

            Assert.Equal(DbcEnum.JoinTypes.Constant, item.JoinType);
            Assert.Equal(Res.JoinTypeConstant, model.JoinType);
            Assert.Equal(string.Empty, model.JoinContent);
            Assert.False(model.IsJoinTypeSignal);
        }

        [Fact]
        public void DbcSigLayoutModel_Reset_ClearsEachOfEightItems()
        {
            var layout = new DbcSigLayoutModel();
            foreach (DbcSigLayoutItemModel item in layout.ListItem)
            {
                item.ColorIndex = 3;
                // Sets every bool property of each item by reflection, so Reset is checked against
                // all of them.
                BoolProperties().ToList().ForEach(p => p.SetValue(item, true));
            }

            layout.Reset();

            // After Reset there are still eight distinct items, each at ColorIndex 0 with every
            // bool false.
            Assert.Equal(8, layout.ListItem.Distinct().Count());
            Assert.All(layout.ListItem, item => Assert.Equal(0, item.ColorIndex));
            Assert.All(layout.ListItem, item => Assert.DoesNotContain(BoolProperties(), p => (bool)p.GetValue(item)));
        }

        [Fact]
        public void ActivateMsgItemModel_ParsesHexAndIgnoresNonNumbers()
        {
            var model = new ActivateMsgItemModel(new ActivateMsgItem()) { MsgID = "1a2b", SendNum = "3", Interval = "20" };
            // "XYZ" is not hex, "many" is not a number and -1 is refused. MsgID, SendNum and
            // Interval therefore keep 1A2B, 3 and 20.
            model.MsgID = "XYZ";
            model.SendNum = "many";
            model.Interval = "-1";
            model.FrameType = Res.ExtendedFrame;
            model.SendType = Res.SendTypeSingle;

            Assert.Equal(new[] { "1A2B", "3", "20", Res.ExtendedFrame, Res.SendTypeSingle },
                new[] { model.MsgID, model.SendNum, model.Interval, model.FrameType, model.SendType });
        }

        [Fact]
        public void BusIndexMapModel_JoinsListsAndHandlesNoMap()
        {
            var map = new BusIndexMapModel(new BusIndexMap { DevID = 1, UnitIDDisplay = 2, ChlIDDisplay = 3, ListCanBusIndex = new List<int> { 1, 3 }, ListRs485BusIndex = new List<int> { 2 }, ListMsgChl = new List<int> { 4, 5, 6 } });
            // A null map gives null for the numeric fields and empty text for the lists.
            var none = new BusIndexMapModel(null);

            Assert.Equal(new[] { "1", "2", "3", "1,3", "2", "4,5,6" }, new[] { map.DevID, map.UintID, map.ChlID, map.Can, map.Rs485, map.MsgChl });
            Assert.Equal(new[] { null, null, null, "", "", "" }, new[] { none.DevID, none.UintID, none.ChlID, none.Can, none.Rs485, none.MsgChl });
        }

        [Fact]
        public void Setter_RaisesPropertyChangedOnceAndNotForSameValue()
        {
            var row = new MessageViewModel(new MessaegView());
            var names = new List<string>();
            row.PropertyChanged += (s, e) => names.Add(e.PropertyName);

            row.Name = "A";
            // Setting the same value a second time raises nothing, so only one Name change is
            // recorded.
            row.Name = "A";

            Assert.Equal(new[] { "Name" }, names);
        }

        /// <summary>
        /// Used by the reset test: returns every bool property of a layout item, found by
        /// reflection.
        /// </summary>
        private static IEnumerable<System.Reflection.PropertyInfo> BoolProperties()
        {
            return typeof(DbcSigLayoutItemModel).GetProperties().Where(p => p.PropertyType == typeof(bool));
        }
    }
}
