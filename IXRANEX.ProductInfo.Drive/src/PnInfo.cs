/*
 * Describes one drive parameter: its PN address, type code, value limits as raw byte buffers, when
 * a written value takes effect, and its access flags. The two enums give the numbers that DataType
 * and EffectiveTime hold as plain uints. EnableBatchDownload is derived from EffectiveTime. Enable
 * is the only value settable from outside the assembly.
 */
namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// 一个驱动参数的定义。数值缓冲区为4字节小端，16位类型只用前2字节。
    /// </summary>
    public class PnInfo
    {
        /// <summary>
        /// Starts true, so a parameter counts as enabled until a caller clears it.
        /// </summary>
        private bool enable = true;

        /// <summary>
        /// PN地址。
        /// </summary>
        public ushort Address { get; internal set; }
        /// <summary>
        /// 数据类型，见DriveDataType。
        /// </summary>
        public uint DataType { get; internal set; }
        public byte[] DefaultValue { get; internal set; }
        public byte[] MinValue { get; internal set; }
        public byte[] MaxValue { get; internal set; }
        /// <summary>
        /// 生效时间，见ParamValueEffective。
        /// </summary>
        public uint EffectiveTime { get; internal set; }
        /// <summary>
        /// 可否批量下载：只写参数不参与批量下载。
        /// </summary>
        public bool EnableBatchDownload
        {
            // Compares the raw uint with 2, so only WriteOnly parameters are left out; an
            // EffectiveTime of 3 (ReadOnly) still gives true.
            get { return EffectiveTime != (uint)ParamValueEffective.Value_EffectiveWriteOnly; }
        }
        /// <summary>
        /// 可映射为PDO。
        /// </summary>
        public bool P { get; internal set; }
        /// <summary>
        /// 可经SDO读写。
        /// </summary>
        public bool S { get; internal set; }
        /// <summary>
        /// 保存在EEPROM。
        /// </summary>
        public bool T { get; internal set; }
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
    }

    /// <summary>
    /// 参数数据类型。
    /// </summary>
    public enum DriveDataType : uint
    {
        /// <summary>
        /// Codes step by 10 per size, and within a size the unsigned code is one above the signed
        /// one (20 and 21).
        /// </summary>
        TypeInt = 10,
        TypeUInt = 11,
        TypeLongInt = 20,
        TypeULongInt = 21,
        TypeFloat = 30,
    }

    /// <summary>
    /// 参数生效时间。
    /// </summary>
    public enum ParamValueEffective : uint
    {
        Value_EffectiveImmediateChange = 0,
        Value_EffectiveAfterReboot = 1,
        Value_EffectiveWriteOnly = 2,
        Value_EffectiveReadOnly = 3,
        Value_EffectiveAtDriverLock = 4,
    }
}
