using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Management;
using CefSharp;
using CefSharp.WinForms;
 
using System.Web.Security;
using Newtonsoft.Json.Linq;
 
using System.Web;
namespace WeChat.Code
{
    /// <summary>
    /// 检测数据
    /// </summary>
    public partial class CheckData
    {
        /// <summary>
        /// Shared lookup from a statistics category name to the query address used to fetch its
        /// count. It is built on the first read, and every later read returns the same Hashtable
        /// instance. Changes a caller makes to it are therefore seen by all other callers. Lookups
        /// use exact string equality on the key. Indexing with a name that is not present returns
        /// null rather than throwing.
        /// </summary>
        public static Hashtable SiteURLIndex
        {
            #region 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The table is built only while the field is null. Once it is set, the entries
                // below are never added again.
                if (siteURLIndex == null)
                {
                    // The field is assigned before any entry is added, so the table is visible to
                    // later calls even while it is being filled. Calls to the property further
                    // down rely on this. They find the field non-null and get back this same table
                    // instead of starting a new build. Moving this assignment below the adds would
                    // make those calls recurse without end.
                    siteURLIndex = new Hashtable();
                    // Hashtable.Add throws ArgumentException if the key is already present. By
                    // then the field is set, so an exception here leaves a partly filled table.
                    // Every later call returns that table as it is and never retries the build.
                    // Each key must therefore be distinct, including every key that DecodeString
                    // returns.
                    siteURLIndex.Add(DecodeString(190370), DecodeString(8402));
                    // Values may repeat; only keys must be unique. For example, typeid=3 is shared
                    // by "资质人员", "特种设备安全管理人员" and "专家", and typeid=9 by "电梯", "球罐" and "电梯检验人员".
                    // Names that differ only by a parenthesised suffix, such as "电梯" and
                    // "电梯(电梯人员)", are separate keys with different typeids. The literal values all
                    // end in a bare "proID" with no value after it, so the project id is never
                    // part of the stored string.
                    siteURLIndex.Add("电梯(电梯人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=12&proID");
                    siteURLIndex.Add("潜水员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=5&proID");
                    siteURLIndex.Add(DecodeString(190556), DecodeString(190620));
                    siteURLIndex.Add(DecodeString(190626), DecodeString(190690));
                    siteURLIndex.Add(DecodeString(190696), DecodeString(109422));
                    siteURLIndex.Add("气瓶登记量", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=26&proID");
                    siteURLIndex.Add(DecodeString(190838), DecodeString(190924));
                    siteURLIndex.Add(DecodeString(190934), DecodeString(190998));
                    siteURLIndex.Add(DecodeString(191008), DecodeString(191064));
                    siteURLIndex.Add(DecodeString(191074), DecodeString(191142));
                    siteURLIndex.Add(DecodeString(191152), DecodeString(191226));
                    siteURLIndex.Add(DecodeString(191236), DecodeString(191302));
                    siteURLIndex.Add("气瓶使用登记", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=25&proID");
                    siteURLIndex.Add("人员安全生产考核合格证书", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=52&proID");
                    siteURLIndex.Add(DecodeString(191446), DecodeString(191502));
                    siteURLIndex.Add("资质人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=3&proID");
                    siteURLIndex.Add("锅炉企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=14&proID");
                    siteURLIndex.Add(DecodeString(191644), DecodeString(191702));
                    siteURLIndex.Add(DecodeString(191712), DecodeString(191778));
                    siteURLIndex.Add(DecodeString(191788), DecodeString(191844));
                    siteURLIndex.Add("锅炉", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=7&proID");
                    siteURLIndex.Add("压力管道(焊接)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=13&proID");
                    siteURLIndex.Add("举报投诉", "/Code/AjaxHandlerNew.ashx?action=projectNum&menuid=b&proID");
                    // The "areanum" entries select by areaid instead of typeid: 0 for "县区用户", 3
                    // for "省级用户" and 1 for "版本号". "服务平台版本号" also uses areaid=1 but with
                    // action=banben.
                    siteURLIndex.Add("县区用户", "/Code/AjaxHandlerNew.ashx?action=areanum&areaid=0&proID");
                    siteURLIndex.Add(DecodeString(192186), DecodeString(192250));
                    siteURLIndex.Add(DecodeString(192260), DecodeString(192322));
                    siteURLIndex.Add("燃气企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=11&proID");
                    siteURLIndex.Add(DecodeString(192422), DecodeString(192498));
                    siteURLIndex.Add("压力容器企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=20&proID");
                    siteURLIndex.Add(DecodeString(192590), DecodeString(192670));
                    siteURLIndex.Add("压力管道", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=10&proID");
                    siteURLIndex.Add("起重机械(人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=6&proID");
                    siteURLIndex.Add(DecodeString(192862), DecodeString(192922));
                    siteURLIndex.Add(DecodeString(192932), DecodeString(193002));
                    siteURLIndex.Add("特种设备安全管理人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=3&proID");
                    siteURLIndex.Add("特种设备无损检测", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=4&proID");
                    siteURLIndex.Add("特种设备人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=2&proID");
                    siteURLIndex.Add("建设单位(管理人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=6&proID");
                    siteURLIndex.Add(DecodeString(193280), DecodeString(193336));
                    siteURLIndex.Add(DecodeString(193346), DecodeString(193404));
                    siteURLIndex.Add(DecodeString(193414), DecodeString(193470));
                    siteURLIndex.Add("气瓶检验人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=23&proID");
                    siteURLIndex.Add("建筑起重机械", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=13&proID");
                    siteURLIndex.Add("租赁安拆企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=15&proID");
                    siteURLIndex.Add("龙门吊", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=10&proID");
                    siteURLIndex.Add(DecodeString(193710), DecodeString(193766));
                    siteURLIndex.Add("焊工", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=4&proID");
                    siteURLIndex.Add("施工单位(安全生产管理人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=7&proID");
                    siteURLIndex.Add(DecodeString(193912), DecodeString(193968));
                    siteURLIndex.Add(DecodeString(193978), DecodeString(194034));
                    siteURLIndex.Add(DecodeString(194044), DecodeString(194100));
                    siteURLIndex.Add(DecodeString(194110), DecodeString(194174));
                    siteURLIndex.Add(DecodeString(194184), DecodeString(194250));
                    siteURLIndex.Add("在用电站", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=1&proID");
                    siteURLIndex.Add("压力容器", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=8&proID");
                    siteURLIndex.Add("起重(人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=8&proID");
                    siteURLIndex.Add(DecodeString(194472), DecodeString(194538));
                    siteURLIndex.Add("锅炉企业-按品种", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=pinzhong&proID");
                    siteURLIndex.Add("焊接代号", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=5&proID");
                    siteURLIndex.Add("企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=qiye&proID");
                    siteURLIndex.Add("维保公示", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=21&proID");
                    siteURLIndex.Add(DecodeString(194814), DecodeString(194870));
                    siteURLIndex.Add("电梯检验人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=9&proID");
                    siteURLIndex.Add("废牌作废", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=16&proID");
                    siteURLIndex.Add("检验公示", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=20&proID");
                    siteURLIndex.Add("压力容器类单位", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=19&proID");
                    siteURLIndex.Add(DecodeString(195164), DecodeString(195222));
                    siteURLIndex.Add("特种设备监督检验人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=19&proID");
                    siteURLIndex.Add(DecodeString(195300), DecodeString(195358));
                    siteURLIndex.Add("总计", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=zongji&proID");
                    siteURLIndex.Add("防爆电气", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=8&proID");
                    siteURLIndex.Add(DecodeString(195500), DecodeString(195556));
                    siteURLIndex.Add("球罐", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=9&proID");
                    siteURLIndex.Add(DecodeString(195618), DecodeString(195682));
                    siteURLIndex.Add("起重机械企业", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=16&proID");
                    siteURLIndex.Add("服务平台版本号", "/Code/AjaxHandlerNew.ashx?action=banben&areaid=1&proID");
                    siteURLIndex.Add("电梯", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=9&proID");
                    siteURLIndex.Add(DecodeString(195890), DecodeString(195946));
                    siteURLIndex.Add(DecodeString(195956), DecodeString(196012));
                    siteURLIndex.Add("起重机械", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=15&proID");
                    siteURLIndex.Add("机电类单位", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=14&proID");
                    siteURLIndex.Add("施工单位", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=5&proID");
                    siteURLIndex.Add(DecodeString(196230), DecodeString(196286));
                    siteURLIndex.Add(DecodeString(196296), DecodeString(196360));
                    siteURLIndex.Add("查询次数", "/Code/AjaxHandlerNew.ashx?action=sjnum&menuid=selecttimes&proID");
                    siteURLIndex.Add("用户额度", "/Code/AjaxHandlerNew.ashx?action=sjnum&menuid=set&proID");
                    siteURLIndex.Add(DecodeString(196502), DecodeString(196562));
                    siteURLIndex.Add(DecodeString(196572), DecodeString(196632));
                    siteURLIndex.Add(DecodeString(196642), DecodeString(196718));
                    siteURLIndex.Add("在用气瓶", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=2&proID");
                    siteURLIndex.Add("检验公告", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=19&proID");
                    siteURLIndex.Add("电梯人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=10&proID");
                    siteURLIndex.Add("客户端", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=secsj&proID");
                    siteURLIndex.Add("锅炉类单位", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=16&proID");
                    siteURLIndex.Add(DecodeString(197124), DecodeString(197184));
                    siteURLIndex.Add(DecodeString(197194), DecodeString(197264));
                    siteURLIndex.Add(DecodeString(197274), DecodeString(197338));
                    siteURLIndex.Add(DecodeString(197348), DecodeString(197422));
                    siteURLIndex.Add(DecodeString(197432), DecodeString(197488));
                    siteURLIndex.Add(DecodeString(197498), DecodeString(197556));
                    siteURLIndex.Add("电工", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=6&proID");
                    siteURLIndex.Add("客运索道", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=18&proID");
                    siteURLIndex.Add(DecodeString(197732), DecodeString(197792));
                    siteURLIndex.Add("省级用户", "/Code/AjaxHandlerNew.ashx?action=areanum&areaid=3&proID");
                    siteURLIndex.Add("版本号", "/Code/AjaxHandlerNew.ashx?action=areanum&areaid=1&proID");
                    siteURLIndex.Add("压力容器作废", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=vesselsj&proID");
                    siteURLIndex.Add("锅炉(人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=11&proID");
                    siteURLIndex.Add(DecodeString(198072), DecodeString(198128));
                    siteURLIndex.Add("特种设备作业人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=1&proID");
                    siteURLIndex.Add("压力管道认证测试人员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=53&proID");
                    siteURLIndex.Add(DecodeString(198270), DecodeString(198326));
                    siteURLIndex.Add(DecodeString(198336), DecodeString(198396));
                    siteURLIndex.Add(DecodeString(198406), DecodeString(198466));
                    siteURLIndex.Add("拟处罚项目", "/Code/AjaxHandlerNew.ashx?action=xingzhengcf&typeid=35&proID");
                    siteURLIndex.Add("质检员", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=1&proID");
                    siteURLIndex.Add("检验人员(检验人员)", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=20&proID");
                    siteURLIndex.Add(DecodeString(198688), DecodeString(198748));
                    // This goes through the property rather than the field. It adds to the same
                    // table only because the field was set at the start of the build.
                    SiteURLIndex.Add("作废或者更换", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=13&proID");
                    // Unlike the other literal entries, this value has no leading "/" and points
                    // at Print.aspx rather than the AJAX handler. It therefore resolves relative
                    // to whatever base address the caller combines it with.
                    SiteURLIndex.Add("发牌统计", "Print.aspx?action=com&proID");
                    SiteURLIndex.Add("气瓶注册登记", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=24&proID");
                    SiteURLIndex.Add("专家", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=3&proID");
                    SiteURLIndex.Add(DecodeString(199038), DecodeString(199104));
                    SiteURLIndex.Add(DecodeString(199114), DecodeString(199174));
                    SiteURLIndex.Add("游乐设施", "/Code/AjaxHandlerNew.ashx?action=projectNum&typeid=17&proID");
                }
                // This returns the shared instance itself, not a copy.
                return siteURLIndex;
            }
            #endregion
        }
    }
}
