/*
 * Defines the base exception and its file and parameter-file subtypes. VMException passes its text
 * to System.Exception and also keeps it in a private field, which it exposes read-only as
 * VMMessage. Each subtype only chooses a constructor. Most forward the caller's text unchanged,
 * while the check-error, lost-file and oversize types build an English message by prefixing the
 * file name. A catch on VMException therefore handles all of them, including the communication
 * exceptions.
 */
namespace IXRANEX.Exception
{
    /// <summary>
    /// 自带提示文字的异常，文字放在 VMMessage 中
    /// </summary>
    public class VMException : System.Exception
    {
        private string vmMessage;

        public VMException(string message)
            : base(message)
        {
            // The field is set only here, so VMMessage always returns the exact constructor
            // argument.
            vmMessage = message;
        }

        /// <summary>
        /// 异常的提示文字
        /// </summary>
        public string VMMessage
        {
            get { return vmMessage; }
        }
    }

    /// <summary>
    /// 文件任务执行出错
    /// </summary>
    public class VMFileWorkerRunException : VMException
    {
        public VMFileWorkerRunException(string info) : base(info) { }
    }

    /// <summary>
    /// 文件校验出错
    /// </summary>
    public class VMLoadFileCheckErrorException : VMException
    {
        public VMLoadFileCheckErrorException() : base("File check error") { }
        /// <summary>
        /// For example, fileName "a.bin" yields "File check error: a.bin", and a null fileName
        /// concatenates as empty text.
        /// </summary>
        public VMLoadFileCheckErrorException(string fileName) : base("File check error: " + fileName) { }
    }

    /// <summary>
    /// 装载文件失败
    /// </summary>
    public class VMLoadFileFailException : VMException
    {
        public VMLoadFileFailException(string info) : base(info) { }
    }

    /// <summary>
    /// 要装载的文件不存在
    /// </summary>
    public class VMLoadFileLostException : VMException
    {
        public VMLoadFileLostException(string fileName) : base("File does not exist: " + fileName) { }
    }

    /// <summary>
    /// 要装载的文件过大
    /// </summary>
    public class VMLoadFileOversizeException : VMException
    {
        public VMLoadFileOversizeException(string fileName) : base("File is too large: " + fileName) { }
    }

    /// <summary>
    /// 装载参数文件失败
    /// </summary>
    public class VMLoadParametersFileFailException : VMException
    {
        public VMLoadParametersFileFailException(string msg) : base(msg) { }
    }

    /// <summary>
    /// 保存文件失败
    /// </summary>
    public class VMSaveFileFailException : VMException
    {
        public VMSaveFileFailException(string info) : base(info) { }
    }

    /// <summary>
    /// 保存参数文件失败
    /// </summary>
    public class VMSaveParametersFileFailException : VMException
    {
        public VMSaveParametersFileFailException(string msg) : base(msg) { }
    }
}
