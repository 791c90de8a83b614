namespace WpfCommon.Helpers
{
   /// <summary>
   /// Converts colours between WPF and WinForms, and to and from packed integers.
   /// </summary>
   public class ColorConverterUtil
    {
        /// <summary>
        /// Wpf转Form颜色转换
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static System.Drawing.Color GetWfColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Form转wpf颜色转换
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static System.Windows.Media.Color GetWpfColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// 将一个int对象转化为Wpf颜色
        /// </summary>
        public static System.Windows.Media.Color ColorFromInt(int rgbColor)
        {
            // The low byte is red, the next green, the third blue (0x00BBGGRR); e.g. 0x00FF0000
            // gives pure blue.
            int rr = 0xff & rgbColor;
            int gg = 0xff00 & rgbColor;
            gg = gg >> 8;
            int bb = 0xff0000 & rgbColor;
            bb = bb >> 16;

            // Alpha is always 255 and the top byte is ignored.
            return System.Windows.Media.Color.FromRgb((byte)rr, (byte)gg, (byte)bb);
        }

        /// <summary>
        /// 将三个RGB值转化为一个整型值
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int IntFromRgb(byte r, byte g, byte b)
        {
            // Packs to 0x00BBGGRR, the layout ColorFromInt reads; e.g. r=1, g=2, b=3 gives
            // 0x030201.
            return b << 16 | g << 8 | r;
        }
    }
}
