#region File Description
//===============================================================================
// Description: Search slave and compare Parameter.
//===============================================================================
#region Using directives

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;

#endregion
#endregion

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// EtherCAT Worker object, search slave and compare Parameter.
    /// </summary>
    public class EcMasterSearchSlaveAndCompareParamWorker : EcMasterCommWorker
    {        
        #region Override of method in base class

        /// <summary>
        /// Work thread action method.
        /// </summary>
        protected override void DoWork()
        {
            // Same prelude as the ID-read worker: a missing parameter or server ends the work
            // before any event is raised.
            EcMasterCommWorkerParameter workerParam = theWorkerParam as EcMasterCommWorkerParameter;
            if (workerParam == null)
            {
                return;
            }
            theCommServer = workerParam.CommServer;
            if (theCommServer == null)
            {
                return;
            }
            WorkStart_RaiseEvent();
            LogIn();
            // DoSearchSlaveAndCompareParam returns at once unless theConnectId is positive, so it
            // runs between LogIn and LogOut.
            DoSearchSlaveAndCompareParam(workerParam);
            LogOut();
            WorkEnd_RaiseEvent();
        }

        #endregion

        /// <summary>
        /// Runs two tasks on one server. A DiscReadDriveIdData task identifies the slave first.
        /// Only when every identity check passes does a DiscCompareParameters task follow; it reads
        /// the drive's parameters back into the project, reached through UpDataEcatSlaveSystemData
        /// and then CompareAllParam. If IsAllOk is not set, the server is disconnected. A missing
        /// project object, or a DataObj that is not an EcatSlave, returns with no task events.
        /// </summary>
        protected void DoSearchSlaveAndCompareParam(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0)
                return;
            if (param.DataObj == null)
            {
                return;
            }

            #region Search Slave
            EcatSlave ecatSlave = param.DataObj as EcatSlave;
            if (ecatSlave == null)
                return;
            
            EcatNetworkProject ecatProj = ProjectManager.GetEcatNetworkProject();
            if (ecatProj == null)
                return;
            
            EcatNetwork ecatNetwork = ecatProj.GetEcatNetwork();
            if (ecatNetwork == null)
                return;
            IXRANEX.EservoX.Data.EcatMaster theMaster = ecatNetwork.GetMaster();
            if (theMaster == null)
                return;
            
            // Wait To Stop the server thread.
            do
            {
                // Waits until the server no longer runs; the loop sleeps at least once, and a stop
                // request returns here.
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);
            EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
            discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
            discReadIdDataTask.SlaveIndex = (ushort)(ecatSlave.Index);
            discReadIdDataTask.DataObj = ecatSlave;
            // The NIC id is stored on the task so that CompareAllParam can start the server on the
            // same NIC without reaching the project again.
            discReadIdDataTask.NicId = theMaster.GetAttachedNic().Id;
            discReadIdDataTask.IsOtherTask = true;
            
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = theMaster.GetAttachedNic().Id;
            // The server is started only if it is not already running.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(serverParam);
            }
            

            TaskStart_RaiseEvent(discReadIdDataTask);
            theCommServer.CommitTask(theConnectId, discReadIdDataTask);
            // The wait ends when the task finishes, when IsHaveThis is false, when IsPREOP is
            // false, or after 7500 passes. Each pass sleeps at least 1 ms.
            int count = 0;
            bool isExit = false;
            do
            {
                count++;
                if (isWaitToStop)
                {
                    // A stop request returns here, skipping TaskEnd, the disconnect check and the
                    // server stop.
                    return;
                }
                if (discReadIdDataTask.IsFinish)
                {
                    isExit = true;
                }
                else
                {
                    if (!discReadIdDataTask.IsHaveThis)
                    {
                        isExit = true;
                    }
                    else if (!discReadIdDataTask.IsPREOP)
                    {
                        isExit = true;
                    }
                }
                if (count == 7500)
                {
                    isExit = true;
                }
                System.Threading.Thread.Sleep(1);
            } while (!isExit);
            
            // When all identity checks pass, this call also runs the whole parameter comparison
            // before returning, so the compare task is done before the IsAllOk check below.
            UpDataEcatSlaveSystemData(discReadIdDataTask, ecatSlave);
            // This class sets IsAllOk only after every identity check passes. A timeout, an
            // unfinished task, or any failed check leaves it unset here and leads to DisConnect.
            if (!discReadIdDataTask.IsAllOk)
            {
                theCommServer.DisConnect();
            }

            TaskEnd_RaiseEvent(discReadIdDataTask);
            
            // Stop the server thread.
            if (theCommServer.IsIdle)
            {
                // The server is stopped only when it reports idle; otherwise it is left running.
                theCommServer.Stop();
            }
            #endregion
        }


        /// <summary>
        /// Uses the same check chain as the ID-read worker, with two steps added at the end:
        /// IsAllOk is set true and CompareAllParam runs. An early return on any failed check
        /// therefore skips the parameter comparison.
        /// </summary>
        protected void UpDataEcatSlaveSystemData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {
            if (discReadIdDataTask.IsFinish)
            {
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
                    // A scan that found no slaves marks IsHaveSlave false; IsAllOk stays unset by
                    // this method.
                    discReadIdDataTask.IsHaveSlave = false;
                    return;
                }

                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (ecatSlaveDrive == null)
                    return;
                SlaveDrive drive = ecatSlaveDrive.GetDrive();
                if (drive == null)
                    return;

                DriveInfo drvInfo = drive.GetDriveInfo();
                if (drvInfo == null)
                    return;

                DriveIdData drvIdData = drive.GetDriveIdData();
                if (drvIdData == null)
                    return;

                if (drive.GetDriveData() == null)
                    return;

                // The scanned system data is wrapped so its Pn properties can feed the
                // DriveInfoService lookup.
                DriveIdData ecDrvIdData = new DriveIdData();
                ecDrvIdData.Buffer = discReadIdDataTask.GetIdentifyData((int)(discReadIdDataTask.SlaveIndex)).theSystemData;
                ushort addr = discReadIdDataTask.GetIdentifyData((int)(discReadIdDataTask.SlaveIndex)).SlaveAddr;

                // Reads 16-bit values at byte offsets 18 and 20 in machine byte order; this throws
                // if the buffer is null or shorter than 22 bytes.
                string curStr = System.BitConverter.ToUInt16(ecDrvIdData.Buffer, 18).ToString();
                string volStr = System.BitConverter.ToUInt16(ecDrvIdData.Buffer, 20).ToString();

                DriveInfo tdrvInfo = DriveInfoService.GetDriveInfo(ecDrvIdData.Pn1327, ecDrvIdData.Pn1330,
                    ecDrvIdData.Pn1333, ecDrvIdData.Pn1334, ecDrvIdData.Pn1335);

                // A null lookup means the scanned values match no DriveInfo, so EcIdentify is
                // false.
                if (tdrvInfo == null)
                {
                    discReadIdDataTask.EcIdentify = false;
                    return;
                }
                discReadIdDataTask.EcIdentify = true;

                // The address in the identify data must equal the project slave's SlaveAddr.
                if (ecatSlave.SlaveAddr != addr)
                {
                    discReadIdDataTask.IsAddr = false;
                    return;
                }
                discReadIdDataTask.IsAddr = true;

                // Confirm Drive Info
                if (drvInfo != tdrvInfo)
                {
                    // On a model mismatch, the model found on the network is reported through
                    // EtherCATModel.
                    discReadIdDataTask.EtherCATModel = tdrvInfo.VisibleModel;
                    discReadIdDataTask.IsModel = false;
                    return;
                }
                discReadIdDataTask.IsModel = true;

                // A stored 0 skips the comparison. For example, stored 0 against scanned 150
                // passes, but stored 100 against scanned 150 sets IsCurrent false and ends
                // grading.
                string pn1330Val = System.BitConverter.ToUInt16(drvIdData.Buffer, 18).ToString();
                if (pn1330Val != "0")
                {
                    if (pn1330Val != curStr)
                    {
                        discReadIdDataTask.IsCurrent = false;
                        return;
                    }
                }
                discReadIdDataTask.IsCurrent = true;

                // The voltage check works the same way, at offset 20 against volStr.
                string pn1333Val = System.BitConverter.ToUInt16(drvIdData.Buffer, 20).ToString();
                if (pn1333Val != "0")
                {
                    if (pn1333Val != volStr)
                    {
                        discReadIdDataTask.IsVoltage = false;
                        return;
                    }
                }
                discReadIdDataTask.IsVoltage = true;
                // IsAllOk is set only here, after every flag above has been set true.
                discReadIdDataTask.IsAllOk = true;
                // The stored ID buffer is replaced before the parameter comparison starts.
                drvIdData.Buffer = discReadIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;

                // The comparison runs synchronously inside the identity step, and the caller's
                // DisConnect check comes after it.
                CompareAllParam(discReadIdDataTask);
            }
        }

        /// <summary>
        /// Builds a DiscCompareParameters task for the slave held in the ID task's DataObj and
        /// fills it with read instructions. It commits the task and waits up to 4500 passes, each
        /// at least 1 ms, for IsFinish. Unlike the ID wait, this poll has no exit for an absent
        /// slave or for PREOP. Results are written back by UpDataEcatSlaveData, which does nothing
        /// on a timeout.
        /// </summary>
        protected void CompareAllParam(EcMasterDiscReadDrvIdDataTask discReadIdDataTask)
        {
            EcatSlave ecatSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (ecatSlave == null)
                return;
            
            if (theConnectId <= 0)
                return;
            
            EcMasterDiscCompareParamTask discCompareParTask = new EcMasterDiscCompareParamTask();
            discCompareParTask.TaskType = EcMasterCommInsType.DiscCompareParameters;
            discCompareParTask.DataObj = ecatSlave;

            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = discReadIdDataTask.NicId;
            // The server is started only if it is not running, using the NIC id stored on the ID
            // task by the caller.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(serverParam);
            }
            // Instructions are added before CommitTask, so the task already carries its full list
            // when it is handed to the server.
            AddReadInstruction(discCompareParTask, ecatSlave);

            TaskStart_RaiseEvent(discCompareParTask);
            theCommServer.CommitTask(theConnectId, discCompareParTask);
            int count = 0;
            bool isExit = false;
            do
            {
                count++;
                if (isWaitToStop)
                {
                    // A stop request returns without TaskEnd; the caller then goes on to its
                    // IsAllOk check.
                    return;
                }
                if (discCompareParTask.IsFinish)
                {
                    isExit = true;
                }
                if (count == 4500)
                {
                    isExit = true;
                }
                System.Threading.Thread.Sleep(1);
            } while (!isExit);

            // Copies the values read by the task into the project's drive parameters.
            UpDataEcatSlaveData(discCompareParTask, ecatSlave);

            TaskEnd_RaiseEvent(discCompareParTask);
        }

        /// <summary>
        /// Adds one read instruction per item from GetParamPnItems. An item that has PnInfo becomes
        /// a drive-parameter read, named from ThePnNameInfo. An item with no PnInfo is looked up in
        /// the user custom group, when that group is usable. An item with no matching parameter is
        /// skipped. A null item list adds nothing, and any missing drive object ends the method
        /// before any instruction is added.
        /// </summary>
        protected void AddReadInstruction(EcMasterDiscCompareParamTask discCompareParTask, EcatSlave ecatSlave)
        {
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
                return;
            SlaveDrive drive = ecatSlaveDrive.GetDrive();
            if (drive == null)
                return;

            DriveInfo drvInfo = drive.GetDriveInfo();
            if (drvInfo == null)
                return;

            DriveData drvData = drive.GetDriveData();
            if (drvData == null)
                return;

            PnInfoManager pnInfoMgr = drvInfo.PnInfoMgr;
            if (pnInfoMgr == null)
                return;

            PnTextInfo pnto = pnInfoMgr.ThePnNameInfo;
            if (pnto == null)
                return;

            // isSupCustom is false when custom groups are not supported or the group is null;
            // items without PnInfo are then skipped, so cusGroup is never dereferenced while null.
            bool isSupCustom = true;
            UserCustomGroup cusGroup = null;
            if (drvData.IsSupportCustomGroup)
            {
                cusGroup = drvData.UserCustomGroup;
                if (cusGroup == null)
                {
                    isSupCustom = false;
                }
            }
            else
            {
                isSupCustom = false;
            }

            int count = 0;
            ushort[] pnItems = drvData.GetParamPnItems();
            if (pnItems != null)
            {
                count = pnItems.Length;
            }

            ushort pnAddr =0;
            PnInfo pnInfo = null;
            EcMasterCommIns insParam = null;

            UserCustomParamter cusParam = null;


            for (int i = 0; i < count; i++)
            {
                pnAddr = pnItems[i];
                pnInfo = pnInfoMgr.GetPnInfo(pnAddr);
                if (pnInfo != null)
                {
                    DriveParamData dParamData = drvData.GetParam(pnInfo.Address);
                    if (dParamData == null)
                    {
                        continue;
                    }
                    // The CoE index and subindex both come from the same pnAddr through
                    // CoeObjDictManager. Each instruction starts with Result false and a buffer
                    // size taken from the parameter's ByteSize.
                    byte driveSubIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
                    ushort driveIndex = CoeObjDictManager.ObjIndex(pnAddr);
                    insParam = new EcMasterCommIns();
                    insParam.PnAddr = pnAddr;
                    insParam.SlaveIndex = (ushort)ecatSlave.Index;
                    insParam.Index = driveIndex;
                    insParam.SubIndex = driveSubIndex;
                    insParam.Parname = pnto.Get(pnAddr);
                    insParam.BufferSize = (int)dParamData.ByteSize;
                    insParam.Result = false;

                    discCompareParTask.AddInstruction(insParam);
                }
                else  // custom group
                {
                    if (!isSupCustom)
                    {
                        continue;
                    }

                    // A custom entry takes its name and byte size from the custom group rather
                    // than from the Pn name table.
                    cusParam = cusGroup.GetParam(pnAddr);
                    if (cusParam == null)
                    {
                        continue;
                    }
                    byte driveSubIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
                    ushort driveIndex = CoeObjDictManager.ObjIndex(pnAddr);
                    insParam = new EcMasterCommIns();
                    insParam.PnAddr = pnAddr;
                    insParam.SlaveIndex = (ushort)ecatSlave.Index;
                    insParam.Index = driveIndex;
                    insParam.SubIndex = driveSubIndex;
                    insParam.Parname = cusParam.PnName;
                    insParam.BufferSize = (int)cusParam.ByteSize;
                    insParam.Result = false;

                    discCompareParTask.AddInstruction(insParam);
                }
            }            
        }

        /// <summary>
        /// Runs only when the compare task finished. For each instruction, the drive parameter
        /// found by its PnAddr gets commIns.Buffer as both NowBuffer and BakBuffer. An instruction
        /// whose PnAddr has no parameter in the drive data is skipped.
        /// </summary>
        protected void UpDataEcatSlaveData(EcMasterDiscCompareParamTask discCompareParTask, EcatSlave ecatSlave)
        {
            if(discCompareParTask.IsFinish)
            {
                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (ecatSlaveDrive == null)
                    return;
                SlaveDrive drive = ecatSlaveDrive.GetDrive();
                if (drive == null)
                    return;
                DriveInfo drvInfo = drive.GetDriveInfo();
                if (drvInfo == null)
                    return;
                if (drvInfo.PnInfoMgr == null)
                    return;

                DriveData drvData = drive.GetDriveData();
                if (drvData == null)
                    return;

                ushort pnAddr =0;
                EcMasterCommIns commIns = null;
                // The loop walks the instructions by position, from 0 up to InstructionCount, and
                // skips any null entry.
                int count = discCompareParTask.InstructionCount();
                
                for (int i = 0; i < count; i++)
                {
                    commIns = discCompareParTask.GetInstruction(i);
                    if (commIns != null)
                    {
                        pnAddr = commIns.PnAddr;
                        DriveParamData dParamData = drvData.GetParam(pnAddr);
                        if (dParamData != null)
                        {
                            dParamData.NowBuffer = commIns.Buffer;
                            dParamData.BakBuffer = commIns.Buffer;
                        }
                    }
                }
            }
        }
    }
}
