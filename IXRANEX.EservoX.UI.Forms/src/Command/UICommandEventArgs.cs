/*
 * Event data carrying the object that a UICommand acts on.
 */
using System;

namespace IXRANEX.EservoX.UI.Forms.Command
{
    /// <summary>
    /// 命令参数：DataObj为命令作用的数据对象
    /// </summary>
    public class UICommandEventArgs : EventArgs
    {
        public object DataObj { get; set; }
    }
}
