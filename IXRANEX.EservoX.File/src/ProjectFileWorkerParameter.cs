/*
 * Adds the project to load into or save from; the project workers do nothing unless ProjObject is
 * an EcatNetworkProject.
 */
namespace IXRANEX.EservoX.File
{
    public class ProjectFileWorkerParameter : FileWorkerParameter
    {

        private IXRANEX.EservoX.Project.ProjectBase projObject;

        //与项目相关的对象
        public IXRANEX.EservoX.Project.ProjectBase ProjObject
        {
            get { return projObject; }
            set { projObject = value; }
        }

    }
}
