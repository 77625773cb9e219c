/*
 * Checks that one chosen slave still matches its stored drive and, if so, writes its alias to it.
 * The target slave comes from the worker parameter, and the master comes from the current network
 * project. A drive-ID read task is committed and polled, then UpDataEcatSlaveData compares the
 * scanned identity with the stored one. Only a full match sets IsAllOk and calls WriteAlias, which
 * commits and polls an alias-write task. If the match fails, the comm server is disconnected.
 */
using System;
using System.Linq;
using IXRANEX.EservoX.Data;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EservoX.Project;
using System.Threading;
namespace IXRANEX.EservoX.Comm
{
    #region 查找并写入别名任务
    public class EcMasterSearchSlaveAndWriteAliasWorker : EcMasterCommWorker
    {

        #region 成员方法

        /// <summary>
        /// 工作线程处理流程。
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter param;
            // The cast yields null for a parameter of another type, and the worker then exits
            // without raising any events.
            param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null)
                return;

            theCommServer = param.CommServer;
            if (theCommServer == null)
                return;

            //投递线程开始运行事件
            WorkStart_RaiseEvent();

            //登入EcatMaster通讯服务，获取本次通讯的连接ID。
            LogIn();

            //查找从站并写入别名
            DoSearchSlaveAndWriteAlias(param);

            LogOut();

