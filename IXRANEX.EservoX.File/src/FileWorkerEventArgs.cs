/*
 * Event data for FileWorker: Task is set for TaskStart and TaskEnd, ExceptionObj for HasException,
 * and neither for WorkStart or WorkEnd.
 */
using System;

namespace IXRANEX.EservoX.File
{
    public class FileWorkerEventArgs : EventArgs
    {
        private FileTask task;

        private object exceptionObj;

        public FileTask Task
        {
            get { return task; }
            set { task = value; }
        }

        public object ExceptionObj
        {
            get { return exceptionObj; }
            set { exceptionObj = value; }
        }


    }
}
