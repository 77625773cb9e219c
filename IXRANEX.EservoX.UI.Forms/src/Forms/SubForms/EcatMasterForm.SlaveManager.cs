/*
 * Turns EtherCAT slave objects from the current network project into rows of two grids: the slave
 * list and the data manager grid. Each row, and each drive model node in the product tree, carries
 * a TreeNodeTag holding the underlying object and the command to run when it is selected, and the
 * two GetSelected helpers read that object back. LoadEcatSlaveItem also appends the matching data
 * manager row, so the two grids are filled in step, while DataManager_LoadEcatSlaveItems rebuilds
 * only the data manager grid and recomputes its read and write header check boxes.
 * DataManagerDataGridStyleInit has to run before that rebuild, because the rebuild casts those
 * header cells to the check-box type it installs. The rest handles the coloured message list,
 * drag-resizing of the bottom panel, and starting the stop, compare and copy actions that share
 * the ecatSlaveCompareForm, copyParametersForm and move fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Linq;
using PopupTool;
using Sunny.UI;
using IXRANEX.EcatMaster.Comm;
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
        #region  从站管理界面

        #region 从站管理界面功能

        #region 读写从站数据

        #region 1-更新从站连接参数界面

        /// <summary>
        /// Adds one row for a slave to the slave list grid and then the matching row to the data
        /// manager grid. It returns silently, adding no row to either grid, when the slave is null,
        /// is not an EcatSlaveDrive, or has no SlaveDrive. A drive without DriveInfo still gets a
        /// row, with a localized error text in the model column.
        /// </summary>
        private void LoadEcatSlaveItem(EcatSlave ecatSlave)
        {
            if (ecatSlave == null)
            {
                return;
            }

            EcatSlaveDrive drv = ecatSlave as EcatSlaveDrive;
            if (drv == null)
            {
                return;
            }

            SlaveDrive theDrv = drv.GetDrive();
            if (theDrv == null)
            {
                return;
            }

            DriveInfo theDrvInfo = theDrv.GetDriveInfo();
            string theModel = "";
            if (theDrvInfo == null)
            {
                theModel = LanguageManager.GetUIText("EcMasterVerifyTask_VerifyModel_EctherCATDrvModelError");
            }
            else
            {
                theModel = theDrvInfo.VisibleModel;
            }

            //增加DataGrideViewRow
            DataGridViewRow theDataGridViewRow = new DataGridViewRow();
            //DataGridViewRow.Tag
            TreeNodeTag tag = new TreeNodeTag();
            tag.DataObj = ecatSlave;
            tag.SelectedCommand = this.UiCommand_SelectEcatSlaveNode;
            theDataGridViewRow.Tag = tag;

            //使能Enabled
            DataGridViewCheckBoxCell Enabled = new DataGridViewCheckBoxCell();
            // An unidentified slave has its Enabled, EnableRead and EnableWrite flags cleared on
            // the slave object itself, not only in the grid. This happens before the check-box
            // value is read and before the data manager row is built, so both rows show the slave
            // as disabled, and the row is greyed out and made read-only.
            if (!ecatSlave.IsIdentified)
            {
                ecatSlave.Enabled = false;
                ecatSlave.EnableRead = false;
                ecatSlave.EnableWrite = false;
                theDataGridViewRow.ReadOnly = true;
                theDataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                theDataGridViewRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            }
            Enabled.Value = ecatSlave.Enabled;

            //站地址Alias
            DataGridViewTextBoxCell SlaveAlias = new DataGridViewTextBoxCell();
            // Convert.ToString with base 16 gives lowercase hex, and the alias is padded to four
            // digits, so alias 26 is shown as "001ah". The address below is not padded, so address
            // 1001 is shown as "3e9h".
            SlaveAlias.Value = System.Convert.ToString((int)ecatSlave.SlaveAlias, 16).PadLeft(4, '0') + "h";

            //网络地址Addr
            DataGridViewTextBoxCell SlaveAddr = new DataGridViewTextBoxCell();
            SlaveAddr.Value = System.Convert.ToString((int)ecatSlave.SlaveAddr, 16) + "h";

            DataGridViewTextBoxCell SlaveVersion = new DataGridViewTextBoxCell();
            SlaveVersion.Value = ecatSlave.Text;

            //从站型号Model
            DataGridViewTextBoxCell SlaveModel = new DataGridViewTextBoxCell();
            SlaveModel.Value = theModel;

            //备注
            DataGridViewTextBoxCell Note = new DataGridViewTextBoxCell();
            // The cells are added in the order Enabled, Alias, Addr, Version, Model, Note, and
            // that order must match the column order of emf_Dgv_EcatSlaveItems.
            Note.Value = ecatSlave.Note;

            //加入到DataGridViewRow集合中
            theDataGridViewRow.Cells.AddRange(new DataGridViewCell[] { Enabled, SlaveAlias, SlaveAddr, SlaveVersion, SlaveModel, Note });

            //增加DataGirdView的相应行
            emf_Dgv_EcatSlaveItems.Rows.Add(theDataGridViewRow);
            // Clears the selection that adding a row can leave behind, so no slave appears
            // selected until the user picks one.
            emf_Dgv_EcatSlaveItems.ClearSelection();
            // Appends rather than rebuilds, so the data manager grid grows by exactly one row for
            // each slave row added here.
            DataManager_LoadEcatSlaveItem(ecatSlave);
        }

        /// <summary>
        /// Rebuilds the data manager grid from the master's slave list and sets the read and write
        /// header check boxes from the slaves' flags. The rows are cleared first, so a missing
        /// project, network or master leaves the grid empty and the header flags as they were.
        /// </summary>
        private void DataManager_LoadEcatSlaveItems()
        {
            //清除所有行
            emf_Dgv_DataManager.Rows.Clear();

            //获取
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (theEcatNetworkProject == null)
            {
                return;
            }

            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (theEcatNetwork == null)
            {
                return;
            }

            EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (theEcatMaster == null)
            {
                return;
            }

            // These flags start as "all true, none seen" and are folded over identified slaves
            // only. For example, if identified slave A is enabled with read on, B is enabled with
            // read off and C is disabled, the result is oneReadEanble true, allReadEanble false,
            // oneEnable true and allEanble false. A disabled slave never clears allReadEanble or
            // allWriteEanble.
            allEanble = true;
            oneEnable = false;
            allReadEanble = true;
            oneReadEanble = false;
            allWriteEanble = true;
            oneWriteEanble = false;

            EcatSlave ecatSlave = null;
            int count = theEcatMaster.GetSlaveCount();
            for (int i = 0; i < count; i++)
            {
                ecatSlave = theEcatMaster.GetEcatSlaveByListIndex(i);

                if (ecatSlave != null)
                {
                    // The row is added for every non-null slave, identified or not. Only the flag
                    // counting below is limited to identified slaves.
                    DataManager_LoadEcatSlaveItem(ecatSlave);
                    if (ecatSlave.IsIdentified)
                    {
                        if (ecatSlave.Enabled)
                        {
                            if (ecatSlave.EnableRead)
                            {
                                oneReadEanble = true;
                            }
                            else
                            {
                                allReadEanble = false;
                            }

                            if (ecatSlave.EnableWrite)
                            {
                                oneWriteEanble = true;
                            }
                            else
                            {
                                allWriteEanble = false;
                            }

                            oneEnable = true;
                        }
                        else
                        {
                            allEanble = false;
                        }
                    }
                }
            }

            // Column 5 holds the Read check box, matching the cell order built in
            // DataManager_LoadEcatSlaveItem. The as-cast yields null unless
            // DataManagerDataGridStyleInit has already installed a
            // TextDataGridViewCheckBoxHeaderCell there.
            TextDataGridViewCheckBoxHeaderCell read_headerCell = emf_Dgv_DataManager.Columns[5].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            // This branch runs only when at least one identified slave exists and none is enabled.
            // With no identified slaves, allEanble stays true, so the else branch runs and sets
            // AllChecked true and Checked false.
            if (!allEanble && !oneEnable)
            {
                read_headerCell.AllChecked = false;
                read_headerCell.Checked = false;
            }
            else
            {
                read_headerCell.AllChecked = allReadEanble;
                read_headerCell.Checked = oneReadEanble;
            }

            // Column 7 holds the Write check box. The header states are worked out the same way as
            // for the read column.
            TextDataGridViewCheckBoxHeaderCell write_headerCell = emf_Dgv_DataManager.Columns[7].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            if (!allEanble && !oneEnable)
            {
                write_headerCell.AllChecked = false;
                write_headerCell.Checked = false;
            }
            else
            {
                write_headerCell.AllChecked = allWriteEanble;
                write_headerCell.Checked = oneWriteEanble;
            }
        }

        /// <summary>
        /// Builds one data manager row for a slave, with the same guards as LoadEcatSlaveItem but a
        /// different localized error key when DriveInfo is missing. The row holds ten cells, and
        /// their positions are fixed because the header code reads columns 5 and 7.
        /// </summary>
        private void DataManager_LoadEcatSlaveItem(EcatSlave ecatSlave)
        {
            if (ecatSlave == null)
            {
                return;
            }

            EcatSlaveDrive drv = ecatSlave as EcatSlaveDrive;
            if (drv == null)
            {
                return;
            }
            SlaveDrive theDrv = drv.GetDrive();
            if (theDrv == null)
            {
                return;
            }

            DriveInfo theDrvInfo = theDrv.GetDriveInfo();
            string theModel = "";
            if (theDrvInfo == null)
            {
                theModel = LanguageManager.GetUIText("EcMasterSacn_SalveModelError");
            }
            else
            {
                theModel = theDrvInfo.VisibleModel;
            }

            //增加DataGrideViewRow
            DataGridViewRow theDataGridViewRow = new DataGridViewRow();
            //DataGridViewRow.Tag
            TreeNodeTag tag = new TreeNodeTag();
            tag.DataObj = ecatSlave;
            tag.SelectedCommand = this.UiCommand_SelectEcatSlaveNode;
            theDataGridViewRow.Tag = tag;

            //是否配置
            DataGridViewTextBoxCell IsConfiguration = new DataGridViewTextBoxCell();

            // A disabled slave gets a grey row and the "not enabled" text. Only its Read and Write
            // cells are made read-only further down; the whole row is not locked.
            if (ecatSlave.Enabled)
            {
                IsConfiguration.Value = LanguageManager.GetUIText("emf_SlaveHasEnabled");
            }
            else
            {
                theDataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(230, 230, 230);
                theDataGridViewRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
                IsConfiguration.Value = LanguageManager.GetUIText("emf_SlaveNotEnabled");
            }

            //站地址Alias
            DataGridViewTextBoxCell SlaveAlias = new DataGridViewTextBoxCell();
            SlaveAlias.Value = System.Convert.ToString((int)ecatSlave.SlaveAlias, 16).PadLeft(4, '0') + "h";

            //网络地址Addr
            DataGridViewTextBoxCell SlaveAddr = new DataGridViewTextBoxCell();
            SlaveAddr.Value = System.Convert.ToString((int)ecatSlave.SlaveAddr, 16) + "h";

            DataGridViewTextBoxCell SlaveVersion = new DataGridViewTextBoxCell();
            SlaveVersion.Value = ecatSlave.Text;

            //从站型号Model
            DataGridViewTextBoxCell SlaveModel = new DataGridViewTextBoxCell();
            SlaveModel.Value = theModel;

            //是否读取
            DataGridViewCheckBoxCell Read = new DataGridViewCheckBoxCell();
            // TrueValue and FalseValue are set to plain booleans, so a toggled cell yields the
            // same bool type as EnableRead.
            Read.TrueValue = true;
            Read.FalseValue = false;
            Read.Value = ecatSlave.EnableRead;

            //是否写入
            DataGridViewCheckBoxCell Write = new DataGridViewCheckBoxCell();
            Write.TrueValue = true;
            Write.FalseValue = false;
            Write.Value = ecatSlave.EnableWrite;

            //读取结果
            DataGridViewTextBoxCell ReadResult = new DataGridViewTextBoxCell();

            string theReadResult = "";

            // Each read status maps to a text and a colour: None is dark grey, FailedRead is red
            // and SucceededRead is green. Any other status leaves an empty text and the default
            // colour.
            if (ecatSlave.ReadResult == SlaveReadStatus.None)
            {
                theReadResult = LanguageManager.GetUIText("emf_ReadResultNone");
                ReadResult.Style.ForeColor = Color.FromArgb(48, 48, 48);
                ReadResult.Style.SelectionForeColor = Color.FromArgb(48, 48, 48);
            }
            else if (ecatSlave.ReadResult == SlaveReadStatus.FailedRead)
            {
                theReadResult = LanguageManager.GetUIText("emf_ReadResultFailed");
                ReadResult.Style.ForeColor = Color.Red;
                ReadResult.Style.SelectionForeColor = Color.Red;
            }
            else if (ecatSlave.ReadResult == SlaveReadStatus.SucceededRead)
            {
                theReadResult = LanguageManager.GetUIText("emf_ReadResultSuccessful");
                ReadResult.Style.ForeColor = Color.Green;
                ReadResult.Style.SelectionForeColor = Color.Green;
            }

            ReadResult.Value = theReadResult;

            //写入结果
            DataGridViewTextBoxCell WriteResult = new DataGridViewTextBoxCell();

            string theWriteResult = "";
            // The write status is mapped the same way as the read status: None is dark grey,
            // FailedWrite is red and SucceededWrite is green.
            if (ecatSlave.WriteResult == SlaveWriteStatus.None)
            {
                theWriteResult = LanguageManager.GetUIText("emf_WriteResultNone");
                WriteResult.Style.ForeColor = Color.FromArgb(48, 48, 48);
                WriteResult.Style.SelectionForeColor = Color.FromArgb(48, 48, 48);
            }
            else if (ecatSlave.WriteResult == SlaveWriteStatus.FailedWrite)
            {
                theWriteResult = LanguageManager.GetUIText("emf_WriteResultFailed");
                WriteResult.Style.ForeColor = Color.Red;
                WriteResult.Style.SelectionForeColor = Color.Red;
            }
            else if (ecatSlave.WriteResult == SlaveWriteStatus.SucceededWrite)
            {
                theWriteResult = LanguageManager.GetUIText("emf_WriteResultSuccessful");
                WriteResult.Style.ForeColor = Color.Green;
                WriteResult.Style.SelectionForeColor = Color.Green;
            }

            WriteResult.Value = theWriteResult;

            //备注
            DataGridViewTextBoxCell Note = new DataGridViewTextBoxCell();
            Note.Value = ecatSlave.Note;

            //加入到DataGridViewRow集合中
            theDataGridViewRow.Cells.AddRange(new DataGridViewCell[] { IsConfiguration
                , SlaveAlias, SlaveAddr, SlaveVersion, SlaveModel, Read, ReadResult, Write, WriteResult, Note });
            // This is set after the cells join the row, and only disabled slaves get read-only
            // Read and Write boxes.
            Read.ReadOnly = ecatSlave.Enabled ? false : true;
            Write.ReadOnly = ecatSlave.Enabled ? false : true;
            //增加DataGirdView的相应行
            emf_Dgv_DataManager.Rows.Add(theDataGridViewRow);
            emf_Dgv_DataManager.ClearSelection();
        }

        #endregion

        #region 2-ataGridViewRow对象对应EcatSlave

        /// <summary>
        /// Returns the slave behind the first entry of SelectedRows. It returns null when there are
        /// no rows, nothing is selected, the tag is missing or is not a TreeNodeTag, or the stored
        /// object is not an EcatSlave.
        /// </summary>
        private EcatSlave GetDgv_EcatSlaveItemsSelectedEcatSlave()
        {
            if (emf_Dgv_EcatSlaveItems.SelectedRows == null)
            {
                return null;
            }

            // SelectedRows never returns null in WinForms, so in practice these count checks are
            // what catch an empty or unselected grid.
            if (emf_Dgv_EcatSlaveItems.RowCount == 0)
            {
                return null;
            }

            if (emf_Dgv_EcatSlaveItems.SelectedRows.Count == 0)
            {
                return null;
            }

            DataGridViewRow theSelectedRow = emf_Dgv_EcatSlaveItems.SelectedRows[0];

            if (theSelectedRow.Tag == null)
            {
                return null;
            }

            TreeNodeTag nodeTag = theSelectedRow.Tag as TreeNodeTag;
            if (nodeTag == null)
            {
                return null;
            }

            if (nodeTag.DataObj == null)
            {
                return null;
            }

            return nodeTag.DataObj as EcatSlave;
        }
        #endregion

        #region 更新产品库信息界面

        /// <summary>
        /// Rebuilds the product tree from the drive info library. The tree is cleared first, so if
        /// the manager or the drive info manager is unavailable, the tree ends up empty.
        /// </summary>
        private void LoadProductInfo()
        {
            //清除树节点
            emf_NavMenu_DeviceItems.Nodes.Clear();

            ProductInfoManager productInfoMgr = ProductInfoService.GetProductInfoManager();
            if (productInfoMgr == null)
            {
                return;
            }

            DriveInfoManager drvInfoMgr = productInfoMgr.DriveInfoMgr;
            if (drvInfoMgr == null)
            {
                return;
            }

            //各系列名
            string[] driveSeriesNames = drvInfoMgr.GetDriveSeriesItems();
            string name = "";
            for (int i = 0, n = driveSeriesNames.Length; i < n; i++)
            {
                name = driveSeriesNames[i];
                // Only these five series constants are loaded. Any other series name returned by
                // the library is skipped.
                if (name == DriveSeries.S300N || name == DriveSeries.S400 ||
                    name == DriveSeries.S500 || name == DriveSeries.S601 || name == DriveSeries.S700)
                {
                    LoadProductInfo_DriveSeries(drvInfoMgr, name);
                }
            }

            emf_NavMenu_DeviceItems.ExpandAll();
        }

        /// <summary>
        /// 把其中的某一个drive系列添加到树控件中
        /// </summary>
        /// <param name="drvInfoMgr"></param>
        /// <param name="drvSeriesName"></param>
        private void LoadProductInfo_DriveSeries(DriveInfoManager drvInfoMgr, string drvSeriesName)
        {
            // Builds one series node whose children are that series' EtherCAT drive models. The
            // bus type comparison is exact and case-sensitive, so a model whose BusType is not
            // exactly "EtherCAT" is left out.
            TreeNode theDrvSeriesNode = new TreeNode();
            string visibleText = drvInfoMgr.GetDriveSeriesText(drvSeriesName);
            theDrvSeriesNode.Text = visibleText;

            TreeNode theDrvInfoNode = null;
            TreeNodeTag tag = null;
            DriveInfo theDrvInfo = null;
            uint[] detailIDs = drvInfoMgr.GetDriveSeriesInternalIDs(drvSeriesName);
            for (int i = 0, n = detailIDs.Length; i < n; i++)
            {
                theDrvInfo = drvInfoMgr.GetDriveInfo(detailIDs[i]);
                if (theDrvInfo != null && theDrvInfo.BusType == "EtherCAT")
                {
                    //从站型号名TreeView控件节点
                    theDrvInfoNode = new TreeNode();
                    theDrvInfoNode.Text = theDrvInfo.VisibleModel;

                    // Only model nodes get a tag. A series node has none, so selecting it makes
                    // GetSelectedDriveInfo return null.
                    tag = new TreeNodeTag();
                    theDrvInfoNode.Tag = tag;
                    tag.DataObj = theDrvInfo;
                    tag.SelectedCommand = this.UiCommand_SelectDriveInfoNode;

                    theDrvSeriesNode.Nodes.Add(theDrvInfoNode);
                }
            }

            // A series with no EtherCAT model is not added at all, so the tree shows no empty
            // series nodes.
            if (theDrvSeriesNode.Nodes.Count > 0)
            {
                emf_NavMenu_DeviceItems.Nodes.Add(theDrvSeriesNode);
                theDrvSeriesNode.ExpandAll();
            }
        }

        /// <summary>
        /// Returns the DriveInfo stored on the selected tree node. It returns null when nothing is
        /// selected, when a series node is selected, or when the tag does not hold a DriveInfo.
        /// </summary>
        private DriveInfo GetSelectedDriveInfo()
        {
            if (emf_NavMenu_DeviceItems.SelectedNode == null)
            {
                return null;
            }

            if (emf_NavMenu_DeviceItems.SelectedNode.Tag == null)
            {
                return null;
            }

            TreeNodeTag nodeTag = emf_NavMenu_DeviceItems.SelectedNode.Tag as TreeNodeTag;
            if (nodeTag == null)
            {
                return null;
            }

            if (nodeTag.DataObj == null)
            {
                return null;
            }

            return nodeTag.DataObj as DriveInfo;
        }

        #endregion

        #region 消息

        private void ecMasterForm_ListBox_SlaveInfo_DrawItem(object sender, DrawItemEventArgs e)//重绘出从站信息栏中的信息
        {
            // The index is checked against the item count and against -1, which the ListBox passes
            // when it has nothing to draw for that call.
            if (emf_ListBox_SlaveInfo.Items.Count > 0 && emf_ListBox_SlaveInfo.Items.Count > e.Index)
            {
                if (e.Index < 0)
                {
                    return;
                }

                string text = emf_ListBox_SlaveInfo.Items[e.Index].ToString();
                Color theColor = Color.Black;
                // The keyword tests run in order and a later match overrides an earlier one.
                // "Disconnect failed" therefore ends up DeepPink, and text with both "success" and
                // "fail" is red. Only the listed spellings match, so "FAIL" stays black.
                if (text.Contains("成功") || text.Contains("success") || text.Contains("Success"))
                {
                    theColor = Color.Green;
                }
                if (text.Contains("失败") || text.Contains("fail") || text.Contains("Fail"))
                {
                    theColor = Color.Red;
                }
                if (text.Contains("断开") || text.Contains("disconnect") || text.Contains("Disconnect"))
                {
                    theColor = Color.DeepPink;
                }
                e.Graphics.DrawString(text, e.Font, new SolidBrush(theColor), e.Bounds);
            }
        }

        private void ecMasterForm_ListBox_SlaveInfo_MouseUp(object sender, MouseEventArgs e)//右键消息可手动清除
        {
            // A fresh context menu with a single "clear messages" item is built on every
            // right-button release and shown at the cursor.
            if (e.Button == MouseButtons.Right)
            {
                UIContextMenuStrip theSlaveManager_ContextMenuStrip = new UIContextMenuStrip
                {
                    BackColor = Color.FromArgb(235, 243, 255),
                    Font = new Font("微软雅黑", 9.75F),
                    RenderMode = ToolStripRenderMode.Professional,
                    ShowImageMargin = false
                };
                theSlaveManager_ContextMenuStrip.ItemClicked += SlaveManager_ContextMenuStrip_ItemClicked;
                var cmsi1 = new ToolStripMenuItem { Text = LanguageManager.GetUIText("emf_ClearMessage") };
                theSlaveManager_ContextMenuStrip.Items.Add(cmsi1);
                theSlaveManager_ContextMenuStrip.Show(Cursor.Position);
            }
        }

        private void SlaveManager_ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking any item in that menu clears every message in the slave info list.
            emf_ListBox_SlaveInfo.Items.Clear();
        }
        #endregion

        #region 界面缩放
        //上下布局拖动条
        private void DragLine_SlaveManager_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag. The move flag is also recomputed on every mouse
            // move, so a missed release cannot leave it stuck on.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            move = true;
        }

        private void DragLine_SlaveManager_MouseMove(object sender, MouseEventArgs e)
        {
            move = e.Button == MouseButtons.Left;
            if (move)
            {
                // 0x0B is the Win32 WM_SETREDRAW message. Sending 0 stops the form from redrawing
                // while both panel heights change, and sending 1 with the Refresh call repaints
                // the result once.
                FormMove.SendMessage(Handle, 0x0B, 0, IntPtr.Zero);

                // e.Y is measured from the drag line, so a negative value means the pointer moved
                // up and the bottom panel grows. Growing is capped so the top panel keeps at least
                // 300 pixels, and shrinking is floored at 100 pixels.
                if (e.Y < 0)
                {
                    emf_Panel_SlaveManagerBottom.MaximumSize = new Size(0, emf_TabPage_SlaveManager.Height - 300);
                }
                else
                {
                    emf_Panel_SlaveManagerBottom.MinimumSize = new Size(0, 100);
                }
                // For example, e.Y = -20 makes the bottom panel 20 pixels taller, within the
                // limits set just above. The centre panel is then given whatever height remains in
                // the tab page.
                emf_Panel_SlaveManagerBottom.Height -= e.Y;

                emf_Panel_SlaveManagerCenter.Height = emf_TabPage_SlaveManager.Height - emf_Panel_SlaveManagerBottom.Height;

                FormMove.SendMessage(Handle, 0x0B, 1, IntPtr.Zero);
                Refresh();
            }
        }

        private void DragLine_SlaveManager_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            move = false;
        }

        private void emf_TabPage_SlaveManager_Resize(object sender, EventArgs e)
        {
            // When the top-level form is minimized, or this form is when there is no top-level
            // form, the method returns early so the clamp below does not act on the shrunken sizes
            // of a minimized window.
            Form theMainForm = GetTopForm();

            if (theMainForm == null)
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    return;
                }
            }
            else if (theMainForm.WindowState == FormWindowState.Minimized)
            {
                return;
            }

            // Keeps the bottom panel at most 300 pixels shorter than the tab page. For example, a
            // 700-pixel tab page with a 450-pixel panel sets both the limit and the height to 400.
            if (emf_Panel_SlaveManagerBottom.Height >= (emf_TabPage_SlaveManager.Height - 300))
            {
                emf_Panel_SlaveManagerBottom.MaximumSize = new Size(0, emf_TabPage_SlaveManager.Height - 300);
                emf_Panel_SlaveManagerBottom.Height = emf_TabPage_SlaveManager.Height - 300;
            }
        }

        #endregion


        private void button_ReadParameters_Click(object sender, EventArgs e)
        {
            ReadParameters_Start();
        }

        private void button_WriteParameters_Click(object sender, EventArgs e)
        {
            WriteParameters_Start();
        }

        private void emf_Button_Stop_Click(object sender, EventArgs e)
        {
            StopReadOrWrite();
        }
        private void emf_Button_SlaveCompare_Click(object sender, EventArgs e)
        {
            CompareSlave();
        }

        /// <summary>
        /// Stops the running job only when the comm worker exists, is running, and is doing a
        /// read-all or write-all job. Every other case shows an 800 ms "not reading or writing" tip
        /// instead.
        /// </summary>
        private void StopReadOrWrite()
        {
            // The tip is anchored horizontally centred on the Stop button and 20 pixels below its
            // bottom edge.
            Point SelCoord = emf_Button_Stop.PointToScreen(new Point(0, 0));
            SelCoord.X = SelCoord.X + emf_Button_Stop.Width / 2;
            SelCoord.Y = SelCoord.Y + emf_Button_Stop.Height + 20;

            if (WorkManager.commWorker != null)
            {
                if (WorkManager.commWorker.IsRunning)
                {
                    if (WorkManager.theRunningWorktype == EcMasterCommInsType.ReadSlaveAllData)
                    {
                        WorkManager.StopReadOrWrite();
                        MessageTip.ShowWarning(LanguageManager.GetUIText("emf_StoppingRead"), 1500, false, SelCoord, true);
                    }
                    else if (WorkManager.theRunningWorktype == EcMasterCommInsType.WriteSlaveAllData)
                    {
                        WorkManager.StopReadOrWrite();
                        MessageTip.ShowWarning(LanguageManager.GetUIText("emf_StoppingWrite"), 1500, false, SelCoord, true);
                    }
                    else
                    {
                        MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NotReadOrWrite"), 800, false, SelCoord, true);
                    }
                }
                else
                {
                    MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NotReadOrWrite"), 800, false, SelCoord, true);
                }
            }
            else
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_NotReadOrWrite"), 800, false, SelCoord, true);
            }
        }

        /// <summary>
        /// Opens the slave compare dialog modally. It needs a project, network and master, at least
        /// one network interface and at least one slave, and shows an error or warning tip when the
        /// interface or slave check fails.
        /// </summary>
        private void CompareSlave()
        {
            //获取
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (theEcatNetworkProject == null)
            {
                return;
            }

            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (theEcatNetwork == null)
            {
                return;
            }

            EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (theEcatMaster == null)
            {
                return;
            }
            Point SelCoord = emf_Button_SlaveCompare.PointToScreen(new Point(0, 0));
            SelCoord.X = SelCoord.X + emf_Button_Stop.Width / 2;
            SelCoord.Y = SelCoord.Y + emf_Button_Stop.Height + 20;

            if (NicManager.GetNicInfoCount() == 0)
            {
                MessageTip.ShowError(LanguageManager.GetUIText("NoNic"), 1500, false, SelCoord, true);
                return;
            }

            if (theEcatMaster.GetSlaveCount() <= 0)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_CompareNoSlave"), 1500, false, SelCoord, true);
                return;
            }

            // Any earlier compare form is disposed before a new one is created, so only one
            // instance and one event subscription exist at a time.
            if (ecatSlaveCompareForm != null)
            {
                ecatSlaveCompareForm.Dispose();
                ecatSlaveCompareForm = null;
            }
            ecatSlaveCompareForm = new EcatSlaveCompareForm();
            ecatSlaveCompareForm.EcatSlaveStatusChanged += TheEcatSlaveCompareForm_EcatSlaveStatusChanged;
            ecatSlaveCompareForm.ShowDialog();
        }

        /// <summary>
        /// Raised by the compare dialog. It logs a timestamped disconnect message followed by a
        /// blank spacer line, selects the last item so the list scrolls to it, and then raises this
        /// form's own slave status event.
        /// </summary>
        private void TheEcatSlaveCompareForm_EcatSlaveStatusChanged(object sender, EventArgs e)
        {
            //显示与从站断开连接消息在消息栏
            emf_ListBox_SlaveInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_DisConnectEtherCAT"));
            emf_ListBox_SlaveInfo.Items.Add("");
            emf_ListBox_SlaveInfo.SelectedIndex = emf_ListBox_SlaveInfo.Items.Count - 1;

            //从站管理界面中的：从站信息列表的连接状态更新；
            EcatSlaveStatusChanged_RaiseEvent();
        }

        private void emf_Button_CopyParameters_Click(object sender, EventArgs e)
        {
            CopyParameters();
        }

        /// <summary>
        /// Opens the copy parameters dialog modally and logs the outcome to the data manager
        /// message list. It returns at once when IsWorkRunning reports true for this button's text,
        /// or when there is no project, network, master or slave.
        /// </summary>
        private void CopyParameters()
        {
            if (IsWorkRunning(this.emf_Button_CopyParameters.Text))
            {
                return;
            }
            //获取
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (theEcatNetworkProject == null)
            {
                return;
            }
            EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (theEcatNetwork == null)
            {
                return;
            }
            EcatMaster theEcatMaster = theEcatNetwork.GetMaster();
            if (theEcatMaster == null)
            {
                return;
            }
            Point SelCoord = this.emf_Button_CopyParameters.PointToScreen(new Point(0, 0));
            SelCoord.X = SelCoord.X + emf_Button_Stop.Width / 2;
            SelCoord.Y = SelCoord.Y + emf_Button_Stop.Height + 20;

            if (theEcatMaster.GetSlaveCount() <= 0)
            {
                MessageTip.ShowWarning(LanguageManager.GetUIText("emf_CompareNoSlave"), 1500, false, SelCoord, true);
                return;
            }

            if (copyParametersForm != null)
            {
                copyParametersForm.Dispose();
                copyParametersForm = null;
            }
            copyParametersForm = new CopyParametersForm();
            copyParametersForm.ShowDialog();
            if (copyParametersForm.isConfirm)
            {
                // slaves[0] is the source and each later entry is a target, so one line is logged
                // per target. For example, entries 1, 2 and 3 log "1 to 2" and "1 to 3". A list
                // with fewer than two entries logs nothing, even when the copy was confirmed.
                for (int i = 1; i < copyParametersForm.slaves.Count; i++)
                {
                    emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_CopySlaveData")
                        + copyParametersForm.slaves[0] + LanguageManager.GetUIText("emf_CopySlaveTo") +
                        copyParametersForm.slaves[i] + LanguageManager.GetUIText("emf_CopySlaveDataSuccessfully"));
                    emf_ListBox_DataManagerInfo.Items.Add("  ");
                    emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
                }

            }
            else
            {
                emf_ListBox_DataManagerInfo.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("emf_CancelCopySlaveData"));
                emf_ListBox_DataManagerInfo.Items.Add("  ");
                emf_ListBox_DataManagerInfo.SelectedIndex = emf_ListBox_DataManagerInfo.Items.Count - 1;
            }
        }

        private void emf_Button_ResetAllSlave_Click(object sender, EventArgs e)
        {
            ResetAllSlaveParam_Start();
        }

        private void emf_Button_OneParamToMulSlave_Click(object sender, EventArgs e)
        {
            OneParamToMulSlave_Start();
        }
        /// <summary>
        /// Installs check-box header cells on the Read and Write columns. Setting HeaderCell
        /// replaces the cell that held the header text, so the text is assigned again afterwards.
        /// DataManager_LoadEcatSlaveItems depends on these cells being present.
        /// </summary>
        private void DataManagerDataGridStyleInit()
        {
            emf_Cl_DataManagerNote.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            TextDataGridViewCheckBoxHeaderCell readHeadercell = new TextDataGridViewCheckBoxHeaderCell();
            this.emf_Cl_DataManagerRead.HeaderCell = readHeadercell;
            this.emf_Cl_DataManagerRead.HeaderText = LanguageManager.GetUIText("emf_Cl_DataManagerRead");

            TextDataGridViewCheckBoxHeaderCell writeHeadercell = new TextDataGridViewCheckBoxHeaderCell();
            this.emf_Cl_DataManagerWrite.HeaderCell = writeHeadercell;
            this.emf_Cl_DataManagerWrite.HeaderText = LanguageManager.GetUIText("emf_Cl_DataManagerWrite");
        }
        #endregion
        #endregion
        #endregion
    }
}
