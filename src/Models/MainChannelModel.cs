/*
 * Wraps one Channel as a row model for a list display and turns its raw readings and database
 * records into display text. RefreshData is the entry point: it syncs the channel's tags, status,
 * lock and cycle/step fields, stops when TestID is 0, and otherwise calls LoadIdleParams for
 * idle-like work states and then LoadMainParams for every state. Values that need a database or
 * file lookup (start and end time, barcode, test name, step file name) are fetched once and cached
 * behind Have* flags. The barcode and step-name lookups also count empty results and give up after
 * MAX_QUERY_COUNT. Devices for which DevType.Is9S() is true take separate paths through
 * MySqlHelper9 and the channel's ChlRtParam9 runtime layout. The bInit argument skips the
 * lookup-backed columns, while live values are still formatted.
 */
using Common;
using Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace WpfCommon.Models
{
    public partial class MainChannelModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by the constructor and never replaced. It stays null when the model is built
        /// from a null channel, and IsValid then reports false.
        /// </summary>
        public Channel Channel { get; }
        public int Index { get; set; }
        public bool IsValid { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Written by RefreshData as Channel.Cycle plus one, so a channel cycle of 0 shows as 1.
        /// </summary>
        public uint CycleNum { get; set; }
        public uint StepNum { get; set; }
        public bool IsOnline { get; set; }
        public bool IsLocked { get; set; }
        public string LockMsg { get; set; }
        public int UnitID { get; set; }
        public ushort DevID { get; set; }
        public int XwjID { get; set; }
        public int ChlID { get; set; }
        public string ChlRemark { get; set; } = string.Empty;
        public string BarCode { get; set; } = string.Empty;
        /// <summary>
        /// Marks the barcode lookup as finished, whether a barcode was found or the lookup gave up.
        /// Any change of the flag resets QueryBarcodeCount, so a later retry sequence starts from
        /// zero.
        /// </summary>
        public bool HaveBarcode
        {
            get { return _haveBarcode; }
            set
            {
                if (_haveBarcode == value) { return; }
                _haveBarcode = value;
                QueryBarcodeCount = 0;
            }
        }
        bool _haveBarcode = false;
        /// <summary>
        /// Counts empty barcode query results. GetBarcode gives up once this exceeds
        /// MAX_QUERY_COUNT; with the default of 100 that is the 101st empty result.
        /// </summary>
        public int QueryBarcodeCount { get; set; } = 0;
        public string Status { get; set; }
        public string LockReason { get; set; }
        public int StatusIndex { get; set; }
        public List<MainChannelModel> ParallelChls { get; set; }
        //!<---并联通道
        //! list上显示的部分：
        public string Volt { get; set; }
        public string Curr { get; set; }
        public string Cap { get; set; }
        public string CCap { get; set; }
        public string DCap { get; set; }
        public string Eng { get; set; }
        public string CEng { get; set; }
        public string DEng { get; set; }
        public string StepTime { get; set; }
        public string TotalTime { get; set; }
        public string ModeSwitch { get; set; }
        /// <summary>
        /// Date part of StartTime, taken in LoadMainParams only after StartTime parses as a
        /// DateTime.
        /// </summary>
        public string StartDate { get; set; }
        /// <summary>
        /// Holds "yyyy.MM.dd HH:mm:ss" text written by RefreshStartTime.
        /// </summary>
        public string StartTime { get; set; }
        public bool HaveStartTime
        {
            get { return _haveStartTime; }
            set
            {
                if (_haveStartTime == value) { return; }
                _haveStartTime = value;
                QueryStartTimeCount = 0;
            }
        }
        bool _haveStartTime = false;
        public int QueryStartTimeCount { get; set; } = 0;
        public string Pow { get; set; }
        /// <summary>
        /// Set once RefreshStepFileName has a name or has seen more than MAX_QUERY_COUNT empty
        /// results. Changing it clears QueryStepNameCount.
        /// </summary>
        public bool HaveStepName
        {
            get { return _haveStepName; }
            set
            {
                if (_haveStepName == value) { return; }
                _haveStepName = value;
                QueryStepNameCount = 0;
            }
        }
        bool _haveStepName = false;
        public int QueryStepNameCount { get; set; } = 0;
        public string StepFileName { get; set; }
        public bool HaveBatteryMass
        {
            get { return _haveBatteryMass; }
            set
            {
                if (_haveBatteryMass == value) { return; }
                _haveBatteryMass = value;
                QueryBatteryMassCount = 0;
            }
        }
        bool _haveBatteryMass = false;
        public int QueryBatteryMassCount { get; set; } = 0;
        /// <summary>
        /// Raw battery mass text in base units, as stored on the step. GetBatteryMass fills it
        /// together with RateType, and GetCapRate parses it as a double.
        /// </summary>
        public string BatteryMassValue
        {
            get { return _batteryMassValue; }
            set
            {
                if (string.Equals(_batteryMassValue, value))
                {
                    return;
                }
                this._batteryMassValue = value;
            }
        }
        string _batteryMassValue;
        /// <summary>
        /// Converts BatteryMassValue to the display unit chosen by RateType and formats it with two
        /// decimals, with the unit text appended without a space. An empty or whitespace value
        /// yields an empty string.
        /// </summary>
        public string BatteryMass
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.BatteryMassValue))
                {
                    return string.Empty;
                }
                else
                {
                    Unit.UnitIndex dispUnitIndex = Step.GetBatteryMassUnit(this.RateType);
                    string strValue = SystemUnit.ToDisplayValue(BatteryMassValue, dispUnitIndex).ToString("f2");
                    string strUnit = Unit.GetUnit(dispUnitIndex);
                    return strValue + strUnit;
                }
            }
        }
        /// <summary>
        /// Cached by GetBatteryMass along with BatteryMassValue. GetCapRate picks its branch by
        /// comparing this value with &lt;= against successive enum members, so the enum order
        /// matters.
        /// </summary>
        public Step.RateType RateType
        {
            get { return _rateType; }
            set
            {
                if (_rateType == value) { return; }
                _rateType = value;
            }
        }
        Step.RateType _rateType;
        public string CapRate
        {
            get { return _capRate; }
            set
            {
                if (string.Equals(_capRate, value)) { return; }
                _capRate = value;
            }
        }
        string _capRate;
        /// <summary>
        /// Follows CapRate only when CapRate parses as an integer. A value such as "12.50" fails
        /// int.TryParse and leaves the previous number in place.
        /// </summary>
        public int CapRateInt
        {
            get { return _capRateInt; }
            set
            {
                if (_capRateInt == value) { return; }
                _capRateInt = value;
            }
        }
        int _capRateInt = 0;
        public string OpenVolt
        {
            get { return _openVolt; }
            set
            {
                if (string.Equals(_openVolt, value)) { return; }
                _openVolt = value;
            }
        }
        string _openVolt;
        /// <summary>
        /// Keeps the last OpenVolt text that parsed as a double. A failed parse leaves it
        /// unchanged.
        /// </summary>
        public double OpenVoltDouble
        {
            get { return _openVoltDouble; }
            set
            {
                if (_openVoltDouble == value) { return; }
                _openVoltDouble = value;
            }
        }
        double _openVoltDouble = 0;
        public bool HaveOpenVolt
        {
            get { return _haveOpenVolt; }
            set
            {
                if (_haveOpenVolt == value) { return; }
                _haveOpenVolt = value;
            }
        }
        bool _haveOpenVolt = false;
        public string AuxVolt
        {
            get { return _auxVolt; }
            set
            {
                if (string.Equals(_auxVolt, value)) { return; }
                _auxVolt = value;
            }
        }
        string _auxVolt;
        public string AuxTemp
        {
            get { return _auxTemp; }
            set
            {
                if (string.Equals(_auxTemp, value)) { return; }
                _auxTemp = value;
            }
        }
        string _auxTemp;
        public string CurrStepRange
        {
            get { return _currStepRange; }
            set
            {
                if (string.Equals(_currStepRange, value)) { return; }
                _currStepRange = value;
            }
        }
        string _currStepRange;
        /// <summary>
        /// Set by RefreshData: true for the Idle, Pause, Error, End, CapBreak, ReservePause and
        /// OpenVoc work types, and false for any other. The private setter leaves that decision to
        /// the refresh alone.
        /// </summary>
        public bool IsIdleStatus
        {
            get { return _isIdleStatus; }
            private set
            {
                if (_isIdleStatus == value) { return; }
                _isIdleStatus = value;
            }
        }
        bool _isIdleStatus = false;
        public string EndVoltUnit
        {
            get { return _endVoltUnit; }
            private set
            {
                if (string.Equals(_endVoltUnit, value)) { return; }
                _endVoltUnit = value;
            }
        }
        string _endVoltUnit;
        /// <summary>
        /// Date part of EndTime, split off on a space in LoadIdleParams. It is only updated when
        /// the split yields exactly two parts: "yyyy.MM.dd HH:mm:ss" gives the "yyyy.MM.dd" part.
        /// </summary>
        public string EndDate
        {
            get { return _endDate; }
            private set
            {
                if (string.Equals(_endDate, value)) { return; }
                _endDate = value;
            }
        }
        string _endDate;
        /// <summary>
        /// RefreshEndTime fills this, RefreshData clears it when the channel leaves the idle-like
        /// states, and GetFreeTimeMilliseconds parses it back into a DateTime.
        /// </summary>
        public string EndTime
        {
            get { return _endTime; }
            set
            {
                if (string.Equals(_endTime, value)) { return; }
                _endTime = value;
            }
        }
        string _endTime;
        public string FreeTime
        {
            get { return _freeTime; }
            set
            {
                if (string.Equals(_freeTime, value)) { return; }
                _freeTime = value;
            }
        }
        string _freeTime;
        /// <summary>
        /// Milliseconds elapsed since EndTime, floored at 0. FreeTime holds its formatted text and
        /// is only rewritten while this value is positive.
        /// </summary>
        public double FreeTimeMilliSeconds
        {
            get { return _freeTimeMilliSeconds; }
            set
            {
                if (_freeTimeMilliSeconds == value) { return; }
                _freeTimeMilliSeconds = value;
            }
        }
        double _freeTimeMilliSeconds = 0;
        /// <summary>
        /// True once RefreshEndTime has either found an end time or logged a failure, which stops
        /// further lookups. RefreshData resets it whenever the channel is outside the idle-like
        /// states.
        /// </summary>
        public bool HaveEndTime
        {
            get { return _haveEndTime; }
            set
            {
                if (_haveEndTime == value) { return; }
                _haveEndTime = value;
            }
        }
        bool _haveEndTime = false;
        public bool HideAuxDefaultInLarge
        {
            get { return _hideAuxDefaultInLarge; }
            set
            {
                if (_hideAuxDefaultInLarge == value) { return; }
                _hideAuxDefaultInLarge = value;
            }
        }
        bool _hideAuxDefaultInLarge = false;
        /// <summary>
        /// Set by GetTestName when backup parameters are found; after that GetTestName returns the
        /// cached TestName. Changing the flag clears QueryTestNameCount.
        /// </summary>
        public bool HaveTestName
        {
            get { return _haveTestName; }
            set
            {
                if (_haveTestName == value) { return; }
                _haveTestName = value;
                QueryTestNameCount = 0;
            }
        }
        bool _haveTestName = false;
        /// <summary>
        /// When 0, RefreshData stops right after the status fields and LoadRemark does nothing.
        /// Otherwise it is the test id passed to the per-test lookups in LoadMainParams.
        /// </summary>
        public uint TestID
        {
            get { return _testID; }
            set
            {
                if (_testID == value) { return; }
                _testID = value;
            }
        }
        uint _testID = 0;
        public int QueryTestNameCount
        {
            get { return _queryTestNameCount; }
            set
            {
                if (_queryTestNameCount == value) { return; }
                _queryTestNameCount = value;
            }
        }
        int _queryTestNameCount = 0;
        public string TestName
        {
            get { return _testName; }
            set
            {
                if (string.Equals(_testName, value)) { return; }
                _testName = value;
            }
        }
        string _testName;

        /// <summary>
        /// Tags shown for this channel. RefreshData edits this collection in place rather than
        /// replacing it, so anything bound to it keeps the same instance.
        /// </summary>
        ThreadSafeObservableCollection<ChannelTag> listChannelTag = new ThreadSafeObservableCollection<ChannelTag>();
        public ThreadSafeObservableCollection<ChannelTag> ListChannelTag
        {
            get { return listChannelTag; }
            set
            {
                if (Equals(listChannelTag, value))
                {
                    return;
                }
                this.listChannelTag = value;
            }
        }
        /// <summary>
        /// A null channel produces a model with IsValid false and Channel left null. A non-null
        /// channel is kept for the life of the model, because Channel has no setter.
        /// </summary>
        public MainChannelModel(Channel channel)
        {
            if (channel != null)
            {
                this.Channel = channel;
                this.IsValid = true;
            }
            else
            {
                this.IsValid = false;
            }
        }

        /// <summary>
        /// Refreshes the row in a fixed order: tags, then status, online, lock, cycle and step from
        /// Channel. It returns early when TestID is 0. Idle-like work types load end and free time
        /// first, and LoadMainParams then runs for every work type. bInit true skips the
        /// database-backed lookups inside both loaders.
        /// </summary>
        public void RefreshData(DisplayItemType displayType, ListViewParamVisible listVisible, List<ChannelTag> listChannelTag, bool bInit = false)
        {
            if (listChannelTag != null)
            {
                // Picks from the caller's full tag list the tags whose ID this channel references.
                // A null argument leaves the current tags untouched.
                List<ChannelTag> ListThisChlTag = listChannelTag.Where(item => Channel.ListChannelTagID.Contains(item.ID)).ToList();
                // Walks backwards so that RemoveAt does not shift the indices still to be visited.
                // This pass drops tags the channel no longer references.
                for (int iIndex = this.ListChannelTag.Count - 1; iIndex >= 0; iIndex--)
                {
                    if (!ListThisChlTag.Contains(this.ListChannelTag[iIndex]))
                    {
                        this.ListChannelTag.RemoveAt(iIndex);
                    }
                }
                // Adds newly referenced tags after the removal pass and skips any already present.
                // Existing entries keep their position, and duplicates in the source list are
                // added only once.
                foreach (ChannelTag item in ListThisChlTag)
                {
                    if (!this.ListChannelTag.Contains(item))
                    {
                        this.ListChannelTag.Add(item);
                    }
                }
            }
            SysConfigParam sysConfig = RuntimeData.SysConfig;
            // Computed once per refresh and passed down, so every value in this refresh is scaled
            // and formatted for the same range.
            float currRange = GetCurrRange();
            this.Status = GetChlStatus();
            this.IsOnline = Channel.IsOnline && Channel.IsXwjOnline && Channel.IsAuxOnline;
            this.IsLocked = Channel.Locked;
            if (IsLocked)
            {
                // Copies LockReason without the user-name condition that GetLockReason applies.
                LockMsg = Channel.LockInfo.LockReason;
            }
            else
            {
                LockMsg = string.Empty;
            }
            this.CycleNum = Channel.Cycle + 1;
            this.StepNum = Channel.StepID;
            // With no test id, the per-test fields keep whatever values they held before, and
            // nothing below runs.
            if (this.TestID == 0) { return; }
            if (Channel.WorkTypee == WorkType.type.Idle ||
                Channel.WorkTypee == WorkType.type.Pause ||
                Channel.WorkTypee == WorkType.type.Error ||
                Channel.WorkTypee == WorkType.type.End ||
                Channel.WorkTypee == WorkType.type.CapBreak ||
                Channel.WorkTypee == WorkType.type.ReservePause ||
                Channel.WorkTypee == WorkType.type.OpenVoc)
            {
                this.IsIdleStatus = true;
                LoadIdleParams(displayType, currRange, sysConfig, listVisible, bInit);
            }
            else
            {
                this.IsIdleStatus = false;
                // Outside idle the end time is cleared, so the next idle spell looks it up again.
                this.EndTime = string.Empty;
                this.HaveEndTime = false;
            }
            // Runs after LoadIdleParams, so idle rows get both the end and free time and the live
            // values.
            this.LoadMainParams(displayType, currRange, sysConfig, listVisible, bInit);
        }

        /// <summary>
        /// 从系统返回的原数值转为需要转换的显示值
        /// </summary>
        /// <param name="dValue">指定数值</param>
        /// <param name="unitType">单位类型</param>
        /// <returns>显示值</returns>
        private string GetDisplayValue(double dValue, float currRange, Unit.type unitType, SystemUnit sysUnit)
        {
            // Current, capacity, energy and power are divided by the current scale for this range
            // and device type before formatting; every other unit type passes through unchanged.
            // For example, with a scale of 1000 a raw current of 2500 becomes 2.5.
            switch (unitType)
            {
                //怕显示不全
                case Unit.type.Curr:
                case Unit.type.CAP:
                case Unit.type.ENERGY:
                case Unit.type.Pow:
                    {
                        dValue = dValue / Unit.GetCurrScale(currRange, Channel.DevType);
                        break;
                    }
                default:
                    break;
            }
            // The number of decimals comes from the unit settings for this type and range and is
            // handed to the formatter.
            int iNumRadio = sysUnit.GetRadio(unitType, currRange);
            string strValue = sysUnit.ToDisplayValueStr(dValue, unitType, currRange, false, iNumRadio);
            return strValue;
        }

        /// <summary>
        /// Fills EndTime once per idle spell. 9S devices ask MySqlHelper9, but only in the Idle or
        /// Error states. Other devices from PLUS2 on, with free time enabled, derive the time from
        /// ReservePauseTime. Otherwise the newest test row's end_time is used, and for a local
        /// server the last time in the NDC file. Unless an exception is thrown, HaveEndTime ends
        /// true, so a failure is logged once and not retried until RefreshData clears the flag.
        /// </summary>
        private void RefreshEndTime()
        {
            try
            {
                if (HaveEndTime) { return; }
                if (Channel.DevType.Is9S())
                {
                    if (Channel.WorkTypee == WorkType.type.Idle || Channel.WorkTypee == WorkType.type.Error)
                    {
                        DateTime endTime = MySqlHelper9.GetEndTime(Channel.SvrIP, Channel.Zwj.Nuid, Channel.RealChlID, Channel.TestID);
                        // Only a year after 1970 counts as a real time; anything at or before it
                        // falls through to the failure log below.
                        if (endTime.Year > 1970)
                        {
                            this.EndTime = RuntimeData.SysConfig.SysUnit.ToAbsTimeStr(endTime, Unit.type.NoType);
                            HaveEndTime = true;
                            return;
                        }
                    }
                }
                else
                {
                    // Relies on the DevType enum order: every type at or after PLUS2 takes this
                    // branch.
                    if (Channel.DevType >= DevType.type.PLUS2) 
                    {
                        if (Channel.WorkTypee == WorkType.type.Error ||
                            Channel.WorkTypee == WorkType.type.Pause ||
                            Channel.WorkTypee == WorkType.type.End ||
                            Channel.WorkTypee == WorkType.type.CapBreak ||
                            Channel.WorkTypee == WorkType.type.ReservePause ||
                            Channel.WorkTypee == WorkType.type.OpenVoc)
                        {
                            // ReservePauseTime is read as seconds since the 1970 origin, and 0
                            // means none, which skips to the database lookup. For example, 86400
                            // gives midnight one day after the origin.
                            if (Channel.Dev != null && Channel.Dev.EnableFreeTime && Channel.ReservePauseTime != 0)
                            {
                                DateTime time1970 = new DateTime(1970, 1, 1);
                                DateTime timeEnd = time1970.AddSeconds(Channel.ReservePauseTime);
                                EndTime = timeEnd.ToString("yyyy.MM.dd HH:mm:ss");
                                HaveEndTime = true;
                                return;
                            }
                        }
                    }
                    if (HaveEndTime) { return; }
                    // Queries only while EndTime is still blank, so a value left from earlier is
                    // kept.
                    if (string.IsNullOrWhiteSpace(this.EndTime))
                    {
                        // Takes the newest test row, by descending test_id, for this device uid,
                        // unit and channel.
                        string strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)Channel.DevType, (int)Channel.DevID).ToString() +
                            " and unit_id = " + this.Channel.UnitID.ToString() +
                            " and chl_id = " + this.Channel.ChlID.ToString() +
                            " order by test_id desc limit 1";
                        DataView dataView = MySqlHelper.Execute(Channel.SvrIP, strSql);
                        if (dataView.Count > 0)
                        {
                            DateTime startTime = Sql.ParseDateTime(dataView, 0, "start_time");
                            DateTime endTime = Sql.ParseDateTime(dataView, 0, "end_time");
                            // Both times must be year 1900 or later and at least 2 seconds apart.
                            // For example, equal start and end times, or times 1 second apart,
                            // leave EndTime blank and move on to the NDC fallback.
                            if (endTime.Year >= 1900 && startTime.Year >= 1900 )
                            {
                                if ((endTime - startTime).TotalSeconds >= 2)
                                {
                                    this.EndTime = endTime.ToString("yyyy.MM.dd HH:mm:ss");
                                    HaveEndTime = true;
                                }
                            }
                            // Falls back to the NDC data file only when the channel's server is
                            // the local machine, because ndc_path is opened here as a local file.
                            // HaveEndTime is set even when this returns empty.
                            if (string.IsNullOrWhiteSpace(EndTime) && Channel.SvrIP == "127.0.0.1")
                            {
                                this.EndTime = GetEndTimeFromNdc(Sql.ParseStr(dataView, 0, "ndc_path"));
                                HaveEndTime = true;
                            }
                        }
                    }
                    if (HaveEndTime) { return; }
                }
                // Reached when no branch produced a time. It logs once and marks the lookup done,
                // so the database is not polled again on every refresh.
                if (!HaveEndTime)
                {
                    LogFile.LogErr(string.Format("{0}-{1}获取结束时间失败", Channel.ToString(), this.TestID));
                    HaveEndTime = true;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves HaveEndTime as it was, so the next refresh tries again.
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Opens only the header of the NDC file, seeks by the record count of data set 0, and
        /// formats the time read there. Any failure returns empty text. The finally block closes
        /// the file on every path, including the early returns.
        /// </summary>
        private string GetEndTimeFromNdc(string strMainNdcPath)
        {
            Common.Ndc.NdcFile dataFile = null;
            try
            {
                dataFile = new Common.Ndc.NdcFile();
                dataFile.FilePathMain = strMainNdcPath;
                if (!dataFile.OpenFile(bOnlyReadHead: true))
                {
                    dataFile.CloseFile();
                    LogFile.LogErr(string.Format("{0}-{1}-{2}打开NDC文件失败", Channel.DevID, Channel.UnitID, Channel.ChlID));
                    return string.Empty;
                }
                // A file with no records in set 0 yields empty text and no seek.
                if (dataFile.DataCount(0) <= 0)
                {
                    return string.Empty;
                }
                else
                {
                    dataFile.Seek(0, dataFile.DataCount(0));
                    return dataFile.ATime().ToString("yyyy.MM.dd HH:mm:ss");
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetEndTimeFromNdc {0}", ex.ToString()));
                return string.Empty;
            }
            finally
            {
                if (dataFile != null)
                {
                    dataFile.CloseFile();
                }
            }
        }
        /// <summary>
        /// Loads StartTime once. 9S devices ask MySqlHelper9 with test id 0 and mark the time found
        /// whatever comes back. Other devices take start_time from the newest test row; when no row
        /// exists HaveStartTime stays false and the next refresh queries again. Exceptions are
        /// logged and leave the flag unchanged.
        /// </summary>
        private void RefreshStartTime()
        {
            try
            {
                if (this.HaveStartTime) { return; }
                if (Channel.DevType.Is9S())
                {
                    DateTime startTime = MySqlHelper9.GetStartTime(Channel.SvrIP, Channel.Zwj.Nuid, Channel.RealChlID, 0);
                    this.StartTime = startTime.ToString("yyyy.MM.dd HH:mm:ss");
                    HaveStartTime = true;
                }
                else
                {
                    string strSql = "select * from test where dev_uid = " + ValueValidate.MakeDevUid((byte)Channel.DevType, (int)Channel.DevID).ToString() +
                        " and unit_id = " + this.Channel.UnitID.ToString() +
                        " and chl_id = " + this.Channel.ChlID.ToString() +
                        " order by test_id desc limit 1";
                    DataView dataView = MySqlHelper.Execute(Channel.SvrIP, strSql);
                    if (dataView.Count > 0)
                    {
                        DateTime startTime = Sql.ParseDateTime(dataView, 0, "start_time");
                        this.StartTime = startTime.ToString("yyyy.MM.dd HH:mm:ss");
                        HaveStartTime = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 获取通道状态
        /// </summary>
        /// <returns></returns>
        private string GetChlStatus()
        {
            // When not running, the status is chosen in this order: the auto-line status text,
            // then beep for Pause or OpenVoc with a non-zero voice/light state, then the
            // reserve-pause timeout, and otherwise the work-type text. A running channel shows its
            // step-type text.
            string strStatus = "none";
            if (!Channel.IsRunning)
            {
                if (!string.IsNullOrWhiteSpace(Channel.AutoLineStatus))
                {
                    strStatus = Channel.AutoLineStatus; //显示线路状态
                }
                else if ((Channel.WorkTypee == WorkType.type.Pause || Channel.WorkTypee == WorkType.type.OpenVoc) &&
                    Channel.VoiceLightState != 0)
                {
                    strStatus = Common.Resource.Resource.beep;
                }
                else if (Channel.WorkTypee == WorkType.type.ReservePause && Channel.ReservePauseTimeOut > 0)
                {
                    strStatus = Common.Resource.Resource.reservePauseOverTime;
                }
                else
                {
                    strStatus = WorkType.Text(Channel.WorkTypee); //显示工作状态
                }
            }
            else
            {
                // Clearing this while running means a stale line status from before the run does
                // not come back once the channel stops.
                Channel.AutoLineStatus = string.Empty;
                strStatus = StepType.Text(Channel.StepType);
            }
            // Checked last, so offline overrides every other status. It uses only
            // Channel.IsOnline, not the combined check RefreshData stores in IsOnline, so a
            // channel whose Xwj or aux link is down still shows its work status.
            if (!Channel.IsOnline)
            {
                return Common.Resource.Resource.offline;
            }
            return strStatus;
        }
        /// <summary>
        /// 获取锁定原因
        /// </summary>
        /// <returns></returns>
        public string GetLockReason()
        {
            // Returns the reason only when the channel is locked and the lock carries a non-blank
            // user name. It returns empty otherwise, including when reading LockInfo throws.
            string strReason = string.Empty;
            try
            {
                if (Channel.Locked)
                {
                    if (!string.IsNullOrWhiteSpace(this.Channel.LockInfo.UserName))
                    {
                        strReason = this.Channel.LockInfo.LockReason;
                    }
                }
                return strReason;
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
                return strReason;
            }
        }
        /// <summary>
        /// Loads the step file name once. 9S devices make one MySqlHelper9 call and set the flag
        /// whatever the result. Other devices read table test_note before server v10 and table test
        /// from v10 on; older servers also sort by pair_id descending so the newest row comes
        /// first. An empty result counts toward MAX_QUERY_COUNT.
        /// </summary>
        private void RefreshStepFileName(uint nTestID)
        {
            try
            {
                if (HaveStepName) { return; }
                if (Channel.DevType.Is9S())
                {
                    this.StepFileName = MySqlHelper9.GetStepFileName(Channel.SvrIP, this.Channel.Zwj.Nuid, Channel.RealChlID, nTestID);
                    HaveStepName = true;
                    return;
                }
                string strTableName = "test_note";
                if (RuntimeData.CurrClient.SvrVersion >= SvrVersionType.v10)
                {
                    strTableName = "test";
                }
                string strSql = "select * from " + strTableName +
                        " where dev_uid = " + ValueValidate.MakeDevUid((byte)Channel.DevType, (int)Channel.DevID).ToString() +
                        " and unit_id = " + this.Channel.UnitID.ToString() +
                        " and chl_id = " + this.Channel.ChlID.ToString() +
                        " and test_id = " + nTestID.ToString();
                if (RuntimeData.CurrClient.SvrVersion < SvrVersionType.v10)
                {
                    strSql = strSql + " order by pair_id desc";
                }
                DataView dataView = MySqlHelper.Execute(RuntimeData.CurrClient.SvrIP, strSql);
                string strFileName = string.Empty;
                if (dataView != null && dataView.Count > 0)
                {
                    string strName = Sql.ParseStr(dataView, 0, "step_name");
                    // A case-insensitive check for ".xml" anywhere in the name. For example,
                    // "Cycle.XML" takes the UTF-8 path, and names without it are decoded as GBK.
                    if (strName.ToLower().IndexOf(".xml") >= 0)
                    {
                        strFileName = MySql.Utf8ToUnicode(strName, RuntimeData.CurrClient.SvrVersion);
                    }
                    else
                    {
                        strFileName = StrChg.GbkToUnicode(strName);
                    }
                    this.StepFileName = strFileName;
                    HaveStepName = true;
                }
                else
                {
                    this.QueryStepNameCount++;
                    if (this.QueryStepNameCount > MAX_QUERY_COUNT) { HaveStepName = true; }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns empty for 9S devices and for battery mass text that is not a number or is zero.
        /// Capacity is divided by the current scale of the step's range (or of the parallel charge
        /// range when the step range is 0), converted to the CAP_3 display unit, then divided by
        /// the mass converted to the unit that RateType implies. Rate types above mA_Wh give "0",
        /// and so does any exception.
        /// </summary>
        public string GetCapRate(SystemUnit sysUnit)
        {
            try
            {
                if (this.Channel.DevType.Is9S())
                {
                    return string.Empty;
                }
                else
                {
                    float fRange = Channel.ChgParalRange;
                    if (Channel.CurrStepRange != 0)
                    {
                        fRange = Channel.CurrStepRange;
                    }
                    double dScale = Unit.GetCurrScale(fRange, Channel.DevType);
                    double dCurrCap = SystemUnit.ToDisplayValue(Channel.Cap / dScale, Unit.UnitIndex.CAP_3);
                    double dBatteryMass = 0;
                    if (!double.TryParse(BatteryMassValue, out dBatteryMass))
                    {
                        return string.Empty;
                    }
                    if (BTS.IsZero(dBatteryMass))
                    {
                        return string.Empty;
                    }
                    string strCapRate = string.Empty;
                    // Each RateType falls into the first group whose upper bound it does not
                    // exceed, so these comparisons depend on the enum order.
                    if (this.RateType <= Step.RateType.mA_g)
                    {
                        dBatteryMass = SystemUnit.ToDisplayValue(dBatteryMass, Unit.UnitIndex.MASS_g);
                        double dCurrToCapRate = dCurrCap / dBatteryMass;
                        // The per-mass ratio is converted back to base units and formatted as
                        // TEST_CAP_RATE with 0 decimals; the other branches format the plain ratio
                        // instead.
                        strCapRate = sysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(dCurrToCapRate, Unit.UnitIndex.mAh_gE), Unit.type.TEST_CAP_RATE, 1000f, true, 0);
                    }
                    else if (this.RateType <= Step.RateType.mA_m2)
                    {
                        dBatteryMass = SystemUnit.ToDisplayValue(dBatteryMass, Unit.UnitIndex.SIZE_m2);
                        double dCurrToCapArea = dCurrCap / dBatteryMass;
                        // 0.001 is added before formatting to two decimals; for example, a
                        // quotient of 0.9996 becomes 1.0006 and shows as "1.00".
                        strCapRate = string.Format("{0:f2}", (dCurrToCapArea + 0.001));
                    }
                    else if (this.RateType <= Step.RateType.mA_J)
                    {
                        dBatteryMass = SystemUnit.ToDisplayValue(dBatteryMass, Unit.UnitIndex.RADIO_J);
                        double dCurrToCapArea = dCurrCap / dBatteryMass;
                        strCapRate = string.Format("{0:f2}", (dCurrToCapArea + 0.001));
                    }
                    else if (this.RateType <= Step.RateType.mA_Wh)
                    {
                        dBatteryMass = SystemUnit.ToDisplayValue(dBatteryMass, Unit.UnitIndex.RADIO_Wh);
                        double dCurrToCapArea = dCurrCap / dBatteryMass;
                        strCapRate = string.Format("{0:f2}", (dCurrToCapArea + 0.001));
                    }
                    else
                    {
                        strCapRate = "0";
                    }
                    return strCapRate;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "0";
            }
        }
        /// <summary>
        /// Reads mass and rate type from the channel's current step. When a mass is present, it
        /// caches both into BatteryMassValue and RateType, which BatteryMass and GetCapRate use,
        /// and returns the value and unit separated by a space. An empty mass returns empty and
        /// leaves the cached values as they were.
        /// </summary>
        public string GetBatteryMass()
        {
            Step step = StepHelper.GetStep(Channel, RuntimeData.CurrClient.SvrIP, RuntimeData.SysConfig.sysSet.HideCtrlStepID);
            if (!string.IsNullOrWhiteSpace(step.BatteryMass))
            {
                string strValue = SystemUnit.ToDisplayValueStr(step.BatteryMass, Step.GetBatteryMassUnit(step.RateTypee));
                string strUnit = Unit.GetUnit(Step.GetBatteryMassUnit(step.RateTypee));
                this.BatteryMassValue = step.BatteryMass;
                this.RateType = step.RateTypee;
                return strValue + " " + strUnit;
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Before server v10 this returns empty and the query uses the bare table name. From v10 on
        /// it looks up the per-test table for this channel and test.
        /// </summary>
        private string GetTableName(string strSvrIP, Channel chl, uint nTestID)
        {
            if (RuntimeData.CurrClient.SvrVersion < SvrVersionType.v10)
            {
                return string.Empty;
            }
            else
            {
                return MySql.LookForTableName(strSvrIP, chl.DevType, (int)chl.DevID,
                    (int)chl.UnitID, chl.ChlID, nTestID);
            }
        }
        /// <summary>
        /// 获取开路电压
        /// </summary>
        public string GetOpenVolt(uint nTestID, SystemUnit sysUnit)
        {
            // 9S devices return "0", and so does a v10 server where no per-test table was found. A
            // fixed prefix chosen by device family (Plus, or BTS2 and later) is put before the
            // table name. Devices before BTS4000 filter by displayed unit id alone; later ones
            // filter by channel and test id and take the row with the lowest seq_id. test_vol is
            // returned as display voltage, or "0" on no row or on error.
            try
            {
                if (Channel.DevType.Is9S())
                {
                    return "0";
                }
                string strTableName = GetTableName(RuntimeData.CurrClient.SvrIP, Channel, nTestID);
                if (string.IsNullOrWhiteSpace(strTableName) && RuntimeData.CurrClient.SvrVersion >= SvrVersionType.v10)
                {
                    return "0";
                }
                if (Channel.DevType.IsPlus())
                {
                    strTableName = "85" + strTableName;
                }
                else if (Channel.DevType >= DevType.type.BTS2)
                {
                    strTableName = "83" + strTableName;
                }
                string strSql = "select * from cap_step" + strTableName +
                        " where dev_uid = " + ValueValidate.MakeDevUid((byte)Channel.DevType, (int)Channel.DevID).ToString();
                // Relies on the DevType enum order to split the older unit-based layout from the
                // channel-based one.
                if (Channel.DevType < DevType.type.BTS4000)
                {
                    strSql = strSql + " and unit_id = " + this.Channel.UnitIDDisplay.ToString();
                }
                else
                {
                    strSql = strSql + " and chl_id = " + this.Channel.ChlID.ToString();
                    strSql = strSql + " and test_id = " + nTestID.ToString() + " order by seq_id asc limit 1";

                }
                DataView dataView = MySqlHelper.Execute(RuntimeData.CurrClient.SvrIP, strSql);
                if (dataView == null || dataView.Count == 0) { return "0"; }
                double dVolt = Sql.ParseDouble(dataView, 0, "test_vol");
                return sysUnit.ToDisplayVoltStr(dVolt.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return "0";
            }
        }
        /// <summary>
        /// 获取空闲时长
        /// </summary>
        /// <returns></returns>
        public double GetFreeTimeMilliseconds()
        {
            // A blank or unparsable EndTime gives 0, and so does an end time in the future. For
            // example, an end 90 seconds ago gives 90000.
            double dFreeTime = 0;
            DateTime endTime;
            if (!DateTime.TryParse(this.EndTime, out endTime))
            {
                dFreeTime = 0;
            }
            else
            {
                double milliseconds = (DateTime.Now - endTime).TotalMilliseconds;
                if (milliseconds < 0)
                {
                    dFreeTime = 0;
                }
                else
                {
                    dFreeTime = milliseconds;
                }
            }
            return dFreeTime;
        }
        /// <summary>
        /// 获取备注
        /// </summary>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public string GetRemark(uint nTestID)
        {
            // 9S devices return empty without touching Channel.Remark. Otherwise the stored remark
            // is cut at the first '#', trimmed, decoded from UTF-8 for the server version, and
            // also written to Channel.Remark.
            string strRemark = string.Empty;
            if (this.Channel.DevType.Is9S())
            {
                return strRemark;
            }
            if (MySql.GetRemark(Channel.SvrIP, (byte)this.Channel.DevType, (int)this.Channel.DevID,
                    (int)this.Channel.UnitID, this.Channel.ChlID, nTestID, out strRemark))
            {
                // For example, "cell A # extra" keeps "cell A".
                string[] strRemarks = strRemark.Split(new char[] { '#' });
                if (strRemarks.Count() > 0)
                {
                    strRemark = MySql.Utf8ToUnicode(strRemarks[0].Trim(), RuntimeData.CurrClient.SvrVersion);
                }
                else
                {
                    strRemark = MySql.Utf8ToUnicode(strRemark, RuntimeData.CurrClient.SvrVersion);
                }
                this.Channel.Remark = strRemark;
            }
            return strRemark;
        }
        /// <summary>
        /// Returns the cached TestName once HaveTestName is set. Otherwise it returns the custom
        /// file name from the backup parameters and sets the flag. A missing parameter set returns
        /// empty and leaves the flag false, so the next refresh asks again.
        /// </summary>
        public string GetTestName(uint nTestID)
        {
            if (HaveTestName)
            {
                return this.TestName;
            }
            BackupParam param = BackupManager.GetParam(Channel.SvrIP, Channel.DevType, (int)Channel.DevID,
                    (int)Channel.UnitID, Channel.ChlID, nTestID);
            if (param != null)
            {
                HaveTestName = true;
                return param.CustomFileName;
            }
            return string.Empty;
        }
        /// <summary>
        /// Loads the barcode once. 9S devices make one MySqlHelper9 call and mark it found. Other
        /// devices read table barcode_current before server v10 and table test from v10 on, then
        /// pass battery_code through StrChg.ChangeBarcode. An empty result increments
        /// QueryBarcodeCount, and the lookup gives up once the count exceeds MAX_QUERY_COUNT.
        /// </summary>
        public void GetBarcode(uint nTestID)
        {
            if (HaveBarcode) { return; }
            if (this.Channel.DevType.Is9S())
            {
                BarCode = MySqlHelper9.GetBarcode(Channel.SvrIP, (byte)this.Channel.DevType, Channel.Zwj.Nuid, Channel.RealChlID, Channel.TestID);
                HaveBarcode = true;
                return;
            }
            string strTableName = "barcode_current";
            if (RuntimeData.CurrClient.SvrVersion >= SvrVersionType.v10)
            {
                strTableName = "test";
            }
            string strSql = "select * from " + strTableName +
                    " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.Channel.DevType, (int)this.Channel.DevID).ToString() +
                    " and unit_id = " + this.Channel.UnitID.ToString() +
                    " and chl_id = " + this.Channel.ChlID.ToString() +
                    " and test_id = " + nTestID.ToString();
            DataView dataView = MySqlHelper.Execute(Channel.SvrIP, strSql);
            if (dataView.Count > 0)
            {
                BarCode = StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "battery_code"));
                HaveBarcode = true;
            }
            else
            {
                ++QueryBarcodeCount;
                if (QueryBarcodeCount > MAX_QUERY_COUNT) { HaveBarcode = true; }
            }
        }
        private void LoadListParams(float currRange, SysConfigParam sysConfig)
        {

        }
        /// <summary>
        /// Fills values only for the List display type, and only for columns that listVisible
        /// enables. Live values are reformatted on every call. For 9S devices energy, total time
        /// and capacity come from the ChlRtParam9 layout instead of the channel fields. Lookups
        /// backed by the database are skipped when bInit is set, and the flagged ones are skipped
        /// once found.
        /// </summary>
        private void LoadMainParams(DisplayItemType displayType, float currRange, SysConfigParam sysConfig, ListViewParamVisible listVisible, bool bInit = false)
        {
            SystemUnit sysUnit = sysConfig.SysUnit;
            if (displayType == DisplayItemType.List)
            {
                // Refreshes the 9S runtime layout first, so the later 9S reads of energy,
                // capacity, total time and aux values use it.
                GetChlRtParam9();
                this.Volt = GetDisplayValue(Channel.Volt, currRange, Unit.type.Volt, sysUnit);
                this.Curr = GetDisplayValue(Channel.Curr, currRange, Unit.type.Curr, sysUnit);
                if (listVisible.ListShowEng)
                {
                    double eng = Channel.Eng;
                    if (Channel.DevType.Is9S()) { eng = GetChlEng9(); }
                    this.Eng = GetDisplayValue(eng, currRange, Unit.type.ENERGY, sysUnit);
                }
                if (listVisible.ListShowTime)
                {
                    // Range 0 is passed because Time is not in GetDisplayValue's scaled set.
                    this.StepTime = GetDisplayValue(Channel.TestTime, 0, Unit.type.Time, sysUnit);
                }
                if (listVisible.ListShowTotalTime)
                {
                    ulong totalTime = Channel.TotalTime;
                    if (Channel.DevType.Is9S()) { totalTime = GetChlTotalTime9(); }
                    this.TotalTime = GetDisplayValue(totalTime, 0, Unit.type.Time, sysUnit);
                }
                if (listVisible.ListShowStartTime && !bInit)
                {
                    RefreshStartTime();
                    DateTime startTime;
                    // StartDate is only updated when a start time exists and parses; otherwise it
                    // keeps its previous text.
                    if (this.HaveStartTime && DateTime.TryParse(this.StartTime, out startTime))
                    {
                        this.StartDate = startTime.ToString("yyyy.MM.dd");
                    }
                }
                if (listVisible.ListShowCap)
                {
                    double cap = Channel.Cap;
                    if (Channel.DevType.Is9S()) { cap = GetChlCap9(); }
                    this.Cap = GetDisplayValue(cap, currRange, Unit.type.CAP, sysUnit);
                }
                if (listVisible.ListShowCCap)
                {
                    this.CCap = GetDisplayValue(Channel.CCap, currRange, Unit.type.CAP, sysUnit);
                }
                if (listVisible.ListShowDCap)
                {
                    this.DCap = GetDisplayValue(Channel.DCap, currRange, Unit.type.CAP, sysUnit);
                }
                if (listVisible.ListShowCEng)
                {
                    this.CEng = GetDisplayValue(Channel.CEng, currRange, Unit.type.ENERGY, sysUnit);
                }
                if (listVisible.ListShowDEng)
                {
                    this.DEng = GetDisplayValue(Channel.DEng, currRange, Unit.type.ENERGY, sysUnit);
                }
                if (listVisible.ListShowPow)
                {
                    this.Pow = GetDisplayValue(Channel.Pow, currRange, Unit.type.Pow, sysUnit);
                }
                if (listVisible.ListShowCapRate)
                {
                    CapRate = GetCapRate(sysUnit);
                    int iCapRate;
                    if (int.TryParse(CapRate, out iCapRate))
                    {
                        CapRateInt = iCapRate;
                    }
                }
                if (listVisible.ListShowBarcode && !bInit && !HaveBarcode)
                {
                    using (var funcTime = new Common.FuncTime("getbarcode", 5, false))
                    {
                        GetBarcode(TestID);
                    }
                }
                if (listVisible.ListShowTestName && !bInit && !HaveTestName)
                {
                    using (var funcTime = new Common.FuncTime("gettestname", 5, false))
                    {
                        this.TestName = GetTestName(TestID);
                    }
                }
                if (listVisible.ListShowStepFileName && !bInit && !HaveStepName)
                {
                    RefreshStepFileName(TestID);
                }
                // Unlike the barcode, the open voltage has no cache flag and is queried on every
                // refresh that is not an init.
                if (listVisible.ListShowOpenVolt && !bInit)
                {
                    using (var funcTime = new Common.FuncTime("getopenvolt", 5, false))
                    {
                        this.OpenVolt = GetOpenVolt(TestID, sysUnit);
                    }
                    double dOpenVolt = 0.0;
                    if (double.TryParse(OpenVolt, out dOpenVolt))
                    {
                        OpenVoltDouble = dOpenVolt;
                    }
                }
                // For 9S devices this collects every aux parameter descriptor and the aux channels
                // mapped to this channel. Other devices leave both lists empty and read
                // Channel.ListAuxChl instead.
                List<Tuple<string, RtParam>> ListValueUnit = new List<Tuple<string, RtParam>>();
                List<Channel> ListAuxChlMap = new List<Channel>();
                if (Channel.DevType.Is9S())
                {
                    if (Channel.ChlRtParam9 != null)
                    {
                        ListValueUnit = Channel.ChlRtParam9.GetAllAuxType();
                    }
                    List<Channel> ListAuxChl = ((Network.Client9)RuntimeData.CurrClient).LookForAuxChls(Channel.Zwj.Nuid);
                    ListAuxChlMap = ListAuxChl.Where(f => f.AuxMapChlID == Channel.ChlID).ToList();
                }
                if (listVisible.ListShowAuxVolt)
                {
                    if (Channel.DevType.Is9S())
                    {
                        if (ListAuxChlMap.Count == 0)
                        {
                            this.AuxVolt = "0";
                        }
                        else
                        {
                            // Only the first mapped aux channel is used. Its AuxV parameter is
                            // read from the runtime values in base units and formatted as voltage;
                            // a missing parameter shows "0".
                            Tuple<string, RtParam> volt = ListValueUnit
                                .Where(item => item.Item2.AuxID == ListAuxChlMap[0].ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.AuxV)
                                .FirstOrDefault();
                            if (volt != null)
                            {
                                this.AuxVolt = sysConfig.SysUnit.ToDisplayValueStr(Channel.ChlRtParam9.GetValueFloatBase(Channel.ListRtValue9, volt.Item2), Unit.type.Volt, GetCurrRange(), false);
                            }
                            else
                            {
                                this.AuxVolt = "0";
                            }
                        }
                    }
                    else
                    {
                        // Takes the aux with AuxID 1 whose type is in the voltage aux set; no
                        // match shows "0".
                        AuxChl volt = Channel.ListAuxChl.Where(aux => aux.AuxID == 1 && Common.ChlType.VoltAuxType.Contains(aux.ChlType)).FirstOrDefault();
                        if (volt == null)
                        {
                            this.AuxVolt = "0";
                        }
                        else
                        {
                            this.AuxVolt = sysUnit.ToDisplayValueStr(volt.VoltF, Unit.type.Volt, GetCurrRange(), false);
                        }
                    }
                }
                if (listVisible.ListShowAuxTemp)
                {
                    if (Channel.DevType.Is9S())
                    {
                        if (ListAuxChlMap.Count == 0)
                        {
                            this.AuxTemp = "0";
                        }
                        else
                        {
                            // Same lookup as the voltage above, but for the first mapped aux
                            // channel's Temper parameter.
                            Tuple<string, RtParam> temperature = ListValueUnit
                                .Where(item => item.Item2.AuxID == ListAuxChlMap[0].ChlID && item.Item2.VarBuildInType == VarBuildIn.Type.Temper)
                                .FirstOrDefault();
                            if (temperature != null)
                            {
                                this.AuxTemp = sysConfig.SysUnit.ToDisplayValueStr(Channel.ChlRtParam9.GetValueFloatBase(Channel.ListRtValue9, temperature.Item2), Unit.type.TEMP, GetCurrRange(), false);
                            }
                            else
                            {
                                this.AuxTemp = "0";
                            }
                        }
                    }
                    else
                    {
                        // Takes the aux with AuxID 1 whose type is in the temperature aux set; no
                        // match shows "0".
                        AuxChl temperature = Channel.ListAuxChl.Where(aux => aux.AuxID == 1 && Common.ChlType.TempAuxType.Contains(aux.ChlType)).FirstOrDefault();
                        if (temperature == null)
                        {
                            this.AuxTemp = "0";
                        }
                        else
                        {
                            this.AuxTemp = sysUnit.ToDisplayValueStr(temperature.Temp, Unit.type.TEMP, GetCurrRange(), false);
                        }
                    }
                }
                if (listVisible.ListShowCurrStepRange)
                {
                    if (Channel.DevType.Is9S())
                    {
                        // 9S channels show the largest value in ListStepRange, and other devices
                        // show the step's own range.
                        this.CurrStepRange = sysUnit.ToDisplayCurrStr(Unit.GetCurrRange(Channel.ListStepRange.Max()).ToString(), currRange);
                    }
                    else
                    {
                        this.CurrStepRange = sysUnit.ToDisplayCurrStr(Unit.GetCurrRange(Channel.CurrStepRange).ToString(), currRange);
                    }
                }
                // The remark has no cache flag, so it is fetched again on every refresh that is
                // not an init.
                if (listVisible.ListShowChlRemark && !bInit)
                {
                    using (var funcTime = new Common.FuncTime("getremark", 5, false))
                    {
                        this.ChlRemark = GetRemark(TestID);
                    }
                }
            }
            
        }
        /// <summary>
        /// End time is looked up only when the EndTime or FreeTime column is visible and the call
        /// is not an init. Free time is recalculated from EndTime on every call, including during
        /// init.
        /// </summary>
        private void LoadIdleParams(DisplayItemType displayType, float currRange, SysConfigParam sysConfig, ListViewParamVisible listVisible, bool bInit = false)
        {
            SystemUnit sysUnit = sysConfig.SysUnit;
            if (displayType == DisplayItemType.List)
            {
                if (displayType == DisplayItemType.List)
                {
                    if (listVisible.ListShowEndTime || listVisible.ListShowFreeTime)
                    {
                        if (!bInit)
                        {
                            RefreshEndTime();
                            if (this.HaveEndTime && !string.IsNullOrWhiteSpace(this.EndTime))
                            {
                                string[] endTimes = this.EndTime.Split(new char[] { ' ' });
                                if (endTimes.Count() == 2)
                                {
                                    EndDate = endTimes[0];
                                }
                            }
                        }
                    }
                }
                if (displayType == DisplayItemType.List && listVisible.ListShowFreeTime)
                {
                    this.FreeTimeMilliSeconds = GetFreeTimeMilliseconds();
                    // FreeTime keeps its last text when EndTime is blank or the computed duration
                    // is 0.
                    if (!string.IsNullOrWhiteSpace(this.EndTime) && this.FreeTimeMilliSeconds > 0)
                    {
                        this.FreeTime = sysUnit.ToDisplayValueStr(this.FreeTimeMilliSeconds, Unit.type.Time, 0, true);
                    }
                }
            }
        }
        /// <summary>
        /// Fetches the remark directly, outside the refresh cycle. It does nothing while TestID is
        /// 0.
        /// </summary>
        public void LoadRemark()
        {
            if (TestID == 0)
            {
                return;
            }
            this.ChlRemark = GetRemark(TestID);
        }

        /// <summary>
        /// Acts only for 9S devices, and only while Channel.bRequery is set. The step info is
        /// reloaded when the test id changed or no layout is cached. bRequery is cleared only after
        /// a successful load, so a failed load is retried. If neither condition holds, bRequery
        /// stays set.
        /// </summary>
        public void GetChlRtParam9()
        {
            if (!Channel.DevType.Is9S())
            {
                return;
            }
            if (!Channel.bRequery)
            {
                return;
            }
            
            if (Channel.bTestIDChange || Channel.ChlRtParam9 == null || Channel.ChlRtParam9.Count() <= 0)
            {
                Common.Step9 capTestStep = MySqlHelper9.GetStepInfo(Channel.SvrIP, Channel.Zwj.Nuid, Channel.RealChlID, Channel.TestID);
                if (capTestStep != null)
                {
                    Channel.ChlRtParam9 = capTestStep.GetChlRtCustom();
                    Channel.bRequery = false;
                }
            }
        }
        /// <summary>
        /// Returns 0 for non-9S devices, for a missing layout or an empty value list, and on any
        /// exception, which is logged at debug level.
        /// </summary>
        public ulong GetChlTotalTime9()
        {
            try
            {
                if (!Channel.DevType.Is9S())
                {
                    return 0;
                }
                if (Channel.ChlRtParam9 == null || Channel.ListRtValue9 == null || Channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return Channel.ChlRtParam9.GetChlTotalTime(Channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Same guards as GetChlTotalTime9, reading capacity from the runtime values; 0 in every
        /// guarded or failing case.
        /// </summary>
        public double GetChlCap9()
        {
            try
            {
                if (!Channel.DevType.Is9S())
                {
                    return 0;
                }
                if (Channel.ChlRtParam9 == null || Channel.ListRtValue9 == null || Channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return Channel.ChlRtParam9.GetCap(Channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }
        /// <summary>
        /// Same guards again, reading energy from the runtime values; 0 in every guarded or failing
        /// case.
        /// </summary>
        public double GetChlEng9()
        {
            try
            {
                if (!Channel.DevType.Is9S())
                {
                    return 0;
                }
                if (Channel.ChlRtParam9 == null || Channel.ListRtValue9 == null || Channel.ListRtValue9.Count <= 0)
                {
                    return 0;
                }
                return Channel.ChlRtParam9.GetEng(Channel.ListRtValue9);
            }
            catch (Exception ex)
            {
                LogFile.LogDebug(ex.ToString());
                return 0;
            }
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Shared by all instances: the barcode and step-name lookups give up after this many empty
        /// results. Because the field is public, static and mutable, changing it affects every
        /// model at once.
        /// </summary>
        public static int MAX_QUERY_COUNT = 100;
        /// <summary>
        /// The field target keeps the event's backing delegate out of binary serialization, so
        /// subscribers are not serialized with the model.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
