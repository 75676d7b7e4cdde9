using System;
using System.Runtime.InteropServices;

namespace Lansalin
{
    /// <summary>
    /// System-wide hot keys, registered on a hidden window; when one of them is pressed anywhere,
    /// KeyPressed is raised on the thread that created the hook.
    /// </summary>
    public sealed class KeyboardHook
    {
        private const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Hidden window that receives WM_HOTKEY. Its lParam holds the MOD_ flags in the low word
        /// and the virtual key in the high word.
        /// </summary>
        private sealed class HotKeyWindow : System.Windows.Forms.NativeWindow
        {
            public event EventHandler<KeyPressedEventArgs> KeyPressed;

            public HotKeyWindow()
            {
                CreateHandle(new System.Windows.Forms.CreateParams());
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                base.WndProc(ref m);
                if (m.Msg == WM_HOTKEY)
                {
                    long param = m.LParam.ToInt64();
                    // The MOD_ flags (Alt 1, Control 2, Shift 4, Win 8) have the same values as
                    // System.Windows.Input.ModifierKeys.
                    System.Windows.Input.ModifierKeys modifier = (System.Windows.Input.ModifierKeys)(param & 0xFFFF);
                    System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)((param >> 16) & 0xFFFF);
                    if (KeyPressed != null)
                    {
                        KeyPressed(this, new KeyPressedEventArgs(modifier, key));
                    }
                }
            }
        }

        private readonly HotKeyWindow window = new HotKeyWindow();

        public event EventHandler<KeyPressedEventArgs> KeyPressed;

        public KeyboardHook()
        {
            window.KeyPressed += delegate (object sender, KeyPressedEventArgs e)
            {
                if (KeyPressed != null)
                {
                    KeyPressed(this, e);
                }
            };
        }

        /// <summary>
        /// Registers modifier + key for the whole system. The lrecording constructor registers
        /// 39 combinations without a try, so a combination that another program already holds is
        /// skipped quietly instead of stopping the start of the program.
        /// </summary>
        public void RegisterHotKey(System.Windows.Input.ModifierKeys modifier, System.Windows.Forms.Keys key)
        {
            RegisterHotKey(window.Handle, HotKeyId(modifier, key), (uint)modifier, (uint)(key & System.Windows.Forms.Keys.KeyCode));
        }

        /// <summary>
        /// Gives modifier + key back to the other programs until it is registered again.
        /// </summary>
        public void UnregisterHotKey(System.Windows.Input.ModifierKeys modifier, System.Windows.Forms.Keys key)
        {
            UnregisterHotKey(window.Handle, HotKeyId(modifier, key));
        }

        /// <summary>
        /// Each combination keeps one id (modifiers in the high byte, key code in the low byte),
        /// so that it can be let go of and taken again.
        /// </summary>
        private static int HotKeyId(System.Windows.Input.ModifierKeys modifier, System.Windows.Forms.Keys key)
        {
            return ((int)modifier << 8) | (int)(key & System.Windows.Forms.Keys.KeyCode);
        }
    }

    /// <summary>
    /// The modifier and key of a pressed hot key.
    /// </summary>
    public class KeyPressedEventArgs : EventArgs
    {
        private readonly System.Windows.Input.ModifierKeys modifier;
        private readonly System.Windows.Forms.Keys key;

        internal KeyPressedEventArgs(System.Windows.Input.ModifierKeys modifier, System.Windows.Forms.Keys key)
        {
            this.modifier = modifier;
            this.key = key;
        }

        public System.Windows.Input.ModifierKeys Modifier
        {
            get { return modifier; }
        }

        public System.Windows.Forms.Keys Key
        {
            get { return key; }
        }
    }
}
