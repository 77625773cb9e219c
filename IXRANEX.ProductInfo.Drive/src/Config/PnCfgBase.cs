namespace IXRANEX.ProductInfo.Drive.Config
{
    /// <summary>
    /// 参数配置基类。
    /// </summary>
    public class PnCfgBase
    {
    }
}
