using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using WeChat.Code;
using WeChat.Models;

public partial class CrmForm : Form
{
    #region 执行方法

    /// <summary>
    /// 执行基础信息下载
    /// </summary>
    /// <returns></returns>
    private string LoadBasicInfo(BackgroundWorker b)
    {
        string result;
        List<BasicInfoItem> listInfo = null;
        int PageSize;
        // This loop exits only through a break, and each one sets result first.
        while (true)
        {
            // The client is a shared field, created and configured only when null and then reused
            // by every pass and by all three loaders, so these settings apply only at creation.
            // The else branch runs whenever the client already exists.
            if (apiClient == null)//设置HTTP属性
            {
                apiClient = new HttpHelper();
                SetHttpPostMode(apiClient, 2);
                SetHandleCookies(apiClient, false);
                SetKeepAlive(apiClient, true);
                SetHttpTimeout(apiClient, 60);
            }
            else
            {
                AddPostParameter(apiClient, GetItemByIndex(5954), "");
            }
            // This is checked before each request, so a cancel lets the current batch finish and
            // stops before the next one.
            if (IsCancellationPending(b))
            {
                result = (string)GetItemByIndex(37544);
                break;
            }
            #region 下载
            PageSize = 800;
            AddPostParameter(apiClient, GetItemByIndex(5594), Config.SiteID);
            AddPostParameter(apiClient, GetItemByIndex(5610), PublicClass.OperatorID);
            AddPostParameter(apiClient, GetItemByIndex(5634), PublicClass.SessionID);
            // The tick is read again on every pass, after the previous batch was saved, so each
            // request carries the value current at that point.
            AddPostParameter(apiClient, GetItemByIndex(37560), GetBasicInfoSyncTick().ToString());
            AddPostParameter(apiClient, GetItemByIndex(37580), PageSize.ToString());
            AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37718));
            string postUrl = (string)ConcatStrings(Config.ServerURL, GetItemByIndex(37612));
            string html = (string)FetchUrl(apiClient, postUrl);
            // A transport failure ends the loop without a retry.
            if (HasError(apiClient))
            {
                result = (string)GetItemByIndex(37646);
                break;
            }
            string state = (string)GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
            if (IsNullOrEmptyString(state))
            {
                result = (string)GetItemByIndex(37672);
                break;
            }
            // If the state header does not end with this value, the header text itself is returned
            // as the result.
            if (!EndsWithText(state, GetItemByIndex(5846)))
            {
                result = state;
                break;
            }
            listInfo = JsonConvert.DeserializeObject<List<BasicInfoItem>>(html);
            // A null or empty list ends the sync with the same result as a normal finish, not as
            // an error.
            if (listInfo == null || GetBasicInfoCount(listInfo) <= 0)
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            // The batch is saved before the size check so that a short final batch is still
            // stored. Batches saved on earlier passes stay saved if a later pass fails or is
            // cancelled.
            CRMManage.UpdateLocalBasicInfo(listInfo);//更新本地数据
            // Exactly 800 items means more may be waiting, so the loop requests again, while 799
            // stops here. If the total is an exact multiple of 800, the last pass gets an empty
            // list and ends at the check above with the same result.
            if (GetBasicInfoCount(listInfo) != PageSize)//数量不足单页最大数量
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            #endregion
        }
        return result;
    }

    /// <summary>
    /// 执行消费信息下载
    /// </summary>
    /// <returns></returns>
    private string LoadConsumeItems(BackgroundWorker b)
    {
        string result;
        List<ConsumeItem> listInfo = null;
        int PageSize;
        while (true)
        {
            // This follows the same flow as LoadBasicInfo: a shared client, a cancel check before
            // each request, and another pass only while a batch holds exactly 800 items.
            if (apiClient == null)//设置属性
            {
                apiClient = new HttpHelper();
                SetHttpPostMode(apiClient, 2);
                SetHandleCookies(apiClient, false);
                SetKeepAlive(apiClient, true);
                SetHttpTimeout(apiClient, 60);
            }
            else
            {
                AddPostParameter(apiClient, GetItemByIndex(5954), "");
            }
            if (IsCancellationPending(b))
            {
                result = (string)GetItemByIndex(37544);
                break;
            }
            #region 下载
            PageSize = 800;
            AddPostParameter(apiClient, GetItemByIndex(5594), Config.SiteID);
            AddPostParameter(apiClient, GetItemByIndex(5610), PublicClass.OperatorID);
            AddPostParameter(apiClient, GetItemByIndex(5634), PublicClass.SessionID);
            AddPostParameter(apiClient, GetItemByIndex(37560), GetConsumeSyncTick().ToString());
            AddPostParameter(apiClient, GetItemByIndex(37580), PageSize.ToString());
            AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37748));
            string postUrl = (string)ConcatStrings(Config.ServerURL, GetItemByIndex(37612));
            string html = (string)FetchUrl(apiClient, postUrl);
            if (HasError(apiClient))
            {
                result = (string)GetItemByIndex(37646);
                break;
            }
            string state = (string)GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
            if (IsNullOrEmptyString(state))
            {
                result = (string)GetItemByIndex(37672);
                break;
            }
            if (!EndsWithText(state, GetItemByIndex(5846)))
            {
                result = state;
                break;
            }
            listInfo = JsonConvert.DeserializeObject<List<ConsumeItem>>(html);
            if (listInfo == null || GetConsumeCount(listInfo) <= 0)
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            // The batch is saved before the size check so that the last short batch is kept.
            CRMManage.UpdateLocalConsume(listInfo);//更新本地数据
            if (GetConsumeCount(listInfo) != PageSize)//数量不足单页最大数量
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            #endregion
        }
        return result;
    }

    /// <summary>
    /// 执行朋友圈信息下载
    /// </summary>
    /// <returns></returns>
    private string LoadFriendCircle(BackgroundWorker b)
    {
        string result;
        List<FriendCircleItem> listInfo = null;
        int PageSize;
        while (true)
        {
            // This follows the same flow as LoadBasicInfo, for social-feed records.
            if (apiClient == null)
            {
                apiClient = new HttpHelper();
                SetHttpPostMode(apiClient, 2);
                SetHandleCookies(apiClient, false);
                SetKeepAlive(apiClient, true);
                SetHttpTimeout(apiClient, 60);
            }
            else
            {
                AddPostParameter(apiClient, GetItemByIndex(5954), "");
            }
            if (IsCancellationPending(b))
            {
                result = (string)GetItemByIndex(37544);
                break;
            }
            #region 下载
            PageSize = 800;
            AddPostParameter(apiClient, GetItemByIndex(5594), Config.SiteID);
            AddPostParameter(apiClient, GetItemByIndex(5610), PublicClass.OperatorID);
            AddPostParameter(apiClient, GetItemByIndex(5634), PublicClass.SessionID);
            AddPostParameter(apiClient, GetItemByIndex(37560), GetFriendCircleSyncTick().ToString());
            AddPostParameter(apiClient, GetItemByIndex(37580), PageSize.ToString());
            AddPostParameter(apiClient, GetItemByIndex(5556), GetItemByIndex(37774));
            string postUrl = (string)ConcatStrings(Config.ServerURL, GetItemByIndex(37612));
            string html = (string)FetchUrl(apiClient, postUrl);
            if (HasError(apiClient))
            {
                result = (string)GetItemByIndex(37646);
                break;
            }
            string state = (string)GetCollectionValue(GetResponseHeaders(GetWebResponse(apiClient)), GetItemByIndex(10482));
            if (IsNullOrEmptyString(state))
            {
                result = (string)GetItemByIndex(37672);
                break;
            }
            if (!EndsWithText(state, GetItemByIndex(5846)))
            {
                result = state;
                break;
            }
            listInfo = JsonConvert.DeserializeObject<List<FriendCircleItem>>(html);
            if (listInfo == null || GetFriendCircleCount(listInfo) <= 0)
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            // The batch is saved before the size check so that the last short batch is kept.
            CRMManage.UpdateLocalFriendCircle(listInfo);//更新本地数据
            if (GetFriendCircleCount(listInfo) != PageSize)//数量不足单页最大数量
            {
                result = (string)GetItemByIndex(5846);
                break;
            }
            #endregion
        }
        return result;
    }

    #endregion
}
