/*
 * Converts text between Unicode and byte strings, where each char holds one byte, as the old
 * server stores them. Encoding goes through UTF-8 bytes. Both decoders share DecodeBytes, which
 * only tries strings that can be byte strings and returns the input unchanged when decoding fails.
 */
using System;
using System.Linq;
using System.Text;

namespace Common
{
    /// <summary>
    /// 字符串编码转换。旧服务器按字节保存文字：每个字节存为一个字符（0-255）
    /// </summary>
    public static class StrChg
    {
        /// <summary>
        /// Strict decoding throws on invalid UTF-8 instead of inserting replacement characters.
        /// That lets DecodeBytes tell text that is not UTF-8 apart from text that is.
        /// </summary>
        private static readonly Encoding _utf8Strict = new UTF8Encoding(false, true);

        /// <summary>
        /// Unicode文字转为UTF-8字节串（每个字节一个字符），供旧服务器保存
        /// </summary>
        public static string UnicodeToUtf8Str(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return strValue;
            }
            // For example, "é" becomes two chars, 0xC3 and 0xA9, one for each UTF-8 byte.
            return new string(Encoding.UTF8.GetBytes(strValue).Select(b => (char)b).ToArray());
        }

        /// <summary>
        /// 旧服务器读出的UTF-8字节串转回Unicode文字；不是UTF-8字节串时原样返回
        /// </summary>
        public static string ChangeBarcode(string strValue)
        {
            return DecodeBytes(strValue, _utf8Strict);
        }

        /// <summary>
        /// GBK字节串（每个字节一个字符）转为Unicode文字；不是字节串时原样返回
        /// </summary>
        public static string GbkToUnicode(string strValue)
        {
            return DecodeBytes(strValue, Encoding.GetEncoding(936, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback));
        }

        private static string DecodeBytes(string strValue, Encoding encoding)
        {
            // A char above 0xFF cannot be a byte, so such text is treated as already decoded and
            // returned as is. Null and empty are also returned unchanged.
            if (string.IsNullOrEmpty(strValue) || strValue.Any(c => c > 0xFF))
            {
                return strValue;
            }
            try
            {
                return encoding.GetString(strValue.Select(c => (byte)c).ToArray());
            }
            catch (Exception)
            {
                // A decoding error means the chars are not valid bytes for this encoding, so the
                // original text is kept.
                return strValue;
            }
        }
    }
}
