#region File Description
//===============================================================================
// Description: Search slave and read Drive ID data.
//===============================================================================
#region Using directives

using IXRANEX.EservoX.Project;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo;

#endregion
#endregion

namespace IXRANEX.EservoX.Comm
{
    /// <summary>
    /// EtherCAT Worker object, search slave and read Drive ID data.
    /// </summary>
    public class EcMasterSearchAndReadDrvIdDataWorker : EcMasterCommWorker
    {        
        #region Override of method in base class

        /// <summary>
        /// Work thread action method.
        /// </summary>
        protected override void DoWork()
        {
            // The worker parameter supplies the comm server; if either is missing the work ends
            // here, before WorkStart is raised, so WorkStart and WorkEnd are always raised as a
            // pair.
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
            // DoSearchAndReadDrvIdData returns at once unless theConnectId is positive, so it runs
            // between LogIn and LogOut.
            DoSearchAndReadDrvIdData(workerParam);
            LogOut();            
            WorkEnd_RaiseEvent();
        }

        #endregion

        /// <summary>
        /// Runs one DiscReadDriveIdData task for the slave in param.DataObj. It waits until the
        /// server stops, starts it on the master's attached NIC, commits the task and polls until
        /// it ends, then checks the result against the project's drive data. A missing project
        /// object, or a DataObj that is not an EcatSlave, ends the method silently with no task
        /// events.
        /// </summary>
        protected void DoSearchAndReadDrvIdData(EcMasterCommWorkerParameter param)
        {
            if (theConnectId <= 0)
                return;

            if (param.DataObj == null)
            {
                return;
            }
            EcatNetworkProject ecatProj = ProjectManager.GetEcatNetworkProject();
            if (ecatProj == null)
                return;

            EcatNetwork ecatNetwork = ecatProj.GetEcatNetwork();
            if (ecatNetwork == null)
                return;
            IXRANEX.EservoX.Data.EcatMaster theMaster = ecatNetwork.GetMaster();            
            if (theMaster == null)
                return;

            EcatSlave ecatSlave = param.DataObj as EcatSlave;
            if (ecatSlave == null)            
                return;

            // Wait To Stop the server thread.
            do
            {
                // The do-while sleeps at least once and keeps waiting while the server still runs;
                // a stop request ends the method here.
                if (isWaitToStop) return;
                System.Threading.Thread.Sleep(1);
            } while (theCommServer.IsRunning);
            EcMasterDiscReadDrvIdDataTask discReadIdDataTask = new EcMasterDiscReadDrvIdDataTask();
            discReadIdDataTask.TaskType = EcMasterCommInsType.DiscReadDriveIdData;
            // The slave index is cast to ushort; the same index later selects the identify data
            // read back from the task.
            discReadIdDataTask.SlaveIndex = (ushort)(ecatSlave.Index);
            discReadIdDataTask.DataObj = ecatSlave;
            discReadIdDataTask.IsOtherTask = false; 

            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = theMaster.GetAttachedNic().Id;

            // The server is started on the NIC attached to the project's master, and only if it is
            // not already running.
            if (!theCommServer.IsRunning)
            {
                theCommServer.Run(serverParam);
            }

            TaskStart_RaiseEvent(discReadIdDataTask);
            theCommServer.CommitTask(theConnectId, discReadIdDataTask);
            // The wait ends when the task finishes, when IsHaveThis is false, when IsPREOP is
            // false, or after 7500 passes. Each pass sleeps at least 1 ms, so the timeout is at
            // least about 7.5 s.
            int count = 0;
            bool isExit = false;
            do
            {
                count++;
                if (isWaitToStop)
                {
                    // A stop request returns without TaskEnd and without stopping the server;
                    // DoWork still logs out and raises WorkEnd.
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

            // Called on every kind of loop exit, including a timeout; UpDataEcatSlaveData does
            // nothing unless IsFinish is set.
            UpDataEcatSlaveData(discReadIdDataTask, ecatSlave);
            TaskEnd_RaiseEvent(discReadIdDataTask);

            // Stop the server thread.
            if (theCommServer.IsIdle)
            {
                // The server is stopped only when it reports idle; otherwise it is left running.
                theCommServer.Stop();
            }
        }


        /// <summary>
        /// Grades a finished scan by setting flags on the task in a fixed order: IsHaveSlave,
        /// EcIdentify, IsAddr, IsModel, IsCurrent, IsVoltage. The first failed check sets its flag
        /// false and returns, so later flags are not set by this method. Only when every check
        /// passes is the project drive's ID buffer replaced.
        /// </summary>
        protected void UpDataEcatSlaveData(EcMasterDiscReadDrvIdDataTask discReadIdDataTask, EcatSlave ecatSlave)
        {
            if (discReadIdDataTask.IsFinish)
            {
                // A scan that found no slaves marks IsHaveSlave false and stops grading.
                if (discReadIdDataTask.ScanSlaveCount == 0)
                {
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

                // A new DriveIdData wraps the scanned system data so that its Pn properties can
                // feed the lookup below.
                DriveIdData ecDrvIdData = new DriveIdData();
                ecDrvIdData.Buffer = discReadIdDataTask.GetIdentifyData((int)(discReadIdDataTask.SlaveIndex)).theSystemData;
                ushort addr = discReadIdDataTask.GetIdentifyData((int)(discReadIdDataTask.SlaveIndex)).SlaveAddr;

                // BitConverter reads 16-bit values at byte offsets 18 and 20 in machine byte
                // order. It throws if the buffer is null or shorter than 22 bytes.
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

                // The address reported in the identify data must equal the project slave's
                // SlaveAddr.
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

                // The same offset is read from the project's stored ID buffer. A stored 0 skips
                // the comparison: stored 0 against scanned 150 passes, while stored 100 against
                // scanned 150 sets IsCurrent false.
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

                // The voltage check works the same way, at offset 20 against volStr; a stored 0
                // again passes.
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

                // Reached only when every check passes, so the project drive's ID buffer takes the
                // scanned system data.
                drvIdData.Buffer = discReadIdDataTask.GetIdentifyData(ecatSlave.Index).theSystemData;
            }
        }
    }
}
