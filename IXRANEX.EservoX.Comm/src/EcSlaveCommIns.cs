/*
 * A CommIns subclass that adds nothing beyond the base constructor.
 */
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.Comm
{
    public class EcSlaveCommIns : CommIns
    {


        public EcSlaveCommIns():base()
        {
        }
    }
}
