/*
 * Keeps the variables defined by a 9-series step file and builds from them the runtime parameter
 * list a channel reports.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 9系列工步：工步文件定义的变量
    /// </summary>
    public class Step9
    {
        public List<VarItem> ListVar { get; } = new List<VarItem>();

        /// <summary>
        /// 通道运行参数：按顺序取运行中变化的变量，第 i 个对应实时值列表的第 i 项
        /// </summary>
        public ChlRtParam9 GetChlRtCustom()
        {
            ChlRtParam9 param = new ChlRtParam9();
            foreach (VarItem item in ListVar)
            {
                // Items of any other type are skipped and take no index.
                if (item.T != VarItem.Types.Variable)
                {
                    continue;
                }
                // Index is the count before the add, so indexes run 0, 1, 2 with no gaps even when
                // skipped items sit between variables.
                param.Add(new RtParam
                {
                    Index = param.Count,
                    Name = item.Name,
                    VarBuildInType = item.VarBuildInType,
                    Unit = item.Unit,
                    AuxID = item.AuxID,
                });
            }
            return param;
        }
    }
}
