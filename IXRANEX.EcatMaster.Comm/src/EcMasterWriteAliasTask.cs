/*
 * Carries the inputs for writing and checking a station alias on a slave while it is on the
 * network. SlaveAlias is the ushort value, SlaveIndex the int slave position, and DataObject the
 * returned object. It has the same member set as EcMasterDiscWriteAliasTask, but as a distinct
 * type.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 带上网络下，写入，验证站值操作
    /// </summary>
    public class EcMasterWriteAliasTask : EcMasterCommTask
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
