/*
 * Collects a user-defined drive parameter in a borderless dialog, checks it, and registers it
 * twice: as a DriveParamData on the drive's data and as a UserCustomParamter in the drive's user
 * custom group. Before showing the form, the caller sets theEcatSlave and theFormType, and also
 * theModifyParam when editing. On Shown, LoadFormType sets the title and, in modify mode, fills
 * every field from the stored custom entry. Confirm runs AddParameter, which checks the drive
 * chain and then each field, packs default, minimum and maximum into byte buffers by data type,
 * and in modify mode deletes the old entry before adding the new one. After the form closes,
 * IsConfirm and CustomGroup tell the caller the outcome.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using IXRANEX.EservoX.Data;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class UserCustomParameterForm : FormShadow.FormMain
    {
        /// <summary>
        /// The order of steps matters here: the designer controls must exist before they are
        /// relabelled or filled. The combo boxes must hold their items before LoadFormType, which
        /// runs later on Shown, sets their SelectedIndex from a stored parameter.
        /// </summary>
        public UserCustomParameterForm()
        {
            InitializeComponent();

            // Double buffering reduces flicker when the owner-drawn combo boxes and the custom
            // title panel repaint.
            this.DoubleBuffered = true;
            // Replaces the designer's fixed captions with texts looked up through LanguageManager.
            // The title set here is later overwritten by LoadFormType once the form type is known.
            LoadLanguage();
            // Fills the data-type and effective-time lists and selects index 0 in each, so a new
            // parameter starts out as Int16 and as the first effective-time choice.
            LoadComboBoxItems();
        }

        #region 字段属性
        /// <summary>
        /// The slave whose drive receives the parameter. AddParameter and LoadFormType only go on
        /// when it is an EcatSlaveDrive that yields a drive, its data and, for adding, its feature
        /// info; otherwise they stop.
        /// </summary>
        public EcatSlave theEcatSlave = null;

        //传入要修改的参数
        public DriveParamData theModifyParam = null;

        /// <summary>
        /// Read by the caller after the form closes. It becomes true only when AddParameter
        /// succeeded through the Confirm button. Every close path, cancel and failed load set it to
        /// false.
        /// </summary>
        public bool IsConfirm = false;

        /// <summary>
        /// Assigned inside AddParameter once all field checks pass. It holds the drive's custom
        /// group, either the existing one or the one just created, so the caller can refresh its
        /// view.
        /// </summary>
        public UserCustomGroup CustomGroup = null;
        #endregion

        #region 窗体事件
        /// <summary>
        /// Left empty; all setup that depends on caller-set fields happens in the Shown handler,
        /// because those fields are assigned after construction.
        /// </summary>
        private void EcatSlaveCustomParameterForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shown fires after Load, once the caller's public fields are set and the window is
        /// visible. That makes it the point where LoadFormType can read theFormType and
        /// theModifyParam, and can close the form if they are unusable.
        /// </summary>
        private void EcatSlaveCustomParameterForm_Shown(object sender, EventArgs e)
        {
            // Forces the two owner-drawn combo boxes to repaint before LoadFormType may change
            // their selection.
            escpf_ComBox_EffectiveTime.Refresh();
            escpf_ComBox_DataType.Refresh();

            LoadFormType();
        }
        #endregion

        #region  加载语言

        /// <summary>
        /// Each label, check box and button gets its text from LanguageManager by a fixed key. The
        /// effective-time item texts are loaded separately in LoadComboBoxItems.
        /// </summary>
        private void LoadLanguage()
        {
            this.Text = "Ebox";

            escpf_Label_Title.Text = LanguageManager.GetUIText("ESCPF_Label_Title");

            escpf_Button_Cancel.Text = LanguageManager.GetUIText("ESCPF_Button_Cancel");
            escpf_Button_Confirm.Text = LanguageManager.GetUIText("ESCPF_Button_Confirm");

            escpf_Label_Note.Text = LanguageManager.GetUIText("ESCPF_Label_Note");
            escpf_Label_DataType.Text = LanguageManager.GetUIText("ESCPF_Label_DataType");
            escpf_CheckBox_T.Text = LanguageManager.GetUIText("ESCPF_CheckBox_T");
            escpf_CheckBox_S.Text = LanguageManager.GetUIText("ESCPF_CheckBox_S");
            escpf_CheckBox_P.Text = LanguageManager.GetUIText("ESCPF_CheckBox_P");

            escpf_Label_Unit.Text = LanguageManager.GetUIText("ESCPF_Label_Unit");
            escpf_Label_EffectiveTime.Text = LanguageManager.GetUIText("ESCPF_Label_EffectiveTime");
            escpf_Label_MaxValue.Text = LanguageManager.GetUIText("ESCPF_Label_MaxValue");
            escpf_Label_MinValue.Text = LanguageManager.GetUIText("ESCPF_Label_MinValue");
            escpf_Label_DefaultValue.Text = LanguageManager.GetUIText("ESCPF_Label_DefaultValue");
            escpf_Label_PnName.Text = LanguageManager.GetUIText("ESCPF_Label_PnName");
            escpf_Label_Pn.Text = LanguageManager.GetUIText("ESCPF_Label_Pn");
        }
        #endregion

        #region 关闭窗体按钮点击事件

        /// <summary>
        /// The title-bar close button is treated the same as Cancel: nothing is added and the
        /// caller sees IsConfirm false.
        /// </summary>
        private void escpf_Button_Close_Click(object sender, EventArgs e)
        {
            IsConfirm = false;
            this.Close();
        }

        #endregion

        #region 确认按钮 点击事件

        /// <summary>
        /// The form stays open whenever AddParameter returns false, so the user can correct the
        /// field it focused. Some early false returns (an unusable drive chain) show no message at
        /// all.
        /// </summary>
        private void esmf_Button_Write_Click(object sender, EventArgs e)
        {
            if (AddParameter() == true)
            {
                IsConfirm = true;
                this.Close();
            }
        }

        #endregion

        #region 取消按钮 点击事件

        /// <summary>
        /// Cancel leaves drive data and the custom group untouched, because AddParameter is never
        /// called.
        /// </summary>
        private void esmf_Button_Cancel_Click(object sender, EventArgs e)
        {
            IsConfirm = false;
            this.Close();
        }
        #endregion
        
        #region 加载列表数据

        /// <summary>
        /// The position of each entry is meaningful. AddParameter turns SelectedIndex 0 to 4 into
        /// Int16, UInt16, Int32, UInt32 and Float, and ParamTypeIndex maps back the same way, so
        /// reordering items here requires changing both methods.
        /// </summary>
        private void LoadComboBoxItems()
        {
            //数据类型

            ListItem intType = new ListItem();
            intType.Text = "Int16";//TypeInt
            this.escpf_ComBox_DataType.Items.Add(intType);

            ListItem uintType = new ListItem();
            uintType.Text = "UInt16";
            this.escpf_ComBox_DataType.Items.Add(uintType);

            ListItem int32Type = new ListItem();
            int32Type.Text = "Int32";
            this.escpf_ComBox_DataType.Items.Add(int32Type);

            ListItem uint32Type = new ListItem();
            uint32Type.Text = "UInt32";
            this.escpf_ComBox_DataType.Items.Add(uint32Type);           

            ListItem floatType = new ListItem();
            floatType.Text = "Float";
            this.escpf_ComBox_DataType.Items.Add(floatType);

            // Index 0 gives Int16 as the preselected type for a new parameter.
            this.escpf_ComBox_DataType.SelectedIndex = 0;

            //生效时间
            ListItem EffectiveImmediate = new ListItem();
            // The five effective-time entries must stay in this order: immediate, write-only,
            // read-only, the lock-related choice, after reboot. AddParameter and
            // ParamValueEffectiveIndex both rely on these positions.
            EffectiveImmediate.Text = LanguageManager.GetUIText("esf_EffectiveImmediate");
            this.escpf_ComBox_EffectiveTime.Items.Add(EffectiveImmediate);

            ListItem EffectiveWriteOnly = new ListItem();
            EffectiveWriteOnly.Text = LanguageManager.GetUIText("esf_EffectiveWriteOnly");
            this.escpf_ComBox_EffectiveTime.Items.Add(EffectiveWriteOnly);

            ListItem EffectiveReadOnly = new ListItem();
            EffectiveReadOnly.Text = LanguageManager.GetUIText("esf_EffectiveReadOnly");
            this.escpf_ComBox_EffectiveTime.Items.Add(EffectiveReadOnly);

            ListItem EffectiveVolatile = new ListItem();
            EffectiveVolatile.Text = LanguageManager.GetUIText("esf_EffectiveVolatile");
            this.escpf_ComBox_EffectiveTime.Items.Add(EffectiveVolatile);

            ListItem EffectiveAfterReboot = new ListItem();
            EffectiveAfterReboot.Text = LanguageManager.GetUIText("esf_EffectiveAfterReboot");
            this.escpf_ComBox_EffectiveTime.Items.Add(EffectiveAfterReboot);

            // The immediate-change entry is the preselected effective time.
            this.escpf_ComBox_EffectiveTime.SelectedIndex = 0;
        }

        /// <summary>
        /// Minimal item type for the combo boxes. The combo box shows whatever ToString returns, so
        /// Text alone is what the user sees.
        /// </summary>
        public class ListItem
        {
            #region 变量
            //文本
            private string text = string.Empty;
            #endregion

            #region 构造函数
            public ListItem()
            {
            }       
            #endregion

            #region 属性            
            /// <summary>
            /// Returning the text field makes the combo box display Text; an item whose Text was
            /// never set shows as empty, since the field starts as string.Empty.
            /// </summary>
            public override string ToString()
            {
                return text;
            }           
            //文本
            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }
            #endregion
        }

        #endregion      

        #region 回车框
        /// <summary>
        /// Enter is turned into a Tab keystroke, so pressing Enter moves focus to the next control
        /// in tab order instead of being handled by the text box. The same pattern is repeated for
        /// each input box below.
        /// </summary>
        private void escpf_TextBox_Pn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        private void escpf_TextBox_PnName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// No action is taken when the data type changes; the selected type is only read when
        /// AddParameter runs.
        /// </summary>
        private void escpf_ComBox_DataType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void escpf_TextBox_Default_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        private void escpf_TextBox_MinValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        private void escpf_TextBox_MaxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        private void escpf_TextBox_Unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// No action is taken on change either; the selected effective time is only read in
        /// AddParameter and set in LoadFormType.
        /// </summary>
        private void escpf_ComBox_EffectiveTime_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the note box also just advances focus; it does not confirm the form.
        /// </summary>
        private void escpf_TextBox_Note_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }
        #endregion

        #region 添加参数
        /// <summary>
        /// Returns true only when every check passes and the parameter has been written into the
        /// drive data and the custom group. Each failed field check focuses the offending control,
        /// shows a timed warning and returns false at once, so only the first problem is reported.
        /// Fields are checked in a fixed order: Pn, name, values, unit, effective time, modes,
        /// note.
        /// </summary>
        private bool AddParameter()
        {
            string pnAddr = escpf_TextBox_Pn.Text;
            string pnName = escpf_TextBox_PnName.Text;

            string defaultValue = escpf_TextBox_Default.Text;
            string minValue = escpf_TextBox_MinValue.Text;
            string maxValue = escpf_TextBox_MaxValue.Text;

            string unitText = escpf_TextBox_Unit.Text;
            string note = escpf_TextBox_Note.Text;

            uint thedataType = 0;

            uint effectiveTime = 0;

            ushort theByteSize = 0;

            //写入数据
            object defaultV;
            object minV;
            object maxV;

            // Four-byte buffers by default; the chosen data-type branch replaces them with the
            // array BitConverter returns, which has two bytes for the 16-bit types.
            Byte[] DefaultBuffer = new Byte[4];
            Byte[] MinBuffer = new Byte[4];
            Byte[] MaxBuffer = new Byte[4];

            // This chain of checks walks slave, drive, drive data, drive info, feature and
            // parameter-info manager. It refuses to edit when the parameter editor is not enabled
            // or not configured, and it returns false silently on the first missing link.
            if (theEcatSlave == null)
            {
                return false;
            }

            EcatSlaveDrive driveInfo = theEcatSlave as EcatSlaveDrive;

            if (driveInfo == null)
            {
                return false;
            }

            SlaveDrive slaveInfo = driveInfo.GetDrive();
            if (slaveInfo == null)
            {
                return false;
            }

            DriveData drive = slaveInfo.GetDriveData();
            if (drive == null)
            {
                return false;
            }

            DriveInfo thisDriveInfo = slaveInfo.GetDriveInfo();
            if (thisDriveInfo == null)
            {
                return false;
            }


            DriveFeature theDrvFea = thisDriveInfo.DrvFeature;
            if (theDrvFea == null)
            {
                return false;
            }

            if (theDrvFea.ParamEditorEnabled == false)
            {
                return false;
            }

            if (theDrvFea.ParamEditorCfg == null)
            {
                return false;
            }

            if (thisDriveInfo.PnInfoMgr == null)
            {
                return false;
            }
            /*************************Pn编号***********************/
            if (pnAddr.Length > 4)
            {
                // Any text longer than four characters is rejected before conversion. For example,
                // "12345" clears the box and shows the not-a-number-or-too-long warning.
                escpf_TextBox_Pn.Text = "";
                escpf_TextBox_Pn.Focus();

                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnIsNotNumberOrTooLong"), 1000);

                return false;
            }

            //Pn编号判断合理性
            ushort thePnAddr = 0;

            // Convert.ToUInt16 throws for empty text, letters or negative numbers such as "-1",
            // and the catch below turns any of these into the same warning. A four-digit value
            // such as "1600" converts but fails the upper limit of 1599.
            try
            {
                thePnAddr = Convert.ToUInt16(pnAddr);

                if (thePnAddr < 0 || thePnAddr > 1599)
                {
                    escpf_TextBox_Pn.Text = "";
                    escpf_TextBox_Pn.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnNoIndex"), 1000);
                    return false;
                }
            }

            catch
            {
                escpf_TextBox_Pn.Text = "";
                escpf_TextBox_Pn.Focus();

                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnIsNotNumberOrTooLong"), 1000);

                return false;
            }


            //Pn编号相同
            DriveParamData tempDriveParam = null;

            // When adding, any Pn already present in the drive data is refused, whether it is a
            // custom or a built-in parameter.
            if (theFormType == "AddParameter")
            {
                tempDriveParam = drive.GetParam(thePnAddr);

                if (tempDriveParam != null)
                {
                    escpf_TextBox_Pn.Focus();

                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_HadPn"), 1200);

                    return false;
                }
            }


            else if (theFormType == "ModifyParameter")
            {
                // The parameter being edited must be known; without it, modify mode returns false
                // without a message.
                if (theModifyParam == null)
                {
                    return false;
                }
                //不相同
                if (thePnAddr != theModifyParam.Pn)
                {
                    // Keeping the same Pn while editing skips the duplicate lookup, since that Pn
                    // belongs to the entry being replaced. Only a changed Pn has to be free.
                    tempDriveParam = drive.GetParam(thePnAddr);

                    //修改后有相同
                    if (tempDriveParam != null)
                    {
                        escpf_TextBox_Pn.Focus();

                        MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_HadPn"), 1200);

                        return false;
                    }
                }
            }            



            //Pn名
            if (pnName.Length > 35 || pnName.Length
                < 1)
            {
                // The name must be 1 to 35 characters long; empty and over-long names share one
                // warning.
                escpf_TextBox_PnName.Focus();

                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnNameTooLong"), 1000);

                return false;
            }

            //数据类型

            //数据范围

            if (escpf_ComBox_DataType.SelectedIndex == 0)
            {
                // Each data-type branch parses default, minimum and maximum with the converter of
                // its type, so a value outside that type's range fails as a type error. For
                // example, "40000" fails here for Int16 but passes for UInt16.
                try
                {
                    defaultV = Convert.ToInt16(defaultValue);
                }
                catch
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultValueTypeError"), 1200);
                    return false;
                }

                //最小值
                try
                {
                    minV = Convert.ToInt16(minValue);
                }
                catch
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MinValueTypeError"), 1200);
                    return false;
                }

                //最大值
                try
                {
                    maxV = Convert.ToInt16(maxValue);
                }
                catch
                {
                    escpf_TextBox_MaxValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxValueTypeError"), 1200);
                    return false;
                }

                //合理性判断
                if ((Int16)maxV < (Int16)minV)
                {
                    // Maximum below minimum is refused; the focus goes to the minimum box. Maximum
                    // equal to minimum is allowed.
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxLessMin"), 1200);
                    return false;
                }

                // The default must lie inside the inclusive range. For example, with min 0 and max
                // 1000, a default of 1000 passes and 1001 fails.
                if (((Int16)defaultV < (Int16)minV) || ((Int16)defaultV > (Int16)maxV))
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultTooMinOrMax"), 1200);
                    return false;
                }

                // The stored DataType code comes from the DriveDataType enum, and ParamTypeIndex
                // and ParamValueDecimalString map it back when the entry is edited.
                thedataType = (uint)DriveDataType.TypeInt;

                // BitConverter writes the value in the machine's byte order. For example, a
                // default of 100 becomes the two bytes 0x64, 0x00 on a little-endian machine, and
                // ByteSize 2 tells the later copies how many bytes to take.
                DefaultBuffer = BitConverter.GetBytes((Int16)defaultV);
                MinBuffer = BitConverter.GetBytes((Int16)minV);
                MaxBuffer = BitConverter.GetBytes((Int16)maxV);
                theByteSize = 2;

            }

            else if (escpf_ComBox_DataType.SelectedIndex == 1)
            {
                //默认值
                try
                {
                    // Same steps as the Int16 branch, with UInt16 limits 0 to 65535; a leading
                    // minus sign fails conversion.
                    defaultV = Convert.ToUInt16(defaultValue);
                }
                catch
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultValueTypeError"), 1200);
                    return false;
                }

                //最小值
                try
                {
                    minV = Convert.ToUInt16(minValue);
                }
                catch
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MinValueTypeError"), 1200);
                    return false;
                }

                //最大值
                try
                {
                    maxV = Convert.ToUInt16(maxValue);
                }
                catch
                {
                    escpf_TextBox_MaxValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxValueTypeError"), 1200);
                    return false;
                }


                //合理判断
                if ((UInt16)maxV < (UInt16)minV)
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxLessMin"), 1200);
                    return false;
                }

                if (((UInt16)defaultV < (UInt16)minV) || ((UInt16)defaultV > (UInt16)maxV))
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultTooMinOrMax"), 1200);
                    return false;
                }

                // UInt16 values are stored as two bytes with the TypeUInt code.
                thedataType = (uint)DriveDataType.TypeUInt;

                DefaultBuffer = BitConverter.GetBytes((UInt16)defaultV);
                MinBuffer = BitConverter.GetBytes((UInt16)minV);
                MaxBuffer = BitConverter.GetBytes((UInt16)maxV);
                theByteSize = 2;
            }

            else if (escpf_ComBox_DataType.SelectedIndex == 2)
            {
                //默认值
                try
                {
                    // Int32 branch: 32-bit signed limits, four-byte buffers, TypeLongInt code.
                    defaultV = Convert.ToInt32(defaultValue);
                }
                catch
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultValueTypeError"), 1200);
                    return false;
                }


                //最小值
                try
                {
                    minV = Convert.ToInt32(minValue);
                }
                catch
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MinValueTypeError"), 1200);
                    return false;
                }


                //最大值
                try
                {
                    maxV = Convert.ToInt32(maxValue);
                }
                catch
                {
                    escpf_TextBox_MaxValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxValueTypeError"), 1200);
                    return false;
                }

                //合理判断
                if ((Int32)maxV < (Int32)minV)
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxLessMin"), 1200);
                    return false;
                }

                if (((Int32)defaultV < (Int32)minV) || ((Int32)defaultV > (Int32)maxV))
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultTooMinOrMax"), 1200);
                    return false;
                }

                thedataType = (uint)DriveDataType.TypeLongInt;

                DefaultBuffer = BitConverter.GetBytes((Int32)defaultV);
                MinBuffer = BitConverter.GetBytes((Int32)minV);
                MaxBuffer = BitConverter.GetBytes((Int32)maxV);
                theByteSize = 4;

            }

            else if (escpf_ComBox_DataType.SelectedIndex == 3)
            {
                //默认值
                try
                {
                    // UInt32 branch: 0 to 4294967295, four-byte buffers, TypeULongInt code.
                    defaultV = Convert.ToUInt32(defaultValue);
                }
                catch
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultValueTypeError"), 1200);
                    return false;
                }


                //最小值
                try
                {
                    minV = Convert.ToUInt32(minValue);
                }
                catch
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MinValueTypeError"), 1200);
                    return false;
                }


                //最大值
                try
                {
                    maxV = Convert.ToUInt32(maxValue);
                }
                catch
                {
                    escpf_TextBox_MaxValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxValueTypeError"), 1200);
                    return false;
                }

                //合理判断
                if ((UInt32)maxV < (UInt32)minV)
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxLessMin"), 1200);
                    return false;
                }

                if (((UInt32)defaultV < (UInt32)minV) || ((UInt32)defaultV > (UInt32)maxV))
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultTooMinOrMax"), 1200);
                    return false;
                }

                thedataType = (uint)DriveDataType.TypeULongInt;

                DefaultBuffer = BitConverter.GetBytes((UInt32)defaultV);
                MinBuffer = BitConverter.GetBytes((UInt32)minV);
                MaxBuffer = BitConverter.GetBytes((UInt32)maxV);

                theByteSize = 4;
            }

            else if (escpf_ComBox_DataType.SelectedIndex == 4)
            {
                //默认值
                try
                {
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // the user must type follows the system settings. ParamValueDecimalString
                    // formats with the same culture when the entry is edited again.
                    defaultV = Convert.ToSingle(defaultValue);
                }
                catch
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultValueTypeError"), 1200);
                    return false;
                }


                //最小值
                try
                {
                    minV = Convert.ToSingle(minValue);
                }
                catch
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MinValueTypeError"), 1200);
                    return false;
                }


                //最大值
                try
                {
                    maxV = Convert.ToSingle(maxValue);
                }
                catch
                {
                    escpf_TextBox_MaxValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxValueTypeError"), 1200);
                    return false;
                }
                //合理判断
                if ((Single)maxV < (Single)minV)
                {
                    escpf_TextBox_MinValue.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_MaxLessMin"), 1200);
                    return false;
                }

                if (((Single)defaultV < (Single)minV) || ((Single)defaultV > (Single)maxV))
                {
                    escpf_TextBox_Default.Focus();
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_DefaultTooMinOrMax"), 1200);
                    return false;
                }

                // Float values are stored as the four bytes of the IEEE single-precision value
                // with the TypeFloat code.
                thedataType = (uint)DriveDataType.TypeFloat;

                DefaultBuffer = BitConverter.GetBytes((Single)defaultV);
                MinBuffer = BitConverter.GetBytes((Single)minV);
                MaxBuffer = BitConverter.GetBytes((Single)maxV);

                theByteSize = 4;
            }

            //单位
            if (unitText.Length > 10)
            {
                // The unit may be empty but may not exceed 10 characters.
                escpf_TextBox_Unit.Focus();
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnUnitTooLong"), 1000);
                return false;
            }

            //生效时间
            if (escpf_ComBox_EffectiveTime.SelectedIndex == 0)
            {
                // The combo position is translated into a ParamValueEffective code in the same
                // order as the items loaded in LoadComboBoxItems. Index 3 maps to the AtDriverLock
                // value.
                effectiveTime = (uint)ParamValueEffective.Value_EffectiveImmediateChange;
            }

            else if (escpf_ComBox_EffectiveTime.SelectedIndex == 1)
            {
                effectiveTime = (uint)ParamValueEffective.Value_EffectiveWriteOnly;
            }

            else if (escpf_ComBox_EffectiveTime.SelectedIndex == 2)
            {
                effectiveTime = (uint)ParamValueEffective.Value_EffectiveReadOnly;
            }

            else if (escpf_ComBox_EffectiveTime.SelectedIndex == 3)
            {
                effectiveTime = (uint)ParamValueEffective.Value_EffectiveAtDriverLock;
            }

            else if (escpf_ComBox_EffectiveTime.SelectedIndex == 4)
            {
                effectiveTime = (uint)ParamValueEffective.Value_EffectiveAfterReboot;
            }

            // At least one of the P, S and T mode boxes must stay checked; all three start checked
            // from the designer.
            if (escpf_CheckBox_P.Checked == false && escpf_CheckBox_S.Checked == false &&
                escpf_CheckBox_T.Checked == false)
            {
                escpf_CheckBox_P.Focus();
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PSTNoOneChoose"), 1000);
                return false;
            }

            //备注
            if (note.Length < 1 || note.Length > 110)
            {
                // The note is required and limited to 110 characters; both cases share one
                // warning.
                escpf_TextBox_Note.Focus();
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnNoteTooLong"), 1000);
                return false;
            }

            // The custom-group entry keeps everything the dialog shows, including name, unit,
            // note, range buffers, effective time and mode flags. LoadFormType reads these fields
            // back.
            UserCustomParamter newParam = new UserCustomParamter();
            newParam.PnAddr = thePnAddr;
            newParam.PnName = pnName;
            newParam.DefaultBuffer = DefaultBuffer;
            newParam.MinBuffer = MinBuffer;
            newParam.MaxBuffer = MaxBuffer;
            newParam.UnitText = unitText;
            newParam.DataType = thedataType;
            newParam.EffectiveTime = effectiveTime;
            newParam.P = escpf_CheckBox_P.Checked;
            newParam.S = escpf_CheckBox_S.Checked;
            newParam.T = escpf_CheckBox_T.Checked;

            newParam.Note = note;
            newParam.ByteSize = theByteSize;

            // Only write-only parameters are excluded from batch download; every other
            // effective-time choice enables it.
            newParam.EnableBatchDownload = (effectiveTime == (uint)ParamValueEffective.Value_EffectiveWriteOnly) ? false : true;


            //缓冲区
            newParam.NowIsValid = true;
            // The default seeds the current, pending and backup value buffers. Only ByteSize bytes
            // are copied, so for a 16-bit type the upper two bytes of the destination buffers are
            // not written. The pending value is marked invalid, while the current and backup
            // values are marked valid.
            Array.Copy(newParam.DefaultBuffer, 0, newParam.NowBuffer, 0, newParam.ByteSize);

            newParam.SetIsValid = false;
            Array.Copy(newParam.DefaultBuffer, 0, newParam.SetBuffer, 0, newParam.ByteSize);

            newParam.BakIsValid = true;
            Array.Copy(newParam.DefaultBuffer, 0, newParam.BakBuffer, 0, newParam.ByteSize);

            //驱动参数
            tempDriveParam = new DriveParamData();
            // The drive-side parameter gets only the Pn, type, size and the same seeded value
            // buffers. IsCustom marks it as user-defined so it can be told apart from built-in
            // parameters.
            tempDriveParam.Pn = thePnAddr;
            tempDriveParam.DataType = thedataType;
            tempDriveParam.ByteSize = theByteSize;
            //缓冲区
            tempDriveParam.NowIsValid = true;
            Array.Copy(newParam.DefaultBuffer, 0, tempDriveParam.NowBuffer, 0, newParam.ByteSize);
            tempDriveParam.SetIsValid = false;
            Array.Copy(newParam.DefaultBuffer, 0, tempDriveParam.SetBuffer, 0, newParam.ByteSize);
            tempDriveParam.BakIsValid = true;
            Array.Copy(newParam.DefaultBuffer, 0, tempDriveParam.BakBuffer, 0, newParam.ByteSize);
            tempDriveParam.IsCustom = true;

            UserCustomGroup tempCustomGroup = null;

            // The first custom parameter on a drive switches custom-group support on and attaches
            // a new empty group. IsFristTime tells the caller that the group did not exist before.
            if (drive.IsSupportCustomGroup == false)
            {
                //表示刚开始添加定制参数
                drive.IsSupportCustomGroup = true;
                tempCustomGroup = new UserCustomGroup();
                drive.UserCustomGroup = tempCustomGroup;
                IsFristTime = true;
            }

            else
            {
                tempCustomGroup = drive.UserCustomGroup;
                IsFristTime = false;
            }

            // Exposed to the caller before the group is changed. It refers to the same group
            // object the drive data holds.
            CustomGroup = tempCustomGroup;

            //修改参数
            if (theFormType == "ModifyParameter")
            {
                // Repeats the earlier null check, because the old entry must be known before it
                // can be removed.
                if (theModifyParam == null)
                {
                    return false;
                }

                //删除旧的参数
                tempCustomGroup.Delete(theModifyParam.Pn);
                // The old entry is removed from both the custom group, by its old Pn, and the
                // drive data before the new one is added. This way an unchanged Pn is not present
                // twice, and a changed Pn leaves no stale copy behind.
                drive.DeleteParam(theModifyParam);
            }

            //添加参数
            drive.AddParam(tempDriveParam);              

            // The new entry goes into both stores, so the drive data and the custom group hold
            // matching Pn sets.
            tempCustomGroup.Add(newParam);

            return true;
        }

        #endregion

        #region 显示数据

        /// <summary>
        /// Only the two form types change anything. Any other value of theFormType keeps the title
        /// from LoadLanguage and leaves the fields at their defaults.
        /// </summary>
        private void LoadFormType()
        {
            if (theFormType == "AddParameter")
            {
                this.escpf_Label_Title.Text = LanguageManager.GetUIText("escpf_AddParameter"); ;
                // In add mode, focus starts on the Pn box, the first control in tab order.
                escpf_TextBox_Pn.Focus();
            }
            else if (theFormType == "ModifyParameter")
            {
                escpf_Label_Title.Text = LanguageManager.GetUIText("escpf_ModifyParameter"); ;
                // In modify mode, every missing link from the parameter to its custom-group entry
                // closes the form with IsConfirm false. Only a missing theModifyParam shows a
                // warning first.
                if (theModifyParam == null)
                {
                    MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnInfoNull"), 1200);
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                if (theEcatSlave == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                EcatSlaveDrive driveInfo = theEcatSlave as EcatSlaveDrive;

                if (driveInfo == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                SlaveDrive slaveInfo = driveInfo.GetDrive();
                if (slaveInfo == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                DriveData drive = slaveInfo.GetDriveData();
                if (drive == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                UserCustomGroup cusParam = drive.UserCustomGroup;

                if (cusParam == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                // The dialog is filled from the custom-group entry rather than from
                // theModifyParam, because only the custom entry holds the name, range, unit, note
                // and mode flags.
                UserCustomParamter tempUserCusPara = cusParam.GetParam(theModifyParam.Pn);

                if (tempUserCusPara == null)
                {
                    IsConfirm = false;
                    this.Close();
                    return;
                }

                escpf_TextBox_Pn.Text = tempUserCusPara.PnAddr.ToString();

                //将数据类型改为编号
                escpf_ComBox_DataType.SelectedIndex = ParamTypeIndex(tempUserCusPara.DataType);

                escpf_TextBox_PnName.Text = tempUserCusPara.PnName;

                // The stored buffers are decoded with the stored type, so the text boxes show the
                // same decimal values that were entered, such as the bytes 0x64, 0x00 with TypeInt
                // shown as "100".
                escpf_TextBox_Default.Text = ParamValueDecimalString(tempUserCusPara.DefaultBuffer, tempUserCusPara.DataType);

                escpf_TextBox_MinValue.Text = ParamValueDecimalString(tempUserCusPara.MinBuffer, tempUserCusPara.DataType);

                escpf_TextBox_MaxValue.Text = ParamValueDecimalString(tempUserCusPara.MaxBuffer, tempUserCusPara.DataType);


                escpf_TextBox_Unit.Text = tempUserCusPara.UnitText;

                //将生效时间改为编号
                escpf_ComBox_EffectiveTime.SelectedIndex = ParamValueEffectiveIndex(tempUserCusPara.EffectiveTime);

                escpf_CheckBox_P.Checked = tempUserCusPara.P;
                escpf_CheckBox_S.Checked = tempUserCusPara.S;
                escpf_CheckBox_T.Checked = tempUserCusPara.T;

                escpf_TextBox_Note.Text = tempUserCusPara.Note;
                
            }
        }

        /// <summary>
        /// Inverse of the data-type branches in AddParameter. An unrecognised code falls back to
        /// index 0, so the form then shows Int16.
        /// </summary>
        private int ParamTypeIndex(uint dataType)
        {
            switch (dataType)
            {
                case (uint)DriveDataType.TypeInt:
                    return 0;
                case (uint)DriveDataType.TypeUInt:
                    return 1;
                case (uint)DriveDataType.TypeLongInt:
                    return 2;
                case (uint)DriveDataType.TypeULongInt:
                    return 3;
                case (uint)DriveDataType.TypeFloat:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads the value from the start of the buffer with the width of its type, and formats it
        /// as decimal text in the current culture. An unknown type gives an empty string, which
        /// AddParameter's converters would then reject.
        /// </summary>
        private string ParamValueDecimalString(byte[] buffer,uint dataType)
        {
            switch (dataType)
            {
                case (uint)DriveDataType.TypeInt:
                    return (BitConverter.ToInt16(buffer, 0).ToString());
                case (uint)DriveDataType.TypeUInt:
                    return (BitConverter.ToUInt16(buffer,0).ToString());
                case (uint)DriveDataType.TypeLongInt:
                    return (BitConverter.ToInt32(buffer, 0).ToString());
                case (uint)DriveDataType.TypeULongInt:
                    return (BitConverter.ToUInt32(buffer, 0).ToString());
                case (uint)DriveDataType.TypeFloat:
                    return (BitConverter.ToSingle(buffer, 0).ToString());
                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of the effective-time mapping in AddParameter. Codes matching none of the five
        /// values leave the index at 0.
        /// </summary>
        private int ParamValueEffectiveIndex(uint effective)
        {
            int index = 0;

            if (effective == (uint)ParamValueEffective.Value_EffectiveImmediateChange)
            {
                index = 0;
            }

            else if (effective == (uint)ParamValueEffective.Value_EffectiveWriteOnly){
                index = 1;
            }

            else if (effective == (uint)ParamValueEffective.Value_EffectiveReadOnly)
            {
                index = 2;
            }

            else if (effective == (uint)ParamValueEffective.Value_EffectiveAtDriverLock)
            {
                index = 3;
            }

            else if (effective == (uint)ParamValueEffective.Value_EffectiveAfterReboot)
            {
                index = 4;
            }

            return index;
        }
        #endregion
        #region 标题栏滑动
        /// <summary>
        /// ReleaseCapture and SendMessage let the borderless form be dragged by its title panel
        /// instead of a system caption.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE plus HTCAPTION (0xF010 + 0x0002 = 0xF012) asks the window to
        /// start its system move loop, as if the caption were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Static, so the flag is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        private static bool mousedown;

        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            mousedown = true;
        }

        private void TitlePanel_MouseMove(object sender, MouseEventArgs e)
        {
            // The move loop is started only on the first mouse move after a press. The flag is
            // then cleared, because Windows handles the rest of the drag until the button is
            // released.
            if (mousedown == true)
            {
                // Mouse capture is released first, so the system move can take over the mouse
                // input from the title panel.
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                mousedown = false;
            }
        }

        private void TitlePanel_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the flag when the button is released without any movement, so a later move
            // with no press does not start a drag.
            mousedown = false;
        }
        #endregion

        /// <summary>
        /// Set by the caller to "AddParameter" or "ModifyParameter". The value decides the title,
        /// whether fields are pre-filled, how duplicate Pn numbers are checked, and whether the old
        /// entry is deleted on confirm.
        /// </summary>
        public string theFormType = "";

        /// <summary>
        /// Set by AddParameter to true when it had to create the drive's custom group, and to false
        /// when the group already existed.
        /// </summary>
        public bool IsFristTime = true;
    }
}
