// Stand-in for Sunny.UI's UITabControl and UITabControlMenu: TabControls that draw their own tab
// texts in the tab colours, so the texts show whatever DrawMode the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl
    {
        public string MainPage { get; set; }
        public UIMenuStyle MenuStyle { get; set; }
        /// <summary>
        /// This is only stored, so no close button is drawn on the tabs, whereas Sunny.UI draws one
        /// on each tab when it is true.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color TabBackColor { get; set; } = Color.White;
        public Color TabSelectedColor { get; set; } = Color.White;
        public Color TabSelectedForeColor { get; set; } = Color.Black;
        public Color TabSelectedHighColor { get; set; }
        public Color TabUnSelectedForeColor { get; set; } = Color.Gray;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < TabCount)
            {
                bool selected = e.Index == SelectedIndex;
                using (var brush = new SolidBrush(selected ? TabSelectedColor : TabBackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds,
                    selected ? TabSelectedForeColor : TabUnSelectedForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            base.OnDrawItem(e);
        }
    }

    public class UITabControlMenu : UITabControl
    {
        public Color FillColor { get; set; }
        public Color TabLineColor { get; set; }
        public int TabSelectedHighHeight { get; set; }
        public int TabSelectedHighY { get; set; }
    }
}
