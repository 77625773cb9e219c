namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class UserCustomParameterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCustomParameterForm));
            this.escpf_Panel_Title = new System.Windows.Forms.Panel();
            this.escpf_Label_Title = new System.Windows.Forms.Label();
            this.escpf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.escpf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.escpf_Button_Cancel = new Sunny.UI.UIButton();
            this.escpf_Button_Confirm = new Sunny.UI.UIButton();
            this.escpf_Panel_Center = new System.Windows.Forms.Panel();
            this.escpf_ComBox_EffectiveTime = new Sunny.UI.UIComboboxEx();
            this.escpf_ComBox_DataType = new Sunny.UI.UIComboboxEx();
            this.escpf_TextBox_Note = new Sunny.UI.UITextBox();
            this.escpf_TextBox_Unit = new Sunny.UI.UITextBox();
            this.escpf_TextBox_PnName = new Sunny.UI.UITextBox();
            this.escpf_Label_Note = new System.Windows.Forms.Label();
            this.escpf_Label_DataType = new System.Windows.Forms.Label();
            this.escpf_TextBox_Default = new Sunny.UI.UITextBox();
            this.escpf_TextBox_MaxValue = new Sunny.UI.UITextBox();
            this.escpf_TextBox_MinValue = new Sunny.UI.UITextBox();
            this.escpf_TextBox_Pn = new Sunny.UI.UITextBox();
            this.escpf_CheckBox_T = new Sunny.UI.UICheckBox();
            this.escpf_CheckBox_S = new Sunny.UI.UICheckBox();
            this.escpf_CheckBox_P = new Sunny.UI.UICheckBox();
            this.escpf_Label_Unit = new System.Windows.Forms.Label();
            this.escpf_Label_EffectiveTime = new System.Windows.Forms.Label();
            this.escpf_Label_MaxValue = new System.Windows.Forms.Label();
            this.escpf_Label_MinValue = new System.Windows.Forms.Label();
            this.escpf_Label_DefaultValue = new System.Windows.Forms.Label();
            this.escpf_Label_PnName = new System.Windows.Forms.Label();
            this.escpf_Label_Pn = new System.Windows.Forms.Label();
            this.escpf_Panel_Title.SuspendLayout();
            this.escpf_Panel_Bottom.SuspendLayout();
            this.escpf_Panel_Center.SuspendLayout();
            this.SuspendLayout();
            // 
            // escpf_Panel_Title
            // 
            this.escpf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.escpf_Panel_Title.Controls.Add(this.escpf_Label_Title);
            this.escpf_Panel_Title.Controls.Add(this.escpf_Button_Close);
            this.escpf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.escpf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.escpf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.escpf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.escpf_Panel_Title.Name = "escpf_Panel_Title";
            this.escpf_Panel_Title.Size = new System.Drawing.Size(700, 35);
            this.escpf_Panel_Title.TabIndex = 21;
            this.escpf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.escpf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.escpf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // escpf_Label_Title
            // 
            this.escpf_Label_Title.AutoSize = true;
            this.escpf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.escpf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.escpf_Label_Title.Name = "escpf_Label_Title";
            this.escpf_Label_Title.Size = new System.Drawing.Size(77, 20);
            this.escpf_Label_Title.TabIndex = 30;
            this.escpf_Label_Title.Text = "**定制参数";
            // 
            // escpf_Button_Close
            // 
            this.escpf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.escpf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.escpf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.escpf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.escpf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.escpf_Button_Close.DownBack = null;
            this.escpf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(240, 66, 80);
            this.escpf_Button_Close.FadeGlow = false;
            this.escpf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("escpf_Button_Close.Image")));
            this.escpf_Button_Close.IsDrawBorder = false;
            this.escpf_Button_Close.IsDrawGlass = false;
            this.escpf_Button_Close.Location = new System.Drawing.Point(665, 0);
            this.escpf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.escpf_Button_Close.MouseBack = null;
            this.escpf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(247, 88, 100);
            this.escpf_Button_Close.Name = "escpf_Button_Close";
            this.escpf_Button_Close.NormlBack = null;
            this.escpf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.escpf_Button_Close.TabIndex = 30;
            this.escpf_Button_Close.Tag = "close";
            this.escpf_Button_Close.UseVisualStyleBackColor = false;
            this.escpf_Button_Close.Click += new System.EventHandler(this.escpf_Button_Close_Click);
            // 
            // escpf_Panel_Bottom
            // 
            this.escpf_Panel_Bottom.Controls.Add(this.escpf_Button_Cancel);
            this.escpf_Panel_Bottom.Controls.Add(this.escpf_Button_Confirm);
            this.escpf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.escpf_Panel_Bottom.Location = new System.Drawing.Point(0, 460);
            this.escpf_Panel_Bottom.Name = "escpf_Panel_Bottom";
            this.escpf_Panel_Bottom.Size = new System.Drawing.Size(700, 40);
            this.escpf_Panel_Bottom.TabIndex = 23;
            // 
            // escpf_Button_Cancel
            // 
            this.escpf_Button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.escpf_Button_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.escpf_Button_Cancel.FillColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.escpf_Button_Cancel.FillDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.escpf_Button_Cancel.FillHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.escpf_Button_Cancel.FillPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.escpf_Button_Cancel.FillSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.escpf_Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.escpf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.escpf_Button_Cancel.ForeDisableColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.escpf_Button_Cancel.ForeHoverColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.escpf_Button_Cancel.ForePressColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.escpf_Button_Cancel.ForeSelectedColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.escpf_Button_Cancel.Location = new System.Drawing.Point(360, 5);
            this.escpf_Button_Cancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_Button_Cancel.Name = "escpf_Button_Cancel";
            this.escpf_Button_Cancel.Radius = 3;
            this.escpf_Button_Cancel.RectColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.escpf_Button_Cancel.RectDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.escpf_Button_Cancel.RectHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.escpf_Button_Cancel.RectPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.escpf_Button_Cancel.RectSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.escpf_Button_Cancel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.escpf_Button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.escpf_Button_Cancel.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_Button_Cancel.TabIndex = 10;
            this.escpf_Button_Cancel.Text = "取消";
            this.escpf_Button_Cancel.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_Button_Cancel.Click += new System.EventHandler(this.esmf_Button_Cancel_Click);
            // 
            // escpf_Button_Confirm
            // 
            this.escpf_Button_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.escpf_Button_Confirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.escpf_Button_Confirm.FillColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.escpf_Button_Confirm.FillDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.escpf_Button_Confirm.FillHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.escpf_Button_Confirm.FillPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.escpf_Button_Confirm.FillSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.escpf_Button_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.escpf_Button_Confirm.ForeDisableColor = System.Drawing.Color.White;
            this.escpf_Button_Confirm.Location = new System.Drawing.Point(250, 5);
            this.escpf_Button_Confirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_Button_Confirm.Name = "escpf_Button_Confirm";
            this.escpf_Button_Confirm.Radius = 3;
            this.escpf_Button_Confirm.RectColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.escpf_Button_Confirm.RectDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.escpf_Button_Confirm.RectHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.escpf_Button_Confirm.RectPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.escpf_Button_Confirm.RectSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.escpf_Button_Confirm.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.escpf_Button_Confirm.Size = new System.Drawing.Size(90, 30);
            this.escpf_Button_Confirm.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_Button_Confirm.TabIndex = 9;
            this.escpf_Button_Confirm.Text = "确认";
            this.escpf_Button_Confirm.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_Button_Confirm.Click += new System.EventHandler(this.esmf_Button_Write_Click);
            // 
            // escpf_Panel_Center
            // 
            this.escpf_Panel_Center.Controls.Add(this.escpf_ComBox_EffectiveTime);
            this.escpf_Panel_Center.Controls.Add(this.escpf_ComBox_DataType);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_Note);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_Unit);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_PnName);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_Note);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_DataType);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_Default);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_MaxValue);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_MinValue);
            this.escpf_Panel_Center.Controls.Add(this.escpf_TextBox_Pn);
            this.escpf_Panel_Center.Controls.Add(this.escpf_CheckBox_T);
            this.escpf_Panel_Center.Controls.Add(this.escpf_CheckBox_S);
            this.escpf_Panel_Center.Controls.Add(this.escpf_CheckBox_P);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_Unit);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_EffectiveTime);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_MaxValue);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_MinValue);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_DefaultValue);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_PnName);
            this.escpf_Panel_Center.Controls.Add(this.escpf_Label_Pn);
            this.escpf_Panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.escpf_Panel_Center.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Panel_Center.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_Panel_Center.Location = new System.Drawing.Point(0, 35);
            this.escpf_Panel_Center.Name = "escpf_Panel_Center";
            this.escpf_Panel_Center.Size = new System.Drawing.Size(700, 425);
            this.escpf_Panel_Center.TabIndex = 24;
            // 
            // escpf_ComBox_EffectiveTime
            // 
            this.escpf_ComBox_EffectiveTime.BackColor = System.Drawing.Color.White;
            this.escpf_ComBox_EffectiveTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.escpf_ComBox_EffectiveTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.escpf_ComBox_EffectiveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.escpf_ComBox_EffectiveTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_ComBox_EffectiveTime.FormattingEnabled = true;
            this.escpf_ComBox_EffectiveTime.IntegralHeight = false;
            this.escpf_ComBox_EffectiveTime.ItemHeight = 22;
            this.escpf_ComBox_EffectiveTime.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.escpf_ComBox_EffectiveTime.ItemSelectForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_ComBox_EffectiveTime.Location = new System.Drawing.Point(251, 297);
            this.escpf_ComBox_EffectiveTime.Name = "escpf_ComBox_EffectiveTime";
            this.escpf_ComBox_EffectiveTime.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_ComBox_EffectiveTime.Size = new System.Drawing.Size(300, 28);
            this.escpf_ComBox_EffectiveTime.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_ComBox_EffectiveTime.StyleCustomMode = true;
            this.escpf_ComBox_EffectiveTime.TabIndex = 7;
            this.escpf_ComBox_EffectiveTime.SelectedIndexChanged += new System.EventHandler(this.escpf_ComBox_EffectiveTime_SelectedIndexChanged);
            // 
            // escpf_ComBox_DataType
            // 
            this.escpf_ComBox_DataType.BackColor = System.Drawing.Color.White;
            this.escpf_ComBox_DataType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.escpf_ComBox_DataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.escpf_ComBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.escpf_ComBox_DataType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_ComBox_DataType.FormattingEnabled = true;
            this.escpf_ComBox_DataType.IntegralHeight = false;
            this.escpf_ComBox_DataType.ItemHeight = 22;
            this.escpf_ComBox_DataType.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.escpf_ComBox_DataType.ItemSelectForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_ComBox_DataType.Location = new System.Drawing.Point(251, 98);
            this.escpf_ComBox_DataType.Name = "escpf_ComBox_DataType";
            this.escpf_ComBox_DataType.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_ComBox_DataType.Size = new System.Drawing.Size(300, 28);
            this.escpf_ComBox_DataType.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_ComBox_DataType.StyleCustomMode = true;
            this.escpf_ComBox_DataType.TabIndex = 2;
            this.escpf_ComBox_DataType.SelectedIndexChanged += new System.EventHandler(this.escpf_ComBox_DataType_SelectedIndexChanged);
            // 
            // escpf_TextBox_Note
            // 
            this.escpf_TextBox_Note.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_Note.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_Note.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_Note.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_Note.Location = new System.Drawing.Point(251, 372);
            this.escpf_TextBox_Note.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_Note.Maximum = 2147483647D;
            this.escpf_TextBox_Note.Minimum = -2147483648D;
            this.escpf_TextBox_Note.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_Note.Name = "escpf_TextBox_Note";
            this.escpf_TextBox_Note.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_Note.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_Note.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Note.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Note.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_Note.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_Note.TabIndex = 8;
            this.escpf_TextBox_Note.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_Note.Watermark = "";
            this.escpf_TextBox_Note.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_Note_KeyPress);
            // 
            // escpf_TextBox_Unit
            // 
            this.escpf_TextBox_Unit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_Unit.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_Unit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_Unit.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_Unit.Location = new System.Drawing.Point(251, 258);
            this.escpf_TextBox_Unit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_Unit.Maximum = 2147483647D;
            this.escpf_TextBox_Unit.Minimum = -2147483648D;
            this.escpf_TextBox_Unit.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_Unit.Name = "escpf_TextBox_Unit";
            this.escpf_TextBox_Unit.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_Unit.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_Unit.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Unit.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Unit.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_Unit.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_Unit.TabIndex = 6;
            this.escpf_TextBox_Unit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_Unit.Watermark = "";
            this.escpf_TextBox_Unit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_Unit_KeyPress);
            // 
            // escpf_TextBox_PnName
            // 
            this.escpf_TextBox_PnName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_PnName.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_PnName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_PnName.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_PnName.Location = new System.Drawing.Point(251, 57);
            this.escpf_TextBox_PnName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_PnName.Maximum = 2147483647D;
            this.escpf_TextBox_PnName.Minimum = -2147483648D;
            this.escpf_TextBox_PnName.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_PnName.Name = "escpf_TextBox_PnName";
            this.escpf_TextBox_PnName.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_PnName.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_PnName.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_PnName.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_PnName.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_PnName.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_PnName.TabIndex = 1;
            this.escpf_TextBox_PnName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_PnName.Watermark = "";
            this.escpf_TextBox_PnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_PnName_KeyPress);
            // 
            // escpf_Label_Note
            // 
            this.escpf_Label_Note.AutoSize = true;
            this.escpf_Label_Note.Location = new System.Drawing.Point(151, 377);
            this.escpf_Label_Note.Name = "escpf_Label_Note";
            this.escpf_Label_Note.Size = new System.Drawing.Size(51, 20);
            this.escpf_Label_Note.TabIndex = 35;
            this.escpf_Label_Note.Text = "说明：";
            // 
            // escpf_Label_DataType
            // 
            this.escpf_Label_DataType.AutoSize = true;
            this.escpf_Label_DataType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Label_DataType.Location = new System.Drawing.Point(150, 100);
            this.escpf_Label_DataType.Name = "escpf_Label_DataType";
            this.escpf_Label_DataType.Size = new System.Drawing.Size(79, 20);
            this.escpf_Label_DataType.TabIndex = 34;
            this.escpf_Label_DataType.Text = "数据类型：";
            // 
            // escpf_TextBox_Default
            // 
            this.escpf_TextBox_Default.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_Default.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_Default.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_Default.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_Default.Location = new System.Drawing.Point(251, 138);
            this.escpf_TextBox_Default.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_Default.Maximum = 2147483647D;
            this.escpf_TextBox_Default.Minimum = -2147483648D;
            this.escpf_TextBox_Default.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_Default.Name = "escpf_TextBox_Default";
            this.escpf_TextBox_Default.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_Default.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_Default.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Default.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Default.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_Default.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_Default.TabIndex = 3;
            this.escpf_TextBox_Default.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_Default.Watermark = "";
            this.escpf_TextBox_Default.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_Default_KeyPress);
            // 
            // escpf_TextBox_MaxValue
            // 
            this.escpf_TextBox_MaxValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_MaxValue.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_MaxValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_MaxValue.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_MaxValue.Location = new System.Drawing.Point(251, 218);
            this.escpf_TextBox_MaxValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_MaxValue.Maximum = 2147483647D;
            this.escpf_TextBox_MaxValue.Minimum = -2147483648D;
            this.escpf_TextBox_MaxValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_MaxValue.Name = "escpf_TextBox_MaxValue";
            this.escpf_TextBox_MaxValue.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_MaxValue.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_MaxValue.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_MaxValue.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_MaxValue.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_MaxValue.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_MaxValue.TabIndex = 5;
            this.escpf_TextBox_MaxValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_MaxValue.Watermark = "";
            this.escpf_TextBox_MaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_MaxValue_KeyPress);
            // 
            // escpf_TextBox_MinValue
            // 
            this.escpf_TextBox_MinValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_MinValue.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_MinValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_MinValue.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_MinValue.Location = new System.Drawing.Point(251, 178);
            this.escpf_TextBox_MinValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_MinValue.Maximum = 2147483647D;
            this.escpf_TextBox_MinValue.Minimum = -2147483648D;
            this.escpf_TextBox_MinValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_MinValue.Name = "escpf_TextBox_MinValue";
            this.escpf_TextBox_MinValue.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_MinValue.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_MinValue.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_MinValue.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_MinValue.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_MinValue.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_MinValue.TabIndex = 4;
            this.escpf_TextBox_MinValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_MinValue.Watermark = "";
            this.escpf_TextBox_MinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_MinValue_KeyPress);
            // 
            // escpf_TextBox_Pn
            // 
            this.escpf_TextBox_Pn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.escpf_TextBox_Pn.FillColor = System.Drawing.Color.White;
            this.escpf_TextBox_Pn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_TextBox_Pn.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.escpf_TextBox_Pn.Location = new System.Drawing.Point(251, 17);
            this.escpf_TextBox_Pn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.escpf_TextBox_Pn.Maximum = 2147483647D;
            this.escpf_TextBox_Pn.Minimum = -2147483648D;
            this.escpf_TextBox_Pn.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_TextBox_Pn.Name = "escpf_TextBox_Pn";
            this.escpf_TextBox_Pn.Padding = new System.Windows.Forms.Padding(5);
            this.escpf_TextBox_Pn.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.escpf_TextBox_Pn.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Pn.RectDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_TextBox_Pn.Size = new System.Drawing.Size(300, 28);
            this.escpf_TextBox_Pn.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_TextBox_Pn.TabIndex = 0;
            this.escpf_TextBox_Pn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.escpf_TextBox_Pn.Watermark = "";
            this.escpf_TextBox_Pn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.escpf_TextBox_Pn_KeyPress);
            // 
            // escpf_CheckBox_T
            // 
            this.escpf_CheckBox_T.CheckBoxColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_CheckBox_T.Checked = true;
            this.escpf_CheckBox_T.Cursor = System.Windows.Forms.Cursors.Hand;
            this.escpf_CheckBox_T.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_CheckBox_T.Location = new System.Drawing.Point(419, 338);
            this.escpf_CheckBox_T.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_CheckBox_T.Name = "escpf_CheckBox_T";
            this.escpf_CheckBox_T.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.escpf_CheckBox_T.Size = new System.Drawing.Size(112, 25);
            this.escpf_CheckBox_T.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_CheckBox_T.TabIndex = 13;
            this.escpf_CheckBox_T.Text = "T模式生效";
            this.escpf_CheckBox_T.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // escpf_CheckBox_S
            // 
            this.escpf_CheckBox_S.CheckBoxColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_CheckBox_S.Checked = true;
            this.escpf_CheckBox_S.Cursor = System.Windows.Forms.Cursors.Hand;
            this.escpf_CheckBox_S.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_CheckBox_S.Location = new System.Drawing.Point(301, 338);
            this.escpf_CheckBox_S.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_CheckBox_S.Name = "escpf_CheckBox_S";
            this.escpf_CheckBox_S.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.escpf_CheckBox_S.Size = new System.Drawing.Size(112, 25);
            this.escpf_CheckBox_S.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_CheckBox_S.TabIndex = 12;
            this.escpf_CheckBox_S.Text = "S模式生效";
            // 
            // escpf_CheckBox_P
            // 
            this.escpf_CheckBox_P.CheckBoxColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.escpf_CheckBox_P.Checked = true;
            this.escpf_CheckBox_P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.escpf_CheckBox_P.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_CheckBox_P.Location = new System.Drawing.Point(183, 338);
            this.escpf_CheckBox_P.MinimumSize = new System.Drawing.Size(1, 1);
            this.escpf_CheckBox_P.Name = "escpf_CheckBox_P";
            this.escpf_CheckBox_P.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.escpf_CheckBox_P.Size = new System.Drawing.Size(112, 25);
            this.escpf_CheckBox_P.Style = Sunny.UI.UIStyle.Custom;
            this.escpf_CheckBox_P.TabIndex = 11;
            this.escpf_CheckBox_P.Text = "P模式生效";
            // 
            // escpf_Label_Unit
            // 
            this.escpf_Label_Unit.AutoSize = true;
            this.escpf_Label_Unit.Location = new System.Drawing.Point(150, 260);
            this.escpf_Label_Unit.Name = "escpf_Label_Unit";
            this.escpf_Label_Unit.Size = new System.Drawing.Size(51, 20);
            this.escpf_Label_Unit.TabIndex = 30;
            this.escpf_Label_Unit.Text = "单位：";
            // 
            // escpf_Label_EffectiveTime
            // 
            this.escpf_Label_EffectiveTime.AutoSize = true;
            this.escpf_Label_EffectiveTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Label_EffectiveTime.Location = new System.Drawing.Point(150, 300);
            this.escpf_Label_EffectiveTime.Name = "escpf_Label_EffectiveTime";
            this.escpf_Label_EffectiveTime.Size = new System.Drawing.Size(79, 20);
            this.escpf_Label_EffectiveTime.TabIndex = 30;
            this.escpf_Label_EffectiveTime.Text = "生效时间：";
            // 
            // escpf_Label_MaxValue
            // 
            this.escpf_Label_MaxValue.AutoSize = true;
            this.escpf_Label_MaxValue.Location = new System.Drawing.Point(150, 220);
            this.escpf_Label_MaxValue.Name = "escpf_Label_MaxValue";
            this.escpf_Label_MaxValue.Size = new System.Drawing.Size(65, 20);
            this.escpf_Label_MaxValue.TabIndex = 30;
            this.escpf_Label_MaxValue.Text = "最大值：";
            // 
            // escpf_Label_MinValue
            // 
            this.escpf_Label_MinValue.AutoSize = true;
            this.escpf_Label_MinValue.Location = new System.Drawing.Point(150, 180);
            this.escpf_Label_MinValue.Name = "escpf_Label_MinValue";
            this.escpf_Label_MinValue.Size = new System.Drawing.Size(65, 20);
            this.escpf_Label_MinValue.TabIndex = 30;
            this.escpf_Label_MinValue.Text = "最小值：";
            // 
            // escpf_Label_DefaultValue
            // 
            this.escpf_Label_DefaultValue.AutoSize = true;
            this.escpf_Label_DefaultValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Label_DefaultValue.Location = new System.Drawing.Point(150, 140);
            this.escpf_Label_DefaultValue.Name = "escpf_Label_DefaultValue";
            this.escpf_Label_DefaultValue.Size = new System.Drawing.Size(65, 20);
            this.escpf_Label_DefaultValue.TabIndex = 30;
            this.escpf_Label_DefaultValue.Text = "默认值：";
            // 
            // escpf_Label_PnName
            // 
            this.escpf_Label_PnName.AutoSize = true;
            this.escpf_Label_PnName.Location = new System.Drawing.Point(150, 60);
            this.escpf_Label_PnName.Name = "escpf_Label_PnName";
            this.escpf_Label_PnName.Size = new System.Drawing.Size(65, 20);
            this.escpf_Label_PnName.TabIndex = 30;
            this.escpf_Label_PnName.Text = "参数名：";
            // 
            // escpf_Label_Pn
            // 
            this.escpf_Label_Pn.AutoSize = true;
            this.escpf_Label_Pn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.escpf_Label_Pn.Location = new System.Drawing.Point(150, 20);
            this.escpf_Label_Pn.Name = "escpf_Label_Pn";
            this.escpf_Label_Pn.Size = new System.Drawing.Size(69, 20);
            this.escpf_Label_Pn.TabIndex = 30;
            this.escpf_Label_Pn.Text = "Pn编号：";
            // 
            // UserCustomParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.escpf_Panel_Center);
            this.Controls.Add(this.escpf_Panel_Bottom);
            this.Controls.Add(this.escpf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserCustomParameterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.EcatSlaveCustomParameterForm_Load);
            this.Shown += new System.EventHandler(this.EcatSlaveCustomParameterForm_Shown);
            this.escpf_Panel_Title.ResumeLayout(false);
            this.escpf_Panel_Title.PerformLayout();
            this.escpf_Panel_Bottom.ResumeLayout(false);
            this.escpf_Panel_Center.ResumeLayout(false);
            this.escpf_Panel_Center.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel escpf_Panel_Title;
        private System.Windows.Forms.Label escpf_Label_Title;
        public CCWin.SkinControl.SkinButton escpf_Button_Close;
        private System.Windows.Forms.Panel escpf_Panel_Bottom;
        private System.Windows.Forms.Panel escpf_Panel_Center;
        private System.Windows.Forms.Label escpf_Label_PnName;
        private System.Windows.Forms.Label escpf_Label_Pn;
        private System.Windows.Forms.Label escpf_Label_Unit;
        private System.Windows.Forms.Label escpf_Label_EffectiveTime;
        private System.Windows.Forms.Label escpf_Label_MaxValue;
        private System.Windows.Forms.Label escpf_Label_MinValue;
        private System.Windows.Forms.Label escpf_Label_DefaultValue;
        private Sunny.UI.UICheckBox escpf_CheckBox_T;
        private Sunny.UI.UICheckBox escpf_CheckBox_S;
        private Sunny.UI.UICheckBox escpf_CheckBox_P;
        private Sunny.UI.UITextBox escpf_TextBox_Pn;
        private Sunny.UI.UITextBox escpf_TextBox_Unit;
        private Sunny.UI.UITextBox escpf_TextBox_Default;
        private Sunny.UI.UITextBox escpf_TextBox_MaxValue;
        private Sunny.UI.UITextBox escpf_TextBox_MinValue;
        private Sunny.UI.UITextBox escpf_TextBox_PnName;
        private Sunny.UI.UITextBox escpf_TextBox_Note;
        private System.Windows.Forms.Label escpf_Label_Note;
        private System.Windows.Forms.Label escpf_Label_DataType;
        private Sunny.UI.UIComboboxEx escpf_ComBox_DataType;
        private Sunny.UI.UIComboboxEx escpf_ComBox_EffectiveTime;
        private Sunny.UI.UIButton escpf_Button_Cancel;
        private Sunny.UI.UIButton escpf_Button_Confirm;
    }
}
