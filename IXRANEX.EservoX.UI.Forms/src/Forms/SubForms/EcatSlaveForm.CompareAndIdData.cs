/*
 * Runs the EtherCAT master workers that compare a slave's parameter values with the drive, search
 * for slaves first when the drive is not connected, and report parameter-write results, logging
 * progress into a message list kept per slave. The start methods check for a selected slave and,
 * for comparison, a network interface, then get a worker from WorkManager and attach handlers.
 * Depending on whether the comm server reports a drive connection, they either run that worker or
 * switch to the search-first path. Worker events arrive off the UI thread; each handler drops the
 * event once the form has no handle or is disposed, and otherwise queues a matching _Update method
 * with BeginInvoke. The reporting updates find the slave's ListBox by name through UIManager,
 * append timestamped lines and a blank separator, select the last line, and refresh the parameter
 * views.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Concurrent;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.Language;
using IXRANEX.EservoX.User;




namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatSlaveForm: Form
    {
        #region 对比监视与驱动器的参数值

        /// <summary>
        /// Raised by the search-slave-and-write-parameter worker when a task ends, on the worker's
        /// thread. BeginInvoke throws when there is no window handle, so the event is discarded if
        /// the form has no handle yet or has been disposed. Otherwise the update is queued to run
        /// on the UI thread and this handler returns without waiting.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteParamWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // The args go in as the single element of the object array. AsyncMethod takes
                // CommWorkerEventArgs, so the update has to cast back to the EcMaster-specific
                // type.
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Runs on the UI thread and routes a finished task by its TaskType: a drive ID read goes
        /// to DiscReadDrvIdData_TaskEnd and a slave-data write goes to DiscWriteParam_TaskEnd. Any
        /// other task type, or a task whose class does not match its TaskType, is ignored.
        /// </summary>
        private void SearchSlaveAndWriteParam_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (null == ecMasterCommWorkerEventArgs)
            {
                return;
            }

            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            // TaskType is tested first, so the as-cast below only obtains the concrete type; a
            // mismatch yields null and is skipped.
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask discReadDrvIdDataTask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (null != discReadDrvIdDataTask)
                {
                    DiscReadDrvIdData_TaskEnd(discReadDrvIdDataTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscWriteSlaveData)
            {
                EcMasterDiscWriteSlaveDataTask discWriteSlaveDataTask = ecMasterCommTask as EcMasterDiscWriteSlaveDataTask;
                if (null != discWriteSlaveDataTask)
                {
                    DiscWriteParam_TaskEnd(discWriteSlaveDataTask);
                }
            }
        }



        /// <summary>
        /// Same marshalling as the TaskEnd handler, for retry notifications from the same worker.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteParamWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Retries of the search-and-write worker cause no visible change on the form.
        /// </summary>
        private void SearchSlaveAndWriteParam_CommErrorRetry_Update(CommWorkerEventArgs e)
        {

        }


        /// <summary>
        /// Exception events carry the base CommWorkerEventArgs. They are marshalled like the others
        /// so the error tip is created on the UI thread.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteParamWorker_HasException(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndWriteParam_HasException_Update), new object[] { e });
            }
        }

        private void SearchSlaveAndWriteParam_HasException_Update(CommWorkerEventArgs e)
        {
            // Without an exception object there is nothing to show.
            if (null == e.ExceptionObj)
            {
                return;
            }
            // Shows the message in an error tip owned by this form. ExceptionObj is read through
            // an as-cast to Exception before Message is taken.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message);
        }

        /// <summary>
        /// 写参数完成
        /// </summary>
        /// <param name="discWriteTask"></param>
        private void DiscWriteParam_TaskEnd(EcMasterDiscWriteSlaveDataTask discWriteTask)
        {
            // Results go into the message list of the EcatSlave carried as the task's DataObj,
            // found by that slave's Name.
            if (null == discWriteTask)
            {
                return;
            }
            EcatSlave _EcatSlave = discWriteTask.DataObj as EcatSlave;
            if (null == _EcatSlave)
            {
                return;
            }

            // A missing UIManager, or no ListBox registered under this slave's name, ends the
            // update silently: no log line and no view refresh.
            UIManager uiManager = UIService.GetUiManager();
            if (null == uiManager)
            {
                return;
            }

            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(_EcatSlave.Name);
            if (null == listBox_Message)
            {
                return;
            }

            ListBoxItem lbItem = null;
            // IsFinish separates two cases. A task that ran through its instructions is reported
            // line by line; one that did not gets a single task-failed line.
            if (discWriteTask.IsFinish)
            {
                string resultText = "";
                // Writes one line per instruction. A null instruction can only be logged as a
                // plain failure string, because its name and address are not available.
                for (int i = 0; i < discWriteTask.InstructionCount(); i++)
                {
                    EcMasterCommIns ecMasterCommIns = discWriteTask.GetInstruction(i);
                    if (null == ecMasterCommIns)
                    {
                        resultText = LanguageManager.GetUIText("esf_WriteResultFail");
                        listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + resultText);
                    }
                    else
                    {
                        // Success is the default text and is replaced only when the instruction's
                        // Result is false.
                        resultText = LanguageManager.GetUIText("esf_WriteResultSuccess");
                        if (!ecMasterCommIns.Result)
                        {
                            resultText = LanguageManager.GetUIText("esf_WriteResultFail");
                        }

                        // Unlike the plain strings, a ListBoxItem carries the parameter address
                        // and group with its text. The list therefore holds a mix of strings and
                        // ListBoxItem objects.
                        lbItem = new ListBoxItem();
                        // Line layout: DateTime.Now in the current culture, two spaces, the
                        // parameter name, one space, then the localized success or failure text.
                        lbItem.Text = DateTime.Now.ToString() + "  " + ecMasterCommIns.Parname + " " + resultText;
                        lbItem.pnAddr = ecMasterCommIns.PnAddr;
                        lbItem.groupName = ecMasterCommIns.PnGroup;
                        listBox_Message.Items.Add(lbItem);
                    }
                }
            }
            else
            {
                // Parameter names are not listed here, since the instructions are not examined
                // when the task is unfinished.
                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_WriteTaskFail"));
            }

            // The empty string separates one run's lines from the next and is added whatever the
            // outcome.
            listBox_Message.Items.Add("");
            // Selecting the last item, which is the blank separator, scrolls the list to the
            // newest entry. Count is at least 1 because an item was just added, so the index is
            // never -1.
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;


            //更新界面
            ShowDriveParameters_SelectedGroup();
        }

        #endregion



        #region 读写参数值

        /// <summary>
        /// 对比参数
        /// </summary>
        private void CompareParameters_Start()
        {
            // There is nothing to compare without a selected slave.
            if (null == theEcatSlave)
            {
                return;
            }
            // When NicManager knows no network interface, the worker is not started; an error tip
            // with 1500 and false is shown under the button instead.
            if (0 == NicManager.GetNicInfoCount())
            {
                // Tip position: the button's top-left in screen coordinates, moved to its
                // horizontal centre and 20 pixels below its bottom edge. A button at screen (100,
                // 200) sized 80 by 30 gives (140, 250).
                Point p = esf_Button_NowToSet.PointToScreen(new Point(0, 0));
                p.X += esf_Button_NowToSet.Width / 2;
                p.Y += esf_Button_NowToSet.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, p);
                return;
            }
            // The worker must exist and have its handlers attached before Run. If WorkManager
            // cannot supply one, a message has already been shown and nothing runs.
            if (false == InitializeCompareParametersWorker())
            {
                return;
            }

            // The parameter holds the shared comm server and the current slave. The Update methods
            // read an EcatSlave back from the task's DataObj to find the right message list.
            EcMasterCommWorkerParameter parm = new EcMasterCommWorkerParameter();
            parm.CommServer = EcMasterCommService.GetCommServer();
            parm.DataObj = theEcatSlave;
            // With no drive connection the direct comparison is not run. The search-first path
            // starts only when clickButton is set; if clickButton is null, the method ends with no
            // comparison and no message.
            if (false == parm.CommServer.IsConnectWithDrive)//如果ECAT网络驱动器断开，则先搜索子站
            {
                if (null != clickButton)
                {
                    SearchSlaveAndCompareParam_Start();
                }
                return;
            }

            //执行Ecat对比
            theEcMasterCompareParametersWorker.Run(parm);
        }

        /// <summary>
        /// Calls ShowWorkerMessage and returns false when WorkManager yields no
        /// EcMasterCompareParametersWorker. Otherwise it stores the worker in
        /// theEcMasterCompareParametersWorker, wires its six events and returns true.
        /// </summary>
        private bool InitializeCompareParametersWorker()
        {
            // CreateEcMasterCommWorker is called twice, once for this check and once for the
            // assignment; the field receives the second result.
            if (null == (WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.CompareParameters) as EcMasterCompareParametersWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.CompareParameters);
                return false;
            }

            theEcMasterCompareParametersWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.CompareParameters) as EcMasterCompareParametersWorker;

            // Each handler is removed before it is added. Removing a delegate that is not
            // subscribed does nothing, so if initialization runs again on the same worker
            // instance, each handler stays attached once and log lines are not doubled.
            theEcMasterCompareParametersWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_WorkStart);
            theEcMasterCompareParametersWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_WorkStart);
            theEcMasterCompareParametersWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_WorkEnd);
            theEcMasterCompareParametersWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_WorkEnd);
            theEcMasterCompareParametersWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_TaskStart);
            theEcMasterCompareParametersWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_TaskStart);
            theEcMasterCompareParametersWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_TaskEnd);
            theEcMasterCompareParametersWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_TaskEnd);
            theEcMasterCompareParametersWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_CommErrorRetry);
            theEcMasterCompareParametersWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterCompareParametersWorker_CommErrorRetry);
            theEcMasterCompareParametersWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_HasException);
            theEcMasterCompareParametersWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterCompareParametersWorker_HasException);
            return true;
        }

        /// <summary>
        /// Work-level start event, marshalled to the UI thread like the task events.
        /// </summary>
        private void theEcMasterCompareParametersWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_WorkStart_Update), new object[] { e });
            }
        }


        /// <summary>
        /// 对比参数开始
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_WorkStart_Update(CommWorkerEventArgs e)
        {



        }

        /// <summary>
        /// Work-level end event, marshalled the same way; its update has no effect.
        /// </summary>
        private void theEcMasterCompareParametersWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 对比参数任务结束
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Fires as a comparison task starts; its update writes the reading line.
        /// </summary>
        private void theEcMasterCompareParametersWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 对比参数
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_TaskStart_Update(CommWorkerEventArgs e)
        {
            // Each step of the chain (args type, task type, slave on DataObj, UIManager, ListBox)
            // returns quietly on null, so an unexpected task produces no log line.
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (null == ecMasterCommWorkerEventArgs)
            {
                return;
            }
            EcMasterCompareParametersTask ecMasterCompareParametersTask = ecMasterCommWorkerEventArgs.ecMasterCommTask as EcMasterCompareParametersTask;
            if (null == ecMasterCompareParametersTask)
            {
                return;
            }
            EcatSlave _EcatSlave = ecMasterCompareParametersTask.DataObj as EcatSlave;
            if (null == _EcatSlave)
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (null == uiManager)
            {
                return;
            }
            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(_EcatSlave.Name);
            if (null == listBox_Message)
            {
                return;
            }
            // Adds a timestamped reading line, then selects it so the list shows the newest entry.
            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnReading"));
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;
            // The project is flagged as changed as soon as reading starts, before any values come
            // back.
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Fires when a comparison task ends; the results are written on the UI thread.
        /// </summary>
        private void theEcMasterCompareParametersWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 对比参数任务结束
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (null == ecMasterCommWorkerEventArgs)
            {
                return;
            }
            EcMasterCompareParametersTask ecMasterCompareParametersTask = ecMasterCommWorkerEventArgs.ecMasterCommTask as EcMasterCompareParametersTask;
            if (null == ecMasterCompareParametersTask)
            {
                return;
            }
            // This checks the form's own listBox_Message field. The ListBox written below is a
            // local of the same name, fetched for the slave, which hides the field in this method.
            // A null field still ends the update.
            if (null == this.listBox_Message)
            {
                return;
            }
            EcatSlave _EcatSlave = ecMasterCompareParametersTask.DataObj as EcatSlave;
            if (null == _EcatSlave)
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (null == uiManager)
            {
                return;
            }
            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(_EcatSlave.Name);
            if (null == listBox_Message)
            {
                return;
            }

            // Outcome rules: an unfinished task gives one task-failed line. A finished task where
            // every instruction succeeded gives one all-success line. Otherwise there is one
            // failure line per failed parameter.
            if (ecMasterCompareParametersTask.IsFinish)
            {
                bool successResult = true;
                // The first pass only decides whether any instruction failed and stops at the
                // first failure; a task with zero instructions counts as all success. With three
                // instructions where the second fails, the loop breaks at i = 1.
                for (int i = 0; i < ecMasterCompareParametersTask.InstructionCount(); i++)
                {
                    if (false == ecMasterCompareParametersTask.GetInstruction(i).Result)
                    {
                        successResult = false;
                        break;
                    }
                }
                if (successResult)
                {
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadResultAllSuccess"));
                }
                else
                {
                    // The second pass lists only failures, by parameter name. In the
                    // three-instruction example it writes a single line, for the second parameter.
                    for (int i = 0; i < ecMasterCompareParametersTask.InstructionCount(); i++)
                    {
                        if (false == ecMasterCompareParametersTask.GetInstruction(i).Result)
                        {
                            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + ecMasterCompareParametersTask.GetInstruction(i).Parname + " " + LanguageManager.GetUIText("esf_ReadResultFail"));
                        }
                    }
                }
            }
            else
            {
                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadTaskFail"));
            }


            // Adds the blank separator and scrolls to the end, as the write results do.
            listBox_Message.Items.Add("");
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;


            /// 刷新页面显示数据
            ShowDriveParameters_SelectedGroup();
            // After the grid refresh, the compare tab is redrawn for the slave on the task, using
            // the form's selectIndex and clickButton fields as they stand at this moment.
            TabPage_ValueCompare(_EcatSlave, selectIndex, clickButton);
        }

        /// <summary>
        /// Retry notifications from the comparison worker; the update ignores them.
        /// </summary>
        private void theEcMasterCompareParametersWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 对比参数重试
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_CommErrorRetry_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Exceptions from the comparison worker use the same error tip as the write worker's.
        /// </summary>
        private void theEcMasterCompareParametersWorker_HasException(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(CompareParameters_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 对比参数错误
        /// </summary>
        /// <param name="e"></param>
        private void CompareParameters_HasException_Update(CommWorkerEventArgs e)
        {
            // Same null check and message display as the write worker's exception update.
            if (null == e.ExceptionObj)
            {
                return;
            }
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message);
        }

        #endregion



        #region 搜索子站对比参数

        /// <summary>
        /// 对比参数开始
        /// </summary>
        private void SearchSlaveAndCompareParam_Start()
        {
            // Search-first comparison, the counterpart to CompareParameters_Start, which calls it
            // when the drive is not connected.
            if (null == theEcatSlave)
            {
                return;
            }
            // Same no-interface tip, but placed under esf_Button_NowToDefault with the same centre
            // and 20-pixel offset.
            if (0 == NicManager.GetNicInfoCount())
            {
                Point p = esf_Button_NowToDefault.PointToScreen(new Point(0, 0));
                p.X += esf_Button_NowToDefault.Width / 2;
                p.Y += esf_Button_NowToDefault.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, p);
                return;
            }
            if (false == InitializeSearchSlaveAndCompareParamWorker())
            {
                return;
            }

            EcMasterCommWorkerParameter parm = new EcMasterCommWorkerParameter();
            parm.CommServer = EcMasterCommService.GetCommServer();
            parm.DataObj = theEcatSlave;
            // The connection state is checked only after the worker is initialized, so its
            // handlers are attached even when the method returns here. With a connected drive,
            // this method does nothing more and does not fall back to the direct comparison.
            if (parm.CommServer.IsConnectWithDrive)//如果ECAT网络驱动器连接,则不再搜索
            {
                return;
            }

            // The search worker gets the same parameter shape as the direct comparison, with the
            // form's current slave as DataObj.
            theEcMasterSearchSlaveAndCompareParamWorker.Run(parm);
        }

        /// <summary>
        /// Same create, check and wire pattern as the comparison worker, for the
        /// DiscCompareParameters worker type.
        /// </summary>
        private bool InitializeSearchSlaveAndCompareParamWorker()
        {
            if (null == (WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscCompareParameters) as EcMasterSearchSlaveAndCompareParamWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.DiscCompareParameters);
                return false;
            }

            theEcMasterSearchSlaveAndCompareParamWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscCompareParameters) as EcMasterSearchSlaveAndCompareParamWorker;

            // Removing before adding again keeps each handler attached once across repeated
            // starts.
            theEcMasterSearchSlaveAndCompareParamWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_WorkStart);
            theEcMasterSearchSlaveAndCompareParamWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_WorkStart);
            theEcMasterSearchSlaveAndCompareParamWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_WorkEnd);
            theEcMasterSearchSlaveAndCompareParamWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_WorkEnd);
            theEcMasterSearchSlaveAndCompareParamWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_TaskStart);
            theEcMasterSearchSlaveAndCompareParamWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_TaskStart);
            theEcMasterSearchSlaveAndCompareParamWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_TaskEnd);
            theEcMasterSearchSlaveAndCompareParamWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_TaskEnd);
            theEcMasterSearchSlaveAndCompareParamWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_CommErrorRetry);
            theEcMasterSearchSlaveAndCompareParamWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_CommErrorRetry);
            theEcMasterSearchSlaveAndCompareParamWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_HasException);
            theEcMasterSearchSlaveAndCompareParamWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndCompareParamWorker_HasException);
            return true;
        }

        /// <summary>
        /// Work start of the search-and-compare worker; the update has no effect.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索子站对比参数开始
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_WorkStart_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Work end of the same worker; it also causes no visible change.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_WorkEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索子站对比参数任务结束
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Task start; the update reacts only to drive ID read tasks.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索驱动器开始
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_TaskStart_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (null == ecMasterCommWorkerEventArgs)
            {
                return;
            }
            // Only a drive ID read task logs the reading line at task start. A comparison task
            // starting under this worker gets no line, because the cast yields null.
            EcMasterDiscReadDrvIdDataTask discReadDrvIdDataTask = ecMasterCommWorkerEventArgs.ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (null == discReadDrvIdDataTask)
            {
                return;
            }
            EcatSlave _EcatSlave = discReadDrvIdDataTask.DataObj as EcatSlave;
            if (null == _EcatSlave)
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (null == uiManager)
            {
                return;
            }
            System.Windows.Forms.ListBox listBox_Message = uiManager.GetEcatSlaveListBox(_EcatSlave.Name);
            if (null == listBox_Message)
            {
                return;
            }

            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnReading"));
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;
            // As with the direct comparison, the project is flagged as changed when reading
            // starts.
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Task end of the search-and-compare worker, routed by task type on the UI thread.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索驱动器结束
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (null == ecMasterCommWorkerEventArgs)
            {
                return;
            }
            // Routing matches the search-and-write worker, except that the second branch handles
            // DiscCompareParameters and goes to DiscCompareParam_TaskEnd.
            // DiscReadDrvIdData_TaskEnd handles the ID read in both workflows.
            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask discReadDrvIdDataTask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (null != discReadDrvIdDataTask)
                {
                    DiscReadDrvIdData_TaskEnd(discReadDrvIdDataTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscCompareParameters)
            {
                EcMasterDiscCompareParamTask discCompareParamTask = ecMasterCommTask as EcMasterDiscCompareParamTask;
                if (null != discCompareParamTask)
                {
                    DiscCompareParam_TaskEnd(discCompareParamTask);
                }
            }
        }

        /// <summary>
        /// Retry events from the search-and-compare worker cause no visible change.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索子站对比参数重试
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_CommErrorRetry_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Exception events from this worker use the same error tip.
        /// </summary>
        private void theEcMasterSearchSlaveAndCompareParamWorker_HasException(object sender, CommWorkerEventArgs e)
        {

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(SearchSlaveAndCompareParamWorker_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// 搜索子站对比参数错误
        /// </summary>
        /// <param name="e"></param>
        private void SearchSlaveAndCompareParamWorker_HasException_Update(CommWorkerEventArgs e)
        {
            // Without an exception object there is nothing to show.
            if (null == e.ExceptionObj)
            {
                return;
            }
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message);
        }

        /// <summary>
        /// 对比参数完成
        /// </summary>
        /// <param name="discCompareParamTask"></param>
        private void DiscCompareParam_TaskEnd(EcMasterDiscCompareParamTask discCompareParamTask)
        {
            // Follows the same reporting rules as CompareParameters_TaskEnd_Update: one
            // task-failed line, one all-success line, or one line per failed parameter, then a
            // separator and a refresh. The form's listBox_Message field must be non-null, even
            // though the per-slave list is the one written to.
            if (null == this.listBox_Message)
            {
                return;
            }
            EcatSlave _EcatSlave = discCompareParamTask.DataObj as EcatSlave;
            if (null == _EcatSlave)
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (null == uiManager)
            {
                return;
            }
            ListBox listBox_Message = uiManager.GetEcatSlaveListBox(_EcatSlave.Name);
            if (null == listBox_Message)
            {
                return;
            }

            if (discCompareParamTask.IsFinish)
            {
                // Here too, a task with zero instructions counts as all success.
                bool successResult = true;
                for (int i = 0; i < discCompareParamTask.InstructionCount(); i++)
                {
                    if (false == discCompareParamTask.GetInstruction(i).Result)
                    {
                        successResult = false;
                        break;
                    }
                }
                if (successResult)
                {
                    listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadResultAllSuccess"));
                }
                else
                {
                    for (int i = 0; i < discCompareParamTask.InstructionCount(); i++)
                    {
                        if (false == discCompareParamTask.GetInstruction(i).Result)
                        {
                            listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + discCompareParamTask.GetInstruction(i).Parname + " " + LanguageManager.GetUIText("esf_ReadResultFail"));
                        }
                    }
                }
            }
            else
            {
                listBox_Message.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadTaskFail"));
            }


            listBox_Message.Items.Add("");
            listBox_Message.SelectedIndex = listBox_Message.Items.Count - 1;

            /// 刷新页面显示数据
            ShowDriveParameters_SelectedGroup();
            // Redraws the compare tab for the task's slave with the current selectIndex and
            // clickButton values, as the direct path does.
            TabPage_ValueCompare(_EcatSlave, selectIndex, clickButton);
        }

        #endregion


        #region 读取驱动器IDN数据

        /// <summary>
        /// Reads the drive's ID data for the selected slave, either directly or by searching for
        /// slaves first.
        /// </summary>
        private void ReadDriveIdData_Start()
        {
            if (null == theEcatSlave)
            {
                return;
            }
            // As in the compare path, the worker is set up before the connection is checked.
            if (false == InitializeReadDriveIdDataWorker())
            {
                return;
            }

            EcMasterCommWorkerParameter parm = new EcMasterCommWorkerParameter();
            parm.CommServer = EcMasterCommService.GetCommServer();
            parm.DataObj = theEcatSlave;
            // Unlike CompareParameters_Start, this takes the search-first path without requiring
            // clickButton.
            if (false == parm.CommServer.IsConnectWithDrive)//如果ECAT网络驱动器断开，则先搜索子站
            {
                SearchSlaveAndReadDrvIdData_Start();
                return;
            }

            // Runs the direct read once the comm server reports a connected drive.
            theEcMasterReadDriveIdDataWorker.Run(parm);
        }

        #endregion
    }
}
