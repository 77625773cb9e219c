/*
 * Plain record of one network card: id, name, description, speed and MAC text. Clone copies all
 * five fields from another instance into this one; EcatMaster.AttachNic uses it to keep its own
 * copy of the chosen card.
 */
namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 网卡信息。
    /// </summary>
    public class NicInfo
    {
        private string id = "";
        private string name = "";
        private string description = "";
        /// <summary>
        /// NicManager fills this from NetworkInterface.Speed, which is in bits per second.
        /// </summary>
        private long speedBps = 0;
        /// <summary>
        /// NicManager fills this from PhysicalAddress.ToString, which gives hex digits with no
        /// separators.
        /// </summary>
        private string macString = "";

        /// <summary>
        /// 网卡Id，每张网卡Id都不一样，通过它定位网卡。
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 网卡名称。
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 网卡描述。
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// 网卡速度（Bps）。
        /// </summary>
        public long SpeedBps
        {
            get { return speedBps; }
            set { speedBps = value; }
        }
        /// <summary>
        /// 网卡物理地址（MAC）。
        /// </summary>
        public string MacString
        {
            get { return macString; }
            set { macString = value; }
        }
               
        /// <summary>
        /// 克隆
        /// </summary>
        /// <param name="other"></param>
        public void Clone(NicInfo other)
        {
            // other must not be null; the strings are shared, which is harmless because strings
            // are immutable.
            this.id = other.Id;
            this.name = other.Name;
            this.description = other.Description;
            this.speedBps = other.SpeedBps;
            this.macString = other.MacString;
        }
    }
}
