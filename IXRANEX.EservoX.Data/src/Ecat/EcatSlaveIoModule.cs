namespace IXRANEX.EservoX.Data.Ecat
{
    /// <summary>
    /// The EtherCAT IO module slave class.
    /// </summary>
    public class EcatSlaveIoModule : EcatSlave
    {
    }
}
