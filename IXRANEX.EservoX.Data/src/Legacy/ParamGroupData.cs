/*
 * Groups legacy ParamData objects of one group type by address and manages their setting values
 * and write-error marks together. Clearing a setting value zeroes its bytes in place and sets
 * SettingValueValid to 0; this can be done for one address, for all, or for all except an ignore
 * list. MarkWriteErrorSettingValue marks the listed addresses and clears the mark on every other
 * parameter, so the marks always reflect only the latest call.
 */
using System.Collections.Generic;

namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// 参数组数据。
    /// </summary>
    public class ParamGroupData
    {
        private uint mGroupType = 0;
        /// <summary>
        /// Keyed by ParamData.Address; created in the constructor, so it is never null.
        /// </summary>
        private Dictionary<uint, ParamData> theParamDataItems = null;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="groupType"></param>
        public ParamGroupData(uint groupType)
        {
            mGroupType = groupType;
            theParamDataItems = new Dictionary<uint, ParamData>();
        }

        /// <summary>
        /// 获取参数类型。
        /// </summary>
        public uint GroupType
        {
            get { return mGroupType; }
        }
        /// <summary>
        /// 获取参数个数。
        /// </summary>
        public uint ParamCount
        {
            get { return (uint)theParamDataItems.Count; }
        }
        /// <summary>
        /// 获取参数地址。
        /// </summary>
        /// <returns></returns>
        public uint[] GetParamsAddress()
        {
            // Copies the keys into a new array, so callers can change it without touching the
            // group; the order is dictionary order.
            uint[] keys = new uint[theParamDataItems.Count];
            theParamDataItems.Keys.CopyTo(keys, 0);

            return keys;
        }
        /// <summary>
        /// 获取参数数据。
        /// </summary>
        /// <param name="address">参数地址。</param>
        /// <returns></returns>
        public ParamData GetParamData(uint address)
        {
            if (false == theParamDataItems.ContainsKey(address))
            {
                // An unknown address gives null.
                return null;
            }
            return theParamDataItems[address];
        }
        /// <summary>
        /// 清除设定值。
        /// </summary>
        /// <param name="address">参数地址。</param>
        public void ClearSettingValue(uint address)
        {
            if (theParamDataItems.ContainsKey(address))
            {
                // Zeroes the existing array, so anyone holding a reference to SettingValue sees
                // the cleared bytes.
                System.Array.Clear(theParamDataItems[address].SettingValue, 0, theParamDataItems[address].SettingValue.Length);
                theParamDataItems[address].SettingValueValid = 0;
            }
        }
        /// <summary>
        /// 清除所有设定值。
        /// </summary>
        public void ClearAllSettingValue()
        {
            foreach (KeyValuePair<uint, ParamData> param in theParamDataItems)
            {
                System.Array.Clear(param.Value.SettingValue, 0, param.Value.SettingValue.Length);
                param.Value.SettingValueValid = 0;
            }
        }
        /// <summary>
        /// 清除所有的设定值——使用屏蔽列表屏蔽指定的地址（不清除设定值）。
        /// </summary>
        /// <param name="ignoreAddressList"></param>
        public void ClearAllSettingValue(List<uint> ignoreAddressList)
        {
            foreach (KeyValuePair<uint, ParamData> param in theParamDataItems)
            {
                // Listed addresses keep both their bytes and their validity; each check scans the
                // list, so the cost grows with both sizes.
                if (false == ignoreAddressList.Contains(param.Key))
                {
                    System.Array.Clear(param.Value.SettingValue, 0, param.Value.SettingValue.Length);
                    param.Value.SettingValueValid = 0;
                }
            }
        }
        /// <summary>
        /// 标识写入参数错误——哪些参数写入错误，就标识哪些参数，沿用至下一次写入，但在下一次写入时清零。
        /// </summary>
        /// <param name="errorAddressList"></param>
        public void MarkWriteErrorSettingValue(List<uint> errorAddressList)
        {
            foreach (KeyValuePair<uint, ParamData> param in theParamDataItems)
            {
                // For example, with marks {5, 6} and a list {6, 7}: 5 is cleared, 6 stays marked,
                // and 7 is ignored unless it is in the group.
                if (errorAddressList.Contains(param.Key))
                {
                    param.Value.HasWriteSettingValueError = true;
                }
                else
                {
                    param.Value.HasWriteSettingValueError = false;
                }
            }
        }
        /// <summary>
        /// 清除标识写入参数错误。
        /// </summary>
        public void ClearSettingValueWriteErrorMark()
        {
            foreach (KeyValuePair<uint, ParamData> param in theParamDataItems)
            {
                // Same result as passing an empty list to MarkWriteErrorSettingValue.
                param.Value.HasWriteSettingValueError = false;
            }
        }
        /// <summary>
        /// 增加参数数据。
        /// </summary>
        /// <param name="paramData">参数数据。</param>
        public void AddParamDataItem(ParamData paramData)
        {
            // A duplicate address is ignored and the first object stays.
            if (false == theParamDataItems.ContainsKey(paramData.Address))
            {
                theParamDataItems.Add(paramData.Address, paramData);
            }
        }
    }
}
