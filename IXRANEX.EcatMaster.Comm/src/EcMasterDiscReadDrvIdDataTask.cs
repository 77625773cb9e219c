/*
 * Holds the request and result state for one slave's identification read, as a subclass of
 * EcMasterCommTask with no logic of its own. Every member is a field-backed property that stores
 * and returns its value unchanged. The presence and state flags (IsHaveThis, IsHaveSlave, IsPREOP)
 * start true, while the identification switches (EcIdentify, IsModel, IsCurrent, IsVoltage,
 * IsAddr) and the outcome flags start false. An untouched task therefore reads as a present PREOP
 * slave with nothing selected. WriteValue, PnAddr and ByteSize carry a write payload, an address
 * and a length together, and DataObj is an untyped slot for returned data.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 读取EtherCAT驱动器，工作时状态下的返回id标识的信息
    /// </summary>
    public class EcMasterDiscReadDrvIdDataTask : EcMasterCommTask
    {
        /// <summary>
        /// A ushort, so the index can only range from 0 to 65535, and a negative value cannot be
        /// stored.
        /// </summary>
        private ushort slaveindex;
        private bool isHaveThis = true;
        private bool isHaveSlave = true;
        private bool isPREOP = true;
        private bool ecIdentify = false;
        private bool isAddr = false;
        private bool isModel = false;
        private bool isCurrent = false;
        private bool isVoltage = false;
        /// <summary>
        /// Starts as an empty string rather than null, so EtherCATModel can be compared or shown
        /// before any model name is assigned.
        /// </summary>
        private string etherCATModel = "";
        /// <summary>
        /// Kept separate from slaveindex. Nothing in the class derives one from the other, so each
        /// must be set on its own.
        /// </summary>
        private ushort slaveAddr;
        private object dataObj;
        /// <summary>
        /// Has the same empty-string default as etherCATModel, so NicId is non-null unless a caller
        /// assigns null.
        /// </summary>
        private string nicId = "";
        /// <summary>
        /// isOtherTask and isAllOk start false, so a fresh task counts as neither a sub-task nor
        /// successful until some code sets them.
        /// </summary>
        private bool isOtherTask = false;
        private bool isAllOk = false;
        /// <summary>
        /// The four zero bytes are only a default. The setter replaces the array reference, so the
        /// payload length is whatever array the caller assigns last.
        /// </summary>
        private byte[] writeValue = new byte[4];
        /// <summary>
        /// 读写所有20450.47参数时候，这是总的地址值
        /// </summary>
        private ushort pnAddr;
        /// <summary>
        /// 这次读写的参数背地址写满后的字节数
        /// </summary>
        private int byteSize;
        /// <summary>
        /// 从slaveindex开始计算的，而非0开始
        /// 反馈回的值
        /// </summary>
        public ushort SlaveIndex
        {
            get { return slaveindex; }
            set { slaveindex = value; }
        }

        /// <summary>
        /// 是否有这个网口
        /// </summary>
        public bool IsHaveThis
        {
            get { return isHaveThis; }
            set { isHaveThis = value; }
        }

        /// <summary>
        /// 是否有从站反馈回来
        /// </summary>
        public bool IsHaveSlave
        {
            get { return isHaveSlave; }
            set { isHaveSlave = value; }
        }

        /// <summary>
        /// 是否进入PREOP状态
        /// </summary>
        public bool IsPREOP
        {
            get { return isPREOP; }
            set { isPREOP = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器
        /// </summary>
        public bool EcIdentify
        {
            get { return ecIdentify; }
            set { ecIdentify = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器型号
        /// </summary>
        public bool IsModel
        {
            get { return isModel; }
            set { isModel = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器电流
        /// </summary>
        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value; }
        }

        /// <summary>
        ///强制识别EtherCAT驱动器电压
        /// </summary>
        public bool IsVoltage
        {
            get { return isVoltage; }
            set { isVoltage = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器站信息
        /// </summary>
        public bool IsAddr
        {
            get { return isAddr; }
            set { isAddr = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器型号名称
        /// </summary>
        public string EtherCATModel
        {
            get { return etherCATModel; }
            set { etherCATModel = value; }
        }

        /// <summary>
        /// 强制识别EtherCAT驱动器站信息 真正的
        /// </summary>
        public ushort SlaveAddr
        {
            get { return slaveAddr; }
            set { slaveAddr = value; }
        }

        /// <summary>
        /// 回传所有数据的对象
        /// </summary>
        public object DataObj
        {
            get { return dataObj; }
            set { dataObj = value; }
        }

        /// <summary>
        /// 网口标识符
        /// </summary>
        public string NicId
        {
            get { return nicId; }
            set { nicId = value; }
        }

        /// <summary>
        /// 当前任务是否家用于其它任务，属于直属子任务
        /// </summary>
        public bool IsOtherTask
        {
            get { return isOtherTask; }
            set { isOtherTask = value; }
        }

        /// <summary>
        /// 当前任务是否配置成功
        /// </summary>
        public bool IsAllOk
        {
            get { return isAllOk; }
            set { isAllOk = value; }
        }

        /// <summary>
        /// 写入地图速度
        /// </summary>
        public byte[] WriteValue
        {
            // Returns the stored array itself, not a copy, so writes made through the result
            // change the task's payload.
            get { return writeValue; }
            set { writeValue = value; }
        }

        /// <summary>
        /// 读写所有20450.47参数时候，这是总的地址值
        /// </summary>
        public ushort PnAddr
        {
            get { return pnAddr; }
            set { pnAddr = value; }
        }

        /// <summary>
        /// 这次读写的参数背地址写满后的字节数
        /// </summary>
        public int ByteSize
        {
            // The class does not tie this value to WriteValue's length or to PnAddr, so the caller
            // must keep the three consistent.
            get { return byteSize; }
            set { byteSize = value; }
        }
    }
}
