namespace IXRANEX.EservoX.File
{
    /// <summary>
    /// 文件任务结果常量定义
    /// </summary>
    public static class FileTaskResult
    {
        /// <summary>
        /// 无效任务
        /// </summary>
        public const uint NA = 0;

        /// <summary>
        /// 成功
        /// </summary>
        public const uint Sucess = 1;

        /// <summary>
        /// 失败
        /// </summary>
        public const uint Fail = 2;

        /// <summary>
        /// 有异常
        /// </summary>
        public const uint HasException = 3;
    }
}
