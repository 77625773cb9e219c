/*
 * Task type deriving from EcMasterCommTask that adds only DataObj, an untyped object slot with
 * plain get and set.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 比较工作时，参数是否一致
    /// </summary>
    public class EcMasterDiscCompareParamTask : EcMasterCommTask
    {
        private object dataObj;

        /// <summary>
        /// 回传所有数据的对象
        /// </summary>
        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }
    }
}
