/*
 * A Panel whose background lets its parent show through.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    /// <summary>
    /// 透明面板，用作窗体边缘和分隔处的拖动条
    /// </summary>
    public class TransparentPanel : Panel
    {
        public TransparentPanel()
        {
            // This must come before the BackColor assignment, because WinForms rejects
            // Color.Transparent unless this style is on.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
