/*
 * Task type carrying only an OnReading string, empty by default rather than null, and DataObj, an
 * untyped slot for returned data. Both are plain get/set properties.
 */
namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterReadSlaveDataTask : EcMasterCommTask
    {
        private string onreading = "";
        private object dataObj;

        /// <summary>
        /// 暂不使用
        /// </summary>
        public string OnReading
        {
            get { return onreading; }
            set { onreading = value; }
        }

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
