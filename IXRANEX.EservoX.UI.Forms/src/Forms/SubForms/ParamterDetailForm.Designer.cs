namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class ParamterDetailForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamterDetailForm));
            this.pdf_ComBox_EffectiveTime = new Sunny.UI.UIComboboxEx();
            this.pdf_ComBox_DataType = new Sunny.UI.UIComboboxEx();
            this.pdf_TextBox_Note = new Sunny.UI.UITextBox();
            this.pdf_TextBox_Unit = new Sunny.UI.UITextBox();
            this.pdf_TextBox_PnName = new Sunny.UI.UITextBox();
            this.pdf_Label_Note = new System.Windows.Forms.Label();
            this.pdf_Label_DataType = new System.Windows.Forms.Label();
            this.pdf_TextBox_Default = new Sunny.UI.UITextBox();
            this.pdf_TextBox_MaxValue = new Sunny.UI.UITextBox();
            this.pdf_TextBox_MinValue = new Sunny.UI.UITextBox();
            this.pdf_TextBox_Pn = new Sunny.UI.UITextBox();
            this.pdf_CheckBox_T = new Sunny.UI.UICheckBox();
            this.pdf_CheckBox_S = new Sunny.UI.UICheckBox();
            this.pdf_CheckBox_P = new Sunny.UI.UICheckBox();
            this.pdf_Label_Unit = new System.Windows.Forms.Label();
            this.pdf_Label_EffectiveTime = new System.Windows.Forms.Label();
            this.pdf_Label_MaxValue = new System.Windows.Forms.Label();
            this.pdf_Label_MinValue = new System.Windows.Forms.Label();
            this.pdf_Label_DefaultValue = new System.Windows.Forms.Label();
            this.pdf_Label_PnName = new System.Windows.Forms.Label();
            this.pdf_Label_Pn = new System.Windows.Forms.Label();
            this.pdf_Panel_Bottom = new System.Windows.Forms.Panel();
            this.pdf_Button_Cancel = new Sunny.UI.UIButton();
            this.pdf_Button_Confirm = new Sunny.UI.UIButton();
            this.pdf_Label_Title = new System.Windows.Forms.Label();
            this.pdf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.pdf_Panel_Center = new System.Windows.Forms.Panel();
            this.pdf_Panel_Title = new System.Windows.Forms.Panel();
            this.pdf_Panel_Bottom.SuspendLayout();
            this.pdf_Panel_Center.SuspendLayout();
            this.pdf_Panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdf_ComBox_EffectiveTime
            // 
            this.pdf_ComBox_EffectiveTime.BackColor = System.Drawing.Color.White;
            this.pdf_ComBox_EffectiveTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pdf_ComBox_EffectiveTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pdf_ComBox_EffectiveTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pdf_ComBox_EffectiveTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_ComBox_EffectiveTime.FormattingEnabled = true;
            this.pdf_ComBox_EffectiveTime.IntegralHeight = false;
            this.pdf_ComBox_EffectiveTime.ItemHeight = 22;
            this.pdf_ComBox_EffectiveTime.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.pdf_ComBox_EffectiveTime.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_ComBox_EffectiveTime.Location = new System.Drawing.Point(251, 297);
            this.pdf_ComBox_EffectiveTime.Name = "pdf_ComBox_EffectiveTime";
            this.pdf_ComBox_EffectiveTime.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_ComBox_EffectiveTime.Size = new System.Drawing.Size(300, 28);
            this.pdf_ComBox_EffectiveTime.TabIndex = 7;
            this.pdf_ComBox_EffectiveTime.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_ComBox_EffectiveTime.StyleCustomMode = true;
            // 
            // pdf_ComBox_DataType
            // 
            this.pdf_ComBox_DataType.BackColor = System.Drawing.Color.White;
            this.pdf_ComBox_DataType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pdf_ComBox_DataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pdf_ComBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pdf_ComBox_DataType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_ComBox_DataType.FormattingEnabled = true;
            this.pdf_ComBox_DataType.IntegralHeight = false;
            this.pdf_ComBox_DataType.ItemHeight = 22;
            this.pdf_ComBox_DataType.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.pdf_ComBox_DataType.ItemSelectForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_ComBox_DataType.Location = new System.Drawing.Point(251, 57);
            this.pdf_ComBox_DataType.Name = "pdf_ComBox_DataType";
            this.pdf_ComBox_DataType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_ComBox_DataType.Size = new System.Drawing.Size(300, 28);
            this.pdf_ComBox_DataType.TabIndex = 1;
            this.pdf_ComBox_DataType.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_ComBox_DataType.StyleCustomMode = true;
            // 
            // pdf_TextBox_Note
            // 
            this.pdf_TextBox_Note.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_Note.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_Note.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_Note.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_Note.Location = new System.Drawing.Point(251, 372);
            this.pdf_TextBox_Note.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_Note.Maximum = 2147483647D;
            this.pdf_TextBox_Note.Minimum = -2147483648D;
            this.pdf_TextBox_Note.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_Note.Name = "pdf_TextBox_Note";
            this.pdf_TextBox_Note.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_Note.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_Note.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Note.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Note.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_Note.TabIndex = 11;
            this.pdf_TextBox_Note.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_Note.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_Note.Watermark = "";
            // 
            // pdf_TextBox_Unit
            // 
            this.pdf_TextBox_Unit.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_Unit.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_Unit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_Unit.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_Unit.Location = new System.Drawing.Point(251, 258);
            this.pdf_TextBox_Unit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_Unit.Maximum = 2147483647D;
            this.pdf_TextBox_Unit.Minimum = -2147483648D;
            this.pdf_TextBox_Unit.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_Unit.Name = "pdf_TextBox_Unit";
            this.pdf_TextBox_Unit.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_Unit.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_Unit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Unit.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Unit.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_Unit.TabIndex = 6;
            this.pdf_TextBox_Unit.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_Unit.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_Unit.Watermark = "";
            // 
            // pdf_TextBox_PnName
            // 
            this.pdf_TextBox_PnName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_PnName.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_PnName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_PnName.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_PnName.Location = new System.Drawing.Point(251, 98);
            this.pdf_TextBox_PnName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_PnName.Maximum = 2147483647D;
            this.pdf_TextBox_PnName.Minimum = -2147483648D;
            this.pdf_TextBox_PnName.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_PnName.Name = "pdf_TextBox_PnName";
            this.pdf_TextBox_PnName.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_PnName.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_PnName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_PnName.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_PnName.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_PnName.TabIndex = 2;
            this.pdf_TextBox_PnName.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_PnName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_PnName.Watermark = "";
            // 
            // pdf_Label_Note
            // 
            this.pdf_Label_Note.AutoSize = true;
            this.pdf_Label_Note.Location = new System.Drawing.Point(151, 377);
            this.pdf_Label_Note.Name = "pdf_Label_Note";
            this.pdf_Label_Note.Size = new System.Drawing.Size(51, 20);
            this.pdf_Label_Note.TabIndex = 35;
            this.pdf_Label_Note.Text = "说明：";
            // 
            // pdf_Label_DataType
            // 
            this.pdf_Label_DataType.AutoSize = true;
            this.pdf_Label_DataType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Label_DataType.Location = new System.Drawing.Point(150, 60);
            this.pdf_Label_DataType.Name = "pdf_Label_DataType";
            this.pdf_Label_DataType.Size = new System.Drawing.Size(79, 20);
            this.pdf_Label_DataType.TabIndex = 34;
            this.pdf_Label_DataType.Text = "数据类型：";
            // 
            // pdf_TextBox_Default
            // 
            this.pdf_TextBox_Default.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_Default.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_Default.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_Default.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_Default.Location = new System.Drawing.Point(251, 138);
            this.pdf_TextBox_Default.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_Default.Maximum = 2147483647D;
            this.pdf_TextBox_Default.Minimum = -2147483648D;
            this.pdf_TextBox_Default.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_Default.Name = "pdf_TextBox_Default";
            this.pdf_TextBox_Default.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_Default.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_Default.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Default.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Default.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_Default.TabIndex = 3;
            this.pdf_TextBox_Default.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_Default.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_Default.Watermark = "";
            // 
            // pdf_TextBox_MaxValue
            // 
            this.pdf_TextBox_MaxValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_MaxValue.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_MaxValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_MaxValue.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_MaxValue.Location = new System.Drawing.Point(251, 218);
            this.pdf_TextBox_MaxValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_MaxValue.Maximum = 2147483647D;
            this.pdf_TextBox_MaxValue.Minimum = -2147483648D;
            this.pdf_TextBox_MaxValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_MaxValue.Name = "pdf_TextBox_MaxValue";
            this.pdf_TextBox_MaxValue.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_MaxValue.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_MaxValue.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_MaxValue.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_MaxValue.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_MaxValue.TabIndex = 5;
            this.pdf_TextBox_MaxValue.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_MaxValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_MaxValue.Watermark = "";
            // 
            // pdf_TextBox_MinValue
            // 
            this.pdf_TextBox_MinValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_MinValue.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_MinValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_MinValue.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_MinValue.Location = new System.Drawing.Point(251, 178);
            this.pdf_TextBox_MinValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_MinValue.Maximum = 2147483647D;
            this.pdf_TextBox_MinValue.Minimum = -2147483648D;
            this.pdf_TextBox_MinValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_MinValue.Name = "pdf_TextBox_MinValue";
            this.pdf_TextBox_MinValue.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_MinValue.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_MinValue.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_MinValue.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_MinValue.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_MinValue.TabIndex = 4;
            this.pdf_TextBox_MinValue.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_MinValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_MinValue.Watermark = "";
            // 
            // pdf_TextBox_Pn
            // 
            this.pdf_TextBox_Pn.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pdf_TextBox_Pn.FillColor = System.Drawing.Color.White;
            this.pdf_TextBox_Pn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_TextBox_Pn.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_TextBox_Pn.Location = new System.Drawing.Point(251, 17);
            this.pdf_TextBox_Pn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pdf_TextBox_Pn.Maximum = 2147483647D;
            this.pdf_TextBox_Pn.Minimum = -2147483648D;
            this.pdf_TextBox_Pn.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_TextBox_Pn.Name = "pdf_TextBox_Pn";
            this.pdf_TextBox_Pn.Padding = new System.Windows.Forms.Padding(5);
            this.pdf_TextBox_Pn.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pdf_TextBox_Pn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Pn.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_TextBox_Pn.Size = new System.Drawing.Size(300, 28);
            this.pdf_TextBox_Pn.TabIndex = 0;
            this.pdf_TextBox_Pn.Style = Sunny.UI.UIStyle.Custom;
            this.pdf_TextBox_Pn.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_TextBox_Pn.Watermark = "";
            // 
            // pdf_CheckBox_T
            // 
            this.pdf_CheckBox_T.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_CheckBox_T.Checked = true;
            this.pdf_CheckBox_T.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pdf_CheckBox_T.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_CheckBox_T.Location = new System.Drawing.Point(419, 338);
            this.pdf_CheckBox_T.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_CheckBox_T.Name = "pdf_CheckBox_T";
            this.pdf_CheckBox_T.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.pdf_CheckBox_T.Size = new System.Drawing.Size(112, 25);
            this.pdf_CheckBox_T.TabIndex = 10;
            this.pdf_CheckBox_T.Text = "T模式生效";
            this.pdf_CheckBox_T.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pdf_CheckBox_T.Style = Sunny.UI.UIStyle.Custom;
            // 
            // pdf_CheckBox_S
            // 
            this.pdf_CheckBox_S.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_CheckBox_S.Checked = true;
            this.pdf_CheckBox_S.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pdf_CheckBox_S.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_CheckBox_S.Location = new System.Drawing.Point(301, 338);
            this.pdf_CheckBox_S.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_CheckBox_S.Name = "pdf_CheckBox_S";
            this.pdf_CheckBox_S.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.pdf_CheckBox_S.Size = new System.Drawing.Size(112, 25);
            this.pdf_CheckBox_S.TabIndex = 9;
            this.pdf_CheckBox_S.Text = "S模式生效";
            this.pdf_CheckBox_S.Style = Sunny.UI.UIStyle.Custom;
            // 
            // pdf_CheckBox_P
            // 
            this.pdf_CheckBox_P.CheckBoxColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(164)))), ((int)(((byte)(221)))));
            this.pdf_CheckBox_P.Checked = true;
            this.pdf_CheckBox_P.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pdf_CheckBox_P.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_CheckBox_P.Location = new System.Drawing.Point(183, 338);
            this.pdf_CheckBox_P.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_CheckBox_P.Name = "pdf_CheckBox_P";
            this.pdf_CheckBox_P.Padding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.pdf_CheckBox_P.Size = new System.Drawing.Size(112, 25);
            this.pdf_CheckBox_P.TabIndex = 8;
            this.pdf_CheckBox_P.Text = "P模式生效";
            this.pdf_CheckBox_P.Style = Sunny.UI.UIStyle.Custom;
            // 
            // pdf_Label_Unit
            // 
            this.pdf_Label_Unit.AutoSize = true;
            this.pdf_Label_Unit.Location = new System.Drawing.Point(150, 260);
            this.pdf_Label_Unit.Name = "pdf_Label_Unit";
            this.pdf_Label_Unit.Size = new System.Drawing.Size(51, 20);
            this.pdf_Label_Unit.TabIndex = 30;
            this.pdf_Label_Unit.Text = "单位：";
            // 
            // pdf_Label_EffectiveTime
            // 
            this.pdf_Label_EffectiveTime.AutoSize = true;
            this.pdf_Label_EffectiveTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Label_EffectiveTime.Location = new System.Drawing.Point(150, 300);
            this.pdf_Label_EffectiveTime.Name = "pdf_Label_EffectiveTime";
            this.pdf_Label_EffectiveTime.Size = new System.Drawing.Size(79, 20);
            this.pdf_Label_EffectiveTime.TabIndex = 30;
            this.pdf_Label_EffectiveTime.Text = "生效时间：";
            // 
            // pdf_Label_MaxValue
            // 
            this.pdf_Label_MaxValue.AutoSize = true;
            this.pdf_Label_MaxValue.Location = new System.Drawing.Point(150, 220);
            this.pdf_Label_MaxValue.Name = "pdf_Label_MaxValue";
            this.pdf_Label_MaxValue.Size = new System.Drawing.Size(65, 20);
            this.pdf_Label_MaxValue.TabIndex = 30;
            this.pdf_Label_MaxValue.Text = "最大值：";
            // 
            // pdf_Label_MinValue
            // 
            this.pdf_Label_MinValue.AutoSize = true;
            this.pdf_Label_MinValue.Location = new System.Drawing.Point(150, 180);
            this.pdf_Label_MinValue.Name = "pdf_Label_MinValue";
            this.pdf_Label_MinValue.Size = new System.Drawing.Size(65, 20);
            this.pdf_Label_MinValue.TabIndex = 30;
            this.pdf_Label_MinValue.Text = "最小值：";
            // 
            // pdf_Label_DefaultValue
            // 
            this.pdf_Label_DefaultValue.AutoSize = true;
            this.pdf_Label_DefaultValue.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Label_DefaultValue.Location = new System.Drawing.Point(150, 140);
            this.pdf_Label_DefaultValue.Name = "pdf_Label_DefaultValue";
            this.pdf_Label_DefaultValue.Size = new System.Drawing.Size(65, 20);
            this.pdf_Label_DefaultValue.TabIndex = 30;
            this.pdf_Label_DefaultValue.Text = "默认值：";
            // 
            // pdf_Label_PnName
            // 
            this.pdf_Label_PnName.AutoSize = true;
            this.pdf_Label_PnName.Location = new System.Drawing.Point(150, 100);
            this.pdf_Label_PnName.Name = "pdf_Label_PnName";
            this.pdf_Label_PnName.Size = new System.Drawing.Size(65, 20);
            this.pdf_Label_PnName.TabIndex = 30;
            this.pdf_Label_PnName.Text = "参数名：";
            // 
            // pdf_Label_Pn
            // 
            this.pdf_Label_Pn.AutoSize = true;
            this.pdf_Label_Pn.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Label_Pn.Location = new System.Drawing.Point(150, 20);
            this.pdf_Label_Pn.Name = "pdf_Label_Pn";
            this.pdf_Label_Pn.Size = new System.Drawing.Size(69, 20);
            this.pdf_Label_Pn.TabIndex = 30;
            this.pdf_Label_Pn.Text = "Pn编号：";
            // 
            // pdf_Panel_Bottom
            // 
            this.pdf_Panel_Bottom.Controls.Add(this.pdf_Button_Cancel);
            this.pdf_Panel_Bottom.Controls.Add(this.pdf_Button_Confirm);
            this.pdf_Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pdf_Panel_Bottom.Location = new System.Drawing.Point(0, 460);
            this.pdf_Panel_Bottom.Name = "pdf_Panel_Bottom";
            this.pdf_Panel_Bottom.Size = new System.Drawing.Size(700, 40);
            this.pdf_Panel_Bottom.TabIndex = 26;
            // 
            // pdf_Button_Cancel
            // 
            this.pdf_Button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pdf_Button_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.pdf_Button_Cancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.pdf_Button_Cancel.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.pdf_Button_Cancel.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(222)))));
            this.pdf_Button_Cancel.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.pdf_Button_Cancel.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.pdf_Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.pdf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.pdf_Button_Cancel.ForeDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.pdf_Button_Cancel.ForeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.pdf_Button_Cancel.ForePressColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.pdf_Button_Cancel.ForeSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.pdf_Button_Cancel.Location = new System.Drawing.Point(353, 5);
            this.pdf_Button_Cancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_Button_Cancel.Name = "pdf_Button_Cancel";
            this.pdf_Button_Cancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.pdf_Button_Cancel.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(229)))), ((int)(((byte)(235)))));
            this.pdf_Button_Cancel.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(217)))), ((int)(((byte)(222)))));
            this.pdf_Button_Cancel.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.pdf_Button_Cancel.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(205)))), ((int)(((byte)(209)))));
            this.pdf_Button_Cancel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pdf_Button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.pdf_Button_Cancel.TabIndex = 153;
            this.pdf_Button_Cancel.Text = "取消";
            this.pdf_Button_Cancel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_Button_Cancel.Style = Sunny.UI.UIStyle.Custom;
            // 
            // pdf_Button_Confirm
            // 
            this.pdf_Button_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pdf_Button_Confirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.pdf_Button_Confirm.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.pdf_Button_Confirm.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.pdf_Button_Confirm.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.pdf_Button_Confirm.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.pdf_Button_Confirm.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.pdf_Button_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.pdf_Button_Confirm.ForeDisableColor = System.Drawing.Color.White;
            this.pdf_Button_Confirm.Location = new System.Drawing.Point(247, 5);
            this.pdf_Button_Confirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.pdf_Button_Confirm.Name = "pdf_Button_Confirm";
            this.pdf_Button_Confirm.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.pdf_Button_Confirm.RectDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(150)))), ((int)(((byte)(255)))));
            this.pdf_Button_Confirm.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(131)))), ((int)(((byte)(242)))));
            this.pdf_Button_Confirm.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.pdf_Button_Confirm.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(111)))), ((int)(((byte)(206)))));
            this.pdf_Button_Confirm.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pdf_Button_Confirm.Size = new System.Drawing.Size(90, 30);
            this.pdf_Button_Confirm.TabIndex = 152;
            this.pdf_Button_Confirm.Text = "确认";
            this.pdf_Button_Confirm.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_Button_Confirm.Style = Sunny.UI.UIStyle.Custom;
            // 
            // pdf_Label_Title
            // 
            this.pdf_Label_Title.AutoSize = true;
            this.pdf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.pdf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.pdf_Label_Title.Name = "pdf_Label_Title";
            this.pdf_Label_Title.Size = new System.Drawing.Size(91, 20);
            this.pdf_Label_Title.TabIndex = 30;
            this.pdf_Label_Title.Text = "**自定义参数";
            // 
            // pdf_Button_Close
            // 
            this.pdf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.pdf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.pdf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.pdf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Default;
            this.pdf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.pdf_Button_Close.DownBack = null;
            this.pdf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(66)))), ((int)(((byte)(80)))));
            this.pdf_Button_Close.FadeGlow = false;
            this.pdf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("pdf_Button_Close.Image")));
            this.pdf_Button_Close.IsDrawBorder = false;
            this.pdf_Button_Close.IsDrawGlass = false;
            this.pdf_Button_Close.Location = new System.Drawing.Point(665, 0);
            this.pdf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pdf_Button_Close.MouseBack = null;
            this.pdf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(88)))), ((int)(((byte)(100)))));
            this.pdf_Button_Close.Name = "pdf_Button_Close";
            this.pdf_Button_Close.NormlBack = null;
            this.pdf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.pdf_Button_Close.TabIndex = 30;
            this.pdf_Button_Close.Tag = "close";
            this.pdf_Button_Close.UseVisualStyleBackColor = false;
            // 
            // pdf_Panel_Center
            // 
            this.pdf_Panel_Center.Controls.Add(this.pdf_ComBox_EffectiveTime);
            this.pdf_Panel_Center.Controls.Add(this.pdf_ComBox_DataType);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_Note);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_Unit);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_PnName);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_Note);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_DataType);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_Default);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_MaxValue);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_MinValue);
            this.pdf_Panel_Center.Controls.Add(this.pdf_TextBox_Pn);
            this.pdf_Panel_Center.Controls.Add(this.pdf_CheckBox_T);
            this.pdf_Panel_Center.Controls.Add(this.pdf_CheckBox_S);
            this.pdf_Panel_Center.Controls.Add(this.pdf_CheckBox_P);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_Unit);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_EffectiveTime);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_MaxValue);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_MinValue);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_DefaultValue);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_PnName);
            this.pdf_Panel_Center.Controls.Add(this.pdf_Label_Pn);
            this.pdf_Panel_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdf_Panel_Center.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pdf_Panel_Center.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pdf_Panel_Center.Location = new System.Drawing.Point(0, 35);
            this.pdf_Panel_Center.Name = "pdf_Panel_Center";
            this.pdf_Panel_Center.Size = new System.Drawing.Size(700, 465);
            this.pdf_Panel_Center.TabIndex = 27;
            // 
            // pdf_Panel_Title
            // 
            this.pdf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.pdf_Panel_Title.Controls.Add(this.pdf_Label_Title);
            this.pdf_Panel_Title.Controls.Add(this.pdf_Button_Close);
            this.pdf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pdf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.pdf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.pdf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.pdf_Panel_Title.Name = "pdf_Panel_Title";
            this.pdf_Panel_Title.Size = new System.Drawing.Size(700, 35);
            this.pdf_Panel_Title.TabIndex = 25;
            // 
            // ParamterDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.pdf_Panel_Bottom);
            this.Controls.Add(this.pdf_Panel_Center);
            this.Controls.Add(this.pdf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParamterDetailForm";
            this.Text = "";
            this.pdf_Panel_Bottom.ResumeLayout(false);
            this.pdf_Panel_Center.ResumeLayout(false);
            this.pdf_Panel_Center.PerformLayout();
            this.pdf_Panel_Title.ResumeLayout(false);
            this.pdf_Panel_Title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIComboboxEx pdf_ComBox_EffectiveTime;
        private Sunny.UI.UIComboboxEx pdf_ComBox_DataType;
        private Sunny.UI.UITextBox pdf_TextBox_Note;
        private Sunny.UI.UITextBox pdf_TextBox_Unit;
        private Sunny.UI.UITextBox pdf_TextBox_PnName;
        private System.Windows.Forms.Label pdf_Label_Note;
        private System.Windows.Forms.Label pdf_Label_DataType;
        private Sunny.UI.UITextBox pdf_TextBox_Default;
        private Sunny.UI.UITextBox pdf_TextBox_MaxValue;
        private Sunny.UI.UITextBox pdf_TextBox_MinValue;
        private Sunny.UI.UITextBox pdf_TextBox_Pn;
        private Sunny.UI.UICheckBox pdf_CheckBox_T;
        private Sunny.UI.UICheckBox pdf_CheckBox_S;
        private Sunny.UI.UICheckBox pdf_CheckBox_P;
        private System.Windows.Forms.Label pdf_Label_Unit;
        private System.Windows.Forms.Label pdf_Label_EffectiveTime;
        private System.Windows.Forms.Label pdf_Label_MaxValue;
        private System.Windows.Forms.Label pdf_Label_MinValue;
        private System.Windows.Forms.Label pdf_Label_DefaultValue;
        private System.Windows.Forms.Label pdf_Label_PnName;
        private System.Windows.Forms.Label pdf_Label_Pn;
        private System.Windows.Forms.Panel pdf_Panel_Bottom;
        private System.Windows.Forms.Label pdf_Label_Title;
        public CCWin.SkinControl.SkinButton pdf_Button_Close;
        private System.Windows.Forms.Panel pdf_Panel_Center;
        public System.Windows.Forms.Panel pdf_Panel_Title;
        private Sunny.UI.UIButton pdf_Button_Cancel;
        private Sunny.UI.UIButton pdf_Button_Confirm;
    }
}
