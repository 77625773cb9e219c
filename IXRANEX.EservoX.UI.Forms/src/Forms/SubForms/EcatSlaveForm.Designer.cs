using System.Windows.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms {
    public partial class EcatSlaveForm : Form {
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.esf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.esf_line_PanelBottom = new System.Windows.Forms.Panel();
            this.esf_line_PanelRight = new System.Windows.Forms.Panel();
            this.esf_line_PanelLeft = new System.Windows.Forms.Panel();
            this.esf_Panel_ListBox = new System.Windows.Forms.Panel();
            this.esf_Tabcontrol_Main = new Sunny.UI.UITabControl();
            this.esf_Page_SetPar = new System.Windows.Forms.TabPage();
            this.esf_Panel_SetParMain = new System.Windows.Forms.Panel();
            this.esf_Panel_SetParBottom = new System.Windows.Forms.Panel();
            this.esf_Panel_SetParCenter = new System.Windows.Forms.Panel();
            this.esf_Panel_SetParParameters = new System.Windows.Forms.Panel();
            this.esf_Panel_SetParTop = new System.Windows.Forms.Panel();
            this.esf_Button_ImportParameters = new Sunny.UI.UIButton();
            this.esf_Button_ReadParameters = new Sunny.UI.UIButton();
            this.esf_Button_WriteParameters = new Sunny.UI.UIButton();
            this.esf_Button_ExportParameters = new Sunny.UI.UIButton();
            this.esf_Button_CustomParameters = new Sunny.UI.UIButton();
            this.esf_line_SetRight = new System.Windows.Forms.Panel();
            this.esf_line_SetLeft = new System.Windows.Forms.Panel();
            this.esf_line_SetTop = new System.Windows.Forms.Panel();
            this.esf_Page_ComparePar = new System.Windows.Forms.TabPage();
            this.esf_Panel_CompareMain = new System.Windows.Forms.Panel();
            this.esf_Panel_CompareCenter = new System.Windows.Forms.Panel();
            this.esf_Panel_CompareParameters = new System.Windows.Forms.Panel();
            this.esf_Dgv_Compare = new Sunny.UI.UIDataGridView();
            this.esf_Panel_CompareTop = new System.Windows.Forms.Panel();
            this.esf_Button_NowToSet = new Sunny.UI.UIButton();
            this.esf_Button_NowToDefault = new Sunny.UI.UIButton();
            this.esf_line_CompareTop = new System.Windows.Forms.Panel();
            this.esf_line_CompareRight = new System.Windows.Forms.Panel();
            this.esf_line_CompareLeft = new System.Windows.Forms.Panel();
            this.esf_Page_DriveInfo = new System.Windows.Forms.TabPage();
            this.esf_Panel_InfoMain = new System.Windows.Forms.Panel();
            this.esf_Panel_InfoCenter = new System.Windows.Forms.Panel();
            this.esf_Panel_InfoSlaveInfo = new System.Windows.Forms.Panel();
            this.esf_ListBox_InfoDriveInfo = new System.Windows.Forms.ListBox();
            this.esf_Panel_InfoTop = new System.Windows.Forms.Panel();
            this.esf_Button_ReadDrvInfo = new Sunny.UI.UIButton();
            this.esf_line_InfoRight = new System.Windows.Forms.Panel();
            this.esf_line_InfoLeft = new System.Windows.Forms.Panel();
            this.esf_line_InfoTop = new System.Windows.Forms.Panel();
            this.esf_CheckBox_ReadNow = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_PnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_ParName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_NowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_SetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_DefauValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_MinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_MaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_CL_EffectiveTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esf_DragLine = new IXRANEX.EservoX.UI.Forms.Forms.SubForms.TransparentPanel();
            this.esf_Panel_Bottom.SuspendLayout();
            this.esf_Tabcontrol_Main.SuspendLayout();
            this.esf_Page_SetPar.SuspendLayout();
            this.esf_Panel_SetParMain.SuspendLayout();
            this.esf_Panel_SetParBottom.SuspendLayout();
            this.esf_Panel_SetParCenter.SuspendLayout();
            this.esf_Panel_SetParTop.SuspendLayout();
            this.esf_Page_ComparePar.SuspendLayout();
            this.esf_Panel_CompareMain.SuspendLayout();
            this.esf_Panel_CompareCenter.SuspendLayout();
            this.esf_Panel_CompareParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.esf_Dgv_Compare)).BeginInit();
            this.esf_Panel_CompareTop.SuspendLayout();
            this.esf_Page_DriveInfo.SuspendLayout();
            this.esf_Panel_InfoMain.SuspendLayout();
            this.esf_Panel_InfoCenter.SuspendLayout();
            this.esf_Panel_InfoSlaveInfo.SuspendLayout();
            this.esf_Panel_InfoTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // esf_Panel_Bottom
            // 
            this.esf_Panel_Bottom.Controls.Add(this.esf_line_PanelBottom);
            this.esf_Panel_Bottom.Controls.Add(this.esf_line_PanelRight);
            this.esf_Panel_Bottom.Controls.Add(this.esf_line_PanelLeft);
            this.esf_Panel_Bottom.Controls.Add(this.esf_DragLine);
            this.esf_Panel_Bottom.Controls.Add(this.esf_Panel_ListBox);
            this.esf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.esf_Panel_Bottom.Location = new System.Drawing.Point(0, 337);
            this.esf_Panel_Bottom.Name = "esf_Panel_Bottom";
            this.esf_Panel_Bottom.Size = new System.Drawing.Size(700, 113);
            this.esf_Panel_Bottom.TabIndex = 3;
            // 
            // esf_line_PanelBottom
            // 
            this.esf_line_PanelBottom.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.esf_line_PanelBottom.Location = new System.Drawing.Point(1, 112);
            this.esf_line_PanelBottom.Name = "esf_line_PanelBottom";
            this.esf_line_PanelBottom.Size = new System.Drawing.Size(698, 1);
            this.esf_line_PanelBottom.TabIndex = 0;
            // 
            // esf_line_PanelRight
            // 
            this.esf_line_PanelRight.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_PanelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.esf_line_PanelRight.Location = new System.Drawing.Point(699, 0);
            this.esf_line_PanelRight.Name = "esf_line_PanelRight";
            this.esf_line_PanelRight.Size = new System.Drawing.Size(1, 113);
            this.esf_line_PanelRight.TabIndex = 0;
            // 
            // esf_line_PanelLeft
            // 
            this.esf_line_PanelLeft.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.esf_line_PanelLeft.Location = new System.Drawing.Point(0, 0);
            this.esf_line_PanelLeft.Name = "esf_line_PanelLeft";
            this.esf_line_PanelLeft.Size = new System.Drawing.Size(1, 113);
            this.esf_line_PanelLeft.TabIndex = 0;
            // 
            // esf_Panel_ListBox
            // 
            this.esf_Panel_ListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esf_Panel_ListBox.Location = new System.Drawing.Point(8, 2);
            this.esf_Panel_ListBox.Name = "esf_Panel_ListBox";
            this.esf_Panel_ListBox.Size = new System.Drawing.Size(682, 105);
            this.esf_Panel_ListBox.TabIndex = 0;
            // 
            // esf_Tabcontrol_Main
            // 
            this.esf_Tabcontrol_Main.Controls.Add(this.esf_Page_SetPar);
            this.esf_Tabcontrol_Main.Controls.Add(this.esf_Page_ComparePar);
            this.esf_Tabcontrol_Main.Controls.Add(this.esf_Page_DriveInfo);
            this.esf_Tabcontrol_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Tabcontrol_Main.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.esf_Tabcontrol_Main.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.esf_Tabcontrol_Main.HotTrack = true;
            this.esf_Tabcontrol_Main.ItemSize = new System.Drawing.Size(200, 35);
            this.esf_Tabcontrol_Main.Location = new System.Drawing.Point(0, 0);
            this.esf_Tabcontrol_Main.MainPage = "";
            this.esf_Tabcontrol_Main.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.esf_Tabcontrol_Main.Name = "esf_Tabcontrol_Main";
            this.esf_Tabcontrol_Main.SelectedIndex = 0;
            this.esf_Tabcontrol_Main.ShowToolTips = true;
            this.esf_Tabcontrol_Main.Size = new System.Drawing.Size(700, 337);
            this.esf_Tabcontrol_Main.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.esf_Tabcontrol_Main.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Tabcontrol_Main.StyleCustomMode = true;
            this.esf_Tabcontrol_Main.TabBackColor = System.Drawing.Color.White;
            this.esf_Tabcontrol_Main.TabIndex = 4;
            this.esf_Tabcontrol_Main.TabSelectedColor = System.Drawing.Color.White;
            this.esf_Tabcontrol_Main.TabSelectedForeColor = System.Drawing.Color.Black;
            this.esf_Tabcontrol_Main.TabSelectedHighColor = System.Drawing.Color.FromArgb(200, 70, 150, 210);
            this.esf_Tabcontrol_Main.TabUnSelectedForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.esf_Tabcontrol_Main.SelectedIndexChanged += new System.EventHandler(this.esf_Tabcontrol_Main_SelectedIndexChanged);
            // 
            // esf_Page_SetPar
            // 
            this.esf_Page_SetPar.Controls.Add(this.esf_Panel_SetParMain);
            this.esf_Page_SetPar.Controls.Add(this.esf_line_SetRight);
            this.esf_Page_SetPar.Controls.Add(this.esf_line_SetLeft);
            this.esf_Page_SetPar.Controls.Add(this.esf_line_SetTop);
            this.esf_Page_SetPar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Page_SetPar.Location = new System.Drawing.Point(0, 35);
            this.esf_Page_SetPar.Name = "esf_Page_SetPar";
            this.esf_Page_SetPar.Size = new System.Drawing.Size(700, 302);
            this.esf_Page_SetPar.TabIndex = 0;
            this.esf_Page_SetPar.Text = "参数编辑";
            this.esf_Page_SetPar.UseVisualStyleBackColor = true;
            // 
            // esf_Panel_SetParMain
            // 
            this.esf_Panel_SetParMain.BackColor = System.Drawing.Color.Transparent;
            this.esf_Panel_SetParMain.Controls.Add(this.esf_Panel_SetParBottom);
            this.esf_Panel_SetParMain.Controls.Add(this.esf_Panel_SetParTop);
            this.esf_Panel_SetParMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_SetParMain.Location = new System.Drawing.Point(1, 1);
            this.esf_Panel_SetParMain.Name = "esf_Panel_SetParMain";
            this.esf_Panel_SetParMain.Size = new System.Drawing.Size(698, 301);
            this.esf_Panel_SetParMain.TabIndex = 4;
            // 
            // esf_Panel_SetParBottom
            // 
            this.esf_Panel_SetParBottom.Controls.Add(this.esf_Panel_SetParCenter);
            this.esf_Panel_SetParBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_SetParBottom.Location = new System.Drawing.Point(0, 60);
            this.esf_Panel_SetParBottom.Name = "esf_Panel_SetParBottom";
            this.esf_Panel_SetParBottom.Size = new System.Drawing.Size(698, 241);
            this.esf_Panel_SetParBottom.TabIndex = 83;
            // 
            // esf_Panel_SetParCenter
            // 
            this.esf_Panel_SetParCenter.BackColor = System.Drawing.Color.Transparent;
            this.esf_Panel_SetParCenter.Controls.Add(this.esf_Panel_SetParParameters);
            this.esf_Panel_SetParCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_SetParCenter.Location = new System.Drawing.Point(0, 0);
            this.esf_Panel_SetParCenter.Name = "esf_Panel_SetParCenter";
            this.esf_Panel_SetParCenter.Size = new System.Drawing.Size(698, 241);
            this.esf_Panel_SetParCenter.TabIndex = 86;
            // 
            // esf_Panel_SetParParameters
            // 
            this.esf_Panel_SetParParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esf_Panel_SetParParameters.Location = new System.Drawing.Point(6, 0);
            this.esf_Panel_SetParParameters.Name = "esf_Panel_SetParParameters";
            this.esf_Panel_SetParParameters.Size = new System.Drawing.Size(684, 240);
            this.esf_Panel_SetParParameters.TabIndex = 0;
            // 
            // esf_Panel_SetParTop
            // 
            this.esf_Panel_SetParTop.AutoScroll = true;
            this.esf_Panel_SetParTop.Controls.Add(this.esf_Button_ImportParameters);
            this.esf_Panel_SetParTop.Controls.Add(this.esf_Button_ReadParameters);
            this.esf_Panel_SetParTop.Controls.Add(this.esf_Button_WriteParameters);
            this.esf_Panel_SetParTop.Controls.Add(this.esf_Button_ExportParameters);
            this.esf_Panel_SetParTop.Controls.Add(this.esf_Button_CustomParameters);
            this.esf_Panel_SetParTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_Panel_SetParTop.Location = new System.Drawing.Point(0, 0);
            this.esf_Panel_SetParTop.Name = "esf_Panel_SetParTop";
            this.esf_Panel_SetParTop.Size = new System.Drawing.Size(698, 60);
            this.esf_Panel_SetParTop.TabIndex = 82;
            // 
            // esf_Button_ImportParameters
            // 
            this.esf_Button_ImportParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_ImportParameters.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ImportParameters.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ImportParameters.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ImportParameters.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ImportParameters.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ImportParameters.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_ImportParameters.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_ImportParameters.Location = new System.Drawing.Point(418, 8);
            this.esf_Button_ImportParameters.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_ImportParameters.Name = "esf_Button_ImportParameters";
            this.esf_Button_ImportParameters.Radius = 3;
            this.esf_Button_ImportParameters.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ImportParameters.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ImportParameters.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ImportParameters.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ImportParameters.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ImportParameters.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_ImportParameters.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_ImportParameters.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_ImportParameters.TabIndex = 2;
            this.esf_Button_ImportParameters.Text = "导入参数";
            this.esf_Button_ImportParameters.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_ImportParameters.Click += new System.EventHandler(this.esf_Button_ImportPar_Click);
            // 
            // esf_Button_ReadParameters
            // 
            this.esf_Button_ReadParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_ReadParameters.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadParameters.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadParameters.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ReadParameters.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadParameters.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadParameters.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_ReadParameters.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_ReadParameters.Location = new System.Drawing.Point(10, 8);
            this.esf_Button_ReadParameters.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_ReadParameters.Name = "esf_Button_ReadParameters";
            this.esf_Button_ReadParameters.Radius = 3;
            this.esf_Button_ReadParameters.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadParameters.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadParameters.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ReadParameters.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadParameters.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadParameters.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_ReadParameters.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_ReadParameters.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_ReadParameters.TabIndex = 4;
            this.esf_Button_ReadParameters.Text = "读取参数";
            this.esf_Button_ReadParameters.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_ReadParameters.Click += new System.EventHandler(this.button_ReadParameters_Click);
            // 
            // esf_Button_WriteParameters
            // 
            this.esf_Button_WriteParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_WriteParameters.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_WriteParameters.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_WriteParameters.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_WriteParameters.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_WriteParameters.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_WriteParameters.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_WriteParameters.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_WriteParameters.Location = new System.Drawing.Point(146, 8);
            this.esf_Button_WriteParameters.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_WriteParameters.Name = "esf_Button_WriteParameters";
            this.esf_Button_WriteParameters.Radius = 3;
            this.esf_Button_WriteParameters.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_WriteParameters.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_WriteParameters.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_WriteParameters.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_WriteParameters.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_WriteParameters.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_WriteParameters.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_WriteParameters.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_WriteParameters.TabIndex = 3;
            this.esf_Button_WriteParameters.Text = "写入参数";
            this.esf_Button_WriteParameters.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_WriteParameters.Click += new System.EventHandler(this.button_WriteParameters_Click);
            // 
            // esf_Button_ExportParameters
            // 
            this.esf_Button_ExportParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_ExportParameters.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ExportParameters.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ExportParameters.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ExportParameters.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ExportParameters.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ExportParameters.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_ExportParameters.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_ExportParameters.Location = new System.Drawing.Point(282, 8);
            this.esf_Button_ExportParameters.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_ExportParameters.Name = "esf_Button_ExportParameters";
            this.esf_Button_ExportParameters.Radius = 3;
            this.esf_Button_ExportParameters.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ExportParameters.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ExportParameters.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ExportParameters.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ExportParameters.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ExportParameters.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_ExportParameters.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_ExportParameters.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_ExportParameters.TabIndex = 1;
            this.esf_Button_ExportParameters.Text = "导出参数";
            this.esf_Button_ExportParameters.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_ExportParameters.Click += new System.EventHandler(this.esf_Button_ExportPar_Click);
            // 
            // esf_Button_CustomParameters
            // 
            this.esf_Button_CustomParameters.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_CustomParameters.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_CustomParameters.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_CustomParameters.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_CustomParameters.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_CustomParameters.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_CustomParameters.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_CustomParameters.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_CustomParameters.Location = new System.Drawing.Point(554, 8);
            this.esf_Button_CustomParameters.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_CustomParameters.Name = "esf_Button_CustomParameters";
            this.esf_Button_CustomParameters.Radius = 3;
            this.esf_Button_CustomParameters.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_CustomParameters.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_CustomParameters.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_CustomParameters.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_CustomParameters.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_CustomParameters.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_CustomParameters.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_CustomParameters.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_CustomParameters.TabIndex = 0;
            this.esf_Button_CustomParameters.Text = "定制参数";
            this.esf_Button_CustomParameters.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_CustomParameters.Click += new System.EventHandler(this.esf_Button_CustomParameters_Click);
            // 
            // esf_line_SetRight
            // 
            this.esf_line_SetRight.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_SetRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.esf_line_SetRight.Location = new System.Drawing.Point(699, 1);
            this.esf_line_SetRight.Name = "esf_line_SetRight";
            this.esf_line_SetRight.Size = new System.Drawing.Size(1, 301);
            this.esf_line_SetRight.TabIndex = 0;
            // 
            // esf_line_SetLeft
            // 
            this.esf_line_SetLeft.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_SetLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.esf_line_SetLeft.Location = new System.Drawing.Point(0, 1);
            this.esf_line_SetLeft.Name = "esf_line_SetLeft";
            this.esf_line_SetLeft.Size = new System.Drawing.Size(1, 301);
            this.esf_line_SetLeft.TabIndex = 0;
            // 
            // esf_line_SetTop
            // 
            this.esf_line_SetTop.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_SetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_line_SetTop.Location = new System.Drawing.Point(0, 0);
            this.esf_line_SetTop.Name = "esf_line_SetTop";
            this.esf_line_SetTop.Size = new System.Drawing.Size(700, 1);
            this.esf_line_SetTop.TabIndex = 0;
            // 
            // esf_Page_ComparePar
            // 
            this.esf_Page_ComparePar.Controls.Add(this.esf_Panel_CompareMain);
            this.esf_Page_ComparePar.Controls.Add(this.esf_line_CompareTop);
            this.esf_Page_ComparePar.Controls.Add(this.esf_line_CompareRight);
            this.esf_Page_ComparePar.Controls.Add(this.esf_line_CompareLeft);
            this.esf_Page_ComparePar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Page_ComparePar.Location = new System.Drawing.Point(0, 35);
            this.esf_Page_ComparePar.Name = "esf_Page_ComparePar";
            this.esf_Page_ComparePar.Size = new System.Drawing.Size(700, 302);
            this.esf_Page_ComparePar.TabIndex = 1;
            this.esf_Page_ComparePar.Text = "参数对比";
            this.esf_Page_ComparePar.UseVisualStyleBackColor = true;
            // 
            // esf_Panel_CompareMain
            // 
            this.esf_Panel_CompareMain.Controls.Add(this.esf_Panel_CompareCenter);
            this.esf_Panel_CompareMain.Controls.Add(this.esf_Panel_CompareTop);
            this.esf_Panel_CompareMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_CompareMain.Location = new System.Drawing.Point(1, 1);
            this.esf_Panel_CompareMain.Name = "esf_Panel_CompareMain";
            this.esf_Panel_CompareMain.Size = new System.Drawing.Size(698, 301);
            this.esf_Panel_CompareMain.TabIndex = 1;
            // 
            // esf_Panel_CompareCenter
            // 
            this.esf_Panel_CompareCenter.Controls.Add(this.esf_Panel_CompareParameters);
            this.esf_Panel_CompareCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_CompareCenter.Location = new System.Drawing.Point(0, 60);
            this.esf_Panel_CompareCenter.Name = "esf_Panel_CompareCenter";
            this.esf_Panel_CompareCenter.Size = new System.Drawing.Size(698, 241);
            this.esf_Panel_CompareCenter.TabIndex = 4;
            // 
            // esf_Panel_CompareParameters
            // 
            this.esf_Panel_CompareParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esf_Panel_CompareParameters.Controls.Add(this.esf_Dgv_Compare);
            this.esf_Panel_CompareParameters.Location = new System.Drawing.Point(8, 0);
            this.esf_Panel_CompareParameters.Name = "esf_Panel_CompareParameters";
            this.esf_Panel_CompareParameters.Size = new System.Drawing.Size(682, 240);
            this.esf_Panel_CompareParameters.TabIndex = 1;
            // 
            // esf_Dgv_Compare
            // 
            this.esf_Dgv_Compare.AllowUserToAddRows = false;
            this.esf_Dgv_Compare.AllowUserToDeleteRows = false;
            this.esf_Dgv_Compare.AllowUserToResizeColumns = false;
            this.esf_Dgv_Compare.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Dgv_Compare.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.esf_Dgv_Compare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.esf_Dgv_Compare.BackgroundColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Dgv_Compare.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.esf_Dgv_Compare.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.esf_Dgv_Compare.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.esf_Dgv_Compare.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.esf_Dgv_Compare.ColumnHeadersHeight = 32;
            this.esf_Dgv_Compare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.esf_Dgv_Compare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.esf_CL_PnNumber,
            this.esf_CL_ParName,
            this.esf_CL_NowValue,
            this.esf_CL_SetValue,
            this.esf_CL_DefauValue,
            this.esf_CL_MinValue,
            this.esf_CL_MaxValue,
            this.esf_CL_Unit,
            this.esf_CL_EffectiveTime});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.esf_Dgv_Compare.DefaultCellStyle = dataGridViewCellStyle3;
            this.esf_Dgv_Compare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Dgv_Compare.EnableHeadersVisualStyles = false;
            this.esf_Dgv_Compare.EnterAsTab = true;
            this.esf_Dgv_Compare.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.esf_Dgv_Compare.GridColor = System.Drawing.Color.White;
            this.esf_Dgv_Compare.Location = new System.Drawing.Point(0, 0);
            this.esf_Dgv_Compare.Name = "esf_Dgv_Compare";
            this.esf_Dgv_Compare.RectColor = System.Drawing.Color.Transparent;
            this.esf_Dgv_Compare.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.esf_Dgv_Compare.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.esf_Dgv_Compare.RowHeadersVisible = false;
            this.esf_Dgv_Compare.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Dgv_Compare.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.esf_Dgv_Compare.RowTemplate.Height = 29;
            this.esf_Dgv_Compare.SelectedIndex = -1;
            this.esf_Dgv_Compare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.esf_Dgv_Compare.ShowRect = false;
            this.esf_Dgv_Compare.Size = new System.Drawing.Size(682, 240);
            this.esf_Dgv_Compare.StripeEvenColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Dgv_Compare.StripeOddColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Dgv_Compare.TabIndex = 2;
            this.esf_Dgv_Compare.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.esf_Dgv_Compare_CellClick);
            this.esf_Dgv_Compare.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.esf_Dgv_Compare_CellMouseEnter);
            this.esf_Dgv_Compare.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.esf_Dgv_Compare_CellMouseLeave);
            this.esf_Dgv_Compare.Scroll += new System.Windows.Forms.ScrollEventHandler(this.esf_Dgv_Compare_Scroll);
            this.esf_Dgv_Compare.Resize += new System.EventHandler(this.esf_Dgv_Compare_Resize);
            // 
            // esf_Panel_CompareTop
            // 
            this.esf_Panel_CompareTop.Controls.Add(this.esf_CheckBox_ReadNow);
            this.esf_Panel_CompareTop.Controls.Add(this.esf_Button_NowToSet);
            this.esf_Panel_CompareTop.Controls.Add(this.esf_Button_NowToDefault);
            this.esf_Panel_CompareTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_Panel_CompareTop.Location = new System.Drawing.Point(0, 0);
            this.esf_Panel_CompareTop.Name = "esf_Panel_CompareTop";
            this.esf_Panel_CompareTop.Size = new System.Drawing.Size(698, 60);
            this.esf_Panel_CompareTop.TabIndex = 0;
            // 
            // esf_Button_NowToSet
            // 
            this.esf_Button_NowToSet.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_NowToSet.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToSet.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToSet.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_NowToSet.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToSet.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_NowToSet.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_NowToSet.Location = new System.Drawing.Point(146, 8);
            this.esf_Button_NowToSet.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_NowToSet.Name = "esf_Button_NowToSet";
            this.esf_Button_NowToSet.Radius = 3;
            this.esf_Button_NowToSet.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToSet.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToSet.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_NowToSet.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToSet.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToSet.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_NowToSet.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_NowToSet.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_NowToSet.TabIndex = 5;
            this.esf_Button_NowToSet.Text = "比较当前值与设定值";
            this.esf_Button_NowToSet.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_NowToSet.Click += new System.EventHandler(this.esf_Button_NowToSet_Click);
            // 
            // esf_Button_NowToDefault
            // 
            this.esf_Button_NowToDefault.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_NowToDefault.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToDefault.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToDefault.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_NowToDefault.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToDefault.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToDefault.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_NowToDefault.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_NowToDefault.Location = new System.Drawing.Point(10, 8);
            this.esf_Button_NowToDefault.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_NowToDefault.Name = "esf_Button_NowToDefault";
            this.esf_Button_NowToDefault.Radius = 3;
            this.esf_Button_NowToDefault.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToDefault.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_NowToDefault.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_NowToDefault.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToDefault.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_NowToDefault.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_NowToDefault.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_NowToDefault.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_NowToDefault.TabIndex = 4;
            this.esf_Button_NowToDefault.Text = "比较当前值与默认值";
            this.esf_Button_NowToDefault.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_NowToDefault.Click += new System.EventHandler(this.esf_Button_NowToDefault_Click);
            // 
            // esf_line_CompareTop
            // 
            this.esf_line_CompareTop.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_CompareTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_line_CompareTop.Location = new System.Drawing.Point(1, 0);
            this.esf_line_CompareTop.Name = "esf_line_CompareTop";
            this.esf_line_CompareTop.Size = new System.Drawing.Size(698, 1);
            this.esf_line_CompareTop.TabIndex = 0;
            // 
            // esf_line_CompareRight
            // 
            this.esf_line_CompareRight.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_CompareRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.esf_line_CompareRight.Location = new System.Drawing.Point(699, 0);
            this.esf_line_CompareRight.Name = "esf_line_CompareRight";
            this.esf_line_CompareRight.Size = new System.Drawing.Size(1, 302);
            this.esf_line_CompareRight.TabIndex = 0;
            // 
            // esf_line_CompareLeft
            // 
            this.esf_line_CompareLeft.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_CompareLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.esf_line_CompareLeft.Location = new System.Drawing.Point(0, 0);
            this.esf_line_CompareLeft.Name = "esf_line_CompareLeft";
            this.esf_line_CompareLeft.Size = new System.Drawing.Size(1, 302);
            this.esf_line_CompareLeft.TabIndex = 0;
            // 
            // esf_Page_DriveInfo
            // 
            this.esf_Page_DriveInfo.Controls.Add(this.esf_Panel_InfoMain);
            this.esf_Page_DriveInfo.Controls.Add(this.esf_line_InfoRight);
            this.esf_Page_DriveInfo.Controls.Add(this.esf_line_InfoLeft);
            this.esf_Page_DriveInfo.Controls.Add(this.esf_line_InfoTop);
            this.esf_Page_DriveInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Page_DriveInfo.Location = new System.Drawing.Point(0, 35);
            this.esf_Page_DriveInfo.Name = "esf_Page_DriveInfo";
            this.esf_Page_DriveInfo.Size = new System.Drawing.Size(700, 302);
            this.esf_Page_DriveInfo.TabIndex = 2;
            this.esf_Page_DriveInfo.Text = "设备信息";
            this.esf_Page_DriveInfo.UseVisualStyleBackColor = true;
            // 
            // esf_Panel_InfoMain
            // 
            this.esf_Panel_InfoMain.Controls.Add(this.esf_Panel_InfoCenter);
            this.esf_Panel_InfoMain.Controls.Add(this.esf_Panel_InfoTop);
            this.esf_Panel_InfoMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_InfoMain.Location = new System.Drawing.Point(1, 1);
            this.esf_Panel_InfoMain.Name = "esf_Panel_InfoMain";
            this.esf_Panel_InfoMain.Size = new System.Drawing.Size(698, 301);
            this.esf_Panel_InfoMain.TabIndex = 2;
            // 
            // esf_Panel_InfoCenter
            // 
            this.esf_Panel_InfoCenter.BackColor = System.Drawing.Color.Transparent;
            this.esf_Panel_InfoCenter.Controls.Add(this.esf_Panel_InfoSlaveInfo);
            this.esf_Panel_InfoCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_Panel_InfoCenter.Location = new System.Drawing.Point(0, 60);
            this.esf_Panel_InfoCenter.Name = "esf_Panel_InfoCenter";
            this.esf_Panel_InfoCenter.Size = new System.Drawing.Size(698, 241);
            this.esf_Panel_InfoCenter.TabIndex = 1;
            // 
            // esf_Panel_InfoSlaveInfo
            // 
            this.esf_Panel_InfoSlaveInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esf_Panel_InfoSlaveInfo.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_Panel_InfoSlaveInfo.Controls.Add(this.esf_ListBox_InfoDriveInfo);
            this.esf_Panel_InfoSlaveInfo.Location = new System.Drawing.Point(8, 0);
            this.esf_Panel_InfoSlaveInfo.Name = "esf_Panel_InfoSlaveInfo";
            this.esf_Panel_InfoSlaveInfo.Size = new System.Drawing.Size(682, 240);
            this.esf_Panel_InfoSlaveInfo.TabIndex = 2;
            // 
            // esf_ListBox_InfoDriveInfo
            // 
            this.esf_ListBox_InfoDriveInfo.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esf_ListBox_InfoDriveInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.esf_ListBox_InfoDriveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esf_ListBox_InfoDriveInfo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.esf_ListBox_InfoDriveInfo.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_ListBox_InfoDriveInfo.FormattingEnabled = true;
            this.esf_ListBox_InfoDriveInfo.HorizontalScrollbar = true;
            this.esf_ListBox_InfoDriveInfo.IntegralHeight = false;
            this.esf_ListBox_InfoDriveInfo.ItemHeight = 19;
            this.esf_ListBox_InfoDriveInfo.Location = new System.Drawing.Point(0, 0);
            this.esf_ListBox_InfoDriveInfo.Name = "esf_ListBox_InfoDriveInfo";
            this.esf_ListBox_InfoDriveInfo.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.esf_ListBox_InfoDriveInfo.Size = new System.Drawing.Size(682, 240);
            this.esf_ListBox_InfoDriveInfo.TabIndex = 8;
            // 
            // esf_Panel_InfoTop
            // 
            this.esf_Panel_InfoTop.Controls.Add(this.esf_Button_ReadDrvInfo);
            this.esf_Panel_InfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_Panel_InfoTop.Location = new System.Drawing.Point(0, 0);
            this.esf_Panel_InfoTop.Name = "esf_Panel_InfoTop";
            this.esf_Panel_InfoTop.Size = new System.Drawing.Size(698, 60);
            this.esf_Panel_InfoTop.TabIndex = 0;
            // 
            // esf_Button_ReadDrvInfo
            // 
            this.esf_Button_ReadDrvInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.esf_Button_ReadDrvInfo.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadDrvInfo.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadDrvInfo.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ReadDrvInfo.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadDrvInfo.FillSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadDrvInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esf_Button_ReadDrvInfo.ForeDisableColor = System.Drawing.Color.White;
            this.esf_Button_ReadDrvInfo.Location = new System.Drawing.Point(10, 8);
            this.esf_Button_ReadDrvInfo.MinimumSize = new System.Drawing.Size(1, 1);
            this.esf_Button_ReadDrvInfo.Name = "esf_Button_ReadDrvInfo";
            this.esf_Button_ReadDrvInfo.Radius = 3;
            this.esf_Button_ReadDrvInfo.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadDrvInfo.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.esf_Button_ReadDrvInfo.RectHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.esf_Button_ReadDrvInfo.RectPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadDrvInfo.RectSelectedColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.esf_Button_ReadDrvInfo.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esf_Button_ReadDrvInfo.Size = new System.Drawing.Size(130, 35);
            this.esf_Button_ReadDrvInfo.Style = Sunny.UI.UIStyle.Custom;
            this.esf_Button_ReadDrvInfo.TabIndex = 6;
            this.esf_Button_ReadDrvInfo.Text = "读取设备信息";
            this.esf_Button_ReadDrvInfo.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esf_Button_ReadDrvInfo.Click += new System.EventHandler(this.esf_Button_ReadDriveIdData_Click);
            // 
            // esf_line_InfoRight
            // 
            this.esf_line_InfoRight.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_InfoRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.esf_line_InfoRight.Location = new System.Drawing.Point(699, 1);
            this.esf_line_InfoRight.Name = "esf_line_InfoRight";
            this.esf_line_InfoRight.Size = new System.Drawing.Size(1, 301);
            this.esf_line_InfoRight.TabIndex = 0;
            // 
            // esf_line_InfoLeft
            // 
            this.esf_line_InfoLeft.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_InfoLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.esf_line_InfoLeft.Location = new System.Drawing.Point(0, 1);
            this.esf_line_InfoLeft.Name = "esf_line_InfoLeft";
            this.esf_line_InfoLeft.Size = new System.Drawing.Size(1, 301);
            this.esf_line_InfoLeft.TabIndex = 0;
            // 
            // esf_line_InfoTop
            // 
            this.esf_line_InfoTop.BackColor = System.Drawing.Color.FromArgb(79, 45, 164, 255);
            this.esf_line_InfoTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.esf_line_InfoTop.Location = new System.Drawing.Point(0, 0);
            this.esf_line_InfoTop.Name = "esf_line_InfoTop";
            this.esf_line_InfoTop.Size = new System.Drawing.Size(700, 1);
            this.esf_line_InfoTop.TabIndex = 0;
            // 
            // esf_CheckBox_ReadNow
            // 
            this.esf_CheckBox_ReadNow.AutoSize = true;
            this.esf_CheckBox_ReadNow.Checked = true;
            this.esf_CheckBox_ReadNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.esf_CheckBox_ReadNow.Location = new System.Drawing.Point(292, 15);
            this.esf_CheckBox_ReadNow.Name = "esf_CheckBox_ReadNow";
            this.esf_CheckBox_ReadNow.Size = new System.Drawing.Size(111, 21);
            this.esf_CheckBox_ReadNow.TabIndex = 6;
            this.esf_CheckBox_ReadNow.Text = "读取参数当前值";
            this.esf_CheckBox_ReadNow.UseVisualStyleBackColor = true;
            this.esf_CheckBox_ReadNow.CheckedChanged += new System.EventHandler(this.esf_CheckBox_ReadNow_CheckedChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "Pn编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 90;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.HeaderText = "参数名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 300;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn3.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 110;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn4.HeaderText = "设定值";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 110;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn5.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 110;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn6.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 110;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn7.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 110;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewTextBoxColumn8.HeaderText = "单位";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 90;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn9.HeaderText = "生效时间";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 150;
            // 
            // esf_CL_PnNumber
            // 
            this.esf_CL_PnNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_PnNumber.DefaultCellStyle = dataGridViewCellStyle15;
            this.esf_CL_PnNumber.HeaderText = "Pn编号";
            this.esf_CL_PnNumber.Name = "esf_CL_PnNumber";
            this.esf_CL_PnNumber.ReadOnly = true;
            this.esf_CL_PnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_PnNumber.Width = 90;
            // 
            // esf_CL_ParName
            // 
            this.esf_CL_ParName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.esf_CL_ParName.DefaultCellStyle = dataGridViewCellStyle16;
            this.esf_CL_ParName.HeaderText = "参数名";
            this.esf_CL_ParName.Name = "esf_CL_ParName";
            this.esf_CL_ParName.ReadOnly = true;
            this.esf_CL_ParName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_ParName.Width = 300;
            // 
            // esf_CL_NowValue
            // 
            this.esf_CL_NowValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_NowValue.DefaultCellStyle = dataGridViewCellStyle17;
            this.esf_CL_NowValue.HeaderText = "当前值";
            this.esf_CL_NowValue.Name = "esf_CL_NowValue";
            this.esf_CL_NowValue.ReadOnly = true;
            this.esf_CL_NowValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_NowValue.Width = 110;
            // 
            // esf_CL_SetValue
            // 
            this.esf_CL_SetValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_SetValue.DefaultCellStyle = dataGridViewCellStyle18;
            this.esf_CL_SetValue.HeaderText = "设定值";
            this.esf_CL_SetValue.Name = "esf_CL_SetValue";
            this.esf_CL_SetValue.ReadOnly = true;
            this.esf_CL_SetValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_SetValue.Width = 110;
            // 
            // esf_CL_DefauValue
            // 
            this.esf_CL_DefauValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_DefauValue.DefaultCellStyle = dataGridViewCellStyle19;
            this.esf_CL_DefauValue.HeaderText = "默认值";
            this.esf_CL_DefauValue.Name = "esf_CL_DefauValue";
            this.esf_CL_DefauValue.ReadOnly = true;
            this.esf_CL_DefauValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_DefauValue.Width = 110;
            // 
            // esf_CL_MinValue
            // 
            this.esf_CL_MinValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_MinValue.DefaultCellStyle = dataGridViewCellStyle20;
            this.esf_CL_MinValue.HeaderText = "最小值";
            this.esf_CL_MinValue.Name = "esf_CL_MinValue";
            this.esf_CL_MinValue.ReadOnly = true;
            this.esf_CL_MinValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_MinValue.Width = 110;
            // 
            // esf_CL_MaxValue
            // 
            this.esf_CL_MaxValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_MaxValue.DefaultCellStyle = dataGridViewCellStyle21;
            this.esf_CL_MaxValue.HeaderText = "最大值";
            this.esf_CL_MaxValue.Name = "esf_CL_MaxValue";
            this.esf_CL_MaxValue.ReadOnly = true;
            this.esf_CL_MaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_MaxValue.Width = 110;
            // 
            // esf_CL_Unit
            // 
            this.esf_CL_Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_Unit.DefaultCellStyle = dataGridViewCellStyle22;
            this.esf_CL_Unit.HeaderText = "单位";
            this.esf_CL_Unit.Name = "esf_CL_Unit";
            this.esf_CL_Unit.ReadOnly = true;
            this.esf_CL_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_Unit.Width = 90;
            // 
            // esf_CL_EffectiveTime
            // 
            this.esf_CL_EffectiveTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esf_CL_EffectiveTime.DefaultCellStyle = dataGridViewCellStyle23;
            this.esf_CL_EffectiveTime.HeaderText = "生效时间";
            this.esf_CL_EffectiveTime.Name = "esf_CL_EffectiveTime";
            this.esf_CL_EffectiveTime.ReadOnly = true;
            this.esf_CL_EffectiveTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esf_CL_EffectiveTime.Width = 150;
            // 
            // esf_DragLine
            // 
            this.esf_DragLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esf_DragLine.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.esf_DragLine.Location = new System.Drawing.Point(0, 0);
            this.esf_DragLine.Name = "esf_DragLine";
            this.esf_DragLine.Size = new System.Drawing.Size(700, 8);
            this.esf_DragLine.TabIndex = 1;
            this.esf_DragLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragLine_SlaveForm_MouseDown);
            this.esf_DragLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DragLine_SlaveForm_MouseMove);
            this.esf_DragLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragLine_SlaveForm_MouseUp);
            // 
            // EcatSlaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.esf_Tabcontrol_Main);
            this.Controls.Add(this.esf_Panel_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EcatSlaveForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EcatSlaveForm_FormClosing);
            this.Resize += new System.EventHandler(this.EcatSlaveForm_Resize);
            this.esf_Panel_Bottom.ResumeLayout(false);
            this.esf_Tabcontrol_Main.ResumeLayout(false);
            this.esf_Page_SetPar.ResumeLayout(false);
            this.esf_Panel_SetParMain.ResumeLayout(false);
            this.esf_Panel_SetParBottom.ResumeLayout(false);
            this.esf_Panel_SetParCenter.ResumeLayout(false);
            this.esf_Panel_SetParTop.ResumeLayout(false);
            this.esf_Page_ComparePar.ResumeLayout(false);
            this.esf_Panel_CompareMain.ResumeLayout(false);
            this.esf_Panel_CompareCenter.ResumeLayout(false);
            this.esf_Panel_CompareParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.esf_Dgv_Compare)).EndInit();
            this.esf_Panel_CompareTop.ResumeLayout(false);
            this.esf_Panel_CompareTop.PerformLayout();
            this.esf_Page_DriveInfo.ResumeLayout(false);
            this.esf_Panel_InfoMain.ResumeLayout(false);
            this.esf_Panel_InfoCenter.ResumeLayout(false);
            this.esf_Panel_InfoSlaveInfo.ResumeLayout(false);
            this.esf_Panel_InfoTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
