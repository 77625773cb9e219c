/*
 * Lets a window be dragged and maximized from any control. FormEvents hooks a control's mouse and
 * resize events to static handlers. A left press sets a flag, and the next mouse move releases
 * capture and sends the top-level form a system move command. A double-click toggles the form
 * between maximized and normal, and resizes are forwarded through the static FormSizeChange event.
 * All state is static, so every hooked control shares one drag flag and one recorded sender.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace IXRANEX.EservoX.UI.Forms
{
    public class FormMove
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Each value is a separate bit, so they combine with |; for example, Ctrl | Shift gives 6.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        public static event EventHandler<EventArgs> FormSizeChange;
        /// <summary>
        /// The sender passed is always the control last given to FormEvents, not necessarily the
        /// one that resized.
        /// </summary>
        private static void FormSizeChange_RaiseEvent()
        {
            if (FormSizeChange != null)
                FormSizeChange(thissender, new EventArgs());
        }
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF012;
        public const int HTCAPTION = 0x0002;
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, Int32 wMsg, Int32 wParam, Int32 lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hwnd, Int32 wMsg, Int32 wParam, IntPtr lParam);

        public static bool leftFlag = false;
        private static void Mouse_Down(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                leftFlag = true;
        }
        private static void Mouse_Up(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }
        private static void Mouse_Move(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Releases this control's mouse capture before the form is asked to move.
                ReleaseCapture();
                Form f = GetForm(sender);

                if (f != null)
                {
                    SendMessage(f.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                    // Cleared only once a form was found, so later moves need a fresh left press
                    // to start another drag.
                    leftFlag = false;
                }
            }
        }
        private static void Mouse_DoubleClick(object sender, MouseEventArgs e)
        {
            Form f = GetForm(sender);
            if (f == null) return;
            f.WindowState = (f.WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : FormWindowState.Maximized;
        }
        public static void FormSize_Resize(object sender, EventArgs e)
        {
            FormSizeChange_RaiseEvent();
        }
        private static object thissender;
        /// <summary>
        /// Each call adds another set of handlers, so hooking the same control twice runs every
        /// handler twice. It also replaces the sender that FormSizeChange reports.
        /// </summary>
        public static void FormEvents(object sender)
        {
            thissender = sender;
            Control c = (Control)sender;
            c.Resize += new EventHandler(FormSize_Resize);
            c.MouseDoubleClick += new MouseEventHandler(Mouse_DoubleClick);
            c.MouseDown += new MouseEventHandler(Mouse_Down);
            c.MouseMove += new MouseEventHandler(Mouse_Move);
            c.MouseUp += new MouseEventHandler(Mouse_Up);
        }
        private static Form GetForm(object sender)
        {
            // This is null when the control has no top-level control yet, and the handlers then do
            // nothing.
            Form f = (Form)((Control)sender).TopLevelControl;
            if (f == null) return null;
            else return f;
        }
    }
}
