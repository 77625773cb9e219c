/*
 * Registers clients, looks them up by id and hands them out in turn for task execution. Each
 * client is stored twice, in a dictionary for lookup by id and in a list whose order is the
 * registration order and sets the polling order, and both are changed only under one shared lock.
 * RegisterClient picks the smallest positive id not in use, so ids freed by UnregisterClient are
 * given out again. PollClient walks the list with a stored index and returns one null at the end
 * of each pass before starting over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterCommClientManager
    {
        /// <summary>
        /// 轮询客户端
        /// </summary>
        /// <returns></returns>
        public EcMasterCommClient PollClient()
        {
            lock (theLockObj)
            {
                //防止迭代超出theClientIdList范围
                if (theActiveClientIndex < 0 || theActiveClientIndex > theClientIdList.Count)
                {
                    theActiveClientIndex = 0;//从队列第一个开始
                }
                int clientId = -1;
                EcMasterCommClient client = null;
                if (theActiveClientIndex >= 0 && theActiveClientIndex < theClientIdList.Count)
                {
                    clientId = theClientIdList[theActiveClientIndex];
                }   
                if (theClientDict.ContainsKey(clientId))
                {
                    client = theClientDict[clientId];
                }
                // The index advances even when null is returned, which is what pushes it past
                // Count so the next call wraps to 0.
                theActiveClientIndex++;
                return client;
            }
        }

        /// <summary>
        /// 获取客户端
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EcMasterCommClient GetClient(int id)
        {
            lock (theLockObj)
            {
                if (theClientDict.ContainsKey(id))
                {
                    return theClientDict[id];
                }
            }
            // An unregistered id gives null.
            return null;
        }

        /// <summary>
        /// 向客户端管理中心注册，如果成功则返回>0的ID
        /// </summary>
        /// <returns></returns>
        public int RegisterClient()
        {
            lock (theLockObj)
            {
                int clientId = AssignClientId();
                if (clientId>0&&!theClientDict.ContainsKey(clientId)&&!theClientIdList.Contains(clientId))
                {
                    EcMasterCommClient client = new EcMasterCommClient();
                    client.Id = clientId;
                    theClientDict.Add(clientId, client); 
                    theClientIdList.Add(clientId);
                }
                // The id is returned whether or not a client was added by the check above.
                return clientId;
            }
        }

        /// <summary>
        /// 对注销客户端，释放资源
        /// </summary>
        /// <param name="id"></param>
        public void UnregisterClient(int id)
        {
            lock (theLockObj)
            {
                // Unknown ids are ignored. Removing from the list shifts later ids down one place
                // while theActiveClientIndex is left as it is.
                if (theClientIdList.Contains(id))
                {
                    theClientIdList.Remove(id);
                }
                if (theClientDict.ContainsKey(id))
                {
                    theClientDict.Remove(id);
                }
            }
        }

        /// <summary>
        /// 分配ID
        /// </summary>
        /// <returns></returns>
        private int AssignClientId()
        {
            // Linear scan from 1 for the first free id: with ids [1,3] registered it returns 2.
            // Called only from RegisterClient while the lock is held.
            int id = 1;
            while (theClientIdList.Contains(id))
            {
                id++;
            }
            return id;
        }

        private object theLockObj = new object();
        /// <summary>
        /// Position in theClientIdList of the next client PollClient will return.
        /// </summary>
        private int theActiveClientIndex = 0;//当前执行任务的客户端索引
        private List<int> theClientIdList = new List<int>();//客户端Id列表
        private Dictionary<int, EcMasterCommClient> theClientDict = new Dictionary<int, EcMasterCommClient>();//客户端字典

    }
}
