/*
 * Holds one customized parameter: object dictionary index and subindex, PN address and name,
 * 8-byte current, set and initial buffers, 4-byte default, minimum and maximum buffers, unit, type
 * code, effective time, P/S/T mode flags, note and byte size. It also holds validity flags and a
 * batch-download flag. Every member is a plain field with a getter and setter. Nothing here keeps
 * Index and SubIndex in step with PnAddr, so callers derive them, for example with
 * CoeObjDictManager.ObjIndex and ObjSubIndex.
 */
namespace IXRANEX.EservoX.Data
{
    [System.Serializable]
    public class UserCustomParamter
    {
        #region 私有内存数据
        /// <summary>
        /// For PnAddr 450, CoeObjDictManager gives Index 8194 and SubIndex 51.
        /// </summary>
        private ushort index = 0;
        private byte subIndex = 0;
        /// <summary>
        /// UserCustomGroup uses this as the key when the parameter is added, so changing it
        /// afterwards leaves the old key in the group.
        /// </summary>
        private ushort pnAddr = 0;
        private string pnName = "";
        /// <summary>
        /// The setters below replace these arrays with no length check; a replacement must still
        /// reach offset 7 so that the data part exists.
        /// </summary>
        private byte[] nowBuffer = new byte[8];
        private byte[] setBuffer = new byte[8];
        private byte[] bakBuffer = new byte[8];
        /// <summary>
        /// Default, minimum and maximum hold 4 bytes each, the same width as the data part of the
        /// 8-byte buffers.
        /// </summary>
        private byte[] defaultBuffer = new byte[4];
        private byte[] minBuffer = new byte[4];
        private byte[] maxBuffer = new byte[4];
        private string unitText = "";
        /// <summary>
        /// Uses the same type codes as DriveParamData.DataType.
        /// </summary>
        private uint dataType = 0;
        /// <summary>
        /// Starts at 0xffffffff, so a new parameter has the real-time setting described on
        /// EffectiveTime until it is changed.
        /// </summary>
        private uint effectiveTime = 0xffffffff;
        /// <summary>
        /// All three mode flags start false, so a new parameter is allowed in no mode until one of
        /// them is set.
        /// </summary>
        private bool p = false;
        private bool s = false;
        private bool t = false;
        private string note = "";
        /// <summary>
        /// Starts at 0 and is not derived from DataType here; callers set it.
        /// </summary>
        private ushort byteSize = 0;
        #endregion
        #region 属性
        /// <summary>
        /// EtherCAT对象词典Index，和SubIndex组成对象索引。
        /// </summary>
        public ushort Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// EtherCAT对象词典SubIndex，和Index组成对象索引。
        /// </summary>
        public byte SubIndex
        {
            get { return subIndex; }
            set { subIndex = value; }
        }
        /// <summary>
        /// PN地址，它和Index、SubIndex关系为：
        /// Index=8192+pn0to199/200
        /// SubIndex=1+pn0to199 modulo 200
        /// </summary>
        public ushort PnAddr
        {
            get { return pnAddr; }
            set { pnAddr = value; }
        }
        /// <summary>
        /// 参数名称，集合英文、中文和Id。
        /// </summary>
        public string PnName
        {
            get { return pnName; }
            set { pnName = value; }
        }
        /// <summary>
        /// 参数当前值缓冲，总共为8个字节的空间，前面字节只为对应AD调试软件中的内存，后面4字节才是目标数据。
        /// </summary>
        public byte[] NowBuffer
        {
            get { return nowBuffer; }
            set { nowBuffer = value; }
        }
        /// <summary>
        /// 参数设置值缓冲，总共为8个字节的空间，前面字节只为对应AD调试软件中的内存，后面4字节才是目标数据。
        /// </summary>
        public byte[] SetBuffer
        {
            get { return setBuffer; }
            set { setBuffer = value; }
        }
        /// <summary>
        /// 参数初始值缓冲，总共为8个字节的空间，前面字节只为对应AD调试软件中的内存，后面4字节才是目标数据。
        /// </summary>
        public byte[] BakBuffer
        {
            get { return bakBuffer; }
            set { bakBuffer = value; }
        }
        /// <summary>
        /// 参数出厂默认值缓冲，默认为4个字节。
        /// </summary>
        public byte[] DefaultBuffer
        {
            get { return defaultBuffer; }
            set { defaultBuffer = value; }
        }
        /// <summary>
        /// 参数最小值缓冲，默认为4个字节。
        /// </summary>
        public byte[] MinBuffer
        {
            get { return minBuffer; }
            set { minBuffer = value; }
        }
        /// <summary>
        /// 参数最大值缓冲，默认为4个字节。
        /// </summary>
        public byte[] MaxBuffer
        {
            get { return maxBuffer; }
            set { maxBuffer = value; }
        }
        /// <summary>
        /// 单位字符串，如：mA。
        /// </summary>
        public string UnitText
        {
            get { return unitText; }
            set { unitText = value; }
        }
        /// <summary>
        /// 参数数据类型，驱动参数只有相当有限的数据类型，为：
        /// 整数、浮点数和字符串。
        /// 为了方便，把数据类型用unsigned int表达，具体为：
        /// 0-整数，limit=[0,4294967295]
        /// 10-整数，limit=[-2147483648,2147483647]
        /// 20-整数，limit=[0,65535]
        /// 30-整数，limit=[-32768,32767]
        /// 40-整数，limit=[0,255]
        /// 50-整数，limit=[-128,127]
        /// 60-整数，limit=[0,1]
        /// 21-浮点数，limit=[-3.37e38,3.37e38]
        /// 31-浮点数，limit=[e-45,3.37e38]
        /// 91-字符串
        /// </summary>
        public uint DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// 生效时间，0x00000000-下电时有效，0xffffffff-实时有效，其它-预留。
        /// </summary>
        public uint EffectiveTime
        {
            get { return effectiveTime; }
            set { effectiveTime = value; }
        }
        /// <summary>
        /// 该参数可在P模式下下载和读取。
        /// </summary>
        public bool P
        {
            get { return p; }
            set { p = value; }
        }
        /// <summary>
        /// 该参数可在S模式下下载和读取。
        /// </summary>
        public bool S
        {
            get { return s; }
            set { s = value; }
        }
        /// <summary>
        /// 该参数可在T模式下下载和读取。
        /// </summary>
        public bool T
        {
            get { return t; }
            set { t = value; }
        }
        /// <summary>
        /// 备注。
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
        /// <summary>
        /// 数据大小（Byte）。
        /// </summary>
        public ushort ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }
        #endregion
        #region 附加属性
        /// <summary>
        /// The three validity flags start false, so no buffer counts as loaded until a caller marks
        /// it.
        /// </summary>
        private bool nowIsValid = false;
        /// <summary>
        /// 是否加载了参数当前值。
        /// </summary>
        public bool NowIsValid
        {
            get { return nowIsValid; }
            set { nowIsValid = value; }
        }
        private bool setIsValid = false;
        /// <summary>
        /// 是否加载了参数设置值。
        /// </summary>
        public bool SetIsValid
        {
            get { return setIsValid; }
            set { setIsValid = value; }
        }
        private bool bakIsValid = false;
        /// <summary>
        /// 是否加载了参数初始值。
        /// </summary>
        public bool BakIsValid
        {
            get { return bakIsValid; }
            set { bakIsValid = value; }
        }
        /// <summary>
        /// Starts false, so a new parameter is left out of batch download until this is set.
        /// </summary>
        private bool enableBatchDownload = false;
        /// <summary>
        /// 指定参数是否允许批量下载。
        /// </summary>
        public bool EnableBatchDownload
        {
            get { return enableBatchDownload; }
            set { enableBatchDownload = value; }
        }
        #endregion
    }
}
