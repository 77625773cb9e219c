/*
 * Fills and refreshes the parameter grids shown on the tabs of tabControl_Parameters for the
 * current slave when it is an EcatSlaveDrive. Grids are cached in theGridDict under the slave name
 * joined with a group or tab name. LoadCustomDataGridView builds or reuses the grid for the
 * drive's user custom group and writes every column. ShowDriveParameters_SelectedGroup runs on
 * each tab change: it finds or creates the grid for the selected tab, then rewrites only the
 * current value, set value and row colour. The helpers turn raw parameter buffers into text by
 * data type code, and ClearTheGridDict disposes every cached grid so later calls rebuild them.
 */
using Sunny.UI;
using System;
using System.Windows.Forms;
using IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatSlaveForm : Form
    {
        /// <summary>
        /// Each step of the chain from slave to drive, drive data and custom group must be present,
        /// and the drive must support custom groups; otherwise the method returns without touching
        /// any grid.
        /// </summary>
        private void LoadCustomDataGridView()
        {
            if (theEcatSlave == null)
            {
                return;
            }
            EcatSlaveDrive ecatSlaveDrive = theEcatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
            {
                return;
            }
            SlaveDrive theSlaveDrive = ecatSlaveDrive.GetDrive();
            if (theSlaveDrive == null)
            {
                return;
            }
            DriveData data = theSlaveDrive.GetDriveData();
            if (data == null)
            {
                return;
            }
            if (!data.IsSupportCustomGroup)
            {
                return;
            }
            UserCustomGroup customGroup = data.UserCustomGroup;
            if (customGroup == null)
            {
                return;
            }
            UIDataGridView uIDataGridView = null;
            // ShowDriveParameters_SelectedGroup builds its key from the selected tab's name
            // instead, so it finds this grid only when that tab is named exactly like the custom
            // group.
            string key = theEcatSlave.Name + customGroup.Name;
            if (this.theGridDict.ContainsKey(key))
            {
                uIDataGridView = this.theGridDict[key];
                // A cached grid is emptied so it is rebuilt from scratch; RowCount is set again
                // below.
                uIDataGridView.Rows.Clear();
            }
            else
            {
                uIDataGridView = this.CreateDriveParametersGrid();
                uIDataGridView.Name = customGroup.Name;
                uIDataGridView.Tag = customGroup;
                if (!this.theGridDict.ContainsKey(this.theEcatSlave.Name + customGroup.Name))
                {
                    this.theGridDict.Add(this.theEcatSlave.Name + customGroup.Name, uIDataGridView);
                }
                // Layout of the whole container chain is suspended while the grid is added, and
                // each ResumeLayout(false) resumes without forcing an immediate layout pass.
                this.esf_Panel_SetParParameters.SuspendLayout();
                this.esf_Panel_SetParMain.SuspendLayout();
                this.tabControl_Parameters.SuspendLayout();
                base.SuspendLayout();
                // A new custom grid always goes on the last tab page, so the custom group tab must
                // be the last page; with no pages the index is -1 and this line throws.
                this.tabControl_Parameters.TabPages[this.tabControl_Parameters.TabCount - 1].Controls.Add(uIDataGridView);
                this.esf_Panel_SetParParameters.ResumeLayout(false);
                this.esf_Panel_SetParMain.ResumeLayout(false);
                this.tabControl_Parameters.ResumeLayout(false);
                base.ResumeLayout(false);
            }
            if (uIDataGridView == null)
            {
                return;
            }
            int userCustomParamsCount = customGroup.UserCustomParamsCount;
            // One row per custom parameter; pnAddrItems must hold at least this many addresses or
            // the loop throws. A row whose group entry or drive data is missing stays blank and
            // untagged.
            uIDataGridView.RowCount = userCustomParamsCount;
            uIDataGridView.ClearSelection();
            ushort[] pnAddrItems = customGroup.GetPnAddrItems();
            ushort num = 0;
            for (int i = 0; i < userCustomParamsCount; i++)
            {
                num = pnAddrItems[i];
                UserCustomParamter param = customGroup.GetParam(num);
                DriveParamData param2 = data.GetParam(num);
                if (param != null && param2 != null)
                {
                    uIDataGridView.Rows[i].Tag = param;
                    // Columns 0 and 1 show the object index and subindex. Column 2 pads the
                    // address to four digits: 5 gives "Pn0005" and 123 gives "Pn0123", while 12345
                    // stays "Pn12345".
                    uIDataGridView[0, i].Value = this.ParamObjIndexHexString(num);
                    uIDataGridView[1, i].Value = this.ParamObjSubIndexHexString(num);
                    uIDataGridView[2, i].Value = "Pn" + num.ToString().PadLeft(4, '0');
                    uIDataGridView[3, i].Value = param.PnName;
                    if (param2.NowIsValid)
                    {
                        uIDataGridView[4, i].Value = this.ParamValueDecimalString(param2.NowBuffer, param2.DataType);
                    }
                    else
                    {
                        uIDataGridView[4, i].Value = "";
                    }
                    if (param2.SetIsValid)
                    {
                        uIDataGridView[5, i].Value = this.ParamValueDecimalString(param2.SetBuffer, param2.DataType);
                    }
                    else
                    {
                        uIDataGridView[5, i].Value = "";
                    }
                    // Row colour rule: cyan when the current value differs from the default.
                    // Otherwise it is cyan when a valid set value differs from the current one,
                    // and light background in all other cases. Values are compared as decoded
                    // text, so two buffers that both fail to decode count as equal.
                    if (this.ParamValueDecimalString(param2.NowBuffer, param2.DataType) != this.ParamValueDecimalString(param.DefaultBuffer, param2.DataType))
                    {
                        uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Cyan;
                    }
                    else if (param2.SetIsValid)
                    {
                        if (this.ParamValueDecimalString(param2.NowBuffer, param2.DataType) != this.ParamValueDecimalString(param2.SetBuffer, param2.DataType))
                        {
                            uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Cyan;
                        }
                        else
                        {
                            uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
                        }
                    }
                    else
                    {
                        uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
                    }
                    // Columns 6 to 8 are decoded with the custom parameter's own data type, while
                    // the value columns and the colour test use the drive data's type.
                    uIDataGridView[6, i].Value = this.ParamValueDecimalString(param.DefaultBuffer, param.DataType);
                    uIDataGridView[7, i].Value = this.ParamValueDecimalString(param.MinBuffer, param.DataType);
                    uIDataGridView[8, i].Value = this.ParamValueDecimalString(param.MaxBuffer, param.DataType);
                    uIDataGridView[9, i].Value = param.UnitText;
                    uIDataGridView[10, i].Value = this.ParamValueDataTypeText(param.DataType);
                    uIDataGridView[11, i].Value = this.ParamValueEffectiveText(param.EffectiveTime);
                    // Columns 12 to 14 show Resource._true when the flag is set and stay empty
                    // otherwise.
                    uIDataGridView[12, i].Value = (param.P ? Resource._true : null);
                    uIDataGridView[13, i].Value = (param.S ? Resource._true : null);
                    uIDataGridView[14, i].Value = (param.T ? Resource._true : null);
                    uIDataGridView[15, i].Value = param.Note;
                    // Effective time 3 is the code ParamValueEffectiveText shows as read-only, so
                    // such rows cannot be edited.
                    if (param.EffectiveTime == 3u)
                    {
                        uIDataGridView.Rows[i].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Formats the object index from CoeObjDictManager.ObjIndex as four uppercase hex digits;
        /// for example 0xA gives "0x000A" and 0x2005 gives "0x2005".
        /// </summary>
        private string ParamObjIndexHexString(ushort pnAddr)
        {
            ushort index = CoeObjDictManager.ObjIndex(pnAddr);
            return "0x" + Convert.ToString((int)index, 16).ToUpper().PadLeft(4, '0');
        }

        /// <summary>
        /// Formats the subindex as two uppercase hex digits, so 1 gives "0x01" and 0x1F gives
        /// "0x1F".
        /// </summary>
        private string ParamObjSubIndexHexString(ushort pnAddr)
        {
            byte subIndex = CoeObjDictManager.ObjSubIndex(pnAddr);
            return "0x" + Convert.ToString(subIndex, 16).ToUpper().PadLeft(2, '0');
        }

        /// <summary>
        /// Uses the same data type codes as ParamValueDecimalString. Any other code yields an empty
        /// string.
        /// </summary>
        private string ParamValueDataTypeText(uint dataType)
        {
            try
            {
                if (dataType == 10u)
                {
                    return "Int16";
                }
                if (dataType == 11u)
                {
                    return "UInt16";
                }
                if (dataType == 20u)
                {
                    return "Int32";
                }
                if (dataType == 21u)
                {
                    return "UInt32";
                }
                if (dataType == 30u)
                {
                    return "FlOAT";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Turns effective time codes 0 to 4 into localized text through LanguageManager. Any other
        /// code leaves the result empty.
        /// </summary>
        private string ParamValueEffectiveText(uint effective)
        {
            string result = "";
            if (effective == 0u)
            {
                result = IXRANEX.Language.LanguageManager.GetUIText("esf_EffectiveImmediate");
            }
            else if (effective == 3u)
            {
                result = IXRANEX.Language.LanguageManager.GetUIText("esf_EffectiveReadOnly");
            }
            else if (effective == 2u)
            {
                result = IXRANEX.Language.LanguageManager.GetUIText("esf_EffectiveWriteOnly");
            }
            else if (effective == 1u)
            {
                result = IXRANEX.Language.LanguageManager.GetUIText("esf_EffectiveAfterReboot");
            }
            else if (effective == 4u)
            {
                result = IXRANEX.Language.LanguageManager.GetUIText("esf_EffectiveVolatile");
            }
            return result;
        }

        /// <summary>
        /// Decodes the value from the start of the buffer with BitConverter in the machine's byte
        /// order: 2 bytes for codes 10 and 11, 4 bytes for 20, 21 and 30. For example, bytes FF FF
        /// give "-1" as code 10 and "65535" as code 11. A null or too short buffer throws inside
        /// the try and returns "", as does an unknown code.
        /// </summary>
        private string ParamValueDecimalString(byte[] buffer, uint dataType)
        {
            try
            {
                if (dataType == 10u)
                {
                    short num = BitConverter.ToInt16(buffer, 0);
                    return num.ToString();
                }
                if (dataType == 11u)
                {
                    ushort num2 = BitConverter.ToUInt16(buffer, 0);
                    return num2.ToString();
                }
                if (dataType == 20u)
                {
                    int num3 = BitConverter.ToInt32(buffer, 0);
                    return num3.ToString();
                }
                if (dataType == 21u)
                {
                    uint num4 = BitConverter.ToUInt32(buffer, 0);
                    return num4.ToString();
                }
                if (dataType == 30u)
                {
                    float num5 = BitConverter.ToSingle(buffer, 0);
                    // float.ToString uses the current culture, so the decimal separator follows
                    // the user's regional settings.
                    return num5.ToString();
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Decodes the set, max and min buffers with one data type and returns the set value's text
        /// only if min &lt;= set &lt;= max, with both ends allowed. For example, as Int16 with min
        /// 0 and max 100, a set of 150 gives "" with isValid false. An unknown type also gives
        /// false. There is no try here, so a null or short buffer throws to the caller.
        /// </summary>
        private string GetSetValue(byte[] minBuffer, byte[] setBuffer, byte[] maxBuffer, uint dataType, out bool isValid)
        {
            switch (dataType)
            {
                case 10u:
                {
                    short num = BitConverter.ToInt16(setBuffer, 0);
                    short num2 = BitConverter.ToInt16(maxBuffer, 0);
                    short num3 = BitConverter.ToInt16(minBuffer, 0);
                    if (num <= num2 && num >= num3)
                    {
                        isValid = true;
                        return num.ToString();
                    }
                    break;
                }
                case 11u:
                {
                    ushort num4 = BitConverter.ToUInt16(setBuffer, 0);
                    ushort num5 = BitConverter.ToUInt16(maxBuffer, 0);
                    ushort num6 = BitConverter.ToUInt16(minBuffer, 0);
                    if (num4 <= num5 && num4 >= num6)
                    {
                        isValid = true;
                        return num4.ToString();
                    }
                    break;
                }
                case 20u:
                {
                    int num7 = BitConverter.ToInt32(setBuffer, 0);
                    int num8 = BitConverter.ToInt32(maxBuffer, 0);
                    int num9 = BitConverter.ToInt32(minBuffer, 0);
                    if (num7 <= num8 && num7 >= num9)
                    {
                        isValid = true;
                        return num7.ToString();
                    }
                    break;
                }
                case 21u:
                {
                    uint num10 = BitConverter.ToUInt32(setBuffer, 0);
                    uint num11 = BitConverter.ToUInt32(maxBuffer, 0);
                    uint num12 = BitConverter.ToUInt32(minBuffer, 0);
                    if (num10 <= num11 && num10 >= num12)
                    {
                        isValid = true;
                        return num10.ToString();
                    }
                    break;
                }
                case 30u:
                {
                    float num13 = BitConverter.ToSingle(setBuffer, 0);
                    float num14 = BitConverter.ToSingle(maxBuffer, 0);
                    float num15 = BitConverter.ToSingle(minBuffer, 0);
                    // Written as two negated comparisons, so a NaN set value passes the range
                    // check because both comparisons are false.
                    if (!(num13 > num14) && !(num13 < num15))
                    {
                        isValid = true;
                        return num13.ToString();
                    }
                    break;
                }
            }
            isValid = false;
            return "";
        }

        /// <summary>
        /// Every tab switch refreshes the values of the grid on the newly selected tab.
        /// </summary>
        private void tabControl_Parameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDriveParameters_SelectedGroup();
        }

        /// <summary>
        /// Needs the slave to be an EcatSlaveDrive with drive and drive data, and a tab to be
        /// selected; otherwise it returns quietly. The cache key uses the selected tab's name, so
        /// tab names must match group names.
        /// </summary>
        public void ShowDriveParameters_SelectedGroup()
        {
            if (theEcatSlave == null)
            {
                return;
            }
            EcatSlaveDrive ecatSlaveDrive = theEcatSlave as EcatSlaveDrive;
            if (ecatSlaveDrive == null)
            {
                return;
            }
            SlaveDrive slaveDrive = ecatSlaveDrive.GetDrive();
            if (slaveDrive == null)
            {
                return;
            }
            DriveData dataModel = slaveDrive.GetDriveData();
            if (dataModel == null)
            {
                return;
            }
            if (tabControl_Parameters == null)
            {
                return;
            }
            if (tabControl_Parameters.SelectedTab == null)
            {
                return;
            }
            UIDataGridView uIDataGridView = null;
            string key = this.theEcatSlave.Name + this.tabControl_Parameters.SelectedTab.Name;
            if (this.theGridDict.ContainsKey(key))
            {
                uIDataGridView = this.theGridDict[key];
            }
            else
            {
                // If no grid is cached for this tab, one is built only when the drive info has the
                // parameter editor enabled with a config. A group with the tab's name takes
                // precedence over the custom group.
                var di = slaveDrive.GetDriveInfo();
                if (di == null) return;
                var fea = di.DrvFeature;
                if (fea == null) return;
                if (!fea.ParamEditorEnabled) return;
                IXRANEX.ProductInfo.Drive.Feature.ParameterEditorConfig paramEditor = fea.ParamEditorCfg;
                if (paramEditor == null) return;
                IXRANEX.ProductInfo.Drive.Feature.ParameterGroup pg =paramEditor.GetParamGroupByName(this.tabControl_Parameters.SelectedTab.Name);
                if (pg != null)
                {
                    LoadDataGridView(pg, di, tabControl_Parameters.SelectedTab);
                    // The lookup here assumes LoadDataGridView stored a grid under the same
                    // slave-plus-tab key.
                    uIDataGridView = this.theGridDict[key];
                }
                else if (dataModel.IsSupportCustomGroup && (dataModel.UserCustomGroup != null))
                {
                    this.LoadCustomDataGridView();
                    // LoadCustomDataGridView stores its grid under the custom group's name, so
                    // this lookup assumes the tab carries that same name.
                    uIDataGridView = this.theGridDict[key];
                }
            }
            // If neither a named group nor the custom group matched, there is no grid to refresh.
            if (uIDataGridView == null)
            {
                return;
            }
            ushort pnAddr = 0;
            IXRANEX.ProductInfo.Drive.PnInfo pnDef = null;
            DataGridViewRow dataGridViewRow = null;
            DriveParamData param = null;
            UserCustomParamter customsParam = null;
            // Rows are tagged with either a PnInfo, for a named group grid, or a
            // UserCustomParamter, for the custom grid, and untagged rows are skipped. Only columns
            // 4 and 5 and the row colour are rewritten; the static columns keep what was loaded.
            int rowCount = uIDataGridView.RowCount;
            for (int i = 0; i < rowCount; i++)
            {
                dataGridViewRow = uIDataGridView.Rows[i];
                if (dataGridViewRow != null && dataGridViewRow.Tag != null)
                {
                    pnDef = (dataGridViewRow.Tag as IXRANEX.ProductInfo.Drive.PnInfo);
                    customsParam = (dataGridViewRow.Tag as UserCustomParamter);
                    if (pnDef != null || customsParam != null)
                    {
                        byte[] minBuffer;
                        byte[] maxBuffer;
                        byte[] defaultBuffer;
                        // Takes the address and the min, max and default buffers from whichever
                        // kind of definition the row carries.
                        if (null != pnDef)
                        {
                            pnAddr = pnDef.Address;
                            minBuffer = pnDef.MinValue;
                            maxBuffer = pnDef.MaxValue;
                            defaultBuffer = pnDef.DefaultValue;
                        }
                        else
                        {
                            pnAddr = customsParam.PnAddr;
                            minBuffer = customsParam.MinBuffer;
                            maxBuffer = customsParam.MaxBuffer;
                            defaultBuffer = customsParam.DefaultBuffer;
                        }
                        param = dataModel.GetParam(pnAddr);
                        if (param != null)
                        {
                            if (param.NowIsValid)
                            {
                                uIDataGridView[4, i].Value = this.ParamValueDecimalString(param.NowBuffer, param.DataType);
                            }
                            else
                            {
                                uIDataGridView[4, i].Value = "";
                            }
                            if (param.SetIsValid)
                            {
                                bool flag;
                                // The set value is checked again against the row's limits and the
                                // result is written back to param.SetIsValid. An out-of-range set
                                // value therefore shows empty, stays flagged invalid for later
                                // refreshes, and is ignored by the colour test below.
                                uIDataGridView[5, i].Value = this.GetSetValue(minBuffer, param.SetBuffer, maxBuffer, param.DataType, out flag);
                                param.SetIsValid = flag;
                            }
                            else
                            {
                                uIDataGridView[5, i].Value = "";
                            }
                            // Same colour rule as LoadCustomDataGridView, but the default comes
                            // from the row's definition.
                            if (this.ParamValueDecimalString(param.NowBuffer, param.DataType) != this.ParamValueDecimalString(defaultBuffer, param.DataType))
                            {
                                uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Cyan;
                            }
                            else if (param.SetIsValid)
                            {
                                if (this.ParamValueDecimalString(param.NowBuffer, param.DataType) != this.ParamValueDecimalString(param.SetBuffer, param.DataType))
                                {
                                    uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Cyan;
                                }
                                else
                                {
                                    uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
                                }
                            }
                            else
                            {
                                uIDataGridView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 252, 254);
                            }
                        }
                        else
                        {
                            // With no drive data for the address, only the set column is blanked;
                            // the current value and colour keep their previous state.
                            uIDataGridView[5, i].Value = "";
                        }
                        uIDataGridView.RefreshEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Each cached grid is cleared and disposed, then the cache is emptied, so the next tab
        /// refresh or custom load creates new grids.
        /// </summary>
        private void ClearTheGridDict()
        {
            foreach (UIDataGridView uIDataGridView in this.theGridDict.Values)
            {
                if (uIDataGridView != null)
                {
                    uIDataGridView.ClearAll();
                    uIDataGridView.Dispose();
                }
            }
            this.theGridDict.Clear();
        }
    }
}
