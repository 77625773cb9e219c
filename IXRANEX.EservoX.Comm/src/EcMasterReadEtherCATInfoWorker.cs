/*
 * Identifies every slave in an EtherCAT master project on a background worker and checks it
 * against the scanned bus. DoWork takes the comm server from the worker parameter, logs in, runs
 * DoReadEtherCTAInfo and logs out, with start and end events around these steps. For each project
 * slave, one identification task is submitted to the server and polled until it ends. CompareData
 * then turns the identity buffer into a drive model and compares it with the project drive;
 * ReadAllParam uses SetReadParamters to build a parameter read and UpData to copy the results into
 * the read-side drive. When the bus holds more slaves than the project, ReadEtherCATDevice and
 * SetEtherCATDeviceData describe the extra ones. The overall result sets IsEcMasterConnect and
 * decides whether status checking starts.
 */
using System;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.Language;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// Relies on the base-class members theWorkerParam, theCommServer, theConnectId and
    /// isWaitToStop. When theConnectId is zero or below after LogIn, each read step returns without
    /// doing anything.
    /// </summary>
    public class EcMasterReadEtherCATInfoWorker : EcMasterCommWorker
    {

        /// <summary>
        /// Returns without raising any event when the parameter is not an
        /// EcMasterCommWorkerParameter or has no server. Otherwise WorkEnd is raised even when the
        /// read returns early.
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null) return;
            // Stored in the shared field, which every later method uses to run, commit, stop and
            // disconnect.
            theCommServer = param.CommServer;
            if (theCommServer == null) return;
            WorkStart_RaiseEvent();
            LogIn();
            DoReadEtherCTAInfo(param);
            LogOut();
            WorkEnd_RaiseEvent();
        }


        /// <summary>
        /// Walks the project slaves in list order, submitting one task at a time. Every status flag
        /// and the master's connect flag are decided here.
        /// </summary>
        protected void DoReadEtherCTAInfo(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0) return;
            if (param.DataObj == null) return;

            // Returns silently when DataObj is not an EcatMaster.
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            if(ecatMaster == null)return;
            // Waits for any server session that is already running to end before starting a new
            // one. A stop request during this wait returns before the server is run.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            } while (theCommServer.IsRunning == true);

            EcMasterCommServerParameter param1 = new EcMasterCommServerParameter();
            // The server is run on the network interface attached to the master.
            param1.Nicid = ecatMaster.GetAttachedNic().Id;
            // If the server reports running again at this point, Run is skipped and that session
            // is used as it is.
            if (!theCommServer.IsRunning) theCommServer.Run(param1);

            // Captured once before the loop. When the master is already flagged connected, every
            // branch that stops or disconnects is skipped and the connect flag is left alone, so
            // only the per-task results are produced.
            bool IsEcMasterReConnet = ecatMaster.IsEcMasterConnect;

            // Kept across iterations so the next slave waits for the previous task to signal
            // IsEndTask before a new task is committed.
            EcMasterReadEtherCATInfoTask Readtask = null;
            // Starts true and is cleared by any failure. With no project slaves the loop does not
            // run, so it stays true and the master is later marked connected.
            bool AllVeirfyIsOK = true;
            for (int i = 0; i < ecatMaster.GetSlaveCount();i++)
            {
                // Waits until the server ends the previous task or a stop is requested.
                if (Readtask != null)
                {
                    do
                    {
                        Thread.Sleep(1);
                    } while (!Readtask.IsEndTask && this.isWaitToStop == false);
                }
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                // A fresh drive object receives what is read from the bus, so the project slave is
                // left untouched. Only Index and SlaveAddr are copied into it.
                EcatSlaveDrive readEcatSlave = new EcatSlaveDrive();
                readEcatSlave.Index = ecatSlave.Index;
                readEcatSlave.SlaveAddr = ecatSlave.SlaveAddr;
                
                Readtask = new EcMasterReadEtherCATInfoTask();
                Readtask.TaskType = EcMasterCommInsType.ReadEtherCATInfo;
                Readtask.SlaveAddr = ecatSlave.SlaveAddr;
                Readtask.SlaveIndex = ecatSlave.Index;
                Readtask.SlaveText = ecatSlave.Text;
                Readtask.EcReadSlaveObj = readEcatSlave;
                Readtask.EcNowSlaveObj = ecatSlave;
                // Compared later with ScanSlaveCount, the number of slaves the server found, to
                // detect missing or extra slaves.
                Readtask.ProjectSlaveCount = ecatMaster.GetSlaveCount();

                TaskStart_RaiseEvent(Readtask);
                theCommServer.CommitTask(theConnectId, Readtask);
                // Each pass sleeps for at least 1 ms, so the pass limits are lower bounds on the
                // wait. The slave with Index 1 waits at least 7500 passes, about 7.5 s, and the
                // others at least 3500. A stop request returns at once, with no TaskEnd event and
                // without stopping the server.
                int count = 0;
                bool IsRead = false;
                do
                {
                    count++;
                    if (this.isWaitToStop == true)
                    {
                        return;
                    }
                    // The wait ends early on finish, on a negative scan count or on a positive
                    // InitErrorIndex, the index of a slave that failed to initialise.
                    if ((Readtask.IsFinish == true) || (Readtask.ScanSlaveCount < 0) || (Readtask.InitErrorIndex >0))
                    {
                        IsRead = true;
                    }
                    if (Readtask.SlaveIndex == 1)
                    {
                        if (count == 7500)
                        {
                            IsRead = true;
                        }
                    }
                    else
                    {
                        if (count == 3500)
                        {
                            IsRead = true;
                        }
                    }
                    Thread.Sleep(1);


                } while (IsRead == false);
                // These branches end the loop on bus-level errors, but only when the master was
                // not already connected.
                if (IsEcMasterReConnet == false)
                {
                    // A negative scan count without finish is reported as an interface error. The
                    // server is stopped and disconnected, the connect flag is cleared, and the
                    // loop ends.
                    if ((Readtask.ScanSlaveCount < 0) && (Readtask.IsFinish == false))
                    {
                        AllVeirfyIsOK = false;
                        Readtask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NicError");
                        this.theCommServer.Stop();
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;
                        TaskEnd_RaiseEvent(Readtask);
                        break;
                    }
                    // The scan finished but found no slaves.
                    if (Readtask.ScanSlaveCount == 0 && Readtask.IsFinish == true)
                    {
                        AllVeirfyIsOK = false;
                        Readtask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoDrvError");
                        this.theCommServer.Stop();
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;
                        TaskEnd_RaiseEvent(Readtask);
                        break;
                    }
                    // Reports which slave failed to reach PREOP, as the prefix text, the index and
                    // then the suffix text. The server is not stopped here; the block after the
                    // loop does that because AllVeirfyIsOK is now false.
                    if ((Readtask.ScanSlaveCount > 0) && (Readtask.InitErrorIndex > 0))
                    {
                        AllVeirfyIsOK = false;
                        Readtask.VerifyInfo = LanguageManager.GetUIText("emf_Slave") + Readtask.InitErrorIndex.ToString() + LanguageManager.GetUIText("emf_SlaveCannotPREOP");
                        TaskEnd_RaiseEvent(Readtask);
                        break;
                    }

                }
                
                // Also runs for a task that timed out. In that case IsFinish is false, so
                // CompareData records a read error and clears IsVerify.
                CompareData(ecatSlave, Readtask);
                if (Readtask.IsVerify == false)
                {
                    Readtask.AllVerify = false;
                    AllVeirfyIsOK = false;
                }
                // In the branches below, TaskEnd is raised again for the same task once VerifyInfo
                // has been rewritten.
                TaskEnd_RaiseEvent(Readtask);
                if (IsEcMasterReConnet == false)
                {
                    // The project lists more slaves than were scanned. For example, with 5 in the
                    // project and 3 scanned, the task for Index 3 matches and the message reports
                    // 5 - 3 = 2 missing. The loop then ends, so slaves 4 and 5 are never queried.
                    if ((Readtask.SlaveIndex == Readtask.ScanSlaveCount) && (Readtask.ProjectSlaveCount > Readtask.ScanSlaveCount) && (Readtask.ScanSlaveCount > 0))
                    {
                        do
                        {
                            Thread.Sleep(1);
                        } while (!Readtask.IsEndTask && this.isWaitToStop == false);
                        AllVeirfyIsOK = false;
                        Readtask.IsHaveSlave = false;
                        Readtask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo_ProjMoreSlaveError") + (Readtask.ProjectSlaveCount - Readtask.ScanSlaveCount).ToString() + LanguageManager.GetUIText("SlaveIndivual");
                        TaskEnd_RaiseEvent(Readtask);
                        this.theCommServer.Stop();
                        theCommServer.DisConnect();
                        break;
                    }
                    // The bus has more slaves than the project. For example, with 3 in the project
                    // and 5 scanned, the task for Index 3 matches, the message reports 2 extra,
                    // and ReadEtherCATDevice queries indices 4 and 5. That call needs the server
                    // still running, so it comes before Stop.
                    if ((Readtask.SlaveIndex == ecatMaster.GetSlaveCount()) && (Readtask.SlaveIndex < Readtask.ScanSlaveCount))
                    {
                        do
                        {
                            Thread.Sleep(1);
                        } while (!Readtask.IsEndTask && this.isWaitToStop == false);
                        AllVeirfyIsOK = false;
                        Readtask.IsHaveMoreSlave = true;
                        Readtask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo_EtherCATMoreDrvError") + (Readtask.ScanSlaveCount - Readtask.ProjectSlaveCount).ToString() + LanguageManager.GetUIText("EtherCATIndivual");
                        ReadEtherCATDevice(Readtask);
                        TaskEnd_RaiseEvent(Readtask);
                        this.theCommServer.Stop();
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;
                        break;
                    }
                }
                

            }
            // The master is marked connected only when it was not already connected and every
            // slave verified. Status checking starts only if it is not running yet.
            if (IsEcMasterReConnet == false)
            {
                if (AllVeirfyIsOK == true)
                {
                    ecatMaster.IsEcMasterConnect = true;
                    if (this.theCommServer.CheckStatusIsRun == false)
                    {
                        this.StartCheck();
                    }

                }
                else
                {
                    this.theCommServer.Stop();
                    theCommServer.DisConnect();
                    ecatMaster.IsEcMasterConnect = false;
                }
            }
            // The server is stopped whenever it reports idle, whatever the connection outcome.
            if(this.theCommServer.IsIdle == true)
            {
                this.theCommServer.Stop();
            }
            

        }

        /// <summary>
        /// Sets IsVerify to true first, and each failure below clears it. A finished task whose
        /// ScanSlaveCount is zero or below leaves IsVerify true and VerifyInfo unchanged.
        /// </summary>
        protected void CompareData(EcatSlave theProjEcatSlave, EcMasterReadEtherCATInfoTask readEcInfoTask)
        {
            readEcInfoTask.IsVerify = true;
            if (readEcInfoTask.IsFinish == true)
            {
                if (readEcInfoTask.ScanSlaveCount > 0)
                {

                    if (readEcInfoTask.IsHaveSlave == true)
                    {
                        if (readEcInfoTask.IsPREOP == true)
                        {

                            // If the read object is not an EcatSlaveDrive, the method returns with
                            // IsVerify still true.
                            EcatSlaveDrive theReadEcatSlave = readEcInfoTask.EcReadSlaveObj as EcatSlaveDrive;
                            if (theReadEcatSlave == null) return;

                            DriveIdData id = theReadEcatSlave.GetDrive().GetDriveIdData();
                            // The identity buffer is replaced with the system data recorded for
                            // this slave index. The five Pn values passed to GetDriveInfo are then
                            // taken from id.
                            id.Buffer = readEcInfoTask.GetIdentifyData(readEcInfoTask.SlaveIndex).theSystemData;
                            ushort theSlaveAddr = readEcInfoTask.GetIdentifyData(readEcInfoTask.SlaveIndex).SlaveAddr;
                            // A null result means the identity values match no known model. The
                            // read slave is then marked not identified, and ReadAllParam is never
                            // reached.
                            DriveInfo readDriveInfo = DriveInfoService.GetDriveInfo(id.Pn1327, id.Pn1330, id.Pn1333, id.Pn1334, id.Pn1335);
                            if (readDriveInfo == null)
                            {
                                theReadEcatSlave.IsIdentified = false;
                                readEcInfoTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelError");
                                readEcInfoTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
                                return;
                            }
                            theReadEcatSlave.IsIdentified = true;
                            readEcInfoTask.VerifyModel = readDriveInfo.VisibleModel;
                            // Two UInt16 values are read at byte offsets 18 and 20 of the buffer,
                            // in the machine's byte order, and stored as decimal text.
                            readEcInfoTask.VerifyCurrent = BitConverter.ToUInt16(id.Buffer, 18).ToString();
                            readEcInfoTask.VerifyVoltage = BitConverter.ToUInt16(id.Buffer, 20).ToString();

                            // The matched model is loaded into the read-side drive. UpData later
                            // returns early when the read drive has no DriveInfo.
                            theReadEcatSlave.GetDrive().LoadDriveInfo(readDriveInfo);
                            #region 

                            // If any part of the project slave, its drive or its DriveInfo is
                            // missing, the slave is marked unverified. Only a missing DriveInfo
                            // also sets a message.
                            if (theProjEcatSlave == null)
                            {
                                readEcInfoTask.IsVerify = false;
                                return;
                            }
                            EcatSlaveDrive theProjEcatSlaveDrive = theProjEcatSlave as EcatSlaveDrive;
                            if (theProjEcatSlaveDrive == null)
                            {
                                readEcInfoTask.IsVerify = false;
                                return;
                            }
                            SlaveDrive theProjSlaveDrive = theProjEcatSlaveDrive.GetDrive();
                            if (theProjSlaveDrive == null)
                            {
                                readEcInfoTask.IsVerify = false;
                                return;
                            }
                            DriveInfo theProjdriveInfo = theProjSlaveDrive.GetDriveInfo();
                            if (theProjdriveInfo == null)
                            {
                                readEcInfoTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_ProjDrvModelError");
                                readEcInfoTask.IsVerify = false;
                                return;
                            }
                            // The project address is compared with the address in the identity
                            // data. The read slave's SlaveAddr cannot be used because it was
                            // copied from the project.
                            if (theProjEcatSlave.SlaveAddr != theSlaveAddr)
                            {
                                // The += operator lets the address and model messages accumulate
                                // in one text.
                                readEcInfoTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveAddrError");
                                readEcInfoTask.IsVerifiedAddr = false;
                                readEcInfoTask.IsVerify = false;
                            }
                            // Uses the != operator on the two DriveInfo values. Unless DriveInfo
                            // defines that operator, this tests whether they are the same object.
                            if (theProjdriveInfo != readDriveInfo)
                            {
                                readEcInfoTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveModelError");
                                readEcInfoTask.IsVerifiedModel = false;
                                readEcInfoTask.IsVerify = false;
                            }
                            // Runs even after an address or model mismatch. If it fails, only text
                            // is appended; IsVerify is not cleared.
                            if (this.ReadAllParam(theProjEcatSlave, theReadEcatSlave) == false)
                            {
                                readEcInfoTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_ReadAllParam");
                            }
                            #endregion
                        }
                        else
                        {
                            readEcInfoTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlavePREOPError");
                            readEcInfoTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_Error");
                            readEcInfoTask.IsVerify = false;
                        }

                    }
                    else
                    {
                        readEcInfoTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoThisDrvError");
                        readEcInfoTask.IsVerify = false;
                    }

                }
            }
            else
            {
                readEcInfoTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo_EtherCATDrvModelReadError");
                readEcInfoTask.IsVerify = false;
            }
        }

        /// <summary>
        /// Returns false only when there is no connection or the parameter read did not finish. If
        /// either slave is not identified, the read is skipped and true is returned.
        /// </summary>
        protected bool ReadAllParam(EcatSlave theProjEcatSlave, EcatSlave theReadEcatSlave)
        {
            if (theConnectId <= 0) return false;

            if (theProjEcatSlave.IsIdentified == true)
            {
                if (theReadEcatSlave.IsIdentified == true)
                {

                    // Index, address and text come from the project slave, and SetReadParamters
                    // fills the instruction list.
                    EcMasterReadSlaveAllDataTask readtask = new EcMasterReadSlaveAllDataTask();
                    readtask.TaskType = EcMasterCommInsType.ReadSlaveAllData;
                    readtask.SlaveText = theProjEcatSlave.Text;
                    readtask.SlaveIndex = theProjEcatSlave.Index;
                    readtask.SlaveAddr = theProjEcatSlave.SlaveAddr;
                    this.SetReadParamters(theProjEcatSlave, theReadEcatSlave, readtask);
                    theCommServer.CommitTask(theConnectId, readtask);
                    int count = 0;
                    bool IsRead = false;
                    // The wait ends on finish or after at least 4500 passes. A stop request ends
                    // it only once the server is also not running; the task is then flagged
                    // IsStop.
                    do
                    {
                        count++;
                        if (this.isWaitToStop == true && theCommServer.IsRunning == false)
                        {
                            readtask.IsStop = true;
                            IsRead = true;
                        }
                        if (readtask.IsFinish == true)
                        {
                            IsRead = true;
                        }
                        if (count == 4500)
                        {
                            IsRead = true;
                        }
                        Thread.Sleep(1);

                    } while (IsRead == false);

                    // Called even after a timeout. UpData copies nothing unless IsFinish is true,
                    // and it can reset IsFinish, which turns the result below into false.
                    this.UpData(theProjEcatSlave, theReadEcatSlave, readtask);
                    if (readtask.IsFinish == true) return true;
                    else return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Adds one instruction per address in the project drive's parameter list. If any
        /// project-side object is missing, it returns with no instructions, and the task is
        /// committed empty.
        /// </summary>
        protected void SetReadParamters(EcatSlave theProjEcatSlave, EcatSlave theReadEcatSlave, EcMasterReadSlaveAllDataTask readtask)
        {

            EcatSlaveDrive findSlave = theProjEcatSlave as EcatSlaveDrive;
            if (findSlave == null)
            {
                return;
            }
            SlaveDrive scannSlave = findSlave.GetDrive();
            if (scannSlave == null)
            {
                return;
            }
            DriveInfo info = scannSlave.GetDriveInfo();
            if (info == null)
            {
                return;
            }
            DriveData thedrvierData = scannSlave.GetDriveData();
            if (thedrvierData == null)
            {
                return;
            }
            PnInfoManager infoMgr = info.PnInfoMgr;
            if (infoMgr == null)
            {
                return;
            }
            PnTextInfo infoName = infoMgr.ThePnNameInfo;
            if (infoName == null)
            {
                return;
            }
            bool IsReadCustom = true;
            UserCustomGroup UserGroup = null;
            // The custom group is used only when the drive data supports it and provides one.
            if (thedrvierData.IsSupportCustomGroup == true)
            {
                UserGroup = thedrvierData.UserCustomGroup;
                if (UserGroup == null)
                {
                    IsReadCustom = false;
                }
            }
            else
            {
                IsReadCustom = false;
            }
            int count = 0;
            // A null list leaves count at 0, so no instructions are added.
            ushort[] mlist = thedrvierData.GetParamPnItems();
            if (mlist != null)
            {
                count = mlist.Length;
            }
            ushort addr = 0;
            PnInfo node = null;
            EcMasterCommIns ins = null;
            UserCustomParamter userParamter = null;
            for (int i = 0; i < count; i++)
            {
                addr = mlist[i];
                node = infoMgr.GetPnInfo(addr);
                // An address that has a PnInfo but no DriveParamData is skipped. It is not looked
                // up in the custom group.
                if (node != null)
                {
                    DriveParamData data = thedrvierData.GetParam(node.Address);
                    if (data != null)
                    {
                        // The object index and subindex are both derived from the parameter
                        // address.
                        byte tempsubIndex = CoeObjDictManager.ObjSubIndex(addr);
                        ushort tempindex = CoeObjDictManager.ObjIndex(addr);
                        ins = new EcMasterCommIns();
                        ins.PnAddr = addr;
                        ins.SlaveIndex = (ushort)theProjEcatSlave.Index;
                        ins.Index = tempindex;
                        ins.SubIndex = tempsubIndex;

                        ins.Parname = infoName.Get(addr);
                        // The buffer size comes from the project parameter's ByteSize, so the read
                        // result has the size the project expects.
                        ins.BufferSize = (int)data.ByteSize;
                        ins.Result = false;
                        readtask.AddInstruction(ins);
                    }
                }
                else
                {
                    // Only addresses that are unknown to PnInfoMgr and present in the user custom
                    // group are added here, with that group's name and size.
                    if (IsReadCustom == true)
                    {
                        userParamter = UserGroup.GetParam(addr);
                        if (userParamter != null)
                        {
                            byte tempsubIndex = CoeObjDictManager.ObjSubIndex(addr);
                            ushort tempindex = CoeObjDictManager.ObjIndex(addr);
                            ins = new EcMasterCommIns();
                            ins.PnAddr = addr;
                            ins.SlaveIndex = (ushort)theProjEcatSlave.Index;
                            ins.Index = tempindex;
                            ins.SubIndex = tempsubIndex;

                            ins.Parname = userParamter.PnName;
                            ins.BufferSize = (int)userParamter.ByteSize;
                            ins.Result = false;
                            readtask.AddInstruction(ins);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Copies each instruction's Buffer into NowBuffer of the read drive's parameter with the
        /// same PnAddr. It does nothing unless the task finished.
        /// </summary>
        protected void UpData(EcatSlave theProjEcatSlave, EcatSlave theReadEcatSlave, EcMasterReadSlaveAllDataTask readEcInfoTask)
        {
            if (readEcInfoTask.IsFinish == true)
            {
                EcatSlaveDrive readEcatSlave = theReadEcatSlave as EcatSlaveDrive;
                if (readEcatSlave == null)
                {
                    return;
                }
                SlaveDrive readSlaveDrive = readEcatSlave.GetDrive();
                if (readSlaveDrive == null)
                {
                    return;
                }
                DriveData readdrvierData = readSlaveDrive.GetDriveData();
                if (readdrvierData == null)
                {
                    return;
                }
                DriveInfo readinfo = readSlaveDrive.GetDriveInfo();
                // A read drive without DriveInfo marks the task unfinished, which makes
                // ReadAllParam report failure.
                if (readinfo == null)
                {
                    readEcInfoTask.IsFinish = false;
                    return;
                }
                if (readEcatSlave.GetDrive().GetDriveInfo().PnInfoMgr == null)
                {
                    return;
                }
                ushort addr = 0;
                EcMasterCommIns ins = null;
                int insCount = readEcInfoTask.InstructionCount();
                for (int i = 0; i < insCount; i++)
                {
                    ins = readEcInfoTask.GetInstruction(i);
                    // Null instructions are skipped, as are addresses the read drive does not
                    // hold.
                    if (ins == null) continue;
                    addr = ins.PnAddr;
                    DriveParamData data = readdrvierData.GetParam(addr);
                    if (data == null) continue;
                    data.NowBuffer = ins.Buffer;
                }//for
                
            }
        }




        #region ReadEtherCATDevice
        /// <summary>
        /// Queries the slave indices from ProjectSlaveCount + 1 to ScanSlaveCount inclusive. For
        /// example, with 3 in the project and 5 scanned, it queries indices 4 and 5.
        /// </summary>
        protected void ReadEtherCATDevice(EcMasterReadEtherCATInfoTask readEcInfoTask)
        {


            for (int i = readEcInfoTask.ProjectSlaveCount + 1; i < (readEcInfoTask.ScanSlaveCount + 1); i++)
            {
                if (theConnectId <= 0) return;
                EcMasterVerifyTask task = new EcMasterVerifyTask();
                task.TaskType = EcMasterCommInsType.Verify;
                task.SlaveIndex = i;
                TaskStart_RaiseEvent(task);
                // Tasks are committed one after another. Each is polled for at least 1500 passes
                // before its data is set and TaskEnd is raised.
                theCommServer.CommitTask(theConnectId, task);
                int count = 0;
                bool IsRead = false;
                do
                {
                    count++;
                    // The && operator binds before ||, so the wait ends on finish, or on a
                    // negative scan count while the task is unfinished.
                    if (task.IsFinish == true || (task.ScanSlaveCount < 0) && (task.IsFinish == false))
                    {
                        IsRead = true;
                    }
                    // A stop request returns immediately, which skips the remaining indices and
                    // the idle stop.
                    if (this.isWaitToStop == true)
                    {
                        return;
                    }
                    if (count == 1500)
                    {
                        IsRead = true;
                    }
                    Thread.Sleep(1);


                } while (IsRead == false);


                SetEtherCATDeviceData(task);
                TaskEnd_RaiseEvent(task);

            }
            // The caller stops and disconnects the server again afterwards.
            if (this.theCommServer.IsIdle == true)
            {
                this.theCommServer.Stop();
            }

        }

        /// <summary>
        /// Identifies a slave that is not in the project, so there is no comparison. A new
        /// DriveIdData takes the identity buffer, and IsVerify is only ever cleared here, never
        /// set.
        /// </summary>
        protected void SetEtherCATDeviceData(EcMasterVerifyTask verifyTask)
        {
            if (verifyTask.IsFinish == true)
            {
                if (verifyTask.ScanSlaveCount > 0)
                {
                    if (verifyTask.IsHaveSlave == true)
                    {
                        if (verifyTask.IsPREOP == true)
                        {
                            DriveIdData id = new DriveIdData();
                            id.Buffer = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).theSystemData;
                            // The same offsets 18 and 20 as in CompareData, stored as decimal
                            // text.
                            string p8194 = BitConverter.ToUInt16(id.Buffer, 18).ToString();
                            string p8195 = BitConverter.ToUInt16(id.Buffer, 20).ToString();
                            DriveInfo readDriveInfo = DriveInfoService.GetDriveInfo(id.Pn1327, id.Pn1330, id.Pn1333, id.Pn1334, id.Pn1335);
                            if (readDriveInfo == null)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelError");
                                verifyTask.IsVerify = false;
                                verifyTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
                                return;
                            }
                            verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyInfo_Finish");
                            // On success, the address also comes from the identity data.
                            verifyTask.SlaveAddr = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).SlaveAddr;
                            verifyTask.VerifyModel = readDriveInfo.VisibleModel;
                            verifyTask.VerifyCurrent = p8194;
                            verifyTask.VerifyVoltage = p8195;
                        }
                        else
                        {
                            verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlavePREOPError");
                            verifyTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_Error");
                            verifyTask.IsVerify = false;

                        }
                    }
                    else
                    {
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoThisDrvError");
                        verifyTask.IsVerify = false;

                    }
                }
            }
            else
            {
                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelReadError");
                verifyTask.IsVerify = false;

            }


        }
        #endregion
    }
}
