/*
 * Holds the request and reply for reading one drive's node number. SlaveIndex, an int, selects the
 * slave, SlaveAddr holds a ushort station address, and DataObj is an untyped slot for returned
 * data. All three are plain properties with no checks.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 读取驱动器的节点号
    /// </summary>
    public class EcMasterReadDriveIdDataTask : EcMasterCommTask
    {
        /// <summary>
        /// 从slaveindex开始，而非1开始
        /// </summary>
        private int slaveIndex;
        private ushort slaveAddr;
        private object dataObj;

        public int SlaveIndex
        {
            get { return slaveIndex; }
            set { slaveIndex = value; }
        }

        /// <summary>
        /// ecat驱动器的站地址
        /// </summary>
        public ushort SlaveAddr
        {
            get { return slaveAddr; }
            set { slaveAddr = value; }
        }

        /// <summary>
        /// 从comm传回的数据对象
        /// </summary>
        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }
    }
}
