/*
 * Handles the grid of slaves on the master form, the device navigation tree and the right-click
 * menus they share. Edits in the slave grid are checked in CellLeave and written into
 * theModifyEcatSlave: the alias in column 1, the name in column 3 and the note in column 5. The
 * enable checkbox is changed through CellMouseDown for the header and CellMouseUp for a row. After
 * a change, LoadEcatSlaveItems rebuilds both grids from the master's slave list, and the caller
 * then restores the selection and scroll position. The Scroll handler keeps
 * dgvEcatSlaveItems_FristIndex up to date so those rebuilds can return the view to where the user
 * left it.
 */
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IXRANEX.EservoX.File;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.Language;
using IXRANEX.EservoX.UI.Forms.Command;

using IXRANEX.EservoX.UI.Forms.Forms;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;
    using Exception = System.Exception;

    public partial class EcatMasterForm
    {
        #region --按钮事件--

        /// <summary>
        /// Runs when the user leaves a cell. It commits the edit, then picks a branch by column: 1
        /// for the alias, 3 for the name, 5 for the note. Each branch reloads the grid afterwards,
        /// even when the edit was refused or IsWorkRunning reported true. The reload drops whatever
        /// text was typed and shows the stored value again. A few paths return before the reload: a
        /// missing current cell, an alias or name that has not changed, and a successful alias
        /// write.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Commits the pending edit so CurrentCell.Value holds the typed text rather than
                // the old value.
                emf_Dgv_EcatSlaveItems.EndEdit();
                // With no slave chosen for editing there is nothing to write into.
                if (theModifyEcatSlave == null)
                {
                    return;
                }

                // Saves the first visible row now, because the reload clears every row and would
                // reset the scroll position.
                int nowIndex = dgvEcatSlaveItems_FristIndex;
                if (e.ColumnIndex == 1)
                {
                    // If IsWorkRunning returns true the value is not applied, but the reload below
                    // still runs and restores the stored alias.
                    if (!IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveAlias")))
                    {
                        if (emf_Dgv_EcatSlaveItems.CurrentCell == null)
                        {
                            return;
                        }
                        if (emf_Dgv_EcatSlaveItems.CurrentCell.Value == null)
                        {
                            MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveAliasCannotEmpty"));
                        }
                        else
                        {
                            // Every space and every lowercase "h" is removed, so "1A h" becomes
                            // "1A". An uppercase "H" is kept and makes the parse below fail.
                            string strText = emf_Dgv_EcatSlaveItems.CurrentCell.Value.ToString().Replace(" ", "");
                            strText = strText.Replace("h", "");
                            if (string.IsNullOrWhiteSpace(strText))
                            {
                                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveAliasCannotEmpty"));
                            }
                            else
                            {
                                // The text is read as hexadecimal, so "3E8" gives 1000. Text such
                                // as "10000" is too large for a ushort and throws, and non-hex
                                // characters also throw; the catch turns both into the alias-error
                                // warning.
                                ushort nOutValue = 0;
                                bool isAliasValid = true;
                                try
                                {
                                    nOutValue = Convert.ToUInt16(strText, 16);
                                }
                                catch
                                {
                                    MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveAliasError"));
                                    isAliasValid = false;
                                }

                                if (isAliasValid)
                                {
                                    EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
                                    if (theProject != null)
                                    {
                                        EcatNetwork xNetwork = theProject.GetEcatNetwork();
                                        if (xNetwork != null && xNetwork.GetMaster() != null)
                                        {
                                            // An unchanged alias returns at once, with no write,
                                            // no reload and no change flag.
                                            if (nOutValue == theModifyEcatSlave.SlaveAlias)
                                            {
                                                return;
                                            }
                                            // The new alias goes onto the slave before
                                            // WriteAlias_Start is called. If that call returns
                                            // false, the previous value stored in oldAlias is put
                                            // back and the reload shows it. If it returns true,
                                            // the method returns without reloading here.
                                            oldAlias = theModifyEcatSlave.SlaveAlias;
                                            theModifyEcatSlave.SlaveAlias = nOutValue;
                                            if (WriteAlias_Start() == false)
                                            {
                                                theModifyEcatSlave.SlaveAlias = oldAlias;
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // BeginInvoke holds the rebuild until this event has finished. Clearing the
                    // rows while the grid is still handling the cell change can raise a
                    // reentrant-call exception. The empty catch covers a row index or scroll index
                    // that is out of range after the rebuild.
                    emf_Dgv_EcatSlaveItems.BeginInvoke(new Action(() =>
                    {
                        LoadEcatSlaveItems();
                        try
                        {
                            emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                            emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = nowIndex;
                        }
                        catch { }
                        ProjHasBeenChanged();
                        return;
                    }));
                }
                // Name branch. All spaces are removed, so "Axis 1" is stored as "Axis1". The
                // length limit of 2 to 30 is checked on the text after stripping.
                if (e.ColumnIndex == 3)
                {
                    if (!IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveName")))
                    {
                        if (emf_Dgv_EcatSlaveItems.CurrentCell == null)
                        {
                            return;
                        }
                        if (emf_Dgv_EcatSlaveItems.CurrentCell.Value == null)
                        {
                            MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveNameCannotEmpty"));
                        }
                        else
                        {
                            string strText = emf_Dgv_EcatSlaveItems.CurrentCell.Value.ToString().Replace(" ", "");
                            if (string.IsNullOrWhiteSpace(strText))
                            {
                                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveNameCannotEmpty"));
                            }
                            else if (strText.Length < 2 || strText.Length > 30)
                            {
                                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveNameLength"), 1500);
                            }
                            else
                            {
                                EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
                                if (theProject != null)
                                {
                                    EcatNetwork xNetwork = theProject.GetEcatNetwork();
                                    if (xNetwork != null)
                                    {
                                        EcatMaster xMaster = xNetwork.GetMaster();
                                        if (xMaster != null)
                                        {
                                            // Compared after stripping, so retyping the current
                                            // name with added spaces counts as no change and
                                            // returns before the reload.
                                            if (strText == theModifyEcatSlave.Text)
                                            {
                                                return;
                                            }
                                            // The name must be unique among the master's slaves.
                                            // Because the slave's own current name was already
                                            // handled above, a match here means another slave has
                                            // this name.
                                            EcatSlave existSlave = xMaster.GetEcatSlaveByText(strText);
                                            if (existSlave != null)
                                            {
                                                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_HaveSlave") + strText + "！", 1500);
                                            }
                                            else
                                            {
                                                // Only a successful rename raises the text-changed
                                                // event and marks the project changed. Unlike the
                                                // other branches, this branch's deferred reload does
                                                // not call ProjHasBeenChanged.
                                                theModifyEcatSlave.Text = strText;
                                                EcatSlaveTextChanged_RaiseEvent(theModifyEcatSlave);
                                                ProjHasBeenChanged();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    emf_Dgv_EcatSlaveItems.BeginInvoke(new Action(() =>
                    {
                        LoadEcatSlaveItems();
                        try
                        {
                            emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                            emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = nowIndex;
                        }
                        catch { }
                        return;
                    }));
                }
                // Note branch. An empty cell stores an empty string. Text longer than 40
                // characters is refused, and no trimming is done.
                if (e.ColumnIndex == 5)
                {
                    if (!IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveNote")))
                    {
                        string strText = "";
                        bool isNoteValid = true;
                        if (emf_Dgv_EcatSlaveItems.CurrentCell == null)
                        {
                            return;
                        }
                        if (emf_Dgv_EcatSlaveItems.CurrentCell.Value != null)
                        {
                            strText = emf_Dgv_EcatSlaveItems.CurrentCell.Value.ToString();
                            if (strText.Length > 40)
                            {
                                MessageTip.ShowWarning(emf_Dgv_EcatSlaveItems, LanguageManager.GetUIText("emf_SlaveNoteLength"), 1500);
                                isNoteValid = false;
                            }
                        }
                        // The deferred reload below calls ProjHasBeenChanged even when the note
                        // was refused or not changed.
                        if (isNoteValid)
                        {
                            theModifyEcatSlave.Note = strText;
                        }
                    }
                    emf_Dgv_EcatSlaveItems.BeginInvoke(new Action(() =>
                    {
                        LoadEcatSlaveItems();
                        try
                        {
                            emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                            emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = nowIndex;
                        }
                        catch { }
                        ProjHasBeenChanged();
                        return;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any other exception from these steps is shown in a message box instead of being
                // passed up to the grid.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Mouse-down on the slave grid. It first switches the slave-related UI on or off,
        /// depending on whether the clicked row's tag carries an EcatSlave. After that it acts only
        /// in a column whose header is a TextDataGridViewCheckBoxHeaderCell. Clicking the header
        /// toggles enable for every identified slave. Clicking a row only decides whether that
        /// checkbox cell may be edited.
        /// </summary>
        private void emf_Dgv_EcatSlaveItems_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A negative column is the row header; indexing Columns with it would throw.
                if (e.ColumnIndex < 0)
                {
                    return;
                }
                DataGridView grid = sender as DataGridView;
                if (grid == null)
                {
                    return;
                }

                if (e.RowIndex >= 0)
                {
                    if (emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag != null)
                    {
                        TreeNodeTag xTag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                        if (xTag != null)
                        {
                            if (xTag.DataObj is EcatSlave)
                            {
                                SelectEcatSlaveNode_UiUpdate(true);
                            }
                            else
                            {
                                SelectEcatSlaveNode_UiUpdate(false);
                            }
                        }
                        else
                        {
                            SelectEcatSlaveNode_UiUpdate(false);
                        }
                    }
                    else
                    {
                        SelectEcatSlaveNode_UiUpdate(false);
                    }
                }
                else
                {
                    SelectEcatSlaveNode_UiUpdate(false);
                }

                int nowIndex = dgvEcatSlaveItems_FristIndex;

                // Compares the exact type, so a header cell that derives from
                // TextDataGridViewCheckBoxHeaderCell does not match.
                if (grid.Columns[e.ColumnIndex].HeaderCell.GetType() == typeof(TextDataGridViewCheckBoxHeaderCell))
                {
                    EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
                    if (theProject == null)
                    {
                        return;
                    }
                    EcatNetwork xNetwork = theProject.GetEcatNetwork();
                    if (xNetwork == null)
                    {
                        return;
                    }
                    EcatMaster xMaster = xNetwork.GetMaster();
                    if (xMaster == null)
                    {
                        return;
                    }
                    if (e.RowIndex < 0)
                    {

                        if (IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveEnable")))
                        {
                            return;
                        }
                        TextDataGridViewCheckBoxHeaderCell cell = grid.Columns[e.ColumnIndex].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
                        cell.AllChecked = !cell.AllChecked;             //鼠标点击切换状态               
                        cell.Checked = cell.AllChecked;                 //鼠标点击时保持两个状态一致

                        // Only identified slaves take the new state; unidentified slaves keep
                        // their Enabled value. LoadEcatSlaveItems then works out the header states
                        // again from the slaves, so those results replace the values set just
                        // above.
                        int xCount = xMaster.GetSlaveCount();
                        for (int i = 0; i < xCount; i++)
                        {
                            EcatSlave theSlave = xMaster.GetEcatSlaveByListIndex(i);
                            if (theSlave != null && theSlave.IsIdentified)
                            {
                                theSlave.Enabled = cell.AllChecked;
                            }
                        }
                        LoadEcatSlaveItems();
                    }
                    else if (grid.Rows[e.RowIndex].IsNewRow == false)
                    {
                        // Uses the row index directly as the master's list index, so row i must
                        // show the i-th slave in the list.
                        EcatSlave xSlave = xMaster.GetEcatSlaveByListIndex(e.RowIndex);
                        if (xSlave == null)
                        {
                            return;
                        }
                        if (IsWorkRunning(LanguageManager.GetUIText("emf_ChangeSlaveEnable")) || !xSlave.IsIdentified)
                        {
                            // Setting ReadOnly on mouse-down, before the grid handles the click,
                            // stops the checkbox from toggling while work runs or the slave is
                            // unidentified.
                            grid[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        }
                        else
                        {
                            grid[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                        }
                    }
                    // Brings back the selection and the saved scroll positions of both grids.
                    // Out-of-range values, for example after the list has shrunk, end in the empty
                    // catch.
                    try
                    {
                        emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                        emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = nowIndex;

                        emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;
                    }
                    catch { }
                    // Reached for any click in the checkbox column, including row clicks that
                    // changed nothing here.
                    ProjHasBeenChanged();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Hover highlight. Rows holding an unidentified slave are skipped so their styling stays.
        /// Rows with no tag, or with a non-slave tag, are still highlighted.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag != null)
            {
                TreeNodeTag xTag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                if (xTag != null)
                {
                    EcatSlave theSlave = xTag.DataObj as EcatSlave;
                    if (theSlave != null && !theSlave.IsIdentified)
                    {
                        return;
                    }
                }
            }
            emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
        }

        /// <summary>
        /// Undoes the hover highlight by setting the row back to white. Unidentified-slave rows are
        /// skipped here too, matching the mouse-enter handler.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex < 0)
            {
                return;
            }
            if (emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag != null)
            {
                TreeNodeTag xTag = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                if (xTag != null)
                {
                    EcatSlave theSlave = xTag.DataObj as EcatSlave;
                    if (theSlave != null && !theSlave.IsIdentified)
                    {
                        return;
                    }
                }
            }
            emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// Mouse-up on a cell. A click on the header row clears the selection. A right-click makes
        /// the row under the pointer current and opens a menu with add, delete, modify and copy. A
        /// left-click in column 0 toggles that slave's Enabled flag.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                emf_Dgv_EcatSlaveItems.ClearSelection();
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Makes the clicked row current before the menu opens, so the grid's current row
                // is the one under the pointer when a menu command runs.
                emf_Dgv_EcatSlaveItems.CurrentCell = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Cells[0];
                emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                UIContextMenuStrip cm = new UIContextMenuStrip();
                cm.BackColor = Color.FromArgb(235, 243, 255);
                cm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
                cm.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                cm.ShowImageMargin = false;
                cm.ItemClicked += dgvCellMenu_ItemClicked;
                ToolStripMenuItem tsmiAdd = new ToolStripMenuItem();
                // The Name values must match the case labels in dgvCellMenu_ItemClicked. The Text
                // comes from the "EMF_" language keys.
                tsmiAdd.Name = "emf_Button_AddSlave";
                tsmiAdd.Text = LanguageManager.GetUIText("EMF_Button_AddSlave");
                cm.Items.Add(tsmiAdd);
                ToolStripMenuItem tsmiDelete = new ToolStripMenuItem();
                tsmiDelete.Name = "emf_Button_DeleteSlave";
                tsmiDelete.Text = LanguageManager.GetUIText("EMF_Button_DeleteSlave");
                cm.Items.Add(tsmiDelete);
                ToolStripMenuItem tsmiModify = new ToolStripMenuItem();
                tsmiModify.Name = "emf_Button_ModifySlave";
                tsmiModify.Text = LanguageManager.GetUIText("EMF_Button_ModifySlave");
                cm.Items.Add(tsmiModify);
                ToolStripMenuItem tsmiCopy = new ToolStripMenuItem();
                tsmiCopy.Name = "emf_Button_CopySlave";
                tsmiCopy.Text = LanguageManager.GetUIText("EMF_Button_CopySlave");
                cm.Items.Add(tsmiCopy);
                cm.Show(Cursor.Position);
            }
            else if (e.Button == MouseButtons.Left)
            {

                // Column 0 holds the enable checkbox. Clicks in other columns are left to the
                // grid.
                if (e.ColumnIndex != 0)
                {
                    return;
                }
                // Called with null, which gives IsWorkRunning no message text for this case.
                if (IsWorkRunning(null))
                {
                    return;
                }
                int nowIndex = dgvEcatSlaveItems_FristIndex;
                TreeNodeTag tag1 = emf_Dgv_EcatSlaveItems.Rows[e.RowIndex].Tag as TreeNodeTag;
                if (tag1 == null)
                {
                    return;
                }
                EcatSlave xSlave = tag1.DataObj as EcatSlave;
                if (xSlave == null)
                {
                    return;
                }
                if (!xSlave.IsIdentified)
                {
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("emf_UnrecognizedCannotEnable"));
                    return;
                }
                // The flag is changed directly on the slave object, and the grid is rebuilt from
                // the model to show it.
                xSlave.Enabled = !xSlave.Enabled;
                LoadEcatSlaveItems();
                try
                {
                    emf_Dgv_EcatSlaveItems.SelectedIndex = e.RowIndex;
                    emf_Dgv_EcatSlaveItems.FirstDisplayedScrollingRowIndex = nowIndex;

                    emf_Dgv_DataManager.FirstDisplayedScrollingRowIndex = dgvDataManager_FristIndex;
                }
                catch { }
                ProjHasBeenChanged();
            }
        }

        /// <summary>
        /// Right-click on the grid outside any data row, meaning the header or the empty space
        /// below the rows. It offers only add and clear, because there is no row to delete, modify
        /// or copy.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_MouseUp(object sender, MouseEventArgs e)
        {
            var e1 = emf_Dgv_EcatSlaveItems.HitTest(e.X, e.Y);
            if (e1 == null)
            {
                return;
            }

            if (e.Button == MouseButtons.Right && e1.RowIndex < 0)
            {
                UIContextMenuStrip cm = new UIContextMenuStrip();
                cm.BackColor = Color.FromArgb(235, 243, 255);
                cm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
                cm.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                cm.ShowImageMargin = false;
                cm.ItemClicked += dgvCellMenu_ItemClicked;
                ToolStripMenuItem tsmiAdd = new ToolStripMenuItem();
                tsmiAdd.Name = "emf_Button_AddSlave";
                tsmiAdd.Text = LanguageManager.GetUIText("EMF_Button_AddSlave");
                cm.Items.Add(tsmiAdd);
                ToolStripMenuItem tsmiClear = new ToolStripMenuItem();
                tsmiClear.Name = "emf_Button_EmptySlave";
                // Unlike the other items, this label's language key uses the "emf_" prefix.
                tsmiClear.Text = LanguageManager.GetUIText("emf_Button_EmptySlave");
                cm.Items.Add(tsmiClear);
                cm.Show(Cursor.Position);
            }
        }
        #endregion
        #region --数据表的方法--
        /// <summary>
        /// Makes the note column fill the space left over, with a floor of 800. Example: a grid
        /// 1500 wide gives 1500 − 430 = 1070, and a grid 1000 wide gives 800.
        /// </summary>
        private void ecMasterForm_Dgv_EcatSlaveItems_Resize(object sender, EventArgs e)
        {
            if (emf_Dgv_EcatSlaveItems.Width - 410 > 800)
            {
                emf_Cl_SlaveManagerSlaveNote.Width = emf_Dgv_EcatSlaveItems.Width - 430;
            }
            else
            {
                emf_Cl_SlaveManagerSlaveNote.Width = 800;
            }
        }

        /// <summary>
        /// When a row's state changes, the name column is resized to fit the longest slave name at
        /// 14 pixels per character. If this row's name is longer than the current maximum, the
        /// maximum grows. Otherwise every slave is scanned again, starting from a floor of 4, so
        /// the column can also shrink.
        /// </summary>
        private void dgv_EcatSlaveItems_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.Row.Tag == null)
            {
                return;
            }
            TreeNodeTag tag1 = e.Row.Tag as TreeNodeTag;
            if (tag1 == null)
            {
                return;
            }
            EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
            if (theProject == null)
            {
                return;
            }
            EcatNetwork xNetwork = theProject.GetEcatNetwork();
            if (xNetwork == null)
            {
                return;
            }
            EcatMaster xMaster = xNetwork.GetMaster();
            if (xMaster == null)
            {
                return;
            }
            EcatSlave theSlave = tag1.DataObj as EcatSlave;
            if (theSlave == null)
            {
                return;
            }
            if (theSlave.Text.Length > maxLength)
            {
                maxLength = theSlave.Text.Length;
            }
            else
            {
                maxLength = 4;
                for (int i = 0; i < xMaster.GetSlaveCount(); i++)
                {
                    var theSlaveX = xMaster.GetEcatSlaveByListIndex(i);
                    if (theSlaveX.Text.Length > maxLength)
                    {
                        maxLength = theSlaveX.Text.Length;
                    }
                }
            }
            // Example: a longest name of 10 characters gives a name column 140 wide.
            emf_Cl_SlaveManagerSlaveName.Width = maxLength * 14;
            // Only a note column already wider than 400 is resized. With a grid 1400 wide and a
            // name column 140 wide, it becomes 1400 − 360 − 140 = 900, and it is never set below
            // 400.
            if (emf_Cl_SlaveManagerSlaveNote.Width > 400)
            {
                emf_Cl_SlaveManagerSlaveNote.Width = emf_Dgv_EcatSlaveItems.Width - 360 - maxLength * 14;
                if (emf_Cl_SlaveManagerSlaveNote.Width < 400)
                {
                    emf_Cl_SlaveManagerSlaveNote.Width = 400;
                }
            }
        }
        /// <summary>
        /// Records the first visible row after a vertical scroll. The edit and click handlers read
        /// it to bring the view back after each reload.
        /// </summary>
        private void emf_Dgv_EcatSlaveItems_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    dgvEcatSlaveItems_FristIndex = e.NewValue;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region --导航菜单树--
        /// <summary>
        /// When a tree node is selected, the command stored in the node's tag is run with the
        /// node's data object. A node with no tag, or no command, turns the drive-info UI off
        /// instead.
        /// </summary>
        private void navMenu_DeviceItems_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                SelectDriveInfoNode_UiUpdate(false);
                return;
            }
            if (e.Node.Tag == null)
            {
                SelectDriveInfoNode_UiUpdate(false);
                return;
            }
            TreeNodeTag tag1 = e.Node.Tag as TreeNodeTag;
            if (tag1 == null)
            {
                SelectDriveInfoNode_UiUpdate(false);
                return;
            }
            if (tag1.SelectedCommand != null)
            {
                UICommandEventArgs e1 = new UICommandEventArgs();
                e1.DataObj = tag1.DataObj;
                tag1.SelectedCommand.DoExecute(sender, e1);
            }
            else
            {
                SelectDriveInfoNode_UiUpdate(false);
            }
        }
        /// <summary>
        /// Selects the node under the pointer on any button, so a right-click also moves the
        /// selection before the context menu appears. Clicking empty space changes nothing.
        /// </summary>
        private void emf_NavMenu_DeviceItems_MouseDown(object sender, MouseEventArgs e)
        {
            var e1 = emf_NavMenu_DeviceItems.HitTest(e.X, e.Y);
            if (e1.Node == null)
            {
                return;
            }
            emf_NavMenu_DeviceItems.SelectedNode = e1.Node;
        }
        /// <summary>
        /// Double-clicking any node other than a root node adds a slave.
        /// </summary>
        private void emf_NavMenu_DeviceItems_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level == 0)
            {
                return;
            }
            AddSlave();
        }
        /// <summary>
        /// Right-clicking a level-1 node offers only the add command.
        /// </summary>
        private void navMenu_DeviceItems_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node.Level == 1)
                {
                    UIContextMenuStrip cm = new UIContextMenuStrip();
                    cm.BackColor = Color.FromArgb(235, 243, 255);
                    cm.Font = new System.Drawing.Font("微软雅黑", 9.75F);
                    cm.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
                    cm.ShowImageMargin = false;
                    cm.ItemClicked += dgvCellMenu_ItemClicked;
                    ToolStripMenuItem tsmiAdd = new ToolStripMenuItem();
                    tsmiAdd.Name = "emf_Button_AddSlave";
                    tsmiAdd.Text = LanguageManager.GetUIText("EMF_Button_AddSlave");
                    cm.Items.Add(tsmiAdd);
                    cm.Show(Cursor.Position);
                }
            }
        }
        #endregion
        #region --右键菜单---
        /// <summary>
        /// Each context menu is built new on every right-click and disposed here once an item is
        /// picked. The command is then chosen by the item's Name, and names that do not match a
        /// case are ignored.
        /// </summary>
        private void dgvCellMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            UIContextMenuStrip cm = sender as UIContextMenuStrip;
            if (cm == null)
            {
                return;
            }
            cm.Dispose();
            switch (e.ClickedItem.Name)
            {
                case "emf_Button_AddSlave":
                    AddSlave();
                    break;
                case "emf_Button_DeleteSlave":
                    DeleteSlave();
                    break;
                case "emf_Button_ModifySlave":
                    ModifySlaveModel();
                    break;
                case "emf_Button_CopySlave":
                    CopySlave();
                    break;
                case "emf_Button_EmptySlave":
                    ClearAllSlave();
                    break;
            }
        }
        #endregion
        #region --数据处理--

        /// <summary>
        /// Clears both grids first, so they stay empty when the project, network or master is
        /// missing. It then adds rows for each slave and works out the header checkbox states. Only
        /// identified slaves count toward those states. allEanble stays true unless an identified
        /// slave is disabled. oneEnable becomes true when any identified slave is enabled. The read
        /// and write flags come only from enabled, identified slaves.
        /// </summary>
        private void LoadEcatSlaveItems()
        {
            emf_Dgv_EcatSlaveItems.Rows.Clear();
            emf_Dgv_DataManager.Rows.Clear();
            EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
            if (theProject == null)
            {
                return;
            }
            EcatNetwork xNetwork = theProject.GetEcatNetwork();
            if (xNetwork == null)
            {
                return;
            }
            EcatMaster xMaster = xNetwork.GetMaster();
            if (xMaster == null)
            {
                return;
            }

            allEanble = true;
            oneEnable = false;

            allReadEanble = true;
            oneReadEanble = false;

            allWriteEanble = true;
            oneWriteEanble = false;

            // Example with three identified slaves: A is enabled without read, B is enabled with
            // read, C is disabled. This gives allEanble false, oneEnable true, allReadEanble false
            // and oneReadEanble true.
            EcatSlave theSlave = null;
            int xCount = xMaster.GetSlaveCount();
            for (int i = 0; i < xCount; i++)
            {
                theSlave = xMaster.GetEcatSlaveByListIndex(i);
                if (theSlave != null)
                {
                    LoadEcatSlaveItem(theSlave);
                    if (theSlave.IsIdentified)
                    {
                        if (theSlave.Enabled)
                        {
                            if (theSlave.EnableRead)
                            {
                                oneReadEanble = true;
                            }
                            else
                            {
                                allReadEanble = false;
                            }

                            if (theSlave.EnableWrite)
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

            // Columns 0, 5 and 7 are fixed positions, and their header cells must be
            // TextDataGridViewCheckBoxHeaderCell. With no identified slaves the enable header gets
            // AllChecked true and Checked false.
            TextDataGridViewCheckBoxHeaderCell cell = emf_Dgv_EcatSlaveItems.Columns[0].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            cell.AllChecked = allEanble;
            cell.Checked = oneEnable;

            TextDataGridViewCheckBoxHeaderCell readCell = emf_Dgv_DataManager.Columns[5].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            // True only when identified slaves exist and all of them are disabled. In that case
            // the read and write headers are shown cleared, whatever the per-slave read and write
            // flags are.
            if (!allEanble && !oneEnable)
            {
                readCell.AllChecked = false;
                readCell.Checked = false;
            }
            else
            {
                readCell.AllChecked = allReadEanble;
                readCell.Checked = oneReadEanble;
            }

            TextDataGridViewCheckBoxHeaderCell writeCell = emf_Dgv_DataManager.Columns[7].HeaderCell as TextDataGridViewCheckBoxHeaderCell;
            if (!allEanble && !oneEnable)
            {
                writeCell.AllChecked = false;
                writeCell.Checked = false;
            }
            else
            {
                writeCell.AllChecked = allWriteEanble;
                writeCell.Checked = oneWriteEanble;
            }

            // Clears the current cell so no row looks active after the rebuild. Callers then set
            // SelectedIndex themselves.
            emf_Dgv_EcatSlaveItems.CurrentCell = null;
        }
        #endregion
    }
}
