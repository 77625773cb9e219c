/*
 * Holds the display settings of a toolbar button per state. Because it extends UICommandTag, the
 * same tag also carries the click command and the data object passed to it.
 */
using System.Drawing;

namespace IXRANEX.EservoX.UI.Forms.Command
{
    /// <summary>
    /// 主工具栏按钮Tag：名称、文本、各状态图片和颜色、点击命令
    /// </summary>
    public class UICommandButtonTag : UICommandTag
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public Image NormalImage { get; set; }

        public Color NormalForeColor { get; set; }

        public Image FocusImage { get; set; }

        public Color FocusForeColor { get; set; }

        /// <summary>
        /// 选中状态的图片
        /// </summary>
        public Image SlectedImage { get; set; }

        /// <summary>
        /// 点击后是否保持选中状态
        /// </summary>
        public bool CanBeSelected { get; set; }
    }
}
