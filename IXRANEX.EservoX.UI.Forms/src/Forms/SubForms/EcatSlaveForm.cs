/*
 * Shows one Ecat slave's parameters in a tabbed form: a parameter-setting page, a comparison page
 * and a drive-information page, with a message list below a draggable divider. LoadEcatSlave
 * stores the slave, restores the tab page last used for it, and attaches a parameter tab control
 * and a message list box. Both controls come from the UI manager by slave name and are created
 * only the first time, so they outlive a switch to another slave; this form only re-parents them.
 * Tab pages and grids are built from the drive's parameter groups, and each grid is registered in
 * theGridDict so a double-clicked message can find its parameter row. Closing the form asks the UI
 * manager to release every slave resource.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.UI.Style;
using Sunny.UI;
using IXRANEX.Language;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;
using System.ComponentModel;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatSlaveForm : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares one drag flag. MouseDown sets it and
        /// MouseUp clears it, but MouseMove overwrites it from the pressed button, so resizing only
        /// follows the left button.
        /// </summary>
        private static bool move = false;
        /// <summary>
        /// The slave on display; null until LoadEcatSlave runs, and most handlers return early
        /// while it is null.
        /// </summary>
        private EcatSlave theEcatSlave = null;
        /// <summary>
        /// Copied from LoadEcatSlave's second argument and used only to show or hide the
        /// custom-parameters button.
        /// </summary>
        private bool enableCustom = false;

        //组界面集合,用于管理组界面
        UITabControl tabControl_Parameters = null;
        /// <summary>
        /// Owned by the UI manager per slave, not by the designer; its handlers are attached only
        /// when the UI manager first creates it.
        /// </summary>
        ListBox listBox_Message = null;

        private EcatSlave theModifyEcatSlave = null;
        private DriveParamData theSelectedParam = null;

        private UserCustomParameterForm customForm = null;

        private EcMasterReadDrvParametersWorker theEcMasterReadParametersWorker = null;
        private EcMasterSearchSlaveAndReadParamWorker theEcSearchSlaveAndReadParamWorker = null;
        private bool theWriteParameters = false;
        /// <summary>
        /// Key is the slave name joined directly to the group name with no separator, so slave "S1"
        /// with group "P0" gives "S1P0". LoadDataGridView adds entries, LoadDriveParameters clears
        /// them on a slave switch, and the double-click handler reads them.
        /// </summary>
        private Dictionary<string, UIDataGridView> theGridDict = new Dictionary<string, UIDataGridView>();
        private EcatSalveMessageForm messageForm = null;
        private EcMasterWriteDrvParametersWorker theEcMasterWriteParametersWorker = null;
        private EcMasterSearchSlaveAndWriteParamWorker theEcMasterSearchSlaveAndWriteParamWorker = null;
        private int selectIndex = 0;
        private object clickButton = null;
        private EcMasterCompareParametersWorker theEcMasterCompareParametersWorker = null;


        private EcMasterSearchSlaveAndCompareParamWorker theEcMasterSearchSlaveAndCompareParamWorker = null;
        private EcMasterReadDriveIdDataWorker theEcMasterReadDriveIdDataWorker = null;
        private EcMasterSearchAndReadDrvIdDataWorker theEcMasterSearchSlaveAndReadDrvIdDataWorker = null;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls; Initialize styles the compare grid and localizes the visible
        /// texts after they exist.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.Panel esf_Panel_Bottom;
        private Sunny.UI.UITabControl esf_Tabcontrol_Main;
        private System.Windows.Forms.TabPage esf_Page_SetPar;
        public System.Windows.Forms.Panel esf_Panel_SetParMain;
        private System.Windows.Forms.Panel esf_Panel_SetParBottom;
        private System.Windows.Forms.Panel esf_Panel_SetParCenter;
        private System.Windows.Forms.Panel esf_Panel_SetParParameters;
        private System.Windows.Forms.Panel esf_Panel_SetParTop;
        private System.Windows.Forms.Panel esf_line_SetRight;
        private System.Windows.Forms.Panel esf_line_SetLeft;
        private System.Windows.Forms.Panel esf_line_SetTop;
        private System.Windows.Forms.TabPage esf_Page_ComparePar;
        private System.Windows.Forms.Panel esf_Panel_CompareMain;
        private System.Windows.Forms.Panel esf_Panel_CompareCenter;
        private System.Windows.Forms.Panel esf_Panel_CompareParameters;
        private Sunny.UI.UIDataGridView esf_Dgv_Compare;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_PnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_ParName;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_NowValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_SetValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_DefauValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_MinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_MaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn esf_CL_EffectiveTime;
        private System.Windows.Forms.Panel esf_Panel_CompareTop;
        private System.Windows.Forms.Panel esf_line_CompareTop;
        private System.Windows.Forms.Panel esf_line_CompareRight;
        private System.Windows.Forms.Panel esf_line_CompareLeft;
        private System.Windows.Forms.TabPage esf_Page_DriveInfo;
        private System.Windows.Forms.Panel esf_Panel_InfoMain;
        private System.Windows.Forms.Panel esf_Panel_InfoCenter;
        private System.Windows.Forms.Panel esf_Panel_InfoSlaveInfo;
        private System.Windows.Forms.ListBox esf_ListBox_InfoDriveInfo;
        private System.Windows.Forms.Panel esf_Panel_InfoTop;
        private System.Windows.Forms.Panel esf_line_InfoRight;
        private System.Windows.Forms.Panel esf_line_InfoLeft;
        private System.Windows.Forms.Panel esf_line_InfoTop;
        private System.Windows.Forms.Panel esf_Panel_ListBox;
        /// <summary>
        /// Thin strip between the tab control and the bottom panel; its mouse events drive the
        /// height change of esf_Panel_Bottom.
        /// </summary>
        private TransparentPanel esf_DragLine;
        private System.Windows.Forms.Panel esf_line_PanelLeft;
        private System.Windows.Forms.Panel esf_line_PanelRight;
        private System.Windows.Forms.Panel esf_line_PanelBottom;
        private Sunny.UI.UIButton esf_Button_CustomParameters;
        private Sunny.UI.UIButton esf_Button_ExportParameters;
        private Sunny.UI.UIButton esf_Button_ImportParameters;
        private Sunny.UI.UIButton esf_Button_WriteParameters;
        private Sunny.UI.UIButton esf_Button_ReadParameters;
        private Sunny.UI.UIButton esf_Button_NowToDefault;
        private Sunny.UI.UIButton esf_Button_NowToSet;
        private Sunny.UI.UIButton esf_Button_ReadDrvInfo;
        private System.Windows.Forms.CheckBox esf_CheckBox_ReadNow;

        /// <summary>
        /// InitializeComponent has to run first, because Initialize writes styles and texts into
        /// the designer controls it creates.
        /// </summary>
        public EcatSlaveForm()
        {
            this.InitializeComponent();//初始化界面控件

            this.Initialize();
        }



        /// <summary>
        /// Gives the UI manager the chance to free all per-slave controls and data; nothing is
        /// released if no UI manager is registered.
        /// </summary>
        private void EcatSlaveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var uiManager = UIService.GetUiManager();
            if (uiManager != null)
            {
                uiManager.CloseEcatSlaveAllSource();
            }
        }

        private void EcatSlaveForm_Resize(object sender, EventArgs e)
        {
            this.Esf_PanelBottomResize();
        }

        /// <summary>
        /// Styles the comparison grid, then loads the localized texts for the tab pages, buttons,
        /// columns and checkbox.
        /// </summary>
        private void Initialize()
        {
            this.InitComparePageDataGridStyle();
            this.LoadLanguage();
        }

        /// <summary>
        /// Returns the form at the top of the parent chain; it is null when this form is not hosted
        /// in a Form, for example when it is not parented yet.
        /// </summary>
        private Form GetTopForm()
        {
            Form form = this.TopLevelControl as Form;
            if (form == null)
            {
                return null;
            }
            return form;
        }

        /// <summary>
        /// Flags the network project as changed; does nothing when no project is loaded.
        /// </summary>
        private void ProjHasBeenChanged()
        {
            var proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
            {
                return;
            }
            proj.HasBeenChanged = true;
        }

        /// <summary>
        /// Each text is looked up by its exact key; the checkbox key uses a lowercase prefix, so
        /// the resource must hold that spelling.
        /// </summary>
        private void LoadLanguage()
        {
            esf_Page_SetPar.Text = LanguageManager.GetUIText("ESF_TabPage_SetPar");
            esf_Button_CustomParameters.Text = LanguageManager.GetUIText("ESF_Button_CustomParameters");
            esf_Button_ExportParameters.Text = LanguageManager.GetUIText("ESF_Button_ExportParameters");
            esf_Button_ImportParameters.Text = LanguageManager.GetUIText("ESF_Button_ImportParameters");
            esf_Button_WriteParameters.Text = LanguageManager.GetUIText("ESF_Button_WriteParameters");
            esf_Button_ReadParameters.Text = LanguageManager.GetUIText("ESF_Button_ReadParameters");

            esf_Page_ComparePar.Text = LanguageManager.GetUIText("ESF_TabPage_ComparePar");
            esf_CL_PnNumber.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_PnNumber");
            esf_CL_ParName.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_ParName");
            esf_CL_NowValue.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_NowValue");
            esf_CL_SetValue.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_SetValue");
            esf_CL_DefauValue.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_DefauValue");
            esf_CL_MinValue.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_MinValue");
            esf_CL_MaxValue.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_MaxValue");
            esf_CL_Unit.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_Unit");
            esf_CL_EffectiveTime.HeaderText = LanguageManager.GetUIText("ESF_Cloumn_EffectiveTime");
            esf_Button_NowToSet.Text = LanguageManager.GetUIText("ESF_Button_NowToSet");
            esf_Button_NowToDefault.Text = LanguageManager.GetUIText("ESF_Button_NowToDefault");
            esf_CheckBox_ReadNow.Text = LanguageManager.GetUIText("esf_CheckBox_ReadNow");

            esf_Page_DriveInfo.Text = LanguageManager.GetUIText("ESF_TabPage_DriveInfo");
            esf_Button_ReadDrvInfo.Text = LanguageManager.GetUIText("ESF_Button_ReadDrvInfo");
        }

        /// <summary>
        /// Stores the chosen page index under the slave name so the same page reopens when this
        /// slave is loaded again, then refreshes that page's contents.
        /// </summary>
        private void esf_Tabcontrol_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            var uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }
            if (theEcatSlave != null)
            {
                uiManager.SetSelectedPage(theEcatSlave.Name, esf_Tabcontrol_Main.SelectedIndex);
            }
            this.ShowSelectedPageInfo();
        }

        /// <summary>
        /// Only pages 1 and 2 are rebuilt on every selection; page 0 keeps whatever LoadEcatSlave
        /// built. The indexes depend on the page order in esf_Tabcontrol_Main.
        /// </summary>
        private void ShowSelectedPageInfo()
        {
            //参数对比
            if (esf_Tabcontrol_Main.SelectedIndex == 1)
            {
                this.InitCheckBoxStatus();
                this.InitComparePageDgvRows();
            }
            //驱动信息
            else if (esf_Tabcontrol_Main.SelectedIndex == 2)
            {
                this.InitInfoPage();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Windows WS_EX_COMPOSITED extended style, which double-buffers
                // the painting of the form and its children and cuts flicker while the divider is
                // dragged.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        //拖拽使高度改变
        private void DragLine_SlaveForm_MouseDown(object sender, MouseEventArgs e)
        {
            move = true;
        }

        /// <summary>
        /// e.Y is measured from the drag line, so dragging upward gives a negative value and the
        /// bottom panel grows by that amount: e.Y = -20 makes it 20 pixels taller and the tab
        /// control 20 pixels shorter.
        /// </summary>
        private void DragLine_SlaveForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (move = e.Button == MouseButtons.Left)
            {
                // Before the panel grows its maximum becomes the form height minus 200, and before
                // it shrinks its minimum becomes 100, so the height assignment below is clamped
                // between the two.
                if (e.Y < 0)
                {
                    esf_Panel_Bottom.MaximumSize = new Size(0, this.Height - 200);
                }
                else
                {
                    esf_Panel_Bottom.MinimumSize = new System.Drawing.Size(0, 100);
                }
                esf_Panel_Bottom.Height -= e.Y;
                // The tab control takes whatever client height the bottom panel leaves, so the two
                // always fill the form together.
                esf_Tabcontrol_Main.Height = this.ClientRectangle.Height - esf_Panel_Bottom.Height;
                this.Refresh();
            }
        }

        private void DragLine_SlaveForm_MouseUp(object sender, MouseEventArgs e)
        {
            move = false;
        }

        /// <summary>
        /// Called on every resize to keep at least 200 pixels of form height outside the bottom
        /// panel; for a form 700 high the panel is cut to 500 at most.
        /// </summary>
        private void Esf_PanelBottomResize()
        {
            // A minimized window reports a reduced size, so the cap is skipped then, checked on
            // the top-level form when hosted and on this form otherwise; this keeps the panel
            // height for when the window is restored.
            Form form = this.GetTopForm();
            if (form == null)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
            }
            else
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
            }
            if ((esf_Panel_Bottom.Height >= this.Height - 200))
            {
                esf_Panel_Bottom.Height = this.Height - 200;
            }
        }

        //展示日志信息
        private void ecSlaveForm_ListBox_DataInfo_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (listBox_Message == null)
            {
                return;
            }
            if (listBox_Message.Items.Count > 0 && listBox_Message.Items.Count > e.Index)
            {
                // DrawItem can be raised with index -1, for example for an empty list, and there
                // is no item to draw then.
                if (e.Index < 0)
                {
                    return;
                }
                Color color = System.Drawing.Color.Black;
                string countstr = listBox_Message.Items[e.Index].ToString();
                if (countstr.Contains("成功") || countstr.Contains("success") || countstr.Contains("Success"))
                {
                    color = System.Drawing.Color.Green;
                }
                // Checked after the success words, so a message containing both kinds of word is
                // drawn red.
                if (countstr.Contains("失败") || countstr.Contains("fail") || countstr.Contains("Fail"))
                {
                    color = System.Drawing.Color.Red;
                }
                e.Graphics.DrawString(countstr, e.Font, new SolidBrush(color), e.Bounds);
            }
        }

        //右键菜单-清空消息 
        private void ecSlaveForm_ListBox_DataInfo_MouseUp(object sender, MouseEventArgs e)
        {
            if (listBox_Message == null)
            {
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var menu = new UIContextMenuStrip()
                {
                    BackColor = System.Drawing.Color.FromArgb(235, 243, 255),
                    Font = new System.Drawing.Font("微软雅黑", 9.75f),
                    RenderMode = ToolStripRenderMode.Professional,
                    ShowImageMargin = false
                };
                menu.ItemClicked += ContextMenuStrip_ItemClicked;
                menu.Items.Add(LanguageManager.GetUIText("esf_ClearMessage"));
                menu.Show(listBox_Message, new System.Drawing.Point(e.X, e.Y));
            }
        }

        /// <summary>
        /// The menu has a single item, so any click on it clears every message in the list.
        /// </summary>
        private void ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (listBox_Message == null)
            {
                return;
            }
            listBox_Message.Items.Clear();
        }

        //双击列表定位驱动器参数 
        private void ecSlaveForm_ListBox_DataInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBox_Message == null)
            {
                return;
            }
            if (tabControl_Parameters == null)
            {
                return;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ListBoxItem selectItem = listBox_Message.SelectedItem as ListBoxItem;
                if (selectItem == null)
                {
                    return;
                }
                string groupName = selectItem.groupName;
                ushort theaddr = selectItem.pnAddr;

                // If no page matches the group name the selected tab is left as it is, and the
                // lookup below searches the grid of the current tab.
                foreach (TabPage each in tabControl_Parameters.TabPages)
                {
                    if (each.Name == groupName)
                    {
                        tabControl_Parameters.SelectedTab = each;
                        break;
                    }
                }

                // Same key format as theGridDict uses, slave name plus tab page name, so the page
                // name has to equal the group name used when the grid was registered.
                string key = theEcatSlave.Name + tabControl_Parameters.SelectedTab.Name;
                UIDataGridView grid = null;
                if (theGridDict.ContainsKey(key))
                {
                    grid = theGridDict[key];
                }
                if (grid == null)
                {
                    return;
                }
                // Rows without a PnInfo tag are skipped; the first row with a matching address is
                // selected.
                foreach (DataGridViewRow dr in grid.Rows)
                {
                    if (dr.Tag != null)
                    {
                        var pninfo = dr.Tag as ProductInfo.Drive.PnInfo;

                        if (pninfo != null && pninfo.Address == theaddr)
                        {
                            grid.ClearSelection();
                            grid.SelectedIndex = dr.Index;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Warns in two ways: repeating the work type that is already running gives a do-not-repeat
        /// text, and any other type gives a text naming the running work and the refused one. Keys
        /// are built by appending "ing" to the work type, so each type needs both keys in the
        /// language resource.
        /// </summary>
        private void ShowWorkerMessage(string theWorkType)
        {
            if (WorkManager.theRunningWorktype == theWorkType)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText(theWorkType + "ing") + LanguageManager.GetUIText("emf_DonotRepeat"), 1500);
            }
            else
            {
                MessageTip.ShowWarning(this, @LanguageManager.GetUIText(WorkManager.theRunningWorktype + "ing") + LanguageManager.GetUIText(theWorkType) + @LanguageManager.GetUIText("OperationCannot"), 1500);
            }
        }

        /// <summary>
        /// Reports whether the shared communication worker is busy. The warning appears only when a
        /// message is given, and that message is inserted as is, not looked up as a key.
        /// </summary>
        private bool IsWorkRunning(string message = null)
        {
            if (WorkManager.commWorker != null && WorkManager.commWorker.IsRunning)
            {
                if (message != null)
                {
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText(WorkManager.theRunningWorktype + "ing") + message + LanguageManager.GetUIText("OperationCannot"), 1500);
                }
                return true;
            }
            return false;
        }

        //加载新走马从站 
        public void LoadEcatSlave(EcatSlave ecatSlave, bool enable)
        {
            theEcatSlave = ecatSlave;

            enableCustom = enable;

            esf_Button_CustomParameters.Visible = enableCustom;

            InitSelectedPage();

            InitializeControls();

            LoadDriveParameters(ecatSlave);
        }

        public void ShowDriveParameters()
        {
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged only when the index changes; the
        /// explicit ShowSelectedPageInfo call refreshes the page when the saved index equals the
        /// current one, so the page may be refreshed twice when it does change.
        /// </summary>
        private void InitSelectedPage()
        {
            var uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }
            if (theEcatSlave != null)
            {
                esf_Tabcontrol_Main.SelectedIndex = uiManager.GetSelectedPage(theEcatSlave.Name);
                this.ShowSelectedPageInfo();
            }
            else
            {
                esf_Tabcontrol_Main.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Fetches the slave's tab control and message list from the UI manager, or creates them
        /// when they do not exist yet. Event handlers are attached only on creation, so a reused
        /// control is never subscribed twice.
        /// </summary>
        public void InitializeControls()
        {
            if (theEcatSlave == null)
            {
                return;
            }
            //获取UIManager
            var uiManager = UIService.GetUiManager();

            if (uiManager == null)
            {
                return;
            }

            tabControl_Parameters = uiManager.GetEcatSlaveTabControl(theEcatSlave.Name);
            if (tabControl_Parameters == null)
            {
                tabControl_Parameters = uiManager.CreateEcatSlaveTabControl(theEcatSlave.Name);
                tabControl_Parameters.Dock = DockStyle.Fill;
                tabControl_Parameters.SelectedIndexChanged += new System.EventHandler(tabControl_Parameters_SelectedIndexChanged);
            }
            // Controls.Clear detaches the previous slave's control without disposing it, so the UI
            // manager can hand it out again later; the swap is skipped when the right control is
            // already attached.
            if (!esf_Panel_SetParParameters.Controls.Contains(tabControl_Parameters))
            {
                this.SuspendLayout();
                esf_Panel_SetParParameters.Controls.Clear();
                esf_Panel_SetParParameters.Controls.Add(tabControl_Parameters);
                this.ResumeLayout(false);
            }

            listBox_Message = uiManager.GetEcatSlaveListBox(theEcatSlave.Name);
            if (listBox_Message == null)
            {
                listBox_Message = uiManager.CreateEcatSlaveListBox(theEcatSlave.Name);
                listBox_Message.Dock = DockStyle.Fill;
                listBox_Message.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ecSlaveForm_ListBox_DataInfo_DrawItem);
                listBox_Message.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ecSlaveForm_ListBox_DataInfo_MouseUp);
                listBox_Message.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ecSlaveForm_ListBox_DataInfo_MouseDoubleClick);
            }

            if (!esf_Panel_ListBox.Controls.Contains(listBox_Message))
            {
                this.SuspendLayout();
                esf_Panel_ListBox.Controls.Clear();
                esf_Panel_ListBox.Controls.Add(listBox_Message);
                this.ResumeLayout(false);
            }
        }

        //初始化tabcontrol数据
        private void LoadDriveParameters(EcatSlave ecatSlave)
        {
            if (ecatSlave == null)
            {
                return;
            }
            var ecatSlaveDrv = ecatSlave as EcatSlaveDrive;
            if (ecatSlaveDrv == null)
            {
                return;
            }
            var slaveDrv = ecatSlaveDrv.GetDrive();
            if (slaveDrv == null)
            {
                return;
            }

            var driveData = slaveDrv.GetDriveData();
            if (driveData == null)
            {
                return;
            }

            var drvInfo = slaveDrv.GetDriveInfo();
            if (drvInfo == null)
            {
                return;
            }

            var drvFt = drvInfo.DrvFeature;
            if (drvFt == null)
            {
                return;
            }

            if (!drvFt.ParamEditorEnabled)
            {
                return;
            }


            var paramGroups = drvFt.ParamEditorCfg;
            if (paramGroups == null)
            {
                return;
            }

            if (tabControl_Parameters == null)
            {
                return;
            }
            //从站切换,重新初始化字典
            this.ClearTheGridDict();
            ProductInfo.Drive.Feature.ParameterGroup paramGroup = null;
            var groupcout = paramGroups.GetParamGroupCount();

            // Pages are created in group index order and null groups are skipped; the user custom
            // group, when supported, becomes the last page.
            for (int i = 0; i < groupcout; i++)
            {
                paramGroup = paramGroups.GetParamGroupByIndex(i);

                if (paramGroup != null)
                {
                    this.LoadTabPage(paramGroup.Name, paramGroup.Text);
                }
            }

            if (driveData.IsSupportCustomGroup)
            {
                var userGroup = driveData.UserCustomGroup;
                if (userGroup != null)
                {
                    this.LoadTabPage(userGroup.Name, userGroup.Text);
                }
            }
        }

        //创建tabpage
        private void LoadTabPage(string name, string text)
        {
            esf_Panel_SetParParameters.SuspendLayout();
            esf_Panel_SetParMain.SuspendLayout();
            tabControl_Parameters.SuspendLayout();
            this.SuspendLayout();

            TabPage isTabPage = null;
            //判断有没有tabpage,有就获取
            if ((bool)tabControl_Parameters.Tag)
            {
                // The loop does not stop at the first match, so with duplicate names the last page
                // wins; when no page matches, nothing is built and the four layouts are resumed
                // before returning.
                foreach (TabPage item in tabControl_Parameters.TabPages)
                {
                    if (item.Name == name)
                    {
                        isTabPage = item;
                    }
                }
                if (isTabPage == null)
                {
                    esf_Panel_SetParParameters.ResumeLayout(false);
                    esf_Panel_SetParMain.ResumeLayout(false);
                    tabControl_Parameters.ResumeLayout(false);
                    this.ResumeLayout(false);
                    return;
                }
            }
            else
            {
                isTabPage = new TabPage();
                tabControl_Parameters.Controls.Add(isTabPage);
                isTabPage.Name = name;
                isTabPage.Location = new System.Drawing.Point(4, 39);
                isTabPage.Padding = new Padding(3);
                isTabPage.Size = new System.Drawing.Size(805, 312);
                // The page shows the group name under "en-us" and the group text under "zh-cn";
                // any other language leaves the page title empty.
                if (LanguageManager.GetLanguage() == "en-us")
                {
                    isTabPage.Text = name;
                }
                else if (LanguageManager.GetLanguage() == "zh-cn")
                {
                    isTabPage.Text = text;
                }
                isTabPage.UseVisualStyleBackColor = true;
            }
            // All four containers are resumed with false, so no layout pass runs until a later
            // layout event.
            esf_Panel_SetParParameters.ResumeLayout(false);
            esf_Panel_SetParMain.ResumeLayout(false);
            tabControl_Parameters.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the parameter grid for one group on the given page, fills one row per Pn address
        /// in the group's range, and restores the scroll and selection position the UI manager
        /// saved for it.
        /// </summary>
        private void LoadDataGridView(ProductInfo.Drive.Feature.ParameterGroup paramGroup, ProductInfo.Drive.DriveInfo drvInfo, TabPage tabPage)
        {
            if (theEcatSlave == null)
            {
                return;
            }
            if (paramGroup == null)
            {
                return;
            }
            if (drvInfo == null)
            {
                return;
            }

            var pnMgr = drvInfo.PnInfoMgr;
            if (pnMgr == null)
            {
                return;
            }

            //创建Grid
            UIDataGridView uiDataGridView = this.CreateDriveParametersGrid();
            uiDataGridView.Name = paramGroup.Name;
            uiDataGridView.Tag = paramGroup;
            // The first grid registered under a key wins; a later grid with the same slave and
            // group key is still added to the page but not to the dictionary.
            if (!theGridDict.ContainsKey(theEcatSlave.Name + paramGroup.Name))
            {
                theGridDict.Add(theEcatSlave.Name + paramGroup.Name, uiDataGridView);
            }

            esf_Panel_SetParParameters.SuspendLayout();
            esf_Panel_SetParMain.SuspendLayout();
            tabControl_Parameters.SuspendLayout();
            this.SuspendLayout();

            tabPage.Controls.Add(uiDataGridView);

            esf_Panel_SetParParameters.ResumeLayout(false);
            esf_Panel_SetParMain.ResumeLayout(false);
            tabControl_Parameters.ResumeLayout(false);
            this.ResumeLayout(false);

            int rowcount = 0;
            // The range ends at start plus count minus one: start 100 with 50 parameters covers
            // addresses 100 to 149. The ushort cast wraps if the sum goes past 65535.
            ushort maxPnAddr = (ushort)(paramGroup.StartPnAddress + paramGroup.MaxPnCount - 1);
            ushort[] pnAddrList = pnMgr.GetPnAddressList(paramGroup.StartPnAddress, maxPnAddr);

            // A null address list leaves the grid with zero rows.
            if (pnAddrList != null)
            {
                rowcount = pnAddrList.Length;
            }

            //保存对应关系
            uiDataGridView.Tag = paramGroup;
            uiDataGridView.RowCount = rowcount;
            uiDataGridView.ClearSelection();

            //名称  单位 提示  
            var textmapNameTxt = pnMgr.ThePnNameInfo;
            var textmapUnitTxt = pnMgr.ThePnUnitInfo;
            var textmapNoteTxt = pnMgr.ThePnNoteInfo;

            ushort thePnAddr = 0;
            ProductInfo.Drive.PnInfo pnInfo = null;

            // Rows whose address has no PnInfo stay blank and untagged, so the double-click lookup
            // never matches them.
            for (int index = 0; index < rowcount; index++)
            {
                thePnAddr = pnAddrList[index];
                pnInfo = pnMgr.GetPnInfo(thePnAddr);
                if (pnInfo != null)
                {
                    //保存关系
                    uiDataGridView.Rows[index].Tag = pnInfo;
                    // Every listed parameter is marked disabled as its row is filled.
                    pnInfo.Enable = false;

                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_unid, index].Value = this.ParamObjIndexHexString(thePnAddr);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_index, index].Value = this.ParamObjSubIndexHexString(thePnAddr);
                    // PadLeft only widens the number, so address 5 becomes "Pn0005" while address
                    // 12345 stays "Pn12345".
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Num, index].Value = "Pn" + thePnAddr.ToString().PadLeft(4, '0');
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Name, index].Value = textmapNameTxt.Get(thePnAddr);
                    // The current and set values stay blank until parameters are read from the
                    // drive.
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Now, index].Value = "";
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Set, index].Value = "";
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Default, index].Value = this.ParamValueDecimalString(pnInfo.DefaultValue, pnInfo.DataType);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Min, index].Value = this.ParamValueDecimalString(pnInfo.MinValue, pnInfo.DataType);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Max, index].Value = this.ParamValueDecimalString(pnInfo.MaxValue, pnInfo.DataType);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Unit, index].Value = textmapUnitTxt.Get(thePnAddr);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Type, index].Value = this.ParamValueDataTypeText(pnInfo.DataType);
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Effect, index].Value = this.ParamValueEffectiveText(pnInfo.EffectiveTime);
                    // The P, S and T columns show the Resource._true image for a set flag and
                    // nothing otherwise.
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_P, index].Value = pnInfo.P ? Resource._true : null;
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_S, index].Value = pnInfo.S ? Resource._true : null;
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_T, index].Value = pnInfo.T ? Resource._true : null;
                    uiDataGridView[(int)DataGridViewControlColumn.ESF_CL_Pn_Note, index].Value = textmapNoteTxt.Get(thePnAddr);

                    //连接中不可写入
                    if (pnInfo.EffectiveTime == 3)
                    {
                        uiDataGridView.Rows[index].ReadOnly = true;
                    }
                }
            }

            var uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }
            // The saved indexes can point past the current row count, for example in an empty
            // grid, and the grid throws for an out-of-range row; the empty catch leaves the grid
            // at its default position then.
            try
            {
                var index = uiManager.GetScrollIndex(theEcatSlave.Name + uiDataGridView.Name);
                uiDataGridView.SelectedIndex = uiManager.GetSelectRowIndex(theEcatSlave.Name + uiDataGridView.Name);
                uiDataGridView.FirstDisplayedScrollingRowIndex = index;
            }
            catch
            {

            }
        }
    }
}
