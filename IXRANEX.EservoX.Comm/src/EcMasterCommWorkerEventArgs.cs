/*
 * Holds the event data for the EtherCAT worker events and the parameter that hands a comm server
 * to those workers. Each raiser fills only the fields for its own event. The other fields keep
 * their defaults: null for references and zero for counts.
 */
using IXRANEX.EcatMaster.Comm;

namespace IXRANEX.EservoX.Comm {
    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class EcMasterCommWorkerEventArgs : CommWorkerEventArgs {
        EcMasterCommTask ecmastercommtask = null;
        CommIns ins = null;
        CommTask task = null;
        /// <summary>
        /// Set only by CommErrorRetry, as the attempt number; MaxCounter holds the attempt limit.
        /// </summary>
        int counter = 0;
        int maxCounter = 0;

        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public CommIns Ins {
            get { return ins; }
            set { ins = value; }
        }
        public CommTask Task {
            get { return task; }
            set { task = value; }
        }
        public EcMasterCommTask ecMasterCommTask {
            get { return ecmastercommtask; }
            set { ecmastercommtask = value; }
        }        
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public int Counter {
            get { return counter; }
            set { counter = value; }
        }
        //---------------------------------------------------------------------
        //--------------------------------------------------------------------- 
        public int MaxCounter {
            get { return maxCounter; }
            set { maxCounter = value; }
        }
    }	

    //---------------------------------------------------------------------
    //---------------------------------------------------------------------
    public class EcMasterCommWorkerParameter : CommWorkerParameter {
        /// <summary>
        /// The DoWork of each EtherCAT worker copies this into theCommServer; when it is null, the
        /// job ends before WorkStart.
        /// </summary>
        EcMasterCommServer theCommServer = null;

        public EcMasterCommServer CommServer {
            get { return theCommServer; }
            set { theCommServer = value; }
        }
    }	
}
