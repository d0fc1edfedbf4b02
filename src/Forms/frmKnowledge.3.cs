/*
 * Keeps a form's knowledge data in step with a shared cache and a server, then updates the screen
 * on the UI thread. Each worker method gathers its data first and uses Invoke to hand a refresh or
 * result callback to the form. Text such as form keys, URL pieces and log prefixes comes from
 * LookupString by numeric id. Failures are logged and not rethrown, so the screen is then not
 * updated.
 */
using System;
using System.Windows.Forms;
using WeChat.Code;
namespace WeChat.Forms
{
    public partial class frmKnowledge : Form
    {
        #region 方法
        private void SyncKnowledgeCache()
        {
            try
            {
                // When the cache already reports DoSynch, the view is refreshed from it and the
                // dictionary is not reloaded.
                var needAysnch = ((SynchKnowledgeData)GetKnowledgeCacheData()).DoSynch;
                if (needAysnch)
                {
                    Invoke(new Action(RefreshKnowledgeView));
                    return;
                }

                string oldTick = ReadSynchTick();
                if (string.Compare(oldTick, LookupString(5846)) == 0)
                {
                    oldTick = ReadLatestSynchTick();
                }

                ((SynchKnowledgeData)GetKnowledgeCacheData()).CacheDic = KnowledgeManage.GetKnowledgeDic();
                Invoke(new Action(RefreshKnowledgeView));
            }
            catch (Exception a)
            {
                LogHelper.Log(LookupString(57422) + a.ToString());
            }
        }
        private void RefreshKnowledgeView()
        {
            ReloadKnowledge();
        }
        private void LoadKnowledgeTypes()
        {
            try
            {
                // The loader carries the fetched list and the form, so ApplyTypeList can run later
                // on the UI thread.
                TypeListLoader loader = new TypeListLoader();
                loader.owner = this;
                loader.typelist = KnowledgeManage.GetKnowledgeTypeList();
                Invoke(new Action(loader.ApplyTypeList));
            }
            catch (Exception ea)
            {
                LogHelper.Log(LookupString(54660) + ea.ToString());
            }
        }
        private void SubmitKnowledgeRequest()
        {
            try
            {
                RequestState state = new RequestState();
                state.owner = this;

                // httpHelper is a form field that is set up on the first call and reused after
                // that, so later calls add an extra post key instead of setting it up again.
                if (httpHelper == null)
                {
                    httpHelper = new HttpHelper();
                    httpHelper.PostMode = 2;
                    httpHelper.HandleCookies = false;
                    httpHelper.KeepAlive = true;
                    httpHelper.Timeout = 60;
                }
                else
                {
                    httpHelper.AddPostKey(LookupString(5954), "");
                }
                httpHelper.AddPostKey(LookupString(5556), LookupString(57472));

                string url = string.Concat(new string[]
                {
                    Config.ServerURL, LookupString(57492),
                    Config.SiteID, LookupString(50386),
                    PublicClass.OperatorID, LookupString(50414),
                    PublicClass.SessionID
                });
                httpHelper.GetUrl(url);

                // The call succeeds only if there was no transport error and the named reply
                // header is non-empty and ends with the expected text, so a reply without that
                // header counts as a failure.
                state.success = true;
                if (httpHelper.Error)
                {
                    state.success = false;
                }
                state.result = string.Empty;

                if (state.success)
                {
                    state.result = httpHelper.WebResponse.Headers[LookupString(10482)];
                    if (string.IsNullOrEmpty(state.result) || !state.result.EndsWith(LookupString(5846)))
                    {
                        state.success = false;
                    }
                }

                // Complete always runs unless an exception was thrown earlier, in which case it is
                // only logged.
                Invoke(new Action(state.Complete));
            }
            catch (Exception ex)
            {
                LogHelper.Log(LookupString(57554) + ex.ToString());
            }
        }
        internal static string LookupString(int id)
        {
            return (string)StringTable.StringLookup.HmSYV5FcJ9g(id);
        }
        #endregion
    }
}
