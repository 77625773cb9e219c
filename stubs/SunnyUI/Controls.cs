// Stand-in for the Sunny.UI WinForms control library (buttons, check boxes, combo boxes, labels, text
// boxes, context menus and its style enums). Each control is the plain Windows Forms control it
// stands for; the colours the forms read nothing back from are kept, the main ones are applied.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// This stub defines only Custom, whereas Sunny.UI's UIStyle also lists its built-in colour
    /// themes, so code naming any of those would not compile against this stub.
    /// </summary>
    public enum UIStyle { Custom }

    public enum UIMenuStyle { Custom }

    [Flags]
    public enum UICornerRadiusSides { None = 0 }

    /// <summary>
    /// 按钮：FillColor为底色，悬停/按下颜色用平面按钮的颜色
    /// </summary>
    public class UIButton : Button
    {
        public UIButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = Color.White;
            BackColor = Color.FromArgb(80, 160, 255);
        }

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillHoverColor { get => FlatAppearance.MouseOverBackColor; set => FlatAppearance.MouseOverBackColor = value; }
        public Color FillPressColor { get => FlatAppearance.MouseDownBackColor; set => FlatAppearance.MouseDownBackColor = value; }
        public Color FillDisableColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color ForeDisableColor { get; set; }
        public Color ForeHoverColor { get; set; }
        public Color ForePressColor { get; set; }
        public Color ForeSelectedColor { get; set; }
        /// <summary>
        /// Radius is only stored, so this stub's button keeps the square corners of a flat Button,
        /// whereas Sunny.UI rounds the button's corners by it.
        /// </summary>
        public int Radius { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Color TipsColor { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
    }

    public class UILabel : Label
    {
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
    }

    /// <summary>
    /// 文本框：FillColor为底色，TextAlignment取水平方向
    /// </summary>
    public class UITextBox : TextBox
    {
        private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public Color FillColor { get => BackColor; set => BackColor = value; }
        public ContentAlignment TextAlignment
        {
            get => textAlignment;
            set
            {
                textAlignment = value;
                string name = value.ToString();
                TextAlign = name.EndsWith("Center") ? HorizontalAlignment.Center
                    : name.EndsWith("Right") ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }
        public Color ForeDisableColor { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public UICornerRadiusSides RadiusSides { get; set; }
        public Color RectColor { get; set; }
        public Color RectDisableColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        /// <summary>
        /// Watermark is only stored, so this stub shows no hint text in an empty box, unlike
        /// Sunny.UI.
        /// </summary>
        public string Watermark { get; set; }
    }

    /// <summary>
    /// 下拉框：自绘模式下也画出各项文字，选中项用ItemSelectBackColor/ItemSelectForeColor
    /// </summary>
    public class UIComboboxEx : ComboBox
    {
        public Color ItemSelectBackColor { get; set; } = SystemColors.Highlight;
        public Color ItemSelectForeColor { get; set; } = SystemColors.HighlightText;
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                bool selected = (e.State & DrawItemState.Selected) != 0;
                using (var brush = new SolidBrush(selected ? ItemSelectBackColor : BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                    selected ? ItemSelectForeColor : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            base.OnDrawItem(e);
        }
    }
}
