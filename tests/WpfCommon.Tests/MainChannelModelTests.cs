/*
 * Exercises MainChannelModel, the row of the channel list, against the MySQL test server reached
 * through Db. Each test builds a Channel, sets RuntimeData.CurrClient for a server version, writes
 * fixture rows where needed, then calls RefreshData or a lookup method and reads the formatted
 * properties. v10 lookups read the bts test row and a per-test step table. v9 lookups read
 * test_note and barcode_current, and nine-series clients read bts9 step variables and runtime
 * values. The global client and config are saved on construction and restored in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Common;
using Network;
using WpfCommon.Models;
using Xunit;
using Res = Common.Resource.Resource;

namespace WpfCommon.Tests
{
    /// <summary>The channel list row (job 13): RefreshData and the lookups behind it.</summary>
    public class MainChannelModelTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so these capture the global state
        /// before the constructor replaces it.
        /// </summary>
        private readonly IClient _savedClient = RuntimeData.CurrClient;
        private readonly SysConfigParam _savedConfig = RuntimeData.SysConfig;

        public MainChannelModelTests()
        {
            // The invariant culture fixes the decimal point in expected strings such as "3.5000",
            // so the assertions do not depend on the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // A fresh SysConfigParam gives each test default units, and Dispose puts the saved one
            // back.
            RuntimeData.SysConfig = new SysConfigParam();
        }

        public void Dispose()
        {
            RuntimeData.CurrClient = _savedClient;
            RuntimeData.SysConfig = _savedConfig;
        }

        /// <summary>
        /// Turns every column flag on by reflection so that RefreshData fills every column. Each
        /// public property must accept a bool for SetValue to succeed.
        /// </summary>
        private static ListViewParamVisible AllColumns()
        {
            var visible = new ListViewParamVisible();
            foreach (var property in typeof(ListViewParamVisible).GetProperties())
            {
                property.SetValue(visible, true);
            }
            return visible;
        }

        /// <summary>
        /// Builds an online idle channel with a fresh DevID from Db.NextID, so its fixture rows do
        /// not collide with those of another test. Cycle 2 and StepID 4 show as CycleNum 3 and
        /// StepNum 4.
        /// </summary>
        private static Channel IdleChannel(DevType.type devType, uint testID)
        {
            return new Channel
            {
                SvrIP = Db.Host, DevType = devType, DevID = (ushort)Db.NextID(), UnitID = 0, ChlID = 1, TestID = testID,
                IsOnline = true, IsXwjOnline = true, IsAuxOnline = true, WorkTypee = WorkType.type.Idle, Cycle = 2, StepID = 4,
                CurrStepRange = 5000, ListStepRange = new List<float> { 500, 5000 },
            };
        }

        [Fact]
        public void Job13_PlainChannelRow_IsFilledFromTheChannelAndTheServer()
        {
            RuntimeData.CurrClient = Db.Client(SvrVersionType.v10);
            Channel chl = IdleChannel(DevType.type.BTS2, 7);
            chl.Volt = 3.5; chl.Curr = -1.25; chl.Cap = 2.0; chl.Eng = 7.4; chl.TestTime = 61000;
            chl.ListAuxChl.Add(new AuxChl { AuxID = 1, ChlType = ChlType.type.AuxVolt, VoltF = 3.3 });
            chl.ListAuxChl.Add(new AuxChl { AuxID = 1, ChlType = ChlType.type.AuxTemp, Temp = 25 });
            chl.ListChannelTagID.Add(11);
            // The suffix is stored in the test row's step_table_suffix, and the model uses it to
            // find the cap_step83 table created for this test.
            string suffix = "_t" + chl.DevUid;
            Db.Exec("bts", "REPLACE INTO test (dev_uid,unit_id,chl_id,test_id,start_time,end_time,battery_code,step_name,remark,custom_file_name,battery_mass,rate_type,step_table_suffix)" +
                " VALUES (@p0,0,1,7,'2026-01-02 03:04:05','2026-01-02 05:00:00','BC-01','cc.xml','first run # note','Cycle life','2',1,@p1)", chl.DevUid, suffix);
            Db.Exec("bts", "CREATE TABLE IF NOT EXISTS cap_step83" + suffix + " LIKE cap_step");
            // There are two rows, with seq_id 2 and seq_id 1. OpenVolt reads 3.6100, the value of
            // seq_id 1.
            Db.Exec("bts", "REPLACE INTO cap_step83" + suffix + " (dev_uid,unit_id,chl_id,test_id,seq_id,test_vol) VALUES (@p0,1,1,7,2,3.7),(@p0,1,1,7,1,3.61)", chl.DevUid);
            // TestID 7 matches the fixture rows. With TestID left at 0, the row is treated as
            // having no test, as the lock test shows.
            var model = new MainChannelModel(chl) { TestID = 7 };
            var tags = new List<ChannelTag> { new ChannelTag { ID = 11, Name = "mine" }, new ChannelTag { ID = 12, Name = "other" } };

            // The mass text "2" reads as "2 g" here, before RefreshData, and as "2.00g" in
            // BatteryMass afterwards.
            Assert.Equal("2 g", model.GetBatteryMass());
            model.RefreshData(DisplayItemType.List, AllColumns(), tags);

            Assert.Equal(new object[] { WorkType.Text(WorkType.type.Idle), true, 3u, 4u }, new object[] { model.Status, model.IsOnline, model.CycleNum, model.StepNum });
            // Measured values are formatted to four decimals, and a TestTime of 61000 ms shows as
            // 00:01:01.
            Assert.Equal(new[] { "3.5000", "-1.2500", "2.0000", "7.4000", "00:01:01" }, new[] { model.Volt, model.Curr, model.Cap, model.Eng, model.StepTime });
            // Start and end times are reformatted to yyyy.MM.dd HH:mm:ss, and StartDate and
            // EndDate hold only the date part.
            Assert.Equal(new[] { "2026.01.02 03:04:05", "2026.01.02", "2026.01.02 05:00:00", "2026.01.02" }, new[] { model.StartTime, model.StartDate, model.EndTime, model.EndDate });
            Assert.True(model.FreeTimeMilliSeconds > 0);
            Assert.False(string.IsNullOrEmpty(model.FreeTime));
            // A CapRate of 1000 matches the mA_g cases below: Cap 2.0 × 1000 / 2 g. Only the
            // trimmed part of the remark before '#' remains.
            Assert.Equal(new[] { "BC-01", "Cycle life", "cc.xml", "3.6100", "1000", "first run", "3.3000", "25.0", "5.0000" },
                new[] { model.BarCode, model.TestName, model.StepFileName, model.OpenVolt, model.CapRate, model.ChlRemark, model.AuxVolt, model.AuxTemp, model.CurrStepRange });
            Assert.Equal(1000, model.CapRateInt);
            Assert.Equal("2.00g", model.BatteryMass);
            // Only tag 11 is in ListChannelTagID, so of the two tags passed in, only "mine" is
            // kept.
            Assert.Equal("mine", model.ListChannelTag.Single().Name);
        }

        [Fact]
        public void ServerBeforeV10_ReadsTestNoteBarcodeCurrentAndGbkNames()
        {
            RuntimeData.CurrClient = Db.Client(SvrVersionType.v9);
            Channel chl = IdleChannel(DevType.type.BTS2, 8);
            // Builds a string whose chars are the code page 936 bytes of the name, so the row
            // holds raw GBK. StepFileName must come back decoded.
            string gbkName = new string(System.Text.Encoding.GetEncoding(936).GetBytes("工步").Select(b => (char)b).ToArray());
            // There are two test_note rows, and the step name asserted below is the one from
            // pair_id 2, not "old".
            Db.Exec("bts", "REPLACE INTO test_note (dev_uid,unit_id,chl_id,test_id,pair_id,step_name) VALUES (@p0,0,1,8,1,'old'),(@p0,0,1,8,2,@p1)", chl.DevUid, gbkName);
            // The barcode is stored in the form StrChg.UnicodeToUtf8Str produces, and GetBarcode
            // must return the plain text.
            Db.Exec("bts", "REPLACE INTO barcode_current (dev_uid,unit_id,chl_id,test_id,battery_code) VALUES (@p0,0,1,8,@p1)", chl.DevUid, StrChg.UnicodeToUtf8Str("条码7"));
            // This row has chl_id and test_id 0, unlike the v10 step table, yet GetOpenVolt(8,
            // ...) still reads 3.25 from it.
            Db.Exec("bts", "REPLACE INTO cap_step83 (dev_uid,unit_id,chl_id,test_id,seq_id,test_vol) VALUES (@p0,1,0,0,1,3.25)", chl.DevUid);
            var model = new MainChannelModel(chl) { TestID = 8 };

            model.GetBarcode(8);
            Assert.Equal("条码7", model.BarCode);
            Assert.Equal("3.2500", model.GetOpenVolt(8, RuntimeData.SysConfig.SysUnit));
            model.RefreshData(DisplayItemType.List, new ListViewParamVisible { ListShowStepFileName = true }, null);
            Assert.Equal("工步", model.StepFileName);
        }

        [Fact]
        public void Job13_NineSeriesRow_UsesStepVariablesRuntimeValuesAndTheNineSeriesDatabase()
        {
            // The second argument makes Db.Client create a Client9, whose ListAuxChl links aux
            // channels to main channels.
            var client = (Client9)Db.Client(SvrVersionType.v9S, true);
            RuntimeData.CurrClient = client;
            ulong nuid = (ulong)Db.NextID();
            Channel chl = IdleChannel(DevType.type.BTS9S, 9);
            // RealChlID 2 is the chl_id used in the bts9 rows, and ChlID 5 is the number the aux
            // channel's AuxMapChlID points at. bRequery asks for the lookups, and RefreshData
            // clears it.
            chl.Zwj.Nuid = nuid; chl.RealChlID = 2; chl.ChlID = 5; chl.bRequery = true;
            // There is one value per Variable row in var_index order; the Constant at index 0 has
            // none. 1500 in the CAP_3 unit shows as 1.5000, 3661 s as 01:01:01, and 3300 mV as
            // 3.3000.
            chl.ListRtValue9 = new List<double> { 1500, 5.5, 3661, 3300, 25 };
            // This aux channel has ChlID 3 and the same NUID, and it maps to main channel 5. That
            // is why the aux_id 3 variables V3 and T3 feed AuxVolt and AuxTemp.
            client.ListAuxChl.Add(new Channel { Zwj = new Zwj { Nuid = nuid }, ChlID = 3, AuxMapChlID = 5 });
            string insertVar = "REPLACE INTO step_var (nuid,chl_id,test_id,var_index,name,var_type,buildin_type,unit,aux_id) VALUES (@p0,2,9,@p1,@p2,@p3,@p4,@p5,@p6)";
            Db.Exec("bts9", insertVar, nuid, 0, "limit", VarItem.Types.Constant, VarBuildIn.Type.None, Unit.UnitIndex.VOL_V, 0);
            Db.Exec("bts9", insertVar, nuid, 1, "Cap", VarItem.Types.Variable, VarBuildIn.Type.Cap, Unit.UnitIndex.CAP_3, 0);
            Db.Exec("bts9", insertVar, nuid, 2, "Eng", VarItem.Types.Variable, VarBuildIn.Type.Eng, Unit.UnitIndex.ENG_Wh, 0);
            Db.Exec("bts9", insertVar, nuid, 3, "Total", VarItem.Types.Variable, VarBuildIn.Type.TotalTime, Unit.UnitIndex.TIME_s, 0);
            Db.Exec("bts9", insertVar, nuid, 4, "V3", VarItem.Types.Variable, VarBuildIn.Type.AuxV, Unit.UnitIndex.VOL_mV, 3);
            Db.Exec("bts9", insertVar, nuid, 5, "T3", VarItem.Types.Variable, VarBuildIn.Type.Temper, Unit.UnitIndex.TEMP_C, 3);
            Db.Exec("bts9", "REPLACE INTO test (nuid,chl_id,test_id,start_time,end_time,barcode,step_name) VALUES (@p0,2,9,'2026-03-01 08:00:00','2026-03-01 09:30:00','B9','s9.step')", nuid);
            var model = new MainChannelModel(chl) { TestID = 9 };

            model.RefreshData(DisplayItemType.List, AllColumns(), null);

            Assert.False(chl.bRequery);
            Assert.Equal(new[] { "1.5000", "5.5000", "01:01:01", "3.3000", "25.0" }, new[] { model.Cap, model.Eng, model.TotalTime, model.AuxVolt, model.AuxTemp });
            Assert.Equal(new[] { "2026.03.01 08:00:00", "2026.03.01 09:30:00", "B9", "s9.step" }, new[] { model.StartTime, model.EndTime, model.BarCode, model.StepFileName });
            // The nine-series fixture holds no mass, open voltage or remark, so these come back as
            // empty or "0".
            Assert.Equal(new[] { "", "0", "" }, new[] { model.CapRate, model.OpenVolt, model.ChlRemark });
        }

        /// <summary>
        /// In these cases, a working channel shows its step type. A line status wins over Idle and
        /// over the beep flag. VoiceLightState 1 on a paused channel shows Beep, and a
        /// ReservePauseTimeOut shows the timeout text. An offline channel shows Offline whatever
        /// its work type.
        /// </summary>
        [Theory]
        [InlineData(true, WorkType.type.Working, "", 0, 0, "CC charge")]
        [InlineData(true, WorkType.type.Idle, "Line fault", 1, 0, "Line fault")]
        [InlineData(true, WorkType.type.Pause, "", 1, 0, "Beep")]
        [InlineData(true, WorkType.type.ReservePause, "", 0, 5, "Reserved pause timed out")]
        [InlineData(true, WorkType.type.End, "", 0, 0, "Finished")]
        [InlineData(false, WorkType.type.Working, "", 0, 0, "Offline")]
        public void Status_FollowsRunningLineBeepTimeoutWorkTypeAndOffline(bool online, WorkType.type work, string line, int voiceLight, int timeOut, string expected)
        {
            Channel chl = IdleChannel(DevType.type.BTS2, 0);
            chl.IsOnline = online; chl.WorkTypee = work; chl.StepType = StepType.type.CC_Chg;
            chl.AutoLineStatus = line; chl.VoiceLightState = voiceLight; chl.ReservePauseTimeOut = timeOut;
            var model = new MainChannelModel(chl);

            model.RefreshData(DisplayItemType.List, AllColumns(), null);

            Assert.Equal(expected, model.Status);
            // RefreshData clears the channel's AutoLineStatus once it is working, and otherwise
            // leaves it as set.
            Assert.Equal(work == WorkType.type.Working ? "" : line, chl.AutoLineStatus);
        }

        [Fact]
        public void WithoutTest_OnlyStatusLockCycleAndStepChange_AndLockReasonNeedsAUser()
        {
            Channel chl = IdleChannel(DevType.type.BTS2, 0);
            chl.Locked = true;
            chl.LockInfo = new LockInfo { UserName = "", LockReason = "calibration" };
            // TestID stays 0, so RefreshData updates only status, lock, cycle and step. Volt and
            // StartTime stay null.
            var model = new MainChannelModel(chl);

            model.RefreshData(DisplayItemType.List, AllColumns(), null);

            Assert.Equal(new object[] { true, "calibration", 3u, null, null }, new object[] { model.IsLocked, model.LockMsg, model.CycleNum, model.Volt, model.StartTime });
            // GetLockReason returns the reason only while the channel is locked and LockInfo names
            // a user.
            Assert.Equal("", model.GetLockReason());
            chl.LockInfo.UserName = "operator";
            Assert.Equal("calibration", model.GetLockReason());
            chl.Locked = false;
            Assert.Equal("", model.GetLockReason());
        }

        [Fact]
        public void InitialPass_FillsChannelValuesButMakesNoLookup()
        {
            RuntimeData.CurrClient = Db.Client(SvrVersionType.v10);
            Channel chl = IdleChannel(DevType.type.BTS2, 3);
            chl.Volt = 4.2;
            Db.Exec("bts", "REPLACE INTO test (dev_uid,unit_id,chl_id,test_id,start_time,battery_code) VALUES (@p0,0,1,3,'2026-01-01 00:00:00','X')", chl.DevUid);
            var model = new MainChannelModel(chl) { TestID = 3 };

            // With bInit set, values are read from the channel only, so StartTime stays null even
            // though a test row exists.
            model.RefreshData(DisplayItemType.List, AllColumns(), null, bInit: true);

            Assert.Equal("4.2000", model.Volt);
            Assert.Equal(new object[] { null, "", null, false }, new object[] { model.StartTime, model.BarCode, model.EndTime, model.HaveEndTime });
        }

        [Fact]
        public void BarcodeAndStepName_StopAskingAfterMoreThanMaxQueryCountMisses()
        {
            RuntimeData.CurrClient = Db.Client(SvrVersionType.v10);
            // MAX_QUERY_COUNT is static, so it is restored in finally to keep other tests at the
            // usual limit.
            int saved = MainChannelModel.MAX_QUERY_COUNT;
            MainChannelModel.MAX_QUERY_COUNT = 2;
            try
            {
                var model = new MainChannelModel(IdleChannel(DevType.type.BTS2, 404)) { TestID = 404 };
                var stepNameOnly = new ListViewParamVisible { ListShowStepFileName = true };
                // No test row exists for TestID 404, so both passes miss and each count reaches 2,
                // which is not yet over the limit.
                for (int i = 0; i < 2; i++)
                {
                    model.GetBarcode(404);
                    model.RefreshData(DisplayItemType.List, stepNameOnly, null);
                }
                Assert.Equal(new object[] { false, 2, false, 2 }, new object[] { model.HaveBarcode, model.QueryBarcodeCount, model.HaveStepName, model.QueryStepNameCount });
                // The third miss goes over the limit. The model then marks barcode and step name
                // as found and resets both counts to 0, so it stops querying.
                model.GetBarcode(404);
                model.RefreshData(DisplayItemType.List, stepNameOnly, null);
                Assert.Equal(new object[] { true, 0, true, 0 }, new object[] { model.HaveBarcode, model.QueryBarcodeCount, model.HaveStepName, model.QueryStepNameCount });
            }
            finally
            {
                MainChannelModel.MAX_QUERY_COUNT = saved;
            }
        }

        [Fact]
        public void ReservePauseTime_GivesTheEndTimeWithoutTheDatabase()
        {
            Channel chl = IdleChannel(DevType.type.PLUS2, 5);
            // With EnableFreeTime on the device, a paused channel's end time comes from
            // ReservePauseTime in seconds. 86400 shows as one day past the Unix epoch.
            chl.WorkTypee = WorkType.type.Pause; chl.Dev = new Dev { EnableFreeTime = true }; chl.ReservePauseTime = 86400;
            // The server name cannot be reached, so the values asserted here must come from the
            // channel alone.
            chl.SvrIP = "db.invalid";
            var model = new MainChannelModel(chl) { TestID = 5 };
            var endTimeOnly = new ListViewParamVisible { ListShowEndTime = true };

            model.RefreshData(DisplayItemType.List, endTimeOnly, null);
            Assert.Equal(new object[] { "1970.01.02 00:00:00", "1970.01.02", true }, new object[] { model.EndTime, model.EndDate, model.HaveEndTime });

            // Running again clears the end time; the next pause looks it up anew.
            chl.WorkTypee = WorkType.type.Working;
            model.RefreshData(DisplayItemType.List, endTimeOnly, null);
            Assert.Equal("", model.EndTime);
            chl.WorkTypee = WorkType.type.Pause; chl.ReservePauseTime = 2 * 86400;
            model.RefreshData(DisplayItemType.List, endTimeOnly, null);
            Assert.Equal("1970.01.03 00:00:00", model.EndTime);
        }

        /// <summary>
        /// All cases use Cap 1.5. mA_g gives 1.5 × 1000 / 3 = 500, mA_m2 gives 1.5 × 1000 / 0.5 =
        /// 3000.00 with two decimals, and mA_J gives 1.5 × 1000 / 2000 = 0.75. Rate type C gives 0,
        /// and a zero or empty mass gives empty text.
        /// </summary>
        [Theory]
        [InlineData(Step.RateType.mA_g, "3", "500")]
        [InlineData(Step.RateType.mA_m2, "0.5", "3000.00")]
        [InlineData(Step.RateType.mA_J, "2000", "0.75")]
        [InlineData(Step.RateType.C, "3", "0")]
        [InlineData(Step.RateType.mA_g, "0", "")]
        [InlineData(Step.RateType.mA_g, "", "")]
        public void CapRate_DependsOnRateTypeAndNeedsAMass(Step.RateType rateType, string mass, string expected)
        {
            Channel chl = IdleChannel(DevType.type.BTS2, 1);
            chl.Cap = 1.5;
            var model = new MainChannelModel(chl) { BatteryMassValue = mass, RateType = rateType };

            Assert.Equal(expected, model.GetCapRate(RuntimeData.SysConfig.SysUnit));
        }

        [Fact]
        public void FreeTime_IsZeroForAnEndTimeAheadOrUnreadable()
        {
            var model = new MainChannelModel(IdleChannel(DevType.type.BTS2, 1));
            // EndTime is parsed in the yyyy.MM.dd HH:mm:ss form, and the elapsed time since it is
            // returned. Two minutes back is about 120000 ms, and the range allows for run time.
            model.EndTime = DateTime.Now.AddMinutes(-2).ToString("yyyy.MM.dd HH:mm:ss");
            Assert.InRange(model.GetFreeTimeMilliseconds(), 110000, 130000);
            // An end time in the future, or text that cannot be parsed, gives 0 rather than a
            // negative value or an exception.
            model.EndTime = DateTime.Now.AddHours(1).ToString("yyyy.MM.dd HH:mm:ss");
            Assert.Equal(0, model.GetFreeTimeMilliseconds());
            model.EndTime = "never";
            Assert.Equal(0, model.GetFreeTimeMilliseconds());
        }
    }
}
