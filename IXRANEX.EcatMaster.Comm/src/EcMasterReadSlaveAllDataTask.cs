/*
 * Collects, for one read pass, raw parameter bytes from slaves on the network and the index and
 * sub-index layout that describes them. SetAllParamData stores one buffer per slave index, and
 * GetParamData later copies bytes out of it by offset and length, so a slave must be stored before
 * it is read. AddIndexAndSubIndex builds the layout map, merging new sub-indices into an index
 * already present. GetIndexDict hands that map out, or null while it is empty. SlaveIndex,
 * SlaveAddr, Size and IsStop are plain properties with no checks.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 读取EtherCAT网络中所有从站的20450.47参数的数据
    /// </summary>
    public class EcMasterReadSlaveAllDataTask : EcMasterCommTask
    {
        private int slaveindex;
        private ushort slaveaddr;
        private int size = 0;
        private Dictionary<ushort, Dictionary<byte, int>> indexAndSubIndex = new Dictionary<ushort, Dictionary<byte, int>>();
        private Dictionary<int, DriveParamData> ScanAllParamData = new Dictionary<int, DriveParamData>();
        private bool isStop = false;

        /// <summary>
        /// 驱动器EtherCAT网络上的index
        /// 1开始，非0
        /// </summary>
        public int SlaveIndex
        {
            get { return slaveindex; }
            set { slaveindex = value; }
        }

        /// <summary>
        /// 读取状态参数的数量，包括了index和subindex两个部分
        /// </summary>
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// 站地址
        /// </summary>
        public ushort SlaveAddr
        {
            get { return slaveaddr; }
            set { slaveaddr = value; }
        }

        /// <summary>
        /// 强制停止
        /// </summary>
        public bool IsStop
        {
            get { return isStop; }
            set { isStop = value; }
        }

        /// <summary>
        /// 添加一个从站的所有参数数据
        /// </summary>
        /// <param name="slaveindex"></param>
        /// <param name="buffer"></param>
        public void SetAllParamData(int slaveindex, byte[] buffer)
        {
            DriveParamData dpd = new DriveParamData();
            dpd.theAllParamData = buffer;
            // Stores the caller's array without copying it; a second call with the same slaveindex
            // throws ArgumentException from Dictionary.Add.
            ScanAllParamData.Add(slaveindex, dpd);
        }

        /// <summary>
        /// 根据驱动器站号，以及查询位置，读取参数数据
        /// </summary>
        /// <param name="slaveindex"></param>
        /// <param name="start"></param>
        /// <param name="buffersize"></param>
        /// <returns></returns>
        public byte[] GetParamData(int slaveindex, int start, int buffersize)
        {
            // Zero and negative indices return null, so an entry stored under 0 cannot be read
            // back here.
            if (slaveindex <= 0)
            {
                return null;
            }
            // A buffersize of 0 returns an empty array without any dictionary lookup.
            byte[] means = new byte[buffersize];
            for (int j = 0; j < buffersize; j++)
            {
                // For example, slaveindex 1, start 20 and buffersize 2 returns bytes 20 and 21. A
                // missing index throws KeyNotFoundException, and reading past the stored buffer
                // throws IndexOutOfRangeException.
                means[j] = ScanAllParamData[slaveindex].theAllParamData[start + j];
            }
            return means;
        }

        /// <summary>
        /// 更新参数Index和子Index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pnAndBufferSize"></param>
        public void AddIndexAndSubIndex(ushort index, Dictionary<byte, int> pnAndBufferSize)
        {
            //是一个新的Index值
            if (!indexAndSubIndex.ContainsKey(index))
            {
                // The caller's dictionary object itself becomes the stored sub-index map. Later
                // merges for this index add into that same object, so the caller sees them too.
                indexAndSubIndex.Add(index, pnAndBufferSize);
                return;
            }
            //index的容器中有子容器
            //那么要先便利子容器中是否有shuju
            //不为空的话，进行更新操作，即index在子容器中存在的话，替换pn的值
            else
            {
                // For an index already present, each incoming sub-index is added only when it is
                // absent, and existing entries keep their first value. For example, if {1: 4} is
                // stored for index 100, AddIndexAndSubIndex(100, {1: 2, 3: 4}) leaves {1: 4, 3:
                // 4}.
                for (int i = 0; i < pnAndBufferSize.Keys.Count; i++)
                {
                    // The key array is rebuilt on each pass but holds the same keys in the same
                    // order, so tests[i] walks every key of pnAndBufferSize once.
                    byte[] tests = pnAndBufferSize.Keys.ToArray();
                    if (!indexAndSubIndex[index].ContainsKey(tests[i]))
                    {
                        indexAndSubIndex[index].Add(tests[i], pnAndBufferSize[tests[i]]);
                    }
                }
            }
        }

        /// <summary>
        /// 返回参数Index和子Index
        /// </summary>
        /// <returns></returns>
        public Dictionary<ushort, Dictionary<byte, int>> GetIndexDict()
        {
            // Empty means null, not an empty dictionary. A non-empty result is the live internal
            // map rather than a copy.
            if (indexAndSubIndex.Count != 0)
            {
                return indexAndSubIndex;
            }
            return null;
        }

        #region ECAT连接扫描的一个类
        private class DriveParamData
        {
            /// <summary>
            /// Only a default, because SetAllParamData replaces it with the caller's buffer.
            /// </summary>
            public byte[] theAllParamData = new byte[8000];
        }
        #endregion
    }
}
