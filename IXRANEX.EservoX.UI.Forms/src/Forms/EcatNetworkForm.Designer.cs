using IXRANEX.EservoX.UI.Forms.Forms.SubForms;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    partial class EcatNetworkForm
    {
        /// <summary>
        /// 从站树显示按钮
        /// </summary>
        private CCWin.SkinControl.SkinButton enf_Button_TreeShow;

        private System.ComponentModel.IContainer components;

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
            this.enf_Panel_Title = new System.Windows.Forms.Panel();
            this.enf_Panel_LineTitle = new System.Windows.Forms.Panel();
            this.enf_Label_Internet = new System.Windows.Forms.Label();
            this.enf_Panel_Tree = new System.Windows.Forms.Panel();
            this.enf_TreeView_EcatNetwork = new Sunny.UI.UITreeView();
            this.emf_Panel_Buttons = new System.Windows.Forms.Panel();
            this.enf_Button_TreeHide = new CCWin.SkinControl.SkinButton();
            this.enf_DragLine = new TransparentPanel();
            this.enf_Panel_Client = new System.Windows.Forms.Panel();
            this.enf_Panel_LineTree = new System.Windows.Forms.Panel();
            this.enf_Label_Title = new System.Windows.Forms.Label();
            this.enf_Panel_Workspace = new System.Windows.Forms.Panel();
            this.enf_Panel_Title.SuspendLayout();
            this.enf_Panel_Tree.SuspendLayout();
            this.emf_Panel_Buttons.SuspendLayout();
            this.enf_Panel_Client.SuspendLayout();
            this.SuspendLayout();
            // 
            // enf_Panel_Title
            // 
            this.enf_Panel_Title.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
            this.enf_Panel_Title.Controls.Add(this.enf_Panel_LineTitle);
            this.enf_Panel_Title.Controls.Add(this.enf_Label_Internet);
            this.enf_Panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.enf_Panel_Title.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.enf_Panel_Title.Location = new System.Drawing.Point(0, 0);
            this.enf_Panel_Title.Name = "enf_Panel_Title";
            this.enf_Panel_Title.Size = new System.Drawing.Size(800, 51);
            this.enf_Panel_Title.TabIndex = 13;
            // 
            // enf_Panel_LineTitle
            // 
            this.enf_Panel_LineTitle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.enf_Panel_LineTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.enf_Panel_LineTitle.Location = new System.Drawing.Point(0, 50);
            this.enf_Panel_LineTitle.Name = "enf_Panel_LineTitle";
            this.enf_Panel_LineTitle.Size = new System.Drawing.Size(800, 1);
            this.enf_Panel_LineTitle.TabIndex = 0;
            // 
            // enf_Label_Internet
            // 
            this.enf_Label_Internet.AutoSize = true;
            this.enf_Label_Internet.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.enf_Label_Internet.Location = new System.Drawing.Point(9, 16);
            this.enf_Label_Internet.Name = "enf_Label_Internet";
            this.enf_Label_Internet.Size = new System.Drawing.Size(113, 21);
            this.enf_Label_Internet.TabIndex = 1;
            this.enf_Label_Internet.Text = "EtherCAT网络";
            // 
            // enf_Panel_Tree
            // 
            this.enf_Panel_Tree.BackColor = System.Drawing.Color.Transparent;
            this.enf_Panel_Tree.Controls.Add(this.enf_TreeView_EcatNetwork);
            this.enf_Panel_Tree.Controls.Add(this.emf_Panel_Buttons);
            this.enf_Panel_Tree.Controls.Add(this.enf_DragLine);
            this.enf_Panel_Tree.Dock = System.Windows.Forms.DockStyle.Left;
            this.enf_Panel_Tree.ForeColor = System.Drawing.Color.FromArgb(62, 62, 62);
            this.enf_Panel_Tree.Location = new System.Drawing.Point(0, 51);
            this.enf_Panel_Tree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enf_Panel_Tree.MaximumSize = new System.Drawing.Size(300, 5000);
            this.enf_Panel_Tree.MinimumSize = new System.Drawing.Size(200, 0);
            this.enf_Panel_Tree.Name = "enf_Panel_Tree";
            this.enf_Panel_Tree.Size = new System.Drawing.Size(200, 429);
            this.enf_Panel_Tree.TabIndex = 18;
            this.enf_Panel_Tree.Tag = "SlavePanel";
            // 
            // enf_TreeView_EcatNetwork
            // 
            this.enf_TreeView_EcatNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enf_TreeView_EcatNetwork.CheckBoxes = false;
            this.enf_TreeView_EcatNetwork.FillColor = System.Drawing.Color.FromArgb(245, 246, 247);
            this.enf_TreeView_EcatNetwork.FillDisableColor = System.Drawing.Color.FromArgb(245, 246, 247);
            this.enf_TreeView_EcatNetwork.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.enf_TreeView_EcatNetwork.HideSelection = false;
            this.enf_TreeView_EcatNetwork.Indent = 15;
            this.enf_TreeView_EcatNetwork.ItemHeight = 35;
            this.enf_TreeView_EcatNetwork.Level0BackColor = System.Drawing.Color.FromArgb(245, 246, 247);
            this.enf_TreeView_EcatNetwork.Level0Image = Resource.pc;
            this.enf_TreeView_EcatNetwork.Level0ImageSize = new System.Drawing.Size(20, 16);
            this.enf_TreeView_EcatNetwork.Level0SelectedImage = Resource.pc;
            this.enf_TreeView_EcatNetwork.Level1BackColor = System.Drawing.Color.FromArgb(245, 246, 247);
            this.enf_TreeView_EcatNetwork.Level1Image = Resource.master;
            this.enf_TreeView_EcatNetwork.Level1ImageSize = new System.Drawing.Size(20, 20);
            this.enf_TreeView_EcatNetwork.Level1SelectedImage = Resource.master_select;
            this.enf_TreeView_EcatNetwork.Level2Image = Resource.slave;
            this.enf_TreeView_EcatNetwork.Level2ImageSize = new System.Drawing.Size(20, 16);
            this.enf_TreeView_EcatNetwork.Level2SelectedImage = Resource.slave_select;
            this.enf_TreeView_EcatNetwork.LineColor = System.Drawing.Color.White;
            this.enf_TreeView_EcatNetwork.Location = new System.Drawing.Point(5, 50);
            this.enf_TreeView_EcatNetwork.Margin = new System.Windows.Forms.Padding(0);
            this.enf_TreeView_EcatNetwork.MinimumSize = new System.Drawing.Size(1, 1);
            this.enf_TreeView_EcatNetwork.Name = "enf_TreeView_EcatNetwork";
            this.enf_TreeView_EcatNetwork.NodeHoverColor = System.Drawing.Color.FromArgb(90, 155, 217);
            this.enf_TreeView_EcatNetwork.NodeSelectedColor = System.Drawing.Color.FromArgb(91, 164, 221);
            this.enf_TreeView_EcatNetwork.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.enf_TreeView_EcatNetwork.RectColor = System.Drawing.Color.White;
            this.enf_TreeView_EcatNetwork.RectDisableColor = System.Drawing.Color.White;
            this.enf_TreeView_EcatNetwork.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.enf_TreeView_EcatNetwork.SelectedNode = null;
            this.enf_TreeView_EcatNetwork.ShowNodeToolTips = false;
            this.enf_TreeView_EcatNetwork.Size = new System.Drawing.Size(190, 376);
            this.enf_TreeView_EcatNetwork.Style = Sunny.UI.UIStyle.Custom;
            this.enf_TreeView_EcatNetwork.TabIndex = 1;
            this.enf_TreeView_EcatNetwork.Text = null;
            this.enf_TreeView_EcatNetwork.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.enf_TreeView_EcatNetwork.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_EcatNetwork_AfterSelect);
            this.enf_TreeView_EcatNetwork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.enf_TreeView_EcatNetwork_MouseDown);
            // 
            // emf_Panel_Buttons
            // 
            this.emf_Panel_Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emf_Panel_Buttons.Controls.Add(this.enf_Button_TreeHide);
            this.emf_Panel_Buttons.Location = new System.Drawing.Point(5, 3);
            this.emf_Panel_Buttons.Name = "emf_Panel_Buttons";
            this.emf_Panel_Buttons.Size = new System.Drawing.Size(190, 42);
            this.emf_Panel_Buttons.TabIndex = 0;
            this.emf_Panel_Buttons.MouseLeave += new System.EventHandler(this.emf_Panel_Buttons_MouseLeave);
            this.emf_Panel_Buttons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.emf_Panel_Buttons_MouseMove);
            // 
            // enf_Button_TreeHide
            // 
            this.enf_Button_TreeHide.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.enf_Button_TreeHide.BackColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.BaseColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.BorderColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.enf_Button_TreeHide.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.enf_Button_TreeHide.DownBack = null;
            this.enf_Button_TreeHide.DownBaseColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.FadeGlow = false;
            this.enf_Button_TreeHide.ForeColor = System.Drawing.Color.White;
            this.enf_Button_TreeHide.Image = Resource.hide;
            this.enf_Button_TreeHide.ImageSize = new System.Drawing.Size(20, 20);
            this.enf_Button_TreeHide.InnerBorderColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.IsDrawBorder = false;
            this.enf_Button_TreeHide.IsDrawGlass = false;
            this.enf_Button_TreeHide.Location = new System.Drawing.Point(167, 13);
            this.enf_Button_TreeHide.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enf_Button_TreeHide.MouseBack = null;
            this.enf_Button_TreeHide.MouseBaseColor = System.Drawing.Color.Transparent;
            this.enf_Button_TreeHide.Name = "enf_Button_TreeHide";
            this.enf_Button_TreeHide.NormlBack = null;
            this.enf_Button_TreeHide.Radius = 4;
            this.enf_Button_TreeHide.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.enf_Button_TreeHide.Size = new System.Drawing.Size(20, 20);
            this.enf_Button_TreeHide.TabIndex = 0;
            this.enf_Button_TreeHide.Tag = "";
            this.enf_Button_TreeHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.enf_Button_TreeHide.UseVisualStyleBackColor = false;
            this.enf_Button_TreeHide.Visible = false;
            this.enf_Button_TreeHide.Click += new System.EventHandler(this.enf_Button_TreeHide_Click);
            this.enf_Button_TreeHide.MouseEnter += new System.EventHandler(this.enf_Button_TreeHide_MouseEnter);
            // 
            // enf_DragLine
            // 
            this.enf_DragLine.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.enf_DragLine.Dock = System.Windows.Forms.DockStyle.Right;
            this.enf_DragLine.Location = new System.Drawing.Point(193, 0);
            this.enf_DragLine.Name = "enf_DragLine";
            this.enf_DragLine.Size = new System.Drawing.Size(7, 429);
            this.enf_DragLine.TabIndex = 0;
            this.enf_DragLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DragLine_MouseDown);
            this.enf_DragLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DragLine_MouseMove);
            this.enf_DragLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DragLine_MouseUp);
            // 
            // enf_Panel_Client
            // 
            this.enf_Panel_Client.BackColor = System.Drawing.Color.White;
            this.enf_Panel_Client.Controls.Add(this.enf_Panel_LineTree);
            this.enf_Panel_Client.Controls.Add(this.enf_Label_Title);
            this.enf_Panel_Client.Controls.Add(this.enf_Panel_Workspace);
            this.enf_Panel_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enf_Panel_Client.Location = new System.Drawing.Point(200, 51);
            this.enf_Panel_Client.Name = "enf_Panel_Client";
            this.enf_Panel_Client.Size = new System.Drawing.Size(600, 429);
            this.enf_Panel_Client.TabIndex = 19;
            // 
            // enf_Panel_LineTree
            // 
            this.enf_Panel_LineTree.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.enf_Panel_LineTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.enf_Panel_LineTree.Location = new System.Drawing.Point(0, 0);
            this.enf_Panel_LineTree.Name = "enf_Panel_LineTree";
            this.enf_Panel_LineTree.Size = new System.Drawing.Size(1, 429);
            this.enf_Panel_LineTree.TabIndex = 0;
            // 
            // enf_Label_Title
            // 
            this.enf_Label_Title.AutoSize = true;
            this.enf_Label_Title.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.enf_Label_Title.Location = new System.Drawing.Point(10, 15);
            this.enf_Label_Title.Name = "enf_Label_Title";
            this.enf_Label_Title.Size = new System.Drawing.Size(111, 20);
            this.enf_Label_Title.TabIndex = 16;
            this.enf_Label_Title.Text = "此处显示标题...";
            // 
            // enf_Panel_Workspace
            // 
            this.enf_Panel_Workspace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enf_Panel_Workspace.BackColor = System.Drawing.Color.Transparent;
            this.enf_Panel_Workspace.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.enf_Panel_Workspace.Location = new System.Drawing.Point(6, 59);
            this.enf_Panel_Workspace.Name = "enf_Panel_Workspace";
            this.enf_Panel_Workspace.Size = new System.Drawing.Size(589, 367);
            this.enf_Panel_Workspace.TabIndex = 15;
            this.enf_Panel_Workspace.Tag = "Workspace";
            // 
            // EcatNetworkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(245, 246, 247);
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.Controls.Add(this.enf_Panel_Client);
            this.Controls.Add(this.enf_Panel_Tree);
            this.Controls.Add(this.enf_Panel_Title);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(62, 62, 62);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "EcatNetworkForm";
            this.Text = "OnlineForm";
            this.enf_Panel_Title.ResumeLayout(false);
            this.enf_Panel_Title.PerformLayout();
            this.enf_Panel_Tree.ResumeLayout(false);
            this.emf_Panel_Buttons.ResumeLayout(false);
            this.enf_Panel_Client.ResumeLayout(false);
            this.enf_Panel_Client.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel enf_Panel_Title;
        private System.Windows.Forms.Label enf_Label_Internet;
        public System.Windows.Forms.Panel enf_Panel_Tree;
        private TransparentPanel enf_DragLine;
        private System.Windows.Forms.Panel enf_Panel_Client;
        private System.Windows.Forms.Label enf_Label_Title;
        public System.Windows.Forms.Panel enf_Panel_Workspace;
        private System.Windows.Forms.Panel emf_Panel_Buttons;
        private CCWin.SkinControl.SkinButton enf_Button_TreeHide;
        private Sunny.UI.UITreeView enf_TreeView_EcatNetwork;
        private System.Windows.Forms.Panel enf_Panel_LineTitle;
        private System.Windows.Forms.Panel enf_Panel_LineTree;
    }
}
