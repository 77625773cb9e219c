/*
 * Holds the per-port state of reading and verifying EtherCAT slave information, together with a
 * store of raw parameter bytes for each slave. The verify texts and pass/fail flags are plain
 * properties. The texts start from LanguageManager.GetUIText lookups or a dash, and the presence,
 * PREOP and verification flags start true, so an untouched task reads as passed. Raw data comes in
 * through SetAllParamData, one buffer per slave index, and goes out through GetParamData, which
 * copies bytes from that buffer by offset and length. AddIndexAndSubIndex and GetIndexDict keep a
 * separate map from parameter index to a map of sub-index to int, in which the first map given for
 * an index wins.
 */
using System.Collections.Generic;
using IXRANEX.Language;

namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterReadEtherCATInfoTask : EcMasterCommTask
    {
        private object ecReadSlaveObj;
        private object ecNowSlaveObj;
        private int slaveIndex;
        private ushort slaveAddr;
        /// <summary>
        /// The lookup runs with a fixed key each time an instance is constructed. The text is
        /// stored then, so a later change in what GetUIText returns does not alter an existing
        /// task.
        /// </summary>
        private string verifyModel = LanguageManager.GetUIText("EcMasterReadEtherCATTask_VerifyModel");
        /// <summary>
        /// Current and voltage start as a single dash rather than empty or null.
        /// </summary>
        private string verifyCurrent = "-";
        private string verifyVoltage = "-";
        private string verifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo");
        /// <summary>
        /// isHaveSlave and isPREOP start true, so a port counts as having a slave in PREOP until
        /// some code clears them.
        /// </summary>
        private bool isHaveSlave = true;
        /// <summary>
        /// isEndTask and isHaveMoreSlave start false, so a fresh task is neither finished nor
        /// expecting further slaves.
        /// </summary>
        private bool isEndTask = false;
        private bool isHaveMoreSlave = false;
        private bool isVerify = false;
        /// <summary>
        /// allVerify starts true and is only ever changed through its setter, so the overall result
        /// reads as passed unless a failing check sets it false.
        /// </summary>
        private bool allVerify = true;
        private bool isPREOP = true;

        /// <summary>
        /// Both per-item verification flags also start true, matching allVerify's passing default.
        /// </summary>
        private bool isVerifiedModel = true;
        private bool isVerifiedAddr = true;

        private Dictionary<int, List<string>> slaveIndexAndAllReadData = new Dictionary<int,List<string>>();

        /// <summary>
        /// 记录所有Slave的参数数据
        /// </summary>
        private Dictionary<int, DriveParamData> ScanAllParamData = new Dictionary<int, DriveParamData>();
        /// <summary>
        /// Outer key is the parameter index; the inner map goes from sub-index to an int supplied
        /// by the caller. Only AddIndexAndSubIndex fills it.
        /// </summary>
        private Dictionary<ushort, Dictionary<byte, int>> indexAndSubIndex = new Dictionary<ushort, Dictionary<byte, int>>();

        /// <summary>
        /// 暂时使用主站的comport读取数据后验证
        /// 后期驱动器带上从站光口后，修改逻辑为，需要新类继承该类
        /// 然后重写，来读取不同的从站的信息
        /// ecat主站需要扫描到所有的从站数量，并且解析这些驱动器参数后，得到一个虚拟的目录树
        /// </summary>
        public object EcReadSlaveObj
        {
            get { return ecReadSlaveObj; }
            set { ecReadSlaveObj = value; }
        }

        /// <summary>
        /// 当前需要读取的驱动器
        /// </summary>
        public object EcNowSlaveObj
        {
            get { return ecNowSlaveObj; }
            set { ecNowSlaveObj = value; }
        }

        /// <summary>
        /// 从comm任务中返回的slaveindex：与0开始计算
        /// 在UI上显示的站号，是从1开始的，即UI的记数比comm多1
        /// </summary>
        public int SlaveIndex
        {
            get { return slaveIndex; }
            set { slaveIndex = value; }
        }

        /// <summary>
        /// ETherCAT网络驱动器的站地址
        /// </summary>
        public ushort SlaveAddr
        {
            get { return slaveAddr; }
            set { slaveAddr = value; }
        }

        /// <summary>
        /// 验证状态下，型号信息反馈
        /// </summary>
        public string VerifyModel
        {
            get { return verifyModel; }
            set { verifyModel = value; }
        }

        /// <summary>
        /// 验证状态下，电流信息反馈
        /// </summary>
        public string VerifyCurrent
        {
            get { return verifyCurrent; }
            set { verifyCurrent = value; }
        }

        /// <summary>
        /// 验证状态下，电压信息反馈
        /// </summary>
        public string VerifyVoltage
        {
            get { return verifyVoltage; }
            set { verifyVoltage = value; }
        }

        /// <summary>
        /// 验证状态下，站信息反馈
        /// </summary>
        public string VerifyInfo
        {
            get { return verifyInfo; }
            set { verifyInfo = value; }
        }

        /// <summary>
        /// 当前任务完成了，全部的网口都是这样，就可以做下一步，后台自动还原EtherCAT-OP状态
        /// </summary>
        public bool IsEndTask
        {
            get { return isEndTask; }
            set { isEndTask = value; }
        }

        /// <summary>
        /// 该网口是否有EtherCAT驱动器
        /// </summary>
        public bool IsHaveSlave
        {
            get { return isHaveSlave; }
            set { isHaveSlave = value; }
        }

        /// <summary>
        /// 如果已经归0了
        /// 除了返回的slaveindex外，剩余的都为0
        /// 则说明当前的这个网口上没有驱动了
        ///或者 如果返回了3个站信息，但是你只读了两个，则也代表是没有更多驱动器
        ///或者 如果拓扑发生了改变，比如驱动器少了，255所在的位置应该改变
        /// </summary> 
        public bool IsHaveMoreSlave
        {
            get { return isHaveMoreSlave; }
            set { isHaveMoreSlave = value; }
        }

        /// <summary>
        /// 是否知识验证过程中的数据
        /// 用于在验证状态的时候，区分自动获取的和手动获取的
        /// 手动获取的是不需要执行验证的，只要获取就行
        /// </summary>
        public bool IsVerify
        {
            get { return isVerify; }
            set { isVerify = value; }
        }

        /// <summary>
        /// 整体验证，是否都通过了
        /// </summary>
        public bool AllVerify
        {
            get { return allVerify; }
            set { allVerify = value; }
        }

        /// <summary>
        /// 是否进入的预操作状态
        /// </summary>
        public bool IsPREOP
        {
            get { return isPREOP; }
            set { isPREOP = value; }
        }

        /// <summary>
        /// 型号验证是否不通过
        /// </summary>
        public bool IsVerifiedModel
        {
            get { return isVerifiedModel; }
            set { isVerifiedModel = value; }
        }

        /// <summary>
        /// 站验证是否不通过
        /// </summary>
        public bool IsVerifiedAddr
        {
            get { return isVerifiedAddr; }
            set { isVerifiedAddr = value; }
        }
        /// <summary>
        /// Defaults to 0 and is changed only through the Size setter; no method here reads it.
        /// </summary>
        private int size = 0;
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// 添加一个从站的所有参数数据
        /// </summary>
        /// <param name="slaveindex"></param>
        /// <param name="buffer"></param>
        public void SetAllParamData(int slaveindex,byte[] buffer)
        {
            DriveParamData dpd = new DriveParamData();
            // Stores the caller's array reference, not a copy, and replaces the 8000-byte default,
            // so later changes to buffer show up through GetParamData.
            dpd.theAllParamData = buffer;
            // Dictionary.Add throws ArgumentException if this slaveindex is already stored, so
            // each slave can be set only once per task.
            ScanAllParamData.Add(slaveindex,dpd);
        }
        /// <summary>
        /// 根据驱动器站号，以及查询位置，读取参数数据
        /// </summary>
        /// <param name="slaveindex"></param>
        /// <param name="start"></param>
        /// <param name="buffersize"></param>
        /// <returns></returns>
        public byte[] GetParamData(int slaveindex,int start,int buffersize)
        {
            // Indices of 0 or below return null before any lookup, so data stored by
            // SetAllParamData under 0 cannot be read back through this method.
            if(slaveindex<=0)
            {
                return null;
            }
            // When buffersize is 0 the loop never runs, and an empty array comes back without
            // touching ScanAllParamData, even for an index that was never stored.
            byte[] means = new byte[buffersize];
            for (int j = 0; j < buffersize; j++)
            {
                // Copies byte by byte from offset start. For example, slaveindex 2, start 10 and
                // buffersize 4 yields bytes 10 to 13 of slave 2's buffer. An index never passed to
                // SetAllParamData throws KeyNotFoundException, and start + buffersize beyond the
                // stored length throws IndexOutOfRangeException.
                means[j] = ScanAllParamData[slaveindex].theAllParamData[start + j];
            }
            return means;
        }
        /// <summary>
        /// 更新参数Index和子Index
        /// 两个必须都是unique
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pnAndBufferSize"></param>
        public void AddIndexAndSubIndex(ushort index, Dictionary<byte, int> pnAndBufferSize)
        {
            //是一个新的Index值
            if (!indexAndSubIndex.ContainsKey(index))
            {
                // Only a new index is stored, and what is stored is the caller's dictionary object
                // itself. A repeated index is ignored, so its sub-index map stays the first one
                // given; EcMasterReadSlaveAllDataTask merges instead.
                indexAndSubIndex.Add(index, pnAndBufferSize);
            }
        }
        /// <summary>
        /// 返回参数Index和子Index
        /// </summary>
        /// <returns></returns>
        public Dictionary<ushort, Dictionary<byte, int>> GetIndexDict()
        {
            // Returns null rather than an empty dictionary while nothing has been added, so
            // callers must check for null. Otherwise it returns the internal dictionary, which
            // callers can then modify.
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
            /// This 8000-byte array is only a default. SetAllParamData overwrites the field with
            /// the caller's buffer, so a stored entry's length is whatever the caller passed.
            /// </summary>
            public byte[] theAllParamData = new byte[8000];
        }
        #endregion
    }
}
