/*
 * Names the slave and holds the returned object for a reset of slave parameters through the
 * EtherCAT master. SlaveIndex is a ushort, so it cannot go negative, and DataObj keeps the result
 * untyped.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 用EtherCAT主站来恢复驱动器的出厂设置
    /// </summary>
    public class EcMasterResetAllSlaveParamTask : EcMasterCommTask
    {
        private ushort slaveindex;
        private object dataObj;

        /// <summary>
        /// 从第1站开始往后排序，0-x，而非1-x
        /// 从0开始
        /// </summary>
        public ushort SlaveIndex
        {
            get { return slaveindex; }
            set { slaveindex = value; }
        }
        /// <summary>
        /// 传回的数据对象
        /// </summary>
        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }
    }
}
