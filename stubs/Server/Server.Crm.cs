// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: CRM. hndlTagsManageData.ashx hands out a site's tags and tag groups page by page, those changed
// after the client's tick first. The tags are the ones in tags.json in the data folder (a list of
// {SiteID, GroupID, GroupName, ID, Name}) plus those added through AddTag / AddTagsGroup; each gets the
// next tick when it is added. The tag window adds groups, moves tags and deletes groups through the same
// handler. The customer records go to a hidden (empty) path with hidden keys: nothing here understands them.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace WeChat.StandIn
{
    /// <summary>One tag (or tag group) as the client stores it.</summary>
    public sealed class StandInTag
    {
        public int id { get; set; }
        public string name { get; set; }
        public int delflag { get; set; }
        public int groupid { get; set; }
        public int other { get; set; }
        public int creator { get; set; }
        public long ticks { get; set; }
    }

    /// <summary>One line of tags.json.</summary>
    public sealed class StandInTagEntry
    {
        public string SiteID { get; set; }
        public int GroupID { get; set; }
        public string GroupName { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public partial class StandInServer
    {
        private readonly Dictionary<string, List<StandInTag>> siteTags = new Dictionary<string, List<StandInTag>>(StringComparer.Ordinal);
        private readonly Dictionary<string, List<StandInTag>> siteTagGroups = new Dictionary<string, List<StandInTag>>(StringComparer.Ordinal);
        private long crmTicks;
        private bool tagsLoaded;

        private void RegisterCrmRoutes()
        {
            Route("hndlTagsManageData.ashx", TagsManageData);
        }

        /// <summary>Adds (or replaces) a tag of the site.</summary>
        public void AddTag(string siteId, int id, string name, int groupId)
        {
            lock (sync)
            {
                Put(siteTags, siteId, new StandInTag { id = id, name = name, groupid = groupId, ticks = ++crmTicks });
            }
        }

        /// <summary>Adds (or replaces) a tag group of the site.</summary>
        public void AddTagsGroup(string siteId, int id, string name)
        {
            lock (sync)
            {
                Put(siteTagGroups, siteId, new StandInTag { id = id, name = name, ticks = ++crmTicks });
            }
        }

        private static void Put(Dictionary<string, List<StandInTag>> sites, string siteId, StandInTag tag)
        {
            List<StandInTag> list;
            if (!sites.TryGetValue(siteId ?? string.Empty, out list))
            {
                list = new List<StandInTag>();
                sites[siteId ?? string.Empty] = list;
            }
            list.RemoveAll(t => t.id == tag.id);
            list.Add(tag);
        }

        private void LoadTags()
        {
            string file = Path.Combine(DataFolder, "tags.json");
            if (tagsLoaded || !File.Exists(file))
            {
                return;
            }
            tagsLoaded = true;
            List<StandInTagEntry> entries = JsonConvert.DeserializeObject<List<StandInTagEntry>>(File.ReadAllText(file)) ?? new List<StandInTagEntry>();
            foreach (StandInTagEntry entry in entries)
            {
                if (!siteTagGroups.ContainsKey(entry.SiteID ?? string.Empty) || !siteTagGroups[entry.SiteID ?? string.Empty].Exists(g => g.id == entry.GroupID))
                {
                    Put(siteTagGroups, entry.SiteID, new StandInTag { id = entry.GroupID, name = entry.GroupName, ticks = ++crmTicks });
                }
                Put(siteTags, entry.SiteID, new StandInTag { id = entry.ID, name = entry.Name, groupid = entry.GroupID, ticks = ++crmTicks });
            }
        }

        // The tag window's changes: AddTagsGroup (name) adds a group under the site's next group id, MoveTags
        // (id, groupid) puts a tag into another group of the site, DelTagsGroup (id) marks a group and its tags
        // deleted. The changed rows get the next ticks and are answered as {groups, tags}.
        private object ChangeTags(StandInRequest r)
        {
            StandInAnswer answer = new StandInAnswer();
            string site = r.Form["siteid"] ?? string.Empty;
            int id, groupId;
            int.TryParse(r.Form["id"], out id);
            int.TryParse(r.Form["groupid"], out groupId);
            List<StandInTag> groups = new List<StandInTag>();
            List<StandInTag> tags = new List<StandInTag>();
            lock (sync)
            {
                LoadTags();
                List<StandInTag> siteGroups, siteTagList;
                siteTagGroups.TryGetValue(site, out siteGroups);
                siteTags.TryGetValue(site, out siteTagList);
                siteGroups = siteGroups ?? new List<StandInTag>();
                siteTagList = siteTagList ?? new List<StandInTag>();
                switch (r.Form["action"])
                {
                    case "AddTagsGroup":
                        int next = 1;
                        siteGroups.ForEach(g => next = Math.Max(next, g.id + 1));
                        groups.Add(new StandInTag { id = next, name = r.Form["name"] });
                        Put(siteTagGroups, site, groups[0]);
                        break;
                    case "MoveTags":
                        if (siteGroups.Exists(g => g.id == groupId && g.delflag == 0))
                        {
                            tags.AddRange(siteTagList.FindAll(t => t.id == id));
                            tags.ForEach(t => t.groupid = groupId);
                        }
                        break;
                    default:
                        groups.AddRange(siteGroups.FindAll(g => g.id == id));
                        tags.AddRange(siteTagList.FindAll(t => t.groupid == id));
                        groups.ForEach(g => g.delflag = 1);
                        tags.ForEach(t => t.delflag = 1);
                        break;
                }
                groups.ForEach(g => g.ticks = ++crmTicks);
                tags.ForEach(t => t.ticks = ++crmTicks);
            }
            answer.Headers["result"] = groups.Count + tags.Count > 0 ? "ok" : "nothing changed";
            answer.Body = new { groups, tags };
            return answer;
        }

        // hndlTagsManageData.ashx: siteid, opid, sessionid, ms (the client's last tick), PageIndex (the page
        // size), action GetTags / GetTagsGroup. The status goes in the "result" header.
        private object TagsManageData(StandInRequest r)
        {
            StandInAnswer answer = new StandInAnswer();
            Dictionary<string, List<StandInTag>> sites;
            switch (r.Form["action"])
            {
                case "GetTags":
                    sites = siteTags;
                    break;
                case "GetTagsGroup":
                    sites = siteTagGroups;
                    break;
                case "AddTagsGroup":
                case "MoveTags":
                case "DelTagsGroup":
                    return ChangeTags(r);
                default:
                    answer.Headers["result"] = "unknown action";
                    answer.Body = new object[0];
                    return answer;
            }
            long tick;
            int size;
            long.TryParse(r.Form["ms"], out tick);
            if (!int.TryParse(r.Form["PageIndex"], out size) || size <= 0)
            {
                size = 800;
            }
            List<StandInTag> page;
            lock (sync)
            {
                LoadTags();
                List<StandInTag> list;
                page = sites.TryGetValue(r.Form["siteid"] ?? string.Empty, out list)
                    ? list.FindAll(t => t.ticks > tick)
                    : new List<StandInTag>();
            }
            page.Sort((a, b) => a.ticks.CompareTo(b.ticks));
            if (page.Count > size)
            {
                page.RemoveRange(size, page.Count - size);
            }
            answer.Headers["result"] = "ok";
            answer.Body = page;
            return answer;
        }
    }
}
