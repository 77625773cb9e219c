/*
 * Two exception types that add nothing to VMException except their type, so callers can catch
 * communication server failures and worker failures separately.
 */
namespace IXRANEX.Exception.Comm
{
    /// <summary>
    /// 通讯服务执行出错
    /// </summary>
    public class VMCommServerRunException : VMException
    {
        public VMCommServerRunException(string msg) : base(msg) { }
    }

    /// <summary>
    /// 通讯任务执行出错
    /// </summary>
    public class VMCommWorkerRunException : VMException
    {
        public VMCommWorkerRunException(string msg) : base(msg) { }
    }
}
