/*
 * Tests two checks of ListHelper on a selection from the five-item list a to e. The first asks
 * whether the selected items form one unbroken run, and the second whether that run can still move
 * up or down.
 */
using System.Collections.Generic;
using System.Linq;
using WpfCommon.Helpers;
using Xunit;

namespace WpfCommon.Tests
{
    public class ListHelperTests
    {
        private static readonly List<string> All = new List<string> { "a", "b", "c", "d", "e" };

        private static List<string> Pick(string selected)
        {
            return selected.Select(c => c.ToString()).ToList();
        }

        /// <summary>
        /// An empty selection does not count as a run. "bd" fails because the "c" between them is
        /// not selected.
        /// </summary>
        [Theory]
        [InlineData("bcd", true)]
        [InlineData("c", true)]
        [InlineData("bd", false)]
        [InlineData("", false)]
        public void IsListSelectedSerial_TrueOnlyForOneUnbrokenRun(string selected, bool expected)
        {
            Assert.Equal(expected, ListHelper.IsListSelectedSerial(All, Pick(selected)));
        }

        [Fact]
        public void IsListSelectedSerial_NullLists_False()
        {
            Assert.False(ListHelper.IsListSelectedSerial(null, Pick("a")));
            Assert.False(ListHelper.IsListSelectedSerial(All, null));
        }

        /// <summary>
        /// Up is refused when the run starts at "a", and down when it ends at "e". A broken run
        /// cannot move either way.
        /// </summary>
        [Theory]
        [InlineData("bc", true, true)]
        [InlineData("bc", false, true)]
        [InlineData("ab", true, false)]
        [InlineData("de", false, false)]
        [InlineData("bd", true, false)]
        public void IsListSelectedCanMove_NeedsAnUnbrokenRunAwayFromTheEnd(string selected, bool up, bool expected)
        {
            Assert.Equal(expected, ListHelper.IsListSelectedCanMove(All, Pick(selected), up));
        }
    }
}
