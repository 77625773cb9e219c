/*
 * Describes one unit of master communication work: an ordered list of EcMasterCommIns instructions
 * plus scan results and counters. Instructions are added, inserted or cleared and read back by
 * position, and GetInstruction returns null outside the list. Per-slave identification data is
 * stored by slave index through SetIdentifyData, which copies into fixed-size buffers, and is read
 * back through GetIdentifyData. EcMasterCompareParametersTask keeps the same shape and adds a free
 * data object.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterCommTask
    {
        public class DriveSystemData
        {
            private UInt16 slaveaddr;
            public UInt16 SlaveAddr
            {
                get { return slaveaddr; }
                set { slaveaddr = value; }
            }
            /// <summary>
            /// Sizes match SetIdentifyData, which copies exactly 100 and 16 bytes; shorter source
            /// arrays make Array.Copy throw.
            /// </summary>
            public byte[] theSystemData = new byte[100];
            public byte[] theSiiData = new byte[16];            
        }

        private int scanslavecount = 0;
        private int initerrorindex = 0;
        private int projectslavecount = 0;
        private string slaveText = "";
        /// <summary>
        /// Starts true, so a task that never clears it reports every slave as identified.
        /// </summary>
        private bool allIdentified = true;
        private Boolean isfinish = false;
        private string tasktype = "";
        private List<EcMasterCommIns> theEcMasterCommIns = new List<EcMasterCommIns>();
        /// <summary>
        /// Keyed by slave index; SetIdentifyData uses Add, so storing the same index twice throws.
        /// </summary>
        private Dictionary<int, DriveSystemData> ScanSlaveSystemData = new Dictionary<int, DriveSystemData>();

        public bool IsFinish
        {
            get { return isfinish; }
            set { isfinish = value; }
        }
        public string TaskType
        {
            get { return tasktype; }
            set { tasktype = value; }
        }
        public int ScanSlaveCount
        {
            get { return scanslavecount; }
            set { scanslavecount = value; }
        }
        public int InitErrorIndex
        {
            get { return initerrorindex; }
            set { initerrorindex = value; }
        }
        public int ProjectSlaveCount
        {
            get { return projectslavecount; }
            set { projectslavecount = value; }
        }
        public string SlaveText
        {
            get { return slaveText; }
            set { slaveText = value; }
        }
        public bool AllIdentified
        {
            get { return allIdentified; }
            set { allIdentified = value; }
        }

        public string GetTaskType()
        {
            return this.tasktype;
        }
        public void AddInstruction(EcMasterCommIns ins)
        {
            // Null instructions are ignored here, unlike InsertInstruction, which passes any value
            // and index straight to List.Insert.
            if (ins != null)
                theEcMasterCommIns.Add(ins);
        }

        public void InsertInstruction(int index, EcMasterCommIns ins)
        {
            theEcMasterCommIns.Insert(index, ins);
        }

        public EcMasterCommIns GetInstruction(int index)
        {
            if (index >= 0 && index < theEcMasterCommIns.Count)
            {
                return theEcMasterCommIns[index];
            }
            return null;
        }

        public void ClearInstruction()
        {
            this.theEcMasterCommIns.Clear();
        }

        public int InstructionCount()
        {
            return theEcMasterCommIns.Count;
        }


        /// <summary>
        /// A stored entry is returned whenever one exists. Otherwise an index below 1 or above
        /// ScanSlaveCount yields a fresh, zero-filled DriveSystemData, while an in-range index with
        /// nothing stored yields null. Example: with ScanSlaveCount 3, index 5 gives a blank
        /// object, and an unset index 2 gives null.
        /// </summary>
        public DriveSystemData GetIdentifyData(int slaveindex)
        {
            DriveSystemData sysdata = null;
            if (slaveindex <= 0 || slaveindex > ScanSlaveCount)
            {
                sysdata = new DriveSystemData(); 
            }
            if (ScanSlaveSystemData.ContainsKey(slaveindex))
            {
                sysdata = ScanSlaveSystemData[slaveindex];
            }
            return sysdata;
        }

        public void SetIdentifyData(int slaveindex, UInt16 addr, byte[] systemData, byte[] siiData)
        {
            DriveSystemData sysdata = new DriveSystemData();
            Array.Copy(systemData, sysdata.theSystemData, 100);
            Array.Copy(siiData, sysdata.theSiiData, 16);
            sysdata.SlaveAddr = addr;
            ScanSlaveSystemData.Add(slaveindex, sysdata);
        }
    }
    public class EcMasterCompareParametersTask : EcMasterCommTask
    {
        private object dataObj = null;

        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }
    }
}
