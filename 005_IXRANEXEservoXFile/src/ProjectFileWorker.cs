using IXRANEX.PdiService.Emm;

namespace IXRANEX.EservoX.File
{
    public class ProjectFileWorker : FileWorker
    {
        
    }
}
