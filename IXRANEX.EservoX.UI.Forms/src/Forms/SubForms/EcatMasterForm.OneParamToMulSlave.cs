/*
 * Writes one parameter value to every slave in the EtherCAT master's write list, and writes an
 * alias to the slave selected in the grid, each by running a communication worker and reporting
 * its progress in list boxes. The start methods check the network project, the NIC count and the
 * slave selection, subscribe this form to the worker's events, build an
 * EcMasterCommWorkerParameter and call Run. Worker events are posted with BeginInvoke onto the
 * form's UI thread. The update methods turn each task's flags into a timestamped log line, scroll
 * the list to it and mark the project as changed. The form keeps the dialog, the two workers and
 * the tip anchor point in fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.User;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
    using Exception = System.Exception;

    public partial class EcatMasterForm
    {
        #region OneParamToMulSlave

        /// <summary>
        /// Entry point for the one-parameter write. It returns silently when the project, network
        /// or master is null. It then shows a tip when no NIC exists or no slave is marked for
        /// writing. Otherwise it prepares the worker, asks the user for the value and starts the
        /// worker.
        /// </summary>
        private void OneParamToMulSlave_Start()
        {
            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null) return;
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null) return;
            EcatMaster master = ecatNetwork.GetMaster();
            if (master == null) return;

            // The tip anchor is the button's screen origin moved to its horizontal centre and 20
            // pixels below its bottom edge; for example, a button at (100,200) with size 80x30
            // gives (140,250).
            oneParamPointToScree = emf_Button_OneParamToMulSlave.PointToScreen(new Point(0, 0));
            oneParamPointToScree.X += emf_Button_OneParamToMulSlave.Width / 2;
            oneParamPointToScree.Y += emf_Button_OneParamToMulSlave.Height + 20;
            // The NIC check runs first, so a missing NIC is reported even when the write list is
            // also empty.
            if (NicManager.GetNicInfoCount() == 0)
            {
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, oneParamPointToScree, true);
            }
            else if (master.GetWriteSlaveIndexList().Count == 0)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NoWriteSlave"),
                    800, false, oneParamPointToScree, true);
            }
            else
            {
                // Handlers must be attached before Run, because the worker reports progress only
                // through events; a false result means a message was already shown.
                if (!InitializeEcMasterOneParamToMulSlaveWorker()) return;

                // A false result means the user cancelled, and the cancellation has already been
                // logged; nothing is written.
                if (!OneParamValueFormShow()) return;
                // The dialog field must still hold the confirmed form here, because the value,
                // address and byte size are read from it below.
                if (oneParamValueForm == null) return;

                EcMasterCommWorkerParameter commWorkerParameter = new EcMasterCommWorkerParameter();
                commWorkerParameter.CommServer = EcMasterCommService.GetCommServer();
                commWorkerParameter.DataObj = master;
                commWorkerParameter.WriteValue = oneParamValueForm.WriteValue;
                commWorkerParameter.PnAddr = oneParamValueForm.WritePnAddr;
                // ByteSize is cast to int because the worker parameter holds the size as an int.
                commWorkerParameter.ByteSize = (int)oneParamValueForm.ByteSize;
                theEcMasterOneParamToMulSlaveWorker.Run(commWorkerParameter);
            }

            // This line is reached after the NIC tip, after the empty-list tip and after Run is
            // started, but not after the early returns in the else branch.
            InitWriteStatus(master);
        }
        /// <summary>
        /// Shows the value dialog modally and returns its IsConfirm flag. ShowDialog blocks until
        /// the dialog closes, so the flag is final when it is read. The form is kept in the field
        /// after return so that the caller can read the entered values from it.
        /// </summary>
        private bool OneParamValueFormShow()
        {
            //生成OneParamValueForm之前先销毁，否则因为是使用的同一个单例，下面的某些变量值可能会有误，特别是上一次在打开时关闭窗口；
            if (oneParamValueForm != null)
            {
                oneParamValueForm.Dispose();
                oneParamValueForm = null;
            }
            oneParamValueForm = new OneParamValueForm();
            oneParamValueForm.ShowDialog();
            if (!oneParamValueForm.IsConfirm)
            {
                // On cancel, a timestamped line and a blank spacer line are logged, and selecting
                // the last item scrolls the list to them.
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_CancelOneParamToMulSlave"));
                emf_ListBox_DataManagerInfo.Items.Add("  ");
                emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            }
            return oneParamValueForm.IsConfirm;
        }

        /// <summary>
        /// Gets the worker for this instruction type from WorkManager and subscribes this form to
        /// its events. If the object returned is not an EcMasterOneParamToMulSlaveWorker, it shows
        /// the worker message and returns false.
        /// </summary>
        private bool InitializeEcMasterOneParamToMulSlaveWorker()
        {
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.OneParamToMulSlave) is EcMasterOneParamToMulSlaveWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.OneParamToMulSlave);
                return false;
            }
            theEcMasterOneParamToMulSlaveWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.OneParamToMulSlave) as EcMasterOneParamToMulSlaveWorker;
            //程序有时候会打开两次窗口；可能是两次调用了作为单例的WorkManager；
            theEcMasterOneParamToMulSlaveWorker.WorkStart -= theEcMasterOneParamToMulSlaveWorker_WorkStart;
            // Each handler is removed before it is added, so calling this before every run leaves
            // exactly one subscription and each event reaches the form once.
            theEcMasterOneParamToMulSlaveWorker.WorkStart += theEcMasterOneParamToMulSlaveWorker_WorkStart;
            theEcMasterOneParamToMulSlaveWorker.WorkEnd -= theEcMasterOneParamToMulSlaveWorker_WorkEnd;
            theEcMasterOneParamToMulSlaveWorker.WorkEnd += theEcMasterOneParamToMulSlaveWorker_WorkEnd;
            theEcMasterOneParamToMulSlaveWorker.HasException -= theEcMasterOneParamToMulSlaveWorker_HasException;
            theEcMasterOneParamToMulSlaveWorker.HasException += theEcMasterOneParamToMulSlaveWorker_HasException;

            // The task-level events fire for each task the worker runs; UpDataSlaveStatus is
            // subscribed here but not in the alias writer.
            theEcMasterOneParamToMulSlaveWorker.TaskStart -= theEcMasterOneParamToMulSlaveWorker_TaskStart;
            theEcMasterOneParamToMulSlaveWorker.TaskStart += theEcMasterOneParamToMulSlaveWorker_TaskStart;
            theEcMasterOneParamToMulSlaveWorker.TaskEnd -= theEcMasterOneParamToMulSlaveWorker_TaskEnd;
            theEcMasterOneParamToMulSlaveWorker.TaskEnd += theEcMasterOneParamToMulSlaveWorker_TaskEnd;
            theEcMasterOneParamToMulSlaveWorker.CommErrorRetry -= theEcMasterOneParamToMulSlaveWorker_CommErrorRetry;
            theEcMasterOneParamToMulSlaveWorker.CommErrorRetry += theEcMasterOneParamToMulSlaveWorker_CommErrorRetry;
            theEcMasterOneParamToMulSlaveWorker.UpDataSlaveStatus -= theEcMasterOneParamToMulSlaveWorker_UpDataSlaveStatus;
            theEcMasterOneParamToMulSlaveWorker.UpDataSlaveStatus += theEcMasterOneParamToMulSlaveWorker_UpDataSlaveStatus;
            return true;
        }
        /// <summary>
        /// Every worker event handler follows this pattern: it posts only while the window handle
        /// exists and the form is not disposed, so events that arrive after the form closes are
        /// dropped. BeginInvoke queues the update on the UI thread and returns without waiting.
        /// </summary>
        private void theEcMasterOneParamToMulSlaveWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_WorkStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// No UI change is made when the work starts.
        /// </summary>
        private void OneParamToMulSlave_WorkStart_Update(CommWorkerEventArgs e)
        {
        }
        private void theEcMasterOneParamToMulSlaveWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_WorkEnd_Update), new object[] { e });
            }
        }
        /// <summary>
        /// No UI change is made when the work ends.
        /// </summary>
        private void OneParamToMulSlave_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// The event carries EcMasterCommWorkerEventArgs, but the AsyncMethod delegate takes the
        /// base CommWorkerEventArgs, so the update method casts it back.
        /// </summary>
        private void theEcMasterOneParamToMulSlaveWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_TaskStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// This worker runs two kinds of task: parameter writes, and reads of drive ID data. The
        /// update chooses a logger by TaskType and checks the cast again, so a type and class that
        /// do not agree are skipped. A task of any other type still scrolls the list and marks the
        /// project as changed.
        /// </summary>
        private void OneParamToMulSlave_TaskStart_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs mmcwea = e as EcMasterCommWorkerEventArgs;
            if (mmcwea == null) return;
            EcMasterCommTask ecMasterCommTask = mmcwea.ecMasterCommTask;
            if (ecMasterCommTask == null) return;
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.OneParamToMulSlave)
            {
                EcMasterOneParamToMulSlaveTask ecMasterOneParamToMulSlaveTask = ecMasterCommTask as EcMasterOneParamToMulSlaveTask;
                if (ecMasterOneParamToMulSlaveTask != null)
                {
                    OneParamToMulSlave_TaskStart(ecMasterOneParamToMulSlaveTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask ecMasterDiscReadDrvIdDataTask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (ecMasterDiscReadDrvIdDataTask != null)
                {
                    OneParamToMulSlaveDiscReadDrvIdData_TaskStart(ecMasterDiscReadDrvIdDataTask);
                }
            }
            // The list is scrolled to its last item even when no line was added for the task.
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;

            ProjHasBeenChanged();
        }

        private void theEcMasterOneParamToMulSlaveWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_TaskEnd_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Mirrors the task-start dispatch, but calls the task-end loggers, which report success or
        /// the reason for a failure.
        /// </summary>
        private void OneParamToMulSlave_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs mmcwea = e as EcMasterCommWorkerEventArgs;
            if (mmcwea == null) return;
            EcMasterCommTask ecMasterCommTask = mmcwea.ecMasterCommTask;
            if (ecMasterCommTask == null) return;
            if (ecMasterCommTask.TaskType == EcMasterCommInsType.OneParamToMulSlave)
            {
                EcMasterOneParamToMulSlaveTask ecMasterOneParamToMulSlaveTask = ecMasterCommTask as EcMasterOneParamToMulSlaveTask;
                if (ecMasterOneParamToMulSlaveTask != null)
                {
                    OneParamToMulSlave_TaskEnd(ecMasterOneParamToMulSlaveTask);
                }
            }
            else if (ecMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask ecMasterDiscReadDrvIdDataTask = ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (ecMasterDiscReadDrvIdDataTask != null)
                {
                    OneParamToMulSlaveDiscReadDrvIdData_TaskEnd(ecMasterDiscReadDrvIdDataTask);
                }
            }
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;

            ProjHasBeenChanged();
        }

        private void theEcMasterOneParamToMulSlaveWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_CommErrorRetry_Update), new object[] { e });
            }
        }
        /// <summary>
        /// No UI change is made on a retry.
        /// </summary>
        private void OneParamToMulSlave_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        private void theEcMasterOneParamToMulSlaveWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_HasException_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Shows the exception message as an error tip on this form; nothing is shown when
        /// ExceptionObj is null.
        /// </summary>
        private void OneParamToMulSlave_HasException_Update(CommWorkerEventArgs e)
        {
            if (e.ExceptionObj == null) return;
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }

        private void theEcMasterOneParamToMulSlaveWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(OneParamToMulSlave_UpDataSlaveStatus), new object[] { e });
            }
        }
        /// <summary>
        /// Logs the disconnect text and a blank spacer line, scrolls to them, then raises the
        /// slave-status-changed event so that other views can refresh.
        /// </summary>
        private void OneParamToMulSlave_UpDataSlaveStatus(CommWorkerEventArgs e)
        {
            emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_DataManagerInfo.Items.Add("");
            //将ListBox滚动到显示新添加的条目；
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            EcatSlaveStatusChanged_RaiseEvent();
        }

        /// <summary>
        /// Logs the start of an ID read. An identified slave is named by its Text, and an
        /// unidentified one by its Index together with the not-identified text. No spacer is added
        /// here; the end logger adds it.
        /// </summary>
        private void OneParamToMulSlaveDiscReadDrvIdData_TaskStart(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            EcatSlave ecatSlave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (ecatSlave == null) return;
            if (ecatSlave.IsIdentified)
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + ecatSlave.Text + LanguageManager.GetUIText("emf_StartOneParamToMulSlave"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_Slave")
                    + ecatSlave.Index.ToString() + LanguageManager.GetUIText("emf_SlaveModelNotIdentify"));
            }
        }
        /// <summary>
        /// Same start logging as the ID read, but for a parameter write task.
        /// </summary>
        private void OneParamToMulSlave_TaskStart(EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask)
        {
            EcatSlave ecatSlave = oneParamToMulSlaveTask.DataObj as EcatSlave;
            if (ecatSlave == null) return;
            if (ecatSlave.IsIdentified)
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + ecatSlave.Text + LanguageManager.GetUIText("emf_StartOneParamToMulSlave"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "+ LanguageManager.GetUIText("emf_Slave")
                    + ecatSlave.Index.ToString() + LanguageManager.GetUIText("emf_SlaveModelNotIdentify"));
            }
        }

        /// <summary>
        /// Reports why an ID-read task did not clear the slave for writing. For a finished task,
        /// the checks run in a fixed order: slave present, identified, address, model, current,
        /// voltage. Only the first failure is logged. For example, IsHaveSlave true, EcIdentify
        /// true and IsAddr false logs the address mismatch, and the model, current and voltage
        /// checks are not reported.
        /// </summary>
        private void OneParamToMulSlaveDiscReadDrvIdData_TaskEnd(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            EcatSlave ecatSlave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (ecatSlave == null) return;
            if (discReadDrvIdDatatask.IsFinish)
            {
                if (!discReadDrvIdDatatask.IsHaveSlave)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        +LanguageManager.GetUIText("emf_EtherCATNoDevice"));
                }
                else if (!discReadDrvIdDatatask.EcIdentify)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATDeviceNotIdentify")+ ecatSlave.Text
                        +LanguageManager.GetUIText("emf_NotIdentifyFailOneParamToMulSlave"));
                }
                else if(!discReadDrvIdDatatask.IsAddr)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text
                        + LanguageManager.GetUIText("emf_AddrNotMatchFailOneParamToMulSlave"));
                }
                else if(!discReadDrvIdDatatask.IsModel)
                {
                    // The model-mismatch line also appends the EtherCATModel reported by the task.
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text
                        + LanguageManager.GetUIText("emf_ModelNotMatchFailOneParamToMulSlaveEcatModel") + discReadDrvIdDatatask.EtherCATModel);
                }
                else if (!discReadDrvIdDatatask.IsCurrent)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text
                        + LanguageManager.GetUIText("emf_CurrentNotMatchFailOneParamToMulSlave"));
                }
                else if (!discReadDrvIdDatatask.IsVoltage)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text
                        + LanguageManager.GetUIText("emf_VoltageNotMatchFailOneParamToMulSlave"));
                }
                else
                    return;
            }
            else
            {
                // For an unfinished task, IsHaveThis splits the case where the device was found
                // but failed from the case where it was not found. IsPREOP then separates a device
                // that could not enter PREOP from one whose system data could not be read.
                if (discReadDrvIdDatatask.IsHaveThis)
                {
                    if (!discReadDrvIdDatatask.IsPREOP)
                        emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                            + LanguageManager.GetUIText("emf_EtherCATDeviceCantPREOP") + ecatSlave.Text
                            + LanguageManager.GetUIText("emf_NotIdentifyFailOneParamToMulSlave"));
                    else
                        emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                            + LanguageManager.GetUIText("emf_EtherCATDeviceReadSystemFail") + ecatSlave.Text
                            + LanguageManager.GetUIText("emf_NotIdentifyFailOneParamToMulSlave"));
                }
                else
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                        + LanguageManager.GetUIText("emf_EtherCATNoThisDevice") + ecatSlave.Text
                        + LanguageManager.GetUIText("emf_NotIdentifyFailOneParamToMulSlave"));
                }
            }
            // A blank spacer line follows every failure line, and the list is scrolled to it.
            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;

        }
        /// <summary>
        /// Logs the result of a write to one slave, choosing success or failure text by IsFinish.
        /// </summary>
        private void OneParamToMulSlave_TaskEnd(EcMasterOneParamToMulSlaveTask oneParamToMulSlaveTask)
        {
            EcatSlave ecatSlave = oneParamToMulSlaveTask.DataObj as EcatSlave;
            if (ecatSlave == null) return;
            if (oneParamToMulSlaveTask.IsFinish)
            {
                // PadLeft pads the address to at least four digits without cutting longer ones:
                // PnAddr 12 gives "Pn0012", while 12345 stays "Pn12345".
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                    + LanguageManager.GetUIText("emf_Slave") + ecatSlave.Text
                    + LanguageManager.GetUIText("emf_OneParamToMulSlaveWrite")+ "Pn" + oneParamToMulSlaveTask.PnAddr.ToString().PadLeft(4, '0')
                    + LanguageManager.GetUIText("emf_OneParamToMulSlaveSuccess"));
            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  "
                    + LanguageManager.GetUIText("emf_Slave") + ecatSlave.Text
                    + LanguageManager.GetUIText("emf_OneParamToMulSlaveWrite") + "Pn" + oneParamToMulSlaveTask.PnAddr.ToString().PadLeft(4, '0')
                    + LanguageManager.GetUIText("emf_OneParamToMulSlaveFail"));
            }

            emf_ListBox_DataManagerInfo.Items.Add("");
            emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
        }
        #endregion

        #region Write Alias
        /// <summary>
        /// Starts an alias write for the slave selected in the grid. It returns false when no slave
        /// is selected, when no NIC exists (with a tip), or when the worker cannot be prepared.
        /// </summary>
        private bool WriteAlias_Start()
        {
            //读取从站数据；
            EcatSlave ecatSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (ecatSlave == null) return false;
            if (NicManager.GetNicInfoCount() == 0)
            {
                MessageTip.ShowError(this, LanguageManager.GetUIText("NoNic"), 1500, false, true);
                return false;
            }

            // Handlers are attached before either path below, including the search path.
            if (!InitializeEcMasterWriteAliasWorker()) return false;

            EcMasterCommWorkerParameter commWorkerParameter = new EcMasterCommWorkerParameter();
            commWorkerParameter.CommServer = EcMasterCommService.GetCommServer();
            commWorkerParameter.DataObj = ecatSlave;
            // Without a drive connection, the search-and-write path runs instead, and its result
            // is returned. With a connection, the worker runs directly on the selected slave and
            // the method returns true.
            if (!commWorkerParameter.CommServer.IsConnectWithDrive)
            {
                return SearchSlaveAndWriteAlias_Start();
            }
            else
            {
                theEcMasterWriteAliasWorker.Run(commWorkerParameter);
            }

            return true;
        }
        /// <summary>
        /// Same subscribe pattern as the parameter-write worker: it returns false with a worker
        /// message when the type does not match, and it removes each handler before adding it so
        /// that handlers are not stacked.
        /// </summary>
        private bool InitializeEcMasterWriteAliasWorker()
        {
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteAlias) is EcMasterWriteSlaveAliasWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.WriteAlias);
                return false;
            }
            theEcMasterWriteAliasWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.WriteAlias) as EcMasterWriteSlaveAliasWorker;
            theEcMasterWriteAliasWorker.WorkStart -= theEcMasterWriteAliasWorker_WorkStart;
            theEcMasterWriteAliasWorker.WorkStart += theEcMasterWriteAliasWorker_WorkStart;
            theEcMasterWriteAliasWorker.WorkEnd -= theEcMasterWriteAliasWorker_WorkEnd;
            theEcMasterWriteAliasWorker.WorkEnd += theEcMasterWriteAliasWorker_WorkEnd;
            theEcMasterWriteAliasWorker.HasException -= theEcMasterWriteAliasWorker_HasException;
            theEcMasterWriteAliasWorker.HasException += theEcMasterWriteAliasWorker_HasException;


            theEcMasterWriteAliasWorker.TaskStart -= theEcMasterWriteAliasWorker_TaskStart;
            theEcMasterWriteAliasWorker.TaskStart += theEcMasterWriteAliasWorker_TaskStart;
            theEcMasterWriteAliasWorker.TaskEnd -= theEcMasterWriteAliasWorker_TaskEnd;
            theEcMasterWriteAliasWorker.TaskEnd += theEcMasterWriteAliasWorker_TaskEnd;
            theEcMasterWriteAliasWorker.CommErrorRetry -= theEcMasterWriteAliasWorker_CommErrorRetry;
            theEcMasterWriteAliasWorker.CommErrorRetry += theEcMasterWriteAliasWorker_CommErrorRetry;
            return true;
        }
        /// <summary>
        /// Posts to the UI thread only while the form has a live handle, like the other worker
        /// handlers.
        /// </summary>
        private void theEcMasterWriteAliasWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteAlias_WorkStart_Update), new object[] { e });
            }
        }
        private void WriteAlias_WorkStart_Update(CommWorkerEventArgs e)
        {
        }


        private void theEcMasterWriteAliasWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteAlias_WorkEnd_Update), new object[] { e });
            }
        }
        private void WriteAlias_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }


        private void theEcMasterWriteAliasWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteAlias_TaskStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Alias progress goes to the slave info list, not the data manager list. The task's
        /// SlaveText names the slave, and the project is marked as changed for each task that
        /// starts.
        /// </summary>
        private void WriteAlias_TaskStart_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs mmcwea = e as EcMasterCommWorkerEventArgs;
            if (mmcwea == null) return;
            EcMasterCommTask ecMasterCommTask = mmcwea.ecMasterCommTask;
            if (ecMasterCommTask == null) return;
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  "
                   + LanguageManager.GetUIText("Slave") + ecMasterCommTask.SlaveText + LanguageManager.GetUIText("emf_OnWritingSlaveAlias"));
            //将ListBox滚动到显示新添加的条目；
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;

            ProjHasBeenChanged();
        }

        /// <summary>
        /// Posts the alias task-end event to the UI thread, using the same handle and disposal
        /// guard as the other handlers.
        /// </summary>
        private void theEcMasterWriteAliasWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteAlias_TaskEnd_Update), new object[] { e });
            }
        }
        #endregion
    }
}
