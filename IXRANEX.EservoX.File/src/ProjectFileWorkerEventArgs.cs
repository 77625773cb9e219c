/*
 * Adds nothing to FileWorkerEventArgs; FileWorker raises its events with the base type.
 */
namespace IXRANEX.EservoX.File
{
    public class ProjectFileWorkerEventArgs : FileWorkerEventArgs
    {
    }
}
