/*
 * Data classes for activation state and version reports, serialized to JSON with Newtonsoft.Json.
 * VersionInformation holds user and machine details plus nested VersionBase objects and a list of
 * ZwjVersion, and ToJsonString writes the whole graph in one call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WpfCommon.Management
{
    [Serializable]
    public class ActivationBase
    {
        public bool IsActive { get; set; } = false;



        public string Context { get; set; } = String.Empty;


    }

    [Serializable]
    public class VersionInformation
    {
        public string User { get; set; } = String.Empty;

        public string UserName { get; set; } = String.Empty;

        public string PcInfo { get; set; } = String.Empty;

        public string LocalIP { get; set; } = String.Empty;



        /// <summary>
        /// Defaults to an empty instance so serialization writes an object with empty strings
        /// instead of null.
        /// </summary>
        public VersionBase BtsVer { get; set; } = new VersionBase();



        public VersionBase BtsSvrVer { get; set; } = new VersionBase();


        public List<ZwjVersion> ListZwjVer { get; set; } = new List<ZwjVersion>();

        /// <summary>
        /// Unlike the other strings, this has no default and serializes as null until set.
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 转成json字符串
        /// </summary>
        /// <returns></returns>
        public string ToJsonString()
        {
            // Serializes this instance with default Newtonsoft settings, so public properties
            // appear by their C# names.
            return JsonConvert.SerializeObject(this);
        }
    }
    [Serializable]
    public class VersionBase
    {
        public enum VerTypes
        {
            Undefine,
            /// <summary>
            /// BTS软件
            /// </summary>
            Bts,
            /// <summary>
            /// BTSSERVER软件
            /// </summary>
            BtsSvr,
            /// <summary>
            /// 主机固件
            /// </summary>
            Zwj,
            /// <summary>
            /// 从机固件
            /// </summary>
            Xwj,


            /// <summary>
            /// Placed after the last real entry, so its value, 5, equals the number of entries
            /// before it, Undefine included.
            /// </summary>
            Count,
        }
 
        public string Ver { get; set; } = String.Empty;

        public string Remarks { get; set; } = String.Empty;


        /// <summary>
        /// SerializeObject uses the runtime type of this, so an instance of a derived class also
        /// writes that class's extra public properties.
        /// </summary>
        public virtual string ToJsonString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }


}
