using WeChat.Models;
using System.Windows.Forms;

namespace WeChat.Controls
{
    /// <summary>
    /// 删除事件
    /// </summary>
    /// <param name="self">发起的控件</param>
    /// <param name="wuser">联系人</param>
    public delegate void RemoveWItemEventHandler(Control self,WXUser wuser);
}
