/*
 * Stores one drive model's parameter definitions keyed by PN address, together with name, unit and
 * note text in Chinese and English. AddPnInfo fills the definition map and all six text tables in
 * one call. SetLanguage only repoints the three public text properties at the English or the
 * Chinese tables, so switching language reloads nothing. Address lists come back ascending because
 * the map is sorted, either whole, for an inclusive range, or for a parameter class given by a
 * group code.
 */
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// 一个驱动器型号的参数定义及其中英文文本，按PN地址升序保存。
    /// </summary>
    public class PnInfoManager
    {
        /// <summary>
        /// Sorted by key, so Keys and every list built from it are ascending without a separate
        /// sort.
        /// </summary>
        private SortedDictionary<ushort, PnInfo> thePnInfoDict = new SortedDictionary<ushort, PnInfo>();

        private PnTextInfo thePnNameInfo_CN = new PnTextInfo();
        private PnTextInfo thePnNameInfo_EN = new PnTextInfo();
        private PnTextInfo thePnUnitInfo_CN = new PnTextInfo();
        private PnTextInfo thePnUnitInfo_EN = new PnTextInfo();
        private PnTextInfo thePnNoteInfo_CN = new PnTextInfo();
        private PnTextInfo thePnNoteInfo_EN = new PnTextInfo();

        /// <summary>
        /// These point at the _CN or _EN tables above. A caller that kept a table from the property
        /// still reads the old language after SetLanguage.
        /// </summary>
        private PnTextInfo thePnNameInfo;
        private PnTextInfo thePnUnitInfo;
        private PnTextInfo thePnNoteInfo;

        public PnInfoManager()
        {
            // 默认中文，与DriveInfo一致。
            SetLanguage("zh-cn");
        }

        /// <summary>
        /// 设置文本语言："en-us"为英文，其它为中文。
        /// </summary>
        public void SetLanguage(string language)
        {
            // Exact, case-sensitive match: "EN-US" or null selects Chinese.
            bool english = language == "en-us";
            thePnNameInfo = english ? thePnNameInfo_EN : thePnNameInfo_CN;
            thePnUnitInfo = english ? thePnUnitInfo_EN : thePnUnitInfo_CN;
            thePnNoteInfo = english ? thePnNoteInfo_EN : thePnNoteInfo_CN;
        }

        /// <summary>
        /// 参数名称。
        /// </summary>
        public PnTextInfo ThePnNameInfo
        {
            get { return thePnNameInfo; }
        }
        /// <summary>
        /// 参数单位。
        /// </summary>
        public PnTextInfo ThePnUnitInfo
        {
            get { return thePnUnitInfo; }
        }
        /// <summary>
        /// 参数说明。
        /// </summary>
        public PnTextInfo ThePnNoteInfo
        {
            get { return thePnNoteInfo; }
        }

        /// <summary>
        /// 获取全部PN地址，升序。
        /// </summary>
        public ushort[] GetPnAddressList()
        {
            return thePnInfoDict.Keys.ToArray();
        }
        /// <summary>
        /// 获取[startAddr, endAddr]范围内的PN地址，升序。
        /// </summary>
        public ushort[] GetPnAddressList(ushort startAddr, ushort endAddr)
        {
            // Scans every key; when startAddr is greater than endAddr the result is empty.
            return thePnInfoDict.Keys.Where(o => o >= startAddr && o <= endAddr).ToArray();
        }
        /// <summary>
        /// 获取某一类参数的PN地址，升序。类别按CoE对象划分：
        /// 10-50为PN 0-999中每200个一类（对象0x2000-0x2004），
        /// 60起为PN 1000起每100个一类（对象0x2005起）。
        /// </summary>
        public ushort[] GetPnAddressList(int group)
        {
            // Group 30 gives block 2 and PN 400-599; group 60 gives block 5 and PN 1000-1099;
            // group 70 gives 1100-1199. A code that is not a multiple of 10, or is below 10 (block
            // -1 or less), returns an empty array.
            int block = group / 10 - 1;
            if (group % 10 != 0 || block < 0)
            {
                return new ushort[0];
            }
            int start = block < 5 ? block * 200 : 1000 + (block - 5) * 100;
            int end = start + (block < 5 ? 199 : 99);
            return GetPnAddressList((ushort)start, (ushort)end);
        }
        /// <summary>
        /// 获取参数定义，没有时为null。
        /// </summary>
        public PnInfo GetPnInfo(uint pnAddr)
        {
            PnInfo pnInfo;
            // Addresses above 65535 are rejected before the cast, so 65536 gives null instead of
            // wrapping to 0.
            if (pnAddr <= ushort.MaxValue && thePnInfoDict.TryGetValue((ushort)pnAddr, out pnInfo))
            {
                return pnInfo;
            }
            return null;
        }

        internal void AddPnInfo(PnInfo pnInfo, string[] textCN, string[] textEN)
        {
            // Indexer assignment, so a repeated address replaces the earlier definition and its
            // six texts instead of throwing. Each text array must hold at least three entries, in
            // the order name, unit, note, or indexing throws.
            thePnInfoDict[pnInfo.Address] = pnInfo;
            thePnNameInfo_CN.Set(pnInfo.Address, textCN[0]);
            thePnUnitInfo_CN.Set(pnInfo.Address, textCN[1]);
            thePnNoteInfo_CN.Set(pnInfo.Address, textCN[2]);
            thePnNameInfo_EN.Set(pnInfo.Address, textEN[0]);
            thePnUnitInfo_EN.Set(pnInfo.Address, textEN[1]);
            thePnNoteInfo_EN.Set(pnInfo.Address, textEN[2]);
        }
    }
}
