/*
 * Adds a station address, an alias and SII data to the general bus slave. EcatNetwork assigns
 * SlaveAddr from list position, and the SII object is created with the slave; GetSII returns that
 * same object.
 */
namespace IXRANEX.EservoX.Data
{
    public class EcatSlave:Slave
    {
        private ushort slaveAddr;
        private ushort slaveAlias;

        /// <summary>
        /// 获取或设置从站站地址。
        /// </summary>
        public ushort SlaveAddr
        {
            get { return slaveAddr; }
            set { slaveAddr = value; }
        }
        /// <summary>
        /// 获取或设置从站别名，无效则为0。
        /// </summary>
        public ushort SlaveAlias
        {
            get { return slaveAlias; }
            set { slaveAlias = value; }
        }

        /// <summary>
        /// 获取从站SII数据。
        /// </summary>
        /// <returns></returns>
        public EcatSlaveSii GetSII()
        {
            return theSii;
        }

        private EcatSlaveSii theSii = new EcatSlaveSii();

    }
}
