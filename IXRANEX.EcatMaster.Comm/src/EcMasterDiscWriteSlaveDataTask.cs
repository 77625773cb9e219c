/*
 * A subclass of EcMasterCommTask with the same member set as EcMasterDiscReadSlaveDataTask, but as
 * a distinct type. It holds a slave index, port and slave presence flags, a PREOP flag,
 * identification switches for model, current, voltage and address, a model name, OnReading and an
 * untyped DataObj. Nothing is computed; each property stores and returns its field unchanged.
 */
namespace IXRANEX.EcatMaster.Comm
{
    public class EcMasterDiscWriteSlaveDataTask : EcMasterCommTask
    {
        private ushort slaveindex;
        /// <summary>
        /// The presence and PREOP flags start true, so an untouched task reports a reachable slave
        /// in PREOP.
        /// </summary>
        private bool isHaveThis = true;
        private bool isHaveSlave = true;
        private bool isPREOP = true;
        /// <summary>
        /// EcIdentify and the four item switches start false, so no identification item is chosen
        /// by default.
        /// </summary>
        private bool ecIdentify = false;
        private bool isAddr = false;
        private bool isModel = false;
        private bool isCurrent = false;
        private bool isVoltage = false;
        /// <summary>
        /// Empty by default instead of null, so callers can compare or display it before any model
        /// name is set.
        /// </summary>
        private string etherCATModel = "";
        private object dataObj;
        /// <summary>
        /// Also empty rather than null, so reading OnReading before any assignment returns an empty
        /// string.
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
            // Returned as the same object reference that was stored; readers must cast it to the
            // type the producer put there.
            get { return dataObj; }
            set { dataObj = value; }
        }

        /// <summary>
        /// 从slaveindex开始计算的，而非0开始
        /// 反馈回的值
        /// </summary>
        public ushort SlaveIndex
        {
            // A ushort, so SlaveIndex cannot hold a negative value; anything above 65535 has to be
            // narrowed before it is assigned.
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
