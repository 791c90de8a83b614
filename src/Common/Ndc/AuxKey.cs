/*
 * Packs an aux channel number, an aux type and a number within that type into one long, and reads
 * each part back.
 */
namespace Common.Ndc
{
    /// <summary>
    /// 辅助数据键：辅助通道号（高32位）、辅助类型（16位）、类型序号（低16位）合成一个长整数
    /// </summary>
    public static class AuxKey
    {
        public static long GetKey(int nAuxID, int nAuxType, int nAuxTypeID)
        {
            // The casts to ushort keep only the low 16 bits of type and number. E.g. GetKey(2, 1,
            // 3) gives 0x0000000200010003, from which GetAuxID gives 2, GetAuxType 1 and
            // GetAuxTypeID 3.
            return ((long)nAuxID << 32) | ((long)(ushort)nAuxType << 16) | (ushort)nAuxTypeID;
        }

        public static int GetAuxID(long key)
        {
            return (int)(key >> 32);
        }

        public static int GetAuxType(long key)
        {
            return (int)((key >> 16) & 0xFFFF);
        }

        public static int GetAuxTypeID(long key)
        {
            return (int)(key & 0xFFFF);
        }
    }
}
