/*
 * Nested helper types for the slave form: a list entry carrying an address and group alongside its
 * display text, plus a delegate over comm worker event arguments.
 */
using System;
using System.Windows.Forms;
using IXRANEX.EservoX.Comm;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatSlaveForm : Form
    {
        public class ListBoxItem
        {
            public UInt16 pnAddr { get; set; }
            public string groupName { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// Windows Forms list controls display an item's ToString result, so Text is what
            /// appears.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }
        
        delegate void AsyncMethod(CommWorkerEventArgs e);
    }
}
