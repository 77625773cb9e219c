/*
 * Carries an exception object and the task it concerns as an event payload; both stay null until a
 * caller sets them.
 */
using System;

namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterCommServerEventArgs : EventArgs
    {
        private object exceptionObj = null;
        private EcMasterCommTask task = null;

        public object ExceptionObj
        {
            get { return exceptionObj; }
            set { exceptionObj = value; }
        }
        public EcMasterCommTask Task
        {
            get { return task; }
            set { task = value; }
        }
    }
}
