/*
 * Handles the form side of two EtherCAT master jobs: writing a slave's alias directly, and
 * searching for the selected slave and then writing its alias. Worker events arrive through
 * handlers that check that the window handle exists and the form is not disposed, then use
 * BeginInvoke to run a matching _Update method on the UI thread. The update methods narrow the
 * event arguments to the concrete task type and append timestamped, localized lines to the slave
 * info list box. They roll the slave's SlaveAlias back to the oldAlias field when a write did not
 * go through, reload the slave grid while keeping its selection and scroll position, and mark the
 * project as changed. SearchSlaveAndWriteAlias_Start must run first, because it creates and wires
 * the search worker and hands it the selected slave.
 */
using System;
using System.Windows.Forms;

using IXRANEX.Language;
using IXRANEX.EservoX.Data;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Project;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatMasterForm : Form
    {
        #region BasicFunction WriteAlias
        #region TheEcMasterWriteAliasWorker TaskEnd 写别名任务结束

        /// <summary>
        /// 更新界面
        /// </summary>
        /// <param name="e"></param>
        private void WriteAlias_TaskEnd_Update(CommWorkerEventArgs e)
        {
            // Each cast or null check below returns silently, so an event from another task type,
            // or one with no task or no EcatSlave, leaves the list box, grid and project
            // untouched.
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null) return;
            EcMasterCommTask cMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (cMasterCommTask == null) return;
            EcMasterWriteAliasTask ecWriteAliasTask = cMasterCommTask as EcMasterWriteAliasTask;
            if (ecWriteAliasTask == null) return;
            // This task carries the slave in DataObject, the same property DiscWriteAlias_TaskEnd
            // reads, whereas the search task reads DataObj.
            EcatSlave ecSlave = ecWriteAliasTask.DataObject as EcatSlave;
            if (ecSlave == null) return;

            if (ecWriteAliasTask.IsFinish)    //写别名成功
            {
                // Each log line is built as the current time, two spaces, the localized "Slave"
                // text, the task's SlaveText and then the localized outcome text.
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("Slave") + ecWriteAliasTask.SlaveText + LanguageManager.GetUIText("emf_WriteSlaveAliasSuccessful"));
            }
            else  //写别名失败 
            {
                // On failure the slave object gets back the alias held in the form field oldAlias,
                // so the grid reloaded below shows the value still on the device and not the one
                // that failed.
                ecSlave.SlaveAlias = oldAlias;
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("Slave") + ecWriteAliasTask.SlaveText + LanguageManager.GetUIText("emf_WriteSlaveAliasFailed"));
            }

            // A blank entry separates this result from the next one, and selecting the last item
            // scrolls the list box to the newest line.
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;

            // The first visible row and the selected row are read before LoadEcatSlaveItems
            // rebuilds the grid, because after the reload these values would describe the new
            // rows.
            int FristIndexRow = dgvEcatSlaveItems_FristIndex;
            int iSelectedIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;
            LoadEcatSlaveItems();

            // If the saved index no longer fits the reloaded rows, setting it can throw; the empty
            // catch swallows that, and the grid keeps whatever position the reload gave it.
            try
            {
                emf_Dgv_EcatSlaveItems.SelectedIndex = iSelectedIndex;
                emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = FristIndexRow;
            }
            catch
            {

            }
            ProjHasBeenChanged();
        }

        #endregion

        #region TheEcMasterWriteAliasWorker CommErrorRetry 通信超时重发
        private void theEcMasterWriteAliasWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created window handle, and a disposed form must not be touched,
            // so events that arrive before the handle exists or after disposal are dropped.
            if (IsHandleCreated && !IsDisposed)
            {
                // The worker raises this event off the UI thread; BeginInvoke queues the update on
                // the UI thread and returns at once without waiting for it.
                BeginInvoke(new AsyncMethod(WriteAlias_CommErrorRetry_Update), new Object[] {e});
            }
        }

        private void WriteAlias_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
           
        }
        #endregion

        #region TheEcMasterWriteAliasWorker HasException 任务阻塞异常通知事件

        private void theEcMasterWriteAliasWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(WriteAlias_HasException_Update), new Object[] { e });

            }
        }

        private void WriteAlias_HasException_Update(CommWorkerEventArgs e)
        {
            // Events without an exception object show nothing; otherwise the exception's message
            // is shown in an error tip owned by this form.
            if(e.ExceptionObj == null) return;
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }
        #endregion
        #endregion

        ////搜索从站并写别名
        #region SearchSlaveAndWriteAlias

        #region SearchSlaveAndWriteAlias_Start 开始搜索并写别名
        private bool SearchSlaveAndWriteAlias_Start()
        {
            // Takes the slave selected in the grid; with no selection nothing is created or
            // started and the caller gets false.
            EcatSlave ecatSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();    //获取当前数据
            if (ecatSlave == null)
            {
                return false;
            }

            // The worker is created and its events wired before the parameter is built, so an
            // unavailable worker stops the start here after a message has been shown.
            if (!InitializeEcMasterSearchSlaveAndWriteAliasWorker())
            {
                return false;
            }

            EcMasterCommWorkerParameter ecCMasterCommWorkerParameter = new EcMasterCommWorkerParameter();
            ecCMasterCommWorkerParameter.CommServer = EcMasterCommService.GetCommServer();
            // The selected slave travels as DataObj and comes back on each task end, where the
            // handlers cast it back to EcatSlave.
            ecCMasterCommWorkerParameter.DataObj = ecatSlave;

            // When the communication server reports IsConnectWithDrive, the worker is not run and
            // the caller gets false.
            if (ecCMasterCommWorkerParameter.CommServer.IsConnectWithDrive)
            {
                return false;
            }
            // Run only starts the job; results reach the form later through the handlers wired in
            // InitializeEcMasterSearchSlaveAndWriteAliasWorker, and true here means the worker was
            // started, not that any alias was written.
            theEcMasterSearchSlaveAndWriteAliasWorker.Run(ecCMasterCommWorkerParameter);
            return true;
        }
        #endregion

        #region SearchSlaveAndWriteAlias_Initialize 搜索并写别名初始化

        /// <summary>
        /// 搜索并写别名Worker初始化
        /// </summary>
        /// <returns></returns>
        private bool InitializeEcMasterSearchSlaveAndWriteAliasWorker()
        {

            // When the factory does not hand back an EcMasterSearchSlaveAndWriteAliasWorker for
            // DiscWriteAlias, ShowWorkerMessage reports that for this instruction type and the
            // method returns false, leaving the field unchanged.
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscWriteAlias)
                is EcMasterSearchSlaveAndWriteAliasWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.DiscWriteAlias);
                return false;
            }


            // The worker is stored in a form field, and every search handler below answers events
            // from this instance.
            theEcMasterSearchSlaveAndWriteAliasWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscWriteAlias)
                as EcMasterSearchSlaveAndWriteAliasWorker;

            // Removing each handler before adding it keeps it attached exactly once, even when
            // initialization runs again and the factory returns an instance that was already
            // wired, so no result is logged twice.
            theEcMasterSearchSlaveAndWriteAliasWorker.WorkStart -= theEcMasterSearchSlaveAndWriteAliasWorker_WorkStart;
            theEcMasterSearchSlaveAndWriteAliasWorker.WorkStart += theEcMasterSearchSlaveAndWriteAliasWorker_WorkStart;
            theEcMasterSearchSlaveAndWriteAliasWorker.WorkEnd -= theEcMasterSearchSlaveAndWriteAliasWorker_WorkEnd;
            theEcMasterSearchSlaveAndWriteAliasWorker.WorkEnd += theEcMasterSearchSlaveAndWriteAliasWorker_WorkEnd;
            theEcMasterSearchSlaveAndWriteAliasWorker.HasException -= theEcMasterSearchSlaveAndWriteAliasWorker_HasException;
            theEcMasterSearchSlaveAndWriteAliasWorker.HasException += theEcMasterSearchSlaveAndWriteAliasWorker_HasException;
            theEcMasterSearchSlaveAndWriteAliasWorker.TaskStart -= theEcMasterSearchSlaveAndWriteAliasWorker_TaskStart;
            theEcMasterSearchSlaveAndWriteAliasWorker.TaskStart += theEcMasterSearchSlaveAndWriteAliasWorker_TaskStart;
            theEcMasterSearchSlaveAndWriteAliasWorker.TaskEnd -= theEcMasterSearchSlaveAndWriteAliasWorker_TaskEnd;
            theEcMasterSearchSlaveAndWriteAliasWorker.TaskEnd += theEcMasterSearchSlaveAndWriteAliasWorker_TaskEnd;
            theEcMasterSearchSlaveAndWriteAliasWorker.CommErrorRetry -= theEcMasterSearchSlaveAndWriteAliasWorker_CommErrorRetry;
            theEcMasterSearchSlaveAndWriteAliasWorker.CommErrorRetry += theEcMasterSearchSlaveAndWriteAliasWorker_CommErrorRetry;


            return true;
        }
        #endregion

        #region TheEcMasterSearchSlaveAndWriteAliasWorker WorkStart 搜索并写别名任务开始
        private void theEcMasterSearchSlaveAndWriteAliasWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                // Forwards to the UI thread the same way as the other handlers; the update method
                // it queues has no body.
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_WorkStart_Update), new Object[] { e });

            }
        }

        private void SearchSlaveAndWriteAlias_WorkStart_Update(CommWorkerEventArgs e)
        {
           
        }
        #endregion

        #region TheEcMasterSearchSlaveAndWriteAliasWorker WorkEnd 搜索并写别名任务结束
        private void theEcMasterSearchSlaveAndWriteAliasWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {

            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_WorkEnd_Update), new Object[] { e });

            }
        }
        private void SearchSlaveAndWriteAlias_WorkEnd_Update(CommWorkerEventArgs e)
        {
           
        }
        #endregion

        #region TheEcMasterSearchSlaveAndWriteAliasWorker TaskStart 任务开始
        /// <summary>
        /// Unlike the WorkStart and WorkEnd handlers, this one takes the EcMaster-specific event
        /// arguments, which the update method casts back from CommWorkerEventArgs.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteAliasWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {

            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_TaskStart_Update), new Object[] { e });
            }
        }
        private void SearchSlaveAndWriteAlias_TaskStart_Update(CommWorkerEventArgs e)
        {

            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null) return;
            EcMasterCommTask cMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (cMasterCommTask == null) return;
            // Only a DiscReadDrvIdData task logs the "writing slave alias" line at task start;
            // task starts of any other type fall out here with no output.
            EcMasterDiscReadDrvIdDataTask ecMasterDiscReadDrvIdDatatask = cMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (ecMasterDiscReadDrvIdDatatask == null)
                return;

            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                                                LanguageManager.GetUIText("Slave") + cMasterCommTask.SlaveText + LanguageManager.GetUIText("emf_OnWritingSlaveAlias"));
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            // The project is marked as changed as soon as this start line is logged, before any
            // result has come in.
            ProjHasBeenChanged();
        }
        #endregion

        #region TheEcMasterSearchSlaveAndWriteAliasWorker TaskEnd 任务结束

        private void theEcMasterSearchSlaveAndWriteAliasWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_TaskEnd_Update), new Object[] { e });
            }
        }
        private void SearchSlaveAndWriteAlias_TaskEnd_Update(CommWorkerEventArgs e)
        {
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;
            if (ecMasterCommWorkerEventArgs == null) return;
            EcMasterCommTask cMasterCommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (cMasterCommTask == null) return;

            // Dispatches on TaskType first and then casts; a task whose type is neither
            // DiscReadDriveIdData nor DiscWriteAlias, or whose object does not match the cast, is
            // ignored.
            if (cMasterCommTask.TaskType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                EcMasterDiscReadDrvIdDataTask ecMasterDiscReadDrvIdDatatask = cMasterCommTask as EcMasterDiscReadDrvIdDataTask;
                if (ecMasterDiscReadDrvIdDatatask == null)
                {
                    return;
                }
                DiscReadDrvIdDataWriteAlias_TaskEnd(ecMasterDiscReadDrvIdDatatask);
            }
            else if (cMasterCommTask.TaskType == EcMasterCommInsType.DiscWriteAlias)
            {
                EcMasterDiscWriteAliasTask ecMasterDiscWriteAliasTask = cMasterCommTask as EcMasterDiscWriteAliasTask;
                if (ecMasterDiscWriteAliasTask == null) return;
                DiscWriteAlias_TaskEnd(ecMasterDiscWriteAliasTask);
            }
            
        }

        /// <summary>
        /// 探测写入别名结果处理
        /// </summary>
        /// <param name="discReadDrvIdDatatask"></param>
        private void DiscReadDrvIdDataWriteAlias_TaskEnd(EcMasterDiscReadDrvIdDataTask discReadDrvIdDatatask)
        {
            // The slave comes from DataObj, the parameter object set in
            // SearchSlaveAndWriteAlias_Start.
            EcatSlave ecatSlave = discReadDrvIdDatatask.DataObj as EcatSlave;
            if (ecatSlave == null) return;


            // For a finished task the checks run in a fixed order and only the first failing one
            // is logged; for example, with a slave found and identified but IsAddr and IsModel
            // both false, only the address mismatch line appears.
            if (discReadDrvIdDatatask.IsFinish)
            {
                if (!discReadDrvIdDatatask.IsHaveSlave)
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                    LanguageManager.GetUIText("emf_EtherCATNoDevice"));
                }
                else if(!discReadDrvIdDatatask.EcIdentify)
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                   LanguageManager.GetUIText("emf_EtherCATDeviceNotIdentify") + ecatSlave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailWriteAlias"));
                }
                else if (!discReadDrvIdDatatask.IsAddr)
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                   LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text  + LanguageManager.GetUIText("emf_AddrNotMatchFailWriteAlias"));
                }
                else if (!discReadDrvIdDatatask.IsModel)
                {
                    // Only the model mismatch line appends the model read from the device,
                    // EtherCATModel, after the localized text.
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                  LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text + LanguageManager.GetUIText("emf_ModelNotMatchFailWriteAlias") + discReadDrvIdDatatask.EtherCATModel);
                }
                else if (!discReadDrvIdDatatask.IsCurrent)
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                   LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text + LanguageManager.GetUIText("emf_CurrentNotMatchFailWriteAlias"));
                }
                else if (!discReadDrvIdDatatask.IsVoltage)
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                   LanguageManager.GetUIText("emf_EtherCATDeviceNotMatch") + ecatSlave.Text + LanguageManager.GetUIText("emf_VoltageNotMatchFailWriteAlias"));
                }
                else
                {
                    // When every check passes, the method returns before the blank line, the alias
                    // rollback, the grid reload and ProjHasBeenChanged, so a passing
                    // identification is reported only through a DiscWriteAlias task end.
                    return;
                }
            }
            else
            {
                // For an unfinished task, IsHaveThis separates a slave that was found but could
                // not reach PREOP or could not have its system data read from one that was not
                // found at all.
                if (discReadDrvIdDatatask.IsHaveThis)
                {
                    if (!discReadDrvIdDatatask.IsPREOP)
                    {
                        emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                        LanguageManager.GetUIText("emf_EtherCATDeviceCantPREOP") + ecatSlave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailWriteAlias"));
                    }
                    else
                    {
                        emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                        LanguageManager.GetUIText("emf_EtherCATDeviceReadSystemFail") + ecatSlave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailWriteAlias"));
                    }
                    
                }
                else
                {
                    emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " +
                        LanguageManager.GetUIText("emf_EtherCATNoThisDevice") + ecatSlave.Text + LanguageManager.GetUIText("emf_NotIdentifyFailWriteAlias"));
                }
            }

            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
            // Every outcome that reaches this point is a failure to write, so the alias is always
            // put back to oldAlias before the grid is reloaded.
            ecatSlave.SlaveAlias = oldAlias;

            // Same save, reload and restore sequence as in WriteAlias_TaskEnd_Update, so the user
            // stays on the same row after the log grows.
            int FristIndexRow = dgvEcatSlaveItems_FristIndex;
            int iSelectedIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;
            LoadEcatSlaveItems();

            try
            {
                emf_Dgv_EcatSlaveItems.SelectedIndex = iSelectedIndex;
                emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = FristIndexRow;
            }
            catch
            {

            }
            
            ProjHasBeenChanged();
        }

        /// <summary>
        /// 写别名结果处理
        /// </summary>
        /// <param name="discWriteAliasTas"></param>
        private void DiscWriteAlias_TaskEnd(EcMasterDiscWriteAliasTask discWriteAliasTas)
        {
            // Mirrors WriteAlias_TaskEnd_Update but for the write step of the search job; the
            // alias is restored only when IsFinish is false.
            EcatSlave ecatSlave = discWriteAliasTas.DataObject as EcatSlave;
            if (ecatSlave == null) return;

            if (discWriteAliasTas.IsFinish)   //写别名成功
            {
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("Slave") + discWriteAliasTas.SlaveText + LanguageManager.GetUIText("emf_WriteSlaveAliasSuccessful"));
            }
            else  //写别名失败 
            {
                ecatSlave.SlaveAlias = oldAlias;
                emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("Slave") + discWriteAliasTas.SlaveText + LanguageManager.GetUIText("emf_WriteSlaveAliasFailed"));
            }


            // The blank separator and the scroll to the last line are added on both success and
            // failure, unlike the search step, which skips them when every check passes.
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;

            int FristIndexRow = dgvEcatSlaveItems_FristIndex;
            int iSelectedIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;
            LoadEcatSlaveItems();

            try
            {
                emf_Dgv_EcatSlaveItems.SelectedIndex = iSelectedIndex;
                emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = FristIndexRow;
            }
            catch
            {

            }
            ProjHasBeenChanged();
        }

        #endregion

        #region TheEcMasterSearchSlaveAndWriteAliasWorker CommErrorRetry 通信超时重发

        private void theEcMasterSearchSlaveAndWriteAliasWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_CommErrorRetry_Update), new Object[] { e });

            }
        }
        private void SearchSlaveAndWriteAlias_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
          
        }
        #endregion

         #region TheEcMasterSearchSlaveAndWriteAliasWorker HasException 任务阻塞异常通知事件

        /// <summary>
        /// Exceptions from the search worker are handled the same way as those from the direct
        /// alias worker, through a separate handler wired in the initializer.
        /// </summary>
        private void theEcMasterSearchSlaveAndWriteAliasWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new AsyncMethod(SearchSlaveAndWriteAlias_HasException_Update), new Object[] { e });

            }  
        }
        private void SearchSlaveAndWriteAlias_HasException_Update(CommWorkerEventArgs e)
        {
            // Nothing is shown when ExceptionObj is null; otherwise its Message is shown in an
            // error tip owned by this form.
            if (e.ExceptionObj == null) return;
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }
        #endregion

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; they are disposed only on an
            // explicit Dispose call, before the base Form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
