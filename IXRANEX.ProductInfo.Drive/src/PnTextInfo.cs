/*
 * Maps a PN address to one language's text of one kind. Set overwrites the text when an address
 * repeats, and Get returns an empty string for an address that was never set.
 */
using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// 一种语言的参数文本（名称、单位或说明），按PN地址查找。
    /// </summary>
    public class PnTextInfo
    {
        private Dictionary<uint, string> theTextDict = new Dictionary<uint, string>();

        /// <summary>
        /// 获取参数文本，没有时为空串。
        /// </summary>
        public string Get(uint pnAddr)
        {
            string text;
            return theTextDict.TryGetValue(pnAddr, out text) ? text : "";
        }

        internal void Set(uint pnAddr, string text)
        {
            theTextDict[pnAddr] = text;
        }
    }
}
