/*
 * Carries a task's result; the project workers set 1 on success.
 */
namespace IXRANEX.EservoX.File
{
    public class FileTask
    {
        private uint result;

        public uint Result
        {
            get { return result; }
            set { result = value; }
        }


    }
}
