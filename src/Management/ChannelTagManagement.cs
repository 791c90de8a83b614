/*
 * Keeps a tree of channel tags and their bindings to device channels in two MySQL tables, tags and
 * tags_channel, on the server at the client's SvrIP. Apart from the table-existence checks, all
 * SQL runs through ExecuteNonQuery or Execute, which pick a helper family by whether the client is
 * a Client9, log any exception, and turn it into -1 or null. Operations check the connection
 * first; adding tags or bindings and editing or deleting tags create missing tables, while
 * removing bindings fails if tags_channel is missing. Statements are built with string.Format, tag
 * text is converted for older servers on write and converted back on read, and list-returning
 * reads give an empty list instead of throwing.
 */
namespace WpfCommon.Management
{
    using Common;
    using Infrastructure.Utils;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using WpfCommon.Models;

    /// <summary>
    /// All members are static and share no state; each call takes the server address and the helper
    /// choice from the client passed in, so one class serves every connected server.
    /// </summary>
    public class ChannelTagManagement
    {
        /// <summary>
        /// 执行增删改
        /// </summary>
        /// <param name="client"></param>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(IClient client, string strSql)
        {
            try
            {
                var svrIp = client.SvrIP;
                // Client9 servers go to MySqlHelper9 and every other client to MySqlHelper;
                // Execute and IsTableExist make the same split, so a new client type needs a
                // branch in all three.
                if (client is Client9)
                {
                    return Common.MySqlHelper9.ExecuteNonQuery(svrIp, strSql);
                }
                return Common.MySqlHelper.ExecuteNonQuery(svrIp, strSql);
            }
            catch(Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                // Callers across this class treat exactly -1 as failure, so this sentinel must
                // stay in sync with their checks.
                return -1;
            }

        }


