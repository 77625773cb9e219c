/*
 * Loads a project file on the worker thread. DoWork brackets the load with WorkStart and WorkEnd.
 * The load runs only when the parameter is a ProjectFileWorkerParameter whose project is an
 * EcatNetworkProject; otherwise it is skipped while both events still fire. The file is read whole
 * into a FileBuffer and parsed into the project by EcatNetworkProjectFile, and then the project's
 * file names and flags are updated. Any failure is rethrown as VMLoadFileFailException, which
 * FileWorker reports through HasException.
 */
using System;
using IXRANEX.EservoX.File.Legacy;
using System.IO;
using IXRANEX.EservoX.Project;
using IXRANEX.Exception;

namespace IXRANEX.EservoX.File
{
    public class ProjectFileLoadWorker : ProjectFileWorker
    {
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LoadProjectFile_RunService();

            WorkEnd_RaiseEvent();
        }

        private void LoadProjectFile_RunService()
        {
            //只可以装载自己的东西
            ProjectFileWorkerParameter theParam = theWorkerParam as ProjectFileWorkerParameter;
            if (theParam == null)
            {
                return;
            }

            ProjectBase proj = theParam.ProjObject;
            if (proj == null)
            {
                return;
            }

            if (proj is EcatNetworkProject)
            {
                EcatNetwork_LoadProjectFile(theParam.FileFullName, proj as EcatNetworkProject);
            }
        }

        private void EcatNetwork_LoadProjectFile(string fileFullName, EcatNetworkProject proj)
        {
            if (proj == null)
            {
                return;
            }

            FileStream fs = null;
            BinaryReader reader = null;
            try
            {
                FileTask theTask = new FileTask();
                TaskStart_RaiseEvent(theTask);

                if (!System.IO.File.Exists(fileFullName))
                {
                    throw new VMLoadFileLostException(fileFullName);
                }

                FileBuffer fileData = new FileBuffer();
                FileInfo fInfo = new FileInfo(fileFullName);
                // Files larger than the FileBuffer array, 33554432 bytes, are rejected before
                // anything is opened.
                if (fInfo.Length > fileData.Data.Length)
                {
                    throw new VMLoadFileOversizeException(fileFullName);
                }

                int fSize = (int)fInfo.Length;
                // FileShare.None keeps other handles from opening the file while it is read.
                fs = new FileStream(fileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
                reader = new BinaryReader(fs);

                // DataByteSize records the byte count that Read returns.
                fileData.DataByteSize = reader.Read(fileData.Data, 0, fSize);
                reader.Close();
                fs.Close();

                EcatNetworkProjectFile.ParseFileBuffer(fileData, proj);
                proj.FileFullName = fileFullName;
                proj.FileName = Path.GetFileName(fileFullName);
                proj.FilePath = Path.GetDirectoryName(fileFullName);
                // Marks the project as loaded from disk and unchanged, so it matches the file just
                // read.
                proj.HasBeenSavedToFile = true;
                proj.HasBeenChanged = false;

                theTask.Result = 1;
                TaskEnd_RaiseEvent(theTask);
            }
            catch (System.Exception exp)
            {
                // Streams are closed here because the exception skipped the closes above. The
                // message is kept, but the exception type is replaced.
                if (reader != null)
                {
                    reader.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
                string info = exp.Message;
                VMException vmExp = exp as VMException;
                if (vmExp != null)
                {
                    info = vmExp.VMMessage;
                }
                throw new VMLoadFileFailException(info);
            }
        }
    }
}
