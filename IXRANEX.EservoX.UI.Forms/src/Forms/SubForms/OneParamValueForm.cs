/*
 * Collects a Pn number, a data type and a value, checks them, and leaves the encoded result in
 * public fields for the caller to read once the form has closed. Confirm runs IsRightValue, which
 * limits the Pn number to 0–1599 and converts the value text to the chosen type's bytes. Only
 * after that succeeds are ByteSize, WritePnAddr and WriteValue set, and IsConfirm is set to true.
 * Shown resets Slaves and IsConfirm on every display. The title panel's mouse handlers let the
 * window be dragged by that panel.
 */
using System.Windows.Forms;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class OneParamValueForm : FormShadow.FormMain
    {
        /// <summary>
        /// TitlePanel_MouseMove calls these two imports to hand the drag over to Windows.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(System.IntPtr hwnd, int wMsg, int wParam, int lParam);

        public System.Collections.Generic.List<int> Slaves = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) makes Windows move the window as
        /// if its caption were being dragged.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Set to false on Shown, Close and Cancel, and set to true only after validation passes,
        /// so the caller should check it before reading the write fields.
        /// </summary>
        public bool IsConfirm;
        public ushort WritePnAddr;
        /// <summary>
        /// After a confirmed entry this holds 2 or 4 bytes, and its length matches ByteSize.
        /// </summary>
        public byte[] WriteValue = new byte[4];
        public ushort ByteSize;

        /// <summary>
        /// Because the flag is static, every instance of this form shares it.
        /// </summary>
        private static bool mousedown;

        public OneParamValueForm()
        {
            InitializeComponent();
            LoadLanguage();
        }

        /// <summary>
        /// Runs on every show, so a reused instance starts with no slaves, no confirmation and
        /// Int16 selected.
        /// </summary>
        private void OneParamValueForm_Shown(object sender, System.EventArgs e)
        {
            Slaves.Clear();
            IsConfirm = false;
            opvf_ComBox_DataType.Refresh();

            opvf_ComBox_DataType.SelectedIndex = 0;
        }


        private void opvf_Button_Close_Click(object sender, System.EventArgs e)
        {
            Close();
            IsConfirm = false;
        }

        private void opvf_Button_Confirm_Click(object sender, System.EventArgs e)
        {
            // If validation fails, the form stays open with a warning and the public fields are
            // left unchanged.
            if (IsRightValue())
            {
                Close();
                IsConfirm = true;
            }
        }

        /// <summary>
        /// Pn text longer than 4 characters is rejected before parsing, and Convert.ToUInt16 throws
        /// on empty, negative or non-numeric text. For example, "1600" passes both of those checks
        /// but fails the 0–1599 range check.
        /// </summary>
        private bool IsRightValue()
        {
            ushort temp_Pn = 0;
            string str_Pn = opvf_TextBox_PnAddr.Text;
            string str_Value = opvf_TextBox_WriteValue.Text;
            object objValue;
            byte[] value = new byte[4];

            ushort size = 0;
            if (str_Pn.Length > 4)
            {
                opvf_TextBox_PnAddr.Text = "";
                opvf_TextBox_PnAddr.Focus();
                Forms.MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnIsNotNumberOrTooLong"),
                    1000);
                return false;
            }
            try
            {
                temp_Pn = System.Convert.ToUInt16(str_Pn);
                if (temp_Pn < 0 || temp_Pn > 1599)
                {
                    opvf_TextBox_PnAddr.Text = "";
                    opvf_TextBox_PnAddr.Focus();
                    Forms.MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnNoIndex"),
                 1000);
                    return false;
                }
            }
            catch
            {
                opvf_TextBox_PnAddr.Text = "";
                opvf_TextBox_PnAddr.Focus();
                Forms.MessageTip.ShowWarning(this, LanguageManager.GetUIText("escpf_PnIsNotNumberOrTooLong"),
                    1000);
                return false;
            }
            // Each index matches the combo item order Int16, UInt16, Int32, UInt32, Float. A value
            // out of range for its type throws and is reported as a type error; for example, "-1"
            // as UInt16 fails. As a worked case, Int16 "300" (0x012C) gives size 2 and the bytes
            // {0x2C, 0x01} on a little-endian machine.
            if (opvf_ComBox_DataType.SelectedIndex == 0)
            {
                try
                {
                    objValue = System.Convert.ToInt16(str_Value);
                }
                catch
                {
                    return ShowWriteValueTypeError();
                }
                size = 2;
                value = System.BitConverter.GetBytes((short)objValue);
            }
            else if (opvf_ComBox_DataType.SelectedIndex == 1)
            {
                try { objValue = System.Convert.ToUInt16(str_Value); }
                catch
                {
                    return ShowWriteValueTypeError();
                }
                size = 2;
                value = System.BitConverter.GetBytes((ushort)objValue);
            }
            else if (opvf_ComBox_DataType.SelectedIndex == 2)
            {
                try { objValue = System.Convert.ToInt32(str_Value); }
                catch
                {
                    return ShowWriteValueTypeError();
                }
                size = 4;
                value = System.BitConverter.GetBytes((int)objValue);
            }
            else if (opvf_ComBox_DataType.SelectedIndex == 3)
            {
                try { objValue = System.Convert.ToUInt32(str_Value); }
                catch
                {
                    return ShowWriteValueTypeError();
                }
                size = 4;
                value = System.BitConverter.GetBytes((uint)objValue);
            }
            else if (opvf_ComBox_DataType.SelectedIndex == 4)
            {
                // Convert.ToSingle parses using the current culture's number format.
                try { objValue = System.Convert.ToSingle(str_Value); }
                catch
                {
                    return ShowWriteValueTypeError();
                }
                size = 4;
                value = System.BitConverter.GetBytes((float)objValue);
            }

            // If no branch matched, for example with index -1, size stays 0 and the value is four
            // zero bytes.
            ByteSize = size;
            WritePnAddr = temp_Pn;
            WriteValue = value;
            return true;
        }

        //值类型不正确或对应数值类型溢出
        private bool ShowWriteValueTypeError()
        {
            // The invalid value is kept in the box for editing, while an invalid Pn box is
            // cleared. Returning false lets each catch block return this result directly.
            opvf_TextBox_WriteValue.Focus();
            Forms.MessageTip.ShowWarning(this, LanguageManager.GetUIText("opvf_WriteValueTypeError"),
                1200);
            return false;
        }

        private void opvf_Button_Cancel_Click(object sender, System.EventArgs e)
        {
            Close();
            IsConfirm = false;
        }

        //读取窗体语言
        private void LoadLanguage()
        {
            // Called after InitializeComponent, so the controls exist, and replaces the designer
            // texts with localized ones.
            opvf_Label_Title.Text = LanguageManager.GetUIText("opvf_Label_Title");
            opvf_Label_PnAddr.Text = LanguageManager.GetUIText("opvf_Label_PnAddr");
            opvf_Label_DataType.Text = LanguageManager.GetUIText("opvf_Label_DataType");
            opvf_Label_WriteValue.Text = LanguageManager.GetUIText("opvf_Label_WriteValue");
            opvf_Button_Confirm.Text = LanguageManager.GetUIText("opvf_Button_Confirm");
            opvf_Button_Cancel.Text = LanguageManager.GetUIText("opvf_Button_Cancel");
        }

        private void TitlePanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mousedown = true;
        }

        private void TitlePanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the first move after a press acts, and the flag is then cleared so later moves
            // do not send the message again.
            if (mousedown == true)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
                mousedown = false;
            }
        }

        private void TitlePanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mousedown = false;
        }
    }
}
