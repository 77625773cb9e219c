/*
 * Empty base class that instruction types such as DriveCommIns extend with their own fields.
 */
namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
	//---------------------------------------------------------------------
    public class CommIns {
        public CommIns() { 
        }
    }
}
