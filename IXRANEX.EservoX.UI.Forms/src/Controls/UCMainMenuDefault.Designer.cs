namespace IXRANEX.EservoX.UI.Forms.Controls
{
    partial class UCMainMenuDefault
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMainMenuDefault));
            this.toolTip_ButtonsNote = new System.Windows.Forms.ToolTip(this.components);
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.flp_ButtonItems = new System.Windows.Forms.FlowLayoutPanel();
            this.button_Logo = new CCWin.SkinControl.SkinButton();
            this.button_File = new CCWin.SkinControl.SkinButton();
            this.button_Option = new CCWin.SkinControl.SkinButton();
            this.tlp_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.ColumnCount = 1;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.Controls.Add(this.flp_ButtonItems, 0, 2);
            this.tlp_Client.Controls.Add(this.button_Logo, 0, 0);
            this.tlp_Client.Controls.Add(this.button_File, 0, 1);
            this.tlp_Client.Controls.Add(this.button_Option, 0, 3);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 4;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlp_Client.Size = new System.Drawing.Size(80, 548);
            this.tlp_Client.TabIndex = 22;
            // 
            // flp_ButtonItems
            // 
            this.flp_ButtonItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_ButtonItems.Location = new System.Drawing.Point(0, 130);
            this.flp_ButtonItems.Margin = new System.Windows.Forms.Padding(0);
            this.flp_ButtonItems.Name = "flp_ButtonItems";
            this.flp_ButtonItems.Size = new System.Drawing.Size(80, 368);
            this.flp_ButtonItems.TabIndex = 21;
            // 
            // button_Logo
            // 
            this.button_Logo.BackColor = System.Drawing.Color.Transparent;
            this.button_Logo.BaseColor = System.Drawing.Color.Transparent;
            this.button_Logo.BorderColor = System.Drawing.Color.Transparent;
            this.button_Logo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Logo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Logo.DownBack = null;
            this.button_Logo.DownBaseColor = System.Drawing.Color.Transparent;
            this.button_Logo.FadeGlow = false;
            this.button_Logo.Image = Resource.ebox_128;
            this.button_Logo.ImageSize = new System.Drawing.Size(64, 64);
            this.button_Logo.InnerBorderColor = System.Drawing.Color.Transparent;
            this.button_Logo.IsDrawBorder = false;
            this.button_Logo.IsDrawGlass = false;
            this.button_Logo.Location = new System.Drawing.Point(3, 3);
            this.button_Logo.MouseBack = null;
            this.button_Logo.MouseBaseColor = System.Drawing.Color.Transparent;
            this.button_Logo.Name = "button_Logo";
            this.button_Logo.NormlBack = null;
            this.button_Logo.Size = new System.Drawing.Size(74, 74);
            this.button_Logo.TabIndex = 20;
            this.button_Logo.Tag = "Logo";
            this.button_Logo.UseVisualStyleBackColor = false;
            // 
            // button_File
            // 
            this.button_File.BackColor = System.Drawing.Color.Transparent;
            this.button_File.BaseColor = System.Drawing.Color.Transparent;
            this.button_File.BorderColor = System.Drawing.Color.Transparent;
            this.button_File.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_File.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_File.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_File.DownBack = null;
            this.button_File.DownBaseColor = System.Drawing.Color.Transparent;
            this.button_File.FadeGlow = false;
            this.button_File.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.button_File.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.button_File.Image = Resource.document;
            this.button_File.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_File.ImageSize = new System.Drawing.Size(17, 17);
            this.button_File.InnerBorderColor = System.Drawing.Color.Transparent;
            this.button_File.IsDrawBorder = false;
            this.button_File.IsDrawGlass = false;
            this.button_File.Location = new System.Drawing.Point(3, 83);
            this.button_File.MouseBack = null;
            this.button_File.MouseBaseColor = System.Drawing.Color.Transparent;
            this.button_File.Name = "button_File";
            this.button_File.NormlBack = null;
            this.button_File.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.button_File.Size = new System.Drawing.Size(74, 44);
            this.button_File.TabIndex = 0;
            this.button_File.Tag = "Document";
            this.button_File.Text = "文件";
            this.button_File.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_File.UseVisualStyleBackColor = false;
            this.button_File.Click += new System.EventHandler(this.ButtonItem_Click);
            this.button_File.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseDown);
            this.button_File.MouseEnter += new System.EventHandler(this.ButtonItem_MouseEnter);
            this.button_File.MouseLeave += new System.EventHandler(this.ButtonItem_MouseLeave);
            this.button_File.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseUp);
            // 
            // button_Option
            // 
            this.button_Option.BackColor = System.Drawing.Color.Transparent;
            this.button_Option.BaseColor = System.Drawing.Color.Transparent;
            this.button_Option.BorderColor = System.Drawing.Color.Transparent;
            this.button_Option.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Option.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Option.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Option.DownBack = null;
            this.button_Option.DownBaseColor = System.Drawing.Color.Transparent;
            this.button_Option.FadeGlow = false;
            this.button_Option.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.button_Option.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(206)))), ((int)(((byte)(214)))));
            this.button_Option.Image = ((System.Drawing.Image)(resources.GetObject("button_Option.Image")));
            this.button_Option.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Option.ImageSize = new System.Drawing.Size(17, 17);
            this.button_Option.InnerBorderColor = System.Drawing.Color.Transparent;
            this.button_Option.IsDrawBorder = false;
            this.button_Option.IsDrawGlass = false;
            this.button_Option.Location = new System.Drawing.Point(3, 501);
            this.button_Option.MouseBack = null;
            this.button_Option.MouseBaseColor = System.Drawing.Color.Transparent;
            this.button_Option.Name = "button_Option";
            this.button_Option.NormlBack = null;
            this.button_Option.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.button_Option.Size = new System.Drawing.Size(74, 44);
            this.button_Option.TabIndex = 0;
            this.button_Option.Tag = "Set";
            this.button_Option.Text = "设置";
            this.button_Option.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Option.UseVisualStyleBackColor = false;
            this.button_Option.Click += new System.EventHandler(this.ButtonItem_Click);
            this.button_Option.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseDown);
            this.button_Option.MouseEnter += new System.EventHandler(this.ButtonItem_MouseEnter);
            this.button_Option.MouseLeave += new System.EventHandler(this.ButtonItem_MouseLeave);
            this.button_Option.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonItem_MouseUp);
            // 
            // UCMainMenuDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp_Client);
            this.Name = "UCMainMenuDefault";
            this.Size = new System.Drawing.Size(80, 548);
            this.Tag = "MainMenuDefault";
            this.tlp_Client.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public CCWin.SkinControl.SkinButton button_File;
        public System.Windows.Forms.ToolTip toolTip_ButtonsNote;
        public CCWin.SkinControl.SkinButton button_Logo;
        private System.Windows.Forms.TableLayoutPanel tlp_Client;
        public CCWin.SkinControl.SkinButton button_Option;
        private System.Windows.Forms.FlowLayoutPanel flp_ButtonItems;
    }
}
