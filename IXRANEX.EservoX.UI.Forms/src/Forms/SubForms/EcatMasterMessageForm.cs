/*
 * Shows a verification dialog that lists the EtherCAT drive slaves of a master in a grid and logs
 * progress lines in a list below it. A caller fills the grid once through Init_Info, then calls
 * TaskStart_UpdateInfo and TaskEnd_UpdateInfo for each verification step, matching rows to slaves
 * through the EcatSlave kept in each row's Tag. The public isTaskEnd flag, which the caller sets,
 * decides whether the close and confirm buttons may shut the form. The rest of the class handles
 * custom chrome: moving the window from the title panel, resizing it from three transparent edge
 * panels, and owner-drawing the log list in red or green by keyword.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.Language;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatMasterMessageForm : FormShadow.FormMain
    {
        // 任务是否结束
        public bool isTaskEnd = false;

        #region 拖动窗口

        /// <summary>
        /// Holds the press point in the coordinates of the pressed drag panel, so MouseMove
        /// compares it with e.X and e.Y from that same panel. Static, so every open instance of the
        /// form shares it.
        /// </summary>
        private static Point mouseoldposition; // 记录鼠标按下时的位置
        /// <summary>
        /// These flags are static as well; each MouseMove handler overwrites its flag from the
        /// left-button state before it reads it.
        /// </summary>
        private static bool rightmove;
        private static bool mainmove;
        private static bool bottommove;

        //拖動移動窗口
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Used only in TitlePanel_MouseMove, where SC_MOVE and HTCAPTION are added into a single
        /// wParam.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        //按钮按下标志
        private static bool mousedown;

        #endregion

        // 调整窗口尺寸标志
        private bool move = false;

        /// <summary>
        /// Controls are created first, so LoadLanguage can overwrite the designer's header and
        /// button texts with localized strings.
        /// </summary>
        public EcatMasterMessageForm()
        {
            InitializeComponent();
            // Works together with the composited style set in CreateParams to buffer painting
            // while edges are dragged.
            this.DoubleBuffered = true;
            LoadLanguage();
        }

        #region 窗体显示
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void MessageForm_Load(object sender, EventArgs e)
        {
            // The designer centres every header through ColumnHeadersDefaultCellStyle, so this
            // step left-aligns only the info header to match its left-aligned cells.
            emmf_Cl_Info.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        private void EcatMasterMessageForm_Resize(object sender, EventArgs e)
        {
            // Repaints the whole form at once on every size change, rather than waiting for queued
            // paints.
            this.Refresh();
        }

        /// <summary>
        /// 显示语言
        /// </summary>
        private void LoadLanguage()
        {
            // The caption is set to a fixed string here, replacing the designer's text; it is not
            // looked up through LanguageManager.
            this.Text = "Ebox";

            // Every header and button text comes from LanguageManager by key; the trailing notes
            // give the designer's default wording.
            emmf_Cl_SlaveAddr.HeaderText = LanguageManager.GetUIText("EMMF_Column_SlaveAddr");       // 从站地址
            emmf_Cl_SlaveName.HeaderText = LanguageManager.GetUIText("EMMF_Column_SlaveName");       // 轴名称
            emmf_Cl_SlaveModel.HeaderText = LanguageManager.GetUIText("EMMF_Column_SlaveModel");     // 从站机型
            emmf_Cl_SlaveCurrent.HeaderText = LanguageManager.GetUIText("EMMF_Column_SlaveCurent");  // 从站额定电流
            emmf_Cl_SlaveVoltage.HeaderText = LanguageManager.GetUIText("EMMF_Column_SlaveVoltage"); // 从站额定电压
            emmf_Cl_RealModel.HeaderText = LanguageManager.GetUIText("EMMF_Column_RealModel");       // 实际机型
            emmf_Cl_RealCurrent.HeaderText = LanguageManager.GetUIText("EMMF_Column_RealCurrent");   // 实际额定电流
            emmf_Cl_RealVoltage.HeaderText = LanguageManager.GetUIText("EMMF_Column_RealVoltage");   // 实际额定电压
            emmf_Cl_Info.HeaderText = LanguageManager.GetUIText("EMMF_Column_Info");                 // 信息

            emmf_Button_Confirm.Text = LanguageManager.GetUIText("EMMF_Button_Confirm");             // 退出
            emmf_Label_Title.Text = LanguageManager.GetUIText("EMMF_Label_Title");                   // 信息
        }

        /// <summary>
        /// 点击关闭
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            // While isTaskEnd is false the form stays open and only a warning tip is shown; the
            // caller must set the flag once verification is over.
            if (isTaskEnd == false)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("emmf_OnVerifyingEtherCAT"), 1500, false, true);
                return;
            }

            this.Close();
        }

        /// <summary>
        /// 点击确认
        /// </summary>
        private void button_Confirm_Click(object sender, EventArgs e)
        {
            // Same guard as the close button, so the form cannot be dismissed mid-task from either
            // control.
            if (isTaskEnd == false)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("emmf_OnVerifyingEtherCAT"), 1500, false, true);
                return;
            }

            this.Close();
        }
        #endregion

        #region 任务执行
        /// <summary>
        /// 初始化机型信息
        /// </summary>
        public void Init_Info(IXRANEX.EservoX.Data.EcatMaster ecatMaster)
        {
            // A null master leaves the grid empty and returns without clearing selection.
            if (ecatMaster is null)
            {
                return;
            }

            // Only slaves that are EcatSlaveDrive and have both a drive and ID data get a row, so
            // a row's grid index can differ from the slave's list index; later lookups go through
            // the Tag for this reason.
            for (int slaveIndex = 0; slaveIndex < ecatMaster.GetSlaveCount(); slaveIndex++)
            {
                EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(slaveIndex);
                if (ecatSlave != null)
                {
                    EcatSlaveDrive slaveDrive = ecatSlave as EcatSlaveDrive;
                    if (slaveDrive != null)
                    {
                        SlaveDrive drive = slaveDrive.GetDrive();
                        if (drive != null)
                        {
                            DriveIdData driveIdData = drive.GetDriveIdData();
                            if (driveIdData != null)
                            {
                                string driveModel = string.Empty;
                                DriveInfo driveInfo = drive.GetDriveInfo();
                                // A drive with no DriveInfo still gets a row; its model cell shows
                                // a localized text in place of a model name.
                                if (driveInfo is null)
                                {
                                    driveModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError"); //"从站不识别";
                                }
                                else
                                {
                                    driveModel = driveInfo.VisibleModel;
                                }

                                DataGridViewRow dgr = new DataGridViewRow();
                                // The slave kept in Tag is how TaskStart_UpdateInfo and the final
                                // branch of TaskEnd_UpdateInfo find this row again.
                                dgr.Tag = ecatSlave;

                                DataGridViewTextBoxCell cell0 = new DataGridViewTextBoxCell();
                                // The address is shown in hexadecimal with an h suffix, for
                                // example SlaveAddr 4097 becomes "1001h".
                                cell0.Value = $"{Convert.ToString(ecatSlave.SlaveAddr, 16)}h";

                                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                                cell1.Value = ecatSlave.Text;

                                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                cell2.Value = driveModel;

                                DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                                // BitConverter reads two bytes in the machine's byte order; the
                                // buffer must hold at least 22 bytes for this read and the next,
                                // or BitConverter throws.
                                cell3.Value = BitConverter.ToUInt16(driveIdData.Buffer, 18); // 18，从站额定电流；

                                DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                                cell4.Value = BitConverter.ToUInt16(driveIdData.Buffer, 20); // 20，从站额定电压；

                                DataGridViewTextBoxCell cell5 = new DataGridViewTextBoxCell();
                                // The actual-value cells start empty and are filled later by
                                // TaskEnd_UpdateInfo.
                                cell5.Value = "";

                                DataGridViewTextBoxCell cell6 = new DataGridViewTextBoxCell();
                                cell6.Value = "";

                                DataGridViewTextBoxCell cell7 = new DataGridViewTextBoxCell();
                                cell6.Value = "";

                                DataGridViewTextBoxCell cell8 = new DataGridViewTextBoxCell();
                                cell8.Value = "";

                                //添加元素
                                dgr.Cells.AddRange(new DataGridViewCell[] { cell0, cell1, cell2, cell3, cell4, cell5, cell6, cell7, cell8 });
                                emmf_Dgv_DirveInfo.Rows.Add(dgr);
                            }
                        }
                    }
                }
            }

            // Adding rows can leave the first row selected; clearing keeps the grid showing no
            // highlight until the user clicks.
            emmf_Dgv_DirveInfo.ClearSelection();
        }

        /// <summary>
        /// 实时更新验证任务开始的信息
        /// </summary>
        /// <param name="verifyTask"></param>
        public void TaskStart_UpdateInfo(IXRANEX.EcatMaster.Comm.EcMasterVerifyTask verifyTask)
        {
            // The row is found by the slave's Index kept in its Tag, as in TaskEnd_UpdateInfo,
            // because Init_Info may skip slaves that get no row.
            DataGridViewRow dgr = emmf_Dgv_DirveInfo.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => r.Tag is EcatSlave s && s.Index == verifyTask.SlaveIndex);
            // A task whose slave has no row still gets a log line below, only the grid is left
            // untouched.
            if (dgr != null)
            {
                // Resets the info text colour to the normal dark grey, clearing any red or green
                // left by an earlier run on this row.
                dgr.Cells["emmf_Cl_Info"].Value = LanguageManager.GetUIText("emmf_OnReadingDrvInfo");
                dgr.Cells["emmf_Cl_Info"].Style.ForeColor = Color.FromArgb(48, 48, 48);
                dgr.Cells["emmf_Cl_Info"].Style.SelectionForeColor = Color.FromArgb(48, 48, 48);
            }
            // Each log line starts with the current time followed by two spaces.
            emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {LanguageManager.GetUIText("emmf_OnVerifyingSlave")}{verifyTask.SlaveText}{LanguageManager.GetUIText("PleaseWait")}");
            // Selecting the last item scrolls the list so the newest line is visible.
            emmf_ListBox.SelectedIndex = emmf_ListBox.Items.Count - 1;
        }

        /// <summary>
        /// 实时更新验证任务结束时的信息
        /// </summary>
        /// <param name="verifyTask"></param>
        public void TaskEnd_UpdateInfo(IXRANEX.EcatMaster.Comm.EcMasterVerifyTask verifyTask)
        {
            // Case with nothing scanned: once the task is finished and no slave was found, every
            // row is marked with dashes and the task's info in red.
            if (verifyTask.IsFinish == true && verifyTask.ScanSlaveCount == 0)
            {
                // This loop covers every row, regardless of which slave the task refers to.
                foreach (DataGridViewRow dgr in emmf_Dgv_DirveInfo.Rows)
                {
                    dgr.Cells["emmf_Cl_RealModel"].Value = "-";
                    dgr.Cells["emmf_Cl_RealCurrent"].Value = "-";
                    dgr.Cells["emmf_Cl_RealVoltage"].Value = "-";
                    dgr.Cells["emmf_Cl_Info"].Value = verifyTask.VerifyInfo;
                    dgr.Cells["emmf_Cl_Info"].Style.ForeColor = Color.Red;
                    dgr.Cells["emmf_Cl_Info"].Style.SelectionForeColor = Color.Red;
                }
                // Each branch that logs uses the task's VerifyInfo as the log text.
                emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {verifyTask.VerifyInfo}");
            }
            else if (verifyTask.SlaveIndex == verifyTask.ScanSlaveCount  // 工程站点不等于控制台站点时，错误情况一
                && verifyTask.ProjectSlaveCount > verifyTask.ScanSlaveCount
                && verifyTask.ScanSlaveCount > 0
                && verifyTask.IsHaveSlave == false)
            {
                // Case one, fewer slaves scanned than in the project: the task has reached the
                // last scanned slave and found none at that position, so every later row is
                // flagged as having no drive.
                foreach (DataGridViewRow dgr in emmf_Dgv_DirveInfo.Rows)
                {
                    // Rows are chosen by grid index here, not by Tag; for example with SlaveIndex
                    // 2, ScanSlaveCount 2 and ProjectSlaveCount 4, rows 2 and 3 are marked and
                    // rows 0 and 1 keep their values.
                    if (dgr.Index > verifyTask.SlaveIndex - 1)
                    {
                        dgr.Cells["emmf_Cl_RealModel"].Value = "-";
                        dgr.Cells["emmf_Cl_RealCurrent"].Value = "-";
                        dgr.Cells["emmf_Cl_RealVoltage"].Value = "-";
                        dgr.Cells["emmf_Cl_Info"].Value = LanguageManager.GetUIText("EcMasterReadDrvAllPar_VerifyInfo_NoDrvError");
                        dgr.Cells["emmf_Cl_Info"].Style.ForeColor = Color.Red;
                        dgr.Cells["emmf_Cl_Info"].Style.SelectionForeColor = Color.Red;
                    }
                }
                emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {verifyTask.VerifyInfo}");
            }
            else if (verifyTask.SlaveIndex == verifyTask.ProjectSlaveCount // 工程站点不等于控制台站点时，错误情况二
                && verifyTask.SlaveIndex < verifyTask.ScanSlaveCount
                && verifyTask.IsHaveMoreSlave == true)
            {
                // Case two, more slaves scanned than in the project: the grid has no row for the
                // extra slaves, so only a log line is written.
                emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {verifyTask.VerifyInfo}");
            }
            else if (verifyTask.ScanSlaveCount > 0 && verifyTask.InitErrorIndex > 0)
            {
                // When an initialisation error index is set, every actual-value and info cell is
                // blanked with a dash, without a colour change.
                foreach (DataGridViewRow dgr in emmf_Dgv_DirveInfo.Rows)
                {
                    dgr.Cells["emmf_Cl_RealModel"].Value = "-";
                    dgr.Cells["emmf_Cl_RealCurrent"].Value = "-";
                    dgr.Cells["emmf_Cl_RealVoltage"].Value = "-";
                    dgr.Cells["emmf_Cl_Info"].Value = "-";
                }
                emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {verifyTask.VerifyInfo}");
            }
            else if (verifyTask.ScanSlaveCount > 0)
            {
                // Normal case: only the row whose tagged slave Index equals the task's SlaveIndex
                // is updated.
                foreach (DataGridViewRow dgr in emmf_Dgv_DirveInfo.Rows)
                {
                    EcatSlave ecatSlave = dgr.Tag as EcatSlave;
                    if (ecatSlave != null && ecatSlave.Index == verifyTask.SlaveIndex)
                    {
                        // Each actual value is written before its comparison, because the
                        // comparison reads it back from the cell as text.
                        dgr.Cells["emmf_Cl_RealModel"].Value = verifyTask.VerifyModel;
                        // 如果从站机型与实际机型不符，则改变背景颜色
                        if (dgr.Cells["emmf_Cl_SlaveModel"].Value.ToString() != dgr.Cells["emmf_Cl_RealModel"].Value.ToString())
                        {
                            // A mismatch marks both the project cell and the actual cell in cyan,
                            // also while selected; matching values leave the existing colour in
                            // place.
                            dgr.Cells["emmf_Cl_SlaveModel"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_SlaveModel"].Style.SelectionBackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealModel"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealModel"].Style.SelectionBackColor = Color.Cyan;
                        }

                        // Comparison is by ToString text, so the ushort read in Init_Info and
                        // VerifyCurrent match only if they print the same, for example 30 and
                        // "30".
                        dgr.Cells["emmf_Cl_RealCurrent"].Value = verifyTask.VerifyCurrent;
                        // 如果从站额定电流与实际额定电流不符，则改变背景颜色
                        if (dgr.Cells["emmf_Cl_SlaveCurrent"].Value.ToString() != dgr.Cells["emmf_Cl_RealCurrent"].Value.ToString())
                        {
                            dgr.Cells["emmf_Cl_SlaveCurrent"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_SlaveCurrent"].Style.SelectionBackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealCurrent"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealCurrent"].Style.SelectionBackColor = Color.Cyan;
                        }

                        dgr.Cells["emmf_Cl_RealVoltage"].Value = verifyTask.VerifyVoltage;
                        // 如果从站额定电压与实际额定电压不符，则改变背景颜色
                        if (dgr.Cells["emmf_Cl_SlaveVoltage"].Value.ToString() != dgr.Cells["emmf_Cl_RealVoltage"].Value.ToString())
                        {
                            dgr.Cells["emmf_Cl_SlaveVoltage"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_SlaveVoltage"].Style.SelectionBackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealVoltage"].Style.BackColor = Color.Cyan;
                            dgr.Cells["emmf_Cl_RealVoltage"].Style.SelectionBackColor = Color.Cyan;
                        }
                        // The info colour is chosen by keyword in either language; failure is
                        // tested first, so text holding both words turns red.
                        dgr.Cells["emmf_Cl_Info"].Value = verifyTask.VerifyInfo;

                        ///如果info包含“失败”，那么info字符颜色设置为红;
                        ///如果info包含“成功”，那么info字符颜色设置为绿;
                        if (verifyTask.VerifyInfo.Contains("失败") || verifyTask.VerifyInfo.Contains("failed"))
                        {
                            dgr.Cells["emmf_Cl_Info"].Style.ForeColor = Color.Red;
                            dgr.Cells["emmf_Cl_Info"].Style.SelectionForeColor = Color.Red;
                        }
                        else if (verifyTask.VerifyInfo.Contains("成功") || verifyTask.VerifyInfo.Contains("successfully"))
                        {
                            // Info holding neither keyword keeps whatever colour the cell already
                            // had.
                            dgr.Cells["emmf_Cl_Info"].Style.ForeColor = Color.Green;
                            dgr.Cells["emmf_Cl_Info"].Style.SelectionForeColor = Color.Green;
                        }
                    }
                }
                emmf_ListBox.Items.Add($"{DateTime.Now.ToString()}  {verifyTask.VerifyInfo}");
            }

            // An empty item separates one task's output from the next; it is drawn black by
            // emmf_ListBox_DrawItem.
            emmf_ListBox.Items.Add("");
            emmf_ListBox.SelectedIndex = emmf_ListBox.Items.Count - 1;
        }


        #endregion

        #region 预处理
        /// <summary>
        /// Adds the composited extended style to the base window parameters so the form and its
        /// children are painted together through one buffer.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region 拖动窗口
        /// <summary>
        /// 拖动窗口右侧
        /// </summary>
        private void dragLine_Right_MouseDown(object sender, MouseEventArgs e)
        {
            // The press starts a resize drag from the right edge panel.
            rightmove = true;
            mouseoldposition = e.Location;//记录鼠标指针运动
        }
        private void dragLine_Right_MouseMove(object sender, MouseEventArgs e)
        {
            // The flag is set to whether the left button is held, and the width changes only then;
            // because the panel is anchored right it moves with the new edge, so the cursor keeps
            // its offset: press at X 3, move to X 13, width grows by 10.
            if (rightmove = (e.Button == MouseButtons.Left))
                this.Size = new Size(this.Width + (e.X - mouseoldposition.X), this.Height);
        }
        private void dragLine_Right_MouseUp(object sender, MouseEventArgs e)
        {
            // After release both the edge panel and the form are repainted so no leftover drawing
            // stays behind the transparent panel.
            rightmove = false;
            emmf_DragLine_Right.Invalidate();
            emmf_DragLine_Right.Refresh();
            this.Refresh();
        }
        /// <summary>
        /// 拖动窗口右侧底部
        /// </summary>
        private void dragLine_RightDown_MouseDown(object sender, MouseEventArgs e)
        {
            // The corner panel drives width and height together.
            mainmove = true;
            mouseoldposition = e.Location;//记录鼠标指针运动
        }
        private void dragLine_RightDown_MouseMove(object sender, MouseEventArgs e)
        {
            // Both deltas come from the same press point; moving from (5,5) to (15,25) grows the
            // form by 10 wide and 20 high, within the form's minimum and maximum size.
            if (mainmove = (e.Button == MouseButtons.Left))
                this.Size = new Size(this.Width + (e.X - mouseoldposition.X), this.Height + (e.Y - mouseoldposition.Y));
        }
        private void dragLine_RightDown_MouseUp(object sender, MouseEventArgs e)
        {
            // Same repaint order as the right edge: panel first, then form.
            mainmove = false;
            emmf_DragLine_RightDown.Invalidate();
            emmf_DragLine_RightDown.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// 拖动窗口底部
        /// </summary>
        private void dragLine_Bottom_MouseDown(object sender, MouseEventArgs e)
        {
            // The bottom panel changes height only.
            bottommove = true;
            mouseoldposition = e.Location;//记录鼠标指针运动
        }
        private void dragLine_Bottom_MouseMove(object sender, MouseEventArgs e)
        {
            // Height grows by the vertical offset from the press point; dragging up gives a
            // negative offset and shrinks the form.
            if (bottommove = (e.Button == MouseButtons.Left))
                this.Size = new Size(this.Width, this.Height + (e.Y - mouseoldposition.Y));
        }
        private void dragLine_Bottom_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the flag and repaints the edge panel and the form, as the other edges do.
            bottommove = false;
            emmf_DragLine_Bottom.Invalidate();
            emmf_DragLine_Bottom.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// 拖动标题
        /// </summary>
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only records the press; the move itself starts on the first mouse move.
            mousedown = true;
        }
        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown)
            {
                // ReleaseCapture is needed before the message is sent, as the existing note
                // explains.
                ReleaseCapture();
                // SC_MOVE plus HTCAPTION (0xF010 + 2) tells Windows to move the
                // window as if its caption were being dragged. ReleaseCapture must come first so
                // the system can take over the mouse.
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                // Clearing the flag stops the next move from sending the message again; the system
                // move loop carries the window from here.
                mousedown = false;
            }
        }
        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // A press and release without moving leaves no pending move.
            mousedown = false;
        }
        #endregion

        #region 调整listbox窗口大小
        /// <summary>
        /// Starts a drag of the boundary between grid and log list.
        /// </summary>
        private void emmf_line_ListBox_MouseDown(object sender, MouseEventArgs e)
        {
            move = true;
        }

        private void emmf_line_ListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The flag follows the left button, so moves without it pressed do nothing.
            move = (e.Button == MouseButtons.Left);
            if (move == true)
            {
                // A positive e.Y means the cursor went down, shrinking the list, so a 100-pixel
                // minimum height is set; an upward drag instead caps the list at the form height
                // less 150.
                if (e.Y > 0)
                {
                    emmf_Panel_ListBox.MinimumSize = new Size(0, 100);
                }
                else
                {
                    emmf_Panel_ListBox.MaximumSize = new Size(0, this.Height - 150);
                }
                // The list grows by the upward distance: e.Y of -20 turns a height of 150 into
                // 170.
                emmf_Panel_ListBox.Height -= e.Y;
                // The grid takes the rest of the form height after the list.
                emmf_Dgv_DirveInfo.Height = this.Height - emmf_Panel_ListBox.Height;
            }
        }

        private void emmf_line_ListBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Release ends the boundary drag.
            move = false;
        }
        #endregion

        /// <summary>
        /// Window message 0x14 is returned without passing to the base handler; all other messages
        /// go on unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14)
            {
                return;
            }
            base.WndProc(ref m);
        }

        #region 画ListBox字体颜色
        /// <summary>
        /// 加在ListBox里，让list每一行前有空格，为其添加颜色            
        /// </summary>
        private void emmf_ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner-drawn items are painted here with no background step; an index outside the
            // current items, including -1, draws nothing.
            if (emmf_ListBox.Items.Count > 0 && emmf_ListBox.Items.Count > e.Index)
            {
                if (e.Index < 0)
                {
                    return;
                }
                // Text is read by index each time, so the colour always follows the current item.
                string str = this.emmf_ListBox.Items[e.Index].ToString();
                Color color = Color.Black;

                // Green is chosen first and red is tested after it, so a line holding both
                // keywords is drawn red; other lines stay black.
                if (str.Contains("成功") || str.Contains("successfully"))
                {
                    color = Color.Green;
                }

                if (str.Contains("失败") || str.Contains("failed"))
                {
                    color = Color.Red;
                }

                // Two leading spaces indent each line, and the brush colour carries the chosen
                // status.
                e.Graphics.DrawString("  " + str, e.Font, new SolidBrush(color), e.Bounds);
            }
        }
        #endregion

        #region 调整DataGridView的外观
        /// <summary>
        /// Highlights the whole row under the cursor; header cells, which report index -1, are
        /// ignored.
        /// </summary>
        private void dgv_DirveInfo_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex < 0)
            {
                return;
            }

            // Setting the row's DefaultCellStyle changes all its cells at once, while cells with
            // their own back colour, such as cyan mismatches, keep theirs.
            emmf_Dgv_DirveInfo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }

        /// <summary>
        /// Undoes the hover highlight under the same header checks.
        /// </summary>
        private void dgv_DirveInfo_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex < 0)
            {
                return;
            }

            // Restores the same pale colour the designer gives RowsDefaultCellStyle, so a left row
            // looks as before.
            emmf_Dgv_DirveInfo.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);
        }
        #endregion
    }
}
