namespace IXRANEX.EcatMaster.Comm
{
    /// <summary>
    /// 主站通信指令
    /// </summary>
    public static class EcMasterCommInsType
    {
        /// <summary>
        /// 扫描从站
        /// </summary>
        public static string ScanSlave = "ScanSlave";

        /// <summary>
        /// 连接
        /// </summary>
        public static string Connect = "Connect";

        /// <summary>
        /// 断开连接
        /// </summary>
        public static string DisConnect = "DisConnect";

        /// <summary>
        /// 验证驱动器
        /// </summary>
        public static string Verify = "Verify";
     

        /// <summary>
        /// 读取从站数据
        /// </summary>
        public static string ReadSlaveAllData = "ReadSlaveAllData";

        /// <summary>
        /// 读取从站单个参数
        /// </summary>
        public static string ReadSlaveData = "ReadSlaveData";

        /// <summary>
        /// Pairs with ReadSlaveData. Like every entry here, the string value spells its field name
        /// exactly.
        /// </summary>
        public static string DiscReadSlaveData = "DiscReadSlaveData";


        /// <summary>
        /// 写从站数据
        /// </summary>
        public static string WriteSlaveAllData = "WriteSlaveAllData";


        /// <summary>
        /// 写从站单个参数索引
        /// </summary>
        public static string WriteSlaveData = "WriteSlaveData";

        /// <summary>
        /// 断开参数写驱动器
        /// </summary>
        public static string DiscWriteSlaveData = "DiscWriteSlaveData";

        /// <summary>
        /// 重设从站所有参数
        /// </summary>
        public static string ResetAllSlaveParam = "ResetAllSlaveParam";

        /// <summary>
        ///  读取电机的识别数据
        /// </summary>
        public static string ReadDriveIdData = "ReadDriveIdData";

        /// <summary>
        /// The Disc counterpart of ReadDriveIdData, named the same way as DiscReadSlaveData.
        /// </summary>
        public static string DiscReadDriveIdData = "DiscReadDriveIdData";

        /// <summary>
        /// 比较电机参数
        /// </summary>
        public static string CompareParameters = "CompareParameters";
        /// <summary>
        /// The Disc counterpart of CompareParameters; unlike its pair, it has no summary.
        /// </summary>
        public static string DiscCompareParameters = "DiscCompareParameters";


        /// <summary>
        /// 读取EtherCat信息
        /// </summary>
        public static string ReadEtherCATInfo = "ReadEtherCATInfo";

        /// <summary>
        /// 写Alias地址
        /// </summary>
        public static string WriteAlias = "WriteAlias";

        /// <summary>
        /// The Disc counterpart of WriteAlias. OneParamToMulSlave below has no Disc pair.
        /// </summary>
        public static string DiscWriteAlias = "DiscWriteAlias";

        /// <summary>
        /// 一个参数同时设置到多个从站
        /// </summary>
        public static string OneParamToMulSlave = "OneParamToMulSlave";
    }
}
