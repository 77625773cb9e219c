/*
 * Reads a parameter set from one drive slave through the EtherCAT comm server and stores the
 * values as the drive's current and backup data. DoWork logs in, runs DoReadDriveParameters and
 * logs out, between WorkStart and WorkEnd. DoReadDriveParameters waits for the server to be free
 * and builds a CompareParameters task whose instructions AddReadInstruction derives from the
 * drive's parameter list. It then commits the task and polls until the task finishes or times out.
 * UpDataEcatSlaveData copies the results, but only for a finished task.
 */
using System;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class EcMasterCompareParametersWorker : EcMasterCommWorker {

        protected override void DoWork() {
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            // Without a worker parameter of this type, or without a server, DoWork ends with no
            // events raised.
            if (param == null) {
                return;
            }

            this.theCommServer = param.CommServer;
            if (theCommServer == null) {
                return;
            }

            this.WorkStart_RaiseEvent();

            this.LogIn();

            // WorkEnd is still raised when DoReadDriveParameters returns early for a missing
            // session or slave.
            this.DoReadDriveParameters(param);

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }

        protected void DoReadDriveParameters(EcMasterCommWorkerParameter param) {
            // Needs the id from LogIn; zero means the login failed or did not happen.
            if (theConnectId <= 0) {
                return;
            }
            if (param.DataObj == null) {
                return;
            }
            
            EcatSlave slaveData = param.DataObj as EcatSlave;
            if (slaveData == null) {
                return;
            }
            
            //ReadDriveParameters >>
			do {
				// Waits in 1 ms steps until the server is no longer running another job, and
				// returns early if Stop was requested.
				Thread.Sleep(1);
			} while (theCommServer.IsRunning && !isWaitToStop);
			if (isWaitToStop) {
				return;
			}

            EcMasterCompareParametersTask driveReadTask = new EcMasterCompareParametersTask();
            driveReadTask.TaskType = EcMasterCommInsType.CompareParameters;
            driveReadTask.DataObj = slaveData;

            EcMasterCommServerParameter commServerParam = new EcMasterCommServerParameter();
            // The server is started with a default parameter before the instructions are added;
            // AddReadInstruction may add none, and the task is then committed empty.
            theCommServer.Run(commServerParam);
            this.AddReadInstruction(driveReadTask, slaveData);

            TaskStart_RaiseEvent(driveReadTask);

            /*-----------------------*/
            theCommServer.CommitTask(theConnectId, driveReadTask);
            // Counts the 1 ms polls; at 4500 the wait gives up, after about 4.5 s or more, since
            // each Sleep(1) lasts at least 1 ms.
            int waitOutCount = 0;
            bool isWaitout = false;
            do {
                waitOutCount++;
                if (isWaitToStop) {
                    // Stops the server, then returns without the end event and without updating
                    // data.
                    theCommServer.Stop();
                    return;
                }
                
                if (driveReadTask.IsFinish) { //任务都执行完就结束任务.
                    isWaitout = true;
                }
                if (waitOutCount == 4500) {
					//后边必须检查是否为正在连接或超过一定时限.否则必须进入下一个状态以防会因为卡死造成系统的故障.
					isWaitout = true;
				}
				// After the loop, results are copied only if the task finished, so a timeout
				// leaves the slave data unchanged; TaskEnd is raised in both cases.
				Thread.Sleep(1);
			} while (isWaitout == false);

            /*-----------------------*/
            this.UpDataEcatSlaveData(driveReadTask, slaveData);
            /*-----------------------*/
            TaskEnd_RaiseEvent(driveReadTask);
            //ReadDriveParameters <<

			//Stop server >>
			if (theCommServer.IsIdle) {
				theCommServer.Stop();
			}
        }
       
        /// <summary>
        /// Builds one read instruction per Pn item of the drive data. A standard item, one that has
        /// a PnInfo, takes its size from the DriveParamData at that PnInfo's Address and its name
        /// from the name table. Any other item is read only when the drive supports a custom group
        /// and that group has a matching entry. Items matching neither add nothing, and so does any
        /// missing piece of drive data.
        /// </summary>
        protected void AddReadInstruction(EcMasterCompareParametersTask compareParTask, EcatSlave ecatSlave) {
            EcatSlaveDrive driveSlave = ecatSlave as EcatSlaveDrive;
            if (driveSlave == null) {
                return;
            }

            SlaveDrive driveData = driveSlave.GetDrive();
            if (driveData == null) {
                return;
            }

            DriveInfo infoData = driveData.GetDriveInfo();
            if (infoData == null) {
                return;
            }
            DriveData dataData = driveData.GetDriveData();
            if (dataData == null) {
                return;
            }

            PnInfoManager infoMgr = infoData.PnInfoMgr;
            if (infoMgr == null) {
                return;
            }
            PnTextInfo nameData = infoMgr.ThePnNameInfo;
            if (nameData == null) {
                return;
            }
            
            // True only when custom groups are supported and the group object exists; this guards
            // every use of cusParGroup below.
            bool isCustomPar = true;
            UserCustomGroup cusParGroup = null;
            if (dataData.IsSupportCustomGroup) {
                cusParGroup = dataData.UserCustomGroup;
                if (cusParGroup == null) {
                    isCustomPar = false;
                }
            } else {
                isCustomPar = false;
            }

            int counts = 0;
            ushort[] pnitems = dataData.GetParamPnItems();
            if (pnitems != null) {
                counts = pnitems.Length;
            }

            ushort item = 0;
            PnInfo pnInfo = null;
            EcMasterCommIns ins = null;
            for (int i = 0; i < counts; i++) {
                item = pnitems[i];
                pnInfo = infoMgr.GetPnInfo(item);
                if (pnInfo != null) {
                    DriveParamData paradata = dataData.GetParam(pnInfo.Address);
                    if (paradata != null) {
                        // Index and subindex both come from the Pn item through CoeObjDictManager,
                        // not from the PnInfo address.
                        byte subIndex = CoeObjDictManager.ObjSubIndex(item);
                        ushort index = CoeObjDictManager.ObjIndex(item);

                        ins = new EcMasterCommIns();
                        ins.PnAddr = item;
                        ins.SlaveIndex = (ushort)ecatSlave.Index;
                        ins.Index = index;
                        ins.SubIndex = subIndex;
                        ins.Parname = nameData.Get((uint)item);
                        ins.BufferSize = (int)paradata.ByteSize;
                        ins.Result = false;

                        compareParTask.AddInstruction(ins);
                    }
                } else {
                    if (isCustomPar) {
                        UserCustomParamter customParData = cusParGroup.GetParam(item);
                        if (customParData != null) {
                            byte subIndex = CoeObjDictManager.ObjSubIndex(item);
                            ushort index = CoeObjDictManager.ObjIndex(item);                          

                            ins = new EcMasterCommIns();
                            ins.PnAddr = item;
                            ins.SlaveIndex = (ushort)ecatSlave.Index;
                            ins.Index = index;
                            ins.SubIndex = subIndex;
                            ins.Parname = customParData.PnName;
                            ins.BufferSize = (int)customParData.ByteSize;
                            ins.Result = false;

                            compareParTask.AddInstruction(ins);
                        }
                    }
                }
            }
        }
		//---------------------------------------------------------------------
        protected void UpDataEcatSlaveData(EcMasterCompareParametersTask compareParTask, EcatSlave ecatSlave) {
            // Only a finished task is copied. Each instruction's PnAddr finds its DriveParamData,
            // and the buffer read is stored as both NowBuffer and BakBuffer; instructions whose
            // PnAddr has no DriveParamData are skipped.
            if (compareParTask.IsFinish) {          
                EcatSlaveDrive driveSlave = ecatSlave as EcatSlaveDrive;
                if (driveSlave == null) {
                    return;
                }

                SlaveDrive driveData = driveSlave.GetDrive();
                if (driveData == null) {
                    return;
                }
                DriveData dataData = driveData.GetDriveData();
                if (dataData == null) {
                    return;
                }

                ushort pn=0;           
                EcMasterCommIns ins = null;
                int counts = compareParTask.InstructionCount();
                for (int i = 0; i < counts; i++) {
                    ins = compareParTask.GetInstruction(i);
                    if (ins != null) {
                        pn = ins.PnAddr;
                        DriveParamData paradata = dataData.GetParam(pn);
                        if (paradata != null) {
                            paradata.NowBuffer = ins.Buffer;
                            paradata.BakBuffer = ins.Buffer;                            
                        }
                    }                                       
                }
            }
        }
    }
}
