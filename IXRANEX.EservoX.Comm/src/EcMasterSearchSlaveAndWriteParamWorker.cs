/*
 * Scans one EtherCAT slave drive, checks its identity data against the drive configured in the
 * project, and when every check passes writes each parameter that holds a pending set value.
 * DoWork brackets the job with LogIn/LogOut and start/end events. DoSearchSlaveAndWriteParam
 * commits and polls the identify task, and UpDataEcatSlaveSystemData runs the ordered checks and
 * then WriteAllParam. That method fills a write task through AddWriteInstruction, with group names
 * from GetParameterGroupName, polls it and lets UpDataEcatSlaveData commit confirmed values. State
 * travels through task flags and the inherited theCommServer, theConnectId and isWaitToStop
 * fields.
 */
using System;
using System.Linq;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// All waits poll with Thread.Sleep(1) and return as soon as the inherited isWaitToStop flag is
    /// set.
    /// </summary>
    public class EcMasterSearchSlaveAndWriteParamWorker : EcMasterCommWorker
    {
        #region Task Worker Do Work
        /// <summary>
        /// Returns without any event when the parameter is not an EcMasterCommWorkerParameter or
        /// has no comm server. Otherwise LogOut and WorkEnd follow the search however early it
        /// returns.
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter theParam = theWorkerParam as EcMasterCommWorkerParameter;
            if (theParam == null)
            {
                return;
            }

            theCommServer = theParam.CommServer;
            if (theCommServer == null)
            {
                return;
            }

            WorkStart_RaiseEvent();

            LogIn();

            DoSearchSlaveAndWriteParam(theParam);

            LogOut();

            WorkEnd_RaiseEvent();
        }
        #endregion

        #region Worker Complex
        #region Do Search Slave and WirteParam
        /// <summary>
        /// Requires a positive theConnectId and an EcatSlave as DataObj whose project network has a
        /// master. Any missing link ends the job with no task committed.
        /// </summary>
        protected void DoSearchSlaveAndWriteParam(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0)
            {
                return;
            }
            if (param.DataObj == null)
            {
                return;
            }

            EcatSlave ecatSlave = param.DataObj as EcatSlave;
            if (ecatSlave == null)
            {
                return;
            }

            EcatNetworkProject netProj = ProjectManager.GetEcatNetworkProject();
            if (netProj == null)
            {
                return;
            }

            EcatNetwork net = netProj.GetEcatNetwork();
            if (net == null)
            {
                return;
            }

            IXRANEX.EservoX.Data.EcatMaster master = net.GetMaster();
            if (master == null)
            {
                return;
            }

            // Waits for the server to stop running so that the Run below uses this master's NIC. A
            // stop request returns before anything is committed.
            do
            {
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            #region 扫描从站
            // The NIC id is kept on the task because WriteAllParam reads it from NicId to run the
            // write on the same card.
            EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
            discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
            discReadIdDataTask.SlaveIndex = (ushort)ecatSlave.Index;
            discReadIdDataTask.DataObj = ecatSlave;
            discReadIdDataTask.NicId = master.GetAttachedNic().Id;
            discReadIdDataTask.IsOtherTask = true;
          
            EcMasterCommServerParameter p = new EcMasterCommServerParameter();
            p.Nicid = master.GetAttachedNic().Id;
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(p);
            }
            TaskStart_RaiseEvent(discReadIdDataTask);
            theCommServer.CommitTask(theConnectId, discReadIdDataTask);

            #region Check Task
            // The loop ends when the scan finishes, the slave is absent, the slave is not in
            // PREOP, or after 9500 polls, at least about 9.5 s. Ending here does not mean success;
            // that is judged from the task flags afterwards.
            int icount = 0;
            bool isallok = false;
            do
            {
                //处理状态，到各终止条件终止循环
                icount++;

                if (isWaitToStop)
                {
                    return;
                }
                else if (discReadIdDataTask.IsFinish || !discReadIdDataTask.IsHaveThis || !discReadIdDataTask.IsPREOP)
                {
                    isallok = true;
                }
                else if (icount == 9500)
                {
                    isallok = true;
                }

                System.Threading.Thread.Sleep(1);
            } while (!isallok);
            #endregion

            #region UpDataEcatSlaveSystemData扫描完成
            // Acts only when IsFinish is set. Since WriteAllParam runs inside it, the whole
            // parameter write finishes before the code below runs.
            UpDataEcatSlaveSystemData(discReadIdDataTask, ecatSlave);
            
            #region 扫描结果不可用,设置当前状态为无效并设置这里的退停止标志
            // Any failed check, timeout or absent slave drops the connection. The server is
            // stopped afterwards only if it reports idle.
            if (!discReadIdDataTask.IsAllOk)
            {
                theCommServer.DisConnect();
            }
            #endregion
            #endregion

            TaskEnd_RaiseEvent(discReadIdDataTask);
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
            #endregion
        }

        /// <summary>
        /// Checks run in a fixed order: slave count, known drive, station address, model, rated
        /// current, rated voltage. Each sets its flag true and flips it false on mismatch before
        /// returning, so later flags stay untouched. Only a full pass sets IsAllOk, stores the
        /// scanned system data and starts the write.
        /// </summary>
        protected void UpDataEcatSlaveSystemData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {
            if (discReadIdDataTask.IsFinish)
            {
                #region 判断扫描是否失败,如失败直接返回
                // Zero slaves found in a finished scan sets IsHaveSlave false and nothing else.
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
                    discReadIdDataTask.IsHaveSlave = false;
                    return;
                }
                #endregion

                #region 检验部分１
                // Slaves that are not drives, or lack drive info, ID data or drive data, return
                // with IsAllOk unset, which leads the caller to disconnect.
                EcatSlaveDrive sd = ecatSlave as EcatSlaveDrive;
                if (sd == null)
                {
                    return;
                }

                SlaveDrive drive = sd.GetDrive();
                if (drive == null)
                {
                    return;
                }

                IXRANEX.ProductInfo.Drive.DriveInfo proInfo = drive.GetDriveInfo();
                if (proInfo == null)
                {
                    return;
                }

                DriveIdData driveIdData = drive.GetDriveIdData();
                if (driveIdData == null)
                {
                    return;
                }

                DriveData driveData = drive.GetDriveData();
                if (driveData == null)
                {
                    return;
                }
                #endregion

                // The temporary DriveIdData exposes the scanned Pn values. The UInt16 values at
                // byte offsets 18 and 20 become the scanned rated current and voltage strings.
                DriveIdData tempDriveIdData = new DriveIdData();
                tempDriveIdData.Buffer = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).theSystemData;
                ushort slaveaddr = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).SlaveAddr;
                string ratedcurrent = BitConverter.ToUInt16(tempDriveIdData.Buffer, 18).ToString();
                string ratedvoltage = BitConverter.ToUInt16(tempDriveIdData.Buffer, 20).ToString();

                #region 检验是否为有效伺服驱动
                // An unknown combination of the five scanned Pn values yields null and sets
                // EcIdentify false.
                IXRANEX.ProductInfo.Drive.DriveInfo tmpProInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(
                    tempDriveIdData.Pn1327, tempDriveIdData.Pn1330, tempDriveIdData.Pn1333, tempDriveIdData.Pn1334, tempDriveIdData.Pn1335);
                if (tmpProInfo == null)
                {
                    discReadIdDataTask.EcIdentify = false;
                    return;
                }
                else
                {
                    discReadIdDataTask.EcIdentify = true;
                }
                #endregion

                #region 检验Slave地址是否一致
                discReadIdDataTask.IsAddr = true;
                if (ecatSlave.SlaveAddr != slaveaddr)
                {
                    discReadIdDataTask.IsAddr = false;
                    return;
                }
                #endregion

                #region 检验型号
                discReadIdDataTask.IsModel = true;
                // The scanned product info must be the configured one under !=; otherwise
                // EtherCATModel receives the scanned VisibleModel.
                if (proInfo != tmpProInfo)
                {
                    discReadIdDataTask.EtherCATModel = tmpProInfo.VisibleModel;
                    discReadIdDataTask.IsModel = false;
                    return;
                }
                #endregion

                #region 检验电流容量
                discReadIdDataTask.IsCurrent = true;
                // A stored rated current of 0 accepts any scanned value; a non-zero one must match
                // exactly. For example, 200 against 400 sets IsCurrent false. Voltage below uses
                // offset 20 in the same way.
                string rated = BitConverter.ToUInt16(driveIdData.Buffer, 18).ToString();
                if (rated != "0")
                {
                    if (!rated.Equals(ratedcurrent))
                    {
                        discReadIdDataTask.IsCurrent = false;
                        return;
                    }
                }
                #endregion

                #region 检验电压容量
                discReadIdDataTask.IsVoltage = true;
                rated = BitConverter.ToUInt16(driveIdData.Buffer, 20).ToString();
                if (rated != "0")
                {
                    if (!rated.Equals(ratedvoltage))
                    {
                        discReadIdDataTask.IsVoltage = false;
                        return;
                    }
                }
                #endregion

                discReadIdDataTask.IsAllOk = true;
                #region 系统数据放值
                // The scanned system data replace the project's copy only after all checks pass,
                // just before the parameters are written.
                driveIdData.Buffer = discReadIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;
                #endregion

                WriteAllParam(discReadIdDataTask);

            }
        }

        /// <summary>
        /// Builds and commits one write task for the slave and waits up to 4500 polls for IsFinish.
        /// Buffers are updated only if the task finished; a stop request returns without the end
        /// event.
        /// </summary>
        protected void WriteAllParam(EcMasterDiscReadDrvIdDataTask discReadIdDataTask)
        {
            EcatSlave ecatSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (ecatSlave == null)
            {
                return;
            }

            EcMasterDiscWriteSlaveDataTask discWriteTask = new EcMasterDiscWriteSlaveDataTask();
            discWriteTask.TaskType = EcMasterCommInsType.DiscWriteSlaveData;
            discWriteTask.SlaveIndex = (ushort)ecatSlave.Index;
            discWriteTask.DataObj = ecatSlave;

            EcMasterCommServerParameter p = new EcMasterCommServerParameter();
            p.Nicid = discReadIdDataTask.NicId;
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(p);
            }
            // Instructions are added before TaskStart is raised, so listeners receive a task that
            // already lists every parameter to write.
            AddWriteInstruction(discWriteTask, ecatSlave);

            TaskStart_RaiseEvent(discWriteTask);
            theCommServer.CommitTask(theConnectId, discWriteTask);

            #region 等待参数写入任务完成
            int icount = 0;
            bool isfinish = false;
            do
            {
                //处理状态，到各终止条件终止循环
                icount++;

                if (isWaitToStop)
                {
                    return;
                }
                else if (icount == 4500)//如果等待次数超时，主动退出
                {
                    isfinish = true;
                }
                else if (discWriteTask.IsFinish)
                {
                    isfinish = true;
                }

                System.Threading.Thread.Sleep(1);
            } while (!isfinish);
            #endregion

            #region 写入完成，更新参数数据
            UpDataEcatSlaveData(discWriteTask, ecatSlave);
            #endregion
            TaskEnd_RaiseEvent(discWriteTask);
        }

        /// <summary>
        /// Builds one write instruction for each listed address that has a pending set value
        /// (SetIsValid). The name and group come from the product's Pn tables when the address is
        /// known there, or else from the user custom group. Addresses found in neither are skipped
        /// before the parameter lookup.
        /// </summary>
        protected void AddWriteInstruction(EcMasterDiscWriteSlaveDataTask discWritetask, EcatSlave ecatSlave)
        {
            #region 检验部分１
            EcatSlaveDrive sd = ecatSlave as EcatSlaveDrive;
            if (sd == null)
            {
                return;
            }

            SlaveDrive drive = sd.GetDrive();
            if (drive == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.DriveInfo proInfo = drive.GetDriveInfo();
            if (proInfo == null)
            {
                return;
            }

            DriveFeature drvFeature = proInfo.DrvFeature;
            if (drvFeature == null)
            {
                return;
            }
            ParameterEditorConfig paramEditorCfg = drvFeature.ParamEditorCfg;
            if (paramEditorCfg == null)
            {
                return;
            }

            DriveData driveData = drive.GetDriveData();
            if (driveData == null)
            {
                return;
            }

            PnInfoManager pnMgr = proInfo.PnInfoMgr;
            if (pnMgr == null)
            {
                return;
            }

            PnTextInfo pnText = pnMgr.ThePnNameInfo;
            if (pnText == null)
            {
                return;
            }
            #endregion

            #region 参数名称和组信息
            // Custom-group fallback is enabled only when the drive supports custom groups and a
            // UserCustomGroup exists, so cusGroup is never null where it is used.
            bool issupportcus = true;
            UserCustomGroup cusGroup = null;
            if (driveData.IsSupportCustomGroup)
            {
                cusGroup = driveData.UserCustomGroup;
                if (cusGroup == null)
                {
                    issupportcus = false;
                }
            }
            else
            {
                issupportcus = false;
            }
            #endregion

            #region 定制组个数
            // With no item list, theCount stays 0 and the task gets no instructions.
            int theCount = 0;
            ushort[] pnitems = driveData.GetParamPnItems();
            if (pnitems != null)
            {
                theCount = pnitems.Length;
            }
            #endregion

            #region 添加多个写入指令
            string paraname = "";
            string parGroupName = "";
            ushort paraddr = 0;
            PnInfo pninfo;
            EcMasterCommIns ins = null;
            UserCustomParamter cusParam = null;
            DriveParamData driveParamData = null;
            for (int i = 0; i < theCount; i++)
            {
                paraddr = pnitems[i];
                // paraname and parGroupName are set in every branch that reaches the lookup below,
                // so values from an earlier iteration never leak into a skipped address.
                pninfo = pnMgr.GetPnInfo(paraddr);
                if (pninfo != null)
                {
                    paraname = pnText.Get(paraddr);
                    parGroupName = GetParameterGroupName(pnMgr, paramEditorCfg, paraddr);
                }
                else
                {
                    if (issupportcus)
                    {
                        cusParam = cusGroup.GetParam(paraddr);
                        if (cusParam != null)
                        {
                            paraname = cusParam.PnName;
                            parGroupName = cusGroup.Name;
                        }
                        else continue;
                    }
                    else continue;
                }

                driveParamData = driveData.GetParam(paraddr);
                // Only parameters with a pending set value are written; the rest of the list is
                // ignored.
                if (driveParamData != null && driveParamData.SetIsValid)
                {
                    byte subindex = CoeObjDictManager.ObjSubIndex(paraddr);
                    ushort index = CoeObjDictManager.ObjIndex(paraddr);

                    ins = new EcMasterCommIns();
                    ins.PnAddr = paraddr;
                    ins.SlaveIndex = (ushort)ecatSlave.Index;
                    ins.Index = index;
                    ins.SubIndex = subindex;
                    ins.Parname = paraname;
                    // The pending SetBuffer is the payload. ReadBack is set to true on every write
                    // instruction.
                    ins.Buffer = driveParamData.SetBuffer;
                    ins.BufferSize = (int)driveParamData.ByteSize;
                    ins.PnAddr = paraddr;
                    ins.PnGroup = parGroupName;
                    ins.ReadBack = true;
                    // Project type codes map to CoE types as follows: 10 to UINT8, 11 to UINT16,
                    // 20 to UINT32, 21 to INT32 and 30 to VISIBLE_STRING. Any other code leaves
                    // DataType at the value a new instruction starts with.
                    if (driveParamData.DataType == 10)
                    {
                        ins.DataType = (ushort)EcatObjectDataTypeFlags.UINT8;
                    }
                    else if (driveParamData.DataType == 11)
                    {
                        ins.DataType = (ushort)EcatObjectDataTypeFlags.UINT16;
                    }
                    else if (driveParamData.DataType == 20)
                    {
                        ins.DataType = (ushort)EcatObjectDataTypeFlags.UINT32;
                    }
                    else if (driveParamData.DataType == 21)
                    {
                        ins.DataType = (ushort)EcatObjectDataTypeFlags.INT32;
                    }
                    else if (driveParamData.DataType == 30)
                    {
                        ins.DataType = (ushort)EcatObjectDataTypeFlags.VISIBLE_STRING;
                    }
                    ins.Result = false;

                    discWritetask.AddInstruction(ins);
                }
            }
            #endregion
        }

        #region UpDataEcatSlaveData_扫描写入所有参数
        /// <summary>
        /// Commits each write the server marked successful (Result true) into the parameter found
        /// by PnAddr. Writes that failed keep SetIsValid and SetBuffer, so the next
        /// AddWriteInstruction includes them again. Nothing changes unless the task finished.
        /// </summary>
        protected void UpDataEcatSlaveData(EcMasterDiscWriteSlaveDataTask discWriteTask, EcatSlave ecatSlave)
        {
            if (discWriteTask.IsFinish)
            {
                #region 检验部分１
                EcatSlaveDrive sd = ecatSlave as EcatSlaveDrive;
                if (sd == null)
                {
                    return;
                }

                SlaveDrive drive = sd.GetDrive();
                if (drive == null)
                {
                    return;
                }

                IXRANEX.ProductInfo.Drive.DriveInfo proInfo = drive.GetDriveInfo();
                if (proInfo == null)
                {
                    return;
                }

                if (proInfo.PnInfoMgr == null)
                {
                    return;
                }

                DriveData driveData = drive.GetDriveData();
                if (driveData == null)
                {
                    return;
                }
                #endregion

                #region  更新参数数据
                ushort paraddr = 0;
                EcMasterCommIns ins = null;
                int theCount = discWriteTask.InstructionCount();
                DriveParamData driveParamData = null;
                for (int i = 0; i < theCount; i++)
                {
                    ins = discWriteTask.GetInstruction(i);
                    if (ins != null)
                    {
                        paraddr = ins.PnAddr;
                        driveParamData = driveData.GetParam(paraddr);
                        if (driveParamData != null && ins.Result)
                        {
                            // When the instruction reports BufferSize 0, the value sent from
                            // SetBuffer is stored. Otherwise the instruction's Buffer is used for
                            // both the current and backup values.
                            if (ins.BufferSize == 0)
                            {
                                driveParamData.NowBuffer = driveParamData.SetBuffer;
                                driveParamData.BakBuffer = driveParamData.SetBuffer;
                            }
                            else
                            {
                                driveParamData.NowBuffer = ins.Buffer;
                                driveParamData.BakBuffer = ins.Buffer;
                            }
                            // Clears the pending write and replaces SetBuffer with a new
                            // zero-filled array of ByteSize bytes.
                            driveParamData.SetIsValid = false;
                            driveParamData.SetBuffer = new byte[driveParamData.ByteSize];
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #endregion

        #region 获取指定参数所属的组名称
        /// <summary>
        /// Returns the name of the first editor group whose address range holds pnAddr. The range
        /// runs from StartPnAddress to StartPnAddress + MaxPnCount - 1, intersected with the
        /// addresses the Pn manager knows. For example, start 200 with MaxPnCount 50 covers 200 to
        /// 249. The end is computed in ushort, so it wraps past 65535, and MaxPnCount 0 gives an
        /// end one below the start.
        /// </summary>
        protected string GetParameterGroupName(PnInfoManager pnInfoMgr, ParameterEditorConfig paramEditorCfg, ushort pnAddr)
        {
            int ipgrpcount = paramEditorCfg.GetParamGroupCount();
            for (int i = 0; i < ipgrpcount; i++)
            {
                ParameterGroup grp = paramEditorCfg.GetParamGroupByIndex(i);
                if (grp != null)
                {
                    ushort head = grp.StartPnAddress;
                    ushort tail = (ushort)(grp.StartPnAddress + grp.MaxPnCount - 1);
                    ushort[] ipnList = pnInfoMgr.GetPnAddressList(head, tail);
                    if (ipnList != null && ipnList.Contains(pnAddr))
                    {
                        return grp.Name;
                    }
                }
            }
            // An address in no group yields an empty group name.
            return "";
        }
        #endregion
        #endregion
    }
}
