/*
 * Writes one parameter value to every slave that the EtherCAT master marks for writing, and
 * records the value in each drive's data. DoWork wraps DoOneParamToMulSlave in WorkStart/WorkEnd
 * and LogIn/LogOut. When the server has no drive link, each identified slave is first read by a
 * DiscReadDriveIdData task. UpDataEcatSlaveSystemData then compares the slave's identity with the
 * stored drive, and only a full match leads to OneParamToMulSlave, which writes the value;
 * afterwards the server is stopped and disconnected. With a live link, a write task goes straight
 * to each identified slave.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class EcMasterOneParamToMulSlaveWorker : EcMasterCommWorker {

        protected override void DoWork() {
            EcMasterCommWorkerParameter param = theWorkerParam as EcMasterCommWorkerParameter;
            // A missing parameter or server ends the job with no events raised.
            if (param == null) {
                return;
            }

            this.theCommServer = param.CommServer;
            if (theCommServer == null) {
                return;
            }

            this.WorkStart_RaiseEvent();

            this.LogIn();

            this.DoOneParamToMulSlave(param);

            this.LogOut();

            this.WorkEnd_RaiseEvent();
        }

        protected void DoOneParamToMulSlave(EcMasterCommWorkerParameter param) {
            // Each check ends the job silently; WriteValue must be non-null because it is handed
            // on to every slave's task.
            if (theConnectId <= 0) {
                return;
            }
            if (param.DataObj == null) {
                return;
            }
            if (param.WriteValue == null) {
                return;
            }

            IXRANEX.EservoX.Data.EcatMaster masterData = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            if (masterData == null) {
                return;
            }

            // Entries are 1-based slave positions, since the loops subtract 1 for
            // GetEcatSlaveByListIndex: entry 1 reads list item 0.
            List<int> IsWriteSlaveIndexList = masterData.GetWriteSlaveIndexList(); //取得所有要写入的
            if (IsWriteSlaveIndexList.Count == 0) {
                return;
            }

            // Waits for the server to finish any other job, checking for Stop before each 1 ms
            // sleep.
            do {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            } while (theCommServer.IsRunning);

            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            // GetAttachedNic must return a NIC, because its Id is read without a null check.
            serverParam.Nicid = masterData.GetAttachedNic().Id;

            // With no live link, each slave marked for writing is checked first; the write happens only
            // after every identity check passes.
            if (theCommServer.IsConnectWithDrive==false) { 
                if (theCommServer.IsRunning == false) {
                    theCommServer.Run(serverParam);
                }
                foreach (int slaveIndex in IsWriteSlaveIndexList) { //依slave的每站順序來查台後更新data數據.
                    // No null check follows, so every listed index must map to an existing slave.
                    EcatSlave slaveData = masterData.GetEcatSlaveByListIndex(slaveIndex - 1);

                    EcMasterDiscReadDrvIdDataTask discReadDrvIdDataTask = new EcMasterDiscReadDrvIdDataTask();
                    discReadDrvIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
                    discReadDrvIdDataTask.SlaveIndex = (ushort)slaveData.Index;
                    discReadDrvIdDataTask.DataObj = slaveData;

                    discReadDrvIdDataTask.NicId = masterData.GetAttachedNic().Id;

                    // The task carries the value, address and size so that, once the slave is
                    // identified, OneParamToMulSlave can build the write from it.
                    discReadDrvIdDataTask.IsOtherTask = true;
                    discReadDrvIdDataTask.WriteValue = param.WriteValue;
                    discReadDrvIdDataTask.PnAddr = param.PnAddr;
                    discReadDrvIdDataTask.ByteSize = param.ByteSize;

                    // TaskStart is raised for every listed slave but TaskEnd only for identified
                    // ones, so a handler can see a start with no matching end.
                    TaskStart_RaiseEvent(discReadDrvIdDataTask);
                    if (slaveData.IsIdentified) {
                        //ReadSerialNo >>
                        theCommServer.CommitTask(theConnectId, discReadDrvIdDataTask);
                        int waitOutCount = 0;
                        bool isWaitout = false;
                        do {
                            waitOutCount++;
                            if (isWaitToStop) {
                                // A Stop returns at once, which skips TaskEnd, the disconnect and
                                // the master flag update below.
                                return;
                            }

                            // The wait ends as soon as the task finishes or reports the slave
                            // absent or not in PREOP; otherwise slave 1 gets 7500 polls and every
                            // other slave 4000.
                            if (discReadDrvIdDataTask.IsFinish || !discReadDrvIdDataTask.IsHaveThis || !discReadDrvIdDataTask.IsPREOP) { //任务都执行完就结束任务.
                                isWaitout = true;
                            } else if (discReadDrvIdDataTask.SlaveIndex == 1) { //如果第一个ID读单写动驱器要慢，就超时时间为一般的二倍.
                                if (waitOutCount == 7500) { 
                                    isWaitout = true;
                                }
                            } else if (waitOutCount == 4000) {
                                //后边必须检查是否为正在连接或超过一定时限.否则必须进入下一个状态以防会因为卡死造成系统的故障.
                                isWaitout = true;
                            } 
                            Thread.Sleep(1);
                        } while (isWaitout == false);

                        /*-UpData Drive------*/
                        this.UpDataEcatSlaveSystemData(discReadDrvIdDataTask, slaveData);
                        //ReadSerialNo <<
                        TaskEnd_RaiseEvent(discReadDrvIdDataTask);
                        // IsHaveSlave is set false when the scan found no slaves, which ends the
                        // loop for the rest of the list.
                        if (discReadDrvIdDataTask.IsHaveSlave == false) {
                            break;
                        }
                    }                    
                }
                //断开连接. >>                
                theCommServer.Stop();
                // After Stop, the link is dropped and the master is flagged as not connected,
                // whether the loop ran through or broke off early.
                theCommServer.DisConnect();                

                masterData.IsEcMasterConnect = false;
            } else {
                // Here the write goes out without an identity check; for an unidentified slave a
                // task is built and TaskStart is raised, but nothing is committed.
                if (theCommServer.IsRunning == false) {
                    theCommServer.Run(serverParam);
                }

                foreach (int slaveIndex in IsWriteSlaveIndexList) {
                    EcatSlave slaveData = masterData.GetEcatSlaveByListIndex(slaveIndex - 1);

                    EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask = new EcMasterOneParamToMulSlaveTask();
                    oneParamToMulSlaveTask.TaskType = EcMasterCommInsType.OneParamToMulSlave;
                    oneParamToMulSlaveTask.SlaveIndex = (ushort)slaveData.Index;
                    oneParamToMulSlaveTask.DataObj = slaveData;

                    oneParamToMulSlaveTask.WriteValue = param.WriteValue;
                    oneParamToMulSlaveTask.PnAddr = param.PnAddr;
                    oneParamToMulSlaveTask.ByteSize = param.ByteSize;
                    this.AddWriteInstruction(oneParamToMulSlaveTask, slaveData);

                    TaskStart_RaiseEvent(oneParamToMulSlaveTask);
                    if (slaveData.IsIdentified) {//有寻获驱器则发Server
                        //ReadSerialNo >>
                        theCommServer.CommitTask(theConnectId, oneParamToMulSlaveTask);
                        int waitOutCount = 0;
                        bool isWaitout = false;
                        do {
                            waitOutCount++;
                            if (isWaitToStop) {
                                return;
                            }
                            // 1500 polls, about 1.5 s or more, bound each write; UpData records
                            // the value only if the task finished within that time.
                            if (waitOutCount == 1500) {
                                //后边必须检查是否为正在连接或超过一定时限.否则必须进入下一个状态以防会因为卡死造成系统的故障.
                                isWaitout = true;
                            }                            
                            if (oneParamToMulSlaveTask.IsFinish) {//任务都执行完就结束任务.
                                isWaitout = true;
                            }
                            Thread.Sleep(1);
                        } while (isWaitout == false);

                        /*-UpData Drive------*/
                        this.UpData(oneParamToMulSlaveTask, slaveData);
                        //ReadSerialNo <<
                        TaskEnd_RaiseEvent(oneParamToMulSlaveTask);
                    }
                }
            }

            // Reached by both branches; in the unlinked branch Stop was already called above, and
            // here it is called again only if the server reports idle.
            if (theCommServer.IsIdle) {
                theCommServer.Stop();
            }
        }
        //---------------------------------------------------------------------
        protected void UpDataEcatSlaveSystemData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave) {
            // Only a finished identification is checked; after a timeout nothing is compared or
            // written and every result flag keeps its prior value.
            if (discReadIdDataTask.IsFinish) {
                // Zero scanned slaves sets IsHaveSlave false, which makes the caller stop visiting
                // the remaining slaves.
                if (discReadIdDataTask.ScanSlaveCount == 0) {
                    discReadIdDataTask.IsHaveSlave = false;
                    return;
                }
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
                DriveIdData idData = driveData.GetDriveIdData();
                if (idData == null) {
                    return;
                }
                DriveData dataData = driveData.GetDriveData();
                if (dataData == null) {
                    return;
                }

                // A fresh DriveIdData receives the bytes read for this slave, while idData keeps
                // the stored identity for comparison.
                DriveIdData rIdData = new DriveIdData();

                rIdData.Buffer = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).theSystemData;
                ushort address = discReadIdDataTask.GetIdentifyData((int)discReadIdDataTask.SlaveIndex).SlaveAddr;

                // Bytes 18-19 and 20-21 are read as UInt16 in the machine's byte order, usually
                // little-endian; for example, bytes 0x2C, 0x01 at offset 18 give "300".
                string readCurrentRate = BitConverter.ToUInt16(rIdData.Buffer, 18).ToString();
                string readVoltageRate = BitConverter.ToUInt16(rIdData.Buffer, 20).ToString();

                //------------------
                DriveInfo readInfoData = DriveInfoService.GetDriveInfo(rIdData.Pn1327, rIdData.Pn1330, rIdData.Pn1333, rIdData.Pn1334, rIdData.Pn1335);
                // No product info for the identity read marks the slave as not identified.
                if (readInfoData == null) {
                    discReadIdDataTask.EcIdentify = false;
                    return;
                }
                // The checks run in order: product info, address, model, current rate, voltage
                // rate. Each failure sets only its own flag false and returns, so later flags keep
                // their old values and no write happens.
                discReadIdDataTask.EcIdentify = true;

                // The slave's configured address must equal the address reported in the identify
                // data.
                if (ecatSlave.SlaveAddr != address) {
                    discReadIdDataTask.IsAddr = false;                    
                    return;
                }
                discReadIdDataTask.IsAddr = true;

                if (infoData != readInfoData) { //see if the product model is the same.
                    // The model actually read is passed back on the task so that handlers can
                    // report the mismatch.
                    discReadIdDataTask.EtherCATModel = readInfoData.VisibleModel;
                    discReadIdDataTask.IsModel = false;
                    return;
                }
                discReadIdDataTask.IsModel = true;

                //see if the readCurrentRate is the same.if at the productInfo file the value is 0 then 
                //读取的容量可能没有问题.
                string currentRate = BitConverter.ToUInt16(idData.Buffer, 18).ToString();
                // A stored rate of "0" skips the check: stored 0 with 200 read passes, while
                // stored 300 with 200 read sets IsCurrent false.
                if (currentRate != "0" && currentRate != readCurrentRate) {
                    discReadIdDataTask.IsCurrent = false;
                    return;
                }
                discReadIdDataTask.IsCurrent = true;

                //see if the readVoltageRate is the same.if at the productInfo file the value is 0 then 
                //读取的电压可能没有问题.
                string voltageRate = BitConverter.ToUInt16(idData.Buffer, 20).ToString();
                // Same rule as for the current rate, using bytes 20-21.
                if (voltageRate != "0" && voltageRate != readVoltageRate) {
                    discReadIdDataTask.IsVoltage = false;
                    return;
                }
                discReadIdDataTask.IsVoltage = true;

                // Only after every check passes is the stored identity replaced by the bytes read
                // and the write started.
                idData.Buffer = discReadIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;
                this.OneParamToMulSlave(discReadIdDataTask);
            }
        }

        /// <summary>
        /// Reuses the value, address, size and NIC id carried on the identify task. It raises
        /// TaskEnd for the write task but no TaskStart, and the caller then raises TaskEnd for the
        /// identify task as well.
        /// </summary>
        protected void OneParamToMulSlave(EcMasterDiscReadDrvIdDataTask discReadIdDataTask){//要注意通信的速度.
            EcatSlave ecatSlave = discReadIdDataTask.DataObj as EcatSlave;
            if (ecatSlave == null) {
                return;
            }

            EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask = new EcMasterOneParamToMulSlaveTask();
            oneParamToMulSlaveTask.TaskType = EcMasterCommInsType.OneParamToMulSlave;
            oneParamToMulSlaveTask.SlaveIndex = (ushort)ecatSlave.Index;
            oneParamToMulSlaveTask.DataObj = ecatSlave;

            oneParamToMulSlaveTask.WriteValue = discReadIdDataTask.WriteValue;
            oneParamToMulSlaveTask.PnAddr = discReadIdDataTask.PnAddr;
            oneParamToMulSlaveTask.ByteSize = discReadIdDataTask.ByteSize;

            EcMasterCommServerParameter commServerParam = new EcMasterCommServerParameter();
            commServerParam.Nicid = discReadIdDataTask.NicId;
            // Starts the server only if it is not already running, using the NIC id from the
            // identify task.
            if (theCommServer.IsRunning == false)
            {
                theCommServer.Run(commServerParam);
            }

            this.AddWriteInstruction(oneParamToMulSlaveTask, ecatSlave);
            /*-----------------------*/
            theCommServer.CommitTask(theConnectId, oneParamToMulSlaveTask);

            int waitOutCount = 0;
            bool isWaitout = false;
            do {
                waitOutCount++;
                if (isWaitToStop) {
                    return;
                }
                if (waitOutCount == 1500) {
                    //后边必须检查是否为正在连接或超过一定时限.否则必须进入下一个状态以防会因为卡死造成系统的故障.
                    isWaitout = true;
                }
                if (oneParamToMulSlaveTask.IsFinish) { //任务都执行完就结束任务.
                    isWaitout = true;
                }
                Thread.Sleep(1);
            } while (isWaitout == false);

            /*-UpData Drive------*/
            this.UpData(oneParamToMulSlaveTask, ecatSlave);

            TaskEnd_RaiseEvent(oneParamToMulSlaveTask);
        }

        /// <summary>
        /// Builds a single write instruction from the task's address, value and size. The drive
        /// data is checked only for presence; if any of it is missing, the task gets no
        /// instruction.
        /// </summary>
        protected void AddWriteInstruction(EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask, EcatSlave ecatSlave) {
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

            ushort pAddr = oneParamToMulSlaveTask.PnAddr;
            byte subIndex = CoeObjDictManager.ObjSubIndex(pAddr);
            ushort index = CoeObjDictManager.ObjIndex(pAddr);

            EcMasterCommIns ins = new EcMasterCommIns();
            ins.SlaveIndex = (ushort)ecatSlave.Index;
            ins.Index = index;
            ins.SubIndex = subIndex;
            // The name is the address padded to four digits: 17 gives "Pn0017", while 12345 stays
            // "Pn12345", since PadLeft never truncates.
            ins.Parname = "Pn" + pAddr.ToString().PadLeft(4, '0');
            ins.Buffer = oneParamToMulSlaveTask.WriteValue;
            ins.BufferSize = oneParamToMulSlaveTask.ByteSize;
            ins.Result = false;

            oneParamToMulSlaveTask.AddInstruction(ins);
        }

        /// <summary>
        /// Only a finished write is recorded. The parameter is found by the task's PnAddr, and both
        /// NowBuffer and BakBuffer take the first instruction's Buffer, which AddWriteInstruction
        /// set from WriteValue.
        /// </summary>
        protected void UpData(EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask, EcatSlave ecatSlave) {
            if (oneParamToMulSlaveTask.IsFinish) {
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
                DriveParamData pndata = dataData.GetParam(oneParamToMulSlaveTask.PnAddr);
                if (pndata == null) {
                    return;
                }

                EcMasterCommIns ins = (oneParamToMulSlaveTask).GetInstruction(0);
                if (ins == null) {
                    return;
                }
                pndata.NowBuffer = ins.Buffer;
                pndata.BakBuffer = ins.Buffer;
                
            }
        }
    }
}
