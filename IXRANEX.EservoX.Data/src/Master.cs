/*
 * Keeps an ordered list of bus slaves with a name and display text, and offers add, insert,
 * delete, replace, move and clear on it. List position sets the order. Each Slave.Index is
 * expected to equal its position plus one, because the move methods turn Index back into
 * positions, and they do not renumber. EcatNetwork.SlaveItemsIndexUpdate restores this after any
 * change.
 */
using System.Collections.Generic;

namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 总线主站，并非EtherCAT主站。
    /// </summary>
    public class Master
    {
        /// <summary>
        /// 唯一标识。
        /// </summary>
        protected string name = "";
        /// <summary>
        /// 显示文本，展现在界面中。
        /// </summary>
        protected string text = "";
        /// <summary>
        /// 从站队列。
        /// </summary>
        protected List<Slave> theSlaveItems = new List<Slave>();

        /// <summary>
        /// 获取或设置目标主站唯一标识。
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 获取或设置总线主站文本——用于在界面树中展现总线主站。
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        
        /// <summary>
        /// 获取从站个数。
        /// </summary>
        /// <returns></returns>
        public int GetSlaveCount()
        {
            return theSlaveItems.Count;
        }
        /// <summary>
        /// 增加从站。
        /// </summary>
        /// <param name="slave"></param>
        public void AddSlave(Slave slave)
        {
            theSlaveItems.Add(slave);
        }
        /// <summary>
        /// 插入从站。
        /// </summary>
        /// <param name="index">从0开始。若index小于0，则不插入；若大于或等于从站个数，则后续增加。</param>
        /// <param name="slave"></param>
        public void InsertSlave(int index, Slave slave)
        {
            if (index >= 0 && index < theSlaveItems.Count)
            {
                // A valid index inserts before the slave now at that position.
                theSlaveItems.Insert(index, slave);
            }
            else if (index >= theSlaveItems.Count)
            {
                theSlaveItems.Add(slave);
            }
        }
        /// <summary>
        /// 删除从站。
        /// </summary>
        /// <param name="index">从0开始。</param>
        public void DeleteSlave(int index)
        {
            // An out-of-range index is ignored.
            if (index >= 0 && index < theSlaveItems.Count)
            {
                theSlaveItems.RemoveAt(index);
            }
        }
        /// <summary>
        /// 修改从站。
        /// </summary>
        /// <param name="oldslave"></param>
        /// <param name="newslave"></param>
        public void ModifySlave(Slave oldslave, Slave newslave)
        {
            if (oldslave == null || newslave == null)
            {
                return;
            }
            // Matches by reference, so only the same object is found, not an equal copy.
            int index = theSlaveItems.FindIndex(o => o == oldslave);
            theSlaveItems[index] = newslave;
        }
        /// <summary>
        /// 上移从站。
        /// </summary>
        /// <param name="selectslave"></param>
        /// <param name="prevslave"></param>
        public void MoveUpSlave(Slave selectslave, Slave prevslave)
        {
            if (selectslave == null || prevslave == null)
            {
                return;
            }
            // With Index equal to position + 1, moving C (Index 3) above B (Index 2) in [A,B,C]
            // removes position 2 and inserts at 1, giving [A,C,B].
            theSlaveItems.RemoveAt(selectslave.Index - 1);
            theSlaveItems.Insert(prevslave.Index - 1, selectslave);
        }
        /// <summary>
        /// 下移从站。
        /// </summary>
        /// <param name="selectslave"></param>
        /// <param name="nextslave"></param>
        public void MoveDownSlave(Slave selectslave, Slave nextslave)
        {
            if (selectslave == null || nextslave == null)
            {
                return;
            }
            // Moving B (Index 2) below C (Index 3) in [A,B,C] removes position 1, giving [A,C],
            // then inserts at 2, giving [A,C,B].
            theSlaveItems.RemoveAt(selectslave.Index - 1);
            theSlaveItems.Insert(nextslave.Index - 1, selectslave);
        }
        /// <summary>
        /// 清除从站。
        /// </summary>
        public void ClearSlaveItems()
        {
            theSlaveItems.Clear();
        }
    }
}
