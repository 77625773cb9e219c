/*
 * Carries one parameter's payload for reading from or writing to several slaves. SlaveIndex picks
 * a slave, WriteValue holds the bytes, PnAddr an address value and ByteSize a length, and DataObj
 * is an untyped slot for returned data. The class does not tie ByteSize to WriteValue's length, so
 * keeping them consistent falls to the caller.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 一个参数写入或者读走多个驱动器
    /// </summary>
    public class EcMasterOneParamToMulSlaveTask : EcMasterCommTask
    {
        private ushort slaveindex;
        private object dataObj;

        /// <summary>
        /// Four zero bytes by default. The setter swaps in any array, and the getter hands out the
        /// stored array without copying it.
        /// </summary>
        private byte[] writeValue = new byte[4];
        /// <summary>
        /// 读写所有20450.47参数时候，这是总的地址值
        /// </summary>
        private ushort pnAddr;
        /// <summary>
        /// 这次读写的参数背地址写满后的字节数
        /// </summary>
        private int byteSize;

        /// <summary>
        /// 回传所有数据的对象
        /// </summary>
        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }

        /// <summary>
        /// 从slaveindex开始计算的，而非0开始，因为买有扫描SlaveCount
        /// 反馈回的值
        /// </summary>
        public ushort SlaveIndex
        {
            get { return slaveindex; }
            set { slaveindex = value; }
        }

        /// <summary>
        /// 写入地图速度
        /// </summary>
        public byte[] WriteValue
        {
            get { return writeValue; }
            set { writeValue = value; }
        }

        /// <summary>
        /// 读写所有20450.47参数时候，这是总的地址值
        /// </summary>
        public ushort PnAddr
        {
            get { return pnAddr; }
            set { pnAddr = value; }
        }

        /// <summary>
        /// 这次读写的参数背地址写满后的字节数
        /// </summary>
        public int ByteSize
        {
            get { return byteSize; }
            set { byteSize = value; }
        }
    }
}
