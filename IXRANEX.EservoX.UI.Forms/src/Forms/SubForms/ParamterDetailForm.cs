/*
 * Parameter detail dialog whose constructor only builds the designer layout of fields and buttons.
 */
using System.Windows.Forms;
using FormShadow;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class ParamterDetailForm : FormMain
    {
        public ParamterDetailForm()
        {
            // Creates every control, so control fields stay null until this runs.
            InitializeComponent();
        }
    }
}
