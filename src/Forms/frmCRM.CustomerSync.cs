/*
 * Downloads three record kinds from the server page by page and saves each page locally. The three
 * methods differ only in the record type, the sync-tick source, the kind header value and the save
 * call. All three share the form's httpHelper field, which the first caller creates and
 * configures. Every request goes to the same endpoint, and only the header under LookupItem(5556)
 * tells the kinds apart. Each method returns a string that the caller must interpret.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeChat.Code;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WeChat.Forms
{
    public partial class frmCRM : Form
    {
        #region private string SyncBasicInfo(BackgroundWorker b)
        /// <summary>
        /// Worked trace: if successive passes return 800, 800 and 100 records, each page is saved,
        /// and the third pass returns the LookupItem(5846) string because 100 differs from Limit.
        /// If they return 800, 800 and then 0, the third pass returns the same string without
        /// saving anything.
        /// </summary>
        private string SyncBasicInfo(BackgroundWorker b)
        {
            int Limit = 800;
            string uri, rslt, URL;
            List<Models.BasicInfoItem> ls;

            while (true)
            {
                // The helper is created and configured only once, then reused by every pass and by
                // the other two sync methods. On later passes, the header under LookupItem(5954)
                // is set to empty instead, before the other headers are rewritten.
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    SetPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    SetTimeout(httpHelper, 60);
                }
                else
                    SetHeaderValue(httpHelper, LookupItem(5954), "");

                // Cancellation is checked only here, once per page, so a page already being
                // fetched or saved finishes before the method returns.
                if (IsCancellationPending(b))
                    return (string)LookupItem(38126);

                SetHeaderValue(httpHelper, LookupItem(5594), Config.SiteID);
                SetHeaderValue(httpHelper, LookupItem(5610), PublicClass.OperatorID);
                SetHeaderValue(httpHelper, LookupItem(5634), PublicClass.SessionID);
                // The tick is read again on every pass, so the next request depends on what this
                // method returns after UpdateLocalBasicInfo has stored the previous page.
                SetHeaderValue(httpHelper, LookupItem(38142), GetBasicInfoSyncTickValue().ToString());
                SetHeaderValue(httpHelper, LookupItem(38162), Limit.ToString());
                // This header value alone selects the record kind, since the URL built below is
                // the same in all three methods.
                SetHeaderValue(httpHelper, LookupItem(5556), LookupItem(38300));

                uri = (string)ConcatStrings(Config.ServerURL, LookupItem(38194));
                rslt = (string)GetHttpUrl(httpHelper, uri);

                // A transport failure ends the whole sync with the LookupItem(38228) string, and
                // no retry is attempted.
                if (HasHttpError(httpHelper))
                    return (string)LookupItem(38228);

                // The server reports its status in a response header rather than in the body. A
                // missing or empty header ends the sync with the LookupItem(38254) string.
                URL = (string)GetNameValue(GetResponseHeaders(GetWebResponse(httpHelper)), LookupItem(10482));
                if (IsEmptyString(URL))
                    return (string)LookupItem(38254);
                // Any header value that does not end with the LookupItem(5846) text is passed back
                // unchanged, so the server's own text becomes the method's result.
                if (!EndsWithText(URL, LookupItem(5846)))
                    return URL;

                //检测数据是否有效
                ls = JsonConvert.DeserializeObject<List<Models.BasicInfoItem>>(rslt);
                // A null or empty list counts as completion, not as an error, and returns the same
                // string as a normal finish.
                if (ls == null || GetBasicInfoCount(ls) <= 0)
                    return (string)LookupItem(5846);

                // The page is saved before the length check, so the final short page is stored as
                // well.
                CRMManage.UpdateLocalBasicInfo(ls);

                // Only a page of exactly Limit records starts another pass; any shorter page is
                // treated as the last one.
                if (GetBasicInfoCount(ls) != Limit)
                    return (string)LookupItem(5846);
            }
        }
        #endregion

        #region private string SyncConsume(BackgroundWorker b)
        /// <summary>
        /// Same loop as SyncBasicInfo, for ConsumeItem records, with the tick taken from
        /// GetConsumeSyncTickValue and the kind header set to LookupItem(38330).
        /// </summary>
        private string SyncConsume(BackgroundWorker b)
        {
            int Limit = 800;
            string uri, rslt, URL;
            List<Models.ConsumeItem> bt;

            while (true)
            {
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    SetPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    SetTimeout(httpHelper, 60);
                }
                else
                    SetHeaderValue(httpHelper, LookupItem(5954), "");

                if (IsCancellationPending(b))
                    return (string)LookupItem(38126);

                SetHeaderValue(httpHelper, LookupItem(5594), Config.SiteID);
                SetHeaderValue(httpHelper, LookupItem(5610), PublicClass.OperatorID);
                SetHeaderValue(httpHelper, LookupItem(5634), PublicClass.SessionID);
                SetHeaderValue(httpHelper, LookupItem(38142), GetConsumeSyncTickValue().ToString());
                SetHeaderValue(httpHelper, LookupItem(38162), Limit.ToString());
                SetHeaderValue(httpHelper, LookupItem(5556), LookupItem(38330));

                uri = (string)ConcatStrings(Config.ServerURL, LookupItem(38194));
                rslt = (string)GetHttpUrl(httpHelper, uri);

                if (HasHttpError(httpHelper))
                    return (string)LookupItem(38228);

                URL = (string)GetNameValue(GetResponseHeaders(GetWebResponse(httpHelper)), LookupItem(10482));
                if (IsEmptyString(URL))
                    return (string)LookupItem(38254);
                if (!EndsWithText(URL, LookupItem(5846)))
                    return URL;

                //检测数据是否有效
                bt = JsonConvert.DeserializeObject<List<Models.ConsumeItem>>(rslt);
                if (bt == null || GetConsumeCount(bt) <= 0)
                    return (string)LookupItem(5846);

                // As in SyncBasicInfo, the page is saved before the count check, so a short last
                // page is kept.
                CRMManage.UpdateLocalConsume(bt);

                if (GetConsumeCount(bt) != Limit)
                    return (string)LookupItem(5846);
            }
        }
        #endregion

        #region private string SyncFriendCircle(BackgroundWorker b)
        /// <summary>
        /// Same loop as SyncBasicInfo, for FriendCircleItem records, with the tick taken from
        /// GetFriendCircleSyncTickValue and the kind header set to LookupItem(38356).
        /// </summary>
        private string SyncFriendCircle(BackgroundWorker b)
        {
            int Limit = 800;
            string uri, rslt, URL;
            List<Models.FriendCircleItem> tbl;

            while (true)
            {
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    SetPostMode(httpHelper, 2);
                    SetHandleCookies(httpHelper, false);
                    SetKeepAlive(httpHelper, true);
                    SetTimeout(httpHelper, 60);
                }
                else
                    SetHeaderValue(httpHelper, LookupItem(5954), "");

                if (IsCancellationPending(b))
                    return (string)LookupItem(38126);

                SetHeaderValue(httpHelper, LookupItem(5594), Config.SiteID);
                SetHeaderValue(httpHelper, LookupItem(5610), PublicClass.OperatorID);
                SetHeaderValue(httpHelper, LookupItem(5634), PublicClass.SessionID);
                SetHeaderValue(httpHelper, LookupItem(38142), GetFriendCircleSyncTickValue().ToString());
                SetHeaderValue(httpHelper, LookupItem(38162), Limit.ToString());
                SetHeaderValue(httpHelper, LookupItem(5556), LookupItem(38356));

                uri = (string)ConcatStrings(Config.ServerURL, LookupItem(38194));
                rslt = (string)GetHttpUrl(httpHelper, uri);

                if (HasHttpError(httpHelper))
                    return (string)LookupItem(38228);

                URL = (string)GetNameValue(GetResponseHeaders(GetWebResponse(httpHelper)), LookupItem(10482));
                if (IsEmptyString(URL))
                    return (string)LookupItem(38254);
                if (!EndsWithText(URL, LookupItem(5846)))
                    return URL;

                //检测数据是否有效
                tbl = JsonConvert.DeserializeObject<List<Models.FriendCircleItem>>(rslt);
                if (tbl == null || GetFriendCircleCount(tbl) <= 0)
                    return (string)LookupItem(5846);

                CRMManage.UpdateLocalFriendCircle(tbl);

                // A full page of 800 loops back to request the next page with a freshly read tick.
                if (GetFriendCircleCount(tbl) != Limit)
                    return (string)LookupItem(5846);
            }
        }
        #endregion
    }
}
