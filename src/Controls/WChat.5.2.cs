using System.Windows.Forms;
using WeChat.Services;

namespace WeChat.Controls
{
    public partial class WChat : UserControl
    {
        private void SendUserMessage()
        {
            // The cast lets a null lookup through but throws on a non-ChatService result; null
            // means no redraw.
            var owner = (ChatService)GlobalService.GetService(MeUser.Owner);
            if (owner != null)
            {
                ReDrawMsg(owner, MeUser.UserName, currentUser.UserName);
            }
        }

        private void TryForwardToContact()
        {
            var owner = (ChatService)GlobalService.GetService(MeUser.Owner);
            if (owner != null)
            {
                ReDrawMsg(owner, MeUser.UserName, currentUser.UserName);
            }
        }
    }
}
