namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 从站读取全部参数的结果（Slave.ReadResult）。
    /// </summary>
    public static class SlaveReadStatus
    {
        /// <summary>
        /// 未读取或读取被停止。
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// 读取成功。
        /// </summary>
        public const int SucceededRead = 1;
        /// <summary>
        /// 读取失败或超时。
        /// </summary>
        public const int FailedRead = 2;
    }

    /// <summary>
    /// 从站写入全部参数的结果（Slave.WriteResult）。
    /// </summary>
    public static class SlaveWriteStatus
    {
        /// <summary>
        /// 未写入或写入被停止。
        /// </summary>
        public const int None = 0;
        /// <summary>
        /// 写入成功。
        /// </summary>
        public const int SucceededWrite = 1;
        /// <summary>
        /// 写入失败或超时。
        /// </summary>
        public const int FailedWrite = 2;
    }
}
