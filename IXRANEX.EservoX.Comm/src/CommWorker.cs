/*
 * Runs one background job per worker on its own thread and reports its course through events. Run
 * claims the worker under a lock, stores the parameter and starts a thread in RunService, which
 * calls the overridable DoWork. The subclasses shown do the job in DoWork and raise WorkStart and
 * WorkEnd themselves. The base Stop only sets isWaitToStop, so a job ends early only where DoWork
 * polls that flag. A failure to start the thread, or an exception inside DoWork, is wrapped in
 * VMCommWorkerRunException and raised through HasException instead of being thrown.
 */
using System;
using System.Threading;
using IXRANEX.Exception;
using IXRANEX.Exception.Comm;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
	//---------------------------------------------------------------------
	public class CommWorker {		
		/// <summary>
		/// Written by Run and the worker thread and read by callers with no lock or volatile, so a caller
		/// may see a stale value briefly.
		/// </summary>
		protected bool isRunning = false;		
		/// <summary>
		/// Set by Stop and cleared when RunService starts and ends; DoWork overrides poll it to end
		/// early.
		/// </summary>
		protected bool isWaitToStop = false;
		protected Thread theWorkThread = null;
		/// <summary>
		/// Parameter from the latest accepted Run, read by DoWork overrides and by ConnectStatus;
		/// it is stored after the lock is released and before the thread starts.
		/// </summary>
		protected CommWorkerParameter theWorkerParam = null;
		private readonly object runLock = new object();

		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public event EventHandler<CommWorkerEventArgs> WorkStart = null;
		/// <summary>
		/// Each raiser invokes handlers on the calling thread, which for calls from DoWork is the
		/// worker thread, not the thread that called Run.
		/// </summary>
		protected void WorkStart_RaiseEvent() {
			if (WorkStart != null) {
				WorkStart(this, new CommWorkerEventArgs());
			}
		}
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public event EventHandler<CommWorkerEventArgs> WorkEnd = null;
		protected void WorkEnd_RaiseEvent() {			
			if (WorkEnd != null) {
				WorkEnd(this, new CommWorkerEventArgs());
			}
		}
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public event EventHandler<CommWorkerEventArgs> HasException = null;		
		/// <summary>
		/// The exception is stored in ExceptionObj as object, so handlers must cast it; when Run
		/// fails to start the thread, this event fires on the caller's thread.
		/// </summary>
		protected void HasException_RaiseEvent(System.Exception exp) {
			if (HasException != null) {
				CommWorkerEventArgs args = new CommWorkerEventArgs();
				args.ExceptionObj = exp;
				HasException(this, args);
			}
		}
        //---------------------------------------------------------------------
		//---------------------------------------------------------------------
		public bool IsRunning{
			get{ 
				return isRunning; 
			}
		}
        //---------------------------------------------------------------------
       //--------------------------------------------------------------------- 
        public void Run(CommWorkerParameter param) {
            // A second Run while a job is active returns silently, and its parameter is ignored.
            lock (runLock) {
                if (isRunning == true) { 
                    return;
                }
                isRunning = true;
            }
            theWorkerParam = param;

            // isRunning is set under the lock above, so only one of two quick Run calls starts a
            // thread.
            try {
                ThreadStart newThreadStart = new ThreadStart(RunService);

                theWorkThread = new Thread(newThreadStart);
                theWorkThread.Start();
            } catch (System.Exception exp) {
                // Clears the claim so that a later Run can try again after the thread failed to
                // start.
                isRunning = false;
                string message = exp.Message;

                // For a VMException, its VMMessage text replaces Message in the wrapped exception.
                IXRANEX.Exception.VMException vmexp = exp as IXRANEX.Exception.VMException;
                if (vmexp != null) {
                    message = vmexp.VMMessage;
                }
                HasException_RaiseEvent(new VMCommWorkerRunException(message));
            }
        }
		//---------------------------------------------------------------------
		//--------------------------------------------------------------------- 
		public virtual void Stop() {
			if (isRunning == true && isWaitToStop == false) { 
				isWaitToStop = true;				
			}
		}
        //---------------------------------------------------------------------
		//---------------------------------------------------------------------
		private void RunService(){
            try {
                // isRunning is already true from Run; clearing isWaitToStop here means a Stop that
                // arrived between Run and the start of this thread is discarded.
                isRunning = true;
                isWaitToStop = false;
                DoWork();
                isRunning = false;
                isWaitToStop = false;
			} catch (System.Exception exp) {                
                // LogOut runs first so that a session opened by LogIn inside DoWork is released
                // even when DoWork throws; on success, the DoWork overrides call LogOut
                // themselves.
                LogOut();
                isRunning = false;
                isWaitToStop = false;

                string message = exp.Message;

                IXRANEX.Exception.VMException vmexp = exp as IXRANEX.Exception.VMException;
                if (vmexp != null) {
                    message = vmexp.VMMessage;
                }
                HasException_RaiseEvent(new VMCommWorkerRunException(message));
			}
		}
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        protected virtual void DoWork() { 
        }
        //---------------------------------------------------------------------
        protected virtual void LogIn() {
        }
        //---------------------------------------------------------------------
        protected virtual void LogOut() {
        }
    }

    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class CommWorkerEventArgs : EventArgs {
        /// <summary>
        /// Holds the exception passed to HasException; it stays null for the other events.
        /// </summary>
        private object exceptionObj = null;

        public object ExceptionObj {
            get { return exceptionObj; }
            set { exceptionObj = value; }
        }
    }

    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class CommWorkerParameter {
        private object dataObj = null;
        /// <summary>
        /// Starts as a 4-byte array; the setter accepts any array, or null, which the write worker
        /// checks for.
        /// </summary>
        private byte[] writeValue = new byte[4];
        private ushort pnAddr = 0;
        private int byteSize = 0;
        public object DataObj {
            get { return dataObj; }
            set { dataObj = value; }
        }        
        public byte[] WriteValue {
            get { return writeValue; }
            set { writeValue = value; }
        }
        public ushort PnAddr {
            get { return pnAddr; }
            set { pnAddr = value; }
        }
        public int ByteSize {
            get { return byteSize; }
            set { byteSize = value; }
        }
    }
}
