/*
 * Runs as a background worker that downloads the saved parameter values of each marked EtherCAT
 * slave drive. DoWork takes the comm server from the worker parameter, raises start and end events
 * around a login/logout pair, and calls DoWriteDriveAllParameters. When the server has not yet
 * confirmed its connection with the drives, that method first checks each project slave against
 * the scanned network with CompareData and aborts if any check fails. It then builds one write
 * task per marked slave with SetWriteData, commits it, polls until it finishes, times out or is
 * stopped, and records the outcome with UpDataEcatMasterData. GetParameterGroupName supplies the
 * group label for each instruction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// 写全部驱动器参数——后台工作线程处理工作类
    /// </summary>
    public class EcMasterWriteDrvAllParametersWorker : EcMasterCommWorker
    {
        #region 工作线程处理过程
        /// <summary>
        /// 写全部驱动器参数——工作线程处理过程
        /// </summary>
        override protected void DoWork()
        {
            // If the worker was started with a parameter of another type, or without a comm
            // server, the method returns before any start event, so listeners see neither a start
            // nor an end event.
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            if (null == param) 
            {
                return;
            }
            // The server is kept in a field because the write logic and every polling loop below
            // read theCommServer rather than the parameter.
            theCommServer = param.CommServer;
            if (null == theCommServer) 
            {
                return;
            }

            // Start/end events and LogIn/LogOut bracket the whole job; every early return inside
            // DoWriteDriveAllParameters comes back here, so LogOut and the end event still run.
            WorkStart_RaiseEvent();
            LogIn();

            DoWriteDriveAllParameters(param);

            LogOut();
            WorkEnd_RaiseEvent();
        }
        #endregion
          
        #region 写驱动器参数的业务逻辑
        /// <summary>
        /// 写驱动器参数－－运行过程
        /// </summary>
        protected void DoWriteDriveAllParameters(EcMasterCommWorkerParameter param)
        {
            // A non-positive connection id means no session is open, so nothing is verified or
            // written; a missing data object or an empty list of marked slaves likewise ends the
            // job quietly.
            if (theConnectId <= 0)
            {
                return;
            }
            if (null == param.DataObj)
            {
                return;
            }

            // Entries of the marked list are treated as one-based positions, since the write loop
            // subtracts 1 before looking a slave up by list index.
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            //获取已经标记的从站索引列表
            List<int> writeSlaveIndexList = ecatMaster.GetWriteSlaveIndexList();
            if (writeSlaveIndexList.Count == 0)
            {
                return;
            }

            do
            {
                // Blocks until the comm server is no longer running, so this job never overlaps a
                // previous job on the same server. The loop always sleeps at least once; it has no
                // timeout but ends on a stop request.
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1); 
            } while (theCommServer.IsRunning); 
            
            // The server run parameter carries only the id of the network card the master is
            // attached to; the same object is reused if the server has to be started again before
            // writing.
            EcMasterCommServerParameter pm = new EcMasterCommServerParameter();
            pm.Nicid = ecatMaster.GetAttachedNic().Id;
            // 如果还未校验从站数量则需要先校验从站数量   
            if (!theCommServer.IsConnectWithDrive)
            {
                // Verification runs only while the drive connection is unconfirmed; once
                // confirmed, the job goes straight to writing.
                if (!theCommServer.IsRunning)
                {
                    theCommServer.Run(pm);
                } 
                
                // 从第1轴开始读取依次读完全部轴。  
                EcMasterVerifyTask verifyTask = null;
                bool isVerify = true;
                // Slaves are verified in project list order, one task at a time; isVerify collects
                // the result so that a single failing slave blocks every write.
                for (int index = 0; index < ecatMaster.GetSlaveCount(); index++)
                {
                    // From the second slave on, the previous task must report IsEndTask, or a stop
                    // be requested, before the next task is committed, so two verify tasks are
                    // never queued together.
                    if (verifyTask != null)
                    {
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (false == verifyTask.IsEndTask && false == isWaitToStop);
                    }

                    EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(index);
                    verifyTask = new EcMasterVerifyTask();
                    verifyTask.TaskType = EcMasterCommInsType.Verify;
                    verifyTask.SlaveAddr = ecatSlave.SlaveAddr;
                    verifyTask.SlaveIndex = ecatSlave.Index;
                    verifyTask.SlaveText = ecatSlave.Text;
                    verifyTask.EcNowSlaveObj = ecatSlave;
                    verifyTask.ProjectSlaveCount = ecatMaster.GetSlaveCount();

                    this.TaskStart_RaiseEvent(verifyTask);

                    //提交任务
                    theCommServer.CommitTask(theConnectId, verifyTask);

                    // Polls in 1 ms sleeps until the task finishes, reports a failed scan
                    // (negative count) or names a slave that failed to initialise. The slave with
                    // Index 1 gets up to 9500 polls and later ones 5500; each Sleep(1) lasts at
                    // least 1 ms, so these are lower bounds of about 9.5 s and 5.5 s. A stop
                    // request returns at once without raising the task's end event.
                    int waitCount = 0;
                    bool isFinishWait = false;
                    do
                    {
                        waitCount++;
                        if (isWaitToStop)
                        {
                            return;
                        }
                        if (verifyTask.IsFinish ||
                            verifyTask.ScanSlaveCount < 0 ||
                            verifyTask.InitErrorIndex > 0)
                        {
                            isFinishWait = true;
                        }
                        if (verifyTask.SlaveIndex == 1)
                        {
                            if (waitCount == 9500)
                            {
                                isFinishWait = true;
                            }
                        }
                        else
                        {
                            if (waitCount == 5500)
                            {
                                isFinishWait = true;
                            }
                        }
                        System.Threading.Thread.Sleep(1);
                    } while (false == isFinishWait);

                    //校验发现没有从站
                    if (verifyTask.ScanSlaveCount < 0 &&
                        verifyTask.IsFinish == false)
                    {
                        // A negative scan count on an unfinished task means the scan itself
                        // failed: the message points at the network card, the server is stopped
                        // and disconnected and the loop ends. Because isVerify is false, the block
                        // after the loop stops and disconnects once more and returns.
                        isVerify = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NicError");
                        //启动失败停止所有
                        theCommServer.Stop();
                        //断开连接
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;

                        this.TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                    //网络中无从站
                    else if (verifyTask.ScanSlaveCount == 0 &&
                        verifyTask.IsFinish == true)
                    {
                        // A finished task with zero scanned slaves means the network holds no
                        // drives; it is handled the same way as a failed scan.
                        isVerify = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoDrvError");
                        //启动失败停止所有
                        theCommServer.Stop();
                        //断开连接
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;

                        this.TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                    //有从站不能PREOP
                    else if (verifyTask.ScanSlaveCount > 0 &&
                        verifyTask.InitErrorIndex > 0)
                    {
                        // InitErrorIndex names the slave that could not reach PREOP; for example 2
                        // yields the slave text, then "2", then the cannot-PREOP text. This branch
                        // does not stop the server itself; the block after the loop does.
                        isVerify = false;

                        verifyTask.VerifyInfo = LanguageManager.GetUIText("emf_Slave") + verifyTask.InitErrorIndex.ToString() + LanguageManager.GetUIText("emf_SlaveCannotPREOP");
                        this.TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                    // A mismatch found by CompareData only marks the task and clears isVerify; the
                    // loop goes on, so every slave gets its own result before the job aborts.
                    CompareData(verifyTask);
                    if (verifyTask.IsVerify == false)
                    {
                        verifyTask.AllVerify = false;
                        isVerify = false;
                    }
                    this.TaskEnd_RaiseEvent(verifyTask);

                    //工程轴数大于当前轴数
                    if ((verifyTask.SlaveIndex == verifyTask.ScanSlaveCount) &&
                        (verifyTask.ProjectSlaveCount > verifyTask.ScanSlaveCount) &&
                        (verifyTask.ScanSlaveCount > 0))
                    {
                        // Reached on the slave whose Index equals the scanned count while the
                        // project lists more slaves: e.g. project 3, scanned 2, at Index 2 the
                        // message reports 1 missing. The wait lets the current task end before the
                        // server is stopped; IsEcMasterConnect is left to the block after the
                        // loop.
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (false == verifyTask.IsEndTask && false == isWaitToStop);


                        isVerify = false;
                        verifyTask.IsHaveSlave = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo_ProjMoreSlaveError") + (verifyTask.ProjectSlaveCount - verifyTask.ScanSlaveCount).ToString() + LanguageManager.GetUIText("SlaveIndivual");

                        this.TaskEnd_RaiseEvent(verifyTask);

                        //启动失败停止所有
                        theCommServer.Stop();
                        //断开连接
                        theCommServer.DisConnect();
                        break;
                    }
                    else if (verifyTask.SlaveIndex == ecatMaster.GetSlaveCount() &&
                             verifyTask.SlaveIndex < verifyTask.ScanSlaveCount)//扫描轴大于读取定义的的
                    {
                        // Reached on the last project slave when the network holds more slaves
                        // than the project: e.g. project 2, scanned 4, at Index 2 the message
                        // reports 2 extra.
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (false == verifyTask.IsEndTask && false == isWaitToStop);

                        isVerify = false;
                        verifyTask.IsHaveMoreSlave = true;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATMoreDrvError") + (verifyTask.ScanSlaveCount - verifyTask.ProjectSlaveCount).ToString() + "个";

                        //启动失败停止所有
                        theCommServer.Stop();
                        //断开连接
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;

                        this.TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                }
                //最后一次
                EcMasterCommTask theLastTask = new EcMasterCommTask();
                this.TaskEnd_RaiseEvent(theLastTask);

                // Only a verification that passed for every slave marks the master connected;
                // otherwise the server is stopped and disconnected and no parameter is written.
                if (isVerify)
                {
                    ecatMaster.IsEcMasterConnect = true;
                }
                else
                {
                    //启动失败停止所有
                    theCommServer.Stop();
                    //断开连接
                    theCommServer.DisConnect();
                    ecatMaster.IsEcMasterConnect = false;
                    return;
                }
            } 
            
            // Covers the path that skipped verification while the server was not running.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(pm);
            }

            // Each marked slave is written by its own task, committed and awaited before the next;
            // if the server loses its drive connection the remaining slaves are skipped, and
            // slaves not found by list index are passed over.
            for (int i = 0; i < writeSlaveIndexList.Count; i++)
            {
                if (!theCommServer.IsConnectWithDrive)
                {
                    return;
                }
                int slaveIndex = writeSlaveIndexList[i];
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(slaveIndex-1);
                if (null != ecatSlave)
                {
                    EcMasterWriteSlaveAllDataTask writeTask = new EcMasterWriteSlaveAllDataTask();
                    writeTask.TaskType = EcMasterCommInsType.WriteSlaveAllData;
                    writeTask.SlaveText = ecatSlave.Text;
                    writeTask.SlaveIndex = ecatSlave.Index;
                    writeTask.SlaveAddr = ecatSlave.SlaveAddr;
                    // SetWriteData may add no instructions at all when the drive lacks info,
                    // features or data; the task is committed anyway.
                    this.SetWriteData(ecatSlave,writeTask);

                    this.TaskStart_RaiseEvent(writeTask);

                    //提交任务
                    theCommServer.CommitTask(theConnectId, writeTask);

                    // Waits for up to 7500 polls of at least 1 ms each. A stop request counts only
                    // once the server has stopped running, and then marks the task stopped. A
                    // timeout without finish or stop leaves both flags clear, which
                    // UpDataEcatMasterData records as a failed write.
                    int waitCount = 0;
                    bool isFinishWait = false;
                    do
                    {
                        waitCount++;
                        if (isWaitToStop && !theCommServer.IsRunning)
                        {
                            writeTask.IsStop = true;
                            isFinishWait = true;
                        }
                        //等15秒
                        if (waitCount == 7500)
                        {
                            isFinishWait = true;
                        }
                        if (writeTask.IsFinish)
                        {
                            isFinishWait = true;
                        }
                        System.Threading.Thread.Sleep(1);
                    } while (false == isFinishWait);

                    // The result is stored in the data model before the end event, so listeners
                    // already see the new WriteResult.
                    this.UpDataEcatMasterData(ecatSlave, writeTask);
                    
                    this.TaskEnd_RaiseEvent(writeTask);

                    //如果结束并且工程轴数和读取的相符合了则需要重启监控
                    if (writeTask.IsFinish && writeTask.ScanSlaveCount > 0 && !theCommServer.CheckStatusIsRun)
                    {
                        // Status monitoring is restarted after a finished write that saw slaves,
                        // unless the server's status check is already running.
                        this.StartCheck();
                    }

                    // A stopped task ends the loop, so later marked slaves keep their previous
                    // WriteResult.
                    if (writeTask.IsStop)
                    {
                        break;
                    }  
                }
            }

            // The server is stopped only when idle; if it still has work it is left running.
            if (theCommServer.IsIdle)
            {
                 //启动失败停止所有
                theCommServer.Stop();
            }
        }
        #region 从ECAT主站返回数据封装到驱动器对象中
        /// <summary>
        /// Sets IsVerify and VerifyInfo for one verify task by comparing the identity read from the
        /// drive with the project's drive. IsVerify starts true and each failed check clears it, so
        /// several mismatches append their messages to VerifyInfo. A finished task with a scan
        /// count of zero or less runs no checks and keeps IsVerify true.
        /// </summary>
        private void CompareData(EcMasterVerifyTask verifyTask)
        {            
            verifyTask.IsVerify = true;
            //如果通讯本步成功了，并且从站数量大于0则校验；等于0表示网络中无从站；小于0表示启动失败
            if (verifyTask.IsFinish)
            {
                if (verifyTask.ScanSlaveCount > 0)
                {
                    //是否在线
                    if (verifyTask.IsHaveSlave)
                    {
                        if (verifyTask.IsPREOP)
                        {
                            #region 校验
                            // The identity record for this slave index is looked up twice, once
                            // for its system-data buffer and once for the address the drive
                            // reports.
                            DriveIdData theReadData = new DriveIdData();
                            theReadData.Buffer = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).theSystemData;

                            ushort slaveAddr = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).SlaveAddr;
                            // The 16-bit values at byte offsets 18 and 20 of the identity buffer
                            // are reported as current and voltage and later compared with the same
                            // offsets of the project's stored identity data.
                            string current = BitConverter.ToUInt16(theReadData.Buffer, 18).ToString();
                            string voltage = BitConverter.ToUInt16(theReadData.Buffer, 20).ToString();

                            // The model is resolved from five identity fields; an identity that
                            // resolves to no known drive counts as a failed verification.
                            DriveInfo readDriveInfo = DriveInfoService.GetDriveInfo(
                                theReadData.Pn1327,
                                theReadData.Pn1330,
                                theReadData.Pn1333,
                                theReadData.Pn1334,
                                theReadData.Pn1335);

                            // If the model cannot be resolved from the read identity, IsVerify
                            // is cleared and the message and model text report the error.
                            if (null == readDriveInfo)
                            {
                                verifyTask.IsVerify = false;
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelError");
                                verifyTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
                                return;
                            }

                            // Model, current and voltage are reported even when later checks fail,
                            // so what was actually read can still be shown.
                            verifyTask.VerifyModel = readDriveInfo.VisibleModel;
                            verifyTask.VerifyCurrent = current;
                            verifyTask.VerifyVoltage = voltage;

                            //主站从站都做了模型判断
                            EcatSlave theNowSlave = verifyTask.EcNowSlaveObj as EcatSlave;
                            // Each missing link between the project slave and its drive info
                            // clears IsVerify and returns; only a missing drive info sets a
                            // message, the others leave VerifyInfo as it was.
                            if (null == theNowSlave)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            EcatSlaveDrive ecatSlaveDrive = theNowSlave as EcatSlaveDrive;
                            if (null == ecatSlaveDrive)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            SlaveDrive drive = ecatSlaveDrive.GetDrive();
                            if (null == drive)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            DriveIdData theWifeData = drive.GetDriveIdData();
                            if (null == theWifeData)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            DriveInfo theNowInfo = drive.GetDriveInfo();
                            if (null == theNowInfo)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_ProjDrvModelError");
                                verifyTask.IsVerify = false;
                                return;
                            }

                            // A different address clears IsVerifiedAddr; a different model clears
                            // IsVerifiedModel.
                            if (theNowSlave.SlaveAddr != slaveAddr)
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveAddrError");
                                verifyTask.IsVerifiedAddr = false;
                                verifyTask.IsVerify = false;

                            }
                            if (theNowInfo != readDriveInfo)
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveModelError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }

                            // A stored current of 0 skips the check; otherwise the decimal strings
                            // must match exactly, e.g. stored 30 against read 30 passes, 30
                            // against 40 fails. Current and voltage mismatches also clear
                            // IsVerifiedModel.
                            string wifeCurrent = BitConverter.ToUInt16(theWifeData.Buffer, 18).ToString();
                            if ((wifeCurrent != "0") && (wifeCurrent != current))
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveCurrentError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }

                            string wifeVoltage = BitConverter.ToUInt16(theWifeData.Buffer, 20).ToString();
                            if ((wifeVoltage != "0") && (wifeVoltage != voltage))
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveVoltageError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }

                            // The all-OK text replaces VerifyInfo only when every check passed.
                            if (verifyTask.IsVerify)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_AllOk");
                            }
                            #endregion
                        }
                        else
                        {
                            // A drive that is online but not in PREOP cannot be identified, so
                            // both the message and the model text report the error.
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
                // An unfinished task means the identity could not be read at all.
                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelReadError");
                verifyTask.IsVerify = false;
            }
        }
        #endregion
        //从数据对象中挑出需要写入的PN指令
        protected void SetWriteData(EcatSlave ecatSlave, EcMasterWriteSlaveAllDataTask writetask)
        {
            // Fills the write task with one instruction per parameter that allows batch download
            // and has a valid backup value. Any missing link from slave to drive, drive info,
            // feature, editor config, parameter info, name table or drive data returns with the
            // task left as it was.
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

            DriveData driveData = theSlaveDrive.GetDriveData();
            if (null == driveData)
            {
                return;
            }

            //是否支持自定义组
            bool isSupportCustomGroup = true;
            // Custom-group parameters are considered only when the drive data supports custom
            // groups and actually holds one; otherwise addresses without standard parameter info
            // are skipped.
            UserCustomGroup customGroup = null;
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
            // A null address list gives a length of 0, so the loop adds nothing.
            ushort[] pnParLst = driveData.GetParamPnItems();
            if (null != pnParLst)
            {
                pnItemLen = pnParLst.Length;
            }

            // These are reused across iterations; each accepted path sets both name and group
            // before the instruction is built, so no value carries over from an earlier address.
            string paramName = "";
            string paramGroupName = "";
            ushort pnAddr = 0;

            PnInfo pnInfo = null;
            EcMasterCommIns ins = null;
            UserCustomParamter customParam = null;
            DriveParamData driveParam = null;
            
            for (int i = 0; i < pnItemLen; i++)
            {
                pnAddr = pnParLst[i];

                // Standard parameters take their name from the text table and their group from the
                // editor's address ranges; custom parameters take both from the custom group. A
                // parameter of either kind with batch download disabled is skipped.
                pnInfo = pnInfoMgr.GetPnInfo(pnAddr);
                if (null != pnInfo)
                {
                    if (false == pnInfo.EnableBatchDownload)
                    {
                        continue;
                    }
                    paramName = pnTextInfo.Get(pnAddr);
                    paramGroupName = GetParameterGroupName(pnInfoMgr, paramEditorCfg, pnAddr);
                }
                else
                {
                    if (isSupportCustomGroup)
                    {
                        customParam = customGroup.GetParam(pnAddr);
                        if (null != customParam)
                        {
                            if (false == customParam.EnableBatchDownload)
                            {
                                continue;
                            }
                            paramName = customParam.PnName;
                            paramGroupName = customGroup.Name;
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

                // Only a valid backup is written: the instruction carries BakBuffer rather than
                // the current value, and ReadBack is false.
                driveParam = driveData.GetParam(pnAddr);
                if ((null != driveParam))
                {
                    if (driveParam.BakIsValid == false)
                    {
                        continue;
                    }
                    // The parameter address is split into object index and sub-index by
                    // CoeObjDictManager.
                    byte subIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
                    ushort index = CoeObjDictManager.ObjIndex(pnAddr);

                    ins = new EcMasterCommIns();
                    ins.PnAddr = pnAddr;
                    ins.SlaveIndex = (ushort)ecatSlave.Index;
                    ins.Index = index;             //索引
                    ins.SubIndex = subIndex;           //子索引
                    ins.Parname = paramName;
                    ins.Buffer = driveParam.BakBuffer;//读数据
                    ins.BufferSize = (int)driveParam.ByteSize;           //字节数
                    ins.PnAddr = pnAddr;
                    ins.PnGroup = paramGroupName;
                    ins.ReadBack = false;
                    // The drive's type codes 0x0A, 0x0B, 0x14, 0x15 and 0x1E map to 0 through 4 in
                    // that order; any other code leaves DataType unassigned here.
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

                    ins.Result = false;
                    writetask.AddInstruction(ins);
                    
                }
            }
            

        }
        //数据返回到驱动器数据模型中
        protected void UpDataEcatMasterData(EcatSlave ecatSlave, EcMasterWriteSlaveAllDataTask writetask)
        {
            // Records the outcome of one write task on the slave: after a finished write each
            // instruction's parameter gets its backup buffer assigned as the now buffer and
            // WriteResult becomes 1; a stopped task gives 0; anything else, such as a timeout,
            // gives 2.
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
                    // Clearing IsFinish also keeps the caller from restarting monitoring; this
                    // return and the other null returns leave WriteResult unchanged.
                    writetask.IsFinish = false;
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
                // The instruction count is read once before the loop; instructions whose parameter
                // is gone or whose backup is no longer valid are skipped.
                for (int index = writetask.InstructionCount(), i = 0; i < index; i++)
                {
                    ins = writetask.GetInstruction(i); 
                    if (null != ins)
                    {
                        pnAddr = ins.PnAddr;
                        DriveParamData driveParam = driveData.GetParam(pnAddr);
                        if ((null != driveParam) && driveParam.BakIsValid)
                        {
                            driveParam.NowBuffer = driveParam.BakBuffer;
                        }
                    }
                }
                ecatSlave.WriteResult = 1;
                
            }
            else if (writetask.IsStop)
            {
                ecatSlave.WriteResult = 0;
            }
            else
            {
                ecatSlave.WriteResult = 2;
            }
             
        }
        #endregion

        #region 取得参数分组名字
        /// <summary>
        /// Returns the name of the first editor group whose address range contains pnAddr, or an
        /// empty string when none does. The range is closed: a group starting at 100 with
        /// MaxPnCount 50 covers 100 to 149, and GetPnAddressList returns the known addresses in it.
        /// The end address is cast to ushort, so a sum beyond 65535 wraps around.
        /// </summary>
        protected string GetParameterGroupName(PnInfoManager pnInfoMgr, ParameterEditorConfig paramEditorCfg, ushort pnAddr)
        {
            int groupCount = paramEditorCfg.GetParamGroupCount();
            for (int groupIndex = 0; groupIndex < groupCount; groupIndex++)
            {
                ParameterGroup paramGroup = paramEditorCfg.GetParamGroupByIndex(groupIndex);
                if (null != paramGroup)
                {
                    ushort endPnAddr = (ushort)(paramGroup.StartPnAddress + paramGroup.MaxPnCount - 1);// getPnAddressList(start, end)是参数的地址区间是闭区间，所以要-1
                    ushort[] pnLst = pnInfoMgr.GetPnAddressList(paramGroup.StartPnAddress, endPnAddr);
                    if ((null != pnLst) && pnLst.Contains(pnAddr))
                    {
                        return paramGroup.Name;
                    }
                }
            }
            return "";
        }
        #endregion
    }
}
