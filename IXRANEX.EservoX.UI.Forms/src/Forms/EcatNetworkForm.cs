/*
 * Shows the EtherCAT network as a tree (PC root, one master node, one child per drive slave) and
 * swaps the matching master or slave form into the workspace panel when a node is selected. Each
 * node with content carries a TreeNodeTag holding its data object and a UICommand, so selection
 * flows from AfterSelect through the command's Execute handler to LoadEcatMasterForm or
 * LoadEcatSlaveForm. The master and slave forms are fetched from, or created once by, the shared
 * UIManager, and events raised by the master form rebuild the slave nodes, close slave sources or
 * refresh the displayed slave. A drag line resizes the tree panel, and a hover-only button undocks
 * the tree and puts a button in the client panel that docks it back.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Forms.Command;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;
using IXRANEX.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.UI.Forms.Forms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    public partial class EcatNetworkForm : Form
    {
        /// <summary>
        /// 树控件根节点
        /// </summary>
        private TreeNode theTreeNode_PC;

        /// <summary>
        /// 主站节点
        /// </summary>
        private TreeNode theTreeNode_EcatMaster;

        /// <summary>
        /// 从站节点
        /// </summary>
        private TreeNode theTreeNode_EcatSlave;

        /// <summary>
        /// 主站界面面板 控件显示
        /// </summary>
        private UICommand UiCmd_LoadEcatMasterForm;

        /// <summary>
        /// 从站界面面板 控件显示
        /// </summary>
        private UICommand UiCmd_LoadEcatSlaveForm;

        #region 成员变量

        /// <summary>
        /// Shared by every instance of this form; DragLine_MouseDown sets it, DragLine_MouseUp
        /// clears it, and DragLine_MouseMove recomputes it from the left button state on each move.
        /// </summary>
        private static bool move;//顺便说下,这个变量是起到开关的作用
        #endregion

        public EcatNetworkForm()
        {
            this.InitializeComponent();
            this.Initialize();
            // Not top-level, so the form can be placed inside another control as a child.
            this.TopLevel = false;
            FormMove.FormEvents(enf_Panel_Title);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // The order matters: the commands must exist before LoadEcatNetwork copies them into
            // node tags, and LoadUiFrame must create the master node that LoadEcatNetwork fills.
            this.LoadUiCommands();
            this.LoadUiFrame();
            this.LoadEcatNetwork();
            this.LoadLanguage();
        }

        private void LoadLanguage()
        {
            // Only the header label is localized here; tree node texts are localized when the tree
            // is built.
            this.enf_Label_Internet.Text = LanguageManager.GetUIText("ENF_Label_EterCAT");
        }

        /// <summary>
        /// 加载UI框架
        /// </summary>
        private void LoadUiFrame()
        {
            this.LoadEcatNetwork_TreeView();
        }

        #region 清理内存

        /// <summary>
        /// Win32 call used by FlushMemory to shrink the process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// 清理内存
        /// </summary>
        private static void FlushMemory()
        {
            //主动释放内存
            GC.Collect();
            // Waits for finalizers queued by the collection so the memory they hold can also be
            // reclaimed before the working set is trimmed.
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both sizes asks Windows to remove as many pages as possible from
                // the working set; the call runs only on NT-family platforms.
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        #endregion

        #region 树控件

        /// <summary>
        /// 创建树控件
        /// </summary>
        private void LoadEcatNetwork_TreeView()
        {
            // Rebuilds the fixed skeleton from scratch: one PC root with one master child; slave
            // nodes are added later under the master node.
            this.enf_TreeView_EcatNetwork.Nodes.Clear();

            this.theTreeNode_PC = new TreeNode();
            this.theTreeNode_PC.Text = LanguageManager.GetUIText("enf_TreeNodePc");
            this.theTreeNode_PC.Name = "theTreeNode_PC";
            this.enf_TreeView_EcatNetwork.Nodes.Add(this.theTreeNode_PC);


            this.theTreeNode_EcatMaster = new TreeNode();
            this.theTreeNode_EcatMaster.Name = "theTreeNode_EcatMaster";
            this.theTreeNode_EcatMaster.Text = LanguageManager.GetUIText("enf_TreeNodeMaster");
            // The master is the PC root's first child, which
            // TheEcatMasterForm_EcatSlaveTextChanged relies on when it reaches slaves through
            // Nodes[0].Nodes[0].
            this.theTreeNode_PC.Nodes.Add(this.theTreeNode_EcatMaster);

            this.enf_TreeView_EcatNetwork.ExpandAll();
        }

        private void TreeView_EcatNetwork_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            if (node == null)
            {
                return;
            }
            // Nodes without a TreeNodeTag, such as the PC root, do nothing when selected.
            if (node.Tag == null)
            {
                return;
            }

            var theTreeNodeTag = node.Tag as TreeNodeTag;
            if (theTreeNodeTag == null)
            {
                return;
            }
            if (theTreeNodeTag.SelectedCommand != null)
            {
                var args = new UICommandEventArgs();
                args.DataObj = theTreeNodeTag.DataObj;
                // The tag's DataObj travels in the event args, so the Execute handler receives the
                // master or slave that the node was built from.
                theTreeNodeTag.SelectedCommand.DoExecute(sender, args);
            }
        }

        /// <summary>
        /// 选中树中节点，并显示子UI界面
        /// </summary>
        private void enf_TreeView_EcatNetwork_MouseDown(object sender, MouseEventArgs e)
        {
            // Hit-tests the click so that clicks on empty space below the last node change
            // nothing.
            TreeViewHitTestInfo hitTestInfo = this.enf_TreeView_EcatNetwork.HitTest(e.X, e.Y);
            if (hitTestInfo.Node == null)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                this.enf_TreeView_EcatNetwork.SelectedNode = hitTestInfo.Node;
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right-click selects only level-2 nodes, which are the slaves under the master;
                // right-clicking the PC or master node leaves the selection unchanged.
                if (hitTestInfo.Node.Level == 2)
                {
                    this.enf_TreeView_EcatNetwork.SelectedNode = hitTestInfo.Node;
                }
            }
        }

        /// <summary>
        /// 从站右键菜单
        /// </summary>
        private void dgvCellMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Text)
            {
                case "修改名称":
                    break;
                case "删除从站":
                    break;
            }
        }
        #endregion

        #region 载入界面

        /// <summary>
        /// 加载总线网络
        /// </summary>
        private void LoadEcatNetwork()
        {
            // Clears old slave nodes and the master tag first, so an early return below leaves a
            // master node that selection ignores.
            this.theTreeNode_EcatMaster.Nodes.Clear();
            this.theTreeNode_EcatMaster.Tag = null;

            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null)
            {
                return;
            }
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null)
            {
                return;
            }
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null)
            {
                return;
            }
            if (this.theTreeNode_EcatMaster == null)
            {
                return;
            }
            // The master node's text is replaced by the project's master text, overriding the
            // localized placeholder set when the tree was built.
            this.theTreeNode_EcatMaster.Text = ecatMaster.Text;

            var theTreeNodeTag = new TreeNodeTag();
            theTreeNodeTag.DataObj = ecatMaster;
            theTreeNodeTag.SelectedCommand = this.UiCmd_LoadEcatMasterForm;
            this.theTreeNode_EcatMaster.Tag = theTreeNodeTag;
            // Slaves are read by list position from 0 to count - 1; null entries are skipped and
            // produce no node.
            int ecatSlaveCount = ecatMaster.GetSlaveCount();
            EcatSlave ecatSlave = null;
            for (int i = 0; i < ecatSlaveCount; i++)
            {
                ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                if (ecatSlave != null)
                {
                    this.LoadEcatNetwork_EcatSlave(ecatSlave);
                }
            }

            this.theTreeNode_EcatMaster.ExpandAll();
            // Selecting the master node raises AfterSelect, which runs the master command and
            // shows the master form in the workspace.
            this.enf_TreeView_EcatNetwork.SelectedNode = this.theTreeNode_EcatMaster;
        }

        /// <summary>
        /// Unlike LoadEcatNetwork, this keeps the master node's text and tag and rebuilds only the
        /// slave children.
        /// </summary>
        private void ReloadEcatSlaveItems()
        {
            if (this.theTreeNode_EcatMaster == null)
            {
                return;
            }
            this.theTreeNode_EcatMaster.Nodes.Clear();

            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null)
            {
                return;
            }
            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null)
            {
                return;
            }
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null)
            {
                return;
            }
            int ecatSlaveCount = ecatMaster.GetSlaveCount();
            EcatSlave ecatSlave = null;
            for (int i = 0; i < ecatSlaveCount; i++)
            {
                ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                if (ecatSlave != null)
                {
                    this.LoadEcatNetwork_EcatSlave(ecatSlave);
                }
            }

            this.theTreeNode_EcatMaster.ExpandAll();
            this.enf_TreeView_EcatNetwork.SelectedNode = this.theTreeNode_EcatMaster;

            // Loads the master form directly rather than depending on the selection change above.
            this.LoadEcatMasterForm(ecatMaster);
        }

        /// <summary>
        /// 载入从站
        /// </summary>
        private void LoadEcatNetwork_EcatSlave(EcatSlave ecatSlave)
        {
            if (ecatSlave == null)
            {
                return;
            }
            // Only EcatSlaveDrive slaves that have a drive get a node; other slave types are left
            // out of the tree.
            var theEcatSlaveDrive2 = ecatSlave as EcatSlaveDrive;
            if (theEcatSlaveDrive2 == null)
            {
                return;
            }
            SlaveDrive theSlaveDrive = theEcatSlaveDrive2.GetDrive();
            if (theSlaveDrive == null)
            {
                return;
            }
            DriveInfo driveInfo = theSlaveDrive.GetDriveInfo();
            string DriveModel;
            // A drive without DriveInfo still gets a node, labelled with a localized error text in
            // place of the model.
            if (driveInfo == null)
            {
                DriveModel = LanguageManager.GetUIText("EcMasterSacn_SalveModelError");
            }
            else
            {
                DriveModel = driveInfo.VisibleModel;
            }

            if (this.theTreeNode_EcatMaster == null)
            {
                return;
            }

            this.theTreeNode_EcatSlave = new TreeNode();
            // For example a slave with Text "Axis1" and model "GSD700" gives "Axis1 (GSD700)".
            this.theTreeNode_EcatSlave.Text = ecatSlave.Text + " (" + DriveModel + ")";

            var theTreeNodeTag = new TreeNodeTag();
            theTreeNodeTag.DataObj = ecatSlave;
            theTreeNodeTag.SelectedCommand = this.UiCmd_LoadEcatSlaveForm;

            this.theTreeNode_EcatSlave.Tag = theTreeNodeTag;
            this.theTreeNode_EcatMaster.Nodes.Add(this.theTreeNode_EcatSlave);
        }
        #endregion

        #region 初始化控件命令
        /// <summary>
        /// The two commands are created once and shared by every node of their kind; each Execute
        /// handler type-checks DataObj before loading a form.
        /// </summary>
        private void LoadUiCommands()
        {
            this.UiCmd_LoadEcatMasterForm = new UICommand();
            this.UiCmd_LoadEcatMasterForm.Execute += this.UiCmd_LoadEcatMasterForm_Execute;
            this.UiCmd_LoadEcatSlaveForm = new UICommand();
            this.UiCmd_LoadEcatSlaveForm.Execute += this.UiCmd_LoadEcatSlaveForm_Execute;
        }
        #endregion
        #region 功能：执行控件命令
        private void UiCmd_LoadEcatMasterForm_Execute(object sender, UICommandEventArgs e)
        {
            if (e.DataObj == null)
            {
                return;
            }
            // The command receives a plain object; anything that is not an EcatMaster is ignored.
            var ecatMaster = e.DataObj as EcatMaster;
            if (ecatMaster == null)
            {
                return;
            }
            this.LoadEcatMasterForm(ecatMaster);
        }

        private void UiCmd_LoadEcatSlaveForm_Execute(object sender, UICommandEventArgs e)
        {
            if (e.DataObj == null)
            {
                return;
            }

            // The command receives a plain object; anything that is not an EcatSlave is ignored.
            var ecatSlave = e.DataObj as EcatSlave;
            if (ecatSlave == null)
            {
                return;
            }
            this.LoadEcatSlaveForm(ecatSlave);
        }
        #endregion
        #region 功能：载入UI界面
        /// <summary>
        /// 载入EtherCAT总线网络主站界面
        /// </summary>
        private void LoadEcatMasterForm(EcatMaster ecatMaster)
        {
            if (ecatMaster == null)
            {
                return;
            }
            // The master form is owned by the UIManager, so the same instance is reused across
            // calls and across reloads of the tree.
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            EcatMasterForm theEcatMasterForm = uiManager.GetEcatMasterForm();
            if (theEcatMasterForm == null)
            {
                theEcatMasterForm = uiManager.CreateEcatMasterForm();
                theEcatMasterForm.TopLevel = false;
                theEcatMasterForm.Dock = DockStyle.Fill;
                theEcatMasterForm.Visible = true;
                // These handlers are attached only when this call creates the form, so reusing an
                // existing instance from the UIManager adds no duplicate subscriptions.
                theEcatMasterForm.EcatSlaveConfigChanged += this.TheEcatMasterForm_EcatSlaveConfigChanged;
                theEcatMasterForm.EcatSlaveNumberChanged += this.TheEcatMasterForm_EcatSlaveNumberChange;
                theEcatMasterForm.EcatSlaveStatusChanged += this.TheEcatMasterForm_EcatSlaveStatusChanged;
                theEcatMasterForm.EcatSlaveParamtersChanged += this.TheEcatMasterForm_EcatSlaveParamtersChanged;
                theEcatMasterForm.EcatSlaveTextChanged += TheEcatMasterForm_EcatSlaveTextChanged;
            }

            // When the master form is already shown, the title and workspace are left as they are.
            if (this.enf_Panel_Workspace.Controls.Contains(theEcatMasterForm))
            {
                return;
            }
            this.enf_Label_Title.Text = ecatMaster.Text;
            // The title label's Name records which object is on display;
            // TheEcatMasterForm_EcatSlaveTextChanged compares it with a slave's Name.
            this.enf_Label_Title.Name = ecatMaster.Name;

            this.SuspendLayout();
            // Clearing removes the slave form from the workspace without disposing it, so the
            // UIManager can hand it out again.
            this.enf_Panel_Workspace.Controls.Clear();
            this.enf_Panel_Workspace.Controls.Add(theEcatMasterForm);
            this.ResumeLayout(false);
            FlushMemory();
        }

        private void TheEcatMasterForm_EcatSlaveConfigChanged(object sender, EventArgs e)
        {
            // When the sender is a slave, only that slave's source is closed, looked up by its
            // Name, before the slave nodes are rebuilt.
            if (sender is EcatSlave theEcatSlave)
            {
                var uiManager = UIService.GetUiManager();
                uiManager?.CloseEcatSlaveSource(theEcatSlave.Name);
            }
            this.ReloadEcatSlaveItems();
        }
        /// <summary>
        /// 主站界面从站数改变时重载树节点
        /// </summary>
        private void TheEcatMasterForm_EcatSlaveNumberChange(object sender, EventArgs e)
        {
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager != null)
            {
                // The slave count changed, so all slave sources and the slave form are closed
                // before the tree is rebuilt; the rebuild then shows the master form.
                uiManager.CloseEcatSlaveAllSource();
                uiManager.CloseEcatSlaveForm();
            }
            this.ReloadEcatSlaveItems();
        }

        /// <summary>
        /// 主站界面从站状态改变
        /// </summary>
        private void TheEcatMasterForm_EcatSlaveStatusChanged(object sender, EventArgs e)
        {
            // Guards against showing a tip on this form after it has been disposed.
            if (!IsDisposed)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("emf_DisConnectEtherCAT"), 1500);
            }
        }

        /// <summary>
        /// 主站界面从站参数改变
        /// </summary>
        private void TheEcatMasterForm_EcatSlaveParamtersChanged(object sender, EventArgs e)
        {
            // Refreshes the slave view only when the selected node's tag holds an EcatSlave;
            // master or root selections are ignored.
            TreeNode selectedNode = this.enf_TreeView_EcatNetwork.SelectedNode;
            if (selectedNode == null)
            {
                return;
            }
            if (selectedNode.Tag == null)
            {
                return;
            }
            var theTreeNodeTag = selectedNode.Tag as TreeNodeTag;
            if (theTreeNodeTag == null)
            {
                return;
            }
            if (!(theTreeNodeTag.DataObj is EcatSlave))
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }
            // A slave node may be selected while no slave form exists; GetEcatSlaveForm then
            // returns null and nothing is refreshed.
            uiManager.GetEcatSlaveForm()?.ShowDriveParameters_SelectedGroup();
        }


        private void TheEcatMasterForm_EcatSlaveTextChanged(object sender, EventArgs e)
        {
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            // The sender is expected to be the slave whose text changed; other senders are
            // ignored.
            EcatSlave theEcatSlave = sender as EcatSlave;
            if (theEcatSlave == null)
            {
                return;
            }
            var theEcatSlaveDrive2 = theEcatSlave as EcatSlaveDrive;
            if (theEcatSlaveDrive2 == null)
            {
                return;
            }
            SlaveDrive theSlaveDrive = theEcatSlaveDrive2.GetDrive();
            if (theSlaveDrive == null)
            {
                return;
            }
            DriveInfo driveInfo = theSlaveDrive.GetDriveInfo();
            string DriveModel;
            if (driveInfo == null)
            {
                DriveModel = LanguageManager.GetUIText("EcMasterSacn_SalveModelError");
            }
            else
            {
                DriveModel = driveInfo.VisibleModel;
            }

            // The node is found by position: Index 1 maps to the first child of the master node,
            // so this relies on the slave nodes being in the same order as the slave indexes.
            this.enf_TreeView_EcatNetwork.Nodes[0].Nodes[0].Nodes[theEcatSlave.Index - 1].Text = theEcatSlave.Text + "（" + DriveModel + "）";
            if(uiManager.GetEcatSlaveForm()!=null)
            {
                // The title is updated only when the slave form exists and the title's Name shows
                // that this slave is the one on display.
                if(enf_Label_Title.Name == theEcatSlave.Name)
                {
                    enf_Label_Title.Text = LanguageManager.GetUIText(enf_Label_Title.Name) + "： " +
                        theEcatSlave.Text + " (" + DriveModel + ")";
                }
            }
        }

        /// <summary>
        /// 载入EtherCAT总线网络从站界面
        /// </summary>
        private void LoadEcatSlaveForm(EcatSlave ecatSlave)
        {
            if (ecatSlave == null)
            {
                return;
            }
            var theEcatSlaveDrive2 = ecatSlave as EcatSlaveDrive;
            if (theEcatSlaveDrive2 == null)
            {
                return;
            }
            SlaveDrive theSlaveDrive = theEcatSlaveDrive2.GetDrive();
            if (theSlaveDrive == null)
            {
                return;
            }
            DriveInfo driveInfo = theSlaveDrive.GetDriveInfo();
            // Unlike the tree, which labels a missing DriveInfo with an error text, the slave form
            // is not loaded at all without it.
            if (driveInfo == null)
            {
                return;
            }
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }
            EcatSlaveForm theEcatSlaveForm = uiManager.GetEcatSlaveForm();
            // The slave form is created once through the UIManager and reused; no master-form
            // events are attached to it.
            if (theEcatSlaveForm == null)
            {
                theEcatSlaveForm = uiManager.CreateEcatSlaveForm();
                theEcatSlaveForm.TopLevel = false;
                theEcatSlaveForm.Dock = DockStyle.Fill;
                theEcatSlaveForm.Visible = true;
            }
            bool isGSD700 = false;
            // Exact, case-sensitive match on the visible model; any other model loads with the
            // flag false.
            if (driveInfo.VisibleModel == "GSD700")
            {
                isGSD700 = true;
            }
            // The slave's data and the title are refreshed even when the slave form is already in
            // the workspace, so switching between slaves only reloads content.
            theEcatSlaveForm.LoadEcatSlave(ecatSlave, isGSD700);
            theEcatSlaveForm.ShowDriveParameters_SelectedGroup();
            this.enf_Label_Title.Name = ecatSlave.Name;
            this.enf_Label_Title.Text = LanguageManager.GetUIText("enf_Label_Title") + "： " + ecatSlave.Text + " (" + driveInfo.VisibleModel + ")";
            FlushMemory();

            // Only when another form occupies the workspace is the slave form swapped in below.
            if (this.enf_Panel_Workspace.Controls.Contains(theEcatSlaveForm))
            {
                return;
            }
            this.SuspendLayout();
            this.enf_Panel_Workspace.Controls.Clear();
            this.enf_Panel_Workspace.Controls.Add(theEcatSlaveForm);
            theEcatSlaveForm.Dock = DockStyle.Fill;
            theEcatSlaveForm.Visible = true;
            this.ResumeLayout(false);
        }
        #endregion

        #region 隐藏节点树
        /// <summary>
        /// 隐藏节点树
        /// </summary>
        private void enf_Button_TreeHide_Click(object sender, EventArgs e)
        {
            this.HideTree();
        }

        #region 窗口无闪烁
        /// <summary>
        /// 开启子窗口双缓冲
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint this window and its children bottom to top
                // through an off-screen buffer.
                cp.ExStyle |= 0x02000000/*WS_EX_COMPOSITED*/;
                return cp;
            }
        }
        #endregion
        private void DragLine_MouseDown(object sender, MouseEventArgs e)
        {
            // Marks the start of a drag on the resize strip.
            move = true;
        }

        private void DragLine_MouseMove(object sender, MouseEventArgs e)
        {
            // The left button state is read on every move, so a drag continues only while it is
            // held down.
            move = e.Button == MouseButtons.Left;
            if (move)
            {
                FormMove.SendMessage(this.Handle, 0x000B/*WM_SETREDRAW*/, 0, IntPtr.Zero);//禁用窗口重绘
                // e.X is relative to the drag strip, so moving right grows the tree; for example
                // width 200 with e.X = 5 gives 205, and the panel's MinimumSize of 200 and
                // MaximumSize of 300 clamp the result.
                this.enf_Panel_Tree.Width = this.enf_Panel_Tree.Width + e.X;//窗体拉动关键点
                // The client panel takes what is left: with an 800-pixel-wide client area and a
                // 205-pixel tree it becomes 595 wide and starts at x = 205.
                this.enf_Panel_Client.Width = this.ClientRectangle.Width - this.enf_Panel_Tree.Width;
                this.enf_Panel_Client.Location = new Point(this.enf_Panel_Tree.Width, this.enf_Panel_Client.Location.Y);
                FormMove.SendMessage(this.Handle, 0x000B/*WM_SETREDRAW*/, 1, IntPtr.Zero);//恢复窗口重绘
                this.Refresh();//强制窗体重绘
            }
        }
        private void DragLine_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag on the resize strip.
            move = false;
        }

        private void enf_Button_TreeHide_MouseEnter(object sender, EventArgs e)
        {
            // Keeps the hide button visible while the pointer is over it.
            this.enf_Button_TreeHide.Visible = true;
        }

        private void emf_Panel_Buttons_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves onto the hide button inside this panel,
            // so the screen-rectangle test keeps the button shown in that case and hides it only
            // when the pointer is truly outside.
            if (this.emf_Panel_Buttons.RectangleToScreen(this.emf_Panel_Buttons.ClientRectangle).Contains(Control.MousePosition))
            {
                this.enf_Button_TreeHide.Visible = true;
            }
            else
            {
                this.enf_Button_TreeHide.Visible = false;
            }
        }

        private void emf_Panel_Buttons_MouseMove(object sender, MouseEventArgs e)
        {
            // Same screen-rectangle test as on MouseLeave: the hide button is visible exactly
            // while the pointer is within this panel.
            if (this.emf_Panel_Buttons.RectangleToScreen(this.emf_Panel_Buttons.ClientRectangle).Contains(Control.MousePosition))
            {
                this.enf_Button_TreeHide.Visible = true;
            }
            else
            {
                this.enf_Button_TreeHide.Visible = false;
            }
        }

        private void HideTree()
        {
            // Undocking lets the Fill-docked client panel take the width the tree used; the tree
            // panel itself is not removed or made invisible.
            this.enf_Panel_Tree.Dock = DockStyle.None;
            // A new show button is built on each call and stored in the same field;
            // enf_Button_TreeShow_Click removes and disposes it.
            this.enf_Button_TreeShow = new CCWin.SkinControl.SkinButton();
            this.enf_Button_TreeShow.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.enf_Button_TreeShow.BackColor = Color.Transparent;
            this.enf_Button_TreeShow.BaseColor = Color.Transparent;
            this.enf_Button_TreeShow.BorderColor = Color.Transparent;
            this.enf_Button_TreeShow.Cursor = Cursors.Hand;
            this.enf_Button_TreeShow.DownBaseColor = Color.Transparent;
            this.enf_Button_TreeShow.FadeGlow = false;
            this.enf_Button_TreeShow.ForeColor = Color.White;
            this.enf_Button_TreeShow.Image = Resource.slavetree;
            this.enf_Button_TreeShow.ImageSize = new Size(20, 20);
            this.enf_Button_TreeShow.InnerBorderColor = Color.Transparent;
            this.enf_Button_TreeShow.IsDrawBorder = false;
            this.enf_Button_TreeShow.IsDrawGlass = false;
            this.enf_Button_TreeShow.Location = new Point(10, 15);
            this.enf_Button_TreeShow.Margin = new Padding(3, 4, 3, 4);
            this.enf_Button_TreeShow.MouseBaseColor = Color.Transparent;
            this.enf_Button_TreeShow.Name = "enf_Button_TreeShow";
            this.enf_Button_TreeShow.Size = new Size(20, 20);
            this.enf_Button_TreeShow.TabIndex = 0;
            this.enf_Button_TreeShow.TextAlign = ContentAlignment.MiddleRight;
            this.enf_Button_TreeShow.Click += new EventHandler(enf_Button_TreeShow_Click);

            // Moves the title right to leave room for the 20-pixel button at x = 10, ending at x =
            // 30, plus a 5-pixel gap.
            this.enf_Label_Title.Location = new Point(35, 15);

            this.enf_Panel_Client.Controls.Add(this.enf_Button_TreeShow);
        }

        private void enf_Button_TreeShow_Click(object sender, EventArgs e)
        {
            // Docking the tree to the left again makes the client panel shrink back beside it.
            this.enf_Panel_Tree.Dock = DockStyle.Left;
            if (this.enf_Button_TreeShow != null)
            {
                enf_Panel_Client.Controls.Remove(this.enf_Button_TreeShow);
                // Returns the title to the x position it had before the show button was added.
                this.enf_Label_Title.Location = new Point(10, 15);
                this.enf_Button_TreeShow.Dispose();
            }
        }
        #endregion
    }
}
