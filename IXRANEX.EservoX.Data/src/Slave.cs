/*
 * Base record for a bus slave. Enable, read/write permission, identification and result fields
 * live only in memory. Index, id, name, text and note are the values meant for saving. EcatMaster
 * reads Enabled, EnableRead or EnableWrite, and IsIdentified to pick slaves, and Index is the
 * 1-based bus position that Master's move methods depend on.
 */
using System;

namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 总线从站
    /// </summary>
    public class Slave
    {
        #region 从内存中移除

        /// <summary>
        /// Reading and writing are allowed and identification is true by default, but enabled
        /// starts false, so a new slave stays out of EcatMaster's read and write lists until
        /// Enabled is set.
        /// </summary>
        private bool enableRead = true;
        private bool enableWrite = true;
        private bool enabled = false;
        private bool active = false;
        private bool isIdentified = true;
        /// <summary>
        /// Both result codes start at 0.
        /// </summary>
        private int readResult = 0;
        private int writeResult = 0;

        #endregion

        #region 存档保存属性

        /// <summary>
        /// -1 marks a slave not yet numbered; EcatNetwork.SlaveItemsIndexUpdate sets it to list
        /// position plus one.
        /// </summary>
        private int index = -1;
        private int id = -1;
        /// <summary>
        /// EcatMaster.GetEcatSlaveByName compares this exactly, case-sensitive, and returns the
        /// first match.
        /// </summary>
        private string name = "";
        /// <summary>
        /// EcatMaster.GetEcatSlaveByText compares this exactly, and the EcatMaster constructor
        /// leaves it unrelated to Name.
        /// </summary>
        private string text = "";
        private string note = "";

        #endregion

        #region 是否可用

        /// <summary>
        /// 使能，用于选择该从站是否启用。
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        /// <summary>
        /// 激活。它只说明是否列在EtherCAT最后位置。
        /// </summary>
        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        #endregion

        #region 读写标志属性

        /// <summary>
        /// 是否允许读取，也就是是否将读取的PN数据写入到本站点。
        /// </summary>
        public bool EnableRead
        {
            get { return enableRead; }
            set { enableRead = value; }
        }
        /// <summary>
        /// 是否允许下载（写入），也就是是否将本站点中的PN数据写入到总线上去。
        /// </summary>
        public bool EnableWrite
        {
            get { return enableWrite; }
            set { enableWrite = value; }
        }

        #endregion

        #region 识别

        /// <summary>
        /// 是否成功识别，它取决于从站映射读取是否成功。
        /// </summary>
        public bool IsIdentified
        {
            get { return isIdentified; }
            set { isIdentified = value; }
        }
        #endregion

        #region 读写结果属性

        /// <summary>
        /// 获取或设置读结果，见SlaveReadStatus。
        /// </summary>
        public int ReadResult
        {
            get { return readResult; }
            set { readResult = value; }
        }
        /// <summary>
        /// 获取或设置写结果，见SlaveWriteStatus。
        /// </summary>
        public int WriteResult
        {
            get { return writeResult; }
            set { writeResult = value; }
        }

        #endregion

        #region 存档保存属性

        /// <summary>
        /// 站点编号——总线上的位置:1、2、3...。
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// 站点ID，向后兼容。
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 站点名称（固定）。
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 站点显示文本。
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        /// <summary>
        /// 备注信息。
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        #endregion
    }
}
