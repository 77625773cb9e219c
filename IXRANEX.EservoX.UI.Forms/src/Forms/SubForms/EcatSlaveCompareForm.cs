/*
 * Compares the drive slaves stored in the EtherCAT project with the devices read back from the
 * EtherCAT network, using two grids whose rows line up by index. Init_Dgv fills the left grid from
 * the project and puts placeholder rows on the right. The compare button starts a background
 * worker through ReadEtherCATInfo_Start. Its events are marshalled to the UI thread with
 * BeginInvoke; the task handlers then fill the right grid, colour mismatched rows, log progress to
 * the list box, and record each read drive in theReadEcSlaveDriveDic by 1-based slave index.
 * Double-clicking a row opens a per-slave tab whose two parameter grids, kept in theDataGirdDic,
 * LoadData aligns by Pn number. The borderless form is moved and resized through its own title
 * panel and drag strips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.Language;
using IXRANEX.EservoX.User;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.UI.Forms.Forms;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.Comm;
using IXRANEX.EcatMaster.Comm;
using FormShadow;
using System.Runtime.InteropServices;
using System.Drawing.Text;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using Exception = System.Exception;

    public partial class EcatSlaveCompareForm : FormMain
    {
        #region 拖动窗体代码

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// The next three constants are sent together through SendMessage when the title panel is
        /// dragged. WM_SYSCOMMAND carries SC_MOVE + HTCAPTION, which starts the system's own
        /// window-move loop as if the caption bar had been grabbed.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        //左击标题栏移动窗体

        static bool mousedown = false;

        /// <summary>
        /// Only raises the flag. The move itself starts on the first MouseMove that follows, so a
        /// plain click on the title panel never starts a move.
        /// </summary>
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
        }

        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // mousedown is static, so it is shared by every open instance of this form. It is
            // cleared right after the move is started, because the system move loop takes over the
            // mouse until the button is released.
            if (mousedown == true)
            {
                // The title panel holds mouse capture after the press. Capture must be released
                // before the system move command is sent, or the panel would keep receiving the
                // mouse messages instead of the window-move loop.
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND,
                SC_MOVE + HTCAPTION, 0);
                mousedown = false;
            }
        }

        /// <summary>
        /// Clears the flag when the button is released without moving, so a later hover over the
        /// panel does not start a move.
        /// </summary>
        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
        }
        #endregion

        #region  拖放控制窗口大小代码
        /// <summary>
        /// Keeps every style bit the base class supplies and ORs one extra extended-style flag onto
        /// them. This is part of how the form handles its own painting, together with the WndProc
        /// override further down.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// mouseoldposition is the press point inside whichever drag strip was grabbed, in that
        /// strip's own client coordinates. The three bool fields record which strip is being
        /// dragged; they are reset on MouseUp.
        /// </summary>
        private System.Drawing.Point mouseoldposition;
        private bool rightmove;
        private bool mainmove;
        private bool bottommove;

        //宽度调节  
        private void dragLine_Right_MouseDown(object sender, MouseEventArgs e)
        {
            rightmove = true;
            mouseoldposition = e.Location;
        }

        private void dragLine_Right_MouseMove(object sender, MouseEventArgs e)
        {
            // The flag is reassigned from the current button state on every move, so resizing
            // happens only while the left button is held. Each drag strip is anchored to the right
            // or bottom edge and moves with the form. e.X is therefore relative to the strip's new
            // position, and the width changes by the offset from the original press point; for
            // example, a press at X=3 followed by a move to X=10 widens the form by 7.
            if ((rightmove = e.Button == MouseButtons.Left) == true)
            {
                // The Size setter is limited by the form's MinimumSize and MaximumSize set in the
                // designer (1000x400 up to 1800x1000), so dragging past those limits has no
                // further effect.
                Size = new Size(this.Width + e.X - mouseoldposition.X, this.Height);
            }
        }

        private void dragLine_Right_MouseUp(object sender, MouseEventArgs e)
        {
            rightmove = false;
            // After the drag ends, the strip and then the whole form are repainted, so no trace of
            // the drag is left on screen.
            escf_DragLine_Right.Invalidate();
            escf_DragLine_Right.Refresh();
            this.Refresh();
        }

        //宽度/高度调节  
        private void dragLine_RightDown_MouseDown(object sender, MouseEventArgs e)
        {
            mainmove = true;
            mouseoldposition = e.Location;
        }

        private void dragLine_RightDown_MouseMove(object sender, MouseEventArgs e)
        {
            // Same scheme as the right strip, but both axes change. A move from the press point
            // (5,5) to (12,9) adds 7 to the width and 4 to the height.
            if ((mainmove = e.Button == MouseButtons.Left) == true)
            {
                Size = new Size(this.Width + e.X - mouseoldposition.X, this.Height + e.Y - mouseoldposition.Y);
            }
        }

        private void dragLine_RightDown_MouseUp(object sender, MouseEventArgs e)
        {
            mainmove = false;
            escf_DragLine_RightDown.Invalidate();
            escf_DragLine_RightDown.Refresh();
            this.Refresh();
        }


        //高度调节
        private void dragLine_Bottom_MouseDown(object sender, MouseEventArgs e)
        {
            bottommove = true;
            mouseoldposition = e.Location;
        }

        private void dragLine_Bottom_MouseMove(object sender, MouseEventArgs e)
        {
            if ((bottommove = e.Button == MouseButtons.Left) == true)
            {
                // Only the height follows the mouse. The width is passed through unchanged.
                Size = new Size(this.Width, this.Height + e.Y - mouseoldposition.Y);
            }
        }

        private void dragLine_Bottom_MouseUp(object sender, MouseEventArgs e)
        {
            bottommove = false;
            escf_DragLine_Bottom.Invalidate();
            escf_DragLine_Bottom.Refresh();
            this.Refresh();
        }
        #endregion

        #region 变量
        /// <summary>
        /// Raised from ReadEcInfo_UpDataSlaveStatus each time the read worker reports a change in
        /// slave status. Subscribers must not assume it arrives on the UI thread; see the fallback
        /// in TheEcMasterReadEcInfoWorker_UpDataSlaveStatus.
        /// </summary>
        public event EventHandler<EventArgs> EcatSlaveStatusChanged;//EtherCAT从站状态变化事件
        private void EcatSlaveStatusChanged_RaiseEvent()//引发EtherCAT从站状态变化事件
        {
            // The null check skips raising the event when no handler is attached.
            if (this.EcatSlaveStatusChanged != null)
                this.EcatSlaveStatusChanged(this, new EventArgs());
        }
       

        /// <summary>
        /// Set by InitializeEcMasterReadEtherCATInfoWorker each time a read is started; it holds
        /// whatever instance WorkManager returned for the ReadEtherCATInfo type.
        /// </summary>
        private EcMasterReadEtherCATInfoWorker theEcMasterReadEcInfoWorker;//读取EtherCAT控制器创建的基本信息的通讯
        /// <summary>
        /// Holds the pair of parameter grids for every open slave tab under the keys slave Name +
        /// "Left" and Name + "Right". AddTabPage fills it, LoadData and the scroll and selection
        /// handlers look grids up in it, and ControlRemoved disposes and removes them when their
        /// tab closes.
        /// </summary>
        private Dictionary<string, UIDataGridView> theDataGirdDic = new Dictionary<string, UIDataGridView>();//保存主从站视图中的从站驱动器数据的dataGrid的字典表
        /// <summary>
        /// Maps the 1-based slave index to the drive read from the network. ReadTaskEnd stores null
        /// when a read did not finish, and skips the entry when the drive was not identified.
        /// AddTabPage treats a missing key as "no device" and a null value as "read failed".
        /// </summary>
        private Dictionary<int, EcatSlaveDrive> theReadEcSlaveDriveDic = new Dictionary<int, EcatSlaveDrive>();//读取出来EtherCAT从站驱动器的字典表
        #endregion

        #region  控制窗体事件
        public EcatSlaveCompareForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Text is loaded before the grids are filled so the headers show the localized column
        /// names. The project rows then appear as soon as the form opens, before any network read.
        /// </summary>
        private void EcatSlaveCompareForm_Load(object sender, EventArgs e)
        {
            LoadLanguage();
            Init_Dgv();
        }

        /// <summary>
        /// Repaints at once after every size change. This matters because the erase-background
        /// message is swallowed in WndProc.
        /// </summary>
        private void EcatSlaveCompareForm_Resize(object sender, EventArgs e)
        {
            this.Refresh();
            Invalidate();
        }
        private void LoadLanguage()
        {
            // The window caption is fixed; the visible title comes from escf_Label_Title, because
            // the designer docks a custom title panel at the top of the form.
            this.Text = "Ebox";
            this.escf_Label_Title.Text = LanguageManager.GetUIText("ESCF_Label_Title");
            this.escf_Label_Device.Text = LanguageManager.GetUIText("ESCF_Label_Device");
            this.escf_Label_Slave.Text = LanguageManager.GetUIText("ESCF_Label_Slave");
            this.escf_Button_Read.Text = LanguageManager.GetUIText("ESCF_Button_CompareData");
            this.escf_TabPage_Main.Text = LanguageManager.GetUIText("ESCF_TabPage_Main");
            this.escf_Cl_RealAddr.HeaderText = LanguageManager.GetUIText("ESCF_Column_RealAddr");
            this.escf_Cl_SlaveNameRight.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveNameRight");
            this.escf_Cl_RealModel.HeaderText = LanguageManager.GetUIText("ESCF_Column_RealModel");
            this.escf_Cl_RealCurrent.HeaderText = LanguageManager.GetUIText("ESCF_Column_RealCurrent");
            this.escf_Cl_RealVoltage.HeaderText = LanguageManager.GetUIText("ESCF_Column_RealVoltage");
            this.escf_Cl_SlaveAddr.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveAddr");
            this.escf_Cl_SlaveNameLeft.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveNameLeft");
            this.escf_Cl_SlaveModel.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveModel");
            this.escf_Cl_SlaveCurrent.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveCurrent");
            this.escf_Cl_SlaveVoltage.HeaderText = LanguageManager.GetUIText("ESCF_Column_SlaveVoltage");
        }

        private void escf_Button_Close_Click(object sender, EventArgs e)
        {
            // Goes through CloseForm rather than Close so a running ReadEtherCATInfo worker is
            // stopped or disconnected first.
            CloseForm();
        }
        private void escf_Button_Read_Click(object sender, EventArgs e)
        {
            // Every click starts a fresh read. ReadEtherCATInfo_Start rebuilds both overview grids
            // before the worker runs.
            ReadEtherCATInfo_Start();
        }
        
        /// <summary>
        /// 初始化主从站视图
        /// </summary>
        public void Init_Dgv()
        {
            // Centres each header label in its panel at a fixed top offset of 9. With a 595-wide
            // panel and a 169-wide label, X = (595 - 169) / 2 = 213.
            this.escf_Label_Slave.Location = new Point((this.escf_Panel_LabelLeft.Width - this.escf_Label_Slave.Width) / 2, 9);
            this.escf_Label_Device.Location = new Point((this.escf_Panel_LabelRight.Width - this.escf_Label_Device.Width) / 2, 9);

            //获取工程信息
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            // Any missing link in the chain project, network, master leaves both grids exactly as
            // they were, without clearing them.
            if (null == theEcatNetworkProject)
                return;
            //获取EtherCAT网络
            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (null == theEcatNetwork)
                return;

            //获取EtherCAT主站
            IXRANEX.EservoX.Data.EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (null == theEcatMaster)
                return;

            //清空界面数据
            this.escf_Dgv_DirveInfoLeft.Rows.Clear();
            this.escf_Dgv_DirveInfoRight.Rows.Clear();

            // Builds one row per project slave in both grids, so a row index refers to the same
            // slave on the left and on the right. Slaves that are not drives, or that have no
            // drive or ID data, are skipped and get no row on either side.
            for (int index = 0; index < theEcatMaster.GetSlaveCount(); ++index)
            {
                //获取从站
                EcatSlave theEcatSlave = theEcatMaster.GetEcatSlaveByListIndex(index);
                if (null == theEcatSlave)
                    continue;

                //将从站转换为EtherCAT从站驱动器
                EcatSlaveDrive theEcatSlaveDrive = theEcatSlave as EcatSlaveDrive;
                if (null == theEcatSlaveDrive)
                    continue;

                //获取从站驱动器
                SlaveDrive theSlaveDrive = theEcatSlaveDrive.GetDrive();
                if (null == theSlaveDrive)
                    continue;

                DriveIdData theDriveIdData = theSlaveDrive.GetDriveIdData();
                if (null == theDriveIdData)
                    continue;

                //获取驱动器信息
                IXRANEX.ProductInfo.Drive.DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();

                string visibleModel;
                // A drive with no DriveInfo still gets a row, showing the localized model-error
                // text instead of a model name.
                if (null == theDriveInfo)
                    visibleModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
                else
                    visibleModel = theDriveInfo.VisibleModel;
                // The grid dictionary is emptied here; the grids it referred to are not disposed
                // at this point.
                theDataGirdDic.Clear();
                //清空对应名称的Tap，默认是独有的Tap，不重复
                if (this.escf_TabControl_Main.TabPages.ContainsKey(theEcatSlave.Name))
                {
                    this.escf_TabControl_Main.TabPages[theEcatSlave.Name].Dispose();
                    this.escf_TabControl_Main.TabPages.RemoveByKey(theEcatSlave.Name);
                }

                DataGridViewRow driveInfoData = new DataGridViewRow();
                // The project slave goes into the left row's Tag. AddTabPage and LoadData read it
                // back later by row index.
                driveInfoData.Tag = theEcatSlave;
                DataGridViewTextBoxCell escf_Cl_AddrData = new DataGridViewTextBoxCell();
                // The address is shown in hexadecimal with an "h" suffix; an address of 4097
                // becomes "1001h".
                escf_Cl_AddrData.Value = Convert.ToString(theEcatSlave.SlaveAddr, 16) + "h";
                DataGridViewTextBoxCell escf_Cl_NameData = new DataGridViewTextBoxCell();
                escf_Cl_NameData.Value = theEcatSlave.Text;
                DataGridViewTextBoxCell escf_Cl_ModelData = new DataGridViewTextBoxCell();
                escf_Cl_ModelData.Value = visibleModel;
                DataGridViewTextBoxCell escf_Cl_CurrentData = new DataGridViewTextBoxCell();
                // The current and voltage columns are filled from the unsigned 16-bit values at
                // byte offsets 18 and 20 of the drive ID buffer. CompareEcatAndProjSlaveAllData
                // reads the same offsets when it checks whether the two sides differ.
                escf_Cl_CurrentData.Value = BitConverter.ToUInt16(theDriveIdData.Buffer, 18);
                DataGridViewTextBoxCell escf_Cl_VoltageData = new DataGridViewTextBoxCell();
                escf_Cl_VoltageData.Value = BitConverter.ToUInt16(theDriveIdData.Buffer, 20);

                // The right-hand row starts with only the slave name and "-" in every other cell,
                // and its Tag is left null. ReadTaskEnd later fills the cells and sets the Tag to
                // the drive read from the network.
                DataGridViewRow driveInfo = new DataGridViewRow();
                DataGridViewTextBoxCell escf_Cl_Addr = new DataGridViewTextBoxCell();
                escf_Cl_Addr.Value = "-";
                DataGridViewTextBoxCell escf_Cl_Name = new DataGridViewTextBoxCell();
                escf_Cl_Name.Value = theEcatSlave.Text;
                DataGridViewTextBoxCell escf_Cl_Model = new DataGridViewTextBoxCell();
                escf_Cl_Model.Value = "-";
                DataGridViewTextBoxCell escf_Cl_Current = new DataGridViewTextBoxCell();
                escf_Cl_Current.Value = "-";
                DataGridViewTextBoxCell escf_Cl_Voltage = new DataGridViewTextBoxCell();
                escf_Cl_Voltage.Value = "-";
                driveInfoData.Cells.AddRange(new DataGridViewCell[] {
                                 escf_Cl_AddrData,
                                 escf_Cl_NameData,
                                 escf_Cl_ModelData,
                                 escf_Cl_CurrentData,
                                 escf_Cl_VoltageData});
                this.escf_Dgv_DirveInfoLeft.Rows.Add(driveInfoData);
                driveInfo.Cells.AddRange(new DataGridViewCell[] {
                                 escf_Cl_Addr,
                                 escf_Cl_Name,
                                 escf_Cl_Model,
                                 escf_Cl_Current,
                                 escf_Cl_Voltage});
                this.escf_Dgv_DirveInfoRight.Rows.Add(driveInfo);
            }

            // Clears the default first-row selection so no row looks selected before the user
            // clicks.
            this.escf_Dgv_DirveInfoLeft.ClearSelection();
            this.escf_Dgv_DirveInfoRight.ClearSelection();
        }

        /// <summary>
        /// Ecat从机控件循环内容双击事件
        /// </summary>
        private void escf_Dgv_DirveInfo_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The tab is built first and LoadData runs afterwards, because LoadData looks up the
            // two grids that AddTabPage registers. If AddTabPage stops early, LoadData finds no
            // grids and returns without doing anything.
            AddTabPage(sender);
            LoadData(e.RowIndex);
        }

        /// <summary>
        /// 添加驱动器视图
        /// </summary>
        private void AddTabPage(object sender)
        {
            // The sender may be either overview grid. The checks below differ by side, but both
            // sides end with theEcatSlave set to the project slave taken from the left row.
            UIDataGridView dgv = sender as UIDataGridView;
            if (null == dgv)
                return;

            //获取EtherCAT从站数据
            EcatSlave theEcatSlave = dgv.CurrentRow.Tag as EcatSlave;
            // The side is decided by comparing the grid's Name with the designer name of the left
            // grid, so renaming that control changes which branch runs.
            if (dgv.Name == "escf_Dgv_DirveInfoLeft")//左
            {
                if (null == theEcatSlave)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ProjNoSlave"), 1500, false, true);
                    return;
                }
                if (theEcatSlave.IsIdentified == false)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ProjSlaveNotIdentify"), 1500, false, true);
                    return;
                }

                //检查右
                EcatSlave rightecatSlave = escf_Dgv_DirveInfoRight.Rows[dgv.CurrentRow.Index].Tag as EcatSlave;
                if (null == rightecatSlave)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_EtherCATNoDevice"), 1500, false, true);
                    return;
                }

                if (rightecatSlave.IsIdentified == false)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_EcatSlaveNotIdentify"), 1500, false, true);
                    return;
                }
            }
            else //右
            {
                //EtherCAT网络中没有设备
                if (null == theEcatSlave)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_EtherCATNoDevice"), 1500, false, true);
                    return;
                }

                //EtherCAT设备未识别
                if (theEcatSlave.IsIdentified == false)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_EcatSlaveNotIdentify"), 1500, false, true);
                    return;
                }
                //获取左侧该从站数据
                if (escf_Dgv_DirveInfoLeft.Rows[dgv.CurrentRow.Index].Tag == null)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ProjNoSlave"), 1500, false, true);
                    return;
                }
                theEcatSlave = escf_Dgv_DirveInfoLeft.Rows[dgv.CurrentRow.Index].Tag as EcatSlave;

                //工程中没有该从站设备
                if (null == theEcatSlave)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ProjNoSlave"), 1500, false, true);
                    return;
                }

                //工程中的从站设备未识别
                if (theEcatSlave.IsIdentified == false)
                {
                    MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ProjSlaveNotIdentify"), 1500, false, true);
                    return;
                }
            }
            // theReadEcSlaveDriveDic is keyed by the 1-based slave index. A missing key means no
            // device was read for this slave; a null value means the read ran but did not finish.
            if (!theReadEcSlaveDriveDic.ContainsKey(theEcatSlave.Index))
            {
                MessageTip.ShowError(this, LanguageManager.GetUIText("escf_EtherCATNoDevice"), 1500, false, true);
                return;
            }
            if (theReadEcSlaveDriveDic[theEcatSlave.Index] == null)
            {
                MessageTip.ShowError(this, LanguageManager.GetUIText("escf_ReadEtherCATFail"), 1500, false, true);
                return;
            }
            // Only one tab per slave is allowed. If one is already open, no new tab is built, but
            // the double-click handler still calls LoadData, which reloads the existing grids and
            // switches to that tab.
            foreach (TabPage existTabPage in escf_TabControl_Main.Controls)
            {
                if (existTabPage.Name == theEcatSlave.Name)
                    return;
            }

            //数据表格
            UIDataGridView escf_Dgv_left = CreateGrid();
            // Any grid still registered under the same key is disposed before the new one is
            // registered, so Dictionary.Add cannot throw on a duplicate key.
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Left"))
            {
                theDataGirdDic[theEcatSlave.Name + "Left"].Dispose();
                theDataGirdDic.Remove(theEcatSlave.Name + "Left");
            }
            theDataGirdDic.Add(theEcatSlave.Name + "Left", escf_Dgv_left);
            UIDataGridView escf_Dgv_right = CreateGrid();
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Right"))
            {
                theDataGirdDic[theEcatSlave.Name + "Right"].Dispose();
                theDataGirdDic.Remove(theEcatSlave.Name + "Right");
            }
            theDataGirdDic.Add(theEcatSlave.Name + "Right", escf_Dgv_right);

            Panel escf_Panel_LabelSlaveLeft = new Panel();
            Panel escf_Panel_LabelSlaveRight = new Panel();
            //左侧Panel
            Panel escf_Panel_Left = new Panel();
            Label escf_Label_Left = new Label();
            Label escf_Label_Right = new Label();
            //中间Panel
            Panel escf_Panel_Mid = new Panel();//中间色条
            //右侧Panel
            Panel escf_Panel_Right = new Panel();

            Panel escf_Panel_SlaveNameMain = new Panel();
            TabPage slaveTabPage = new TabPage();

            // 
            // escf_Panel_LabelSlaveLeft
            // 
            escf_Panel_LabelSlaveLeft.BackColor = Color.White;
            escf_Panel_LabelSlaveLeft.Dock = DockStyle.Top;
            escf_Panel_LabelSlaveLeft.Location = new Point(0, 0);
            escf_Panel_LabelSlaveLeft.Name = "escf_Panel_LabelSlaveLeft";
            // Each side gets half the form width minus 5, which leaves room for the 10-wide middle
            // strip. At a width of 1200 that is 595 + 10, and the right panel fills the remaining
            // space.
            escf_Panel_LabelSlaveLeft.Size = new Size(this.Width / 2 - 5, 36);
            escf_Panel_LabelSlaveLeft.TabIndex = 0;
            // 
            // escf_Panel_LabelSlaveRight
            // 
            escf_Panel_LabelSlaveRight.BackColor = Color.White;
            escf_Panel_LabelSlaveRight.Dock = DockStyle.Top;
            escf_Panel_LabelSlaveRight.Location = new Point(0, 0);
            escf_Panel_LabelSlaveRight.Name = "escf_Panel_LabelSlaveRight";
            escf_Panel_LabelSlaveRight.Size = new Size(this.Width / 2 - 5, 36);
            escf_Panel_LabelSlaveRight.TabIndex = 0;

            // 
            // escf_Panel_Left
            // 
            escf_Panel_Left.BackColor = Color.Transparent;
            escf_Panel_Left.Dock = DockStyle.Left;
            escf_Panel_Left.Location = new Point(0, 0);
            escf_Panel_Left.Name = "escf_Panel_Left";
            escf_Panel_Left.Size = new Size(this.Width / 2 - 5, this.escf_TabPage_Main.Height);
            escf_Panel_Left.TabIndex = 0;

            // 
            // escf_Label_Left
            // 
            escf_Label_Left.Anchor = AnchorStyles.Right;
            escf_Label_Left.AutoSize = true;
            escf_Label_Left.Text = LanguageManager.GetUIText("escf_Label_Left");
            escf_Label_Left.Name = "escf_Label_Right";
            // This first centring runs before the font is set and before the panel is laid out.
            // The position is computed again after ResumeLayout, when the final widths are known.
            escf_Label_Left.Location = new Point((escf_Panel_LabelSlaveLeft.Width - escf_Label_Left.Width) / 2, 9);
            escf_Label_Left.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            // 
            // escf_Label_Right
            // 
            escf_Label_Right.AutoSize = true;
            escf_Label_Right.Anchor = AnchorStyles.Right;
            escf_Label_Right.Text = LanguageManager.GetUIText("escf_Label_Right");
            escf_Label_Right.Name = "escf_Label_Right";
            escf_Label_Right.Location = new Point((escf_Panel_LabelSlaveRight.Width - escf_Label_Right.Width) / 2, 9);
            escf_Label_Right.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);

            // 
            // escf_Panel_Mid
            // 
            escf_Panel_Mid.BackColor = Color.WhiteSmoke;
            escf_Panel_Mid.Dock = DockStyle.Left;
            // The panels dock left in reverse order of adding: the last one added
            // (escf_Panel_Left) sits at the far left, then the middle strip, while
            // escf_Panel_Right fills the rest. These explicit locations are only starting values
            // before docking applies.
            escf_Panel_Mid.Location = new Point(this.Width / 2, 0);
            escf_Panel_Mid.Name = "escf_Panel_Mid";
            escf_Panel_Mid.Size = new Size(10, this.escf_TabPage_Main.Height);
            escf_Panel_Mid.TabIndex = 1;

            // 
            // escf_Panel_Right
            // 
            escf_Panel_Right.BackColor = Color.Transparent;
            escf_Panel_Right.Dock = DockStyle.Fill;
            escf_Panel_Right.Location = new Point((this.Width / 2 - 5) + (escf_Panel_Mid.Width), 0);
            escf_Panel_Right.Name = "escf_Panel_Right";
            escf_Panel_Right.Size = new Size(this.Width / 2 - 5, this.escf_TabPage_Main.Height);
            escf_Panel_Right.TabIndex = 2;

            // 
            // escf_Panel_SlaveNameMain
            // 
            escf_Panel_SlaveNameMain.BackColor = Color.Transparent;
            escf_Panel_SlaveNameMain.Dock = DockStyle.Fill;
            escf_Panel_SlaveNameMain.Font = new System.Drawing.Font("微软雅黑", 9F);
            escf_Panel_SlaveNameMain.Location = new Point(0, 0);
            escf_Panel_SlaveNameMain.Name = "escf_Panel_SlaveNameMain";
            escf_Panel_SlaveNameMain.Size = new Size(this.Width, 530);
            escf_Panel_SlaveNameMain.TabIndex = 0;

            // 
            // slaveTabPage
            // 
            slaveTabPage.BackColor = Color.FromArgb(248, 252, 254);
            // The tab's Tag holds the project slave. The ControlRemoved handler and the per-tab
            // scroll and selection handlers find the grid pair through its Name.
            slaveTabPage.Tag = theEcatSlave;
            slaveTabPage.Dock = DockStyle.Fill;
            slaveTabPage.Location = new Point(0, 35);
            slaveTabPage.Size = new Size(this.Width, this.escf_TabPage_Main.Height);
            slaveTabPage.TabIndex = 1;
            // The tab is named after the slave, and Init_Dgv, AddTabPage and LoadData's SelectTab
            // all look tabs up by that name.
            slaveTabPage.Name = theEcatSlave.Name;
            slaveTabPage.Text = theEcatSlave.Text;
            // The tab needs its own resize handler, because the left panel is docked with a fixed
            // width that has to be reset to half the page.
            slaveTabPage.Resize += new EventHandler(this.SlaveTabPage_Resize);


            // Layout is suspended on every new container and on the form while the nested controls
            // are added, so docking is worked out once, at the ResumeLayout calls below, instead
            // of after each Add.
            escf_Panel_LabelSlaveLeft.SuspendLayout();
            escf_Panel_LabelSlaveRight.SuspendLayout();
            escf_Panel_Right.SuspendLayout();
            escf_Panel_Left.SuspendLayout();
            escf_Panel_SlaveNameMain.SuspendLayout();
            slaveTabPage.SuspendLayout();
            this.escf_TabControl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // escf_Panel_LabelSlaveLeft
            // 
            escf_Panel_LabelSlaveLeft.Controls.Add(escf_Label_Left);
            // 
            // escf_Panel_LabelSlaveRight
            // 
            escf_Panel_LabelSlaveRight.Controls.Add(escf_Label_Right);

            // 
            // escf_Panel_Left
            // 
            escf_Panel_Left.Controls.Add(escf_Dgv_left);
            // 
            // escf_Panel_Right
            // 
            escf_Panel_Right.Controls.Add(escf_Dgv_right);

            // 
            // escf_Panel_Left
            // 
            escf_Panel_Left.Controls.Add(escf_Panel_LabelSlaveLeft);
            // 
            // escf_Panel_Right
            // 
            escf_Panel_Right.Controls.Add(escf_Panel_LabelSlaveRight);
            // 
            // escf_Panel_SlaveNameMain
            // 
            escf_Panel_SlaveNameMain.Controls.Add(escf_Panel_Right);
            // The order of these three Adds decides the docking order. Changing it moves the
            // middle strip or lets the right panel cover the others.
            escf_Panel_SlaveNameMain.Controls.Add(escf_Panel_Mid);
            escf_Panel_SlaveNameMain.Controls.Add(escf_Panel_Left);

            // 
            // slaveTabPage
            // 
            slaveTabPage.Controls.Add(escf_Panel_SlaveNameMain);

            // 
            // escf_TabControl_Main
            // 
            this.escf_TabControl_Main.Controls.Add(slaveTabPage);

            escf_Panel_LabelSlaveLeft.ResumeLayout(false);
            escf_Panel_LabelSlaveRight.ResumeLayout(false);
            escf_Panel_Right.ResumeLayout(false);
            escf_Panel_Left.ResumeLayout(false);
            escf_Panel_SlaveNameMain.ResumeLayout(false);
            slaveTabPage.ResumeLayout(false);
            this.escf_TabControl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

            // Centring again here uses the label widths after the bold font has been applied and
            // the panels after layout has settled.
            escf_Label_Left.Location = new Point((escf_Panel_LabelSlaveLeft.Width - escf_Label_Left.Width) / 2, 9);
            escf_Label_Right.Location = new Point((escf_Panel_LabelSlaveRight.Width - escf_Label_Right.Width) / 2, 9);
        }

        /// <summary>
        /// escf_Dgv
        /// </summary>
        /// <returns>返回表格</returns>
        private UIDataGridView CreateGrid()
        {
            // Builds one parameter grid with three columns: Pn number, name and current value.
            // Both sides of a slave tab come from this method, so they share column indices 0 to
            // 2, which LoadEcatSlaveData writes by position.
            UIDataGridView escf_Dgv_left = new UIDataGridView();
            DataGridViewCellStyle escf_Dgv_AlternateRowsDef = new DataGridViewCellStyle();
            DataGridViewCellStyle escf_Dgv_columnHeadersDef = new DataGridViewCellStyle();
            DataGridViewCellStyle escf_Dgv_DefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle escf_Dgv_RowHeaderDef = new DataGridViewCellStyle();
            DataGridViewCellStyle escf_Dgv_RowsDef = new DataGridViewCellStyle();
            DataGridViewTextBoxColumn escf_Cl_Pn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn escf_Cl_Name = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn escf_Cl_NowValue = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(escf_Dgv_left)).BeginInit();

            // 
            // escf_Dgv_left
            // 
            escf_Dgv_left.AllowUserToAddRows = false;
            escf_Dgv_left.AllowUserToDeleteRows = false;
            escf_Dgv_left.AllowUserToResizeColumns = false;
            escf_Dgv_left.AllowUserToResizeRows = false;
            escf_Dgv_AlternateRowsDef.BackColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_left.AlternatingRowsDefaultCellStyle = escf_Dgv_AlternateRowsDef;
            escf_Dgv_left.BackgroundColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_left.BorderStyle = BorderStyle.None;
            escf_Dgv_left.CellBorderStyle = DataGridViewCellBorderStyle.RaisedHorizontal;
            escf_Dgv_left.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            escf_Dgv_columnHeadersDef.Alignment = DataGridViewContentAlignment.MiddleCenter;
            escf_Dgv_columnHeadersDef.BackColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_columnHeadersDef.Font = new System.Drawing.Font("微软雅黑", 9.75F, FontStyle.Bold);
            escf_Dgv_columnHeadersDef.ForeColor = Color.FromArgb(60, 60, 60);
            escf_Dgv_columnHeadersDef.SelectionBackColor = Color.Transparent;
            escf_Dgv_columnHeadersDef.SelectionForeColor = Color.Transparent;
            escf_Dgv_columnHeadersDef.WrapMode = DataGridViewTriState.True;
            escf_Dgv_left.ColumnHeadersDefaultCellStyle = escf_Dgv_columnHeadersDef;
            escf_Dgv_left.ColumnHeadersHeight = 32;
            escf_Dgv_left.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            escf_Dgv_DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            escf_Dgv_DefaultCellStyle.BackColor = Color.Transparent;
            escf_Dgv_DefaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            escf_Dgv_DefaultCellStyle.ForeColor = Color.FromArgb(48, 48, 48);
            escf_Dgv_DefaultCellStyle.SelectionBackColor = SystemColors.GradientInactiveCaption;
            escf_Dgv_DefaultCellStyle.SelectionForeColor = Color.FromArgb(48, 48, 48);
            escf_Dgv_DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            escf_Dgv_left.DefaultCellStyle = escf_Dgv_DefaultCellStyle;
            escf_Dgv_left.Dock = DockStyle.Fill;
            escf_Dgv_left.EnableHeadersVisualStyles = false;
            escf_Dgv_left.Font = new System.Drawing.Font("微软雅黑", 12F);
            escf_Dgv_left.GridColor = Color.White;
            escf_Dgv_left.Location = new Point(0, 0);
            escf_Dgv_left.MultiSelect = false;
            escf_Dgv_left.Name = "escf_Dgv_left";
            escf_Dgv_left.ReadOnly = true;
            escf_Dgv_left.RectColor = Color.Transparent;
            escf_Dgv_left.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            escf_Dgv_RowHeaderDef.Alignment = DataGridViewContentAlignment.MiddleLeft;
            escf_Dgv_RowHeaderDef.BackColor = Color.FromArgb(235, 243, 255);
            escf_Dgv_RowHeaderDef.Font = new System.Drawing.Font("微软雅黑", 12F);
            escf_Dgv_RowHeaderDef.ForeColor = Color.FromArgb(48, 48, 48);
            escf_Dgv_RowHeaderDef.SelectionBackColor = Color.FromArgb(80, 160, 255);
            escf_Dgv_RowHeaderDef.SelectionForeColor = Color.White;
            escf_Dgv_RowHeaderDef.WrapMode = DataGridViewTriState.True;
            escf_Dgv_left.RowHeadersDefaultCellStyle = escf_Dgv_RowHeaderDef;
            escf_Dgv_left.RowHeadersVisible = false;
            escf_Dgv_RowsDef.BackColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_left.RowsDefaultCellStyle = escf_Dgv_RowsDef;
            escf_Dgv_left.RowTemplate.Height = 29;
            escf_Dgv_left.SelectedIndex = -1;
            escf_Dgv_left.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            escf_Dgv_left.ShowRect = false;
            escf_Dgv_left.Size = new Size(553, 530);
            escf_Dgv_left.StripeEvenColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_left.StripeOddColor = Color.FromArgb(248, 252, 254);
            escf_Dgv_left.TabIndex = 1;
            ((System.ComponentModel.ISupportInitialize)(escf_Dgv_left)).EndInit();
            // The columns are added after EndInit and set up afterwards; they are objects held by
            // reference, so the settings below still reach the grid.
            escf_Dgv_left.Columns.AddRange(new DataGridViewColumn[] {
                                                                      escf_Cl_Pn,
                                                                      escf_Cl_Name,
                                                                      escf_Cl_NowValue});

            // 
            // escf_Cl_Pn
            // 
            escf_Cl_Pn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            escf_Cl_Pn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            escf_Cl_Pn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            escf_Cl_Pn.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClPn");
            // Both grids of a pair use the same column names ending in "Left". The code that uses
            // them addresses cells by index, not by these names.
            escf_Cl_Pn.Name = "escf_Cl_PnLeft";
            escf_Cl_Pn.ReadOnly = true;
            escf_Cl_Pn.SortMode = DataGridViewColumnSortMode.NotSortable;
            escf_Cl_Pn.Width = 120;

            // 
            // escf_Cl_Name
            // 
            escf_Cl_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            escf_Cl_Name.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            escf_Cl_Name.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            escf_Cl_Name.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClName");
            escf_Cl_Name.Name = "escf_Cl_NameLeft";
            escf_Cl_Name.ReadOnly = true;
            escf_Cl_Name.SortMode = DataGridViewColumnSortMode.NotSortable;

            // 
            // escf_Cl_NowValue
            // 
            escf_Cl_NowValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            escf_Cl_NowValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            escf_Cl_NowValue.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            escf_Cl_NowValue.HeaderText = LanguageManager.GetUIText("esf_DgvParameters_ClNowValue");
            escf_Cl_NowValue.Name = "escf_Cl_NowValueLeft";
            escf_Cl_NowValue.ReadOnly = true;
            escf_Cl_NowValue.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Both grids of a pair share the same handlers. Each handler finds the partner grid
            // through the selected tab, so the scroll and selection sync only applies to the tab
            // currently on screen.
            escf_Dgv_left.Scroll += new ScrollEventHandler(escf_Dgv_Scroll);
            escf_Dgv_left.SelectIndexChange += escf_Dgv_SelectIndexChange;
            escf_Dgv_left.ClearSelection();
            // DoubleBuffered is a protected property, so it is set through reflection to cut
            // flicker while rows are inserted and recoloured.
            escf_Dgv_left.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(escf_Dgv_left, true, null);
            return escf_Dgv_left;
        }

        /// <summary>
        /// 重绘控件大小
        /// </summary>
        private void SlaveTabPage_Resize(object sender, EventArgs e)
        {
            TabPage slaveTabPage = sender as TabPage;
            if (slaveTabPage == null)
            {
                return;
            }
            try
            {
                // Controls.Find searches the whole tab recursively by control name, so it depends
                // on the names AddTabPage gives its panels. Any failure inside is swallowed so
                // that a resize never throws.
                if (slaveTabPage.Controls.Find("escf_Panel_Left", true).Count() != 0)
                {
                    var obj = slaveTabPage.Controls.Find("escf_Panel_Left", true).First();
                    if (obj != null)
                        (obj as Panel).Size = new Size(slaveTabPage.Width / 2-5, slaveTabPage.Height);
                }
            }
            catch
            {

            }
            try
            {
                if (slaveTabPage.Controls.Find("escf_Panel_LabelSlaveLeft", true).Count() != 0)
                {
                    var obj = slaveTabPage.Controls.Find("escf_Panel_LabelSlaveLeft", true).First();
                    if (obj != null)
                    {
                        Panel escf_Label_LeftPanel = obj as Panel;
                        // Every control in these panels is a label, so the foreach cast holds.
                        // Each label is re-centred the same way as in Init_Dgv.
                        foreach (Label label in escf_Label_LeftPanel.Controls)
                        {
                            label.Location = new Point((escf_Label_LeftPanel.Width - label.Width) / 2, 9);
                        }
                    }
                }
            }
            catch
            {

            }
            
            try
            {
                if (slaveTabPage.Controls.Find("escf_Panel_LabelSlaveRight", true).Count() != 0)
                {
                    var obj = slaveTabPage.Controls.Find("escf_Panel_LabelSlaveRight", true).First();
                    if (obj != null)
                    {
                        Panel escf_Label_RightPanel = obj as Panel;
                        foreach (Label label in escf_Label_RightPanel.Controls)
                        {
                            label.Location = new Point((escf_Label_RightPanel.Width - label.Width) / 2, 9);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        private void LoadData(int index)
        {
            //获取工程信息
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (null == theEcatNetworkProject)
                return;
            //获取EtherCAT网络
            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (null == theEcatNetwork)
                return;

            //获取EtherCAT主站
            IXRANEX.EservoX.Data.EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (null == theEcatMaster)
                return;

            // The project slave is taken from the Tag of the left row at this index.
            EcatSlave theEcatSlave = null;
            // The index comes straight from the double-click event and can be -1 for a header
            // click, so it is range-checked before the row's Tag is read.
            if (index >= 0 && index < escf_Dgv_DirveInfoLeft.Rows.Count)
                theEcatSlave = escf_Dgv_DirveInfoLeft.Rows[index].Tag as EcatSlave;
            if (null == theEcatSlave)
                return;

            UIDataGridView leftPnData = null;
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Left"))
            {
                leftPnData = theDataGirdDic[theEcatSlave.Name + "Left"];
            }
            if (null == leftPnData)
                return;
            UIDataGridView rightPnData = null;
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Right"))
            {
                rightPnData = theDataGirdDic[theEcatSlave.Name + "Right"];
            }
            if (null == rightPnData)
                return;
            // 加载Pn参数
            LoadEcatSlaveData(leftPnData, theEcatSlave);
            EcatSlaveDrive theEcatSlaveDriveFalut = null;
            // The read dictionary is keyed by the 1-based slave index.
            if (theReadEcSlaveDriveDic.ContainsKey(theEcatSlave.Index))
            {
                theEcatSlaveDriveFalut = theReadEcSlaveDriveDic[theEcatSlave.Index];
            }
            try
            {
                LoadEcatSlaveData(rightPnData, theEcatSlaveDriveFalut);
            }
            catch
            {
            }
            if (null == theEcatSlave)
                return;
            // Without a read drive only the left grid is filled: nothing is compared, the trailing
            // blank row is not removed and the tab is not selected.
            if (null == theEcatSlaveDriveFalut)
                return;
            //标记不同地方
            bool fault = false;
            int num = 0;
            if (rightPnData.Rows.Count > leftPnData.Rows.Count)
            {
                num = rightPnData.Rows.Count;
            }
            else
            {
                num = leftPnData.Rows.Count;
                fault = true;
            }
            // Walks both grids in step and inserts blank rows so equal Pn numbers line up.
            // Example: left Pn 1,2,4 and right 1,3,4 (each with a trailing blank, 4 rows, so num=4
            // and fault=true). At i=1 (2 < 3) a blank is inserted in the right grid. At i=2 (4 >
            // 3) a blank is inserted in the left grid and num becomes 5. i=3 matches, and i=4 has
            // two blanks and is skipped. Unmatched rows and their blank partners are coloured
            // cyan.
            for (int i = 0; i < num; i++)
            {
                DataGridViewRow leftRow = null;
                DriveParamData leftDrivgeParam = null;
                try
                {
                    // Reading past the end of a shorter grid throws. The catch leaves the row and
                    // its parameter null, and such a row is then treated as missing.
                    leftRow = leftPnData.Rows[i];
                    leftDrivgeParam = leftRow.Tag as DriveParamData;
                }
                catch
                { }
                DataGridViewRow rightRow = null;
                DriveParamData rightDrivgeParam = null;
                try
                {
                    rightRow = rightPnData.Rows[i];
                    rightDrivgeParam = rightRow.Tag as DriveParamData;
                }
                catch
                { }
                if (leftDrivgeParam == null && rightDrivgeParam == null)
                {
                    continue;
                }
                try
                {
                    // When only one side has a parameter, a row is appended to the other grid and
                    // row i is coloured cyan on both sides. The appended row keeps the other grid
                    // long enough for the indices used later in the loop.
                    if ((leftDrivgeParam == null || rightDrivgeParam == null))
                    {
                        if (leftDrivgeParam == null && rightDrivgeParam != null)
                        {
                            leftPnData.Rows.Add();

                        }
                        if (rightDrivgeParam == null && leftDrivgeParam != null)
                        {
                            rightPnData.Rows.Add();
                        }
                        leftPnData.Rows[i].DefaultCellStyle.BackColor = Color.Cyan;
                        leftPnData.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        rightPnData.Rows[i].DefaultCellStyle.BackColor = Color.Cyan;
                        rightPnData.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        continue;
                    }
                }
                catch
                {
                    continue;
                }
                if (leftDrivgeParam.Pn == rightDrivgeParam.Pn)
                {
                    // Values are compared as decimal strings, so identical bytes read with
                    // different data types can still count as different.
                    if (ParamValueDecimalString(leftDrivgeParam.NowBuffer, leftDrivgeParam.DataType) != ParamValueDecimalString(rightDrivgeParam.NowBuffer, rightDrivgeParam.DataType))
                    {
                        leftRow.DefaultCellStyle.BackColor = Color.Cyan;
                        leftRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        rightRow.DefaultCellStyle.BackColor = Color.Cyan;
                        rightRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                    }
                }
                else
                {
                    // The grid whose current Pn is larger gets a blank row inserted at i. The
                    // smaller Pn then stands alone on its row and is marked as missing on the
                    // other side. num only grows when the insertion lands in the grid it was
                    // counted from.
                    if (Convert.ToInt32(leftDrivgeParam.Pn) > Convert.ToInt32(rightDrivgeParam.Pn))
                    {
                        leftPnData.Rows.Insert(i, new object[] { });
                        leftPnData.Rows[i].DefaultCellStyle.BackColor = Color.Cyan;
                        leftPnData.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        rightRow.DefaultCellStyle.BackColor = Color.Cyan;
                        rightRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        if (fault)
                            num++;
                    }
                    else
                    {
                        rightPnData.Rows.Insert(i, new object[] { });
                        rightPnData.Rows[i].DefaultCellStyle.BackColor = Color.Cyan;
                        rightPnData.Rows[i].DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        leftRow.DefaultCellStyle.BackColor = Color.Cyan;
                        leftRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                        if (!fault)
                            num++;
                    }
                }
            }
            // Removes the trailing blank row each grid still ends with after the loop.
            rightPnData.Rows.RemoveAt(rightPnData.Rows.Count - 1);
            leftPnData.Rows.RemoveAt(leftPnData.Rows.Count - 1);
            //刷新
            rightPnData.ClearSelection();
            leftPnData.ClearSelection();
            // Switches to this slave's tab by name, so the comparison is shown at once.
            this.escf_TabControl_Main.SelectTab(theEcatSlave.Name);
        }

        /// <summary>
        /// 读取数据
        /// </summary>
        private void LoadEcatSlaveData(object sender, EcatSlave ecatSlave)
        {
            // 转换为驱动器
            EcatSlaveDrive theEcatSlaveDrive = ecatSlave as EcatSlaveDrive;
            // Every check on the way down returns silently, which leaves the grid as it was. The
            // grid is only cleared once all of the drive info, features, parameter editor config
            // and Pn manager exist.
            if (null == theEcatSlaveDrive)
                return;
            SlaveDrive theSlaveDrive = theEcatSlaveDrive.GetDrive();
            if (null == theSlaveDrive)
                return;
            // 获取驱动器信息
            IXRANEX.ProductInfo.Drive.DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();
            if (null == theDriveInfo)
                return;
            DriveData theDrivieData = theSlaveDrive.GetDriveData();
            if (null == theDrivieData)
                return;

            // A custom group is usable only when the drive data supports one and actually returns
            // it. When it is usable, it is used below to name parameters the Pn manager does not
            // know.
            bool isSupportCustomGrp = true;
            UserCustomGroup theUserCustomGroup = null;
            if (theDrivieData.IsSupportCustomGroup)
            {
                theUserCustomGroup = theDrivieData.UserCustomGroup;
                if (null == theUserCustomGroup)
                {
                    isSupportCustomGrp = false;
                }
            }
            else
            {
                isSupportCustomGrp = false;
            }

            // 驱动的特性信息
            DriveFeature theDriveFeature = theDriveInfo.DrvFeature;
            if (null == theDriveFeature)
                return;
            if (false == theDriveFeature.ParamEditorEnabled)
                return;
            if (null == theDriveFeature.ParamEditorCfg)
                return;

            // 驱动器PN信息管理器
            PnInfoManager thePnInfoMgr = theDriveInfo.PnInfoMgr;
            if (null == thePnInfoMgr)
                return;

            UIDataGridView dgv_Pn = sender as UIDataGridView;
            if (null == dgv_Pn)
                return;

            // 清空内部所有数据
            dgv_Pn.Rows.Clear();
            // The grid's Tag holds the slave its rows came from. The Tag of each row holds that
            // row's DriveParamData, which LoadData compares.
            dgv_Pn.Tag = ecatSlave;
            dgv_Pn.ClearSelection();
            // 获取PN名称信息
            PnTextInfo thePnNameInfo = thePnInfoMgr.ThePnNameInfo;
            int pnCount = 0;
            // The parameter order comes from the drive data's Pn list, so both grids of a tab
            // follow the order in which each drive returns its parameters. LoadData's alignment
            // relies on that order.
            ushort[] theParamPn = theDrivieData.GetParamPnItems();
            if (null != theParamPn)
                pnCount = theParamPn.Length;

            string pnName = @"";
            ushort theParamPnAddr = 0;
            // 加载Pn类型的参数
            DriveParamData theDriveParamData = null;
            UserCustomParamter theUsrParam;
            for (int i = 0; i < pnCount; i++)
            {
                theParamPnAddr = theParamPn[i];
                if (thePnInfoMgr.GetPnInfo(theParamPnAddr) != null)
                {
                    pnName = thePnNameInfo.Get(theParamPnAddr);
                }
                else if (isSupportCustomGrp)
                {
                    theUsrParam = theUserCustomGroup.GetParam(theParamPnAddr);
                    if (null != theUsrParam)
                        pnName = theUsrParam.PnName;
                }
                theDriveParamData = theDrivieData.GetParam(theParamPnAddr);

                // Parameters with no DriveParamData get no row.
                if (null != theDriveParamData)
                {
                    dgv_Pn.Rows.Add();
                    dgv_Pn.Rows[dgv_Pn.Rows.Count - 1].Tag = theDriveParamData;
                    // The Pn column shows "Pn" plus the address padded to four digits; address 5
                    // becomes "Pn0005".
                    dgv_Pn[0, dgv_Pn.Rows.Count - 1].Value = "Pn" + theParamPnAddr.ToString().PadLeft(4, '0');
                    dgv_Pn[1, dgv_Pn.Rows.Count - 1].Value = pnName;
                    dgv_Pn[2, dgv_Pn.Rows.Count - 1].Value = ParamValueDecimalString(theDriveParamData.NowBuffer, theDriveParamData.DataType);
                }
            }
            // Appends one blank row. LoadData uses it as the end marker of each grid and removes
            // it after aligning.
            dgv_Pn.Rows.Add();
        }

        /// <summary>
        /// 将参数数据  转换为10进制格式
        /// </summary>
        private string ParamValueDecimalString(byte[] buffer, uint dataType)
        {
            // The data type code picks how many bytes are read and how: 10 as Int16, 11 as UInt16,
            // 20 as Int32, 21 as UInt32, 30 as Single. Any other code yields "", so two values of
            // unknown types always compare equal. The bytes FF FF give "-1" as type 10 and "65535"
            // as type 11.
            if (10u == dataType)
                return BitConverter.ToInt16(buffer, 0).ToString();
            else if (11u == dataType)
                return BitConverter.ToUInt16(buffer, 0).ToString();
            else if (20u == dataType)
                return BitConverter.ToInt32(buffer, 0).ToString();
            else if (21u == dataType)
                return BitConverter.ToUInt32(buffer, 0).ToString();
            else if (30u == dataType)
                return BitConverter.ToSingle(buffer, 0).ToString();
            else
                return "";
        }


        /// <summary>
        /// escf_TabControlMain移除事件
        /// </summary>
        private void escf_TabControl_Main_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The handler works on the removed tab, e.Control. The main page has no Tag, and
            // removing it closes the whole form.
            TabPage tabPage = e.Control as TabPage;
            if (null == tabPage)
                return;
            // Slave tabs always carry their slave in Tag; a tab without one is either the main
            // page or something this handler ignores.
            if (null == tabPage.Tag)
            {
                if (tabPage.Name == "escf_TabPage_Main")
                {
                    CloseForm();
                }
                return;
            }
            // Disposes the grid pair belonging to the closed tab and drops the keys, so
            // theDataGirdDic only lists grids for tabs that are still open and a later AddTabPage
            // starts clean.
            EcatSlave theEcatSlave = tabPage.Tag as EcatSlave;
            if (null == theEcatSlave)
                return;
            //释放内存
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Left"))
            {
                theDataGirdDic[theEcatSlave.Name + "Left"].Dispose();
                theDataGirdDic.Remove(theEcatSlave.Name + "Left");
            }
            if (theDataGirdDic.ContainsKey(theEcatSlave.Name + "Right"))
            {
                theDataGirdDic[theEcatSlave.Name + "Right"].Dispose();
                theDataGirdDic.Remove(theEcatSlave.Name + "Right");
            }
            tabPage.Dispose();
        }
        //关闭窗口符合关闭数据对比窗口
        private void CloseForm()
        {         
            //获取工程信息
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            // If the project, network or master cannot be found, the method returns before Close,
            // and the form stays open.
            if (null == theEcatNetworkProject)
                return;

            //获取EtherCAT网络
            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (null == theEcatNetwork)
                return;

            //获取EtherCAT主站
            IXRANEX.EservoX.Data.EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (null == theEcatMaster)
                return;
            // 如果否后台通讯已经启动, 需要停止后台通讯
            if (null != WorkManager.commWorker
                && WorkManager.theRunningWorktype == EcMasterCommInsType.ReadEtherCATInfo)
            {
                if (theEcatMaster.IsEcMasterConnect)
                {
                    WorkManager.StopImmediately();
                }
                else
                {
                    WorkManager.DisConnectAllCommWorker();
                }
            }

            this.Close();
        }
        private void escf_DgvMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the two overview grids scrolled to the same first row and horizontal offset,
            // which keeps aligned rows side by side. Setting the offset can throw when the other
            // grid cannot show that row, and the exception is swallowed.
            UIDataGridView senderGrid = sender as UIDataGridView;

            if (null == senderGrid)
                return;
            
            if (senderGrid == this.escf_Dgv_DirveInfoRight)
            {
                if (escf_Dgv_DirveInfoLeft.Rows.Count > 0)
                {
                    try
                    {
                        escf_Dgv_DirveInfoLeft.FirstDisplayedScrollingRowIndex = this.escf_Dgv_DirveInfoRight.FirstDisplayedScrollingRowIndex;
                        escf_Dgv_DirveInfoLeft.HorizontalScrollingOffset = this.escf_Dgv_DirveInfoRight.HorizontalScrollingOffset;
                    }
                    catch
                    { }
                }
            }
            else
            {
                if (this.escf_Dgv_DirveInfoRight.Rows.Count > 0)
                {
                    try
                    {
                        this.escf_Dgv_DirveInfoRight.FirstDisplayedScrollingRowIndex = escf_Dgv_DirveInfoLeft.FirstDisplayedScrollingRowIndex;
                        this.escf_Dgv_DirveInfoRight.HorizontalScrollingOffset = escf_Dgv_DirveInfoLeft.HorizontalScrollingOffset;
                    }
                    catch { }
                }
            }
        }

        private void escf_DgvMain_SelectIndexChange(object sender, int index)
        {
            // Mirrors a selection onto the same row index in the other overview grid. CurrentCell
            // is cleared first so the assignment always moves the selection, even when it already
            // points at that cell.
            UIDataGridView dgvGrid = sender as UIDataGridView;
            if (null == dgvGrid)
                return;

            if (dgvGrid == this.escf_Dgv_DirveInfoRight)
            {
                // Rows.Count > index keeps the mirrored index inside the other grid's rows.
                if (escf_Dgv_DirveInfoLeft.Rows.Count > index)
                {
                    escf_Dgv_DirveInfoLeft.CurrentCell = null;
                    escf_Dgv_DirveInfoLeft.CurrentCell = escf_Dgv_DirveInfoLeft.Rows[index].Cells[0];
                }
            }
            else
            {
                if (this.escf_Dgv_DirveInfoRight.Rows.Count > index)
                {
                    this.escf_Dgv_DirveInfoRight.CurrentCell = null;
                    this.escf_Dgv_DirveInfoRight.CurrentCell = this.escf_Dgv_DirveInfoRight.Rows[index].Cells[0];
                }
            }
        }

        private void escf_TabPage_Main_Resize(object sender, EventArgs e)
        {
            TabPage theTabPage = sender as TabPage;
            if (null == theTabPage)
            {
                return;
            }
            // Only the left panel gets a new width; the middle strip and the right panel follow
            // through docking. Both header labels are then re-centred in their panels.
            this.escf_Panel_DgvLeft.Size = new Size(theTabPage.Width / 2-5, theTabPage.Height);
            this.escf_Label_Slave.Location = new Point((this.escf_Panel_LabelLeft.Width - this.escf_Label_Slave.Width) / 2, 9);
            this.escf_Label_Device.Location = new Point((this.escf_Panel_LabelRight.Width - this.escf_Label_Device.Width) / 2, 9);
        }

        private void escf_Dgv_Scroll(object sender, ScrollEventArgs e)
        {
            // Only the pair on the selected tab is synced. The grids are found by the slave name
            // stored in the tab's Tag.
            TabPage theTabPage = escf_TabControl_Main.SelectedTab;
            if (null == theTabPage)
                return;

            EcatSlave theEcatSlave = theTabPage.Tag as EcatSlave;

            if (null == theEcatSlave)
                return;

            UIDataGridView pnData = theDataGirdDic[theEcatSlave.Name + "Left"];
            if (null == pnData)
                return;

            UIDataGridView escf_Dgv_PnRightData = theDataGirdDic[theEcatSlave.Name + "Right"];
            if (null == escf_Dgv_PnRightData)
                return;

            UIDataGridView thedgvGrid = sender as UIDataGridView;

            if (null == thedgvGrid)
                return;

            // Whichever grid scrolled is copied onto its partner. An exception from an
            // out-of-range row is swallowed.
            if (thedgvGrid == escf_Dgv_PnRightData)
            {
                if (pnData.Rows.Count > 0)
                {
                    try
                    {
                        pnData.FirstDisplayedScrollingRowIndex = escf_Dgv_PnRightData.FirstDisplayedScrollingRowIndex;
                        pnData.HorizontalScrollingOffset = escf_Dgv_PnRightData.HorizontalScrollingOffset;
                    }
                    catch { }
                }
            }
            else
            {
                if (escf_Dgv_PnRightData.Rows.Count > 0)
                {
                    try
                    {
                        escf_Dgv_PnRightData.FirstDisplayedScrollingRowIndex = pnData.FirstDisplayedScrollingRowIndex;
                        escf_Dgv_PnRightData.HorizontalScrollingOffset = pnData.HorizontalScrollingOffset;
                    }
                    catch { }
                }
            }
        }

        private void escf_Dgv_SelectIndexChange(object sender, int index)
        {
            // Works like escf_DgvMain_SelectIndexChange, but for the grid pair on the selected
            // slave tab, which is found through the tab's Tag and theDataGirdDic.
            TabPage theTabPage = escf_TabControl_Main.SelectedTab;
            if (null == theTabPage)
                return;

            EcatSlave theEcatSlave = theTabPage.Tag as EcatSlave;

            if (null == theEcatSlave)
                return;

            UIDataGridView pnData = theDataGirdDic[theEcatSlave.Name + "Left"];
            if (null == pnData)
                return;

            UIDataGridView escf_Dgv_PnRightData = theDataGirdDic[theEcatSlave.Name + "Right"];
            if (null == escf_Dgv_PnRightData)
                return;

            UIDataGridView thedgvGrid = sender as UIDataGridView;
            if (null == thedgvGrid)
                return;


            if (thedgvGrid == escf_Dgv_PnRightData)
            {
                if (pnData.Rows.Count > 0)
                {
                    // CurrentCell is set to null and then to the target cell, so the partner grid
                    // moves its selection even if it already sat on that cell.
                    pnData.CurrentCell = null;
                    pnData.CurrentCell = pnData.Rows[index].Cells[0];
                }
            }
            else
            {
                if (escf_Dgv_PnRightData.Rows.Count > 0)
                {
                    escf_Dgv_PnRightData.CurrentCell = null;
                    escf_Dgv_PnRightData.CurrentCell = escf_Dgv_PnRightData.Rows[index].Cells[0];
                }
            }
        }

        //启动的任务提示  
        private void ShowWorkerMessage(string theWorkType)
        {
            // The message is built from localized keys: the running work type plus "ing" names the
            // task in progress. If the requested type is the one running, a "do not repeat" text
            // is added; otherwise the requested task is reported as not possible while the other
            // one runs.
            if (theWorkType == WorkManager.theRunningWorktype)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText(theWorkType + "ing") + LanguageManager.GetUIText("emf_DonotRepeat"), 1500, false, true);
            }
            else
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText(WorkManager.theRunningWorktype + "ing") + LanguageManager.GetUIText(theWorkType) + LanguageManager.GetUIText("OperationCannot"), 1500, false, true);
            }
        }

        //校验工作线程是否为空  
        private void ReadEtherCATInfo_Start()
        {
            // 获取工程信息
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (null == theEcatNetworkProject)
                return;
            // 获取EtherCAT网络
            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (null == theEcatNetwork)
                return;

            // 获取EtherCAT主站
            IXRANEX.EservoX.Data.EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (null == theEcatMaster)
                return;
            //初始化并创建Worker，线程不为空，继续校验  
            if (!InitializeEcMasterReadEtherCATInfoWorker())
            {
                return;
            }

            // The overview grids are rebuilt from the project only after the worker has been
            // obtained, so a refused start keeps the previous results on screen.
            Init_Dgv();

            // 创建参数
            EcMasterCommWorkerParameter parameter = new EcMasterCommWorkerParameter();

            // 设置相关参数
            parameter.CommServer = EcMasterCommService.GetCommServer();
            // The worker receives the project master as its data object, together with the comm
            // server from EcMasterCommService.
            parameter.DataObj = theEcatMaster;

            // 让 工作线程 开始运行
            theEcMasterReadEcInfoWorker.Run(parameter);
        }

        //初始化worker  
        private bool InitializeEcMasterReadEtherCATInfoWorker()
        {
            //判断线程的实例是否为空  
            if (!(WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ReadEtherCATInfo) is EcMasterReadEtherCATInfoWorker))
            {
                ShowWorkerMessage(EcMasterCommInsType.ReadEtherCATInfo);
                return false;
            }

            // The worker is requested from WorkManager a second time here, and this result is the
            // instance the handlers are attached to.
            theEcMasterReadEcInfoWorker = WorkManager.CreateEcMasterCommWorker(EcMasterCommInsType.ReadEtherCATInfo) as EcMasterReadEtherCATInfoWorker;

            // 启动工作线程事件
            theEcMasterReadEcInfoWorker.WorkStart -= theEcMasterReadEcInfoWorker_WorkStart;
            theEcMasterReadEcInfoWorker.WorkStart += theEcMasterReadEcInfoWorker_WorkStart;
            // 工作线程结束
            theEcMasterReadEcInfoWorker.WorkEnd -= theEcMasterReadEcInfoWorker_WorkEnd;
            theEcMasterReadEcInfoWorker.WorkEnd += theEcMasterReadEcInfoWorker_WorkEnd;
            // 触发异常事件
            theEcMasterReadEcInfoWorker.HasException -= theEcMasterReadEcInfoWorker_HasException;
            theEcMasterReadEcInfoWorker.HasException += theEcMasterReadEcInfoWorker_HasException;

            // 启动工作任务事件
            theEcMasterReadEcInfoWorker.TaskStart -= theEcMasterReadEcInfoWorker_TaskStart;
            theEcMasterReadEcInfoWorker.TaskStart += theEcMasterReadEcInfoWorker_TaskStart;
            // 工作任务结束
            theEcMasterReadEcInfoWorker.TaskEnd -= theEcMasterReadEcInfoWorker_TaskEnd;
            theEcMasterReadEcInfoWorker.TaskEnd += theEcMasterReadEcInfoWorker_TaskEnd;
            // 通讯出错并重试
            theEcMasterReadEcInfoWorker.CommErrorRetry -= theEcMasterReadEcInfoWorker_CommErrorRetry;
            theEcMasterReadEcInfoWorker.CommErrorRetry += theEcMasterReadEcInfoWorker_CommErrorRetry;

            theEcMasterReadEcInfoWorker.UpDataSlaveStatus -= TheEcMasterReadEcInfoWorker_UpDataSlaveStatus;
            theEcMasterReadEcInfoWorker.UpDataSlaveStatus += TheEcMasterReadEcInfoWorker_UpDataSlaveStatus;

            return true;
        }
        #endregion

        #region 工作线程事件
        // 工作开始事件
        private void theEcMasterReadEcInfoWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_WorkStart_Update), new object[] { e });
            }
        }

        /// <summary>
        /// The work start, work end and comm-retry updates have empty bodies; only task start, task
        /// end, exceptions and slave status change the form.
        /// </summary>
        private void ReadEcInfo_WorkStart_Update(CommWorkerEventArgs e)
        {

        }

        // 工作结束事件
        private void theEcMasterReadEcInfoWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_WorkEnd_Update), new object[] { e });
            }
        }

        private void ReadEcInfo_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        // 工作任务开始事件
        private void theEcMasterReadEcInfoWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_TaskStart_Update), new object[] { e });
            }
        }

        private void ReadEcInfo_TaskStart_Update(CommWorkerEventArgs e)
        {
            // The task is dispatched by its TaskType. A read task goes to ReadTaskStart, and a
            // verify task goes to VerifyTaskStart, which adds a placeholder row pair.
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;

            if (null == ecMasterCommWorkerEventArgs)
                return;

            EcMasterCommTask ecMastercommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (null == ecMastercommTask)
                return;

            if (ecMastercommTask.TaskType == EcMasterCommInsType.ReadEtherCATInfo)
            {
                EcMasterReadEtherCATInfoTask readEcInfoTask = ecMastercommTask as EcMasterReadEtherCATInfoTask;
                if (null != readEcInfoTask)
                    ReadTaskStart(readEcInfoTask);
            }
            else if (ecMastercommTask.TaskType == EcMasterCommInsType.Verify)
            {
                EcMasterVerifyTask verifyTask = ecMastercommTask as EcMasterVerifyTask;
                if (null != verifyTask)
                    VerifyTaskStart(verifyTask);
            }
        }

        // 工作任务结束事件
        private void theEcMasterReadEcInfoWorker_TaskEnd(object sender, EcMasterCommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_TaskEnd_Update), new object[] { e });
            }
        }

        private void ReadEcInfo_TaskEnd_Update(CommWorkerEventArgs e)
        {
            // A finished read task goes to ReadTaskEnd, which updates rows and
            // theReadEcSlaveDriveDic; a finished verify task goes to VerifyTaskEnd, which fills
            // the last row added by VerifyTaskStart.
            EcMasterCommWorkerEventArgs ecMasterCommWorkerEventArgs = e as EcMasterCommWorkerEventArgs;

            if (null == ecMasterCommWorkerEventArgs)
                return;

            EcMasterCommTask ecMastercommTask = ecMasterCommWorkerEventArgs.ecMasterCommTask;
            if (null == ecMastercommTask)
                return;

            if (ecMastercommTask.TaskType == EcMasterCommInsType.ReadEtherCATInfo)
            {
                EcMasterReadEtherCATInfoTask readEcInfoTask = ecMastercommTask as EcMasterReadEtherCATInfoTask;
                if (null != readEcInfoTask)
                    ReadTaskEnd(readEcInfoTask);
            }
            else if (ecMastercommTask.TaskType == EcMasterCommInsType.Verify)
            {
                EcMasterVerifyTask verifyTask = ecMastercommTask as EcMasterVerifyTask;
                if (null != verifyTask)
                    VerifyTaskEnd(verifyTask);
            }
        }

        // 通讯出错并重试
        private void theEcMasterReadEcInfoWorker_CommErrorRetry(object sender, EcMasterCommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_CommErrorRetry_Update), new object[] { e });
            }
        }

        private void ReadEcInfo_CommErrorRetry_Update(CommWorkerEventArgs e)
        {

        }

        // 异常事件
        private void theEcMasterReadEcInfoWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_HasException_Update), new object[] { e });
            }
        }

        private void ReadEcInfo_HasException_Update(CommWorkerEventArgs e)
        {
            if (null == e.ExceptionObj)
                return;

            // Shows the exception's message for 1000 ms. A null ExceptionObj has already returned
            // above.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true);
        }

        private void TheEcMasterReadEcInfoWorker_UpDataSlaveStatus(object sender, CommWorkerEventArgs e)
        {
            // 更新界面信息
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ReadEcInfo_UpDataSlaveStatus), new object[] { e });
                return;
            }
            Control.CheckForIllegalCrossThreadCalls = false;
            System.Threading.Thread evenSlaveStatus = new System.Threading.Thread(new System.Threading.ThreadStart(EcatSlaveStatusChanged_RaiseEvent));
            evenSlaveStatus.Start();
        }

        private void ReadEcInfo_UpDataSlaveStatus(CommWorkerEventArgs e)
        {
            EcatSlaveStatusChanged_RaiseEvent();
        }
        // 处理工作事件
        private delegate void AsyncMethod(CommWorkerEventArgs e);



        /// <summary>
        /// 读取EtherCAT控制器发送的工作的回调方法
        /// </summary>
        /// <param name="readEcInfoTask">传入的参数</param>
        private void ReadTaskStart(EcMasterReadEtherCATInfoTask readEcInfoTask)
        {
            // Each log line starts with the current time; selecting the last item keeps the newest
            // line scrolled into view.
            escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + LanguageManager.GetUIText("escf_OnVerifyingSlave") + readEcInfoTask.SlaveText + LanguageManager.GetUIText("PleaseWait"));
            escf_ListBox.SelectedIndex = escf_ListBox.Items.Count - 1;
        }
        /// <summary>
        /// 读取EtherCAT控制器发送的工作开始的回调方法
        /// </summary>
        /// <param name="verifyTask">传入的参数</param>
        private void VerifyTaskStart(EcMasterVerifyTask verifyTask)
        {
            // Adds a new row pair with null Tags: the left row is shaded grey and holds "-", the
            // right row is mostly empty. VerifyTaskEnd later writes the read values into the right
            // row, always the last one in the grid.
            DataGridViewRow driveInfoData = new DataGridViewRow();
            driveInfoData.Tag = null;
            DataGridViewTextBoxCell escf_Cl_AddrData = new DataGridViewTextBoxCell();
            escf_Cl_AddrData.Value = "-";
            DataGridViewTextBoxCell escf_Cl_NameData = new DataGridViewTextBoxCell();
            escf_Cl_NameData.Value = "-";
            DataGridViewTextBoxCell escf_Cl_ModelData = new DataGridViewTextBoxCell();
            escf_Cl_ModelData.Value = "-";
            DataGridViewTextBoxCell escf_Cl_CurrentData = new DataGridViewTextBoxCell();
            escf_Cl_CurrentData.Value = "-";
            DataGridViewTextBoxCell escf_Cl_VoltageData = new DataGridViewTextBoxCell();
            escf_Cl_VoltageData.Value = "-";

            DataGridViewRow driveInfo = new DataGridViewRow();
            driveInfo.Tag = null;
            DataGridViewTextBoxCell escf_Cl_Addr = new DataGridViewTextBoxCell();
            escf_Cl_Addr.Value = "";
            DataGridViewTextBoxCell escf_Cl_Name = new DataGridViewTextBoxCell();
            escf_Cl_Name.Value = "-";
            DataGridViewTextBoxCell escf_Cl_Model = new DataGridViewTextBoxCell();
            escf_Cl_Model.Value = "";
            DataGridViewTextBoxCell escf_Cl_Current = new DataGridViewTextBoxCell();
            escf_Cl_Current.Value = "";
            DataGridViewTextBoxCell escf_Cl_Voltage = new DataGridViewTextBoxCell();
            escf_Cl_Voltage.Value = "";
            driveInfoData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            driveInfoData.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
            driveInfoData.Cells.AddRange(new DataGridViewCell[] {
                                 escf_Cl_AddrData,
                                 escf_Cl_NameData,
                                 escf_Cl_ModelData,
                                 escf_Cl_CurrentData,
                                 escf_Cl_VoltageData});
            escf_Dgv_DirveInfoLeft.Rows.Add(driveInfoData);
            driveInfo.Cells.AddRange(new DataGridViewCell[] {
                                 escf_Cl_Addr,
                                 escf_Cl_Name,
                                 escf_Cl_Model,
                                 escf_Cl_Current,
                                 escf_Cl_Voltage});
            escf_Dgv_DirveInfoRight.Rows.Add(driveInfo);
            escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + LanguageManager.GetUIText("escf_LoadEtherCATOn") + verifyTask.SlaveIndex.ToString() + LanguageManager.GetUIText("escf_EtherCATDeviceInfo"));
            escf_ListBox.SelectedIndex = escf_ListBox.Items.Count - 1;
        }
        /// <summary>
        /// 读取EtherCAT控制器发送的工作结束的回调方法
        /// </summary>
        /// <param name="readEcInfoTask">传入的参数</param>
        private void ReadTaskEnd(EcMasterReadEtherCATInfoTask readEcInfoTask)
        {
            //工作结束且EtherCAT设备数为0  
            if (readEcInfoTask.IsFinish && readEcInfoTask.ScanSlaveCount == 0)
            {                                           
                //将右侧数据灰背景  
                foreach (DataGridViewRow row in this.escf_Dgv_DirveInfoRight.Rows)
                {
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                    row.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                }
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);                
            }
            else if ((readEcInfoTask.SlaveIndex == readEcInfoTask.ScanSlaveCount) &&
                           readEcInfoTask.ProjectSlaveCount > readEcInfoTask.ScanSlaveCount &&
                           readEcInfoTask.ScanSlaveCount > 0 && !readEcInfoTask.IsHaveSlave)
            {
                //标记右侧数据，从扫描数目开始背景灰色  
                foreach (DataGridViewRow row in this.escf_Dgv_DirveInfoRight.Rows)
                {
                    // SlaveIndex is 1-based, so row indices at or above SlaveIndex are greyed;
                    // with SlaveIndex 3 that is rows 3, 4 and so on, the fourth row onward.
                    if (row.Index > readEcInfoTask.SlaveIndex - 1)
                    {
                        row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                        row.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                    }
                }  


                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);
            }
            else if ((readEcInfoTask.SlaveIndex == readEcInfoTask.ProjectSlaveCount) && 
                        readEcInfoTask.SlaveIndex < readEcInfoTask.ScanSlaveCount && readEcInfoTask.IsHaveMoreSlave)
            {
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);
            }
            else if (readEcInfoTask.ScanSlaveCount > 0 && readEcInfoTask.InitErrorIndex > 0)
            {
                foreach (DataGridViewRow row in this.escf_Dgv_DirveInfoRight.Rows)
                {
                    row.Cells["escf_Cl_RealAddr"].Value = "-";
                    row.Cells["escf_Cl_RealModel"].Value = "-";
                    row.Cells["escf_Cl_RealCurrent"].Value = "-";
                    row.Cells["escf_Cl_RealVoltage"].Value = "-";
                }
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);
            }
            else if (readEcInfoTask.ScanSlaveCount > 0)
            {
                // The read values are written and compared first. The read drive is then stored
                // for AddTabPage and LoadData, but only when the task finished.
                CompareEcatAndProjSlaveAllData(readEcInfoTask);
                if (readEcInfoTask.IsFinish)
                {
                    EcatSlaveDrive theEcatSlaveDrive = readEcInfoTask.EcReadSlaveObj as EcatSlaveDrive;
                    if (null != theEcatSlaveDrive)
                    {
                        // The read drive goes into the right row's Tag at its 1-based Index minus
                        // 1; AddTabPage checks this Tag when the right grid is double-clicked.
                        escf_Dgv_DirveInfoRight.Rows[theEcatSlaveDrive.Index - 1].Tag = theEcatSlaveDrive;
                        if (theReadEcSlaveDriveDic.ContainsKey(readEcInfoTask.SlaveIndex))
                        {
                            theReadEcSlaveDriveDic.Remove(readEcInfoTask.SlaveIndex);
                        }
                        // An unidentified drive has its old entry removed but gets no new one, so
                        // AddTabPage reports it as "no device" rather than "read failed".
                        if (theEcatSlaveDrive.IsIdentified)
                        {
                            theReadEcSlaveDriveDic.Add(readEcInfoTask.SlaveIndex, theEcatSlaveDrive);
                        }
                    }
                }
                else
                {
                    if (theReadEcSlaveDriveDic.ContainsKey(readEcInfoTask.SlaveIndex))
                    {
                        theReadEcSlaveDriveDic.Remove(readEcInfoTask.SlaveIndex);
                    }
                    // A null entry marks a read that did not finish; AddTabPage shows the
                    // read-failed message for it.
                    theReadEcSlaveDriveDic.Add(readEcInfoTask.SlaveIndex, null);
                }
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);
            }
            else
            {
                //将右侧数据灰背景  
                foreach (DataGridViewRow row in this.escf_Dgv_DirveInfoRight.Rows)
                {
                    row.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                    row.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                }
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + readEcInfoTask.VerifyInfo);
            }
            // The task is flagged as handled by the UI after the log entry. A blank list box line
            // separates this task's output from the next one.
            readEcInfoTask.IsEndTask = true;
            escf_ListBox.Items.Add("");
            escf_ListBox.SelectedIndex = escf_ListBox.Items.Count - 1;
        }
        /// <summary>
        /// 读取EtherCAT控制器发送的工作结束的回调方法
        /// </summary>
        /// <param name="verifyTask">传入的参数</param>
        private void VerifyTaskEnd(EcMasterVerifyTask verifyTask)
        {
            // Works on the last row of the right grid and the left row at the same index, which is
            // the pair VerifyTaskStart added just before.
            DataGridViewRow rightRow = escf_Dgv_DirveInfoRight.Rows[escf_Dgv_DirveInfoRight.Rows.Count - 1];
            DataGridViewRow leftRow = escf_Dgv_DirveInfoLeft.Rows[rightRow.Index];
            if (null == rightRow || null == leftRow)
                return;

            if (verifyTask.IsFinish)
            {                
                // The read address is shown in hex with an "h" suffix, like the project address in
                // Init_Dgv.
                rightRow.Cells["escf_Cl_RealAddr"].Value = Convert.ToString(verifyTask.SlaveAddr, 16) + "h";
                rightRow.Cells["escf_Cl_RealModel"].Value = verifyTask.VerifyModel;
                rightRow.Cells["escf_Cl_RealCurrent"].Value = verifyTask.VerifyCurrent;
                rightRow.Cells["escf_Cl_RealVoltage"].Value = verifyTask.VerifyVoltage;
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + verifyTask.VerifyInfo);
            }
            else
            {               
                escf_ListBox.Items.Add(DateTime.Now.ToString() + @"  " + verifyTask.VerifyInfo);
            }
            escf_ListBox.Items.Add("");
            escf_ListBox.SelectedIndex = escf_ListBox.Items.Count - 1;
        }

        private void CompareEcatAndProjSlaveAllData(EcMasterReadEtherCATInfoTask readEcInfoTask)
        {
            // SlaveIndex is 1-based, so slave 1 updates row 0. The left row at the same index is
            // the project slave the read is compared against.
            DataGridViewRow rightRow = escf_Dgv_DirveInfoRight.Rows[readEcInfoTask.SlaveIndex - 1];
            DataGridViewRow leftRow = escf_Dgv_DirveInfoLeft.Rows[rightRow.Index];

            rightRow.Cells["escf_Cl_RealAddr"].Value = Convert.ToString(readEcInfoTask.SlaveAddr, 16) + "h";
            rightRow.Cells["escf_Cl_RealModel"].Value = readEcInfoTask.VerifyModel;
            rightRow.Cells["escf_Cl_RealCurrent"].Value = readEcInfoTask.VerifyCurrent;
            rightRow.Cells["escf_Cl_RealVoltage"].Value = readEcInfoTask.VerifyVoltage;
            // EcNowSlaveObj supplies the project-side drive and EcReadSlaveObj the drive read from
            // the network; both must be EcatSlave or the row keeps the read values without
            // colouring.
            EcatSlave ecatSlave = readEcInfoTask.EcNowSlaveObj as EcatSlave;
            if (ecatSlave == null)
            {
                return;
            }
            EcatSlave verifyEcatSlave = readEcInfoTask.EcReadSlaveObj as EcatSlave;
            if (verifyEcatSlave == null)
            {
                return;
            }
            #region  前后从站对比

            // 转换为驱动器
            EcatSlaveDrive theEcatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (null == theEcatSlaveDrive)
                return;

            SlaveDrive theSlaveDrive = theEcatSlaveDrive.GetDrive();
            if (null == theSlaveDrive)
                return;
            // 获取驱动器信息
            IXRANEX.ProductInfo.Drive.DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();
            // A side whose drive has no DriveInfo greys both rows, because model and parameters
            // cannot be compared.
            if (null == theDriveInfo)
            {
                rightRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                rightRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                leftRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                leftRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                return;
            }
            DriveIdData theDriveIdData = theSlaveDrive.GetDriveIdData();
            if (null == theDriveIdData)
                return;
            DriveData theDrivieData = theSlaveDrive.GetDriveData();
            if (null == theDrivieData)
                return;
            // 驱动器PN信息管理器
            PnInfoManager thePnInfoMgr = theDriveInfo.PnInfoMgr;
            if (null == thePnInfoMgr)
                return;
            // Same ID-buffer offsets as the current and voltage columns in Init_Dgv; comparing
            // them here decides the cyan marking below.
            int firstCurrent = BitConverter.ToUInt16(theDriveIdData.Buffer, 18);
            int firstVoltage = BitConverter.ToUInt16(theDriveIdData.Buffer, 20);

            EcatSlaveDrive verifyEcatSlaveDrive = verifyEcatSlave as EcatSlaveDrive;
            if (verifyEcatSlaveDrive == null)
            {
                return;
            }
            SlaveDrive verifySlaveDrive = verifyEcatSlaveDrive.GetDrive();
            if (verifySlaveDrive == null)
            {
                return;
            }
            IXRANEX.ProductInfo.Drive.DriveInfo verifyDriveInfo = verifySlaveDrive.GetDriveInfo();
            if (verifyDriveInfo == null)
            {
                rightRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                rightRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                leftRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                leftRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                return;
            }
            DriveIdData verifyDriveIdData = verifySlaveDrive.GetDriveIdData();
            if (null == verifyDriveIdData)
            {
                return;
            }
            DriveData verifyDriveData = verifySlaveDrive.GetDriveData();
            if (verifyDriveData == null)
            {
                return;
            }
            if (verifyDriveInfo.PnInfoMgr == null)
            {
                return;
            }
            int secondCurrent = BitConverter.ToUInt16(verifyDriveIdData.Buffer, 18);
            int secondVoltage = BitConverter.ToUInt16(verifyDriveIdData.Buffer, 20);
            // A different visible model, current or voltage marks both rows cyan and skips the
            // parameter comparison.
            if (theDriveInfo.VisibleModel != verifyDriveInfo.VisibleModel || firstCurrent != secondCurrent || firstVoltage != secondVoltage)
            {
                rightRow.DefaultCellStyle.BackColor = Color.Cyan;
                rightRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                leftRow.DefaultCellStyle.BackColor = Color.Cyan;
                leftRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                return;
            }
            #endregion
            #region 对比参数
            List<UInt16> theParamPnAddrList = new List<UInt16>();
            //获取从站永久存储参数地址
            GetParamAddrList(theParamPnAddrList, ecatSlave);
            for (int pnCount = 0; pnCount < theParamPnAddrList.Count; pnCount++)
            {
                UInt16 theParamPnAddr = theParamPnAddrList[pnCount];
                PnInfo leftpnInfo = thePnInfoMgr.GetPnInfo(theParamPnAddr);
                if (leftpnInfo != null)
                {
                    // 读取当前值
                    DriveParamData leftDriveParamdata = theDrivieData.GetParam(leftpnInfo.Address);
                    if (leftDriveParamdata != null)
                    {
                        DriveParamData rightDriveParamdata = verifyDriveData.GetParam(leftpnInfo.Address);
                        if (rightDriveParamdata != null)
                        {
                            // The first parameter whose decimal string differs marks both rows
                            // cyan and ends the comparison. A parameter the read drive lacks is
                            // skipped and does not count as a difference.
                            if (ParamValueDecimalString(leftDriveParamdata.NowBuffer, leftDriveParamdata.DataType) != ParamValueDecimalString(rightDriveParamdata.NowBuffer, rightDriveParamdata.DataType))
                            {
                                leftRow.DefaultCellStyle.BackColor = Color.Cyan;
                                leftRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                                rightRow.DefaultCellStyle.BackColor = Color.Cyan;
                                rightRow.DefaultCellStyle.SelectionBackColor = Color.Cyan;
                                return;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 获取参数的地址列表
        /// </summary>
        private void GetParamAddrList(List<ushort> thePnAddrList, EcatSlave ecatSlave)
        {
            // 转换为驱动器
            EcatSlaveDrive theEcatSlaveDrive = ecatSlave as EcatSlaveDrive;
            if (null == theEcatSlaveDrive)
                return;

            // 获取从站驱动器
            SlaveDrive theSlaveDrive = theEcatSlaveDrive.GetDrive();
            if (null == theSlaveDrive)
                return;

            // 获取驱动器信息
            IXRANEX.ProductInfo.Drive.DriveInfo theDriveInfo = theSlaveDrive.GetDriveInfo();
            if (null == theDriveInfo)
                return;

            // 获取从站驱动器数据
            DriveData theDrivieData = theSlaveDrive.GetDriveData();
            if (null == theDrivieData)
                return;

            // 驱动的特性信息
            DriveFeature theDriveFeature = theDriveInfo.DrvFeature;
            if (null == theDriveFeature)
                return;

            if (false == theDriveFeature.ParamEditorEnabled)
                return;

            // 驱动参数编辑器配置信息
            ParameterEditorConfig theParamEditorCfg = theDriveFeature.ParamEditorCfg;
            if (null == theParamEditorCfg)
                return;

            // 驱动器PN信息管理器
            PnInfoManager thePnInfoMgr = theDriveInfo.PnInfoMgr;
            if (null == thePnInfoMgr)
                return;

            ParameterGroup theParamGrp = null;
            // Each parameter group covers the addresses from StartPnAddress to StartPnAddress +
            // MaxPnCount - 1; a group starting at 100 with 50 entries covers 100 to 149.
            int iGrpCount = theParamEditorCfg.GetParamGroupCount();
            int pnCount = 0;
            for (int i = 0; i < iGrpCount; i++)
            {
                theParamGrp = theParamEditorCfg.GetParamGroupByIndex(i);
                if (null == theParamGrp)
                    continue;

                pnCount = 0;

                // 获取存储的参数列表
                UInt16 endAddr = (UInt16)(theParamGrp.StartPnAddress + theParamGrp.MaxPnCount - 1);
                ushort[] theParamPn = thePnInfoMgr.GetPnAddressList(theParamGrp.StartPnAddress, endAddr);
                if (null != theParamPn)
                    pnCount = theParamPn.Length;

                UInt16 theParamPnAddr = 0;
                PnInfo thePnInfo = null;
                DriveParamData theDriveParamData = null;
                for (int j = 0; j < pnCount; j++)
                {
                    theParamPnAddr = theParamPn[j];
                    // Only addresses with both Pn info and a DriveParamData on this drive are
                    // collected, so the list holds parameters that can be looked up on the project
                    // side.
                    thePnInfo = thePnInfoMgr.GetPnInfo(theParamPnAddr);
                    if (null == thePnInfo)
                        continue;

                    // 判断是否有Pn参数的读写权限
                    theDriveParamData = theDrivieData.GetParam(thePnInfo.Address);
                    if (null == theDriveParamData)
                        continue;

                    thePnAddrList.Add(theParamPnAddr);
                }
            }
        }
        #endregion



        #region  重写控件
        protected override void WndProc(ref Message m)
        {
            //拦截系统消息  
            if (m.Msg == 0x0014) // 禁掉清除背景消息  
                return;
            base.WndProc(ref m);
        }
        #endregion

        #region escf_ListBox事件
        private void escf_ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The bounds check skips calls after items have been removed, and e.Index is -1 when
            // the list is empty but still repainted.
            if ((escf_ListBox.Items.Count > 0) && (escf_ListBox.Items.Count > e.Index))
            {
                if (e.Index < 0)
                {
                    return;
                }
                string itemString = escf_ListBox.Items[e.Index].ToString();
                Color fontColor = Color.Black;
                // Text colour depends on the line's text: green when it contains the success
                // words, red when it contains the negation words. The red check runs second, so a
                // line with both, such as "not successfully", is drawn red.
                if (itemString.Contains("成功") || itemString.Contains("successfully"))
                {
                    fontColor = Color.Green;
                }
                if (itemString.Contains("不") || itemString.Contains("not"))
                {
                    fontColor = Color.Red;
                }
                // Items are drawn with two leading spaces inside the item bounds. Only the text is
                // drawn; the item background is not painted here.
                e.Graphics.DrawString("  " + itemString, e.Font, new SolidBrush(fontColor), e.Bounds);
            }
        }
        #endregion
    }
}
