// Stand-in for the program's own back-end (not rebuilt here): it answers only the calls the client makes.
// Family: CRM. hndlTagsManageData.ashx hands out a site's tags and tag groups page by page, those changed
// after the client's tick first. The tags are the ones in tags.json in the data folder (a list of
// {SiteID, GroupID, GroupName, ID, Name}) plus those added through AddTag / AddTagsGroup; each gets the
// next tick when it is added. The customer records go to a hidden (empty) path with hidden keys: nothing
// here understands them.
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
