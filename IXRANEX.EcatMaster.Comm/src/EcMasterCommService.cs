/*
 * Keeps one EcMasterCommServer in a static field; Initialize creates it only once, and
 * GetCommServer returns null until Initialize has run.
 */
namespace IXRANEX.EcatMaster.Comm
{
    public static class EcMasterCommService
    {
        private static EcMasterCommServer theCommServer;

        public static EcMasterCommServer GetCommServer()
        {
            return theCommServer;
        }
        public static void Initialize()
        {
            if (theCommServer == null)
            {
                theCommServer = new EcMasterCommServer();
            }
        }
    }
}
