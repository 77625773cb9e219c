/*
 * Turns EtherCAT master task results for one slave into timestamped lines in that slave's message
 * list box, and drives the parameter-write flow. WriteParameters_Start gathers every parameter
 * with a valid set value into a confirmation dialog through AddWriteParameters. If the user
 * confirms, it runs a write worker when the comm server is connected to a drive; otherwise it
 * hands off to SearchSlaveAndWriteParam_Start, which shows the same dialog and runs a
 * search-and-write worker. Worker events arrive through handlers that marshal onto the UI thread
 * with BeginInvoke before any control is touched. The fields theEcatSlave, messageForm,
 * theWriteParameters and the two worker references are shared state across these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.EservoX.Comm;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.Language;
using IXRANEX.EservoX.UI.Style;
using Sunny.UI;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatSlaveForm : Form
    {
        #region EcMaster Communication Function
        /// <summary>
        /// EcMasterCommTask讨论读取从站识别数据结束
        /// </summary>
        /// <param name="discReadDrvIdDatatask"></param>
        private void DiscReadDrvIdData_TaskEnd(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            // The field listBox_Message is used only as a guard here; the messages go to the local
            // list box that the UI manager returns for this slave's Name. Each failed lookup
            // returns silently and writes nothing.
            if (this.listBox_Message == null)
            {
                return;
            }

            EcatSlave theEcatSlave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (theEcatSlave == null)
            {
                return;
            }

            UIManager uiManager = UIService.GetUiManager();

            if (uiManager == null)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(theEcatSlave.Name);
            if (listBox_Message == null)
            {
                return;
            }

            // A finished task is checked in a fixed order: slave present, identified, address,
            // model, current, voltage. Only the first failing check is reported. For example, with
            // a slave present, identified and at the right address but the wrong model, one "model
            // not match" line is written, followed by the reported EtherCATModel text.
            if (discReadDrvIdDatatask.IsFinish)
            {
                if (discReadDrvIdDatatask.IsHaveSlave == false)
                {
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATNoDevice"));
                }
                else
                {
                    if (discReadDrvIdDatatask.EcIdentify == false)
                    {
                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceNotIdentify"));
                    }
                    else
                    {
                        if (discReadDrvIdDatatask.IsAddr == false)
                        {
                            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceAddrNotMatch"));
                        }
                        else
                        {
                            if (discReadDrvIdDatatask.IsModel == false)
                            {
                                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceModelNotMatch") + discReadDrvIdDatatask.EtherCATModel);
                            }
                            else
                            {
                                if (discReadDrvIdDatatask.IsCurrent == false)
                                {
                                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceCurrentNotMatch"));
                                }
                                else
                                {
                                    if (discReadDrvIdDatatask.IsVoltage == false)
                                    {
                                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceVoltageNotMatch"));
                                    }
                                    else
                                    {
                                        // When every check passes, the method returns here without
                                        // writing a message, a blank separator or a new selection,
                                        // so a successful identify leaves the list box unchanged.
                                        return;
                                    }
                                }


                            }
                        }

                    }
                
                }
            }
            else
            {
                // An unfinished task is split by IsHaveThis. If the station was found, the message
                // depends on whether it reached PREOP: one text when it did not, and a generic
                // read-failure text when it did and the read still failed.
                if (discReadDrvIdDatatask.IsHaveThis)
                {
                    if (!discReadDrvIdDatatask.IsPREOP)
                    {
                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceCantPREOP"));
                    }
                    else
                    {
                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadDrvInfoFail"));
                    }

                }
                else
                {

                    //没有此station的设备
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATNoThisDevice"));

                }
                
            }

            // The blank line separates this block from the next one. Selecting the last index then
            // lands on that blank line.
            listBox_Message.Items.Add("");

            //scroll to the last item
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

        }



        /// <summary>
        /// EcMasterCommTask讨论读取驱动器参数结束
        /// </summary>
        /// <param name="discReadtask"></param>
        private void DiscReadParam_TaskEnd(EcMasterDiscReadSlaveDataTask discReadtask)
        {
            // Builds the report for a finished parameter read with the same guard chain as the
            // identify handler. After the report, the parameter view for the selected group is
            // redrawn, which happens whether or not the read succeeded.
            if (this.listBox_Message == null)
            {
                return;
            }

            EcatSlave theEcatSlave = discReadtask.DataObj as EcatSlave;
            if (theEcatSlave == null)
            {
                return;
            }

            UIManager uiManager = UIService.GetUiManager();

            if (uiManager == null)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(theEcatSlave.Name);
            if (listBox_Message == null)
            {
                return;
            }

            if (discReadtask.IsFinish)
            {
                // The first pass only decides whether every instruction succeeded and stops at the
                // first failure. With zero instructions, result stays true and the success line is
                // written.
                bool result = true;
                

                for (int i = 0; i < discReadtask.InstructionCount(); ++i)
                {
                    if (discReadtask.GetInstruction(i).Result == false)
                    {
                        result = false;
                        break;

                    }
                }
                if(result)
                {
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadResultAllSuccess"));
                }
                else
                {
                    // The second pass runs only after a failure has been found and writes one line
                    // per failed instruction, naming its Parname. For example, three instructions
                    // where the second and third failed give two lines.
                    for (int i = 0; i < discReadtask.InstructionCount(); ++i)
                    {
                        if (discReadtask.GetInstruction(i).Result == false)
                        {
                            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + discReadtask.GetInstruction(i).Parname + " " + LanguageManager.GetUIText("esf_ReadResultFail"));
                        }
                    }
                }
            }
            else
            {
                // An unfinished task gets a single generic failure line, with no per-parameter
                // detail.
                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadTaskFail") ); 
            }

            listBox_Message.Items.Add("");

            // scroll to the last item
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

            
            // Drive parameter list view
            ShowDriveParameters_SelectedGroup();

         

        }

 


        #endregion EcMaster Communication Function

        #region  EcMaster WriteParameters Function

        /// <summary>
        /// Entry point of the write flow. The worker is created and its events are wired first,
        /// then AddWriteParameters fills messageForm. Connection state then picks either the direct
        /// write or the search-and-write path. Both paths depend on messageForm having been built
        /// by the AddWriteParameters call made here.
        /// </summary>
        private void WriteParameters_Start()
        {
            if (theEcatSlave == null)
            {
                return;
            }

            // Create Worker

            if (InitializeWriteParametersWorker() == false)
            {
                return;
            }

            AddWriteParameters();

            // The tip is placed relative to the button in screen coordinates: centered
            // horizontally and 20 pixels below its bottom edge. For example, a button at screen
            // (100,200) that is 80 wide and 30 high puts the tip at (140,250).
            Point p = esf_Button_WriteParameters.PointToScreen(new Point(0, 0));
            p.X += esf_Button_WriteParameters.Width / 2;
            p.Y += esf_Button_WriteParameters.Height + 20;
            // theWriteParameters becomes true only when AddWriteParameters added at least one row.
            // Any early return there leaves it false, so missing drive data also ends up at this
            // warning.
            if (theWriteParameters == false)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("esf_NoSetValue"), 1000, false, p, true);
                return;
            }


            // Wait COpen, reconstruct the Commserver parameter to new EcMasterCommWorkerParameter
            EcMasterCommWorkerParameter xx = new EcMasterCommWorkerParameter();
            // The parameter carries the shared comm server and the slave as DataObj. The task
            // handlers later recover the slave from the task's DataObj to find the right list box.
            xx.CommServer = EcMasterCommService.GetCommServer();
            xx.DataObj = theEcatSlave;

            // Without a drive connection, control moves to the search-and-write path, which shows
            // the confirmation dialog itself. It is therefore not shown here.
            if (xx.CommServer.IsConnectWithDrive == false)  // Not connected: search the slave and write
            {
                SearchSlaveAndWriteParam_Start();
                return;
            }


            // The write worker runs only if the user confirmed in the dialog.
            if (MessageFormShow()==false)
            {
                return;
            }

            theEcMasterWriteParametersWorker.Run(xx);
          
        }


        /// <summary>
        /// Resets the write flag and throws away any previous dialog, then rebuilds the dialog from
        /// the drive's current data. It passes through a chain of guards: drive object, DriveData,
        /// DriveInfo, feature, parameter editor enabled and configured, Pn info manager, name info
        /// and unit info. A failure at any guard leaves theWriteParameters false and messageForm
        /// null.
        /// </summary>
        public void AddWriteParameters()
        {
            theWriteParameters = false;
            if (messageForm != null)
            {
                messageForm.Dispose();
                messageForm = null;  
            }
            
            if (theEcatSlave == null)
            {
                return;
            }

            EcatSlaveDrive drv = theEcatSlave as EcatSlaveDrive;
            if (drv == null)
            {
                return;
            }

            SlaveDrive theSlaveDrive = drv.GetDrive();
            if (theSlaveDrive == null)
            {
                return;
            }

            DriveData data = theSlaveDrive.GetDriveData();
            if (data == null)
            {
                return;
            }

            DriveInfo info = theSlaveDrive.GetDriveInfo();
            if (info == null)
            {
                return;
            }
            DriveFeature feature =  info.DrvFeature;
            if (feature == null)
            {
                return;
            }

            if (feature.ParamEditorEnabled == false)
            {
                return;
            }

            if (feature.ParamEditorCfg == null)
            {
                return;
            }

            // To Support Custom Group
            bool isSupCustomGrp = true;
            UserCustomGroup cstGrp = null;
            // Custom-group lookup is used only when the drive data supports custom groups and
            // actually provides a group object. In every other case isSupCustomGrp is false and
            // cstGrp stays null.
            if (data.IsSupportCustomGroup)
            {
                cstGrp = data.UserCustomGroup;
                if (cstGrp == null)
                {
                    isSupCustomGrp = false;
                }
            }
            else
            {
                isSupCustomGrp = false;
            }

            PnInfoManager pnInfoMgr = info.PnInfoMgr;
            if (pnInfoMgr == null)
            {
                return;
            }
            PnTextInfo pnTextInfo = pnInfoMgr.ThePnNameInfo;
            if (pnTextInfo == null)
            {
                return;
            }
            PnTextInfo pnUnitInfo = pnInfoMgr.ThePnUnitInfo;
            if (pnUnitInfo == null)
            {
                return;
            }
            int nPnNum = 0;//至少有0个Pn

            // GetParamPnItems gives the parameter numbers to scan. A null array is treated as zero
            // items, so the loop does not run.
            ushort[] pnNumAry = data.GetParamPnItems();
            if (pnNumAry != null)
            {
                nPnNum = pnNumAry.Length;
            }

            string pnName = "";
            string drvDefTxt = "";
            string drvMinTxt = "";
            string drvMaxTxt = "";
            string drvUnitTxt = "";

            DataGridViewRow gridViewRow = null;
            ushort pnNum = 0;
            PnInfo theInfo = null;
            DriveParamData driveParamData = null;
            UserCustomParamter userParam = null;

            for (int i = 0; i < nPnNum; ++i)
            {
                pnNum = pnNumAry[i];

                theInfo = pnInfoMgr.GetPnInfo(pnNum);

                // Parameters known to the Pn info manager take their name, default, min, max and
                // unit texts from the data set. Their numeric limits are formatted with the
                // parameter's DataType.
                if (theInfo != null)//绑定数集区的参数
                {
                    pnName = pnTextInfo.Get(pnNum);
                    drvDefTxt = ParamValueDecimalString(theInfo.DefaultValue, theInfo.DataType);
                    drvMinTxt = ParamValueDecimalString(theInfo.MinValue, theInfo.DataType);
                    drvMaxTxt = ParamValueDecimalString(theInfo.MaxValue, theInfo.DataType);
                    drvUnitTxt = pnUnitInfo.Get(pnNum);

                }
                else // 此参数非数据集中的参数,为DSP客制化参数
                {
                    // A parameter missing from the data set is looked up in the custom group. When
                    // custom groups are not supported it is skipped entirely and never offered for
                    // writing.
                    if (isSupCustomGrp)
                    {
                        userParam = cstGrp.GetParam(pnNum);
                        if (userParam != null)
                        {
                            pnName = userParam.PnName;
                            drvDefTxt = ParamValueDecimalString(userParam.DefaultBuffer, userParam.DataType);
                            drvMinTxt = ParamValueDecimalString(userParam.MinBuffer, userParam.DataType);
                            drvMaxTxt = ParamValueDecimalString(userParam.MaxBuffer, userParam.DataType);
                            drvUnitTxt = userParam.UnitText;

                        }
                    }
                    else //不支持CustomGroup的方式
                    {
                        continue;
                    }
                }

                driveParamData = data.GetParam(pnNum);

                // Only parameters whose set value is marked valid become rows. The first such
                // parameter sets theWriteParameters and creates the dialog. A dialog that has
                // already been disposed is replaced, so rows are never added to a disposed form.
                if (driveParamData != null && driveParamData.SetIsValid)//有效的值
                {
                    theWriteParameters = true;
                    if (messageForm == null)
                    {
                        messageForm = new EcatSalveMessageForm();
                    }
                    else if (messageForm.IsDisposed && messageForm != null)
                    {
                        messageForm = new EcatSalveMessageForm();
                    }


                    // Each row has eight cells in column order: Pn label, name, current value, set
                    // value, default, min, max and unit.
                    gridViewRow = new DataGridViewRow();

                    //列表写入
                    DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                    // The Pn number is zero-padded to four digits, so 12 becomes "Pn0012" and 1234
                    // stays "Pn1234".
                    cell0.Value = "Pn" + pnNum.ToString().PadLeft(4, '0');
                    DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                    cell1.Value = pnName;
                    DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                    cell2.Value = ParamValueDecimalString(driveParamData.NowBuffer, driveParamData.DataType);
                    DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                    cell3.Value = ParamValueDecimalString(driveParamData.SetBuffer, driveParamData.DataType);
                    // The set-value cell is cyan both normally and when selected, so the value
                    // about to be written stays highlighted.
                    cell3.Style.BackColor = Color.Cyan;
                    cell3.Style.SelectionBackColor = Color.Cyan;
                    DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                    cell4.Value = drvDefTxt;
                    DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                    cell5.Value = drvMinTxt;
                    DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                    cell6.Value = drvMaxTxt;
                    DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                    cell7.Value = drvUnitTxt;

                    gridViewRow.Cells.AddRange(new DataGridViewCell[] { cell0, cell1, cell2, cell3, cell4, cell5, cell6, cell7 });

                    // The slave's Text is passed along with each row.
                    messageForm.AddWriteParameters(gridViewRow, theEcatSlave.Text);

                }
            }
        }

        /// <summary>
        /// Shows the confirmation dialog modally and keeps only its ConfirmWrite answer before
        /// disposing it. It expects messageForm to have been created by AddWriteParameters. Because
        /// the form is disposed here, a later write needs AddWriteParameters to run again to build
        /// a new one.
        /// </summary>
        private bool MessageFormShow()
        {
            messageForm.ShowDialog();
            bool result = messageForm.ConfirmWrite;

            messageForm.Dispose();
            return result;
        }

        /// <summary>
        /// Initialize Worker
        /// </summary>
        /// <returns></returns>
        private bool InitializeWriteParametersWorker()
        {
            // Create WriteParam Worker
            if ((WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteSlaveData) 
                as EcMasterWriteDrvParametersWorker) == null)
            {
                // If the factory does not return an EcMasterWriteDrvParametersWorker, a message
                // about the worker type is shown and the write is abandoned.
                ShowWorkerMessage(EcMasterCommInsType.WriteSlaveData);
                return false;
            }

            // The worker is requested once for the type check and again here to store it.
            theEcMasterWriteParametersWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteSlaveData) as EcMasterWriteDrvParametersWorker;

            // Attach Events
            theEcMasterWriteParametersWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_WorkStart);
            // Each handler is removed before it is added, so calling this method again on the same
            // worker leaves exactly one subscription per event rather than stacking duplicates.
            theEcMasterWriteParametersWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_WorkStart);
            theEcMasterWriteParametersWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_WorkEnd);
            theEcMasterWriteParametersWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_WorkEnd);
            theEcMasterWriteParametersWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_TaskStart);
            theEcMasterWriteParametersWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_TaskStart);
            theEcMasterWriteParametersWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_TaskEnd);
            theEcMasterWriteParametersWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_TaskEnd);
            theEcMasterWriteParametersWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_CommErrorRetry);
            theEcMasterWriteParametersWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterWriteParametersWorker_CommErrorRetry);
            theEcMasterWriteParametersWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_HasException);
            theEcMasterWriteParametersWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterWriteParametersWorker_HasException);

            return true;
        }

        /// <summary>
        /// Worker events can arrive off the UI thread. Each handler queues its update with
        /// BeginInvoke and drops the event if the form has no handle yet or has been disposed,
        /// because invoking on such a form would fail.
        /// </summary>
        private void theEcMasterWriteParametersWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading the windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkStart_Update), new object[] { e });
            }
        }

        private void WriteParameters_WorkStart_Update(CommWorkerEventArgs e)
        {
            
        }

        private void theEcMasterWriteParametersWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkEnd_Update), new object[] { e });
            }
        }

        private void WriteParameters_WorkEnd_Update(CommWorkerEventArgs e)
        {
            
        }

        private void theEcMasterWriteParametersWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Runs on the UI thread. It recovers the write task and its slave from the event args, and
        /// any failed cast or lookup returns without output. On success it logs that writing has
        /// started and marks the project as changed.
        /// </summary>
        private void WriteParameters_TaskStart_Update(CommWorkerEventArgs e)
        { 
            EcMasterCommWorkerEventArgs comm_e = e as EcMasterCommWorkerEventArgs;
            if (comm_e == null)
            {
                return;
            }

            EcMasterWriteSlaveDataTask task = comm_e.ecMasterCommTask as EcMasterWriteSlaveDataTask;
            if (task == null)
            {
                return;
            }

            EcatSlave tempSlave = task.DataObj as EcatSlave;
            if (tempSlave == null)
            {
                return;
            }

            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(tempSlave.Name);
            if (listBox_Message == null)
            {
                return;
            }

            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnWriting"));

            // scroll to the last item
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

            // Flush the projects
            ProjHasBeenChanged();
        }

        private void theEcMasterWriteParametersWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Runs on the UI thread when a write task ends. It logs one line per instruction, then a
        /// reboot prompt if needed, then a blank separator, and finally redraws the parameter view.
        /// </summary>
        private void WriteParameters_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs comm_e = e as EcMasterCommWorkerEventArgs;
            if (comm_e == null)
            {
                return;
            }

            EcMasterWriteSlaveDataTask task = comm_e.ecMasterCommTask as EcMasterWriteSlaveDataTask;
            if (task == null)
            {
                return;
            }

            EcatSlave tempSlave = task.DataObj as EcatSlave;
            if (tempSlave == null)
            {
                return;
            }

            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(tempSlave.Name);
            if (listBox_Message == null)
            {
                return;
            }

            ListBoxItem strItem = null;

            if (task.IsFinish)
            {
                bool reboot = false;
                string strResult = "";
                for (int j = 0; j < task.InstructionCount(); ++j)
                {
                    // A null instruction still yields a failure line, but it has no parameter name
                    // and no address, so it cannot be linked back to a parameter.
                    EcMasterCommIns ins = task.GetInstruction(j);
                    if (ins == null)
                    {
                        strResult = LanguageManager.GetUIText("esf_WriteResultFail");
                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + strResult);
                        continue;
                    }
                    // An EffectiveTime of 1 on any instruction, successful or not, is enough to
                    // add the reboot prompt after the loop.
                    if (ins.EffectiveTime == 1)
                    {
                        reboot = true;
                    }

                    strResult = LanguageManager.GetUIText("esf_WriteResultSuccess");

                    if (ins.Result == false)
                    {
                        strResult = LanguageManager.GetUIText("esf_WriteResultFail");
                    }

                    // ListBoxItem is used instead of a plain string so that each line keeps the
                    // parameter address and group name next to its text.
                    strItem = new ListBoxItem();
                    strItem.Text = DateTime.Now.ToString() + "  " + task.GetInstruction(j).Parname + " " + strResult;

                    strItem.pnAddr = ins.PnAddr;
                    strItem.groupName = ins.PnGroup;

                    listBox_Message.Items.Add(strItem);
                }

                // The reboot prompt appears once per task, after a blank line, however many
                // instructions asked for it.
                if (reboot)
                {
                    listBox_Message.Items.Add("");
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_PleaseRebootDrive"));
                }
            }
            else
            {
                // An unfinished write task gets a single failure line, and its instructions are
                // not listed.
                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_WriteTaskFail"));
            }

            listBox_Message.Items.Add("");

            // scroll to the last item
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

            // Drive parameter list view
            ShowDriveParameters_SelectedGroup();
        }

        private void theEcMasterWriteParametersWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void WriteParameters_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
            
        }

        private void theEcMasterWriteParametersWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(WriteParameters_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows the worker's exception message as a one-second error tip on this form. Events with
        /// no exception object are ignored.
        /// </summary>
        private void WriteParameters_HasException_Update(CommWorkerEventArgs e)
        {
            if (e.ExceptionObj == null)
            {
                return;
            }

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }
        #endregion EcMaster WriteParameters Function

        #region Search Slave And Write Param

        /// <summary>
        /// Write path used when no drive connection exists. It requires at least one network
        /// interface, builds the same worker parameter as the direct path, asks for confirmation
        /// through the dialog that AddWriteParameters built earlier, and then runs the
        /// search-and-write worker.
        /// </summary>
        private void SearchSlaveAndWriteParam_Start()
        {
            if (theEcatSlave == null)
            {
                return;
            }
            // With no network interface available, an error tip is shown for 1.5 seconds at the
            // same spot under the write button, and nothing else happens.
            if (NicManager.GetNicInfoCount() == 0)
            {
                Point p = esf_Button_WriteParameters.PointToScreen(new Point(0, 0));
                p.X += esf_Button_WriteParameters.Width / 2;
                p.Y += esf_Button_WriteParameters.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, p, true);
                return;
            }
            // Create Worker

            if (InitializeSearchSlaveAndWriteParamWorker() == false)
            {
                return;
            }

            // Wait COpen, reconstruct the Commserver parameter to new EcMasterCommWorkerParameter
            EcMasterCommWorkerParameter xx = new EcMasterCommWorkerParameter();
            xx.CommServer = EcMasterCommService.GetCommServer();
            xx.DataObj = theEcatSlave;

            // If a drive connection already exists, this path stops without showing the dialog or
            // starting the worker. The direct write path in WriteParameters_Start covers that
            // case.
            if (xx.CommServer.IsConnectWithDrive)  // Already connected: nothing to search
            {
                return;
            }




            if (MessageFormShow()==false)
            {
                return;
            }

            theEcMasterSearchSlaveAndWriteParamWorker.Run(xx);

        }

        /// <summary>
        /// Initialize Worker
        /// </summary>
        /// <returns></returns>
        private bool InitializeSearchSlaveAndWriteParamWorker()
        {
            // Create SearchSlaveAndWriteParam Worker
            if ((WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscWriteSlaveData)
                as EcMasterSearchSlaveAndWriteParamWorker) == null)
            {
                // If the factory does not return an EcMasterSearchSlaveAndWriteParamWorker, a
                // message about the worker type is shown and the search is abandoned.
                ShowWorkerMessage(EcMasterCommInsType.DiscWriteSlaveData);
                return false;
            }

            // As in the direct write path, the worker is requested a second time to store it, and
            // its handlers are wired with remove-then-add.
            theEcMasterSearchSlaveAndWriteParamWorker = WorkManager.CreateEcMasterCommWorker
                 (EcMasterCommInsType.DiscWriteSlaveData) as EcMasterSearchSlaveAndWriteParamWorker;

            // Attach Events
            theEcMasterSearchSlaveAndWriteParamWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_WorkStart);
            theEcMasterSearchSlaveAndWriteParamWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_WorkStart);
            theEcMasterSearchSlaveAndWriteParamWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_WorkEnd);
            theEcMasterSearchSlaveAndWriteParamWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_WorkEnd);
            theEcMasterSearchSlaveAndWriteParamWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_TaskStart);
            theEcMasterSearchSlaveAndWriteParamWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_TaskStart);
            theEcMasterSearchSlaveAndWriteParamWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_TaskEnd);
            theEcMasterSearchSlaveAndWriteParamWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_TaskEnd);
            theEcMasterSearchSlaveAndWriteParamWorker.CommErrorRetry-=new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_CommErrorRetry);
            theEcMasterSearchSlaveAndWriteParamWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_CommErrorRetry);
            theEcMasterSearchSlaveAndWriteParamWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_HasException);
            theEcMasterSearchSlaveAndWriteParamWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndWriteParamWorker_HasException);

            return true;
        }

        /// <summary>
        /// Marshals the search worker's start event onto the UI thread, using the same handle and
        /// disposal check as the write worker handlers.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteParamWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading the windows.
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_WorkStart_Update), new object[] { e });
            }
        }

        private void SearchSlaveAndWriteParam_WorkStart_Update(CommWorkerEventArgs e)
        {
            
        }

        private void theEcMasterSearchSlaveAndWriteParamWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_WorkEnd_Update), new object[] { e });
            }
        }

        private void SearchSlaveAndWriteParam_WorkEnd_Update(CommWorkerEventArgs e)
        {
            
        }


        /// <summary>
        /// Marshals the search worker's task-start event onto the UI thread, where
        /// SearchSlaveAndWriteParam_TaskStart_Update logs it.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteParamWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            // Actions run in UI thread,You should call these Methed in Main UI threading !!.
            if (this.IsHandleCreated && (!this.IsDisposed))
            {
                // Async write the windows for prevent complete loading of windows.
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Accepts only task-start events whose task is an EcMasterDiscReadDrvIdDataTask. Any other
        /// task type returns without output.
        /// </summary>
        private void SearchSlaveAndWriteParam_TaskStart_Update(CommWorkerEventArgs e)
        { 
            EcMasterCommWorkerEventArgs comm_e = e as EcMasterCommWorkerEventArgs;
            if (comm_e == null)
            {
                return;
            }

            EcMasterDiscReadDrvIdDataTask task = comm_e.ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (task == null)
            {
                return;
            }


            EcatSlave tempSlave = task.DataObj as EcatSlave;
            if (tempSlave == null)
            {
                return;
            }

            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(tempSlave.Name);
            if (listBox_Message == null)
            {
                return;
            }

            // Logs the start of writing for the slave found through the task's DataObj, scrolls to
            // that line, and marks the project as changed, as the direct write path does.
            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnWriting"));

            // scroll to the last item
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

            // Flush the projects
            ProjHasBeenChanged();

        }






        #endregion
    }
}
