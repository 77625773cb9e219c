// Stand-in for the FormShadow library's FormMain, the base class of the borderless dialogs (it drew a
// drop shadow around them). Here it is a plain Form.
using System.Windows.Forms;

namespace FormShadow
{
    public class FormMain : Form
    {
    }
}
