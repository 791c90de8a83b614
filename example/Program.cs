/*
 * Runs the library end to end against one server. The address comes from the first argument, else
 * from the SvrIP app setting, else it is localhost. The session is stored in
 * RuntimeData.CurrClient before any tag call. The program writes a group tag and a normal tag that
 * receives the group's ID, reads the tag list back, binds a sample channel to the normal tag and
 * prints the tags and bindings. It then builds a list row from the channel and prints it, exiting
 * with 1 when either tag write fails and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Common;
using Network;
using WpfCommon.Management;
using WpfCommon.Models;

namespace Example
{
    /// <summary>
    /// The library used as an app uses it: a session on the server, two channel tags (one under the other),
    /// one of them bound to a channel, read back, and the channel's list row refreshed.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string svrIp = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["SvrIP"] ?? "localhost";
            var client = new Client { SvrIP = svrIp, Connected = true, SvrVersion = SvrVersionType.v10 };
            RuntimeData.CurrClient = client;

            // The time suffix keeps tag names from separate runs apart, e.g. 143005 for 14:30:05.
            // The same suffix comes back at the same second on another day, so the lookups below
            // take the last tag with the name.
            string stamp = DateTime.Now.ToString("HHmmss");
            // The || short-circuits, so the second tag is written only when the first write
            // succeeded. Only then is the tag list read to find the group's ID. Last throws if no
            // tag with the group's name is in the list read back.
            if (!ChannelTagManagement.AddChannelTag(client, "Line A " + stamp, "formation line", ChannelTagType.Group, 0x2080FF)
                || !ChannelTagManagement.AddChannelTag(client, "Shelf 1 " + stamp, "first shelf", ChannelTagType.Normal, 0x20C040,
                    ChannelTagManagement.GetChannelTags(client).Last(t => t.Name == "Line A " + stamp).ID))
            {
                Console.WriteLine("Could not write the tags to the server at " + svrIp + " (see the log in " + LogFile.LogDir + ").");
                return 1;
            }
            // Reads the list again so that it includes the second tag; this list is also passed to
            // the tree ordering and to the row refresh below.
            List<ChannelTag> tags = ChannelTagManagement.GetChannelTags(client);
            ChannelTag shelf = tags.Last(t => t.Name == "Shelf 1 " + stamp);

            var channel = new Channel
            {
                SvrIP = svrIp, DevType = DevType.type.PLUS2, DevID = 12, UnitID = 0, ChlID = 3, TestID = 1,
                IsOnline = true, IsXwjOnline = true, IsAuxOnline = true, WorkTypee = WorkType.type.Working,
                StepType = StepType.type.CC_Chg, Cycle = 0, StepID = 2, CurrStepRange = 5000, Volt = 3.912, Curr = 1.5, Cap = 0.75,
            };
            // Binds by the tag's ID as read back from the server, not by its name.
            ChannelTagManagement.AddTagChannel(client, channel, shelf.ID);

            Console.WriteLine("Tags on " + svrIp + ":");
            // Only tags whose names end with this run's suffix are printed, each root with its
            // direct children.
            foreach (ChannelTag root in ChannelTagManagement.OrderChannelTagsTree(tags).Where(t => t.Name.EndsWith(stamp)))
            {
                Console.WriteLine("  {0} (id {1}, {2})", root.Name, root.ID, root.Remark);
                foreach (ChannelTag child in root.Children)
                {
                    Console.WriteLine("    {0} (id {1}, {2})", child.Name, child.ID, child.Remark);
                }
            }
            Console.WriteLine("Channels bound to {0}:", shelf.Name);
            foreach (TagChannel binding in ChannelTagManagement.GetTagChannel(client, shelf.ID))
            {
                Console.WriteLine("  {0} {1} unit {2} channel {3}", binding.DevType, binding.DevID, binding.UnitID, binding.ChlID);
                // Copies each bound tag ID into the channel's tag ID list before the row is built
                // from the channel.
                channel.ListChannelTagID.Add(binding.TagID);
            }

            var row = new MainChannelModel(channel) { TestID = channel.TestID };
            var columns = new ListViewParamVisible { ListShowCap = true, ListShowTime = true };
            row.RefreshData(DisplayItemType.List, columns, tags);
            // The unit texts come from the system settings, so each printed value is paired with
            // the unit in use.
            SystemUnit units = RuntimeData.SysConfig.SysUnit;
            Console.WriteLine("Channel row: {0}, cycle {1}, step {2}, {3} {4}, {5} {6}, {7} {8}, tags: {9}",
                row.Status, row.CycleNum, row.StepNum, row.Volt, units.GetUnitStr(Unit.type.Volt), row.Curr, units.GetUnitStr(Unit.type.Curr),
                row.Cap, units.GetUnitStr(Unit.type.Cap), string.Join(", ", row.ListChannelTag.Select(t => t.Name)));
            return 0;
        }
    }
}
