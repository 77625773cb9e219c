/*
 * Resets the servo parameters of every slave on an EtherCAT master. It queues one write
 * instruction per drive and polls each task until the task finishes, times out, or a stop is
 * requested. DoWork logs in to get theConnectId, runs DoResetAllSlaveParam, then logs out, so
 * every task commit happens inside that one connection. When the comm server is not yet connected
 * to drives, each identified slave is first re-identified with a drive-ID read task.
 * UpDataEcatSlaveSystemData compares the scanned identity with the stored drive and calls
 * ResetAllParam only on a full match. When the server is already connected, the reset tasks are
 * built and committed directly.
 */
using System;
using System.Linq;
using System.Text;
using IXRANEX.EservoX.Data;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EservoX.Project;
using System.Threading;

namespace IXRANEX.EservoX.Comm
{
    #region 重置所有伺服参数
    /// <summary>
    /// Uses the inherited fields theCommServer, theConnectId and isWaitToStop, which are shared by
    /// all methods below.
    /// </summary>
    public class EcMasterResetAllSlaveParamWorker : EcMasterCommWorker
    {

        #region 成员方法

        /// <summary>
        /// 工作线程处理流程。
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter param;
            // The cast yields null for a parameter of another type, and the worker then exits
            // without raising start or end events.
            param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null)
                return;

            // Stored in the shared field so that the reset, identity-check and reset-task methods
            // all talk to the same server.
            theCommServer = param.CommServer;
            if (theCommServer == null)
                return;

            //投递线程开始运行事件
            WorkStart_RaiseEvent();

            //登入EcatMaster通讯服务，获取本次通讯的连接ID。
            LogIn();

            //重置所有伺服参数
            DoResetAllSlaveParam(param);

            // Runs after every return from DoResetAllSlaveParam, including the early returns on a
            // stop request.
            LogOut();

