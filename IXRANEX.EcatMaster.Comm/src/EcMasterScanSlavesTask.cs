namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// EcMaster扫描EtherCAT网络上的驱动器数量和结构
    /// 反馈给UI
    /// </summary>
    public class EcMasterScanSlavesTask : EcMasterCommTask
    {
        
    }
}
