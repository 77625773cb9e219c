using IXRANEX.EservoX.UI.Forms.Forms.SubForms;

namespace IXRANEX.EservoX.UI.Forms
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mf_Panel_Title = new System.Windows.Forms.Panel();
            this.mf_Panel_Main = new System.Windows.Forms.Panel();
            this.mf_Panel_Client = new System.Windows.Forms.Panel();
            this.mf_StatusStrip = new CCWin.SkinControl.SkinToolStrip();
            this.mf_ToolStripStatusLabel_Info = new System.Windows.Forms.ToolStripLabel();
            this.mf_Panel_MainToolbar = new System.Windows.Forms.Panel();
            this.mf_Line_V1 = new System.Windows.Forms.Panel();
            this.mf_DragLine_Bottom = new TransparentPanel();
            this.mf_DragLine_Right = new TransparentPanel();
            this.mf_DragLine_RightDown = new TransparentPanel();
            this.mf_Panel_Main.SuspendLayout();
            this.mf_StatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mf_Panel_Title
            // 
            this.mf_Panel_Title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.mf_Panel_Title.Location = new System.Drawing.Point(860, 1);
            this.mf_Panel_Title.Name = "mf_Panel_Title";
            this.mf_Panel_Title.Size = new System.Drawing.Size(140, 50);
            this.mf_Panel_Title.TabIndex = 1;
            this.mf_Panel_Title.Tag = "TitlePanel";
            // 
            // mf_Panel_Main
            // 
            this.mf_Panel_Main.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.mf_Panel_Main.Controls.Add(this.mf_Panel_Client);
            this.mf_Panel_Main.Controls.Add(this.mf_StatusStrip);
            this.mf_Panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mf_Panel_Main.Location = new System.Drawing.Point(51, 1);
            this.mf_Panel_Main.Name = "mf_Panel_Main";
            this.mf_Panel_Main.Size = new System.Drawing.Size(949, 599);
            this.mf_Panel_Main.TabIndex = 3;
            this.mf_Panel_Main.Tag = "MainPanel";
            // 
            // mf_Panel_Client
            // 
            this.mf_Panel_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mf_Panel_Client.Location = new System.Drawing.Point(0, 0);
            this.mf_Panel_Client.Name = "mf_Panel_Client";
            this.mf_Panel_Client.Size = new System.Drawing.Size(949, 574);
            this.mf_Panel_Client.TabIndex = 3;
            // 
            // mf_StatusStrip
            // 
            this.mf_StatusStrip.Arrow = System.Drawing.Color.White;
            this.mf_StatusStrip.Back = System.Drawing.Color.White;
            this.mf_StatusStrip.BackRadius = 4;
            this.mf_StatusStrip.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.mf_StatusStrip.Base = System.Drawing.Color.FromArgb(0, 122, 204);
            this.mf_StatusStrip.BaseFore = System.Drawing.Color.White;
            this.mf_StatusStrip.BaseForeAnamorphosis = false;
            this.mf_StatusStrip.BaseForeAnamorphosisBorder = 4;
            this.mf_StatusStrip.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.mf_StatusStrip.BaseForeOffset = new System.Drawing.Point(0, 0);
            this.mf_StatusStrip.BaseHoverFore = System.Drawing.Color.White;
            this.mf_StatusStrip.BaseItemAnamorphosis = true;
            this.mf_StatusStrip.BaseItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.BaseItemBorderShow = true;
            this.mf_StatusStrip.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("mf_StatusStrip.BaseItemDown")));
            this.mf_StatusStrip.BaseItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("mf_StatusStrip.BaseItemMouse")));
            this.mf_StatusStrip.BaseItemNorml = null;
            this.mf_StatusStrip.BaseItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.BaseItemRadius = 4;
            this.mf_StatusStrip.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            this.mf_StatusStrip.BaseItemSplitter = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.BindTabControl = null;
            this.mf_StatusStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mf_StatusStrip.DropDownImageSeparator = System.Drawing.Color.FromArgb(197, 197, 197);
            this.mf_StatusStrip.Fore = System.Drawing.Color.White;
            this.mf_StatusStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.mf_StatusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mf_StatusStrip.HoverFore = System.Drawing.Color.White;
            this.mf_StatusStrip.ItemAnamorphosis = true;
            this.mf_StatusStrip.ItemBorder = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.ItemBorderShow = true;
            this.mf_StatusStrip.ItemHover = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.ItemPressed = System.Drawing.Color.FromArgb(60, 148, 212);
            this.mf_StatusStrip.ItemRadius = 1;
            this.mf_StatusStrip.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.mf_StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mf_ToolStripStatusLabel_Info});
            this.mf_StatusStrip.Location = new System.Drawing.Point(0, 574);
            this.mf_StatusStrip.Name = "mf_StatusStrip";
            this.mf_StatusStrip.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.mf_StatusStrip.Size = new System.Drawing.Size(949, 25);
            this.mf_StatusStrip.SkinAllColor = true;
            this.mf_StatusStrip.TabIndex = 2;
            this.mf_StatusStrip.TitleAnamorphosis = true;
            this.mf_StatusStrip.TitleColor = System.Drawing.Color.FromArgb(209, 228, 236);
            this.mf_StatusStrip.TitleRadius = 4;
            this.mf_StatusStrip.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // mf_ToolStripStatusLabel_Info
            // 
            this.mf_ToolStripStatusLabel_Info.ForeColor = System.Drawing.Color.White;
            this.mf_ToolStripStatusLabel_Info.IsLink = true;
            this.mf_ToolStripStatusLabel_Info.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.mf_ToolStripStatusLabel_Info.Name = "mf_ToolStripStatusLabel_Info";
            this.mf_ToolStripStatusLabel_Info.Size = new System.Drawing.Size(0, 22);
            this.mf_ToolStripStatusLabel_Info.Click += new System.EventHandler(this.MainForm_ToolStripStatusLabel_Info_Click);
            // 
            // mf_Panel_MainToolbar
            // 
            this.mf_Panel_MainToolbar.BackColor = System.Drawing.Color.Transparent;
            this.mf_Panel_MainToolbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.mf_Panel_MainToolbar.Location = new System.Drawing.Point(1, 1);
            this.mf_Panel_MainToolbar.Name = "mf_Panel_MainToolbar";
            this.mf_Panel_MainToolbar.Size = new System.Drawing.Size(50, 599);
            this.mf_Panel_MainToolbar.TabIndex = 0;
            this.mf_Panel_MainToolbar.Tag = "MenuPanel";
            // 
            // mf_Line_V1
            // 
            this.mf_Line_V1.BackColor = System.Drawing.Color.FromArgb(56, 230, 230, 230);
            this.mf_Line_V1.Dock = System.Windows.Forms.DockStyle.Left;
            this.mf_Line_V1.Location = new System.Drawing.Point(51, 1);
            this.mf_Line_V1.Name = "mf_Line_V1";
            this.mf_Line_V1.Size = new System.Drawing.Size(1, 599);
            this.mf_Line_V1.TabIndex = 0;
            // 
            // mf_DragLine_Bottom
            // 
            this.mf_DragLine_Bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_DragLine_Bottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.mf_DragLine_Bottom.Location = new System.Drawing.Point(11, 590);
            this.mf_DragLine_Bottom.Name = "mf_DragLine_Bottom";
            this.mf_DragLine_Bottom.Size = new System.Drawing.Size(969, 10);
            this.mf_DragLine_Bottom.TabIndex = 1;
            this.mf_DragLine_Bottom.TabStop = false;
            // 
            // mf_DragLine_Right
            // 
            this.mf_DragLine_Right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_DragLine_Right.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.mf_DragLine_Right.Location = new System.Drawing.Point(995, 11);
            this.mf_DragLine_Right.Name = "mf_DragLine_Right";
            this.mf_DragLine_Right.Size = new System.Drawing.Size(5, 569);
            this.mf_DragLine_Right.TabIndex = 2;
            // 
            // mf_DragLine_RightDown
            // 
            this.mf_DragLine_RightDown.AllowDrop = true;
            this.mf_DragLine_RightDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mf_DragLine_RightDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mf_DragLine_RightDown.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.mf_DragLine_RightDown.Location = new System.Drawing.Point(980, 580);
            this.mf_DragLine_RightDown.Name = "mf_DragLine_RightDown";
            this.mf_DragLine_RightDown.Size = new System.Drawing.Size(20, 20);
            this.mf_DragLine_RightDown.TabIndex = 7;
            this.mf_DragLine_RightDown.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(47, 57, 71);
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.mf_Line_V1);
            this.Controls.Add(this.mf_DragLine_Bottom);
            this.Controls.Add(this.mf_DragLine_Right);
            this.Controls.Add(this.mf_DragLine_RightDown);
            this.Controls.Add(this.mf_Panel_Title);
            this.Controls.Add(this.mf_Panel_Main);
            this.Controls.Add(this.mf_Panel_MainToolbar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(950, 600);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.Tag = "";
            this.Text = "Ebox";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.mf_Panel_Main.ResumeLayout(false);
            this.mf_Panel_Main.PerformLayout();
            this.mf_StatusStrip.ResumeLayout(false);
            this.mf_StatusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel mf_Panel_Title;
        public System.Windows.Forms.Panel mf_Panel_Main;
        public System.Windows.Forms.Panel mf_Panel_MainToolbar;
        private System.Windows.Forms.Panel mf_Line_V1;
        private TransparentPanel mf_DragLine_RightDown;
        private TransparentPanel mf_DragLine_Right;
        private TransparentPanel mf_DragLine_Bottom;
        private CCWin.SkinControl.SkinToolStrip mf_StatusStrip;
        private System.Windows.Forms.Panel mf_Panel_Client;
        private System.Windows.Forms.ToolStripLabel mf_ToolStripStatusLabel_Info;
    }
}
