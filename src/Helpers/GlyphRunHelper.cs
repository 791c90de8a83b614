/*
 * Lays out a string as one WPF GlyphRun inside a rectangle: it picks a glyph typeface, wraps the
 * text into lines and positions those lines. GetGlyphRunBsae measures each character's advance,
 * breaks lines on width and stops when the height runs out. It returns the run, and the measured
 * size through its ref parameters. If the requested typeface lacks the first character,
 * GetSpecialLanguageGlyphTypeface supplies a font chosen for the current culture by
 * GetFontNameByLang. Single-line text is placed by GetBaselineOrigin, which also widens the
 * advance widths; wrapped text is placed by per-glyph offsets. Errors are logged and become null
 * or a default origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using Common;
using System.Windows.Media.TextFormatting;
using System.Globalization;
using System.Windows.Markup;
using System.Windows.Media.Effects;

namespace WpfCommon.Helpers
{
    /// <summary>
    /// GlyphRunHelper
    /// </summary>
    public class GlyphRunHelper
    {
        /// <summary>
        /// GetGlyphRunBsae
        /// </summary>
        /// <param name="strText">strText</param>
        /// <param name="rectText">rectText</param>
        /// <param name="renderingEmSize">renderingEmSize</param>
        /// <param name="fontTypeface">fontTypeface</param>
        /// <param name="textAlignment">textAlignment</param>
        /// <param name="dWidth">dWidth</param>
        /// <param name="dHeight">dHeight</param>
        /// <returns>返回结果</returns>
        public static GlyphRun GetGlyphRunBsae(string strText, Rect rectText, double renderingEmSize,
            Typeface fontTypeface, TextAlignment textAlignment, ref double dWidth, ref double dHeight)
        {
            // Any exception while measuring or building the run is logged below and yields null;
            // dWidth and dHeight may by then already hold the measured size.
            try
            {
                if (string.IsNullOrWhiteSpace(strText)) return null;

                GlyphTypeface glyphTypeface;
                if (!fontTypeface.TryGetGlyphTypeface(out glyphTypeface)) return null;

                // Only the first character decides the fallback: if the requested typeface lacks
                // it and the culture font has it, every character is then mapped through the
                // culture font.
                if (!glyphTypeface.CharacterToGlyphMap.ContainsKey(strText[0]))
                {
                    var fontTypefaceSp = GetSpecialLanguageGlyphTypeface();
                    if (fontTypefaceSp != null && fontTypefaceSp.CharacterToGlyphMap.ContainsKey(strText[0]))
                    {
                        glyphTypeface = fontTypefaceSp;
                    }
                }

                int stringLength = strText.Length;

                // These arrays are sized for the whole string, but only the prefix that fits in
                // the rectangle is passed to the run.
                ushort[] glyphIndices = new ushort[stringLength];
                double[] advanceWidths = new double[stringLength];
                var glyphOffsets = new List<Point>();
                // Per-line totals are keyed by line index from 0: widths add up, heights keep the
                // tallest glyph, and counts hold the number of glyphs on that line.
                var lineWidths = new Dictionary<int, double>();
                var lineHeights = new Dictionary<int, double>();
                var lineCounts = new Dictionary<int, int>();

                // 保存文本实际宽高
                double dActuWidth = 0;
                // nLineIndex is the current line and nIndex the glyph's position within it;
                // dActuWidth is that line's width so far.
                int nLineIndex = 0;
                int nIndex = 0;
                for (int textPos = 0; textPos < stringLength; textPos++)
                {
                    // 判断文本是否含有该字节
                    char cUnicode = strText[textPos];
                    if (!glyphTypeface.CharacterToGlyphMap.ContainsKey(cUnicode))
                    {
                        // Characters missing from the chosen typeface are drawn as a space.
                        cUnicode = ' ';
                    }
                    ushort glyphIndex = glyphTypeface.CharacterToGlyphMap[cUnicode];
                    glyphIndices[textPos] = glyphIndex;
                    // Advance widths and heights are in em units, so scaling by renderingEmSize
                    // gives device-independent pixels; for example 0.5 em at size 20 is 10.
                    double dOneWidth = glyphTypeface.AdvanceWidths[glyphIndex] * renderingEmSize;
                    advanceWidths[textPos] = dOneWidth;
                    double dOneHeight = glyphTypeface.AdvanceHeights[glyphIndex] * renderingEmSize;


                    if (dActuWidth + dOneWidth > rectText.Width)
                    {
                        // The heights already used plus this glyph's height exceed the rectangle
                        // height, so no new line fits.
                        if (lineHeights.Values.Sum() + dOneHeight > rectText.Height)
                        {
                            // A first glyph that is both too wide and too tall is still kept on
                            // its own, so at least one glyph is recorded; any later glyph reaching
                            // here is dropped with the rest of the text.
                            if (textPos == 0)
                            {
                                if (!lineWidths.ContainsKey(nLineIndex))
                                {
                                    lineWidths[nLineIndex] = dOneWidth;
                                }
                                else
                                {
                                    lineWidths[nLineIndex] += dOneWidth;
                                }

                                if (!lineHeights.ContainsKey(nLineIndex))
                                {
                                    lineHeights[nLineIndex] = dOneHeight;
                                }
                                else
                                {
                                    lineHeights[nLineIndex] = Math.Max(dOneHeight, lineHeights[nLineIndex]);
                                }

                                lineCounts[nLineIndex] = nIndex + 1;

                                glyphOffsets.Add(new Point(0, 0));
                            }
                            else
                            {
                                break;
                            }

                            break;
                        }
                        else if (textPos == 0)
                        {
                            // The first glyph is wider than the rectangle but fits its height: it
                            // is kept alone and the rest of the text is dropped.
                            if (!lineWidths.ContainsKey(nLineIndex))
                            {
                                lineWidths[nLineIndex] = dOneWidth;
                            }
                            else
                            {
                                lineWidths[nLineIndex] += dOneWidth;
                            }

                            if (!lineHeights.ContainsKey(nLineIndex))
                            {
                                lineHeights[nLineIndex] = dOneHeight;
                            }
                            else
                            {
                                lineHeights[nLineIndex] = Math.Max(dOneHeight, lineHeights[nLineIndex]);
                            }

                            lineCounts[nLineIndex] = nIndex + 1;

                            glyphOffsets.Add(new Point(0, 0));

                            break;
                        }
                        else
                        {
                            // Wrapping resets the in-line position, so the count for the new line
                            // starts again from 1.
                            nLineIndex += 1;
                            nIndex = 0;
                            // The glyph that caused the wrap begins the new line; its width is
                            // added below.
                            dActuWidth = 0;
                        }
                    }

                    // Record the glyph on the current line, which may be the one just started.
                    if (!lineWidths.ContainsKey(nLineIndex))
                    {
                        lineWidths[nLineIndex] = dOneWidth;
                    }
                    else
                    {
                        lineWidths[nLineIndex] += dOneWidth;
                    }

                    if (!lineHeights.ContainsKey(nLineIndex))
                    {
                        lineHeights[nLineIndex] = dOneHeight;
                    }
                    else
                    {
                        lineHeights[nLineIndex] = Math.Max(dOneHeight, lineHeights[nLineIndex]);
                    }

                    // This is overwritten on each glyph, so it ends as the number of glyphs on the
                    // line.
                    lineCounts[nLineIndex] = nIndex + 1;

                    dActuWidth += dOneWidth;
                    nIndex++;

                    glyphOffsets.Add(new Point(0, 0));
                }


                // Without any recorded line, the Max call below would throw on an empty sequence.
                if (lineWidths.Count == 0)
                {
                    return null;
                }

                // The reported size is the widest line by the sum of each line's tallest glyph.
                dWidth = lineWidths.Values.Max();
                dHeight = lineHeights.Values.Sum();

                // Lines hold consecutive glyphs from the start, so their counts summed give the
                // length of the kept prefix.
                int nCountActual = lineCounts.Values.Sum();
                ushort[] glyphIndicesArr = null;
                double[] advanceWidthArr = null;
                if (nCountActual < stringLength)
                {
                    glyphIndicesArr = glyphIndices.Take(nCountActual).ToArray();
                    advanceWidthArr = advanceWidths.Take(nCountActual).ToArray();
                }
                else
                {
                    // Nothing was dropped, so the original arrays are used, and GetBaselineOrigin
                    // then changes advanceWidths itself.
                    glyphIndicesArr = glyphIndices;
                    advanceWidthArr = advanceWidths;
                }


                // This default origin is replaced in both branches below.
                Point p = rectText.BottomLeft;

                // For a single line, the origin is set by alignment and centred vertically;
                // GetBaselineOrigin also changes advanceWidthArr in place.
                if (nLineIndex == 0)
                {
                    p = GetBaselineOrigin(textAlignment, rectText, dWidth, dHeight, advanceWidthArr);
                }
                else
                {
                    // 换行
                    glyphOffsets.Clear();

                    // 计算一行的高
                    double dLineHeight = rectText.Height / lineCounts.Count;

                    if (lineHeights.ContainsKey(0) && dLineHeight > lineHeights[0])
                    {
                        p = new Point((int)rectText.X, (int)(rectText.Y + dLineHeight - (dLineHeight - lineHeights[0]) / 2d));
                    }
                    else
                    {
                        // A first line as tall as its slot or taller has its baseline at the
                        // slot's bottom.
                        p = new Point((int)rectText.X, (int)(rectText.Y + dLineHeight));
                    }

                    // Every glyph of a line gets the same offset, appended line after line, so
                    // that glyphOffsets holds one entry for each glyph in glyphIndicesArr.
                    foreach (var item in lineCounts)
                    {
                        double dXOffset = 0;
                        double dYOffset = 0;

                        // Glyph offsets are relative to the pen position after the earlier
                        // glyphs. Subtracting the earlier lines' widths moves each line back
                        // under the origin, and the alignment margin then moves it right.
                        double dPrevWidth = lineWidths.Where(w => w.Key < item.Key).Sum(w => w.Value);
                        if (textAlignment == TextAlignment.Right)
                        {
                            dXOffset = dPrevWidth - Math.Max(rectText.Width - lineWidths[item.Key], 0);
                        }
                        else if (textAlignment == TextAlignment.Center)
                        {
                            // Centering uses half the spare width; a line wider than the rectangle
                            // gets no margin.
                            dXOffset = dPrevWidth - Math.Max((rectText.Width - lineWidths[item.Key]) / 2, 0);
                        }
                        else
                        {
                            dXOffset = dPrevWidth;
                        }

                        dXOffset = -dXOffset;

                        if (item.Key > 0)
                        {
                            if (lineHeights.ContainsKey(item.Key - 1))
                            {
                                // Each wrapped line moves down by the earlier lines, each the
                                // taller of its height and the slot height. A negative Y in a
                                // glyph offset moves the glyph down on screen.
                                dYOffset += lineHeights.Where(h => h.Key < item.Key).Sum(h => Math.Max(h.Value, dLineHeight));
                            }

                            dYOffset = -dYOffset;
                        }

                        for (int i = 0; i < item.Value; i++)
                        {
                            glyphOffsets.Add(new Point(dXOffset, dYOffset));
                        }
                    }
                }

                // 生成字形范围
                GlyphRun glyphRun = new GlyphRun(
        glyphTypeface,  // glyph typeface
        0,   //  bidiLevel
        false,     // is sideways
        renderingEmSize,  // renderingEmSize
        glyphIndicesArr.ToList(),  // list of glyph indices
        p,  // baseline origin
        advanceWidthArr.ToList(),  // list of advance widths
        glyphOffsets,   // list of glyph offsets
        null,   // list of string character offsets in the original string
        null,   // string
        null,   // caret stops
        null,   // IDeviceFont
        null    // XML language
        );

                // The run holds only the kept glyphs, with bidi level 0 and upright orientation.
                return glyphRun;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return null;
            }
        }

        /// <summary>
        /// GetSpecialLanguageGlyphTypeface
        /// </summary>
        /// <returns>返回结果</returns>
        public static GlyphTypeface GetSpecialLanguageGlyphTypeface()
        {
            try
            {
                // The typeface is built from the family name chosen for the current culture.
                Typeface fontTypeface = new Typeface(GetFontNameByLang());

                GlyphTypeface glyphTypeface;
                // Null when no glyph typeface can be made from that family; GetGlyphRunBsae then
                // keeps its own typeface.
                if (!fontTypeface.TryGetGlyphTypeface(out glyphTypeface)) return null;

                return glyphTypeface;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                return null;
            }
        }

        /// <summary>
        /// GetBaselineOrigin
        /// </summary>
        /// <param name="textAlignment">textAlignment</param>
        /// <param name="rectText">rectText</param>
        /// <param name="dWidth">dWidth</param>
        /// <param name="dHeight">dHeight</param>
        /// <param name="AdvanceWidths">AdvanceWidths</param>
        /// <returns>返回结果</returns>
        public static Point GetBaselineOrigin(
            TextAlignment textAlignment,
            Rect rectText, double dWidth, double dHeight, double[] AdvanceWidths)
        {
            Point p = new Point(0, 0);
            try
            {
                // The caller passes the advance widths of the kept glyphs only, so stringLength
                // counts those glyphs.
                int stringLength = AdvanceWidths.Length;
                double dLeft = 0;
                if (textAlignment == TextAlignment.Right)
                {
                    dLeft = Math.Max(rectText.Right - dWidth, rectText.Left);
                    // The baseline sits half the spare height above the bottom, so text of height
                    // dHeight is centred vertically and never placed below the bottom. Example:
                    // bottom 50, height 30 and dHeight 12 give 50 - 9 = 41.
                    p = new Point((int)dLeft, (int)Math.Min(rectText.Bottom - (rectText.Height - dHeight) / 2, rectText.Bottom));
                }
                else if (textAlignment == TextAlignment.Center)
                {
                    // Centering splits the spare width; text wider than the rectangle starts at
                    // its left edge.
                    dLeft = Math.Max(rectText.Left + (rectText.Width - dWidth) / 2, rectText.Left);
                    p = new Point((int)dLeft, (int)Math.Min(rectText.Bottom - (rectText.Height - dHeight) / 2, rectText.Bottom));
                }
                else
                {
                    dLeft = rectText.Left;
                    p = new Point((int)dLeft, (int)Math.Min(rectText.Bottom - (rectText.Height - dHeight) / 2, rectText.Bottom));
                }

                // The origin was cut to whole units, so the lost fraction is spread over the
                // glyphs and the text still ends where the unrounded origin would put it. Example:
                // dLeft 10.6 becomes 10, and three glyphs each gain 0.2. The caller's array is
                // changed.
                double dAddWidth = Math.Abs(dLeft - p.X) / stringLength;
                for (int textPos = 0; textPos < stringLength; textPos++)
                {
                    AdvanceWidths[textPos] = AdvanceWidths[textPos] + dAddWidth;
                }


                return p;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());

                // On failure the origin computed so far, at first (0, 0), is returned.
                return p;
            }
        }

        /// <summary>
        /// GetFontNameByLang
        /// </summary>
        /// <returns>返回结果</returns>
        public static string GetFontNameByLang()
        {
            // The culture name is lowercased, e.g. "zh-CN" becomes "zh-cn", to match the literal
            // tags below.
            string sCurrLang = CultureInfo.CurrentCulture.Name.ToLower();

            if (sCurrLang == "en-us" || sCurrLang == "zh-cn" || sCurrLang == "zh-tw")
            {
                // For these three cultures, a system family whose en-us name is Microsoft YaHei is
                // preferred.
                var fontFamily = Fonts.SystemFontFamilies.Where(font => font.FamilyNames.Any(f => f.Key.IetfLanguageTag == "en-us" && f.Value == "Microsoft YaHei")).Select(font => font).FirstOrDefault();
                if (fontFamily != null)
                {
                    // The family's first listed name is returned, which need not be its en-us
                    // name.
                    return fontFamily.FamilyNames.FirstOrDefault().Value;
                }
            }

            foreach (FontFamily item in Fonts.SystemFontFamilies)
            {
                // Otherwise the first system family with a name whose language tag contains the
                // culture name supplies that name; e.g. culture "ja-jp" matches a name listed
                // under the "ja-jp" tag.
                var s = item.FamilyNames.Where(item1 => item1.Key.IetfLanguageTag.Contains(sCurrLang)).Select(item1 => item1.Value).FirstOrDefault();
                if (s != null)
                {
                    return s;
                }
            }

            // With no match, the first name of the first system family is used.
            return Fonts.SystemFontFamilies.First().FamilyNames.First().Value;
        }
    }
}
