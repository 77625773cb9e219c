/*
 * Turns a raw parameter buffer read from an EtherCAT servo slave into readable lines in the
 * device-info list box, and starts and follows the background workers that read that slave's
 * parameters. Legacy_ShowDeviceInfo walks the buffer two bytes at a time from the offset
 * PnDataIndex gives, then passes the encoded rated-current, special-function and encoder words to
 * small lookup methods that each append one localized line. ReadParameters_Start runs the read
 * worker when the comm server reports a connection, and otherwise falls back to
 * SearchSlaveAndReadParam_Start, which scans for the slave and reads it. Worker events reach
 * handlers that post the matching Update method to the form's thread with BeginInvoke. Those
 * Update methods write timestamped progress and results into the list box that UIManager keeps for
 * the slave's name.
 */
using System;
using IXRANEX.Language;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EservoX.Comm;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatSlaveForm : System.Windows.Forms.Form
    {
        #region 成员函数

        #region 伺服的硬件信息

        /****************************************************/
        /*  读取的是老产品，和 NS800 SZX2 MS 伺服的硬件信息   */
        /****************************************************/
        private void Legacy_ShowDeviceInfo(Byte[] buffer, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, UInt16 slaveAddr)
        {
            // Covers the 18 words from byte 48 to byte 83, reading eleven of them and stepping
            // past the rest, so the buffer must hold at least 84 bytes or BitConverter throws
            // after the list has already been cleared. BitConverter uses the machine's byte order
            // for each word. All reads finish before most lines are added, and the display order
            // differs from the read order.
            Int32 index;
            esf_ListBox_InfoDriveInfo.Items.Clear();
            // Blank items act as group separators in the list, here and further down.
            esf_ListBox_InfoDriveInfo.Items.Add("");

            // read param list 2
            index = PnDataIndex(1324);
            UInt16 reg_MaxIncPulseCount = BitConverter.ToUInt16(buffer, index);
            index += 2;

            UInt16 reg_SoftMajorVer = BitConverter.ToUInt16(buffer, index);
            index += 2;

            // Steps past a word that is not displayed; the same happens at the other bare index
            // increments.
            index += 2;

            index += 2;

            UInt16 reg_EncoderType = BitConverter.ToUInt16(buffer, index);
            index += 2;

            UInt16 reg_SpecialFunctionInfo = BitConverter.ToUInt16(buffer, index);
            index += 2;

            index += 2;

            index += 2;

            UInt16 reg_IGBTType = BitConverter.ToUInt16(buffer, index);
            index += 2;

            UInt16 reg_BuildDate = BitConverter.ToUInt16(buffer, index);
            index += 2;

            string str;
            // The build line is started here and extended with month and year as those words are
            // read, giving three numbers joined by slashes, but it is only added to the list after
            // the series block.
            str = GetUiText("DeviceInfo_BuildDate") + "：" + reg_BuildDate.ToString();

            UInt16 reg_BuildMonth = BitConverter.ToUInt16(buffer, index);
            index += 2;
            str = str + "/" + reg_BuildMonth.ToString();

            UInt16 reg_BuildYear = BitConverter.ToUInt16(buffer, index);
            index += 2;
            str = str + "/" + reg_BuildYear.ToString();

            UInt16 reg_PulseOffsetH = BitConverter.ToUInt16(buffer, index);
            index += 2;

            UInt16 reg_PulseOffsetL = BitConverter.ToUInt16(buffer, index);
            index += 2;

            // The high word is shifted up 16 bits and ORed with the low word; for example H = 1
            // and L = 2 give 65538.
            UInt32 reg_PulseOffset = (UInt32)(reg_PulseOffsetH << 16 | reg_PulseOffsetL);
            // Skips three words, so the custom ID is read from bytes 82 and 83.
            index += 6;

            UInt16 reg_CustomID = BitConverter.ToUInt16(buffer, index);
            index += 2;

            // Dump
            string drvaddr;
            // The address is shown as lowercase hex padded to four digits with a trailing h; for
            // example slaveAddr 26 gives "001ah" and 4097 gives "1001h".
            drvaddr = GetUiText("esf_DrvAddr") + "：" + Convert.ToString(slaveAddr, 16).PadLeft(4, '0') + "h";
            esf_ListBox_InfoDriveInfo.Items.Add(drvaddr);
            esf_ListBox_InfoDriveInfo.Items.Add("");

            // 及此版本用户手册使用的是NS800的型号标签
            {
                string deviceSeries;
                deviceSeries = GetUiText("DevInfo_Series") + ": " + drvInfo.VisibleModel;
                esf_ListBox_InfoDriveInfo.Items.Add(deviceSeries);

                // The controller line is left out only when BusType is exactly "NA".
                if (drvInfo.BusType != "NA")
                {
                    string controller;
                    controller = GetUiText("DevInfo_ControlType") + ": " + drvInfo.BusType;
                    esf_ListBox_InfoDriveInfo.Items.Add(controller);
                }

                esf_ListBox_InfoDriveInfo.Items.Add("");
            }

            // Adds the build line assembled during the reads.
            esf_ListBox_InfoDriveInfo.Items.Add(str);

            string driveVer;
            driveVer = GetUiText("DevInfo_DrvSoftVersion") + ": " + reg_SoftMajorVer.ToString();
            esf_ListBox_InfoDriveInfo.Items.Add(driveVer);

            ShowIGBTInfo(drvInfo, reg_IGBTType);
            ShowSpecialFunction(reg_SpecialFunctionInfo);

            // 自定义ID
            string v1320;
            v1320 = GetUiText("DeviceInfo_CustomID") + "：" + reg_CustomID.ToString();
            esf_ListBox_InfoDriveInfo.Items.Add(v1320);
            esf_ListBox_InfoDriveInfo.Items.Add("");

            string refPulseOffset;
            // Shows the first word read, from byte 48, under this label.
            refPulseOffset = GetUiText("DeviceInfo_IncPolseOffset") + "：" + reg_MaxIncPulseCount.ToString();
            esf_ListBox_InfoDriveInfo.Items.Add(refPulseOffset);

            string encPulseOffset;
            // Shows the 32-bit value built from the high and low words.
            encPulseOffset = GetUiText("DeviceInfo_CommPolseOffset") + "：" + reg_PulseOffset.ToString();
            esf_ListBox_InfoDriveInfo.Items.Add(encPulseOffset);

            esf_ListBox_InfoDriveInfo.Items.Add("");

            // The encoder line is the last line this method adds.
            ShowEncoderType(reg_EncoderType);
        }

        private void ShowEncoderType(UInt16 encoderType)
        {
            // Codes 0 to 4 and 10 map to localized names; any other code, such as 7, gives the
            // fixed English text "Undefined Encoder Type: 7", which does not go through GetUiText.
            string encoderTypeStr = "";
            switch (encoderType)
            {
                case 0:
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_E");
                    break;
                case 1:
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_P");
                    break;
                case 2:
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_S");
                    break;
                case 3:
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_A");
                    break;
                case 4:
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_Y");
                    break;
                case 10:    // Type K为直线电机的编码器类别
                    encoderTypeStr = GetUiText("DeviceInfo_EncoderType_K");
                    break;
                default:
                    encoderTypeStr = "Undefined Encoder Type: " + encoderType.ToString();
                    break;
            }
            string driveEncoderType;
            driveEncoderType = GetUiText("DeviceInfo_EncoderType") + "：" + encoderTypeStr;
            esf_ListBox_InfoDriveInfo.Items.Add(driveEncoderType);
        }

        //显示特殊功能信息
        private void ShowSpecialFunction(UInt16 specialFunction)
        {
            // Codes 0 and 1 map to localized texts; any other code, such as 5, shows the localized
            // undefined text followed by "（5）" in full-width parentheses.
            string specialFunctionStr = "";
            switch (specialFunction)
            {
                case 0:
                    specialFunctionStr = GetUiText("DeviceInfo_SpecialFunction_AIN");
                    break;
                case 1:
                    specialFunctionStr = GetUiText("DeviceInfo_SpecialFunction_NA");
                    break;
                default:
                    specialFunctionStr = GetUiText("DeviceInfo_SpecialFunction_Undefined") + "（" + specialFunction.ToString() + "）";
                    break;
            }
            string specialFunctionInfoValue;
            specialFunctionInfoValue = GetUiText("DeviceInfo_SpecialFunction") + "：" + specialFunctionStr;
            esf_ListBox_InfoDriveInfo.Items.Add(specialFunctionInfoValue);
        }

        private void ShowIGBTInfo(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, UInt16 igbtType)
        {
            // The same code names a different current depending on IsLowVoltageDrive; for example
            // code 1 shows "25A" on a low-voltage drive but "15A" otherwise. The low-voltage table
            // covers codes 0 to 7 and has no default branch, so an unmatched code keeps the
            // initial "0". The other table covers 0 to 6 and shows "Undefined Type: n" for
            // anything else.
            string igbtTypeStr = "0";
            if (drvInfo.IsLowVoltageDrive())
            {
                switch (igbtType)
                {
                    case 0:
                        igbtTypeStr = "15A";
                        break;
                    case 1:
                        igbtTypeStr = "25A";
                        break;
                    case 2:
                        igbtTypeStr = "20A";
                        break;
                    case 3:
                        igbtTypeStr = "50A";
                        break;
                    case 4:
                        igbtTypeStr = "100A";
                        break;
                    case 5:
                        igbtTypeStr = "200A";
                        break;
                    case 6:
                        igbtTypeStr = "300A";
                        break;
                    case 7:
                        igbtTypeStr = "400A";
                        break;
                }
                string igbtInfo;
                igbtInfo = GetUiText("DevInfo_RatedCurrent") + "：" + igbtTypeStr;
                esf_ListBox_InfoDriveInfo.Items.Add(igbtInfo);
            }
            else
            {
                switch (igbtType)
                {
                    case 0:
                        igbtTypeStr = "10A";
                        break;
                    case 1:
                        igbtTypeStr = "15A";
                        break;
                    case 2:
                        igbtTypeStr = "20A";
                        break;
                    case 3:
                        igbtTypeStr = "25A";
                        break;
                    case 4:
                        igbtTypeStr = "35A";
                        break;
                    case 5:
                        igbtTypeStr = "50A";
                        break;
                    case 6:
                        igbtTypeStr = "100A";
                        break;
                    default:
                        igbtTypeStr = "Undefined Type: " + igbtType.ToString();
                        break;
                }
                string igbtInfo;
                igbtInfo = GetUiText("DevInfo_RatedCurrent") + "：" + igbtTypeStr;
                esf_ListBox_InfoDriveInfo.Items.Add(igbtInfo);
            }
        }
        #endregion

        private void Undefined_ShowDeviceInfo(Byte[] buffer, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, UInt16 slaveAddr)
        {
            // Replaces the list contents with the slave address, formatted as in
            // Legacy_ShowDeviceInfo, and a localized message for an unrecognized device.
            esf_ListBox_InfoDriveInfo.Items.Clear();
            esf_ListBox_InfoDriveInfo.Items.Add("");

            string drvaddr;
            drvaddr = GetUiText("esf_DrvAddr") + "：" + Convert.ToString(slaveAddr, 16).PadLeft(4, '0') + "h";
            esf_ListBox_InfoDriveInfo.Items.Add(drvaddr);
            esf_ListBox_InfoDriveInfo.Items.Add("");

            string error;
            error = GetUiText("DevInfo_UndefinedDevice");
            esf_ListBox_InfoDriveInfo.Items.Add(error);
        }


        private Int32 PnDataIndex(Int32 pnAddr)
        {
            // Turns a parameter number into a byte offset at two bytes per parameter, counted from
            // 1300; for example 1324 gives 48. Numbers below 1300 give negative offsets.
            return (pnAddr - 1300) * 2;
        }

        private string GetUiText(string name)
        {            
            // Looks up a localized UI string by key through LanguageManager; the labels in this
            // file go through it, apart from the fixed English fallback texts.
            return IXRANEX.Language.LanguageManager.GetUIText(name);
        }

        #region 读取伺服参数
        // 读取伺服参数
        private void ReadParameters_Start()
        {
            // Without a slave object nothing starts. The worker is set up before the connection
            // check, so if it cannot be created, neither the direct read nor the fallback search
            // runs.
            if (theEcatSlave == null)
                return;

            if (!InitializeReadParametersWorker())
                return;

            // Hands the worker the shared comm server and the slave object; tasks later expose
            // that slave as DataObj, which the Update methods use to find the right list box.
            EcMasterCommWorkerParameter commParam = new EcMasterCommWorkerParameter();
            commParam.CommServer = EcMasterCommService.GetCommServer();
            commParam.DataObj = theEcatSlave;  // 传输 从站 的数据对象

            if (commParam.CommServer.IsConnectWithDrive)
            {
                theEcMasterReadParametersWorker.Run(commParam);
            }
            else
            {
                // 如果没有连接，主动执行搜索工作
                SearchSlaveAndReadParam_Start();
            }
        }
        //停止读取伺服参数
        private void ReadParameters_Stop()
        {
            // Stop is only called on a worker that reports it is running.
            if (theEcMasterReadParametersWorker.IsRunning)
                theEcMasterReadParametersWorker.Stop();
        }

        private bool InitializeReadParametersWorker()
        {
            // Returns false after ShowWorkerMessage when WorkManager does not return a worker of
            // the expected read-slave-data type; callers then do nothing further.
            string insType = EcMasterCommInsType.ReadSlaveData;

            EcMasterReadDrvParametersWorker worker = WorkManager.CreateEcMasterCommWorker(insType) as EcMasterReadDrvParametersWorker;
            if (worker == null)
            {
                ShowWorkerMessage(insType);
                return false;
            }

            theEcMasterReadParametersWorker = WorkManager.CreateEcMasterCommWorker(insType) as EcMasterReadDrvParametersWorker;

            // Each handler is removed before it is added, so if this object was already wired up
            // it still ends up with each handler once and events are not reported twice.
            theEcMasterReadParametersWorker.WorkStart -= theEcMasterReadDrvParametersWorker_WorkStart;
            theEcMasterReadParametersWorker.WorkStart += theEcMasterReadDrvParametersWorker_WorkStart;
            theEcMasterReadParametersWorker.WorkEnd -= theEcMasterReadDrvParametersWorker_WorkEnd;
            theEcMasterReadParametersWorker.WorkEnd += theEcMasterReadDrvParametersWorker_WorkEnd;
            theEcMasterReadParametersWorker.TaskStart -= theEcMasterReadDrvParametersWorker_TaskStart;
            theEcMasterReadParametersWorker.TaskStart += theEcMasterReadDrvParametersWorker_TaskStart;
            theEcMasterReadParametersWorker.TaskEnd -= theEcMasterReadDrvParametersWorker_TaskEnd;
            theEcMasterReadParametersWorker.TaskEnd += theEcMasterReadDrvParametersWorker_TaskEnd;
            theEcMasterReadParametersWorker.CommErrorRetry -= theEcMasterReadDrvParametersWorker_CommErrorRetry;
            theEcMasterReadParametersWorker.CommErrorRetry += theEcMasterReadDrvParametersWorker_CommErrorRetry;
            theEcMasterReadParametersWorker.HasException -= theEcMasterReadDrvParametersWorker_HasException;
            theEcMasterReadParametersWorker.HasException += theEcMasterReadDrvParametersWorker_HasException;

            return true;
        }

        // 读参数工作马克开始读取
        private void theEcMasterReadDrvParametersWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // BeginInvoke posts the update to the thread that owns the form's handle without
            // blocking the caller. It needs a created handle, which is why the handle and disposed
            // check comes first. The other event handlers here follow the same pattern.
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_WorkStart_Update), new object[1] { e });
        }

        private void ReadParameters_WorkStart_Update(CommWorkerEventArgs e)
        {
        }

        // 读参数工作马克结束读取
        private void theEcMasterReadDrvParametersWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_WorkEnd_Update), new object[1] { e });
        }

        private void ReadParameters_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }


        // 读参数工作马克读取任务开始
        private void theEcMasterReadDrvParametersWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_TaskStart_Update), new object[1] { e });
        }

        private void ReadParameters_TaskStart_Update(CommWorkerEventArgs e)
        {
            // Any failed cast or lookup ends the method silently. The progress line goes to the
            // list box UIManager keeps for the slave's name, not to esf_ListBox_InfoDriveInfo.
            EcMasterCommWorkerEventArgs eargs = e as EcMasterCommWorkerEventArgs;
            if (eargs == null)
                return;

            EcMasterReadSlaveDataTask task = eargs.ecMasterCommTask as EcMasterReadSlaveDataTask;
            if (task == null)
                return;

            EcatSlave ecatSlave = task.DataObj as EcatSlave;
            if (ecatSlave == null)
                return;

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
                return;

            System.Windows.Forms.ListBox targetListBox = uiMgr.GetEcatSlaveListBox(ecatSlave.Name);
            if (targetListBox == null)
                return;

            targetListBox.Items.Add(System.DateTime.Now.ToString() + "  " + IXRANEX.Language.LanguageManager.GetUIText("esf_OnReading"));
            // Selecting the last item scrolls the newest line into view.
            targetListBox.SelectedIndex = targetListBox.Items.Count - 1;

            // The project is marked as changed as soon as a read task starts.
            ProjHasBeenChanged();
        }

        // 读参数工作标记读取任务结束
        private void theEcMasterReadDrvParametersWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_TaskEnd_Update), new object[1] { e });
        }

        private void ReadParameters_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs eargs = e as EcMasterCommWorkerEventArgs;
            if (eargs == null)
                return;

            EcMasterReadSlaveDataTask task = eargs.ecMasterCommTask as EcMasterReadSlaveDataTask;
            if (task == null)
                return;

            // Requires listBox_Message to exist before any result is written.
            if (this.listBox_Message == null)
                return;

            EcatSlave ecatSlave = task.DataObj as EcatSlave;
            if (ecatSlave == null)
                return;

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
                return;
            System.Windows.Forms.ListBox targetListBox = uiMgr.GetEcatSlaveListBox(ecatSlave.Name);
            if (targetListBox == null)
                return;

            // A finished task is checked instruction by instruction. If all succeeded, one success
            // line is added. Otherwise one line is added per failed instruction; for example,
            // three instructions with only the second failing give one line naming its Parname. An
            // unfinished task gets a single task-failed line instead.
            if (task.IsFinish == true)
            {
                bool allSuccess = true;
                for (int i = 0; i < task.InstructionCount(); ++i)
                {
                    if (task.GetInstruction(i).Result == false)
                    {
                        allSuccess = false;
                        break;
                    }
                }

                if (allSuccess)
                {
                    targetListBox.Items.Add(System.DateTime.Now.ToString() + "  " + IXRANEX.Language.LanguageManager.GetUIText("esf_ReadResultAllSuccess"));
                }
                else
                {
                    for (int i = 0; i < task.InstructionCount(); ++i)
                    {
                        if (task.GetInstruction(i).Result == false)
                            targetListBox.Items.Add(System.DateTime.Now.ToString() + "  " + task.GetInstruction(i).Parname + " " + IXRANEX.Language.LanguageManager.GetUIText("esf_ReadResultFail"));
                    }
                }
            }
            else
            {
                targetListBox.Items.Add(System.DateTime.Now.ToString() + "  " + IXRANEX.Language.LanguageManager.GetUIText("esf_ReadTaskFail"));
            }

            // The blank line separates this run's results from the next run, and selecting the
            // last item keeps it in view.
            targetListBox.Items.Add("");
            targetListBox.SelectedIndex = targetListBox.Items.Count - 1;

            // 刷新ShowDriveParameters
            ShowDriveParameters_SelectedGroup();
        }

        private void theEcMasterReadDrvParametersWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_CommErrorRetry_Update), new object[1] { e });
        }

        private void ReadParameters_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        private void theEcMasterReadDrvParametersWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(ReadParameters_HasException_Update), new object[1] { e });
        }

        private void ReadParameters_HasException_Update(CommWorkerEventArgs e)
        {
            // Nothing is shown when the event carries no exception; otherwise its Message appears
            // in an error tip owned by this form.
            if (e.ExceptionObj == null)
                return;

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }

        #endregion

        #region 搜索从站设备并读取伺服参数

        //按钮点击切换--搜索并读取整个EtherCatSlave设备的状态及参数
        private void SearchSlaveAndReadParam_Start()
        {
            // Requires a slave object and at least one adapter listed by NicManager. With none, an
            // error tip is placed centred under the read button and 20 pixels below its bottom
            // edge; for example, a button at screen point (100, 200) that is 80 wide and 30 high
            // puts the tip at (140, 250).
            if (theEcatSlave == null)
                return;

            if (NicManager.GetNicInfoCount() == 0)
            {
                System.Drawing.Point p = esf_Button_ReadParameters.PointToScreen(new System.Drawing.Point(0, 0));
                p.X += esf_Button_ReadParameters.Width / 2;
                p.Y += esf_Button_ReadParameters.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, p, true);
                return;
            }

            if (!InitializeSearchSlaveAndReadParamWorker())
                return;

            // Same parameter set-up as the direct read: the shared comm server plus the slave
            // object.
            EcMasterCommWorkerParameter commParam = new EcMasterCommWorkerParameter();
            commParam.CommServer = EcMasterCommService.GetCommServer();
            commParam.DataObj = theEcatSlave;  // 传输 从站 的数据对象

            // 已连接不允许 扫描从站
            if (commParam.CommServer.IsConnectWithDrive)
                return;

            // Only reached when the comm server reports no connection.
            theEcSearchSlaveAndReadParamWorker.Run(commParam);
        }

        private bool InitializeSearchSlaveAndReadParamWorker()
        {
            // Same pattern as InitializeReadParametersWorker, but for the search-and-read worker
            // type; a wrong or missing worker shows ShowWorkerMessage and returns false.
            string insType = EcMasterCommInsType.DiscReadSlaveData;

            EcMasterSearchSlaveAndReadParamWorker worker = WorkManager.CreateEcMasterCommWorker(insType) as EcMasterSearchSlaveAndReadParamWorker;
            if (worker == null)
            {
                ShowWorkerMessage(insType);
                return false;
            }

            theEcSearchSlaveAndReadParamWorker = WorkManager.CreateEcMasterCommWorker(insType) as EcMasterSearchSlaveAndReadParamWorker;

            // Removing each handler before adding it keeps every event from being handled twice if
            // this runs again on the same worker.
            theEcSearchSlaveAndReadParamWorker.WorkStart -= theEcMasterSearchSlaveAndReadParamWorker_WorkStart;
            theEcSearchSlaveAndReadParamWorker.WorkStart += theEcMasterSearchSlaveAndReadParamWorker_WorkStart;
            theEcSearchSlaveAndReadParamWorker.WorkEnd -= theEcMasterSearchSlaveAndReadParamWorker_WorkEnd;
            theEcSearchSlaveAndReadParamWorker.WorkEnd += theEcMasterSearchSlaveAndReadParamWorker_WorkEnd;
            theEcSearchSlaveAndReadParamWorker.TaskStart -= theEcMasterSearchSlaveAndReadParamWorker_TaskStart;
            theEcSearchSlaveAndReadParamWorker.TaskStart += theEcMasterSearchSlaveAndReadParamWorker_TaskStart;
            theEcSearchSlaveAndReadParamWorker.TaskEnd -= theEcMasterSearchSlaveAndReadParamWorker_TaskEnd;
            theEcSearchSlaveAndReadParamWorker.TaskEnd += theEcMasterSearchSlaveAndReadParamWorker_TaskEnd;
            theEcSearchSlaveAndReadParamWorker.CommErrorRetry -= theEcMasterSearchSlaveAndReadParamWorker_CommErrorRetry;
            theEcSearchSlaveAndReadParamWorker.CommErrorRetry += theEcMasterSearchSlaveAndReadParamWorker_CommErrorRetry;
            theEcSearchSlaveAndReadParamWorker.HasException -= theEcMasterSearchSlaveAndReadParamWorker_HasException;
            theEcSearchSlaveAndReadParamWorker.HasException += theEcMasterSearchSlaveAndReadParamWorker_HasException;

            return true;
        }

        // 搜索工作马克开始读取
        private void theEcMasterSearchSlaveAndReadParamWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_WorkStart_Update), new object[1] { e });
        }

        private void SearchSlaveAndReadParam_WorkStart_Update(CommWorkerEventArgs e)
        {
        }

        // 搜索工作马克结束读取
        private void theEcMasterSearchSlaveAndReadParamWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_WorkEnd_Update), new object[1] { e });
        }

        private void SearchSlaveAndReadParam_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }


        // 搜索工作马克读取任务开始
        private void theEcMasterSearchSlaveAndReadParamWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_TaskStart_Update), new object[1] { e });
        }

        private void SearchSlaveAndReadParam_TaskStart_Update(CommWorkerEventArgs e)
        {
            // Only tasks of type EcMasterDiscReadDrvIdDataTask produce the reading line. Other
            // task types from this worker stop at the cast and leave the list unchanged.
            EcMasterCommWorkerEventArgs eargs = e as EcMasterCommWorkerEventArgs;
            if (eargs == null)
                return;

            EcMasterDiscReadDrvIdDataTask task = eargs.ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (task == null)
                return;

            EcatSlave ecatSlave = task.DataObj as EcatSlave;
            if (ecatSlave == null)
                return;

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
                return;

            System.Windows.Forms.ListBox targetListBox = uiMgr.GetEcatSlaveListBox(ecatSlave.Name);
            if (targetListBox == null)
                return;

            targetListBox.Items.Add(System.DateTime.Now.ToString() + "  " + IXRANEX.Language.LanguageManager.GetUIText("esf_OnReading"));
            targetListBox.SelectedIndex = targetListBox.Items.Count - 1;

            ProjHasBeenChanged();
        }

        // 搜索工作标记读取任务结束
        private void theEcMasterSearchSlaveAndReadParamWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_TaskEnd_Update), new object[1] { e });
        }

        void SearchSlaveAndReadParam_TaskEnd_Update(CommWorkerEventArgs e)
        {
            // The search worker runs more than one kind of task, so the end event is routed by
            // TaskType: drive-ID reads go to DiscReadDrvIdData_TaskEnd and slave-data reads go to
            // DiscReadParam_TaskEnd. Any other type is ignored, and so is a matching type string
            // whose task object is not of the expected class.
            EcMasterCommWorkerEventArgs eargs = e as EcMasterCommWorkerEventArgs;
            if (eargs == null)
                return;

            EcMasterCommTask task = eargs.ecMasterCommTask;
            if (task.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask dISCReadDrvIdDataTask = task as EcMasterDiscReadDrvIdDataTask;
                if (dISCReadDrvIdDataTask != null)
                    DiscReadDrvIdData_TaskEnd(dISCReadDrvIdDataTask);
            }
            else if (task.TaskType == EcMasterCommInsType.DiscReadSlaveData)
            {
                EcMasterDiscReadSlaveDataTask dISCReadDrvParamTask = task as EcMasterDiscReadSlaveDataTask;
                if (dISCReadDrvParamTask != null)
                    DiscReadParam_TaskEnd(dISCReadDrvParamTask);
            }
        }

        private void theEcMasterSearchSlaveAndReadParamWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_CommErrorRetry_Update), new object[1] { e });
        }

        void SearchSlaveAndReadParam_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        private void theEcMasterSearchSlaveAndReadParamWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !IsDisposed)
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadParam_HasException_Update), new object[1] { e });
        }

        private void SearchSlaveAndReadParam_HasException_Update(CommWorkerEventArgs e)
        {
            // As with the read worker, nothing is shown without an exception object; otherwise its
            // Message appears in an error tip owned by this form.
            if (e.ExceptionObj == null)
                return;

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }
        #endregion

        #endregion
    }
}
