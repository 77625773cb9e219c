/*
 * Assembles the parameter payload to write to one slave, along with the index and sub-index layout
 * it follows. AddWriteValue copies caller bytes into a fixed 8000-byte buffer at given offsets,
 * and GetWriteValue returns that same buffer, so values from several calls build up in one array
 * whose untouched bytes stay zero. SlaveIndex must be above zero before AddWriteValue is called;
 * otherwise the data is dropped without error. AddIndexAndSubIndex keeps only the first map given
 * for each index, and GetIndexDict returns null while that map is empty.
 */
using System.Collections.Generic;

namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 写入EtherCAT网络中所有从站的20450.47参数的数据
    /// </summary>
    public class EcMasterWriteSlaveAllDataTask : EcMasterCommTask
    {
        private int slaveindex;
        private ushort slaveaddr;
        private Dictionary<string, byte[]> allParametersData = new Dictionary<string, byte[]>();
        private Dictionary<ushort, Dictionary<byte, int>> indexAndSubIndex = new Dictionary<ushort, Dictionary<byte, int>>();
        /// <summary>
        /// Fixed at 8000 bytes and never reallocated, so start + size passed to AddWriteValue must
        /// stay within that length.
        /// </summary>
        private byte[] paramData = new byte[8000];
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
        /// 更新参数Index和子Index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pnAndBufferSize"></param>
        public void AddIndexAndSubIndex(ushort index, Dictionary<byte, int> pnAndBufferSize)
        {
            //是一个新的Index值
            if (!indexAndSubIndex.ContainsKey(index))
            {
                // A repeated index is ignored, and the first map given, kept by reference, stays;
                // unlike EcMasterReadSlaveAllDataTask, nothing is merged.
                indexAndSubIndex.Add(index, pnAndBufferSize);
            }
        }

        /// <summary>
        /// 返回参数Index和子Index
        /// </summary>
        /// <returns></returns>
        public Dictionary<ushort, Dictionary<byte, int>> GetIndexDict()
        {
            // Null while empty, otherwise the live internal dictionary.
            if (indexAndSubIndex.Count != 0)
            {
                return indexAndSubIndex;
            }
            return null;
        }

        /// <summary>
        /// 添加要写入的参数值，准备下放写入
        /// </summary>
        /// <param name="size"></param>
        /// <param name="start"></param>
        /// <param name="buffer"></param>
        public void AddWriteValue(int size,int start,byte[] buffer)
        {
            // Checks the task's own slaveindex field, not a parameter, so SlaveIndex must be set
            // to 1 or more first; otherwise nothing is written and no error is raised.
            if (slaveindex <= 0)
            {
                return;
            }
            for (int i = 0; i < size; i++)
            {
                // For example, size 4 and start 100 copy buffer[0..3] into paramData[100..103]. If
                // start + size exceeds 8000 or buffer is shorter than size,
                // IndexOutOfRangeException is thrown after the earlier bytes have already been
                // written.
                paramData[i + start] = buffer[i];
            }
        }

        /// <summary>
        /// 返回写入值
        /// </summary>
        /// <returns></returns>
        public byte[] GetWriteValue()
        {
            // Returns the live buffer, not a copy, so later AddWriteValue calls change what a
            // caller already holds.
            return paramData;
        }
    }
}
