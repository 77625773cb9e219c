/*
 * Stores one drive parameter: its PN address, type code, byte size, and three 8-byte value buffers
 * (current, set and initial), each with a validity flag. SlaveDrive fills all three buffers from
 * the parameter's default value. DriveData keys instances by Pn and deletes only those with
 * IsCustom set.
 */
using System;

namespace IXRANEX.EservoX.Data
{
    [Serializable]
    public class DriveParamData
    {
        #region 驱动参数基础属性
        /// <summary>
        /// Used as the dictionary key in DriveData, so changing it after AddParam does not move the
        /// entry.
        /// </summary>
        private ushort pn = 0;
        /// <summary>
        /// 参数PN地址。
        /// </summary>
        public ushort Pn
        {
            get { return pn; }
            set { pn = value; }
        }

        private uint dataType = 0;
        /// <summary>
        /// 参数数据类型。
        /// 驱动参数只有相当有限的数据类型，为：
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
        /// Number of leading bytes in each buffer that hold the value; SlaveDrive sets 2 or 4 from
        /// the type code and leaves 0 for other codes.
        /// </summary>
        private ushort byteSize = 0;
        /// <summary>
        /// 数据字节数。
        /// </summary>
        public ushort ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }

        /// <summary>
        /// 参数当前值缓冲区。
        /// </summary>
        public byte[] NowBuffer
        {
            get { return nowBuffer; }
            // The setter replaces the array with no length check; any replacement must still hold
            // ByteSize bytes.
            set { nowBuffer = value; }
        }
        /// <summary>
        /// 参数设置值缓冲区。
        /// </summary>
        public byte[] SetBuffer
        {
            get { return setBuffer; }
            set { setBuffer = value; }
        }
        /// <summary>
        /// 参数初始值缓冲区。
        /// </summary>
        public byte[] BakBuffer
        {
            get { return bakBuffer; }
            set { bakBuffer = value; }
        }

        #endregion

        #region 内存数据

        /// <summary>
        /// Each buffer has 8 bytes, so a ByteSize of up to 8 fits.
        /// </summary>
        private byte[] nowBuffer = new byte[8];
        private byte[] setBuffer = new byte[8];
        private byte[] bakBuffer = new byte[8];

        /// <summary>
        /// After loading, SlaveDrive sets the current and initial flags to true and the set flag to
        /// false, so a set value counts only once other code marks it valid.
        /// </summary>
        private bool nowIsValid = false;
        private bool setIsValid = false;
        private bool bakIsValid = false;
        /// <summary>
        /// DriveData.DeleteParam removes a parameter only when this is true.
        /// </summary>
        private bool isCustom = false;

        #endregion

        #region 附加属性

        /// <summary>
        /// 获取或设置当前值是否已经加载。
        /// </summary>
        public bool NowIsValid
        {
            get { return nowIsValid; }
            set { nowIsValid = value; }
        }
        /// <summary>
        /// 获取或设置设置值是否已经加载。
        /// </summary>
        public bool SetIsValid
        {
            get { return setIsValid; }
            set { setIsValid = value; }
        }
        /// <summary>
        /// 获取或设置初始值是否已经加载。
        /// </summary>
        public bool BakIsValid
        {
            get { return bakIsValid; }
            set { bakIsValid = value; }
        }
        /// <summary>
        /// 获制或设置是否为定制参数。
        /// </summary>
        public bool IsCustom
        {
            get { return isCustom; }
            set { isCustom = value; }
        }

        #endregion
    }
}
