namespace IXRANEX.EservoX.UI.Forms.Forms
{
    partial class OptionForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.of_Panel_Title = new System.Windows.Forms.Panel();
            this.of_Label_Set = new System.Windows.Forms.Label();
            this.of_Panel_Useless = new System.Windows.Forms.Panel();
            this.of_TabControl_OptionMain = new Sunny.UI.UITabControlMenu();
            this.of_TabPage_GeneralSet = new System.Windows.Forms.TabPage();
            this.of_Label_Des = new System.Windows.Forms.Label();
            this.of_Button_OpenFile = new Sunny.UI.UIButton();
            this.of_Button_ChangeFilePath = new Sunny.UI.UIButton();
            this.of_TextBox_FilePath = new Sunny.UI.UITextBox();
            this.of_Label_FilePath = new System.Windows.Forms.Label();
            this.of_ComBox_MainMenuStyle = new Sunny.UI.UIComboboxEx();
            this.of_ComBox_Lan = new Sunny.UI.UIComboboxEx();
            this.of_Label_MainMenu = new System.Windows.Forms.Label();
            this.of_Label_Lan = new System.Windows.Forms.Label();
            this.of_TabPage_AboutThis = new System.Windows.Forms.TabPage();
            this.of_Label_Version = new System.Windows.Forms.Label();
            this.of_Label_VersionInfo = new System.Windows.Forms.Label();
            this.of_Label_SupportModel = new System.Windows.Forms.Label();
            this.of_Label_Support300N = new System.Windows.Forms.Label();
            this.of_Label_Support400 = new System.Windows.Forms.Label();
            this.of_Label_Support500 = new System.Windows.Forms.Label();
            this.of_Label_Support601 = new System.Windows.Forms.Label();
            this.of_Label_Support700 = new System.Windows.Forms.Label();
            this.of_Panel_Title.SuspendLayout();
            this.of_TabControl_OptionMain.SuspendLayout();
            this.of_TabPage_GeneralSet.SuspendLayout();
            this.of_TabPage_AboutThis.SuspendLayout();
            this.SuspendLayout();
            // 
            // of_Panel_Title
            // 
            this.of_Panel_Title.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.of_Panel_Title.Controls.Add(this.of_Label_Set);
            this.of_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.of_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.of_Panel_Title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.of_Panel_Title.Name = "of_Panel_Title";
            this.of_Panel_Title.Size = new System.Drawing.Size(800, 50);
            this.of_Panel_Title.TabIndex = 12;
            // 
            // of_Label_Set
            // 
            this.of_Label_Set.AutoSize = true;
            this.of_Label_Set.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.of_Label_Set.Location = new System.Drawing.Point(9, 16);
            this.of_Label_Set.Name = "of_Label_Set";
            this.of_Label_Set.Size = new System.Drawing.Size(42, 21);
            this.of_Label_Set.TabIndex = 2;
            this.of_Label_Set.Text = "设置";
            // 
            // of_Panel_Useless
            // 
            this.of_Panel_Useless.BackColor = System.Drawing.Color.WhiteSmoke;
            this.of_Panel_Useless.Dock = System.Windows.Forms.DockStyle.Top;
            this.of_Panel_Useless.Location = new System.Drawing.Point(0, 50);
            this.of_Panel_Useless.Name = "of_Panel_Useless";
            this.of_Panel_Useless.Size = new System.Drawing.Size(800, 50);
            this.of_Panel_Useless.TabIndex = 15;
            // 
            // of_TabControl_OptionMain
            // 
            this.of_TabControl_OptionMain.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.of_TabControl_OptionMain.Controls.Add(this.of_TabPage_GeneralSet);
            this.of_TabControl_OptionMain.Controls.Add(this.of_TabPage_AboutThis);
            this.of_TabControl_OptionMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.of_TabControl_OptionMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.of_TabControl_OptionMain.FillColor = System.Drawing.Color.WhiteSmoke;
            this.of_TabControl_OptionMain.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.of_TabControl_OptionMain.ItemSize = new System.Drawing.Size(35, 120);
            this.of_TabControl_OptionMain.Location = new System.Drawing.Point(0, 100);
            this.of_TabControl_OptionMain.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            this.of_TabControl_OptionMain.Multiline = true;
            this.of_TabControl_OptionMain.Name = "of_TabControl_OptionMain";
            this.of_TabControl_OptionMain.SelectedIndex = 0;
            this.of_TabControl_OptionMain.Size = new System.Drawing.Size(800, 380);
            this.of_TabControl_OptionMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.of_TabControl_OptionMain.Style = Sunny.UI.UIStyle.Custom;
            this.of_TabControl_OptionMain.TabBackColor = System.Drawing.Color.WhiteSmoke;
            this.of_TabControl_OptionMain.TabIndex = 16;
            this.of_TabControl_OptionMain.TabLineColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.of_TabControl_OptionMain.TabSelectedColor = System.Drawing.Color.WhiteSmoke;
            this.of_TabControl_OptionMain.TabSelectedForeColor = System.Drawing.Color.FromArgb(61, 206, 61);
            this.of_TabControl_OptionMain.TabSelectedHighColor = System.Drawing.Color.FromArgb(61, 206, 61);
            this.of_TabControl_OptionMain.TabSelectedHighHeight = 11;
            this.of_TabControl_OptionMain.TabSelectedHighY = 13;
            this.of_TabControl_OptionMain.TabUnSelectedForeColor = System.Drawing.Color.FromArgb(130, 130, 130);
            // 
            // of_TabPage_GeneralSet
            // 
            this.of_TabPage_GeneralSet.AutoScroll = true;
            this.of_TabPage_GeneralSet.BackColor = System.Drawing.Color.WhiteSmoke;
            this.of_TabPage_GeneralSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Label_Des);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Button_OpenFile);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Button_ChangeFilePath);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_TextBox_FilePath);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Label_FilePath);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_ComBox_MainMenuStyle);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_ComBox_Lan);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Label_MainMenu);
            this.of_TabPage_GeneralSet.Controls.Add(this.of_Label_Lan);
            this.of_TabPage_GeneralSet.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.of_TabPage_GeneralSet.Location = new System.Drawing.Point(121, 0);
            this.of_TabPage_GeneralSet.Name = "of_TabPage_GeneralSet";
            this.of_TabPage_GeneralSet.Size = new System.Drawing.Size(679, 380);
            this.of_TabPage_GeneralSet.TabIndex = 0;
            this.of_TabPage_GeneralSet.Text = "通用设置";
            // 
            // of_Label_Des
            // 
            this.of_Label_Des.AutoSize = true;
            this.of_Label_Des.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.of_Label_Des.ForeColor = System.Drawing.Color.FromArgb(136, 136, 136);
            this.of_Label_Des.Location = new System.Drawing.Point(132, 141);
            this.of_Label_Des.Name = "of_Label_Des";
            this.of_Label_Des.Size = new System.Drawing.Size(118, 16);
            this.of_Label_Des.TabIndex = 23;
            this.of_Label_Des.Text = "工程文件默认保存路径";
            // 
            // of_Button_OpenFile
            // 
            this.of_Button_OpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.of_Button_OpenFile.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_OpenFile.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_OpenFile.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.of_Button_OpenFile.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.of_Button_OpenFile.FillSelectedColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_OpenFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Button_OpenFile.ForeDisableColor = System.Drawing.Color.White;
            this.of_Button_OpenFile.Location = new System.Drawing.Point(226, 163);
            this.of_Button_OpenFile.MinimumSize = new System.Drawing.Size(1, 1);
            this.of_Button_OpenFile.Name = "of_Button_OpenFile";
            this.of_Button_OpenFile.Radius = 4;
            this.of_Button_OpenFile.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.of_Button_OpenFile.RectDisableColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.of_Button_OpenFile.Size = new System.Drawing.Size(80, 26);
            this.of_Button_OpenFile.Style = Sunny.UI.UIStyle.Custom;
            this.of_Button_OpenFile.StyleCustomMode = true;
            this.of_Button_OpenFile.TabIndex = 22;
            this.of_Button_OpenFile.TabStop = false;
            this.of_Button_OpenFile.Text = "打开文件夹";
            this.of_Button_OpenFile.TipsColor = System.Drawing.Color.White;
            this.of_Button_OpenFile.Click += new System.EventHandler(this.button_OpenFile_Click);
            // 
            // of_Button_ChangeFilePath
            // 
            this.of_Button_ChangeFilePath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.of_Button_ChangeFilePath.FillColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_ChangeFilePath.FillDisableColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_ChangeFilePath.FillHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.of_Button_ChangeFilePath.FillPressColor = System.Drawing.Color.FromArgb(50, 135, 200);
            this.of_Button_ChangeFilePath.FillSelectedColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.of_Button_ChangeFilePath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Button_ChangeFilePath.ForeDisableColor = System.Drawing.Color.White;
            this.of_Button_ChangeFilePath.Location = new System.Drawing.Point(130, 163);
            this.of_Button_ChangeFilePath.MinimumSize = new System.Drawing.Size(1, 1);
            this.of_Button_ChangeFilePath.Name = "of_Button_ChangeFilePath";
            this.of_Button_ChangeFilePath.Radius = 4;
            this.of_Button_ChangeFilePath.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.of_Button_ChangeFilePath.RectDisableColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.of_Button_ChangeFilePath.Size = new System.Drawing.Size(80, 26);
            this.of_Button_ChangeFilePath.Style = Sunny.UI.UIStyle.Custom;
            this.of_Button_ChangeFilePath.StyleCustomMode = true;
            this.of_Button_ChangeFilePath.TabIndex = 20;
            this.of_Button_ChangeFilePath.TabStop = false;
            this.of_Button_ChangeFilePath.Text = "更改路径";
            this.of_Button_ChangeFilePath.TipsColor = System.Drawing.Color.White;
            this.of_Button_ChangeFilePath.Click += new System.EventHandler(this.button_ChangeFilePath_Click);
            // 
            // of_TextBox_FilePath
            // 
            this.of_TextBox_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.of_TextBox_FilePath.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.of_TextBox_FilePath.FillColor = System.Drawing.Color.White;
            this.of_TextBox_FilePath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_TextBox_FilePath.ForeDisableColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_TextBox_FilePath.Location = new System.Drawing.Point(127, 110);
            this.of_TextBox_FilePath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.of_TextBox_FilePath.Maximum = 2147483647D;
            this.of_TextBox_FilePath.Minimum = -2147483648D;
            this.of_TextBox_FilePath.MinimumSize = new System.Drawing.Size(1, 1);
            this.of_TextBox_FilePath.Name = "of_TextBox_FilePath";
            this.of_TextBox_FilePath.Padding = new System.Windows.Forms.Padding(5);
            this.of_TextBox_FilePath.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.of_TextBox_FilePath.ReadOnly = true;
            this.of_TextBox_FilePath.RectColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.of_TextBox_FilePath.RectDisableColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.of_TextBox_FilePath.Size = new System.Drawing.Size(539, 26);
            this.of_TextBox_FilePath.Style = Sunny.UI.UIStyle.Custom;
            this.of_TextBox_FilePath.StyleCustomMode = true;
            this.of_TextBox_FilePath.TabIndex = 17;
            this.of_TextBox_FilePath.TabStop = false;
            this.of_TextBox_FilePath.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // of_Label_FilePath
            // 
            this.of_Label_FilePath.AutoSize = true;
            this.of_Label_FilePath.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.of_Label_FilePath.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_Label_FilePath.Location = new System.Drawing.Point(37, 117);
            this.of_Label_FilePath.Name = "of_Label_FilePath";
            this.of_Label_FilePath.Size = new System.Drawing.Size(61, 19);
            this.of_Label_FilePath.TabIndex = 16;
            this.of_Label_FilePath.Text = "默认路径";
            // 
            // of_ComBox_MainMenuStyle
            // 
            this.of_ComBox_MainMenuStyle.BackColor = System.Drawing.Color.White;
            this.of_ComBox_MainMenuStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.of_ComBox_MainMenuStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.of_ComBox_MainMenuStyle.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.of_ComBox_MainMenuStyle.FormattingEnabled = true;
            this.of_ComBox_MainMenuStyle.IntegralHeight = false;
            this.of_ComBox_MainMenuStyle.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.of_ComBox_MainMenuStyle.ItemSelectForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_ComBox_MainMenuStyle.Location = new System.Drawing.Point(130, 63);
            this.of_ComBox_MainMenuStyle.Name = "of_ComBox_MainMenuStyle";
            this.of_ComBox_MainMenuStyle.RectColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.of_ComBox_MainMenuStyle.Size = new System.Drawing.Size(130, 26);
            this.of_ComBox_MainMenuStyle.Style = Sunny.UI.UIStyle.Custom;
            this.of_ComBox_MainMenuStyle.StyleCustomMode = true;
            this.of_ComBox_MainMenuStyle.TabIndex = 15;
            this.of_ComBox_MainMenuStyle.SelectionChangeCommitted += new System.EventHandler(this.comBox_MainMenuStyle_SelectionChangeCommitted);
            // 
            // of_ComBox_Lan
            // 
            this.of_ComBox_Lan.BackColor = System.Drawing.Color.White;
            this.of_ComBox_Lan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.of_ComBox_Lan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.of_ComBox_Lan.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.of_ComBox_Lan.FormattingEnabled = true;
            this.of_ComBox_Lan.IntegralHeight = false;
            this.of_ComBox_Lan.Items.AddRange(new object[] {
            "       简体中文",
            "       English"});
            this.of_ComBox_Lan.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.of_ComBox_Lan.ItemSelectForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_ComBox_Lan.Location = new System.Drawing.Point(130, 10);
            this.of_ComBox_Lan.Name = "of_ComBox_Lan";
            this.of_ComBox_Lan.RectColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.of_ComBox_Lan.Size = new System.Drawing.Size(130, 26);
            this.of_ComBox_Lan.Style = Sunny.UI.UIStyle.Custom;
            this.of_ComBox_Lan.StyleCustomMode = true;
            this.of_ComBox_Lan.TabIndex = 14;
            this.of_ComBox_Lan.SelectionChangeCommitted += new System.EventHandler(this.comBox_Lan_SelectionChangeCommitted);
            // 
            // of_Label_MainMenu
            // 
            this.of_Label_MainMenu.AutoSize = true;
            this.of_Label_MainMenu.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.of_Label_MainMenu.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_Label_MainMenu.Location = new System.Drawing.Point(37, 67);
            this.of_Label_MainMenu.Name = "of_Label_MainMenu";
            this.of_Label_MainMenu.Size = new System.Drawing.Size(61, 19);
            this.of_Label_MainMenu.TabIndex = 13;
            this.of_Label_MainMenu.Text = "主菜单栏";
            // 
            // of_Label_Lan
            // 
            this.of_Label_Lan.AutoSize = true;
            this.of_Label_Lan.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.of_Label_Lan.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.of_Label_Lan.Location = new System.Drawing.Point(37, 14);
            this.of_Label_Lan.Name = "of_Label_Lan";
            this.of_Label_Lan.Size = new System.Drawing.Size(65, 20);
            this.of_Label_Lan.TabIndex = 12;
            this.of_Label_Lan.Text = "语种选择";
            // 
            // of_TabPage_AboutThis
            // 
            this.of_TabPage_AboutThis.AutoScroll = true;
            this.of_TabPage_AboutThis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Support700);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Support601);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Support500);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Support400);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Support300N);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_SupportModel);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_Version);
            this.of_TabPage_AboutThis.Controls.Add(this.of_Label_VersionInfo);
            this.of_TabPage_AboutThis.Location = new System.Drawing.Point(121, 0);
            this.of_TabPage_AboutThis.Name = "of_TabPage_AboutThis";
            this.of_TabPage_AboutThis.Size = new System.Drawing.Size(679, 380);
            this.of_TabPage_AboutThis.TabIndex = 1;
            this.of_TabPage_AboutThis.Text = "关于软件";
            // 
            // of_Label_Version
            // 
            this.of_Label_Version.AutoSize = true;
            this.of_Label_Version.Location = new System.Drawing.Point(37, 7);
            this.of_Label_Version.Name = "of_Label_Version";
            this.of_Label_Version.Size = new System.Drawing.Size(65, 20);
            this.of_Label_Version.TabIndex = 4;
            this.of_Label_Version.Text = "版本信息";
            // 
            // of_Label_VersionInfo
            // 
            this.of_Label_VersionInfo.AutoSize = true;
            this.of_Label_VersionInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_VersionInfo.Location = new System.Drawing.Point(127, 9);
            this.of_Label_VersionInfo.Name = "of_Label_VersionInfo";
            this.of_Label_VersionInfo.Size = new System.Drawing.Size(78, 17);
            this.of_Label_VersionInfo.TabIndex = 3;
            this.of_Label_VersionInfo.Text = "Ebox 1.0.0.0";
            // 
            // of_Label_SupportModel
            // 
            this.of_Label_SupportModel.AutoSize = true;
            this.of_Label_SupportModel.Location = new System.Drawing.Point(37, 43);
            this.of_Label_SupportModel.Name = "of_Label_SupportModel";
            this.of_Label_SupportModel.Size = new System.Drawing.Size(65, 20);
            this.of_Label_SupportModel.TabIndex = 5;
            this.of_Label_SupportModel.Text = "支持机型";
            // 
            // of_Label_Support300N
            // 
            this.of_Label_Support300N.AutoSize = true;
            this.of_Label_Support300N.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_Support300N.Location = new System.Drawing.Point(127, 45);
            this.of_Label_Support300N.Name = "of_Label_Support300N";
            this.of_Label_Support300N.Size = new System.Drawing.Size(265, 17);
            this.of_Label_Support300N.TabIndex = 6;
            this.of_Label_Support300N.Text = "300N系列：ISD300N、GSD300N、MSD300N";
            // 
            // of_Label_Support400
            // 
            this.of_Label_Support400.AutoSize = true;
            this.of_Label_Support400.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_Support400.Location = new System.Drawing.Point(127, 62);
            this.of_Label_Support400.Name = "of_Label_Support400";
            this.of_Label_Support400.Size = new System.Drawing.Size(225, 17);
            this.of_Label_Support400.TabIndex = 7;
            this.of_Label_Support400.Text = "400系列：ISD400、GSD400、MSD400";
            // 
            // of_Label_Support500
            // 
            this.of_Label_Support500.AutoSize = true;
            this.of_Label_Support500.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_Support500.Location = new System.Drawing.Point(127, 79);
            this.of_Label_Support500.Name = "of_Label_Support500";
            this.of_Label_Support500.Size = new System.Drawing.Size(225, 17);
            this.of_Label_Support500.TabIndex = 8;
            this.of_Label_Support500.Text = "500系列：ISD400、GSD500、MSD500";
            // 
            // of_Label_Support601
            // 
            this.of_Label_Support601.AutoSize = true;
            this.of_Label_Support601.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_Support601.Location = new System.Drawing.Point(127, 96);
            this.of_Label_Support601.Name = "of_Label_Support601";
            this.of_Label_Support601.Size = new System.Drawing.Size(164, 17);
            this.of_Label_Support601.TabIndex = 9;
            this.of_Label_Support601.Text = "601系列：ISD601、GSD601";
            // 
            // of_Label_Support700
            // 
            this.of_Label_Support700.AutoSize = true;
            this.of_Label_Support700.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.of_Label_Support700.Location = new System.Drawing.Point(127, 113);
            this.of_Label_Support700.Name = "of_Label_Support700";
            this.of_Label_Support700.Size = new System.Drawing.Size(111, 17);
            this.of_Label_Support700.TabIndex = 10;
            this.of_Label_Support700.Text = "700系列：GSD700";
            // 
            // OptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.of_TabControl_OptionMain);
            this.Controls.Add(this.of_Panel_Useless);
            this.Controls.Add(this.of_Panel_Title);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Form_Load);
            this.of_Panel_Title.ResumeLayout(false);
            this.of_Panel_Title.PerformLayout();
            this.of_TabControl_OptionMain.ResumeLayout(false);
            this.of_TabPage_GeneralSet.ResumeLayout(false);
            this.of_TabPage_GeneralSet.PerformLayout();
            this.of_TabPage_AboutThis.ResumeLayout(false);
            this.of_TabPage_AboutThis.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel of_Panel_Title;
        private System.Windows.Forms.Label of_Label_Set;
        private System.Windows.Forms.Panel of_Panel_Useless;
        private Sunny.UI.UITabControlMenu of_TabControl_OptionMain;
        private System.Windows.Forms.TabPage of_TabPage_GeneralSet;
        private System.Windows.Forms.TabPage of_TabPage_AboutThis;
        public Sunny.UI.UIComboboxEx of_ComBox_MainMenuStyle;
        public Sunny.UI.UIComboboxEx of_ComBox_Lan;
        private System.Windows.Forms.Label of_Label_MainMenu;
        private System.Windows.Forms.Label of_Label_Lan;
        private System.Windows.Forms.Label of_Label_VersionInfo;
        private System.Windows.Forms.Label of_Label_Version;
        private System.Windows.Forms.Label of_Label_FilePath;
        private Sunny.UI.UITextBox of_TextBox_FilePath;
        private Sunny.UI.UIButton of_Button_ChangeFilePath;
        private Sunny.UI.UIButton of_Button_OpenFile;
        private System.Windows.Forms.Label of_Label_Des;
        private System.Windows.Forms.Label of_Label_SupportModel;
        private System.Windows.Forms.Label of_Label_Support300N;
        private System.Windows.Forms.Label of_Label_Support400;
        private System.Windows.Forms.Label of_Label_Support500;
        private System.Windows.Forms.Label of_Label_Support601;
        private System.Windows.Forms.Label of_Label_Support700;
    }
}
