/*
 * A shared command object: buttons, menu items and tree nodes can hold the same instance, and
 * DoExecute forwards to every subscribed Execute handler.
 */
using System;

namespace IXRANEX.EservoX.UI.Forms.Command
{
    /// <summary>
    /// 界面命令：按钮、菜单、树节点执行同一个命令时触发Execute事件
    /// </summary>
    public class UICommand
    {
        public event EventHandler<UICommandEventArgs> Execute;

        public void DoExecute(object sender, UICommandEventArgs e)
        {
            // With no subscribers Execute is null, so DoExecute does nothing and raises no error.
            if (Execute != null)
            {
                Execute(sender, e);
            }
        }
    }
}
