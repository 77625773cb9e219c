/*
 * Scans the EtherCAT network attached to a master, rebuilds its slave list from the result, and
 * starts status checking when slaves were found. DoWork logs in, runs DoScanSlaveItems, then logs
 * out. DoScanSlaveItems waits for the comm server to stop, restarts it on the master's NIC, and
 * commits a single scan task. It then polls that task with a limit that grows with the slave
 * count. UpDataEcatMasterData replaces the master's slaves with one EcatSlaveDrive per scanned
 * station, identified by the Pn values in each drive's system data.
 */
using System;
using IXRANEX.EservoX.Data;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo;

using IXRANEX.Language;

using System.Threading;

namespace IXRANEX.EservoX.Comm
{
    #region 扫描任务管理器
    public class EcMasterScanWorker : EcMasterCommWorker
    {

        #region 成员方法

        /// <summary>
        /// 工作线程处理流程。
        /// </summary>
        protected override void DoWork()
        {
            EcMasterCommWorkerParameter param;
            // The cast yields null for a parameter of another type, and the worker then exits
            // without raising any events.
            param = theWorkerParam as EcMasterCommWorkerParameter;
            if (param == null)
                return;

            theCommServer = param.CommServer;
            if (theCommServer == null)
                return;

            //投递线程开始运行事件
            WorkStart_RaiseEvent();

            //登入EcatMaster通讯服务，获取本次通讯的连接ID。
            LogIn();

            //扫描从站
            DoScanSlaveItems(param);

            LogOut();

            //投递线程结束运行事件
            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// 执行从站扫描任务。
        /// </summary>
        /// <param name="param">参数</param>
        protected void DoScanSlaveItems(EcMasterCommWorkerParameter param)
        {

            // Without a positive connection ID from LogIn no task can be committed, so nothing is
            // scanned.
            if (theConnectId <= 0)
                return;
            if (param.DataObj == null)
                return;
            IXRANEX.EservoX.Data.EcatMaster ecatMaster = param.DataObj as IXRANEX.EservoX.Data.EcatMaster;
            if (ecatMaster == null)
                return;

            // Waits for any earlier server run to stop; there is no timeout, and the wait ends
            // only when the server stops or a stop is requested.
            do
            {
                if (isWaitToStop) return;
                Thread.Sleep(1);
            }
            while (theCommServer.IsRunning);
            //创建通讯服务启动参数
            EcMasterCommServerParameter serverParam = new EcMasterCommServerParameter();
            serverParam.Nicid = ecatMaster.GetAttachedNic().Id;
            // Started without checking IsRunning, because the loop above exits normally only once
            // IsRunning is false.
            theCommServer.Run(serverParam);
            //创建扫描任务
            EcMasterScanSlavesTask scantask = new EcMasterScanSlavesTask();
            scantask.TaskType = EcMasterCommInsType.ScanSlave;
            //投递任务开始事件
            TaskStart_RaiseEvent(scantask);
            //提交当前任务
            theCommServer.CommitTask(theConnectId, scantask);
            //转而开始执行任务执行状态的检测
            int waitCount = 0;
            bool isReturn = false;
            do
            {
                ++waitCount;
                // On a stop request the server is stopped before returning, and the slave list is
                // left unchanged.
                if (isWaitToStop)
                {
                    theCommServer.Stop();
                    return;
                }
                // A negative ScanSlaveCount or a positive InitErrorIndex ends the wait even though
                // the task has not finished.
                if (scantask.IsFinish || scantask.ScanSlaveCount < 0 || scantask.InitErrorIndex > 0)
                {
                    isReturn = true;
                }

                // The timeout grows with the slaves found so far, for example 3 slaves give 6500 +
                // 1500 = 8000 polls. Because ScanSlaveCount can change while polling, the
                // limit is tested with >= so that it still ends the wait.
                if (waitCount >= 6500 + scantask.ScanSlaveCount * 500)
                {
                    // On timeout the server is disconnected; because the task is unfinished,
                    // UpDataEcatMasterData then leaves the slave list as it was.
                    theCommServer.DisConnect();
                    isReturn = true;
                }
                Thread.Sleep(1);
            }
            while (!isReturn);
            // Cleared first; UpDataEcatMasterData sets it true again only for a finished scan with
            // at least one slave.
            ecatMaster.IsEcMasterConnect = false;
            UpDataEcatMasterData(ecatMaster, scantask);
            TaskEnd_RaiseEvent(scantask);

            //检测完成以后，通讯服务如果空闲则停止运行通讯服务。
            if (theCommServer.IsIdle)
            {
                theCommServer.Stop();
            }
            // Status checking starts only for a finished scan that found slaves, and only when
            // CheckStatusIsRun is false, so it is not started twice.
            if (scantask.IsFinish && scantask.ScanSlaveCount > 0 && !theCommServer.CheckStatusIsRun)
            {
                StartCheck();
            }
        }



        /// <summary>
        /// 更新ecatMaster信息
        /// </summary>
        /// <param name="ecatMaster">EtherCAT主站</param>
        /// <param name="scantask">从站扫描任务</param>
        protected void UpDataEcatMasterData(IXRANEX.EservoX.Data.EcatMaster ecatMaster, EcMasterScanSlavesTask scantask)
        {

            // A timed-out scan, or one that found zero slaves, keeps the existing slave list.
            if (scantask.IsFinish)
            {
                //从消息里面分离出ScanSlaveCount.
                if (scantask.ScanSlaveCount == 0)
                {
                    return;
                }
                //清空之前的纪录
                ecatMaster.ClearSlaveItems();
                //判断EtherCAT网卡已经连接
                ecatMaster.IsEcMasterConnect = true;
                // Identify data is indexed from 1 to ScanSlaveCount inclusive; for 3 scanned
                // slaves, i takes 1, 2 and 3.
                for (int i = 1; i < scantask.ScanSlaveCount + 1; i++)
                {
                    // The name counts slaves already added rather than using i, so if station 2 is
                    // skipped, station 3 becomes "Axis2".
                    int cSlaveCount = ecatMaster.GetSlaveCount() + 1;
                    string slavesignaltext = "Axis" + cSlaveCount.ToString();
                    //创建该伺服Slave对象。
                    EcatSlaveDrive slaveDrive = new EcatSlaveDrive();

                    //依次给新的Slave从站设置Name,和Text（文本信息显示给用户）
                    slaveDrive.Name = (slavesignaltext);
                    slaveDrive.Text = (slavesignaltext);
                    slaveDrive.SlaveAddr = (scantask.GetIdentifyData(i).SlaveAddr);

                    SlaveDrive drive = slaveDrive.GetDrive();
                    if (drive != null)
                    {
                        DriveIdData driveIdData = drive.GetDriveIdData();
                        if (driveIdData != null)
                        {
                            EcatSlaveSii sii = slaveDrive.GetSII();
                            if (sii != null)
                            {
                                EcMasterCommTask.DriveSystemData info = scantask.GetIdentifyData(i);
                                if (info != null)
                                {
                                    driveIdData.Buffer = info.theSystemData;
                                    sii.LoadSiiData(info.theSiiData, 16);
                                    // The alias comes from the SII data just loaded, not from the
                                    // system data.
                                    slaveDrive.SlaveAlias = (sii.GetSlaveAlias());

                                    //--根据驱动器ID获得ProductInfoBase
                                    DriveInfo driveInfo = DriveInfoService.GetDriveInfo(
                                            driveIdData.Pn1327,
                                            driveIdData.Pn1330,
                                            driveIdData.Pn1333,
                                            driveIdData.Pn1334,
                                            driveIdData.Pn1335);
                                    // An unknown model is still added to the master, but it is
                                    // disabled, marked unidentified and shows a localized error
                                    // text instead of its name, and the scan's AllIdentified is
                                    // cleared.
                                    if (driveInfo == null)
                                    {
                                        scantask.AllIdentified = false;
                                        slaveDrive.IsIdentified = false;
                                        slaveDrive.Enabled = false;
                                        slaveDrive.Text = LanguageManager.GetUIText("EcMasterSacn_SalveModelError");
                                    }
                                    else
                                    {
                                        // The scanned ID values are copied onto the model info
                                        // before the drive loads it.
                                        driveInfo.Pn1327 = driveIdData.Pn1327;
                                        driveInfo.Pn1330 = driveIdData.Pn1330;
                                        driveInfo.Pn1333 = driveIdData.Pn1333;
                                        driveInfo.Pn1334 = driveIdData.Pn1334;
                                        driveInfo.Pn1335 = driveIdData.Pn1335;
                                        IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvfeature = driveInfo.DrvFeature;
                                        if (drvfeature == null)
                                        {
                                            // A known model with no feature data, or with the
                                            // parameter editor disabled, is skipped with continue
                                            // and never added to the master.
                                            continue;
                                        }
                                        bool cParamEditorEnabled = drvfeature.ParamEditorEnabled;
                                        //判断是否属于数据库中支持的型号
                                        if (cParamEditorEnabled == false)
                                        {
                                            continue;
                                        }
                                        IXRANEX.ProductInfo.Drive.Config.PnCfgBase paramEditorCfg = drvfeature.ParamEditorCfg;
                                        slaveDrive.IsIdentified = true;
                                        slaveDrive.Enabled = true;
                                        drive.LoadDriveInfo(driveInfo);
                                    }
                                    ecatMaster.AddSlave(slaveDrive);
                                    //更新每个slave的index                            
                                    int slaveCount = ecatMaster.GetSlaveCount();
                                    // Indexes are renumbered 1-based in list order after each add,
                                    // so the final pass decides the values every slave keeps.
                                    for (int j = 0; j < slaveCount; j++)
                                    {
                                        EcatSlave slave = ecatMaster.GetEcatSlaveByListIndex(j);
                                        if (slave != null)
                                        {
                                            slave.Index = j + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

    }
    #endregion
}
