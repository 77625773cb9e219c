/*
 * Gives the program one lazily created ProductInfoManager and looks up drives in it by their
 * identification parameters. GetProductInfoManager creates the manager under a lock on its first
 * call and returns the same instance afterwards. DriveInfoService.GetDriveInfo goes through that
 * manager to the DriveInfoManager. It walks each series and each internal ID in it, and returns
 * the first DriveInfo whose five Pn values all match.
 */
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.ProductInfo
{
    /// <summary>
    /// 产品信息服务，产品目录只加载一次。
    /// </summary>
    public static class ProductInfoService
    {
        private static ProductInfoManager theProductInfoMgr;
        private static readonly object theLock = new object();

        /// <summary>
        /// 获取产品信息管理器，第一次调用时加载产品目录。
        /// </summary>
        public static ProductInfoManager GetProductInfoManager()
        {
            lock (theLock)
            {
                // The null check happens inside the lock, so two threads making the first call at
                // once still create only one manager.
                if (theProductInfoMgr == null)
                {
                    theProductInfoMgr = new ProductInfoManager();
                }
                return theProductInfoMgr;
            }
        }
    }

    /// <summary>
    /// 产品信息管理器。
    /// </summary>
    public class ProductInfoManager
    {
        private DriveInfoManager theDriveInfoMgr = new DriveInfoManager();

        /// <summary>
        /// 驱动器信息管理器。
        /// </summary>
        public DriveInfoManager DriveInfoMgr
        {
            get { return theDriveInfoMgr; }
        }
    }

    /// <summary>
    /// 驱动器信息服务。
    /// </summary>
    public static class DriveInfoService
    {
        /// <summary>
        /// 按驱动器识别参数查找驱动器信息，五个值都相同才算匹配。
        /// </summary>
        /// <returns>目录中没有该驱动器时为null。</returns>
        public static DriveInfo GetDriveInfo(ushort pn1327, ushort pn1330, ushort pn1333, ushort pn1334, ushort pn1335)
        {
            DriveInfoManager drvInfoMgr = ProductInfoService.GetProductInfoManager().DriveInfoMgr;
            // The search follows the series order and then the ID order, so if two entries share
            // all five values, the one met first is returned.
            foreach (string seriesName in drvInfoMgr.GetDriveSeriesItems())
            {
                foreach (uint id in drvInfoMgr.GetDriveSeriesInternalIDs(seriesName))
                {
                    DriveInfo drvInfo = drvInfoMgr.GetDriveInfo(id);
                    if (drvInfo != null && drvInfo.Pn1327 == pn1327 && drvInfo.Pn1330 == pn1330 &&
                        drvInfo.Pn1333 == pn1333 && drvInfo.Pn1334 == pn1334 && drvInfo.Pn1335 == pn1335)
                    {
                        return drvInfo;
                    }
                }
            }
            return null;
        }
    }
}
