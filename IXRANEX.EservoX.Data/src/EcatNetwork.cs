/*
 * Defines a base data object with Id and Name, and an EtherCAT network that owns one EcatMaster
 * created in its constructor. The network renumbers the master's slaves by list position: Index
 * starts at 1 and station address starts at 4097. Callers run these updates after adding, removing
 * or moving slaves.
 */
namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 数据对象。
    /// </summary>
    public class DataObject
    {
        private int id = 0;
        private string name = "";

        /// <summary>
        /// 对象Id。
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 对象文本：
        /// EtherCAT主站：EtherCAT主站。
        /// EtherCAT从站：总线索引值，下同。
        /// 本体：本体。
        /// 模块：模块索引值。
        /// 模块CH：模块CH轴索引。
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }

    /// <summary>
    /// EtherCAT网络。
    /// </summary>
    public class EcatNetwork : DataObject
    {
        /// <summary>
        /// Set in Initialize during construction, so it is never null and GetMaster always returns
        /// the same master.
        /// </summary>
        private EcatMaster theMaster;

        /// <summary>
        /// 构造
        /// </summary>
        public EcatNetwork()
        {
            Initialize();
        }

        /// <summary>
        /// 获取EtherCAT主站。
        /// </summary>
        /// <returns></returns>
        public EcatMaster GetMaster()
        {
            return theMaster;
        }
        /// <summary>
        /// 按列表位置更新从站编号，从1开始。
        /// </summary>
        public void SlaveItemsIndexUpdate()
        {
            int count = theMaster.GetSlaveCount();
            for (int i = 0; i < count; i++)
            {
                EcatSlave slave = theMaster.GetEcatSlaveByListIndex(i);
                if (slave != null)
                {
                    // Position 0 gets Index 1; Master.MoveUpSlave and MoveDownSlave turn these
                    // values back into positions.
                    slave.Index = i + 1;
                }
            }
        }
        /// <summary>
        /// 按列表位置更新从站站地址，从4097开始。
        /// </summary>
        public void SlaveItemsSlaveAddrUpdate()
        {
            int count = theMaster.GetSlaveCount();
            // baseAddr rises on every step, including entries that are not EcatSlave objects, so
            // addresses follow list positions: position 0 gets 4097 and position 2 gets 4099.
            ushort baseAddr = 4096;
            for (int i = 0; i < count; i++)
            {
                EcatSlave slave = theMaster.GetEcatSlaveByListIndex(i);
                if (slave != null)
                {
                    slave.SlaveAddr = (ushort)(baseAddr + 1);
                }
                baseAddr++;
            }
        }

        private void Initialize()
        {
            theMaster = new EcatMaster();
        }
    }
}
