/*
 * Runs tasks from registered clients on one worker thread against a single EtherCAT master.
 * Clients get an id from LogIn and queue tasks with CommitTask. Run starts a worker that polls the
 * client manager in turn, and each task it takes is bracketed by the TaskStart and TaskEnd events.
 * Between those events, ExecuteTask connects the bus if needed, records InitErrorIndex and
 * ScanSlaveCount on the task and dispatches by TaskType to one Execute method. Results go back by
 * writing IsFinish and each instruction's Result and Buffer onto the task objects. A background
 * check thread is started after a task leaves the bus connected, and the shared isWaitToStop flag
 * ends the work loop between tasks.
 */
using System;
using System.Threading;
using IXRANEX.Exception;
using IXRANEX.Exception.Comm;
using SoemCLR;
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// Queues tasks from registered clients and runs them one at a time on a worker thread against
    /// a single EtherCAT master. Progress and errors are reported only through the events below,
    /// raised on the worker thread.
    /// </summary>
    public class EcMasterCommServer
    {
        /// <summary>
        /// Clients are identified by the integer id that LogIn returns. A task committed under an
        /// unknown id is silently dropped.
        /// </summary>
        private EcMasterCommClientManager theClientMgr = new EcMasterCommClientManager();
        /// <summary>
        /// Set to true on the worker thread by RunService, not by Run. It goes back to false only
        /// after DoWork returns or throws. Run reads it to refuse a second start.
        /// </summary>
        protected bool isRunning = false;
        /// <summary>
        /// Starts true. RunService sets it false when the worker starts and true again when the
        /// worker ends. DoWork also sets it true on every pass where PollClient returns no client.
        /// </summary>
        protected bool isIdle = true;
        /// <summary>
        /// Set by Stop, DisConnect and StopImmediately. The work loop and every Execute method poll
        /// it, so a stop takes effect between instructions rather than in the middle of a bus call.
        /// </summary>
        protected bool isWaitToStop = false;
        /// <summary>
        /// Assigned a new thread by each Run call that gets past its guards. Stopping is
        /// coordinated through isRunning and isWaitToStop, not by waiting on this reference.
        /// </summary>
        protected Thread theWorkThread = null;
        /// <summary>
        /// Created lazily after the first task that leaves the master connected. It is aborted and
        /// cleared by DisposeThread, so at most one check thread runs at a time.
        /// </summary>
        protected Thread theCheckThread = null;
        /// <summary>
        /// Run stores its argument here before testing it for null. Its Nicid is passed to
        /// master.Connect whenever a task finds the bus disconnected.
        /// </summary>
        protected EcMasterCommServerParameter theCommServerParam = null;
        /// <summary>
        /// One master instance is shared by the worker thread, the check thread and any thread that
        /// calls DisConnect or StopImmediately.
        /// </summary>
        protected EthercatMaster master = new EthercatMaster();
        private bool checkStatusIsRun;

        /// <summary>
        /// Raised on the worker thread after isRunning and isIdle have been updated and before the
        /// first client is polled.
        /// </summary>
        public event EventHandler<EcMasterCommServerEventArgs> WorkStart;
        protected void WorkStart_RaiseEvent()
        {
            if (WorkStart != null)
                WorkStart.Invoke(this, new EcMasterCommServerEventArgs());
        }
        /// <summary>
        /// Raised once at the end of RunService on both the normal and the exception path. On a
        /// failure it comes after HasException.
        /// </summary>
        public event EventHandler<EcMasterCommServerEventArgs> WorkStop;
        protected void WorkStop_RaiseEvent()
        {
            if (WorkStop != null)
                WorkStop.Invoke(this, new EcMasterCommServerEventArgs());
        }

        /// <summary>
        /// Raised just before ExecuteTask with the task it is about to run. An exception thrown by
        /// a handler is not caught by ExecuteTask. It ends the worker through the catch in
        /// RunService instead.
        /// </summary>
        public event EventHandler<EcMasterCommServerEventArgs> TaskStart;
        protected void TaskStart_RaiseEvent(EcMasterCommTask task)
        {
            if (TaskStart != null)
            {
                EcMasterCommServerEventArgs e = new EcMasterCommServerEventArgs();
                e.Task = task;
                TaskStart.Invoke(this, e);
            }
        }

        /// <summary>
        /// Raised after ExecuteTask returns. Because ExecuteTask catches its own exceptions, it
        /// also follows tasks that failed with an exception, and the task's flags then hold
        /// whatever was last set.
        /// </summary>
        public event EventHandler<EcMasterCommServerEventArgs> TaskEnd;
        protected void TaskEnd_RaiseEvent(EcMasterCommTask task)
        {
            if (TaskEnd != null)
            {
                EcMasterCommServerEventArgs e = new EcMasterCommServerEventArgs();
                e.Task = task;
                TaskEnd.Invoke(this, e);
            }
        }
        /// <summary>
        /// When creating or starting the worker thread fails, Run raises this on the caller's
        /// thread rather than on the worker.
        /// </summary>
        public event EventHandler<EcMasterCommServerEventArgs> HasException;
        /// <summary>
        /// The exception is always wrapped in a VMCommServerRunException before it reaches this
        /// method, so handlers receive the wrapper in ExceptionObj.
        /// </summary>
        protected void HasException_RaiseEvent(System.Exception exp)
        {
            if (HasException != null)
            {
                EcMasterCommServerEventArgs e = new EcMasterCommServerEventArgs();
                e.ExceptionObj = exp;
                HasException.Invoke(this, e);
            }
        }

        public int LogIn()
        {
            // The returned id is the only handle a client has for CommitTask and LogOut.
            return theClientMgr.RegisterClient();
        }

        public void LogOut(int id)
        {
            theClientMgr.UnregisterClient(id);
        }

        /// <summary>
        /// Unknown client ids are ignored without raising an error, so a caller cannot tell whether
        /// its task was queued.
        /// </summary>
        public void CommitTask(int id, EcMasterCommTask task)
        {
            // A task can be committed before Run is called. It waits with its client until the
            // worker dequeues it.
            EcMasterCommClient client = theClientMgr.GetClient(id);

            if (client != null)
                client.EnqueueTask(task);
        }

        /// <summary>
        /// 判断是否在运行
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return this.isRunning;
            }
        }
        public bool IsIdle
        {
            get
            {
                return isIdle;
            }
        }

        public bool IsConnectWithDrive
        {
            get
            {
                // Reads the master's state directly, so it changes when any Execute method or
                // DisConnect closes the bus, independently of IsRunning.
                return master.IsConnect;
            }
        }
        public bool CheckStatusIsRun
        {
            get
            {
                return checkStatusIsRun;
            }
            set
            {
                checkStatusIsRun = value;
            }
        }
        /// <summary>
        /// 让Server开始运转起来
        /// </summary>
        /// <param name="param">启动运行时的参数</param>
        public void Run(EcMasterCommServerParameter param)
        {
            // A second Run while the worker is running is ignored and does not replace the stored
            // parameter.
            if (isRunning)
                return;

            theCommServerParam = param;

            // A null parameter returns quietly, with no event and no thread.
            if (theCommServerParam == null)
                return;

            try
            {

                // isRunning is set only once the new thread reaches RunService, so IsRunning can
                // still read false just after Run returns.
                ThreadStart ts = new ThreadStart(RunService);
                theWorkThread = new Thread(ts);
                theWorkThread.Start();
            }
            catch (System.Exception e)
            {
                // VMException carries its own message text, which replaces the generic Message;
                // this pattern is repeated wherever errors are wrapped.
                string msg = e.Message;
                VMException ve = e as VMException;
                if (ve != null)
                    msg = ve.VMMessage;
                HasException_RaiseEvent(new VMCommServerRunException(msg));
            }
        }
        /// <summary>
        /// 让Server终止运行
        /// </summary>
        public virtual void Stop()
        {
            // Only the flag is set and the method returns at once. master.Stop is left alone, so
            // the task in progress runs to its end and the loop then exits.
            if (isRunning && !isWaitToStop)
            {
                isWaitToStop = true;
            }
        }

        /// <summary>
        /// Order matters here. The stop flags are set first so no new check cycle starts, then the
        /// check thread is aborted. The method waits until the worker has stopped or the master
        /// reports that its check loop ended, and only then closes the bus.
        /// </summary>
        public virtual void DisConnect()
        {
            // Sets master.Stop as StopImmediately does, and also sets StopCheckConnect for the
            // background check loop.
            master.Stop = true;
            master.StopCheckConnect = true;
            this.isWaitToStop = true;
            DisposeThread();
            do
            {
                // Polls every 1 ms with no timeout, so it blocks for as long as a running task
                // keeps the worker busy.
                Thread.Sleep(1);
            } while (this.isRunning && !master.CheckThreadStop);
            // Closes the bus on the calling thread. If the wait ended because CheckThreadStop
            // became true, the worker can still be inside a task at this point.
            master.DisConnect();
        }
        /// <summary>
        /// 让Server终止运行
        /// </summary>
        public virtual void StopImmediately()
        {
            // Unlike Stop, this sets the flags whether or not the worker is running, and also sets
            // master.Stop. It neither closes the bus nor touches the check thread.
            master.Stop = true;
            this.isWaitToStop = true;
        }

        public virtual void DisposeThread()
        {
            // Abort raises a ThreadAbortException inside CheckIsConnect on the check thread.
            // Clearing the field lets the next task that leaves the bus connected start a new
            // check thread.
            if (theCheckThread != null)
            {
                theCheckThread.Abort();
                theCheckThread = null;
            }
        }

        /// <summary>
        /// Thread entry point. The flags are reset on both the normal and the exception path so
        /// IsRunning and IsIdle never stay stuck after a failure.
        /// </summary>
        private void RunService()
        {
            try
            {
                // isWaitToStop is cleared here, so a flag set by DisConnect or StopImmediately
                // before the worker reaches this line is discarded.
                isRunning = true;
                isWaitToStop = false;

                isIdle = false;
                WorkStart_RaiseEvent();

                // DoWork returns only once isWaitToStop is true, so this normal path follows a
                // stop request.
                DoWork();
                isRunning = false;
                isWaitToStop = false;

                isIdle = true;
            }
            catch (System.Exception e)
            {
                // ExecuteTask handles its own exceptions, so this catch sees failures from
                // PollClient, DequeueTask or TaskStart and TaskEnd handlers, and the worker then
                // ends.
                ClearResource();
                isRunning = false;
                isWaitToStop = false;
                isIdle = true;

                string msg = e.Message;
                VMException ve = e as VMException;
                if (ve != null)
                    msg = ve.VMMessage;
                HasException_RaiseEvent(new VMCommServerRunException(msg));
            }
            // Raised after the flags are reset on either path, so handlers already see IsRunning
            // false.
            WorkStop_RaiseEvent();
        }

        /// <summary>
        /// Polls clients round-robin with 1 ms sleeps when nothing is queued. isWaitToStop is
        /// checked only after each pass, so a stop request waits for the current task to finish.
        /// </summary>
        protected void DoWork()
        {
            EcMasterCommClient curClient = null;
            EcMasterCommTask task = null;
            do
            {
                curClient = theClientMgr.PollClient();

                if (curClient != null)
                {

                    // A null result means the polled client has nothing queued.
                    task = curClient.DequeueTask();

                    if (task != null)
                    {
                       TaskStart_RaiseEvent(task);
                       ExecuteTask(task);
                       TaskEnd_RaiseEvent(task);
                    }
                    else
                    {
                        // In a do-while, continue jumps to the while test, so a stop request is
                        // still noticed on passes that find no work.
                        Thread.Sleep(1);
                        continue;
                    }
                }
                else
                {
                    // isIdle is set back to true only when no client is returned. A client with an
                    // empty queue leaves it false.
                    isIdle = true;
                    Thread.Sleep(1);
                    continue;
                }
            } while (!isWaitToStop);
        }

        /// <summary>
        /// Connects on demand and then dispatches on TaskType. count is the number of slaves found:
        /// greater than 0 runs the task, 0 marks the task finished with no slaves, and less than 0
        /// marks it failed. For most types, an InitErrorIndex above 0 means a slave failed
        /// initialisation, so the bus is closed and the task fails before any slave access.
        /// </summary>
        protected void ExecuteTask(EcMasterCommTask task)
        {
            try
            {    
                    // Pauses the background connection check while this task uses the bus. It is
                    // turned back on below only if the bus is still connected afterwards.
                    this.master.Startcheckconnect = false;
                    // Clears any master.Stop left by StopImmediately or DisConnect, so this task's
                    // bus calls run normally. Only isWaitToStop can still cut it short.
                    this.master.Stop = false;
                    int count = 0;
     
                    if (!master.IsConnect)
                    {
                        if (theCommServerParam.Nicid == "")
                        {
                            task.IsFinish = false;
                        }
                        // The connect is still attempted when Nicid is empty; only IsFinish is
                        // pre-set to false in that case.
                        count = master.Connect(theCommServerParam.Nicid);
                    }
                    else
                    {
                        // When already connected, the master's stored ScanSlaveCount is reused
                        // instead of connecting again.
                        count = master.ScanSlaveCount;
                    }
                    // Copied onto the task so that the Verify and ReadEtherCATInfo handlers can
                    // compare it with their own SlaveIndex.
                    task.InitErrorIndex = this.master.InitErrorIndex;
                    task.ScanSlaveCount = count;

                    // Example: a connect finding 4 slaves with InitErrorIndex 0 dispatches the
                    // task. With InitErrorIndex 2, most types close the bus and fail here, but
                    // Verify still runs and reports slave 2 as not in PREOP.
                    if (count > 0)
                    {
                        if (task.TaskType == EcMasterCommInsType.ScanSlave)
                        {
                                if (task.InitErrorIndex > 0)
                                {
                                    master.DisConnect();
                                    task.IsFinish = false;
                                    return;
                                }
                                // The as-cast gives null when the object's class does not match
                                // its TaskType. In that case no Execute method runs and IsFinish
                                // keeps its earlier value.
                                EcMasterScanSlavesTask scantask = task as EcMasterScanSlavesTask;
                                if (scantask != null)
                                {
                                    ExecuteScanSlaves(scantask, (int)count);                                       
                                }
                        }
                        else if (task.TaskType == EcMasterCommInsType.Verify)
                        {
                            EcMasterVerifyTask verifyTask = task as EcMasterVerifyTask;
                            if (verifyTask != null)
                            {                                                             
                                    ExecuteVerify(verifyTask);      
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.ReadSlaveAllData)
                        {
                                if (task.InitErrorIndex > 0)
                                {
                                    master.DisConnect();
                                    task.IsFinish = false;
                                    return;
                                }
                                EcMasterReadSlaveAllDataTask readtask = task as EcMasterReadSlaveAllDataTask;
                                if (readtask != null)
                                {
                                    ExecuteReadSlaveAllData(readtask);
                                }

                        }
                        else if (task.TaskType == EcMasterCommInsType.WriteSlaveAllData)
                        {
                                if (task.InitErrorIndex > 0)
                                {
                                    master.DisConnect();
                                    task.IsFinish = false;
                                    return;
                                }
                                EcMasterWriteSlaveAllDataTask writetask = task as EcMasterWriteSlaveAllDataTask;
                                if (writetask != null)
                                {
                                    ExecuteWriteSlaveAllData(writetask);
                                }
                        }
                        else if (task.TaskType == EcMasterCommInsType.ResetAllSlaveParam)
                        {               
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterResetAllSlaveParamTask resetParamTask = task as EcMasterResetAllSlaveParamTask;
                            if (resetParamTask != null)
                            {
                                ExecuteResetAllSlaveParam(resetParamTask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.ReadSlaveData)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterReadSlaveDataTask readtask = task as EcMasterReadSlaveDataTask;
                            if (readtask != null)
                            {
                                ExecuteReadSlaveData(readtask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.DiscReadSlaveData)
                        {
                            // The Disc* variants skip the InitErrorIndex guard and close the bus
                            // themselves once they finish.
                            EcMasterDiscReadSlaveDataTask discReadtask = task as EcMasterDiscReadSlaveDataTask;
                            if (discReadtask != null)
                            {
                                ExecuteSearchAndRead(discReadtask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.WriteSlaveData)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterWriteSlaveDataTask writeTask = task as EcMasterWriteSlaveDataTask;
                            if (writeTask != null)
                            {
                                ExecuteWriteSlaveData(writeTask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.DiscWriteSlaveData)
                        {
                            EcMasterDiscWriteSlaveDataTask discWriteTask = task as EcMasterDiscWriteSlaveDataTask;
                            if (discWriteTask != null)
                            {
                                ExecuteSearchAndWrite(discWriteTask);
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.CompareParameters)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterCompareParametersTask compareParTask = task as EcMasterCompareParametersTask;
                            if (compareParTask != null)
                            {
                                ExecuteCompareParameters(compareParTask);
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.DiscCompareParameters)
                        {
                            EcMasterDiscCompareParamTask discCompareParTask = task as EcMasterDiscCompareParamTask;
                            if (discCompareParTask != null)
                            {
                                ExecuteSearchAndCompare(discCompareParTask);
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.ReadDriveIdData)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterReadDriveIdDataTask readDriveIdDatatask = task as EcMasterReadDriveIdDataTask;
                            if (readDriveIdDatatask != null)
                            {
                                ExecuteReadDriveIdData(readDriveIdDatatask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
                        {
                            EcMasterDiscReadDrvIdDataTask discReadDriveIdDatatask = task as EcMasterDiscReadDrvIdDataTask;
                            if (discReadDriveIdDatatask != null)
                            {
                                ExecuteSearchAndReadDrvId(discReadDriveIdDatatask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.ReadEtherCATInfo)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterReadEtherCATInfoTask readEcInfoTask = task as EcMasterReadEtherCATInfoTask;
                            if (readEcInfoTask != null)
                            {
                                ExecuteReadEcInfo(readEcInfoTask);
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.WriteAlias)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterWriteAliasTask writeAliasTask = task as EcMasterWriteAliasTask;
                            if (writeAliasTask != null)
                            {
                                ExecuteWriteAlias(writeAliasTask);
                            }

                        }
                        else if (task.TaskType == EcMasterCommInsType.DiscWriteAlias)
                        {
                            EcMasterDiscWriteAliasTask discWriteAliasTask = task as EcMasterDiscWriteAliasTask;
                            if (discWriteAliasTask != null)
                            {
                                ExecuteSearchAndWriteAlias(discWriteAliasTask);
                            }
                        }
                        else if (task.TaskType == EcMasterCommInsType.OneParamToMulSlave)
                        {
                            if (task.InitErrorIndex > 0)
                            {
                                master.DisConnect();
                                task.IsFinish = false;
                                return;
                            }
                            EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask = task as EcMasterOneParamToMulSlaveTask;
                            if (oneParamToMulSlaveTask != null)
                            {
                                ExecuteOneParamToMulSlave(oneParamToMulSlaveTask);
                            }
                        }
                        // Disc* tasks and failed tasks may have disconnected the bus, and in that
                        // case no connection check is restarted.
                        if (master.IsConnect)
                        {
                            // Re-enables the master's check and clears StopCheckConnect, which
                            // DisConnect may have set, before the check thread is started or
                            // reused.
                            this.master.Startcheckconnect = true;
                            this.master.StopCheckConnect = false;
                            if (theCheckThread == null)
                            {
                                ThreadStart ts = new ThreadStart(CheckConnectStatus);
                                theCheckThread = new Thread(ts);
                                theCheckThread.Start();
                            }

                        }
                    }
                    else if (count == 0)
                    {
                        // A bus with no slaves counts as a finished task, with ScanSlaveCount 0
                        // recorded on it.
                        task.IsFinish = true;
                    }
                    else if (count <0 )
                    {
                        task.IsFinish = false;
                    }
            }
            catch (System.Exception e)
            {

                // Whatever IsFinish and Result values were written before the exception stay on
                // the task, and DoWork still raises TaskEnd for it.
                string msg = e.Message;
                VMException ve = e as VMException;
                if (ve != null)
                    msg = ve.VMMessage;
                HasException_RaiseEvent(new VMCommServerRunException(msg));
            }
        }

        protected void ClearResource()
        {
        }

        /// <summary>
        /// Runs on theCheckThread. The thread ends when CheckIsConnect returns or when
        /// DisposeThread aborts it.
        /// </summary>
        protected void CheckConnectStatus()
        {
            this.master.CheckIsConnect();
        }

        protected void ExecuteScanSlaves(EcMasterScanSlavesTask scantask, int slavecount)
        {
            if (isWaitToStop)
                return;
            // This repeats the guard in ExecuteTask, so a direct call with a failed initialisation
            // also fails without touching the bus.
            if (scantask.InitErrorIndex > 0)
            {
                scantask.IsFinish = false;
                return;
            }
                // SOEM numbers slaves from 1, so the loop runs i = 1..slavecount. For example, 3
                // slaves means indices 1, 2 and 3.
                for (int i = 1; i < slavecount+1; i++)//注意SOEM读从站时的真实地址是从1开始
                {
                    if (isWaitToStop)
                        return;
                    // Example with 3 slaves where slave 2 fails: slave 1's identity is stored,
                    // IsFinish becomes false and slave 3 is never read.
                    int ret = master.ReadDriveIdentifyParameters(i);
                    if (ret > 0)
                    {
                        // The identity data is taken from master.slaveidentifydata at the same
                        // index i that was just read.
                        scantask.SetIdentifyData(i, this.master.slaveidentifydata[i].SlaveAddr, this.master.slaveidentifydata[i].slavesystemparam, this.master.slaveidentifydata[i].slavesii);
                    }
                    else
                    {
                        // The identify read is repeated to classify the failure. Only -1 closes
                        // the bus, and any other result just fails the task.
                        if (master.ReadDriveIdentifyParameters(i) == -1)
                        {
                            scantask.IsFinish = false;
                            master.DisConnect();
                            return;
                        }
                        scantask.IsFinish = false;
                        return;
                    }

                }
                // Reached only when every slave from 1 to slavecount was read successfully.
                scantask.IsFinish = true;
        }
        //首个参数通道读参数的Verify
        protected void ExecuteVerify(EcMasterVerifyTask verifyTask)
        {
            if (isWaitToStop)
                return;
            // The slave that failed initialisation is reported as not in PREOP but is still marked
            // finished, so the caller sees a result rather than a failure.
            if (verifyTask.InitErrorIndex == verifyTask.SlaveIndex)
            {
                verifyTask.IsPREOP = false;
                verifyTask.IsFinish = true;
                return;

            }
            if (isWaitToStop)
                return;
            // An index beyond the scanned count means that slave is absent. This is a finished
            // answer, not an error.
            if (verifyTask.SlaveIndex > verifyTask.ScanSlaveCount)
            {
                verifyTask.IsHaveSlave = false;
                verifyTask.IsFinish = true;
                return;

            }
            // Example: ScanSlaveCount 3 and SlaveIndex 2 reach this read. SlaveIndex 4 would
            // already have returned as having no slave.
            int ret = master.ReadDriveIdentifyParameters(verifyTask.SlaveIndex);
            if (ret > 0)
            {
                verifyTask.SetIdentifyData(verifyTask.SlaveIndex, this.master.slaveidentifydata[verifyTask.SlaveIndex].SlaveAddr, this.master.slaveidentifydata[verifyTask.SlaveIndex].slavesystemparam, this.master.slaveidentifydata[verifyTask.SlaveIndex].slavesii);
                verifyTask.IsFinish = true;
            }
            else if (master.ReadDriveIdentifyParameters(verifyTask.SlaveIndex) == -1)
            {
                verifyTask.IsFinish = false;
                master.DisConnect();
            }
            else
            {
                verifyTask.IsFinish = false;
            }
        }

        /// <summary>
        /// Reads every instruction and stores a result on each one. Only channel errors (-1 send
        /// failure, -2 receive timeout) make the task fail. A drive-side error (1) fails just that
        /// instruction, and the remaining instructions are still read.
        /// </summary>
        protected void ExecuteReadSlaveAllData(EcMasterReadSlaveAllDataTask readtask)
        {
            // There is no isWaitToStop check here, so a stop request waits until every instruction
            // has been read. Null instructions are skipped.
            int totalcount = readtask.InstructionCount();
            bool allok = true;
            for (int i = 0; i < totalcount; i++)
            {
                EcMasterCommIns temptask = readtask.GetInstruction(i);
                if (temptask != null)
                {
                    UInt16 slaveAddr = temptask.SlaveIndex;
                    UInt16 index = temptask.Index;
                    byte subIndex = temptask.SubIndex;
                    int bufferSize = temptask.BufferSize;

                    // A return of 0, or any value below -2, matches no branch. That instruction
                    // keeps its previous Result and allok stays unchanged.
                    int ret = master.ReadChooseParametersData(slaveAddr, index, subIndex, bufferSize); //驱动器参数读取成功为2，通信成功且有异常为1；-1为通道发送失败，-2为通道接收超时
                    if (ret > 1)
                    {
                        // Result copies master.IsSuccess rather than true, and Buffer receives
                        // whatever master.choosepndata holds after this call.
                        temptask.Result = master.IsSuccess;
                        temptask.Buffer = master.choosepndata;
                    }

                    else if (ret == 1)
                    {
                        temptask.Result = false;
                    }
                    else if (ret == -1)
                    {
                        temptask.Result = false;
                        allok = false;
                    }
                    else if (ret == -2)
                    {
                        temptask.Result = false;
                        allok = false;
                    }
                }
            }
            // Example with 4 instructions where the second returns -2: the others are still read,
            // the second gets Result false, and IsFinish is false.
            readtask.IsFinish = allok;
        }

        /// <summary>
        /// Like the bulk read, this continues past failures and reports failure only at the end. A
        /// write that is accepted with IsSuccess false still counts as a success, with BufferSize 0
        /// meaning no read-back data.
        /// </summary>
        protected void ExecuteWriteSlaveAllData(EcMasterWriteSlaveAllDataTask writetask)
        {
            // Like the bulk read, this has no isWaitToStop check. Each instruction's ReadBack flag
            // is passed as the last argument of the write.
            int totalcount = writetask.InstructionCount();
            bool allok = true;
            for (int i = 0; i < totalcount; i++)
            {
                EcMasterCommIns temptask = writetask.GetInstruction(i);
                if (temptask != null)
                {
                    UInt16 slaveAddr = temptask.SlaveIndex;
                    UInt16 index = temptask.Index;
                    byte subIndex = temptask.SubIndex;
                    byte[] bufferVarible = temptask.Buffer;
                    int bufferCount = temptask.BufferSize;
                    bool writeOk = temptask.ReadBack;

                    int ret = master.WriteChooseParametersData(slaveAddr, index, subIndex, bufferVarible, bufferCount, writeOk);
                    if (ret>0)
                    {
                        if (master.IsSuccess)
                        {
                            temptask.Result = true;
                            // With read-back data available, Buffer is replaced by the master's
                            // data, so the values sent are no longer held on the instruction.
                            temptask.Buffer = master.choosepndata;
                        }
                        else
                        {
                            
                                temptask.Result = true;
                                temptask.BufferSize = 0;
                            
                            
                        }
                    }
                    else
                    {
                        // Any return of 0 or less counts as a failure here, whereas the read
                        // methods give 1, -1 and -2 separate meanings.
                        temptask.Result = false;
                            allok = false;

                    }
                }
            }
            writetask.IsFinish = allok;
        }

        /// <summary>
        /// Writes one parameter with read-back turned off. The outcome is recorded only in
        /// IsFinish, and the instruction's Result is not set.
        /// </summary>
        protected void ExecuteResetAllSlaveParam(EcMasterResetAllSlaveParamTask resetParamTask)
        {
            if (isWaitToStop)
                return;
            // Only the first instruction is used, and it must exist, because a null instruction
            // would throw here and the error would be reported through HasException.
            EcMasterCommIns temptask = resetParamTask.GetInstruction(0);
            UInt16 slaveAddr = temptask.SlaveIndex;
            UInt16 index = temptask.Index;
            byte subIndex = temptask.SubIndex;
            byte[] bufferVarible = temptask.Buffer;
            int bufferCount = temptask.BufferSize;
                int ret = master.WriteChooseParametersData(slaveAddr, index, subIndex, bufferVarible, bufferCount, false);
                if (ret > 0)
                {
                    resetParamTask.IsFinish = true;
                }
                else
                {
                    resetParamTask.IsFinish = false;
                }
        }

        /// <summary>
        /// Unlike the bulk read, a channel error stops at the failing instruction. The rest of the
        /// instructions keep their previous Result.
        /// </summary>
        protected void ExecuteReadSlaveData(EcMasterReadSlaveDataTask readtask)
        {
            if (isWaitToStop)
                return;
            // InstructionCount is evaluated on every pass. There is no null check on
            // GetInstruction, unlike the bulk read.
            for (int i = 0; i < readtask.InstructionCount(); i++)
            {
                // Returning here leaves IsFinish as it was before the task started.
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = readtask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                int bufferSize = temptask.BufferSize;
                int ret = master.ReadChooseParametersData(slaveAddr, index, subIndex, bufferSize);
                if (ret > 1)
                {
                    temptask.Result = master.IsSuccess;
                    temptask.Buffer = master.choosepndata;
                }
                else if (ret == 1)
                {
                    // A drive-side error fails only this instruction, and the loop goes on to the
                    // next one.
                    temptask.Result = false;
                }
                else if (ret == -1)
                {
                    temptask.Result = false;
                    readtask.IsFinish = false;
                    return;
                }
                else if (ret == -2)
                {
                    temptask.Result = false;
                    readtask.IsFinish = false;
                    return;
                }
            }
            // Example with 3 instructions where the second returns 1: the third is still read, and
            // IsFinish is true with the second Result false.
            readtask.IsFinish = true;

        }

        /// <summary>
        /// Always reports finished and always disconnects, even when individual reads failed with
        /// channel errors; callers must check each instruction's Result.
        /// </summary>
        protected void ExecuteSearchAndRead(EcMasterDiscReadSlaveDataTask discReadtask)
        {
            // A stop request returns before the DisConnect at the end, so the bus stays open and
            // ExecuteTask restarts the connection check.
            if (isWaitToStop)
                return;
            int totalcount = discReadtask.InstructionCount();
            for (int i = 0; i < totalcount; i++)
            {
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = discReadtask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                int bufferSize = temptask.BufferSize;
                // Channel errors -1 and -2 have no branch here, so those instructions keep
                // whatever Result they had before.
                int ret = master.ReadChooseParametersData(slaveAddr, index, subIndex, bufferSize);
                if (ret > 1)
                {
                    temptask.Result = master.IsSuccess;
                    temptask.Buffer = master.choosepndata;
                }
                else if (ret == 1)
                {
                    temptask.Result = false;
                }
            }
            discReadtask.IsFinish = true;
            master.DisConnect();
        }

        /// <summary>
        /// IsFinish is set to true even when some writes failed, so the per-instruction Result is
        /// the only failure signal.
        /// </summary>
        protected void ExecuteWriteSlaveData(EcMasterWriteSlaveDataTask writetask)
        {
            // A stop request returns before IsFinish is set, so the task keeps its earlier value.
            if (isWaitToStop)
                return;
            int totalcount = writetask.InstructionCount();
            for (int i = 0; i < totalcount; i++)
            {
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = writetask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                byte[] bufferVarible = temptask.Buffer;
                int bufferCount = temptask.BufferSize;
                bool writeOk = temptask.ReadBack;
                // Example: a write returning 0 sets that instruction's Result to false, and the
                // loop goes on to the next instruction.
                int ret = master.WriteChooseParametersData(slaveAddr, index, subIndex, bufferVarible, bufferCount, writeOk);
                if (ret > 0)
                {
                    if (master.IsSuccess)
                    {
                        temptask.Result = true;
                        temptask.Buffer = master.choosepndata;
                    }
                    else
                    {
                        {
                            temptask.Result = true;
                            temptask.BufferSize = 0;
                        }
                    }

                }
                else
                {
                    temptask.Result = false;
                }
            }
            writetask.IsFinish = true;
        }

        /// <summary>
        /// Performs the same per-instruction writes as ExecuteWriteSlaveData and then closes the
        /// bus. A stop request returns before the close.
        /// </summary>
        protected void ExecuteSearchAndWrite(EcMasterDiscWriteSlaveDataTask discWriteTask)
        {
            if (isWaitToStop)
                return;
            int totalcount = discWriteTask.InstructionCount();
            for (int i = 0; i < totalcount; i++)
            {
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = discWriteTask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                byte[] bufferVarible = temptask.Buffer;
                int bufferCount = temptask.BufferSize;
                bool writeOk = temptask.ReadBack;
   
                // Each instruction's ReadBack flag decides whether the master returns data after
                // the write.
                int ret = master.WriteChooseParametersData(slaveAddr, index, subIndex, bufferVarible, bufferCount, writeOk);
                if (ret > 0)
                {
                    if (master.IsSuccess)
                    {
                        temptask.Result = true;
                        temptask.Buffer = master.choosepndata;
                    }
                    else
                    {    
                            temptask.Result = true;
                            temptask.BufferSize = 0;
                        
                    }
                }
                else
                {
                    temptask.Result = false;
                }
            }
            discWriteTask.IsFinish = true;
            // The bus is closed whatever the individual results were, so ExecuteTask does not
            // restart the check thread after this task.
            master.DisConnect();
        }
        /// <summary>
        /// Any positive return, including drive-side error 1, copies the master's IsSuccess and
        /// buffer into the instruction.
        /// </summary>
        protected void ExecuteCompareParameters(EcMasterCompareParametersTask compareParTask)
        {
            if (isWaitToStop)
                return;
            // Reads the current value of each instruction's parameter so the caller can compare
            // it, and the comparison itself is left to the caller. Stop requests are checked
            // before each read.
            for (int i = 0; i < compareParTask.InstructionCount(); i++)
            {
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = compareParTask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                int bufferSize = temptask.BufferSize;
                int ret = master.ReadChooseParametersData(slaveAddr, index, subIndex, bufferSize);
                if (ret > 0)
                {
                    temptask.Result = master.IsSuccess;
                    temptask.Buffer = master.choosepndata;
                }
                else
                {
                    // A return of 0 or less fails only this instruction. IsFinish is still set to
                    // true after the loop.
                    temptask.Result = false;
                }
            }
            compareParTask.IsFinish = true;
        }

        /// <summary>
        /// Same reads as ExecuteCompareParameters, followed by closing the bus. A stop request
        /// returns before the close.
        /// </summary>
        protected void ExecuteSearchAndCompare(EcMasterDiscCompareParamTask discCompareParTask)
        {
            if (isWaitToStop)
                return;
            for (int i = 0; i < discCompareParTask.InstructionCount(); i++)
            {
                if (isWaitToStop)
                    return;
                EcMasterCommIns temptask = discCompareParTask.GetInstruction(i);
                UInt16 slaveAddr = temptask.SlaveIndex;
                UInt16 index = temptask.Index;
                byte subIndex = temptask.SubIndex;
                int bufferSize = temptask.BufferSize;
                int ret = master.ReadChooseParametersData(slaveAddr, index, subIndex, bufferSize);
                if (ret > 0)
                {
                    temptask.Result = master.IsSuccess;
                    temptask.Buffer = master.choosepndata;
                }
                else
                {
                    temptask.Result = false;
                }
            }
            discCompareParTask.IsFinish = true;
            // The bus is closed even when every read failed.
            master.DisConnect();
        }

        /// <summary>
        /// Unlike Verify and ReadEtherCATInfo, there is no range check against ScanSlaveCount and
        /// no second read on failure. A failure leaves the bus connected.
        /// </summary>
        protected void ExecuteReadDriveIdData(EcMasterReadDriveIdDataTask readDriveIdDatatask)
        {
            if (isWaitToStop)
                return;
            int slaveIndex = readDriveIdDatatask.SlaveIndex;
            int ret = master.ReadDriveIdentifyParameters(slaveIndex);
            if (ret > 0)
            {
                readDriveIdDatatask.SetIdentifyData(slaveIndex, this.master.slaveidentifydata[slaveIndex].SlaveAddr, this.master.slaveidentifydata[slaveIndex].slavesystemparam, this.master.slaveidentifydata[slaveIndex].slavesii);
                readDriveIdDatatask.IsFinish = true;
            }
            else
            {
                readDriveIdDatatask.IsFinish = false;
            }
        }

        /// <summary>
        /// Checks the slave's presence and state before reading its identity, so IsPREOP and
        /// IsHaveThis are filled in even when the read does not happen.
        /// </summary>
        protected void ExecuteSearchAndReadDrvId(EcMasterDiscReadDrvIdDataTask discReadDriveIdDatatask)
        {
            if (isWaitToStop)
                return;
            int slaveIndex = discReadDriveIdDatatask.SlaveIndex;
            // CheckSlave returns 1 for a present slave in PREOP, -1 for a present slave that is
            // not in PREOP, and -2 for a missing slave. Other values change no flags.
            int ret = master.CheckSlave((UInt16)slaveIndex);
            if (ret == 1)
            {
                discReadDriveIdDatatask.IsPREOP = true;
                discReadDriveIdDatatask.IsHaveThis = true;
                // This is the only branch that reads the identity. A failed read here closes the
                // bus with no second attempt.
                int ret1 = master.ReadDriveIdentifyParameters(slaveIndex);
                if (ret1 > 0)
                {
                    discReadDriveIdDatatask.SetIdentifyData(slaveIndex, this.master.slaveidentifydata[slaveIndex].SlaveAddr, this.master.slaveidentifydata[slaveIndex].slavesystemparam, this.master.slaveidentifydata[slaveIndex].slavesii);
                    discReadDriveIdDatatask.IsFinish = true;
                }
                else
                {
                    discReadDriveIdDatatask.IsFinish = false;
                    master.DisConnect();
                }
            }
            else if(ret == -1)
            {
                discReadDriveIdDatatask.IsPREOP = false;
                discReadDriveIdDatatask.IsHaveThis = true;
                discReadDriveIdDatatask.IsFinish = false;
                master.DisConnect();
            }
            else if(ret == -2)
            {
                discReadDriveIdDatatask.IsPREOP = false;
                discReadDriveIdDatatask.IsHaveThis = false;
                discReadDriveIdDatatask.IsFinish = false;
                master.DisConnect();
            }
            // Disconnects here unless the task is chained with another. This may close a bus that
            // one of the branches above already closed.
            if (!discReadDriveIdDatatask.IsOtherTask)
                master.DisConnect();
        }
        /// <summary>
        /// Follows the same steps as ExecuteVerify, writing onto an EcMasterReadEtherCATInfoTask.
        /// Unlike Verify, ExecuteTask has already returned for any InitErrorIndex above 0 before
        /// this method runs.
        /// </summary>
        protected void ExecuteReadEcInfo(EcMasterReadEtherCATInfoTask readEcInfoTask)
        {
            if (isWaitToStop)
                return;
            if (readEcInfoTask.InitErrorIndex == readEcInfoTask.SlaveIndex)
            {
                readEcInfoTask.IsPREOP = false;
                readEcInfoTask.IsFinish = true;
                return;

            }
            if (isWaitToStop)
                return;
            // An index beyond the scanned count is a finished answer reporting no slave, not a
            // failure.
            if (readEcInfoTask.SlaveIndex > readEcInfoTask.ScanSlaveCount)
            {
                readEcInfoTask.IsHaveSlave = false;
                readEcInfoTask.IsFinish = true;
                return;

            }
            int slaveIndex = readEcInfoTask.SlaveIndex;
            int ret1 = master.ReadDriveIdentifyParameters(slaveIndex);
            if (ret1 > 0)
            {
                readEcInfoTask.SetIdentifyData(slaveIndex, this.master.slaveidentifydata[slaveIndex].SlaveAddr, this.master.slaveidentifydata[slaveIndex].slavesystemparam, this.master.slaveidentifydata[slaveIndex].slavesii);
                readEcInfoTask.IsFinish = true;
            }
            else if (master.ReadDriveIdentifyParameters(slaveIndex) == -1)
            {
                readEcInfoTask.IsFinish = false;
                master.DisConnect();
            }
            else
            {
                readEcInfoTask.IsFinish = false;
            }
        }

        protected void ExecuteWriteAlias(EcMasterWriteAliasTask writeAliasTask)
        {
            if (isWaitToStop)
                return;
            int slaveIndex = writeAliasTask.SlaveIndex;
            UInt16 slaveAlias = writeAliasTask.SlaveAlias;
            // Writes the station alias into the slave EEPROM at slaveIndex, which counts from 1
            // like the scan.
            int ret = master.Eeprom_ModifyAlia(slaveIndex, slaveAlias);
            // The bus is left open on both outcomes, so ExecuteTask re-enables the connection
            // check afterwards.
            if (ret > 0)
            {
                writeAliasTask.IsFinish = true;
            }
            else
            {
                writeAliasTask.IsFinish = false;
            }
        }

        /// <summary>
        /// Same alias write as ExecuteWriteAlias, followed by closing the bus.
        /// </summary>
        protected void ExecuteSearchAndWriteAlias(EcMasterDiscWriteAliasTask discWriteAliasTask)
        {
            if (isWaitToStop)
                return;
            int slaveIndex = discWriteAliasTask.SlaveIndex;
            UInt16 slaveAlias = discWriteAliasTask.SlaveAlias;
            int ret = master.Eeprom_ModifyAlia(slaveIndex, slaveAlias);
            if (ret > 0)
            {
                discWriteAliasTask.IsFinish = true;

            }
            else
            {
                discWriteAliasTask.IsFinish = false;
            }

            // The bus is closed on both success and failure, but not when a stop request returned
            // early above.
            master.DisConnect();
        }

        protected void ExecuteOneParamToMulSlave(EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask)
        {
            if (isWaitToStop)
                return;
            // Only instruction 0 is written, and any further instructions are not read.
            EcMasterCommIns temptask = oneParamToMulSlaveTask.GetInstruction(0);
            UInt16 slaveAddr = temptask.SlaveIndex;
            UInt16 index = temptask.Index;
            byte subIndex = temptask.SubIndex;
            byte[] bufferVarible = temptask.Buffer;
            int bufferCount = temptask.BufferSize;
            // Always requests read-back, unlike the other writes, which use each instruction's
            // ReadBack flag.
            int ret = master.WriteChooseParametersData(slaveAddr, index, subIndex, bufferVarible, bufferCount, true);
            // Any positive return finishes the task. IsSuccess only decides whether read-back data
            // replaces the instruction's Buffer or BufferSize is set to 0.
            if (ret > 0)
            {
                if (master.IsSuccess)
                {
                    temptask.Result = true;
                    temptask.Buffer = master.choosepndata;
                    oneParamToMulSlaveTask.IsFinish = true;
                }
                else
                {
                    temptask.Result = true;
                    temptask.BufferSize = 0;
                    oneParamToMulSlaveTask.IsFinish = true;
                }
            }
            else
            {
                temptask.Result = false;
                oneParamToMulSlaveTask.IsFinish = false;
            }
        }
    }
}
