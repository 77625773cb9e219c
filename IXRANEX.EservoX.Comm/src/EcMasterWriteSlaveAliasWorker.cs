/*
 * Writes a project slave's alias to the bus on a background worker. DoWork takes the comm server
 * from the parameter, logs in, runs DoWriteAlias and logs out, with start and end events around
 * these steps. DoWriteAlias waits for any running server session to end, then builds a WriteAlias
 * task from the slave's SlaveAlias, Index and Text. It runs the server with a fresh parameter,
 * commits the task and polls it before raising TaskEnd.
 */
using System;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.Comm
{
    public class EcMasterWriteSlaveAliasWorker : EcMasterCommWorker
    {
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null) return;
            theCommServer = param.CommServer;
            if (theCommServer == null) return;
            WorkStart_RaiseEvent();
            LogIn();
            DoWriteAlias(param);
            LogOut();
            WorkEnd_RaiseEvent();
        }


        protected void DoWriteAlias(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0) return;
            if (param.DataObj == null) return;

            // Returns silently when DataObj is not an EcatSlave.
            EcatSlave theProjEcatSlave = param.DataObj as EcatSlave;
            if (theProjEcatSlave == null)
            {
                return;
            }

            // A stop request during this wait returns before the server is started.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            } while (theCommServer.IsRunning == true);
            
            EcMasterWriteAliasTask writeAliasTask = new EcMasterWriteAliasTask();
            writeAliasTask.TaskType = EcMasterCommInsType.WriteAlias;
            writeAliasTask.DataObject = theProjEcatSlave;
            writeAliasTask.SlaveAlias = theProjEcatSlave.SlaveAlias;
            writeAliasTask.SlaveIndex = theProjEcatSlave.Index;
            writeAliasTask.SlaveText = theProjEcatSlave.Text;
            // No Nicid is assigned here, unlike in the identification worker.
            EcMasterCommServerParameter param1 = new EcMasterCommServerParameter();
            theCommServer.Run(param1);
            TaskStart_RaiseEvent(writeAliasTask);
            theCommServer.CommitTask(theConnectId, writeAliasTask);
            int timecount = 0;
            bool IsSampleTime = false;
            // The wait ends on finish or after at least 1500 one-millisecond sleeps. After a
            // timeout, TaskEnd is still raised, with IsFinish false. A stop request returns with
            // no TaskEnd and without stopping the server.
            do
            {
                timecount++;
                if (this.isWaitToStop == true)
                {
                    return;
                }
                if (writeAliasTask.IsFinish == true)
                {
                    IsSampleTime = true;
                }
                if (timecount == 1500)
                {
                    IsSampleTime = true;
                }
                Thread.Sleep(1);
            } while (IsSampleTime == false);

            UpDataEcatSlaveData(writeAliasTask, theProjEcatSlave);
            TaskEnd_RaiseEvent(writeAliasTask);
            // The server is stopped only when it reports idle.
            if (this.theCommServer.IsIdle == true)
            {
                this.theCommServer.Stop();
            }

        }

        protected void UpDataEcatSlaveData(EcMasterWriteAliasTask writeAliasTask, EcatSlave ecatSlave)
        {
        }
    }
}
