/*
 * Implements the data manager tab of the EtherCAT master form. The per-slave read and write
 * checkbox columns split their work across two handlers: CellMouseDown handles header toggles and
 * cell editability, and CellMouseUp flips individual slaves. Ctrl+C and Ctrl+V act as window hot
 * keys only while the pointer is over the slave list; they move a drive's data through the
 * clipboard onto another slave. The tab also colours and clears its message list and lets the user
 * resize its bottom panel by dragging a line. UI commands enable or disable slave buttons, and a
 * scan worker looks for slaves. The saved scroll index dgvDataManager_FristIndex, the move flag
 * and theEcMasterScanWorker are shared between these handlers.
 */
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Forms.Command;
using IXRANEX.EservoX.User;
using IXRANEX.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    public partial class EcatMasterForm : Form
    {
        #region DataGridView不自动刷新索引号

        /// <summary>
        /// Handles the read (column 5) and write (column 7) checkbox columns, which are recognised
        /// by their header cell type. A header click (RowIndex below 0) flips the header's
        /// AllChecked flag, applies it to the slaves and reloads the grid. A body click only
        /// decides whether the cell may be edited; the value itself is flipped by
        /// emf_Dgv_DataManager_CellMouseUp.
        /// </summary>
        private void emf_Dgv_DataManager_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null)
            {
                return;
            }
            // Captured before any reload so the view can be put back at the end of the handler;
            // emf_Dgv_DataManager_Scroll keeps this field current.
            int scrollPos = dgvDataManager_FristIndex;

            if (e.ColumnIndex >= 0 && dgv.Columns[e.ColumnIndex].HeaderCell.GetType() == typeof(TextDataGridViewCheckBoxHeaderCell))
            {
                // The master is needed only for header clicks, but a missing project, network or
                // master ends the handler for every click in these columns, including the
                // ProjHasBeenChanged call.
                EcatNetworkProject p = ProjectManager.GetEcatNetworkProject();
                if (p == null)
                {
                    return;
                }

                EcatNetwork net = p.GetEcatNetwork();
                if (net == null)
                {
                    return;
                }

                EcatMaster master = net.GetMaster();
                if (master == null)
                {
                    return;
                }

                if (e.ColumnIndex == 5)
                {
                    if (e.RowIndex < 0)
                    {
                        // While IsWorkRunning reports a running job, the header click changes
                        // nothing.
                        if (!IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveReadStatus")))
                        {
                            TextDataGridViewCheckBoxHeaderCell myHeader = dgv.Columns[e.ColumnIndex].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
                            // AllChecked is toggled rather than derived from the slaves. If it was
                            // false, a click sets EnableRead to true on every enabled, identified
                            // slave, even ones that were already true. Disabled or unidentified
                            // slaves keep their current value.
                            myHeader.AllChecked = !myHeader.AllChecked;
                            myHeader.Checked = myHeader.AllChecked;

                            for (int i = 0; i < master.GetSlaveCount(); i++)
                            {
                                EcatSlave slave = master.GetEcatSlaveByListIndex(i);
                                if (slave == null)
                                {
                                    continue;
                                }

                                if (!slave.Enabled || !slave.IsIdentified)
                                {
                                    continue;
                                }

                                slave.EnableRead = myHeader.AllChecked;
                            }

                            DataManager_LoadEcatSlaveItems();
                            emf_Dgv_DataManager.ClearSelection();
                        }
                    }
                    else if (!dgv.Rows[e.RowIndex].IsNewRow)
                    {
                        // While a job is running, the clicked cell is locked so the following
                        // mouse-up cannot change it.
                        if (IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveReadStatus")))
                        {
                            dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        }
                        else
                        {
                            // The slave is taken from the row with the same index in
                            // emf_Dgv_EcatSlaveItems, so both grids must list the same slaves in
                            // the same order.
                            TreeNodeTag tag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                            if (tag == null)
                            {
                                dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                            }
                            else
                            {
                                EcatSlave slave = tag.DataObj as EcatSlave;
                                if (slave == null)
                                {
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                                }
                                else if (!slave.Enabled || !slave.IsIdentified)
                                {
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    // Only an enabled, identified slave leaves the cell editable.
                                    // Every other case (no tag, a tag without a slave, disabled,
                                    // unidentified) makes it read-only.
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                                }
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == 7)
                {
                    // Same flow as the read column, but for EnableWrite and with its own text key
                    // for the busy check.
                    if (e.RowIndex < 0)
                    {
                        if (!IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveWriteStatus")))
                        {
                            TextDataGridViewCheckBoxHeaderCell myHeader = dgv.Columns[e.ColumnIndex].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
                            myHeader.AllChecked = !myHeader.AllChecked;
                            myHeader.Checked = myHeader.AllChecked;

                            for (int i = 0; i < master.GetSlaveCount(); i++)
                            {
                                EcatSlave slave = master.GetEcatSlaveByListIndex(i);
                                if (slave == null)
                                {
                                    continue;
                                }

                                if (!slave.Enabled || !slave.IsIdentified)
                                {
                                    continue;
                                }

                                slave.EnableWrite = myHeader.AllChecked;
                            }

                            DataManager_LoadEcatSlaveItems();
                            emf_Dgv_DataManager.ClearSelection();
                        }
                    }
                    else if (!dgv.Rows[e.RowIndex].IsNewRow)
                    {
                        if (IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveWriteStatus")))
                        {
                            dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        }
                        else
                        {
                            TreeNodeTag tag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                            if (tag == null)
                            {
                                dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                            }
                            else
                            {
                                EcatSlave slave = tag.DataObj as EcatSlave;
                                if (slave == null)
                                {
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                                }
                                else if (!slave.Enabled || !slave.IsIdentified)
                                {
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                                }
                                else
                                {
                                    dgv[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                                }
                            }
                        }
                    }
                }

                // Reselects the clicked row and restores the saved scroll row. For a header click
                // e.RowIndex is -1. Exceptions from these assignments, such as an out-of-range
                // index, are swallowed so the project is still marked as changed.
                if (dgv.RowCount > 0)
                {
                    try
                    {
                        emf_Dgv_DataManager.SelectedIndex = e.RowIndex;
                        this.emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = scrollPos;
                    }
                    catch
                    {

                    }
                }

                // Runs for every click in a checkbox-header column, including clicks that only set
                // ReadOnly or that were blocked by a running job.
                ProjHasBeenChanged();
            }
        }

        /// <summary>
        /// Highlights the hovered row in pale blue only when its slave is enabled and identified,
        /// so rows that cannot be toggled stay plain. Header cells and the row-header column are
        /// skipped by the negative-index checks.
        /// </summary>
        private void ecMasterForm_Dgv_DataManager_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridView dgv = sender as DataGridView;
            if (dgv == null)
            {
                return;
            }
            DataGridViewRow row = dgv.Rows[e.RowIndex];
            if (row == null)
            {
                return;
            }
            TreeNodeTag tag = row.Tag as TreeNodeTag;
            if (tag == null)
            {
                return;
            }
            EcatSlave slave = tag.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }
            if (!slave.Enabled || !slave.IsIdentified)
            {
                return;
            }
            emf_Dgv_DataManager.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }

        /// <summary>
        /// Uses the same checks as CellMouseEnter, so white is restored only on rows that pass
        /// them.
        /// </summary>
        private void ecMasterForm_Dgv_DataManager_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            DataGridView dgv = sender as DataGridView;
            if (dgv == null)
            {
                return;
            }
            DataGridViewRow row = dgv.Rows[e.RowIndex];
            if (row == null)
            {
                return;
            }
            TreeNodeTag tag = row.Tag as TreeNodeTag;
            if (tag == null)
            {
                return;
            }
            EcatSlave slave = tag.DataObj as EcatSlave;
            if (slave == null)
            {
                return;
            }
            if (!slave.Enabled || !slave.IsIdentified)
            {
                return;
            }
            emf_Dgv_DataManager.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// Performs the per-row toggle on a left mouse-up in column 5 (EnableRead) or column 7
        /// (EnableWrite). This handler repeats the slave checks itself instead of relying on the
        /// ReadOnly state set by CellMouseDown. Header rows, other buttons and other columns do
        /// nothing.
        /// </summary>
        private void emf_Dgv_DataManager_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex == 5)
                {
                    if (IsWorkRunning(null))
                    {
                        return;
                    }

                    int scrollPos = dgvDataManager_FristIndex;
                    TreeNodeTag tag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                    if (tag == null)
                    {
                        return;
                    }
                    EcatSlave slave = tag.DataObj as EcatSlave;
                    if (slave == null)
                    {
                        return;
                    }
                    if (slave.Enabled && slave.IsIdentified)
                    {
                        // Flips the flag on the slave object. The grid is then rebuilt from the
                        // slaves, not from the checkbox value.
                        slave.EnableRead = !slave.EnableRead;
                    }
                    else
                    {
                        return;
                    }

                    DataManager_LoadEcatSlaveItems();
                    try
                    {
                        emf_Dgv_DataManager.SelectedIndex = e.RowIndex;
                        this.emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = scrollPos;
                    }
                    catch
                    {

                    }
                    // Reached only after an actual toggle; every earlier return leaves the project
                    // unmarked.
                    ProjHasBeenChanged();
                }
                else if (e.ColumnIndex == 7)
                {
                    if (IsWorkRunning(null))
                    {
                        return;
                    }

                    int scrollPos = dgvDataManager_FristIndex;
                    TreeNodeTag tag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                    if (tag == null)
                    {
                        return;
                    }
                    EcatSlave slave = tag.DataObj as EcatSlave;
                    if (slave == null)
                    {
                        return;
                    }
                    if (slave.Enabled && slave.IsIdentified)
                    {
                        slave.EnableWrite = !slave.EnableWrite;
                    }
                    else
                    {
                        return;
                    }

                    DataManager_LoadEcatSlaveItems();
                    try
                    {
                        emf_Dgv_DataManager.SelectedIndex = e.RowIndex;
                        this.emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = scrollPos;
                    }
                    catch
                    {

                    }
                    ProjHasBeenChanged();
                }
            }
        }

        /// <summary>
        /// Gives the note column the width beyond 1070 px when the grid is wider than 1450 px, and
        /// 400 px otherwise. Example: a 1600 px grid gives 1600 − 1050 = 550 &gt; 400, so the note
        /// width is 1600 − 1070 = 530. A 1400 px grid gives 350, so the width is 400.
        /// </summary>
        private void ecMasterForm_Dgv_DataManager_Resize(object sender, EventArgs e)
        {
            if (emf_Dgv_DataManager.Width - 1050 > 400)
            {
                emf_Cl_DataManagerNote.Width = emf_Dgv_DataManager.Width - 1070;
            }
            else
            {
                emf_Cl_DataManagerNote.Width = 400;
            }
        }

        /// <summary>
        /// Records only vertical scroll positions. The handlers above reapply the stored value as
        /// FirstDisplayedScrollingRowIndex after reloading.
        /// </summary>
        private void emf_Dgv_DataManager_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    dgvDataManager_FristIndex = e.NewValue;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 复制粘贴伺服数据
        /// <summary>
        /// Ctrl+C and Ctrl+V are registered with ids 103 and 104 only while the pointer is over
        /// emf_Dgv_EcatSlaveItems, and MouseLeave frees the same ids. A registered hot key is
        /// captured system-wide, so during that time these shortcuts reach WndProc instead of the
        /// focused control.
        /// </summary>
        private void emf_Dgv_EcatSlaveItems_MouseEnter(object sender, EventArgs e)
        {
            FormMove.RegisterHotKey(this.Handle, 103, FormMove.KeyModifiers.Ctrl, Keys.C);
            FormMove.RegisterHotKey(this.Handle, 104, FormMove.KeyModifiers.Ctrl, Keys.V);
        }

        private void emf_Dgv_EcatSlaveItems_MouseLeave(object sender, EventArgs e)
        {
            FormMove.UnregisterHotKey(this.Handle, 103);
            FormMove.UnregisterHotKey(this.Handle, 104);
        }

        /// <summary>
        /// Dispatches WM_HOTKEY by the id given to RegisterHotKey. Every hot key message, including
        /// unknown ids, is consumed without reaching base.WndProc; all other messages go to the
        /// base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY
            if (m.Msg == 0x0312)
            {
                switch ((int)m.WParam)
                {
                    case 103://返回ID
                        {
                            CtrlC_Copy();
                            break;
                        }
                    case 104://返回ID
                        {
                            CtrlV_Paste();
                            break;
                        }
                    default:
                        break;
                }
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Copies only an identified slave that is an EcatSlaveDrive with both drive data and drive
        /// id data available. An unidentified slave gets a warning tip; the other failed checks
        /// return silently.
        /// </summary>
        private void CtrlC_Copy()
        {
            EcatSlave slave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (slave == null)
            {
                return;
            }
            if (!slave.IsIdentified)
            {
                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveUnrecognizedCannotCopy"), 800, false, true);
                return;
            }

            EcatSlaveDrive ecatSlaveDrive = slave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
            {
                return;
            }

            SlaveDrive drive = ecatSlaveDrive.GetDrive();
            if (drive == null)
            {
                return;
            }
            DriveData driveData = drive.GetDriveData();
            if (driveData == null)
            {
                return;
            }
            DriveIdData driveIdData = drive.GetDriveIdData();
            if (driveIdData == null)
            {
                return;
            }

            try
            {
                // Bundles the drive data, id data, enabled flag, note and display text, and places
                // them on the clipboard under the custom format name that CtrlV_Paste reads back.
                // Any clipboard exception is swallowed without a message.
                EcatSlaveDataClass _cloneObj = new EcatSlaveDataClass();
                _cloneObj.DrvData = driveData;
                _cloneObj.DrvIdData = driveIdData;
                _cloneObj.Enable = slave.Enabled;
                _cloneObj.Note = slave.Note;
                _cloneObj.CopySlaveText = slave.Text;

                Clipboard.SetDataObject(new System.Windows.Forms.DataObject("xixue", _cloneObj));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Applies clipboard data to the selected slave's position through CopySlaveData. It then
        /// rebuilds the slave list, reinitialises the read and write states of all slaves, restores
        /// selection and scroll, raises the config-changed event and marks the project changed.
        /// Nothing happens while a job is running.
        /// </summary>
        private void CtrlV_Paste()
        {
            if (IsWorkRunning(emf_Button_CopySlave.Text))
            {
                return;
            }

            EcatSlave slave = GetDgv_EcatSlaveItemsSelectedEcatSlave();
            if (slave == null)
            {
                return;
            }

            EcatNetworkProject proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
            {
                return;
            }
            EcatNetwork net = proj.GetEcatNetwork();
            if (net == null)
            {
                return;
            }

            EcatMaster master = net.GetMaster();
            if (master == null)
            {
                return;
            }
            try
            {
                // GetData returns null when the format is absent, which ends the paste here. A
                // null data object or a failed cast throws instead, and the outer catch ends the
                // paste silently.
                EcatSlaveDataClass _cloneObj = (EcatSlaveDataClass)Clipboard.GetDataObject().GetData("xixue");
                if (_cloneObj == null)
                {
                    return;
                }

                DriveData driveData = (DriveData)_cloneObj.DrvData;
                if (driveData == null)
                {
                    return;
                }

                DriveIdData driveIdData = (DriveIdData)_cloneObj.DrvIdData;
                if (driveIdData == null)
                {
                    return;
                }

                bool enable = _cloneObj.Enable;
                string note = _cloneObj.Note;
                // The pasted data is written at the selected slave's Index. The copied slave's own
                // text is passed along as copySlaveText.
                int position = slave.Index;
                string copySlaveText = _cloneObj.CopySlaveText;

                // This is the scroll position of the slave list, not of the data manager grid; it
                // is reapplied after LoadEcatSlaveItems.
                int scrollPos = dgvEcatSlaveItems_FristIndex;

                CopySlaveData(net, master, driveIdData, driveData, enable, position, note, copySlaveText);

                LoadEcatSlaveItems();

                #region 粘贴后在DGV中的所有伺服的设置

                InitReadStatus(master);
                InitWriteStatus(master);
                #endregion
                try
                {
                    // position − 1 treats Index as one-based: a selected slave with Index 3
                    // reselects row 2. Out-of-range exceptions are swallowed.
                    this.emf_Dgv_EcatSlaveItems.SelectedIndex = position - 1;
                    this.emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = scrollPos;
                }
                catch
                {

                }

                EcatSlaveConfigChanged_RaiseEvent(null);

                ProjHasBeenChanged();

                // After a paste on a connected master, all communication workers are disconnected.
                if (master.IsEcMasterConnect)
                {
                    WorkManager.DisConnectAllCommWorker();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 数据管理器信息栏右击删除消息
        /// <summary>
        /// Owner-draws each message in a colour chosen by keywords, checked in order: success
        /// green, failure red, stop or disconnect brown. A later match overrides an earlier one, so
        /// "Read success, then disconnect" is brown and "Read success, write fail" is red. Text is
        /// drawn into e.Bounds and the background is not painted. The guard requires 0 ≤ e.Index
        /// &lt; Items.Count.
        /// </summary>
        private void ecMasterForm_ListBox_DataManagerInfo_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (emf_ListBox_DataManagerInfo.Items.Count > 0 && emf_ListBox_DataManagerInfo.Items.Count > e.Index)
            {
                if (e.Index < 0)
                {
                    return;
                }

                string infoStr = emf_ListBox_DataManagerInfo.Items[e.Index].ToString();
                Color myColor = Color.Black;
                if (infoStr.Contains("成功") || infoStr.Contains("Success") || infoStr.Contains("success"))
                {
                    myColor = Color.Green;
                }
                if (infoStr.Contains("失败") || infoStr.Contains("Fail") || infoStr.Contains("fail"))
                {
                    myColor = Color.Red;
                }
                if (infoStr.Contains("停止") || infoStr.Contains("Disconnect") || infoStr.Contains("disconnect"))
                {
                    myColor = Color.Brown;
                }
                e.Graphics.DrawString(infoStr, e.Font, new SolidBrush(myColor), e.Bounds);
            }
        }

        /// <summary>
        /// Each right click builds a new menu with a single clear-messages item.
        /// DataManager_ContextMenuStrip_ItemClicked clears the whole list regardless of which item
        /// was clicked.
        /// </summary>
        private void ecMasterForm_ListBox_DataManagerInfo_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UIContextMenuStrip ContextMenuStrip = new UIContextMenuStrip();
                ContextMenuStrip.BackColor = Color.FromArgb(235, 243, 255);
                ContextMenuStrip.Font = new System.Drawing.Font("微软雅黑", 9.75f);
                ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                ContextMenuStrip.ShowImageMargin = false;
                ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(DataManager_ContextMenuStrip_ItemClicked);
                ContextMenuStrip.Items.Add(LanguageManager.GetUIText("emf_ClearMessage"));
                ContextMenuStrip.Show(Cursor.Position);
            }
        }

        private void DataManager_ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            emf_ListBox_DataManagerInfo.Items.Clear();
        }

        /// <summary>
        /// The move flag is set on press and cleared on release; MouseMove also recomputes it from
        /// the left button.
        /// </summary>
        private void DragLine_DataManager_MouseDown(object sender, MouseEventArgs e)
        {
            move = true;
        }

        private void DragLine_DataManager_MouseMove(object sender, MouseEventArgs e)
        {
            // The assignment makes move true only while the left button is held, so hovering over
            // the line does nothing.
            if ((move = e.Button == MouseButtons.Left))
            {
                // WM_SETREDRAW, 关闭重绘
                FormMove.SendMessage(this.Handle, 0x000B, 0, IntPtr.Zero);
                // e.Y is relative to the drag line. A positive value means the pointer is below
                // it, so the bottom panel shrinks and a 100 px minimum guards it. A negative value
                // grows the panel, capped at the tab height minus 150.
                if (e.Y > 0)
                {
                    emf_Panel_DataManagerBottom.MinimumSize = new Size(0, 100);
                }
                else
                {
                    emf_Panel_DataManagerBottom.MaximumSize = new Size(0, emf_TabPage_DataManager.Height - 150);
                }
                // Example: a tab 600 high with a bottom panel of 200 and e.Y = −30 gives a bottom
                // of 230 and a centre of 370. Upward drags stop at 450 through MaximumSize. Redraw
                // is suspended around these changes and then the form is refreshed once.
                emf_Panel_DataManagerBottom.Height -= e.Y;
                emf_Panel_DataManagerCenter.Height = emf_TabPage_DataManager.Height - emf_Panel_DataManagerBottom.Height;
                // WM_SETREDRAW, 恢复重绘
                FormMove.SendMessage(this.Handle, 0x000B, 1, IntPtr.Zero);
                Refresh();
            }
        }

        private void DragLine_DataManager_MouseUp(object sender, MouseEventArgs e)
        {
            move = false;
        }

        /// <summary>
        /// Clamps the bottom panel to the tab height minus 150 when the tab is resized; for
        /// example, a tab of 300 with a bottom of 200 gives 150. The check is skipped while the top
        /// form, or this form when GetTopForm returns null, is minimized.
        /// </summary>
        private void emf_TabPage_DataManager_Resize(object sender, EventArgs e)
        {
            Form frm = GetTopForm();
            if (frm == null)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
            }

            if (emf_Panel_DataManagerBottom.Height >= emf_TabPage_DataManager.Height - 150)
            {
                emf_Panel_DataManagerBottom.Height = emf_TabPage_DataManager.Height - 150;
            }
        }
        #endregion

        #region 加载命令 (Load function)
        /// <summary>
        /// 加载命令
        /// </summary>
        private void LoadUiCommands()
        {
            #region 选中以太网子节点
            // Both commands must be created here before anything executes them. Each forwards
            // Execute to a handler that enables buttons according to the type of e.DataObj.
            UiCommand_SelectEcatSlaveNode = new UICommand();
            UiCommand_SelectEcatSlaveNode.Execute += new EventHandler<UICommandEventArgs>(UiCommand_SelectEcatSlaveNode_Execute);
            #endregion

            #region 选中驱动器信息子节点
            UiCommand_SelectDriveInfoNode = new UICommand();
            UiCommand_SelectDriveInfoNode.Execute += new EventHandler<UICommandEventArgs>(UiCommand_SelectDriveInfoNode_Execute);
            #endregion
        }

        /// <summary>
        /// A non-null EcatSlave in DataObj enables the slave buttons; null or any other type
        /// disables them.
        /// </summary>
        private void UiCommand_SelectEcatSlaveNode_Execute(object sender, UICommandEventArgs e)
        {
            if (e.DataObj != null)
            {
                EcatSlave masterSlave = e.DataObj as EcatSlave;
                if (masterSlave != null)
                {
                    SelectEcatSlaveNode_UiUpdate(true);
                    return;
                }
                else
                {
                    SelectEcatSlaveNode_UiUpdate(false);
                    return;
                }
            }
            else
            {
                SelectEcatSlaveNode_UiUpdate(false);
                return;
            }
        }

        /// <summary>
        /// Here the modify button changes only when a drive info is selected, and
        /// SelectDriveInfoNode_UiUpdate changes it only when a slave is selected. Otherwise the
        /// button keeps its previous state.
        /// </summary>
        private void SelectEcatSlaveNode_UiUpdate(bool isValidSlave)
        {
            emf_Button_DeleteSlave.Enabled = isValidSlave;
            emf_Button_MoveUpSlave.Enabled = isValidSlave;
            emf_Button_MoveDownSlave.Enabled = isValidSlave;
            emf_Button_CopySlave.Enabled = isValidSlave;
            if (GetSelectedDriveInfo() != null)
            {
                emf_Button_ModifySlave.Enabled = isValidSlave;
            }
        }

        private void UiCommand_SelectDriveInfoNode_Execute(object sender, UICommandEventArgs e)
        {
            if (e.DataObj != null)
            {
                DriveInfo drvInfo = e.DataObj as DriveInfo;
                if (drvInfo != null)
                {
                    SelectDriveInfoNode_UiUpdate(true);
                    return;
                }
                else
                {
                    SelectDriveInfoNode_UiUpdate(false);
                    return;
                }
            }
            else
            {
                SelectDriveInfoNode_UiUpdate(false);
                return;
            }
        }

        private void SelectDriveInfoNode_UiUpdate(bool isValidDriveInfo)
        {
            // Adding a slave needs a valid DriveInfo selection.
            emf_Button_AddSlave.Enabled = isValidDriveInfo;
            if (GetDgv_EcatSlaveItemsSelectedEcatSlave() != null)
            {
                emf_Button_ModifySlave.Enabled = isValidDriveInfo;
            }
        }
        #endregion

        #region 以太网板卡停止所有通讯（Methed_Stop all communication of Ethernet card）
        //以太网板卡停止所有通讯
        private void StopAllCommunication()
        {
            WorkManager.DisConnectAllCommWorker();
        }
        #endregion

        #region 扫描伺服 (Scan slave)

        /// <summary>
        /// Scanning needs a usable scan worker, the project's master and at least one network
        /// interface. If the master already has slaves, the user must confirm with OK. The worker
        /// then runs with the comm server and the master as DataObj, and progress returns through
        /// the events wired in InitializeEcMasterScanWorker.
        /// </summary>
        private void ScanSlave_Start()
        {
            if (!InitializeEcMasterScanWorker())
            {
                return;
            }

            EcatNetworkProject project = ProjectManager.GetEcatNetworkProject();
            if (project == null)
            {
                return;
            }

            EcatNetwork network = project.GetEcatNetwork();
            if (network == null)
            {
                return;
            }
            EcatMaster master = network.GetMaster();
            if (master == null)
            {
                return;
            }


            if (NicManager.GetNicInfoCount() == 0)
            {
                // Places the error tip in screen coordinates, centred under the button and 20 px
                // below its bottom edge. Example: a 120×30 button whose top-left is at (100,50)
                // puts the tip at (160,100).
                Point point = emf_Button_ScanSlave.PointToScreen(new Point(0, 0));
                point.X += emf_Button_ScanSlave.Width / 2;
                point.Y += emf_Button_ScanSlave.Height + 20;
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, point, true);
                return;
            }

            if (master.GetSlaveCount() != 0)
            {
                string msg = LanguageManager.GetUIText("emf_ScanWaringMessage");
                string warning = LanguageManager.GetUIText("emf_ScanWaring");
                if (MessageBox.Show(msg, warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return;
                }
            }

            EcMasterCommWorkerParameter workParam = new EcMasterCommWorkerParameter();
            workParam.CommServer = IXRANEX.EcatMaster.Comm.EcMasterCommService.GetCommServer();
            workParam.DataObj = master;
            theEcMasterScanWorker.Run(workParam);
        }

        private void ScanSlave_Stop()
        {
            if (theEcMasterScanWorker.IsRunning)
            {
                theEcMasterScanWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the ScanSlave worker and returns false after showing a message if it is not an
        /// EcMasterScanWorker, which makes ScanSlave_Start stop. CreateEcMasterCommWorker is called
        /// twice: once for the type check and once to keep the result.
        /// </summary>
        private bool InitializeEcMasterScanWorker()
        {
            if (!(WorkManager.CreateEcMasterCommWorker(IXRANEX.EcatMaster.Comm.EcMasterCommInsType.ScanSlave) is EcMasterScanWorker))
            {
                ShowWorkerMessage(IXRANEX.EcatMaster.Comm.EcMasterCommInsType.ScanSlave);
                return false;
            }
            theEcMasterScanWorker = WorkManager.CreateEcMasterCommWorker(IXRANEX.EcatMaster.Comm.EcMasterCommInsType.ScanSlave) as EcMasterScanWorker;
            // Removing each handler before adding it keeps it attached once if the same worker
            // instance is returned on a later scan. Removing a handler that is not attached does
            // nothing.
            theEcMasterScanWorker.WorkStart -= new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_WorkStart);
            theEcMasterScanWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_WorkStart);

            theEcMasterScanWorker.WorkEnd -= new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_WorkEnd);
            theEcMasterScanWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_WorkEnd);

            theEcMasterScanWorker.HasException -= new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_HasException);
            theEcMasterScanWorker.HasException += new EventHandler<CommWorkerEventArgs>(TheEcMasterScanWorker_HasException);

            theEcMasterScanWorker.TaskStart -= new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_TaskStart);
            theEcMasterScanWorker.TaskStart += new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_TaskStart);

            theEcMasterScanWorker.TaskEnd -= new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_TaskEnd);
            theEcMasterScanWorker.TaskEnd += new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_TaskEnd);

            theEcMasterScanWorker.CommErrorRetry -= new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_CommErrorRetry);
            theEcMasterScanWorker.CommErrorRetry += new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_CommErrorRetry);

            theEcMasterScanWorker.UpDataSlaveStatus -= new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_UpDataSlaveStatus);
            theEcMasterScanWorker.UpDataSlaveStatus += new EventHandler<EcMasterCommWorkerEventArgs>(TheEcMasterScanWorker_UpDataSlaveStatus);
            return true;
        }

        /// <summary>
        /// BeginInvoke queues the update onto the form's UI thread without waiting, so this handler
        /// may be raised from any thread. It is skipped before the handle exists or after disposal,
        /// when BeginInvoke would throw.
        /// </summary>
        private void TheEcMasterScanWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ScanSlave_WorkStart_Update), new object[] { e });
            }
        }

        private void ScanSlave_WorkStart_Update(CommWorkerEventArgs e)
        {

        }

        private void TheEcMasterScanWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ScanSlave_WorkEnd_Update), new object[] { e });
            }
        }

        private void ScanSlave_WorkEnd_Update(CommWorkerEventArgs e)
        {

        }

        /// <summary>
        /// Marshals task-start notifications to the UI thread with the same handle and disposal
        /// guard as the work events.
        /// </summary>
        private void TheEcMasterScanWorker_TaskStart(object sender, EcMasterCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(ScanSlave_TaskStart_Update), new object[] { e });
            }
        }
        #endregion
    }
}
