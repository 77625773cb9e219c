/*
 * Declares a serializable per-slave record nested in the form, plus a private delegate type for
 * methods that take one CommWorkerEventArgs.
 */
using System;
using System.Windows.Forms;
using IXRANEX.EservoX.Comm;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{


    public partial class EcatMasterForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serializable lets instances go through runtime serialization; values stored in the
        /// object-typed fields must also be serializable, or serializing the record fails.
        /// </summary>
        [Serializable]
        public class EcatSlaveDataClass
        {
            private object drvIdData;
            private object drvData;
            private bool enable;
            private string copyName;

            public object DrvIdData { get => drvIdData; set => drvIdData = value; }
            public object DrvData { get => drvData; set => drvData = value; }
            public bool Enable { get => enable; set => enable = value; }
            /// <summary>
            /// This property reads and writes the copyName field.
            /// </summary>
            public string CopySlaveText { get => copyName; set => copyName = value; }
            public string Note { get => note; set => note = value; }

            private string note;
            public EcatSlaveDataClass()
            {
            }
        }



        /// <summary>
        /// Takes one CommWorkerEventArgs and returns nothing; being private, it is usable only
        /// inside the form.
        /// </summary>
        private delegate void AsyncMethod(CommWorkerEventArgs e);


    }
}
