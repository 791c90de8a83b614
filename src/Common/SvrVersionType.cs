/*
 * Lists the known server versions. v9S sits at 0x9000, outside the 0x0700 to 0x0A00 run of the
 * others.
 */
namespace Common
{
    /// <summary>
    /// 服务器版本，高字节为主版本号；9系列服务器为0x9000
    /// </summary>
    public enum SvrVersionType
    {
        Undefine = 0,
        v7 = 0x0700,
        v8 = 0x0800,
        v9 = 0x0900,
        v10 = 0x0A00,
        v9S = 0x9000,
    }
}
