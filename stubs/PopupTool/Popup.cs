// Stand-in for the PopupTool library's Popup: a drop-down that shows the control it is given (a
// non-top-level form included) at its own size, and closes when that form is closed.
using System.Windows.Forms;

namespace PopupTool
{
    public class Popup : ToolStripDropDown
    {
        public Popup(Control content)
        {
            Padding = Padding.Empty;
            AutoSize = false;
            Size = content.Size;
            content.Visible = true;
            Items.Add(new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size });
            Form form = content as Form;
            if (form != null)
            {
                form.FormClosed += (sender, e) => Close();
            }
        }
    }
}
