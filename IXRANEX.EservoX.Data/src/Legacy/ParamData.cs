/*
 * Holds one legacy parameter: its address, length, uint validity codes, two fixed 4-byte arrays
 * for the setting value and the current value, and a write-error flag. The validity fields are
 * compared against IsInvalid (0) and IsValid (1). ParamGroupData keys instances by Address, clears
 * SettingValue in place and sets the error flag.
 */
namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// 参数数据。
    /// </summary>
    public class ParamData
    {
        private uint address = 0;
        private uint valid = 0;
        private uint length = 0;
        private uint settingValueValid = 0;
        private uint paramValueValid = 0;
        private bool hasWriteSettingValueError = false;

        /// <summary>
        /// 参数值无效。
        /// </summary>
        public const uint IsInvalid = 0;
        /// <summary>
        /// 参数值有效。
        /// </summary>
        public const uint IsValid = 1;
        /// <summary>
        /// PN地址。
        /// </summary>
        public uint Address
        {
            // ParamGroupData uses this as its dictionary key, so changing it after adding leaves
            // the old key.
            get { return address; }
            set { address = value; }
        }
        /// <summary>
        /// 参数是否有效。
        /// </summary>
        public uint Valid
        {
            get { return valid; }
            set { valid = value; }
        }
        /// <summary>
        /// 数据长度。
        /// </summary>
        public uint Length
        {
            get { return length; }
            set { length = value; }
        }
        /// <summary>
        /// 设置参数是否有效。
        /// </summary>
        public uint SettingValueValid
        {
            get { return settingValueValid; }
            set { settingValueValid = value; }
        }
        /// <summary>
        /// 设置参数的值。
        /// </summary>
        public byte[] SettingValue
        {
            // Getter only; callers write into the returned array, and ParamGroupData zeroes it
            // with Array.Clear rather than replacing it.
            get { return settingValue; }
        }
        /// <summary>
        /// 参数是否有效。
        /// </summary>
        public uint ParamValueValid
        {
            get { return paramValueValid; }
            set { paramValueValid = value; }
        }
        /// <summary>
        /// 参数值。
        /// </summary>
        public byte[] ParamValue
        {
            get { return paramValue; }
        }
        /// <summary>
        /// 是否写错误。
        /// </summary>
        public bool HasWriteSettingValueError
        {
            get { return hasWriteSettingValueError; }
            set { hasWriteSettingValueError = value; }
        }

        /// <summary>
        /// Both arrays are fixed at 4 bytes and cannot be replaced, so a value longer than 4 bytes
        /// cannot be held.
        /// </summary>
        private byte[] settingValue = new byte[4] { 0, 0, 0, 0 };
        private byte[] paramValue = new byte[4] { 0, 0, 0, 0 };
    }
}
