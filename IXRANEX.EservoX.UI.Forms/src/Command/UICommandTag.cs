/*
 * Tag object pairing a UICommand with the data passed when it runs.
 */
namespace IXRANEX.EservoX.UI.Forms.Command
{
    /// <summary>
    /// 控件Tag：点击时执行的命令及其数据对象
    /// </summary>
    public class UICommandTag
    {
        public UICommand ClickCommand { get; set; }

        public object DataObj { get; set; }
    }
}
