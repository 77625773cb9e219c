/*
 * Reads one EtherCAT slave's drive identification data through the comm server and stores it in
 * that slave's drive model. DoWork binds the shared theCommServer, raises the work-start event,
 * logs in, runs the read, logs out and raises the work-end event. The read waits until the server
 * is no longer running, starts it, commits a single task and polls it for up to 2000 passes. It
 * copies the returned buffer into the slave's DriveIdData only if the task finished, then stops
 * the server when it is idle.
 */
using System;
using System.Linq;

using IXRANEX.EcatMaster.Comm;

using IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// 读伺服ID数据命令工人
    /// </summary>
    public class EcMasterReadDriveIdDataWorker : EcMasterCommWorker
    {
        #region 方 法

        /// <summary>
        /// 线程工作
        /// </summary>
        protected override void DoWork()
        {
            // theWorkerParam is set before the thread runs. A missing or wrong-type parameter ends
            // the thread at once, with no start or end events.
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null)
            {
                return;
            }

            // Stored in the shared field so that LogIn, LogOut and the read all use this same
            // server.
            theCommServer = param.CommServer;
            if (theCommServer == null)
            {
                return;
            }

            WorkStart_RaiseEvent();
            LogIn();

            // The read returns early unless theConnectId is positive, so it must run between LogIn
            // and LogOut.
            DoReadDriveIdData(param);

            LogOut();
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 工作线程
        /// </summary>
        /// <param name="param">工作类参数</param>
        protected void DoReadDriveIdData(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0)
            {
                return;
            }

            if (param.DataObj == null)
            {
                return;
            }

            // Only an EcatSlave is accepted. Its Index selects both the slave to read and the
            // identify data that is taken back afterwards.
            EcatSlave readEcatSlave = param.DataObj as EcatSlave;
            if (readEcatSlave == null)
            {
                return;
            }

            // Blocks until any previous run of the comm server has stopped; this never times out
            // and spins for as long as IsRunning stays true, unless a stop is requested.
            do
            {
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            EcMasterReadDriveIdDataTask readIdDataTask = new EcMasterReadDriveIdDataTask();
            readIdDataTask.TaskType = EcMasterCommInsType.ReadDriveIdData;
            readIdDataTask.SlaveIndex = readEcatSlave.Index;
            readIdDataTask.DataObj = readEcatSlave;

            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            // serverParam is passed with no fields set.
            theCommServer.Run(serverParam);

            TaskStart_RaiseEvent(readIdDataTask);

            theCommServer.CommitTask(theConnectId, readIdDataTask);

            // t counts polling passes of at least 1 ms each. At 2000 the loop ends even if the
            // task has not finished; UpDataEcatSlaveData then leaves the data unchanged because
            // IsFinish is false.
            int t = 0;
            bool isEnd = false;
            do
            {
                t++;
                if (isWaitToStop)
                {
                    // A stop request stops the server and returns, with no TaskEnd event.
                    theCommServer.Stop();
                    return;
                }

                if (readIdDataTask.IsFinish)
                {
                    isEnd = true;
                }
                if (t == 2000)
                {
                    isEnd = true;
                }
                System.Threading.Thread.Sleep(1);
            } while (!isEnd);

            this.UpDataEcatSlaveData(readIdDataTask, readEcatSlave);
            // TaskEnd is raised after the update, so listeners see the new buffer.
            TaskEnd_RaiseEvent(readIdDataTask);
            // The server is stopped only when IsIdle is true; otherwise it is left running.
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="readIdDataTask">任务</param>
        /// <param name="ecatSlave">从站</param>
        protected void UpDataEcatSlaveData(EcMasterReadDriveIdDataTask readIdDataTask, EcatSlave ecatSlave)
        {
            if (readIdDataTask.IsFinish)
            {
                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (ecatSlaveDrive == null)
                {
                    return;
                }

                SlaveDrive drive = ecatSlaveDrive.GetDrive();
                if (drive == null)
                {
                    return;
                }

                DriveIdData driveIdData = drive.GetDriveIdData();
                if (driveIdData == null)
                {
                    return;
                }
                // Replaces the whole Buffer with the theSystemData reported for this slave's
                // Index.
                driveIdData.Buffer = readIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;
            }
        }
        #endregion
    }
}
