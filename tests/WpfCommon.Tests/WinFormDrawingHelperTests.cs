/*
 * Checks WinFormDrawingHelper. CreatePath builds a rectangle outline with the chosen corners
 * rounded, and GetTextSize measures a string in a font. Every path test uses the same 100 by 50
 * rectangle, and AssertBounds compares the path's bounds to three decimal places.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using WpfCommon.Helpers;
using Xunit;
using Style = WpfCommon.Helpers.WinFormDrawingHelper.RoundStyle;

namespace WpfCommon.Tests
{
    // Checks the outline's points, not pixels: a rounded corner is three Bezier points and its
    // exact corner point is missing; a square corner is on the path.
    public class WinFormDrawingHelperTests
    {
        private static readonly RectangleF Rect = new RectangleF(0, 0, 100, 50);

        /// <summary>
        /// The far corners sit at 99 and 49 because the default correction shrinks the outline by
        /// one unit, as the 99 by 49 bounds asserted below show.
        /// </summary>
        private static readonly (string Name, PointF Point)[] Corners =
        {
            ("TL", new PointF(0, 0)), ("TR", new PointF(99, 0)), ("BR", new PointF(99, 49)), ("BL", new PointF(0, 49)),
        };

        private static void AssertBounds(GraphicsPath path, float width, float height)
        {
            RectangleF bounds = path.GetBounds();
            Assert.Equal(0, bounds.X, 3);
            Assert.Equal(0, bounds.Y, 3);
            Assert.Equal(width, bounds.Width, 3);
            Assert.Equal(height, bounds.Height, 3);
        }

        [Theory]
        [InlineData(Style.All, "TL TR BR BL")]
        [InlineData(Style.Left, "TL BL")]
        [InlineData(Style.Right, "TR BR")]
        [InlineData(Style.Top, "TL TR")]
        [InlineData(Style.Bottom, "BR BL")]
        [InlineData(Style.BottomLeft, "BL")]
        [InlineData(Style.BottomRight, "BR")]
        [InlineData(Style.TopLeft, "TL")]
        [InlineData(Style.TopRight, "TR")]
        [InlineData(Style.None, "")]
        public void CreatePath_RoundsTheCornersOfTheStyle(Style style, string rounded)
        {
            using (GraphicsPath path = WinFormDrawingHelper.CreatePath(Rect, 20, style))
            {
                PointF[] points = path.PathPoints;
                // Masking with 0x07 keeps the point type and drops flag bits such as the subpath
                // close marker, so a closing Bezier point still counts.
                int bezierPoints = path.PathTypes.Count(t => (t & 0x07) == (byte)PathPointType.Bezier);

                AssertBounds(path, 99, 49);
                // Each rounded corner adds three Bezier points, so All expects 12. For None, the
                // empty string splits into one empty entry, which the filter removes, giving 0.
                Assert.Equal(3 * rounded.Split(' ').Count(s => s.Length > 0), bezierPoints);
                foreach (var corner in Corners)
                {
                    // Exactly one of two things must hold: the corner is named as rounded, or its
                    // point lies on the path. Points are matched by exact float equality.
                    Assert.True(rounded.Contains(corner.Name) != points.Contains(corner.Point), style + " " + corner.Name);
                }
            }
        }

        [Theory]
        [InlineData(0, true, 99, 49)]
        [InlineData(-5, false, 100, 50)]
        public void CreatePath_RadiusZeroOrLess_GivesPlainRectangle(float radius, bool correction, float width, float height)
        {
            // With a radius of 0 or less, no corner is rounded and only four points remain.
            // Correction decides whether the bounds are 99 by 49 or the full 100 by 50.
            using (GraphicsPath path = WinFormDrawingHelper.CreatePath(Rect, radius, Style.All, correction))
            {
                Assert.Equal(4, path.PointCount);
                AssertBounds(path, width, height);
            }
        }

        [Fact]
        public void GetTextSize_GrowsWithTheText()
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            {
                SizeF small = WinFormDrawingHelper.GetTextSize("ab", font);
                SizeF large = WinFormDrawingHelper.GetTextSize("abcdefgh", font);

                Assert.True(small.Width > 0 && small.Height > 0);
                Assert.True(large.Width > small.Width);
                // Single-line text keeps the same height whatever its length.
                Assert.Equal(small.Height, large.Height);
            }
        }
    }
}
