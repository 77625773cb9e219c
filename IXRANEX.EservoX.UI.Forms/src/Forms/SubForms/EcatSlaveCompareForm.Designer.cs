namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class EcatSlaveCompareForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcatSlaveCompareForm));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            this.escf_Panel_Title = new System.Windows.Forms.Panel();
            this.escf_Label_Title = new System.Windows.Forms.Label();
            this.escf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.escf_Panel_Main = new System.Windows.Forms.Panel();
            this.escf_Panel_DataGridMain = new System.Windows.Forms.Panel();
            this.escf_Panel_DgvRight = new System.Windows.Forms.Panel();
            this.escf_Dgv_DirveInfoRight = new Sunny.UI.UIDataGridView();
            this.escf_Cl_RealAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_SlaveNameRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_RealModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_RealCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_RealVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Panel_LabelRight = new System.Windows.Forms.Panel();
            this.escf_Label_Device = new System.Windows.Forms.Label();
            this.escf_Panel_Middle = new System.Windows.Forms.Panel();
            this.escf_Panel_DgvLeft = new System.Windows.Forms.Panel();
            this.escf_Dgv_DirveInfoLeft = new Sunny.UI.UIDataGridView();
            this.escf_Cl_SlaveAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_SlaveNameLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_SlaveModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_SlaveCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Cl_SlaveVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_Panel_LabelLeft = new System.Windows.Forms.Panel();
            this.escf_Label_Slave = new System.Windows.Forms.Label();
            this.escf_Panel_ListBox = new System.Windows.Forms.Panel();
            this.escf_ListBox = new System.Windows.Forms.ListBox();
            this.escf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.escf_Button_Read = new Sunny.UI.UIButton();
            this.escf_TabControl_Main = new Sunny.UI.UITabControl();
            this.escf_TabPage_Main = new System.Windows.Forms.TabPage();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.escf_DragLine_Bottom = new TransparentPanel();
            this.escf_DragLine_RightDown = new TransparentPanel();
            this.escf_DragLine_Right = new TransparentPanel();
            this.escf_Panel_Title.SuspendLayout();
            this.escf_Panel_Main.SuspendLayout();
            this.escf_Panel_DataGridMain.SuspendLayout();
            this.escf_Panel_DgvRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escf_Dgv_DirveInfoRight)).BeginInit();
            this.escf_Panel_LabelRight.SuspendLayout();
            this.escf_Panel_DgvLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.escf_Dgv_DirveInfoLeft)).BeginInit();
            this.escf_Panel_LabelLeft.SuspendLayout();
            this.escf_Panel_ListBox.SuspendLayout();
            this.escf_Panel_Bottom.SuspendLayout();
            this.escf_TabControl_Main.SuspendLayout();
            this.escf_TabPage_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // escf_Panel_Title
            // 
            this.escf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.escf_Panel_Title.Controls.Add(this.escf_Label_Title);
            this.escf_Panel_Title.Controls.Add(this.escf_Button_Close);
            this.escf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.escf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.escf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.escf_Panel_Title.Name = "escf_Panel_Title";
            this.escf_Panel_Title.Size = new System.Drawing.Size(1200, 35);
            this.escf_Panel_Title.TabIndex = 22;
            this.escf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.escf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.escf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // escf_Label_Title
            // 
            this.escf_Label_Title.AutoSize = true;
            this.escf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.escf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.escf_Label_Title.Name = "escf_Label_Title";
            this.escf_Label_Title.Size = new System.Drawing.Size(65, 20);
            this.escf_Label_Title.TabIndex = 30;
            this.escf_Label_Title.Text = "数据对比";
            // 
            // escf_Button_Close
            // 
            this.escf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.escf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.escf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.escf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.escf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.escf_Button_Close.DownBack = null;
            this.escf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(66)))), ((int)(((byte)(80)))));
            this.escf_Button_Close.FadeGlow = false;
            this.escf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("escf_Button_Close.Image")));
            this.escf_Button_Close.ImageSize = new System.Drawing.Size(16, 16);
            this.escf_Button_Close.IsDrawBorder = false;
            this.escf_Button_Close.IsDrawGlass = false;
            this.escf_Button_Close.Location = new System.Drawing.Point(1165, 0);
            this.escf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.escf_Button_Close.MouseBack = null;
            this.escf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(88)))), ((int)(((byte)(100)))));
            this.escf_Button_Close.Name = "escf_Button_Close";
            this.escf_Button_Close.NormlBack = null;
            this.escf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.escf_Button_Close.TabIndex = 30;
            this.escf_Button_Close.Tag = "close";
            this.escf_Button_Close.UseVisualStyleBackColor = false;
            this.escf_Button_Close.Click += new System.EventHandler(this.escf_Button_Close_Click);
            // 
            // escf_Panel_Main
            // 
            this.escf_Panel_Main.BackColor = System.Drawing.Color.Transparent;
            this.escf_Panel_Main.Controls.Add(this.escf_Panel_DataGridMain);
            this.escf_Panel_Main.Controls.Add(this.escf_Panel_ListBox);
            this.escf_Panel_Main.Controls.Add(this.escf_Panel_Bottom);
            this.escf_Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_Panel_Main.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.escf_Panel_Main.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_Main.Name = "escf_Panel_Main";
            this.escf_Panel_Main.Size = new System.Drawing.Size(1200, 530);
            this.escf_Panel_Main.TabIndex = 69;
            // 
            // escf_Panel_DataGridMain
            // 
            this.escf_Panel_DataGridMain.Controls.Add(this.escf_Panel_DgvRight);
            this.escf_Panel_DataGridMain.Controls.Add(this.escf_Panel_Middle);
            this.escf_Panel_DataGridMain.Controls.Add(this.escf_Panel_DgvLeft);
            this.escf_Panel_DataGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_Panel_DataGridMain.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_DataGridMain.Name = "escf_Panel_DataGridMain";
            this.escf_Panel_DataGridMain.Size = new System.Drawing.Size(1200, 372);
            this.escf_Panel_DataGridMain.TabIndex = 153;
            // 
            // escf_Panel_DgvRight
            // 
            this.escf_Panel_DgvRight.Controls.Add(this.escf_Dgv_DirveInfoRight);
            this.escf_Panel_DgvRight.Controls.Add(this.escf_Panel_LabelRight);
            this.escf_Panel_DgvRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_Panel_DgvRight.Location = new System.Drawing.Point(605, 0);
            this.escf_Panel_DgvRight.Name = "escf_Panel_DgvRight";
            this.escf_Panel_DgvRight.Size = new System.Drawing.Size(595, 372);
            this.escf_Panel_DgvRight.TabIndex = 152;
            // 
            // escf_Dgv_DirveInfoRight
            // 
            this.escf_Dgv_DirveInfoRight.AllowUserToAddRows = false;
            this.escf_Dgv_DirveInfoRight.AllowUserToDeleteRows = false;
            this.escf_Dgv_DirveInfoRight.AllowUserToResizeColumns = false;
            this.escf_Dgv_DirveInfoRight.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoRight.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.escf_Dgv_DirveInfoRight.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.escf_Dgv_DirveInfoRight.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.escf_Dgv_DirveInfoRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.escf_Dgv_DirveInfoRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.escf_Dgv_DirveInfoRight.ColumnHeadersHeight = 32;
            this.escf_Dgv_DirveInfoRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.escf_Dgv_DirveInfoRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.escf_Cl_RealAddr,
            this.escf_Cl_SlaveNameRight,
            this.escf_Cl_RealModel,
            this.escf_Cl_RealCurrent,
            this.escf_Cl_RealVoltage});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.escf_Dgv_DirveInfoRight.DefaultCellStyle = dataGridViewCellStyle3;
            this.escf_Dgv_DirveInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_Dgv_DirveInfoRight.EnableHeadersVisualStyles = false;
            this.escf_Dgv_DirveInfoRight.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.escf_Dgv_DirveInfoRight.GridColor = System.Drawing.Color.White;
            this.escf_Dgv_DirveInfoRight.Location = new System.Drawing.Point(0, 36);
            this.escf_Dgv_DirveInfoRight.MultiSelect = false;
            this.escf_Dgv_DirveInfoRight.Name = "escf_Dgv_DirveInfoRight";
            this.escf_Dgv_DirveInfoRight.ReadOnly = true;
            this.escf_Dgv_DirveInfoRight.RectColor = System.Drawing.Color.Transparent;
            this.escf_Dgv_DirveInfoRight.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.escf_Dgv_DirveInfoRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.escf_Dgv_DirveInfoRight.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoRight.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.escf_Dgv_DirveInfoRight.RowTemplate.Height = 29;
            this.escf_Dgv_DirveInfoRight.SelectedIndex = -1;
            this.escf_Dgv_DirveInfoRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.escf_Dgv_DirveInfoRight.ShowRect = false;
            this.escf_Dgv_DirveInfoRight.Size = new System.Drawing.Size(595, 336);
            this.escf_Dgv_DirveInfoRight.StripeEvenColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoRight.StripeOddColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoRight.TabIndex = 150;
            this.escf_Dgv_DirveInfoRight.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.escf_DgvMain_SelectIndexChange);
            this.escf_Dgv_DirveInfoRight.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.escf_Dgv_DirveInfo_CellMouseDoubleClick);
            this.escf_Dgv_DirveInfoRight.Scroll += new System.Windows.Forms.ScrollEventHandler(this.escf_DgvMain_Scroll);
            // 
            // escf_Cl_RealAddr
            // 
            this.escf_Cl_RealAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_RealAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.escf_Cl_RealAddr.HeaderText = "从站地址";
            this.escf_Cl_RealAddr.Name = "escf_Cl_RealAddr";
            this.escf_Cl_RealAddr.ReadOnly = true;
            this.escf_Cl_RealAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_RealAddr.Width = 80;
            // 
            // escf_Cl_SlaveNameRight
            // 
            this.escf_Cl_SlaveNameRight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveNameRight.DefaultCellStyle = dataGridViewCellStyle7;
            this.escf_Cl_SlaveNameRight.HeaderText = "轴名称";
            this.escf_Cl_SlaveNameRight.Name = "escf_Cl_SlaveNameRight";
            this.escf_Cl_SlaveNameRight.ReadOnly = true;
            this.escf_Cl_SlaveNameRight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // escf_Cl_RealModel
            // 
            this.escf_Cl_RealModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_RealModel.DefaultCellStyle = dataGridViewCellStyle8;
            this.escf_Cl_RealModel.HeaderText = "机型";
            this.escf_Cl_RealModel.Name = "escf_Cl_RealModel";
            this.escf_Cl_RealModel.ReadOnly = true;
            this.escf_Cl_RealModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // escf_Cl_RealCurrent
            // 
            this.escf_Cl_RealCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_RealCurrent.DefaultCellStyle = dataGridViewCellStyle9;
            this.escf_Cl_RealCurrent.HeaderText = "额定电流";
            this.escf_Cl_RealCurrent.Name = "escf_Cl_RealCurrent";
            this.escf_Cl_RealCurrent.ReadOnly = true;
            this.escf_Cl_RealCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_RealCurrent.Width = 110;
            // 
            // escf_Cl_RealVoltage
            // 
            this.escf_Cl_RealVoltage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_RealVoltage.DefaultCellStyle = dataGridViewCellStyle10;
            this.escf_Cl_RealVoltage.HeaderText = "额定电压";
            this.escf_Cl_RealVoltage.Name = "escf_Cl_RealVoltage";
            this.escf_Cl_RealVoltage.ReadOnly = true;
            this.escf_Cl_RealVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_RealVoltage.Width = 110;
            // 
            // escf_Panel_LabelRight
            // 
            this.escf_Panel_LabelRight.Controls.Add(this.escf_Label_Device);
            this.escf_Panel_LabelRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.escf_Panel_LabelRight.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_LabelRight.Name = "escf_Panel_LabelRight";
            this.escf_Panel_LabelRight.Size = new System.Drawing.Size(595, 36);
            this.escf_Panel_LabelRight.TabIndex = 149;
            // 
            // escf_Label_Device
            // 
            this.escf_Label_Device.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.escf_Label_Device.AutoSize = true;
            this.escf_Label_Device.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.escf_Label_Device.Location = new System.Drawing.Point(214, 8);
            this.escf_Label_Device.Name = "escf_Label_Device";
            this.escf_Label_Device.Size = new System.Drawing.Size(169, 19);
            this.escf_Label_Device.TabIndex = 1;
            this.escf_Label_Device.Text = "EtherCAT网络设备信息";
            // 
            // escf_Panel_Middle
            // 
            this.escf_Panel_Middle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.escf_Panel_Middle.Dock = System.Windows.Forms.DockStyle.Left;
            this.escf_Panel_Middle.Location = new System.Drawing.Point(595, 0);
            this.escf_Panel_Middle.Name = "escf_Panel_Middle";
            this.escf_Panel_Middle.Size = new System.Drawing.Size(10, 372);
            this.escf_Panel_Middle.TabIndex = 151;
            // 
            // escf_Panel_DgvLeft
            // 
            this.escf_Panel_DgvLeft.Controls.Add(this.escf_Dgv_DirveInfoLeft);
            this.escf_Panel_DgvLeft.Controls.Add(this.escf_Panel_LabelLeft);
            this.escf_Panel_DgvLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.escf_Panel_DgvLeft.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_DgvLeft.Name = "escf_Panel_DgvLeft";
            this.escf_Panel_DgvLeft.Size = new System.Drawing.Size(595, 372);
            this.escf_Panel_DgvLeft.TabIndex = 148;
            // 
            // escf_Dgv_DirveInfoLeft
            // 
            this.escf_Dgv_DirveInfoLeft.AllowUserToAddRows = false;
            this.escf_Dgv_DirveInfoLeft.AllowUserToDeleteRows = false;
            this.escf_Dgv_DirveInfoLeft.AllowUserToResizeColumns = false;
            this.escf_Dgv_DirveInfoLeft.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoLeft.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.escf_Dgv_DirveInfoLeft.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoLeft.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.escf_Dgv_DirveInfoLeft.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.escf_Dgv_DirveInfoLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.escf_Dgv_DirveInfoLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.escf_Dgv_DirveInfoLeft.ColumnHeadersHeight = 32;
            this.escf_Dgv_DirveInfoLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.escf_Dgv_DirveInfoLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.escf_Cl_SlaveAddr,
            this.escf_Cl_SlaveNameLeft,
            this.escf_Cl_SlaveModel,
            this.escf_Cl_SlaveCurrent,
            this.escf_Cl_SlaveVoltage});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.escf_Dgv_DirveInfoLeft.DefaultCellStyle = dataGridViewCellStyle13;
            this.escf_Dgv_DirveInfoLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_Dgv_DirveInfoLeft.EnableHeadersVisualStyles = false;
            this.escf_Dgv_DirveInfoLeft.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.escf_Dgv_DirveInfoLeft.GridColor = System.Drawing.Color.White;
            this.escf_Dgv_DirveInfoLeft.Location = new System.Drawing.Point(0, 36);
            this.escf_Dgv_DirveInfoLeft.MultiSelect = false;
            this.escf_Dgv_DirveInfoLeft.Name = "escf_Dgv_DirveInfoLeft";
            this.escf_Dgv_DirveInfoLeft.ReadOnly = true;
            this.escf_Dgv_DirveInfoLeft.RectColor = System.Drawing.Color.Transparent;
            this.escf_Dgv_DirveInfoLeft.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.escf_Dgv_DirveInfoLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.escf_Dgv_DirveInfoLeft.RowHeadersVisible = false;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoLeft.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.escf_Dgv_DirveInfoLeft.RowTemplate.Height = 29;
            this.escf_Dgv_DirveInfoLeft.SelectedIndex = -1;
            this.escf_Dgv_DirveInfoLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.escf_Dgv_DirveInfoLeft.ShowRect = false;
            this.escf_Dgv_DirveInfoLeft.Size = new System.Drawing.Size(595, 336);
            this.escf_Dgv_DirveInfoLeft.StripeEvenColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoLeft.StripeOddColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Dgv_DirveInfoLeft.TabIndex = 149;
            this.escf_Dgv_DirveInfoLeft.SelectIndexChange += new Sunny.UI.UIDataGridView.OnSelectIndexChange(this.escf_DgvMain_SelectIndexChange);
            this.escf_Dgv_DirveInfoLeft.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.escf_Dgv_DirveInfo_CellMouseDoubleClick);
            this.escf_Dgv_DirveInfoLeft.Scroll += new System.Windows.Forms.ScrollEventHandler(this.escf_DgvMain_Scroll);
            // 
            // escf_Cl_SlaveAddr
            // 
            this.escf_Cl_SlaveAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveAddr.DefaultCellStyle = dataGridViewCellStyle16;
            this.escf_Cl_SlaveAddr.HeaderText = "从站地址";
            this.escf_Cl_SlaveAddr.Name = "escf_Cl_SlaveAddr";
            this.escf_Cl_SlaveAddr.ReadOnly = true;
            this.escf_Cl_SlaveAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_SlaveAddr.Width = 80;
            // 
            // escf_Cl_SlaveNameLeft
            // 
            this.escf_Cl_SlaveNameLeft.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveNameLeft.DefaultCellStyle = dataGridViewCellStyle17;
            this.escf_Cl_SlaveNameLeft.HeaderText = "轴名称";
            this.escf_Cl_SlaveNameLeft.Name = "escf_Cl_SlaveNameLeft";
            this.escf_Cl_SlaveNameLeft.ReadOnly = true;
            this.escf_Cl_SlaveNameLeft.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // escf_Cl_SlaveModel
            // 
            this.escf_Cl_SlaveModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveModel.DefaultCellStyle = dataGridViewCellStyle18;
            this.escf_Cl_SlaveModel.HeaderText = "机型";
            this.escf_Cl_SlaveModel.Name = "escf_Cl_SlaveModel";
            this.escf_Cl_SlaveModel.ReadOnly = true;
            this.escf_Cl_SlaveModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // escf_Cl_SlaveCurrent
            // 
            this.escf_Cl_SlaveCurrent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveCurrent.DefaultCellStyle = dataGridViewCellStyle19;
            this.escf_Cl_SlaveCurrent.HeaderText = "额定电流";
            this.escf_Cl_SlaveCurrent.Name = "escf_Cl_SlaveCurrent";
            this.escf_Cl_SlaveCurrent.ReadOnly = true;
            this.escf_Cl_SlaveCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_SlaveCurrent.Width = 110;
            // 
            // escf_Cl_SlaveVoltage
            // 
            this.escf_Cl_SlaveVoltage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.escf_Cl_SlaveVoltage.DefaultCellStyle = dataGridViewCellStyle20;
            this.escf_Cl_SlaveVoltage.HeaderText = "额定电压";
            this.escf_Cl_SlaveVoltage.Name = "escf_Cl_SlaveVoltage";
            this.escf_Cl_SlaveVoltage.ReadOnly = true;
            this.escf_Cl_SlaveVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.escf_Cl_SlaveVoltage.Width = 110;
            // 
            // escf_Panel_LabelLeft
            // 
            this.escf_Panel_LabelLeft.Controls.Add(this.escf_Label_Slave);
            this.escf_Panel_LabelLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.escf_Panel_LabelLeft.Location = new System.Drawing.Point(0, 0);
            this.escf_Panel_LabelLeft.Name = "escf_Panel_LabelLeft";
            this.escf_Panel_LabelLeft.Size = new System.Drawing.Size(595, 36);
            this.escf_Panel_LabelLeft.TabIndex = 148;
            // 
            // escf_Label_Slave
            // 
            this.escf_Label_Slave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.escf_Label_Slave.AutoSize = true;
            this.escf_Label_Slave.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.escf_Label_Slave.Location = new System.Drawing.Point(240, 9);
            this.escf_Label_Slave.Name = "escf_Label_Slave";
            this.escf_Label_Slave.Size = new System.Drawing.Size(114, 19);
            this.escf_Label_Slave.TabIndex = 0;
            this.escf_Label_Slave.Text = "工程中从站信息";
            // 
            // escf_Panel_ListBox
            // 
            this.escf_Panel_ListBox.Controls.Add(this.escf_ListBox);
            this.escf_Panel_ListBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.escf_Panel_ListBox.Location = new System.Drawing.Point(0, 372);
            this.escf_Panel_ListBox.Name = "escf_Panel_ListBox";
            this.escf_Panel_ListBox.Size = new System.Drawing.Size(1200, 115);
            this.escf_Panel_ListBox.TabIndex = 151;
            // 
            // escf_ListBox
            // 
            this.escf_ListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(231)))), ((int)(((byte)(232)))));
            this.escf_ListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.escf_ListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_ListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.escf_ListBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.escf_ListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.escf_ListBox.FormattingEnabled = true;
            this.escf_ListBox.HorizontalScrollbar = true;
            this.escf_ListBox.IntegralHeight = false;
            this.escf_ListBox.ItemHeight = 19;
            this.escf_ListBox.Location = new System.Drawing.Point(0, 0);
            this.escf_ListBox.Name = "escf_ListBox";
            this.escf_ListBox.Size = new System.Drawing.Size(1200, 115);
            this.escf_ListBox.TabIndex = 2;
            this.escf_ListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.escf_ListBox_DrawItem);
            // 
            // escf_Panel_Bottom
            // 
            this.escf_Panel_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.escf_Panel_Bottom.Controls.Add(this.escf_Button_Read);
            this.escf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.escf_Panel_Bottom.Location = new System.Drawing.Point(0, 487);
            this.escf_Panel_Bottom.Name = "escf_Panel_Bottom";
            this.escf_Panel_Bottom.Size = new System.Drawing.Size(1200, 43);
            this.escf_Panel_Bottom.TabIndex = 149;
            // 
            // escf_Button_Read
            // 
            this.escf_Button_Read.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.escf_Button_Read.Cursor = System.Windows.Forms.Cursors.Default;
            this.escf_Button_Read.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.escf_Button_Read.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.escf_Button_Read.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.escf_Button_Read.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.escf_Button_Read.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.escf_Button_Read.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.escf_Button_Read.ForeDisableColor = System.Drawing.Color.White;
            this.escf_Button_Read.Location = new System.Drawing.Point(488, 4);
            this.escf_Button_Read.MinimumSize = new System.Drawing.Size(1, 1);
            this.escf_Button_Read.Name = "escf_Button_Read";
            this.escf_Button_Read.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.escf_Button_Read.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.escf_Button_Read.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.escf_Button_Read.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.escf_Button_Read.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.escf_Button_Read.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.escf_Button_Read.Size = new System.Drawing.Size(225, 35);
            this.escf_Button_Read.Style = Sunny.UI.UIStyle.Custom;
            this.escf_Button_Read.TabIndex = 149;
            this.escf_Button_Read.Text = "对比数据";
            this.escf_Button_Read.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.escf_Button_Read.Click += new System.EventHandler(this.escf_Button_Read_Click);
            // 
            // escf_TabControl_Main
            // 
            this.escf_TabControl_Main.Controls.Add(this.escf_TabPage_Main);
            this.escf_TabControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escf_TabControl_Main.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.escf_TabControl_Main.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.escf_TabControl_Main.HotTrack = true;
            this.escf_TabControl_Main.ItemSize = new System.Drawing.Size(200, 35);
            this.escf_TabControl_Main.Location = new System.Drawing.Point(0, 35);
            this.escf_TabControl_Main.MainPage = "从站视图";
            this.escf_TabControl_Main.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.escf_TabControl_Main.Name = "escf_TabControl_Main";
            this.escf_TabControl_Main.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.escf_TabControl_Main.SelectedIndex = 0;
            this.escf_TabControl_Main.ShowCloseButton = true;
            this.escf_TabControl_Main.ShowToolTips = true;
            this.escf_TabControl_Main.Size = new System.Drawing.Size(1200, 565);
            this.escf_TabControl_Main.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.escf_TabControl_Main.Style = Sunny.UI.UIStyle.Custom;
            this.escf_TabControl_Main.StyleCustomMode = true;
            this.escf_TabControl_Main.TabBackColor = System.Drawing.Color.White;
            this.escf_TabControl_Main.TabIndex = 167;
            this.escf_TabControl_Main.TabSelectedColor = System.Drawing.Color.White;
            this.escf_TabControl_Main.TabSelectedForeColor = System.Drawing.Color.Black;
            this.escf_TabControl_Main.TabSelectedHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(70)))), ((int)(((byte)(150)))), ((int)(((byte)(210)))));
            this.escf_TabControl_Main.TabUnSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.escf_TabControl_Main.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.escf_TabControl_Main_ControlRemoved);
            // 
            // escf_TabPage_Main
            // 
            this.escf_TabPage_Main.Controls.Add(this.escf_Panel_Main);
            this.escf_TabPage_Main.Location = new System.Drawing.Point(0, 35);
            this.escf_TabPage_Main.Name = "escf_TabPage_Main";
            this.escf_TabPage_Main.Size = new System.Drawing.Size(1200, 530);
            this.escf_TabPage_Main.TabIndex = 0;
            this.escf_TabPage_Main.Text = "从站视图";
            this.escf_TabPage_Main.UseVisualStyleBackColor = true;
            this.escf_TabPage_Main.Resize += new System.EventHandler(this.escf_TabPage_Main_Resize);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn1.HeaderText = "从站地址";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewTextBoxColumn2.HeaderText = "轴名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewTextBoxColumn3.HeaderText = "机型";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewTextBoxColumn4.HeaderText = "额定电流";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 110;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewTextBoxColumn5.HeaderText = "额定电压";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 110;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn6.HeaderText = "从站地址";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 80;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn7.HeaderText = "轴名称";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn8.HeaderText = "机型";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn9.HeaderText = "额定电流";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 110;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn10.HeaderText = "额定电压";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 110;
            // 
            // escf_DragLine_Bottom
            // 
            this.escf_DragLine_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.escf_DragLine_Bottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.escf_DragLine_Bottom.Location = new System.Drawing.Point(0, 592);
            this.escf_DragLine_Bottom.Name = "escf_DragLine_Bottom";
            this.escf_DragLine_Bottom.Size = new System.Drawing.Size(1180, 8);
            this.escf_DragLine_Bottom.TabIndex = 20;
            this.escf_DragLine_Bottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseDown);
            this.escf_DragLine_Bottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseMove);
            this.escf_DragLine_Bottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseUp);
            // 
            // escf_DragLine_RightDown
            // 
            this.escf_DragLine_RightDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.escf_DragLine_RightDown.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.escf_DragLine_RightDown.Location = new System.Drawing.Point(1180, 580);
            this.escf_DragLine_RightDown.Name = "escf_DragLine_RightDown";
            this.escf_DragLine_RightDown.Size = new System.Drawing.Size(20, 20);
            this.escf_DragLine_RightDown.TabIndex = 169;
            this.escf_DragLine_RightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseDown);
            this.escf_DragLine_RightDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseMove);
            this.escf_DragLine_RightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseUp);
            // 
            // escf_DragLine_Right
            // 
            this.escf_DragLine_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.escf_DragLine_Right.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.escf_DragLine_Right.Location = new System.Drawing.Point(1192, 0);
            this.escf_DragLine_Right.Name = "escf_DragLine_Right";
            this.escf_DragLine_Right.Size = new System.Drawing.Size(8, 580);
            this.escf_DragLine_Right.TabIndex = 168;
            this.escf_DragLine_Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseDown);
            this.escf_DragLine_Right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseMove);
            this.escf_DragLine_Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseUp);
            // 
            // EcatSlaveCompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(252)))), ((int)(((byte)(254)))));
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.escf_DragLine_Bottom);
            this.Controls.Add(this.escf_DragLine_RightDown);
            this.Controls.Add(this.escf_DragLine_Right);
            this.Controls.Add(this.escf_TabControl_Main);
            this.Controls.Add(this.escf_Panel_Title);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(1800, 1000);
            this.MinimumSize = new System.Drawing.Size(1000, 400);
            this.Name = "EcatSlaveCompareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.EcatSlaveCompareForm_Load);
            this.Resize += new System.EventHandler(this.EcatSlaveCompareForm_Resize);
            this.escf_Panel_Title.ResumeLayout(false);
            this.escf_Panel_Title.PerformLayout();
            this.escf_Panel_Main.ResumeLayout(false);
            this.escf_Panel_DataGridMain.ResumeLayout(false);
            this.escf_Panel_DgvRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.escf_Dgv_DirveInfoRight)).EndInit();
            this.escf_Panel_LabelRight.ResumeLayout(false);
            this.escf_Panel_LabelRight.PerformLayout();
            this.escf_Panel_DgvLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.escf_Dgv_DirveInfoLeft)).EndInit();
            this.escf_Panel_LabelLeft.ResumeLayout(false);
            this.escf_Panel_LabelLeft.PerformLayout();
            this.escf_Panel_ListBox.ResumeLayout(false);
            this.escf_Panel_Bottom.ResumeLayout(false);
            this.escf_TabControl_Main.ResumeLayout(false);
            this.escf_TabPage_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel escf_Panel_Title;
        private System.Windows.Forms.Label escf_Label_Title;
        public CCWin.SkinControl.SkinButton escf_Button_Close;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel escf_Panel_Main;
        private System.Windows.Forms.Panel escf_Panel_DataGridMain;
        private System.Windows.Forms.Panel escf_Panel_ListBox;
        private System.Windows.Forms.ListBox escf_ListBox;
        private System.Windows.Forms.Panel escf_Panel_Bottom;
        private Sunny.UI.UITabControl escf_TabControl_Main;
        private System.Windows.Forms.TabPage escf_TabPage_Main;
        private TransparentPanel escf_DragLine_Right;
        private TransparentPanel escf_DragLine_RightDown;
        private TransparentPanel escf_DragLine_Bottom;
        private System.Windows.Forms.Panel escf_Panel_DgvLeft;
        private System.Windows.Forms.Panel escf_Panel_LabelLeft;
        private System.Windows.Forms.Label escf_Label_Slave;
        private Sunny.UI.UIDataGridView escf_Dgv_DirveInfoLeft;
        private System.Windows.Forms.Panel escf_Panel_Middle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.Panel escf_Panel_DgvRight;
        private Sunny.UI.UIDataGridView escf_Dgv_DirveInfoRight;
        private System.Windows.Forms.Panel escf_Panel_LabelRight;
        private System.Windows.Forms.Label escf_Label_Device;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_RealAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveNameRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_RealModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_RealCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_RealVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveNameLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn escf_Cl_SlaveVoltage;
        private Sunny.UI.UIButton escf_Button_Read;
    }
}
