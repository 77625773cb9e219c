/*
 * Adds, deletes, re-models, copies, reorders and clears the EtherCAT slave drives held by the
 * project's master, and keeps the slave grid, read/write status and log list in step with each
 * change. Most actions follow one sequence: refuse while work is running, walk project to network
 * to master, change the master's slave list, renumber Index and address through the network,
 * reload the grid, rebuild read and write status, restore a selection, raise a change event and
 * mark the project changed. When the master is connected, each change also disconnects every
 * communication worker, because the old network state no longer fits the configuration. Copying
 * goes through a modal EcatSlaveCopyForm kept in ecCopyForm, then calls CopySlaveData once per
 * requested copy. The cell edit handlers release the Ctrl+C and Ctrl+V hotkeys while a grid cell
 * is being edited and register them again afterwards.
 */
using System;
using System.Windows.Forms;

using IXRANEX.EcatMaster.Comm;

using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.User;

using IXRANEX.Language;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;


namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    public partial class EcatMasterForm : Form
    {
        #region 添加、删除、修改伺服

        /// <summary>
        /// 添加伺服
        /// </summary>
        private void AddSlave()
        {
            //工作状态下不允许添加删除修改伺服
            if (IsWorkRunning(emf_Button_AddSlave.Text))
            {
                return;
            }
            // The model to add comes from the current drive-model selection; with none selected
            // the user gets a warning and nothing is created.
            DriveInfo theDriveInfo = GetSelectedDriveInfo();
            if (theDriveInfo == null)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("emf_ChooseAddDrv"), 1500, false, true);
                return;
            }

            // Each link of the project, network and master chain is checked; a missing link ends
            // the action silently with no message.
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

            // The search for a free name starts at count + 1 and steps up until no slave has that
            // name, e.g. slaves Axis1, Axis2 and Axis4 give a first try of Axis4, which is taken,
            // so the new slave is Axis5.
            int iCounter = ecatMaster.GetSlaveCount() + 1;
            string name = "Axis" + iCounter.ToString();
            EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByName(name);

            //找到一个可以用的伺服名称
            while (ecatSlave != null)
            {
                ++iCounter;
                name = "Axis" + iCounter.ToString();
                ecatSlave = ecatMaster.GetEcatSlaveByName(name);
            }

            //创建一个伺服节点
            EcatSlaveDrive ecatSlaveDrive = new EcatSlaveDrive();
            // A slave created by hand is marked identified, enabled, readable and writable, and
            // uses the generated name as both Name and Text.
            ecatSlaveDrive.Enabled = true;
            ecatSlaveDrive.IsIdentified = true;
            ecatSlaveDrive.EnableRead = true;
            ecatSlaveDrive.EnableWrite = true;
            ecatSlaveDrive.Name = name;
            ecatSlaveDrive.Text = name;

            // The chosen model is loaded into the drive before the slave joins the master, so the
            // slave enters the list already typed.
            SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
            slaveDrive.LoadDriveInfo(theDriveInfo);

            // The slave must be added before the renumbering below, because the grid selection
            // further down relies on the new slave's 1-based Index, which is valid only after
            // SlaveItemsIndexUpdate.
            ecatMaster.AddSlave(ecatSlaveDrive);

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();            //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();        //更新所有伺服的McAddr

            //进行界面加载
            LoadEcatSlaveItem(ecatSlaveDrive);          //添加一个伺服

            // Read and write status are rebuilt from the updated slave list; the new slave's row
            // is then Index - 1, e.g. Index 5 selects row 4.
            InitReadStatus(ecatMaster);                 //重新初始化读状态
            InitWriteStatus(ecatMaster);                //重新初始化写状态

            //增加后，选中最后的伺服
            emf_Dgv_EcatSlaveItems.SelectedIndex = ecatSlaveDrive.Index - 1;

            //更新功能按钮状态
            if (GetSelectedDriveInfo() == null)
            {
                // The button states follow whether a drive model and a slave row are selected
                // after the grid reload.
                SelectDriveInfoNode_UiUpdate(false);
            }
            else
            {
                SelectDriveInfoNode_UiUpdate(true);
            }

            if (GetDgv_EcatSlaveItemsSelectedEcatSlave() == null)
            {
                SelectEcatSlaveNode_UiUpdate(false);
            }
            else
            {
                SelectEcatSlaveNode_UiUpdate(true);
            }

            // Adding raises the event with null, while delete and modify pass the affected slave.
            EcatSlaveConfigChanged_RaiseEvent(null);

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                // Any connection made under the old configuration is dropped here, and the user
                // has to reconnect.
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                    + "  "
                    + emf_Button_AddSlave.Text
                    + ecatSlaveDrive.Text
                    + "(" + theDriveInfo.VisibleModel + ")");
            // Every log entry is followed by a blank spacer line, and selecting the last item
            // scrolls the list box to the newest entry.
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 删除伺服
        /// </summary>
        private void DeleteSlave()
        {
            //工作状态下不允许添加删除修改伺服
            if (IsWorkRunning(emf_Button_DeleteSlave.Text))
            {
                return;
            }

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

            bool isEcConnect = ecatMaster.IsEcMasterConnect;            //记录主站是否已经连接，有可能重新连接
            
            // A grid row index below zero means no row is selected, and nothing is deleted.
            int itemIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;       //行索引，非Axis的编号
            if (itemIndex < 0)
            {
                return;
            }

            // The slave is fetched before it is removed, so its Text is still available for the
            // log and it can be passed to the change event afterwards.
            EcatSlave selectslave = ecatMaster.GetEcatSlaveByListIndex(itemIndex);
            if (selectslave == null)
            {
                return;
            }

            // The master deletes by list position, which is the same as the grid row index here.
            ecatMaster.DeleteSlave(itemIndex);          //删除一个伺服

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();        //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();    //更新所有伺服的McAddr

            // The grid is rebuilt in full from the shortened list instead of removing a single
            // row.
            LoadEcatSlaveItems();                        //进行界面更新

            InitReadStatus(ecatMaster);                 //重新初始化读状态
            InitWriteStatus(ecatMaster);                //重新初始化写状态

            //删除后，由于删除索引是原来的被选中索引，对应的伺服已经没了，所以要重新选择
            if (itemIndex == emf_Dgv_EcatSlaveItems.RowCount)
            {
                // When the last row was deleted, the old index now equals RowCount, so the
                // previous row is selected. For example, deleting row 2 of 3 leaves RowCount 2, so
                // row 1 is selected. Deleting the only row sets -1.
                emf_Dgv_EcatSlaveItems.SelectedIndex = itemIndex - 1;
            }
            else
            {
                emf_Dgv_EcatSlaveItems.SelectedIndex = itemIndex;
            }

            //更新功能按钮状态
            if (GetSelectedDriveInfo() == null)
            {
                SelectDriveInfoNode_UiUpdate(false);
            }
            else
            {
                SelectDriveInfoNode_UiUpdate(true);
            }
            if (GetDgv_EcatSlaveItemsSelectedEcatSlave() == null)
            {
                SelectEcatSlaveNode_UiUpdate(false);
            }
            else
            {
                SelectEcatSlaveNode_UiUpdate(true);
            }

            // Subscribers receive the removed slave object.
            EcatSlaveConfigChanged_RaiseEvent(selectslave);

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                        + "  "
                        + emf_Button_DeleteSlave.Text
                        + selectslave.Text);
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 修改伺服类型
        /// </summary>
        private void ModifySlaveModel()
        {
            //工作状态下不允许添加删除修改伺服
            if (IsWorkRunning(emf_Button_ModifySlave.Text))
            {
                return;
            }

            //获取选择的型号
            DriveInfo theDriveInfo = GetSelectedDriveInfo();
            if (theDriveInfo == null)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("emf_ChooseModifyDrv"), 1500, false, true);
                return;
            }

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

            // The row is recorded before the grid is rebuilt, so the same position can be selected
            // again once the model has changed.
            int itemIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;       //行索引，非Axis的编号

            EcatSlave ecatSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (ecatSlave == null)
            {
                return;
            }
            // An unrecognized slave triggers a warning here and the model change does not go
            // ahead.
            if (!ecatSlave.IsIdentified)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveUnrecognizedCannotModify"), 800, false, true);
                return;
            }

            // Only EcatSlaveDrive slaves carry a drive model; any other slave type ends the action
            // with no message.
            EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
            {
                return;
            }

            SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
            if (slaveDrive == null)
            {
                return;
            }

            DriveInfo oldDriveInfo = slaveDrive.GetDriveInfo();
            if (oldDriveInfo == null)
            {
                return;
            }

            //如果选择的和原先一样就直接返回
            if ((object)theDriveInfo == (object)oldDriveInfo)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SameModel"), 800, false, true);
                return;
            }

            // The existing parameter data is wiped instead of converted, so no values from the old
            // model survive the change.
            DriveData theDriveData = slaveDrive.GetDriveData();
            if (theDriveData == null)
            {
                return;
            }

            //直接Clear要修改型号的伺服的参数数据
            theDriveData.Clear();
            // Custom-group support and the user's custom group are dropped together with the
            // parameters, so the new model starts without a carried-over custom group.
            theDriveData.IsSupportCustomGroup = false;
            theDriveData.UserCustomGroup = null;

            //加载关联类型
            slaveDrive.LoadDriveInfo(theDriveInfo);

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();        //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();    //更新所有伺服的McAddr

            LoadEcatSlaveItems();                        //进行界面更新

            InitReadStatus(ecatMaster);                 //重新初始化读状态
            InitWriteStatus(ecatMaster);                //重新初始化写状态

            //修改后，选中原伺服，对应的伺服不变
            emf_Dgv_EcatSlaveItems.SelectedIndex = itemIndex;

            // The event receives the same slave object, which now holds the new model.
            EcatSlaveConfigChanged_RaiseEvent(ecatSlave);

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                    + "  "
                    + emf_Button_ModifySlave.Text
                    + ecatSlave.Text
                    + LanguageManager.GetUIText("emf_DrvModel")
                    + theDriveInfo.VisibleModel);
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 复制伺服
        /// </summary>
        private void CopySlave()
        {
            //工作状态下不允许添加删除复制伺服
            if (IsWorkRunning(emf_Button_CopySlave.Text))
            {
                return;
            }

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

            // The source slave is looked up by grid row here, while CopyFormShow hands the dialog
            // the slave returned by GetDgv_EcatSlaveItemsSelectedEcatSlave.
            int itemIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;           //行索引，非Axis的编号
            if (itemIndex < 0)
            {
                return;
            }

            EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(itemIndex);
            if (ecatSlave == null)
            {
                return;
            }

            // Unrecognized slaves cannot be copied, because the copy is built from the source's
            // drive model, ID data and parameter data.
            if (!ecatSlave.IsIdentified)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveUnrecognizedCannotCopy"), 800, false, true);
                return;
            }

            // Copies are made only when the dialog reports a confirmed copy. The dialog object
            // stays in ecCopyForm after it closes, so the count and slave it holds can still be
            // read.
            if (CopyFormShow())
            {
                if (ecCopyForm == null)
                {
                    return;
                }

                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                if (ecatSlaveDrive == null)
                {
                    return;
                }

                SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
                if (slaveDrive == null)
                {
                    return;
                }

                // The source must have model info, drive data and ID data, since CopySlaveData
                // copies from all three.
                if (slaveDrive.GetDriveInfo() == null)
                {
                    return;
                }

                DriveData slaveDriveDatas = slaveDrive.GetDriveData();
                if (slaveDriveDatas == null)
                {
                    return;
                }

                DriveIdData slaveDriveIdData = slaveDrive.GetDriveIdData();
                if (slaveDriveIdData == null)
                {
                    return;
                }

                // Enabled, note and position are read once before the loop, so every copy gets the
                // same three values, even though each insertion renumbers the slaves. The source
                // text is read again on each pass.
                bool enable = ecCopyForm.theEcatSlave.Enabled;
                string note = ecCopyForm.theEcatSlave.Note;
                int index = ecCopyForm.theEcatSlave.Index;
                // A copy count of zero inserts nothing, but the grid, status, event and
                // project-changed steps below still run.
                for (int copyNumIndex = 0; copyNumIndex < ecCopyForm.slavenumber; copyNumIndex++)
                {
                    CopySlaveData(ecatNetwork, ecatMaster, slaveDriveIdData, slaveDriveDatas, enable, index, note, ecCopyForm.theEcatSlave.Text);
                }

                LoadEcatSlaveItems();    //进行界面更新

                InitReadStatus(ecatMaster);                 //重新初始化读状态
                InitWriteStatus(ecatMaster);                //重新初始化写状态

                //复制后，选中原伺服，但因为插入了关联伺服，所以要向下加
                emf_Dgv_EcatSlaveItems.SelectedIndex = ecCopyForm.theEcatSlave.Index - 1;

                // As with adding, the event is raised with null because several slaves may have
                // been inserted.
                EcatSlaveConfigChanged_RaiseEvent(null);

                //工程被改变，需要保存
                ProjHasBeenChanged();

                //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
                if (ecatMaster.IsEcMasterConnect)
                {
                    WorkManager.DisConnectAllCommWorker();
                }
            }
        }

        /// <summary>
        /// Builds one slave from the source's ID and parameter data, gives it a free Axis name and
        /// a numbered copy text, inserts it at index in the master, renumbers all slaves and writes
        /// a log entry. If the copy has no drive, ID data or drive data, or if its ID data matches
        /// no known model, it returns before anything is inserted.
        /// </summary>
        private void CopySlaveData(EcatNetwork ecatNetwork, EcatMaster ecatMaster, DriveIdData driveIdData, DriveData driveData, bool enable, int index, string note, string sourceSlaveText)
        {
            EcatSlaveDrive copyEcatSlaveDrive = new EcatSlaveDrive();
            SlaveDrive copySlaveDrive = copyEcatSlaveDrive.GetDrive();
            if (copySlaveDrive == null)
            {
                return;
            }

            DriveIdData copyDriveIdData = copySlaveDrive.GetDriveIdData();
            if (copyDriveIdData == null)
            {
                return;
            }

            // The first 100 ID buffer elements are copied one by one; both buffers must hold at
            // least 100 elements, otherwise this throws IndexOutOfRangeException.
            for (int i = 0; i < 100; i++)
            {
                copyDriveIdData.Buffer[i] = driveIdData.Buffer[i];
            }

            DriveData copyDriveData = copySlaveDrive.GetDriveData();
            if (copyDriveData == null)
            {
                return;
            }

            //复制参数数据
            copyDriveData.IsSupportCustomGroup = driveData.IsSupportCustomGroup;
            // The copy gets an empty custom group, which the parameter loop below fills with
            // copies of the source's custom entries.
            copyDriveData.UserCustomGroup = new UserCustomGroup();

            //加载关联类型
            DriveInfo driveInfo = DriveInfoService.GetDriveInfo(copyDriveIdData.Pn1327,
                                copyDriveIdData.Pn1330, copyDriveIdData.Pn1333, copyDriveIdData.Pn1334, copyDriveIdData.Pn1335);
            // The model is found from five ID fields of the copied ID buffer, not taken from the
            // source's DriveInfo; when no model matches, the copy is abandoned before it is added
            // to the master.
            if (driveInfo == null)
            {
                return;
            }
            // The else branch below expects the non-custom parameters to exist in copyDriveData
            // after this load, and it skips any it cannot find by Pn.
            copySlaveDrive.LoadDriveInfo(driveInfo);

            //复制通用参数，使用者编辑的自定义参数组只能修改，未加载的默认等数据信息，但参数类型和范围不能修改
            int paramaternum = 0;
            // A null parameter list leaves paramaternum at 0, so the loop copies nothing.
            UInt16[] paramaterpnitem = driveData.GetParamPnItems();
            if (paramaterpnitem != null)
            {
                paramaternum = paramaterpnitem.Length;
            }
            UInt16 parapn = 0;
            for (int k = 0; k < paramaternum; k++)
            {
                parapn = paramaterpnitem[k];
                DriveParamData source_parameter = driveData.GetParam(parapn);
                if (source_parameter == null)
                {
                    continue;
                }

                // Custom parameters are not defined by the model, so each needs both a group entry
                // and a DriveParamData built by hand for the copy.
                if (source_parameter.IsCustom)
                {                    
                    UserCustomGroup source_customgroup = driveData.UserCustomGroup;
                    if (source_customgroup == null)
                    {
                        continue;
                    }

                    UserCustomParamter source_custmparameter = source_customgroup.GetParam(parapn);
                    if (source_custmparameter == null)
                    {
                        continue;
                    }

                    // Each buffer is copied for ByteSize bytes only; the new parameter's buffers
                    // must already be at least that long.
                    UserCustomParamter copy_custompatameter = new UserCustomParamter();
                    copy_custompatameter.PnAddr = source_custmparameter.PnAddr;
                    copy_custompatameter.PnName = source_custmparameter.PnName;
                    copy_custompatameter.Index = source_custmparameter.Index;
                    copy_custompatameter.SubIndex = source_custmparameter.SubIndex;

                    copy_custompatameter.NowIsValid = source_custmparameter.NowIsValid;
                    Array.Copy(source_custmparameter.NowBuffer, 0, copy_custompatameter.NowBuffer, 0, source_custmparameter.ByteSize);
                    copy_custompatameter.SetIsValid = source_custmparameter.SetIsValid;
                    Array.Copy(source_custmparameter.SetBuffer, 0, copy_custompatameter.SetBuffer, 0, source_custmparameter.ByteSize);
                    copy_custompatameter.BakIsValid = source_custmparameter.BakIsValid;
                    Array.Copy(source_custmparameter.BakBuffer, 0, copy_custompatameter.BakBuffer, 0, source_custmparameter.ByteSize);

                    Array.Copy(source_custmparameter.MinBuffer, 0, copy_custompatameter.MinBuffer, 0, source_custmparameter.ByteSize);
                    Array.Copy(source_custmparameter.DefaultBuffer, 0, copy_custompatameter.DefaultBuffer, 0, source_custmparameter.ByteSize);
                    Array.Copy(source_custmparameter.MaxBuffer, 0, copy_custompatameter.MaxBuffer, 0, source_custmparameter.ByteSize);

                    copy_custompatameter.ByteSize = source_custmparameter.ByteSize;
                    copy_custompatameter.DataType = source_custmparameter.DataType;
                    copy_custompatameter.EffectiveTime = source_custmparameter.EffectiveTime;
                    copy_custompatameter.EnableBatchDownload = source_custmparameter.EnableBatchDownload;
                    copy_custompatameter.P = source_custmparameter.P;
                    copy_custompatameter.S = source_custmparameter.S;
                    copy_custompatameter.T = source_custmparameter.T;
                    copy_custompatameter.UnitText = source_custmparameter.UnitText;
                    copy_custompatameter.Note = source_custmparameter.Note;
                    // source_customgroup is reused to point at the copy's group, so the new entry
                    // goes into the copy and not into the source.
                    source_customgroup = copyDriveData.UserCustomGroup;
                    source_customgroup.Add(copy_custompatameter);

                    // The matching DriveParamData gets type, size, custom flag and the current,
                    // set and backup values; the min, default and max buffers are kept only on the
                    // custom group entry.
                    DriveParamData copy_paramater = new DriveParamData();
                    copy_paramater.Pn = source_parameter.Pn;
                    copy_paramater.ByteSize = source_parameter.ByteSize;
                    copy_paramater.DataType = source_parameter.DataType;
                    copy_paramater.IsCustom = source_parameter.IsCustom;
                    copy_paramater.NowIsValid = source_parameter.NowIsValid;
                    Array.Copy(source_parameter.NowBuffer, 0, copy_paramater.NowBuffer, 0,source_parameter.ByteSize);
                    copy_paramater.SetIsValid = source_parameter.SetIsValid;
                    Array.Copy(source_parameter.SetBuffer, 0, copy_paramater.SetBuffer, 0, source_parameter.ByteSize);
                    copy_paramater.BakIsValid = source_parameter.BakIsValid;
                    Array.Copy(source_parameter.BakBuffer, 0, copy_paramater.BakBuffer, 0, source_parameter.ByteSize);
                    copyDriveData.AddParam(copy_paramater);
                }
                else
                {
                    // For model parameters only the valid flags and the current, set and backup
                    // values are copied; size and type stay as the new model defines them. The
                    // copy length is the source's ByteSize.
                    DriveParamData copy_paramater = copyDriveData.GetParam(parapn);
                    if (copy_paramater != null)
                    {
                        copy_paramater.NowIsValid = source_parameter.NowIsValid;
                        Array.Copy(source_parameter.NowBuffer, 0, copy_paramater.NowBuffer, 0, source_parameter.ByteSize);
                        copy_paramater.SetIsValid = source_parameter.SetIsValid;
                        Array.Copy(source_parameter.SetBuffer, 0, copy_paramater.SetBuffer, 0, source_parameter.ByteSize);
                        copy_paramater.BakIsValid = source_parameter.BakIsValid;
                        Array.Copy(source_parameter.BakBuffer, 0, copy_paramater.BakBuffer, 0, source_parameter.ByteSize);
                    }
                }
            }

            //找到一个可以用的伺服名称
            int iCounter = ecatMaster.GetSlaveCount() + 1;
            // Same free-name search as in AddSlave. The count includes copies inserted on earlier
            // loop passes, so successive copies get distinct Axis names.
            string name = "Axis" + iCounter.ToString();
            EcatSlave eslave = ecatMaster.GetEcatSlaveByName(name);
            while (eslave != null)
            {
                ++iCounter;
                name = "Axis" + iCounter.ToString();
                eslave = ecatMaster.GetEcatSlaveByName(name);
            }

            //增加河源之间要加上复制标识
            iCounter = 1;
            // The display text is the source text, the localized copy suffix and a counter
            // starting at 1. With source Axis2 and suffix S, Axis2S1 is tried first, then Axis2S2
            // if that text is already used.
            string text = sourceSlaveText + LanguageManager.GetUIText("emf_CopyMiddleName") + iCounter.ToString();
            EcatSlave sslave = ecatMaster.GetEcatSlaveByText(text);
            while (sslave != null)
            {
                ++iCounter;
                text = sourceSlaveText + LanguageManager.GetUIText("emf_CopyMiddleName") + iCounter.ToString();
                sslave = ecatMaster.GetEcatSlaveByText(text);
            }   

            // The enabled state and note come from the dialog's source slave; the copy itself is
            // always marked identified, readable and writable.
            copyEcatSlaveDrive.Enabled = enable;
            copyEcatSlaveDrive.IsIdentified = true;
            copyEcatSlaveDrive.EnableRead = true;
            copyEcatSlaveDrive.EnableWrite = true;
            copyEcatSlaveDrive.Name = name;
            copyEcatSlaveDrive.Text = text;
            copyEcatSlaveDrive.Note = note;

            // Insertion happens at the recorded position; the renumbering that follows gives the
            // new slave a valid Index and address.
            ecatMaster.InsertSlave(index, copyEcatSlaveDrive);

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();        //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();    //更新所有伺服的McAddr

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                        + "  "
                        + emf_Button_CopySlave.Text
                        + " "
                        + sourceSlaveText);
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// Disposes any earlier copy dialog and creates a new one. It returns false without showing
        /// the dialog when no slave is selected; otherwise it shows the dialog modally and returns
        /// its iscopy flag. The dialog is kept in ecCopyForm so CopySlave can read its count and
        /// slave.
        /// </summary>
        private bool CopyFormShow()
        {
            if (ecCopyForm != null)
            {
                ecCopyForm.Dispose();
                ecCopyForm = null;
            }

            ecCopyForm = new EcatSlaveCopyForm();
            EcatSlave ecatslave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (ecatslave == null)
            {
                return false;
            }

            ecCopyForm.theEcatSlave = ecatslave;
            ecCopyForm.ShowDialog();
            return ecCopyForm.iscopy;
        }

        /// <summary>
        /// 上移伺服
        /// </summary>
        private void MoveUpSlave()
        {
            if (IsWorkRunning(emf_Button_MoveUpSlave.Text))
            {
                return;
            }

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

            int itemIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;           //行索引，非Axis的编号
            
            EcatSlave selectSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (selectSlave == null)
            {
                return;
            }

            // Index is 1-based, so Index 1 is the first slave and cannot move up.
            int theSelectSlaveIndex = selectSlave.Index;                    //索引号，从1开始
            if (theSelectSlaveIndex == 1)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveIsTop"), 800, false, true);
                return;
            }
            // The slave above has list position Index - 2, e.g. Index 3 gives list position 1,
            // which is the second slave.
            EcatSlave beforeSelectSlave = ecatMaster.GetEcatSlaveByListIndex(theSelectSlaveIndex - 2);       //索引号，从0开始

            ecatMaster.MoveUpSlave(selectSlave, beforeSelectSlave);     //上移伺服

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();        //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();    //更新所有伺服的McAddr

            // The grid is reloaded from the reordered list, so the moved slave now sits one row
            // above itemIndex, and the selection is set to follow it.
            LoadEcatSlaveItems();                        //进行界面更新

            InitReadStatus(ecatMaster);                 //重新初始化读状态
            InitWriteStatus(ecatMaster);                //重新初始化写状态

            //上移后，选中索引跟随指向的伺服移动
            emf_Dgv_EcatSlaveItems.SelectedIndex = itemIndex - 1;

            EcatSlaveConfigChanged_RaiseEvent(null);

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                    + "  "
                    + emf_Button_MoveUpSlave.Text
                    + selectSlave.Text);
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 下移伺服
        /// </summary>
        private void MoveDownSlave()
        {
            if (IsWorkRunning(emf_Button_MoveDownSlave.Text))
            {
                return;
            }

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

            int itemIndex = emf_Dgv_EcatSlaveItems.SelectedIndex;           //行索引，非Axis的编号
            
            EcatSlave selectSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (selectSlave == null)
            {
                return;
            }

            int theSelectSlaveIndex = selectSlave.Index;                    //索引号，从1开始
            // Comparing the 1-based Index with RowCount detects the last row, which cannot move
            // down.
            if (theSelectSlaveIndex == emf_Dgv_EcatSlaveItems.RowCount)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveIsBottom"), 800, false, true);
                return;
            }
            // The slave below has list position equal to Index, e.g. Index 2 gives list position
            // 2, which is the third slave.
            EcatSlave afterSelectSlave = ecatMaster.GetEcatSlaveByListIndex(theSelectSlaveIndex);       //索引号，从0开始

            ecatMaster.MoveDownSlave(selectSlave, afterSelectSlave);        //下移伺服

            //更新所有Slave的属性
            ecatNetwork.SlaveItemsIndexUpdate();        //更新所有伺服的Index
            ecatNetwork.SlaveItemsSlaveAddrUpdate();    //更新所有伺服的McAddr

            // After the reload the moved slave is one row below itemIndex, and the selection is
            // set to follow it.
            LoadEcatSlaveItems();                        //进行界面更新

            InitReadStatus(ecatMaster);                 //重新初始化读状态
            InitWriteStatus(ecatMaster);                //重新初始化写状态

            //下移后，选中索引跟随指向的伺服移动
            emf_Dgv_EcatSlaveItems.SelectedIndex = itemIndex + 1;

            EcatSlaveConfigChanged_RaiseEvent(null);

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                    + "  "
                    + emf_Button_MoveDownSlave.Text
                    + selectSlave.Text);
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 清空所有伺服
        /// </summary>
        private void ClearAllSlave()
        {
            //工作状态下不允许清空伺服
            if (IsWorkRunning(LanguageManager.GetUIText("emf_Button_EmptySlave")))
            {
                return;
            }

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

            // With no slaves there is nothing to clear; the warning is shown at the mouse cursor
            // and the method returns before asking for confirmation.
            int count = ecatMaster.GetSlaveCount();
            if (count == 0)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NoSlave"), 800, false, Cursor.Position, true);
                return;
            }

            string content = LanguageManager.GetUIText("emf_ClearSlaveWaringMessage");
            string caption = LanguageManager.GetUIText("emf_ScanWaring");

            // Anything other than OK, including closing the box, aborts the clear.
            DialogResult result = MessageBox.Show(content, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result != DialogResult.OK)
            {
                return;
            }

            // The master's list is emptied and the grid reloaded. The number-changed event is
            // raised instead of the config-changed event used by the other actions.
            ecatMaster.ClearSlaveItems();
            LoadEcatSlaveItems();

            //更新功能按钮状态
            if (GetSelectedDriveInfo() == null)
            {
                // Only the disabling side of the button update is handled here.
                SelectDriveInfoNode_UiUpdate(false);
            }
            if (GetDgv_EcatSlaveItemsSelectedEcatSlave() == null)
            {
                SelectEcatSlaveNode_UiUpdate(false);
            }

            EcatSlaveNumberChanged_RaiseEvent();

            //工程被改变，需要保存
            ProjHasBeenChanged();

            //主站已经连接，需要重新连接，因为配置变化后，原来的网路状态不能使用了
            if (ecatMaster.IsEcMasterConnect)
            {
                WorkManager.DisConnectAllCommWorker();
            }

            //添加日志
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString()
                       + "  "
                       + LanguageManager.GetUIText("emf_SlaveHasEmptied"));
            emf_ListBox_SlaveInfo.Items.Add("  ");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;
        }

        /// <summary>
        /// 伺服管理列表的样式初始化
        /// </summary>
        private void SlaveManagerDataGridStyleInit()
        {
            // The enable column's header cell is swapped for a checkbox header cell, and
            // HeaderText is set after the swap because the column's header text is stored in its
            // header cell.
            emf_Cl_SlaveManagerSlaveNote.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            TextDataGridViewCheckBoxHeaderCell ch = new TextDataGridViewCheckBoxHeaderCell();
            this.emf_Cl_SlaveManagerIsEnable.HeaderCell = ch;
            emf_Cl_SlaveManagerIsEnable.HeaderText = LanguageManager.GetUIText("emf_Cl_SlaveManagerIsEnable");
        }

        /// <summary>
        /// DataGridView控件开始编辑时触发。
        /// 获取当前编辑的伺服的信息
        /// </summary>
        private void dgv_EcatSlaveItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The slave being edited is recorded at edit start. Ctrl+C and Ctrl+V are released as
            // hotkeys so those keys reach the cell editor while text is edited.
            theModifyEcatSlave = GetDgv_EcatSlaveItemsSelectedEcatSlave();

            FormMove.UnregisterHotKey(this.Handle, (int)AppConfig.HotkeyType.COPY_SLAVE);
            FormMove.UnregisterHotKey(this.Handle, (int)AppConfig.HotkeyType.PASTE_SLAVE);
        }

        /// <summary>
        /// Registers Ctrl+C and Ctrl+V again as the copy-slave and paste-slave hotkeys once the
        /// cell edit ends, undoing the release done in CellBeginEdit.
        /// </summary>
        private void emf_Dgv_EcatSlaveItems_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            FormMove.RegisterHotKey(this.Handle, (int)AppConfig.HotkeyType.COPY_SLAVE, FormMove.KeyModifiers.Ctrl, Keys.C);
            FormMove.RegisterHotKey(this.Handle, (int)AppConfig.HotkeyType.PASTE_SLAVE, FormMove.KeyModifiers.Ctrl, Keys.V);
        }

        private void emf_Dgv_EcatSlaveItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

    }
}
