/*
 * Holds a legacy drive parameter: read and write capability flags, PN address, byte size, and
 * three 4-byte value buffers. Validity of the current, set and initial values is packed into the
 * low three bits of CtrlWord: bit 0 for current, bit 1 for set, bit 2 for initial. The three bool
 * properties read and change single bits. Assigning CtrlWord directly changes all three flags at
 * once, so a raw value of 0x05 marks current and initial valid and set invalid.
 */
namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// 驱动参数。
    /// </summary>
    public class ParamDataX
    {
        private bool enableRead = false;
        private bool enableWrite = false;
        private bool enableBatchRead = false;
        private bool enableBatchWrite = false;
        private ushort pnAddr = 0;
        private int byteSize = 0;
        /// <summary>
        /// Starts at 0, so all three values begin invalid.
        /// </summary>
        private uint ctrlWord = 0;

        /// <summary>
        /// 从机支持读取。
        /// </summary>
        public bool EnableRead
        {
            get { return enableRead; }
            set { enableRead = value; }
        }
        /// <summary>
        /// 从机支持写入。
        /// </summary>
        public bool EnableWrite
        {
            get { return enableWrite; }
            set { enableWrite = value; }
        }
        /// <summary>
        /// 从机支持批量读取。
        /// </summary>
        public bool EnableBatchRead
        {
            get { return enableBatchRead; }
            set { enableBatchRead = value; }
        }
        /// <summary>
        /// 从机支持批量写入。
        /// </summary>
        public bool EnableBatchWrite
        {
            get { return enableBatchWrite; }
            set { enableBatchWrite = value; }
        }
        /// <summary>
        /// PN地址。
        /// </summary>
        public ushort PnAddr
        {
            get { return pnAddr; }
            set { pnAddr = value; }
        }
        /// <summary>
        /// 数据长度（字节）。
        /// </summary>
        public int ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }
        /// <summary>
        /// 获取或设置当前值是否有效。
        /// </summary>
        public bool NowValueIsValid
        {
            get
            {
                bool rt = false;
                // Only bit 0 is tested, so other bits do not affect this flag.
                if ((ctrlWord & 0x01) == 0x01)
                {
                    rt = true;
                }
                return rt;
            }
            set
            {
                if (value == true)
                {
                    // OR sets bit 0 and leaves the other bits: 0x06 becomes 0x07.
                    ctrlWord = ctrlWord | 0x01;
                }
                else
                {
                    // Masking with 0xFFFE clears bit 0 and keeps bits 1 to 15: 0x0007 becomes
                    // 0x0006.
                    ctrlWord = ctrlWord & 0xFFFE;
                }
            }
        }
        /// <summary>
        /// 获取或设置设定值是否有效。
        /// </summary>
        public bool SetValueIsValid
        {
            get
            {
                bool rt = false;
                if ((ctrlWord & 0x02) == 0x02)
                {
                    rt = true;
                }
                return rt;
            }
            set
            {
                if (value == true)
                {
                    // 0x05 becomes 0x07.
                    ctrlWord = ctrlWord | 0x02;
                }
                else
                {
                    // Masking with 0xFFFD clears bit 1: 0x0007 becomes 0x0005.
                    ctrlWord = ctrlWord & 0xFFFD;
                }
            }
        }
        /// <summary>
        /// 获取或设置初始值是否存在。
        /// </summary>
        public bool BakValueIsValid
        {
            get
            {
                bool rt = false;
                if ((ctrlWord & 0x04) == 0x04)
                {
                    rt = true;
                }
                return rt;
            }
            set
            {
                if (value == true)
                {
                    // 0x03 becomes 0x07.
                    ctrlWord = ctrlWord | 0x04;
                }
                else
                {
                    // Masking with 0xFFFB clears bit 2: 0x0007 becomes 0x0003.
                    ctrlWord = ctrlWord & 0xFFFB;
                }
            }
        }
        /// <summary>
        /// 获取或设置控制字。
        /// </summary>
        public uint CtrlWord
        {
            get { return ctrlWord; }
            set { ctrlWord = value; }
        }

        /// <summary>
        /// All three are fixed at 4 bytes; the getter-only properties return these arrays, so
        /// callers fill them in place.
        /// </summary>
        private byte[] nowBuffer = new byte[4];
        private byte[] setBuffer = new byte[4];
        private byte[] bakBuffer = new byte[4];

        /// <summary>
        /// 当前参数值。
        /// </summary>
        public byte[] NowBuffer
        {
            get { return nowBuffer; }
        }
        /// <summary>
        /// 设定值。
        /// </summary>
        public byte[] SetBuffer
        {
            get { return setBuffer; }
        }
        /// <summary>
        /// 初始值。
        /// </summary>
        public byte[] BakBuffer
        {
            get { return bakBuffer; }
        }
    }
}
