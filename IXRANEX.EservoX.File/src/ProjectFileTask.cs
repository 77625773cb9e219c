/*
 * Adds nothing to FileTask; the workers shown create plain FileTask objects.
 */
namespace IXRANEX.EservoX.File
{
    public class ProjectFileTask : FileTask
    {
    }
}
