/*
 * Common base of the project load and save workers; adds nothing to FileWorker.
 */
namespace IXRANEX.EservoX.File
{
    public class ProjectFileWorker : FileWorker
    {
        
    }
}
