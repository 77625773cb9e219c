/*
 * Scans one EtherCAT slave drive on the master's network card and checks the identity data it
 * returns against the drive configured in the project. When every check passes, it reads all of
 * the drive's parameters back into the project. DoWork wraps the job in LogIn/LogOut and start/end
 * events and calls DoSearchSlaveAndReadParam, which commits an identify task and polls it.
 * UpDataEcatSlaveSystemData then runs the checks in order and, on success, calls ReadAllParam,
 * which builds read instructions through AddReadInstruction, polls the read task and stores
 * results through UpDataEcatSlaveData. Progress is shared through the task objects' flags and the
 * inherited theCommServer, theConnectId and isWaitToStop fields.
 */
using System;
using System.Threading;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// Every wait in this class polls with Thread.Sleep(1) and checks the inherited isWaitToStop
    /// flag, so a stop request ends the job at the next poll.
    /// </summary>
    public class EcMasterSearchSlaveAndReadParamWorker : EcMasterCommWorker
    {
        #region Task Worker Do Work
        /// <summary>
        /// Returns without raising any event when the parameter is not an
        /// EcMasterCommWorkerParameter or carries no comm server. Otherwise WorkStart and WorkEnd
        /// bracket the job, and LogOut runs even when the search gives up early, because every
        /// early return in DoSearchSlaveAndReadParam comes back here.
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter theParam = theWorkerParam as EcMasterCommWorkerParameter;
            if (theParam == null)
            {
                return;
            }

            // Every later method in this class talks to the server through this inherited field,
            // so it is set before LogIn and the search.
            theCommServer = theParam.CommServer;
            if (theCommServer == null)
            {
                return;
            }

            WorkStart_RaiseEvent();

            LogIn();

            DoSearchSlaveAndReadParam(theParam);

            LogOut();

            WorkEnd_RaiseEvent();
        }
        #endregion

        #region Worker Complex
        #region Do Search Slave and Read Param
        /// <summary>
        /// Needs a positive theConnectId, which every CommitTask below uses, and an EcatSlave as
        /// DataObj whose project network has a master. Any missing link ends the job silently, with
        /// no task started.
        /// </summary>
        protected void DoSearchSlaveAndReadParam(EcMasterCommWorkerParameter param)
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

            // Waits until the server is no longer running, so the Run below starts it on this
            // master's NIC. Being do-while, it sleeps at least once, and a stop request returns
            // here before any task is committed.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            #region 扫描从站
            // The NIC id is stored on the task as well, because ReadAllParam later takes it from
            // the task's NicId to restart the server on the same card.
            EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
            discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
            discReadIdDataTask.SlaveIndex = (ushort)ecatSlave.Index;
            discReadIdDataTask.DataObj = ecatSlave;
            discReadIdDataTask.NicId = master.GetAttachedNic().Id;
            discReadIdDataTask.IsOtherTask = true;

            EcMasterCommServerParameter p = new EcMasterCommServerParameter();
            p.Nicid = master.GetAttachedNic().Id;
            // If the server is running again by now, it is reused as it is instead of being
            // started with this NIC.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(p);
            }
            TaskStart_RaiseEvent(discReadIdDataTask);
            theCommServer.CommitTask(theConnectId, discReadIdDataTask);

            #region Check Task
            // isallok only means "stop polling", not success. The loop also ends when the slave is
            // absent (IsHaveThis false), is not in PREOP, or after 7500 polls, which is at least
            // about 7.5 s since each poll sleeps at least 1 ms. Success is judged afterwards from
            // the task flags.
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
                else if (icount == 7500)
                {
                    isallok = true;
                }

                Thread.Sleep(1);
            } while (!isallok);
            #endregion

            #region UpDataEcatSlaveSystemData扫描完成
            // Does nothing unless IsFinish is set. After a timeout, or with an absent or non-PREOP
            // slave, no check flag is written here and IsAllOk keeps the value the task had.
            UpDataEcatSlaveSystemData(discReadIdDataTask, ecatSlave);

            #region 扫描结果不可用,设置当前状态为无效并设置这里的退停止标志
            // A failed check, a timeout or a missing slave drops the connection. The server is
            // then stopped below only if it reports idle.
            if (!discReadIdDataTask.IsAllOk)
            {
                theCommServer.DisConnect();
            }
            #endregion
            #endregion

            // Raised for both outcomes. When the checks passed, it comes after the parameter read,
            // because ReadAllParam runs synchronously inside UpDataEcatSlaveSystemData.
            TaskEnd_RaiseEvent(discReadIdDataTask);
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
            #endregion

            } 
        /// <summary>
        /// Compares the scanned identify data with the project's configured drive in a fixed order
        /// and stops at the first mismatch. Each step sets its flag to true first, so flags after
        /// the failing step are left untouched. IsAllOk is set only when all steps pass, and only
        /// then are the scanned system data stored and the parameters read.
        /// </summary>
        protected void UpDataEcatSlaveSystemData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {
            if (discReadIdDataTask.IsFinish)
            {
                #region 判断扫描是否失败,如失败直接返回
                // A finished scan that found zero slaves marks IsHaveSlave false and writes no
                // other flag.
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
                    discReadIdDataTask.IsHaveSlave = false;
                    return;
                }
                #endregion

                #region 检验部分１
                // The checks apply only to drive slaves that have drive info, ID data and drive
                // data. If any of these is missing, the method returns with IsAllOk unset, which
                // makes the caller disconnect.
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

                // The scanned system data are wrapped in a temporary DriveIdData so that its Pn
                // properties can be read. The UInt16 values at byte offsets 18 and 20 are taken as
                // rated current and voltage and turned into strings for comparison.
                DriveIdData tempDriveIdData = new DriveIdData();
                tempDriveIdData.Buffer = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).theSystemData;
                ushort slaveaddr = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).SlaveAddr;
                string ratedcurrent = BitConverter.ToUInt16(tempDriveIdData.Buffer, 18).ToString();
                string ratedvoltage = BitConverter.ToUInt16(tempDriveIdData.Buffer, 20).ToString();

                #region 检验是否为有效伺服驱动
                // The product info is looked up from five scanned Pn values. A null result means
                // no known drive matches, so EcIdentify is set false and nothing else is checked.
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
                // The station address reported by the scan must equal the SlaveAddr configured in
                // the project.
                if (ecatSlave.SlaveAddr != slaveaddr)
                {
                    discReadIdDataTask.IsAddr = false;
                    return;
                }
                #endregion

                #region 检验型号
                discReadIdDataTask.IsModel = true;
                // Compares the product info found from the scan with the configured one using !=.
                // On a mismatch, the scanned VisibleModel is recorded in EtherCATModel before
                // returning.
                if (proInfo != tmpProInfo)
                {
                    discReadIdDataTask.EtherCATModel = tmpProInfo.VisibleModel;
                    discReadIdDataTask.IsModel = false;
                    return;
                }
                #endregion

                #region 检验电流容量
                discReadIdDataTask.IsCurrent = true;
                // A rated value of 0 in the project's ID data skips the check. Example: project 0
                // with scan 400 passes; project 200 with scan 200 passes; project 200 with scan
                // 400 sets IsCurrent false and returns. The voltage check below follows the same
                // rule at offset 20.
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
                // The project's system data are replaced with the scanned buffer only after every
                // check has passed. The parameters are then read on the same connection.
                driveIdData.Buffer = discReadIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;
                #endregion

                ReadAllParam(discReadIdDataTask);

            }
        }

        /// <summary>
        /// Commits a read task for the slave's parameter list and waits for it. Results are applied
        /// only when the task reports IsFinish, so a timeout after 4500 polls leaves the project
        /// data unchanged. A stop request returns before the end event.
        /// </summary>
        protected void ReadAllParam(EcMasterDiscReadDrvIdDataTask discReadIdDataTask)
        {
            EcatSlave ecatSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (ecatSlave == null)
            {
                return;
            }

            EcMasterDiscReadSlaveDataTask discReadTask = new EcMasterDiscReadSlaveDataTask();
            discReadTask.TaskType = EcMasterCommInsType.DiscReadSlaveData;
            discReadTask.SlaveIndex = (ushort)ecatSlave.Index;
            discReadTask.DataObj = ecatSlave;

            EcMasterCommServerParameter p = new EcMasterCommServerParameter();
            p.Nicid = discReadIdDataTask.NicId;
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(p);
            }

            // Instructions are added before CommitTask. If AddReadInstruction finds nothing to
            // read, the task is still committed with no instructions.
            AddReadInstruction(discReadTask, ecatSlave);
            theCommServer.CommitTask(theConnectId, discReadTask);

            #region 等待参数读取任务完成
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
                else if (discReadTask.IsFinish)
                {
                    isfinish = true;
                }

                Thread.Sleep(1);
            } while (!isfinish);
            #endregion

            #region 读取完成，更新参数数据
            UpDataEcatSlaveData(discReadTask, ecatSlave);
            #endregion
            TaskEnd_RaiseEvent(discReadTask);
        }

        /// <summary>
        /// Turns each address from GetParamPnItems into a read instruction. Addresses the product's
        /// PnInfo manager knows need a matching DriveParamData and take their name from the Pn text
        /// table. Unknown addresses fall back to the user custom group, and addresses matching
        /// neither are skipped. The CoE index and subindex both come from the address through
        /// CoeObjDictManager.
        /// </summary>
        protected void AddReadInstruction(EcMasterDiscReadSlaveDataTask discReadTask, EcatSlave ecatSlave)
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

            DriveData driveData = drive.GetDriveData();
            if (driveData == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.PnInfoManager pnMgr = proInfo.PnInfoMgr;
            if (pnMgr == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.PnTextInfo pnText = pnMgr.ThePnNameInfo;
            if (pnText == null)
            {
                return;
            }
            #endregion

            #region 参数名称和组信息
            // issupportcus is true only when custom groups are supported and a UserCustomGroup
            // actually exists, which keeps cusGroup.GetParam below from being called on null.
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
            // A null item list leaves theCount at 0, so no instructions are added.
            int theCount = 0;
            ushort[] pnitems = driveData.GetParamPnItems();
            if (pnitems != null)
            {
                theCount = pnitems.Length;
            }
            #endregion

            #region 添加多个读取指令
            ushort paraddr = 0;
            IXRANEX.ProductInfo.Drive.PnInfo pninfo = null;
            EcMasterCommIns ins = null;
            UserCustomParamter cusParam = null;
            for (int i = 0; i < theCount; i++)
            {
                paraddr = pnitems[i];
                pninfo = pnMgr.GetPnInfo(paraddr);
                if (pninfo != null)
                {
                    DriveParamData driveParamData = driveData.GetParam(pninfo.Address);
                    if (driveParamData != null)
                    {
                        byte subindex = CoeObjDictManager.ObjSubIndex(paraddr);
                        ushort index = CoeObjDictManager.ObjIndex(paraddr);

                        ins = new EcMasterCommIns();
                        // PnAddr is the key UpDataEcatSlaveData later uses to find the parameter
                        // again. BufferSize comes from the parameter's ByteSize.
                        ins.PnAddr = paraddr;
                        ins.SlaveIndex = (ushort)ecatSlave.Index;
                        ins.Index = index;
                        ins.SubIndex = subindex;
                        ins.Parname = pnText.Get(paraddr);
                        ins.BufferSize = (int)driveParamData.ByteSize;
                        ins.Result = false;

                        discReadTask.AddInstruction(ins);
                    }
                }
                else
                {
                    if (issupportcus)
                    {
                        cusParam = cusGroup.GetParam(paraddr);
                        if (cusParam != null)
                        {
                            byte subindex = CoeObjDictManager.ObjSubIndex(paraddr);
                            ushort index = CoeObjDictManager.ObjIndex(paraddr);

                            ins = new EcMasterCommIns();
                            ins.PnAddr = paraddr;
                            ins.SlaveIndex = (ushort)ecatSlave.Index;
                            ins.Index = index;
                            ins.SubIndex = subindex;
                            ins.Parname = cusParam.PnName;
                            ins.BufferSize = (int)cusParam.ByteSize;
                            ins.Result = false;

                            discReadTask.AddInstruction(ins);
                        }
                    }
                }
            }
            #endregion
        }

        #region UpDataEcatSlaveData_扫描读取所有参数
        /// <summary>
        /// For each instruction whose PnAddr finds a parameter, its Buffer is written to both
        /// NowBuffer and BakBuffer, so current and backup hold the value just read. Nothing happens
        /// unless the task finished, and instructions without a matching parameter are skipped.
        /// </summary>
        protected void UpDataEcatSlaveData(EcMasterDiscReadSlaveDataTask discReadTask, EcatSlave ecatSlave)
        {
            if (discReadTask.IsFinish)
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
                int theCount = discReadTask.InstructionCount();
                DriveParamData driveParamData = null;
                for (int i = 0; i < theCount; i++)
                {
                    ins = discReadTask.GetInstruction(i);
                    if (ins != null)
                    {
                        paraddr = ins.PnAddr;
                        driveParamData = driveData.GetParam(paraddr);
                        if (driveParamData != null)
                        {
                            driveParamData.NowBuffer = ins.Buffer;
                            driveParamData.BakBuffer = ins.Buffer;
                        }
                    }
                }
                #endregion
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
