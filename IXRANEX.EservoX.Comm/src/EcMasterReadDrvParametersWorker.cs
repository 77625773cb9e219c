/*
 * Reads every listed parameter of one EtherCAT slave drive from the device and stores the values
 * in the project's drive data. DoWork checks the worker parameter and comm server, then wraps the
 * read in WorkStart/WorkEnd events and LogIn/LogOut. DoReadDriveParameters waits for any earlier
 * server run to end, starts the server, has AddReadInstruction build one instruction per Pn
 * number, and commits the task under theConnectId. It then polls once per millisecond until the
 * task finishes, times out or a stop is requested. UpDataEcatSlaveData copies each instruction's
 * reply buffer into the matching DriveParamData only when the task finished.
 */
using System;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;

using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// 读取驱动器参数工作类
    /// </summary>
    public class EcMasterReadDrvParametersWorker : EcMasterCommWorker
    {
        #region 方法
        /// <summary>
        /// 线程工作
        /// </summary>
        protected override void DoWork()
        {
            // A missing worker parameter or comm server returns before WorkStart, so listeners see
            // neither a start nor an end event.
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null)
            {
                return;
            }

            theCommServer = param.CommServer;
            if (theCommServer == null)
            {
                return;
            }
            // From here on WorkStart and WorkEnd come as a pair around LogIn/LogOut, even when the
            // read returns early.
            WorkStart_RaiseEvent();

            LogIn();
            DoReadDriveParameters(param);
            LogOut();

            WorkEnd_RaiseEvent();
        }



        /// <summary>
        /// 工作线程
        /// </summary>
        /// <param name="param"></param>
        protected void DoReadDriveParameters(EcMasterCommWorkerParameter param)
        {
            // A connect id of zero or less means no usable connection, so no task is built or
            // committed.
            if (theConnectId <= 0)
            {
                return;
            }

            if (param.DataObj == null)
            {
                return;
            }


            // DataObj must be an EcatSlave; any other type ends the read silently with the server
            // untouched.
            EcatSlave readEcatSlave = param.DataObj as EcatSlave;
            if (readEcatSlave == null)
            {
                return;
            }

            // Waits without limit until any previous server run stops, as in the other workers.
            do
            {
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            // No SlaveIndex is set on the task itself; each instruction carries the slave index
            // instead.
            EcMasterReadSlaveDataTask readtask = new EcMasterReadSlaveDataTask();
            readtask.TaskType = EcMasterCommInsType.ReadSlaveData;
            readtask.DataObj = readEcatSlave;

            
           // The server parameter is left at its defaults here, with no NIC id, unlike the
           // all-parameters read.
           EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            theCommServer.Run(serverParam);

            // Instructions are built before TaskStart, so listeners already see the full
            // instruction list.
            AddReadInstruction(readtask, readEcatSlave);

            TaskStart_RaiseEvent(readtask);

            // The task is committed only after TaskStart, so listeners see the start before the
            // server can finish it.
            theCommServer.CommitTask(theConnectId, readtask);

            // t counts 1 ms polls, so 4500 iterations is roughly 4.5 s plus scheduling overhead.
            int t = 0;
            bool isEnd = false;
            do
            {
                t++;
                // A stop request ends the task and stops the server, leaving the project's
                // parameters untouched.
                if (isWaitToStop)
                {
                    TaskEnd_RaiseEvent(readtask);
                    theCommServer.Stop();
                    return;
                }
                // Times out after about 4.5 s; the update step then does nothing because IsFinish
                // is false.
                if (t == 4500)
                {
                    isEnd = true;
                }
                if (readtask.IsFinish)
                {
                    isEnd = true;
                }
                System.Threading.Thread.Sleep(1);
            } while (!isEnd);

            // Project data is updated before TaskEnd, so TaskEnd listeners already see the new
            // values.
            UpDataEcatSlaveData(readtask, readEcatSlave);
            TaskEnd_RaiseEvent(readtask);
            // The server is stopped only when it reports idle, so work queued by another caller
            // keeps it running.
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
        }
        
        /// <summary>
        /// 设置读取从站任务中指令列表
        /// </summary>
        /// <param name="readtask">任务</param>
        /// <param name="ecatSlave">从站</param>
        protected void AddReadInstruction(EcMasterReadSlaveDataTask readtask, EcatSlave ecatSlave)
        {
            // Builds the same instruction set as the all-parameters read: the drive's PnInfo table
            // first, then the custom group as a fallback.
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            // A missing drive, drive info, drive data, PnInfo manager or name table returns with
            // no instructions, and the empty task is still committed.
            if (ecatSlaveDrive == null)
            {
                return;
            }

            SlaveDrive drive = ecatSlaveDrive.GetDrive();
            if (drive == null)
            {
                return;
            }

            DriveInfo theDriveInfo = drive.GetDriveInfo();
            if (theDriveInfo == null)
            {
                return;
            }

            DriveData theDriveData = drive.GetDriveData();
            if (theDriveData == null)
            {
                return;
            }

            PnInfoManager pnInfoMgr = theDriveInfo.PnInfoMgr;
            if (pnInfoMgr == null)
            {
                return;
            }

            PnTextInfo pnNameValue = pnInfoMgr.ThePnNameInfo;
            if (pnNameValue == null)
            {
                return;
            }

            //是否支持自定义组
            bool isSupportCustomGroup = true;
            UserCustomGroup customGroup = null;
            if (theDriveData.IsSupportCustomGroup)
            {
                customGroup = theDriveData.UserCustomGroup;
                if (customGroup == null)
                {
                    isSupportCustomGroup = false;
                }
            }
            else
            {
                isSupportCustomGroup = false;
            }

            // A null Pn list leaves paramSize at 0 and produces an empty task.
            int paramSize = 0;
            ushort[] paramPnItems = theDriveData.GetParamPnItems();
            if (paramPnItems != null)
            {
                paramSize = paramPnItems.Length;
            }
            ushort pnIndex = 0;
            //用于记录参数的服务
            PnInfo pninfo = null;
            EcMasterCommIns inss = null;
            //用于记录自定义组参数的服务
            UserCustomParamter customParam = null;
            for (int i = 0; i < paramSize; i++)
            {
                pnIndex = paramPnItems[i];
                //到drive中找此pn
                pninfo = pnInfoMgr.GetPnInfo(pnIndex);
                // A Pn known to the PnInfo table looks up the project parameter by pninfo.Address;
                // if none exists the Pn is skipped without trying the custom group.
                if (pninfo != null)
                {
                    DriveParamData driveParamData = theDriveData.GetParam(pninfo.Address);
                    if (driveParamData != null)
                    {
                        // The Pn number maps to a CoE object index and subindex, and BufferSize
                        // comes from the project parameter's ByteSize so the reply fits the stored
                        // value.
                        byte subIndex = CoeObjDictManager.ObjSubIndex(pnIndex);
                        UInt16 objIndex = CoeObjDictManager.ObjIndex(pnIndex);
                        inss = new EcMasterCommIns();
                        inss.PnAddr = pnIndex;
                        inss.SlaveIndex = (UInt16)ecatSlave.Index;
                        inss.Index = objIndex;
                        inss.SubIndex = subIndex;
                        inss.Parname = pnNameValue.Get(pnIndex);
                        inss.BufferSize = (int)driveParamData.ByteSize;
                        inss.Result = false;
                        readtask.AddInstruction(inss);
                    }
                }
                else
                {
                    // Only Pn numbers unknown to the PnInfo table fall back to the custom group;
                    // those found in neither add no instruction.
                    if (isSupportCustomGroup)
                    {
                        customParam = customGroup.GetParam(pnIndex);
                        if (customParam != null)
                        {
                            byte subIndex = CoeObjDictManager.ObjSubIndex(pnIndex);
                            UInt16 objIndex = CoeObjDictManager.ObjIndex(pnIndex);


                            inss = new EcMasterCommIns();
                            inss.PnAddr = pnIndex;
                            inss.SlaveIndex = (UInt16)ecatSlave.Index;
                            inss.Index = objIndex;
                            inss.SubIndex = subIndex;
                            inss.Parname = customParam.PnName;
                            inss.BufferSize = (int)customParam.ByteSize;
                            inss.Result = false;
                            readtask.AddInstruction(inss);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 更新从站参数值
        /// </summary>
        /// <param name="readtask">任务</param>
        /// <param name="ecatSlave">从站</param>
        protected void UpDataEcatSlaveData(EcMasterReadSlaveDataTask readtask, EcatSlave ecatSlave)
        {
            // Unlike the all-parameters worker, no ReadResult is recorded and a missing DriveInfo
            // is not checked.
            if (readtask.IsFinish)
            {
                // A non-drive slave or a missing drive or drive data ends silently and leaves the
                // project values unchanged.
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

                DriveData driveData = drive.GetDriveData();
                if (driveData == null)
                {
                    return;
                }

                ushort pnAddr = 0;
                EcMasterCommIns nowInstruction = null;
                int size = readtask.InstructionCount();
                for (int i = 0; i < size; i++)
                {
                    nowInstruction = readtask.GetInstruction(i);
                    if (nowInstruction != null)
                    {
                        pnAddr = nowInstruction.PnAddr;
                        // The lookup here uses the instruction's PnAddr, the Pn number itself; an
                        // instruction with no matching parameter is skipped.
                        DriveParamData dataOneParam = driveData.GetParam(pnAddr);
                        if (dataOneParam != null)
                        {
                            // Now and backup buffers share one array, so the values just read
                            // become the new baseline.
                            dataOneParam.NowBuffer = nowInstruction.Buffer;
                            dataOneParam.BakBuffer = nowInstruction.Buffer;
                        }
                    }
                }
            }
        }
        #endregion 方法
    }
}
