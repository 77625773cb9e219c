/*
 * Bundles an arbitrary data object with the Nicid string; DataObj starts null and Nicid starts as
 * an empty string.
 */
namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterCommServerParameter
    {
        private object dataObj = null;

        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }
        private string nicid = "";
        public string Nicid
        {
            get { return nicid; }
            set { nicid = value; }
        }
    }
}
