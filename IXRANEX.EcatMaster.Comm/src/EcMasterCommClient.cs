/*
 * Holds the pending work of one communication client as a first-in, first-out queue of
 * EcMasterCommTask objects, keyed by an integer id. Tasks leave in the order they were enqueued,
 * and an empty queue yields null rather than an exception. The class takes no lock itself, so
 * callers that share a client across threads must order access themselves.
 */
using System.Collections.Generic;
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 客户端
    /// </summary>
    public class EcMasterCommClient
    {
        /// <summary>
        /// 客户端ID
        /// </summary>
        public int Id
        {
            set {  id = value; }
            get { return id;}
        }

        /// <summary>
        /// 返回队列任务数量
        /// </summary>
        /// <returns></returns>
        public int QueueedTaskCount()
        {
            return theTaskQueue.Count;
        }

        /// <summary>
        /// 放入任务队列
        /// </summary>
        /// <param name="task"></param>
        public void EnqueueTask(EcMasterCommTask task)
        {
            theTaskQueue.Enqueue(task);
        }

        /// <summary>
        /// 出队列
        /// </summary>
        /// <returns></returns>
        public EcMasterCommTask DequeueTask()
        {
            // Checking Count first turns an empty queue into a null result instead of the
            // InvalidOperationException that Queue.Dequeue throws.
            if (theTaskQueue.Count > 0)
            {
                return theTaskQueue.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// 清除客户所有未进行的任务
        /// </summary>
        public void ClearTask()
        {
            // Only tasks still waiting in the queue are dropped; a task already taken out by
            // DequeueTask is not affected.
            theTaskQueue.Clear();
        }

        /// <summary>
        /// -1 means no id assigned yet; EcMasterCommClientManager gives out ids starting at 1.
        /// </summary>
        private int id = -1;//客户端ID
        private Queue<EcMasterCommTask> theTaskQueue = new Queue<EcMasterCommTask>();//任务队列
    }
}
