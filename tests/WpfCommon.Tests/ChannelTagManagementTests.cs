/*
 * Exercises ChannelTagManagement against server databases for several server versions. It covers
 * adding tags, ordering them into a tree, altering, refreshing and deleting them, and binding tags
 * to channels and removing those bindings. It also covers how the calls behave when the client is
 * offline, when the tag tables are missing, and when a query fails. Every test gets its own client
 * from Db.Client, and tag names carry a Db.NextID suffix.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Network;
using WpfCommon.Management;
using WpfCommon.Models;
using Xunit;

namespace WpfCommon.Tests
{
    /// <summary>Channel tags and their bindings on the server database (jobs 8 and 9).</summary>
    public class ChannelTagManagementTests
    {
        /// <summary>
        /// Single throws when no tag or more than one tag has the name, so each lookup also asserts
        /// that the name is present exactly once.
        /// </summary>
        private static ChannelTag Find(IClient client, string name)
        {
            return ChannelTagManagement.GetChannelTags(client).Single(t => t.Name == name);
        }

        /// <summary>
        /// Runs the same steps for v10, v7 and v9S; the second value is passed to Db.Client as its
        /// flag and is true only for v9S.
        /// </summary>
        [Theory]
        [InlineData(SvrVersionType.v10, false)]
        [InlineData(SvrVersionType.v7, false)]
        [InlineData(SvrVersionType.v9S, true)]
        public void Job8_TagsAreAddedOrderedAlteredRefreshedAndDeleted(SvrVersionType version, bool client9)
        {
            IClient client = Db.Client(version, client9);
            // The quote, backslash and Chinese characters in names and remarks check that text
            // comes back from storage unchanged.
            string parentName = "Cell's \\ 电池 " + Db.NextID();
            string childName = "子标签 " + Db.NextID();

            // The group tag is added without a parent ID, and its ParentID is later expected to
            // read 0.
            Assert.True(ChannelTagManagement.AddChannelTag(client, parentName, "备注 'r' \\", ChannelTagType.Group, 0x112233));
            ChannelTag parent = Find(client, parentName);
            Assert.True(ChannelTagManagement.AddChannelTag(client, childName, null, ChannelTagType.Normal, 7, parent.ID));
            ChannelTag child = Find(client, childName);
            // 0x112233 checks that a full 24-bit colour round-trips; ParentID is a long, so it is
            // compared with 0L.
            Assert.Equal(new object[] { "备注 'r' \\", ChannelTagType.Group, 0x112233, 0L }, new object[] { parent.Remark, parent.TagType, parent.Color, parent.ParentID });
            Assert.Equal(new object[] { parent.ID, ChannelTagType.Normal, 7 }, new object[] { child.ParentID, child.TagType, child.Color });

            // OrderChannelTagsTree nests children under their parent, so the child appears only in
            // the parent's Children and not at the top level.
            List<ChannelTag> tree = ChannelTagManagement.OrderChannelTagsTree(ChannelTagManagement.GetChannelTags(client));
            Assert.Equal(childName, tree.Single(t => t.ID == parent.ID).Children.Single().Name);
            Assert.DoesNotContain(tree, t => t.ID == child.ID);

            // The change is made through the child's ID, and RefreshChildren then rereads the
            // parent's children, so the refreshed object must carry the new name, remark and
            // colour.
            Assert.True(ChannelTagManagement.AlterChannelTag(client, child.ID, childName + " 改", "新", ChannelTagType.Normal, 9));
            ChannelTagManagement.RefreshChildren(client, parent);
            ChannelTag refreshed = parent.Children.Single();
            Assert.Equal(new object[] { childName + " 改", "新", 9 }, new object[] { refreshed.Name, refreshed.Remark, refreshed.Color });

            // Deleting the parent takes the child's bindings and the grandchild with it.
            Assert.True(ChannelTagManagement.AddChannelTag(client, childName + " 孙", "", ChannelTagType.Normal, 0, child.ID));
            long grandchild = Find(client, childName + " 孙").ID;
            // Gives the child a binding (device UID 7, unit 0, channel 1), so the empty
            // GetTagChannel result below shows it was removed.
            Assert.True(ChannelTagManagement.AddTagChannel(client, 7, 0, 1, child.ID));
            Assert.True(ChannelTagManagement.DeleteChannelTag(client, parent.ID));
            Assert.DoesNotContain(ChannelTagManagement.GetChannelTags(client), t => t.ID == parent.ID || t.ID == child.ID || t.ID == grandchild);
            Assert.Empty(ChannelTagManagement.GetTagChannel(client, child.ID));
        }

        [Fact]
        public void OldServer_StoresNamesAsUtf8Bytes()
        {
            // The v7 client is the case where names are expected to be stored as UTF-8 byte
            // strings rather than as the Unicode text.
            IClient client = Db.Client(SvrVersionType.v7);
            string name = "电池 " + Db.NextID();
            ChannelTagManagement.AddChannelTag(client, name, "", ChannelTagType.Normal, 0);

            // Reads the raw column with SQL so the stored form is seen as written; it must equal
            // the UTF-8 conversion and not the plain name.
            var rows = ChannelTagManagement.Execute(client, "SELECT name FROM tags");
            var stored = Enumerable.Range(0, rows.Count).Select(i => Sql.ParseStr(rows, i, "name")).ToList();
            Assert.Contains(StrChg.UnicodeToUtf8Str(name), stored);
            Assert.DoesNotContain(name, stored);
        }

        [Fact]
        public void NotConnected_NothingIsReadOrWritten()
        {
            // Typed as Client rather than IClient because the test must set Connected, which the
            // interface exposes read-only.
            Client client = Db.Client(SvrVersionType.v10);
            client.Connected = false;
            string name = "offline " + Db.NextID();

            // While offline, writes report false and reads give empty lists. After reconnecting
            // the tag is still absent, which shows the earlier add never reached the database.
            Assert.False(ChannelTagManagement.AddChannelTag(client, name, "", ChannelTagType.Normal, 0));
            Assert.Empty(ChannelTagManagement.GetChannelTags(client));
            Assert.False(ChannelTagManagement.AddTagChannel(client, 1, 0, 1, 1));
            client.Connected = true;
            Assert.DoesNotContain(ChannelTagManagement.GetChannelTags(client), t => t.Name == name);
        }

        [Fact]
        public void MissingTagTables_GiveEmptyListsAndAreCreatedOnWrite()
        {
            IClient client = Db.Client(SvrVersionType.v9S, true);
            // IF EXISTS lets each drop succeed when the table is already gone.
            ChannelTagManagement.ExecuteNonQuery(client, "DROP TABLE IF EXISTS tags_channel");
            ChannelTagManagement.ExecuteNonQuery(client, "DROP TABLE IF EXISTS tags");

            Assert.False(ChannelTagManagement.IsTableExist(client, "tags"));
            // Reads and a delete on missing tables fail softly, giving empty lists and false
            // rather than exceptions.
            Assert.Empty(ChannelTagManagement.GetChannelTags(client));
            Assert.False(ChannelTagManagement.DeleteTagChannel(client, 5L));
            Assert.Empty(ChannelTagManagement.GetTagChannel(client));
            // tags_channel exists again although only reads and a delete ran, so one of those
            // calls recreates it; tags is created only by the add below.
            Assert.True(ChannelTagManagement.IsTableExist(client, "tags_channel"));

            Assert.True(ChannelTagManagement.AddChannelTag(client, "first " + Db.NextID(), "", ChannelTagType.Normal, 0));
            Assert.True(ChannelTagManagement.IsTableExist(client, "tags"));
        }

        [Fact]
        public void FailedQuery_GivesNullOrMinusOne()
        {
            IClient client = Db.Client(SvrVersionType.v10);
            // A query on a missing table yields null from Execute and -1 from ExecuteNonQuery
            // rather than an exception.
            Assert.Null(ChannelTagManagement.Execute(client, "SELECT * FROM no_such_table"));
            Assert.Equal(-1, ChannelTagManagement.ExecuteNonQuery(client, "DELETE FROM no_such_table"));
        }

        [Fact]
        public void Job9_TagsAreBoundToChannelsListedAndUnbound()
        {
            IClient client = Db.Client(SvrVersionType.v10);
            string name = "bind " + Db.NextID();
            ChannelTagManagement.AddChannelTag(client, name, "", ChannelTagType.Normal, 0);
            ChannelTagManagement.AddChannelTag(client, name + "b", "", ChannelTagType.Normal, 0);
            long tag = Find(client, name).ID;
            long tag2 = Find(client, name + "b").ID;
            // The ushort cast keeps the ID within the 16 bits that MakeDevUid stores.
            ushort devID = (ushort)Db.NextID();
            // Builds one device UID from the PLUS type and this test's device ID, so every binding
            // below belongs to the same device.
            uint devUid = ValueValidate.MakeDevUid((byte)DevType.type.PLUS, devID);
            // Local helper giving channels on unit 2 of that device; only the channel number
            // varies.
            Channel Chl(int chlID) => new Channel { DevType = DevType.type.PLUS, DevID = devID, UnitID = 2, ChlID = chlID };

            // Binds channel 1 by UID and channel 2 by Channel object to tag, then channels 3, 4
            // and 1 to tag2 in one call; binding to tag ID -1 is refused.
            Assert.True(ChannelTagManagement.AddTagChannel(client, devUid, 2, 1, tag));
            Assert.True(ChannelTagManagement.AddTagChannel(client, Chl(2), tag));
            Assert.True(ChannelTagManagement.AddTagChannel(client, new List<Channel> { Chl(3), Chl(4), Chl(1) }, tag2));
            Assert.False(ChannelTagManagement.AddTagChannel(client, Chl(5), -1));

            List<TagChannel> ofDev = ChannelTagManagement.GetTagChannel(client, devUid);
            // Five rows, because channel 1 carries both tags and is counted twice.
            Assert.Equal(5, ofDev.Count);
            Assert.All(ofDev, b => Assert.Equal(new object[] { DevType.type.PLUS, devID, 2 }, new object[] { b.DevType, b.DevID, b.UnitID }));
            Assert.Equal(5, ChannelTagManagement.GetTagChannel(client).Count(b => b.DevUid == devUid));
            // Only channels 1 and 2 are bound to tag.
            Assert.Equal(new[] { 1, 2 }, ChannelTagManagement.GetTagChannel(client, tag).Select(b => b.ChlID).OrderBy(c => c));
            // Querying both tag IDs at once returns every binding: 2 for tag plus 3 for tag2.
            Assert.Equal(5, ChannelTagManagement.GetTagChannel(client, new List<long> { tag, tag2 }).Count);

            // Removing channel 1's tag2 binding and channel 2's only binding leaves 1-tag, 3-tag2
            // and 4-tag2.
            Assert.True(ChannelTagManagement.DeleteTagChannel(client, devUid, 2, 1, tag2));
            Assert.True(ChannelTagManagement.DeleteTagChannel(client, Chl(2)));
            Assert.Equal(new[] { "1-" + tag, "3-" + tag2, "4-" + tag2 }, Bindings(client, devUid));
            Assert.True(ChannelTagManagement.DeleteTagChannel(client, new List<Channel> { Chl(3) }, tag2));
            Assert.Equal(new[] { "1-" + tag, "4-" + tag2 }, Bindings(client, devUid));
            // Deleting by tag ID alone removes tag2's last remaining binding, the one on channel
            // 4.
            Assert.True(ChannelTagManagement.DeleteTagChannel(client, tag2));
            Assert.Equal(new[] { "1-" + tag }, Bindings(client, devUid));
            // Deleting the tag itself also removes its binding on channel 1, which empties the
            // device's list.
            Assert.True(ChannelTagManagement.DeleteChannelTag(client, tag));
            Assert.Empty(Bindings(client, devUid));
        }

        private static IEnumerable<string> Bindings(IClient client, uint devUid)
        {
            // Encodes each binding as channel-tag and sorts the strings, so comparisons do not
            // depend on the order in which the server returns rows.
            return ChannelTagManagement.GetTagChannel(client, devUid).Select(b => b.ChlID + "-" + b.TagID).OrderBy(s => s).ToList();
        }
    }
}
