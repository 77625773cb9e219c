/*
 * Carries one parameter operation for a servo slave: which slave, the index and subindex that
 * address the parameter, its name, data type, byte count and value bytes, plus grouping fields,
 * option flags and a Result flag for the outcome. Every property is a plain pass-through to its
 * backing field with no validation, so any value is accepted. BufferSize is kept apart from
 * Buffer, and nothing here ties it to the array's length. New instances start with empty strings,
 * an 8-byte buffer, all flags false and EffectiveTime at its all-ones default.
 */
using System;
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 主站通信指令
    /// </summary>
    public class EcMasterCommIns
    {
        /// <summary>
        /// 伺服从站设备索引
        /// </summary>
        public UInt16 SlaveIndex
        {
            set { slaveindex = value; }
            get { return slaveindex; }
        }

        /// <summary>
        /// 参数索引
        /// </summary>
        public UInt16 Index
        {
            set { index = value; }
            get { return index; }
        }

        /// <summary>
        /// 参数子索引
        /// </summary>
        public byte SubIndex
        {
            set { subIndex = value; }
            get { return subIndex; }
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string Parname
        {
            set { parname = value; }
            get { return parname; }
        }

        /// <summary>
        /// 参数字节数
        /// </summary>
        public int BufferSize
        {
            // Not checked against Buffer.Length; a caller can set a size larger than the array.
            set { bufferSize = value; }
            get { return bufferSize; }
        }

        /// <summary>
        /// 参数值
        /// </summary>
        public byte[] Buffer
        {
            // The array reference is stored, not copied, so later changes to the caller's array
            // show up here.
            set { buffer = value; }
            get { return buffer; }
        }

        /// <summary>
        /// 参数数据类型
        /// </summary>
        public UInt16 DataType
        {
            set { datatype = value; }
            get { return datatype; }
        }

        /// <summary>
        /// 操作结果
        /// </summary>
        public bool Result
        {
            // Nothing in this class sets it; it stays false until the code performing the
            // operation assigns it.
            set { result = value; }
            get { return result; }
        }

        /// <summary>
        /// 参数针脚
        /// </summary>
        public UInt16 PnAddr
        {
            set { pnAddr = value; }
            get { return pnAddr; }
        }

        /// <summary>
        /// 所属组
        /// </summary>
        public string PnGroup
        {
            set { pnGroup = value; }
            get { return pnGroup; }
        }

        /// <summary>
        /// 参数分组号
        /// </summary>
        public int GroupId
        {
            set { groupId = value; }
            get { return groupId; }
        }

        /// <summary>
        /// 是否是增益调整参数
        /// </summary>
        public bool IsCustom
        {
            set { isCustom = value; }
            get { return isCustom; }
        }

        /// <summary>
        /// Stored as given with no unit or range check; the default comes from the field below.
        /// </summary>
        public UInt32 EffectiveTime
        {
            set
            {
                effectiveTime = value;
            }
            get
            {
                return effectiveTime;
            }
        }

        /// <summary>
        /// 是否回读参数
        /// </summary>
        public bool ReadBack
        {
            // False by default, so no read back happens unless a caller sets it.
            set { readBack = value; }
            get { return readBack; }
        }

        private UInt16 slaveindex;//伺服从站设备索引
        private UInt16 index;//参数索引
        private byte subIndex;//参数子索引
        /// <summary>
        /// Initialised to empty rather than null so reads of Parname never return null unless null
        /// is assigned.
        /// </summary>
        private string parname = "";//参数名
        private int bufferSize;//参数字节数
        /// <summary>
        /// Each instance gets its own 8-byte array, enough for values up to 64 bits; a setter call
        /// replaces it.
        /// </summary>
        private byte[] buffer = new byte[8];//读取的值
        private UInt16 datatype;//属性数据类型
        private bool result;//执行结果
        private UInt16 pnAddr;//参数针脚
        private string pnGroup = "";//所属组
        private int groupId;//参数组号
        private bool isCustom;//是否是增益调整参数
        private UInt32 effectiveTime = 0xffffffff;//生效时间  默认永久生效
        private bool readBack;//是否回读数据
    }
}