            //投递线程结束运行事件
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 执行查找从站并写入别名
        /// </summary>
        /// <param name="param">参数</param>
        protected void DoSearchSlaveAndWriteAlias(EcMasterCommWorkerParameter param)
        {
            // Without a positive connection ID from LogIn no task can be committed, so nothing is
            // checked or written.
            if (theConnectId <= 0)
                return;
            if (param.DataObj == null)
                return;
            // The master is taken from the project rather than from param.DataObj, which here must
            // be the slave itself.
            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null)
                return;
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null)
                return;
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null)
                return;
            // Data of any other type ends the work with no task committed and no task events.
            EcatSlave tempSlave = param.DataObj as EcatSlave;
            if (tempSlave == null)
                return;

            // Waits for any earlier comm server run to end. There is no timeout; the wait ends
            // when a stop is requested.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            }
            while (theCommServer.IsRunning);

            //创建扫描任务
            EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
            discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
            discReadIdDataTask.SlaveIndex = (ushort)tempSlave.Index;
            discReadIdDataTask.DataObj = tempSlave;
            discReadIdDataTask.SlaveText = tempSlave.Text;
            discReadIdDataTask.NicId = ecatMaster.GetAttachedNic().Id;
            discReadIdDataTask.IsOtherTask = true;
            //创建通讯服务启动参数
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = ecatMaster.GetAttachedNic().Id;
            // The wait loop above normally leaves the server stopped, so this usually starts it on
            // the master's NIC.
            if (theCommServer.IsRunning == false)//如果通讯线程没有启动，则启动通讯线程。
            {
                theCommServer.Run(serverParam);
            }

            //投递任务开始事件
            TaskStart_RaiseEvent(discReadIdDataTask);
            //提交当前任务
            theCommServer.CommitTask(theConnectId, discReadIdDataTask);
            //转而开始执行任务执行状态的检测
            int waitCount = 0;
            bool isReturn = false;
            do
            {
                ++waitCount;
                if (isWaitToStop) return;
                // Besides completion, the wait also ends when the slave is reported absent or not
                // in PREOP state.
                if (discReadIdDataTask.IsFinish || discReadIdDataTask.IsHaveThis == false || discReadIdDataTask.IsPREOP == false)
                {
                    isReturn = true;
                }
                // A single limit of 7500 polls (at least about 7.5 s) applies here, whatever the
                // slave index.
                if (waitCount == 7500)
                {
                    isReturn = true;
                }
                Thread.Sleep(1);
            }
            while (!isReturn);
            // Applies results only to a finished task; on a timeout, IsAllOk is not set by this
            // call.
            UpDataEcatSlaveData(discReadIdDataTask, tempSlave);
            // If IsAllOk is false after the check, the server is disconnected before TaskEnd is
            // raised.
            if (!discReadIdDataTask.IsAllOk)
            {
                theCommServer.DisConnect();
            }
            TaskEnd_RaiseEvent(discReadIdDataTask);

            //检测完成以后，通讯服务如果空闲则停止运行通讯服务。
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
        protected void UpDataEcatSlaveData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {

            // A timed-out task leaves every result flag untouched.
            if (discReadIdDataTask.IsFinish)
            {

                //从消息里面分离出SystemData.
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
                    // A finished task that saw zero slaves is marked as having none, and no
                    // identity check runs.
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
                // SlaveIndex was copied from ecatSlave.Index, so this lookup reads the same entry
                // as the buffer replacement further down.
                scanIDdata.Buffer = (discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex)).theSystemData;
                ushort scanSlaveAddr = (discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex)).SlaveAddr;
                // The 16-bit values at byte offsets 18 and 20 of the scanned data are read in host
                // byte order and compared as decimal strings further down.
                string scanCurrent = BitConverter.ToUInt16(scanIDdata.Buffer, 18).ToString();
                string scanVoltage = BitConverter.ToUInt16(scanIDdata.Buffer, 20).ToString();

                DriveInfo scanDriveInfo =
                                        DriveInfoService.GetDriveInfo(scanIDdata.Pn1327, scanIDdata.Pn1330, scanIDdata.Pn1333,
                                        scanIDdata.Pn1334, scanIDdata.Pn1335);
                // The checks run in a fixed order: known model, station address, model, current,
                // voltage. The first failure sets its flag false and returns, so the alias is not
                // written.
                if (scanDriveInfo == null)
                {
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
                // A stored value of 0 skips the check. For example, stored "0" with scanned "7"
                // passes, while stored "2" with scanned "7" fails.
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
                // IsAllOk is set only here, after all five checks pass, and before the stored
                // buffer is replaced and the alias written.
                discReadIdDataTask.IsAllOk = true;
                driveIdData.Buffer = (discReadIdDataTask.GetIdentifyData(ecatSlave.Index)).theSystemData;
                WriteAlias(discReadIdDataTask);
                return;
            }
        }

        /// <summary>
        /// 写入从站别名任务
        /// </summary>
        /// <param name="discReadIdDataTask">查从站任务</param>
        protected void WriteAlias(EcMasterDiscReadDrvIdDataTask discReadIdDataTask)
        {
            // The slave is the one placed in the read task's DataObj when that task was built.
            EcatSlave tempSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (tempSlave == null)
                return;
            EcMasterDiscWriteAliasTask discWriteAliasTask = new EcMasterDiscWriteAliasTask();
            discWriteAliasTask.TaskType = EcMasterCommInsType.DiscWriteAlias;
            discWriteAliasTask.DataObject = tempSlave;

            // The alias written is the value currently stored on the slave object.
            discWriteAliasTask.SlaveAlias = tempSlave.SlaveAlias;
            discWriteAliasTask.SlaveIndex = tempSlave.Index;
            discWriteAliasTask.SlaveText = tempSlave.Text;
            //创建通讯服务启动参数
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            // Reuses the NIC id carried by the read task to restart the server if it has stopped.
            serverParam.Nicid = discReadIdDataTask.NicId;
            if (theCommServer.IsRunning == false)//如果通讯线程没有启动，则启动通讯线程。
            {
                theCommServer.Run(serverParam);
            }
            //投递任务开始事件
            TaskStart_RaiseEvent(discWriteAliasTask);
            //提交当前任务
            theCommServer.CommitTask(theConnectId, discWriteAliasTask);
            //转而开始执行任务执行状态的检测
            int waitCount = 0;
            bool isReturn = false;
            do
            {
                ++waitCount;
                if (isWaitToStop) return;
                // The alias write gets 2500 polls (at least about 2.5 s); TaskEnd is raised on
                // timeout too, but not on a stop request.
                if (waitCount == 2500)
                {
                    isReturn =  true;
                }
                if (discWriteAliasTask.IsFinish)
                {
                    isReturn = true;
                }
                Thread.Sleep(1);
            }
            while (!isReturn);
            // Resolves to the overload taking EcMasterDiscWriteAliasTask, not the identity-check
            // method above.
            UpDataEcatSlaveData(discWriteAliasTask, tempSlave);
            TaskEnd_RaiseEvent(discWriteAliasTask);

        }

        protected void UpDataEcatSlaveData(EcMasterDiscWriteAliasTask discWriteAliasTask, EcatSlave ecatSlave)
        {
        }
        #endregion
    }
    #endregion
}
