using System;
using System.Collections.Generic;
using System.Linq;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// 语言资源文件Xml的Key
    /// </summary>
    public static class LangKeys
    {
        #region 主界面
        /// <summary>
        /// 设备信息
        /// </summary>
        public static string DevTreeList = "devList";
        /// <summary>
        /// 输入要搜索的设备IP地址或者序列号
        /// </summary>
        public static string SearchTip = "searchTip";

        /// <summary>
        /// 系统设置
        /// </summary>
        public static string SysSetting = "sysSet";
        /// <summary>
        /// 工具集
        /// </summary>
        public static string Tools = "tools";
        /// <summary>
        /// 下载日志
        /// </summary>
        public static string DownloadLog = "downloadLog";
        /// <summary>
        /// 新建测试程序
        /// </summary>
        public static string StepBuilder = "buildTest";
        /// <summary>
        /// 设备设备状态实况
        /// </summary>
        public static string ZwjList = "zwjList";

        /// <summary>
        /// 删除历史数据
        /// </summary>
        public static string DelHisData = "delHisData";
        /// <summary>
        /// 声音校准
        /// </summary>
        public static string Cali = "cali";

        /// <summary>
        /// 语言切换
        /// </summary>
        public static string Language = "language";
        /// <summary>
        /// 帮助
        /// </summary>
        public static string Help = "help";
        /// <summary>
        /// 查看帮助
        /// </summary>
        public static string ViewHelp = "viewHelp";
        /// <summary>
        /// 关于
        /// </summary>
        public static string About = "aboutBTS";
        /// <summary>
        /// 检查更新
        /// </summary>
        public static string CheckVersion = "checkVersion";

        /// <summary>
        /// 图标尺寸
        /// </summary>
        public static string IconWidth = "IconSize";
        /// <summary>
        /// 字体大小
        /// </summary>
        public static string FontSize = "fontSize";

        /// <summary>
        /// 设备列表
        /// </summary>
        public static string ChlDisplaySetting = "displaySetting";
        /// <summary>
        /// 通道列表
        /// </summary>
        public static string MainChl = "mainChl";
        /// <summary>
        /// 完成
        /// </summary>
        public static string MainChlIdle = "mainFinishStatus";
        /// <summary>
        /// 停止中
        /// </summary>
        public static string StopAndPrt = "StopAndPrt";
        /// <summary>
        /// 隐藏
        /// </summary>
        public static string Hide = "hide";
        /// <summary>
        /// 暂停中
        /// </summary>
        public static string MainChlTip = "SuspendedTipMsg";

        /// <summary>
        /// 标签
        /// </summary>
        public static string channelTag = "channelTag";
        /// <summary>
        /// 锁定
        /// </summary>
        public static string chlLock = "chlLock";
        /// <summary>
        /// 解锁
        /// </summary>
        public static string chlUnLock = "chlUnLock";
        /// <summary>
        /// 大图标
        /// </summary>
        public static string LargeIcon = "largeIcon";
        /// <summary>
        /// 中图标
        /// </summary>
        public static string MiddleIcon = "middleIcon";
        /// <summary>
        /// 小图标
        /// </summary>
        public static string SmallIcon = "smallIcon";
        /// <summary>
        /// 列表视图
        /// </summary>
        public static string List = "list";

        /// <summary>
        /// 下载管理
        /// </summary>
        public static string DownloadManager = "downloadManager";
        /// <summary>
        /// 自动备份
        /// </summary>
        public static string AutoBackup = "autoBackup";
        /// <summary>
        /// 蜂鸣
        /// </summary>
        public static string BeepState = "beep";

        /// <summary>
        /// 风扇设置
        /// </summary>
        public static string FanState = "panStatus";

        /// <summary>
        /// 公告
        /// </summary>
        public static string Notive = "message";
        /// <summary>
        /// 是
        /// </summary>
        public static string Yes = "yes";
        /// <summary>
        /// 否
        /// </summary>
        public static string No = "no";
        /// <summary>
        /// 取消
        /// </summary>
        public static string Cancel = "cancel";
        /// <summary>
        /// 确定
        /// </summary>
        public static string OK = "ok";

        /// <summary>
        /// Key for the step manager text; the key string "stepManager" differs from the field name,
        /// so search the resource file by the string, not the name.
        /// </summary>
        public static string StepConfig = "stepManager";
        /// <summary>
        /// 抱歉，未查找到结果！
        /// </summary>
        public static string noResultFound = "noResultFound";
        /// <summary>
        /// 基本设置
        /// </summary>
        public static string basicSetting = "basicSetting";
        /// <summary>
        /// 常规
        /// </summary>
        public static string general = "general";
        /// <summary>
        /// 系统默认启动方式
        /// </summary>
        public static string startMode = "startMode";
        /// <summary>
        /// 系统启动方式改为{0}，需要重启程序，确认重启？
        /// </summary>
        public static string startModeChanged2 = "startModeChanged2";
        /// <summary>
        /// 程序主题
        /// </summary>
        public static string theme = "theme";
        /// <summary>
        /// 导入
        /// </summary>
        public static string import = "import";
        /// <summary>
        /// 通道设置
        /// </summary>
        public static string chlSet = "chlSet";
        /// <summary>
        /// 通道颜色
        /// </summary>
        public static string chlColor = "chlColor";
        /// <summary>
        /// 恢复默认
        /// </summary>
        public static string RestDefault = "RestDefault";
        /// <summary>
        /// 在通道列表勾选开启或修改测试程序
        /// </summary>
        public static string allowModifyInChlView = "allowModifyInChlView";
        /// <summary>
        /// 选择
        /// </summary>
        public static string select = "select";
        /// <summary>
        /// 通道状态
        /// </summary>
        public static string chlStatus = "chlStatus";
        /// <summary>
        /// 前景色(Hex)
        /// </summary>
        public static string foreColor = "foreColor";
        /// <summary>
        /// 背景色(Hex)
        /// </summary>
        public static string backupColor = "backupColor";
        /// <summary>
        /// 过压保护 过流保护 过温保护 欠压保护 输入过压 输入欠压 Bms通讯异常 Bms未知异常
        /// </summary>
        public static string restore = "restore";
        /// <summary>
        /// 通道操作
        /// </summary>
        public static string chlOperation = "chlOperation";
        /// <summary>
        /// 操作名称
        /// </summary>
        public static string operationName = "operationName";
        /// <summary>
        /// 快捷键
        /// </summary>
        public static string shortCutKey = "shortCutKey";
        /// <summary>
        /// 数据管理
        /// </summary>
        public static string dataManagement = "dataManagement";
        /// <summary>
        /// 导出
        /// </summary>
        public static string DataExport = "DataExport";
        /// <summary>
        /// 自定义报表设置
        /// </summary>
        public static string customReportSet = "customReportSet";
        /// <summary>
        /// 修改导出项
        /// </summary>
        public static string editExport = "editExport";
        /// <summary>
        /// 自定义报表
        /// </summary>
        public static string customRpt = "customRpt";
        /// <summary>
        /// 导出辅助通道数据
        /// </summary>
        public static string exportAuxData = "exportAuxData";
        /// <summary>
        /// 主辅通道分开导出
        /// </summary>
        public static string mainAuxMerge = "mainAuxMerge";

        /// <summary>
        /// 生测参数
        /// </summary>
        public static string paramSet = "paramSet";
        /// <summary>
        /// 循环层参数
        /// </summary>
        public static string cycleLayer = "cycleLayer";
        /// <summary>
        /// 工步层参数
        /// </summary>
        public static string stepLayer = "stepLayer";
        /// <summary>
        /// 记录层参数
        /// </summary>
        public static string recordLayer = "recordLayer";
        /// <summary>
        /// 全选
        /// </summary>
        public static string selectAll = "selectAll";

        /// <summary>
        /// 显示设置
        /// </summary>
        public static string displaySetting = "displaySetting";
        /// <summary>
        /// 程序界面字体
        /// </summary>
        public static string fontProgram = "fontProgram";
        /// <summary>
        /// 字体大小
        /// </summary>
        public static string fontSize = "fontSize";
        /// <summary>
        /// 循环范围高对比度显示
        /// </summary>
        public static string showCycleRange = "showCycleRange";

        /// <summary>
        /// 记录日志
        /// </summary>
        public static string logProgram = "logProgram";
        /// <summary>
        /// 全部
        /// </summary>
        public static string All = "All";
       /// <summary>
       /// 条
       /// </summary>
        public static string piece = "piece";

        /// <summary>
        /// 日志显示
        /// </summary>
        public static string logLightProgram = "logLightProgram";
        /// <summary>
        /// 记录
        /// </summary>
        public static string Rec = "Rec";
        /// <summary>
        /// 提示
        /// </summary>
        public static string tip = "tip";
        /// <summary>
        /// 警告
        /// </summary>
        public static string warning = "warning";
        /// <summary>
        /// 错误
        /// </summary>
        public static string error = "error";

        /// <summary>
        /// 容量累计
        /// </summary>
        public static string enableCapAccumulation = "enableCapAccumulation";
        /// <summary>
        /// 电池参数
        /// </summary>
        public static string stepsetting = "stepsetting";
        /// <summary>
        /// 默认设置
        /// </summary>
        public static string defaultSet = "defaultSet";
        /// <summary>
        /// 电压归零
        /// </summary>
        public static string zeroRecord = "zeroRecord";
        /// <summary>
        /// 容量倍率
        /// </summary>
        public static string capMult = "capMult";
        /// <summary>
        /// 恒流倍率
        /// </summary>
        public static string NominalSpecificCap = "NominalSpecificCap";
        /// <summary>
        /// 界面参数
        /// </summary>
        public static string displayViewSet = "displayViewSet";
        /// <summary>
        /// 电流量程
        /// </summary>
        public static string currRange = "currRange";
        /// <summary>
        /// 辅助电压通道
        /// </summary>
        public static string auxChl = "auxChl";
        /// <summary>
        /// 温度箱
        /// </summary>
        public static string tempBox = "tempBox";
        /// <summary>
        /// 平台电压
        /// </summary>
        public static string platVolt = "platVolt";
        /// <summary>
        /// 步类型
        /// </summary>
        public static string stepType = "stepType";
        /// <summary>
        /// 自定义变量名
        /// </summary>
        public static string customName = "customName";

        /// <summary>
        /// 最小记录间隔
        /// </summary>
        public static string defaultRecordTime = "defaultRecordTime";
        /// <summary>
        /// 最大记录间隔(0~7200)
        /// </summary>
        public static string minRecordTime = "minRecordTime";
        /// <summary>
        /// 最大记录间隔(9~86400)
        /// </summary>
        public static string prtRange = "prtRange";
        /// <summary>
        /// 步计时统计
        /// </summary>
        public static string globalPrtSet = "globalPrtSet";
        /// <summary>
        /// 启动时，页面显示方式
        /// </summary>
        public static string singleStartShowMode = "singleStartShowMode";
        /// <summary>
        /// 当前通道界面
        /// </summary>
        public static string singleStartShowCurrChl = "singleStartShowCurrChl";
        /// <summary>
        /// 当前PC界面
        /// </summary>
        public static string singleStartShowCurrComputer = "singleStartShowCurrComputer";

        /// <summary>
        /// Key for the magnification value text; the field name and key string match exactly.
        /// </summary>
        public static string MagnificationValue = "MagnificationValue";

        /// <summary>
        /// 单位设置
        /// </summary>
        public static string unitSet = "unitSet";
        /// <summary>
        /// 单位方案
        /// </summary>
        public static string unitScheme = "unitScheme";
        /// <summary>
        /// 基于A
        /// </summary>
        public static string baseOnA = "baseOnA";
        /// <summary>
        /// 基于mA
        /// </summary>
        public static string baseOnmA = "baseOnmA";
        /// <summary>
        /// 基于μA
        /// </summary>
        public static string baseOnμA = "baseOnμA";
        /// <summary>
        /// 电流
        /// </summary>
        public static string curr = "curr";
        /// <summary>
        /// 电压
        /// </summary>
        public static string volt = "volt";
        /// <summary>
        /// 容量
        /// </summary>
        public static string cap = "cap";
        /// <summary>
        /// 能量
        /// </summary>
        public static string eng = "eng";
        /// <summary>
        /// 功率
        /// </summary>
        public static string pow = "pow";
        /// <summary>
        /// 工步编辑时间
        /// </summary>
        public static string stepEditTime = "stepEditTime";
        /// <summary>
        /// 单位
        /// </summary>
        public static string unit = "unit";
        /// <summary>
        /// 小数点
        /// </summary>
        public static string decimalPoint = "decimalPoint";
        /// <summary>
        /// 内阻
        /// </summary>
        public static string ir = "ir";
        /// <summary>
        /// 容量
        /// </summary>
        public static string capacitance = "capacitance";
        /// <summary>
        /// 质量
        /// </summary>
        public static string weight = "weight";
        /// <summary>
        /// 温度
        /// </summary>
        public static string temp = "temp";
        /// <summary>
        /// 气压
        /// </summary>
        public static string airPressure = "airPressure";
        /// <summary>
        /// 长度
        /// </summary>
        public static string length = "length";
        /// <summary>
        /// 时间显示
        /// </summary>
        public static string displayTime = "displayTime";
        /// <summary>
        /// 时间
        /// </summary>
        public static string time = "time";
        /// <summary>
        /// 循环计数方式
        /// </summary>
        public static string cycleCountType = "cycleCountType";
        /// <summary>
        /// 时间间隔(ms)
        /// </summary>
        public static string timeInterval = "timeInterval";
        /// <summary>
        /// 电压间隔(mV)
        /// </summary>
        public static string voltInterval = "voltInterval";
        /// <summary>
        /// 电流间隔‰
        /// </summary>
        public static string currInterval = "currInterval";


        /// <summary>
        /// Can总线号
        /// </summary>
        public static string CANBusNumber = "CANBusNumber";
        /// <summary>
        /// 485总线号
        /// </summary>
        public static string RS485BusNumber = "RS485BusNumber";
        /// <summary>
        /// 启始搜寻Bms地址
        /// </summary>
        public static string StartSearchBmsID = "StartSearchBmsID";

        /// <summary>
        /// 声音报警
        /// </summary>
        public static string beep = "beep";
        /// <summary>
        /// 报警开关
        /// </summary>
        public static string alarmSwitch = "alarmSwitch";
        /// <summary>
        /// 启动蜂鸣报警功能
        /// </summary>
        public static string ActivateTheBeepAlarm = "ActivateTheBeepAlarm";
        /// <summary>
        /// 报警类型
        /// </summary>
        public static string alarmType = "alarmType";
        /// <summary>
        /// 无
        /// </summary>
        public static string Nix = "Nix";
        /// <summary>
        /// 声光同时
        /// </summary>
        public static string alarmLightAndSound = "alarmLightAndSound";
        /// <summary>
        /// 仅灯光
        /// </summary>
        public static string alarmLightOnly = "alarmLightOnly";
        /// <summary>
        /// 仅声音
        /// </summary>
        public static string alarmSoundOnly = "alarmSoundOnly";
        /// <summary>
        /// 报警信号级别
        /// </summary>
        public static string alarmGrade = "alarmGrade";
        /// <summary>
        /// 音频文件路径
        /// </summary>
        public static string AudioPath = "AudioPath";
        /// <summary>
        /// 操作
        /// </summary>
        public static string Operation = "Operation";
        /// <summary>
        /// 语音播报
        /// </summary>
        public static string PilotBroadcast = "PilotBroadcast";
        /// <summary>
        /// 设备诊断
        /// </summary>
        public static string alarmInfo = "alarmInfo";

        /// <summary>
        /// 保护码
        /// </summary>
        public static string protectCode = "protectCode";
        /// <summary>
        /// 描述
        /// </summary>
        public static string describe = "describe";

        /// <summary>
        /// 用户中心
        /// </summary>
        public static string accountInfo = "accountInfo";
        /// <summary>
        /// 退出登陆
        /// </summary>
        public static string logout = "logout";
        /// <summary>
        /// 点击登录
        /// </summary>
        public static string login = "login";
        /// <summary>
        /// 更换头像
        /// </summary>
        public static string changePortrait = "changePortrait";
        /// <summary>
        /// 昵称
        /// </summary>
        public static string nickname = "nickname";
        /// <summary>
        /// 手机/邮箱
        /// </summary>
        public static string phone_email = "phone_email";
        /// <summary>
        /// 手机
        /// </summary>
        public static string phone = "phone";
        /// <summary>
        /// 邮箱
        /// </summary>
        public static string email = "email";
        /// <summary>
        /// 修改密码
        /// </summary>
        public static string chgPwd = "chgPwd";
        /// <summary>
        ///  密码
        /// </summary>
        public static string password = "pwd";
        /// <summary>
        /// 新密码
        /// </summary>
        public static string newPwd = "newPwd";
        /// <summary>
        /// 确认新密码
        /// </summary>
        public static string newPwdConfirm = "newPwdConfirm";
        /// <summary>
        /// 保存
        /// </summary>
        public static string save = "save";
        /// <summary>
        /// 确定修改
        /// </summary>
        public static string confirm = "confirm";
        /// <summary>
        /// 密码登录
        /// </summary>
        public static string loginWithPsw = "loginWithPsw";
        /// <summary>
        /// 验证码登录
        /// </summary>
        public static string loginWithValidateCode = "loginWithValidateCode";
        /// <summary>
        /// 获取验证码
        /// </summary>
        public static string getValidateCode = "getValidateCode";
        /// <summary>
        /// 记住登录状态
        /// </summary>
        public static string rememberPsw = "rememberPsw";
        /// <summary>
        /// 忘记密码？
        /// </summary>
        public static string forgetPsw = "forgetPsw";
        /// <summary>
        /// 新用户？
        /// </summary>
        public static string newUser = "newUser";
        /// <summary>
        /// 立即注册
        /// </summary>
        public static string register = "register";
        /// <summary>
        /// 我已阅读并同意
        /// </summary>
        public static string acceptAgreement = "acceptAgreement";
        /// <summary>
        /// 《用户服务协议》
        /// </summary>
        public static string userServiceAgreement = "userServiceAgreement";
        /// <summary>
        /// 已有账号？
        /// </summary>
        public static string haveAccount = "haveAccount";
        /// <summary>
        /// 重置密码
        /// </summary>
        public static string resetPsw = "resetPsw";
        /// <summary>
        /// 关闭
        /// </summary>
        public static string close = "close";
        /// <summary>
        /// 更多器件
        /// </summary>
        public static string bramedorApp = "bramedorApp";
        /// <summary>
        ///微信扫码登陆
        /// </summary>
        public static string loginWithQRCode = "loginWithQRCode";
        /// <summary>
        ///微信扫码报修
        /// </summary>
        public static string repairWithQRcode = "repairWithQRcode";
        /// <summary>
        /// 智能化实验室服务平台
        /// </summary>
        public static string intelligentLaboratoryServicePlatform = "intelligentLaboratoryServicePlatform";
        /// <summary>
        /// <扫一扫下载APP>
        /// </summary>
        public static string scanCodeDownloadApp = "scanCodeDownloadApp";
        /// <summary>
        /// 点击刷新二维码
        /// </summary>
        public static string clickrefreshQRCode = "clickrefreshQRCode";
        /// <summary>
        /// 请检查您的网络连接
        /// </summary>
        public static string pleaseCheckNet = "pleaseCheckNet";
        /// <summary>
        /// 打开文件
        /// </summary>
        public static string OpenFile = "openFile";
        /// <summary>
        /// 打开文件目录
        /// </summary>
        public static string OpenFileDir = "openFileDir";
        /// <summary>
        /// 删除任务 
        /// </summary>
        public static string DeleteTask = "deleteTask";
        /// <summary>
        /// 删除任务和文件
        /// </summary>
        public static string DeleteTaskAndFile = "deleteTaskAndFile";
        /// <summary>
        /// 重新下载
        /// </summary>
        public static string Redownload = "redownload";
        /// <summary>
        /// 下载失败
        /// </summary>
        public static string DownloadFail = "downloadFailed";
        /// <summary>
        /// 清空任务列表
        /// </summary>
        public static string ClearTaskList = "clearList";
        /// <summary>
        /// 暂停下载
        /// </summary>
        public static string PauseDownload = "pause";

        /// <summary>
        /// 继续下载
        /// </summary>
        public static string ContinueDownload = "Continue";
        /// <summary>
        /// 等待下载
        /// </summary>
        public static string Waiting = "waiting";
        /// <summary>
        /// 如果
        /// </summary>
        public static string If = "If";
        /// <summary>
        /// DBC条件
        /// </summary>
        public static string ifDbc = "ifDbc";
        /// <summary>
        /// SMBUS条件
        /// </summary>
        public static string ifSmbus = "ifSmbus";
        /// <summary>
        /// 则
        /// </summary>
        public static string End = "End";
        //工步编辑窗口
        public static string StepID = "stepID";
        /// <summary>
        /// StepType holds the same key string as stepType above, so both fields resolve to one
        /// resource entry; changing one text changes both places.
        /// </summary>
        public static string StepType = "stepType";
        /// <summary>
        /// 其他参数
        /// </summary>
        public static string StepParam = "stepValue";
        /// <summary>
        /// 保护参数
        /// </summary>
        public static string AbortParam = "abortParam";
        /// <summary>
        /// 其他
        /// </summary>
        public static string OtherParam = "other";
        /// <summary>
        /// Key for the step check result caption shown after the steps are checked.
        /// </summary>
        public static string StepCheckResult = "stepCheckResult";
        /// <summary>
        /// 工步参数正确，检查未发现错误。
        /// </summary>
        public static string NoError = "NoErr";
        /// <summary>
        /// 错误
        /// </summary>
        public static string Error = "error";
        /// <summary>
        /// The key string "valueType" differs from the field name ParamType; look it up by the
        /// string.
        /// </summary>
        public static string ParamType = "valueType";
        /// <summary>
        /// 问题描述
        /// </summary>
        public static string ErrorInfo = "errorMsg";
        /// <summary>
        /// 单条件
        /// </summary>
        public static string SingleCnd = "singleCnd";
        /// <summary>
        /// 全条件
        /// </summary>
        public static string WholeCnd = "wholeCnd";

        /// <summary>
        /// Insert, Delete, Copy, Cut, Paste and ClearAll are the step editor's edit commands;
        /// Delete, Copy and Paste share their key strings with the lower-case fields further down.
        /// </summary>
        public static string Insert = "insert";

        /// <summary>
        /// Same key string as the field delete further down, so both show one text.
        /// </summary>
        public static string Delete = "delete";

        /// <summary>
        /// Same key string as the field copy further down.
        /// </summary>
        public static string Copy = "copy";

        public static string Cut = "cut";

        /// <summary>
        /// Same key string as the field paste further down.
        /// </summary>
        public static string Paste = "paste"; 

        /// <summary>
        /// Key for the command that clears every step at once.
        /// </summary>
        public static string ClearAll = "clearAll";
        /// <summary>
        /// 显示所有参数
        /// </summary>
        public static string ShowParamDetail = "showAllStepParam";
        /// <summary>
        /// 截取此段
        /// </summary>
        public static string Record = "record";
        /// <summary>
        /// 电流量程
        /// </summary>
        public static string CurrentRange = "currRange";
        /// <summary>
        /// 单步电流量程
        /// </summary>
        public static string SingleStepCurrRange = "singleStepCurrRange";
        /// <summary>
        /// 选择全部同类型工步
        /// </summary>
        public static string selectAllSameTypeStep = "selectAllSameTypeStep";
        /// <summary>
        /// 删除所有工步记录
        /// </summary>
        public static string deleteAllStepRecord = "deleteAllStepRecord";
        /// <summary>
        /// 撤销
        /// </summary>
        public static string undo = "undo";
        /// <summary>
        /// 重复
        /// </summary>
        public static string redo = "redo";
        /// <summary>
        /// 属性
        /// </summary>
        public static string attribute = "attribute";
        /// <summary>
        /// 检查工步
        /// </summary>
        public static string checkStep = "checkStep";
        /// <summary>
        /// 变量名
        /// </summary>
        public static string VariableName = "VariableName";
        /// <summary>
        /// 显示为
        /// </summary>
        public static string displayAs = "displayAs";
        /// <summary>
        /// 精度格式
        /// </summary>
        public static string precisionFormat = "precisionFormat";
        /// <summary>
        /// 变量描述
        /// </summary>
        public static string variableDescriable = "variableDescriable";
        /// <summary>
        /// 自定义变量
        /// </summary>
        public static string CustomVar = "CustomVar";
        /// <summary>
        /// 保护条件
        /// </summary>
        public static string protectCondition = "protectCondition";

        /// <summary>
        /// VoltH and VoltL are the upper and lower voltage limit keys in the protection condition
        /// list.
        /// </summary>
        public static string VoltH = "VoltH";
        public static string VoltL = "VoltL";
        /// <summary>
        /// 过电流
        /// </summary>
        public static string currH = "currH"; 
        /// <summary>
        /// currL and capH complete the current and capacity limit keys next to currH.
        /// </summary>
        public static string currL = "currL";
        public static string capH = "capH";
        /// <summary>
        /// 保护延时时间
        /// </summary>
        public static string prtDelayTime = "prtDelayTime";
        /// <summary>
        /// 过温
        /// </summary>
        public static string tempH = "tempH";
        /// <summary>
        /// Lower temperature limit key, paired with tempH above.
        /// </summary>
        public static string tempL = "tempL";
        /// <summary>
        /// 压差
        /// </summary>
        public static string diffVolt = "diffVolt";
        /// <summary>
        /// The three plateau voltage keys are numbered 1 to 3 and must each exist in the resource
        /// file.
        /// </summary>
        public static string PlatVolt1 = "PlatVolt1";
        public static string PlatVolt2 = "PlatVolt2";
        public static string PlatVolt3 = "PlatVolt3";
        /// <summary>
        /// 温差
        /// </summary>
        public static string tempContinue = "tempContinue";
        /// <summary>
        /// 循环内阻差
        /// </summary>
        public static string cycleIR = "cycleIR";
        /// <summary>
        /// 循环内阻差数值
        /// </summary>
        public static string cycleIRValue = "cycleIRValue";
        /// <summary>
        /// 辅助压差
        /// </summary>
        public static string auxDiffVolt = "auxDiffVolt";
        /// <summary>
        /// 主辅压差
        /// </summary>
        public static string mainAuxDiffVolt = "mainAuxDiffVolt";
        /// <summary>
        /// 电流差
        /// </summary>
        public static string diffCurr = "diffCurr";
        /// <summary>
        /// Key for the temperature difference condition; distinct from tempContinue, which carries
        /// the temperature difference text.
        /// </summary>
        public static string diffTemp = "diffTemp";
        /// <summary>
        /// Key for the interval time parameter of a protection condition.
        /// </summary>
        public static string intervalTime = "intervalTime";
        /// <summary>
        /// 压力上限
        /// </summary>
        public static string pressKgH = "pressKgH";
        /// <summary>
        /// 压力下限
        /// </summary>
        public static string pressKgL = "pressKgL";
        /// <summary>
        /// 满流DC截止v
        /// </summary>
        public static string prtBfgsVolt = "prtBfgsVolt";

        /// <summary>
        /// testTime and voltValue are parameter keys used beside the delay settings below.
        /// </summary>
        public static string testTime = "testTime";
        public static string voltValue = "voltValue";
        /// <summary>
        /// 保护延时
        /// </summary>
        public static string delayPrt = "delayPrt";
        /// <summary>
        /// 工步延时
        /// </summary>
        public static string delayStep = "delayStep";
        /// <summary>
        /// 持续
        /// </summary>
        public static string delayContinue = "delayContinue";
        /// <summary>
        /// 主辅辅助压差延时
        /// </summary>
        public static string delayMainAux = "delayMainAux";
        /// <summary>
        /// 能量
        /// </summary>
        public static string engH = "engH";
        /// <summary>
        /// Upper and lower single voltage limit keys.
        /// </summary>
        public static string singleVoltH = "singleVoltH";
        public static string singleVoltL = "singleVoltL";

        /// <summary>
        /// 工步文件
        /// </summary>
        public static string StepFile = "StepFile";
        /// <summary>
        /// 目录
        /// </summary>
        public static string directory = "directory";
        /// <summary>
        /// 文件名
        /// </summary>
        public static string fileName = "fileName";
        /// <summary>
        /// 格式
        /// </summary>
        public static string Format = "Format";
        /// <summary>
        /// 间隔
        /// </summary>
        public static string Interval = "Interval";

        /// <summary>
        /// Key for the test name field.
        /// </summary>
        public static string testName = "testName";
        /// <summary>
        /// 通道序列号
        /// </summary>
        public static string chlList = "chlList";
        /// <summary>
        /// 限制电压
        /// </summary>
        public static string limitVolt = "limitVolt";
        /// <summary>
        /// 结束时记录
        /// </summary>
        public static string prtAndRecord = "prtAndRecord";
        /// <summary>
        /// 变量管理器
        /// </summary>
        public static string varManager = "varManager";
        /// <summary>
        /// 截止参数和记录条件存储范围
        /// </summary>
        public static string recordSetting = "prtAndRecord";
        /// <summary>
        /// 折叠
        /// </summary>
        public static string fold = "fold";
        /// <summary>
        /// 展开
        /// </summary>
        public static string expand = "expand";
        /// <summary>
        /// 全部折叠
        /// </summary>
        public static string foldAll = "foldAll";
        /// <summary>
        /// 全部展开
        /// </summary>
        public static string expendAll = "expendAll";
        /// <summary>
        /// 新建
        /// </summary>
        public static string New = "New";
        /// <summary>
        /// 打开
        /// </summary>
        public static string Open = "Open";
        /// <summary>
        /// 新建分组
        /// </summary>
        public static string newGroup = "newGroup";
        /// <summary>
        /// 新建工步文件
        /// </summary>
        public static string newStepFile = "newStepFile";
        /// <summary>
        /// 删除
        /// </summary>
        public static string delete = "delete";
        /// <summary>
        /// 复制
        /// </summary>
        public static string copy = "copy";
        /// <summary>
        /// 粘贴
        /// </summary>
        public static string paste = "paste";
        /// <summary>
        /// 重命名
        /// </summary>
        public static string Rename = "Rename";
        /// <summary>
        /// 移动到
        /// </summary>
        public static string moveTo = "moveTo";

        /// <summary>
        /// 查看DBC
        /// </summary>
        public static string dbcEdit = "dbcEdit";
        /// <summary>
        /// 查看CHIP寄存器
        /// </summary>
        public static string smbusEdit = "smbusEdit";
        /// <summary>
        /// 类型
        /// </summary>
        public static string type = "type";
        /// <summary>
        /// 接口
        /// </summary>

        public static string Interface = "Interface";
        /// <summary>
        /// 报文名称
        /// </summary>
        public static string message = "message";
        /// <summary>
        /// 信号
        /// </summary>
        public static string signal = "signal";
        /// <summary>
        /// 注释
        /// </summary>
        public static string comment = "comment";
        /// <summary>
        /// 芯片名称
        /// </summary>
        public static string ChipName = "ChipName";
        /// <summary>
        /// 寄存器名称
        /// </summary>
        public static string RegisterName = "RegisterName";
        /// <summary>
        /// 寄存器地址
        /// </summary>
        public static string RegisterAdrress = "RegisterAdrress";
        /// <summary>
        /// 位名称
        /// </summary>
        public static string BitName = "BitName";
        /// <summary>
        /// 位注释
        /// </summary>
        public static string BitComment = "BitComment";

        /// <summary>
        /// 创建者
        /// </summary>
        public static string creator = "creator";
        /// <summary>
        /// 测试信息
        /// </summary>
        public static string ChlInfo = "ChlInfo";
        /// <summary>
        /// 通道属性
        /// </summary>
        public static string ChannelAttributes = "ChannelAttributes";
        /// <summary>
        /// 数值
        /// </summary>
        public static string Value = "value";
        /// <summary>
        /// 另存为
        /// </summary>
        public static string SaveStep = "saveStepFile";
        /// <summary>
        /// 名称
        /// </summary>
        public static string Name = "Name";
        /// <summary>
        /// 测试信息
        /// </summary>
        public static string TestInfo = "testInfo";
        /// <summary>
        /// 参数
        /// </summary>
        public static string Param = "param";
        /// <summary>
        /// Key for the channel caption; its string "chl" must not be confused with chlID or
        /// chlList.
        /// </summary>
        public static string chl = "chl";
        /// <summary>
        /// 序列号
        /// </summary>
        public static string Index = "index";
        /// <summary>
        /// 关于电池BTSDA
        /// </summary>
        public static string aboutBTSDA = "aboutBTSDA";
        /// <summary>
        /// 设置
        /// </summary>
        public static string Set = "set";
        /// <summary>
        /// 循环范围
        /// </summary>
        public static string cycleRange = "cycleRange";
        /// <summary>
        /// 另存为
        /// </summary>
        public static string SaveAs = "SaveAs";
        /// <summary>
        /// 手形工具
        /// </summary>
        public static string HandTool = "HandTool";
        /// <summary>
        /// 缩放工具
        /// </summary>
        public static string ZoomTool = "ZoomTool";
        /// <summary>
        /// 拖拽移动工具
        /// </summary>
        public static string FlexTool = "FlexTool";
        /// <summary>
        /// 曲线复位
        /// </summary>
        public static string CurveReset = "curveReset";
        /// <summary>
        /// 双窗卡左移
        /// </summary>
        public static string splitMoveLeft = "splitMoveLeft";
        /// <summary>
        /// 双窗卡右移
        /// </summary>
        public static string splitMoveRight = "splitMoveRight";
        /// <summary>
        /// 循环通栏滚动
        /// </summary>
        public static string CycleExpandCol = "cycleExpandCol";
        /// <summary>
        /// 工步通栏滚动
        /// </summary>
        public static string StepExpandCol = "stepExpandCol";
        /// <summary>
        /// Detail scroll key, paired with the cycle and step scroll keys above; note the capital D
        /// in its string.
        /// </summary>
        public static string DetailExpandCol = "DetailExpandCol";
        /// <summary>
        /// 曲线对比
        /// </summary>
        public static string CurveCompare = "curveCompare";
        /// <summary>
        /// 数据筛选
        /// </summary>
        public static string DataFilter = "dataFilter";
        /// <summary>
        /// 导出报表
        /// </summary>
        public static string ExportReport = "exportReport";
        /// <summary>
        /// Key for the GF report command beside the report export command.
        /// </summary>
        public static string GFReport = "GFReport";
        /// <summary>
        /// 广讯计算
        /// </summary>
        public static string GittComputer = "gittComputer";
        /// <summary>
        /// 复制数据
        /// </summary>
        public static string copyDataa = "copyDataa";
        /// <summary>
        /// 复制图像
        /// </summary>
        public static string copyGraph = "copyGraph";
        /// <summary>
        /// 图片另存为
        /// </summary>
        public static string graphSaveAs = "graphSaveAs";
        /// <summary>
        /// X坐标刻度
        /// </summary>
        public static string CurveSet = "CurveSet";
        /// <summary>
        /// Y坐标刻度
        /// </summary>
        public static string AxisSet = "AxisSet";
        /// <summary>
        /// 自定义滚动列 
        /// </summary>
        public static string assignExpandCol = "assignExpandCol";
        /// <summary>
        /// 添加数据文件
        /// </summary>
        public static string addDataFile = "addDataFile";
        /// <summary>
        /// 循环对比
        /// </summary>
        public static string cycleCompare = "cycleCompare";
        /// <summary>
        /// 工步对比
        /// </summary>
        public static string stepCompare = "stepCompare";
        /// <summary>
        /// Detail comparison key, following cycleCompare and stepCompare.
        /// </summary>
        public static string DetailCompare = "DetailCompare";
        /// <summary>
        /// 颜色
        /// </summary>
        public static string color = "color";
        /// <summary>
        /// 循环数
        /// </summary>
        public static string cycleCount = "cycleCount";
        /// <summary>
        /// stepCount and startStep are the step range keys, alongside cycleCount.
        /// </summary>
        public static string stepCount = "stepCount";
        public static string startStep = "startStep";
        /// <summary>
        /// 文件
        /// </summary>
        public static string file = "file";
        /// <summary>
        /// 循环ID
        /// </summary>
        public static string cycleID = "cycleID";
        /// <summary>
        /// startCycle and endCycle bound the cycle range.
        /// </summary>
        public static string startCycle = "startCycle";
        public static string endCycle = "endCycle";
        /// <summary>
        /// 总容量
        /// </summary>
        public static string ccap = "ccap";
        /// <summary>
        /// 放电容量
        /// </summary>
        public static string dchgCap = "dchgCap";
        /// <summary>
        /// 充电倍率容量
        /// </summary>
        public static string chgRateCap = "chgRateCap";
        /// <summary>
        /// 放电倍率容量
        /// </summary>
        public static string dchgRateCap = "dchgRateCap";
        /// <summary>
        /// 容量倍率修正
        /// </summary>
        public static string capRate = "capRate";
        /// <summary>
        /// Load status keys; unload and unLoaded are separate entries that differ only in case and
        /// suffix.
        /// </summary>
        public static string loaded = "loaded";
        public static string unload = "unload";
        public static string unLoaded = "unLoaded";
        public static string failed = "failed";
        /// <summary>
        /// The display and hide keys control which cycle and step IDs are shown.
        /// </summary>
        public static string displayCustomCycleID = "displayCustomCycleID";
        public static string displayCustomStepID = "displayCustomStepID";
        public static string hideSameStepID = "hideSameStepID";
        public static string hideSameStepType = "hideSameStepType";
        /// <summary>
        /// 添加
        /// </summary>
        public static string add = "add";
        /// <summary>
        /// Key for the edit command; capital E in the string.
        /// </summary>
        public static string Edit = "Edit";
        /// <summary>
        /// Key for the list of currently open files.
        /// </summary>
        public static string currentlyOpenFiles = "currentlyOpenFiles";
		//历史文件
        public static string history = "history";
        /// <summary>
        /// 新循环从第几页开始添加
        /// </summary>
        public static string predictStartCycleID = "predictStartCycleID";
        /// <summary>
        /// Both keys name the same two steps in opposite order, so swapping them swaps the texts.
        /// </summary>
        public static string CC_DC = "CC_DC";//常规充放电
        public static string DC_CC = "DC_CC";//放电充电
        /// <summary>
        /// 快速编辑默认步类型
        /// </summary>
        public static string defaultStepType = "defaultStepType";
        /// <summary>
        /// 刷新
        /// </summary>
        public static string refresh = "refresh";
        /// <summary>
        /// Key for the collapse up command.
        /// </summary>
        public static string CollapseUp = "CollapseUp";
        /// <summary>
        /// 扩展值
        /// </summary>
        public static string expendRange = "expendRange";

		//鼠标右键
        public static string copySelCol = "copySelCol";
		//联机模式下，复制并替换选中列数据
        public static string copySelColRest = "copySelColRest";

		//鼠标右键
        public static string copySelColByCycle = "copySelColByCycle";
		//联机模式下，复制并替换选中列数据
        public static string copySelColByCycleRest = "copySelColByCycleRest";
        /// <summary>
        /// copySelRow copies the selected rows; capProgram is the capacity program key.
        /// </summary>
        public static string copySelRow = "copySelRow";
        public static string capProgram = "capProgram";
        /// <summary>
        /// 禁用容量累计
        /// </summary>
        public static string disableCapAccumulation = "disableCapAccumulation";
        /// <summary>
        /// BatteryMassParam and batteryMas are separate keys that differ in spelling and case; keep
        /// both.
        /// </summary>
        public static string BatteryMassParam = "BatteryMassParam";
        public static string batteryMas = "batteryMas";
        /// <summary>
        /// Keys for the cycle statistics and calculation settings.
        /// </summary>
        public static string CycleStatistics = "CycleStatistics";
        public static string calculateSet = "calculateSet";
        /// <summary>
        /// 夹具/超电
        /// </summary>
        public static string SupCap = "SupCap";

        /// <summary>
        /// Log viewer keys; exportReport holds the same string as ExportReport, so both show one
        /// text.
        /// </summary>
        public static string ViewLog = "ViewLog";
        public static string exportReport = "exportReport";
        public static string timeProgram = "timeProgram";
        public static string display = "display";
        public static string logLight = "logLight";
        public static string data = "data";
        public static string searchTerms = "searchTerms";
        /// <summary>
        /// Search field keys for device, unit and channel IDs, plus remark and barcode.
        /// </summary>
        public static string devID = "devID";
        public static string unitID = "unitID";
        public static string chlID = "chlID";
        public static string remark = "remark";
        public static string barcode = "barcode";
        /// <summary>
        /// Time range keys; StartTime is capitalised while endTime is not, and the strings match
        /// exactly.
        /// </summary>
        public static string StartTime = "StartTime";
        public static string endTime = "endTime";
        /// <summary>
        /// Keys for the time span choices: last, recent, from/to, days and a count limit.
        /// </summary>
        public static string donotRemember = "donotRemember";
        public static string last = "last";
        public static string recent = "recent";
        public static string from = "from";
        public static string to = "to";
        public static string days = "days";
        public static string limitCount = "limitCount";
        public static string search = "search";
        /// <summary>
        /// Keys for the data query and log view.
        /// </summary>
        public static string viewNdaData = "viewNdaData";
        public static string recordCount = "recordCount";
        public static string log = "log";
        public static string localLog = "localLog";
        public static string devLog = "devLog";
        public static string devType = "devType";
        public static string grade = "grade";
        /// <summary>
        /// Keys for the quick time range choices of one week and one month.
        /// </summary>
        public static string withinAweek = "withinAweek";
        public static string withinAmonth = "withinAmonth";
        public static string DeviceReal_timeLog = "DeviceReal_timeLog";
        public static string export = "export";

        /// <summary>
        /// Device list context menu keys.
        /// </summary>
        public static string Tester = "Tester";
        public static string Event = "Event";
        public static string logCode = "logCode";
        public static string addSvr = "addSvr";
        public static string delSvr = "delSvr";
        public static string modifyRemark = "modifyRemark";
        public static string delAllOfflineDev = "delAllOfflineDev";
        public static string upgradeZwj = "upgradeZwj";
        public static string Upgrade3X = "Upgrade3X";
        public static string restartZwj = "restartZwj";
        public static string upgradeXwj = "upgradeXwj";
        public static string setZwjAndXwj = "setZwjAndXwj";
        /// <summary>
        /// Key for clearing an alarm.
        /// </summary>
        public static string FreeAlarm = "FreeAlarm";
        public static string versionInfo = "versionInfo";
        public static string devRepairs = "devRepairs";
        /// <summary>
        /// zwj and xwj keys are kept as the names stand; each has its own ID, GUID, serial and
        /// version key.
        /// </summary>
        public static string zwj = "zwj";
        public static string zwjID = "zwjID";
        public static string zwjGuid = "zwjGuid";
        public static string ZwjVersion = "ZwjVersion";
        public static string SerialNum = "SerialNum";
        public static string zwjSn = "zwjSn";
        public static string xwjSn = "xwjSn";
        /// <summary>
        /// 设备
        /// </summary>
        public static string xwj = "xwj";
        /// <summary>
        /// Detail keys for an xwj, including its GUID build time and function.
        /// </summary>
        public static string xwjInfo = "xwjInfo";
        public static string xwjID = "xwjID";
        public static string xwjGuid = "xwjGuid";
        public static string guidBuildTime = "guidBuildTime";
        public static string xwjFunction = "xwjFunction";
        public static string xwjVersion = "xwjVersion";
        /// <summary>
        /// Key for the time of the most recent calibration.
        /// </summary>
        public static string mostRecentCaliTime = "mostRecentCaliTime";
        /// <summary>
        /// 最近一次校准人
        /// </summary>
        public static string mostRecentCaliTechrician = "mostRecentCaliTechrician";


        /// <summary>
        /// System status keys for CPU, memory and disk.
        /// </summary>
        public static string CpuRate = "CpuRate";
        public static string MemoryInfo = "MemoryInfo";
        public static string DiskInfo = "DiskInfo";
        /// <summary>
        /// ver and SignalLayout are standalone keys at the end of the region.
        /// </summary>
        public static string ver = "ver";
        public static string SignalLayout = "SignalLayout";
        #endregion
    }
}