            //投递线程结束运行事件
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 执行重置所有伺服参数
        /// </summary>
        /// <param name="param">参数</param>
        protected void DoResetAllSlaveParam(EcMasterCommWorkerParameter param)
        {
            // Without a positive connection ID from LogIn no task can be committed, so the method
            // does nothing.
            if (theConnectId <= 0)
                return;
            if (param.DataObj == null)
                return;
            // Only an EcatMaster data object carries the slave list and the attached NIC that the
            // steps below need.
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            if (ecatMaster == null)
                return;
            // Waits until any previous run of the comm server has stopped before starting a new
            // one. This loop has no timeout but ends on isWaitToStop.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            }
            while (theCommServer.IsRunning);

            // The master's attached NIC id is the only setting passed to Run.
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = ecatMaster.GetAttachedNic().Id;
            if (theCommServer.IsConnectWithDrive == false) //如果尚未连接驱动器，先扫描从站再重置参数
            {
                if (theCommServer.IsRunning == false)//如果通讯线程没有启动，则启动通讯线程。
                {
                    theCommServer.Run(serverParam);
                }
                //此时启动的是扫描从站功能
                for (int i = 0; i < ecatMaster.GetSlaveCount(); i++)
                {
                    EcatSlave tempSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                    EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
                    discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
                    // The index is narrowed to ushort, and UpDataEcatSlaveSystemData later looks
                    // up identify data with this same value.
                    discReadIdDataTask.SlaveIndex = (ushort)tempSlave.Index;
                    discReadIdDataTask.DataObj = tempSlave;

                    discReadIdDataTask.NicId = ecatMaster.GetAttachedNic().Id;
                    discReadIdDataTask.IsOtherTask = true;

                    //投递任务开始事件
                    TaskStart_RaiseEvent(discReadIdDataTask);
                    if (tempSlave.IsIdentified)
                    {
                        //提交当前任务
                        theCommServer.CommitTask(theConnectId, discReadIdDataTask);
                        //转而开始执行任务执行状态的检测
                        int waitCount = 0;
                        bool isReturn = false;
                        do
                        {
                            ++waitCount;
                            if (isWaitToStop) return;
                            // Besides completion, the wait also ends when the task reports the
                            // slave absent (IsHaveThis false) or not in PREOP state (IsPREOP
                            // false).
                            if (discReadIdDataTask.IsFinish || discReadIdDataTask.IsHaveThis == false || discReadIdDataTask.IsPREOP == false)
                            {
                                isReturn = true;
                            }

                            // Slave index 1 gets a 7500-poll limit and every other slave gets
                            // 4000; with a 1 ms sleep per poll that is at least about 7.5 s and 4
                            // s.
                            if (discReadIdDataTask.SlaveIndex == 1)
                            {
                                if (waitCount == 7500)
                                {
                                    isReturn = true;
                                }
                            }
                            else
                            {
                                if (waitCount == 4000)
                                {
                                    isReturn = true;
                                }
                            }

                            Thread.Sleep(1);
                        }
                        while (!isReturn);
                        // Called even after a timeout; it acts only on a finished task, and on a
                        // full match it also commits the reset task for this slave.
                        UpDataEcatSlaveSystemData(discReadIdDataTask, tempSlave);
                        TaskEnd_RaiseEvent(discReadIdDataTask);
                        // UpDataEcatSlaveSystemData sets IsHaveSlave false when the finished task
                        // saw zero slaves, which stops the loop before the remaining slaves.
                        if (discReadIdDataTask.IsHaveSlave == false)
                        {
                            break;
                        }
                    }
                }
                // Once the identity pass ends, the server is stopped and disconnected, and the
                // master is marked as not connected.
                theCommServer.Stop();
                theCommServer.DisConnect();
                ecatMaster.IsEcMasterConnect = false;
            }
            else//扫描到
            {
                if (theCommServer.IsRunning == false)//如果通讯线程没有启动，则启动通讯线程。
                {
                    theCommServer.Run(serverParam);
                }
                for (int i = 0; i < ecatMaster.GetSlaveCount(); i++)
                {
                    EcatSlave tempSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                    EcMasterResetAllSlaveParamTask resetAllParamTask = new EcMasterResetAllSlaveParamTask();
                    resetAllParamTask.TaskType = EcMasterCommInsType.ResetAllSlaveParam;
                    resetAllParamTask.SlaveIndex = (ushort)tempSlave.Index;
                    resetAllParamTask.DataObj = tempSlave;

                    // AddWriteInstruction adds at most one instruction; if any lookup along the
                    // drive chain is null, the task is committed with none.
                    AddWriteInstruction(resetAllParamTask, tempSlave);

                    //投递任务开始事件
                    TaskStart_RaiseEvent(resetAllParamTask);
                    if (tempSlave.IsIdentified)
                    {
                        //提交当前任务
                        theCommServer.CommitTask(theConnectId, resetAllParamTask);
                        //转而开始执行任务执行状态的检测
                        int waitCount = 0;
                        bool isReturn = false;
                        do
                        {
                            ++waitCount;
                            if (isWaitToStop) return;
                            // Each reset task gets 1500 polls (at least about 1.5 s) before the
                            // worker moves on, whether it finished or not.
                            if (waitCount == 1500)
                            {
                                isReturn = true;
                            }
                            if (resetAllParamTask.IsFinish)
                            {
                                isReturn = true;
                            }
                            Thread.Sleep(1);
                        }
                        while (!isReturn);
                        TaskEnd_RaiseEvent(resetAllParamTask);
                    }
                }

            }
            // Stops the server only when it reports no pending work; in the first branch it was
            // already stopped above.
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
        }

