/*
 * Saves a project to a file on the worker thread, the counterpart of ProjectFileLoadWorker. Only a
 * ProjectFileWorkerParameter holding an EcatNetworkProject is saved; anything else leaves the file
 * untouched. EcatNetworkProjectFile serializes the project into a FileBuffer, the buffer is
 * written with a single Write, and then the project's file names and flags are set. Failures
 * become VMSaveFileFailException and reach callers through HasException.
 */
using System;
using IXRANEX.EservoX.Project;
using System.IO;
using IXRANEX.EservoX.File.Legacy;
using IXRANEX.Exception;

namespace IXRANEX.EservoX.File
{
    public class ProjectFileSaveWorker : ProjectFileWorker
    {

        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            SaveProjectFile_RunService();

            WorkEnd_RaiseEvent();
        }

        private void SaveProjectFile_RunService()
        {
            //只可以保存自己的东西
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
                EcatNetwork_SaveProjectFile(theParam.FileFullName, proj as EcatNetworkProject);
            }
        }

        private void EcatNetwork_SaveProjectFile(string fileFullName, EcatNetworkProject proj)
        {
            if (proj == null)
            {
                return;
            }

            FileStream fs = null;
            BinaryWriter writer = null;
            try
            {
                FileTask theTask = new FileTask();
                TaskStart_RaiseEvent(theTask);

                //若目录不存在则创建
                string dir = Path.GetDirectoryName(fileFullName);
                // Missing parent directories are created so the FileStream below can open the
                // path.
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                //如果文件已经存在
                if (System.IO.File.Exists(fileFullName))
                {
                    //备份后删除原文件
                    System.IO.File.Copy(fileFullName, fileFullName + ".bak", true);
                    // The copy above to name.bak replaces any earlier backup. Once the original is
                    // deleted, a failure in any later step leaves the previous contents only in
                    // that .bak file.
                    System.IO.File.Delete(fileFullName);
                }

                FileBuffer fileData = new FileBuffer();
                EcatNetworkProjectFile.CreateFileBuffer(fileData, proj);

                // CreateNew throws if a file is already there, and the delete above clears the way
                // for it.
                fs = new FileStream(fileFullName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
                writer = new BinaryWriter(fs);
                // Only the first DataByteSize bytes of the 32 MiB array are written.
                writer.Write(fileData.Data, 0, fileData.DataByteSize);

                writer.Close();
                fs.Close();

                proj.FileFullName = fileFullName;
                proj.FileName = Path.GetFileName(fileFullName);
                proj.FilePath = Path.GetDirectoryName(fileFullName);
                proj.HasBeenSavedToFile = true;
                proj.HasBeenChanged = false;

                theTask.Result = 1;
                TaskEnd_RaiseEvent(theTask);
            }
            catch (System.Exception exp)
            {
                // Closes any stream left open. The message is kept, with VMMessage taking
                // priority, but the exception type becomes VMSaveFileFailException.
                if (writer != null)
                {
                    writer.Close();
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
                throw new VMSaveFileFailException(info);
            }
        }
    }
}
