using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 通道与总线的对应：设备、单元、通道，以及它用的 CAN、RS485 总线序号和报文通道
    /// </summary>
    public class BusIndexMap
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public ushort DevID { get; set; }

        /// <summary>
        /// 显示用的单元号
        /// </summary>
        public int UnitIDDisplay { get; set; }

        /// <summary>
        /// 显示用的通道号
        /// </summary>
        public int ChlIDDisplay { get; set; }

        /// <summary>
        /// CAN 总线序号
        /// </summary>
        public List<int> ListCanBusIndex { get; set; } = new List<int>();

        /// <summary>
        /// RS485 总线序号
        /// </summary>
        public List<int> ListRs485BusIndex { get; set; } = new List<int>();

        /// <summary>
        /// 报文通道
        /// </summary>
        public List<int> ListMsgChl { get; set; } = new List<int>();
    }
}