        /// <summary>
        /// 更新Slave从站信息
        /// </summary>
        /// <param name="discReadIdDataTask">读取驱动器ID数据任务</param>
        /// <param name="ecatSlave">EtherCAT从站</param>
        protected void UpDataEcatSlaveSystemData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {
            // Results are applied only to a finished task; a timed-out task leaves every flag
            // untouched.
            if (discReadIdDataTask.IsFinish)
            {

                //从消息里面分离出SystemData.
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
                    discReadIdDataTask.IsHaveSlave = false;
                    return;
                }
                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (ecatSlaveDrive == null)
                    return;
                SlaveDrive drive = ecatSlaveDrive.GetDrive();
                if (drive == null)
                    return;
                DriveInfo driveInfo = drive.GetDriveInfo();
                if (driveInfo == null)
                    return;
                DriveIdData driveIdData = drive.GetDriveIdData();
                if (driveIdData == null)
                    return;
                DriveData drvdata = drive.GetDriveData();
                if (drvdata == null)
                    return;
                DriveIdData scanIDdata = new DriveIdData();
                // SlaveIndex was taken from ecatSlave.Index, so this lookup and the one in the
                // buffer replacement further down read the same identify-data entry.
                scanIDdata.Buffer = (discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex)).theSystemData;
                ushort scanSlaveAddr = (discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex)).SlaveAddr;
                // The 16-bit values at byte offsets 18 and 20 of the scanned system data are read
                // in host byte order and compared as decimal strings further down.
                string scanCurrent = BitConverter.ToUInt16(scanIDdata.Buffer, 18).ToString();
                string scanVoltage = BitConverter.ToUInt16(scanIDdata.Buffer, 20).ToString();

                // The five Pn values from the scanned buffer select the model entry; null means
                // the scanned drive is not a known model.
                DriveInfo scanDriveInfo =
                                        DriveInfoService.GetDriveInfo(scanIDdata.Pn1327, scanIDdata.Pn1330, scanIDdata.Pn1333,
                                        scanIDdata.Pn1334, scanIDdata.Pn1335);
                if (scanDriveInfo == null)
                {
                    // The checks run in a fixed order: known model, station address, model,
                    // current, voltage. The first failure sets its flag false and returns, leaving
                    // the later flags unset.
                    discReadIdDataTask.EcIdentify = false;
                    return;
                }
                discReadIdDataTask.EcIdentify = true;
                if (ecatSlave.SlaveAddr != scanSlaveAddr)
                {
                    discReadIdDataTask.IsAddr = false;
                    return;
                }
                discReadIdDataTask.IsAddr = true;
                if (driveInfo != scanDriveInfo)
                {
                    discReadIdDataTask.EtherCATModel = scanDriveInfo.VisibleModel;
                    discReadIdDataTask.IsModel = false;
                    return;
                }
                discReadIdDataTask.IsModel = true;
                string curCurrent = BitConverter.ToUInt16(driveIdData.Buffer, 18).ToString();
                // A stored value of 0 skips the check. For example, stored "0" with scanned "5"
                // passes, while stored "3" with scanned "5" fails.
                if (curCurrent != "0" && curCurrent != scanCurrent)
                {
                    discReadIdDataTask.IsCurrent = false;
                    return;
                }
                discReadIdDataTask.IsCurrent = true;
                string curVoltage = BitConverter.ToUInt16(driveIdData.Buffer, 20).ToString();
                if (curVoltage != "0" && curVoltage != scanVoltage)
                {
                    discReadIdDataTask.IsVoltage = false;
                    return;
                }
                discReadIdDataTask.IsVoltage = true;
                // Only after every check passes is the stored ID buffer replaced by the scanned
                // one and the reset issued.
                driveIdData.Buffer = (discReadIdDataTask.GetIdentifyData(ecatSlave.Index)).theSystemData;
                ResetAllParam(discReadIdDataTask);
                return;
            }
        }

        /// <summary>
        /// 执行重置所有伺服参数任务
        /// </summary>
        /// <param name="discReadIdDataTask">读取驱动器ID数据任务</param>
        protected void ResetAllParam(EcMasterDiscReadDrvIdDataTask discReadIdDataTask)
        {
            // The slave comes from the read task's DataObj, which was set when that task was
            // built.
            EcatSlave tempSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (tempSlave == null)
                return;
            EcMasterResetAllSlaveParamTask resetAllParamTask = new EcMasterResetAllSlaveParamTask();
            resetAllParamTask.TaskType = EcMasterCommInsType.ResetAllSlaveParam;
            resetAllParamTask.SlaveIndex = (ushort)tempSlave.Index;
            resetAllParamTask.DataObj = tempSlave;
            // Run is started with the NIC id carried by the read task, in case the server has
            // stopped meanwhile.
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = discReadIdDataTask.NicId;
            if (theCommServer.IsRunning == false)//如果通讯线程没有启动，则启动通讯线程。
            {
                theCommServer.Run(serverParam);
            }
            AddWriteInstruction(resetAllParamTask, tempSlave);
            //提交当前任务
            theCommServer.CommitTask(theConnectId, resetAllParamTask);
            //转而开始执行任务执行状态的检测
            int waitCount = 0;
            bool isReturn = false;
            do
            {
                ++waitCount;
                if (isWaitToStop) return;
                // Same 1500-poll limit as the direct reset path; TaskEnd is raised whether the
                // task finished or timed out, but not on a stop request.
                if (waitCount == 1500)
                {
                    isReturn = true;
                }
                if (resetAllParamTask.IsFinish)
                {
                    isReturn = true;
                }
                Thread.Sleep(1);
            }
            while (!isReturn);
            TaskEnd_RaiseEvent(resetAllParamTask);
        }

        /// <summary>
        /// 添加重置伺服参数的写指令
        /// </summary>
        /// <param name="resetAllParamTask">重置伺服参数任务</param>
        protected void AddWriteInstruction(EcMasterResetAllSlaveParamTask resetAllParamTask, EcatSlave ecatSlave)
        {
            // Every lookup from the slave down to the parameter names must succeed; any null
            // returns and leaves the task without instructions.
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
                return;
            SlaveDrive drive = ecatSlaveDrive.GetDrive();
            if (drive == null)
                return;
            DriveData driveData = drive.GetDriveData();
            if (driveData == null)
                return;
            DriveInfo driveInfo = drive.GetDriveInfo();
            if (driveInfo == null)
                return;
            PnInfoManager pnmanager = driveInfo.PnInfoMgr;
            if (pnmanager == null)
                return;
            PnTextInfo pnname = pnmanager.ThePnNameInfo;
            if (pnname == null)
                return;
            // Parameter number 3 is written with the value 1; its CoE index and subindex come from
            // CoeObjDictManager.
            ushort pn = 3;
            DriveParamData cmdprm = driveData.GetParam(pn);
            if (cmdprm == null)
                return;
            byte cmdprmsubIndex = CoeObjDictManager.ObjSubIndex(pn);
            ushort cmdprmIndex = CoeObjDictManager.ObjIndex(pn);
            EcMasterCommIns wr1ins = new EcMasterCommIns();
            wr1ins.SlaveIndex = (ushort)ecatSlave.Index;
            wr1ins.Index = cmdprmIndex;
            wr1ins.SubIndex = cmdprmsubIndex;
            wr1ins.Parname = pnname.Get(pn);
            wr1ins.Buffer = BitConverter.GetBytes((int)1);
            // The size comes from the parameter's own ByteSize, which may be smaller than the four
            // bytes that GetBytes put into Buffer.
            wr1ins.BufferSize = (int)cmdprm.ByteSize;
            // Maps the parameter data type codes 10, 11, 20, 21 and 30 to instruction codes 0 to
            // 4; any other code leaves DataType at the instruction's default.
            if (cmdprm.DataType == 10)
            {
                wr1ins.DataType = 0;
            }
            else if (cmdprm.DataType == 11)
            {
                wr1ins.DataType = 1;
            }
            else if (cmdprm.DataType == 20)
            {
                wr1ins.DataType = 2;
            }
            else if (cmdprm.DataType == 21)
            {
                wr1ins.DataType = 3;
            }
            else if (cmdprm.DataType == 30)
            {
                wr1ins.DataType = 4;
            }
            wr1ins.Result = false;
            resetAllParamTask.AddInstruction(wr1ins);
        }

        protected void UpData(EcMasterResetAllSlaveParamTask resetAllParamTask, EcatSlave ecatSlave)
        {
        }

        #endregion
    }
    #endregion
}
