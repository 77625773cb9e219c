/*
 * Runs two EtherCAT master workers that read a slave drive's identity data and turns their
 * progress events into log lines. It also builds the parameter-editor buffers from a drive's
 * parameter description. Each initializer gets a worker from WorkManager, checks its concrete type
 * and wires six events. Every event handler forwards its args through BeginInvoke to a matching
 * *_Update method, so UI work happens on the form's thread; the task updaters find the slave's
 * ListBox and append timestamped, localized messages. The buffer initializers create one
 * ParamDataX per described parameter, seeded from defaults, and register it with both its group
 * and the editor data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO.Ports;
using IXRANEX.EservoX.Data;
using System.Xml.Linq;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.User;
using IXRANEX.Language;
using IXRANEX.EservoX.Data.Legacy;
using IXRANEX.EservoX.Comm;

using IXRANEX.EcatMaster.Comm;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo;

using Sunny.UI; // 使用UIiiii库

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatSlaveForm : Form
    {
        #region 读驱动器信息工作者

        #region 工作者

        /// <summary>
        /// 初始化读取驱动器信息工作者
        /// </summary>
        /// <returns>初始化完成返回true,失败返回false</returns>
        private bool InitializeReadDriveIdDataWorker()
        {
            // The factory returns a base CommWorker for the requested instruction type. If that is
            // not the read-ID worker class, a null result included since `is` fails on null, a
            // message is shown and false is returned with no handlers attached.
            CommWorker thisWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ReadDriveIdData);
            if (!(thisWorker is EcMasterReadDriveIdDataWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.ReadDriveIdData);
                return false;
            }

            // The type check above guarantees this cast succeeds. The field keeps the worker so
            // the form can later reach the same instance and its wired events.
            this.theEcMasterReadDriveIdDataWorker = thisWorker as EcMasterReadDriveIdDataWorker;

            // //!<工作者事件
            this.theEcMasterReadDriveIdDataWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_WorkStart);
            // Each event is unsubscribed before it is subscribed. If the factory hands back an
            // instance already wired by an earlier call, the handler stays attached once rather
            // than twice; on a fresh instance the removal does nothing.
            this.theEcMasterReadDriveIdDataWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_WorkStart);

            this.theEcMasterReadDriveIdDataWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_WorkEnd);
            this.theEcMasterReadDriveIdDataWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_WorkEnd);

            //!<任务事件
            this.theEcMasterReadDriveIdDataWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_TaskStart);
            this.theEcMasterReadDriveIdDataWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_TaskStart);

            this.theEcMasterReadDriveIdDataWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_TaskEnd);
            this.theEcMasterReadDriveIdDataWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_TaskEnd);

            this.theEcMasterReadDriveIdDataWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_CommErrorRetry);
            this.theEcMasterReadDriveIdDataWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_CommErrorRetry);

            //!<任务异常事件
            this.theEcMasterReadDriveIdDataWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_HasException);
            this.theEcMasterReadDriveIdDataWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterReadDriveIdDataWorker_HasException);

            return true;
        }

        /// <summary>
        /// 工作者开始事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle. Events that arrive before the form has a handle
            // or after it is disposed are dropped rather than queued.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // BeginInvoke posts the update to the form's UI thread and returns at once, so the
            // raising side does not wait for the UI. The args travel as the single element of the
            // object array.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_WorkStart_Update), new object[] { e });
        }

        /// <summary>
        /// 工作者开始事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_WorkStart_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 工作者结束事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Same handle guard and UI-thread hand-off, here for the end of the whole work.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_WorkEnd_Update), new object[] { e });
        }

        /// <summary>
        /// 工作者结束事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 任务开始事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Same guard and hand-off; the updater receives these args typed as the base
            // CommWorkerEventArgs and casts them back.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_TaskStart_Update), new object[] { e });
        }

        /// <summary>
        /// 任务开始事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_TaskStart_Update(CommWorkerEventArgs e)
        {
            // 本软件定义的事件参数:EcMasterCommWorkerEventArgs类型
            EcMasterCommWorkerEventArgs exArgs = e as EcMasterCommWorkerEventArgs;
            // Each cast is checked in turn. Args that are not EcMasterCommWorkerEventArgs, a task
            // that is not a read-ID task, or a DataObj that is not an EcatSlave ends the update
            // silently, with nothing logged.
            if (exArgs == null)
            {
                return;
            }

            // 本软件定义的任务,有具体任务数据和描述的类,EcMasterReadDriveIdDataTask类型
            EcMasterReadDriveIdDataTask command = exArgs.ecMasterCommTask as EcMasterReadDriveIdDataTask;
            if (command == null)
            {
                return;
            }

            // 使用的数据对象类型
            EcatSlave slave = command.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            // The UI manager is the source of the per-slave log lists; without it the update stops
            // here.
            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
            {
                return;
            }
            // The log ListBox is looked up by the slave's Name. If no list is registered under
            // that name, nothing is logged.
            ListBox listBox = uiMgr.GetEcatSlaveListBox(slave.Name);
            if (listBox == null)
            {
                return;
            }

            //! 消息
            listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnReadDrvInfo"));
            // Selecting the last index moves the list to the entry just added, so the newest
            // message is visible.
            listBox.SelectedIndex = listBox.Items.Count - 1;
            // ProjHasBeenChanged is called after every log entry this file writes, start and end
            // alike.
            this.ProjHasBeenChanged();
        }


        /// <summary>
        /// 任务结束事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            // Same guard and hand-off; the task-end args carry the finished task whose IsFinish
            // flag decides the message.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_TaskEnd_Update), new object[] { e });
        }

        /// <summary>
        /// 任务完成事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_TaskEnd_Update(CommWorkerEventArgs e)
        {
            // 本软件定义的事件参数:EcMasterCommWorkerEventArgs类型
            EcMasterCommWorkerEventArgs exArgs = e as EcMasterCommWorkerEventArgs;
            if (exArgs == null)
            {
                return;
            }

            // 本软件定义的任务,有具体任务数据和描述的类,EcMasterReadDriveIdDataTask类型
            EcMasterReadDriveIdDataTask command = exArgs.ecMasterCommTask as EcMasterReadDriveIdDataTask;
            if (command == null)
            {
                return;
            }

            // 使用的数据对象类型
            EcatSlave slave = command.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
            {
                return;
            }
            ListBox listBox = uiMgr.GetEcatSlaveListBox(slave.Name);
            if (listBox == null)
            {
                return;
            }

            // IsFinish false means the read did not complete. A failure line and a blank separator
            // are logged, and the info page is left as it was.
            if (!command.IsFinish)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadDrvInfoFail"));
                listBox.Items.Add("");
                listBox.SelectedIndex = listBox.Items.Count - 1;
                this.ProjHasBeenChanged();
                return;
            }

            // The info page is refreshed from the slave only on a completed read, before the
            // success line is logged.
            this.UpdataInfoPage(slave);
            listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadDrvInfoSuccess"));
            // The empty entry after each end message separates one run's lines from the next in
            // the list.
            listBox.Items.Add("");
            listBox.SelectedIndex = listBox.Items.Count - 1;
            this.ProjHasBeenChanged();
        }

        /// <summary>
        /// 通讯出错重试事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            // Same guard and hand-off for retry notifications.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_CommErrorRetry_Update), new object[] { e });
        }

        /// <summary>
        /// 通讯出错重试事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 任务异常事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterReadDriveIdDataWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            // Same guard and hand-off for exceptions reported by the worker.
            this.BeginInvoke(new AsyncMethod(ReadDriveIdData_HasException_Update), new object[] { e });
        }

        /// <summary>
        /// 任务异常事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void ReadDriveIdData_HasException_Update(CommWorkerEventArgs e)
        {
            // Args with no exception object show nothing.
            if (e.ExceptionObj == null)
            {
                return;
            }

            // The exception's Message is shown in a MessageTip error over this form.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true); // 异常消息
        }
        #endregion

        #region 启动工作者

        /// <summary>
        /// 读驱动器配置启动;
        /// 只管启动,刷新数据放在对应事件
        /// </summary>
        private void SearchSlaveAndReadDrvIdData_Start()
        {
            // 数据驱动器对象为空
            if (theEcatSlave == null)
            {
                // Without a loaded slave there is nothing to attach the read to, so no worker is
                // created.
                return;
            }

            //!<没有net卡不允许操作
            int nic_cnt = NicManager.GetNicInfoCount();
            // When NicManager reports no network interfaces, the search cannot run. An error tip
            // is shown below the read button instead and no worker is created.
            if (nic_cnt == 0)
            {
                // The tip anchor starts at the button's top-left corner in screen coordinates. It
                // is then moved to the button's horizontal centre and 20 pixels below its bottom
                // edge; for a 100×30 button at screen (400, 200) the tip goes to (450, 250).
                Point showPos = esf_Button_ReadDrvInfo.PointToScreen(new Point(0, 0));
                showPos.X += esf_Button_ReadDrvInfo.Width / 2;
                showPos.Y += esf_Button_ReadDrvInfo.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, showPos, true);
                return;
            }

            // The search worker is created and wired before the connection check below. Its
            // handlers are therefore in place even when this call returns without running it.
            if (!InitializeSearchSlaveAndReadDrvIdDataWorker())
            {
                return;
            }

            EcMasterCommWorkerParameter parameter = new EcMasterCommWorkerParameter();
            parameter.CommServer = EcMasterCommService.GetCommServer();
            // The parameter carries the shared comm server and this form's slave as DataObj. The
            // task updaters expect an EcatSlave in the task's DataObj.
            parameter.DataObj = theEcatSlave;

            // When the comm server already reports a connection with the drive, the run is skipped
            // without any message.
            if (parameter.CommServer.IsConnectWithDrive)
            {
                return;
            }

            // Run is the only call here that starts the work. Progress and results come back only
            // through the events wired in the initializer, never as a return value.
            theEcMasterSearchSlaveAndReadDrvIdDataWorker.Run(parameter);
        }
        #endregion

        #region 搜索从站并读取驱动器ID事件
        /// <summary>
        /// 初始化搜索并读取工作者
        /// </summary>
        /// <returns>初始化完成返回true,失败返回false</returns>
        private bool InitializeSearchSlaveAndReadDrvIdDataWorker()
        {
            // Same type check as the read-ID initializer, but for the discover-and-read
            // instruction type and the search-and-read worker class.
            CommWorker thisWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.DiscReadDriveIdData);
            if (!(thisWorker is EcMasterSearchAndReadDrvIdDataWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.DiscReadDriveIdData);
                return false;
            }

            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker = thisWorker as EcMasterSearchAndReadDrvIdDataWorker;

            // //!<工作者事件
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkStart);
            // Same unsubscribe-then-subscribe pattern, so repeated starts do not stack handlers on
            // a reused worker.
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkStart);

            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkEnd);
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkEnd);

            //!<任务事件
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskStart);
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskStart);

            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskEnd);
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskEnd);

            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_CommErrorRetry);
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_CommErrorRetry);

            //!<任务异常事件
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.HasException -= new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_HasException);
            this.theEcMasterSearchSlaveAndReadDrvIdDataWorker.HasException += new EventHandler<CommWorkerEventArgs>(theEcMasterSearchSlaveAndReadDrvIdDataWorker_HasException);

            return true;
        }

        /// <summary>
        /// 工作者开始事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Same handle guard and UI-thread hand-off as the read-ID handlers.
            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_WorkStart_Update), new object[] { e });
        }

        /// <summary>
        /// 工作者开始事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_WorkStart_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 工作者结束事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Same guard and hand-off for the end of the search work.
            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_WorkEnd_Update), new object[] { e });
        }

        /// <summary>
        /// 工作者结束事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_WorkEnd_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 任务开始事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }
            // Same guard and hand-off; the task-start updater logs the reading message for the
            // slave.
            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_TaskStart_Update), new object[] { e });
        }

        /// <summary>
        /// 任务开始事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_TaskStart_Update(CommWorkerEventArgs e)
        {
            // 本软件定义的事件参数:EcMasterCommWorkerEventArgs类型
            EcMasterCommWorkerEventArgs exArgs = e as EcMasterCommWorkerEventArgs;
            // Same cast chain as the read-ID updater, except the task must be an
            // EcMasterDiscReadDrvIdDataTask. Any mismatch ends the update with nothing logged.
            if (exArgs == null)
            {
                return;
            }

            // 本软件定义的任务,有具体任务数据和描述的类,EcMasterDiscReadDrvIdDataTask类型
            EcMasterDiscReadDrvIdDataTask command = exArgs.ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (command == null)
            {
                return;
            }

            // 使用的数据对象类型
            EcatSlave slave = command.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
            {
                return;
            }
            // The slave name again selects which ListBox receives the message.
            ListBox listBox = uiMgr.GetEcatSlaveListBox(slave.Name);
            if (listBox == null)
            {
                return;
            }

            //! 消息
            listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_OnReadDrvInfo"));
            listBox.SelectedIndex = listBox.Items.Count - 1;
            this.ProjHasBeenChanged();
        }


        /// <summary>
        /// 任务结束事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            // Same guard and hand-off; the end updater decides which of several outcome messages
            // to log.
            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_TaskEnd_Update), new object[] { e });
        }

        /// <summary>
        /// 任务完成事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_TaskEnd_Update(CommWorkerEventArgs e)
        {
            // 本软件定义的事件参数:EcMasterCommWorkerEventArgs类型
            EcMasterCommWorkerEventArgs exArgs = e as EcMasterCommWorkerEventArgs;
            if (exArgs == null)
            {
                return;
            }

            // 本软件定义的任务,有具体任务数据和描述的类,EcMasterDiscReadDrvIdDataTask类型
            EcMasterDiscReadDrvIdDataTask command = exArgs.ecMasterCommTask as EcMasterDiscReadDrvIdDataTask;
            if (command == null)
            {
                return;
            }

            // 使用的数据对象类型
            EcatSlave slave = command.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }

            UIManager uiMgr = UIService.GetUiManager();
            if (uiMgr == null)
            {
                return;
            }
            ListBox listBox = uiMgr.GetEcatSlaveListBox(slave.Name);
            if (listBox == null)
            {
                return;
            }

            // An unfinished task reports a single cause. IsHaveThis false gives the no-such-device
            // text. Found but IsPREOP false gives the cannot-enter-PREOP text. Found and in PREOP
            // means the read itself failed.
            if (!command.IsFinish)
            {
                if (command.IsHaveThis)
                {
                    if (!command.IsPREOP)
                    {
                        listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceCantPREOP"));
                    }
                    else
                    {
                        listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadDrvInfoFail"));
                    }
                }
                else
                {
                    listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATNoThisDevice"));
                }
                // Every unfinished outcome ends the same way: blank separator, selection of the
                // last entry, ProjHasBeenChanged, and return without touching the info page.
                listBox.Items.Add("");
                listBox.SelectedIndex = listBox.Items.Count - 1;
                this.ProjHasBeenChanged();
                return;
            }

            // A finished task is checked in a fixed order: any slave present, identified, address,
            // model, current, voltage. Only the first failing check is logged, so a model and a
            // voltage mismatch together report only the model.
            if (!command.IsHaveSlave)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATNoDevice"));
            }
            else if (!command.EcIdentify)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceNotIdentify"));
            }
            else if (!command.IsAddr)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceAddrNotMatch"));
            }
            else if (!command.IsModel)
            {
                // The model reported by the command is appended straight after the localized text,
                // with no separator. For example, with IsHaveSlave, EcIdentify and IsAddr true and
                // IsModel false, this is the single line logged.
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceModelNotMatch") + command.EtherCATModel);
            }
            else if (!command.IsCurrent)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceCurrentNotMatch"));
            }
            else if (!command.IsVoltage)
            {
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_EtherCATDeviceVoltageNotMatch"));
            }
            else
            {
                // The info page is refreshed only when all six checks pass.
                this.UpdataInfoPage(slave);
                listBox.Items.Add(System.DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_ReadDrvInfoSuccess"));
            }
            // All branches of a finished task end with the blank separator, selection of the last
            // entry and ProjHasBeenChanged.
            listBox.Items.Add("");
            listBox.SelectedIndex = listBox.Items.Count - 1;
            this.ProjHasBeenChanged();
        }

        /// <summary>
        /// 通讯出错重试事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            // Same guard and hand-off for retry notifications from the search worker.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_CommErrorRetry_Update), new object[] { e });
        }

        /// <summary>
        /// 通讯出错重试事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_CommErrorRetry_Update(CommWorkerEventArgs e)
        {
        }

        /// <summary>
        /// 任务异常事件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件参数</param>
        private void theEcMasterSearchSlaveAndReadDrvIdDataWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            // Same guard and hand-off for exceptions from the search worker.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            this.BeginInvoke(new AsyncMethod(SearchSlaveAndReadDrvIdData_HasException_Update), new object[] { e });
        }

        /// <summary>
        /// 任务异常事件处理--更新
        /// </summary>
        /// <param name="e">参数</param>
        private void SearchSlaveAndReadDrvIdData_HasException_Update(CommWorkerEventArgs e)
        {
            // As in the read-ID path, args with no exception object show nothing.
            if (e.ExceptionObj == null)
            {
                return;
            }

            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true); // 异常消息
        }
        #endregion
        #endregion

        #region 数据处理
        /// <summary>
        /// 获取驱动器INFO对象数据
        /// </summary>
        /// <returns>成功返回info对象,如果失败返回null</returns>
        private DriveInfo GetDriveInfo()
        {
            // Returns null at the first missing link: no slave, a slave that is not an
            // EcatSlaveDrive, or a null drive. Otherwise it returns whatever the drive's
            // GetDriveInfo returns.
            if (theEcatSlave == null)
            {
                return null;
            }

            EcatSlaveDrive theEcatSlaveDrive = theEcatSlave as EcatSlaveDrive;
            if (theEcatSlaveDrive == null)
            {
                return null;
            }

            SlaveDrive drive = theEcatSlaveDrive.GetDrive();
            if (drive == null)
            {
                return null;
            }

            return drive.GetDriveInfo();
        }

        /// <summary>
        /// 获取驱动器数据对象数据
        /// </summary>
        /// <returns>成功返回数据对象,如果失败返回null</returns>
        private DriveData GetDriveData()
        {
            // Same null chain as GetDriveInfo, ending in the drive's GetDriveData result.
            if (theEcatSlave == null)
            {
                return null;
            }

            EcatSlaveDrive theEcatSlaveDrive = theEcatSlave as EcatSlaveDrive;
            if (theEcatSlaveDrive == null)
            {
                return null;
            }

            SlaveDrive drive = theEcatSlaveDrive.GetDrive();
            if (drive == null)
            {
                return null;
            }

            return drive.GetDriveData();
        }

        /// <summary>
        /// 以参数编辑的原始UI参数缓冲区为基础填充数据
        /// </summary>
        /// <param name="driveData">驱动器数据</param>
        /// <param name="drvInfo">驱动器信息</param>
        /// <param name="peData">参数编辑器UI数据</param>
        private void InitParametersDataBuffer(DriveData driveData, DriveInfo drvInfo, ParamEditorDataX peData)
        {
            // All three inputs are required; any null leaves peData unchanged.
            if (drvInfo == null || peData == null || driveData == null)
            {
                return;
            }

            //--1.从INFO读参数组

            DriveFeature drvFeature = drvInfo.DrvFeature;
            // Without a drive feature there is no editor configuration to read. Neither standard
            // nor custom groups are added.
            if (drvFeature == null)
            {
                return;
            }

            ParameterEditorConfig pec = drvFeature.ParamEditorCfg;

            // Groups are visited by index. A null group at an index is skipped while the rest are
            // still processed, so peData gains at most one ParamGroupX per configured group, in
            // configuration order.
            int paramGroupCount = pec.GetParamGroupCount();

            ParameterGroup thisGroup = null; // 组
            for (int i = 0; i < paramGroupCount; i++)
            {
                thisGroup = pec.GetParamGroupByIndex(i);
                if (thisGroup == null)
                {
                    continue;
                }
                // Each group's parameters are described by the info object, not by the drive data,
                // which is used only for the custom group.
                this.InitParametersGroupDataBuffer(drvInfo, peData, thisGroup);
            }

            //--2.从驱动器数据读自定义参数组

            if (!driveData.IsSupportCustomGroup)
            {
                return;
            }

            // The custom group is added after all standard groups. This happens only when the
            // drive data supports custom groups and actually holds one.
            UserCustomGroup customGroup = driveData.UserCustomGroup;
            if (customGroup == null)
            {
                return;
            }

            this.InitCustomParametersGroupDataBuffer(peData, customGroup);
        }

        /// <summary>
        /// 以参数编辑的原始UI参数缓冲区为基础填充数据
        /// </summary>
        /// <param name="drvInfo">驱动器信息</param>
        /// <param name="peData">参数编辑器UI数据</param>
        /// <param name="group">组</param>
        private void InitParametersGroupDataBuffer(DriveInfo drvInfo, ParamEditorDataX peData, ParameterGroup group)
        {
            // Without a parameter info manager, this group is skipped entirely and peData gets no
            // ParamGroupX for it.
            PnInfoManager pnInfoMgr = drvInfo.PnInfoMgr;
            if (pnInfoMgr == null)
            {
                return;
            }

            ParamGroupX thisGroup = new ParamGroupX();
            // The new group records the configured address range as given, even if some addresses
            // in it have no description.
            thisGroup.StartPnAddr = group.StartPnAddress;
            thisGroup.MaxPnCount = group.MaxPnCount;

            PnInfo thisPnInfo = null;
            ushort op_offset = group.StartPnAddress;
            ParamDataX thisParam = null;

            // Every address in the range is probed. With StartPnAddress 100 and MaxPnCount 3,
            // addresses 100, 101 and 102 are looked up; one with no PnInfo is skipped, but
            // op_offset still advances so later parameters keep their own addresses.
            ushort count = group.MaxPnCount;
            for (ushort i = 0; i < count; i++)
            {
                thisPnInfo = pnInfoMgr.GetPnInfo(op_offset);
                if (thisPnInfo != null)
                {
                    thisParam = new ParamDataX();
                    thisParam.PnAddr = op_offset;

                    //
                    // Undefined值定义为VMT_BIT
                    //
                    if (thisPnInfo.DataType == 0x0B)
                    {
                        // The type code picks the byte width: 0x0B and 0x0A give 2 bytes, while
                        // 0x15, 0x14 and 0x1E give 4. Any other code leaves ByteSize at whatever
                        // the new ParamDataX already holds.
                        thisParam.ByteSize = 2;
                    }
                    //
                    // VMT_INT16值定义为VMT_INT
                    //
                    else if (thisPnInfo.DataType == 0x0A)
                    {
                        thisParam.ByteSize = 2;
                    }
                    //
                    // VMT_UINT32值定义为VMT_UINT
                    //
                    else if (thisPnInfo.DataType == 0x15)
                    {
                        thisParam.ByteSize = 4;
                    }
                    //
                    // VMT_INT32值定义为VMT_INT
                    //
                    else if (thisPnInfo.DataType == 0x14)
                    {
                        thisParam.ByteSize = 4;
                    }
                    //
                    // VMT_FLOAT值定义为VMT_FLOAT
                    //
                    else if (thisPnInfo.DataType == 0x1E)
                    {
                        thisParam.ByteSize = 4;
                    }

                    // NowBuffer and BakBuffer both start as copies of the first ByteSize bytes of
                    // the default value, and SetBuffer is zeroed over the same width. For code
                    // 0x15, four default bytes go into each copy and SetBuffer[0..3] is cleared;
                    // DefaultValue and all three buffers must hold at least ByteSize bytes or
                    // Array.Copy throws.
                    Array.Copy(thisPnInfo.DefaultValue, 0, thisParam.NowBuffer, 0, thisParam.ByteSize);
                    Array.Clear(thisParam.SetBuffer, 0, thisParam.ByteSize);
                    Array.Copy(thisPnInfo.DefaultValue, 0, thisParam.BakBuffer, 0, thisParam.ByteSize);

                    // Only the current value is flagged valid at this point; the set and backup
                    // flags start false.
                    thisParam.NowValueIsValid = true;
                    thisParam.SetValueIsValid = false;
                    thisParam.BakValueIsValid = false;
                    thisParam.EnableRead = true;
                    thisParam.EnableBatchRead = true;

                    // 1-服务器不生效
                    thisParam.EnableWrite = thisPnInfo.EffectiveTime != 3 ? true : false;

                    // Writing is disabled only when EffectiveTime is 3. Batch writing instead
                    // follows the descriptor's own EnableBatchDownload flag.
                    thisParam.EnableBatchWrite = thisPnInfo.EnableBatchDownload;

                    // Each parameter is registered twice, in its group and in peData's flat
                    // parameter set. Both views therefore share the same ParamDataX object.
                    thisGroup.Add(thisParam);
                    peData.AddParam(thisParam);
                }
                op_offset++;
            }

            // The group is added after its parameters, even when none of its addresses had a
            // description.
            peData.AddGroup(thisGroup);
        }

        /// <summary>
        /// 将驱动器中的自定义参数组数据转换为参数编辑器数据;
        /// 注意:转换了的数据,在参数编辑界面更新;
        /// </summary>
        /// <param name="peData">参数编辑器数据对象</param>
        /// <param name="group">驱动器中的自定义参数组数据</param>
        private void InitCustomParametersGroupDataBuffer(ParamEditorDataX peData, UserCustomGroup group)
        {
            // Unlike standard groups, the custom group gets no start address or maximum count. Its
            // members come from the address list in the drive data, in that list's order.
            ParamGroupX thisGroup = new ParamGroupX();

            int paramCount = group.UserCustomParamsCount;

            //--参数
            UserCustomParamter thisParam = null;

            //--参数地址
            ushort pnAddr = 0;
            ParamDataX thisParamData = null;

            // pnAddrItems must hold at least UserCustomParamsCount entries, because the loop
            // indexes it by position up to that count.
            ushort[] pnAddrItems = group.GetPnAddrItems();

            for (ushort i = 0; i < paramCount; i++)
            {
                pnAddr = pnAddrItems[i];

                // An address that yields no parameter object is skipped, and the remaining
                // addresses are still converted.
                thisParam = group.GetParam(pnAddr);
                if (thisParam == null)
                {
                    continue;
                }

                thisParamData = new ParamDataX();
                thisParamData.PnAddr = pnAddr;

                //
                // Undefined值定义为VMT_BIT
                //
                if (thisParam.DataType == 0x0B)
                {
                    // Same width rule as for standard parameters, read from the custom parameter's
                    // DataType.
                    thisParamData.ByteSize = 2;
                }
                //
                // VMT_INT16值定义为VMT_INT
                //
                else if (thisParam.DataType == 0x0A)
                {
                    thisParamData.ByteSize = 2;
                }
                //
                // VMT_UINT32值定义为VMT_UINT
                //
                else if (thisParam.DataType == 0x15)
                {
                    thisParamData.ByteSize = 4;
                }
                //
                // VMT_INT32值定义为VMT_INT
                //
                else if (thisParam.DataType == 0x14)
                {
                    thisParamData.ByteSize = 4;
                }
                //
                // VMT_FLOAT值定义为VMT_FLOAT
                //
                else if (thisParam.DataType == 0x1E)
                {
                    thisParamData.ByteSize = 4;
                }

                // Buffers are seeded from the custom parameter's DefaultBuffer in the same way as
                // standard parameters, under the same length requirement.
                Array.Copy(thisParam.DefaultBuffer, 0, thisParamData.NowBuffer, 0, thisParamData.ByteSize);
                Array.Clear(thisParamData.SetBuffer, 0, thisParamData.ByteSize);
                Array.Copy(thisParam.DefaultBuffer, 0, thisParamData.BakBuffer, 0, thisParamData.ByteSize);

                // Validity and read flags match those of standard parameters.
                thisParamData.NowValueIsValid = true;
                thisParamData.SetValueIsValid = false;
                thisParamData.BakValueIsValid = false;
                thisParamData.EnableRead = true;
                thisParamData.EnableBatchRead = true;

                // 1-服务器不生效
                thisParamData.EnableWrite = thisParam.EffectiveTime != 3 ? true : false;

                // 1-服务器不生效
                thisParamData.EnableBatchWrite = thisParam.EffectiveTime != 3 ? true : false;

                // For custom parameters, both write and batch write depend only on EffectiveTime
                // differing from 3. The parameter then joins the custom group and peData's flat
                // set.
                thisGroup.Add(thisParamData);
                peData.AddParam(thisParamData);
            }

            // The custom group is added even if every address was skipped, leaving it empty.
            peData.AddGroup(thisGroup);
        }
        #endregion
    }
}
