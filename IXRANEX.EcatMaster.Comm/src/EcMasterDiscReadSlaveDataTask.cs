/*
 * Holds the state of one slave read as a subclass of EcMasterCommTask. It stores a slave index,
 * flags for port presence, slave presence and PREOP state, and switches choosing which
 * identification items (model, current, voltage, address) apply. It also keeps a model name, an
 * OnReading string and an untyped DataObj for returned data. No member computes anything; each
 * getter returns what its setter stored.
 */
namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 读取EtherCAT驱动器，工作时状态下的返回id标识的信息
    /// </summary>
    public class EcMasterDiscReadSlaveDataTask : EcMasterCommTask
    {
        private ushort slaveindex;
        /// <summary>
        /// These three status flags start true, so a task that is never updated reports the port
        /// and slave as present and in PREOP.
        /// </summary>
        private bool isHaveThis = true;
        private bool isHaveSlave = true;
        private bool isPREOP = true;
        /// <summary>
        /// The identification switches all start false, so no item is selected until a caller sets
        /// one.
        /// </summary>
        private bool ecIdentify = false;
        private bool isAddr = false;
        private bool isModel = false;
        private bool isCurrent = false;
        private bool isVoltage = false;
        /// <summary>
        /// Starts as an empty string, not null, so it can be read or compared before a model name
        /// arrives.
        /// </summary>
        private string etherCATModel = "";
        private object dataObj;
        /// <summary>
        /// Also starts empty rather than null, so OnReading never returns null unless null is
        /// assigned.
        /// </summary>
        private string onreading = "";

        /// <summary>
        /// 暂不使用
        /// </summary>
        public string OnReading
        {
            get { return onreading; }
            set { onreading = value; }
        }

        /// <summary>
        /// 回传所有数据的对象
        /// </summary>
        public object DataObj
        {
            // Untyped, so a reader must cast it to whatever type the producing code stored.
            get { return dataObj; }
            set { dataObj = value; }
        }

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
    }
}
