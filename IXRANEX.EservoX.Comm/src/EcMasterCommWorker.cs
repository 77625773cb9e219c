/*
 * Adds EtherCAT master plumbing to CommWorker for the concrete workers: a connection id from the
 * comm server's LogIn, events for task start, task end and retries, and a watcher thread. LogIn
 * and LogOut keep theConnectId at zero whenever no session is open, so each LogIn/LogOut pair
 * opens and releases at most one session. StartCheck launches ConnectStatus on its own thread.
 * ConnectStatus waits until the server reports the drive link gone, then stops the server, marks
 * the master disconnected and raises UpDataSlaveStatus.
 */
using System;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class EcMasterCommWorker : CommWorker {
        /// <summary>
        /// Zero means no session; the subclasses treat any value not above zero as not logged in
        /// and skip their work.
        /// </summary>
        protected int theConnectId = 0;
        protected EcMasterCommServer theCommServer = null;

        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public event EventHandler<EcMasterCommWorkerEventArgs> TaskStart = null;
        /// <summary>
        /// This overload fills Task and the other fills ecMasterCommTask, so handlers must check
        /// whichever property is non-null.
        /// </summary>
        protected void TaskStart_RaiseEvent(CommTask task) {
            if (TaskStart != null) {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                args.Task = task;
                TaskStart(this, args);
            }
        }
        protected void TaskStart_RaiseEvent(EcMasterCommTask commtask) {
            if (TaskStart != null) {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                args.ecMasterCommTask = commtask;
                TaskStart(this, args);
            }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public event EventHandler<EcMasterCommWorkerEventArgs> TaskEnd = null;
        protected void TaskEnd_RaiseEvent(CommTask task) {
            if (TaskEnd != null) {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                args.Task = task;
                TaskEnd(this, args);
            }
        }
        protected void TaskEnd_RaiseEvent(EcMasterCommTask commtask) {
            if (TaskEnd != null) {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                args.ecMasterCommTask = commtask;
                TaskEnd(this, args);
            }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public event EventHandler<EcMasterCommWorkerEventArgs> CommErrorRetry = null;
        /// <summary>
        /// Counter carries the current attempt and MaxCounter the limit, both passed through
        /// unchanged.
        /// </summary>
        protected void CommErrorRetry_RaiseEvent(CommIns ins, int tryIndex, int tryCount) {
            if (CommErrorRetry != null) {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                args.Ins = ins;
                args.Counter = tryIndex;
                args.MaxCounter = tryCount;
                CommErrorRetry(this, args);
            }
        }
        public event EventHandler<EcMasterCommWorkerEventArgs> UpDataSlaveStatus = null;
        protected void UpDataSlaveStstus_RaiseEvent()
        {
            if (UpDataSlaveStatus != null)
            {
                EcMasterCommWorkerEventArgs args = new EcMasterCommWorkerEventArgs();
                UpDataSlaveStatus(this, args);
            }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        protected override void LogIn() {
            // Logs in only when no session is held, so a repeated LogIn keeps the existing id.
            if (theConnectId == 0 && theCommServer != null) {
                theConnectId = theCommServer.LogIn();
            }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        protected override void LogOut() {
            // Resetting the id means a second LogOut, such as the one RunService makes after a
            // failure, does not call the server again.
            if (theConnectId > 0 && theCommServer != null) {
                theCommServer.LogOut(theConnectId);
                theConnectId = 0;
            }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        protected void StartCheck()
        {
            try
            {
                // If theCommServer is null, the resulting exception is caught below and raised
                // through HasException, and no watcher thread starts.
                theCommServer.CheckStatusIsRun = true;
                Thread t = new Thread(this.ConnectStatus);
                t.Start();
            }
            catch (System.Exception exp)
            {
                HasException_RaiseEvent(exp);
            }
        }
        /// <summary>
        /// Runs on its own thread and reads theWorkerParam, so Run must have stored a parameter
        /// first; the link is polled every 10 ms, with the first check after one sleep.
        /// </summary>
        protected void ConnectStatus()
        {
            do
            {
                Thread.Sleep(10);
            } while (theCommServer.IsConnectWithDrive);
            theCommServer.Stop();
            theCommServer.DisposeThread();
            IXRANEX.EservoX.Data.EcatMaster masterData = theWorkerParam.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            // When DataObj is not an EcatMaster the method ends here, so UpDataSlaveStatus is not
            // raised and CheckStatusIsRun stays true.
            if (masterData == null)
            {
                return;
            }
            masterData.IsEcMasterConnect = false;
            int slaveCount = masterData.GetSlaveCount();      
            for (int i = 0; i < slaveCount; i++)
            {
                EcatSlave slaveData = masterData.GetEcatSlaveByListIndex(i);
            }
            UpDataSlaveStstus_RaiseEvent();
            // Cleared last, after the status event, so the flag stays set while the handlers run.
            theCommServer.CheckStatusIsRun = false;
        }
    }
}
