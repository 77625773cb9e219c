/*
 * Runs one job on a background thread and reports its progress through events. Run stores the
 * parameter and starts a thread on RunService, which sets the running flags, calls the overridable
 * DoWork and then clears the flags. Subclasses override DoWork and raise the Work and Task events
 * themselves, and every event fires on the worker thread, not the caller's. An exception escaping
 * DoWork is caught, wrapped in a VMFileWorkerRunException and reported through HasException
 * instead of being thrown.
 */
using System;
using System.Threading;
using IXRANEX.Exception;

namespace IXRANEX.EservoX.File
{
    public class FileWorker
    {
        protected bool isRunning = false;
        /// <summary>
        /// Set by Stop and cleared by RunService. Nothing here stops the thread, so the flag has
        /// effect only where DoWork reads it.
        /// </summary>
        protected bool isWaitToStop = false;
        protected Thread theWorkThread = null;
        protected FileWorkerParameter theWorkerParam = null;

        /// <summary>
        /// 开始事件
        /// </summary>
        public event EventHandler<FileWorkerEventArgs> WorkStart;

        protected void WorkStart_RaiseEvent()
        {
            if (WorkStart != null)
            {
                WorkStart(this, new FileWorkerEventArgs());
            }
        }
        /// <summary>
        /// 结束事件
        /// </summary>
        public event EventHandler<FileWorkerEventArgs> WorkEnd;

        protected void WorkEnd_RaiseEvent()
        {
            if (WorkEnd != null)
            {
                WorkEnd(this, new FileWorkerEventArgs());
            }
        }
        /// <summary>
        /// 开始事件
        /// </summary>
        public event EventHandler<FileWorkerEventArgs> TaskStart;

        protected void TaskStart_RaiseEvent(FileTask task)
        {
            if (TaskStart != null)
            {
                FileWorkerEventArgs e = new FileWorkerEventArgs();
                e.Task = task;
                TaskStart(this, e);
            }
        }
        /// <summary>
        /// 结束事件
        /// </summary>
        public event EventHandler<FileWorkerEventArgs> TaskEnd;

        protected void TaskEnd_RaiseEvent(FileTask task)
        {
            if (TaskEnd != null)
            {
                FileWorkerEventArgs e = new FileWorkerEventArgs();
                e.Task = task;
                TaskEnd(this, e);
            }
        }

        /// <summary>
        /// 产生异常
        /// </summary>
        public event EventHandler<FileWorkerEventArgs> HasException;
        /// <summary>
        /// Handlers receive the exception in ExceptionObj; with no handler attached the exception
        /// is dropped.
        /// </summary>
        protected void HasException_RaiseEvent(System.Exception exp)
        {
            if (HasException != null)
            {
                FileWorkerEventArgs e = new FileWorkerEventArgs();
                e.ExceptionObj = exp;
                HasException(this, e);
            }
        }

        public bool IsRunning
        {
            get { return isRunning; }
        }

        /// <summary>
        /// 启动线程
        /// </summary>
        /// <param name="param"></param>
        public void Run(FileWorkerParameter param)
        {
            // Returns silently if a worker is already running or the parameter is null. isRunning
            // is set on the new thread, so it becomes true only once that thread has begun.
            if (isRunning)
            {
                return;
            }

            theWorkerParam = param;
            if (theWorkerParam == null)
            {
                return;
            }

            try
            {
                ThreadStart threadStart = new ThreadStart(RunService);

                theWorkThread = new Thread(threadStart);
                theWorkThread.Start();
            }
            catch (System.Exception exp)
            {
                // A VMException supplies its VMMessage in place of the plain Message; RunService
                // makes the same choice.
                string info = exp.Message;
                VMException vmExp = exp as VMException;
                if (vmExp != null)
                {
                    info = vmExp.VMMessage;
                }
                HasException_RaiseEvent(new VMFileWorkerRunException(info));
            }
        }

        /// <summary>
        /// 请求停止线程
        /// </summary>
        public virtual void Stop()
        {
            // Only records the request; the thread keeps running until DoWork returns.
            if (isRunning == true && isWaitToStop == false)
            {
                isWaitToStop = true;
            }
        }

        private void RunService()
        {
            try
            {
                isRunning = true;
                isWaitToStop = false;

                DoWork();

                isRunning = false;
                isWaitToStop = false;
            }
            catch (System.Exception exp)
            {
                // The flags are cleared before any HasException handler runs, so handlers see
                // IsRunning false. When DoWork throws, whatever it would have raised afterward,
                // such as WorkEnd in the project workers, is skipped.
                isRunning = false;
                isWaitToStop = false;
                string info = exp.Message;
                VMException vmExp = exp as VMException;
                if (vmExp != null)
                {
                    info = vmExp.VMMessage;
                }
                HasException_RaiseEvent(new VMFileWorkerRunException(info));
            }
        }

        protected virtual void DoWork()
        {

        }
    }
}
