namespace IXRANEX.EservoX.Comm {
    /// <summary>
    /// Holds instruction type names as plain strings; they are public static fields, not const, so
    /// any code can reassign them.
    /// </summary>
    public static class CommInsType {
		//尋找從站。
		public static string ScanSlave = "ScanSlave";
        //連結EtherCAT 主站。
        public static string Connect = "Connect";
        //斷開EtherCAT 主站。
        public static string DisConnect = "DisConnect";
        //訪問EtherCAT 主站功能碼。主站使用功能碼內容構造指令給驅動器。
        public static string ReadPn = "ReadPn";
        //訪問EtherCAT 主站功能碼。主站使用功能碼內容構造指令給驅動器。
        public static string WritePn = "WritePn";        
    }
}
