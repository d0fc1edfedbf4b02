/*
 * Both methods pack a message and its chat context (plus a room, in the first method) into a state
 * object and pass its Run method as an Action to BeginInvokeAction. An exception thrown during
 * that hand-off is caught and logged rather than propagated.
 */
using System;
using System.Runtime.CompilerServices;

using WeChat.Services;
namespace WeChat.Models
{
    public partial class WXUser 
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScheduleRoomMessage(WXMsg msg, WeChat.Services.ChatContext context, string room)
        {
            // Every field is filled before the Action is built, so the delegate is bound to a
            // fully populated object.
            RoomMessageState state = new RoomMessageState();
            state.owner = this;
            state.context = context;
            state.msg = msg;
            state.room = room;
            try
            {
                BeginInvokeAction(new Action(state.Run), null, null);
            }
            catch (Exception ex)
            {
                // Only exceptions thrown by the BeginInvokeAction call itself reach this handler.
                LogMessage(string.Format("延时发送文本异常：{0}", ex.ToString()));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScheduleStatusMessage(WXMsg msg, WeChat.Services.ChatContext context)
        {
            // This follows the same pattern but carries no room value.
            StatusMessageState state = new StatusMessageState();
            state.owner = this;
            state.msg = msg;
            state.context = context;
            try
            {
                BeginInvokeAction(new Action(state.Run), null, null);
            }
            catch (Exception obj)
            {
                // ToString includes the exception type, message and stack trace in the log.
                LogMessage(string.Format("此循环发送异常：{0}", obj.ToString()));
            }
        }
    }
}
