/*
 * Round-trips text through the AES methods of EncryptAndDecrypt and checks the fallbacks of the
 * AES and DES paths. When encryption or decryption cannot go ahead, the input string is returned
 * as given.
 */
using System;
using WpfCommon.Management;
using Xunit;

namespace WpfCommon.Tests
{
    // The WMI get… calls need Windows and are not tested here.
    public class EncryptAndDecryptTests
    {
        [Theory]
        [InlineData("abc")]
        [InlineData("0123456789abcdef and then more than one block")]
        [InlineData("电池测试 通道 1")]
        public void EncryptAES_ThenDecryptAES_GivesTheText(string text)
        {
            string encrypted = EncryptAndDecrypt.EncryptAES(text);
            byte[] cipher = Convert.FromBase64String(encrypted);

            Assert.NotEqual(text, encrypted);
            // Whatever the text length, the Base64 output decodes to whole 16-byte AES blocks.
            Assert.Equal(0, cipher.Length % 16);
            Assert.Equal(text, EncryptAndDecrypt.DecryptAES(encrypted, null));
        }

        [Fact]
        public void EncryptAES_SameTextTwice_GivesTheSameResult()
        {
            // Equal outputs for equal inputs show that the result depends only on the text and the
            // key.
            Assert.Equal(EncryptAndDecrypt.EncryptAES("channel 7"), EncryptAndDecrypt.EncryptAES("channel 7"));
        }

        [Fact]
        public void DecryptAES_TextThatIsNotBase64_ComesBackUnchanged()
        {
            Assert.Equal("not base64 !", EncryptAndDecrypt.DecryptAES("not base64 !", null));
        }

        [Fact]
        public void EncryptAES_KeyOfNoAesLength_ReturnsTheText()
        {
            // A key whose length fits none of the AES sizes (16, 24 or 32 bytes) makes EncryptAES
            // return the plain text instead of throwing.
            Assert.Equal("abc", EncryptAndDecrypt.EncryptAES("abc", "short"));
        }

        [Fact]
        public void Des_RefusesItsAllZeroKey_SoTheInputComesBack()
        {
            // "QUJDREVGR0g=" is valid Base64 of 8 bytes: only the weak key makes DecryptDES fail.
            Assert.Equal("abc", EncryptAndDecrypt.EncryptDES("abc"));
            Assert.Equal("QUJDREVGR0g=", EncryptAndDecrypt.DecryptDES("QUJDREVGR0g="));
        }
    }
}
