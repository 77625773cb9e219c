/*
 * Lets the user pick one identified drive slave as the source and tick other slaves with the same
 * drive info as targets, then copies the source's parameter buffers into each ticked target. The
 * constructor fills the source combo, installs the checkbox header cell, builds the target grid
 * and applies language text, in that order. Tick state lives in dicCopySlave, keyed by slave
 * Index. Each click in the checkbox column or change of source rewrites that dictionary and
 * rebuilds the grid from it, and each rebuild refills slaves. Confirm runs the copy and sets
 * isConfirm, which the caller can read after Close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IXRANEX.Language;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.User;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

using System.Runtime.InteropServices;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
    using Exception = System.Exception;

    /// <summary>
    /// 参数轴间复制窗口
    /// Copy parameters form
    /// </summary>
    public partial class CopyParametersForm : FormShadow.FormMain
    {
        #region 变量定义        
        /// <summary>
        /// 是否确定操作
        /// </summary>
        public bool isConfirm = false;
        /// <summary>
        /// 已选中从站列表
        /// </summary>
        public List<string> slaves = new List<string>();

        /// <summary>
        /// Tick state per target slave, keyed by EcatSlave.Index; the grid's checkbox values are
        /// rebuilt from this, so it, not the cells, is the source of truth.
        /// </summary>
        private Dictionary<int, bool> dicCopySlave = new Dictionary<int, bool>();
        /// <summary>
        /// Last vertical scroll position seen by the Scroll handler, restored after each grid
        /// rebuild so the list does not jump back to the top.
        /// </summary>
        private int dgvEcatSlaveItems_FristIndex = 0;
        /// <summary>
        /// Win32 system-command message; with SC_MOVE plus HTCAPTION as wParam it asks Windows to
        /// start moving the form as if its caption were dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Releases the mouse capture held by the title panel so the system move loop can take the
        /// mouse.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sends the move command to this form's window handle; used only by the title-panel drag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Static, so the pressed flag is shared by every open instance of this form.
        /// </summary>
        private static bool mousedown;

        #endregion

        #region 初始化函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CopyParametersForm()
        {
            // The combo must be filled before LoadDataGridView, which reads its selected item, and
            // DataGridViewInit must run first so the header cell cast there finds the custom
            // header.
            InitializeComponent();
            LoadSlaveNameCombobox();    
            DataGridViewInit();
            LoadDataGridView();
            LoadLanguage();
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// Clears the list built during construction, so Confirm shows the warning until a grid
        /// click or source change rebuilds it.
        /// </summary>
        private void CopyParametersForm_Shown(object sender, EventArgs e)
        {
            slaves.Clear();
            cpf_ComBox_SlaveName.Refresh();
        }
        #endregion

        #region 界面控件事件

        /// <summary>
        /// 叉号关闭按钮点击事件
        /// </summary>
        private void cpf_Button_Close_Click(object sender, EventArgs e)
        {
            // Leaves isConfirm false so the caller treats the close as a cancel.
            isConfirm = false;
            Close();
        }

        /// <summary>
        /// 取消按钮点击事件
        /// </summary>
        private void cpf_Button_Cancel_Click(object sender, System.EventArgs e)
        {
            isConfirm = false;
            Close();
        }

        /// <summary>
        /// 确认按钮点击事件
        /// </summary>
        private void cpf_Button_Confirm_Click(object sender, System.EventArgs e)
        {
            // The form stays open when the copy returns false, e.g. when fewer than two names are
            // in slaves.
            if (CopyParameters())
            {
                isConfirm = true;
                Close();
            }
        }
        #endregion

        #region 自定义函数
        /// <summary>
        /// Copies parameters from the selected source item to every slave ticked in dicCopySlave
        /// and returns true once the loop ends, even if every target was skipped.
        /// </summary>
        private bool CopyParameters()
        {
            // slaves holds the source name plus one entry per ticked target, so a count of 1 means
            // no target is ticked.
            if (slaves.Count < 2)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("cpf_PleaseChooseSlave"), 1500, false, true);
                return false;
            }

            EcatNetworkProject ecatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProject == null)
            {
                return false;
            }

            EcatNetwork ecatNetwork = ecatNetworkProject.GetEcatNetwork();
            if (ecatNetwork == null)
            {
                return false;
            }
            EcatMaster ecatMaster = ecatNetwork.GetMaster();
            if (ecatMaster == null)
            {
                return false;
            }

            if (dicCopySlave == null)
            {
                return false;
            }

            ComboBoxItem sourceItem = cpf_ComBox_SlaveName.SelectedItem as ComboBoxItem;
            if (sourceItem == null)
            {
                return false;
            }

            // Keys are copied to an array so the loop can index them; the dictionary is not
            // changed inside the loop.
            int[] keys = dicCopySlave.Keys.ToArray();

            for (int i = 0; i < dicCopySlave.Count; i++)
            {
                int index = keys[i];

                if (dicCopySlave[index])
                {
                    // The lookup uses index - 1, so a key of 3 reads the slave at list position 2
                    // of the master.
                    EcatSlave ecatSlave = ecatMaster.GetEcatSlaveByListIndex(index - 1);
                    if (ecatSlave == null)
                    {
                        continue;
                    }
                    // Only drive slaves carry parameter data; any other slave type is skipped.
                    EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                    {
                        if (ecatSlaveDrive == null)
                        {
                            continue;
                        }
                    }

                    SlaveDrive sd = ecatSlaveDrive.GetDrive();
                    if (sd == null)
                    {
                        continue;
                    }
                    DriveData data = sd.GetDriveData();
                    if (data == null)
                    {
                        continue;
                    }

                    DriveData sourceData = sourceItem.DrvData;
                    if (sourceData == null)
                    {
                        continue;
                    }
                    int byteLen = 0;
                    // The parameter numbers come from the target, and each is looked up in both
                    // drives; a number missing on either side is skipped.
                    ushort[] pnItems = data.GetParamPnItems();
                    if (pnItems != null)
                    {
                        byteLen = pnItems.Length;
                        ushort length = 0;
                        for (int j = 0; j < byteLen; j++)
                        {
                            length = pnItems[j];
                            DriveParamData dpd1 = data.GetParam(length);
                            DriveParamData dpd2 = sourceData.GetParam(length);
                            if (dpd1 == null || dpd2 == null)
                            {
                                continue;
                            }

                            // Both the backup and current buffers get the source's ByteSize bytes
                            // from offset 0; Array.Copy throws if a target buffer is shorter, and
                            // nothing here catches it.
                            Array.Copy(dpd2.BakBuffer, 0, dpd1.BakBuffer, 0, dpd2.ByteSize);
                            Array.Copy(dpd2.NowBuffer, 0, dpd1.NowBuffer, 0, dpd2.ByteSize);
                        }
                    }
                }
            }

            return true;            
        }
     

        #endregion

        /// <summary>
        /// Adds one item per identified drive slave that has both drive data and drive info, in
        /// master list order, then selects the first one.
        /// </summary>
        private void LoadSlaveNameCombobox()
        {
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
            EcatSlave ecatSlave;
            ComboBoxItem item;
            for (int i = 0; i < ecatMaster.GetSlaveCount(); i++)
            {
                ecatSlave = ecatMaster.GetEcatSlaveByListIndex(i);
                if (ecatSlave == null || ecatSlave.IsIdentified == false)
                {
                    continue;
                }

                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                {
                    if (ecatSlaveDrive == null)
                    {
                        continue;
                    }
                }

                SlaveDrive sd = ecatSlaveDrive.GetDrive();
                if (sd == null)
                {
                    continue;
                }
                DriveData data = sd.GetDriveData();
                if (data == null)
                {
                    continue;
                }
                DriveInfo info = sd.GetDriveInfo();
                if (info != null)
                {
                    item = new ComboBoxItem();
                    item.SlaveText = ecatSlave.Text;
                    item.SlaveName = ecatSlave.Name;
                    // Display text is the slave text joined to the visible model, e.g. "Axis1" and
                    // "M100" show as "Axis1_M100", because ToString returns Text.
                    item.Text = ecatSlave.Text + "_" + info.VisibleModel;
                    item.DrvInfo = info;
                    item.DrvData = data;
                    cpf_ComBox_SlaveName.Items.Add(item);
                }
            }

            if (cpf_ComBox_SlaveName.Items.Count > 0)
            {
                cpf_ComBox_SlaveName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the target grid for the current source: identified drive slaves whose drive
        /// info compares equal to the source's, excluding the source itself by Name.
        /// </summary>
        private void LoadDataGridView()
        {
            cpf_Dgv_EcatSlaveItems.Rows.Clear();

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

            ComboBoxItem sourceItem = cpf_ComBox_SlaveName.SelectedItem as ComboBoxItem;
            if (sourceItem == null)
            {
                return;
            }

            // slaves is refilled here on each rebuild: the source's SlaveText first, then the text
            // of each ticked target in list order.
            slaves.Clear();
            slaves.Add(sourceItem.SlaveText);

            EcatSlave ecatSlave;
            // allCopy turns false at the first unticked row and Copy turns true at the first
            // ticked row; with no rows they stay true and false.
            bool allCopy = true;
            bool Copy = false;
            for (int index = 0; index < ecatMaster.GetSlaveCount(); index++)
            {
                ecatSlave = ecatMaster.GetEcatSlaveByListIndex(index);
                if (ecatSlave == null || ecatSlave.IsIdentified == false)
                {
                    continue;
                }

                EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
                {
                    if (ecatSlaveDrive == null)
                    {
                        continue;
                    }
                }

                SlaveDrive sd = ecatSlaveDrive.GetDrive();
                if (sd == null)
                {
                    continue;
                }

                DriveInfo info = sd.GetDriveInfo();
                // Any slave with no info, with info that differs from the source's, or with the
                // source's own Name gets no row.
                if (info == null || info != sourceItem.DrvInfo || sourceItem.SlaveName == ecatSlave.Name)
                {
                    continue;
                }

                DataGridViewRow dgvRow = new DataGridViewRow();
                // The row's Tag carries the slave so click handlers can map a row back to its
                // Index.
                dgvRow.Tag = ecatSlave;

                DataGridViewCheckBoxCell dgvCheckBoxCell = new DataGridViewCheckBoxCell();
                {
                    bool status = false;
                    // A slave seen for the first time is recorded as unticked, so the dictionary
                    // gains an entry for every listed target.
                    if (dicCopySlave.ContainsKey(ecatSlave.Index))
                    {
                        status = dicCopySlave[ecatSlave.Index];
                    }
                    else
                    {
                        dicCopySlave.Add(ecatSlave.Index, status);
                    }
                    dgvCheckBoxCell.Value = status;
                    if (status == false)
                    {
                        allCopy = false;
                    }
                    else
                    {
                        Copy = true;
                        slaves.Add(ecatSlave.Text);
                    }
                }

                DataGridViewTextBoxCell dgvNameTextCell = new DataGridViewTextBoxCell();
                dgvNameTextCell.Value = ecatSlave.Text;

                DataGridViewTextBoxCell dgvModelTextCell = new DataGridViewTextBoxCell();
                dgvModelTextCell.Value = info.VisibleModel;

                dgvRow.Cells.AddRange(dgvCheckBoxCell, dgvNameTextCell, dgvModelTextCell);

                cpf_Dgv_EcatSlaveItems.Rows.Add(dgvRow);
                cpf_Dgv_EcatSlaveItems.ClearSelection();
            }

            // The header cast fails only if DataGridViewInit has not replaced the column's header
            // cell.
            TextDataGridViewCheckBoxHeaderCell textCheckBoxHeaderCell = cpf_Dgv_EcatSlaveItems.Columns[0].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            if (textCheckBoxHeaderCell != null)
            {
                textCheckBoxHeaderCell.AllChecked = allCopy;
                textCheckBoxHeaderCell.Checked = Copy;
            }
        }

        /// <summary>
        /// Replaces the copy column's header with the checkbox header cell; CellMouseUp and
        /// LoadDataGridView check for this exact type.
        /// </summary>
        private void DataGridViewInit()
        {
            TextDataGridViewCheckBoxHeaderCell dgvEcatSlaveItems_HeaderCell = new TextDataGridViewCheckBoxHeaderCell();
            this.cpf_Cl_Copy.HeaderCell = dgvEcatSlaveItems_HeaderCell;

            this.cpf_Cl_Copy.HeaderText = LanguageManager.GetUIText("cpf_Cl_Copy");
        }

        /// <summary>
        /// A new source gets a clean tick state: clearing the dictionary makes every rebuilt row
        /// unticked.
        /// </summary>
        private void cpf_ComBox_SlaveName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            dicCopySlave.Clear();       
            LoadDataGridView();

            TextDataGridViewCheckBoxHeaderCell textCheckBoxHeaderCell = cpf_Dgv_EcatSlaveItems.Columns[0].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            if (textCheckBoxHeaderCell != null)
            {
                // Forces the header unticked even when no rows were listed, where LoadDataGridView
                // would have left AllChecked true.
                textCheckBoxHeaderCell.AllChecked = false;
                textCheckBoxHeaderCell.Checked = false;
            }
        }

        /// <summary>
        /// Toggles the tick state in dicCopySlave for the header or one row, then rebuilds the grid
        /// from it and restores the selection and scroll position.
        /// </summary>
        private void cpf_Dgv_EcatSlaveItems_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0)
                {
                    return;
                }

                DataGridView dgv = sender as DataGridView;
                if (dgv == null)
                {
                    return;
                }
                // Read before the rebuild, since clearing and re-adding rows can fire Scroll and
                // overwrite the saved value.
                int firstIndex = dgvEcatSlaveItems_FristIndex;

                // Only clicks in the column with the custom checkbox header toggle anything;
                // clicks in the name and model columns fall through.
                if (dgv.Columns[e.ColumnIndex].HeaderCell.GetType() == typeof(TextDataGridViewCheckBoxHeaderCell))
                {
                    if (e.RowIndex < 0) //表头
                    {
                        TextDataGridViewCheckBoxHeaderCell headerCell = dgv.Columns[e.ColumnIndex].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
                        // A header click flips AllChecked and makes Checked follow it, then the
                        // loop writes that one value for every listed identified slave.
                        headerCell.AllChecked = !headerCell.AllChecked;
                        headerCell.Checked = headerCell.AllChecked;

                        dicCopySlave.Clear();
                        for (int index = 0; index < cpf_Dgv_EcatSlaveItems.RowCount; index++)
                        {
                            EcatSlave ecatSlave = cpf_Dgv_EcatSlaveItems.Rows[index].Tag as EcatSlave;
                            if (ecatSlave == null || ecatSlave.IsIdentified == false)
                            {
                                continue;
                            }

                            dicCopySlave.Add(ecatSlave.Index, headerCell.AllChecked);                           
                        }                      
                    }
                    else
                    {
                        if (dgv.Rows[e.RowIndex].IsNewRow)
                        {
                            return;
                        }

                        EcatSlave ecatSlave = cpf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as EcatSlave;
                        if (ecatSlave == null)
                        {
                            return;
                        }

                        DataGridViewCheckBoxCell dgvCheckBoxCell = dgv[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxCell;
                        if (dgvCheckBoxCell == null)
                        {
                            return;
                        }

                        if (dicCopySlave.ContainsKey(ecatSlave.Index))
                        {
                            // The new state is the opposite of the cell's current value, e.g. a
                            // cell holding false records true; the cell itself is redrawn by the
                            // rebuild below.
                            dicCopySlave[ecatSlave.Index] = !((bool)dgvCheckBoxCell.Value);
                        }
                        else
                        {
                            dicCopySlave.Add(ecatSlave.Index, !((bool)dgvCheckBoxCell.Value));
                        }                        
                    }

                    // Rebuilding updates the checkboxes, the header state and slaves from the
                    // dictionary in one pass.
                    LoadDataGridView();
                    try
                    {
                        // Errors here are swallowed because after a header click e.RowIndex is -1,
                        // and the saved scroll index may no longer fit the row count.
                        cpf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                        cpf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = firstIndex;
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only vertical scrolling is recorded; NewValue is taken as the first displayed row index.
        /// </summary>
        private void cpf_Dgv_EcatSlaveItems_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    dgvEcatSlaveItems_FristIndex = e.NewValue;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the designer's default text; the copy column header is set in DataGridViewInit
        /// instead.
        /// </summary>
        private void LoadLanguage()
        {
            this.cpf_Button_Cancel.Text = LanguageManager.GetUIText("cpf_Button_Cancel");
            this.cpf_Button_Confirm.Text = LanguageManager.GetUIText("cpf_Button_Confirm");
            this.cpf_Cl_SlaveName.HeaderText = LanguageManager.GetUIText("cpf_Cl_SlaveName");
            this.cpf_Cl_SlaveType.HeaderText = LanguageManager.GetUIText("cpf_Cl_SlaveType");
            this.cpf_Label_DestinySlave.Text = LanguageManager.GetUIText("cpf_Label_DestinySlave");
            this.cpf_Label_SourceSlave.Text = LanguageManager.GetUIText("cpf_Label_SourceSlave");
            this.cpf_Label_Title.Text = LanguageManager.GetUIText("cpf_Label_Title");
        }

        #region dialog拖动移动处理
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
        }

        /// <summary>
        /// The first move after a press hands the drag to Windows and clears the flag, so the
        /// message is sent once per press.
        /// </summary>
        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mousedown)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                mousedown = false;
            }
        }

        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            mousedown = false;
        }
        #endregion

        /// <summary>
        /// Source combo entry: SlaveName excludes the source from the targets, SlaveText goes into
        /// slaves, and DrvInfo and DrvData supply the model match and the data that is copied.
        /// </summary>
        public class ComboBoxItem
        {
            public string SlaveName
            {
                get;
                set;
            }

            public string SlaveText
            {
                get;
                set;
            }

             public string Text
            {
                get;
                set;
            }
            public IXRANEX.ProductInfo.Drive.DriveInfo DrvInfo;

            public IXRANEX.EservoX.Data.DriveData DrvData;

            /// <summary>
            /// The combo shows this value, the slave text joined to the visible model.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }

        }
    }
}
