/*
 * Packs a device type into the high 16 bits and an ID into the low 16 bits of one UID, and splits
 * it back. The ID is cut to 16 bits, so type 3 with ID 5 gives 0x00030005.
 */
namespace Common
{
    /// <summary>
    /// 设备UID：高16位为设备类型，低16位为设备ID
    /// </summary>
    public static class ValueValidate
    {
        public static uint MakeDevUid(byte devType, int devID)
        {
            return ((uint)devType << 16) | (ushort)devID;
        }

        public static byte GetDevTypeFromDevUid(uint devUid)
        {
            return (byte)(devUid >> 16);
        }

        public static ushort GetDevIDFromDevUid(uint devUid)
        {
            return (ushort)(devUid & 0xFFFF);
        }
    }
}
