using WpfCommon.Helpers;
using Xunit;

namespace WpfCommon.Tests
{
    // Only IntFromRgb runs here: the other conversions name WPF types.
    public class ColorConverterUtilTests
    {
        [Theory]
        [InlineData(1, 2, 3, 0x030201)]
        [InlineData(255, 255, 255, 0xFFFFFF)]
        public void IntFromRgb_PacksAs00BBGGRR(byte r, byte g, byte b, int expected)
        {
            Assert.Equal(expected, ColorConverterUtil.IntFromRgb(r, g, b));
        }
    }
}
