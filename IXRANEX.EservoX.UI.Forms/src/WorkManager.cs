/*
 * Keeps one shared EtherCAT master communication worker in a static field and builds it on request
 * from a job-type string that is compared with the constants in EcMasterCommInsType.
 * CreateEcMasterCommWorker also records that type in theRunningWorktype, and StopReadOrWrite,
 * StopImmediately and DisConnectAllCommWorker then act on that same worker and on the server
 * returned by EcMasterCommService.GetCommServer. IsWorking lets UI code check for a running job
 * before it starts its own action. A null from Create can mean a blank type, an unknown type or a
 * job still running, and the caller cannot tell these apart from the return value.
 */
using System.Windows.Forms;
using IXRANEX.EservoX.Comm;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.Language;

namespace IXRANEX.EservoX.UI.Forms
{
    /// <summary>
    /// Holds the single shared communication worker. A new job is refused while the current one is
    /// still running.
    /// </summary>
    public static class WorkManager
    {
        

        /// <summary>
        /// 获取当前EtherCAT操作类型
        /// </summary>
        /// <returns>操作类型</returns>
        public static EcMasterCommWorker CreateEcMasterCommWorker(string workerType)
        {
            // The blank check runs before any worker state is read, so a blank type never replaces
            // a finished worker.
            if (string.IsNullOrWhiteSpace(workerType))
            {
                // Leaves commWorker and theRunningWorktype exactly as they were.
                return null;
            }

            // Each known type follows the same rule: build a worker if none exists, return null if
            // the current one is still running, or else replace the finished worker with a new
            // one. The old worker is dropped without being stopped, so a new type needs this same
            // branch.
            if (workerType == EcMasterCommInsType.ScanSlave)
            {
                // On the very first request of any type there is no worker yet, so the running
                // check is skipped.
                if (commWorker == null)
                {
                    commWorker = new EcMasterScanWorker();
                }
                else 
                {
                    // IsRunning is the only guard and ignores the worker's type, so a running read
                    // job also blocks a scan request.
                    if (commWorker.IsRunning)
                    {
                        // Returning here keeps commWorker and theRunningWorktype pointing at the
                        // job still in progress, so the stop methods below still reach it.
                        return null;
                    }
                    else
                    {
                        // A finished worker of any type is replaced, so each successful call hands
                        // out a fresh instance rather than reusing the old one.
                        commWorker = new EcMasterScanWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.ReadSlaveAllData)
            {
                if (commWorker == null)
                {
                    // This job's type is ReadSlaveAllData, one of the two types that
                    // StopReadOrWrite is allowed to stop.
                    commWorker = new EcMasterReadDrvAllParametersWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterReadDrvAllParametersWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.WriteSlaveAllData)
            {
                if (commWorker == null)
                {
                    // WriteSlaveAllData is the other type that StopReadOrWrite checks for.
                    commWorker = new EcMasterWriteDrvAllParametersWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterWriteDrvAllParametersWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.ResetAllSlaveParam)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterResetAllSlaveParamWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterResetAllSlaveParamWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.ReadSlaveData)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterReadDrvParametersWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterReadDrvParametersWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.DiscReadSlaveData)
            {
                if (commWorker == null)
                {
                    // The Disc types get search-and-then-act workers, while their plain
                    // counterparts such as ReadSlaveData get their own separate worker classes.
                    commWorker = new EcMasterSearchSlaveAndReadParamWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterSearchSlaveAndReadParamWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.WriteSlaveData)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterWriteDrvParametersWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterWriteDrvParametersWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.DiscWriteSlaveData)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterSearchSlaveAndWriteParamWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterSearchSlaveAndWriteParamWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.CompareParameters)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterCompareParametersWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterCompareParametersWorker();
                    }
                }
            }

