/*
 * Holds the state of checking whether slaves are attached to the EtherCAT bus and whether their
 * model and station data pass verification. It has no methods; every member is a field-backed
 * property. The verify texts start as LanguageManager.GetUIText lookups or a dash, and the
 * presence, PREOP and verification flags start true, so a task nobody updates reports a present
 * slave that passed. It mirrors EcMasterReadEtherCATInfoTask's properties without that class's
 * parameter storage.
 */
using IXRANEX.Language;

namespace IXRANEX.EcatMaster.Comm
{
    //检测EtherCAT总线是否连接了驱动器
    public class EcMasterVerifyTask : EcMasterCommTask
    {
        private object ecReadSlaveObj;
        private object ecNowSlaveObj;
        private int slaveIndex;
        private ushort slaveAddr;
        /// <summary>
        /// The GetUIText lookup runs with a fixed key when each instance is constructed. The text
        /// is stored then, so a later change in what that call returns does not alter an existing
        /// task.
        /// </summary>
        private string verifyModel = LanguageManager.GetUIText("EcMasterReadEtherCATTask_VerifyModel");
        /// <summary>
        /// Starts as a single dash, not empty or null.
        /// </summary>
        private string verifyCurrent = "-";
        private string verifyVoltage = "-";
        private string verifyInfo = LanguageManager.GetUIText("EcMasterReadEtherCATInfo_VerifyInfo");
        /// <summary>
        /// isHaveSlave and isPREOP start true, so the bus counts as having a slave in PREOP until
        /// some code clears them.
        /// </summary>
        private bool isHaveSlave = true;
        /// <summary>
        /// isEndTask and isHaveMoreSlave start false, so a fresh task is neither finished nor
        /// expecting more slaves.
        /// </summary>
        private bool isEndTask = false;
        private bool isHaveMoreSlave = false;
        /// <summary>
        /// isVerify starts false and allVerify true, so overall verification reads as passed until
        /// a failing check clears allVerify.
        /// </summary>
        private bool isVerify = false;
        private bool allVerify = true;
        private bool isPREOP = true;
        /// <summary>
        /// The per-item results also start true, consistent with allVerify's passing default.
        /// </summary>
        private bool isVerifiedModel = true;
        private bool isVerifiedAddr = true;
        /// <summary>
        /// Starts at 0 and changes only through the Size setter.
        /// </summary>
        private int size = 0;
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
        /// 驱动器EtherCAT网络上的index
        /// 0开始
        /// </summary>
        public int SlaveIndex
        {
            // An int, so a negative index is stored without complaint; nothing here checks the
            // range.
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
        /// 型号验证是否通过
        /// </summary>
        public bool IsVerifiedModel
        {
            get { return isVerifiedModel; }
            set { isVerifiedModel = value; }
        }

        /// <summary>
        /// 站验证是否通过
        /// </summary>
        public bool IsVerifiedAddr
        {
            get { return isVerifiedAddr; }
            set { isVerifiedAddr = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }
    }
}
