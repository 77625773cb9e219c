/*
 * Input handed to FileWorker.Run; the file path defaults to an empty string.
 */
namespace IXRANEX.EservoX.File
{
    public class FileWorkerParameter
    {
        private string fileFullName = "";

        //文件名
        public string FileFullName
        {
            get { return fileFullName; }
            set { fileFullName = value; }
        }

    }
}
