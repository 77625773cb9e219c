namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class EcatSalveMessageForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcatSalveMessageForm));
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
            this.esmf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.esmf_Label_Title = new System.Windows.Forms.Label();
            this.esmf_Panel_Title = new System.Windows.Forms.Panel();
            this.esmf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.esmf_Button_Cancel = new Sunny.UI.UIButton();
            this.esmf_Button_Write = new Sunny.UI.UIButton();
            this.esmf_Panel_Main = new System.Windows.Forms.Panel();
            this.esmf_Dgv_WriteParameters = new Sunny.UI.UIDataGridView();
            this.esmf_Cl_ParPnAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_ParName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_NowValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_ParValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_ParDefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_ParMinValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_ParMaxValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_Cl_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.esmf_DragLine_RightDown = new TransparentPanel();
            this.esmf_DragLine_Right = new TransparentPanel();
            this.esmf_DragLine_Bottom = new TransparentPanel();
            this.esmf_Panel_Title.SuspendLayout();
            this.esmf_Panel_Bottom.SuspendLayout();
            this.esmf_Panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.esmf_Dgv_WriteParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // esmf_Button_Close
            // 
            this.esmf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.esmf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.esmf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.esmf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.esmf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.esmf_Button_Close.DownBack = null;
            this.esmf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(240, 66, 80);
            this.esmf_Button_Close.FadeGlow = false;
            this.esmf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("esmf_Button_Close.Image")));
            this.esmf_Button_Close.IsDrawBorder = false;
            this.esmf_Button_Close.IsDrawGlass = false;
            this.esmf_Button_Close.Location = new System.Drawing.Point(665, 0);
            this.esmf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.esmf_Button_Close.MouseBack = null;
            this.esmf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(247, 88, 100);
            this.esmf_Button_Close.Name = "esmf_Button_Close";
            this.esmf_Button_Close.NormlBack = null;
            this.esmf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.esmf_Button_Close.TabIndex = 8;
            this.esmf_Button_Close.Tag = "close";
            this.esmf_Button_Close.UseVisualStyleBackColor = false;
            this.esmf_Button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // esmf_Label_Title
            // 
            this.esmf_Label_Title.AutoSize = true;
            this.esmf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esmf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.esmf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.esmf_Label_Title.Name = "esmf_Label_Title";
            this.esmf_Label_Title.Size = new System.Drawing.Size(0, 17);
            this.esmf_Label_Title.TabIndex = 9;
            // 
            // esmf_Panel_Title
            // 
            this.esmf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.esmf_Panel_Title.Controls.Add(this.esmf_Label_Title);
            this.esmf_Panel_Title.Controls.Add(this.esmf_Button_Close);
            this.esmf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.esmf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.esmf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.esmf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.esmf_Panel_Title.Name = "esmf_Panel_Title";
            this.esmf_Panel_Title.Size = new System.Drawing.Size(700, 35);
            this.esmf_Panel_Title.TabIndex = 11;
            this.esmf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.esmf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.esmf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // esmf_Panel_Bottom
            // 
            this.esmf_Panel_Bottom.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Panel_Bottom.Controls.Add(this.esmf_Button_Cancel);
            this.esmf_Panel_Bottom.Controls.Add(this.esmf_Button_Write);
            this.esmf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.esmf_Panel_Bottom.Location = new System.Drawing.Point(0, 417);
            this.esmf_Panel_Bottom.Name = "esmf_Panel_Bottom";
            this.esmf_Panel_Bottom.Size = new System.Drawing.Size(700, 33);
            this.esmf_Panel_Bottom.TabIndex = 15;
            // 
            // esmf_Button_Cancel
            // 
            this.esmf_Button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.esmf_Button_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.esmf_Button_Cancel.FillColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.esmf_Button_Cancel.FillDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.esmf_Button_Cancel.FillHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.esmf_Button_Cancel.FillPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.esmf_Button_Cancel.FillSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.esmf_Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esmf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.esmf_Button_Cancel.ForeDisableColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.esmf_Button_Cancel.ForeHoverColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.esmf_Button_Cancel.ForePressColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.esmf_Button_Cancel.ForeSelectedColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.esmf_Button_Cancel.Location = new System.Drawing.Point(360, 4);
            this.esmf_Button_Cancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.esmf_Button_Cancel.Name = "esmf_Button_Cancel";
            this.esmf_Button_Cancel.Radius = 3;
            this.esmf_Button_Cancel.RectColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.esmf_Button_Cancel.RectDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.esmf_Button_Cancel.RectHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.esmf_Button_Cancel.RectPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.esmf_Button_Cancel.RectSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.esmf_Button_Cancel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esmf_Button_Cancel.Size = new System.Drawing.Size(70, 25);
            this.esmf_Button_Cancel.Style = Sunny.UI.UIStyle.Custom;
            this.esmf_Button_Cancel.TabIndex = 149;
            this.esmf_Button_Cancel.Text = "取消写入";
            this.esmf_Button_Cancel.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esmf_Button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // esmf_Button_Write
            // 
            this.esmf_Button_Write.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.esmf_Button_Write.Cursor = System.Windows.Forms.Cursors.Default;
            this.esmf_Button_Write.FillColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.esmf_Button_Write.FillDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.esmf_Button_Write.FillHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.esmf_Button_Write.FillPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.esmf_Button_Write.FillSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.esmf_Button_Write.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.esmf_Button_Write.ForeDisableColor = System.Drawing.Color.White;
            this.esmf_Button_Write.Location = new System.Drawing.Point(270, 4);
            this.esmf_Button_Write.MinimumSize = new System.Drawing.Size(1, 1);
            this.esmf_Button_Write.Name = "esmf_Button_Write";
            this.esmf_Button_Write.Radius = 3;
            this.esmf_Button_Write.RectColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.esmf_Button_Write.RectDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.esmf_Button_Write.RectHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.esmf_Button_Write.RectPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.esmf_Button_Write.RectSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.esmf_Button_Write.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.esmf_Button_Write.Size = new System.Drawing.Size(70, 25);
            this.esmf_Button_Write.Style = Sunny.UI.UIStyle.Custom;
            this.esmf_Button_Write.TabIndex = 148;
            this.esmf_Button_Write.Text = "确认写入";
            this.esmf_Button_Write.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.esmf_Button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // esmf_Panel_Main
            // 
            this.esmf_Panel_Main.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Panel_Main.Controls.Add(this.esmf_Dgv_WriteParameters);
            this.esmf_Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esmf_Panel_Main.Location = new System.Drawing.Point(0, 35);
            this.esmf_Panel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.esmf_Panel_Main.Name = "esmf_Panel_Main";
            this.esmf_Panel_Main.Size = new System.Drawing.Size(700, 382);
            this.esmf_Panel_Main.TabIndex = 16;
            // 
            // esmf_Dgv_WriteParameters
            // 
            this.esmf_Dgv_WriteParameters.AllowUserToAddRows = false;
            this.esmf_Dgv_WriteParameters.AllowUserToDeleteRows = false;
            this.esmf_Dgv_WriteParameters.AllowUserToResizeColumns = false;
            this.esmf_Dgv_WriteParameters.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Dgv_WriteParameters.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.esmf_Dgv_WriteParameters.BackgroundColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Dgv_WriteParameters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.esmf_Dgv_WriteParameters.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.esmf_Dgv_WriteParameters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.esmf_Dgv_WriteParameters.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.esmf_Dgv_WriteParameters.ColumnHeadersHeight = 32;
            this.esmf_Dgv_WriteParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.esmf_Dgv_WriteParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.esmf_Cl_ParPnAddr,
            this.esmf_Cl_ParName,
            this.esmf_Cl_NowValue,
            this.esmf_Cl_ParValue,
            this.esmf_Cl_ParDefaultValue,
            this.esmf_Cl_ParMinValue,
            this.esmf_Cl_ParMaxValue,
            this.esmf_Cl_Unit});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Dgv_WriteParameters.DefaultCellStyle = dataGridViewCellStyle3;
            this.esmf_Dgv_WriteParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.esmf_Dgv_WriteParameters.EnableHeadersVisualStyles = false;
            this.esmf_Dgv_WriteParameters.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.esmf_Dgv_WriteParameters.GridColor = System.Drawing.Color.White;
            this.esmf_Dgv_WriteParameters.Location = new System.Drawing.Point(0, 0);
            this.esmf_Dgv_WriteParameters.MultiSelect = false;
            this.esmf_Dgv_WriteParameters.Name = "esmf_Dgv_WriteParameters";
            this.esmf_Dgv_WriteParameters.ReadOnly = true;
            this.esmf_Dgv_WriteParameters.RectColor = System.Drawing.Color.Transparent;
            this.esmf_Dgv_WriteParameters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(235, 243, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.esmf_Dgv_WriteParameters.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.esmf_Dgv_WriteParameters.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Dgv_WriteParameters.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.esmf_Dgv_WriteParameters.RowTemplate.Height = 29;
            this.esmf_Dgv_WriteParameters.SelectedIndex = -1;
            this.esmf_Dgv_WriteParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.esmf_Dgv_WriteParameters.ShowRect = false;
            this.esmf_Dgv_WriteParameters.Size = new System.Drawing.Size(700, 382);
            this.esmf_Dgv_WriteParameters.StripeEvenColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Dgv_WriteParameters.StripeOddColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.esmf_Dgv_WriteParameters.TabIndex = 0;
            this.esmf_Dgv_WriteParameters.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_WriteParameters_CellMouseEnter);
            this.esmf_Dgv_WriteParameters.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_WriteParameters_CellMouseLeave);
            // 
            // esmf_Cl_ParPnAddr
            // 
            this.esmf_Cl_ParPnAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_ParPnAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.esmf_Cl_ParPnAddr.HeaderText = "Pn编号";
            this.esmf_Cl_ParPnAddr.Name = "esmf_Cl_ParPnAddr";
            this.esmf_Cl_ParPnAddr.ReadOnly = true;
            this.esmf_Cl_ParPnAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Cl_ParPnAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_ParPnAddr.Width = 80;
            // 
            // esmf_Cl_ParName
            // 
            this.esmf_Cl_ParName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.esmf_Cl_ParName.DefaultCellStyle = dataGridViewCellStyle7;
            this.esmf_Cl_ParName.HeaderText = "参数名";
            this.esmf_Cl_ParName.Name = "esmf_Cl_ParName";
            this.esmf_Cl_ParName.ReadOnly = true;
            this.esmf_Cl_ParName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Cl_ParName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // esmf_Cl_NowValue
            // 
            this.esmf_Cl_NowValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_NowValue.DefaultCellStyle = dataGridViewCellStyle8;
            this.esmf_Cl_NowValue.HeaderText = "当前值";
            this.esmf_Cl_NowValue.Name = "esmf_Cl_NowValue";
            this.esmf_Cl_NowValue.ReadOnly = true;
            this.esmf_Cl_NowValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Cl_NowValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_NowValue.Width = 70;
            // 
            // esmf_Cl_ParValue
            // 
            this.esmf_Cl_ParValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_ParValue.DefaultCellStyle = dataGridViewCellStyle9;
            this.esmf_Cl_ParValue.HeaderText = "写入值";
            this.esmf_Cl_ParValue.Name = "esmf_Cl_ParValue";
            this.esmf_Cl_ParValue.ReadOnly = true;
            this.esmf_Cl_ParValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Cl_ParValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_ParValue.Width = 70;
            // 
            // esmf_Cl_ParDefaultValue
            // 
            this.esmf_Cl_ParDefaultValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_ParDefaultValue.DefaultCellStyle = dataGridViewCellStyle10;
            this.esmf_Cl_ParDefaultValue.HeaderText = "默认值";
            this.esmf_Cl_ParDefaultValue.Name = "esmf_Cl_ParDefaultValue";
            this.esmf_Cl_ParDefaultValue.ReadOnly = true;
            this.esmf_Cl_ParDefaultValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.esmf_Cl_ParDefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_ParDefaultValue.Width = 70;
            // 
            // esmf_Cl_ParMinValue
            // 
            this.esmf_Cl_ParMinValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_ParMinValue.DefaultCellStyle = dataGridViewCellStyle11;
            this.esmf_Cl_ParMinValue.HeaderText = "最小值";
            this.esmf_Cl_ParMinValue.Name = "esmf_Cl_ParMinValue";
            this.esmf_Cl_ParMinValue.ReadOnly = true;
            this.esmf_Cl_ParMinValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_ParMinValue.Width = 70;
            // 
            // esmf_Cl_ParMaxValue
            // 
            this.esmf_Cl_ParMaxValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_ParMaxValue.DefaultCellStyle = dataGridViewCellStyle12;
            this.esmf_Cl_ParMaxValue.HeaderText = "最大值";
            this.esmf_Cl_ParMaxValue.Name = "esmf_Cl_ParMaxValue";
            this.esmf_Cl_ParMaxValue.ReadOnly = true;
            this.esmf_Cl_ParMaxValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.esmf_Cl_ParMaxValue.Width = 70;
            // 
            // esmf_Cl_Unit
            // 
            this.esmf_Cl_Unit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.esmf_Cl_Unit.DefaultCellStyle = dataGridViewCellStyle13;
            this.esmf_Cl_Unit.HeaderText = "单位";
            this.esmf_Cl_Unit.Name = "esmf_Cl_Unit";
            this.esmf_Cl_Unit.ReadOnly = true;
            this.esmf_Cl_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn1.HeaderText = "Pn编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn2.HeaderText = "参数名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn3.HeaderText = "当前值";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.Cyan;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Cyan;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewTextBoxColumn4.HeaderText = "写入值";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 70;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewTextBoxColumn5.HeaderText = "默认值";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewTextBoxColumn6.HeaderText = "最小值";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 70;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn7.HeaderText = "最大值";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 70;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewTextBoxColumn8.HeaderText = "单位";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // esmf_DragLine_RightDown
            // 
            this.esmf_DragLine_RightDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.esmf_DragLine_RightDown.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.esmf_DragLine_RightDown.Location = new System.Drawing.Point(680, 430);
            this.esmf_DragLine_RightDown.Name = "esmf_DragLine_RightDown";
            this.esmf_DragLine_RightDown.Size = new System.Drawing.Size(20, 20);
            this.esmf_DragLine_RightDown.TabIndex = 19;
            this.esmf_DragLine_RightDown.Visible = false;
            this.esmf_DragLine_RightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseDown);
            this.esmf_DragLine_RightDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseMove);
            this.esmf_DragLine_RightDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_RightDown_MouseUp);
            // 
            // esmf_DragLine_Right
            // 
            this.esmf_DragLine_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esmf_DragLine_Right.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.esmf_DragLine_Right.Location = new System.Drawing.Point(692, 0);
            this.esmf_DragLine_Right.Name = "esmf_DragLine_Right";
            this.esmf_DragLine_Right.Size = new System.Drawing.Size(8, 430);
            this.esmf_DragLine_Right.TabIndex = 18;
            this.esmf_DragLine_Right.Visible = false;
            this.esmf_DragLine_Right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseDown);
            this.esmf_DragLine_Right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseMove);
            this.esmf_DragLine_Right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Right_MouseUp);
            // 
            // esmf_DragLine_Bottom
            // 
            this.esmf_DragLine_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.esmf_DragLine_Bottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.esmf_DragLine_Bottom.Location = new System.Drawing.Point(0, 442);
            this.esmf_DragLine_Bottom.Name = "esmf_DragLine_Bottom";
            this.esmf_DragLine_Bottom.Size = new System.Drawing.Size(700, 8);
            this.esmf_DragLine_Bottom.TabIndex = 17;
            this.esmf_DragLine_Bottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseDown);
            this.esmf_DragLine_Bottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseMove);
            this.esmf_DragLine_Bottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dragLine_Bottom_MouseUp);
            // 
            // EcatSalveMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.esmf_DragLine_RightDown);
            this.Controls.Add(this.esmf_DragLine_Right);
            this.Controls.Add(this.esmf_DragLine_Bottom);
            this.Controls.Add(this.esmf_Panel_Main);
            this.Controls.Add(this.esmf_Panel_Bottom);
            this.Controls.Add(this.esmf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(900, 1000);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "EcatSalveMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MessageForm_FormClosed);
            this.Load += new System.EventHandler(this.MessageForm_Load);
            this.Resize += new System.EventHandler(this.EcatSalveMessageForm_Resize);
            this.esmf_Panel_Title.ResumeLayout(false);
            this.esmf_Panel_Title.PerformLayout();
            this.esmf_Panel_Bottom.ResumeLayout(false);
            this.esmf_Panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.esmf_Dgv_WriteParameters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public CCWin.SkinControl.SkinButton esmf_Button_Close;
        private System.Windows.Forms.Label esmf_Label_Title;
        public System.Windows.Forms.Panel esmf_Panel_Title;
        private System.Windows.Forms.Panel esmf_Panel_Bottom;
        private System.Windows.Forms.Panel esmf_Panel_Main;
        private Sunny.UI.UIDataGridView esmf_Dgv_WriteParameters;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private TransparentPanel esmf_DragLine_Bottom;
        private TransparentPanel esmf_DragLine_Right;
        private TransparentPanel esmf_DragLine_RightDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParPnAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParName;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_NowValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParDefaultValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParMinValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_ParMaxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn esmf_Cl_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private Sunny.UI.UIButton esmf_Button_Write;
        private Sunny.UI.UIButton esmf_Button_Cancel;
    }
}
