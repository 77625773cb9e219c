/*
 * Adds drive data to an EtherCAT slave; its SlaveDrive is created with it, and GetDrive returns
 * that same instance.
 */
namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// EtherCAT驱动从站。
    /// </summary>
    public class EcatSlaveDrive : EcatSlave
    {
        private SlaveDrive theDrive = new SlaveDrive();

        /// <summary>
        /// 获取从站驱动。
        /// </summary>
        /// <returns></returns>
        public SlaveDrive GetDrive()
        {
            return theDrive;
        }
    }
}
