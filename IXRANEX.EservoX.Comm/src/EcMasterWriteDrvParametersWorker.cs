/*
 * Writes the pending edited parameters of one EtherCAT slave drive to the drive as a single task
 * on the shared comm server. DoWork unpacks the worker parameter and brackets the job with
 * start/end events and LogIn/LogOut. DoWriteDriveParameters waits for the server to go idle, runs
 * it, and uses AddWriteInstruction to build one instruction per parameter with a valid set value.
 * It then commits the task and polls until it finishes or times out. UpDataEcatSlaveData copies
 * the accepted values back into the drive data, and GetParameterGroupName labels each instruction
 * with its parameter group.
 */
using System;
using System.Linq;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// 写驱动器参数——后台工作线程处理工作类
    /// </summary>
    public class EcMasterWriteDrvParametersWorker : EcMasterCommWorker
    {
        #region 工作线程处理过程
        /// <summary>
        /// 写驱动器参数——工作线程处理过程
        /// </summary>
        override protected void DoWork()
        {
            // If the worker parameter is of the wrong type or carries no server, the method
            // returns before any event, so listeners see neither WorkStart nor WorkEnd.
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (null == param)
            {
                return;
            }
            // The server is stored on the worker because the write method and the stop checks use
            // it later.
            theCommServer = param.CommServer;
            if (null == theCommServer)
            {
                return;
            }

            // The start event and LogIn come before the write, and LogOut and the end event come
            // after it. Every early return inside DoWriteDriveParameters still reaches this
            // closing pair.
            WorkStart_RaiseEvent();
            LogIn();

            DoWriteDriveParameters(param);

            LogOut();
            WorkEnd_RaiseEvent();
        }
        #endregion

        #region 写驱动器参数的业务逻辑
        /// <summary>
        /// 写驱动器参数－－运行过程
        /// </summary>
        protected void DoWriteDriveParameters(EcMasterCommWorkerParameter param)
        {
            // A non-positive connection id ends the write before the server is touched, although
            // DoWork still raises both work events.
            if (theConnectId <= 0)
            {
                return;
            }
            if (null == param.DataObj)
            {
                return;
            }

            // The data object must be an EcatSlave. Anything else ends the job silently.
            EcatSlave ecatSlave = param.DataObj as EcatSlave;
            if (null == ecatSlave)
            {
                return;
            }

            // Waits without a timeout until the server has stopped, so this write never overlaps a
            // running job.
            do
            {
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            // The task carries the slave as its data object, together with the write instructions
            // added below.
            EcMasterWriteSlaveDataTask writetask = new EcMasterWriteSlaveDataTask();
            writetask.TaskType = EcMasterCommInsType.WriteSlaveData;
            writetask.DataObj = ecatSlave;

            EcMasterCommServerParameter pm = new EcMasterCommServerParameter();
            // Runs the server with a default parameter, with no NIC id set, unlike the batch
            // worker. The write does not verify the drives first.
            theCommServer.Run(pm);
            // Instructions are built after the server is started and before the commit. If no
            // parameter qualifies, the task is still committed with no instructions.
            AddWriteInstruction(writetask, ecatSlave);
            System.Threading.Thread.Sleep(10);
            this.TaskStart_RaiseEvent(writetask);

            //提交任务  
            theCommServer.CommitTask(theConnectId, writetask);

            // Each poll sleeps at least 1 ms, so the 8000 cap means about 8 s or more. On timeout
            // IsFinish stays false and the loop falls through, so UpDataEcatSlaveData changes
            // nothing and every set value stays pending.
            int waitCount = 0;
            bool isFinishWait = false;
            do
            {
                waitCount++;
                // A stop request stops the server and returns. The slave data is not updated and
                // TaskEnd is not raised.
                if (isWaitToStop)
                {
                    theCommServer.Stop();
                    return;
                }
                if (writetask.IsFinish)
                {
                    isFinishWait = true;
                }
                //等8秒
                if (waitCount == 8000)
                {
                    isFinishWait = true;
                }
                System.Threading.Thread.Sleep(1);
            } while (false == isFinishWait);

            // The drive data is updated before TaskEnd is raised, so listeners already see the
            // accepted values.
            this.UpDataEcatSlaveData(writetask, ecatSlave);

            this.TaskEnd_RaiseEvent(writetask);

            // The server is stopped only when it reports idle. Otherwise it is left running.
            if (theCommServer.IsIdle)
            {
                //启动失败停止所有
                theCommServer.Stop();
            }
        }

        //##########根据数据对象添加指令############
        protected void AddWriteInstruction(EcMasterWriteSlaveDataTask writetask, EcatSlave ecatSlave)
        {
            // Each missing link in the slave, drive, info, feature, editor config, PN manager and
            // name table chain returns without adding anything, which leaves the task empty.
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (null == ecatSlaveDrive)
            {
                return;
            }
            SlaveDrive theSlaveDrive = ecatSlaveDrive.GetDrive();
            if (null == theSlaveDrive)
            {
                return;
            }
            DriveData driveData = theSlaveDrive.GetDriveData();
            if (null == driveData)
            {
                return;
            }
            DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();
            if (null == theDriveInfo)
            {
                return;
            }
            DriveFeature drvFeature = theDriveInfo.DrvFeature;
            if (null == drvFeature)
            {
                return;
            }
            ParameterEditorConfig paramEditorCfg = drvFeature.ParamEditorCfg;
            if (null == paramEditorCfg)
            {
                return;
            }
            PnInfoManager pnInfoMgr = theDriveInfo.PnInfoMgr;
            if (null == pnInfoMgr)
            {
                return;
            }
            PnTextInfo pnTextInfo = pnInfoMgr.ThePnNameInfo;
            if (null == pnTextInfo)
            {
                return;
            }

            //是否支持自定义组
            bool isSupportCustomGroup = true;
            UserCustomGroup customGroup = null;
            // The custom group is used only when the drive supports custom groups and the group
            // object exists.
            if (driveData.IsSupportCustomGroup)
            {
                customGroup = driveData.UserCustomGroup;
                if (null == customGroup)
                {
                    isSupportCustomGroup = false;//无自定义组
                }
            }
            else 
            {
                isSupportCustomGroup = false;//不支持自定义组
            }

            //按照PN地址读取驱动器数据
            int pnItemLen = 0;
            // A null PN list gives a length of zero, so the loop below does not run.
            ushort[] pnParLst = driveData.GetParamPnItems();
            if (null != pnParLst)
            {
                pnItemLen = pnParLst.Length;
            }

            string paramName = "";
            string paramGroupName = "";
            uint effectiveTime = 0;
            ushort pnAddr = 0;

            PnInfo pnInfo = null;
            EcMasterCommIns ins = null;
            UserCustomParamter customParam = null;
            DriveParamData driveParam = null;

            for (int i = 0; i < pnItemLen; i++)
            {
                pnAddr = pnParLst[i];

                // Parameters in the product table take their name, group and effective time from
                // it. Other addresses fall back to the custom group or are skipped. Every path
                // that reaches the instruction code sets all three values, so none carries over
                // from an earlier address. Unlike the batch writer, no EnableBatchDownload filter
                // applies.
                pnInfo = pnInfoMgr.GetPnInfo(pnAddr);
                if (null != pnInfo)
                {
                    paramName = pnTextInfo.Get(pnAddr);
                    paramGroupName = GetParameterGroupName(pnInfoMgr, paramEditorCfg, pnAddr);
                    effectiveTime = pnInfo.EffectiveTime;
                }
                else
                {
                    if (isSupportCustomGroup)
                    {
                        customParam = customGroup.GetParam(pnAddr);
                        if (null != customParam)
                        {
                            paramName = customParam.PnName;
                            paramGroupName = customGroup.Name;
                            effectiveTime = customParam.EffectiveTime;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }

                driveParam = driveData.GetParam(pnAddr);
                // Only parameters with a pending edit (SetIsValid) are sent. Their SetBuffer holds
                // the edited value.
                if ((null != driveParam) && (driveParam.SetIsValid))
                {
                    // The CoE object index and subindex are both derived from the PN address.
                    byte subIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
                    ushort index = CoeObjDictManager.ObjIndex(pnAddr);

                    ins = new EcMasterCommIns();
                    ins.PnAddr = pnAddr;
                    ins.SlaveIndex = (ushort)ecatSlave.Index;
                    ins.Index = index;             //索引
                    ins.SubIndex = subIndex;           //子索引
                    ins.Parname = paramName;
                    ins.Buffer = driveParam.SetBuffer;//写入数据
                    ins.BufferSize = (int)driveParam.ByteSize;           //字节数
                    ins.PnAddr = pnAddr;
                    ins.PnGroup = paramGroupName;
                    ins.IsCustom = driveParam.IsCustom;
                    ins.EffectiveTime = effectiveTime;
                    // Read-back is requested so that the drive's accepted value can replace the
                    // local buffers afterwards.
                    ins.ReadBack = true;
                    // The type codes 0x0A, 0x0B, 0x14, 0x15 and 0x1E map to 0, 1, 2, 3 and 4 in
                    // that order. Any other code leaves DataType at its default.
                    if (driveParam.DataType == 0x0000000A)
                    {
                        ins.DataType = 0;
                    }
                    else if (driveParam.DataType == 0x0000000B)
                    {
                        ins.DataType = 1;
                    }
                    else if (driveParam.DataType == 0x00000014)
                    {
                        ins.DataType = 2;
                    }
                    else if (driveParam.DataType == 0x00000015)
                    {
                        ins.DataType = 3;
                    }
                    else if (driveParam.DataType == 0x0000001E)
                    {
                        ins.DataType = 4;
                    }

                    // Result starts false. After the write, UpDataEcatSlaveData applies only the
                    // instructions whose Result has become true.
                    ins.Result = false;
                    writetask.AddInstruction(ins);

                }

            }
        }

        /// <summary>
        /// Applies the results only for instructions whose Result is true, so failed parameters
        /// keep their pending set value for a retry.
        /// </summary>
        protected void UpDataEcatSlaveData(EcMasterWriteSlaveDataTask writetask, EcatSlave ecatSlave)
        {
            // An unfinished task, which includes a timeout, updates nothing.
            if (writetask.IsFinish)
            {
                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (null == ecatSlaveDrive)
                {
                    return;
                }
                SlaveDrive theSlaveDrive = ecatSlaveDrive.GetDrive();
                if (null == theSlaveDrive)
                {
                    return;
                }
                DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();
                if (null == theDriveInfo)
                {
                    return;
                }
                if (null == theDriveInfo.PnInfoMgr)
                {
                    return;
                }

                DriveData driveData = theSlaveDrive.GetDriveData();
                if (null == driveData)
                {
                    return;
                }
                
                ushort pnAddr = 0;
                EcMasterCommIns ins = null;
                // The instruction count is read once, before the loop starts.
                for (int index = writetask.InstructionCount(), i = 0; i < index; i++)
                {
                    ins = writetask.GetInstruction(i);
                    if (null != ins)
                    {
                        pnAddr = ins.PnAddr;
                        DriveParamData driveParam = driveData.GetParam(pnAddr);
                        if ((null != driveParam) && (ins.Result))
                        { 
                            // A zero BufferSize means no data was read back, so the value that was
                            // sent is stored as both the current and backup value.
                            if (ins.BufferSize == 0)
                            {
                                driveParam.NowBuffer = driveParam.SetBuffer;
                                driveParam.BakBuffer = driveParam.SetBuffer;
                            }
                            else 
                            {
                                // A non-zero BufferSize means the instruction's buffer holds the
                                // read-back value, and that value becomes both the current and the
                                // backup value.
                                driveParam.NowBuffer = ins.Buffer;
                                driveParam.BakBuffer = ins.Buffer;
                            }
                            // Clears the pending edit and resets the set buffer to zeros of the
                            // parameter's size.
                            driveParam.SetIsValid = false;
                            // For example, a 4-byte parameter gets a new 4-byte zero buffer, and
                            // SetIsValid false keeps it out of the next write.
                            driveParam.SetBuffer = new byte[driveParam.ByteSize];
                        }
                    }
                }
            }
        }
        #endregion

        #region 取得参数分组名字
        /// <summary>
        /// Groups are scanned in editor order, and the first group whose closed PN range lists the
        /// address wins. For example, start 0x200 with count 16 covers 0x200..0x20F.
        /// </summary>
        protected string GetParameterGroupName(PnInfoManager pnInfoMgr, ParameterEditorConfig paramEditorCfg, ushort pnAddr)
        {
            int groupCount = paramEditorCfg.GetParamGroupCount();
            for (int groupIndex = 0; groupIndex < groupCount; groupIndex++)
            {
                ParameterGroup paramGroup = paramEditorCfg.GetParamGroupByIndex(groupIndex);
                if (null != paramGroup)
                {
                    // The group range is closed at both ends, so the end address is start + count
                    // - 1. The cast wraps if the sum exceeds 65535.
                    ushort endPnAddr = (ushort)(paramGroup.StartPnAddress + paramGroup.MaxPnCount - 1);// getPnAddressList(start, end)是参数的地址区间是闭区间，所以要-1
                    ushort[] pnLst = pnInfoMgr.GetPnAddressList(paramGroup.StartPnAddress, endPnAddr);
                    if ((null != pnLst) && pnLst.Contains(pnAddr))
                    {
                        return paramGroup.Name;
                    }
                }
            }
            // When no group lists the address, the instruction is given an empty group name.
            return "";
        }
        #endregion
    }
}
