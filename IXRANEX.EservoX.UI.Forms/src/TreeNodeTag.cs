/*
 * A plain holder with no constructor logic, so both properties stay null until a caller sets them.
 */
using IXRANEX.EservoX.UI.Forms.Command;

namespace IXRANEX.EservoX.UI.Forms
{
    /// <summary>
    /// 树节点或表格行的Tag：数据对象及选中时执行的命令
    /// </summary>
    public class TreeNodeTag
    {
        public object DataObj { get; set; }

        public UICommand SelectedCommand { get; set; }
    }
}
