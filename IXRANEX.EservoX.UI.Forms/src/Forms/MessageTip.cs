/*
 * Shows short colored messages in small borderless topmost windows that close themselves. The six
 * public methods only pick a color and whether positioning comes from a control or a point, then
 * all of them call Show. Show moves to the control's UI thread when needed, works out the screen
 * location and starts the tip. Each TipForm runs its own WinForms timer that lifts it one pixel
 * per tick when floating and closes it once the delay has passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    /// <summary>
    /// 浮动提示：在控件上或指定位置显示一段文字，delay毫秒后自动关闭。
    /// floating为true时提示框在显示期间缓慢上浮。
    /// </summary>
    public static class MessageTip
    {
        private static readonly Color OkColor = Color.FromArgb(0, 150, 80);
        private static readonly Color WarningColor = Color.FromArgb(230, 140, 20);
        private static readonly Color ErrorColor = Color.FromArgb(215, 50, 50);

        public static void ShowOk(string text, int delay = 1000, bool floating = true, Point? point = null, bool centerByPoint = false)
        {
            Show(null, text, delay, floating, point, centerByPoint, OkColor);
        }

        /// <summary>
        /// These overloads pass no point, so unless centering on a created control applies, the tip
        /// appears at the mouse cursor.
        /// </summary>
        public static void ShowOk(Control controlOrItem, string text, int delay = 1000, bool floating = true, bool centerInControl = false)
        {
            Show(controlOrItem, text, delay, floating, null, centerInControl, OkColor);
        }

        public static void ShowWarning(string text, int delay = 1000, bool floating = true, Point? point = null, bool centerByPoint = false)
        {
            Show(null, text, delay, floating, point, centerByPoint, WarningColor);
        }

        public static void ShowWarning(Control controlOrItem, string text, int delay = 1000, bool floating = true, bool centerInControl = false)
        {
            Show(controlOrItem, text, delay, floating, null, centerInControl, WarningColor);
        }

        public static void ShowError(string text, int delay = 1000, bool floating = true, Point? point = null, bool centerByPoint = false)
        {
            Show(null, text, delay, floating, point, centerByPoint, ErrorColor);
        }

        public static void ShowError(Control controlOrItem, string text, int delay = 1000, bool floating = true, bool centerInControl = false)
        {
            Show(controlOrItem, text, delay, floating, null, centerInControl, ErrorColor);
        }

        /// <summary>
        /// 有控件时：center为true居中于控件，否则显示在鼠标处；
        /// 无控件时：center为true居中于point，否则左上角在point（point为null时取鼠标位置）
        /// </summary>
        private static void Show(Control control, string text, int delay, bool floating, Point? point, bool center, Color backColor)
        {
            if (control != null && control.InvokeRequired)
            {
                // BeginInvoke returns at once. The tip is built later on the control's thread,
                // whose message loop the WinForms timer depends on.
                control.BeginInvoke(new Action(() => Show(control, text, delay, floating, point, center, backColor)));
                return;
            }

            TipForm tip = new TipForm(text ?? "", backColor);
            Point location = point ?? Cursor.Position;
            // If the control's handle is not yet created, centering still happens, but around the
            // cursor instead of the control.
            if (control != null && center && control.IsHandleCreated)
            {
                Rectangle bounds = control.RectangleToScreen(control.ClientRectangle);
                location = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
            }
            if (center)
            {
                // Example: a 100×40 tip centered on (500, 300) gets its top-left corner at (450,
                // 280).
                location.Offset(-tip.Width / 2, -tip.Height / 2);
            }
            tip.Location = location;
            // A zero or negative delay falls back to 1000 ms.
            tip.Run(delay > 0 ? delay : 1000, floating);
        }

        private class TipForm : Form
        {
            private readonly Timer timer = new Timer();
            private int elapsed;

            public TipForm(string text, Color backColor)
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.Manual;
                BackColor = backColor;

                Label label = new Label();
                label.AutoSize = false;
                label.Dock = DockStyle.Fill;
                label.ForeColor = Color.White;
                label.Font = new Font("微软雅黑", 10F);
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Text = text;
                // Text wraps at a 400-pixel width, and the window adds 24 px horizontally and 16
                // px vertically. Text measuring 200×20 gives a 224×36 client area.
                Size textSize = TextRenderer.MeasureText(text, label.Font, new Size(400, 0), TextFormatFlags.WordBreak);
                ClientSize = new Size(textSize.Width + 24, textSize.Height + 16);
                Controls.Add(label);
            }

            /// <summary>
            /// Showing without activation leaves keyboard focus in the window the user was working
            /// in.
            /// </summary>
            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            public void Run(int delay, bool floating)
            {
                timer.Interval = 40;
                timer.Tick += (s, e) =>
                {
                    // Time is counted by the nominal 40 ms interval, not the clock. With a delay
                    // of 1000 the tip closes on the 25th tick, having risen 25 pixels when
                    // floating.
                    elapsed += timer.Interval;
                    if (floating)
                    {
                        Top -= 1;
                    }
                    if (elapsed >= delay)
                    {
                        timer.Stop();
                        timer.Dispose();
                        Close();
                    }
                };
                Show();
                timer.Start();
            }
        }
    }
}
