/*
 * Task type whose only member is DataObj, an untyped slot stored and returned unchanged.
 */
namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterWriteSlaveDataTask : EcMasterCommTask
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
