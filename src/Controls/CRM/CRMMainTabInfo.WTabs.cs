using System.Windows.Forms;

namespace WeChat.Controls.CRM
{
    // The CRM tab that WTabs hosts; its pieces come in with the CRM issue.
    public partial class CRMMainTabInfo : UserControl
    {
    }
}
