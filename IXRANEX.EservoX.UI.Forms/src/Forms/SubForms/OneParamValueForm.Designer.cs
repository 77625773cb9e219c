namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    partial class OneParamValueForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneParamValueForm));
            this.opvf_Panel_Title = new System.Windows.Forms.Panel();
            this.opvf_Label_Title = new System.Windows.Forms.Label();
            this.opvf_Button_Close = new CCWin.SkinControl.SkinButton();
            this.opvf_Button_Cancel = new Sunny.UI.UIButton();
            this.opvf_Button_Confirm = new Sunny.UI.UIButton();
            this.opvf_TextBox_WriteValue = new Sunny.UI.UITextBox();
            this.opvf_Label_PnAddr = new System.Windows.Forms.Label();
            this.opvf_Label_WriteValue = new System.Windows.Forms.Label();
            this.opvf_TextBox_PnAddr = new Sunny.UI.UITextBox();
            this.opvf_ComBox_DataType = new Sunny.UI.UIComboboxEx();
            this.opvf_Label_DataType = new System.Windows.Forms.Label();
            this.opvf_Panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // opvf_Panel_Title
            // 
            this.opvf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.opvf_Panel_Title.Controls.Add(this.opvf_Label_Title);
            this.opvf_Panel_Title.Controls.Add(this.opvf_Button_Close);
            this.opvf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.opvf_Panel_Title.ForeColor = System.Drawing.Color.White;
            this.opvf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.opvf_Panel_Title.Margin = new System.Windows.Forms.Padding(0);
            this.opvf_Panel_Title.Name = "opvf_Panel_Title";
            this.opvf_Panel_Title.Size = new System.Drawing.Size(360, 35);
            this.opvf_Panel_Title.TabIndex = 29;
            this.opvf_Panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            this.opvf_Panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseMove);
            this.opvf_Panel_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseUp);
            // 
            // opvf_Label_Title
            // 
            this.opvf_Label_Title.AutoSize = true;
            this.opvf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.opvf_Label_Title.ForeColor = System.Drawing.Color.White;
            this.opvf_Label_Title.Location = new System.Drawing.Point(12, 9);
            this.opvf_Label_Title.Name = "opvf_Label_Title";
            this.opvf_Label_Title.Size = new System.Drawing.Size(149, 20);
            this.opvf_Label_Title.TabIndex = 30;
            this.opvf_Label_Title.Text = "单个数据写入多个从站";
            // 
            // opvf_Button_Close
            // 
            this.opvf_Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.opvf_Button_Close.BaseColor = System.Drawing.Color.Transparent;
            this.opvf_Button_Close.BorderColor = System.Drawing.SystemColors.Window;
            this.opvf_Button_Close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.opvf_Button_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.opvf_Button_Close.DownBack = null;
            this.opvf_Button_Close.DownBaseColor = System.Drawing.Color.FromArgb(240, 66, 80);
            this.opvf_Button_Close.FadeGlow = false;
            this.opvf_Button_Close.Image = ((System.Drawing.Image)(resources.GetObject("opvf_Button_Close.Image")));
            this.opvf_Button_Close.IsDrawBorder = false;
            this.opvf_Button_Close.IsDrawGlass = false;
            this.opvf_Button_Close.Location = new System.Drawing.Point(325, 0);
            this.opvf_Button_Close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.opvf_Button_Close.MouseBack = null;
            this.opvf_Button_Close.MouseBaseColor = System.Drawing.Color.FromArgb(247, 88, 100);
            this.opvf_Button_Close.Name = "opvf_Button_Close";
            this.opvf_Button_Close.NormlBack = null;
            this.opvf_Button_Close.Size = new System.Drawing.Size(35, 35);
            this.opvf_Button_Close.TabIndex = 8;
            this.opvf_Button_Close.Tag = "close";
            this.opvf_Button_Close.UseVisualStyleBackColor = false;
            this.opvf_Button_Close.Click += new System.EventHandler(this.opvf_Button_Close_Click);
            // 
            // opvf_Button_Cancel
            // 
            this.opvf_Button_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.opvf_Button_Cancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.opvf_Button_Cancel.FillColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.opvf_Button_Cancel.FillDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.opvf_Button_Cancel.FillHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.opvf_Button_Cancel.FillPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.opvf_Button_Cancel.FillSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.opvf_Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_Button_Cancel.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.opvf_Button_Cancel.ForeDisableColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.opvf_Button_Cancel.ForeHoverColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.opvf_Button_Cancel.ForePressColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.opvf_Button_Cancel.ForeSelectedColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.opvf_Button_Cancel.Location = new System.Drawing.Point(196, 208);
            this.opvf_Button_Cancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.opvf_Button_Cancel.Name = "opvf_Button_Cancel";
            this.opvf_Button_Cancel.Radius = 3;
            this.opvf_Button_Cancel.RectColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.opvf_Button_Cancel.RectDisableColor = System.Drawing.Color.FromArgb(225, 229, 235);
            this.opvf_Button_Cancel.RectHoverColor = System.Drawing.Color.FromArgb(213, 217, 222);
            this.opvf_Button_Cancel.RectPressColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.opvf_Button_Cancel.RectSelectedColor = System.Drawing.Color.FromArgb(201, 205, 209);
            this.opvf_Button_Cancel.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.opvf_Button_Cancel.Size = new System.Drawing.Size(90, 30);
            this.opvf_Button_Cancel.Style = Sunny.UI.UIStyle.Custom;
            this.opvf_Button_Cancel.TabIndex = 4;
            this.opvf_Button_Cancel.Text = "取消";
            this.opvf_Button_Cancel.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.opvf_Button_Cancel.Click += new System.EventHandler(this.opvf_Button_Cancel_Click);
            // 
            // opvf_Button_Confirm
            // 
            this.opvf_Button_Confirm.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.opvf_Button_Confirm.Cursor = System.Windows.Forms.Cursors.Default;
            this.opvf_Button_Confirm.FillColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.opvf_Button_Confirm.FillDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.opvf_Button_Confirm.FillHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.opvf_Button_Confirm.FillPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.opvf_Button_Confirm.FillSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.opvf_Button_Confirm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_Button_Confirm.ForeDisableColor = System.Drawing.Color.White;
            this.opvf_Button_Confirm.Location = new System.Drawing.Point(76, 208);
            this.opvf_Button_Confirm.MinimumSize = new System.Drawing.Size(1, 1);
            this.opvf_Button_Confirm.Name = "opvf_Button_Confirm";
            this.opvf_Button_Confirm.Radius = 3;
            this.opvf_Button_Confirm.RectColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.opvf_Button_Confirm.RectDisableColor = System.Drawing.Color.FromArgb(65, 150, 255);
            this.opvf_Button_Confirm.RectHoverColor = System.Drawing.Color.FromArgb(42, 131, 242);
            this.opvf_Button_Confirm.RectPressColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.opvf_Button_Confirm.RectSelectedColor = System.Drawing.Color.FromArgb(36, 111, 206);
            this.opvf_Button_Confirm.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.opvf_Button_Confirm.Size = new System.Drawing.Size(90, 30);
            this.opvf_Button_Confirm.Style = Sunny.UI.UIStyle.Custom;
            this.opvf_Button_Confirm.TabIndex = 3;
            this.opvf_Button_Confirm.Text = "确认";
            this.opvf_Button_Confirm.TipsColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.opvf_Button_Confirm.Click += new System.EventHandler(this.opvf_Button_Confirm_Click);
            // 
            // opvf_TextBox_WriteValue
            // 
            this.opvf_TextBox_WriteValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.opvf_TextBox_WriteValue.FillColor = System.Drawing.Color.White;
            this.opvf_TextBox_WriteValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_TextBox_WriteValue.Location = new System.Drawing.Point(117, 152);
            this.opvf_TextBox_WriteValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opvf_TextBox_WriteValue.Maximum = 2147483647D;
            this.opvf_TextBox_WriteValue.Minimum = -2147483648D;
            this.opvf_TextBox_WriteValue.MinimumSize = new System.Drawing.Size(1, 1);
            this.opvf_TextBox_WriteValue.Name = "opvf_TextBox_WriteValue";
            this.opvf_TextBox_WriteValue.Padding = new System.Windows.Forms.Padding(5);
            this.opvf_TextBox_WriteValue.RectColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.opvf_TextBox_WriteValue.RectDisableColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.opvf_TextBox_WriteValue.Size = new System.Drawing.Size(186, 33);
            this.opvf_TextBox_WriteValue.Style = Sunny.UI.UIStyle.Custom;
            this.opvf_TextBox_WriteValue.TabIndex = 2;
            this.opvf_TextBox_WriteValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opvf_Label_PnAddr
            // 
            this.opvf_Label_PnAddr.AutoSize = true;
            this.opvf_Label_PnAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_Label_PnAddr.Location = new System.Drawing.Point(57, 64);
            this.opvf_Label_PnAddr.Name = "opvf_Label_PnAddr";
            this.opvf_Label_PnAddr.Size = new System.Drawing.Size(58, 17);
            this.opvf_Label_PnAddr.TabIndex = 30;
            this.opvf_Label_PnAddr.Text = "Pn编号：";
            // 
            // opvf_Label_WriteValue
            // 
            this.opvf_Label_WriteValue.AutoSize = true;
            this.opvf_Label_WriteValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_Label_WriteValue.Location = new System.Drawing.Point(57, 161);
            this.opvf_Label_WriteValue.Name = "opvf_Label_WriteValue";
            this.opvf_Label_WriteValue.Size = new System.Drawing.Size(56, 17);
            this.opvf_Label_WriteValue.TabIndex = 31;
            this.opvf_Label_WriteValue.Text = "写入值：";
            // 
            // opvf_TextBox_PnAddr
            // 
            this.opvf_TextBox_PnAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.opvf_TextBox_PnAddr.FillColor = System.Drawing.Color.White;
            this.opvf_TextBox_PnAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_TextBox_PnAddr.Location = new System.Drawing.Point(117, 52);
            this.opvf_TextBox_PnAddr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.opvf_TextBox_PnAddr.Maximum = 2147483647D;
            this.opvf_TextBox_PnAddr.Minimum = -2147483648D;
            this.opvf_TextBox_PnAddr.MinimumSize = new System.Drawing.Size(1, 1);
            this.opvf_TextBox_PnAddr.Name = "opvf_TextBox_PnAddr";
            this.opvf_TextBox_PnAddr.Padding = new System.Windows.Forms.Padding(5);
            this.opvf_TextBox_PnAddr.RectColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.opvf_TextBox_PnAddr.RectDisableColor = System.Drawing.Color.FromArgb(216, 219, 227);
            this.opvf_TextBox_PnAddr.Size = new System.Drawing.Size(186, 33);
            this.opvf_TextBox_PnAddr.Style = Sunny.UI.UIStyle.Custom;
            this.opvf_TextBox_PnAddr.TabIndex = 0;
            this.opvf_TextBox_PnAddr.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // opvf_ComBox_DataType
            // 
            this.opvf_ComBox_DataType.BackColor = System.Drawing.Color.White;
            this.opvf_ComBox_DataType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.opvf_ComBox_DataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.opvf_ComBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opvf_ComBox_DataType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_ComBox_DataType.FormattingEnabled = true;
            this.opvf_ComBox_DataType.IntegralHeight = false;
            this.opvf_ComBox_DataType.ItemHeight = 22;
            this.opvf_ComBox_DataType.Items.AddRange(new object[] {
            "Int16",
            "UInt16",
            "Int32",
            "UInt32",
            "Float"});
            this.opvf_ComBox_DataType.ItemSelectBackColor = System.Drawing.Color.Gainsboro;
            this.opvf_ComBox_DataType.ItemSelectForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.opvf_ComBox_DataType.Location = new System.Drawing.Point(117, 104);
            this.opvf_ComBox_DataType.Name = "opvf_ComBox_DataType";
            this.opvf_ComBox_DataType.RectColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.opvf_ComBox_DataType.Size = new System.Drawing.Size(186, 28);
            this.opvf_ComBox_DataType.Style = Sunny.UI.UIStyle.Custom;
            this.opvf_ComBox_DataType.StyleCustomMode = true;
            this.opvf_ComBox_DataType.TabIndex = 1;
            // 
            // opvf_Label_DataType
            // 
            this.opvf_Label_DataType.AutoSize = true;
            this.opvf_Label_DataType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.opvf_Label_DataType.Location = new System.Drawing.Point(42, 110);
            this.opvf_Label_DataType.Name = "opvf_Label_DataType";
            this.opvf_Label_DataType.Size = new System.Drawing.Size(68, 17);
            this.opvf_Label_DataType.TabIndex = 36;
            this.opvf_Label_DataType.Text = "数据类型：";
            // 
            // OneParamValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.Controls.Add(this.opvf_ComBox_DataType);
            this.Controls.Add(this.opvf_Label_DataType);
            this.Controls.Add(this.opvf_TextBox_PnAddr);
            this.Controls.Add(this.opvf_Label_WriteValue);
            this.Controls.Add(this.opvf_Label_PnAddr);
            this.Controls.Add(this.opvf_TextBox_WriteValue);
            this.Controls.Add(this.opvf_Button_Cancel);
            this.Controls.Add(this.opvf_Button_Confirm);
            this.Controls.Add(this.opvf_Panel_Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OneParamValueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ebox";
            this.Shown += new System.EventHandler(this.OneParamValueForm_Shown);
            this.opvf_Panel_Title.ResumeLayout(false);
            this.opvf_Panel_Title.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Panel opvf_Panel_Title;
        private System.Windows.Forms.Label opvf_Label_Title;
        public CCWin.SkinControl.SkinButton opvf_Button_Close;
        private Sunny.UI.UIButton opvf_Button_Cancel;
        private Sunny.UI.UIButton opvf_Button_Confirm;
        private Sunny.UI.UITextBox opvf_TextBox_WriteValue;
        private System.Windows.Forms.Label opvf_Label_PnAddr;
        private System.Windows.Forms.Label opvf_Label_WriteValue;
        private Sunny.UI.UITextBox opvf_TextBox_PnAddr;
        private Sunny.UI.UIComboboxEx opvf_ComBox_DataType;
        private System.Windows.Forms.Label opvf_Label_DataType;
    }
}
