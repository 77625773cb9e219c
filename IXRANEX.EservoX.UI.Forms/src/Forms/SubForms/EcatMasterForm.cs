/*
 * Hosts the EtherCAT master window: a master-config tab that scans network adapters and attaches
 * the chosen one to the project's master, a slave-manager tab whose buttons hand off to slave add,
 * delete, modify, copy and reorder routines, and a data-manager tab for parameter work. The first
 * time the form becomes visible it scans adapters, loads product info and fills the slave list,
 * and it stops all communication when closing. Adapter operations first ask WorkManager whether a
 * communication worker is running and refuse with a warning if so. Changes are reported to
 * listeners through five events, and adapter state is shared between the scan and the selection
 * handler through theNicInfoItems and selectItemIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.UI.Forms.Command;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.User;
using System.Linq;
using System.Collections.Concurrent;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
   using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
   using Exception = System.Exception;

   public partial class EcatMasterForm : Form
   {
       #region 事件及构造
       /// <summary>
       /// EcatSlave连接方式、主站信息或从站信息改变时产生
       /// </summary>
       public event EventHandler<EventArgs> EcatSlaveConfigChanged;
       /// <summary>
       /// Raises EcatSlaveConfigChanged with the affected slave, not this form, as the sender, so
       /// handlers must cast sender to EcatSlave; the null check skips the call when nobody has
       /// subscribed.
       /// </summary>
       private void EcatSlaveConfigChanged_RaiseEvent(EcatSlave ecatSlave)
       {
           if (EcatSlaveConfigChanged != null)
           {
               EcatSlaveConfigChanged(ecatSlave, new EventArgs());
           }
       }
       /// <summary>
       /// EcatSlave数量改变
       /// </summary>
       public event EventHandler<EventArgs> EcatSlaveNumberChanged;
       /// <summary>
       /// Raises EcatSlaveNumberChanged with this form as sender; nothing is raised when there are
       /// no subscribers.
       /// </summary>
       private void EcatSlaveNumberChanged_RaiseEvent()
       {
           if (EcatSlaveNumberChanged != null)
           {
               EcatSlaveNumberChanged(this, new EventArgs());
           }
       }
       /// <summary>
       /// EcatSlave状态改变
       /// </summary>
       public event EventHandler<EventArgs> EcatSlaveStatusChanged;
       /// <summary>
       /// Raises EcatSlaveStatusChanged with this form as sender, skipping the call when there are
       /// no subscribers.
       /// </summary>
       private void EcatSlaveStatusChanged_RaiseEvent()
       {
           if (EcatSlaveStatusChanged != null)
           {
               EcatSlaveStatusChanged(this, new EventArgs());
           }
       }
       /// <summary>
       /// ecatSlave功能列表集合改变
       /// </summary>
       public event EventHandler<EventArgs> EcatSlaveParamtersChanged;
       /// <summary>
       /// Raises EcatSlaveParamtersChanged with this form as sender, skipping the call when there
       /// are no subscribers.
       /// </summary>
       private void EcatSlaveParamtersChanged_RaiseEvent()
       {
           if (EcatSlaveParamtersChanged != null)
           {
               EcatSlaveParamtersChanged(this, new EventArgs());
           }
       }
       /// <summary>
       /// ecatSlave显示文本改变
       /// </summary>
       public event EventHandler<EventArgs> EcatSlaveTextChanged;
       /// <summary>
       /// Like the config event, EcatSlaveTextChanged passes the slave itself as sender rather than
       /// the form.
       /// </summary>
       private void EcatSlaveTextChanged_RaiseEvent(EcatSlave ecatSlave)
       {
           if (EcatSlaveTextChanged != null)
           {
               EcatSlaveTextChanged(ecatSlave, new EventArgs());
           }
       }

       /// <summary>
       /// One-shot flag: the auto load in the VisibleChanged handler runs only while this is true
       /// and clears it, so later show/hide cycles do not rescan.
       /// </summary>
       private bool EnabledAutoLoad = true;
       /// <summary>
       /// Local copies of the adapters found by the last scan, in scan order; the selection handler
       /// searches this list by description.
       /// </summary>
       List<NicInfo> theNicInfoItems = new List<NicInfo>();
       string[] theNicTextItems;
       /// <summary>
       /// Adapter matched by the last committed combo box selection, or null when no match was
       /// found.
       /// </summary>
       NicInfo theSelectedNicInfo;
       /// <summary>
       /// Combo box index recorded when the drop-down opens, used to undo a selection made while a
       /// worker is running and to detect whether the adapter actually changed.
       /// </summary>
       int selectItemIndex = 0;
       /// <summary>
       /// Static, so the drag flag is shared by every instance of this form.
       /// </summary>
       static bool move = false;
       bool allEanble = true;
       bool oneEnable = true;
       bool allReadEanble = true;
       bool oneReadEanble = true;
       bool allWriteEanble = true;
       bool oneWriteEanble = true;
       int maxLength = 4;
       EcatSlaveCopyForm ecCopyForm;
       EcatSlave theModifyEcatSlave;
       ushort oldAlias = 0; //在从站管理中用来确认修改别名后，设备是否在线 

       //拷贝从站
       int dgvEcatSlaveItems_FristIndex;
       //从站配置比较器
       EcatSlaveCompareForm ecatSlaveCompareForm;

       //参数拷贝
       CopyParametersForm copyParametersForm;

       int dgvDataManager_FristIndex;

       UICommand UiCommand_SelectEcatSlaveNode;
       UICommand UiCommand_SelectDriveInfoNode;

       /// <summary>
       /// 扫描工作进程
       /// </summary>
       EcMasterScanWorker theEcMasterScanWorker;
       /// <summary>
       /// 读参数显示的坐标
       /// </summary>
       Point readPointToScree;
       /// <summary>
       /// 读所有从站所有参数工作进程
       /// </summary>
       EcMasterReadDrvAllParametersWorker theEcMasterReadAllWorker;
       /// <summary>
       /// 测试弹出窗口
       /// </summary>
       EcatMasterMessageForm ecMaterMessageForm;
       /// <summary>
       /// 写参数点显示坐标
       /// </summary>
       Point writePointToScree;
       /// <summary>
       /// 写所有从站所有参数工作进程
       /// </summary>
       EcMasterWriteDrvAllParametersWorker theEcMasterWriteAllWorker;
       /// <summary>
       /// 重置从站显示的坐标
       /// </summary>
       Point resetPointToScree;
       /// <summary>
       /// 重置所有从站进程
       /// </summary>
       EcMasterResetAllSlaveParamWorker theEcMasterResetAllSlaveParamWorker;
       /// <summary>
       /// 一个参数复制到多个从站显示的坐标
       /// </summary>
       Point oneParamPointToScree;
       OneParamValueForm oneParamValueForm;
       /// <summary>
       /// 一个参数复制到多个从站进程
       /// </summary>
       EcMasterOneParamToMulSlaveWorker theEcMasterOneParamToMulSlaveWorker;
       /// <summary>
       /// 写从站别名配置进程
       /// </summary>
       EcMasterWriteSlaveAliasWorker theEcMasterWriteAliasWorker;
       /// <summary>
       /// 配置另一个网络中伺服从站，配置别名
       /// </summary>
       EcMasterSearchSlaveAndWriteAliasWorker theEcMasterSearchSlaveAndWriteAliasWorker;

       #region 控件
       private System.ComponentModel.IContainer components;
       private Sunny.UI.UITabControl emf_TabControl_Main;
       private System.Windows.Forms.TabPage emf_TabPage_MasterConfig;
       private System.Windows.Forms.TabPage emf_TabPage_SlaveManager;
       private System.Windows.Forms.TabPage emf_TabPage_DataManager;
       private System.Windows.Forms.Panel emf_Panel_MasterConfigMain;
       private System.Windows.Forms.Panel emf_Panel_SlaveManageMain;
       private System.Windows.Forms.Panel emf_Panel_DataManagerMain;
       private System.Windows.Forms.Panel emf_Line_MasterConfigTop;
       private System.Windows.Forms.Panel emf_Line_MasterConfigLeft;
       private System.Windows.Forms.Panel emf_Line_MasterConfigBottom;
       private System.Windows.Forms.Panel emf_Line_MasterConfigRight;
       private System.Windows.Forms.Panel emf_Line_SlaveManagerBottom;
       private System.Windows.Forms.Panel emf_Line_SlaveManagerLeft;
       private System.Windows.Forms.Panel emf_line_SlaveManagerTop;
       private System.Windows.Forms.Panel emf_Line_DataManagerLeft;
       private System.Windows.Forms.Panel emf_Line_DataManagerTop;
       private System.Windows.Forms.Panel emf_Line_DataManagerBottom;
       private System.Windows.Forms.Panel emf_Line_DataManagerRight;
       private System.Windows.Forms.Panel emf_Line_SlaveManagerRight;
       private System.Windows.Forms.Panel emf_Panel_DataManagerBottom;
       private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
       private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
       private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
       private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
       private System.Windows.Forms.Panel emf_Panel_MasterConfigTop;
       public Sunny.UI.UIComboboxEx emf_ComboBox_NicList;
       private System.Windows.Forms.Label emf_Label_NowPortDes;
       private System.Windows.Forms.Label emf_Label_NicTip;
       private System.Windows.Forms.Panel emf_Panel_MasterConfigBottom;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
       private System.Windows.Forms.Panel emf_Panel_SlaveManagerBottom;
       private System.Windows.Forms.ListBox emf_ListBox_SlaveInfo;
       private Sunny.UI.UILabel emf_Label_SearchTips;
       private TransparentPanel emf_DragLine_SlaveManager;
       private TransparentPanel emf_DragLine_MasterConfig;
       private System.Windows.Forms.ListBox emf_ListBox_NicInfo;
       private TransparentPanel emf_DragLine_DataManager;
       public System.Windows.Forms.ListBox emf_ListBox_DataManagerInfo;
       private System.Windows.Forms.Panel emf_Panel_DataManagerTop;
       private System.Windows.Forms.Panel emf_Panel_DataManagerCenter;
       private Sunny.UI.UIDataGridView emf_Dgv_DataManager;
       private System.Windows.Forms.Panel emf_Panel_SlaveManagerTop;
       private System.Windows.Forms.Panel emf_Panel_SlaveManagerCenter;
       private Sunny.UI.UIDataGridView emf_Dgv_EcatSlaveItems;
       public CCWin.SkinControl.SkinButton emf_Button_CopySlave;
       public CCWin.SkinControl.SkinButton emf_Button_MoveDownSlave;
       public CCWin.SkinControl.SkinButton emf_Button_ModifySlave;
       public CCWin.SkinControl.SkinButton emf_Button_MoveUpSlave;
       public CCWin.SkinControl.SkinButton emf_Button_DeleteSlave;
       public CCWin.SkinControl.SkinButton emf_Button_AddSlave;
       private Sunny.UI.UIButton emf_Button_ScanSlave;
       private Sunny.UI.UIButton emf_Button_ScanNic;
       private Sunny.UI.UIButton emf_Button_ReadParameters;
       private Sunny.UI.UIButton emf_Button_ResetAllSlave;
       private Sunny.UI.UIButton emf_Button_SlaveCompare;
       private Sunny.UI.UIButton emf_Button_Stop;
       private Sunny.UI.UIButton emf_Button_WriteParameters;
       private Sunny.UI.UIButton emf_Button_CopyParameters;
       private Sunny.UI.UITreeView emf_NavMenu_DeviceItems;
       private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
       private System.Windows.Forms.DataGridViewCheckBoxColumn emf_Cl_SlaveManagerIsEnable;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_SlaveManagerSlaveAlias;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_SlaveManagerSlaveAddr;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_SlaveManagerSlaveName;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_SlaveManagerSlaveType;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_SlaveManagerSlaveNote;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerSlaveEnable;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerSlaveAlias;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerSlaveAddr;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerSlaveName;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerSlaveModel;
       private System.Windows.Forms.DataGridViewCheckBoxColumn emf_Cl_DataManagerRead;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerReadStatus;
       private System.Windows.Forms.DataGridViewCheckBoxColumn emf_Cl_DataManagerWrite;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerWriteStatus;
       private System.Windows.Forms.DataGridViewTextBoxColumn emf_Cl_DataManagerNote;
       private Sunny.UI.UIButton emf_Button_OneParamToMulSlave;
       #endregion
       
       /// <summary>
       /// InitializeComponent must run first so the controls exist before Initialize styles the
       /// grids and sets their texts; the paint styles then turn on double buffering so redraws
       /// after Resize invalidation do not flicker.
       /// </summary>
       public EcatMasterForm()
       {
           InitializeComponent();

           Initialize();
           
           this.SetStyle(ControlStyles.UserPaint, true);
           this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
           this.SetStyle(ControlStyles.DoubleBuffer, true);
       }
       /// <summary>
       /// 初始化
       /// </summary>
       private void Initialize()
       {
           // Grid styling, UI commands and texts are set up before VisibleChanged is hooked, so
           // the first auto load sees fully prepared controls.
           SlaveManagerDataGridStyleInit();
           DataManagerDataGridStyleInit();
           LoadUiCommands();
           LoadLanguage();
           this.VisibleChanged += EcatMasterForm_VisibleChanged;
       }

       /// <summary>
       /// EcatMaster界面可见性改变
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       void EcatMasterForm_VisibleChanged(object sender, EventArgs e)
       {
           // Runs the adapter scan, product load and slave list load only on the first time the
           // form is shown; EnabledAutoLoad is cleared afterwards so hiding and reshowing keeps
           // the current state.
           if (Visible && EnabledAutoLoad)
           {
               ScanNic();
               LoadProductInfo();
               LoadEcatSlaveItems();
               EnabledAutoLoad = false;
           }
       }

       /// <summary>
       /// EcMasterForm关闭事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void EcatMasterForm_FormClosing(object sender, FormClosingEventArgs e)
       {
           // Closing halts any running communication work before the form goes away.
           StopAllCommunication();
       }

       /// <summary>
       /// 当调整大小，刷新控件绘制
       /// </summary>
       private void EcatMasterForm_Resize(object sender, EventArgs e)
       {
           this.Invalidate();
       }

       //获取顶层窗体
       private Form GetTopForm()
       {
           // Returns the top-level control only when it is a Form; a form not yet placed in a
           // window, or hosted by a non-Form top level, yields null.
           if ((TopLevelControl as Form) == null)
           {
               return null;
           }
           return (TopLevelControl as Form);
       }
       /// <summary>
       /// 工程已经被修改，产生相关事件
       /// </summary>
       private void ProjHasBeenChanged()
       {
           // Marks the open EtherCAT network project as modified; when no project is loaded this
           // does nothing.
           var ecatProj = ProjectManager.GetEcatNetworkProject();
           if (ecatProj == null)
           {
               return;
           }
           ecatProj.HasBeenChanged = true;
       }

       //显示文本多语言语言
       private void LoadLanguage()
       {
           // Every visible caption and column header is read from the language resources by key,
           // so changing the language means calling this again rather than editing designer text.
           emf_TabPage_MasterConfig.Text = LanguageManager.GetUIText("EMF_TabPage_MasterConfig");
           emf_Label_NowPortDes.Text = LanguageManager.GetUIText("EMF_Label_NowNic");
           emf_Label_NicTip.Text = LanguageManager.GetUIText("EMF_Label_ChangeNic");
           emf_Button_ScanNic.Text = LanguageManager.GetUIText("EMF_Button_ScanNic");
           emf_TabPage_SlaveManager.Text = LanguageManager.GetUIText("EMF_TabPage_SlaveManager");
           emf_Button_CopySlave.Text = LanguageManager.GetUIText("EMF_Button_CopySlave");
           emf_Button_MoveDownSlave.Text = LanguageManager.GetUIText("EMF_Button_MoveDownSlave");
           emf_Button_ModifySlave.Text = LanguageManager.GetUIText("EMF_Button_ModifySlave");
           emf_Button_MoveUpSlave.Text = LanguageManager.GetUIText("EMF_Button_MoveUpSlave");
           emf_Cl_SlaveManagerIsEnable.HeaderText = LanguageManager.GetUIText("EMF_Column_Enable");
           emf_Cl_SlaveManagerSlaveAddr.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveAddr");
           emf_Cl_SlaveManagerSlaveAlias.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveAlias");
           emf_Cl_SlaveManagerSlaveName.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveName");
           emf_Cl_SlaveManagerSlaveType.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveModel");
           emf_Cl_SlaveManagerSlaveNote.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveNote");
           emf_Button_DeleteSlave.Text = LanguageManager.GetUIText("EMF_Button_DeleteSlave");
           emf_Button_AddSlave.Text = LanguageManager.GetUIText("EMF_Button_AddSlave");
           emf_Label_SearchTips.Text = LanguageManager.GetUIText("EMF_Label_SearchCaution");
           emf_Button_ScanSlave.Text = LanguageManager.GetUIText("EMF_Button_ScanSlave");
           emf_TabPage_DataManager.Text = LanguageManager.GetUIText("EMF_TabPage_DataManager");
           emf_Button_ResetAllSlave.Text = LanguageManager.GetUIText("EMF_Button_ResetAllSlave");
           emf_Button_SlaveCompare.Text = LanguageManager.GetUIText("EMF_Button_CompareData");
           emf_Button_Stop.Text = LanguageManager.GetUIText("EMF_Button_StopWriteRead");
           emf_Cl_DataManagerSlaveEnable.HeaderText = LanguageManager.GetUIText("EMF_Column_EnableStatus");
           emf_Cl_DataManagerSlaveAddr.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveAddr");
           emf_Cl_DataManagerSlaveAlias.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveAlias");
           emf_Cl_DataManagerSlaveName.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveName");
           emf_Cl_DataManagerSlaveModel.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveMode");
           emf_Cl_DataManagerRead.HeaderText = LanguageManager.GetUIText("EMF_Column_Read");
           emf_Cl_DataManagerReadStatus.HeaderText = LanguageManager.GetUIText("EMF_Column_ReadStatus");
           emf_Cl_DataManagerWrite.HeaderText = LanguageManager.GetUIText("EMF_Column_Write");
           emf_Cl_DataManagerWriteStatus.HeaderText = LanguageManager.GetUIText("EMF_Column_WriteStatus");
           emf_Cl_DataManagerNote.HeaderText = LanguageManager.GetUIText("EMF_Column_SlaveNote");
           emf_Button_WriteParameters.Text = LanguageManager.GetUIText("EMF_Button_WriteParam");
           emf_Button_ReadParameters.Text = LanguageManager.GetUIText("EMF_Button_ReadParam");
           emf_Button_CopyParameters.Text = LanguageManager.GetUIText("EMF_Button_CopyParameters");
           emf_Button_OneParamToMulSlave.Text = LanguageManager.GetUIText("emf_Button_OneParamToMulSlave");
       }


       #endregion


       #region 工作命令提示显示

       /// <summary>
       /// 显示工作命令提示
       /// </summary>
       /// <param name="theWorkType">命令类型</param>
       private void ShowWorkerMessage(string theWorkType)
       {
           // Two messages: if the requested work is the same type as the running one, it says that
           // work is in progress and should not be repeated; otherwise it says the running work
           // blocks the requested one. The "in progress" text is looked up under the running
           // type's key with "ing" appended.
           if (WorkManager.theRunningWorktype == theWorkType)
           {
               MessageTip.ShowWarning(this, LanguageManager.GetUIText(theWorkType + "ing") + LanguageManager.GetUIText("emf_DonotRepeat"), 1500, false, true);
               return;
           }
           MessageTip.ShowWarning(this, LanguageManager.GetUIText(WorkManager.theRunningWorktype + "ing") + LanguageManager.GetUIText(theWorkType) + LanguageManager.GetUIText("OperationCannot"), 1500, false, true);
       }

       /// <summary>
       /// 判断是否有工作正在进行
       /// </summary>
       /// <param name="message">提示消息</param>
       /// <returns></returns>
       private bool IsWorkRunning(string message)
       {
           // Treats work as running only when a communication worker exists and reports IsRunning.
           // Passing null as message checks silently; otherwise the warning names the running work
           // and the blocked operation.
           if (WorkManager.commWorker != null && WorkManager.commWorker.IsRunning)
           {
               if (message != null)
               {
                   MessageTip.ShowWarning(this, LanguageManager.GetUIText(WorkManager.theRunningWorktype + "ing") + message + LanguageManager.GetUIText("OperationCannot"), 1500, false, true);
               }
               return true;
           }
           return false;
       }
       #endregion

       #region 主站配置界面

       /// <summary>
       /// 扫描网卡按钮click事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void button_ScanNic_Click(object sender, EventArgs e)
       {
           ScanNic();
       }
       /// <summary>
       /// 扫描网卡信息
       /// </summary>
       private void ScanNic()
       {
           try
           {
               // A scan is refused while another communication job runs, leaving the existing
               // adapter list untouched.
               if (IsWorkRunning(emf_Button_ScanNic.Text))
               {
                   return;
               }


               // The current selection text is kept so the same entry can be reselected after the
               // rescan repopulates the combo box.
               string nowSelectNicText = "";
               if (emf_ComboBox_NicList.SelectedItem != null)
               {
                   nowSelectNicText = emf_ComboBox_NicList.SelectedItem.ToString();
               }

               // Both the displayed list and the local copies are cleared before scanning so
               // indexes in the combo box and in theNicInfoItems stay aligned with this scan only.
               emf_ComboBox_NicList.Items.Clear();
               theNicInfoItems.Clear();

               //扫描网卡
               NicManager.ScanNicInfo();

               NicInfo tempNicInfo = null;
               NicInfo tempNicInfo2 = null;
               //获取所有网卡信息
               int nicInfoCount = NicManager.GetNicInfoCount();

               // Each scan opens its log block in the message list with a timestamp and a success
               // line; adapter details follow below it.
               string tempShowInfo = DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_ScanNicSuccess");
               ScanNic_Show(tempShowInfo);
               if (nicInfoCount > 0)
               {
                   // Display texts are one-based: the adapter at index 0 with description D
                   // becomes "1：D". The selection handler later splits on the full-width colon to
                   // get D back.
                   theNicTextItems = new string[nicInfoCount];
                   for (int i = 0; i < nicInfoCount; i++)
                   {
                       tempNicInfo = NicManager.GetNicInfo(i);
                       // A null adapter entry is skipped; it is neither copied nor logged.
                       if (tempNicInfo == null)
                       {
                           continue;
                       }
                       // A new NicInfo filled through Clone is stored instead of the manager's own
                       // object.
                       tempNicInfo2 = new NicInfo();
                       tempNicInfo2.Clone(tempNicInfo);
                       theNicInfoItems.Add(tempNicInfo2);
                       theNicTextItems[i] = (i + 1).ToString() + "：" + tempNicInfo2.Description;

                       //将扫描到网卡信息显示到界面里listbox
                       tempShowInfo = "  " + LanguageManager.GetUIText("emf_NIC") + (i + 1).ToString() + LanguageManager.GetUIText("emf_NICDes") + tempNicInfo.Description;
                       ScanNic_Show(tempShowInfo);
                       tempShowInfo = "  " + LanguageManager.GetUIText("emf_NIC") + (i + 1).ToString() + " ID：" + tempNicInfo.Id;
                       ScanNic_Show(tempShowInfo);
                       tempShowInfo = "";
                       ScanNic_Show(tempShowInfo);
                   }
                   emf_ComboBox_NicList.Items.AddRange(theNicTextItems);
                   // Because the text includes the position number, the old selection is restored
                   // only when the same description appears at the same position; for example
                   // "2：D" stays selected only if D is again second, otherwise the first adapter
                   // is selected.
                   if (emf_ComboBox_NicList.Items.Contains(nowSelectNicText))
                   {
                       emf_ComboBox_NicList.SelectedItem = nowSelectNicText;
                   }
                   else
                   {
                       emf_ComboBox_NicList.SelectedIndex = 0;
                   }

                   // After a successful scan the master in the open project is attached to the
                   // adapter at the selected index; with no project, network or master the scan
                   // still fills the list but attaches nothing.
                   EcatNetworkProject ecatProj = ProjectManager.GetEcatNetworkProject();
                   if (ecatProj == null)
                   {
                       return;
                   }
                   EcatNetwork ecatNetwork = ecatProj.GetEcatNetwork();
                   if (ecatNetwork == null)
                   {
                       return;
                   }
                   EcatMaster ecatMaster = ecatNetwork.GetMaster();
                   if (ecatMaster != null)
                   {
                       ecatMaster.AttachNic(NicManager.GetNicInfo(emf_ComboBox_NicList.SelectedIndex));

                       SelectNic_UiUpdate();
                   }
               }
               else
               {
                   // With zero adapters the combo box stays empty and only a not-found line is
                   // logged.
                   tempShowInfo = "  " + LanguageManager.GetUIText("emf_NICNotFound");
                   ScanNic_Show(tempShowInfo);
               }
           }
           catch (Exception ex)
           {
               // Any exception during the scan is logged into the message list as a timestamped
               // failure line, the exception message and a blank separator, rather than
               // propagating.
               string tempMessage = DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_ScanNicFailed");
               ScanNic_Show(tempMessage);
               tempMessage = "  " + ex.Message;
               ScanNic_Show(tempMessage);
               tempMessage = "";
               ScanNic_Show(tempMessage);
           }
       }
       //扫描网卡信息显示
       private void ScanNic_Show(string message)
       {
           // Selecting the newest entry keeps the list scrolled to the latest message.
           emf_ListBox_NicInfo.Items.Add(message);
           emf_ListBox_NicInfo.SelectedIndex = emf_ListBox_NicInfo.Items.Count - 1;
       }

       private void comboBox_NicList_SelectionChangeCommitted(object sender, EventArgs e)
       {
           // While a worker is running, the user's new choice is reverted to the index saved when
           // the drop-down opened.
           if (IsWorkRunning(LanguageManager.GetUIText("emf_ReplaceNIC")))
           {
               emf_ComboBox_NicList.SelectedIndex = selectItemIndex;

               return;
           }

           theSelectedNicInfo = null;
           if (emf_ComboBox_NicList.SelectedItem == null || theNicInfoItems.Count == 0)
           {
               return;
           }

           //网卡显示名称形式为：1：网卡描述，为了分割获取网卡描述
           string tempNicText = emf_ComboBox_NicList.SelectedItem.ToString();
           // Takes the text after the last full-width colon: "3：D" yields "D". An empty result, as
           // for an entry ending in the colon, stops the handler.
           string tempDes =
               tempNicText.Substring(tempNicText.LastIndexOf("：") + 1, tempNicText.Length - tempNicText.LastIndexOf("：") - 1);
           if (string.IsNullOrEmpty(tempDes))
           {
               return;
           }
           NicInfo tempNicInfo = null;
           int tempCount = theNicInfoItems.Count;
           // Matches by description against the scanned copies; if two adapters share a
           // description the first one in scan order wins.
           for (int i = 0; i < tempCount; i++)
           {
               tempNicInfo = theNicInfoItems[i];
               if (tempDes.Equals(tempNicInfo.Description))
               {
                   theSelectedNicInfo = tempNicInfo;
                   break;
               }
           }
           
           if (theSelectedNicInfo == null)
           {
               return;
           }
           EcatNetworkProject ecatProj = ProjectManager.GetEcatNetworkProject();
           if (ecatProj == null)
           {
               return;
           }

           EcatNetwork ecatNetwork = ecatProj.GetEcatNetwork();
           if (ecatNetwork == null)
           {
               return;
           }
           EcatMaster ecatMaster = ecatNetwork.GetMaster();
           if (ecatMaster == null)
           {
               return;
           }

           //判断连接
           if ((emf_ComboBox_NicList.SelectedIndex) != selectItemIndex && ecatMaster.IsEcMasterConnect == true)
           {
               WorkManager.DisConnectAllCommWorker();
               System.Threading.Thread.Sleep(50);
           }
           // Attaching happens even when the index did not change, and the selection is then
           // logged.
           ecatMaster.AttachNic(theSelectedNicInfo);
           SelectNic_UiUpdate();
       }


       #endregion
       /// <summary>
       /// Logs the committed adapter with a timestamp followed by a blank separator line; nothing
       /// is logged when the combo box has no selection.
       /// </summary>
       private void SelectNic_UiUpdate()
       {
        
            if (emf_ComboBox_NicList.SelectedItem != null)
           {
               emf_ListBox_NicInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_SelectedNIC") + emf_ComboBox_NicList.SelectedItem.ToString());
               emf_ListBox_NicInfo.Items.Add("");
           }
          
       }
       /// <summary>
       /// Records the selection before the user picks a new entry; with an empty list the previous
       /// saved index is left as is.
       /// </summary>
       private void ecMasterForm_ComboBox_NicList_DropDown(object sender, EventArgs e)
       {
           if (emf_ComboBox_NicList.Items.Count == 0)
           {
               return;
           }
           selectItemIndex = emf_ComboBox_NicList.SelectedIndex;
       }
       /// <summary>
       /// Owner-draw for the message list. Index checks skip out-of-range and negative indexes,
       /// which can occur while the list is being cleared.
       /// </summary>
       private void ecMasterForm_ListBox_NicInfo_DrawItem(object sender, DrawItemEventArgs e)
       {
           if (emf_ListBox_NicInfo.Items.Count > 0 && emf_ListBox_NicInfo.Items.Count > e.Index)
           {
               if (e.Index < 0)
               {
                   return;
               }
               string tempString = emf_ListBox_NicInfo.Items[e.Index].ToString();
               Color tempColor = Color.Black;
               // Lines containing success words are drawn green and failure words red; the red
               // check comes second, so a line containing both ends up red, and everything else is
               // black.
               if (tempString.Contains("成功") || tempString.Contains("success") || tempString.Contains("Success"))
               {
                   tempColor = Color.Green;
               }
               if (tempString.Contains("失败") || tempString.Contains("fail") || tempString.Contains("Fail"))
               {
                   tempColor = Color.Red;
               }
               e.Graphics.DrawString(tempString, e.Font, new SolidBrush(tempColor), e.Bounds);
           }
       }
       //清除listbox中的消息
       private void ecMasterForm_ListBox_NicInfo_MouseUp(object sender, MouseEventArgs e)
       {
           // A fresh context menu is built on each right-click; its single item clears the message
           // list through the ItemClicked handler.
           if (e.Button == MouseButtons.Right)
           {
               Sunny.UI.UIContextMenuStrip MasterConfig_ContextMenuStrip = new Sunny.UI.UIContextMenuStrip();
               MasterConfig_ContextMenuStrip.BackColor = (Color.FromArgb(235, 243, 255));
               MasterConfig_ContextMenuStrip.Font = new Font("微软雅黑", 9.75F);
               MasterConfig_ContextMenuStrip.RenderMode = ToolStripRenderMode.Professional;
               MasterConfig_ContextMenuStrip.ShowImageMargin = false;
               MasterConfig_ContextMenuStrip.ItemClicked += MasterConfig_ContextMenuStrip_ItemClicked;

               ToolStripMenuItem c_ToolSMI_Clear = new ToolStripMenuItem();
               c_ToolSMI_Clear.Text = LanguageManager.GetUIText("emf_ClearMessage");
               MasterConfig_ContextMenuStrip.Items.Add(c_ToolSMI_Clear);

               MasterConfig_ContextMenuStrip.Show(Control.MousePosition);
           }

       }

       /// <summary>
       ///主站配置界面，清除消息菜单点击事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void MasterConfig_ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
       {
           // Any item in the menu clears the whole adapter message list; the menu holds only the
           // clear entry.
           emf_ListBox_NicInfo.Items.Clear();
       }

       #region 拖动panel调整主站界面的大小
       /// <summary>
       /// Sets the static drag flag when the drag line is pressed; MouseMove and MouseUp update it
       /// afterwards.
       /// </summary>
       private void DragLine_MasterConfig_MouseDown(object sender, MouseEventArgs e)
       {
           move = true;
       }

       private void DragLine_MasterConfig_MouseMove(object sender, MouseEventArgs e)
       {
           // The flag is reassigned on every move to whether the left button is held, so resizing
           // runs only during a left-button drag. e.Y is relative to the drag line, so dragging up
           // gives a negative value that grows the bottom panel: with a 600 px tab, a 200 px
           // bottom panel and e.Y of -30, the bottom becomes 230, the top 370, and the bottom
           // panel moves to y = 370.
           if (move = e.Button == MouseButtons.Left)
           {
               emf_Panel_MasterConfigBottom.Height -= e.Y;
               emf_Panel_MasterConfigTop.Height = emf_TabPage_MasterConfig.ClientRectangle.Height - emf_Panel_MasterConfigBottom.Height;
               emf_Panel_MasterConfigBottom.Location = new Point(emf_Panel_MasterConfigTop.Location.X, emf_Panel_MasterConfigTop.Height);
           }

       }

       /// <summary>
       /// Releasing the mouse clears the drag flag.
       /// </summary>
       private void DragLine_MasterConfig_MouseUp(object sender, MouseEventArgs e)
       {
           move = false;
       }
       #endregion

       #region  从站管理界面

       #region  扫描添加删除从站

       /// <summary>
       /// 扫描从站按钮click事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void button_ScanSlave_Click(object sender, EventArgs e)
       {
           // Slave scanning is started through ScanSlave_Start; the click handler adds no checks
           // of its own.
           ScanSlave_Start();
       }

       /// <summary>
       /// 添加按钮click 事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void button_AddSlave_Click(object sender, EventArgs e)
       {
           // Adding, deleting and modifying slaves are done by the AddSlave, DeleteSlave and
           // ModifySlaveModel routines; these handlers only forward the click.
           AddSlave();
       }

       /// <summary>
       /// 删除从站按钮click事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void button_DeleteSlave_Click(object sender, EventArgs e)
       {
           DeleteSlave();
       }

       #endregion

       /// <summary>
       /// 修改从站型号按钮click事件
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void button_ModifySlave_Click(object sender, EventArgs e)
       {
           ModifySlaveModel();
       }

       /// <summary>
       /// 拷贝从站配置
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
       private void emf_Button_CopySlave_Click(object sender, EventArgs e)
       {
           // Copying a slave's configuration is handed to CopySlave.
           CopySlave();

       }

       #endregion

        /// <summary>
        /// Reordering is handed to MoveUpSlave and MoveDownSlave; the handlers pass no row or
        /// index, so those routines work from the current grid state.
        /// </summary>
        private void button_MoveUpSlave_Click(object sender, EventArgs e)
        {
            MoveUpSlave();
        }

        private void button_MoveDownSlave_Click(object sender, EventArgs e)
        {
            MoveDownSlave();
        }
    }
}
