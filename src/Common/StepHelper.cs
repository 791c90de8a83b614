/*
 * Loads a channel's current test record from the server's MySQL database and copies its battery
 * mass and rate type into a Step.
 */
using MySqlConnector;
using System.Data;

namespace Common
{
    /// <summary>
    /// 工步信息查询
    /// </summary>
    public static class StepHelper
    {
        /// <summary>
        /// 通道当前测试的工步信息；没有时返回空的工步
        /// </summary>
        /// <param name="chl">通道</param>
        /// <param name="svrIp">服务器地址</param>
        /// <param name="bHideCtrlStepID">隐藏控制工步号：只影响工步编号，电池质量属于整个工步文件，结果不变</param>
        public static Step GetStep(Channel chl, string svrIp, bool bHideCtrlStepID)
        {
            Step step = new Step();
            // Channels whose device type answers Is9S get an empty Step, and no query is made.
            if (chl.DevType.Is9S())
            {
                return step;
            }
            DataView dv = MySql.GetTest(svrIp, (byte)chl.DevType, chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
            // A null or empty result keeps the defaults: an empty mass and RateType value 0,
            // mA_mg. Only row 0 is read.
            if (dv != null && dv.Count > 0)
            {
                step.BatteryMass = Sql.ParseStr(dv, 0, "battery_mass");
                // The integer is cast with no range check. An unknown number becomes an undeclared
                // RateType, which GetBatteryMassUnit treats as grams.
                step.RateTypee = (Step.RateType)Sql.ParseInt32(dv, 0, "rate_type");
            }
            return step;
        }
    }
}
