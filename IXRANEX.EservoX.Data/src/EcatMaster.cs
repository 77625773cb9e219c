/*
 * Extends Master with EtherCAT lookups over the shared slave list: by list position, by Name and
 * by Text. It also builds lists of the slaves allowed to read and to write. It keeps its own copy
 * of the network card to bind and a connected flag. Lookups return null when the index is out of
 * range, the key is blank, or the entry is not an EcatSlave.
 */
using System.Collections.Generic;
using IXRANEX.Language;

namespace IXRANEX.EservoX.Data
{
    /// <summary>
    ///  EtherCAT主站
    /// </summary>
    public class EcatMaster : Master
    {
        // 主站只需要存档的字段 
        bool isecmasterconnect;
        // 绑定网卡信息
        NicInfo theTargetNicInfo = new NicInfo();

        /// <summary>
        /// 构造
        /// </summary>
        public EcatMaster()
        {
            // Text comes from language resources for display, while Name is a fixed identifier.
            this.text = LanguageManager.GetUIText("EcatMaster_Text");
            this.Name = "EtherCAT主站";
        }

        /// <summary>
        /// 获取绑定网卡信息。
        /// </summary>
        /// <returns></returns>
        public NicInfo GetAttachedNic()
        {
            return theTargetNicInfo;
        }
        /// <summary>
        /// 绑定网卡。
        /// </summary>
        /// <param name="nicInfo"></param>
        public void AttachNic(NicInfo nicInfo)
        {
            // Copying field by field means later edits to the caller's NicInfo do not change the
            // bound card.
            theTargetNicInfo.Clone(nicInfo);
        }

        /// <summary>
        /// 获取EtherCAT从站。
        /// </summary>
        /// <param name="index">列表索引，从0开始。</param>
        /// <returns></returns>
        public EcatSlave GetEcatSlaveByListIndex(int index)
        {
            if (index >= 0 && index < theSlaveItems.Count)
            {
                // The cast gives null for entries that are plain Slave objects.
                return theSlaveItems[index] as EcatSlave;
            }
            return null;
        }
        /// <summary>
        /// 获取EtherCAT从站。
        /// </summary>
        /// <param name="slaveName">从站名称。</param>
        /// <returns></returns>
        public EcatSlave GetEcatSlaveByName(string slaveName)
        {
            if (string.IsNullOrWhiteSpace(slaveName))
            {
                return null;
            }
            EcatSlave obj = null;
            foreach (var slave in theSlaveItems)
            {
                // string.Equals is ordinal and case-sensitive; the loop stops at the first name
                // match, so if that entry is not an EcatSlave the result is null even when a later
                // entry matches.
                if (slaveName.Equals(slave.Name))
                {
                    obj = slave as EcatSlave;
                    break;
                }
            }
            return obj;
        }
        /// <summary>
        /// 获取EtherCAT从站。
        /// </summary>
        /// <param name="slaveText">从站文本。</param>
        /// <returns></returns>
        public EcatSlave GetEcatSlaveByText(string slaveText)
        {
            if (string.IsNullOrWhiteSpace(slaveText))
            {
                return null;
            }
            EcatSlave obj = null;
            foreach (var slave in theSlaveItems)
            {
                if (slaveText.Equals(slave.Text))
                {
                    obj = slave as EcatSlave;
                    break;
                }
            }
            return obj;
        }

        /// <summary>
        /// 获取能够读取的从站索引列表。
        /// </summary>
        /// <returns></returns>
        public List<int> GetReadSlaveIndexList()
        {
            List<int> slavelist = new List<int>();
            EcatSlave tempSlave = null;
            int count = theSlaveItems.Count;
            for (int i = 0; i < count; i++)
            {
                tempSlave = theSlaveItems[i] as EcatSlave;
                // A slave qualifies only when it is an EcatSlave and Enabled, EnableRead and
                // IsIdentified are all true.
                if (tempSlave != null && tempSlave.Enabled
                    && tempSlave.EnableRead && tempSlave.IsIdentified)
                {
                    // Adds the slave's stored Index, not its list position; the two agree (Index =
                    // position + 1) once EcatNetwork.SlaveItemsIndexUpdate has run.
                    slavelist.Add(theSlaveItems[i].Index);
                }
            }
            return slavelist;
        }
        /// <summary>
        /// 获取能够写入的从站索引列表。
        /// 索引值表示从从站列表。
        /// 索引值和INDEX正好差1，注意区分使用。
        /// </summary>
        /// <returns></returns>
        public List<int> GetWriteSlaveIndexList()
        {
            List<int> slavelist = new List<int>();
            EcatSlave tempSlave = null;
            int count = theSlaveItems.Count;
            for (int i = 0; i < count; i++)
            {
                tempSlave = theSlaveItems[i] as EcatSlave;
                if (tempSlave != null && tempSlave.Enabled && tempSlave.EnableWrite && tempSlave.IsIdentified)
                {
                    // Adds the list position plus one, computed here, so the result does not
                    // depend on Index being current: the third entry in the list gives 3.
                    slavelist.Add(i + 1);
                }
            }
            return slavelist;
        }
        /// <summary>
        /// 是否已经连接网络。
        /// </summary>
        public bool IsEcMasterConnect
        {
            get { return isecmasterconnect; }
            set { isecmasterconnect = value; }
        }
    }
}
