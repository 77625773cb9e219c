/*
 * Drives the form side of three EtherCAT master jobs: scanning for slaves, reading all slave
 * parameters and writing them. The start methods check that a project, network and master exist,
 * that a NIC is present and that slaves are selected. They then get a worker from WorkManager,
 * attach this form's handlers and run the worker with the master as its data object. Worker events
 * land in small handlers that post the matching *_Update method to the UI thread with BeginInvoke.
 * Those methods append timestamped lines to the two info list boxes, refresh the slave grids and
 * raise the form's change events. State shared across calls includes the worker fields,
 * ecMaterMessageForm, dgvDataManager_FristIndex and the tip positions, and the stop methods expect
 * a worker to have been assigned by an earlier start.
 */
using IXRANEX.EcatMaster.Comm;
using System;
using System.Windows.Forms;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using System.Threading;
using System.Drawing;
using Sunny.UI;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms {
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
    using Exception = System.Exception;

    public partial class EcatMasterForm : Form {

        /// <summary>
        /// Runs when a scan task begins. It ignores any task that is not an EcMasterScanSlavesTask,
        /// logs the NIC currently selected in the combo box, and scrolls the log to its newest line
        /// by selecting the last item.
        /// </summary>
        void ScanSlave_TaskStart_Update(CommWorkerEventArgs e) {
            EcMasterCommWorkerEventArgs wordEvent = e as EcMasterCommWorkerEventArgs;
            if (wordEvent == null) { return; }
            if (!(wordEvent.ecMasterCommTask is EcMasterScanSlavesTask)) { return; }
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_ScanOnNIC") + emf_ComboBox_NicList.SelectedItem.ToString() + LanguageManager.GetUIText("emf_ScanNicWait"));
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            // Starting a scan counts as a project change, so the project's changed state is
            // updated here.
            ProjHasBeenChanged();
        }

        /// <summary>
        /// Worker events can arrive off the UI thread, so the update is posted with BeginInvoke.
        /// The handle and disposed checks matter because BeginInvoke throws when the form has no
        /// window handle, for example before it is shown or after it is closed.
        /// </summary>
        void TheEcMasterScanWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ScanSlave_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Chooses one of four outcomes from ScanSlaveCount and InitErrorIndex. Count &gt; 0 with
        /// index 0 is a full success: reload slaves, sync both selection panels and raise the count
        /// and parameter events. Count &gt; 0 with index &gt; 0 reports that slave as unable to
        /// reach PREOP, e.g. count 3, index 2 logs "slave 2". Count 0 with index 0 means no slave
        /// was found. Any other combination, such as count 0 with index 1, is logged as a failed
        /// scan.
        /// </summary>
        void ScanSlave_TaskEnd_Update(CommWorkerEventArgs e) {
            EcMasterCommWorkerEventArgs wordEvent = e as EcMasterCommWorkerEventArgs;
            if (wordEvent == null) { return; }
            EcMasterScanSlavesTask ecMasterScanSlavesTask = wordEvent.ecMasterCommTask as EcMasterScanSlavesTask;
            if (ecMasterScanSlavesTask == null) { return; }
            if (ecMasterScanSlavesTask.ScanSlaveCount > 0 && ecMasterScanSlavesTask.InitErrorIndex == 0) {
                // The slave list is reloaded before the selection checks, so those checks see the
                // newly scanned items and not the old ones.
                LoadEcatSlaveItems();
                // Enables or disables the drive-info controls depending on whether a drive is
                // still selected after the reload.
                if (GetSelectedDriveInfo() == null) {
                    SelectDriveInfoNode_UiUpdate(false);
                } else {
                    SelectDriveInfoNode_UiUpdate(true);
                }
                if (GetDgv_EcatSlaveItemsSelectedEcatSlave() == null) {
                    SelectEcatSlaveNode_UiUpdate(false);
                } else {
                    SelectEcatSlaveNode_UiUpdate(true);
                }
                // Listeners are told both that the slave count and that the slave parameters
                // changed, because a fresh scan can change either one.
                EcatSlaveNumberChanged_RaiseEvent();  
                EcatSlaveParamtersChanged_RaiseEvent();
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + string.Format(LanguageManager.GetUIText("emf_ScanSuccessCount"), ecMasterScanSlavesTask.ScanSlaveCount));
                // An empty item separates log entries. Each branch adds one so that later runs
                // stay visually grouped.
                emf_ListBox_SlaveInfo.Items.Add("");
            } else if (ecMasterScanSlavesTask.ScanSlaveCount > 0 && ecMasterScanSlavesTask.InitErrorIndex > 0) {
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave") + ecMasterScanSlavesTask.InitErrorIndex.ToString() + LanguageManager.GetUIText("emf_SlaveCannotPREOP"));
                emf_ListBox_SlaveInfo.Items.Add("");
            } else if (ecMasterScanSlavesTask.ScanSlaveCount == 0 && ecMasterScanSlavesTask.InitErrorIndex == 0) {
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_ScanNoSlave"));
                emf_ListBox_SlaveInfo.Items.Add("");
            } else {
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_ScanSlaveFailed"));
                emf_ListBox_SlaveInfo.Items.Add("");
            }
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        void TheEcMasterScanWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ScanSlave_CommErrorRetry_Update), new object[] { e });
            }
        }

        void ScanSlave_CommErrorRetry_Update(CommWorkerEventArgs e) {
        }

        void TheEcMasterScanWorker_HasException(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ScanSlave_HasException_Update), new object[] { e });
            }
        }

        void ScanSlave_HasException_Update(CommWorkerEventArgs e) {
            if (e.ExceptionObj == null) { return; }
            // The exception text is shown as a tip anchored to this form for 1000 ms.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }

        /// <summary>
        /// The scan worker and the read worker both route this status event to the same kind of
        /// update: a disconnect message followed by EcatSlaveStatusChanged_RaiseEvent.
        /// </summary>
        void TheEcMasterScanWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ScanSlave_UpDataSlaveStatus), new object[] { e });
            }
        }

        void ScanSlave_UpDataSlaveStatus(CommWorkerEventArgs e) {
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            EcatSlaveStatusChanged_RaiseEvent();
        }

        /// <summary>
        /// Starts reading every selected slave's parameters. It returns quietly if the project,
        /// network or master is missing. A missing NIC or an empty read list only shows a tip.
        /// InitReadStatus runs on every path that has a master, so the per-slave read results are
        /// cleared even when nothing is sent.
        /// </summary>
        void ReadParameters_Start() {
            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null) { return; }
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null) { return; }
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null) { return; }
            // Places the tip 20 px below the horizontal centre of the Read button in screen
            // coordinates. For a 120×30 button whose top-left is at (200,100), the result is
            // (260,150).
            readPointToScree = emf_Button_ReadParameters.PointToScreen(new Point(0, 0));
            readPointToScree.X += emf_Button_ReadParameters.Width / 2;
            readPointToScree.Y += emf_Button_ReadParameters.Height + 20;
            if (NicManager.GetNicInfoCount() == 0) {
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, readPointToScree, true);
            } else if (ecatMaster.GetReadSlaveIndexList().Count == 0) {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NoReadSlave"), 800, false, readPointToScree, true);
            } else {
                // If the factory does not give back a read worker, a message has already been
                // shown and the read stops here.
                if (!InitializeEcMasterReadParametersWorker()) { return; }
                EcMasterCommWorkerParameter param = new EcMasterCommWorkerParameter();
                param.CommServer = EcMasterCommService.GetCommServer();
                param.DataObj = ecatMaster;
                theEcMasterReadAllWorker.Run(param);
                // When the master is not connected yet, a progress dialog is opened for the run.
                // Its verify task updates come in through VerifyTaskStart and VerifyTaskEnd.
                if (!ecatMaster.IsEcMasterConnect) {
                    MessageFormShow(ecatMaster);
                }
            }
            InitReadStatus(ecatMaster);
        }

        /// <summary>
        /// Stops only a worker that is still running. It uses the field assigned by the last
        /// successful InitializeEcMasterReadParametersWorker.
        /// </summary>
        void ReadParameters_Stop() {
            if (theEcMasterReadAllWorker.IsRunning) {
                theEcMasterReadAllWorker.Stop();
            }
        }

        /// <summary>
        /// Asks WorkManager for a ReadSlaveAllData worker and checks its type before keeping it.
        /// Each handler is removed before it is added again. Removing a handler that was never
        /// attached has no effect, so when the same worker instance comes back, each handler is
        /// still attached exactly once and events are not doubled.
        /// </summary>
        bool InitializeEcMasterReadParametersWorker() {
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ReadSlaveAllData) is EcMasterReadDrvAllParametersWorker)) {
                ShowWorkerMessage(EcMasterCommInsType.ReadSlaveAllData);
                return false;
            }
            theEcMasterReadAllWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ReadSlaveAllData) as EcMasterReadDrvAllParametersWorker;
            theEcMasterReadAllWorker.WorkStart -= theEcMasterReadDrvParametersWorker_WorkStart;
            theEcMasterReadAllWorker.WorkStart += theEcMasterReadDrvParametersWorker_WorkStart;
            theEcMasterReadAllWorker.WorkEnd -= theEcMasterReadDrvParametersWorker_WorkEnd;
            theEcMasterReadAllWorker.WorkEnd += theEcMasterReadDrvParametersWorker_WorkEnd;
            theEcMasterReadAllWorker.HasException -= theEcMasterReadDrvParametersWorker_HasException;
            theEcMasterReadAllWorker.HasException += theEcMasterReadDrvParametersWorker_HasException;      
            theEcMasterReadAllWorker.TaskStart -= theEcMasterReadDrvParametersWorker_TaskStart;
            theEcMasterReadAllWorker.TaskStart += theEcMasterReadDrvParametersWorker_TaskStart;
            theEcMasterReadAllWorker.TaskEnd -= theEcMasterReadDrvParametersWorker_TaskEnd;
            theEcMasterReadAllWorker.TaskEnd += theEcMasterReadDrvParametersWorker_TaskEnd;
            theEcMasterReadAllWorker.CommErrorRetry -= theEcMasterReadDrvParametersWorker_CommErrorRetry;
            theEcMasterReadAllWorker.CommErrorRetry += theEcMasterReadDrvParametersWorker_CommErrorRetry;
            theEcMasterReadAllWorker.UpDataSlaveStatus -= TheEcMasterReadDrvParametersWorker_UpDataSlaveStatus;
            theEcMasterReadAllWorker.UpDataSlaveStatus += TheEcMasterReadDrvParametersWorker_UpDataSlaveStatus;
            return true;
        }

        void theEcMasterReadDrvParametersWorker_WorkStart(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_WorkStart_Update), new object[] { e });
            }
        }

        void ReadParameters_WorkStart_Update(CommWorkerEventArgs e) {

        }

        void theEcMasterReadDrvParametersWorker_WorkEnd(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_WorkEnd_Update), new object[] { e });
            }
        }

        void ReadParameters_WorkEnd_Update(CommWorkerEventArgs e) {

        }

        void theEcMasterReadDrvParametersWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_TaskStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Read workers report two kinds of task. ReadSlaveAllData tasks update the grid and log,
        /// and Verify tasks go to the message dialog. Other types only move the log selection and
        /// flag a project change.
        /// </summary>
        void ReadParameters_TaskStart_Update(CommWorkerEventArgs e) {
            EcMasterCommWorkerEventArgs wordEvent = e as EcMasterCommWorkerEventArgs;
            if (wordEvent == null) { return; }
            EcMasterCommTask ecMasterCommTask = wordEvent.ecMasterCommTask;
            if (ecMasterCommTask == null) { return; }
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.ReadSlaveAllData) {
                ReadTaskStart(ecMasterCommTask);
            } else if (ecMasterCommTask.TaskType == EcMasterCommInsType.Verify) {
                VerifyTaskStart(ecMasterCommTask);
            }
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            ProjHasBeenChanged();
        }
        
        void theEcMasterReadDrvParametersWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_TaskEnd_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Mirrors the task-start dispatch. Afterwards it raises the parameter-changed event so
        /// that views of slave data pick up the values just read.
        /// </summary>
        void ReadParameters_TaskEnd_Update(CommWorkerEventArgs e) {
            EcMasterCommWorkerEventArgs wordEvent = e as EcMasterCommWorkerEventArgs;
            if (wordEvent == null) { return; }
            EcMasterCommTask ecMasterCommTask = wordEvent.ecMasterCommTask;
            if (ecMasterCommTask == null) { return; }
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.ReadSlaveAllData) {
                ReadTaskEnd(ecMasterCommTask);
            } else if (ecMasterCommTask.TaskType == EcMasterCommInsType.Verify || ecMasterCommTask.TaskType == "") {
                VerifyTaskEnd(ecMasterCommTask);
            }
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            EcatSlaveParamtersChanged_RaiseEvent();
        }

        void theEcMasterReadDrvParametersWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_CommErrorRetry_Update), new object[] { e });
            }
        }

        void ReadParameters_CommErrorRetry_Update(CommWorkerEventArgs e) {
        }

        void theEcMasterReadDrvParametersWorker_HasException(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_HasException_Update), new object[] { e });
            }
        }

        void ReadParameters_HasException_Update(CommWorkerEventArgs e) {
            if (e.ExceptionObj == null) { return; }
            // The exception's message is shown as a tip for 1000 ms, in the same way as scan
            // exceptions.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }

        void TheEcMasterReadDrvParametersWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e) {
            if (this.IsHandleCreated && !this.IsDisposed) {
                this.BeginInvoke(new AsyncMethod(ReadParameters_UpDataSlaveStatus), new object[] { e });
            }
        }

        void ReadParameters_UpDataSlaveStatus(CommWorkerEventArgs e) {
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            EcatSlaveStatusChanged_RaiseEvent();
        }
        
        /// <summary>
        /// Replaces any earlier dialog with a new one initialised from the master. ShowDialog is
        /// posted with BeginInvoke so the modal loop starts only after the caller returns. That
        /// lets Run and the Init*Status call finish before the dialog blocks the UI. The Sleep
        /// pauses the UI thread for 100 ms before posting.
        /// </summary>
        void MessageFormShow(EcatMaster ecatMaster) {
            if (ecMaterMessageForm != null) {
                ecMaterMessageForm.Dispose();
                ecMaterMessageForm = null;
            }
            ecMaterMessageForm = new EcatMasterMessageForm();
            ecMaterMessageForm.Init_Info(ecatMaster);
            Thread.Sleep(100);
            this.BeginInvoke((Action)delegate {
                ecMaterMessageForm.ShowDialog();
            });
            
        }
        
        /// <summary>
        /// Marks every grid row whose tagged slave address matches the task's SlaveAddr by setting
        /// column 6 to the "reading" text. It then logs which slave is being read.
        /// </summary>
        void ReadTaskStart(EcMasterCommTask task) {
            EcMasterReadSlaveAllDataTask readTask = task as EcMasterReadSlaveAllDataTask;
            if (task == null) { return; }
            foreach (DataGridViewRow row in emf_Dgv_DataManager.Rows) {
                if (row.Tag != null) {
                    TreeNodeTag tag = row.Tag as TreeNodeTag;
                    // Rows can carry non-TreeNodeTag tags or empty data, and those rows are
                    // skipped by the null checks.
                    if (tag != null && tag.DataObj != null && (tag.DataObj as EcatSlave).SlaveAddr == readTask.SlaveAddr) {
                        row.Cells[6].Value = LanguageManager.GetUIText("emf_OnReading");                      
                    }
                }
            }
            emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_OnReadingSlave") + readTask.SlaveText + LanguageManager.GetUIText("PleaseWait"));
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }

        /// <summary>
        /// Passes the verify task to the progress dialog. It does nothing when no dialog was
        /// opened, for example when the master was already connected.
        /// </summary>
        void VerifyTaskStart(EcMasterCommTask task) {
            EcMasterVerifyTask verifyTask = task as EcMasterVerifyTask;
            if (verifyTask == null) { return; }
            if (ecMaterMessageForm == null) { return; }
            ecMaterMessageForm.TaskStart_UpdateInfo(verifyTask);
        }

        /// <summary>
        /// Reloads the grid whether or not the read finished, so the slave rows show the latest
        /// result, and logs success or failure using IsFinish. IsStop adds a separate "read
        /// stopped" entry after the result line.
        /// </summary>
        void ReadTaskEnd(EcMasterCommTask task) {
            EcMasterReadSlaveAllDataTask readTask = task as EcMasterReadSlaveAllDataTask;
            if (readTask == null) { return; }
            if (readTask.IsFinish) {
                DataManager_LoadEcatSlaveItems();
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + readTask.SlaveText + LanguageManager.GetUIText("emf_ReadResultSuccessful"));
            } else {
                DataManager_LoadEcatSlaveItems();
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + readTask.SlaveText + LanguageManager.GetUIText("emf_ReadResultFailed"));
            }
            if (readTask.IsStop) {
                emf_ListBox_DataManagerInfo.Items.Add("");
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_StopRead"));
            }
            // Restores the scroll position saved in dgvDataManager_FristIndex after the reload.
            // The setter throws when the index is not a valid displayed row, for example on an
            // empty grid, and the empty catch leaves the grid where it is in that case.
            try {
                emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;
            } catch {
            }
            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }

        /// <summary>
        /// A Verify task updates the dialog and then sets IsEndTask on the task. An empty TaskType
        /// only sets the dialog's isTaskEnd flag. Both paths need the dialog to exist.
        /// </summary>
        void VerifyTaskEnd(EcMasterCommTask task) {
            if (task.TaskType == EcMasterCommInsType.Verify) {
                EcMasterVerifyTask verifyTask = task as EcMasterVerifyTask;
                if (verifyTask == null) { return; }
                if (ecMaterMessageForm == null) { return; }
                ecMaterMessageForm.TaskEnd_UpdateInfo(verifyTask);
                verifyTask.IsEndTask = true;
            } else if (task.TaskType == "") {
                if (ecMaterMessageForm == null) { return; }
                ecMaterMessageForm.isTaskEnd = true;
            }
        }

        /// <summary>
        /// Sets ReadResult to 0 for each slave at list indexes 0 to GetSlaveCount()-1, skipping
        /// null entries. It then reloads the grid and restores the saved scroll row, with the same
        /// tolerance for an invalid index.
        /// </summary>
        void InitReadStatus(EcatMaster ecatMaster) {
            if (ecatMaster == null) { return; }
            for (int i = 0; i < ecatMaster.GetSlaveCount(); i++) {
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                if (ecatSlave != null) {
                    ecatSlave.ReadResult = 0;
                }
            }
            DataManager_LoadEcatSlaveItems();
            try {
                emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;
            } catch {
            }
        }

        /// <summary>
        /// Starts writing parameters to the selected slaves. It follows the same checks, worker
        /// setup, dialog and status reset order as ReadParameters_Start, but uses the write slave
        /// list and the Write button.
        /// </summary>
        void WriteParameters_Start() {
            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null) { return; }
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null) { return; }
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null) { return; }
            // The warning tip is anchored 20 px below the centre of the Write button, using the
            // same arithmetic as for the Read button.
            writePointToScree = emf_Button_WriteParameters.PointToScreen(new Point(0, 0));
            writePointToScree.X += emf_Button_WriteParameters.Width / 2;
            writePointToScree.Y += emf_Button_WriteParameters.Height + 20;
            if (NicManager.GetNicInfoCount() == 0) {
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, writePointToScree, true);
            } else if (ecatMaster.GetWriteSlaveIndexList().Count == 0) {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NoWriteSlave"), 800, false, writePointToScree, true);
            } else {
                if (!InitializeEcMasterWriteParametersWorker()) { return; }
                EcMasterCommWorkerParameter param = new EcMasterCommWorkerParameter();
                param.CommServer = EcMasterCommService.GetCommServer();
                param.DataObj = ecatMaster;
                theEcMasterWriteAllWorker.Run(param);
                if (!ecatMaster.IsEcMasterConnect) {
                    MessageFormShow(ecatMaster);
                }
            }
            InitWriteStatus(ecatMaster);
        }

        /// <summary>
        /// Stops the write worker only while it is running. It depends on an earlier successful
        /// InitializeEcMasterWriteParametersWorker.
        /// </summary>
        void WriteParameters_Stop() {
            if (theEcMasterWriteAllWorker.IsRunning) {
                theEcMasterWriteAllWorker.Stop();
            }
        }

        /// <summary>
        /// Gets a WriteSlaveAllData worker and attaches the write handlers. Each handler is removed
        /// before it is added so that a reused worker does not get duplicate subscriptions. It
        /// returns false after showing a message when the factory result is not a write worker.
        /// </summary>
        bool InitializeEcMasterWriteParametersWorker() {
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteSlaveAllData) is EcMasterWriteDrvAllParametersWorker)) {
                ShowWorkerMessage(EcMasterCommInsType.WriteSlaveAllData);
                return false;
            }
            theEcMasterWriteAllWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteSlaveAllData) as EcMasterWriteDrvAllParametersWorker;
            theEcMasterWriteAllWorker.WorkStart -= theEcMasterWriteParametersWorker_WorkStart;
            theEcMasterWriteAllWorker.WorkStart += theEcMasterWriteParametersWorker_WorkStart;
            theEcMasterWriteAllWorker.WorkEnd -= theEcMasterWriteParametersWorker_WorkEnd;
            theEcMasterWriteAllWorker.WorkEnd += theEcMasterWriteParametersWorker_WorkEnd;
            theEcMasterWriteAllWorker.HasException -= theEcMasterWriteParametersWorker_HasException;
            theEcMasterWriteAllWorker.HasException += theEcMasterWriteParametersWorker_HasException;
            theEcMasterWriteAllWorker.TaskStart -= theEcMasterWriteParametersWorker_TaskStart;
            theEcMasterWriteAllWorker.TaskStart += theEcMasterWriteParametersWorker_TaskStart;
            theEcMasterWriteAllWorker.TaskEnd -= theEcMasterWriteParametersWorker_TaskEnd;
            theEcMasterWriteAllWorker.TaskEnd += theEcMasterWriteParametersWorker_TaskEnd;
            theEcMasterWriteAllWorker.CommErrorRetry -= theEcMasterWriteParametersWorker_CommErrorRetry;
            theEcMasterWriteAllWorker.CommErrorRetry += theEcMasterWriteParametersWorker_CommErrorRetry;
            theEcMasterWriteAllWorker.UpDataSlaveStatus -= TheEcMasterWriteParametersWorker_UpDataSlaveStatus;
            theEcMasterWriteAllWorker.UpDataSlaveStatus += TheEcMasterWriteParametersWorker_UpDataSlaveStatus;
            return true;
        }
    }
}
