/*
 * Holds a fixed-name group of customized parameters keyed by PN address, with editable display
 * text and id. Each address is added once, removed or looked up by address, and listed in
 * ascending address order. DriveData holds one such group when the drive supports customization.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EservoX.Data
{
    [System.Serializable]
    public class UserCustomGroup
    {
        /// <summary>
        /// 组名称，和Id一样不可修改。
        /// </summary>
        public string Name
        {
            // No setter, so it always stays "CustomizeParameters".
            get { return name; }
        }
        /// <summary>
        /// 组名称文本，可以修改。
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        /// <summary>
        /// 组Id。
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 定制参数个数，只读属性。
        /// </summary>
        public int UserCustomParamsCount
        {
            get { return theParamDict.Count; }
        }

        /// <summary>
        /// 新增参数。
        /// </summary>
        /// <param name="paramData">定制参数，不可为null。PN地址值唯一。</param>
        public void Add(UserCustomParamter paramData)
        {
            // paramData must not be null; a duplicate PnAddr is ignored and the first parameter
            // stays.
            if (false == theParamDict.ContainsKey(paramData.PnAddr))
            {
                theParamDict.Add(paramData.PnAddr, paramData);
            }
        }
        /// <summary>
        /// 删除定制参数。
        /// </summary>
        /// <param name="pnAddr">定制参数PN地址值。</param>
        public void Delete(ushort pnAddr)
        {
            // An unknown address is ignored.
            if (theParamDict.ContainsKey(pnAddr))
            {
                theParamDict.Remove(pnAddr);
            }
        }
        /// <summary>
        /// 获取指定定制参数。
        /// </summary>
        /// <param name="pnAddr">定制参数PnAddr属性值。</param>
        /// <returns></returns>
        public UserCustomParamter GetParam(ushort pnAddr)
        {
            if (theParamDict.ContainsKey(pnAddr))
            {
                return theParamDict[pnAddr];
            }
            // An unknown address gives null.
            return null;
        }
        /// <summary>
        /// 获取定制参数PN排序队列，升序。
        /// </summary>
        /// <returns></returns>
        public ushort[] GetPnAddrItems()
        {
            List<ushort> pnAddrItems = theParamDict.Keys.ToList();
            // Keys 300, 5 and 120 come back as 5, 120, 300, in a new array on each call.
            pnAddrItems.Sort(); // 升序
            return pnAddrItems.ToArray();
        }


        /// <summary>
        /// Keyed by PnAddr at the moment of Add; changing a parameter's PnAddr later does not rekey
        /// it.
        /// </summary>
        private Dictionary<ushort, UserCustomParamter> theParamDict = new Dictionary<ushort, UserCustomParamter>();
        private string name = "CustomizeParameters";
        private string text = "定制参数";
        /// <summary>
        /// The starting id; the Id setter can replace it.
        /// </summary>
        private int id = 0x4f;
    }
}