            else if (workerType == EcMasterCommInsType.DiscCompareParameters)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterSearchSlaveAndCompareParamWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterSearchSlaveAndCompareParamWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.ReadDriveIdData)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterReadDriveIdDataWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterReadDriveIdDataWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.DiscReadDriveIdData)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterSearchAndReadDrvIdDataWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {

                        // Same replace-when-finished step as the other branches.
                        commWorker = new EcMasterSearchAndReadDrvIdDataWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.ReadEtherCATInfo)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterReadEtherCATInfoWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterReadEtherCATInfoWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.WriteAlias)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterWriteSlaveAliasWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterWriteSlaveAliasWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.DiscWriteAlias)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterSearchSlaveAndWriteAliasWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        commWorker = new EcMasterSearchSlaveAndWriteAliasWorker();
                    }
                }
            }
            else if (workerType == EcMasterCommInsType.OneParamToMulSlave)
            {
                if (commWorker == null)
                {
                    commWorker = new EcMasterOneParamToMulSlaveWorker();
                }
                else
                {
                    if (commWorker.IsRunning)
                    {
                        return null;
                    }
                    else
                    {
                        // OneParamToMulSlave is the last type in the chain; any string after it
                        // falls through to the unknown-type branch.
                        commWorker = new EcMasterOneParamToMulSlaveWorker();
                    }
                }
            }
            else
            {
                // An unknown type returns null and leaves both commWorker and theRunningWorktype
                // unchanged.
                return null;
            }
            
            // Only set after a worker has been handed out. StopReadOrWrite reads it to decide
            // whether it may stop the job.
            theRunningWorktype = workerType;
            // The returned object is the same one held in commWorker, so the caller and the stop
            // methods share it. Nothing in this method starts the worker.
            return commWorker;
        }

        /// <summary>
        /// Public and writable from outside, so a caller can change it apart from commWorker.
        /// </summary>
        public static string theRunningWorktype = "";
        /// <summary>
        /// Null until the first successful Create. No method here sets it back to null, so after a
        /// job ends the stop and disconnect methods still act on the last worker.
        /// </summary>
        public static EcMasterCommWorker commWorker = null;
        
        /// <summary>
        /// 通讯Work断开
        /// </summary>
        public static void DisConnectAllCommWorker()
        {

            // Nothing is done when no worker has ever been made, even if the server is connected.
            if (commWorker != null)
            {
                // Stopping happens before the connection check, so a running worker is stopped
                // even when there is no drive connection.
                if (commWorker.IsRunning)
                {
                    // The running job is stopped before the connection is dropped.
                    commWorker.Stop();
                }              

                // Disconnects only when the server still reports a drive connection.
                EcMasterCommServer server = EcMasterCommService.GetCommServer();
                // The server is looked up only when a worker exists. IsConnectWithDrive decides
                // whether DisConnect is needed at all.
                if (!server.IsConnectWithDrive)
                {
                    // With no drive connection the method ends here, after any running worker has
                    // already been stopped.
                    return;
                }
                // commWorker is not cleared after disconnecting, so IsWorking afterwards depends
                // only on the old worker's IsRunning.
                server.DisConnect();
            }

        }

        /// <summary>
        /// 通讯Work退出操作
        /// </summary>
        public static void StopReadOrWrite()
        {
            // Does nothing if no worker has been made yet.
            if (commWorker != null)
            {
                // A worker that has already finished is not stopped again, and neither is the
                // server.
                if (commWorker.IsRunning)
                {
                    // The same server object is used by DisConnectAllCommWorker and
                    // StopImmediately.
                    EcMasterCommServer server = EcMasterCommService.GetCommServer();
                    // This check comes before the type check, so without a drive connection even a
                    // running read-all or write-all job is left running.
                    if (!server.IsConnectWithDrive)
                    {
                        // Returns without touching the worker or the server.
                        return;
                    }

                    // Only the read-all and write-all jobs are stopped here; other running jobs go
                    // on. The server is stopped before the worker.
                    if (theRunningWorktype == EcMasterCommInsType.ReadSlaveAllData || theRunningWorktype == EcMasterCommInsType.WriteSlaveAllData)
                    {
                        // For example, if theRunningWorktype is ReadSlaveAllData, both the server
                        // and the worker are stopped. If it is ScanSlave, neither is stopped and
                        // the scan runs on.
                        server.Stop();
                        // Stop is called on the shared worker, the same instance the caller got
                        // from Create.
                        commWorker.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike StopReadOrWrite, this stops a running worker of any type and does not check
        /// whether a drive is connected.
        /// </summary>
        public static void StopImmediately()
        {
            // With no worker ever created, the server's StopImmediately is not called either.
            if (commWorker != null)
            {
                // IsRunning is checked so that Stop is called only on a job that is still active.
                if (commWorker.IsRunning)
                {
                    // The worker is stopped before the server's StopImmediately call that follows.
                    commWorker.Stop();
                }
                // Called even when the worker has already finished, as long as one has been
                // created.
                EcMasterCommService.GetCommServer().StopImmediately();
            }
        }

        /// <summary>
        /// 判断通讯Work是否正在操作
        /// </summary>
        public static bool IsWorking(Control control)
        {
            // With no worker yet this falls through to false, and no tip is shown.
            if (commWorker != null)
            {
                // A finished worker counts as not working, so a later Create for any type will
                // succeed.
                if (commWorker.IsRunning)
                {
                    // Shows a warning for 1500 ms on the given control while a job is running, and
                    // returns true so the caller can skip its own action.
                    Forms.MessageTip.ShowWarning(control, LanguageManager.GetUIText("WorkingPleaseWait"), 1500, false, true);
                    // True is returned only after the warning tip has been shown on the given
                    // control.
                    return true;
                }
            }
            // False means a new job can be created at once, since Create refuses only while
            // IsRunning is true.
            return false;
        }
    }
}
