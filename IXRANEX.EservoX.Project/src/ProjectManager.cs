/*
 * Keeps one process-wide EcatNetworkProject in a static field; the getter returns null until
 * CreateEcatNetworkProject runs, and each create call replaces the previous instance with a fresh
 * one.
 */
using global::IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Project {
    public static class ProjectManager {
        #region EcatNetworkProject
        private static EcatNetworkProject theEcatNetworkProject;

        public static EcatNetworkProject GetEcatNetworkProject() {
            return theEcatNetworkProject;
        }

        public static EcatNetworkProject CreateEcatNetworkProject() {
            theEcatNetworkProject = new EcatNetworkProject();
            theEcatNetworkProject.Name = "EcatNetworkProject";
            return theEcatNetworkProject;
        }
        #endregion
    }
}
