/*
 * Drives the form's side of two background EtherCAT master jobs: writing all parameters to each
 * slave, and resetting all slave parameters after the slave's identity has been checked. Each
 * worker raises its events off the UI thread. Every handler here first checks that the form still
 * has a live handle, then uses BeginInvoke to queue a matching _Update method on the UI thread.
 * The task start and end updates pick a per-task method by TaskType. That method sets the grid's
 * status column or appends timestamped lines to the info list boxes, then the list is scrolled to
 * its newest line and a change notification is raised. ResetAllSlaveParam_Start checks the
 * project, network interfaces and slaves, builds and subscribes the reset worker, asks the user to
 * confirm and then runs it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.Language;
using IXRANEX.EservoX.User;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.Comm;
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
    using Exception = System.Exception;

    public partial class EcatMasterForm : Form
    {
        #region 写站参


        /// <summary>
        /// Runs on the worker's thread. BeginInvoke needs a created window handle, so events that
        /// arrive before the handle exists or after the form is disposed are dropped without any UI
        /// update.
        /// </summary>
        private void theEcMasterWriteParametersWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues the call and returns at once, so the worker does not wait for
                // the UI. The event args travel in an object array and become the update method's
                // single parameter.
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkStart_Update), new object[] { e });
            }
        }

        private void WriteParameters_WorkStart_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Same guard-and-queue pattern as WorkStart, used for the end of the whole write job.
        /// </summary>
        private void theEcMasterWriteParametersWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_WorkEnd_Update), new object[] { e });
            }
        }

        private void WriteParameters_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// The args arrive as EcMasterCommWorkerEventArgs, but the update method takes the base
        /// CommWorkerEventArgs, so the update has to cast them back.
        /// </summary>
        private void theEcMasterWriteParametersWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Runs on the UI thread. If the args are not the EcMaster type or carry no task, it
        /// returns before touching any control. A WriteSlaveAllData task goes to WriteTaskStart and
        /// a Verify task to VerifyTaskStart. Any other task type still reaches the scroll and
        /// ProjHasBeenChanged below.
        /// </summary>
        private void WriteParameters_TaskStart_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null)
            {
                return;
            }

            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (ecMasterCommTask == null)
            {
                return;
            }

            if (ecMasterCommTask.TaskType == EcMasterCommInsType.WriteSlaveAllData)
            {

                WriteTaskStart(ecMasterCommTask);

            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.Verify)
            {
                VerifyTaskStart(ecMasterCommTask);
            }

            // Selecting the last item scrolls the list box to the newest line. For an empty list
            // the index is -1, which just clears the selection.
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Queues the task-end update on the UI thread under the same handle and disposal guard.
        /// </summary>
        private void theEcMasterWriteParametersWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Mirrors the task-start dispatch. It ends by raising the slave-parameters-changed event
        /// instead of ProjHasBeenChanged, once for each task end that passes the null checks.
        /// </summary>
        private void WriteParameters_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null)
            {
                return;
            }

            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (ecMasterCommTask == null)
            {
                return;
            }

            if (ecMasterCommTask.TaskType == EcMasterCommInsType.WriteSlaveAllData)
            {

                WriteTaskEnd(ecMasterCommTask);

            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.Verify || ecMasterCommTask.TaskType == "")
            {
                // A task whose TaskType is the empty string is routed to VerifyTaskEnd, the same
                // as a Verify task.
                VerifyTaskEnd(ecMasterCommTask);
            }

            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            // Raised after every write or verify task end, whatever the result, so any listener is
            // told the slave parameters may now differ.
            EcatSlaveParamtersChanged_RaiseEvent();
        }

        private void theEcMasterWriteParametersWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void WriteParameters_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// Exceptions from the write worker are shown through the same guard-and-queue path, so the
        /// message tip is created on the UI thread.
        /// </summary>
        private void theEcMasterWriteParametersWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Does nothing when the worker reported no exception object. Otherwise it shows the
        /// exception's Message as an error tip on this form.
        /// </summary>
        private void WriteParameters_HasException_Update(CommWorkerEventArgs e)
        {
            if (e.ExceptionObj == null)
            {
                return;
            }

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message,
                         1000, false, true);
        }

        /// <summary>
        /// Queues the slave-status update raised by the write worker.
        /// </summary>
        private void TheEcMasterWriteParametersWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(WriteParameters_UpDataSlaveStatus), new object[] { e });
            }
        }

        /// <summary>
        /// The write worker's disconnect notice goes to the slave info list box. The reset worker's
        /// matching handler writes to the data manager list box instead. A blank line follows the
        /// notice as a separator, then the slave-status-changed event is raised.
        /// </summary>
        private void WriteParameters_UpDataSlaveStatus(CommWorkerEventArgs e)
        {
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            EcatSlaveStatusChanged_RaiseEvent();
        }




        /// <summary>
        /// Returns if the task is not an EcMasterWriteSlaveAllDataTask. Otherwise it scans every
        /// grid row and marks as "writing" each row whose tagged slave has the task's SlaveAddr, so
        /// several rows sharing that address are all marked. Rows with no TreeNodeTag or no DataObj
        /// are skipped.
        /// </summary>
        private void WriteTaskStart(EcMasterCommTask task)
        {
            EcMasterWriteSlaveAllDataTask theWriteSlaveAllDataTask = task as EcMasterWriteSlaveAllDataTask;
            if (theWriteSlaveAllDataTask == null)
            {
                return;
            }

            foreach (DataGridViewRow row in emf_Dgv_DataManager.Rows)
            {
                if (row.Tag != null)
                {
                    TreeNodeTag tag = row.Tag as TreeNodeTag;
                    if (tag != null)
                    {
                        if (tag.DataObj != null)
                        {
                            EcatSlave slave = tag.DataObj as EcatSlave;
                            if (slave.SlaveAddr == theWriteSlaveAllDataTask.SlaveAddr)
                            {
                                // Column index 8 holds the per-slave write status text. The grid
                                // reload in WriteTaskEnd replaces this text.
                                row.Cells[8].Value = LanguageManager.GetUIText("emf_OnWriting");
                            }
                        }
                    }

                }
            }

            // The log line joins a timestamp, a localized prefix, the task's SlaveText and a
            // please-wait suffix, then scrolls so it is visible while the write runs.
            emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_OnWritingSlave") + theWriteSlaveAllDataTask.SlaveText + LanguageManager.GetUIText("PleaseWait"));
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }

        /// <summary>
        /// Both branches reload the grid items so the status column shows the slave's new state.
        /// IsFinish only decides whether a success or a failure line is logged.
        /// </summary>
        private void WriteTaskEnd(EcMasterCommTask task)
        {
            EcMasterWriteSlaveAllDataTask theWriteSlaveAllDataTask = task as EcMasterWriteSlaveAllDataTask;
            if (theWriteSlaveAllDataTask == null)
            {
                return;
            }

            if (theWriteSlaveAllDataTask.IsFinish)
            {
                DataManager_LoadEcatSlaveItems();
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + theWriteSlaveAllDataTask.SlaveText + LanguageManager.GetUIText("emf_WriteResultSuccessful"));
            }
            else
            {
                DataManager_LoadEcatSlaveItems();
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + theWriteSlaveAllDataTask.SlaveText + LanguageManager.GetUIText("emf_WriteResultFailed"));
            }

            // IsStop is checked on its own, so a stopped task logs its success or failure line
            // first and then a blank line and a stop notice.
            if (theWriteSlaveAllDataTask.IsStop)
            {
                emf_ListBox_DataManagerInfo.Items.Add("");
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_StopWrite"));
            }

            // Reloading the grid resets its scroll, so the saved first visible row in
            // dgvDataManager_FristIndex is restored. If the index no longer fits the reloaded rows
            // the setter throws, and the empty catch leaves the scroll where the reload put it.
            try
            {
                emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;

            }
            catch
            {

            }

            // A trailing blank line separates this task's block of log lines from the next task's.
            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }

        /// <summary>
        /// Sets WriteResult to 0 on every slave in the master's list, skipping null entries. It
        /// returns at once for a null master. It then reloads the grid so the cleared results show,
        /// and restores the saved scroll row in the same tolerant way as WriteTaskEnd.
        /// </summary>
        private void InitWriteStatus(EcatMaster ecatMaster)
        {
            if (ecatMaster == null)
            {
                return;
            }

            // GetSlaveCount is read again on every pass, and slaves are fetched by list position,
            // not by address.
            for (int slaveIndex = 0; slaveIndex < ecatMaster.GetSlaveCount(); slaveIndex++)
            {
                EcatSlave slave = ecatMaster.GetEcatSlaveByListIndex(slaveIndex);
                if (slave != null)
                {
                    slave.WriteResult = 0;
                }
            }

            DataManager_LoadEcatSlaveItems();

            try
            {
                emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;

            }
            catch
            {

            }
        }



        #endregion

        #region 恢复参数


        /// <summary>
        /// 恢复参数
        /// </summary>
        private void ResetAllSlaveParam_Start()
        {
            // A missing project, network or master ends the method silently, before any tip
            // position is computed or any message is shown.
            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null)
            {
                return;
            }

            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null)
            {
                return;
            }

            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null)
            {
                return;
            }

            // The tip position is the button's horizontal centre, 20 pixels below its bottom edge,
            // in screen coordinates. For example, a button at screen (100, 200) that is 80 wide
            // and 30 high gives (140, 250).
            resetPointToScree = emf_Button_ResetAllSlave.PointToScreen(new Point(0, 0));
            resetPointToScree.X = resetPointToScree.X + (emf_Button_ResetAllSlave.Width / 2);
            resetPointToScree.Y = resetPointToScree.Y + emf_Button_ResetAllSlave.Height + 20;


            // The network-interface check comes before the slave check, so with neither present
            // only the no-network-interface error is shown.
            if (NicManager.GetNicInfoCount() == 0)
            {
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic")
                     , 1500, false, resetPointToScree, true);
                return;
            }

            // A master with zero slaves gets a warning tip at the same position and no worker is
            // created.
            if (ecatMaster.GetSlaveCount() == 0)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NoSlave"),
                     1000, false, resetPointToScree, true);
                return;
            }

            // The worker is created and its events are subscribed before the confirmation dialog.
            // Cancelling therefore still leaves a subscribed worker in
            // theEcMasterResetAllSlaveParamWorker, but it is never run.
            if (InitializeEcMasterResetAllSlaveParamWorker() == false)
            {
                return;
            }

            string resetWaringMessage = LanguageManager.GetUIText("emf_ResetWaringMessage");
            string scanWaring = LanguageManager.GetUIText("emf_ScanWaring");
            // Only OK continues. Cancel, or closing the box, which returns Cancel, ends the method
            // without running anything.
            if (MessageBox.Show(resetWaringMessage, scanWaring,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }

            // The parameter carries the shared comm server and the master as DataObj. Run starts
            // the job, and all further progress arrives through the events subscribed in
            // InitializeEcMasterResetAllSlaveParamWorker.
            EcMasterCommWorkerParameter theEcMasterCommWorkerParameter = new EcMasterCommWorkerParameter();
            theEcMasterCommWorkerParameter.CommServer = EcMasterCommService.GetCommServer();
            theEcMasterCommWorkerParameter.DataObj = ecatMaster;
            theEcMasterResetAllSlaveParamWorker.Run(theEcMasterCommWorkerParameter);
        }

        /// <summary>
        /// The type check and the stored worker come from two separate CreateEcMasterCommWorker
        /// calls. The is test is false for null or for any other worker type, and then
        /// ShowWorkerMessage reports it and the method returns false, so the caller stops.
        /// </summary>
        private bool InitializeEcMasterResetAllSlaveParamWorker()
        {
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ResetAllSlaveParam) is EcMasterResetAllSlaveParamWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.ResetAllSlaveParam);
                return false;
            }


            theEcMasterResetAllSlaveParamWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ResetAllSlaveParam) as EcMasterResetAllSlaveParamWorker;

            // Removing each handler before adding it keeps exactly one subscription per event when
            // this method runs again on the same worker instance. Removing a handler that is not
            // attached does nothing.
            theEcMasterResetAllSlaveParamWorker.WorkStart -= theEcMasterResetAllSlaveParamWorker_WorkStart;
            theEcMasterResetAllSlaveParamWorker.WorkStart += theEcMasterResetAllSlaveParamWorker_WorkStart;


            theEcMasterResetAllSlaveParamWorker.WorkEnd -= theEcMasterResetAllSlaveParamWorker_WorkEnd;
            theEcMasterResetAllSlaveParamWorker.WorkEnd += theEcMasterResetAllSlaveParamWorker_WorkEnd;


            theEcMasterResetAllSlaveParamWorker.HasException -= theEcMasterResetAllSlaveParamWorker_HasException;
            theEcMasterResetAllSlaveParamWorker.HasException += theEcMasterResetAllSlaveParamWorker_HasException;


            theEcMasterResetAllSlaveParamWorker.TaskStart -= theEcMasterResetAllSlaveParamWorker_TaskStart;
            theEcMasterResetAllSlaveParamWorker.TaskStart += theEcMasterResetAllSlaveParamWorker_TaskStart;


            theEcMasterResetAllSlaveParamWorker.TaskEnd -= theEcMasterResetAllSlaveParamWorker_TaskEnd;
            theEcMasterResetAllSlaveParamWorker.TaskEnd += theEcMasterResetAllSlaveParamWorker_TaskEnd;


            theEcMasterResetAllSlaveParamWorker.CommErrorRetry -= theEcMasterResetAllSlaveParamWorker_CommErrorRetry;
            theEcMasterResetAllSlaveParamWorker.CommErrorRetry += theEcMasterResetAllSlaveParamWorker_CommErrorRetry;


            theEcMasterResetAllSlaveParamWorker.UpDataSlaveStatus -= theEcMasterResetAllSlaveParamWorker_UpDataSlaveStatus;
            theEcMasterResetAllSlaveParamWorker.UpDataSlaveStatus += theEcMasterResetAllSlaveParamWorker_UpDataSlaveStatus;

            return true;
        }

        /// <summary>
        /// Guard-and-queue for the reset job's start. The matching update makes no UI change.
        /// </summary>
        private void theEcMasterResetAllSlaveParamWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_WorkStart_Update), new object[] { e });
            }
        }

        private void ResetAllSlaveParam_WorkStart_Update(CommWorkerEventArgs e)
        {

        }

        private void theEcMasterResetAllSlaveParamWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_WorkEnd_Update), new object[] { e });
            }
        }

        private void ResetAllSlaveParam_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Queues the reset task-start update. The reset worker's tasks can be either reset tasks
        /// or drive-ID read tasks.
        /// </summary>
        private void theEcMasterResetAllSlaveParamWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Dispatches on TaskType. The task must also be the matching concrete class, or it is
        /// ignored. Both kinds of task, and any other type, then scroll the data manager log and
        /// call ProjHasBeenChanged.
        /// </summary>
        private void ResetAllSlaveParam_TaskStart_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null)
            {
                return;
            }

            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (ecMasterCommTask == null)
            {
                return;
            }

            if (ecMasterCommTask.TaskType == EcMasterCommInsType.ResetAllSlaveParam)
            {
                EcMasterResetAllSlaveParamTask resetAllSlaveParamTask = ecMasterCommTask as EcMasterResetAllSlaveParamTask;
                if (resetAllSlaveParamTask != null)
                {
                    ResetAllSlaveParam_TaskStart(resetAllSlaveParamTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (discReadDrvIdDatatask != null)
                {
                    DiscReadDrvIdData_TaskStart(discReadDrvIdDatatask);
                }
            }

            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Queues the reset task-end update under the same handle and disposal guard.
        /// </summary>
        private void theEcMasterResetAllSlaveParamWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Same two-way dispatch as the task start. Unlike the write path, a task end here calls
        /// ProjHasBeenChanged rather than raising the slave-parameters-changed event.
        /// </summary>
        private void ResetAllSlaveParam_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null)
            {
                return;
            }

            EcMasterCommTask ecMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (ecMasterCommTask == null)
            {
                return;
            }

            if (ecMasterCommTask.TaskType == EcMasterCommInsType.ResetAllSlaveParam)
            {
                EcMasterResetAllSlaveParamTask resetAllSlaveParamTask = ecMasterCommTask as EcMasterResetAllSlaveParamTask;
                if (resetAllSlaveParamTask != null)
                {
                    ResetAllSlaveParam_TaskEnd(resetAllSlaveParamTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (discReadDrvIdDatatask != null)
                {
                    DiscReadDrvIdData_TaskEnd(discReadDrvIdDatatask);
                }
            }

            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Retry notices from the reset worker are queued to an update that changes no UI.
        /// </summary>
        private void theEcMasterResetAllSlaveParamWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void ResetAllSlaveParam_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        private void theEcMasterResetAllSlaveParamWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows the reset worker's exception message as an error tip, the same way as the write
        /// path. It does nothing when no exception object is attached.
        /// </summary>
        private void ResetAllSlaveParam_HasException_Update(CommWorkerEventArgs e)
        {
            if (e.ExceptionObj == null)
            {
                return;
            }

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message,
                         1000, false, true);
        }

        private void theEcMasterResetAllSlaveParamWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ResetAllSlaveParam_UpDataSlaveStatus), new object[] { e });
            }
        }

        /// <summary>
        /// Logs the disconnect notice and a blank separator to the data manager log, then raises
        /// the slave-status-changed event.
        /// </summary>
        private void ResetAllSlaveParam_UpDataSlaveStatus(CommWorkerEventArgs e)
        {
            emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            EcatSlaveStatusChanged_RaiseEvent();
        }


        /// <summary>
        /// An identified slave is logged by its Text with the start-reset message. An unidentified
        /// slave is logged by its Index with the model-not-identified message. A task whose DataObj
        /// is not an EcatSlave logs nothing.
        /// </summary>
        private void DiscReadDrvIdData_TaskStart(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            EcatSlave slave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            if (slave.IsIdentified)
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + slave.Text + LanguageManager.GetUIText("emf_StartReset"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave") + slave.Index.ToString() + LanguageManager.GetUIText("emf_SlaveModelNotIdentify"));
            }
        }

        /// <summary>
        /// Uses the same identified and unidentified wording as DiscReadDrvIdData_TaskStart, so the
        /// log reads the same whichever task begins a slave's reset.
        /// </summary>
        private void ResetAllSlaveParam_TaskStart(EcMasterResetAllSlaveParamTask resetAllSlaveParamTask)
        {
            EcatSlave slave = resetAllSlaveParamTask.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            if (slave.IsIdentified)
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + slave.Text + LanguageManager.GetUIText("emf_StartReset"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave") + slave.Index.ToString() + LanguageManager.GetUIText("emf_SlaveModelNotIdentify"));
            }
        }


        /// <summary>
        /// For a finished read, the checks run in order: a device is present, it is identified, and
        /// its address, model, current and voltage all match. Only the first failing check is
        /// logged. For an unfinished read, IsHaveThis separates a device that could not reach PREOP
        /// or could not be read from a device that is absent.
        /// </summary>
        private void DiscReadDrvIdData_TaskEnd(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            EcatSlave slave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            if (discReadDrvIdDatatask.IsFinish == true)
            {
                if (discReadDrvIdDatatask.IsHaveSlave == false)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATNoDevice"));
                }
                else if (discReadDrvIdDatatask.EcIdentify == false)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceNotIdentify")
                        + slave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailReset"));
                }
                else if (discReadDrvIdDatatask.IsAddr == false)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch")
                        + slave.Text + LanguageManager.GetUIText("emf_AddrNotMatchFailReset"));
                }
                else if (discReadDrvIdDatatask.IsModel == false)
                {
                    // A model mismatch also appends the EtherCATModel the task reported, so the
                    // log shows which model the device has.
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch")
                        + slave.Text + LanguageManager.GetUIText("emf_ModelNotMatchFailResetEcatModel") + discReadDrvIdDatatask.EtherCATModel);
                }
                else if (discReadDrvIdDatatask.IsCurrent == false)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch")
                        + slave.Text + LanguageManager.GetUIText("emf_CurrentNotMatchFailReset"));
                }
                else if (discReadDrvIdDatatask.IsVoltage == false)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch")
                        + slave.Text + LanguageManager.GetUIText("emf_VoltageNotMatchFailReset"));
                }
                else
                {
                    // When every check passes, nothing is logged here: the blank separator and the
                    // scroll are skipped, and the reset task's own messages follow.
                    return;
                }
            }
            else
            {
                // An unfinished read always logs a failure line, so an incomplete read never
                // passes silently.
                if (discReadDrvIdDatatask.IsHaveThis == true)
                {
                    if (discReadDrvIdDatatask.IsPREOP == false)
                    {
                        emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceCantPREOP")
                        + slave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailReset"));

                    }
                    else
                    {
                        emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATDeviceReadSystemFail")
                        + slave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailReset"));
                    }
                }
                else
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_EtherCATNoThisDevice")
                        + slave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailReset"));
                }

            }

            // The separator and scroll run for every failure message above, whether the read
            // finished or not.
            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;

        }

        /// <summary>
        /// Logs success or failure for one slave from IsFinish, always followed by a blank
        /// separator and a scroll to the newest line. A task whose DataObj is not an EcatSlave logs
        /// nothing.
        /// </summary>
        private void ResetAllSlaveParam_TaskEnd(EcMasterResetAllSlaveParamTask resetAllSlaveParamTask)
        {
            EcatSlave slave = resetAllSlaveParamTask.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }
            if (resetAllSlaveParamTask.IsFinish == true)
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave")
                    + slave.Text + LanguageManager.GetUIText("emf_ResetSuccess"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave")
                    + slave.Text + LanguageManager.GetUIText("emf_ResetFail"));
            }

            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }

        #endregion
    }
}
