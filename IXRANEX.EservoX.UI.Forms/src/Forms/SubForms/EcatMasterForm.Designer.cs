using System.Drawing;
using System.Windows.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatMasterForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// 三个页面：主站配置、从站管理、数据管理。每页下方是消息列表，上边缘的拖动条调整其高度
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Font font = new Font("微软雅黑", 9.75F);
            Color lineColor = Color.FromArgb(220, 220, 220);
            Color backColor = Color.FromArgb(248, 252, 254);
            this.emf_TabControl_Main = new Sunny.UI.UITabControl();
            this.emf_TabPage_MasterConfig = new TabPage();
            this.emf_TabPage_SlaveManager = new TabPage();
            this.emf_TabPage_DataManager = new TabPage();
            this.emf_Panel_MasterConfigMain = new Panel();
            this.emf_Panel_SlaveManageMain = new Panel();
            this.emf_Panel_DataManagerMain = new Panel();
            this.emf_Line_MasterConfigTop = new Panel();
            this.emf_Line_MasterConfigLeft = new Panel();
            this.emf_Line_MasterConfigBottom = new Panel();
            this.emf_Line_MasterConfigRight = new Panel();
            this.emf_line_SlaveManagerTop = new Panel();
            this.emf_Line_SlaveManagerLeft = new Panel();
            this.emf_Line_SlaveManagerBottom = new Panel();
            this.emf_Line_SlaveManagerRight = new Panel();
            this.emf_Line_DataManagerTop = new Panel();
            this.emf_Line_DataManagerLeft = new Panel();
            this.emf_Line_DataManagerBottom = new Panel();
            this.emf_Line_DataManagerRight = new Panel();
            this.emf_Panel_MasterConfigTop = new Panel();
            this.emf_Panel_MasterConfigBottom = new Panel();
            this.emf_Label_NowPortDes = new Label();
            this.emf_ComboBox_NicList = new Sunny.UI.UIComboboxEx();
            this.emf_Button_ScanNic = new Sunny.UI.UIButton();
            this.emf_Label_NicTip = new Label();
            this.emf_DragLine_MasterConfig = new TransparentPanel();
            this.emf_ListBox_NicInfo = new ListBox();
            this.emf_Panel_SlaveManagerCenter = new Panel();
            this.emf_Panel_SlaveManagerTop = new Panel();
            this.emf_Panel_SlaveManagerBottom = new Panel();
            this.emf_NavMenu_DeviceItems = new Sunny.UI.UITreeView();
            this.emf_Button_AddSlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_DeleteSlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_ModifySlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_CopySlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_MoveUpSlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_MoveDownSlave = new CCWin.SkinControl.SkinButton();
            this.emf_Button_ScanSlave = new Sunny.UI.UIButton();
            this.emf_Label_SearchTips = new Sunny.UI.UILabel();
            this.emf_Dgv_EcatSlaveItems = new Sunny.UI.UIDataGridView();
            this.emf_Cl_SlaveManagerIsEnable = new DataGridViewCheckBoxColumn();
            this.emf_Cl_SlaveManagerSlaveAlias = new DataGridViewTextBoxColumn();
            this.emf_Cl_SlaveManagerSlaveAddr = new DataGridViewTextBoxColumn();
            this.emf_Cl_SlaveManagerSlaveName = new DataGridViewTextBoxColumn();
            this.emf_Cl_SlaveManagerSlaveType = new DataGridViewTextBoxColumn();
            this.emf_Cl_SlaveManagerSlaveNote = new DataGridViewTextBoxColumn();
            this.emf_DragLine_SlaveManager = new TransparentPanel();
            this.emf_ListBox_SlaveInfo = new ListBox();
            this.emf_Panel_DataManagerCenter = new Panel();
            this.emf_Panel_DataManagerTop = new Panel();
            this.emf_Panel_DataManagerBottom = new Panel();
            this.emf_Button_ReadParameters = new Sunny.UI.UIButton();
            this.emf_Button_WriteParameters = new Sunny.UI.UIButton();
            this.emf_Button_Stop = new Sunny.UI.UIButton();
            this.emf_Button_ResetAllSlave = new Sunny.UI.UIButton();
            this.emf_Button_OneParamToMulSlave = new Sunny.UI.UIButton();
            this.emf_Button_CopyParameters = new Sunny.UI.UIButton();
            this.emf_Button_SlaveCompare = new Sunny.UI.UIButton();
            this.emf_Dgv_DataManager = new Sunny.UI.UIDataGridView();
            this.emf_Cl_DataManagerSlaveEnable = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerSlaveAlias = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerSlaveAddr = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerSlaveName = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerSlaveModel = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerRead = new DataGridViewCheckBoxColumn();
            this.emf_Cl_DataManagerReadStatus = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerWrite = new DataGridViewCheckBoxColumn();
            this.emf_Cl_DataManagerWriteStatus = new DataGridViewTextBoxColumn();
            this.emf_Cl_DataManagerNote = new DataGridViewTextBoxColumn();
            this.emf_DragLine_DataManager = new TransparentPanel();
            this.emf_ListBox_DataManagerInfo = new ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.emf_Dgv_EcatSlaveItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emf_Dgv_DataManager)).BeginInit();
            this.SuspendLayout();
            // 
            // 边框线
            // 
            Panel[] lines = {
                this.emf_Line_MasterConfigTop, this.emf_Line_MasterConfigLeft, this.emf_Line_MasterConfigBottom, this.emf_Line_MasterConfigRight,
                this.emf_line_SlaveManagerTop, this.emf_Line_SlaveManagerLeft, this.emf_Line_SlaveManagerBottom, this.emf_Line_SlaveManagerRight,
                this.emf_Line_DataManagerTop, this.emf_Line_DataManagerLeft, this.emf_Line_DataManagerBottom, this.emf_Line_DataManagerRight};
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i].BackColor = lineColor;
                lines[i].Dock = new DockStyle[] { DockStyle.Top, DockStyle.Left, DockStyle.Bottom, DockStyle.Right }[i % 4];
                lines[i].Size = new Size(1, 1);
            }
            // 
            // emf_TabControl_Main
            // 
            this.emf_TabControl_Main.Size = new Size(1000, 600);
            this.emf_TabControl_Main.Controls.Add(this.emf_TabPage_MasterConfig);
            this.emf_TabControl_Main.Controls.Add(this.emf_TabPage_SlaveManager);
            this.emf_TabControl_Main.Controls.Add(this.emf_TabPage_DataManager);
            this.emf_TabControl_Main.Dock = DockStyle.Fill;
            this.emf_TabControl_Main.Font = font;
            this.emf_TabControl_Main.ItemSize = new Size(150, 36);
            this.emf_TabControl_Main.Name = "emf_TabControl_Main";
            this.emf_TabControl_Main.SelectedIndex = 0;
            this.emf_TabControl_Main.SizeMode = TabSizeMode.Fixed;
            this.emf_TabControl_Main.TabIndex = 0;
            // 
            // emf_TabPage_MasterConfig
            // 
            this.emf_TabPage_MasterConfig.BackColor = backColor;
            this.emf_TabPage_MasterConfig.Controls.Add(this.emf_Panel_MasterConfigMain);
            this.emf_TabPage_MasterConfig.Controls.Add(this.emf_Line_MasterConfigTop);
            this.emf_TabPage_MasterConfig.Controls.Add(this.emf_Line_MasterConfigLeft);
            this.emf_TabPage_MasterConfig.Controls.Add(this.emf_Line_MasterConfigBottom);
            this.emf_TabPage_MasterConfig.Controls.Add(this.emf_Line_MasterConfigRight);
            this.emf_TabPage_MasterConfig.Name = "emf_TabPage_MasterConfig";
            // 
            // emf_Panel_MasterConfigMain
            // 
            this.emf_Panel_MasterConfigMain.Controls.Add(this.emf_Panel_MasterConfigBottom);
            this.emf_Panel_MasterConfigMain.Controls.Add(this.emf_Panel_MasterConfigTop);
            this.emf_Panel_MasterConfigMain.Dock = DockStyle.Fill;
            this.emf_Panel_MasterConfigMain.Name = "emf_Panel_MasterConfigMain";
            // 
            // emf_Panel_MasterConfigTop
            // 
            this.emf_Panel_MasterConfigTop.Controls.Add(this.emf_Label_NowPortDes);
            this.emf_Panel_MasterConfigTop.Controls.Add(this.emf_ComboBox_NicList);
            this.emf_Panel_MasterConfigTop.Controls.Add(this.emf_Button_ScanNic);
            this.emf_Panel_MasterConfigTop.Controls.Add(this.emf_Label_NicTip);
            this.emf_Panel_MasterConfigTop.Dock = DockStyle.Top;
            this.emf_Panel_MasterConfigTop.Name = "emf_Panel_MasterConfigTop";
            this.emf_Panel_MasterConfigTop.Size = new Size(1000, 130);
            // 
            // emf_Label_NowPortDes
            // 
            this.emf_Label_NowPortDes.AutoSize = true;
            this.emf_Label_NowPortDes.Location = new Point(20, 28);
            this.emf_Label_NowPortDes.Name = "emf_Label_NowPortDes";
            // 
            // emf_ComboBox_NicList
            // 
            this.emf_ComboBox_NicList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.emf_ComboBox_NicList.Location = new Point(200, 24);
            this.emf_ComboBox_NicList.Name = "emf_ComboBox_NicList";
            this.emf_ComboBox_NicList.Size = new Size(480, 28);
            this.emf_ComboBox_NicList.TabIndex = 0;
            this.emf_ComboBox_NicList.DropDown += new System.EventHandler(this.ecMasterForm_ComboBox_NicList_DropDown);
            this.emf_ComboBox_NicList.SelectionChangeCommitted += new System.EventHandler(this.comboBox_NicList_SelectionChangeCommitted);
            // 
            // emf_Button_ScanNic
            // 
            this.emf_Button_ScanNic.Location = new Point(700, 22);
            this.emf_Button_ScanNic.Name = "emf_Button_ScanNic";
            this.emf_Button_ScanNic.Size = new Size(120, 32);
            this.emf_Button_ScanNic.TabIndex = 1;
            this.emf_Button_ScanNic.Click += new System.EventHandler(this.button_ScanNic_Click);
            // 
            // emf_Label_NicTip
            // 
            this.emf_Label_NicTip.ForeColor = Color.Gray;
            this.emf_Label_NicTip.Location = new Point(20, 70);
            this.emf_Label_NicTip.Name = "emf_Label_NicTip";
            this.emf_Label_NicTip.Size = new Size(750, 45);
            // 
            // emf_Panel_MasterConfigBottom
            // 
            this.emf_Panel_MasterConfigBottom.Controls.Add(this.emf_ListBox_NicInfo);
            this.emf_Panel_MasterConfigBottom.Controls.Add(this.emf_DragLine_MasterConfig);
            this.emf_Panel_MasterConfigBottom.Dock = DockStyle.Fill;
            this.emf_Panel_MasterConfigBottom.Name = "emf_Panel_MasterConfigBottom";
            this.emf_Panel_MasterConfigBottom.Size = new Size(1000, 400);
            // 
            // emf_DragLine_MasterConfig
            // 
            this.emf_DragLine_MasterConfig.Cursor = Cursors.SizeNS;
            this.emf_DragLine_MasterConfig.Dock = DockStyle.Top;
            this.emf_DragLine_MasterConfig.Name = "emf_DragLine_MasterConfig";
            this.emf_DragLine_MasterConfig.Size = new Size(1000, 5);
            this.emf_DragLine_MasterConfig.MouseDown += new MouseEventHandler(this.DragLine_MasterConfig_MouseDown);
            this.emf_DragLine_MasterConfig.MouseMove += new MouseEventHandler(this.DragLine_MasterConfig_MouseMove);
            this.emf_DragLine_MasterConfig.MouseUp += new MouseEventHandler(this.DragLine_MasterConfig_MouseUp);
            // 
            // emf_ListBox_NicInfo
            // 
            this.emf_ListBox_NicInfo.BorderStyle = BorderStyle.None;
            this.emf_ListBox_NicInfo.Dock = DockStyle.Fill;
            this.emf_ListBox_NicInfo.DrawMode = DrawMode.OwnerDrawFixed;
            this.emf_ListBox_NicInfo.ItemHeight = 20;
            this.emf_ListBox_NicInfo.Name = "emf_ListBox_NicInfo";
            this.emf_ListBox_NicInfo.DrawItem += new DrawItemEventHandler(this.ecMasterForm_ListBox_NicInfo_DrawItem);
            this.emf_ListBox_NicInfo.MouseUp += new MouseEventHandler(this.ecMasterForm_ListBox_NicInfo_MouseUp);
            // 
            // emf_TabPage_SlaveManager
            // 
            this.emf_TabPage_SlaveManager.BackColor = backColor;
            this.emf_TabPage_SlaveManager.Controls.Add(this.emf_Panel_SlaveManageMain);
            this.emf_TabPage_SlaveManager.Controls.Add(this.emf_line_SlaveManagerTop);
            this.emf_TabPage_SlaveManager.Controls.Add(this.emf_Line_SlaveManagerLeft);
            this.emf_TabPage_SlaveManager.Controls.Add(this.emf_Line_SlaveManagerBottom);
            this.emf_TabPage_SlaveManager.Controls.Add(this.emf_Line_SlaveManagerRight);
            this.emf_TabPage_SlaveManager.Name = "emf_TabPage_SlaveManager";
            this.emf_TabPage_SlaveManager.Resize += new System.EventHandler(this.emf_TabPage_SlaveManager_Resize);
            // 
            // emf_Panel_SlaveManageMain
            // 
            this.emf_Panel_SlaveManageMain.Controls.Add(this.emf_Panel_SlaveManagerCenter);
            this.emf_Panel_SlaveManageMain.Controls.Add(this.emf_Panel_SlaveManagerBottom);
            this.emf_Panel_SlaveManageMain.Dock = DockStyle.Fill;
            this.emf_Panel_SlaveManageMain.Name = "emf_Panel_SlaveManageMain";
            // 
            // emf_Panel_SlaveManagerCenter
            // 
            this.emf_Panel_SlaveManagerCenter.Controls.Add(this.emf_Dgv_EcatSlaveItems);
            this.emf_Panel_SlaveManagerCenter.Controls.Add(this.emf_Panel_SlaveManagerTop);
            this.emf_Panel_SlaveManagerCenter.Controls.Add(this.emf_NavMenu_DeviceItems);
            this.emf_Panel_SlaveManagerCenter.Dock = DockStyle.Fill;
            this.emf_Panel_SlaveManagerCenter.Name = "emf_Panel_SlaveManagerCenter";
            // 
            // emf_NavMenu_DeviceItems
            // 
            this.emf_NavMenu_DeviceItems.BorderStyle = BorderStyle.None;
            this.emf_NavMenu_DeviceItems.Dock = DockStyle.Left;
            this.emf_NavMenu_DeviceItems.Font = font;
            this.emf_NavMenu_DeviceItems.Name = "emf_NavMenu_DeviceItems";
            this.emf_NavMenu_DeviceItems.Size = new Size(220, 400);
            this.emf_NavMenu_DeviceItems.AfterSelect += new TreeViewEventHandler(this.navMenu_DeviceItems_AfterSelect);
            this.emf_NavMenu_DeviceItems.MouseDown += new MouseEventHandler(this.emf_NavMenu_DeviceItems_MouseDown);
            this.emf_NavMenu_DeviceItems.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.navMenu_DeviceItems_NodeMouseClick);
            this.emf_NavMenu_DeviceItems.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.emf_NavMenu_DeviceItems_NodeMouseDoubleClick);
            // 
            // emf_Panel_SlaveManagerTop
            // 
            Control[] slaveButtons = {
                this.emf_Button_AddSlave, this.emf_Button_DeleteSlave, this.emf_Button_ModifySlave, this.emf_Button_CopySlave,
                this.emf_Button_MoveUpSlave, this.emf_Button_MoveDownSlave, this.emf_Button_ScanSlave};
            for (int i = 0; i < slaveButtons.Length; i++)
            {
                slaveButtons[i].Location = new Point(10 + i * 105, 6);
                slaveButtons[i].Size = new Size(100, 30);
                slaveButtons[i].TabIndex = i;
                this.emf_Panel_SlaveManagerTop.Controls.Add(slaveButtons[i]);
            }
            this.emf_Button_AddSlave.Name = "emf_Button_AddSlave";
            this.emf_Button_DeleteSlave.Name = "emf_Button_DeleteSlave";
            this.emf_Button_ModifySlave.Name = "emf_Button_ModifySlave";
            this.emf_Button_CopySlave.Name = "emf_Button_CopySlave";
            this.emf_Button_MoveUpSlave.Name = "emf_Button_MoveUpSlave";
            this.emf_Button_MoveDownSlave.Name = "emf_Button_MoveDownSlave";
            this.emf_Button_ScanSlave.Name = "emf_Button_ScanSlave";
            this.emf_Button_AddSlave.Click += new System.EventHandler(this.button_AddSlave_Click);
            this.emf_Button_DeleteSlave.Click += new System.EventHandler(this.button_DeleteSlave_Click);
            this.emf_Button_ModifySlave.Click += new System.EventHandler(this.button_ModifySlave_Click);
            this.emf_Button_CopySlave.Click += new System.EventHandler(this.emf_Button_CopySlave_Click);
            this.emf_Button_MoveUpSlave.Click += new System.EventHandler(this.button_MoveUpSlave_Click);
            this.emf_Button_MoveDownSlave.Click += new System.EventHandler(this.button_MoveDownSlave_Click);
            this.emf_Button_ScanSlave.Click += new System.EventHandler(this.button_ScanSlave_Click);
            this.emf_Label_SearchTips.AutoSize = true;
            this.emf_Label_SearchTips.ForeColor = Color.Gray;
            this.emf_Label_SearchTips.Location = new Point(10 + slaveButtons.Length * 105, 12);
            this.emf_Label_SearchTips.Name = "emf_Label_SearchTips";
            this.emf_Panel_SlaveManagerTop.Controls.Add(this.emf_Label_SearchTips);
            this.emf_Panel_SlaveManagerTop.Dock = DockStyle.Top;
            this.emf_Panel_SlaveManagerTop.Name = "emf_Panel_SlaveManagerTop";
            this.emf_Panel_SlaveManagerTop.Size = new Size(780, 42);
            // 
            // emf_Dgv_EcatSlaveItems
            // 
            this.emf_Dgv_EcatSlaveItems.AllowUserToAddRows = false;
            this.emf_Dgv_EcatSlaveItems.AllowUserToDeleteRows = false;
            this.emf_Dgv_EcatSlaveItems.AllowUserToResizeRows = false;
            this.emf_Dgv_EcatSlaveItems.BackgroundColor = backColor;
            this.emf_Dgv_EcatSlaveItems.BorderStyle = BorderStyle.None;
            this.emf_Dgv_EcatSlaveItems.Columns.AddRange(new DataGridViewColumn[] {
            this.emf_Cl_SlaveManagerIsEnable,
            this.emf_Cl_SlaveManagerSlaveAlias,
            this.emf_Cl_SlaveManagerSlaveAddr,
            this.emf_Cl_SlaveManagerSlaveName,
            this.emf_Cl_SlaveManagerSlaveType,
            this.emf_Cl_SlaveManagerSlaveNote});
            this.emf_Dgv_EcatSlaveItems.Dock = DockStyle.Fill;
            this.emf_Dgv_EcatSlaveItems.Font = font;
            this.emf_Dgv_EcatSlaveItems.MultiSelect = false;
            this.emf_Dgv_EcatSlaveItems.Name = "emf_Dgv_EcatSlaveItems";
            this.emf_Dgv_EcatSlaveItems.RowHeadersVisible = false;
            this.emf_Dgv_EcatSlaveItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emf_Dgv_EcatSlaveItems.TabIndex = 1;
            this.emf_Dgv_EcatSlaveItems.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgv_EcatSlaveItems_CellBeginEdit);
            this.emf_Dgv_EcatSlaveItems.CellClick += new DataGridViewCellEventHandler(this.emf_Dgv_EcatSlaveItems_CellClick);
            this.emf_Dgv_EcatSlaveItems.CellEndEdit += new DataGridViewCellEventHandler(this.emf_Dgv_EcatSlaveItems_CellEndEdit);
            this.emf_Dgv_EcatSlaveItems.CellLeave += new DataGridViewCellEventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_CellLeave);
            this.emf_Dgv_EcatSlaveItems.CellMouseDown += new DataGridViewCellMouseEventHandler(this.emf_Dgv_EcatSlaveItems_CellMouseDown);
            this.emf_Dgv_EcatSlaveItems.CellMouseEnter += new DataGridViewCellEventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_CellMouseEnter);
            this.emf_Dgv_EcatSlaveItems.CellMouseLeave += new DataGridViewCellEventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_CellMouseLeave);
            this.emf_Dgv_EcatSlaveItems.CellMouseUp += new DataGridViewCellMouseEventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_CellMouseUp);
            this.emf_Dgv_EcatSlaveItems.MouseEnter += new System.EventHandler(this.emf_Dgv_EcatSlaveItems_MouseEnter);
            this.emf_Dgv_EcatSlaveItems.MouseLeave += new System.EventHandler(this.emf_Dgv_EcatSlaveItems_MouseLeave);
            this.emf_Dgv_EcatSlaveItems.MouseUp += new MouseEventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_MouseUp);
            this.emf_Dgv_EcatSlaveItems.Resize += new System.EventHandler(this.ecMasterForm_Dgv_EcatSlaveItems_Resize);
            this.emf_Dgv_EcatSlaveItems.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgv_EcatSlaveItems_RowStateChanged);
            this.emf_Dgv_EcatSlaveItems.Scroll += new ScrollEventHandler(this.emf_Dgv_EcatSlaveItems_Scroll);
            // 
            // emf_Cl_SlaveManager*：使能、别名、地址、名称、型号、备注
            // 
            this.emf_Cl_SlaveManagerIsEnable.Name = "emf_Cl_SlaveManagerIsEnable";
            this.emf_Cl_SlaveManagerIsEnable.Width = 80;
            this.emf_Cl_SlaveManagerSlaveAlias.Name = "emf_Cl_SlaveManagerSlaveAlias";
            this.emf_Cl_SlaveManagerSlaveAddr.Name = "emf_Cl_SlaveManagerSlaveAddr";
            this.emf_Cl_SlaveManagerSlaveAddr.ReadOnly = true;
            this.emf_Cl_SlaveManagerSlaveName.Name = "emf_Cl_SlaveManagerSlaveName";
            this.emf_Cl_SlaveManagerSlaveType.Name = "emf_Cl_SlaveManagerSlaveType";
            this.emf_Cl_SlaveManagerSlaveType.ReadOnly = true;
            this.emf_Cl_SlaveManagerSlaveType.Width = 160;
            this.emf_Cl_SlaveManagerSlaveNote.Name = "emf_Cl_SlaveManagerSlaveNote";
            this.emf_Cl_SlaveManagerSlaveNote.Width = 400;
            // 
            // emf_Panel_SlaveManagerBottom
            // 
            this.emf_Panel_SlaveManagerBottom.Controls.Add(this.emf_ListBox_SlaveInfo);
            this.emf_Panel_SlaveManagerBottom.Controls.Add(this.emf_DragLine_SlaveManager);
            this.emf_Panel_SlaveManagerBottom.Dock = DockStyle.Bottom;
            this.emf_Panel_SlaveManagerBottom.MinimumSize = new Size(0, 100);
            this.emf_Panel_SlaveManagerBottom.Name = "emf_Panel_SlaveManagerBottom";
            this.emf_Panel_SlaveManagerBottom.Size = new Size(1000, 150);
            // 
            // emf_DragLine_SlaveManager
            // 
            this.emf_DragLine_SlaveManager.Cursor = Cursors.SizeNS;
            this.emf_DragLine_SlaveManager.Dock = DockStyle.Top;
            this.emf_DragLine_SlaveManager.Name = "emf_DragLine_SlaveManager";
            this.emf_DragLine_SlaveManager.Size = new Size(1000, 5);
            this.emf_DragLine_SlaveManager.MouseDown += new MouseEventHandler(this.DragLine_SlaveManager_MouseDown);
            this.emf_DragLine_SlaveManager.MouseMove += new MouseEventHandler(this.DragLine_SlaveManager_MouseMove);
            this.emf_DragLine_SlaveManager.MouseUp += new MouseEventHandler(this.DragLine_SlaveManager_MouseUp);
            // 
            // emf_ListBox_SlaveInfo
            // 
            this.emf_ListBox_SlaveInfo.BorderStyle = BorderStyle.None;
            this.emf_ListBox_SlaveInfo.Dock = DockStyle.Fill;
            this.emf_ListBox_SlaveInfo.DrawMode = DrawMode.OwnerDrawFixed;
            this.emf_ListBox_SlaveInfo.ItemHeight = 20;
            this.emf_ListBox_SlaveInfo.Name = "emf_ListBox_SlaveInfo";
            this.emf_ListBox_SlaveInfo.DrawItem += new DrawItemEventHandler(this.ecMasterForm_ListBox_SlaveInfo_DrawItem);
            this.emf_ListBox_SlaveInfo.MouseUp += new MouseEventHandler(this.ecMasterForm_ListBox_SlaveInfo_MouseUp);
            // 
            // emf_TabPage_DataManager
            // 
            this.emf_TabPage_DataManager.BackColor = backColor;
            this.emf_TabPage_DataManager.Controls.Add(this.emf_Panel_DataManagerMain);
            this.emf_TabPage_DataManager.Controls.Add(this.emf_Line_DataManagerTop);
            this.emf_TabPage_DataManager.Controls.Add(this.emf_Line_DataManagerLeft);
            this.emf_TabPage_DataManager.Controls.Add(this.emf_Line_DataManagerBottom);
            this.emf_TabPage_DataManager.Controls.Add(this.emf_Line_DataManagerRight);
            this.emf_TabPage_DataManager.Name = "emf_TabPage_DataManager";
            this.emf_TabPage_DataManager.Resize += new System.EventHandler(this.emf_TabPage_DataManager_Resize);
            // 
            // emf_Panel_DataManagerMain
            // 
            this.emf_Panel_DataManagerMain.Controls.Add(this.emf_Panel_DataManagerCenter);
            this.emf_Panel_DataManagerMain.Controls.Add(this.emf_Panel_DataManagerBottom);
            this.emf_Panel_DataManagerMain.Dock = DockStyle.Fill;
            this.emf_Panel_DataManagerMain.Name = "emf_Panel_DataManagerMain";
            // 
            // emf_Panel_DataManagerCenter
            // 
            this.emf_Panel_DataManagerCenter.Controls.Add(this.emf_Dgv_DataManager);
            this.emf_Panel_DataManagerCenter.Controls.Add(this.emf_Panel_DataManagerTop);
            this.emf_Panel_DataManagerCenter.Dock = DockStyle.Fill;
            this.emf_Panel_DataManagerCenter.Name = "emf_Panel_DataManagerCenter";
            // 
            // emf_Panel_DataManagerTop
            // 
            Control[] dataButtons = {
                this.emf_Button_ReadParameters, this.emf_Button_WriteParameters, this.emf_Button_Stop, this.emf_Button_ResetAllSlave,
                this.emf_Button_OneParamToMulSlave, this.emf_Button_CopyParameters, this.emf_Button_SlaveCompare};
            for (int i = 0; i < dataButtons.Length; i++)
            {
                dataButtons[i].Location = new Point(10 + i * 130, 6);
                dataButtons[i].Size = new Size(120, 30);
                dataButtons[i].TabIndex = i;
                this.emf_Panel_DataManagerTop.Controls.Add(dataButtons[i]);
            }
            this.emf_Button_ReadParameters.Name = "emf_Button_ReadParameters";
            this.emf_Button_WriteParameters.Name = "emf_Button_WriteParameters";
            this.emf_Button_Stop.Name = "emf_Button_Stop";
            this.emf_Button_ResetAllSlave.Name = "emf_Button_ResetAllSlave";
            this.emf_Button_OneParamToMulSlave.Name = "emf_Button_OneParamToMulSlave";
            this.emf_Button_CopyParameters.Name = "emf_Button_CopyParameters";
            this.emf_Button_SlaveCompare.Name = "emf_Button_SlaveCompare";
            this.emf_Button_ReadParameters.Click += new System.EventHandler(this.button_ReadParameters_Click);
            this.emf_Button_WriteParameters.Click += new System.EventHandler(this.button_WriteParameters_Click);
            this.emf_Button_Stop.Click += new System.EventHandler(this.emf_Button_Stop_Click);
            this.emf_Button_ResetAllSlave.Click += new System.EventHandler(this.emf_Button_ResetAllSlave_Click);
            this.emf_Button_OneParamToMulSlave.Click += new System.EventHandler(this.emf_Button_OneParamToMulSlave_Click);
            this.emf_Button_CopyParameters.Click += new System.EventHandler(this.emf_Button_CopyParameters_Click);
            this.emf_Button_SlaveCompare.Click += new System.EventHandler(this.emf_Button_SlaveCompare_Click);
            this.emf_Panel_DataManagerTop.Dock = DockStyle.Top;
            this.emf_Panel_DataManagerTop.Name = "emf_Panel_DataManagerTop";
            this.emf_Panel_DataManagerTop.Size = new Size(1000, 42);
            // 
            // emf_Dgv_DataManager
            // 
            this.emf_Dgv_DataManager.AllowUserToAddRows = false;
            this.emf_Dgv_DataManager.AllowUserToDeleteRows = false;
            this.emf_Dgv_DataManager.AllowUserToResizeRows = false;
            this.emf_Dgv_DataManager.BackgroundColor = backColor;
            this.emf_Dgv_DataManager.BorderStyle = BorderStyle.None;
            this.emf_Dgv_DataManager.Columns.AddRange(new DataGridViewColumn[] {
            this.emf_Cl_DataManagerSlaveEnable,
            this.emf_Cl_DataManagerSlaveAlias,
            this.emf_Cl_DataManagerSlaveAddr,
            this.emf_Cl_DataManagerSlaveName,
            this.emf_Cl_DataManagerSlaveModel,
            this.emf_Cl_DataManagerRead,
            this.emf_Cl_DataManagerReadStatus,
            this.emf_Cl_DataManagerWrite,
            this.emf_Cl_DataManagerWriteStatus,
            this.emf_Cl_DataManagerNote});
            this.emf_Dgv_DataManager.Dock = DockStyle.Fill;
            this.emf_Dgv_DataManager.Font = font;
            this.emf_Dgv_DataManager.MultiSelect = false;
            this.emf_Dgv_DataManager.Name = "emf_Dgv_DataManager";
            this.emf_Dgv_DataManager.RowHeadersVisible = false;
            this.emf_Dgv_DataManager.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.emf_Dgv_DataManager.TabIndex = 1;
            this.emf_Dgv_DataManager.CellMouseDown += new DataGridViewCellMouseEventHandler(this.emf_Dgv_DataManager_CellMouseDown);
            this.emf_Dgv_DataManager.CellMouseEnter += new DataGridViewCellEventHandler(this.ecMasterForm_Dgv_DataManager_CellMouseEnter);
            this.emf_Dgv_DataManager.CellMouseLeave += new DataGridViewCellEventHandler(this.ecMasterForm_Dgv_DataManager_CellMouseLeave);
            this.emf_Dgv_DataManager.CellMouseUp += new DataGridViewCellMouseEventHandler(this.emf_Dgv_DataManager_CellMouseUp);
            this.emf_Dgv_DataManager.Resize += new System.EventHandler(this.ecMasterForm_Dgv_DataManager_Resize);
            this.emf_Dgv_DataManager.Scroll += new ScrollEventHandler(this.emf_Dgv_DataManager_Scroll);
            // 
            // emf_Cl_DataManager*：使能、别名、地址、名称、型号、读、读状态、写、写状态、备注
            // 
            DataGridViewColumn[] dataColumns = {
                this.emf_Cl_DataManagerSlaveEnable, this.emf_Cl_DataManagerSlaveAlias, this.emf_Cl_DataManagerSlaveAddr,
                this.emf_Cl_DataManagerSlaveName, this.emf_Cl_DataManagerSlaveModel, this.emf_Cl_DataManagerReadStatus,
                this.emf_Cl_DataManagerWriteStatus, this.emf_Cl_DataManagerNote};
            foreach (DataGridViewColumn column in dataColumns)
            {
                column.ReadOnly = true;
            }
            this.emf_Cl_DataManagerSlaveEnable.Name = "emf_Cl_DataManagerSlaveEnable";
            this.emf_Cl_DataManagerSlaveAlias.Name = "emf_Cl_DataManagerSlaveAlias";
            this.emf_Cl_DataManagerSlaveAddr.Name = "emf_Cl_DataManagerSlaveAddr";
            this.emf_Cl_DataManagerSlaveName.Name = "emf_Cl_DataManagerSlaveName";
            this.emf_Cl_DataManagerSlaveModel.Name = "emf_Cl_DataManagerSlaveModel";
            this.emf_Cl_DataManagerSlaveModel.Width = 160;
            this.emf_Cl_DataManagerRead.Name = "emf_Cl_DataManagerRead";
            this.emf_Cl_DataManagerReadStatus.Name = "emf_Cl_DataManagerReadStatus";
            this.emf_Cl_DataManagerWrite.Name = "emf_Cl_DataManagerWrite";
            this.emf_Cl_DataManagerWriteStatus.Name = "emf_Cl_DataManagerWriteStatus";
            this.emf_Cl_DataManagerNote.Name = "emf_Cl_DataManagerNote";
            this.emf_Cl_DataManagerNote.Width = 400;
            // 
            // emf_Panel_DataManagerBottom
            // 
            this.emf_Panel_DataManagerBottom.Controls.Add(this.emf_ListBox_DataManagerInfo);
            this.emf_Panel_DataManagerBottom.Controls.Add(this.emf_DragLine_DataManager);
            this.emf_Panel_DataManagerBottom.Dock = DockStyle.Bottom;
            this.emf_Panel_DataManagerBottom.Name = "emf_Panel_DataManagerBottom";
            this.emf_Panel_DataManagerBottom.Size = new Size(1000, 150);
            // 
            // emf_DragLine_DataManager
            // 
            this.emf_DragLine_DataManager.Cursor = Cursors.SizeNS;
            this.emf_DragLine_DataManager.Dock = DockStyle.Top;
            this.emf_DragLine_DataManager.Name = "emf_DragLine_DataManager";
            this.emf_DragLine_DataManager.Size = new Size(1000, 5);
            this.emf_DragLine_DataManager.MouseDown += new MouseEventHandler(this.DragLine_DataManager_MouseDown);
            this.emf_DragLine_DataManager.MouseMove += new MouseEventHandler(this.DragLine_DataManager_MouseMove);
            this.emf_DragLine_DataManager.MouseUp += new MouseEventHandler(this.DragLine_DataManager_MouseUp);
            // 
            // emf_ListBox_DataManagerInfo
            // 
            this.emf_ListBox_DataManagerInfo.BorderStyle = BorderStyle.None;
            this.emf_ListBox_DataManagerInfo.Dock = DockStyle.Fill;
            this.emf_ListBox_DataManagerInfo.DrawMode = DrawMode.OwnerDrawFixed;
            this.emf_ListBox_DataManagerInfo.ItemHeight = 20;
            this.emf_ListBox_DataManagerInfo.Name = "emf_ListBox_DataManagerInfo";
            this.emf_ListBox_DataManagerInfo.DrawItem += new DrawItemEventHandler(this.ecMasterForm_ListBox_DataManagerInfo_DrawItem);
            this.emf_ListBox_DataManagerInfo.MouseUp += new MouseEventHandler(this.ecMasterForm_ListBox_DataManagerInfo_MouseUp);
            // 
            // EcatMasterForm
            // 
            this.BackColor = backColor;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.emf_TabControl_Main);
            this.Font = font;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "EcatMasterForm";
            this.FormClosing += new FormClosingEventHandler(this.EcatMasterForm_FormClosing);
            this.Resize += new System.EventHandler(this.EcatMasterForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emf_Dgv_EcatSlaveItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emf_Dgv_DataManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
