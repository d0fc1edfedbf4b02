using System;
using System.Windows.Forms;
using WeChat.Code.api;

namespace WeChat.Code
{
    /// <summary>
    /// 系统热键: registers Modifiers + KeyCode once both are set, and raises Pressed when the key
    /// is pressed anywhere.
    /// </summary>
    public class SystemHotkey : IDisposable
    {
        private static int nextId = 1;

        private readonly HotkeyWindow window;
        private readonly int id;
        private User32.Modifiers modifiers;
        private Keys keyCode;

        public event EventHandler Pressed;

        public SystemHotkey()
        {
            id = nextId++;
            window = new HotkeyWindow(this);
        }

        public bool IsRegistered { get; private set; }

        public User32.Modifiers Modifiers
        {
            get { return modifiers; }
            set { modifiers = value; Register(); }
        }

        public Keys KeyCode
        {
            get { return keyCode; }
            set { keyCode = value; Register(); }
        }

        private void Register()
        {
            Unregister();
            if (keyCode == Keys.None)
            {
                return;
            }
            IsRegistered = User32.RegisterHotKey(window.Handle, id, modifiers, (int)keyCode);
        }

        private void Unregister()
        {
            if (IsRegistered)
            {
                User32.UnregisterHotKey(window.Handle, id);
                IsRegistered = false;
            }
        }

        public void Dispose()
        {
            Unregister();
            window.ReleaseHandle();
        }

        /// <summary>
        /// A hidden window that receives WM_HOTKEY.
        /// </summary>
        private sealed class HotkeyWindow : NativeWindow
        {
            private readonly SystemHotkey owner;

            public HotkeyWindow(SystemHotkey owner)
            {
                this.owner = owner;
                CreateHandle(new CreateParams { Caption = string.Empty });
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == User32.WM_HOTKEY && (int)m.WParam == owner.id)
                {
                    owner.Pressed?.Invoke(owner, EventArgs.Empty);
                }
                base.WndProc(ref m);
            }
        }
    }
}
