namespace IXRANEX.EservoX.UI.Forms.Forms
{
    partial class UiFileForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiFileForm));
            this.uff_Tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.uff_MenuStripExt = new CCWin.SkinControl.SkinMenuStrip();
            this.uff_ToolStripMenuItem_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.uff_ToolStripMenuItem_SaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.uff_ToolStripMenuItem_SaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.uff_Tlp_Client.SuspendLayout();
            this.uff_MenuStripExt.SuspendLayout();
            this.SuspendLayout();
            // 
            // uff_Tlp_Client
            // 
            this.uff_Tlp_Client.BackColor = System.Drawing.Color.Transparent;
            this.uff_Tlp_Client.ColumnCount = 1;
            this.uff_Tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uff_Tlp_Client.Controls.Add(this.uff_MenuStripExt, 0, 1);
            this.uff_Tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uff_Tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.uff_Tlp_Client.Name = "uff_Tlp_Client";
            this.uff_Tlp_Client.RowCount = 3;
            this.uff_Tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.uff_Tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.uff_Tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uff_Tlp_Client.Size = new System.Drawing.Size(154, 379);
            this.uff_Tlp_Client.TabIndex = 5;
            // 
            // uff_MenuStripExt
            // 
            this.uff_MenuStripExt.Arrow = System.Drawing.Color.White;
            this.uff_MenuStripExt.Back = System.Drawing.Color.White;
            this.uff_MenuStripExt.BackRadius = 1;
            this.uff_MenuStripExt.BackRectangle = new System.Drawing.Rectangle(10, 10, 10, 10);
            this.uff_MenuStripExt.Base = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(202)))), ((int)(((byte)(168)))));
            this.uff_MenuStripExt.BaseFore = System.Drawing.Color.White;
            this.uff_MenuStripExt.BaseForeAnamorphosis = false;
            this.uff_MenuStripExt.BaseForeAnamorphosisBorder = 0;
            this.uff_MenuStripExt.BaseForeAnamorphosisColor = System.Drawing.Color.White;
            this.uff_MenuStripExt.BaseHoverFore = System.Drawing.Color.White;
            this.uff_MenuStripExt.BaseItemAnamorphosis = false;
            this.uff_MenuStripExt.BaseItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(202)))), ((int)(((byte)(168)))));
            this.uff_MenuStripExt.BaseItemBorderShow = false;
            this.uff_MenuStripExt.BaseItemDown = ((System.Drawing.Image)(resources.GetObject("uff_MenuStripExt.BaseItemDown")));
            this.uff_MenuStripExt.BaseItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(220)))), ((int)(((byte)(190)))));
            this.uff_MenuStripExt.BaseItemMouse = ((System.Drawing.Image)(resources.GetObject("uff_MenuStripExt.BaseItemMouse")));
            this.uff_MenuStripExt.BaseItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(180)))), ((int)(((byte)(150)))));
            this.uff_MenuStripExt.BaseItemRadius = 1;
            this.uff_MenuStripExt.BaseItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.uff_MenuStripExt.BaseItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(202)))), ((int)(((byte)(168)))));
            this.uff_MenuStripExt.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.uff_MenuStripExt.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.uff_MenuStripExt.Fore = System.Drawing.Color.White;
            this.uff_MenuStripExt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uff_MenuStripExt.HoverFore = System.Drawing.Color.White;
            this.uff_MenuStripExt.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.uff_MenuStripExt.ItemAnamorphosis = false;
            this.uff_MenuStripExt.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(202)))), ((int)(((byte)(168)))));
            this.uff_MenuStripExt.ItemBorderShow = false;
            this.uff_MenuStripExt.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(220)))), ((int)(((byte)(190)))));
            this.uff_MenuStripExt.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(180)))), ((int)(((byte)(150)))));
            this.uff_MenuStripExt.ItemRadius = 4;
            this.uff_MenuStripExt.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.uff_MenuStripExt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uff_ToolStripMenuItem_OpenFile,
            this.uff_ToolStripMenuItem_SaveFile,
            this.uff_ToolStripMenuItem_SaveFileAs});
            this.uff_MenuStripExt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.uff_MenuStripExt.Location = new System.Drawing.Point(0, 20);
            this.uff_MenuStripExt.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.uff_MenuStripExt.Name = "uff_MenuStripExt";
            this.uff_MenuStripExt.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
            this.uff_MenuStripExt.ShowItemToolTips = true;
            this.uff_MenuStripExt.Size = new System.Drawing.Size(149, 100);
            this.uff_MenuStripExt.SkinAllColor = true;
            this.uff_MenuStripExt.TabIndex = 6;
            this.uff_MenuStripExt.TitleAnamorphosis = false;
            this.uff_MenuStripExt.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.uff_MenuStripExt.TitleRadius = 4;
            this.uff_MenuStripExt.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
            // 
            // uff_ToolStripMenuItem_OpenFile
            // 
            this.uff_ToolStripMenuItem_OpenFile.AutoSize = false;
            this.uff_ToolStripMenuItem_OpenFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.uff_ToolStripMenuItem_OpenFile.Image = global::IXRANEX.EservoX.UI.Forms.Resource.openfile_White;
            this.uff_ToolStripMenuItem_OpenFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uff_ToolStripMenuItem_OpenFile.Name = "uff_ToolStripMenuItem_OpenFile";
            this.uff_ToolStripMenuItem_OpenFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.uff_ToolStripMenuItem_OpenFile.Size = new System.Drawing.Size(147, 30);
            this.uff_ToolStripMenuItem_OpenFile.Text = "打开文件";
            this.uff_ToolStripMenuItem_OpenFile.Click += new System.EventHandler(this.toolStripMenuItem_OpenFile_Click);
            // 
            // uff_ToolStripMenuItem_SaveFile
            // 
            this.uff_ToolStripMenuItem_SaveFile.AutoSize = false;
            this.uff_ToolStripMenuItem_SaveFile.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.uff_ToolStripMenuItem_SaveFile.Image = global::IXRANEX.EservoX.UI.Forms.Resource.savefile_White;
            this.uff_ToolStripMenuItem_SaveFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uff_ToolStripMenuItem_SaveFile.Name = "uff_ToolStripMenuItem_SaveFile";
            this.uff_ToolStripMenuItem_SaveFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.uff_ToolStripMenuItem_SaveFile.Size = new System.Drawing.Size(147, 30);
            this.uff_ToolStripMenuItem_SaveFile.Text = "保存文件";
            this.uff_ToolStripMenuItem_SaveFile.Click += new System.EventHandler(this.toolStripMenuItem_SaveFile_Click);
            // 
            // uff_ToolStripMenuItem_SaveFileAs
            // 
            this.uff_ToolStripMenuItem_SaveFileAs.AutoSize = false;
            this.uff_ToolStripMenuItem_SaveFileAs.Font = new System.Drawing.Font("Microsoft YaHei UI", 10F);
            this.uff_ToolStripMenuItem_SaveFileAs.Image = global::IXRANEX.EservoX.UI.Forms.Resource.savefileas_White;
            this.uff_ToolStripMenuItem_SaveFileAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uff_ToolStripMenuItem_SaveFileAs.Name = "uff_ToolStripMenuItem_SaveFileAs";
            this.uff_ToolStripMenuItem_SaveFileAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.uff_ToolStripMenuItem_SaveFileAs.Size = new System.Drawing.Size(147, 30);
            this.uff_ToolStripMenuItem_SaveFileAs.Text = "另存文件";
            this.uff_ToolStripMenuItem_SaveFileAs.Click += new System.EventHandler(this.toolStripMenuItem_SaveFileAs_Click);
            // 
            // UiFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(202)))), ((int)(((byte)(168)))));
            this.ClientSize = new System.Drawing.Size(154, 379);
            this.Controls.Add(this.uff_Tlp_Client);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UiFileForm";
            this.Tag = "Document";
            this.Load += new System.EventHandler(this.UiFileForm_Load);
            this.uff_Tlp_Client.ResumeLayout(false);
            this.uff_Tlp_Client.PerformLayout();
            this.uff_MenuStripExt.ResumeLayout(false);
            this.uff_MenuStripExt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel uff_Tlp_Client;
        private CCWin.SkinControl.SkinMenuStrip uff_MenuStripExt;
        private System.Windows.Forms.ToolStripMenuItem uff_ToolStripMenuItem_OpenFile;
        private System.Windows.Forms.ToolStripMenuItem uff_ToolStripMenuItem_SaveFile;
        private System.Windows.Forms.ToolStripMenuItem uff_ToolStripMenuItem_SaveFileAs;
    }
}
