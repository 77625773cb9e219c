/*
 * Checks that the project's slaves match the scanned EtherCAT network when the server has no drive
 * connection yet. It then reads every parameter of the selected slaves into their drive models.
 * DoWork binds theCommServer and wraps DoReadDriveAllParameters in the start and end events and
 * LogIn/LogOut. During verification, one verify task per project slave is committed in turn, and
 * CompareData checks the scanned model, address, current and voltage against the project. Any
 * failed check stops the server, disconnects it and returns before any read. During reading, each
 * selected slave gets a task that SetReadParamters fills with one instruction per parameter.
 * UpDataEcatMasterData then copies the results back and sets the slave's ReadResult.
 */
using System;
using System.Collections.Generic;

using IXRANEX.EcatMaster.Comm;


using IXRANEX.Language;

using IXRANEX.EservoX.Data;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// 读伺服全部参数类任务
    /// </summary>
    public class EcMasterReadDrvAllParametersWorker : EcMasterCommWorker
    {
        #region 方法
        /// <summary>
        /// 线程工作
        /// </summary>
        protected override void DoWork()
        {
            // A missing or wrong-type parameter, or a null CommServer, ends the thread with no
            // events raised.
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

            WorkStart_RaiseEvent();

            // The read returns early unless theConnectId is positive, so it must run between LogIn
            // and LogOut.
            LogIn();
            DoReadDriveAllParameters(param);
            LogOut();

            WorkEnd_RaiseEvent();
        }



        /// <summary>
        /// 工作线程
        /// </summary>
        /// <param name="param"></param>
        protected void DoReadDriveAllParameters(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0)
            {
                return;
            }

            if (param.DataObj == null)
            {
                return;
            }

            // DataObj is used as the project's EcatMaster. Its read list holds slave numbers that
            // are later turned into list positions by subtracting 1.
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            List<int> readSlaveIndexList = ecatMaster.GetReadSlaveIndexList();
            // An empty read list returns before verification, so the server is neither started nor
            // stopped.
            if (readSlaveIndexList.Count == 0)
            {
                return;
            }



            // Waits until any earlier run of the server has stopped; a stop request returns from
            // here.
            do
            {
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            // The server runs on the network adapter attached to this master.
            serverParam.Nicid = ecatMaster.GetAttachedNic().Id;
            // Verification runs only while the server reports no drive connection; otherwise the
            // method goes straight to reading.
            if (!theCommServer.IsConnectWithDrive)
            {
                if (!theCommServer.IsRunning)
                {
                    theCommServer.Run(serverParam);
                }
                // verifyTask is kept across iterations so that each new slave waits until the
                // previous task reports IsEndTask, or until a stop is requested.
                EcMasterVerifyTask verifyTask = null;
                bool allVerify = true;

                // One verify task per project slave, in list order from position 0 to
                // GetSlaveCount() - 1.
                for (int i = 0; i < ecatMaster.GetSlaveCount(); i++)
                {
                    if (verifyTask != null)
                    {
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (!verifyTask.IsEndTask && !isWaitToStop);
                    }

                    EcatSlave ecatSlaveOne = ecatMaster.GetEcatSlaveByListIndex(i);
                    verifyTask = new EcMasterVerifyTask();
                    verifyTask.TaskType = EcMasterCommInsType.Verify;
                    verifyTask.SlaveAddr = ecatSlaveOne.SlaveAddr;
                    verifyTask.SlaveIndex = ecatSlaveOne.Index;
                    verifyTask.SlaveText = ecatSlaveOne.Text;
                    verifyTask.EcNowSlaveObj = ecatSlaveOne;
                    // ProjectSlaveCount is compared with the scanned ScanSlaveCount after each
                    // slave to detect a project with more or fewer slaves than the network.
                    verifyTask.ProjectSlaveCount = ecatMaster.GetSlaveCount();

                    TaskStart_RaiseEvent(verifyTask);

                    theCommServer.CommitTask(theConnectId, verifyTask);
                    // t counts polling passes of at least 1 ms. The limit is 7500 passes for
                    // SlaveIndex 1 and 3500 for every other slave. The loop also ends early on
                    // finish, on a negative ScanSlaveCount or on a positive InitErrorIndex.
                    int t = 0;

                    bool isEnd = false;
                    do
                    {
                        t++;
                        if (isWaitToStop)
                        {
                            // A stop request returns here without stopping the server and without
                            // a TaskEnd for this task or the closing empty task.
                            return;
                        }

                        if (verifyTask.IsFinish || verifyTask.ScanSlaveCount < 0 || verifyTask.InitErrorIndex > 0)
                        {
                            isEnd = true;
                        }
                        if (verifyTask.SlaveIndex == 1)
                        {
                            if (t == 7500)
                            {
                                isEnd = true;
                            }
                        }
                        else
                        {
                            if (t == 3500)
                            {
                                isEnd = true;
                            }
                        }
                        
                        System.Threading.Thread.Sleep(1);
                    } while (!isEnd);

                    // The outcome checks run in this order, and each failure breaks out of the
                    // slave loop. A negative ScanSlaveCount on an unfinished task also stops and
                    // disconnects the server at once and marks the master as not connected.
                    if (verifyTask.ScanSlaveCount < 0 && !verifyTask.IsFinish)
                    {
                        allVerify = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NicError");
                        theCommServer.Stop();
                        theCommServer.DisConnect();
                        ecatMaster.IsEcMasterConnect = false;
                        TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }

                    // A finished scan that found no slaves is reported as having no drive.
                    if (verifyTask.ScanSlaveCount == 0 && verifyTask.IsFinish)
                    {
                        allVerify = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoDrvError");
                        TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }

                    // The message joins a text, the reported InitErrorIndex and a second text.
                    // Example: InitErrorIndex 2 puts "2" between the two texts.
                    if (verifyTask.ScanSlaveCount > 0 && verifyTask.InitErrorIndex > 0)
                    {
                        allVerify = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("emf_Slave") +
                                                verifyTask.InitErrorIndex.ToString() +
                                                LanguageManager.GetUIText("emf_SlaveCannotPREOP");
                        TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                    // A failed comparison clears allVerify but does not break, so the remaining
                    // slaves are still verified and reported.
                    this.CompareData(verifyTask);
                    if (!verifyTask.IsVerify)
                    {
                        verifyTask.AllVerify = false;
                        allVerify = false;
                    }
                    TaskEnd_RaiseEvent(verifyTask);

                    // Example: with 5 project slaves and 3 scanned, when SlaveIndex reaches 3 the
                    // code waits for the task to end and reports 5 - 3 = 2 missing slaves.
                    // ScanSlaveCount > 0 keeps the zero-slave case for the earlier check.
                    if (verifyTask.SlaveIndex == verifyTask.ScanSlaveCount  && verifyTask.ProjectSlaveCount > verifyTask.ScanSlaveCount && verifyTask.ScanSlaveCount > 0)
                    {
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (!verifyTask.IsEndTask && !isWaitToStop);

                        allVerify = false;
                        verifyTask.IsHaveSlave = false;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_ProjMoreSlaveError") +
                                                (verifyTask.ProjectSlaveCount - verifyTask.ScanSlaveCount).ToString() +
                                                LanguageManager.GetUIText("SlaveIndivual");
                        TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }

                    // Example: with 3 project slaves and 5 scanned, when SlaveIndex reaches 3 (the
                    // project count) and 3 < 5, the code reports 5 - 3 = 2 extra drives after the
                    // task ends.
                    if (verifyTask.SlaveIndex == ecatMaster.GetSlaveCount() && verifyTask.SlaveIndex < verifyTask.ScanSlaveCount)
                    {
                        do
                        {
                            System.Threading.Thread.Sleep(1);
                        } while (!verifyTask.IsEndTask && !isWaitToStop);

                        allVerify = false;
                        verifyTask.IsHaveMoreSlave = true;
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATMoreDrvError") +
                                                (verifyTask.ScanSlaveCount - verifyTask.ProjectSlaveCount).ToString() +
                                                LanguageManager.GetUIText("Indivual");
                        TaskEnd_RaiseEvent(verifyTask);
                        break;
                    }
                }

                // An empty task's TaskEnd is raised once the loop ends, whether it completed or
                // broke out.
                EcMasterCommTask emmyTask = new EcMasterCommTask();
                TaskEnd_RaiseEvent(emmyTask);

                // allVerify stays true only if no slave failed any check. Otherwise the server is
                // stopped and disconnected, and the method returns before any parameters are read.
                if (allVerify)
                {
                    ecatMaster.IsEcMasterConnect = true;
                }
                else
                {
                    theCommServer.Stop();
                    theCommServer.DisConnect();   
                    ecatMaster.IsEcMasterConnect = false;
                    return;
                }

            }

            // Reached both after a successful verification and when the server was already
            // connected; the server is started only if it is not running.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(serverParam);
            }

            

            for (int i = 0; i < readSlaveIndexList.Count; i++)
            {
                // Rechecked before each slave: losing the drive connection ends the whole read.
                // The server is not stopped and later slaves keep their ReadResult.
                if (!theCommServer.IsConnectWithDrive)
                {
                    return;
                }
                int idex = readSlaveIndexList[i];
                // Read-list values are 1-based. Example: value 3 selects list position 2. A slave
                // that is not found, or not identified, is skipped with no task, no events and no
                // change to ReadResult.
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(idex - 1);
                if (ecatSlave == null)
                {
                    continue;
                }

                if (!ecatSlave.IsIdentified)
                {
                    continue;
                }

                EcMasterReadSlaveAllDataTask readtask = new EcMasterReadSlaveAllDataTask();
                readtask.TaskType = EcMasterCommInsType.ReadSlaveAllData;
                readtask.SlaveText = ecatSlave.Text;
                readtask.SlaveIndex = ecatSlave.Index;
                readtask.SlaveAddr = ecatSlave.SlaveAddr;


                TaskStart_RaiseEvent(readtask);


                // The instructions are added after TaskStart and before CommitTask, so the
                // committed task already carries the full list.
                this.SetReadParamters(ecatSlave, readtask);

                theCommServer.CommitTask(theConnectId, readtask);

                // Same polling scheme, with a limit of 4500 passes.
                int t = 0;
                bool isEnd = false;

                do
                {
                    t++;
                    // During a stop request the loop ends only once the server has stopped
                    // running; until then it still waits for finish or the limit. IsStop makes
                    // UpDataEcatMasterData set ReadResult 0 and ends the slave loop below.
                    if (isWaitToStop)
                    {
                        if (!theCommServer.IsRunning)
                        {
                            readtask.IsStop = true;
                            isEnd = true;
                        }
                        
                    }
                    
                    if (readtask.IsFinish)
                    {

                        isEnd = true;
                    }
                    if (t == 4500)
                    {

                        isEnd = true;
                    }
                    System.Threading.Thread.Sleep(1);
                } while (!isEnd);

                // The data is updated before TaskEnd, so listeners see the new values.
                this.UpDataEcatMasterData(ecatSlave, readtask);
                TaskEnd_RaiseEvent(readtask);

                // After a finished read of a scanned network, StartCheck is called if the server's
                // CheckStatusIsRun is false.
                if (readtask.IsFinish && readtask.ScanSlaveCount > 0)
                {
                    if (!theCommServer.CheckStatusIsRun)
                    {
                        this.StartCheck();
                    }
                }

                if (readtask.IsStop)
                {
                    break;
                }
            }
            // The server is stopped only when IsIdle is true.
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="verifyTask">比较任务</param>
        private void CompareData(EcMasterVerifyTask verifyTask)
        {
            // IsVerify starts true and any check may clear it. AllOk is written only if no check
            // cleared it.
            verifyTask.IsVerify = true;
            // A finished scan with ScanSlaveCount 0 passes through with IsVerify still true; the
            // caller's zero-slave check runs before this method is reached.
            if (verifyTask.IsFinish)
            {
                if (verifyTask.ScanSlaveCount > 0)
                {
                    if (verifyTask.IsHaveSlave)
                    {
                        if (verifyTask.IsPREOP)
                        {
                            // Wraps the identify data the network reported for this SlaveIndex, so
                            // the Pn properties used for the model lookup come from the scanned
                            // drive.
                            DriveIdData ecatMasterDriveIdData = new DriveIdData();
                            ecatMasterDriveIdData.Buffer = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).theSystemData;
                            UInt16 ecatMasterSlaveAddr = verifyTask.GetIdentifyData(verifyTask.SlaveIndex).SlaveAddr;

                            // Each value is a UInt16 taken from bytes 18–19 or 20–21 and kept as a
                            // decimal string. The same offsets are later read from the project's
                            // buffer and compared as strings.
                            string ecatMasterSlaveMotorCurrent = BitConverter.ToUInt16(ecatMasterDriveIdData.Buffer, 18).ToString();
                            string ecatMasterSlaveMotorVolatage = BitConverter.ToUInt16(ecatMasterDriveIdData.Buffer, 20).ToString();

                            //设备的型号
                            DriveInfo ecatMasterDriveInfo = DriveInfoService.GetDriveInfo(ecatMasterDriveIdData.Pn1327,
                                                                                          ecatMasterDriveIdData.Pn1330,
                                                                                          ecatMasterDriveIdData.Pn1333,
                                                                                          ecatMasterDriveIdData.Pn1334,
                                                                                          ecatMasterDriveIdData.Pn1335);

                            // A model that cannot be resolved sets messages, clears IsVerify
                            // and returns.
                            if (ecatMasterDriveInfo == null)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelError");
                                verifyTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
                                verifyTask.IsVerify = false;
                                return;
                            }

                            // The scanned model, current and voltage are stored on the task for
                            // display, even if later checks fail.
                            verifyTask.VerifyModel = ecatMasterDriveInfo.VisibleModel;
                            verifyTask.VerifyCurrent = ecatMasterSlaveMotorCurrent;
                            verifyTask.VerifyVoltage = ecatMasterSlaveMotorVolatage;


                            //项目中的型号和地址
                            EcatSlave currentEcatSlave = verifyTask.EcNowSlaveObj as EcatSlave;
                            if (currentEcatSlave == null)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            EcatSlaveDrive currentEcatSlaveDrive = currentEcatSlave as EcatSlaveDrive;
                            if (currentEcatSlaveDrive == null)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }
                            SlaveDrive currentDriveSlave = currentEcatSlaveDrive.GetDrive();
                            if (currentDriveSlave == null)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            DriveIdData currenDriveIdData = currentDriveSlave.GetDriveIdData();
                            if (currenDriveIdData == null)
                            {
                                verifyTask.IsVerify = false;
                                return;
                            }

                            DriveInfo currentDriveInfo = currentDriveSlave.GetDriveInfo();
                            if (currentDriveInfo == null)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_ProjDrvModelError");
                                verifyTask.IsVerify = false;
                                return;
                            }
                            // From here the mismatches add up: address, model, current and voltage
                            // each append text with += instead of returning, so several errors can
                            // be shown together.
                            if (currentEcatSlave.SlaveAddr != ecatMasterSlaveAddr)
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveAddrError");
                                verifyTask.IsVerifiedAddr = false;
                                verifyTask.IsVerify = false;
                            }

                            // Compares the project's and the scanned DriveInfo with the !=
                            // operator.
                            if (currentDriveInfo != ecatMasterDriveInfo)
                            {

                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveModelError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }

                            // A project value of "0" skips the check. Example: project "0" against
                            // scanned "12" passes, while project "10" against scanned "12" fails.
                            // Current and voltage mismatches also clear IsVerifiedModel.
                            string projectCurrent = BitConverter.ToUInt16(currenDriveIdData.Buffer, 18).ToString();

                            if (projectCurrent != "0" && projectCurrent != ecatMasterSlaveMotorCurrent)
                            {
                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveCurrentError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }

                            string projectVoltage = BitConverter.ToUInt16(currenDriveIdData.Buffer, 20).ToString();
                            if (projectVoltage != "0" && projectVoltage != ecatMasterSlaveMotorVolatage)
                            {

                                verifyTask.VerifyInfo += LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlaveVoltageError");
                                verifyTask.IsVerifiedModel = false;
                                verifyTask.IsVerify = false;
                            }
                            if (verifyTask.IsVerify)
                            {
                                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_AllOk");
                            }
                        }
                        else
                        {
                            // The slave was found but IsPREOP is false.
                            verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_SlavePREOPError");
                            verifyTask.VerifyModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_Error");
                            verifyTask.IsVerify = false;
                            return;
                        }
                    }
                    else
                    {
                        // The scan did not report this project slave.
                        verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoThisDrvError");
                        verifyTask.IsVerify = false;
                        return;
                    }
                }
            }
            else
            {
                verifyTask.VerifyInfo = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_EtherCATDrvModelReadError");
                verifyTask.IsVerify = false;
            }
        }

        /// <summary>
        /// 设置任务参数
        /// </summary>
        /// <param name="ecatSlave"></param>
        /// <param name="readtask"></param>
        private void SetReadParamters(EcatSlave ecatSlave, EcMasterReadSlaveAllDataTask readtask)
        {
            // Any missing link in this lookup chain returns with no instructions added, so the
            // task is committed with an empty list.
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

            DriveInfo theDriveInfo = drive.GetDriveInfo();
            if (theDriveInfo == null)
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

            DriveData theDriveData = drive.GetDriveData();
            if (theDriveData == null)
            {
                return;
            }
            //是否支持自定义组
            bool isSupportCustomGroup = true;
            UserCustomGroup customGroup = null;
            // The custom group is used only when the drive data supports it and the group exists.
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

            int paramSize = 0;
            // A null item list gives paramSize 0, so no instructions are added.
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
                if (pninfo != null)
                {
                    DriveParamData driveParamData = theDriveData.GetParam(pninfo.Address);
                    if (driveParamData != null)
                    {
                        // The CoE object index and subindex are both derived from the Pn number.
                        // The buffer size comes from the stored parameter's ByteSize, and Result
                        // starts false.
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
                    if (isSupportCustomGroup)
                    {
                        // A custom parameter takes its name and byte size from the custom group
                        // rather than from the Pn tables.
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
        /// 更新数据
        /// </summary>
        /// <param name="ecatSlave"></param>
        /// <param name="readtask"></param>
        protected void UpDataEcatMasterData(EcatSlave ecatSlave, EcMasterReadSlaveAllDataTask readtask)
        {
            // ReadResult becomes 1 when the task finished and its data was copied, 0 when the task
            // was stopped, and 2 otherwise, such as after the 4500-pass limit.
            if (readtask.IsFinish)
            {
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

                DriveInfo driveInfo = drive.GetDriveInfo();
                if (driveInfo == null)
                {
                    // Clearing IsFinish here also stops the caller from calling StartCheck for
                    // this slave, and ReadResult is left unchanged.
                    readtask.IsFinish = false;
                    return;
                }

                ushort pnAddr = 0;
                EcMasterCommIns nowInstruction = null;
                int size = readtask.InstructionCount();
                // Each instruction is mapped back to a stored parameter by its PnAddr. Parameters
                // that are not found are skipped, and both NowBuffer and BakBuffer are assigned
                // the instruction's Buffer.
                for (int i = 0; i < size; i++)
                {
                    nowInstruction = readtask.GetInstruction(i);
                    if (nowInstruction != null)
                    {
                        pnAddr = nowInstruction.PnAddr;
                        DriveParamData dataOneParam = driveData.GetParam(pnAddr);
                        if (dataOneParam != null)
                        {
                            dataOneParam.NowBuffer = nowInstruction.Buffer;
                            dataOneParam.BakBuffer = nowInstruction.Buffer;
                        }
                    }
                 }
                // Set to 1 even when some instructions matched no stored parameter.
                ecatSlave.ReadResult = 1;
            }
            else
            {
                if (readtask.IsStop)
                {
                    ecatSlave.ReadResult = 0;
                }
                else
                {
                    ecatSlave.ReadResult = 2;
                }
                
            }   
        }
        #endregion 方 法
    }
}
