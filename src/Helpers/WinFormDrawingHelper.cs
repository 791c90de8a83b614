/*
 * Provides GDI+ drawing helpers for WinForms-style painting. CreatePath turns a rectangle, a
 * corner size and a RoundStyle into a closed GraphicsPath whose chosen corners are arcs and whose
 * other corners stay square. GetTextSize measures a string in a given font. Neither method keeps
 * state, so they can be called in any order.
 */
using System.Linq;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// 处理Winfrom下通用画图的帮助类
    /// </summary>
    public class WinFormDrawingHelper
    {
        /// <summary>
        /// 按钮的半圆角样式
        /// </summary>
        public enum RoundStyle
        {

            /// <summary>
            /// No corner is rounded. CreatePath also falls back to this style when radius is 0 or
            /// less.
            /// </summary>
            None,

            All,

            /// <summary>
            /// Left and Right round both corners on that side; Top and Bottom round both corners on
            /// that edge.
            /// </summary>
            Left,

            Right,

            Top,

            Bottom,

            /// <summary>
            /// The single-corner styles round only the named corner.
            /// </summary>
            BottomLeft,

            BottomRight,

            TopLeft,

            TopRight
        }


        /// <summary>
        /// 创建圆角的方法
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath CreatePath(System.Drawing.RectangleF rect, float radius, RoundStyle style = RoundStyle.All, bool correction = true)
        {
            // The caller owns the returned path and should dispose it.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // With correction on, the right and bottom edges are pulled in by one unit, so the
            // outline ends on the last column and row inside rect. For example, a rect at X=0 with
            // Width 100 gets its right edge at 99.
            int correctionValue = correction ? 1 : 0;//路径的修改值
            //小于0代表没有效果，直接设置样式是不需要任何圆角
            if (radius <= 0) style = RoundStyle.None;

            switch (style)
            {
                case RoundStyle.None:
                    path.AddRectangle(new System.Drawing.RectangleF(rect.X, rect.Y, rect.Width - correctionValue, rect.Height - correctionValue));
                    break;
                case RoundStyle.All:
                    // radius is the width and height of each arc's bounding square, so the visible
                    // corner curve has a radius of radius/2. The arcs run clockwise from the
                    // top-left, and GraphicsPath joins each arc to the next with a straight edge.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // Example: with rect X=0, Width=100, radius 10 and correction on, the
                    // top-right arc's square starts at 100-10-1 = 89.
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // The top edge comes from joining the arc's end to this line, and the bottom
                    // edge from joining this line to the next arc. CloseFigure adds the left edge.
                    path.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    // The left edge runs from bottom to top, so closing the figure returns to the
                    // first arc along the top edge.
                    path.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    break;
                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    path.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                    break;
                case RoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    break;
                case RoundStyle.TopLeft:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                    path.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    break;
                case RoundStyle.TopRight:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    path.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                    break;
            }
            // CloseFigure draws the last edge back to the first point, so each case lists only the
            // segments up to that edge.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// 获取文本的大小
        /// </summary>
        public static System.Drawing.SizeF GetTextSize(string text, System.Drawing.Font font)
        {
            // The bitmap only supplies a Graphics to measure with. Its 100x100 size does not clip
            // the result, which uses the bitmap's default resolution.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(100, 100);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            System.Drawing.SizeF size = graphics.MeasureString(text, font);
            // The Graphics is disposed before the bitmap it draws on.
            graphics.Dispose();
            bitmap.Dispose();
            return size;
        }
    }
}