        /// <summary>
        /// 执行单次查询
        /// </summary>
        /// <param name="client"></param>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static DataView Execute(IClient client, string strSql)
        {
            try
            {
                var svrIp = client.SvrIP;
                if (client is Client9)
                {
                    // The result is read by row index through the Sql.Parse helpers, so both
                    // helpers must return column names that match the table schema.
                    return MySqlHelper9.Execute(svrIp, strSql);
                }
                return MySqlHelper.Execute(svrIp, strSql, false);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                // Callers that loop over the result must test for null first; GetChannelTags
                // relies on its own catch instead.
                return null;
            }
        }


        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool IsTableExist(IClient client, string tableName)
        {
            try
            {
                var svrIp = client.SvrIP;
                if (client is Client9)
                {
                    // Any error in the check counts as "table missing", which makes the calling
                    // methods try CREATE TABLE IF NOT EXISTS rather than stop.
                    return Common.MySqlHelper9.ExistTableSchema(svrIp, tableName);
                }
                return Common.MySql.IsTableExist(svrIp, tableName);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 创建标签表
        /// </summary>
        /// <param name="client"></param>
        public static void CreateTagTable(IClient client)
        {
            try
            {
                // IF NOT EXISTS makes repeated calls harmless. A parent_id of 0 marks a root tag,
                // which is what OrderChannelTagsTree and AddChannelTag's default parentID depend
                // on.
                var createStr = @"CREATE TABLE IF NOT EXISTS `tags` (
                                    `tag_id` bigint(20) NOT NULL AUTO_INCREMENT COMMENT '标签ID',
                                    `name` varchar(255) NOT NULL COMMENT '标签名称',
                                    `tag_type` int(11) NOT NULL COMMENT '标签类型',
                                    `remark` varchar(1024) DEFAULT NULL COMMENT '描述',
                                    `parent_id` bigint(20) UNSIGNED NOT NULL DEFAULT 0 COMMENT '父标签ID',
                                    `color` int(11) NOT NULL DEFAULT 0 COMMENT '标签颜色',
                                    PRIMARY KEY (`tag_id`)
                            ) ENGINE = InnoDB;";
                // The return value of ExecuteNonQuery is not checked here, so a failed CREATE
                // surfaces only as a failure of the statement the caller runs next.
                if (client.Connected)
                {
                    ExecuteNonQuery(client, createStr);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// 创建标签与通道绑定表
        /// </summary>
        /// <param name="client"></param>
        public static void CreateTagChannelTable(IClient client)
        {
            try
            {
                // The primary key covers all four columns, so one channel can hold many tags but
                // the same channel-tag pair only once; AddTagChannel relies on this with REPLACE
                // INTO.
                var createStr = @"CREATE TABLE IF NOT EXISTS `tags_channel`  (
                                    `dev_uid` int(10) NOT NULL COMMENT '设备uid',
                                    `unit_id` tinyint(3) NOT NULL COMMENT '单元号',
                                    `chl_id` smallint(5) NOT NULL COMMENT '通道号',
                                    `tag_id` bigint(20) NOT NULL COMMENT '标签id',
                                    PRIMARY KEY (`dev_uid`, `unit_id`, `chl_id`, `tag_id`)
                            ) ENGINE = InnoDB;";
                if (client.Connected)
                {
                    ExecuteNonQuery(client, createStr);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }


        /// <summary>
        /// 获取标签
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static List<ChannelTag> GetChannelTags(IClient client)
        {
            List<ChannelTag> listTags = new List<ChannelTag>();
            try
            {
                if (!client.Connected)
                {
                    return listTags;
                }
                // Unlike the write methods, a missing tags table is not created here; the caller
                // just gets an empty list.
                if (!IsTableExist(client, "tags"))
                {
                    return listTags;
                }
                var selectStr = "SELECT * FROM tags;";
                var result = Execute(client, selectStr);
                // If Execute returned null, reading Count throws and the catch below returns the
                // still-empty list.
                for (int i = 0; i < result.Count; i++)
                {
                    listTags.Add(ReadChannelTag(client, result, i));
                }
                return listTags;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return listTags;
            }


        }
        /// <summary>
        /// 标签数据整理（数据库下载的表扁平化的数据整理成树形结构）
        /// </summary>
        /// <param name="list"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static List<ChannelTag> OrderChannelTagsTree(List<ChannelTag> list, ChannelTag tag = null)
        {
            try
            {
                // With no tag given, roots are rows with ParentID 0; otherwise the direct children
                // of tag. Example: A(1,parent 0), B(2,parent 1), C(3,parent 1) gives [A] with
                // A.Children = [B, C]. Rows whose parent is not in the list never appear in the
                // result.
                var trees = (tag == null) ? list.Where(item => item.ParentID == 0).ToList() : list.Where(item => item.ParentID == tag.ID).ToList();
                foreach (var item in trees)
                {
                    // Each level scans the whole flat list again, so the work grows with the
                    // number of tags times the number of tree nodes; each item's Children is
                    // replaced, not merged.
                    item.Children = new ThreadSafeObservableCollection<ChannelTag>(OrderChannelTagsTree(list, item));
                }
                return trees;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                // On failure the flat, unordered input list comes back instead of a tree, so
                // callers can receive non-root tags at the top level.
                return list;
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="client"></param>
        /// <param name="name"></param>
        /// <param name="remark"></param>
        /// <param name="type"></param>
        /// <param name="color"></param>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public static bool AddChannelTag(IClient client, string name, string remark, ChannelTagType type, int color, long parentID = 0)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                // Below v8 and on v9S, text is converted with UnicodeToUtf8Str before storing;
                // ReadChannelTag reverses it with ChangeBarcode under the same condition, so the
                // two checks must change together.
                if (client.SvrVersion < SvrVersionType.v8 || client.SvrVersion == SvrVersionType.v9S)
                {
                    name = Common.StrChg.UnicodeToUtf8Str(name);
                    remark = Common.StrChg.UnicodeToUtf8Str(remark);
                }
                // Escaping runs after the conversion so that the quotes and backslashes it doubles
                // are the ones in the final SQL text, e.g. it's becomes it''s.
                name = EscapeSqlText(name);
                remark = EscapeSqlText(remark);
                // A null remark stays null through EscapeSqlText, and string.Format writes it as
                // nothing, so the row stores an empty string '' rather than NULL.
                var insertStr = @"INSERT INTO tags (name,tag_type,remark,parent_id,color) values (" +
                      string.Format("'{0}',{1},'{2}',{3},{4}", name, (int)type, remark, parentID, color) + ")";
                if (ExecuteNonQuery(client, insertStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="client"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool DeleteChannelTag(IClient client, long id)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                // The whole subtree is read once; child tags go first, with their own bindings and children.
                ChannelTag tag = new ChannelTag() { ID = id };
                // The stub tag's Children must be non-null, since RefreshChildren clears it and
                // DeleteTagTree walks it. For an id of 0 or less RefreshChildren loads nothing, so
                // only the two DELETEs for that id run.
                RefreshChildren(client, tag);
                return DeleteTagTree(client, tag);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 删除已读出的标签树：先删子标签，再删本标签的绑定和本标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private static bool DeleteTagTree(IClient client, ChannelTag tag)
        {
            // Post-order: every descendant's bindings and row are deleted before the parent, so a
            // tag row is never removed while its subtree still refers to it.
            foreach (var child in tag.Children)
            {
                // The first failed statement stops the walk and returns false; rows already
                // deleted stay deleted, since each statement runs on its own.
                if (!DeleteTagTree(client, child))
                {
                    return false;
                }
            }
            long id = tag.ID;
            var delChStr = string.Format(@"DELETE FROM tags_channel WHERE tag_id={0}", id);
            if (ExecuteNonQuery(client, delChStr) == -1)
            {
                return false;
            }
            // The parent_id clause also removes direct child rows that were not read into the
            // tree, for example when RefreshChildren hit an error, though their bindings are left
            // in tags_channel.
            var deleteStr = string.Format(@"DELETE FROM tags WHERE tag_id={0} or parent_id={1}", id, id);
            if (ExecuteNonQuery(client, deleteStr) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="client"></param>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="remark"></param>
        /// <param name="type"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public static bool AlterChannelTag(IClient client, long id, string name, string remark, ChannelTagType type, int color)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                // Same version condition as AddChannelTag; ReadChannelTag must decode text written
                // here.
                if (client.SvrVersion < SvrVersionType.v8 || client.SvrVersion == SvrVersionType.v9S)
                {
                    name = Common.StrChg.UnicodeToUtf8Str(name);
                    remark = Common.StrChg.UnicodeToUtf8Str(remark);
                }
                name = EscapeSqlText(name);
                remark = EscapeSqlText(remark);
                // parent_id is not part of the update, so this cannot move a tag to another place
                // in the tree.
                var alterStr = string.Format(@"UPDATE tags SET name='{0}',tag_type={1},remark='{2}',color={3} WHERE tag_id={4}",
                name, (int)type, remark, color, id);
                if (ExecuteNonQuery(client, alterStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的引号和反斜杠
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            // Backslashes are doubled before quotes so that the quote doubling is not affected:
            // a\b becomes a\\b and it's becomes it''s.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 刷新tag的children数据
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tag"></param>
        public static void RefreshChildren(IClient client, ChannelTag tag)
        {
            try
            {
                if (tag==null)
                {
                    return;
                }
                // Tags with no stored ID, such as new unsaved ones, are left unchanged because no
                // row can have them as parent.
                if (tag.ID <= 0)
                {
                    return;
                }
                if (!client.Connected)
                {
                    return;
                }
                // Clearing first lets the same tag be refreshed again without duplicate children;
                // if the query below fails, the tag is left with no children.
                tag.Children.Clear();
                var selectStr = string.Format(@"SELECT * FROM tags where parent_id = {0}", tag.ID);
                var result = Execute(client, selectStr);
                if (result == null)
                {
                    return;
                }
                // One SELECT runs per tag in the subtree, leaves included: a root with two
                // children that each have one child costs 5 queries.
                for (int i = 0; i < result.Count; i++)
                {
                    ChannelTag item = ReadChannelTag(client, result, i);
                    tag.Children.Add(item);
                    // Depth-first recursion fills the whole subtree; an error anywhere is logged
                    // by the nearest catch and leaves that branch partly loaded without telling
                    // the caller.
                    RefreshChildren(client, item);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// 读取tags表的一行，按服务器版本解码名称和描述
        /// </summary>
        /// <param name="client"></param>
        /// <param name="result"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        private static ChannelTag ReadChannelTag(IClient client, DataView result, int i)
        {
            ChannelTag item = new ChannelTag();
            item.ID = Sql.ParseInt64(result, i, "tag_id");
            item.Name = Sql.ParseStr(result, i, "name");
            item.Remark = Sql.ParseStr(result, i, "remark");
            item.ParentID = Sql.ParseInt64(result, i, "parent_id");
            item.TagType = (ChannelTagType)Sql.ParseInt32(result, i, "tag_type");
            item.Color = Sql.ParseInt32(result, i, "color");
            // Reverses the UnicodeToUtf8Str conversion applied by AddChannelTag and
            // AlterChannelTag under the same version test.
            if (client.SvrVersion < SvrVersionType.v8 || client.SvrVersion == SvrVersionType.v9S)
            {
                item.Name = Common.StrChg.ChangeBarcode(item.Name);
                item.Remark = Common.StrChg.ChangeBarcode(item.Remark);
            }
            return item;
        }

        /// <summary>
        /// 获取设备的所有标签与通道关联项
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static List<TagChannel> GetTagChannel(IClient client, UInt32 devuid = 0)
        {
            List<TagChannel> list = new List<TagChannel>();
            try
            {
                if (!client.Connected)
                {
                    return list;
                }
                // A missing table is created so later binding writes succeed, but there is nothing
                // to read yet.
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                    return list;
                }
                var selectStr = "SELECT * FROM tags_channel;";
                // devuid 0 reads bindings for all devices. A long argument picks the tagID
                // overload, a uint or non-negative int constant picks this one, and an int
                // variable picks the long tagID overload, so pass the intended type explicitly.
                if (devuid != 0)
                {
                    selectStr = string.Format("SELECT * FROM tags_channel WHERE dev_uid={0}", devuid);
                }

                var result = Execute(client, selectStr);
                if (result == null)
                {
                    return list;
                }
                for (int i = 0; i < result.Count; i++)
                {
                    var item = new TagChannel();
                    item.DevUid = Sql.ParseUInt32(result, i, "dev_uid");
                    item.UnitID = Sql.ParseInt32(result, i, "unit_id");
                    item.ChlID = Sql.ParseInt32(result, i, "chl_id");
                    item.TagID = Sql.ParseInt64(result, i, "tag_id");
                    list.Add(item);
                }
                return list;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return list;
            }


        }

        /// <summary>
        /// 获取某个标签下的所有关联项
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static List<TagChannel> GetTagChannel(IClient client,long tagID)
        {
            List<TagChannel> list = new List<TagChannel>();
            try
            {
                if (!client.Connected)
                {
                    return list;
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                    return list;
                }
                // Returns every channel bound to this one tag, across all devices.
                var selectStr = string.Format("SELECT * FROM tags_channel WHERE tag_id={0}",tagID);

                var result = Execute(client, selectStr);
                if (result == null)
                {
                    return list;
                }
                for (int i = 0; i < result.Count; i++)
                {
                    var item = new TagChannel();
                    item.DevUid = Sql.ParseUInt32(result, i, "dev_uid");
                    item.UnitID = Sql.ParseInt32(result, i, "unit_id");
                    item.ChlID = Sql.ParseInt32(result, i, "chl_id");
                    item.TagID = Sql.ParseInt64(result, i, "tag_id");
                    list.Add(item);
                }
                return list;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return list;
            }
        }
        /// <summary>
        /// 批量查询
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tagIDs"></param>
        /// <returns></returns>
        public static List<TagChannel> GetTagChannel(IClient client, List<long> tagIDs)
        {
            List<TagChannel> list = new List<TagChannel>();
            try
            {
                if (!client.Connected)
                {
                    return list;
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                    return list;
                }
                var selectStr = "SELECT * FROM tags_channel WHERE";
                // Builds tag_id=a or tag_id=b ...; for [4, 7] the condition is tag_id=4 or
                // tag_id=7. An empty list leaves WHERE with no condition, the query fails, Execute
                // returns null and an empty list comes back.
                for (int i = 0; i < tagIDs.Count; i++)
                {
                    selectStr += string.Format(" tag_id={0}", tagIDs[i]);
                    if (i<tagIDs.Count-1)
                    {
                        selectStr += " or";
                    }
                }
                var result = Execute(client, selectStr);
                if (result == null)
                {
                    return list;
                }
                for (int i = 0; i < result.Count; i++)
                {
                    var item = new TagChannel();
                    item.DevUid = Sql.ParseUInt32(result, i, "dev_uid");
                    item.UnitID = Sql.ParseInt32(result, i, "unit_id");
                    item.ChlID = Sql.ParseInt32(result, i, "chl_id");
                    item.TagID = Sql.ParseInt64(result, i, "tag_id");
                    list.Add(item);
                }
                return list;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return list;
            }
        }

        /// <summary>
        /// 删除通道绑定的某个标签或该通道的所有标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="devuid"></param>
        /// <param name="unitid"></param>
        /// <param name="chlid"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool DeleteTagChannel(IClient client, UInt32 devuid, UInt32 unitid, Int32 chlid, long tagID = 0)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                // Unlike the add methods, a missing table is not created; there is nothing to
                // delete, but the result is still false.
                if (!IsTableExist(client, "tags_channel"))
                {
                    return false;
                }
                var deleteStr = string.Format("DELETE FROM tags_channel WHERE dev_uid={0} and unit_id={1} and chl_id={2}", devuid, unitid, chlid);
                // tagID 0 removes every tag bound to this channel; any other value removes only
                // that one binding.
                if (tagID != 0)
                {
                    deleteStr += string.Format(" and tag_id={0}", tagID);
                }

                if (ExecuteNonQuery(client, deleteStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 删通道绑定的某个或所有标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="ch"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool DeleteTagChannel(IClient client, Channel ch, long tagID = 0)
        {
            try
            {
            if (!client.Connected)
            {
                return false;
            }
            if (!IsTableExist(client, "tags_channel"))
            {
                return false;
            }
            var deleteStr = string.Format("DELETE FROM tags_channel WHERE dev_uid={0} and unit_id={1} and chl_id={2}", ch.DevUid, ch.UnitID, ch.ChlID);
            if (tagID != 0)
            {
                deleteStr += string.Format(" and tag_id={0}", tagID);
            }

            if (ExecuteNonQuery(client, deleteStr) == -1)
            {
                return false;
            }
            return true;
            }
            catch(Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 批量删通道绑定的某个或所有标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="chs"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool DeleteTagChannel(IClient client, List<Channel> chs, long tagID = 0)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    return false;
                }
                // An empty or null list succeeds without touching the database.
                if (chs==null||chs.Count==0)
                {
                    return true;
                }
                // For two channels and tagID 5 this builds (dev_uid=1 and unit_id=0 and chl_id=2
                // and tag_id=5) or (dev_uid=1 and unit_id=0 and chl_id=3 and tag_id=5), so all
                // bindings go in a single statement.
                StringBuilder sb = new StringBuilder("DELETE FROM tags_channel WHERE ");
                for (int i = 0; i < chs.Count; i++)
                {
                    var item = chs[i];
                    sb.Append(string.Format("(dev_uid={0} and unit_id={1} and chl_id={2}", item.DevUid, item.UnitID, item.ChlID));

                    if (tagID != 0)
                    {
                        sb.Append(string.Format(" and tag_id={0}", tagID));
                    }
                    sb.Append(")");
                    if (i<chs.Count-1)
                    {
                        sb.Append(" or ");
                    }
                }
 
                if (ExecuteNonQuery(client, sb.ToString()) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 删除某个标签下所有绑定关系
        /// </summary>
        /// <param name="client"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool DeleteTagChannel(IClient client, long tagID)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    return false;
                }
                var deleteStr = string.Format("DELETE FROM tags_channel WHERE tag_id={0}", tagID);

                if (ExecuteNonQuery(client, deleteStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// 为通道绑定一个标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="devuid"></param>
        /// <param name="unitid"></param>
        /// <param name="chlid"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool AddTagChannel(IClient client, UInt32 devuid, UInt32 unitid, Int32 chlid, long tagID)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                // Binding to a tag ID that has no row in tags is refused, so tags_channel only
                // gets IDs that existed at bind time.
                var selectStr = string.Format("SELECT * FROM tags WHERE tag_id={0}", tagID);
                var selectRes = Execute(client, selectStr);
                if (selectRes == null || selectRes.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("通道{0}-{1}-{2}-{3}添加标签时标签列表中不存在标签id{4}", client.SvrIP, devuid, unitid, chlid, tagID));
                    return false;
                }
                // Because of the four-column primary key, REPLACE on an existing binding rewrites
                // the same row instead of failing or duplicating it.
                var replaceStr = string.Format("REPLACE INTO tags_channel (dev_uid,unit_id,chl_id,tag_id) Values ({0},{1},{2},{3})",
                devuid, unitid, chlid, tagID);
                if (ExecuteNonQuery(client, replaceStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 为通道绑定一个标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="ch"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool AddTagChannel(IClient client, Channel ch, long tagID)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                var selectStr = string.Format("SELECT * FROM tags WHERE tag_id={0}", tagID);
                var selectRes = Execute(client, selectStr);
                if (selectRes == null || selectRes.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("添加标签时标签列表中不存在标签id{0}", tagID));
                    return false;
                }
                // ch supplies the same three key fields that the devuid, unitid and chlid overload
                // takes separately.
                var replaceStr = @"REPLACE INTO tags_channel (dev_uid,unit_id,chl_id,tag_id) Values ";
                replaceStr += string.Format("({0},{1},{2},{3})", ch.DevUid, ch.UnitID, ch.ChlID, tagID);
                if (ExecuteNonQuery(client, replaceStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }
        /// <summary>
        /// 批量绑定标签
        /// </summary>
        /// <param name="client"></param>
        /// <param name="list"></param>
        /// <param name="tagID"></param>
        /// <returns></returns>
        public static bool AddTagChannel(IClient client, List<Channel> list, long tagID)
        {
            try
            {
                if (!client.Connected)
                {
                    return false;
                }
                if (!IsTableExist(client, "tags"))
                {
                    CreateTagTable(client);
                }
                if (!IsTableExist(client, "tags_channel"))
                {
                    CreateTagChannelTable(client);
                }
                var selectStr = string.Format("SELECT * FROM tags WHERE tag_id={0}", tagID);
                var selectRes = Execute(client, selectStr);
                if (selectRes == null || selectRes.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("添加标签时标签列表中不存在标签id{0}", tagID));
                    return false;
                }
                var replaceStr = @"REPLACE INTO tags_channel (dev_uid,unit_id,chl_id,tag_id) Values ";
                // Every channel gets the same tagID in one multi-row REPLACE; an empty list leaves
                // nothing after Values, so the statement fails and the method returns false.
                foreach (var item in list)
                {
                    replaceStr += string.Format("({0},{1},{2},{3}),",item.DevUid,item.UnitID,item.ChlID,tagID);
                }
                // Removes the comma that the loop leaves after the last value group.
                replaceStr = replaceStr.TrimEnd(new Char[] { ',' });
                if (ExecuteNonQuery(client, replaceStr) == -1)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(exp.ToString());
                return false;
            }
        }
    }

}
