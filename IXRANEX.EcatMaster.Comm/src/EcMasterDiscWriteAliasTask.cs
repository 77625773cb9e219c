/*
 * Carries the inputs and the result slot for writing a station alias to one slave. SlaveAlias is
 * the value to write, SlaveIndex selects the slave, and DataObject holds the returned object.
 * There is no validation, and because SlaveIndex is an int a negative value is stored as is.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 离开网络下，单独给EtherCAT驱动器的0x4001写入站地值
    /// </summary>
    public class EcMasterDiscWriteAliasTask : EcMasterCommTask
    {
        private object dataObject;
        private ushort slaveAlias;
        private int slaveIndex;
        /// <summary>
        /// 传回的数据对象
        /// </summary>
        public object DataObject
        {
            get { return dataObject; }
            set { dataObject = value; }
        }
        /// <summary>
        /// 需要写入的站地址
        /// </summary>
        public ushort SlaveAlias
        {
            get { return slaveAlias; }
            set { slaveAlias = value; }
        }
        /// <summary>
        /// 从第1站开始往后排序，0-x，而非1-x
        /// </summary>
        public int SlaveIndex
        {
            get { return slaveIndex; }
            set { slaveIndex = value; }
        }
    }
}
