namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class CopyParametersForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyParametersForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cpf_Label_Title = new System.Windows.Forms.Label();
            this.cpf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.cpf_Panel_Title = new System.Windows.Forms.Panel();
            this.cpf_Panel_Top = new System.Windows.Forms.Panel();
            this.cpf_ComBox_SlaveName = new Sunny.UI.UIComboboxEx();
            this.cpf_Label_SourceSlave = new System.Windows.Forms.Label();
            this.cpf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.cpf_Button_Cancel = new Sunny.UI.UIButton();
            this.cpf_Button_Confirm = new Sunny.UI.UIButton();
            this.cpf_Panel_Center = new System.Windows.Forms.Panel();
            this.cpf_Dgv_EcatSlaveItems = new Sunny.UI.UIDataGridView();
            this.cpf_Label_DestinySlave = new System.Windows.Forms.Label();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpf_Cl_Copy = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cpf_Cl_SlaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpf_Cl_SlaveType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpf_Panel_Title.SuspendLayout();
            this.cpf_Panel_Top.SuspendLayout();
            this.cpf_Panel_Bottom.SuspendLayout();
            this.cpf_Panel_Center.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpf_Dgv_EcatSlaveItems)).BeginInit();
            this.SuspendLayout();
            // 
            // cpf_Label_Title
            // 
            this.cpf_Label_Title.AutoSize = true;
            this.cpf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.cpf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.cpf_Label_Title.Name = "cpf_Label_Title";
            this.cpf_Label_Title.Size = new System.Drawing.Size(65, 20);
            this.cpf_Label_Title.TabIndex = 30;
            this.cpf_Label_Title.Text = "复制参数";
            // 
            // cpf_Button_Close
            // 
            this.cpf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.cpf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.cpf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.cpf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cpf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.cpf_Button_Close.DownBack = null;
            this.cpf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(66)))), ((int)(((byte)(80)))));
            this.cpf_Button_Close.FadeGlow = false;
            this.cpf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("cpf_Button_Close.Image")));
            this.cpf_Button_Close.IsDrawBorder = false;
            this.cpf_Button_Close.IsDrawGlass = false;
            this.cpf_Button_Close.Location = new System.Drawing.Point(465, 0);
            this.cpf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cpf_Button_Close.MouseBack = null;
            this.cpf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(88)))), ((int)(((byte)(100)))));
            this.cpf_Button_Close.Name = "cpf_Button_Close";
            this.cpf_Button_Close.NormlBack = null;
            this.cpf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.cpf_Button_Close.TabIndex = 8;
            this.cpf_Button_Close.Tag = "close";
            this.cpf_Button_Close.UseVisualStyleBackColor = false;
            this.cpf_Button_Close.Click += new System.EventHandler(this.cpf_Button_Close_Click);
            // 
            // cpf_Panel_Title
            // 
            this.cpf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.cpf_Panel_Title.Controls.Add(this.cpf_Label_Title);
            this.cpf_Panel_Title.Controls.Add(this.cpf_Button_Close);
            this.cpf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.cpf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.cpf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.cpf_Panel_Title.Name = "cpf_Panel_Title";
            this.cpf_Panel_Title.Size = new System.Drawing.Size(500, 35);
            this.cpf_Panel_Title.TabIndex = 28;
            this.cpf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.cpf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.cpf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // cpf_Panel_Top
            // 
            this.cpf_Panel_Top.Controls.Add(this.cpf_ComBox_SlaveName);
            this.cpf_Panel_Top.Controls.Add(this.cpf_Label_SourceSlave);
            this.cpf_Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.cpf_Panel_Top.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Panel_Top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_Panel_Top.Location = new System.Drawing.Point(0, 35);
            this.cpf_Panel_Top.Name = "cpf_Panel_Top";
            this.cpf_Panel_Top.Size = new System.Drawing.Size(500, 47);
            this.cpf_Panel_Top.TabIndex = 31;
            // 
            // cpf_ComBox_SlaveName
            // 
            this.cpf_ComBox_SlaveName.BackColor = System.Drawing.Color.White;
            this.cpf_ComBox_SlaveName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cpf_ComBox_SlaveName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cpf_ComBox_SlaveName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cpf_ComBox_SlaveName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_ComBox_SlaveName.FormattingEnabled = true;
            this.cpf_ComBox_SlaveName.IntegralHeight = false;
            this.cpf_ComBox_SlaveName.ItemHeight = 22;
            this.cpf_ComBox_SlaveName.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.cpf_ComBox_SlaveName.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_ComBox_SlaveName.Location = new System.Drawing.Point(118, 10);
            this.cpf_ComBox_SlaveName.Name = "cpf_ComBox_SlaveName";
            this.cpf_ComBox_SlaveName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.cpf_ComBox_SlaveName.Size = new System.Drawing.Size(350, 28);
            this.cpf_ComBox_SlaveName.Style = Sunny.UI.UIStyle.Custom;
            this.cpf_ComBox_SlaveName.StyleCustomMode = true;
            this.cpf_ComBox_SlaveName.TabIndex = 0;
            this.cpf_ComBox_SlaveName.SelectionChangeCommitted += new System.EventHandler(this.cpf_ComBox_SlaveName_SelectionChangeCommitted);
            // 
            // cpf_Label_SourceSlave
            // 
            this.cpf_Label_SourceSlave.AutoSize = true;
            this.cpf_Label_SourceSlave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Label_SourceSlave.Location = new System.Drawing.Point(25, 13);
            this.cpf_Label_SourceSlave.Name = "cpf_Label_SourceSlave";
            this.cpf_Label_SourceSlave.Size = new System.Drawing.Size(79, 20);
            this.cpf_Label_SourceSlave.TabIndex = 34;
            this.cpf_Label_SourceSlave.Text = "复制从站：";
            // 
            // cpf_Panel_Bottom
            // 
            this.cpf_Panel_Bottom.Controls.Add(this.cpf_Button_Cancel);
            this.cpf_Panel_Bottom.Controls.Add(this.cpf_Button_Confirm);
            this.cpf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cpf_Panel_Bottom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Panel_Bottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_Panel_Bottom.Location = new System.Drawing.Point(0, 264);
            this.cpf_Panel_Bottom.Name = "cpf_Panel_Bottom";
            this.cpf_Panel_Bottom.Size = new System.Drawing.Size(500, 36);
            this.cpf_Panel_Bottom.TabIndex = 32;
            // 
            // cpf_Button_Cancel
            // 
            this.cpf_Button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cpf_Button_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cpf_Button_Cancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.cpf_Button_Cancel.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.cpf_Button_Cancel.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(222)))));
            this.cpf_Button_Cancel.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.cpf_Button_Cancel.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.cpf_Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cpf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.cpf_Button_Cancel.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.cpf_Button_Cancel.ForeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.cpf_Button_Cancel.ForePressColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.cpf_Button_Cancel.ForeSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.cpf_Button_Cancel.Location = new System.Drawing.Point(253, 3);
            this.cpf_Button_Cancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.cpf_Button_Cancel.Name = "cpf_Button_Cancel";
            this.cpf_Button_Cancel.Radius = 3;
            this.cpf_Button_Cancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.cpf_Button_Cancel.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.cpf_Button_Cancel.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(222)))));
            this.cpf_Button_Cancel.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.cpf_Button_Cancel.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.cpf_Button_Cancel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cpf_Button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.cpf_Button_Cancel.Style = Sunny.UI.UIStyle.Custom;
            this.cpf_Button_Cancel.TabIndex = 7;
            this.cpf_Button_Cancel.Text = "取消";
            this.cpf_Button_Cancel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_Button_Cancel.Click += new System.EventHandler(this.cpf_Button_Cancel_Click);
            // 
            // cpf_Button_Confirm
            // 
            this.cpf_Button_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.cpf_Button_Confirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.cpf_Button_Confirm.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.cpf_Button_Confirm.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.cpf_Button_Confirm.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.cpf_Button_Confirm.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.cpf_Button_Confirm.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.cpf_Button_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cpf_Button_Confirm.ForeDisableColor = System.Drawing.Color.White;
            this.cpf_Button_Confirm.Location = new System.Drawing.Point(157, 3);
            this.cpf_Button_Confirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.cpf_Button_Confirm.Name = "cpf_Button_Confirm";
            this.cpf_Button_Confirm.Radius = 3;
            this.cpf_Button_Confirm.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.cpf_Button_Confirm.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.cpf_Button_Confirm.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.cpf_Button_Confirm.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.cpf_Button_Confirm.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.cpf_Button_Confirm.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.cpf_Button_Confirm.Size = new System.Drawing.Size(90, 30);
            this.cpf_Button_Confirm.Style = Sunny.UI.UIStyle.Custom;
            this.cpf_Button_Confirm.TabIndex = 6;
            this.cpf_Button_Confirm.Text = "确认";
            this.cpf_Button_Confirm.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_Button_Confirm.Click += new System.EventHandler(this.cpf_Button_Confirm_Click);
            // 
            // cpf_Panel_Center
            // 
            this.cpf_Panel_Center.Controls.Add(this.cpf_Dgv_EcatSlaveItems);
            this.cpf_Panel_Center.Controls.Add(this.cpf_Label_DestinySlave);
            this.cpf_Panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpf_Panel_Center.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Panel_Center.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.cpf_Panel_Center.Location = new System.Drawing.Point(0, 82);
            this.cpf_Panel_Center.Name = "cpf_Panel_Center";
            this.cpf_Panel_Center.Size = new System.Drawing.Size(500, 182);
            this.cpf_Panel_Center.TabIndex = 33;
            // 
            // cpf_Dgv_EcatSlaveItems
            // 
            this.cpf_Dgv_EcatSlaveItems.AllowUserToAddRows = false;
            this.cpf_Dgv_EcatSlaveItems.AllowUserToDeleteRows = false;
            this.cpf_Dgv_EcatSlaveItems.AllowUserToResizeColumns = false;
            this.cpf_Dgv_EcatSlaveItems.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.cpf_Dgv_EcatSlaveItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.cpf_Dgv_EcatSlaveItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cpf_Dgv_EcatSlaveItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.cpf_Dgv_EcatSlaveItems.BackgroundColor = System.Drawing.Color.White;
            this.cpf_Dgv_EcatSlaveItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cpf_Dgv_EcatSlaveItems.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.RaisedHorizontal;
            this.cpf_Dgv_EcatSlaveItems.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cpf_Dgv_EcatSlaveItems.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cpf_Dgv_EcatSlaveItems.ColumnHeadersHeight = 32;
            this.cpf_Dgv_EcatSlaveItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.cpf_Dgv_EcatSlaveItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpf_Cl_Copy,
            this.cpf_Cl_SlaveName,
            this.cpf_Cl_SlaveType});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.cpf_Dgv_EcatSlaveItems.DefaultCellStyle = dataGridViewCellStyle3;
            this.cpf_Dgv_EcatSlaveItems.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cpf_Dgv_EcatSlaveItems.EnableHeadersVisualStyles = false;
            this.cpf_Dgv_EcatSlaveItems.EnterAsTab = true;
            this.cpf_Dgv_EcatSlaveItems.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cpf_Dgv_EcatSlaveItems.GridColor = System.Drawing.Color.White;
            this.cpf_Dgv_EcatSlaveItems.Location = new System.Drawing.Point(118, 6);
            this.cpf_Dgv_EcatSlaveItems.MultiSelect = false;
            this.cpf_Dgv_EcatSlaveItems.Name = "cpf_Dgv_EcatSlaveItems";
            this.cpf_Dgv_EcatSlaveItems.RectColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cpf_Dgv_EcatSlaveItems.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.cpf_Dgv_EcatSlaveItems.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.cpf_Dgv_EcatSlaveItems.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.cpf_Dgv_EcatSlaveItems.RowTemplate.Height = 29;
            this.cpf_Dgv_EcatSlaveItems.SelectedIndex = -1;
            this.cpf_Dgv_EcatSlaveItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cpf_Dgv_EcatSlaveItems.ShowRect = false;
            this.cpf_Dgv_EcatSlaveItems.Size = new System.Drawing.Size(350, 170);
            this.cpf_Dgv_EcatSlaveItems.StripeOddColor = System.Drawing.Color.White;
            this.cpf_Dgv_EcatSlaveItems.Style = Sunny.UI.UIStyle.Custom;
            this.cpf_Dgv_EcatSlaveItems.StyleCustomMode = true;
            this.cpf_Dgv_EcatSlaveItems.TabIndex = 103;
            this.cpf_Dgv_EcatSlaveItems.TabStop = false;
            this.cpf_Dgv_EcatSlaveItems.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cpf_Dgv_EcatSlaveItems_CellMouseUp);
            this.cpf_Dgv_EcatSlaveItems.Scroll += new System.Windows.Forms.ScrollEventHandler(this.cpf_Dgv_EcatSlaveItems_Scroll);
            // 
            // cpf_Label_DestinySlave
            // 
            this.cpf_Label_DestinySlave.AutoSize = true;
            this.cpf_Label_DestinySlave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cpf_Label_DestinySlave.Location = new System.Drawing.Point(25, 6);
            this.cpf_Label_DestinySlave.Name = "cpf_Label_DestinySlave";
            this.cpf_Label_DestinySlave.Size = new System.Drawing.Size(79, 20);
            this.cpf_Label_DestinySlave.TabIndex = 30;
            this.cpf_Label_DestinySlave.Text = "目标从站：";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.FalseValue = "false";
            this.dataGridViewCheckBoxColumn1.HeaderText = "复制";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ThreeState = true;
            this.dataGridViewCheckBoxColumn1.TrueValue = "true";
            this.dataGridViewCheckBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.HeaderText = "轴名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn2.HeaderText = "机型";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // cpf_Cl_Copy
            // 
            this.cpf_Cl_Copy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cpf_Cl_Copy.FalseValue = "false";
            this.cpf_Cl_Copy.HeaderText = "复制";
            this.cpf_Cl_Copy.Name = "cpf_Cl_Copy";
            this.cpf_Cl_Copy.ThreeState = true;
            this.cpf_Cl_Copy.TrueValue = "true";
            this.cpf_Cl_Copy.Width = 80;
            // 
            // cpf_Cl_SlaveName
            // 
            this.cpf_Cl_SlaveName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cpf_Cl_SlaveName.DefaultCellStyle = dataGridViewCellStyle8;
            this.cpf_Cl_SlaveName.HeaderText = "轴名称";
            this.cpf_Cl_SlaveName.Name = "cpf_Cl_SlaveName";
            this.cpf_Cl_SlaveName.ReadOnly = true;
            this.cpf_Cl_SlaveName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cpf_Cl_SlaveType
            // 
            this.cpf_Cl_SlaveType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cpf_Cl_SlaveType.DefaultCellStyle = dataGridViewCellStyle9;
            this.cpf_Cl_SlaveType.HeaderText = "机型";
            this.cpf_Cl_SlaveType.Name = "cpf_Cl_SlaveType";
            this.cpf_Cl_SlaveType.ReadOnly = true;
            this.cpf_Cl_SlaveType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cpf_Cl_SlaveType.Width = 120;
            // 
            // CopyParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.cpf_Panel_Center);
            this.Controls.Add(this.cpf_Panel_Bottom);
            this.Controls.Add(this.cpf_Panel_Top);
            this.Controls.Add(this.cpf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CopyParametersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ebox";
            this.Shown += new System.EventHandler(this.CopyParametersForm_Shown);
            this.cpf_Panel_Title.ResumeLayout(false);
            this.cpf_Panel_Title.PerformLayout();
            this.cpf_Panel_Top.ResumeLayout(false);
            this.cpf_Panel_Top.PerformLayout();
            this.cpf_Panel_Bottom.ResumeLayout(false);
            this.cpf_Panel_Center.ResumeLayout(false);
            this.cpf_Panel_Center.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpf_Dgv_EcatSlaveItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label cpf_Label_Title;
        public CCWin.SkinControl.SkinButton cpf_Button_Close;
        public System.Windows.Forms.Panel cpf_Panel_Title;
        private System.Windows.Forms.Panel cpf_Panel_Top;
        private System.Windows.Forms.Panel cpf_Panel_Bottom;
        private System.Windows.Forms.Panel cpf_Panel_Center;
        private Sunny.UI.UIButton cpf_Button_Cancel;
        private Sunny.UI.UIButton cpf_Button_Confirm;
        private Sunny.UI.UIComboboxEx cpf_ComBox_SlaveName;
        private System.Windows.Forms.Label cpf_Label_SourceSlave;
        private System.Windows.Forms.Label cpf_Label_DestinySlave;
        private Sunny.UI.UIDataGridView cpf_Dgv_EcatSlaveItems;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cpf_Cl_Copy;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpf_Cl_SlaveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpf_Cl_SlaveType;
    }
}
