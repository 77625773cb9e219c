/*
 * Drives the right-click menu on the parameter grids, the toolbar buttons, the value-comparison
 * page and the drive-info page of the slave form. Right-clicking a custom parameter row stores the
 * matching drive parameter in theSelectedParam, and the menu's item names then route to the modify
 * dialog or to deletion. TabPage_ValueCompare stores the comparison result in the UI manager as an
 * address list keyed by slave name: element 0 is the mode (0 = now vs default, 1 = now vs set) and
 * the differing addresses follow, and ShowCompareRow reads that list back to fill esf_Dgv_Compare.
 * The read-now flag, scroll positions and selected rows are also kept in the UI manager per slave,
 * so a page rebuilt later can restore them. The info page finds the drive info from identity
 * values and formats fields read from the identity buffer.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.User;
using IXRANEX.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
	public partial class EcatSlaveForm : Form
	{
		/// <summary>
		/// The menu appears only on the grid named "CustomizeParameters" while enableCustom is set,
		/// and only on a row whose Tag is a UserCustomParamter whose address resolves to a drive
		/// parameter; if any check fails, no menu appears.
		/// </summary>
		private void dgv_Parameters_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.Button == MouseButtons.Right)
			{
				UIDataGridView uIDataGridView = sender as UIDataGridView;
				if (!(uIDataGridView == null))
				{
					if (!(uIDataGridView.Name != "CustomizeParameters") && enableCustom)
					{
						// The clicked row is selected first so that the highlighted row matches
						// the parameter the menu will act on.
						uIDataGridView.SelectedIndex = e.RowIndex;
						DataGridViewRow dataGridViewRow = uIDataGridView.Rows[e.RowIndex];
						if (!(dataGridViewRow == null) && dataGridViewRow.Tag != null)
						{
							UserCustomParamter userCustomParamter = dataGridViewRow.Tag as UserCustomParamter;
							if (!(userCustomParamter == null))
							{
								DriveData driveData = GetDriveData();
								if (!(driveData == null))
								{
									DriveParamData param = driveData.GetParam(userCustomParamter.PnAddr);
									if (!(param == null))
									{
										// Menu clicks arrive after this handler returns, so the
										// target is kept in this field, which
										// DeleteUserCustomParameter and Show_CustomParametersForm
										// both read.
										theSelectedParam = param;
										UIContextMenuStrip uIContextMenuStrip = new UIContextMenuStrip
										{
											BackColor = Color.FromArgb(235, 243, 255),
											Font = new Font("微软雅黑", 9.75f),
											RenderMode = ToolStripRenderMode.Professional,
											ShowImageMargin = false
										};
										// A new menu is built on each right-click. Items are told
										// apart by Name, which dgvCellMenu_ItemClicked switches
										// on, so names and case labels must stay identical; Text
										// is only the localized caption.
										uIContextMenuStrip.ItemClicked += dgvCellMenu_ItemClicked;
										ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
										toolStripMenuItem.Name = "esf_ModifyCustomParameter";
										toolStripMenuItem.Text = LanguageManager.GetUIText("esf_ModifyCustomParameter");
										uIContextMenuStrip.Items.Add(toolStripMenuItem);
										ToolStripMenuItem toolStripMenuItem2 = new ToolStripMenuItem();
										toolStripMenuItem2.Name = "esf_DeleteCustomParameter";
										toolStripMenuItem2.Text = LanguageManager.GetUIText("esf_DeleteCustomParameter");
										uIContextMenuStrip.Items.Add(toolStripMenuItem2);
										// Cursor.Position is in screen coordinates, so the menu
										// opens where the mouse is, not at a cell-relative point.
										uIContextMenuStrip.Show(Cursor.Position);
									}
								}
							}
						}
					}
				}
			}
		}

		private void dgvCellMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Items whose Name matches neither label are ignored.
			switch (e.ClickedItem.Name)
			{
			case "esf_ModifyCustomParameter":
				Show_CustomParametersForm("ModifyParameter");
				break;
			case "esf_DeleteCustomParameter":
				DeleteUserCustomParameter();
				break;
			}
		}

		/// <summary>
		/// Removes theSelectedParam from the custom group by Pn and from drive data. If parameters
		/// remain, only the custom grid is reloaded. If the group becomes empty, custom-group
		/// support is switched off, the grid stored under slave name + group name is disposed and
		/// removed, and the tab currently selected in tabControl_Parameters is disposed and
		/// removed.
		/// </summary>
		private void DeleteUserCustomParameter()
		{
			if (theEcatSlave != null)
			{
				EcatSlaveDrive ecatSlaveDrive = theEcatSlave as EcatSlaveDrive;
				if (ecatSlaveDrive == null)
				{
					return;
				}
				SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
				if (slaveDrive != null)
				{
					DriveData driveData = slaveDrive.GetDriveData();
					if (driveData != null)
					{
						UserCustomGroup userCustomGroup = driveData.UserCustomGroup;
						if (userCustomGroup != null && theSelectedParam != null)
						{
							userCustomGroup.Delete(theSelectedParam.Pn);
							driveData.DeleteParam(theSelectedParam);
						}
						if (userCustomGroup.UserCustomParamsCount != 0)
						{
							LoadCustomDataGridView();
							return;
						}
						driveData.IsSupportCustomGroup = false;
						driveData.UserCustomGroup = null;
						// The local userCustomGroup still holds the group after the property was
						// set to null on the previous line, so its Name is still available to
						// build the dictionary key.
						string key = theEcatSlave.Name + userCustomGroup.Name;
						UIDataGridView uIDataGridView = theGridDict[key];
						if (uIDataGridView != null)
						{
							uIDataGridView.Dispose();
							theGridDict.Remove(key);
							TabPage selectedTab = tabControl_Parameters.SelectedTab;
							selectedTab.Dispose();
							tabControl_Parameters.Controls.Remove(selectedTab);
							// Only this branch calls ProjHasBeenChanged; the branch where
							// parameters remain returns after LoadCustomDataGridView.
							ProjHasBeenChanged();
						}
					}
				}
			}
		}

		/// <summary>
		/// Only vertical scrolling is recorded. The key joins slave name and grid name, for example
		/// "Slave1" + "CustomizeParameters", so each parameter grid of each slave keeps its own
		/// position.
		/// </summary>
		private void dgv_Parameters_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && sender is UIDataGridView uIDataGridView)
			{
				UIManager uiManager = UIService.GetUiManager();
				if (uiManager != null && theEcatSlave != null)
				{
					uiManager.SetScrollIndex(theEcatSlave.Name + uIDataGridView.Name, e.NewValue);
				}
			}
		}

		/// <summary>
		/// Header clicks (RowIndex -1) are skipped. The selected row is stored under the same slave
		/// + grid key that the scroll handler uses.
		/// </summary>
		private void dgv_Parameters_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && sender is UIDataGridView uIDataGridView)
			{
				UIManager uiManager = UIService.GetUiManager();
				if (uiManager != null && theEcatSlave != null)
				{
					uiManager.SetSelectRowIndex(theEcatSlave.Name + uIDataGridView.Name, e.RowIndex);
				}
			}
		}

		private void dgv_Parameters_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Returns true when the row's parameter differs from its default, or when a valid set
		/// value exists and the current value differs from it. Both comparisons use decimal strings
		/// formatted with the drive parameter's DataType. Rows whose Tag is neither PnInfo nor
		/// UserCustomParamter, and addresses with no drive parameter, give false.
		/// </summary>
		private bool CompareValue(DataGridViewRow row)
		{
			if (theEcatSlave == null)
			{
				return false;
			}
			EcatSlaveDrive ecatSlaveDrive = theEcatSlave as EcatSlaveDrive;
			if (ecatSlaveDrive == null)
			{
				return false;
			}
			SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
			if (slaveDrive == null)
			{
				return false;
			}
			DriveData driveData = slaveDrive.GetDriveData();
			if (driveData != null && row != null && row.Tag != null)
			{
				ushort pnAddr;
				byte[] array;
				// Standard parameters take their address and default from PnInfo; custom ones take
				// them from the UserCustomParamter buffers.
				if (row.Tag is PnInfo pnInfo)
				{
					pnAddr = pnInfo.Address;
					array = pnInfo.DefaultValue;
				}
				else
				{
					if (!(row.Tag is UserCustomParamter userCustomParamter))
					{
						return false;
					}
					pnAddr = userCustomParamter.PnAddr;
					array = userCustomParamter.DefaultBuffer;
				}
				DriveParamData param = driveData.GetParam(pnAddr);
				if (param != null)
				{
					// Example: now formatted as "100" and default as "50" returns true here,
					// before the set value is looked at.
					if (ParamValueDecimalString(param.NowBuffer, param.DataType) != ParamValueDecimalString(array, param.DataType))
					{
						return true;
					}
					if (param.SetIsValid && ParamValueDecimalString(param.NowBuffer, param.DataType) != ParamValueDecimalString(param.SetBuffer, param.DataType))
					{
						return true;
					}
				}
			}
			return false;
		}

		private void ShowDetailForm(PnInfo pnInfo)
		{
		}

		/// <summary>
		/// The dialog does not open while IsWorkRunning reports the custom-parameters button's work
		/// as busy. Any earlier dialog is disposed and a new one is shown modally in the mode given
		/// ("AddParameter" or "ModifyParameter").
		/// </summary>
		private void Show_CustomParametersForm(string formType)
		{
			if (!IsWorkRunning(esf_Button_CustomParameters.Text) && theEcatSlave != null)
			{
				if (customForm != null)
				{
					customForm.Dispose();
					customForm = null;
				}
				customForm = new UserCustomParameterForm();
				customForm.theFormType = formType;
				// theSelectedParam keeps the last right-clicked parameter, so it is passed in add
				// mode too whenever it has been set.
				if (theSelectedParam != null)
				{
					customForm.theModifyParam = theSelectedParam;
				}
				customForm.theEcatSlave = theEcatSlave;
				customForm.ShowDialog();
				if (customForm.IsConfirm)
				{
					UserCustomGroup customGroup = customForm.CustomGroup;
					// When the dialog created the group, a tab for it is added before the grid is
					// loaded into it.
					if (customForm.IsFristTime)
					{
						tabControl_Parameters.Tag = false;
						LoadTabPage(customGroup.Name, customGroup.Text);
					}
					LoadCustomDataGridView();
					ShowDriveParameters_SelectedGroup();
				}
				// This runs after the dialog closes, whether or not it was confirmed.
				ProjHasBeenChanged();
			}
		}

		private void button_ReadParameters_Click(object sender, EventArgs e)
		{
			ReadParameters_Start();
		}

		private void button_WriteParameters_Click(object sender, EventArgs e)
		{
			WriteParameters_Start();
		}

		private void esf_Button_ImportPar_Click(object sender, EventArgs e)
		{
			ImportParameters();
		}

		private void esf_Button_ExportPar_Click(object sender, EventArgs e)
		{
			ExportParameters();
		}

		private void esf_Button_CustomParameters_Click(object sender, EventArgs e)
		{
			Show_CustomParametersForm("AddParameter");
		}

		/// <summary>
		/// With read-now checked, mode 0 and this button are stored in selectIndex and clickButton,
		/// and CompareParameters_Start begins a fresh read. Otherwise the comparison runs at once
		/// on the values already held in memory.
		/// </summary>
		private void esf_Button_NowToDefault_Click(object sender, EventArgs e)
		{
			if (UIService.GetUiManager() != null && theEcatSlave != null)
			{
				if (esf_CheckBox_ReadNow.Checked)
				{
					selectIndex = 0;
					clickButton = esf_Button_NowToDefault;
					CompareParameters_Start();
				}
				else
				{
					TabPage_ValueCompare(theEcatSlave, 0, esf_Button_NowToDefault);
				}
			}
		}

		/// <summary>
		/// Same as the default comparison, but with mode 1 (now vs set).
		/// </summary>
		private void esf_Button_NowToSet_Click(object sender, EventArgs e)
		{
			if (UIService.GetUiManager() != null && theEcatSlave != null)
			{
				if (esf_CheckBox_ReadNow.Checked)
				{
					selectIndex = 1;
					clickButton = esf_Button_NowToSet;
					CompareParameters_Start();
				}
				else
				{
					TabPage_ValueCompare(theEcatSlave, 1, esf_Button_NowToSet);
				}
			}
		}

		/// <summary>
		/// The checkbox is stored per slave as 1 or 0; InitCheckBoxStatus reads it back.
		/// </summary>
		private void esf_CheckBox_ReadNow_CheckedChanged(object sender, EventArgs e)
		{
			UIManager uiManager = UIService.GetUiManager();
			if (uiManager != null && theEcatSlave != null)
			{
				if (esf_CheckBox_ReadNow.Checked)
				{
					uiManager.SetReadNow(theEcatSlave.Name, 1);
				}
				else
				{
					uiManager.SetReadNow(theEcatSlave.Name, 0);
				}
			}
		}

		/// <summary>
		/// Compares every parameter address held in drive data and stores the differences in the UI
		/// manager. The busy check here uses the localized text of the button's Name, while
		/// Show_CustomParametersForm uses the button's own Text. Progress and results are written
		/// to the slave's log list box.
		/// </summary>
		private void TabPage_ValueCompare(EcatSlave ecatSlave, int index, object sender)
		{
			if (sender == null)
			{
				return;
			}
			if (!(sender is UIButton uIButton))
			{
				return;
			}
			if (IsWorkRunning(LanguageManager.GetUIText(uIButton.Name)))
			{
				return;
			}
			if (ecatSlave == null)
			{
				return;
			}
			UIManager uiManager = UIService.GetUiManager();
			if (uiManager == null)
			{
				return;
			}
			ListBox listBox = uiManager.GetEcatSlaveListBox(ecatSlave.Name);
			if (listBox == null)
			{
				return;
			}
			string text = "";
			if (index == 0)
			{
				text = LanguageManager.GetUIText("esf_NowAndDefault");
			}
			else if (index == 1)
			{
				text = LanguageManager.GetUIText("esf_NowAndSet");
			}
			// The "comparing" line is logged before the drive checks below, so any early return
			// after it leaves no result line.
			listBox.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_Comparing") + text + LanguageManager.GetUIText("PleaseWait"));
			EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
			if (ecatSlaveDrive == null)
			{
				return;
			}
			SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
			if (slaveDrive == null)
			{
				return;
			}
			DriveInfo driveInfo = slaveDrive.GetDriveInfo();
			if (driveInfo == null)
			{
				return;
			}
			DriveData driveData = slaveDrive.GetDriveData();
			if (driveData == null)
			{
				return;
			}
			DriveFeature drvFeature = driveInfo.DrvFeature;
			if (drvFeature == null)
			{
				return;
			}
			if (!drvFeature.ParamEditorEnabled)
			{
				return;
			}
			if (drvFeature.ParamEditorCfg == null)
			{
				return;
			}
			// flag allows falling back to the custom group's defaults. It is true only when custom
			// groups are supported and a group exists.
			bool flag = true;
			UserCustomGroup userCustomGroup = null;
			if (driveData.IsSupportCustomGroup)
			{
				userCustomGroup = driveData.UserCustomGroup;
				if (userCustomGroup == null)
				{
					flag = false;
				}
			}
			else
			{
				flag = false;
			}
			// flag2 records that at least one parameter had a valid set value, so mode 1 can tell
			// "all equal" apart from "nothing to compare".
			bool flag2 = false;
			List<ushort> list = new List<ushort>();
			// Element 0 holds the mode, not an address. ShowCompareRow reads it to choose the
			// highlighted column and skips it when listing rows, so list.Count - 1 is the number
			// of differences.
			list.Add((ushort)index);
			PnInfoManager pnInfoMgr = driveInfo.PnInfoMgr;
			if (pnInfoMgr == null)
			{
				return;
			}
			int num = 0;
			ushort[] paramPnItems = driveData.GetParamPnItems();
			if (paramPnItems != null)
			{
				num = paramPnItems.Length;
			}
			byte[] array = new byte[4];
			DriveParamData driveParamData = null;
			UserCustomParamter userCustomParamter = null;
			// For each address the PnInfo default is tried first, then the custom group's default
			// when flag is set. When neither source applies, the address is skipped.
			for (int i = 0; i < num; i++)
			{
				ushort num2 = paramPnItems[i];
				PnInfo pnInfo = pnInfoMgr.GetPnInfo(num2);
				if (pnInfo != null)
				{
					array = pnInfo.DefaultValue;
				}
				else if (flag)
				{
					userCustomParamter = userCustomGroup.GetParam(num2);
					if (userCustomParamter != null)
					{
						array = userCustomParamter.DefaultBuffer;
					}
				}
				else
				{
					continue;
				}
				driveParamData = driveData.GetParam(num2);
				if (driveParamData != null)
				{
					// Mode 0 example: now "10" against default "0" adds the address to the list.
					if (index == 0)
					{
						if (ParamValueDecimalString(driveParamData.NowBuffer, driveParamData.DataType) != ParamValueDecimalString(array, driveParamData.DataType))
						{
							list.Add(num2);
						}
					}
					else if (index == 1 && driveParamData.SetIsValid)
					{
						// Mode 1 only considers parameters with SetIsValid; their presence alone
						// sets flag2, even when the values match.
						flag2 = true;
						if (ParamValueDecimalString(driveParamData.NowBuffer, driveParamData.DataType) != ParamValueDecimalString(driveParamData.SetBuffer, driveParamData.DataType))
						{
							list.Add(num2);
						}
					}
				}
			}
			// Example outcomes: {0} logs "same as default"; {1} with flag2 true logs "same as
			// set"; {1} with flag2 false logs "no set value"; {0, 5, 12} stores the list and logs
			// success.
			if (list.Count - 1 == 0 && index == 0)
			{
				listBox.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_CompareSuccess") + "，" + LanguageManager.GetUIText("esf_NowAndDefaultAsSame"));
			}
			else if (list.Count - 1 == 0 && index == 1 && flag2)
			{
				listBox.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_CompareSuccess") + "，" + LanguageManager.GetUIText("esf_NowAndSetAsSame"));
			}
			else if (list.Count - 1 == 0 && index == 1 && !flag2)
			{
				listBox.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_NoSetValue"));
			}
			else if (list.Count - 1 != 0)
			{
				// The list is stored only when differences exist; in the "same" cases the list
				// previously stored for this slave stays.
				uiManager.SetListAddr(ecatSlave.Name, list);
				listBox.Items.Add(DateTime.Now.ToString() + "  " + LanguageManager.GetUIText("esf_CompareSuccess"));
				// The compare grid is refreshed only when the compared slave is the one this form
				// is showing.
				if (theEcatSlave == ecatSlave)
				{
					ShowCompareRow();
				}
			}
			// A blank separator is added, then the last item is selected so the log shows the
			// newest lines.
			listBox.Items.Add("");
			listBox.SelectedIndex = listBox.Items.Count - 1;
			// The remembered row (-1) and scroll (0) are reset under the bare slave name, which is
			// the key the compare grid uses.
			uiManager.SetSelectRowIndex(ecatSlave.Name, -1);
			uiManager.SetScrollIndex(ecatSlave.Name, 0);
			esf_Dgv_Compare.ClearSelection();
		}

		/// <summary>
		/// A stored 0 or 1 maps directly to the checkbox. Any other value checks the box and writes
		/// 1 back, so read-now defaults to on.
		/// </summary>
		private void InitCheckBoxStatus()
		{
			UIManager uiManager = UIService.GetUiManager();
			if (uiManager != null && theEcatSlave != null)
			{
				int readNow = uiManager.GetReadNow(theEcatSlave.Name);
				if (readNow == 0)
				{
					esf_CheckBox_ReadNow.Checked = false;
				}
				else if (readNow == 1)
				{
					esf_CheckBox_ReadNow.Checked = true;
				}
				else
				{
					uiManager.SetReadNow(theEcatSlave.Name, 1);
					esf_CheckBox_ReadNow.Checked = true;
				}
			}
		}

		private void InitComparePageDgvRows()
		{
			ShowCompareRow();
		}

		/// <summary>
		/// Rebuilds the grid from the stored list: RowCount is list.Count - 1, and row i shows
		/// address list[i + 1]. Columns: Pn label, name, now, set (blank when not valid), default,
		/// min, max, unit, effective time. The now column is always cyan, and either the default
		/// column (mode 0) or the set column (mode 1) is also cyan.
		/// </summary>
		private void ShowCompareRow()
		{
			esf_Dgv_Compare.Rows.Clear();
			UIManager uiManager = UIService.GetUiManager();
			if (uiManager != null && theEcatSlave != null)
			{
				EcatSlaveDrive ecatSlaveDrive = theEcatSlave as EcatSlaveDrive;
				if (ecatSlaveDrive != null)
				{
					SlaveDrive drive = ecatSlaveDrive.GetDrive();
					if (drive != null)
					{
						DriveInfo driveInfo = drive.GetDriveInfo();
						if (driveInfo != null)
						{
							DriveData driveData = drive.GetDriveData();
							if (driveData != null)
							{
								PnInfoManager pnInfoMgr = driveInfo.PnInfoMgr;
								if (pnInfoMgr != null)
								{
									List<ushort> listAddr = uiManager.GetListAddr(theEcatSlave.Name);
									if (listAddr != null)
									{
										int num = listAddr.Count - 1;
										// Rows are allocated up front; a row whose address has no
										// PnInfo or no drive parameter stays blank.
										esf_Dgv_Compare.RowCount = num;
										int num2 = 0;
										PnTextInfo thePnNameInfo = pnInfoMgr.ThePnNameInfo;
										PnTextInfo thePnUnitInfo = pnInfoMgr.ThePnUnitInfo;
										for (; num2 < num; num2++)
										{
											ushort num3 = listAddr[num2 + 1];
											PnInfo pnInfo = pnInfoMgr.GetPnInfo(num3);
											if (pnInfo != null)
											{
												DriveParamData param = driveData.GetParam(pnInfo.Address);
												if (param != null)
												{
													esf_Dgv_Compare.Rows[num2].Tag = pnInfo;
													pnInfo.Enable = false;
													// Example: address 42 gives "Pn0042"; PadLeft never
													// truncates, so 12345 gives "Pn12345".
													esf_Dgv_Compare[0, num2].Value = "Pn" + num3.ToString().PadLeft(4, '0');
													esf_Dgv_Compare[1, num2].Value = thePnNameInfo.Get(num3);
													esf_Dgv_Compare[2, num2].Value = ParamValueDecimalString(param.NowBuffer, param.DataType);
													esf_Dgv_Compare[2, num2].Style.BackColor = Color.Cyan;
													esf_Dgv_Compare[2, num2].Style.SelectionBackColor = Color.Cyan;
													esf_Dgv_Compare[3, num2].Value = (param.SetIsValid ? ParamValueDecimalString(param.SetBuffer, param.DataType) : "");
													esf_Dgv_Compare[4, num2].Value = ParamValueDecimalString(pnInfo.DefaultValue, pnInfo.DataType);
													if (listAddr[0] == 0)
													{
														esf_Dgv_Compare[4, num2].Style.BackColor = Color.Cyan;
														esf_Dgv_Compare[4, num2].Style.SelectionBackColor = Color.Cyan;
													}
													else if (listAddr[0] == 1)
													{
														esf_Dgv_Compare[3, num2].Style.BackColor = Color.Cyan;
														esf_Dgv_Compare[3, num2].Style.SelectionBackColor = Color.Cyan;
													}
													esf_Dgv_Compare[5, num2].Value = ParamValueDecimalString(pnInfo.MinValue, pnInfo.DataType);
													esf_Dgv_Compare[6, num2].Value = ParamValueDecimalString(pnInfo.MaxValue, pnInfo.DataType);
													esf_Dgv_Compare[7, num2].Value = thePnUnitInfo.Get(num3);
													esf_Dgv_Compare[8, num2].Value = ParamValueEffectiveText(pnInfo.EffectiveTime);
												}
											}
										}
										esf_Dgv_Compare.ClearSelection();
										// FirstDisplayedScrollingRowIndex throws for an index
										// outside the current rows (for example, a stored 30 when
										// only 5 rows exist). The exception is swallowed, so the
										// grid keeps its default position.
										try
										{
											int scrollIndex = uiManager.GetScrollIndex(theEcatSlave.Name);
											esf_Dgv_Compare.SelectedIndex = uiManager.GetSelectRowIndex(theEcatSlave.Name);
											esf_Dgv_Compare.FirstDisplayedScrollingRowIndex = scrollIndex;
										}
										catch
										{
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void InitComparePageDataGridStyle()
		{
			esf_CL_ParName.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
		}

		/// <summary>
		/// Hover tint for the row under the mouse; the leave handler restores the base row colour.
		/// </summary>
		private void esf_Dgv_Compare_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				esf_Dgv_Compare.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 245, 250);
			}
		}

		private void esf_Dgv_Compare_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				esf_Dgv_Compare.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(248, 252, 254);
			}
		}

		/// <summary>
		/// The selection is stored under the bare slave name, the key that TabPage_ValueCompare
		/// resets and ShowCompareRow restores.
		/// </summary>
		private void esf_Dgv_Compare_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			UIManager uiManager = UIService.GetUiManager();
			if (uiManager != null && theEcatSlave != null)
			{
				uiManager.SetSelectRowIndex(theEcatSlave.Name, e.RowIndex);
			}
		}

		/// <summary>
		/// Above 1179 pixels the name column takes the extra width: a grid 1300 wide gives 1300 -
		/// 897 = 403. At 1179 or less it is fixed at 300.
		/// </summary>
		private void esf_Dgv_Compare_Resize(object sender, EventArgs e)
		{
			if (esf_Dgv_Compare.Width > 1179)
			{
				esf_Dgv_Compare.Columns[1].Width = esf_Dgv_Compare.Width - 897;
			}
			else
			{
				esf_Dgv_Compare.Columns[1].Width = 300;
			}
		}

		/// <summary>
		/// The scroll position is stored under the bare slave name, matching what ShowCompareRow
		/// restores.
		/// </summary>
		private void esf_Dgv_Compare_Scroll(object sender, ScrollEventArgs e)
		{
			if (sender is UIDataGridView)
			{
				UIManager uiManager = UIService.GetUiManager();
				if (uiManager != null && theEcatSlave != null)
				{
					uiManager.SetScrollIndex(theEcatSlave.Name, e.NewValue);
				}
			}
		}

		private void esf_Button_ReadDriveIdData_Click(object sender, EventArgs e)
		{
			ReadDriveIdData_Start();
		}

		private void InitInfoPage()
		{
			UpdataInfoPage(theEcatSlave);
		}

		/// <summary>
		/// Updates only for the slave currently shown. Drive info is looked up from five identity
		/// values. The 700-series check comes first, so a drive matching several checks gets the
		/// S700 layout. Low-voltage and 300N drives share the legacy layout, and everything else
		/// uses the undefined layout.
		/// </summary>
		private void UpdataInfoPage(EcatSlave ecatSlave)
		{
			if (ecatSlave == null || ecatSlave != theEcatSlave)
			{
				return;
			}
			EcatSlaveDrive ecatSlaveDrive = ecatSlave as EcatSlaveDrive;
			if (ecatSlaveDrive == null)
			{
				return;
			}
			SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
			if (slaveDrive != null)
			{
				DriveIdData driveIdData = slaveDrive.GetDriveIdData();
				if (driveIdData != null)
				{
					DriveInfo driveInfo = DriveInfoService.GetDriveInfo(driveIdData.Pn1327, driveIdData.Pn1330, driveIdData.Pn1333, driveIdData.Pn1334, driveIdData.Pn1335);
					if (driveInfo != null)
					{
						if (driveInfo.Is700Series())
						{
							S700_ShowDeviceInfo(driveIdData.Buffer, driveInfo, ecatSlave.SlaveAddr);
						}
						else if (driveInfo.IsLowVoltageDrive())
						{
							Legacy_ShowDeviceInfo(driveIdData.Buffer, driveInfo, ecatSlave.SlaveAddr);
						}
						else if (driveInfo.Is300NSeries())
						{
							Legacy_ShowDeviceInfo(driveIdData.Buffer, driveInfo, ecatSlave.SlaveAddr);
						}
						else
						{
							Undefined_ShowDeviceInfo(driveIdData.Buffer, driveInfo, ecatSlave.SlaveAddr);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears the list box and rebuilds it, with blank items separating the groups. PnDataIndex
		/// gives the byte offset of a parameter in the identity buffer, and BitConverter reads two
		/// bytes there in the platform's byte order.
		/// </summary>
		private void S700_ShowDeviceInfo(byte[] buffer, DriveInfo drvInfo, ushort slaveAddr)
		{
			esf_ListBox_InfoDriveInfo.Items.Clear();
			esf_ListBox_InfoDriveInfo.Items.Add("");
			// The address is shown as lowercase hex padded to four digits: 4097 becomes "1001h"
			// and 10 becomes "000ah".
			string item = GetUiText("esf_DrvAddr") + "：" + Convert.ToString(slaveAddr, 16).PadLeft(4, '0') + "h";
			esf_ListBox_InfoDriveInfo.Items.Add(item);
			esf_ListBox_InfoDriveInfo.Items.Add("");
			string item2 = GetUiText("DevInfo_Series") + "：" + drvInfo.VisibleModel;
			esf_ListBox_InfoDriveInfo.Items.Add(item2);
			string item3 = GetUiText("DevInfo_ControlType") + "：" + drvInfo.BusType;
			esf_ListBox_InfoDriveInfo.Items.Add(item3);
			esf_ListBox_InfoDriveInfo.Items.Add("");
			int num = PnDataIndex(1325);
			ushort num2 = BitConverter.ToUInt16(buffer, num);
			// The raw value is divided by 1000 and shown with three decimals: 1203 becomes
			// "v1.203" and 1000 becomes "v1.000".
			string item4 = GetUiText("DevInfo_DrvSoftVersion") + "：v" + (num2 / 1000f).ToString("F3");
			esf_ListBox_InfoDriveInfo.Items.Add(item4);
			num = PnDataIndex(1328);
			ushort num3 = BitConverter.ToUInt16(buffer, num);
			string item5 = GetUiText("DevInfo_EcatSoftVersion") + "：v" + (num3 / 1000f).ToString("F3");
			esf_ListBox_InfoDriveInfo.Items.Add(item5);
			num = PnDataIndex(1333);
			ushort num4 = BitConverter.ToUInt16(buffer, num);
			// Three raw values are joined with "/" and not otherwise formatted.
			string text = GetUiText("DeviceInfo_BuildDate") + "：" + num4.ToString();
			num = PnDataIndex(1334);
			ushort num5 = BitConverter.ToUInt16(buffer, num);
			text = text + "/" + num5.ToString();
			num = PnDataIndex(1335);
			ushort num6 = BitConverter.ToUInt16(buffer, num);
			text = text + "/" + num6.ToString();
			esf_ListBox_InfoDriveInfo.Items.Add(text);
			esf_ListBox_InfoDriveInfo.Items.Add("");
			num = PnDataIndex(1310);
			ushort num7 = BitConverter.ToUInt16(buffer, num);
			// Voltage and current are shown as raw integers with their unit appended and no
			// scaling.
			string item6 = GetUiText("DevInfo_RatedVoltage") + "：" + num7.ToString() + " V";
			esf_ListBox_InfoDriveInfo.Items.Add(item6);
			num = PnDataIndex(1309);
			ushort num8 = BitConverter.ToUInt16(buffer, num);
			string item7 = GetUiText("DevInfo_RatedCurrent") + "：" + num8.ToString() + " A";
			esf_ListBox_InfoDriveInfo.Items.Add(item7);
			esf_ListBox_InfoDriveInfo.Items.Add("");
		}
	}
}
